/*
 * Defines the protobuf-net messages for dungeon play: entering normal dungeons and the tower,
 * reporting clears, resetting the hell dungeon and daily clear info. A typical exchange is an
 * enter request with a map or tower id and soldier keys, then a clear request with the result. The
 * clear answer returns updated level, experience, soldiers and rewards. Tags, not field names or
 * their order in the source, decide the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Dungeon.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_DAILY_CLEAR_INFO_ACK
	{
		[ProtoMember(1)] public List<SAchievement> AchievementList = new List<SAchievement>();
		/// <summary>
		/// A DateTime, encoded by protobuf-net's default DateTime handling.
		/// </summary>
		[ProtoMember(2)] public DateTime NextTime;
		[ProtoMember(3)] public int HellInitSpend;
		[ProtoMember(4)] public int HellInitCount;
	}

	[ProtoContract]
	public class C2G_DESINTY_TOWER_ENTER_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SDungeonEnterInfo Info;
	}

	[ProtoContract]
	public class C2G_DESTINYTOWER_CLEAR_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int UserLevel;
		[ProtoMember(3)] public SDestinyTower DastinyTowerData;
		[ProtoMember(4)] public int Type;
		[ProtoMember(5)] public SSoldierData SoldierData;
		[ProtoMember(6)] public int UserExp;
		[ProtoMember(7)] public SItemData ItemData;
		[ProtoMember(8)] public SMaterialItemData MaterialItem;
		[ProtoMember(9)] public int Value;
		/// <summary>
		/// Tag 10 follows nine single-value tags, and protobuf-net allows tags in any order as long
		/// as each is unique within the class.
		/// </summary>
		[ProtoMember(10)] public List<SSoldierData> EnterSoldierList = new List<SSoldierData>();
	}

	[ProtoContract]
	public class C2G_DESTINYTOWER_CLEAR_REQ
	{
		/// <summary>
		/// The lowercase name has no effect on the wire; only tag 1 matters. A false value is left
		/// out of the encoding and decodes as false.
		/// </summary>
		[ProtoMember(1)] public bool win;
		/// <summary>
		/// Declared without IsPacked, so each soldier key is written as its own tagged entry. An
		/// empty list writes nothing and decodes as empty.
		/// </summary>
		[ProtoMember(2)] public List<long> SoldierPKList = new List<long>();
		[ProtoMember(3)] public int ClearTime;
	}

	[ProtoContract]
	public class C2G_DUNGEON_ENTER_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SItemData> FriendItemList = new List<SItemData>();
		[ProtoMember(3)] public SDungeonEnterInfo EnterInfo;
	}

	[ProtoContract]
	public class C2G_DUNGEON_ENTER_REQ
	{
		[ProtoMember(1)] public int MapID;
		[ProtoMember(2)] public long FriendPK;
		/// <summary>
		/// FriendPK and this list are sent together. A FriendPK of 0 is the default and is left out
		/// of the encoding.
		/// </summary>
		[ProtoMember(3)] public List<long> SoldierPKList = new List<long>();
	}

	[ProtoContract]
	public class C2G_HELL_DUNGEON_INIT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ChangeCash;
		[ProtoMember(3)] public int NextSpendCash;
		[ProtoMember(4)] public int HallInitCount;
	}

	[ProtoContract]
	public class C2G_REWARD_DUNGEON_CLEAR_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int RewardGold;
		[ProtoMember(3)] public CTblDailyDungeon DailyDungeon;
		[ProtoMember(4)] public int UserLevel;
		[ProtoMember(5)] public int UserExp;
		[ProtoMember(6)] public List<SSoldierData> EnterSoldierList = new List<SSoldierData>();
		[ProtoMember(7)] public SSoldierData Soldier;
		[ProtoMember(8)] public SItemData ItemData;
		[ProtoMember(9)] public SMaterialItemData MaterialItem;
		[ProtoMember(10)] public SClearDungoenData ClearDungeon;
		[ProtoMember(11)] public int Friend_PK;
		/// <summary>
		/// This NextTime is a bool, while the NextTime of C2G_DAILY_CLEAR_INFO_ACK is a DateTime,
		/// so the two cannot be copied into each other directly.
		/// </summary>
		[ProtoMember(12)] public bool NextTime;
		[ProtoMember(13)] public int RaidCreate;
		[ProtoMember(14)] public SRaidRoomInfo RaidRoomInfo;
		[ProtoMember(15)] public int Star_Count;
	}

	[ProtoContract]
	public class C2G_REWARD_DUNGEON_CLEAR_REQ
	{
		/// <summary>
		/// This request carries a Result field at tag 1 as well, ahead of the map and clear data.
		/// </summary>
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int MapID;
		[ProtoMember(3)] public int Star;
		[ProtoMember(4)] public int ClearTimeTick;
		[ProtoMember(5)] public long FriendPK;
		[ProtoMember(6)] public List<long> SoldierPKList = new List<long>();
		[ProtoMember(7)] public bool Win;
	}

	[ProtoContract]
	public class C2G_DESINTY_TOWER_ENTER_REQ
	{
		[ProtoMember(1)] public int TowerID;
	}

	/// <summary>
	/// Has no fields, so an instance serializes to an empty payload.
	/// </summary>
	[ProtoContract]
	public class C2G_HELL_DUNGEON_INIT_REQ
	{
	}

	[ProtoContract]
	public class C2G_DUNGEON_PLAY_INFO_REQ
	{
		/// <summary>
		/// Three ints identify the report: Type, DungeonCode and KillCount, each omitted from the
		/// encoding when 0.
		/// </summary>
		[ProtoMember(1)] public int Type;
		[ProtoMember(2)] public int DungeonCode;
		[ProtoMember(3)] public int KillCount;
	}
}
