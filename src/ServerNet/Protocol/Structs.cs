/*
 * Protobuf-net records nested inside the answers and notifications: soldiers, items, material
 * items, keys, dungeons, achievements, mail, shop state, collections, arena, siege, guild, event,
 * quest, user and raid data. Each member has an explicit tag, and the tags travel on the wire, not
 * the C# names. Renaming a member is therefore harmless, while renumbering one breaks every peer
 * that reads it. Lists start empty so decoding appends to them and never yields null. Zero and
 * null members are not written, so a missing member decodes to its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Records the server sends inside its answers (soldiers, items, dungeons, mail, ...).
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class SSoldierData
	{
		/// <summary>
		/// soldier_code is a long here, while Defence_SoldierData.Code and SiegeDefenceUnit.Code
		/// are uint. A value copied between them must stay within 0..4294967295.
		/// </summary>
		[ProtoMember(1)] public long soldier_pk;
		[ProtoMember(2)] public int exp;
		[ProtoMember(3)] public int level;
		[ProtoMember(4)] public int enchant;
		[ProtoMember(5)] public int enchantexp;
		[ProtoMember(6)] public int transcend;
		[ProtoMember(7)] public long soldier_code;
	}

	[ProtoContract]
	public class SItemData
	{
		[ProtoMember(1)] public int equiped_type;
		[ProtoMember(2)] public long item_pk;
		[ProtoMember(3)] public int item_code;
		[ProtoMember(4)] public long equiped_soldier;
		[ProtoMember(5)] public int enchant;
		/// <summary>
		/// mainoption, suboption1 and suboption2 each have a value member further down (tags 9 to
		/// 11). All six are independent ints, and nothing here keeps them consistent.
		/// </summary>
		[ProtoMember(6)] public int mainoption;
		[ProtoMember(7)] public int suboption1;
		[ProtoMember(8)] public int suboption2;
		[ProtoMember(9)] public int mainvalue;
		[ProtoMember(10)] public int suboption1value;
		[ProtoMember(11)] public int suboption2value;
		[ProtoMember(12)] public int enchant_exp;
	}

	[ProtoContract]
	public class SMaterialItemData
	{
		[ProtoMember(1)] public long item_pk;
		[ProtoMember(2)] public int item_code;
		/// <summary>
		/// itemcount is a plain int, so a count of 1000 takes two varint bytes after the tag.
		/// </summary>
		[ProtoMember(3)] public int itemcount;
	}

	[ProtoContract]
	public class SKeyData
	{
		[ProtoMember(1)] public int key_count;
		/// <summary>
		/// Two counter-and-time pairs share this record: key_count with key_Max_time, and
		/// siege_key_count with siege_key_Max_time.
		/// </summary>
		[ProtoMember(2)] public DateTime key_Max_time;
		[ProtoMember(3)] public long key_pk;
		[ProtoMember(4)] public int siege_key_count;
		[ProtoMember(5)] public DateTime siege_key_Max_time;
	}

	[ProtoContract]
	public class SDestinyTower
	{
		[ProtoMember(1)] public long mapid;
		[ProtoMember(2)] public long tower_pk;
	}

	[ProtoContract]
	public class SClearDungoenData
	{
		/// <summary>
		/// user_pk is an int here, while user keys in SUserData, SFriendData and other records are
		/// long, so a key copied into it must fit in 32 bits.
		/// </summary>
		[ProtoMember(1)] public int user_pk;
		[ProtoMember(2)] public long dungeon_pk;
		[ProtoMember(3)] public int mapid;
		[ProtoMember(4)] public int star;
		[ProtoMember(5)] public int clearcount;
		[ProtoMember(6)] public int cleartimetick;
		[ProtoMember(7)] public DateTime cleartime;
	}

	[ProtoContract]
	public class SAchievement
	{
		[ProtoMember(1)] public long achievement_pk;
		[ProtoMember(2)] public int achievement_code;
		[ProtoMember(3)] public int achievement_state;
		/// <summary>
		/// now_count is a uint, so it cannot hold negatives; a count of 128 already takes two
		/// varint bytes.
		/// </summary>
		[ProtoMember(4)] public uint now_count;
	}

	[ProtoContract]
	public class SMailBox
	{
		[ProtoMember(1)] public long mail_pk;
		[ProtoMember(2)] public string send_name;
		[ProtoMember(3)] public int reward_code;
		[ProtoMember(4)] public DateTime limit_time;
	}

	[ProtoContract]
	public class SShopData
	{
		[ProtoMember(1)] public int shop_index;
		[ProtoMember(2)] public int count;
	}

	[ProtoContract]
	public class SShopTimeBuy
	{
		/// <summary>
		/// Four index-and-time pairs cover cash or gold with item or soldier. Each pair is an int
		/// followed by its DateTime, on consecutive tags 1 to 8.
		/// </summary>
		[ProtoMember(1)] public int cashitem_index;
		[ProtoMember(2)] public DateTime cashitemtime;
		[ProtoMember(3)] public int cashsoldier_index;
		[ProtoMember(4)] public DateTime cashsoldiertime;
		[ProtoMember(5)] public int golditem_index;
		[ProtoMember(6)] public DateTime golditemtime;
		[ProtoMember(7)] public int goldsoldier_index;
		[ProtoMember(8)] public DateTime goldsoldiertime;
	}

	[ProtoContract]
	public class SPanterData
	{
		/// <summary>
		/// A single DateTime in its own record, so C2G_PANTER_RECEIPT_ACK can leave it out entirely
		/// by sending null.
		/// </summary>
		[ProtoMember(1)] public DateTime ReceiptTime;
	}

	[ProtoContract]
	public class SSoldierCollection
	{
		[ProtoMember(1)] public long collection_pk;
		[ProtoMember(2)] public int soldiercode;
		[ProtoMember(3)] public int statelevel;
	}

	[ProtoContract]
	public class SItemCollection
	{
		[ProtoMember(1)] public long collection_pk;
		[ProtoMember(2)] public int Itemcode;
	}

	[ProtoContract]
	public class SStar
	{
		[ProtoMember(1)] public int dungeon_count;
		[ProtoMember(2)] public int arena_count;
		[ProtoMember(3)] public int townbattle_count;
		[ProtoMember(4)] public int soldier_collection;
	}

	[ProtoContract]
	public class SStarCondition
	{
		[ProtoMember(1)] public int code;
		/// <summary>
		/// type is a short and state an sbyte, and both are encoded as ordinary varints. A state of
		/// -1 therefore takes ten bytes, and state cannot hold values outside -128..127.
		/// </summary>
		[ProtoMember(2)] public short type;
		[ProtoMember(3)] public sbyte state;
	}

	[ProtoContract]
	public class STR_KeyReward
	{
		[ProtoMember(1)] public int process_count;
		[ProtoMember(2)] public DateTime lastrewardtime;
	}

	[ProtoContract]
	public class SRaidRoomInfo
	{
		[ProtoMember(1)] public int BC;
		[ProtoMember(2)] public int LV;
		[ProtoMember(3)] public long RoomPK;
		/// <summary>
		/// HP and MaxHP are independent ints, and nothing here keeps HP within 0..MaxHP.
		/// </summary>
		[ProtoMember(4)] public int HP;
		[ProtoMember(5)] public int MaxHP;
		[ProtoMember(6)] public DateTime EndTime;
		[ProtoMember(7)] public string FindUserName;
		[ProtoMember(8)] public int FindUserLv;
		[ProtoMember(9)] public int RoomState;
		/// <summary>
		/// RewardState and EnterState are left out when false, so an absent flag decodes as false.
		/// </summary>
		[ProtoMember(10)] public bool RewardState;
		[ProtoMember(11)] public bool EnterState;
		[ProtoMember(12)] public int JoinMaxFriend;
		[ProtoMember(13)] public int JoinMaxValue;
		[ProtoMember(14)] public int EnterKeyValue;
	}

	[ProtoContract]
	public class ArenaBattleRecord
	{
		[ProtoMember(1)] public string username;
		[ProtoMember(2)] public int anotheruser_level;
		[ProtoMember(3)] public int arena_atkwincount;
		[ProtoMember(4)] public int userrank;
		[ProtoMember(5)] public int AnotherUser_LeaderSoldier_Code;
		[ProtoMember(6)] public int AnotherUser_LeaderSoldier_Level;
		[ProtoMember(7)] public int AnotherUser_LeaderSoldier_Enchant;
		/// <summary>
		/// battletype and battlereward are sbyte, so each can only hold -128..127.
		/// </summary>
		[ProtoMember(8)] public sbyte battletype;
		[ProtoMember(9)] public sbyte battlereward;
		[ProtoMember(10)] public DateTime battletime;
		[ProtoMember(11)] public int rankgap;
		/// <summary>
		/// SoldierList uses Defence_SoldierData, the same record that ArenaDefence, SiegeData and
		/// SGuildBattleDefence carry.
		/// </summary>
		[ProtoMember(12)] public List<Defence_SoldierData> SoldierList = new List<Defence_SoldierData>();
		[ProtoMember(13)] public long user_pk;
	}

	[ProtoContract]
	public class ArenaData
	{
		[ProtoMember(1)] public int Rank;
		[ProtoMember(2)] public int AtkWinCount;
		[ProtoMember(3)] public int LeaderSoldier_Code;
		[ProtoMember(4)] public int LeaderSoldier_Level;
		[ProtoMember(5)] public int LeaderSoldier_Enchant;
	}

	[ProtoContract]
	public class ArenaDefence
	{
		[ProtoMember(1)] public long User_PK;
		[ProtoMember(2)] public string User_Name;
		[ProtoMember(3)] public int User_Level;
		[ProtoMember(4)] public int User_BoardType;
		[ProtoMember(5)] public int User_BoardLevel;
		[ProtoMember(6)] public List<Defence_SoldierData> Soldier = new List<Defence_SoldierData>();
	}

	[ProtoContract]
	public class ArenaMyData
	{
		[ProtoMember(1)] public int Rank;
		[ProtoMember(2)] public int BestRank;
		[ProtoMember(3)] public int AtkWinCount;
		[ProtoMember(4)] public DateTime ResetTime;
		[ProtoMember(5)] public int AtkCount;
		[ProtoMember(6)] public int InitializeCount;
	}

	[ProtoContract]
	public class SAttendance
	{
		[ProtoMember(1)] public int chacknum;
		[ProtoMember(2)] public int straight;
	}

	[ProtoContract]
	public class SDeleteSoldierData
	{
		[ProtoMember(1)] public long DeleteSoldierPK;
		/// <summary>
		/// An empty DeleteEquipItemPK writes nothing and decodes as an empty list, never null.
		/// </summary>
		[ProtoMember(2)] public List<long> DeleteEquipItemPK = new List<long>();
	}

	[ProtoContract]
	public class SDungeonEnterInfo
	{
		[ProtoMember(1)] public int TotalMonsterDropGold;
		[ProtoMember(2)] public int DungeonExp;
		/// <summary>
		/// RewardType is a byte, so only 0..255 fits. It still goes out as a varint, one byte up to
		/// 127 and two bytes above that.
		/// </summary>
		[ProtoMember(3)] public byte RewardType;
		[ProtoMember(4)] public int RewardValue;
		[ProtoMember(5)] public int LunaPiece;
		[ProtoMember(6)] public int DropMonsterPos;
		[ProtoMember(7)] public int DropGoldInfo;
		[ProtoMember(8)] public int RewardCount;
	}

	[ProtoContract]
	public class SFriendData
	{
		[ProtoMember(1)] public long user_pk;
		[ProtoMember(2)] public string nickname;
		[ProtoMember(3)] public int level;
		[ProtoMember(4)] public int leader_code;
		[ProtoMember(5)] public int leader_level;
		[ProtoMember(6)] public int leader_enchant;
		/// <summary>
		/// rent follows two full DateTime members and is left out when false.
		/// </summary>
		[ProtoMember(7)] public DateTime logout_time;
		[ProtoMember(8)] public DateTime honor_time;
		[ProtoMember(9)] public bool rent;
	}

	[ProtoContract]
	public class SGuildChatMessage
	{
		[ProtoMember(1)] public string chatmessage;
		[ProtoMember(2)] public string nickname;
		[ProtoMember(3)] public long seq;
	}

	[ProtoContract]
	public class SGuildInfo
	{
		[ProtoMember(1)] public long guild_pk;
		[ProtoMember(2)] public int castle_level;
		[ProtoMember(3)] public int market_level;
		[ProtoMember(4)] public int temple_level;
		[ProtoMember(5)] public int factory_level;
		[ProtoMember(6)] public int puzzle_reward;
		/// <summary>
		/// puzzle is a repeated int that is not packed, so each entry costs its own tag byte plus
		/// its varint: three entries of value 1 take six bytes.
		/// </summary>
		[ProtoMember(7)] public List<int> puzzle = new List<int>();
		[ProtoMember(8)] public string name;
		[ProtoMember(9)] public int level;
		[ProtoMember(10)] public int exp;
		[ProtoMember(11)] public int emblem;
		[ProtoMember(12)] public int join_type;
		[ProtoMember(13)] public string notice;
		[ProtoMember(14)] public string text;
		[ProtoMember(15)] public int donategold;
		/// <summary>
		/// member_count and max_member_count are separate ints, and nothing here keeps the first at
		/// or below the second.
		/// </summary>
		[ProtoMember(16)] public int member_count;
		[ProtoMember(17)] public int max_member_count;
	}

	[ProtoContract]
	public class SGuildMember
	{
		/// <summary>
		/// skill_1 to skill_4 are four fixed members rather than a list, so a fifth would need a
		/// new tag.
		/// </summary>
		[ProtoMember(1)] public int puzzle_draw_count;
		[ProtoMember(2)] public int skill_1;
		[ProtoMember(3)] public int skill_2;
		[ProtoMember(4)] public int skill_3;
		[ProtoMember(5)] public int skill_4;
		[ProtoMember(6)] public long user_pk;
		[ProtoMember(7)] public string nickname;
		[ProtoMember(8)] public int level;
		[ProtoMember(9)] public int position;
		/// <summary>
		/// leadersoldier_code is a long, the same type as SSoldierData.soldier_code.
		/// </summary>
		[ProtoMember(10)] public long leadersoldier_code;
		[ProtoMember(11)] public DateTime last_access_time;
		[ProtoMember(12)] public bool attendance;
		[ProtoMember(13)] public int donategold;
	}

	[ProtoContract]
	public class SPanterReward
	{
		[ProtoMember(1)] public int RewardType;
		[ProtoMember(2)] public int RewardCode;
		[ProtoMember(3)] public int RewardValue;
		/// <summary>
		/// Receipt is an int in this record, unlike the string Receipt of C2G_PAY_VERIFICATION_REQ.
		/// </summary>
		[ProtoMember(4)] public int Receipt;
		/// <summary>
		/// The main option and the two sub options each pair a code member with a value member, on
		/// tags 5 to 10.
		/// </summary>
		[ProtoMember(5)] public int RewardMainOp;
		[ProtoMember(6)] public int RewardMainOpValue;
		[ProtoMember(7)] public int RewardSubOp1;
		[ProtoMember(8)] public int RewardSubOpValue1;
		[ProtoMember(9)] public int RewardSubOp2;
		[ProtoMember(10)] public int RewardSubOpValue2;
	}

	[ProtoContract]
	public class SPlayEventCount
	{
		[ProtoMember(1)] public int count;
		[ProtoMember(2)] public int buy_count;
	}

	[ProtoContract]
	public class SPlayEventDungeon
	{
		[ProtoMember(1)] public int dungeon1;
		[ProtoMember(2)] public int dungeon2;
		[ProtoMember(3)] public int dungeon3;
		[ProtoMember(4)] public int dungeon4;
		[ProtoMember(5)] public int playcount;
		/// <summary>
		/// rewardInfo holds SPlayEventDungeonReward entries, each an int index with an sbyte state.
		/// </summary>
		[ProtoMember(6)] public List<SPlayEventDungeonReward> rewardInfo = new List<SPlayEventDungeonReward>();
	}

	[ProtoContract]
	public class SPlayEventLevelUp
	{
		[ProtoMember(1)] public List<SPlayEventLevelUpInfo> Info = new List<SPlayEventLevelUpInfo>();
	}

	[ProtoContract]
	public class SProcessEvent
	{
		[ProtoMember(1)] public int eventtype;
		/// <summary>
		/// value is a float, written as four fixed bytes when non-zero. The hour and minute members
		/// that follow are plain ints with no range check here.
		/// </summary>
		[ProtoMember(2)] public float value;
		[ProtoMember(3)] public DateTime starttime;
		[ProtoMember(4)] public int start_hour;
		[ProtoMember(5)] public int start_min;
		[ProtoMember(6)] public int end_hour;
		[ProtoMember(7)] public int end_min;
	}

	[ProtoContract]
	public class SQuest
	{
		/// <summary>
		/// quest_id is a uint, so it cannot hold negative ids.
		/// </summary>
		[ProtoMember(1)] public uint quest_id;
		[ProtoMember(2)] public int progress_count;
		[ProtoMember(3)] public int progress_state;
	}

	[ProtoContract]
	public class STR_AccessTime
	{
		[ProtoMember(1)] public int process_count;
	}

	[ProtoContract]
	public class SUserData
	{
		/// <summary>
		/// Tags run from 1 to 28 without gaps. A new member must take an unused tag, 29 or higher,
		/// so that a peer lacking it skips the field instead of misreading it.
		/// </summary>
		[ProtoMember(1)] public long user_pk;
		[ProtoMember(2)] public long account_pk;
		[ProtoMember(3)] public string nickname;
		[ProtoMember(4)] public int level;
		[ProtoMember(5)] public int exp;
		[ProtoMember(6)] public int premiumcode;
		/// <summary>
		/// cash, gold and honor are signed ints, so a balance above 2147483647 does not fit.
		/// </summary>
		[ProtoMember(7)] public int cash;
		[ProtoMember(8)] public int gold;
		[ProtoMember(9)] public int honor;
		[ProtoMember(10)] public long sidetutorial;
		[ProtoMember(11)] public int vip_level;
		[ProtoMember(12)] public int vip_exp;
		[ProtoMember(13)] public int item_inven;
		[ProtoMember(14)] public int mercenary_inven;
		[ProtoMember(15)] public long leadersoldier_pk;
		[ProtoMember(16)] public DateTime last_access_time;
		[ProtoMember(17)] public DateTime last_logout_time;
		[ProtoMember(18)] public long town_pk;
		[ProtoMember(19)] public DateTime last_townout_time;
		[ProtoMember(20)] public int boardlevel_atk;
		[ProtoMember(21)] public int boardlevel_def;
		[ProtoMember(22)] public int boardlevel_ave;
		[ProtoMember(23)] public int globalskillpoint;
		[ProtoMember(24)] public int dailybot;
		[ProtoMember(25)] public int review;
		[ProtoMember(26)] public int accesssec;
		[ProtoMember(27)] public int tutorial;
		[ProtoMember(28)] public int gallon;
	}

	/// <summary>
	/// Both the ranking list and the found match use this record. A sender may leave members unset,
	/// and unset ints then decode as zero, unset strings as null and unset lists as empty.
	/// </summary>
	[ProtoContract]
	public class SiegeData
	{
		[ProtoMember(1)] public string User_Name;
		[ProtoMember(2)] public long LeaderSoldier_Code;
		[ProtoMember(3)] public int LeaderSoldier_Level;
		[ProtoMember(4)] public int Level;
		[ProtoMember(5)] public string Name;
		[ProtoMember(6)] public int Score;
		[ProtoMember(7)] public int Rank;
		[ProtoMember(8)] public int LeaderSoldier_Enchant;
		[ProtoMember(9)] public long UserPK;
		[ProtoMember(10)] public long User_PK;
		[ProtoMember(11)] public int User_Level;
		[ProtoMember(12)] public int User_Gold;
		[ProtoMember(13)] public int User_Score;
		[ProtoMember(14)] public int User_WinPoint;
		[ProtoMember(15)] public int User_BoardType;
		[ProtoMember(16)] public int User_BoardLevel;
		[ProtoMember(17)] public int TownLevel;
		/// <summary>
		/// Soldier and Unit are separate lists. Both element types carry their own int Place, and
		/// nothing here links the two lists.
		/// </summary>
		[ProtoMember(18)] public List<Defence_SoldierData> Soldier = new List<Defence_SoldierData>();
		[ProtoMember(19)] public List<SiegeDefenceUnit> Unit = new List<SiegeDefenceUnit>();
	}

	[ProtoContract]
	public class Defence_SoldierData
	{
		[ProtoMember(1)] public int Place;
		[ProtoMember(2)] public long PK;
		[ProtoMember(3)] public uint Code;
		[ProtoMember(4)] public int Level;
		[ProtoMember(5)] public int Enchant;
		/// <summary>
		/// The nine item lists are independent unpacked repeated fields, and nothing in the record
		/// forces them to the same length.
		/// </summary>
		[ProtoMember(6)] public List<int> Item_Code = new List<int>();
		[ProtoMember(7)] public List<int> Item_Equiped_Type = new List<int>();
		[ProtoMember(8)] public List<int> Item_Enchant = new List<int>();
		[ProtoMember(9)] public List<int> Item_Mainoption = new List<int>();
		[ProtoMember(10)] public List<int> Item_Mainvalue = new List<int>();
		[ProtoMember(11)] public List<int> Item_Suboption1 = new List<int>();
		[ProtoMember(12)] public List<int> Item_Suboption1value = new List<int>();
		[ProtoMember(13)] public List<int> Item_Suboption2 = new List<int>();
		[ProtoMember(14)] public List<int> Item_Suboption2value = new List<int>();
	}

	[ProtoContract]
	public class SPlayEventDungeonReward
	{
		[ProtoMember(1)] public int index;
		[ProtoMember(2)] public sbyte state;
	}

	[ProtoContract]
	public class SPlayEventLevelUpInfo
	{
		[ProtoMember(1)] public int level;
		[ProtoMember(2)] public int state;
	}

	[ProtoContract]
	public class SiegeMyData
	{
		[ProtoMember(1)] public int Rank;
		[ProtoMember(2)] public int Score;
		[ProtoMember(3)] public int WinCount;
		[ProtoMember(4)] public int LoseCount;
		[ProtoMember(5)] public int AtkCount;
		[ProtoMember(6)] public int BuffCount;
		/// <summary>
		/// ReAttackTime, SendTime and EndTime are three separate DateTime members. MinGold and
		/// MaxGold carry the same names as the pair that C2G_SIEGE_SEND_ACK returns alongside its
		/// EndTime.
		/// </summary>
		[ProtoMember(7)] public DateTime ReAttackTime;
		[ProtoMember(8)] public int State;
		[ProtoMember(9)] public DateTime SendTime;
		[ProtoMember(10)] public DateTime EndTime;
		[ProtoMember(11)] public int MinGold;
		[ProtoMember(12)] public int MaxGold;
	}

	[ProtoContract]
	public class SiegeDefenceUnit
	{
		[ProtoMember(1)] public int Place;
		/// <summary>
		/// Code is a uint, like Defence_SoldierData.Code, and Enchant is a plain int.
		/// </summary>
		[ProtoMember(2)] public uint Code;
		[ProtoMember(3)] public int Enchant;
	}

	[ProtoContract]
	public class SGuildRequestUser
	{
		/// <summary>
		/// Holds only key, nickname and level, a smaller record than SFriendData.
		/// </summary>
		[ProtoMember(1)] public long user_pk;
		[ProtoMember(2)] public string nickname;
		[ProtoMember(3)] public int level;
	}

	/// <summary>The defence of one guild battle spot: its holder, formation board and defenders (HP left in percent, in Soldier's order).</summary>
	[ProtoContract]
	public class SGuildBattleDefence
	{
		[ProtoMember(1)] public string User_Name;
		[ProtoMember(2)] public int User_Level;
		[ProtoMember(3)] public int board_type;
		[ProtoMember(4)] public int board_Level;
		[ProtoMember(5)] public List<Defence_SoldierData> Soldier = new List<Defence_SoldierData>();
		[ProtoMember(6)] public List<int> Hp = new List<int>();
	}

	[ProtoContract]
	public class SSoldierBoard
	{
		/// <summary>
		/// Reported is left out when false, so an entry that is not reported has no tag 1 on the
		/// wire.
		/// </summary>
		[ProtoMember(1)] public bool Reported;
		[ProtoMember(2)] public string Nick;
		[ProtoMember(3)] public string Comment;
		[ProtoMember(4)] public int LikeCount;
		[ProtoMember(5)] public DateTime WriteTime;
	}

	[ProtoContract]
	public class SRaidRankInfo
	{
		/// <summary>
		/// One row per UserPK. AttCount and DamageValue are ints, so a damage total above
		/// 2147483647 does not fit.
		/// </summary>
		[ProtoMember(1)] public long UserPK;
		[ProtoMember(2)] public int AttCount;
		[ProtoMember(3)] public int DamageValue;
	}
}
