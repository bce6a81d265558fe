/*
 * Protobuf-net contracts for the raid exchange. Requests name a room only by its long RoomPK.
 * Answers carry an int Result plus room records, and the two notifications carry either a found
 * room or a room number with an end time.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Raid.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_RAID_BATTLEEND_ACK
	{
		/// <summary>
		/// Protobuf-net does not write a zero Result, so a missing Result and a Result of 0 decode
		/// the same way.
		/// </summary>
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_RAID_BATTLEEND_NTF
	{
		[ProtoMember(1)] public int RoomNum;
		[ProtoMember(2)] public DateTime EndTime;
	}

	[ProtoContract]
	public class C2G_RAID_BATTLEEND_REQ
	{
		[ProtoMember(1)] public int Damage;
	}

	[ProtoContract]
	public class C2G_RAID_BATTLESTART_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_RAID_FIND_NTF
	{
		[ProtoMember(1)] public SRaidRoomInfo RaidRoomInfo;
	}

	[ProtoContract]
	public class C2G_RAID_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int RewardCode_Damage;
		[ProtoMember(3)] public int RewardCode_Join;
		[ProtoMember(4)] public int RewardCode_Search;
	}

	[ProtoContract]
	public class C2G_RAID_SEARCH_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Starts as an empty list, so an answer with no rooms decodes to an empty list rather than
		/// null; protobuf-net appends each decoded entry to it.
		/// </summary>
		[ProtoMember(2)] public List<SRaidRoomInfo> RoomInfoList = new List<SRaidRoomInfo>();
	}

	[ProtoContract]
	public class C2G_RAID_SEARCH_DETAIL_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SRaidRoomInfo RaidRoomInfo;
		[ProtoMember(3)] public List<SRaidRankInfo> RankList = new List<SRaidRankInfo>();
	}

	[ProtoContract]
	public class C2G_USER_DATA_RAID_ACK
	{
		[ProtoMember(1)] public List<SRaidRoomInfo> RoomInfoList = new List<SRaidRoomInfo>();
	}

	[ProtoContract]
	public class C2G_RAID_SEARCH_REQ
	{
	}

	[ProtoContract]
	public class C2G_RAID_SEARCH_DETAIL_REQ
	{
		/// <summary>
		/// RoomPK is a varint, so a key of 300 takes two bytes plus one tag byte, three in all.
		/// </summary>
		[ProtoMember(1)] public long RoomPK;
	}

	[ProtoContract]
	public class C2G_RAID_BATTLESTART_REQ
	{
		[ProtoMember(1)] public long RoomPK;
	}

	[ProtoContract]
	public class C2G_RAID_REWARD_REQ
	{
		[ProtoMember(1)] public long RoomPK;
	}
}
