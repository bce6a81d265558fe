/*
 * Protobuf-net contracts for siege play: attack and defence unit enchant and advance, sending and
 * cancelling, finding, starting and ending a battle, rankings, battle records, key resets and the
 * player's own siege data. Answers pair an int Result with the changed values, such as gold,
 * score, a weapon, key data or match records. The many empty requests carry no parameters at all,
 * so each serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Siege.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_CHEAT_SIEGEKEY_RESET_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SKeyData KeyData;
	}

	[ProtoContract]
	public class C2G_SIEGEKEY_RESET_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int UpdateCash;
		[ProtoMember(3)] public SKeyData KeyData;
	}

	[ProtoContract]
	public class C2G_SIEGE_ATTACK_ADVANCE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Weapon must be a type that protobuf-net can serialize, or writing this answer fails. A
		/// null Weapon is simply left out.
		/// </summary>
		[ProtoMember(2)] public CTblSiegeAtkWeapon Weapon;
		[ProtoMember(3)] public int Gold;
	}

	[ProtoContract]
	public class C2G_SIEGE_ATTACK_ENCHANT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblSiegeAtkWeapon Weapon;
		[ProtoMember(3)] public int Gold;
	}

	[ProtoContract]
	public class C2G_SIEGE_BATTLEEND_NTF
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_BATTLERECORD_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Starts as an empty list, so an answer with no records still decodes to a usable empty
		/// list instead of null.
		/// </summary>
		[ProtoMember(2)] public List<SMatchRecord> SiegeBattleRecordDataList = new List<SMatchRecord>();
	}

	[ProtoContract]
	public class C2G_SIEGE_CANCLE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// DateTime members such as StandbyTime use protobuf-net's own DateTime encoding, so any
		/// peer that decodes them must use the same convention.
		/// </summary>
		[ProtoMember(2)] public DateTime StandbyTime;
	}

	[ProtoContract]
	public class C2G_SIEGE_COMPLETE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Gold;
	}

	[ProtoContract]
	public class C2G_SIEGE_DEFENCE_ADVANCE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblSiegeDefWeapon Weapon;
		[ProtoMember(3)] public int Gold;
	}

	[ProtoContract]
	public class C2G_SIEGE_DEFENCE_ENCHANT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public CTblSiegeDefWeapon Weapon;
		[ProtoMember(3)] public int Gold;
	}

	[ProtoContract]
	public class C2G_SIEGE_ENDBATTLE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Star;
		[ProtoMember(3)] public SMaterialItemData ChangeMaterialItem;
		[ProtoMember(4)] public int ChangeGold;
		[ProtoMember(5)] public int ChangeScore;
	}

	[ProtoContract]
	public class C2G_SIEGE_FINDBATTLE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// MatchUser_Defence is a full SiegeData record, including its Soldier and Unit lists.
		/// </summary>
		[ProtoMember(2)] public SiegeData MatchUser_Defence;
	}

	[ProtoContract]
	public class C2G_SIEGE_MYDATA_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SiegeMyData MyData;
	}

	[ProtoContract]
	public class C2G_SIEGE_RANKING_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Each RankList entry is a whole SiegeData, and each carries its own Soldier and Unit
		/// lists, which may be empty.
		/// </summary>
		[ProtoMember(2)] public List<SiegeData> RankList = new List<SiegeData>();
	}

	[ProtoContract]
	public class C2G_SIEGE_REPLCAE_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_SIEGE_SEARCH_DETAIL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SSoldierData> SoldierList = new List<SSoldierData>();
		[ProtoMember(3)] public List<SItemData> ItemList = new List<SItemData>();
	}

	[ProtoContract]
	public class C2G_SIEGE_SEND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public DateTime EndTime;
		[ProtoMember(3)] public int MinGold;
		[ProtoMember(4)] public int MaxGold;
	}

	[ProtoContract]
	public class C2G_SIEGE_STARTBATTLE_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_SIEGE_ATTACK_ENCHANT_REQ
	{
		/// <summary>
		/// The attack requests name a unit by a long UnitPK, while C2G_SIEGE_DEFENCE_ENCHANT_REQ
		/// names it by an int UnitNumber.
		/// </summary>
		[ProtoMember(1)] public long UnitPK;
	}

	[ProtoContract]
	public class C2G_SIEGE_ATTACK_ADVANCE_REQ
	{
		[ProtoMember(1)] public long UnitPK;
		/// <summary>
		/// Code is a uint encoded as an unsigned varint, so a code of 200 takes two bytes after the
		/// tag.
		/// </summary>
		[ProtoMember(2)] public uint Code;
	}

	[ProtoContract]
	public class C2G_SIEGE_DEFENCE_ENCHANT_REQ
	{
		[ProtoMember(1)] public int UnitNumber;
	}

	[ProtoContract]
	public class C2G_SIEGE_DEFENCE_ADVANCE_REQ
	{
		[ProtoMember(1)] public long UnitPK;
		[ProtoMember(2)] public uint Code;
	}

	[ProtoContract]
	public class C2G_SIEGE_MYDATA_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_SEND_REQ
	{
		[ProtoMember(1)] public int SendType;
	}

	[ProtoContract]
	public class C2G_SIEGE_FINDBATTLE_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_COMPLETE_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_REPLCAE_REQ
	{
		[ProtoMember(1)] public int Type;
	}

	[ProtoContract]
	public class C2G_SIEGE_CANCLE_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_BATTLERECORD_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_STARTBATTLE_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_RANKING_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_SEARCH_DETAIL_REQ
	{
		[ProtoMember(1)] public long UserPK;
	}

	[ProtoContract]
	public class C2G_SIEGE_TIME_INIT_REQ
	{
	}

	[ProtoContract]
	public class C2G_SIEGE_ENDBATTLE_REQ
	{
		[ProtoMember(1)] public long DefenceUserPK;
		/// <summary>
		/// A false Victory is the default and is not written, so if the field is absent it decodes
		/// as false.
		/// </summary>
		[ProtoMember(2)] public bool Victory;
		/// <summary>
		/// PerHp is a float, written as a fixed four bytes whenever it is non-zero, unlike the
		/// varint members around it.
		/// </summary>
		[ProtoMember(3)] public float PerHp;
		[ProtoMember(4)] public int DieChar;
		[ProtoMember(5)] public int RunAway;
		[ProtoMember(6)] public int Star;
	}

	[ProtoContract]
	public class C2G_SIEGEKEY_RESET_REQ
	{
	}
}
