using System;
using ServerNet.Protocol.Tcp;

/// <summary>
/// Another player as the friend lists show them: name, level, leader soldier and last log out.
/// </summary>
public class CFriendData
{
	public long FriendUserPK;
	public string NicName = string.Empty;
	public int UserLevel;
	public uint LeaderCode;
	public int LeaderLevel;
	public int LeaderEnchant;
	public DateTime LogoutTime;

	public CFriendData()
	{
	}

	public CFriendData(SFriendData data_)
	{
		FriendUserPK = data_.user_pk;
		NicName = data_.nickname;
		UserLevel = data_.level;
		LeaderCode = (uint)data_.leader_code;
		LeaderLevel = data_.leader_level;
		LeaderEnchant = data_.leader_enchant;
		LogoutTime = data_.logout_time;
	}
}

/// <summary>
/// A friend: when honor can next be sent, and whether the friend's soldier was rented today.
/// </summary>
public class CMyFriendData : CFriendData
{
	public DateTime FriendHonorTime;
	public bool FriendRent;

	public CMyFriendData(SFriendData data_) : base(data_)
	{
		FriendHonorTime = data_.honor_time;
		FriendRent = data_.rent;
	}
}

/// <summary>
/// A friend offered as helper in the battle ready window, and whether the player took it.
/// </summary>
public class CBattleFriendData
{
	public CFriendData Memdata = new CFriendData();
	public bool MemUse;
}

/// <summary>
/// A soldier of a friend whose info is open: code, level, experience, enchant, transcendence
/// and the pks of the items in its slots (0: empty).
/// </summary>
public class CFriendSoldierData
{
	public const int ITEM_SLOT_COUNT = 5;

	public uint SoldierCode;
	public int SoldierLevel;
	public int SoldierExp;
	public int SoldierEnchant;
	public int SoldierTranscend;
	public long[] ItemSlot = new long[ITEM_SLOT_COUNT];

	public CFriendSoldierData(SSoldierData data_)
	{
		SoldierCode = (uint)data_.soldier_code;
		SoldierLevel = data_.level;
		SoldierExp = data_.exp;
		SoldierEnchant = data_.enchant;
		SoldierTranscend = data_.transcend;
	}
}

/// <summary>
/// An item on a friend's soldier: code, enchant and its three options.
/// </summary>
public class CSoldierItem
{
	public int ItemCode;
	public int Enchant;
	public int[] Option = new int[3];
	public int[] OptionValue = new int[3];

	public CSoldierItem(SItemData data_)
	{
		ItemCode = data_.item_code;
		Enchant = data_.enchant;
		Option[0] = data_.mainoption;
		Option[1] = data_.suboption1;
		Option[2] = data_.suboption2;
		OptionValue[0] = data_.mainvalue;
		OptionValue[1] = data_.suboption1value;
		OptionValue[2] = data_.suboption2value;
	}
}
