/*
 * Defines the protobuf-net messages for guild battles: info, rank, defence setup, starting a
 * battle at a position, occupying positions and reading their details. Two notifications,
 * occupation state and the battle time window, carry no Result. Most values travel as plain ints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): GuildBattle.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Sent as a single int rather than a nested type.
		/// </summary>
		[ProtoMember(2)] public int GuildBattleInfo;
		[ProtoMember(3)] public int GuildBattleJoinMember;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// The occupy request sends position, type and HP list. This answer returns only Result and
		/// an int point value.
		/// </summary>
		[ProtoMember(2)] public int OccupyPoint;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SGuildBattleDefence GuildBattleDefence;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int EnemyGuildScore;
		[ProtoMember(3)] public int MyGuildScore;
		[ProtoMember(4)] public int GuildOccupyInfo;
	}

	/// <summary>
	/// A notification with no Result; its single int sits at tag 1.
	/// </summary>
	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_NTF
	{
		[ProtoMember(1)] public int GuildOccupyInfo;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_RANK_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int GuildBattleRank;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_START_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_TIME_NTF
	{
		/// <summary>
		/// Both times use protobuf-net's default DateTime encoding at tags 1 and 2.
		/// </summary>
		[ProtoMember(1)] public DateTime BattleTime;
		[ProtoMember(2)] public DateTime BattleEndTime;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_INFO_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ
	{
		/// <summary>
		/// Soldier keys in order. Tab at tag 2 chooses the defence tab they belong to.
		/// </summary>
		[ProtoMember(1)] public List<long> SoldierPKList = new List<long>();
		[ProtoMember(2)] public int Tab;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_RANK_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ
	{
		[ProtoMember(1)] public int Pos;
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_REQ
	{
		[ProtoMember(1)] public int Pos;
		[ProtoMember(2)] public int Type;
		/// <summary>
		/// Ints written one entry per value. An empty list is not written and decodes as empty.
		/// </summary>
		[ProtoMember(3)] public List<int> HpList = new List<int>();
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_OCCUPY_INFO_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_BATTLE_START_REQ
	{
		/// <summary>
		/// The battle start answer returns only Result.
		/// </summary>
		[ProtoMember(1)] public int Pos;
	}
}
