// The stand-in game server's dungeons: the enter and clear of the normal, hell, week and event dungeons and
// of the destiny tower, the dungeon stars and their goals, the event dungeons' plays and goal, and the hell
// dungeon reset, answered from each user's clears, tower floors, keys, cash and resets and the game's
// tables (DungeonBaseData, ServerDungeonData, StarData, PlayerExpData: the user's exp is its total). A stage is open when no stage leads to it (a line's
// first) or a cleared one does (the guided first battle's stage counts as cleared); a hell stage when a cleared stage of its line leads past it; a week level
// when the level below it is cleared; an event dungeon always; a tower floor when it is the one above the
// highest held. The keys a run spends and the gold and exp it pays are its table rows'. This stand-in's own
// rules: a soldier's level takes its level * 100 exp, a hell reset costs HellResetCash times the resets made
// so far plus one, a key comes back every KeyMinutes up to StartKeys.
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int HellResetCash = 50;
		/// <summary>Reward type 4 of a tower clear: gold (Value is the new total).</summary>
		private const int TowerRewardGold = 4;
		private const int EventDungeonCount = 4;
		public const int KeyMinutes = 5;

		/// <summary>A user's event dungeon plays: clears by dungeon (in id order), all plays, goals taken.</summary>
		private sealed class EventPlays
		{
			public int[] Clears = new int[EventDungeonCount];
			public int Plays;
			public HashSet<uint> Taken = new HashSet<uint>();
		}

		/// <summary>The star goals each user took, and its event dungeon plays, by user pk.</summary>
		private readonly Dictionary<long, HashSet<uint>> m_StarGoals = new Dictionary<long, HashSet<uint>>();
		private readonly Dictionary<long, EventPlays> m_EventPlays = new Dictionary<long, EventPlays>();

		private void OnDungeons()
		{
			ReadTable("DungeonBaseData", (p, br) => p.LoadDungeonBaseData(br));
			ReadTable("ServerDungeonData", (p, br) => p.LoadServerDungeonData(br));
			ReadTable("StarData", (p, br) => p.LoadStarData(br));
			ReadTable("PlayerExpData", (p, br) => p.LoadPlayerExpData(br));
			m_Handlers[PACKET.C2G_DUNGEON_ENTER_REQ] = (s, body) => DungeonEnter(s, ProtoLoader.DeserializeProtoObject<C2G_DUNGEON_ENTER_REQ>(body));
			m_Handlers[PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ] = (s, body) => DungeonClear(s, ProtoLoader.DeserializeProtoObject<C2G_REWARD_DUNGEON_CLEAR_REQ>(body));
			m_Handlers[PACKET.C2G_DESINTY_TOWER_ENTER_REQ] = (s, body) => TowerEnter(s, ProtoLoader.DeserializeProtoObject<C2G_DESINTY_TOWER_ENTER_REQ>(body));
			On<C2G_DESTINYTOWER_CLEAR_REQ>(PACKET.C2G_DESTINYTOWER_CLEAR_REQ, TowerClear);
			On<C2G_HELL_DUNGEON_INIT_REQ>(PACKET.C2G_HELL_DUNGEON_INIT_REQ, HellReset);
			On<C2G_STAR_REWARD_REQ>(PACKET.C2G_STAR_REWARD_REQ, StarReward);
			On<C2G_PLAY_EVENT_DUNGEON_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ, EventDungeonReward);
		}

		private static List<KeyValuePair<PACKET, object>> Answers(params object[] packetsAndAnswers)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			for (int i = 0; i < packetsAndAnswers.Length; i += 2)
				answers.Add(new KeyValuePair<PACKET, object>((PACKET)packetsAndAnswers[i], FillDefaults(packetsAndAnswers[i + 1])));
			return answers;
		}

		private DungeonBase MapBase(int mapid)
		{
			return Tables.GetDungeonBaseData((uint)mapid);
		}

		/// <summary>The guided first battle's stage (CTutorialPlayerData keeps it cleared).</summary>
		private const int GuidedStage = 1100001;

		/// <summary>Whether the user may enter the map by the rules at the top of this file.</summary>
		private bool IsOpen(User user, DungeonBase map)
		{
			int id = (int)map.DungeonID;
			switch (map.Type)
			{
				case eMapType.Event:
					return true;
				case eMapType.Dailly:
					return id / 10 % 10 == 1 || user.Dungeons.Keys.Any(c => c / 100 == id / 100 && c / 10 % 10 == id / 10 % 10 - 1);
				case eMapType.Hell:
					return user.Dungeons.Keys.Any(c => c / 1000000 == id / 1000000 && NextOf(c) >= id);
				case eMapType.Normal:
				case eMapType.Boss:
					// The guided first battle's stage is never reported (the battle reports a clear only after its
					// tutorial), so the stage it leads to is open as a line's first.
					return user.Dungeons.ContainsKey(id) || user.Dungeons.Keys.Any(c => NextOf(c) == id)
						|| !Tables.MemServerDungeonData.Values.Any(rows => rows[0].MemNextID == id && rows[0].MemMapId != GuidedStage);
			}
			return false;
		}

		private long NextOf(int mapid)
		{
			List<ServerDungeonData> rows = Tables.GetDungeonData((uint)mapid);
			return rows == null ? 0 : rows[0].MemNextID;
		}

		/// <summary>
		/// Starts a run of a table's map the user may enter and holds the keys its row asks (refused with
		/// NO_DATA, or MATCH_STAAMINA_FAIL without the keys); the keys' new count goes with the answer.
		/// </summary>
		private List<KeyValuePair<PACKET, object>> StartRun(Session session, int mapid, bool tower, List<long> soldiers, PACKET answer, Func<int, SDungeonEnterInfo, object> make)
		{
			User user = session.User;
			DungeonBase map = user == null ? null : MapBase(mapid);
			List<ServerDungeonData> rows = Tables.GetDungeonData((uint)mapid);
			int refusal = (int)ERR_CODE.SUCCESS;
			if (map == null || rows == null || (map.Type == eMapType.Tower) != tower || !(tower ? mapid == NextFloor(user) : IsOpen(user, map)))
				refusal = (int)ERR_CODE.NO_DATA;
			else if (Keys(user).key_count < rows[0].KeyValue)
				refusal = (int)ERR_CODE.MATCH_STAAMINA_FAIL;
			else if (soldiers.Exists(pk => pk != 0 && user.Soldiers.Find(s => s.soldier_pk == pk) == null))
				refusal = (int)ERR_CODE.MATCH_M_SOLDIER_FAIL;
			if (refusal != (int)ERR_CODE.SUCCESS)
				return Answers(answer, make(refusal, new SDungeonEnterInfo()));
			Keys(user, rows[0].KeyValue);
			DungeonRun run = new DungeonRun { MapID = mapid, SoldierPKs = new List<long>(soldiers) };
			foreach (ServerDungeonData row in rows)
			{
				run.Gold += row.MemDropMoney;
				run.Exp += (int)row.MemEXP;
			}
			session.Dungeon = run;
			SDungeonEnterInfo info = new SDungeonEnterInfo { TotalMonsterDropGold = run.Gold, DungeonExp = run.Exp, RewardValue = rows[0].MemMinGold };
			run.Gold += rows[0].MemMinGold;
			return WithKeys(user, answer, make(refusal, info));
		}

		/// <summary>A start's answer after the user's keys (C2G_KEY_LOAD_ACK sets the client's keys and both bars).</summary>
		private List<KeyValuePair<PACKET, object>> WithKeys(User user, PACKET answer, object ack)
		{
			return Answers(PACKET.C2G_KEY_LOAD_ACK, new C2G_KEY_LOAD_ACK { KeyData = Keys(user), ServerTime = DateTime.Now }, answer, ack);
		}

		/// <summary>
		/// The user's keys less those spent, with those come back since the next key's time (key_Max_time, which the
		/// top bar's timer counts to): one every KeyMinutes up to StartKeys (the key cap, VipData's at VIP level 0). While
		/// full the next key's time is now, and a spend from full starts its period.
		/// </summary>
		private SKeyData Keys(User user, int spent = 0)
		{
			for (; user.Key.key_count < StartKeys && user.Key.key_Max_time <= DateTime.Now; user.Key.key_count++)
				user.Key.key_Max_time = user.Key.key_Max_time.AddMinutes(KeyMinutes);
			if (user.Key.key_count >= StartKeys)
				user.Key.key_Max_time = DateTime.Now.AddMinutes(spent > 0 ? KeyMinutes : 0);
			user.Key.key_count -= spent;
			return user.Key;
		}

		private List<KeyValuePair<PACKET, object>> DungeonEnter(Session session, C2G_DUNGEON_ENTER_REQ req)
		{
			return StartRun(session, req.MapID, false, req.SoldierPKList, PACKET.C2G_DUNGEON_ENTER_ACK, (result, info) => new C2G_DUNGEON_ENTER_ACK { Result = result, EnterInfo = info });
		}

		/// <summary>
		/// The user's exp is its total, as the client reads it; a level is gained where the total reaches the
		/// level's total of the player exp table (up to its last level), each with a global skill point.
		/// </summary>
		private void AddUserExp(User user, int exp)
		{
			user.Data.exp += exp;
			CPlayerExp row;
			while (Tables.MemPlayerExpData.TryGetValue(user.Data.level, out row) && user.Data.exp >= row.TotalExp && Tables.MemPlayerExpData.ContainsKey(user.Data.level + 1))
			{
				user.Data.level++;
				user.Data.globalskillpoint++;
			}
		}

		/// <summary>Pays a won run's gold and exp to the user and its soldiers (this stand-in's level rule: level * 100 exp a level).</summary>
		private void PayRun(User user, DungeonRun run, IEnumerable<long> soldierPKs, List<SSoldierData> results)
		{
			user.Data.gold += run.Gold;
			AddUserExp(user, run.Exp);
			foreach (long pk in soldierPKs)
			{
				SSoldierData soldier = user.Soldiers.Find(s => s.soldier_pk == pk);
				if (soldier == null)
					continue;
				soldier.exp += run.Exp;
				while (soldier.exp >= soldier.level * 100)
				{
					soldier.exp -= soldier.level * 100;
					soldier.level++;
				}
				results.Add(soldier);
			}
		}

		/// <summary>
		/// Ends the entered run: a win keeps the clear (best stars, count, best time), pays the run and counts
		/// a week dungeon's entry or an event dungeon's play (pushed to the client); a loss pays nothing.
		/// </summary>
		private List<KeyValuePair<PACKET, object>> DungeonClear(Session session, C2G_REWARD_DUNGEON_CLEAR_REQ req)
		{
			User user = session.User;
			DungeonRun run = session.Dungeon;
			if (user == null || run == null || run.MapID != req.MapID)
				return Answers(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, new C2G_REWARD_DUNGEON_CLEAR_ACK { Result = (int)ERR_CODE.NO_DATA, DailyDungeon = user == null ? null : user.Daily });
			session.Dungeon = null;
			// A loss answers the stage with no clear record (pk 0: the client keeps none).
			C2G_REWARD_DUNGEON_CLEAR_ACK ack = new C2G_REWARD_DUNGEON_CLEAR_ACK { DailyDungeon = user.Daily, ClearDungeon = new SClearDungoenData { mapid = req.MapID } };
			List<KeyValuePair<PACKET, object>> answers = Answers(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, ack);
			if (req.Win)
			{
				SClearDungoenData clear;
				if (!user.Dungeons.TryGetValue(req.MapID, out clear))
				{
					clear = new SClearDungoenData { user_pk = (int)user.Data.user_pk, dungeon_pk = ++m_NextPk, mapid = req.MapID, cleartimetick = req.ClearTimeTick };
					user.Dungeons.Add(req.MapID, clear);
				}
				clear.star = Math.Max(clear.star, req.Star);
				clear.clearcount++;
				clear.cleartimetick = Math.Min(clear.cleartimetick, req.ClearTimeTick);
				clear.cleartime = DateTime.Now;
				PayRun(user, run, run.SoldierPKs, ack.EnterSoldierList);
				ack.ClearDungeon = clear;
				DungeonBase map = MapBase(req.MapID);
				if (map.Type == eMapType.Dailly && req.MapID / 100 % 10 == 1)
					user.Daily.A_dungeon_clearcount++;
				else if (map.Type == eMapType.Dailly)
					user.Daily.B_dungeon_clearcount++;
				else if (map.Type == eMapType.Event)
				{
					EventPlays plays = Plays(user);
					plays.Clears[EventDungeons().IndexOf(map.DungeonID)]++;
					plays.Plays++;
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK, new C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK { Dungeon = EventDungeonData(user) }));
				}
				RaidFound(session, answers);
			}
			ack.Star_Count = DungeonStars(user);
			ack.RewardGold = user.Data.gold;
			ack.UserLevel = user.Data.level;
			ack.UserExp = user.Data.exp;
			return answers;
		}

		// ---- stars ----

		/// <summary>The dungeon stars: the best stars of each cleared normal or boss stage.</summary>
		private int DungeonStars(User user)
		{
			int stars = 0;
			foreach (SClearDungoenData clear in user.Dungeons.Values)
			{
				DungeonBase map = MapBase(clear.mapid);
				if (map != null && (map.Type == eMapType.Normal || map.Type == eMapType.Boss))
					stars += clear.star;
			}
			return stars;
		}

		private HashSet<uint> StarGoals(User user)
		{
			HashSet<uint> taken;
			if (!m_StarGoals.TryGetValue(user.Data.user_pk, out taken))
				m_StarGoals[user.Data.user_pk] = taken = new HashSet<uint>();
			return taken;
		}

		/// <summary>The user data's stars: the dungeon count, and each dungeon goal of the star table (2 when taken).</summary>
		private void FillStars(User user, C2G_USER_DATA_ACK2 ack)
		{
			ack.StarData = new SStar { dungeon_count = DungeonStars(user) };
			foreach (CStarData goal in Tables.MemStarData.Values)
			{
				if (goal.Type == eStarType.Dungeon)
					ack.StarConditionList.Add(new SStarCondition { code = (int)goal.ID, type = (short)goal.Type, state = (sbyte)(StarGoals(user).Contains(goal.ID) ? 2 : 0) });
			}
		}

		/// <summary>A dungeon star goal whose count the user's stars reach, taken once: its mail reward goes to the mailbox.</summary>
		private object StarReward(Session session, C2G_STAR_REWARD_REQ req)
		{
			User user = session.User;
			CStarData goal = user == null ? null : Tables.GetStarData(req.Code);
			if (goal == null || goal.Type != eStarType.Dungeon || DungeonStars(user) < goal.MaxValue || !StarGoals(user).Add(goal.ID))
				return new C2G_STAR_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			PayGoal(user, goal);
			return new C2G_STAR_REWARD_ACK { Code = (int)goal.ID };
		}

		private void PayGoal(User user, CStarData goal)
		{
			user.Mails.Add(new SMailBox { mail_pk = ++m_NextPk, send_name = goal.ID.ToString(), reward_code = (int)goal.MailRewardCode, limit_time = DateTime.Now.AddDays(7) });
		}

		// ---- event dungeons ----

		private EventPlays Plays(User user)
		{
			EventPlays plays;
			if (!m_EventPlays.TryGetValue(user.Data.user_pk, out plays))
				m_EventPlays[user.Data.user_pk] = plays = new EventPlays();
			return plays;
		}

		/// <summary>The event dungeons of the dungeon table in id order, as the event popup lists them.</summary>
		private List<uint> EventDungeons()
		{
			List<uint> ids = new List<uint>();
			foreach (DungeonBase map in Tables.MemDungeonBaseData.Values)
			{
				if (map.Type == eMapType.Event)
					ids.Add(map.DungeonID);
			}
			ids.Sort();
			return ids;
		}

		/// <summary>The user's event dungeon plays with every event goal of the star table (2 when taken).</summary>
		private SPlayEventDungeon EventDungeonData(User user)
		{
			EventPlays plays = Plays(user);
			SPlayEventDungeon data = new SPlayEventDungeon { dungeon1 = plays.Clears[0], dungeon2 = plays.Clears[1], dungeon3 = plays.Clears[2], dungeon4 = plays.Clears[3], playcount = plays.Plays };
			List<uint> goals = new List<uint>();
			foreach (CStarData goal in Tables.MemStarData.Values)
			{
				if (goal.Type == eStarType.EventDun)
					goals.Add(goal.ID);
			}
			goals.Sort();
			foreach (uint id in goals)
				data.rewardInfo.Add(new SPlayEventDungeonReward { index = (int)id, state = (sbyte)(plays.Taken.Contains(id) ? 2 : 0) });
			return data;
		}

		/// <summary>The event load the user data brings: the event dungeons' part.</summary>
		private C2G_PLAY_EVENT_LOAD_ACK EventLoad(User user)
		{
			return new C2G_PLAY_EVENT_LOAD_ACK { Dungeon = EventDungeonData(user) };
		}

		/// <summary>An event goal whose play count the user's plays reach, taken once: its mail reward goes to the mailbox.</summary>
		private object EventDungeonReward(Session session, C2G_PLAY_EVENT_DUNGEON_REWARD_REQ req)
		{
			User user = session.User;
			CStarData goal = user == null ? null : Tables.GetStarData(req.Code);
			if (goal == null || goal.Type != eStarType.EventDun || Plays(user).Plays < goal.MaxValue || !Plays(user).Taken.Add(goal.ID))
				return new C2G_PLAY_EVENT_DUNGEON_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			PayGoal(user, goal);
			return new C2G_PLAY_EVENT_DUNGEON_REWARD_ACK { Check = (ushort)goal.ID };
		}

		// ---- destiny tower ----

		private static long TopTowerFloor(User user)
		{
			long top = 0;
			foreach (SDestinyTower floor in user.Towers)
				top = Math.Max(top, floor.mapid);
			return top;
		}

		/// <summary>The tower floor above the highest held, or the first of the table's floors.</summary>
		private long NextFloor(User user)
		{
			long top = TopTowerFloor(user);
			if (top != 0)
				return NextOf((int)top);
			long first = long.MaxValue;
			foreach (DungeonBase map in Tables.MemDungeonBaseData.Values)
			{
				if (map.Type == eMapType.Tower)
					first = Math.Min(first, map.DungeonID);
			}
			return first;
		}

		private List<KeyValuePair<PACKET, object>> TowerEnter(Session session, C2G_DESINTY_TOWER_ENTER_REQ req)
		{
			return StartRun(session, req.TowerID, true, new List<long>(), PACKET.C2G_DESINTY_TOWER_ENTER_ACK, (result, info) => new C2G_DESINTY_TOWER_ENTER_ACK { Result = result, Info = info });
		}

		/// <summary>A won floor is kept (a new record goes back with the answer), and pays its gold and exp.</summary>
		private object TowerClear(Session session, C2G_DESTINYTOWER_CLEAR_REQ req)
		{
			User user = session.User;
			DungeonRun run = session.Dungeon;
			if (user == null || run == null || MapBase(run.MapID).Type != eMapType.Tower)
				return new C2G_DESTINYTOWER_CLEAR_ACK { Result = (int)ERR_CODE.NO_DATA };
			session.Dungeon = null;
			C2G_DESTINYTOWER_CLEAR_ACK ack = new C2G_DESTINYTOWER_CLEAR_ACK { DastinyTowerData = new SDestinyTower() };
			if (req.win)
			{
				if (run.MapID > TopTowerFloor(user))
				{
					ack.DastinyTowerData = new SDestinyTower { mapid = run.MapID, tower_pk = ++m_NextPk };
					user.Towers.Add(ack.DastinyTowerData);
				}
				PayRun(user, run, req.SoldierPKList, ack.EnterSoldierList);
				ack.Type = TowerRewardGold;
				ack.Value = user.Data.gold;
			}
			ack.UserLevel = user.Data.level;
			ack.UserExp = user.Data.exp;
			return ack;
		}

		// ---- hell reset ----

		/// <summary>The price of the user's next hell reset.</summary>
		public static int HellResetPrice(User user)
		{
			return HellResetCash * (user.HellResets + 1);
		}

		/// <summary>Takes the price and gives every hell dungeon its tries again; refused without cash or a try used.</summary>
		private object HellReset(Session session, C2G_HELL_DUNGEON_INIT_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_HELL_DUNGEON_INIT_ACK { Result = (int)ERR_CODE.NO_DATA };
			int price = HellResetPrice(user);
			if (user.Data.cash < price)
				return new C2G_HELL_DUNGEON_INIT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
			List<SClearDungoenData> used = new List<SClearDungoenData>();
			foreach (SClearDungoenData clear in user.Dungeons.Values)
			{
				DungeonBase map = MapBase(clear.mapid);
				if (map != null && map.Type == eMapType.Hell && clear.clearcount > 0)
					used.Add(clear);
			}
			if (used.Count == 0)
				return new C2G_HELL_DUNGEON_INIT_ACK { Result = (int)ERR_CODE.NO_DATA };
			foreach (SClearDungoenData clear in used)
				clear.clearcount = 0;
			user.Data.cash -= price;
			user.HellResets++;
			return new C2G_HELL_DUNGEON_INIT_ACK { ChangeCash = user.Data.cash, NextSpendCash = HellResetPrice(user), HallInitCount = user.HellResets };
		}
	}
}
