// The stand-in game server's guild battle: each player's defence lineup, the spots 1 to 8 two guilds
// fight over, who holds each spot with which defenders (and their HP left), the guilds' scores and
// ranks, all changed only by the guild battle requests. The pairing and the points are this stand-in's
// own rules: guilds meet in pairs in the order of their pks, every spot starts held by no one, taking a
// spot (an undefended one at once, a defended one by a won battle) gives the guild OccupyPoints and puts
// the taker's defence lineup on it at full HP, and a lost battle leaves the defenders the HP reported.
using System;
using System.Collections.Generic;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed class GuildBattleSpot
	{
		public long GuildPk;
		public long HolderPk;
		/// <summary>HP left in percent of the holder's defenders, by formation slot.</summary>
		public int[] Hp = new int[SlotCount];
		public const int SlotCount = 9;
	}

	public sealed partial class GameState
	{
		public const int GuildBattleSpots = 8;
		public const int OccupyPoints = 10;
		/// <summary>Occupy request types: an undefended spot, a battle won, a battle lost.</summary>
		private const int OccupyEmpty = 1, OccupyWon = 3, OccupyLost = 4;

		private readonly Dictionary<long, List<long>> m_GuildBattleDefence = new Dictionary<long, List<long>>();
		/// <summary>The formation tab of each player's defence lineup.</summary>
		private readonly Dictionary<long, int> m_GuildBattleBoard = new Dictionary<long, int>();
		private readonly Dictionary<long, GuildBattleSpot[]> m_GuildBattles = new Dictionary<long, GuildBattleSpot[]>();
		private readonly Dictionary<long, int> m_GuildBattleScore = new Dictionary<long, int>();
		private readonly Dictionary<long, int> m_GuildBattleAttack = new Dictionary<long, int>();

		private void OnGuildBattle()
		{
			On<C2G_GUILD_BATTLE_INFO_REQ>(PACKET.C2G_GUILD_BATTLE_INFO_REQ, GuildBattleInfo);
			On<C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ>(PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ, GuildBattleDefence);
			On<C2G_GUILD_BATTLE_OCCUPY_INFO_REQ>(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_REQ, GuildBattleOccupyInfo);
			On<C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ>(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ, GuildBattleDetail);
			On<C2G_GUILD_BATTLE_START_REQ>(PACKET.C2G_GUILD_BATTLE_START_REQ, GuildBattleStart);
			On<C2G_GUILD_BATTLE_RANK_REQ>(PACKET.C2G_GUILD_BATTLE_RANK_REQ, GuildBattleRank);
			m_Handlers[PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ] = (s, body) => GuildBattleOccupy(s, ProtoLoader.DeserializeProtoObject<C2G_GUILD_BATTLE_OCCUPY_REQ>(body));
		}

		private Guild GuildOf(Session session)
		{
			Guild guild;
			return session.User != null && m_Guilds.TryGetValue(session.User.GuildPk, out guild) ? guild : null;
		}

		/// <summary>This stand-in's battle hours, told with the user data: from 20:00 to 22:00 each day.</summary>
		private static C2G_GUILD_BATTLE_TIME_NTF GuildBattleTime()
		{
			return new C2G_GUILD_BATTLE_TIME_NTF { BattleTime = DateTime.Today.AddHours(20), BattleEndTime = DateTime.Today.AddHours(22) };
		}

		/// <summary>Guilds pair up in the order of their pks: the first with the second, and so on (0: none yet).</summary>
		private long Opponent(Guild guild)
		{
			List<long> pks = new List<long>(m_Guilds.Keys);
			pks.Sort();
			int other = pks.IndexOf(guild.Info.guild_pk) ^ 1;
			return other < pks.Count ? pks[other] : 0;
		}

		/// <summary>The spots of the battle the guild and its opponent fight in.</summary>
		private GuildBattleSpot[] Spots(Guild guild)
		{
			long opponent = Opponent(guild);
			long key = opponent == 0 ? guild.Info.guild_pk : Math.Min(opponent, guild.Info.guild_pk);
			GuildBattleSpot[] spots;
			if (!m_GuildBattles.TryGetValue(key, out spots))
			{
				spots = new GuildBattleSpot[GuildBattleSpots + 1];
				for (int i = 1; i <= GuildBattleSpots; ++i)
					spots[i] = new GuildBattleSpot();
				m_GuildBattles.Add(key, spots);
			}
			return spots;
		}

		private int Score(long guildPk)
		{
			int score;
			return m_GuildBattleScore.TryGetValue(guildPk, out score) ? score : 0;
		}

		private object GuildBattleInfo(Session session, C2G_GUILD_BATTLE_INFO_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_BATTLE_INFO_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			return new C2G_GUILD_BATTLE_INFO_ACK
			{
				GuildBattleInfo = m_GuildBattleDefence.ContainsKey(session.User.Data.user_pk) ? 1 : 0,
				GuildBattleJoinMember = guild.Members.FindAll(pk => m_GuildBattleDefence.ContainsKey(pk)).Count,
			};
		}

		/// <summary>The lineup by formation slot and its tab; every soldier must be the player's and one at least placed.</summary>
		private object GuildBattleDefence(Session session, C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ req)
		{
			User user = session.User;
			if (GuildOf(session) == null || req.SoldierPKList.Count > GuildBattleSpot.SlotCount || !req.SoldierPKList.Exists(pk => pk > 0)
				|| req.SoldierPKList.Exists(pk => pk > 0 && user.Soldiers.Find(s => s.soldier_pk == pk) == null))
				return new C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_GuildBattleDefence[user.Data.user_pk] = new List<long>(req.SoldierPKList);
			m_GuildBattleBoard[user.Data.user_pk] = req.Tab;
			return new C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK();
		}

		private int OccupyMask(Guild guild)
		{
			int mask = 0;
			GuildBattleSpot[] spots = Spots(guild);
			for (int i = 1; i <= GuildBattleSpots; ++i)
			{
				if (spots[i].GuildPk == guild.Info.guild_pk)
					mask |= 1 << i;
			}
			return mask;
		}

		private object GuildBattleOccupyInfo(Session session, C2G_GUILD_BATTLE_OCCUPY_INFO_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_BATTLE_OCCUPY_INFO_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			return new C2G_GUILD_BATTLE_OCCUPY_INFO_ACK { MyGuildScore = Score(guild.Info.guild_pk), EnemyGuildScore = Score(Opponent(guild)), GuildOccupyInfo = OccupyMask(guild) };
		}

		/// <summary>The spot of that position, or null when the position is none of the spots.</summary>
		private GuildBattleSpot Spot(Guild guild, int pos)
		{
			return guild == null || pos < 1 || pos > GuildBattleSpots ? null : Spots(guild)[pos];
		}

		/// <summary>The holder's defenders still standing, in slot order.</summary>
		private List<int> LivingSlots(GuildBattleSpot spot)
		{
			List<int> slots = new List<int>();
			List<long> lineup;
			if (spot.HolderPk != 0 && m_GuildBattleDefence.TryGetValue(spot.HolderPk, out lineup))
			{
				for (int i = 0; i < lineup.Count; ++i)
				{
					if (lineup[i] > 0 && spot.Hp[i] > 0)
						slots.Add(i);
				}
			}
			return slots;
		}

		private object GuildBattleDetail(Session session, C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ req)
		{
			GuildBattleSpot spot = Spot(GuildOf(session), req.Pos);
			if (spot == null)
				return new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { Result = (int)ERR_CODE.NO_DATA };
			SGuildBattleDefence defence = new SGuildBattleDefence();
			User holder;
			if (spot.HolderPk != 0 && m_Users.TryGetValue(spot.HolderPk, out holder))
			{
				defence.User_Name = holder.Data.nickname;
				defence.User_Level = holder.Data.level;
				int tab;
				if (m_GuildBattleBoard.TryGetValue(spot.HolderPk, out tab))
				{
					// The board's type counts from 1; its level is the holder's level of that formation.
					defence.board_type = tab + 1;
					defence.board_Level = tab == 0 ? holder.Data.boardlevel_atk : tab == 1 ? holder.Data.boardlevel_def : holder.Data.boardlevel_ave;
				}
				foreach (int slot in LivingSlots(spot))
				{
					SSoldierData soldier = holder.Soldiers.Find(s => s.soldier_pk == m_GuildBattleDefence[spot.HolderPk][slot]);
					if (soldier == null)
						continue;
					defence.Soldier.Add(new Defence_SoldierData { Place = slot, PK = soldier.soldier_pk, Code = (uint)soldier.soldier_code, Level = soldier.level, Enchant = soldier.enchant });
					defence.Hp.Add(spot.Hp[slot]);
				}
			}
			return new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = defence };
		}

		private object GuildBattleStart(Session session, C2G_GUILD_BATTLE_START_REQ req)
		{
			Guild guild = GuildOf(session);
			GuildBattleSpot spot = Spot(guild, req.Pos);
			if (spot == null || spot.GuildPk == guild.Info.guild_pk)
				return new C2G_GUILD_BATTLE_START_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_GuildBattleAttack[session.User.Data.user_pk] = req.Pos;
			return new C2G_GUILD_BATTLE_START_ACK();
		}

		/// <summary>The occupy answer, then the notice of the guild's spots that the battle scene waits for.</summary>
		private List<KeyValuePair<PACKET, object>> GuildBattleOccupy(Session session, C2G_GUILD_BATTLE_OCCUPY_REQ req)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			Guild guild = GuildOf(session);
			GuildBattleSpot spot = Spot(guild, req.Pos);
			int attacking;
			bool battled = spot != null && m_GuildBattleAttack.TryGetValue(session.User.Data.user_pk, out attacking) && attacking == req.Pos;
			bool take = spot != null && spot.GuildPk != guild.Info.guild_pk
				&& (req.Type == OccupyEmpty && LivingSlots(spot).Count == 0 || req.Type == OccupyWon && battled);
			if (!take && !(req.Type == OccupyLost && battled))
			{
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK, new C2G_GUILD_BATTLE_OCCUPY_ACK { Result = (int)ERR_CODE.NO_DATA }));
				return answers;
			}
			m_GuildBattleAttack.Remove(session.User.Data.user_pk);
			C2G_GUILD_BATTLE_OCCUPY_ACK ack = new C2G_GUILD_BATTLE_OCCUPY_ACK();
			if (take)
			{
				spot.GuildPk = guild.Info.guild_pk;
				spot.HolderPk = session.User.Data.user_pk;
				for (int i = 0; i < spot.Hp.Length; ++i)
					spot.Hp[i] = 100;
				m_GuildBattleScore[guild.Info.guild_pk] = Score(guild.Info.guild_pk) + OccupyPoints;
				ack.OccupyPoint = OccupyPoints;
			}
			else
			{
				List<int> slots = LivingSlots(spot);
				for (int i = 0; i < slots.Count && req.HpList != null && i < req.HpList.Count; ++i)
					spot.Hp[slots[i]] = Math.Max(0, Math.Min(100, req.HpList[i]));
			}
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK, ack));
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_GUILD_BATTLE_OCCUPY_NTF, new C2G_GUILD_BATTLE_OCCUPY_NTF { GuildOccupyInfo = OccupyMask(guild) }));
			return answers;
		}

		private object GuildBattleRank(Session session, C2G_GUILD_BATTLE_RANK_REQ req)
		{
			Guild guild = GuildOf(session);
			if (guild == null)
				return new C2G_GUILD_BATTLE_RANK_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL };
			int rank = 1;
			foreach (long pk in m_Guilds.Keys)
			{
				if (Score(pk) > Score(guild.Info.guild_pk))
					rank++;
			}
			return new C2G_GUILD_BATTLE_RANK_ACK { GuildBattleRank = rank };
		}
	}
}
