using System;

/// <summary>
/// Event window: old/new user attendance (new users: the new-user event, type 2 of
/// PlayEventAttendanceData), as the old users' window.
/// </summary>
public class CGUIEventType5 : CGUIEventType4
{
    protected override int EventType
    {
        get { return 2; }
    }

    protected override int RewardNum
    {
        get { return CSingleton<CPlayerManager>.GetInst.NewUserRewardNum; }
    }

    protected override DateTime RewardTime
    {
        get { return CSingleton<CPlayerManager>.GetInst.NewUserRewardTime; }
    }

    protected override void SendReward(int index_)
    {
        CSingleton<ServerManager>.GetInst.SendNewUserReward(index_);
    }
}
