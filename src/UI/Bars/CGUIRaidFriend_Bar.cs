using UnityEngine;

/// <summary>
/// A player fighting the same raid boss: the party member at the bar's place in the room's party
/// (the player or a friend: name, tries used and damage dealt).
/// </summary>
public class CGUIRaidFriend_Bar : cUIScrollListBase
{
    public int MemBossCode;
    public long MemRoomPK;

    public void SetData(int bossCode_, long roomPK_)
    {
        MemBossCode = bossCode_;
        MemRoomPK = roomPK_;
        RaidRankData data = CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList[ListItem.Index];
        CMyFriendData friend;
        string name = string.Empty;
        if (data.UserPK == CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk)
        {
            name = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick;
        }
        else if (CSingleton<CFriendManager>.GetInst.GetMyFriendList.TryGetValue(data.UserPK, out friend))
        {
            name = friend.NicName;
        }
        transform.FindChild("Label_Name").GetComponent<UILabel>().text = name;
        transform.FindChild("Label_Number").GetComponent<UILabel>().text = data.AttCount.ToString();
        transform.FindChild("Label_Damage").GetComponent<UILabel>().text = data.DamageValue.ToString();
    }
}
