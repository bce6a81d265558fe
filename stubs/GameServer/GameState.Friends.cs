// The stand-in game server's friend answers beside the list, search, request, accept and delete of
// GameState.cs: friendship points sent to a friend (once a day a friend; both sides get
// FriendHonorPoints honor, this stand-in's own amount), a request refused, and a user's soldiers and
// items for the friend info window.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int FriendHonorPoints = 10;

		/// <summary>When each user may next send points to each friend: sender pk, friend pk.</summary>
		private readonly Dictionary<long, Dictionary<long, DateTime>> m_HonorTimes = new Dictionary<long, Dictionary<long, DateTime>>();

		private void OnFriends()
		{
			On<C2G_FRIEND_HONOR_TYPE2_REQ>(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, FriendHonor);
			On<C2G_FRIEND_REQUEST_CANCLE_REQ>(PACKET.C2G_FRIEND_REQUEST_CANCLE_REQ, FriendRequestRefuse);
			On<C2G_FRIEND_SEARCH_DETAIL_REQ>(PACKET.C2G_FRIEND_SEARCH_DETAIL_REQ, FriendDetail);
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
