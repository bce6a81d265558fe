using UnityEngine;

/// <summary>
/// A daily achievement line.
/// </summary>
public class CNGUIAchievementBar_Daily : MonoBehaviour
{
    public AchievementData MemData;

    public void SetData(AchievementData data_)
    {
        MemData = data_;
    }
}
