// The stand-in game server's raid: a won dungeon clear finds a raid boss (the first row of the raid boss table,
// RaidBase, its hp the boss's soldier-table hp times its level) when the player has no boss of their own still
// up; the finder gets C2G_RAID_FIND_NTF, and so does each friend online. The finder and the finder's friends
// see the room in the raid search; a battle takes the room's entry keys (RaidChanceLimit of the boss level:
// keys and tries), and its end takes the damage dealt from the boss's hp. The room is over when the boss
// falls or RaidHours pass; each party member then takes the raid's rewards once (RaidReward: the join reward,
// the damage reward of their place among the first three, the finder's reward when the boss fell), as mails
// of those mail reward codes. The numbers RaidHours and RaidParty are this stand-in's own.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>A raid boss found: its room and the party that fought it.</summary>
	public sealed class RaidRoom
	{
		public SRaidRoomInfo Info;
		public long Finder;
		public List<SRaidRankInfo> Party = new List<SRaidRankInfo>();
		public HashSet<long> Rewarded = new HashSet<long>();

		public bool Over { get { return Info.HP <= 0 || Info.EndTime <= DateTime.Now; } }
	}

	public sealed partial class GameState
	{
		public const int RaidHours = 2, RaidParty = 5;

		private readonly Dictionary<long, RaidRoom> m_RaidRooms = new Dictionary<long, RaidRoom>();
		/// <summary>The room each player's raid battle is in, by user pk.</summary>
		private readonly Dictionary<long, long> m_RaidFights = new Dictionary<long, long>();

		private void OnRaid()
		{
			ReadTable("RaidBase", (p, br) => p.LoadRaidBase(br));
			ReadTable("RaidReward", (p, br) => p.LoadRaidReward(br));
			ReadTable("RaidChanceLimit", (p, br) => p.LoadRaidChanceLimit(br));
			ReadTable("MercenaryData", (p, br) => p.MercenaryData(br));
			On<C2G_RAID_SEARCH_REQ>(PACKET.C2G_RAID_SEARCH_REQ, RaidSearch);
			On<C2G_RAID_SEARCH_DETAIL_REQ>(PACKET.C2G_RAID_SEARCH_DETAIL_REQ, RaidDetail);
			On<C2G_RAID_BATTLESTART_REQ>(PACKET.C2G_RAID_BATTLESTART_REQ, RaidStart);
			On<C2G_RAID_BATTLEEND_REQ>(PACKET.C2G_RAID_BATTLEEND_REQ, RaidEnd);
			On<C2G_RAID_REWARD_REQ>(PACKET.C2G_RAID_REWARD_REQ, RaidReward);
		}

		/// <summary>
		/// After a won clear: a new boss of the table's first row, unless the player's own last boss is still up;
		/// its notice goes with the clear's answers and to the friends online.
		/// </summary>
		private void RaidFound(Session session, List<KeyValuePair<PACKET, object>> answers)
		{
			User user = session.User;
			CRaidBaseData boss = null;
			foreach (CRaidBaseData row in Tables.MemRaidBaseData.Values)
			{
				boss = row;
				break;
			}
			MercenaryBase unit = boss == null ? null : Tables.GetMercenaryData(boss.BossCode);
			CRaidChanceLimitData limit = boss == null ? null : Chances(boss.BossLv);
			if (unit == null || limit == null || new List<RaidRoom>(m_RaidRooms.Values).Exists(r => r.Finder == user.Data.user_pk && !r.Over))
				return;
			int hp = (int)(uint)unit.MemHp * Math.Max(1, boss.BossLv);
			RaidRoom room = new RaidRoom { Finder = user.Data.user_pk };
			room.Info = new SRaidRoomInfo
			{
				RoomPK = ++m_NextPk, BC = boss.BossCode, LV = boss.BossLv, HP = hp, MaxHP = hp, EndTime = DateTime.Now.AddHours(RaidHours),
				FindUserName = user.Data.nickname, FindUserLv = user.Data.level, JoinMaxFriend = RaidParty, JoinMaxValue = limit.ChallengeCount, EnterKeyValue = limit.KeyValue,
			};
			m_RaidRooms.Add(room.Info.RoomPK, room);
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_RAID_FIND_NTF, new C2G_RAID_FIND_NTF { RaidRoomInfo = RoomView(room, user) }));
			foreach (Session other in m_Online)
			{
				if (other != session && other.Push != null && other.User != null && user.Friends.Contains(other.User.Data.user_pk))
					other.Push(PACKET.C2G_RAID_FIND_NTF, new C2G_RAID_FIND_NTF { RaidRoomInfo = RoomView(room, other.User) });
			}
		}

		private CRaidChanceLimitData Chances(int level)
		{
			CRaidChanceLimitData limit;
			if (!Tables.MemRaidChanceLimitData.TryGetValue(level, out limit))
				foreach (CRaidChanceLimitData row in Tables.MemRaidChanceLimitData.Values)
					return row;
			return limit;
		}

		/// <summary>The room as that player sees it: over or not, whether they fought it and took its rewards.</summary>
		private static SRaidRoomInfo RoomView(RaidRoom room, User user)
		{
			SRaidRoomInfo view = ProtoBuf.Serializer.DeepClone(room.Info);
			view.RoomState = room.Over ? 1 : 0;
			view.EnterState = room.Party.Exists(p => p.UserPK == user.Data.user_pk);
			view.RewardState = room.Rewarded.Contains(user.Data.user_pk);
			return view;
		}

		/// <summary>The finder's room, or a friend's, or one the player fought.</summary>
		private RaidRoom VisibleRoom(User user, long roomPk)
		{
			RaidRoom room;
			if (user == null || !m_RaidRooms.TryGetValue(roomPk, out room))
				return null;
			long me = user.Data.user_pk;
			return room.Finder == me || user.Friends.Contains(room.Finder) || room.Party.Exists(p => p.UserPK == me) ? room : null;
		}

		/// <summary>The raid list: the rooms the player sees that are up or whose rewards wait for them.</summary>
		private object RaidSearch(Session session, C2G_RAID_SEARCH_REQ req)
		{
			if (session.User == null)
				return new C2G_RAID_SEARCH_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_RAID_SEARCH_ACK ack = new C2G_RAID_SEARCH_ACK();
			foreach (RaidRoom room in m_RaidRooms.Values)
			{
				SRaidRoomInfo view = VisibleRoom(session.User, room.Info.RoomPK) == null ? null : RoomView(room, session.User);
				if (view != null && (view.RoomState == 0 || (view.EnterState && !view.RewardState)))
					ack.RoomInfoList.Add(view);
			}
			return ack;
		}

		private object RaidDetail(Session session, C2G_RAID_SEARCH_DETAIL_REQ req)
		{
			RaidRoom room = VisibleRoom(session.User, req.RoomPK);
			if (room == null)
				return new C2G_RAID_SEARCH_DETAIL_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_RAID_SEARCH_DETAIL_ACK { RaidRoomInfo = RoomView(room, session.User), RankList = new List<SRaidRankInfo>(room.Party) };
		}

		/// <summary>A battle against a room's boss that is up: a place in the party, a try left and the entry keys.</summary>
		private object RaidStart(Session session, C2G_RAID_BATTLESTART_REQ req)
		{
			RaidRoom room = VisibleRoom(session.User, req.RoomPK);
			if (room == null)
				return new C2G_RAID_BATTLESTART_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (room.Over)
				return new C2G_RAID_BATTLESTART_ACK { Result = (int)ERR_CODE.RAID_BATTLE_LOSE_ROOM };
			User user = session.User;
			SRaidRankInfo mine = room.Party.Find(p => p.UserPK == user.Data.user_pk);
			if (mine == null && room.Party.Count >= room.Info.JoinMaxFriend)
				return new C2G_RAID_BATTLESTART_ACK { Result = (int)ERR_CODE.RAID_BATTLE_LOSE_ROOM };
			if ((mine != null && mine.AttCount >= room.Info.JoinMaxValue) || Keys(user).key_count < room.Info.EnterKeyValue)
				return new C2G_RAID_BATTLESTART_ACK { Result = (int)ERR_CODE.MATCH_STAAMINA_FAIL };
			if (mine == null)
				room.Party.Add(mine = new SRaidRankInfo { UserPK = user.Data.user_pk });
			mine.AttCount++;
			Keys(user, room.Info.EnterKeyValue);
			m_RaidFights[user.Data.user_pk] = room.Info.RoomPK;
			return WithKeys(user, PACKET.C2G_RAID_BATTLESTART_ACK, new C2G_RAID_BATTLESTART_ACK());
		}

		/// <summary>The battle's damage off the boss; the boss falling wins and ends the room for the rest of the party online.</summary>
		private object RaidEnd(Session session, C2G_RAID_BATTLEEND_REQ req)
		{
			long roomPk;
			RaidRoom room;
			if (session.User == null || !m_RaidFights.TryGetValue(session.User.Data.user_pk, out roomPk) || !m_RaidRooms.TryGetValue(roomPk, out room))
				return new C2G_RAID_BATTLEEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_RaidFights.Remove(session.User.Data.user_pk);
			if (room.Info.HP <= 0)
				return new C2G_RAID_BATTLEEND_ACK { Result = (int)ERR_CODE.RAID_BATTLE_LOSE_ROOM };
			if (room.Over)
				return new C2G_RAID_BATTLEEND_ACK { Result = (int)ERR_CODE.RAID_BATTLE_LOSE_OUTTIME };
			int damage = Math.Min(room.Info.HP, Math.Max(0, req.Damage));
			room.Info.HP -= damage;
			room.Party.Find(p => p.UserPK == session.User.Data.user_pk).DamageValue += damage;
			// The client shows the win (the boss fell) on SUCCESS and the loss on any other code: a battle that
			// left the boss up keeps its damage and answers NO_DATA.
			if (room.Info.HP > 0)
				return new C2G_RAID_BATTLEEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			// The room keeps its end time: the party's room window shows the fallen boss (and its reward) until then.
			foreach (Session other in m_Online)
			{
				if (other != session && other.Push != null && other.User != null && room.Party.Exists(p => p.UserPK == other.User.Data.user_pk))
					other.Push(PACKET.C2G_RAID_BATTLEEND_NTF, new C2G_RAID_BATTLEEND_NTF { RoomNum = (int)roomPk, EndTime = room.Info.EndTime });
			}
			return new C2G_RAID_BATTLEEND_ACK();
		}

		/// <summary>An over room's rewards, once for each party member, to the mailbox.</summary>
		private object RaidReward(Session session, C2G_RAID_REWARD_REQ req)
		{
			RaidRoom room = VisibleRoom(session.User, req.RoomPK);
			CRaidRewardData reward;
			long me = session.User == null ? 0 : session.User.Data.user_pk;
			if (room == null || !room.Over || !room.Party.Exists(p => p.UserPK == me) || room.Rewarded.Contains(me)
				|| !Tables.MemRaidRewardData.TryGetValue(room.Info.BC, out reward))
				return new C2G_RAID_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			room.Rewarded.Add(me);
			List<SRaidRankInfo> places = new List<SRaidRankInfo>(room.Party);
			places.Sort((a, b) => b.DamageValue.CompareTo(a.DamageValue));
			int place = places.FindIndex(p => p.UserPK == me);
			bool fell = room.Info.HP <= 0;
			C2G_RAID_REWARD_ACK ack = new C2G_RAID_REWARD_ACK
			{
				RewardCode_Join = reward.Reward_Join,
				RewardCode_Damage = !fell || place > 2 ? 0 : new[] { reward.Reward_Damage1, reward.Reward_Damage2, reward.Reward_Damage3 }[place],
				RewardCode_Search = fell && room.Finder == me ? reward.Reward_Find : 0,
			};
			foreach (int code in new[] { ack.RewardCode_Join, ack.RewardCode_Damage, ack.RewardCode_Search })
			{
				if (code != 0)
					AddMail(session.User, code, "Raid");
			}
			return ack;
		}
	}
}
