using UnityEngine;

/// <summary>
/// A friend fighting the same raid boss.
/// </summary>
public class CGUIRaidFriend_Bar : MonoBehaviour
{
    public int MemBossCode;
    public long MemRoomPK;

    public void SetData(int bossCode_, long roomPK_)
    {
        MemBossCode = bossCode_;
        MemRoomPK = roomPK_;
    }
}
