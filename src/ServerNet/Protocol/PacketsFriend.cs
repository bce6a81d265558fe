/*
 * Defines the protobuf-net messages for friends: requesting, cancelling, accepting and deleting
 * friends, searching by nickname or by recommendation, viewing a friend's soldiers and items,
 * sending honor, and the referral code flow. Most requests name the other user with a long
 * OtherUserPK at tag 1. Answers start with an int Result and return the affected friend data or
 * key.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Friend.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_FRIEND_ACCEPT_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Left out of the encoding when null, so the receiver sees null.
		/// </summary>
		[ProtoMember(2)] public SFriendData AcceptFriend;
	}

	[ProtoContract]
	public class C2G_FRIEND_DELETE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int DeleteCount;
	}

	[ProtoContract]
	public class C2G_FRIEND_HONOR_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Carries the same long key as the request's OtherUserPK, under tag 2 and a different
		/// spelling.
		/// </summary>
		[ProtoMember(2)] public long OtherUser_PK;
		[ProtoMember(3)] public DateTime NextTime;
	}

	[ProtoContract]
	public class C2G_FRIEND_HONOR_TYPE2_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long OtherUser_PK;
		[ProtoMember(3)] public DateTime NextTime;
		/// <summary>
		/// The only field C2G_FRIEND_HONOR_ACK lacks; tags 1 to 3 match that class.
		/// </summary>
		[ProtoMember(4)] public int ChangeMyHonor;
	}

	[ProtoContract]
	public class C2G_FRIEND_REFER_CODE_INSERT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_FRIEND_REFER_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// A null string is skipped when encoding and decodes as null; an empty string is written
		/// and decodes as empty.
		/// </summary>
		[ProtoMember(2)] public string unique_code;
		[ProtoMember(3)] public string refer_code;
		[ProtoMember(4)] public int count;
		[ProtoMember(5)] public int rewardstate;
	}

	[ProtoContract]
	public class C2G_FRIEND_REFER_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int rewardstate;
	}

	[ProtoContract]
	public class C2G_FRIEND_REQUEST_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_FRIEND_REQUEST_CANCLE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Echoes the key sent in C2G_FRIEND_REQUEST_CANCLE_REQ.
		/// </summary>
		[ProtoMember(2)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_SEARCH_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SFriendData RecommendFriend;
	}

	[ProtoContract]
	public class C2G_FRIEND_SEARCH_DETAIL_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Both lists start empty and are filled in order by protobuf-net while decoding.
		/// </summary>
		[ProtoMember(2)] public List<SSoldierData> SoldierList = new List<SSoldierData>();
		[ProtoMember(3)] public List<SItemData> ItemList = new List<SItemData>();
	}

	[ProtoContract]
	public class C2G_FRIEND_SEARCH_RECOMMEND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SFriendData> RecommendFriendList = new List<SFriendData>();
	}

	[ProtoContract]
	public class C2G_FRIEND_REQUEST_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_ACCEPT_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_DELETE_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_SEARCH_REQ
	{
		/// <summary>
		/// The only search input; a null nickname sends an empty payload.
		/// </summary>
		[ProtoMember(1)] public string NickName;
	}

	/// <summary>
	/// Has no fields; the search takes no input from the client.
	/// </summary>
	[ProtoContract]
	public class C2G_FRIEND_SEARCH_RECOMMEND_REQ
	{
	}

	[ProtoContract]
	public class C2G_FRIEND_SEARCH_DETAIL_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_HONOR_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_HONOR_TYPE2_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_REQUEST_CANCLE_REQ
	{
		[ProtoMember(1)] public long OtherUserPK;
	}

	[ProtoContract]
	public class C2G_FRIEND_REFER_CODE_INSERT_REQ
	{
		/// <summary>
		/// The referral code is sent as a string, which may be null or empty.
		/// </summary>
		[ProtoMember(1)] public string Code;
	}

	[ProtoContract]
	public class C2G_FRIEND_REFER_REWARD_REQ
	{
		[ProtoMember(1)] public int Index;
	}
}
