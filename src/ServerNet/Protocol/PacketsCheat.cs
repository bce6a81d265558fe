/*
 * Defines the protobuf-net requests and answers for cheat commands that change money, level, VIP
 * level, items, soldiers, dungeons and play events. Most answers put an int Result at tag 1 and
 * then the changed values. The receiver has to read each value by the same tag it was written
 * under. Empty request classes carry no fields at all.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Cheat.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_CHEAT_ACHIEVEMENT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_CHEAT_CARAT_ACCRUE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int AccrueCarat;
	}

	[ProtoContract]
	public class C2G_CHEAT_DAILY_DUNGEON_ACK
	{
		/// <summary>
		/// Unlike the other answers in this file, Cheat holds tag 1 and Result moves to tag 2, so
		/// code that expects Result first will read the wrong field.
		/// </summary>
		[ProtoMember(1)] public int Cheat;
		[ProtoMember(2)] public int Result;
	}

	[ProtoContract]
	public class C2G_CHEAT_DUNGEON_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// A null DungeonData is left out of the encoding, and the receiver then decodes null.
		/// </summary>
		[ProtoMember(2)] public SClearDungoenData DungeonData;
	}

	[ProtoContract]
	public class C2G_CHEAT_HELLDUNGEON_RESET_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Initialized empty so a new instance never holds null; decoded entries are appended to
		/// it.
		/// </summary>
		[ProtoMember(2)] public List<SClearDungoenData> ClearList = new List<SClearDungoenData>();
	}

	[ProtoContract]
	public class C2G_CHEAT_ITEM_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SItemData ItemData;
		[ProtoMember(3)] public SMaterialItemData MaterialItemData;
	}

	[ProtoContract]
	public class C2G_CHEAT_LEVEL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Level;
		[ProtoMember(3)] public int Exp;
	}

	[ProtoContract]
	public class C2G_CHEAT_MONEY_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int MoneyType;
		[ProtoMember(3)] public int Money;
	}

	[ProtoContract]
	public class C2G_CHEAT_PLAY_EVENT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SPlayEventCount Piece;
		[ProtoMember(3)] public SPlayEventCount Roulette;
	}

	[ProtoContract]
	public class C2G_CHEAT_SOLDIER_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
	}

	[ProtoContract]
	public class C2G_CHEAT_TOWNWEAPON_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int UnitCode;
		[ProtoMember(3)] public int UnitType;
		[ProtoMember(4)] public int ChangeEnchant;
		[ProtoMember(5)] public int ChangeRank;
	}

	[ProtoContract]
	public class C2G_CHEAT_VIP_LEVEL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Level;
		[ProtoMember(3)] public int Exp;
		/// <summary>
		/// By default protobuf-net writes DateTime in its own encoding rather than as a bare
		/// integer, so a peer that uses another protobuf library must decode it the same way.
		/// </summary>
		[ProtoMember(4)] public DateTime KeyMaxtime;
	}

	[ProtoContract]
	public class C2G_CHEAT_DUNGEON_REQ
	{
		[ProtoMember(1)] public int MapID;
	}

	/// <summary>
	/// With no members, an instance serializes to an empty payload.
	/// </summary>
	[ProtoContract]
	public class C2G_CHEAT_PLAY_EVENT_REQ
	{
	}

	[ProtoContract]
	public class C2G_CHEAT_MONEY_REQ
	{
		/// <summary>
		/// The answer repeats these two values at tags 2 and 3, after its Result, so the same names
		/// sit on different tags in the request and the answer.
		/// </summary>
		[ProtoMember(1)] public int MoneyType;
		[ProtoMember(2)] public int Money;
	}
}
