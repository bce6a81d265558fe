using UnityEngine;

/// <summary>
/// A daily achievement line: the achievement row, whose reward once taken stays in the daily list
/// with its button grayed until the day's reset.
/// </summary>
public class CNGUIAchievementBar_Daily : CNGUIAchievementBar
{
    public new void SetData(AchievementData data_)
    {
        base.SetData(data_);
        if (data_.MemGetResult || CSingleton<AchievementMgr>.GetInst.MemServerAchievement[data_.pk].state == (int)Common.eAchievementResultState.Complete)
        {
            transform.FindChild("Receive/Button").gameObject.SetActive(false);
            transform.FindChild("Receive/GrayBtn").gameObject.SetActive(true);
        }
    }
}
