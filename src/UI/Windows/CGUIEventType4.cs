using UnityEngine;

/// <summary>
/// Event window: old/new user attendance (old users).
/// </summary>
public class CGUIEventType4 : INGUIWin
{
    public bool MemGetReward;

    public void GetRewardSetting()
    {
        MemGetReward = true;
    }
}
