using UnityEngine;

/// <summary>
/// Event window: old/new user attendance (new users).
/// </summary>
public class CGUIEventType5 : INGUIWin
{
    public bool MemGetReward;

    public void GetRewardSetting()
    {
        MemGetReward = true;
    }
}
