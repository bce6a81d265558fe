// The stand-in game server's arena: each player's defence formation (saved by the board change), the rank
// it holds, the day's challenges, the battle in progress and the records, changed only by the arena
// requests. The numbers are this stand-in's own rules, not the game's tables: a player is ranked last when
// the first defence is saved; ArenaChallenges battles a day (refilled for CountResetCash cash); a battle
// waits ArenaCoolMinutes after the last one (cleared for CoolResetCash cash); a win over a better-ranked
// defender swaps the two ranks and pays ArenaWinCash; the opponents are the other players with a defence.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>A player's arena: the defence, the rank, the day's challenges and the records.</summary>
	public sealed class ArenaPlayer
	{
		public List<long> Defence = new List<long>();
		public int Tab;
		public int Rank, BestRank, Wins, Stars;
		public int Attacks = GameState.ArenaChallenges, Resets;
		public DateTime Day, Cool;
		public bool Fighting;
		public List<ArenaBattleRecord> Records = new List<ArenaBattleRecord>();
	}

	public sealed partial class GameState
	{
		public const int ArenaChallenges = 5, ArenaCoolMinutes = 10, CountResetCash = 10, CoolResetCash = 5, ArenaWinCash = 5;
		/// <summary>The damage rates a battle starts with and adds each turn, in hundredths.</summary>
		public const int ArenaAttack = 100, ArenaAttackUp = 10;
		public const int ArenaTopRanks = 10;

		private readonly Dictionary<long, ArenaPlayer> m_Arena = new Dictionary<long, ArenaPlayer>();

		private void OnArena()
		{
			On<C2G_ARENA_BOARDCHANGE_REQ>(PACKET.C2G_ARENA_BOARDCHANGE_REQ, ArenaBoardChange);
			On<C2G_ARENA_FIND_REQ>(PACKET.C2G_ARENA_FIND_REQ, ArenaFind);
			On<C2G_ARENA_BATTLESTART_REQ>(PACKET.C2G_ARENA_BATTLESTART_REQ, ArenaBattleStart);
			On<C2G_ARENA_BATTLEEND_REQ>(PACKET.C2G_ARENA_BATTLEEND_REQ, ArenaBattleEnd);
			On<C2G_ARENA_RANKING_REQ>(PACKET.C2G_ARENA_RANKING_REQ, ArenaRanking);
			On<C2G_ARENA_BATTLERECORD_REQ>(PACKET.C2G_ARENA_BATTLERECORD_REQ, (s, r) => s.User == null
				? new C2G_ARENA_BATTLERECORD_ACK { Result = (int)ERR_CODE.NO_DATA }
				: new C2G_ARENA_BATTLERECORD_ACK { RecordList = new List<ArenaBattleRecord>(Arena(s.User).Records) });
			On<C2G_ARENA_COOLTIME_INITIALIZATION_REQ>(PACKET.C2G_ARENA_COOLTIME_INITIALIZATION_REQ, ArenaCoolReset);
			On<C2G_ARENA_ENTER_INITIALIZATION_REQ>(PACKET.C2G_ARENA_ENTER_INITIALIZATION_REQ, ArenaCountReset);
		}

		private ArenaPlayer Arena(User user)
		{
			ArenaPlayer arena;
			if (!m_Arena.TryGetValue(user.Data.user_pk, out arena))
			{
				arena = new ArenaPlayer();
				m_Arena.Add(user.Data.user_pk, arena);
			}
			if (arena.Day != DateTime.Today)
			{
				arena.Day = DateTime.Today;
				arena.Attacks = ArenaChallenges;
				arena.Resets = 0;
			}
			return arena;
		}

		/// <summary>The first defence (Init), as the client fills it after: the first five soldiers of distinct kinds.</summary>
		private static List<long> ArenaFirstDefence(User user)
		{
			List<long> pks = new List<long>();
			HashSet<long> codes = new HashSet<long>();
			foreach (SSoldierData soldier in user.Soldiers)
			{
				if (pks.Count < 5 && codes.Add(soldier.soldier_code))
					pks.Add(soldier.soldier_pk);
			}
			return pks;
		}

		/// <summary>Saves the defence formation: only the player's own soldiers, at least one; the first ranks the player last.</summary>
		private object ArenaBoardChange(Session session, C2G_ARENA_BOARDCHANGE_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_ARENA_BOARDCHANGE_ACK { Result = (int)ERR_CODE.NO_DATA };
			List<long> pks = req.Init ? ArenaFirstDefence(user) : req.SoldierPKList;
			bool any = false;
			foreach (long pk in pks)
			{
				if (pk > 0 && user.Soldiers.Find(s => s.soldier_pk == pk) == null)
					return new C2G_ARENA_BOARDCHANGE_ACK { Result = (int)ERR_CODE.MATCH_M_SOLDIER_FAIL };
				any |= pk > 0;
			}
			if (!any)
				return new C2G_ARENA_BOARDCHANGE_ACK { Result = (int)ERR_CODE.E_SOLDIER_EMPTY_BOARD };
			ArenaPlayer arena = Arena(user);
			arena.Defence = new List<long>(pks);
			arena.Tab = req.Tab;
			if (arena.Rank == 0)
			{
				int ranked = 0;
				foreach (ArenaPlayer other in m_Arena.Values)
				{
					if (other.Rank > 0)
						ranked++;
				}
				arena.Rank = arena.BestRank = ranked + 1;
			}
			return new C2G_ARENA_BOARDCHANGE_ACK();
		}

		private ArenaDefence ArenaDefenceOf(User user)
		{
			ArenaPlayer arena = Arena(user);
			ArenaDefence defence = new ArenaDefence { User_PK = user.Data.user_pk, User_Name = user.Data.nickname, User_Level = user.Data.level, User_BoardType = arena.Tab + 1, User_BoardLevel = 1 };
			for (int place = 0; place < arena.Defence.Count; place++)
			{
				SSoldierData soldier = user.Soldiers.Find(s => s.soldier_pk == arena.Defence[place]);
				if (soldier != null)
					defence.Soldier.Add(new Defence_SoldierData { Place = place, PK = soldier.soldier_pk, Code = (uint)soldier.soldier_code, Level = soldier.level, Enchant = soldier.enchant });
			}
			return defence;
		}

		private ArenaData ArenaDataOf(User user)
		{
			ArenaPlayer arena = Arena(user);
			SSoldierData leader = user.Soldiers.Find(s => s.soldier_pk == user.Data.leadersoldier_pk);
			return new ArenaData { Rank = arena.Rank, AtkWinCount = arena.Wins, LeaderSoldier_Code = leader == null ? 0 : (int)leader.soldier_code, LeaderSoldier_Level = leader == null ? 0 : leader.level, LeaderSoldier_Enchant = leader == null ? 0 : leader.enchant };
		}

		/// <summary>The other players with a defence, best rank first, one list each in the order of the three match slots.</summary>
		private List<User> ArenaRanked(long except)
		{
			List<User> ranked = new List<User>();
			foreach (KeyValuePair<long, ArenaPlayer> pair in m_Arena)
			{
				if (pair.Key != except && pair.Value.Rank > 0)
					ranked.Add(m_Users[pair.Key]);
			}
			ranked.Sort((a, b) => m_Arena[a.Data.user_pk].Rank.CompareTo(m_Arena[b.Data.user_pk].Rank));
			return ranked;
		}

		private object ArenaFind(Session session, C2G_ARENA_FIND_REQ req)
		{
			User user = session.User;
			if (user == null || Arena(user).Rank == 0)
				return new C2G_ARENA_FIND_ACK { Result = (int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST };
			ArenaPlayer arena = Arena(user);
			C2G_ARENA_FIND_ACK ack = new C2G_ARENA_FIND_ACK
			{
				MyData = new ArenaMyData { Rank = arena.Rank, BestRank = arena.BestRank, AtkWinCount = arena.Wins, AtkCount = arena.Attacks, InitializeCount = arena.Resets, ResetTime = DateTime.Today.AddDays(1) },
			};
			List<User> others = ArenaRanked(user.Data.user_pk);
			List<ArenaDefence>[] users = { ack.First_MatchUserList, ack.Second_MatchUserList, ack.Third_MatchUserList };
			List<ArenaData>[] datas = { ack.First_MatchUserDataList, ack.Second_MatchUserDataList, ack.Third_MatchUserDataList };
			for (int index = 0; index < others.Count; index++)
			{
				users[index % 3].Add(ArenaDefenceOf(others[index]));
				datas[index % 3].Add(ArenaDataOf(others[index]));
			}
			return ack;
		}

		private object ArenaBattleStart(Session session, C2G_ARENA_BATTLESTART_REQ req)
		{
			if (session.User == null || Arena(session.User).Rank == 0)
				return new C2G_ARENA_BATTLESTART_ACK { Result = (int)ERR_CODE.NO_DATA };
			ArenaPlayer arena = Arena(session.User);
			if (arena.Attacks <= 0 || arena.Cool > DateTime.Now)
				return new C2G_ARENA_BATTLESTART_ACK { Result = (int)ERR_CODE.MATCH_STAAMINA_FAIL };
			arena.Attacks--;
			arena.Fighting = true;
			return new C2G_ARENA_BATTLESTART_ACK { attack = ArenaAttack, attackup = ArenaAttackUp };
		}

		/// <summary>Ends the battle begun: a win over a better rank swaps the ranks; both sides keep a record.</summary>
		private object ArenaBattleEnd(Session session, C2G_ARENA_BATTLEEND_REQ req)
		{
			User user = session.User;
			User defender;
			if (user == null || !Arena(user).Fighting || !m_Users.TryGetValue(req.DefenceUserPK, out defender) || Arena(defender).Rank == 0)
				return new C2G_ARENA_BATTLEEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			ArenaPlayer arena = Arena(user), other = Arena(defender);
			arena.Fighting = false;
			arena.Cool = DateTime.Now.AddMinutes(ArenaCoolMinutes);
			bool win = req.RunAway == 0 && req.Reward != 2;
			int gap = 0;
			if (win)
			{
				arena.Wins++;
				arena.Stars += Math.Max(0, req.Star);
				user.Data.cash += ArenaWinCash;
				if (other.Rank < arena.Rank)
				{
					gap = arena.Rank - other.Rank;
					int rank = arena.Rank;
					arena.Rank = other.Rank;
					other.Rank = rank;
					arena.BestRank = Math.Min(arena.BestRank, arena.Rank);
				}
			}
			arena.Records.Add(ArenaRecord(defender, 1, win, gap));
			other.Records.Add(ArenaRecord(user, 0, !win, gap));
			return new C2G_ARENA_BATTLEEND_ACK { AfterRank = arena.Rank, ChangeCash = user.Data.cash, Star_Count = arena.Stars };
		}

		/// <summary>A record of a battle against another, as the record bar reads it: type 0 defended, 1 attacked; reward 1 a win, 0 a loss; the ranks moved.</summary>
		private ArenaBattleRecord ArenaRecord(User another, int type, bool win, int gap)
		{
			ArenaData data = ArenaDataOf(another);
			return new ArenaBattleRecord
			{
				user_pk = another.Data.user_pk, username = another.Data.nickname, anotheruser_level = another.Data.level, arena_atkwincount = data.AtkWinCount, userrank = data.Rank,
				AnotherUser_LeaderSoldier_Code = data.LeaderSoldier_Code, AnotherUser_LeaderSoldier_Level = data.LeaderSoldier_Level, AnotherUser_LeaderSoldier_Enchant = data.LeaderSoldier_Enchant,
				battletype = (sbyte)type, battlereward = (sbyte)(win ? 1 : 0), battletime = DateTime.Now, rankgap = gap, SoldierList = ArenaDefenceOf(another).Soldier,
			};
		}

		private object ArenaRanking(Session session, C2G_ARENA_RANKING_REQ req)
		{
			if (session.User == null)
				return new C2G_ARENA_RANKING_ACK { Result = (int)ERR_CODE.NO_DATA };
			C2G_ARENA_RANKING_ACK ack = new C2G_ARENA_RANKING_ACK();
			foreach (User user in ArenaRanked(0))
			{
				if (ack.TopRankList.Count == ArenaTopRanks)
					break;
				ack.TopRankList.Add(ArenaDataOf(user));
				ack.TopRankDefenceList.Add(ArenaDefenceOf(user));
			}
			return ack;
		}

		private object ArenaCoolReset(Session session, C2G_ARENA_COOLTIME_INITIALIZATION_REQ req)
		{
			User user = session.User;
			if (user == null || Arena(user).Cool <= DateTime.Now || user.Data.cash < CoolResetCash)
				return new C2G_ARENA_COOLTIME_INITIALIZATION_ACK { Result = (int)ERR_CODE.NO_DATA };
			user.Data.cash -= CoolResetCash;
			Arena(user).Cool = DateTime.MinValue;
			return new C2G_ARENA_COOLTIME_INITIALIZATION_ACK { Cash = user.Data.cash };
		}

		private object ArenaCountReset(Session session, C2G_ARENA_ENTER_INITIALIZATION_REQ req)
		{
			User user = session.User;
			if (user == null || Arena(user).Attacks >= ArenaChallenges || user.Data.cash < CountResetCash)
				return new C2G_ARENA_ENTER_INITIALIZATION_ACK { Result = (int)ERR_CODE.NO_DATA };
			ArenaPlayer arena = Arena(user);
			user.Data.cash -= CountResetCash;
			arena.Attacks = ArenaChallenges;
			arena.Resets++;
			return new C2G_ARENA_ENTER_INITIALIZATION_ACK { Atk_Count = arena.Attacks, Initializecount = arena.Resets, Cash = user.Data.cash };
		}
	}
}
