/*
 * Defines the protobuf-net message shapes for chat: the channel setting, plain and guild chat
 * messages, guild chat history and system messages. Each class is a flat set of public fields. The
 * ProtoMember numbers are the wire tags, so a tag must stay the same on both ends, while a field
 * can be renamed freely.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Chat.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_CHAT_CHANNEL_SETTING_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Channel;
	}

	[ProtoContract]
	public class C2G_CHAT_MESSAGE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int MessageType;
		[ProtoMember(3)] public string ChatMsg;
	}

	[ProtoContract]
	public class C2G_GUILDCHAT_MESSAGE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int MessageType;
		[ProtoMember(3)] public string ChatMsg;
		/// <summary>
		/// Tag 4 is the only addition over C2G_CHAT_MESSAGE_ACK; tags 1 to 3 match that class one
		/// for one.
		/// </summary>
		[ProtoMember(4)] public long NewSeq;
	}

	[ProtoContract]
	public class C2G_REQUEST_GUILDMESSAGE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Starting empty means a new instance never holds null here. protobuf-net adds decoded
		/// items to the existing list, so an answer with no messages decodes as an empty list.
		/// </summary>
		[ProtoMember(2)] public List<SGuildChatMessage> ChatMsg = new List<SGuildChatMessage>();
	}

	[ProtoContract]
	public class C2G_SYSTEM_MESSAGE_ACK
	{
		/// <summary>
		/// This answer has no Result field, so MessageType takes tag 1 here instead of tag 2.
		/// </summary>
		[ProtoMember(1)] public int MessageType;
		[ProtoMember(2)] public string Message;
		[ProtoMember(3)] public int FontSize;
	}

	[ProtoContract]
	public class C2G_USER_DATA_GUILDMESSAGE_ACK
	{
		[ProtoMember(1)] public List<SGuildChatMessage> ChatMsg = new List<SGuildChatMessage>();
	}

	[ProtoContract]
	public class C2G_REQUEST_GUILDMESSAGE_REQ
	{
		[ProtoMember(1)] public long Index;
	}

	[ProtoContract]
	public class C2G_GUILDCHAT_MESSAGE_REQ
	{
		[ProtoMember(1)] public string ChatMsg;
	}

	[ProtoContract]
	public class C2G_CHAT_CHANNEL_SETTING_REQ
	{
		[ProtoMember(1)] public int Channel;
	}
}
