// The stand-in game server's guild requests past founding and joining: another guild's members, the
// master's answer to a join request, the notice and introduction, handing over the master or naming
// sub-masters, disbanding, and the guild chat (kept per guild, numbered, pushed to the members
// on line and sent with the user data). All of it is kept in GameState's guilds and changed only by these requests.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>The gold founding a guild costs, the price the guild window shows.</summary>
		public const int GuildBuildGold = 100000;
		/// <summary>Positions as the client numbers them (eGuildPostion) and the guild chat's player line type.</summary>
		private const int PositionMember = 0, PositionMaster = 1, PositionSubMaster = 2, GuildChatLine = 1;

		private readonly HashSet<long> m_SubMasters = new HashSet<long>();
		private readonly Dictionary<long, List<SGuildChatMessage>> m_GuildChat = new Dictionary<long, List<SGuildChatMessage>>();
		private readonly List<Session> m_Online = new List<Session>();
		private long m_GuildChatSeq;

		private void OnGuild()
		{
			On<C2G_GUILD_MEMBERINFO_REQ>(PACKET.C2G_GUILD_MEMBERINFO_REQ, GuildMemberInfo);
			On<C2G_GUILD_JOIN_REQ>(PACKET.C2G_GUILD_JOIN_REQ, GuildJoin);
			On<C2G_GUILD_TEXT_UPDATE_REQ>(PACKET.C2G_GUILD_TEXT_UPDATE_REQ, GuildText);
			On<C2G_GUILD_MASTER_REQ>(PACKET.C2G_GUILD_MASTER_REQ, GuildMaster);
			On<C2G_GUILD_DISBAND_REQ>(PACKET.C2G_GUILD_DISBAND_REQ, GuildDisband);
			On<C2G_GUILDCHAT_MESSAGE_REQ>(PACKET.C2G_GUILDCHAT_MESSAGE_REQ, GuildChat);
			On<C2G_REQUEST_GUILDMESSAGE_REQ>(PACKET.C2G_REQUEST_GUILDMESSAGE_REQ, GuildChatSince);
		}

		/// <summary>A connection that can be sent to (GameHost): guild chat lines reach its user.</summary>
		public void Join(Session session)
		{
			lock (m_Lock)
				m_Online.Add(session);
		}

		private int Position(Guild guild, long pk)
		{
			return pk == guild.MasterPk ? PositionMaster : m_SubMasters.Contains(pk) ? PositionSubMaster : PositionMember;
		}

		private bool Leads(Guild guild, long pk)
		{
			return Position(guild, pk) != PositionMember;
		}

		private object GuildMemberInfo(Session session, C2G_GUILD_MEMBERINFO_REQ req)
		{
			Guild guild;
			if (session.User == null || !m_Guilds.TryGetValue(req.GuildPK, out guild))
				return new C2G_GUILD_MEMBERINFO_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			C2G_GUILD_MEMBERINFO_ACK ack = new C2G_GUILD_MEMBERINFO_ACK();
			ack.MemberList.AddRange(Members(guild));
			return ack;
		}

		/// <summary>The master or a sub-master takes in (type 1) or turns down (type 2) a player who asked to join.</summary>
		private object GuildJoin(Session session, C2G_GUILD_JOIN_REQ req)
		{
			Guild guild = GuildOf(session);
			User joining;
			if (guild == null || !guild.Requests.Contains(req.UserPK) || !m_Users.TryGetValue(req.UserPK, out joining))
				return new C2G_GUILD_JOIN_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (!Leads(guild, session.User.Data.user_pk))
				return new C2G_GUILD_JOIN_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			if (req.Type == 1 && guild.Members.Count >= guild.Info.max_member_count)
				return new C2G_GUILD_JOIN_ACK { Result = (int)ERR_CODE.GUILD_T_DATA_FULL };
			guild.Requests.Remove(req.UserPK);
			if (req.Type != 1 || joining.GuildPk != 0)
				return new C2G_GUILD_JOIN_ACK();
			guild.Members.Add(req.UserPK);
			guild.Info.member_count = guild.Members.Count;
			joining.GuildPk = guild.Info.guild_pk;
			foreach (Guild other in m_Guilds.Values)
				other.Requests.Remove(req.UserPK);
			return new C2G_GUILD_JOIN_ACK { Member = Members(guild).Find(m => m.user_pk == req.UserPK) };
		}

		/// <summary>Type 0 the notice, 1 the introduction; the master or a sub-master writes them.</summary>
		private object GuildText(Session session, C2G_GUILD_TEXT_UPDATE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null || req.Type < 0 || req.Type > 1 || !Leads(guild, session.User.Data.user_pk))
				return new C2G_GUILD_TEXT_UPDATE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			string text = req.Text ?? string.Empty;
			if (req.Type == 0)
				guild.Info.notice = text;
			else
				guild.Info.text = text;
			return new C2G_GUILD_TEXT_UPDATE_ACK { Type = req.Type, Text = text };
		}

		/// <summary>
		/// The master hands the guild over (type 1: the master becomes a member), names a sub-master (2)
		/// or makes one a member again (0).
		/// </summary>
		private object GuildMaster(Session session, C2G_GUILD_MASTER_REQ req)
		{
			Guild guild = GuildOf(session);
			long me = session.User == null ? 0 : session.User.Data.user_pk;
			if (guild == null || req.UserPK == me || !guild.Members.Contains(req.UserPK) || req.Type < PositionMember || req.Type > PositionSubMaster)
				return new C2G_GUILD_MASTER_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (guild.MasterPk != me)
				return new C2G_GUILD_MASTER_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			C2G_GUILD_MASTER_ACK ack = new C2G_GUILD_MASTER_ACK { user_pk = req.UserPK, Position = req.Type };
			m_SubMasters.Remove(req.UserPK);
			if (req.Type == PositionSubMaster)
				m_SubMasters.Add(req.UserPK);
			else if (req.Type == PositionMaster)
			{
				guild.MasterPk = req.UserPK;
				ack.my_position = PositionMember;
			}
			return ack;
		}

		/// <summary>The master alone left in the guild disbands it.</summary>
		private object GuildDisband(Session session, C2G_GUILD_DISBAND_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_DISBAND_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			if (guild.MasterPk != session.User.Data.user_pk || guild.Members.Count > 1)
				return new C2G_GUILD_DISBAND_ACK { Result = (int)ERR_CODE.GUILD_LEVEL_FAIL };
			m_Guilds.Remove(guild.Info.guild_pk);
			m_GuildChat.Remove(guild.Info.guild_pk);
			session.User.GuildPk = 0;
			return new C2G_GUILD_DISBAND_ACK();
		}

		private List<SGuildChatMessage> GuildChatOf(Guild guild)
		{
			List<SGuildChatMessage> lines;
			if (!m_GuildChat.TryGetValue(guild.Info.guild_pk, out lines))
			{
				lines = new List<SGuildChatMessage>();
				m_GuildChat.Add(guild.Info.guild_pk, lines);
			}
			return lines;
		}

		/// <summary>A line to the guild: kept with its number, answered to the writer and pushed to the other members on line.</summary>
		private object GuildChat(Session session, C2G_GUILDCHAT_MESSAGE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null || string.IsNullOrEmpty(req.ChatMsg))
				return new C2G_GUILDCHAT_MESSAGE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			SGuildChatMessage line = new SGuildChatMessage { chatmessage = req.ChatMsg, nickname = session.User.Data.nickname, seq = ++m_GuildChatSeq };
			GuildChatOf(guild).Add(line);
			C2G_GUILDCHAT_MESSAGE_ACK ack = new C2G_GUILDCHAT_MESSAGE_ACK { MessageType = GuildChatLine, ChatMsg = line.nickname + "\r\n" + line.chatmessage, NewSeq = line.seq };
			foreach (Session other in m_Online)
			{
				if (other != session && other.Push != null && other.User != null && guild.Members.Contains(other.User.Data.user_pk))
					other.Push(PACKET.C2G_GUILDCHAT_MESSAGE_ACK, ack);
			}
			return ack;
		}

		/// <summary>The guild's lines kept so far, sent with the user data.</summary>
		private C2G_USER_DATA_GUILDMESSAGE_ACK GuildChatLoad(Guild guild)
		{
			C2G_USER_DATA_GUILDMESSAGE_ACK ack = new C2G_USER_DATA_GUILDMESSAGE_ACK();
			ack.ChatMsg.AddRange(GuildChatOf(guild));
			return ack;
		}

		/// <summary>The guild's lines after the number the client last holds.</summary>
		private object GuildChatSince(Session session, C2G_REQUEST_GUILDMESSAGE_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_REQUEST_GUILDMESSAGE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			List<SGuildChatMessage> lines = GuildChatOf(guild).FindAll(l => l.seq > req.Index);
			if (lines.Count == 0)
				return new C2G_REQUEST_GUILDMESSAGE_ACK { Result = (int)ERR_CODE.GUILD_MESSAGE_NOT_EXIST };
			C2G_REQUEST_GUILDMESSAGE_ACK ack = new C2G_REQUEST_GUILDMESSAGE_ACK();
			ack.ChatMsg.AddRange(lines);
			return ack;
		}
	}
}
