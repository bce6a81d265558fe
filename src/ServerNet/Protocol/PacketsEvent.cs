/*
 * Defines the protobuf-net messages for events: attendance, new-user and returning-user rewards,
 * the grow package, play events (pieces, level-up, roulette, event dungeon), process events,
 * review rewards and the key and access-time rewards. Most reward requests send a single Index or
 * Level. The matching answer returns Result plus the new reward state. Each field is read back by
 * its tag, so a change to a tag on one side breaks decoding on the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Event.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ATTENDANCE_CHECK_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SAttendance AttendanceData;
	}

	[ProtoContract]
	public class C2G_COMEBACKUSER_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Reward_Num;
		[ProtoMember(3)] public DateTime Reward_Date;
	}

	[ProtoContract]
	public class C2G_GOOGLE_QUEST_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_GROW_PACKAGE_LOAD_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Five separate ints at tags 2 to 6 hold one state per level step, rather than a list.
		/// Adding a step needs a new tag on both sides.
		/// </summary>
		[ProtoMember(2)] public int level5_state;
		[ProtoMember(3)] public int level10_state;
		[ProtoMember(4)] public int level20_state;
		[ProtoMember(5)] public int level30_state;
		[ProtoMember(6)] public int level40_state;
	}

	[ProtoContract]
	public class C2G_GROW_PACKAGE_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Level;
		[ProtoMember(3)] public int State;
	}

	[ProtoContract]
	public class C2G_NEWUSER_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Reward_Num;
		[ProtoMember(3)] public DateTime Reward_Date;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_DUNGEON_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// protobuf-net encodes a ushort as an unsigned varint. The receiver keeps values from 0 to
		/// 65535.
		/// </summary>
		[ProtoMember(2)] public ushort Check;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_LOAD_ACK
	{
		[ProtoMember(1)] public SPlayEventCount LunaPiece;
		[ProtoMember(2)] public SPlayEventLevelUp LevelUp;
		[ProtoMember(3)] public SPlayEventCount Roulette;
		[ProtoMember(4)] public SPlayEventDungeon Dungeon;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_SPIN_ROLLETE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Buy_count;
		[ProtoMember(3)] public int Index;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_UPDATE_ACK
	{
		/// <summary>
		/// Lowercase names here do not affect the wire; tags 1 to 4 are what the peer reads.
		/// </summary>
		[ProtoMember(1)] public int type;
		[ProtoMember(2)] public int value;
		[ProtoMember(3)] public int level_event_type;
		/// <summary>
		/// A byte also goes on the wire as a varint, so values above 255 cannot be written into it.
		/// </summary>
		[ProtoMember(4)] public byte level_event_state;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK
	{
		[ProtoMember(1)] public SPlayEventDungeon Dungeon;
	}

	[ProtoContract]
	public class C2G_PROCESS_EVENT_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Starts empty; protobuf-net appends each decoded event to it, and an empty list writes
		/// nothing.
		/// </summary>
		[ProtoMember(2)] public List<SProcessEvent> Process_Event = new List<SProcessEvent>();
	}

	[ProtoContract]
	public class C2G_REVIEW_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Cash;
	}

	[ProtoContract]
	public class C2G_TR_ACCESSTIME_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// The source order does not follow the tags: Item1_Value is tag 2 before Item1_Type at tag
		/// 3, while Item2_Type is tag 6 before Item2_Value at tag 7. Match fields by tag when
		/// mirroring this message.
		/// </summary>
		[ProtoMember(2)] public int Item1_Value;
		[ProtoMember(3)] public int Item1_Type;
		[ProtoMember(4)] public SMaterialItemData MaterialItem1;
		[ProtoMember(5)] public SMaterialItemData MaterialItem2;
		[ProtoMember(6)] public int Item2_Type;
		[ProtoMember(7)] public int Item2_Value;
		[ProtoMember(8)] public STR_AccessTime TR_AccessTime;
	}

	[ProtoContract]
	public class C2G_TR_KEYREWARD_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public STR_KeyReward TR_KeyReward;
	}

	[ProtoContract]
	public class C2G_USER_DATA_NEW_ATTENDANCE_ACK
	{
		/// <summary>
		/// Pairs with C2G_NEWUSER_REWARD_ACK: the same int count and DateTime, but at tags 1 and 2
		/// because there is no Result.
		/// </summary>
		[ProtoMember(1)] public int NewUser_RewardNum;
		[ProtoMember(2)] public DateTime NewUser_RewardDate;
	}

	[ProtoContract]
	public class C2G_USER_DATA_REWARD_ATTENDANCE_ACK
	{
		/// <summary>
		/// Same layout as the new-user version above, filled from the returning-user values.
		/// </summary>
		[ProtoMember(1)] public int Comeback_RewardNum;
		[ProtoMember(2)] public DateTime Comeback_RewardDate;
	}

	/// <summary>
	/// An empty class; serializes to an empty payload.
	/// </summary>
	[ProtoContract]
	public class C2G_REVIEW_REQ
	{
	}

	[ProtoContract]
	public class C2G_TR_KEYREWARD_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_TR_ACCESSTIME_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_DUNGEON_REWARD_REQ
	{
		/// <summary>
		/// An unsigned code, written as a varint, so it cannot carry a negative value.
		/// </summary>
		[ProtoMember(1)] public uint Code;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_PLAY_EVENT_SPIN_ROLLETE_REQ
	{
	}

	[ProtoContract]
	public class C2G_PROCESS_EVENT_REQ
	{
	}

	[ProtoContract]
	public class C2G_GROW_PACKAGE_REWARD_REQ
	{
		/// <summary>
		/// The answer echoes Level at tag 2, after its Result.
		/// </summary>
		[ProtoMember(1)] public int Level;
	}

	[ProtoContract]
	public class C2G_COMEBACKUSER_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}

	[ProtoContract]
	public class C2G_NEWUSER_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}
}
