// The stand-in game server's destiny tower and hell dungeon reset answers, from each user's tower floors,
// cleared dungeons, cash and resets. The server holds none of the game's dungeon tables, so its rules are
// this stand-in's own: a tower floor is open up to the one after the highest cleared (the first floor is
// the one numbered 1), a floor gives the gold and exp a dungeon of that number gives, the hell dungeons
// are each area's stages from 11 on, and a reset costs HellResetCash times the resets made so far plus one.
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		public const int HellResetCash = 50;
		/// <summary>Reward type 4 of a tower clear: gold (Value is the new total).</summary>
		private const int TowerRewardGold = 4;
		private const int HellFirstStage = 11;

		private void OnDungeons()
		{
			On<C2G_DESINTY_TOWER_ENTER_REQ>(PACKET.C2G_DESINTY_TOWER_ENTER_REQ, TowerEnter);
			On<C2G_DESTINYTOWER_CLEAR_REQ>(PACKET.C2G_DESTINYTOWER_CLEAR_REQ, TowerClear);
			On<C2G_HELL_DUNGEON_INIT_REQ>(PACKET.C2G_HELL_DUNGEON_INIT_REQ, HellReset);
		}

		private static long TopTowerFloor(User user)
		{
			long top = 0;
			foreach (SDestinyTower floor in user.Towers)
				top = Math.Max(top, floor.mapid);
			return top;
		}

		private object TowerEnter(Session session, C2G_DESINTY_TOWER_ENTER_REQ req)
		{
			User user = session.User;
			if (user == null || req.TowerID <= 0)
				return new C2G_DESINTY_TOWER_ENTER_ACK { Result = (int)ERR_CODE.NO_DATA };
			long top = TopTowerFloor(user);
			if (top == 0 ? req.TowerID % 1000 != 1 : req.TowerID > top + 1)
				return new C2G_DESINTY_TOWER_ENTER_ACK { Result = (int)ERR_CODE.NO_DATA };
			int floor = req.TowerID % 1000;
			session.Dungeon = new DungeonRun { MapID = req.TowerID, SoldierPKs = new List<long>(), Gold = 50 + floor * 10, Exp = 20 + floor * 5 };
			return new C2G_DESINTY_TOWER_ENTER_ACK { Info = new SDungeonEnterInfo { TotalMonsterDropGold = session.Dungeon.Gold, DungeonExp = session.Dungeon.Exp } };
		}

		/// <summary>A won floor is kept (a new record goes back with the answer), and pays its gold and exp.</summary>
		private object TowerClear(Session session, C2G_DESTINYTOWER_CLEAR_REQ req)
		{
			User user = session.User;
			DungeonRun run = session.Dungeon;
			if (user == null || run == null || run.MapID < 8000000)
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
				user.Data.gold += run.Gold;
				ack.Type = TowerRewardGold;
				ack.Value = user.Data.gold;
				AddUserExp(user, run.Exp);
				foreach (long pk in req.SoldierPKList)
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
					ack.EnterSoldierList.Add(soldier);
				}
			}
			ack.UserLevel = user.Data.level;
			ack.UserExp = user.Data.exp;
			return ack;
		}

		private static bool IsHellStage(int mapid)
		{
			return mapid < 3000000 && mapid % 1000 >= HellFirstStage;
		}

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
				if (IsHellStage(clear.mapid) && clear.clearcount > 0)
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
