/*
 * Declares the protobuf-net contracts for the account, login, user data, town, global skill,
 * heartbeat and server-time messages. Each class is one message body. The integer in each
 * ProtoMember is the field's tag on the wire. Tags and types must match between sender and reader,
 * while member names never reach the wire. Changing a tag or a type therefore breaks reading by
 * the other side. None of the classes holds a packet id field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Account.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ACCOUNT_INTERLOCK_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_ACCOUNT_KICKOUT_ACK
	{
		[ProtoMember(1)] public int Check;
	}

	[ProtoContract]
	public class C2G_ACCOUNT_LOGIN_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int UserExist;
	}

	/// <summary>
	/// Each long carries 64 bits. Protobuf writes a long as a varint, so a value with the top bit
	/// set takes the full ten bytes.
	/// </summary>
	[ProtoContract]
	public class C2G_CLIENT_OPEN_FLAGS
	{
		[ProtoMember(1)] public long ContentsFlags;
		[ProtoMember(2)] public long PlayEventFlags;
	}

	[ProtoContract]
	public class C2G_CLIENT_REPORT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	/// <summary>
	/// The CHOISE, INVEST, RESET and UNLOCKED answers use tags 1-3 for the same members and types,
	/// so their bodies are laid out alike. UNLOCKED also adds ChangeGold as tag 4.
	/// </summary>
	[ProtoContract]
	public class C2G_GLOBALSKILL_CHOISE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// A nested message left null is left out of the encoded body and reads back as null.
		/// </summary>
		[ProtoMember(2)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(3)] public int GlobalSkillPoint;
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_INVEST_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(3)] public int GlobalSkillPoint;
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_RESET_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(3)] public int GlobalSkillPoint;
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_UNLOCKED_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(3)] public int GlobalSkillPoint;
		[ProtoMember(4)] public int ChangeGold;
	}

	[ProtoContract]
	public class C2G_SERVER_HEARTBEAT_REQ
	{
		[ProtoMember(1)] public int Ping;
	}

	[ProtoContract]
	public class C2G_SERVER_TIME_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// DateTime goes through protobuf-net's own DateTime encoding, so the reading side must
		/// decode it with the same layout.
		/// </summary>
		[ProtoMember(2)] public DateTime CurrentServerTime;
	}

	[ProtoContract]
	public class C2G_SERVER_VERSION_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_USER_CREATE_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	/// <summary>
	/// This one message carries every member that ACK1 to ACK5 spread over five messages. The tags
	/// differ between them: Arena_AtkCount is tag 18 here but tag 1 in ACK2. So a body written as
	/// one of these types cannot in general be read as another.
	/// </summary>
	[ProtoContract]
	public class C2G_USER_DATA_ACK
	{
		/// <summary>
		/// Lists start empty rather than null, so code that reads a decoded message can iterate
		/// them even when the field was absent. Decoding adds items to this list.
		/// </summary>
		[ProtoMember(1)] public List<SFriendData> AcceptFriendList = new List<SFriendData>();
		[ProtoMember(2)] public List<SAchievement> AchievementList = new List<SAchievement>();
		[ProtoMember(3)] public ArenaDefence ArenaDefenceData;
		[ProtoMember(4)] public CTblDailyDungeon DailyDungeonList;
		[ProtoMember(5)] public List<SDestinyTower> DestinyTowerList = new List<SDestinyTower>();
		[ProtoMember(6)] public List<SClearDungoenData> DungeonDataList = new List<SClearDungoenData>();
		[ProtoMember(7)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(8)] public List<SItemCollection> ItemCollectionList = new List<SItemCollection>();
		[ProtoMember(9)] public List<SKeyData> KeyDataList = new List<SKeyData>();
		[ProtoMember(10)] public List<SMailBox> MailBoxDataList = new List<SMailBox>();
		[ProtoMember(11)] public List<SFriendData> RequestFriendList = new List<SFriendData>();
		[ProtoMember(12)] public int Result;
		[ProtoMember(13)] public DateTime ServerTime;
		[ProtoMember(14)] public int Siege_MatchCount;
		[ProtoMember(15)] public SiegeData SiegeDefenceData;
		[ProtoMember(16)] public List<SSoldierCollection> SoldierCollectionList = new List<SSoldierCollection>();
		[ProtoMember(17)] public SUserData UserData;
		[ProtoMember(18)] public int Arena_AtkCount;
		[ProtoMember(19)] public DateTime Arena_AtkStartTime;
		[ProtoMember(20)] public int Arena_MatchCount;
		[ProtoMember(21)] public int DeleteCount;
		[ProtoMember(22)] public int Friend_Count;
		[ProtoMember(23)] public int Friend_Request_Count;
		[ProtoMember(24)] public DateTime MonthPaymentDay;
		[ProtoMember(25)] public DateTime NextDefaultTime;
		[ProtoMember(26)] public SPanterData PanterData;
		[ProtoMember(27)] public List<SFriendData> RecommendFriendList = new List<SFriendData>();
		[ProtoMember(28)] public List<SShopData> ShopList = new List<SShopData>();
		[ProtoMember(29)] public SShopTimeBuy ShopTimeBuy;
		[ProtoMember(30)] public List<CTblSiegeAtkWeapon> SiegeAtkWeaponList = new List<CTblSiegeAtkWeapon>();
		[ProtoMember(31)] public List<CTblSiegeDefWeapon> SiegeDefWeaponList = new List<CTblSiegeDefWeapon>();
		[ProtoMember(32)] public CTblSiegeSend SiegeSendData;
		[ProtoMember(33)] public List<SStarCondition> StarConditionList = new List<SStarCondition>();
		[ProtoMember(34)] public SStar StarData;
		[ProtoMember(35)] public DateTime StarInitTime;
		[ProtoMember(36)] public STR_AccessTime TR_AccessTime;
		[ProtoMember(37)] public STR_KeyReward Tr_KeyReward;
		[ProtoMember(38)] public int HellInitSpend;
		[ProtoMember(39)] public int HellInitCount;
		[ProtoMember(40)] public DateTime ExpPortionEndTime;
		[ProtoMember(41)] public int CaratAccrue;
		[ProtoMember(42)] public int Carat_Reward;
		[ProtoMember(43)] public int EXPPackageCount;
		[ProtoMember(44)] public DateTime NextSiegeTime;
		[ProtoMember(45)] public List<SSoldierData> SoldierDataList = new List<SSoldierData>();
		[ProtoMember(46)] public List<SItemData> ItemDataList = new List<SItemData>();
		[ProtoMember(47)] public List<SMaterialItemData> MaterialItemDataList = new List<SMaterialItemData>();
		[ProtoMember(48)] public List<SQuest> QuestList = new List<SQuest>();
		[ProtoMember(49)] public SGuildInfo GuildInfo;
		[ProtoMember(50)] public List<SGuildMember> GuildMemberList = new List<SGuildMember>();
		[ProtoMember(51)] public SiegeMyData SiegeMyData;
		[ProtoMember(52)] public List<SGuildInfo> RequestGuildList = new List<SGuildInfo>();
	}

	/// <summary>
	/// Tags 1-17 match tags 1-17 of the combined ACK with the same types. A body of this type
	/// therefore decodes as the combined ACK, with the other members left at their defaults. The
	/// reverse also works, since protobuf-net skips tags that a contract does not declare.
	/// </summary>
	[ProtoContract]
	public class C2G_USER_DATA_ACK1
	{
		[ProtoMember(1)] public List<SFriendData> AcceptFriendList = new List<SFriendData>();
		[ProtoMember(2)] public List<SAchievement> AchievementList = new List<SAchievement>();
		[ProtoMember(3)] public ArenaDefence ArenaDefenceData;
		[ProtoMember(4)] public CTblDailyDungeon DailyDungeonList;
		[ProtoMember(5)] public List<SDestinyTower> DestinyTowerList = new List<SDestinyTower>();
		[ProtoMember(6)] public List<SClearDungoenData> DungeonDataList = new List<SClearDungoenData>();
		[ProtoMember(7)] public CTblGlobalSkill GlobalSkill;
		[ProtoMember(8)] public List<SItemCollection> ItemCollectionList = new List<SItemCollection>();
		[ProtoMember(9)] public List<SKeyData> KeyDataList = new List<SKeyData>();
		[ProtoMember(10)] public List<SMailBox> MailBoxDataList = new List<SMailBox>();
		[ProtoMember(11)] public List<SFriendData> RequestFriendList = new List<SFriendData>();
		[ProtoMember(12)] public int Result;
		[ProtoMember(13)] public DateTime ServerTime;
		[ProtoMember(14)] public int Siege_MatchCount;
		[ProtoMember(15)] public SiegeData SiegeDefenceData;
		[ProtoMember(16)] public List<SSoldierCollection> SoldierCollectionList = new List<SSoldierCollection>();
		[ProtoMember(17)] public SUserData UserData;
	}

	/// <summary>
	/// Tags 1-27 carry the combined ACK's tags 18-44 in the same order, shifted down by 17.
	/// SiegeMyData, which is tag 51 there, comes last here as tag 28.
	/// </summary>
	[ProtoContract]
	public class C2G_USER_DATA_ACK2
	{
		[ProtoMember(1)] public int Arena_AtkCount;
		[ProtoMember(2)] public DateTime Arena_AtkStartTime;
		[ProtoMember(3)] public int Arena_MatchCount;
		[ProtoMember(4)] public int DeleteCount;
		[ProtoMember(5)] public int Friend_Count;
		[ProtoMember(6)] public int Friend_Request_Count;
		[ProtoMember(7)] public DateTime MonthPaymentDay;
		[ProtoMember(8)] public DateTime NextDefaultTime;
		[ProtoMember(9)] public SPanterData PanterData;
		[ProtoMember(10)] public List<SFriendData> RecommendFriendList = new List<SFriendData>();
		[ProtoMember(11)] public List<SShopData> ShopList = new List<SShopData>();
		[ProtoMember(12)] public SShopTimeBuy ShopTimeBuy;
		[ProtoMember(13)] public List<CTblSiegeAtkWeapon> SiegeAtkWeaponList = new List<CTblSiegeAtkWeapon>();
		[ProtoMember(14)] public List<CTblSiegeDefWeapon> SiegeDefWeaponList = new List<CTblSiegeDefWeapon>();
		[ProtoMember(15)] public CTblSiegeSend SiegeSendData;
		[ProtoMember(16)] public List<SStarCondition> StarConditionList = new List<SStarCondition>();
		[ProtoMember(17)] public SStar StarData;
		[ProtoMember(18)] public DateTime StarInitTime;
		[ProtoMember(19)] public STR_AccessTime TR_AccessTime;
		[ProtoMember(20)] public STR_KeyReward Tr_KeyReward;
		[ProtoMember(21)] public int HellInitSpend;
		[ProtoMember(22)] public int HellInitCount;
		[ProtoMember(23)] public DateTime ExpPortionEndTime;
		[ProtoMember(24)] public int CaratAccrue;
		/// <summary>
		/// This member is named CaratReward here and Carat_Reward in the combined ACK. Only the
		/// tags reach the wire: 25 here and 42 there.
		/// </summary>
		[ProtoMember(25)] public int CaratReward;
		[ProtoMember(26)] public int EXPPackageCount;
		[ProtoMember(27)] public DateTime NextSiegeTime;
		[ProtoMember(28)] public SiegeMyData SiegeMyData;
	}

	[ProtoContract]
	public class C2G_USER_DATA_ACK3
	{
		[ProtoMember(1)] public List<SSoldierData> SoldierDataList = new List<SSoldierData>();
	}

	[ProtoContract]
	public class C2G_USER_DATA_ACK4
	{
		[ProtoMember(1)] public List<SItemData> ItemDataList = new List<SItemData>();
		[ProtoMember(2)] public List<SMaterialItemData> MaterialItemDataList = new List<SMaterialItemData>();
	}

	/// <summary>
	/// This holds the combined ACK's tags 48, 49, 50 and 52, renumbered as 1-4. ACK3 and ACK4 above
	/// hold tag 45 and tags 46-47 in the same way.
	/// </summary>
	[ProtoContract]
	public class C2G_USER_DATA_ACK5
	{
		[ProtoMember(1)] public List<SQuest> QuestList = new List<SQuest>();
		[ProtoMember(2)] public SGuildInfo GuildInfo;
		[ProtoMember(3)] public List<SGuildMember> GuildMemberList = new List<SGuildMember>();
		[ProtoMember(4)] public List<SGuildInfo> RequestGuildList = new List<SGuildInfo>();
	}

	[ProtoContract]
	public class C2G_USER_DATA_REQ
	{
		[ProtoMember(1)] public int DataReq;
	}

	[ProtoContract]
	public class C2G_USER_TUTORIAL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long SideTutorial;
		/// <summary>
		/// The arrays start zero-length rather than null, so an absent field decodes to an empty
		/// array.
		/// </summary>
		[ProtoMember(3)] public SItemData[] ItemData = new SItemData[0];
		[ProtoMember(4)] public SSoldierData[] SoldierData = new SSoldierData[0];
	}

	[ProtoContract]
	public class C2G_SERVER_VERSION_REQ
	{
		[ProtoMember(1)] public int Ver1;
		[ProtoMember(2)] public int Ver2;
		[ProtoMember(3)] public int Ver3;
	}

	/// <summary>
	/// String members left null are left out of the encoded body and read back as null, not as
	/// empty strings.
	/// </summary>
	[ProtoContract]
	public class C2G_ACCOUNT_LOGIN_REQ
	{
		[ProtoMember(1)] public string Account;
		[ProtoMember(2)] public string AuthKey;
	}

	[ProtoContract]
	public class C2G_USER_CREATE_REQ
	{
		[ProtoMember(1)] public string NickName;
	}

	/// <summary>
	/// With no members, this message encodes to zero bytes. Sent through Send(int, byte[]), it
	/// becomes a frame of only the 8-byte header.
	/// </summary>
	[ProtoContract]
	public class C2G_SERVER_TIME_REQ
	{
	}

	[ProtoContract]
	public class C2G_ACCOUNT_INTERLOCK_REQ
	{
		[ProtoMember(1)] public string Id;
	}

	[ProtoContract]
	public class C2G_CLIENT_REPORT_REQ
	{
		[ProtoMember(1)] public string ChkBit;
	}

	[ProtoContract]
	public class C2G_USER_TUTORIAL_REQ
	{
		[ProtoMember(1)] public long State;
	}

	[ProtoContract]
	public class C2G_TOWN_LOAD_REQ
	{
	}

	[ProtoContract]
	public class C2G_TOWN_UPGRADE_REQ
	{
		[ProtoMember(1)] public int TownID;
		[ProtoMember(2)] public int BuildType;
		[ProtoMember(3)] public int Quick;
	}

	[ProtoContract]
	public class C2G_TOWN_QUICK_COMPLETE_REQ
	{
		[ProtoMember(1)] public int TownID;
	}

	[ProtoContract]
	public class C2G_HOME_PUSH_REQ
	{
		[ProtoMember(1)] public string InfoText;
	}

	/// <summary>
	/// The wave lists start empty. An empty list writes nothing, so the reader cannot tell an empty
	/// wave from an absent one.
	/// </summary>
	[ProtoContract]
	public class C2G_TOWN_DEFENCE_SETTING_REQ
	{
		[ProtoMember(1)] public bool First;
		[ProtoMember(2)] public List<long> Wave1 = new List<long>();
		[ProtoMember(3)] public List<long> Wave2 = new List<long>();
	}

	/// <summary>The defence save's answer: the client reads none of it, but waits for it (an unanswered request reconnects).</summary>
	[ProtoContract]
	public class C2G_TOWN_DEFENCE_SETTING_ACK
	{
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_INVEST_REQ
	{
		[ProtoMember(1)] public int SkillCode;
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_RESET_REQ
	{
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_CHOISE_REQ
	{
		[ProtoMember(1)] public int NormalPressSkill1;
		[ProtoMember(2)] public int NormalPressSkill2;
		[ProtoMember(3)] public int DestinyPressSkill1;
		[ProtoMember(4)] public int DestinyPressSkill2;
	}

	[ProtoContract]
	public class C2G_GLOBALSKILL_UNLOCKED_REQ
	{
		[ProtoMember(1)] public int SkillCode;
	}

	/// <summary>
	/// Like the other messages without members here, its body is empty, so nothing in the body
	/// identifies its type.
	/// </summary>
	[ProtoContract]
	public class C2G_SERVER_HEARTBEAT_ACK
	{
	}
}
