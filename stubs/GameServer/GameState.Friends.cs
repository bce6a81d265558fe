// The stand-in game server's friend answers beside the list, search, request, accept and delete of
// GameState.cs: friendship points sent to a friend (once a day a friend; both sides get
// FriendHonorPoints honor, this stand-in's own amount), a request refused, a user's soldiers and
// items for the friend info window, and the invitations: a user's invite code is its nickname (this
// stand-in's own), entered once by another user it counts as an invitation of its owner, whose
// milestones (InviteGoals, the invite window's numbers) each give ReferRewardCode to the mailbox once.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int FriendHonorPoints = 10;
		public const int ReferRewardCode = 1;
		public static readonly int[] InviteGoals = { 1, 3, 5, 10, 20, 30 };

		/// <summary>When each user may next send points to each friend: sender pk, friend pk.</summary>
		private readonly Dictionary<long, Dictionary<long, DateTime>> m_HonorTimes = new Dictionary<long, Dictionary<long, DateTime>>();
		/// <summary>The invite code each user entered, the users each one invited and the milestone rewards taken (bits).</summary>
		private readonly Dictionary<long, string> m_ReferCodes = new Dictionary<long, string>();
		private readonly Dictionary<long, int> m_Invites = new Dictionary<long, int>();
		private readonly Dictionary<long, int> m_InviteRewards = new Dictionary<long, int>();

		private void OnFriends()
		{
			On<C2G_FRIEND_HONOR_TYPE2_REQ>(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, FriendHonor);
			On<C2G_FRIEND_REQUEST_CANCLE_REQ>(PACKET.C2G_FRIEND_REQUEST_CANCLE_REQ, FriendRequestRefuse);
			On<C2G_FRIEND_SEARCH_DETAIL_REQ>(PACKET.C2G_FRIEND_SEARCH_DETAIL_REQ, FriendDetail);
			On<C2G_FRIEND_REFER_CODE_INSERT_REQ>(PACKET.C2G_FRIEND_REFER_CODE_INSERT_REQ, ReferCodeInsert);
			On<C2G_FRIEND_REFER_REWARD_REQ>(PACKET.C2G_FRIEND_REFER_REWARD_REQ, ReferReward);
		}

		/// <summary>The user's invite code, the code it entered, its invitations and the milestone rewards taken (sent after the user data).</summary>
		private C2G_FRIEND_REFER_INFO_ACK ReferInfo(User user)
		{
			string code;
			m_ReferCodes.TryGetValue(user.Data.user_pk, out code);
			return new C2G_FRIEND_REFER_INFO_ACK { unique_code = user.Data.nickname, refer_code = code ?? string.Empty, count = Get(m_Invites, user), rewardstate = Get(m_InviteRewards, user) };
		}

		/// <summary>Another user's invite code, once a user: counted as that user's invitation.</summary>
		private object ReferCodeInsert(Session session, C2G_FRIEND_REFER_CODE_INSERT_REQ req)
		{
			User me = session.User;
			User owner = FindByNick(req.Code);
			if (me == null || owner == null || owner == me || m_ReferCodes.ContainsKey(me.Data.user_pk))
				return new C2G_FRIEND_REFER_CODE_INSERT_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_ReferCodes[me.Data.user_pk] = owner.Data.nickname;
			m_Invites[owner.Data.user_pk] = Get(m_Invites, owner) + 1;
			return new C2G_FRIEND_REFER_CODE_INSERT_ACK();
		}

		/// <summary>A milestone's reward (index from 1) once the invitations reach it, once.</summary>
		private object ReferReward(Session session, C2G_FRIEND_REFER_REWARD_REQ req)
		{
			User me = session.User;
			int bit = 1 << (req.Index - 1);
			if (me == null || req.Index < 1 || req.Index > InviteGoals.Length || Get(m_Invites, me) < InviteGoals[req.Index - 1] || (Get(m_InviteRewards, me) & bit) != 0)
				return new C2G_FRIEND_REFER_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA, rewardstate = me == null ? 0 : Get(m_InviteRewards, me) };
			m_InviteRewards[me.Data.user_pk] = Get(m_InviteRewards, me) | bit;
			AddMail(me, ReferRewardCode, "Invite");
			return new C2G_FRIEND_REFER_REWARD_ACK { rewardstate = Get(m_InviteRewards, me) };
		}

		private object FriendHonor(Session session, C2G_FRIEND_HONOR_TYPE2_REQ req)
		{
			User me = session.User;
			User friend;
			if (me == null || !me.Friends.Contains(req.OtherUserPK) || !m_Users.TryGetValue(req.OtherUserPK, out friend))
				return new C2G_FRIEND_HONOR_TYPE2_ACK { Result = (int)ERR_CODE.NO_DATA, OtherUser_PK = req.OtherUserPK };
			Dictionary<long, DateTime> times;
			if (!m_HonorTimes.TryGetValue(me.Data.user_pk, out times))
				m_HonorTimes[me.Data.user_pk] = times = new Dictionary<long, DateTime>();
			DateTime next;
			if (times.TryGetValue(friend.Data.user_pk, out next) && next > DateTime.Now)
				return new C2G_FRIEND_HONOR_TYPE2_ACK { Result = (int)ERR_CODE.NO_DATA, OtherUser_PK = req.OtherUserPK, NextTime = next };
			times[friend.Data.user_pk] = next = DateTime.Today.AddDays(1);
			friend.Data.honor += FriendHonorPoints;
			me.Data.honor += FriendHonorPoints;
			return new C2G_FRIEND_HONOR_TYPE2_ACK { OtherUser_PK = req.OtherUserPK, NextTime = next, ChangeMyHonor = me.Data.honor };
		}

		private object FriendRequestRefuse(Session session, C2G_FRIEND_REQUEST_CANCLE_REQ req)
		{
			if (session.User == null || !session.User.FriendRequests.Remove(req.OtherUserPK))
				return new C2G_FRIEND_REQUEST_CANCLE_ACK { Result = (int)ERR_CODE.NO_DATA, OtherUserPK = req.OtherUserPK };
			return new C2G_FRIEND_REQUEST_CANCLE_ACK { OtherUserPK = req.OtherUserPK };
		}

		private object FriendDetail(Session session, C2G_FRIEND_SEARCH_DETAIL_REQ req)
		{
			User other;
			if (session.User == null || !m_Users.TryGetValue(req.OtherUserPK, out other))
				return new C2G_FRIEND_SEARCH_DETAIL_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_FRIEND_SEARCH_DETAIL_ACK ack = new C2G_FRIEND_SEARCH_DETAIL_ACK();
			ack.SoldierList.AddRange(other.Soldiers);
			ack.ItemList.AddRange(other.Items);
			return ack;
		}
	}
}
