/*
 * Defines the protobuf-net messages for guilds: building, finding and joining a guild, join
 * requests and their approval, member roles, leaving and expelling members, disbanding, text
 * updates, donations, coin making, the market, puzzle draws, skills, hall upgrades and attendance,
 * plus a cheat update. Requests mostly carry a guild or user key as a long, or a small int Type or
 * Index. Answers lead with int Result and then send the changed guild or member values. Empty
 * request classes carry nothing beyond their type. Keep tags stable on both sides whenever these
 * classes change.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Guild.
namespace ServerNet.Protocol.Tcp
{
	/// <summary>
	/// A cheat answer that sets guild Level, Exp and Coin together at tags 2 to 4.
	/// </summary>
	[ProtoContract]
	public class C2G_CHEAT_GUILD_UPDATE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Level;
		[ProtoMember(3)] public int Exp;
		[ProtoMember(4)] public int Coin;
	}

	[ProtoContract]
	public class C2G_GUILD_AGIT_ATTENDANCE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int GuildExp;
		[ProtoMember(3)] public int GuildLevel;
	}

	[ProtoContract]
	public class C2G_GUILD_AGIT_UPGRADE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Type;
		[ProtoMember(3)] public int Level;
		[ProtoMember(4)] public int GuildGold;
		[ProtoMember(5)] public int MaxMember;
	}

	[ProtoContract]
	public class C2G_GUILD_BUILD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SGuildInfo GuildInfo;
		/// <summary>
		/// Starts empty; decoded members are appended in the order they were written.
		/// </summary>
		[ProtoMember(3)] public List<SGuildMember> MemberList = new List<SGuildMember>();
		[ProtoMember(4)] public int Gold;
	}

	[ProtoContract]
	public class C2G_GUILD_COIN_MAKE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Coin;
		[ProtoMember(3)] public int Exp;
		/// <summary>
		/// These two lists have the same types as the two lists in C2G_GUILD_COIN_MAKE_REQ, but sit
		/// at tags 4 and 5 instead of 1 and 2.
		/// </summary>
		[ProtoMember(4)] public List<long> SoldierPK = new List<long>();
		[ProtoMember(5)] public List<long> ItemPK = new List<long>();
		/// <summary>
		/// Level is tag 6, after the two lists, even though it is a single int.
		/// </summary>
		[ProtoMember(6)] public int Level;
	}

	[ProtoContract]
	public class C2G_GUILD_DISBAND_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_FIND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SGuildInfo> GuildList = new List<SGuildInfo>();
	}

	[ProtoContract]
	public class C2G_GUILD_GOLD_DONATE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Gold;
		[ProtoMember(3)] public int GuildGold;
		[ProtoMember(4)] public int MyDonateGold;
	}

	[ProtoContract]
	public class C2G_GUILD_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SGuildInfo GuildInfo;
		[ProtoMember(3)] public List<SGuildMember> MemberList = new List<SGuildMember>();
	}

	[ProtoContract]
	public class C2G_GUILD_INIT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_JOIN_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SGuildMember Member;
	}

	[ProtoContract]
	public class C2G_GUILD_JOIN_TYPE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int JoinType;
	}

	[ProtoContract]
	public class C2G_GUILD_MARKET_BUY_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Coin;
	}

	[ProtoContract]
	public class C2G_GUILD_MASTER_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// The names mix cases (user_pk, Position, my_position); only tags 2 to 4 matter on the
		/// wire.
		/// </summary>
		[ProtoMember(2)] public long user_pk;
		[ProtoMember(3)] public int Position;
		/// <summary>
		/// my_position lets one answer report both the target's new position and the sender's own.
		/// </summary>
		[ProtoMember(4)] public int my_position;
	}

	[ProtoContract]
	public class C2G_GUILD_MEMBERINFO_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SGuildMember> MemberList = new List<SGuildMember>();
	}

	[ProtoContract]
	public class C2G_GUILD_OUT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long user_pk;
	}

	[ProtoContract]
	public class C2G_GUILD_OUT_RESULT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_POSITION_CHANGE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long user_pk;
		[ProtoMember(3)] public int Position;
	}

	[ProtoContract]
	public class C2G_GUILD_PUZZLE_DRAW_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Index;
		[ProtoMember(3)] public int RewardCode;
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SGuildInfo GuildInfo;
		/// <summary>
		/// A false Join is left out of the encoding and decodes as false, so the receiver cannot
		/// tell an absent value from false.
		/// </summary>
		[ProtoMember(3)] public bool Join;
		[ProtoMember(4)] public List<SGuildMember> MemberList = new List<SGuildMember>();
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_CANCEL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long guild_pk;
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_LIST_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Starts empty; an empty list writes no bytes.
		/// </summary>
		[ProtoMember(2)] public List<SGuildRequestUser> UserList = new List<SGuildRequestUser>();
	}

	[ProtoContract]
	public class C2G_GUILD_SKILL_EQUIP_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// The skill list from C2G_GUILD_SKILL_EQUIP_REQ is returned here at the same tag 2
		/// position after Result. Each int is written as its own entry because IsPacked is not set.
		/// </summary>
		[ProtoMember(2)] public List<int> Skill = new List<int>();
	}

	[ProtoContract]
	public class C2G_GUILD_TEXT_UPDATE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Type;
		[ProtoMember(3)] public string Text;
	}

	[ProtoContract]
	public class C2G_GUILD_WITHDRAWAL_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GUILD_BUILD_REQ
	{
		/// <summary>
		/// Name and Text are strings; a null one is omitted and decodes as null.
		/// </summary>
		[ProtoMember(1)] public string Name;
		[ProtoMember(2)] public string Text;
		[ProtoMember(3)] public int Emblem;
	}

	[ProtoContract]
	public class C2G_GUILD_FIND_REQ
	{
		[ProtoMember(1)] public string Name;
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_REQ
	{
		[ProtoMember(1)] public long GuildPK;
	}

	/// <summary>
	/// Has no fields; it asks for the sender's own guild.
	/// </summary>
	[ProtoContract]
	public class C2G_GUILD_INFO_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_MEMBERINFO_REQ
	{
		[ProtoMember(1)] public long GuildPK;
	}

	[ProtoContract]
	public class C2G_GUILD_JOIN_TYPE_REQ
	{
		/// <summary>
		/// The answer echoes only JoinType, at tag 2.
		/// </summary>
		[ProtoMember(1)] public int JoinType;
		[ProtoMember(2)] public long GuildPK;
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_LIST_REQ
	{
		[ProtoMember(1)] public long GuildPK;
	}

	[ProtoContract]
	public class C2G_GUILD_JOIN_REQ
	{
		/// <summary>
		/// UserPK is tag 1 and Type is tag 2, which is the reverse of the Type and key order in
		/// C2G_GUILD_MASTER_REQ.
		/// </summary>
		[ProtoMember(1)] public long UserPK;
		[ProtoMember(2)] public int Type;
	}

	[ProtoContract]
	public class C2G_GUILD_WITHDRAWAL_REQ
	{
		[ProtoMember(1)] public long GuildPK;
	}

	[ProtoContract]
	public class C2G_GUILD_TEXT_UPDATE_REQ
	{
		[ProtoMember(1)] public int Type;
		[ProtoMember(2)] public string Text;
	}

	[ProtoContract]
	public class C2G_GUILD_DISBAND_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_REQUEST_CANCEL_REQ
	{
		[ProtoMember(1)] public long GuildPK;
	}

	[ProtoContract]
	public class C2G_GUILD_MASTER_REQ
	{
		/// <summary>
		/// Type comes first here, at tag 1, with the user key at tag 2.
		/// </summary>
		[ProtoMember(1)] public int Type;
		[ProtoMember(2)] public long UserPK;
	}

	[ProtoContract]
	public class C2G_GUILD_AGIT_ATTENDANCE_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_PUZZLE_DRAW_REQ
	{
	}

	[ProtoContract]
	public class C2G_GUILD_COIN_MAKE_REQ
	{
		/// <summary>
		/// Either list may be empty; an empty list writes nothing and decodes as empty.
		/// </summary>
		[ProtoMember(1)] public List<long> SoldierPK = new List<long>();
		[ProtoMember(2)] public List<long> ItemPK = new List<long>();
	}

	[ProtoContract]
	public class C2G_GUILD_MARKET_BUY_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_GUILD_GOLD_DONATE_REQ
	{
		/// <summary>
		/// An int amount; a 0 is left out of the encoding.
		/// </summary>
		[ProtoMember(1)] public int Gold;
	}

	[ProtoContract]
	public class C2G_GUILD_SKILL_EQUIP_REQ
	{
		/// <summary>
		/// The skill ints, in order. The answer returns them in its own Skill list.
		/// </summary>
		[ProtoMember(1)] public List<int> Skill = new List<int>();
	}

	[ProtoContract]
	public class C2G_GUILD_AGIT_UPGRADE_REQ
	{
		[ProtoMember(1)] public int Type;
	}

	[ProtoContract]
	public class C2G_GUILD_OUT_REQ
	{
		/// <summary>
		/// The answer returns this key as user_pk.
		/// </summary>
		[ProtoMember(1)] public long UserPK;
	}
}
