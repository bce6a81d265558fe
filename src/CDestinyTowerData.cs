using UnityEngine;

/// <summary>
/// 무한의 탑 데이터
/// </summary>
public class CDestinyTowerData
{
    /// <summary>
    /// 해당 층
    /// </summary>
    public int floor;
    /// <summary>
    /// 유니크 ID
    /// </summary>
    public long pk;
}
