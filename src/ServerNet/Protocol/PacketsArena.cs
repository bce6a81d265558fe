/*
 * Declares the protobuf-net contracts for arena matching, battle start and end, board changes,
 * ranking, battle records, cooldown and entry resets, and the cheat answers. As in the account
 * contracts, the ProtoMember tags and types decide the wire layout and names do not, so a tag must
 * not change while the other side still reads the old one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Arena.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ARENA_BATTLEEND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int AfterRank;
		[ProtoMember(3)] public int ChangeCash;
		[ProtoMember(4)] public int Star_Count;
	}

	/// <summary>
	/// It has no members, so its body encodes to zero bytes.
	/// </summary>
	[ProtoContract]
	public class C2G_ARENA_BATTLEEND_NTF
	{
	}

	[ProtoContract]
	public class C2G_ARENA_BATTLEEND_REQ
	{
		[ProtoMember(1)] public int RunAway;
		[ProtoMember(2)] public long DefenceUserPK;
		[ProtoMember(3)] public int Reward;
		[ProtoMember(4)] public int Star;
	}

	[ProtoContract]
	public class C2G_ARENA_BATTLERECORD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<ArenaBattleRecord> RecordList = new List<ArenaBattleRecord>();
	}

	[ProtoContract]
	public class C2G_ARENA_BATTLESTART_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int attack;
		[ProtoMember(3)] public int attackup;
	}

	[ProtoContract]
	public class C2G_ARENA_BATTLESTART_REQ
	{
	}

	[ProtoContract]
	public class C2G_ARENA_BOARDCHANGE_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_ARENA_COOLTIME_INITIALIZATION_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Cash;
	}

	[ProtoContract]
	public class C2G_ARENA_ENTER_INITIALIZATION_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Atk_Count;
		[ProtoMember(3)] public int Initializecount;
		[ProtoMember(4)] public int Cash;
	}

	/// <summary>
	/// These are three pairs of lists on tags 3-8. Each list is encoded and decoded on its own, and
	/// nothing in the contract ties an ArenaDefence entry to the ArenaData entry at the same index.
	/// Any pairing depends on the code that fills them.
	/// </summary>
	[ProtoContract]
	public class C2G_ARENA_FIND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public ArenaMyData MyData;
		[ProtoMember(3)] public List<ArenaDefence> First_MatchUserList = new List<ArenaDefence>();
		[ProtoMember(4)] public List<ArenaData> First_MatchUserDataList = new List<ArenaData>();
		[ProtoMember(5)] public List<ArenaDefence> Second_MatchUserList = new List<ArenaDefence>();
		[ProtoMember(6)] public List<ArenaData> Second_MatchUserDataList = new List<ArenaData>();
		[ProtoMember(7)] public List<ArenaDefence> Third_MatchUserList = new List<ArenaDefence>();
		[ProtoMember(8)] public List<ArenaData> Third_MatchUserDataList = new List<ArenaData>();
	}

	/// <summary>
	/// The two lists are likewise independent on the wire, and their lengths are not required to
	/// match.
	/// </summary>
	[ProtoContract]
	public class C2G_ARENA_RANKING_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<ArenaData> TopRankList = new List<ArenaData>();
		[ProtoMember(3)] public List<ArenaDefence> TopRankDefenceList = new List<ArenaDefence>();
	}

	/// <summary>
	/// The sbyte members hold only -128 to 127, so a larger count cannot be carried in them.
	/// </summary>
	[ProtoContract]
	public class C2G_CHEAT_ARENAMATCH_RESET_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public sbyte Arena_AtkCount;
		[ProtoMember(3)] public sbyte Arena_InitializeCount;
	}

	[ProtoContract]
	public class C2G_CHEAT_ARENA_BATTLESTART_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public ArenaMyData MyData;
		[ProtoMember(3)] public ArenaDefence MatchUser;
		[ProtoMember(4)] public ArenaData MatchUserData;
	}

	[ProtoContract]
	public class C2G_ARENA_FIND_REQ
	{
	}

	/// <summary>
	/// SoldierPKList starts empty, and an empty list writes nothing. An empty board and an omitted
	/// list decode the same way.
	/// </summary>
	[ProtoContract]
	public class C2G_ARENA_BOARDCHANGE_REQ
	{
		[ProtoMember(1)] public List<long> SoldierPKList = new List<long>();
		[ProtoMember(2)] public int Tab;
		[ProtoMember(3)] public bool Init;
	}

	[ProtoContract]
	public class C2G_ARENA_RANKING_REQ
	{
	}

	[ProtoContract]
	public class C2G_ARENA_BATTLERECORD_REQ
	{
	}

	[ProtoContract]
	public class C2G_ARENA_COOLTIME_INITIALIZATION_REQ
	{
	}

	[ProtoContract]
	public class C2G_ARENA_ENTER_INITIALIZATION_REQ
	{
	}
}
