using System;
using UnityEngine;

/// <summary>
/// Event window: old/new user attendance (old users: the comeback event, type 1 of
/// PlayEventAttendanceData). One row per day of the event with its reward; the days taken show
/// their mark, and the next day, once a day, its get button, which asks the server for it.
/// </summary>
public class CGUIEventType4 : INGUIWin
{
    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        GetRewardSetting();
    }

    /// <summary>The event's type in PlayEventAttendanceData.</summary>
    protected virtual int EventType
    {
        get { return 1; }
    }

    /// <summary>The days taken (-1 none yet) and when the last was.</summary>
    protected virtual int RewardNum
    {
        get { return CSingleton<CPlayerManager>.GetInst.ReturnUserRewardNum; }
    }

    protected virtual DateTime RewardTime
    {
        get { return CSingleton<CPlayerManager>.GetInst.ReturnUserRewardTime; }
    }

    protected virtual void SendReward(int index_)
    {
        CSingleton<ServerManager>.GetInst.SendReturnUserReward(index_);
    }

    /// <summary>
    /// The days' states (after a server answer too): taken, the next one due unless a day was taken today.
    /// </summary>
    public void GetRewardSetting()
    {
        System.Collections.Generic.List<CPlayEventAttendanceBase> days;
        if (!CSingleton<COtherXMLParser>.GetInst.MemPlayEventAttendanceData.TryGetValue(EventType, out days))
        {
            return;
        }
        int taken = Math.Max(RewardNum, 0);
        bool today = RewardTime.Date == CSingleton<CTimeManager>.GetInst.GetNowTime().Date;
        for (int i = 0; i < days.Count; i++)
        {
            CPlayEventAttendanceBase day = days[i];
            int state = day.Day <= taken ? 2 : day.Day == taken + 1 && !today ? 1 : 0;
            Transform row = CGUIEventType2.Row(MemWin, i, day.IconNumber, day.RewardText[(int)CStringManager.MemStringType], state, GetDelegate);
            UIEventListener.Get(row.FindChild("Btn_Get").gameObject).parameter = day.Index;
            row.FindChild("Day_Text").GetComponent<UILabel>().text = day.Day.ToString();
        }
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        SendReward((int)data_);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
    }
}
