/*
 * Defines the protobuf-net messages for the mailbox and for linking an account email. Loading the
 * mailbox returns the server time with the mail list. Claiming a mail sends its key, and the
 * answer returns that key with whichever reward data applies.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Mail.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ACCOUNT_EMAIL_INFO_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// An int, not a bool, so it can hold values other than 0 and 1.
		/// </summary>
		[ProtoMember(2)] public int FaceBook;
	}

	[ProtoContract]
	public class C2G_ACCOUNT_EMAIL_INSERT_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_MAILBOX_LOAD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public DateTime ServerTime;
		[ProtoMember(3)] public List<SMailBox> Mail = new List<SMailBox>();
	}

	[ProtoContract]
	public class C2G_MAILBOX_REWARDGET_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Echoes the key sent in C2G_MAILBOX_REWARDGET_REQ at tag 1.
		/// </summary>
		[ProtoMember(2)] public long Mailbox_pk;
		[ProtoMember(3)] public int Type;
		[ProtoMember(4)] public int Value;
		/// <summary>
		/// Three reward slots; the ones left null are omitted from the encoding and decode as null.
		/// </summary>
		[ProtoMember(5)] public SMaterialItemData MaterialItemData;
		[ProtoMember(6)] public SItemData ItemData;
		[ProtoMember(7)] public SSoldierData SoldierData;
	}

	[ProtoContract]
	public class C2G_ACCOUNT_EMAIL_INSERT_REQ
	{
		/// <summary>
		/// An int Type and two strings, each string left out when null.
		/// </summary>
		[ProtoMember(1)] public int Type;
		[ProtoMember(2)] public string Id;
		[ProtoMember(3)] public string Email;
	}

	[ProtoContract]
	public class C2G_ACCOUNT_EMAIL_INFO_REQ
	{
	}

	[ProtoContract]
	public class C2G_MAILBOX_LOAD_REQ
	{
	}

	[ProtoContract]
	public class C2G_MAILBOX_REWARDGET_REQ
	{
		[ProtoMember(1)] public long Mailbox_pk;
	}
}
