// The stand-in game server's channel chat: the channel each connection asked for (0 asks for any: the
// first), and a line written there answered to the writer and pushed to the other users on line in that
// channel, as "nickname\r\ntext" of the player line type, the form the client's chat manager splits.
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>The channel given to a request for any channel, and the chat's player line type.</summary>
		private const int FirstChatChannel = 1, ChatLine = 1;

		private readonly Dictionary<Session, int> m_ChatChannels = new Dictionary<Session, int>();

		private void OnChat()
		{
			On<C2G_CHAT_CHANNEL_SETTING_REQ>(PACKET.C2G_CHAT_CHANNEL_SETTING_REQ, ChatChannel);
			On<CHAT_MESSAGE_REQ>(PACKET.C2G_CHAT_MESSAGE_REQ, ChatMessage);
		}

		private object ChatChannel(Session session, C2G_CHAT_CHANNEL_SETTING_REQ req)
		{
			if (session.User == null)
				return new C2G_CHAT_CHANNEL_SETTING_ACK { Result = (int)ERR_CODE.NO_DATA };
			int channel = req.Channel > 0 ? req.Channel : FirstChatChannel;
			m_ChatChannels[session] = channel;
			return new C2G_CHAT_CHANNEL_SETTING_ACK { Channel = channel };
		}

		private object ChatMessage(Session session, CHAT_MESSAGE_REQ req)
		{
			int channel;
			if (session.User == null || string.IsNullOrEmpty(req.ChatMsg) || !m_ChatChannels.TryGetValue(session, out channel))
				return new C2G_CHAT_MESSAGE_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_CHAT_MESSAGE_ACK ack = new C2G_CHAT_MESSAGE_ACK { MessageType = ChatLine, ChatMsg = session.User.Data.nickname + "\r\n" + req.ChatMsg };
			int other;
			foreach (Session user in m_Online)
			{
				if (user != session && user.Push != null && m_ChatChannels.TryGetValue(user, out other) && other == channel)
					user.Push(PACKET.C2G_CHAT_MESSAGE_ACK, ack);
			}
			return ack;
		}
	}
}
