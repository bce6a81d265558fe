using System.Collections.Generic;
using Common;
using ServerNet.Protocol.Tcp;

/// <summary>
/// Friends: the player's friends, friend requests, search results and recommendations, and the
/// user whose soldiers are being looked at (a friend, a guild member or a siege rival) with
/// those soldiers and their items. Filled from the user data and the friend answers.
/// </summary>
public class CFriendManager : CSingleton<CFriendManager>
{
	public Dictionary<long, CMyFriendData> GetMyFriendList = new Dictionary<long, CMyFriendData>();
	public Dictionary<long, CFriendData> GetRequestFriendList = new Dictionary<long, CFriendData>();
	public Dictionary<long, CFriendData> GetSerchFriendList = new Dictionary<long, CFriendData>();
	public Dictionary<long, CFriendData> GetReCommendFriendList = new Dictionary<long, CFriendData>();

	/// <summary>The user whose info is open, and that user's soldiers and their items by pk.</summary>
	public CFriendData GetFriendInfoData = new CFriendData();
	public Dictionary<long, CFriendSoldierData> GetMyFriendSoldierList = new Dictionary<long, CFriendSoldierData>();
	public Dictionary<long, CSoldierItem> GetMyFriendItemList = new Dictionary<long, CSoldierItem>();

	/// <summary>Friends the player may still delete today.</summary>
	public int FriendDeleteCount;
	/// <summary>The friend window's last tab and search type, restored when it opens again.</summary>
	public int FriendLastTap;
	public int LastType;
	/// <summary>New friends / requests not yet looked at (the lobby's marks).</summary>
	public int MyFriendNavi;
	public int ReQuestFriendNavi;

	public void MyFriendListServerDataSetting(List<SFriendData> list_)
	{
		GetMyFriendList.Clear();
		if (list_ == null) return;
		foreach (SFriendData data in list_)
		{
			GetMyFriendList[data.user_pk] = new CMyFriendData(data);
		}
	}

	public void RequestFriendListServerDataSetting(List<SFriendData> list_)
	{
		FillList(GetRequestFriendList, list_);
	}

	public void ReCommendFriendListServerDataSetting(List<SFriendData> list_)
	{
		FillList(GetReCommendFriendList, list_);
	}

	/// <summary>The user a name search found.</summary>
	public void SerchFriendListServdrDataSetting(SFriendData data_)
	{
		GetSerchFriendList.Clear();
		if (data_ != null && data_.user_pk != 0)
		{
			GetSerchFriendList[data_.user_pk] = new CFriendData(data_);
		}
	}

	private static void FillList(Dictionary<long, CFriendData> dic_, List<SFriendData> list_)
	{
		dic_.Clear();
		if (list_ == null) return;
		foreach (SFriendData data in list_)
		{
			dic_[data.user_pk] = new CFriendData(data);
		}
	}

	/// <summary>An accepted request: the user moves from the requests to the friends.</summary>
	public void MyFriendAdd(SFriendData data_)
	{
		if (data_ == null) return;
		GetRequestFriendList.Remove(data_.user_pk);
		GetMyFriendList[data_.user_pk] = new CMyFriendData(data_);
	}

	public void RemoveFriend(eFriendType type_, long pk_)
	{
		switch (type_)
		{
			case eFriendType.MyFriend: GetMyFriendList.Remove(pk_); break;
			case eFriendType.Recommend: GetReCommendFriendList.Remove(pk_); break;
			case eFriendType.Request: GetRequestFriendList.Remove(pk_); break;
		}
	}

	/// <summary>
	/// The user picked on the friend window's tab (0: friends, 1: search / recommend, 2: requests).
	/// </summary>
	public void SaveInfoUser(int tab_, long pk_)
	{
		CFriendData data = null;
		if (tab_ == 0 && GetMyFriendList.ContainsKey(pk_))
		{
			data = GetMyFriendList[pk_];
		}
		else if (GetSerchFriendList.ContainsKey(pk_))
		{
			data = GetSerchFriendList[pk_];
		}
		else if (GetReCommendFriendList.ContainsKey(pk_))
		{
			data = GetReCommendFriendList[pk_];
		}
		else if (GetRequestFriendList.ContainsKey(pk_))
		{
			data = GetRequestFriendList[pk_];
		}
		GetFriendInfoData = data ?? new CFriendData();
	}

	public void GuildMemeberDataSetting(CGuildMember member_)
	{
		GetFriendInfoData = new CFriendData();
		if (member_ == null) return;
		GetFriendInfoData.FriendUserPK = member_.MemUser_pk;
		GetFriendInfoData.NicName = member_.MemNickname;
		GetFriendInfoData.UserLevel = member_.MemLevel;
		GetFriendInfoData.LeaderCode = (uint)member_.MemLeadersoldier_code;
		GetFriendInfoData.LogoutTime = member_.MemLast_access_time;
	}

	public void GuildOtherMemberSetting(string nick_)
	{
		GetFriendInfoData = new CFriendData();
		GetFriendInfoData.NicName = nick_;
	}

	/// <summary>A siege ranker picked in the ranking popup.</summary>
	public void SiegeTouchSaveData(SiegeData data_)
	{
		GetFriendInfoData = new CFriendData();
		GetFriendInfoData.FriendUserPK = data_.UserPK;
		GetFriendInfoData.NicName = data_.User_Name;
		GetFriendInfoData.UserLevel = data_.User_Level;
	}

	public void FriendInfoDataSetting(C2G_FRIEND_SEARCH_DETAIL_ACK ack)
	{
		SetInfoSoldiers(ack.SoldierList, ack.ItemList);
	}

	public void SiegeInfoDataSetting(C2G_SIEGE_SEARCH_DETAIL_ACK ack)
	{
		SetInfoSoldiers(ack.SoldierList, ack.ItemList);
	}

	/// <summary>
	/// The looked-at user's soldiers and items; each item goes into its soldier's slot.
	/// </summary>
	private void SetInfoSoldiers(List<SSoldierData> soldiers_, List<SItemData> items_)
	{
		GetMyFriendSoldierList.Clear();
		GetMyFriendItemList.Clear();
		if (soldiers_ != null)
		{
			foreach (SSoldierData soldier in soldiers_)
			{
				GetMyFriendSoldierList[soldier.soldier_pk] = new CFriendSoldierData(soldier);
			}
		}
		if (items_ != null)
		{
			foreach (SItemData item in items_)
			{
				GetMyFriendItemList[item.item_pk] = new CSoldierItem(item);
				CFriendSoldierData owner;
				int slot = item.equiped_type - 1;
				if (GetMyFriendSoldierList.TryGetValue(item.equiped_soldier, out owner) && slot >= 0 && slot < owner.ItemSlot.Length)
				{
					owner.ItemSlot[slot] = item.item_pk;
				}
			}
		}
	}

	/// <summary>
	/// A friend answer failed: the error's text from the server error table is shown.
	/// </summary>
	public void ErrorPopup(ERR_CODE code_)
	{
		CErrorCodeStringData error;
		string text = CSingleton<COtherXMLParser>.GetInst.MemServerErrorData.TryGetValue((int)code_, out error)
			? error.Text[(int)CStringManager.MemStringType]
			: code_.ToString();
		CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
			CSingleton<CStringManager>.GetInst.GetString(838), text, CSingleton<CStringManager>.GetInst.GetString(836));
	}
}
