// The stand-in game server's siege (town match): each player's town defence lineup, the town sent out to
// gather gold, the opponent a search found, the score and the record, changed only by the siege requests.
// The numbers are this stand-in's own rules, not the game's tables: a town sent with type 2, 3 or 4 stays
// out its SiegeTime row's hours and gathers from SendGold per level up to that times the hours; a call-back makes the
// next send-out wait StandbyMinutes; a search finds another player whose town is out for the
// user level's SiegeInfo search gold (ReSerchGold); a battle takes a
// siege key and SiegeAttacks a day at most; a win takes the share of the defender's gathered gold the
// attack destroyed and WinScore points (and the defender loses LoseScore), a loss costs LoseScore; the
// stars a player's wins brought add up; a win brings a stone of the rank up's recipe. The siege weapons are enchanted for the
// rank's gold (WeaponData) up to their row's enchant max, and ranked up for their recipe's stones and gold
// (TowerRacipeData) into the next row. Each battle is kept in both players' records; the ranking lists the
// players by score, and a ranked player's visit shows their defence soldiers; SiegeKeyCash cash refills the
// siege keys to SiegeKeys.
using System;
using System.Collections.Generic;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>A player's siege: the defence lineup, the town out, the opponent found and the record.</summary>
	public sealed class SiegeTown
	{
		public List<long> Wave1 = new List<long>();
		public int State;
		public DateTime SendTime, EndTime, Standby;
		public int MinGold, MaxGold;
		public int Score, Wins, Losses, Stars;
		public DateTime AttackDay;
		public int Attacks;
		public long Opponent;
		public bool Fighting;
		public List<SMatchRecord> Records = new List<SMatchRecord>();
	}

	public sealed partial class GameState
	{
		public const int SendGold = 100, StandbyMinutes = 30, SiegeAttacks = 3, WinScore = 20, LoseScore = 10, SiegeKeys = 10, SiegeKeyCash = 50, SiegeRanks = 50;
		private const int SiegeNone = 0, SiegeStandby = 1, SiegeSent = 2;

		private readonly Dictionary<long, SiegeTown> m_Sieges = new Dictionary<long, SiegeTown>();
		private readonly Random m_SiegeRandom = new Random();
		/// <summary>The base unit codes (code with the rank digit 0) of the soldier table's siege and garrison rows, in table order.</summary>
		private readonly List<uint> m_SiegeUnits = new List<uint>(), m_GarrisonUnits = new List<uint>();

		private void OnSiege()
		{
			ReadTable("SiegeInfo", (p, br) => p.LoadSiegeInfo(br));
			ReadTable("SiegeTime", (p, br) => p.LoadSiegeTime(br));
			ReadTable("MercenaryData", (p, br) => p.MercenaryData(br));
			ReadTable("WeaponData", (p, br) => p.LoadWeaponData(br));
			ReadTable("TowerRacipeData", (p, br) => p.LoadTowerRacipeData(br));
			ReadTable("ItemData", (p, br) => p.LoadItemData(br));
			foreach (MercenaryBase row in Tables.MemMerCenaryBaseData)
			{
				List<uint> units = row.MemType == eMercenaryType.Siege ? m_SiegeUnits : row.MemType == eMercenaryType.Garrison ? m_GarrisonUnits : null;
				if (units != null && !units.Contains(row.MemCode / 10 * 10))
					units.Add(row.MemCode / 10 * 10);
			}
			On<C2G_SIEGE_ATTACK_ENCHANT_REQ>(PACKET.C2G_SIEGE_ATTACK_ENCHANT_REQ, (s, req) =>
			{
				CTblSiegeAtkWeapon w = s.User == null ? null : s.User.SiegeAtk.Find(x => x.siegeatkweapon_pk == req.UnitPK);
				ERR_CODE err = w == null ? ERR_CODE.NO_DATA : EnchantWeapon(s.User, m_SiegeUnits, w.siegeatkweapon_code, ref w.enchant, w.advance);
				return new C2G_SIEGE_ATTACK_ENCHANT_ACK { Result = (int)err, Weapon = w, Gold = s.User == null ? 0 : s.User.Data.gold };
			});
			On<C2G_SIEGE_DEFENCE_ENCHANT_REQ>(PACKET.C2G_SIEGE_DEFENCE_ENCHANT_REQ, (s, req) =>
			{
				// The client sends the weapon's pk narrowed to a signed byte (ServerManager.SendWarfradeDefenceWeaponEnchant).
				CTblSiegeDefWeapon w = s.User == null ? null : s.User.SiegeDef.Find(x => (sbyte)x.siegedefweapon_pk == req.UnitNumber);
				ERR_CODE err = w == null ? ERR_CODE.NO_DATA : EnchantWeapon(s.User, m_GarrisonUnits, w.siegedefweapon_code, ref w.enchant, w.advance);
				return new C2G_SIEGE_DEFENCE_ENCHANT_ACK { Result = (int)err, Weapon = w, Gold = s.User == null ? 0 : s.User.Data.gold };
			});
			On<C2G_SIEGE_ATTACK_ADVANCE_REQ>(PACKET.C2G_SIEGE_ATTACK_ADVANCE_REQ, (s, req) =>
			{
				CTblSiegeAtkWeapon w = s.User == null ? null : s.User.SiegeAtk.Find(x => x.siegeatkweapon_pk == req.UnitPK);
				ERR_CODE err = w == null ? ERR_CODE.NO_DATA : AdvanceWeapon(s.User, m_SiegeUnits, w.siegeatkweapon_code, ref w.advance);
				return new C2G_SIEGE_ATTACK_ADVANCE_ACK { Result = (int)err, Weapon = w, Gold = s.User == null ? 0 : s.User.Data.gold };
			});
			On<C2G_SIEGE_DEFENCE_ADVANCE_REQ>(PACKET.C2G_SIEGE_DEFENCE_ADVANCE_REQ, (s, req) =>
			{
				CTblSiegeDefWeapon w = s.User == null ? null : s.User.SiegeDef.Find(x => x.siegedefweapon_pk == req.UnitPK);
				ERR_CODE err = w == null ? ERR_CODE.NO_DATA : AdvanceWeapon(s.User, m_GarrisonUnits, w.siegedefweapon_code, ref w.advance);
				return new C2G_SIEGE_DEFENCE_ADVANCE_ACK { Result = (int)err, Weapon = w, Gold = s.User == null ? 0 : s.User.Data.gold };
			});
			m_Handlers[PACKET.C2G_TOWN_DEFENCE_SETTING_REQ] = (s, body) =>
			{
				C2G_TOWN_DEFENCE_SETTING_REQ req = ProtoLoader.DeserializeProtoObject<C2G_TOWN_DEFENCE_SETTING_REQ>(body);
				if (s.User != null)
					Siege(s.User).Wave1 = new List<long>(req.Wave1);
				return Answers(PACKET.C2G_TOWN_DEFENCE_SETTING_ACK, new C2G_TOWN_DEFENCE_SETTING_ACK());
			};
			On<C2G_SIEGE_MYDATA_REQ>(PACKET.C2G_SIEGE_MYDATA_REQ, SiegeMyData);
			On<C2G_SIEGE_SEND_REQ>(PACKET.C2G_SIEGE_SEND_REQ, SiegeSend);
			On<C2G_SIEGE_CANCLE_REQ>(PACKET.C2G_SIEGE_CANCLE_REQ, SiegeCancel);
			On<C2G_SIEGE_COMPLETE_REQ>(PACKET.C2G_SIEGE_COMPLETE_REQ, SiegeComplete);
			On<C2G_SIEGE_FINDBATTLE_REQ>(PACKET.C2G_SIEGE_FINDBATTLE_REQ, SiegeFind);
			On<C2G_SIEGE_STARTBATTLE_REQ>(PACKET.C2G_SIEGE_STARTBATTLE_REQ, SiegeStart);
			On<C2G_SIEGE_ENDBATTLE_REQ>(PACKET.C2G_SIEGE_ENDBATTLE_REQ, SiegeEnd);
			On<C2G_SIEGE_REPLCAE_REQ>(PACKET.C2G_SIEGE_REPLCAE_REQ, (s, req) => new C2G_SIEGE_REPLCAE_ACK
			{
				Result = s.User == null || Siege(s.User).State != SiegeSent ? (int)ERR_CODE.NO_DATA : Siege(s.User).Wave1.TrueForAll(pk => pk <= 0) ? (int)ERR_CODE.MATCH_M_SOLDIER_FAIL : 0,
			});
			On<C2G_SIEGE_BATTLERECORD_REQ>(PACKET.C2G_SIEGE_BATTLERECORD_REQ, (s, req) => s.User == null
				? new C2G_SIEGE_BATTLERECORD_ACK { Result = (int)ERR_CODE.NO_DATA }
				: new C2G_SIEGE_BATTLERECORD_ACK { SiegeBattleRecordDataList = new List<SMatchRecord>(Siege(s.User).Records) });
			On<C2G_SIEGE_RANKING_REQ>(PACKET.C2G_SIEGE_RANKING_REQ, SiegeRanking);
			On<C2G_SIEGE_SEARCH_DETAIL_REQ>(PACKET.C2G_SIEGE_SEARCH_DETAIL_REQ, SiegeDetail);
			On<C2G_SIEGEKEY_RESET_REQ>(PACKET.C2G_SIEGEKEY_RESET_REQ, (s, req) =>
			{
				if (s.User == null || s.User.Key.siege_key_count >= SiegeKeys)
					return new C2G_SIEGEKEY_RESET_ACK { Result = (int)ERR_CODE.NO_DATA };
				if (s.User.Data.cash < SiegeKeyCash)
					return new C2G_SIEGEKEY_RESET_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
				s.User.Data.cash -= SiegeKeyCash;
				s.User.Key.siege_key_count = SiegeKeys;
				return new C2G_SIEGEKEY_RESET_ACK { UpdateCash = s.User.Data.cash, KeyData = Keys(s.User) };
			});
		}

		/// <summary>A new user's siege weapons: as many attack and defence weapons as the level-1 siege row counts, rank 1.</summary>
		private void NewSiegeWeapons(User user)
		{
			CSiegeInfoData info = Tables.GetSiegeInfo(1);
			for (int id = 1; info != null && id <= info.AttackWeaponCnt; id++)
				user.SiegeAtk.Add(new CTblSiegeAtkWeapon { siegeatkweapon_pk = ++m_NextPk, siegeatkweapon_code = (sbyte)id, advance = 1 });
			for (int id = 1; info != null && id <= info.DefenceWeaponCnt; id++)
				user.SiegeDef.Add(new CTblSiegeDefWeapon { siegedefweapon_pk = ++m_NextPk, siegedefweapon_code = (sbyte)id, advance = 1 });
		}

		/// <summary>The weapon's soldier-table row at a rank: its id is the 1-based place of its unit among the table's units of its kind.</summary>
		private MercenaryBase WeaponRow(List<uint> units, int id, int rank)
		{
			return id < 1 || id > units.Count ? null : Tables.GetMercenaryData(units[id - 1] + rank);
		}

		/// <summary>One enchant step for the rank's gold (WeaponData), up to the row's enchant max.</summary>
		private ERR_CODE EnchantWeapon(User user, List<uint> units, int id, ref sbyte enchant, int rank)
		{
			MercenaryBase row = WeaponRow(units, id, rank);
			CWeaponData cost = row == null ? null : Tables.GetWeaponPlusData((int)(uint)row.MemRank);
			if (cost == null || enchant >= row.MemEnchantMax)
				return ERR_CODE.NO_DATA;
			// The siege upgrade tutorial's enchant costs nothing (CGUISiegeUpgrade_Enhance shows 0 while it runs).
			int gold = TutorialRuns(user, 1048576, 2097152) ? 0 : cost.Gold;
			if (user.Data.gold < gold)
				return ERR_CODE.ZEN_NOT_ENOUGH;
			user.Data.gold -= gold;
			enchant++;
			return ERR_CODE.SUCCESS;
		}

		/// <summary>One rank up into the next row for the rank's recipe (TowerRacipeData): its two stones and gold.</summary>
		private ERR_CODE AdvanceWeapon(User user, List<uint> units, int id, ref sbyte rank)
		{
			MercenaryBase row = WeaponRow(units, id, rank);
			CSiegeUnitRacipe recipe = row == null || WeaponRow(units, id, rank + 1) == null ? null : Tables.GetTownUnitRacipeData(row.MemCode);
			if (recipe == null || StoneCount(user, recipe.MaterialCode[0]) < recipe.MaterialValue[0] || StoneCount(user, recipe.MaterialCode[1]) < recipe.MaterialValue[1])
				return ERR_CODE.NO_DATA;
			if (user.Data.gold < recipe.GoldValue)
				return ERR_CODE.ZEN_NOT_ENOUGH;
			user.Data.gold -= recipe.GoldValue;
			TakeStones(user, recipe.MaterialCode[0], recipe.MaterialValue[0]);
			TakeStones(user, recipe.MaterialCode[1], recipe.MaterialValue[1]);
			rank++;
			return ERR_CODE.SUCCESS;
		}

		private SiegeTown Siege(User user)
		{
			SiegeTown town;
			if (!m_Sieges.TryGetValue(user.Data.user_pk, out town))
			{
				town = new SiegeTown();
				m_Sieges.Add(user.Data.user_pk, town);
			}
			if (town.State == SiegeStandby && town.Standby <= DateTime.Now)
				town.State = SiegeNone;
			if (town.AttackDay != DateTime.Today)
			{
				town.AttackDay = DateTime.Today;
				town.Attacks = 0;
			}
			return town;
		}

		/// <summary>The gold a town out has gathered so far.</summary>
		private static int Gathered(SiegeTown town)
		{
			if (town.State != SiegeSent)
				return 0;
			double total = (town.EndTime - town.SendTime).TotalSeconds;
			double passed = Math.Min(total, (DateTime.Now - town.SendTime).TotalSeconds);
			return town.MinGold + (int)((town.MaxGold - town.MinGold) * (total <= 0 ? 1 : passed / total));
		}

		private object SiegeMyData(Session session, C2G_SIEGE_MYDATA_REQ req)
		{
			if (session.User == null)
				return new C2G_SIEGE_MYDATA_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_SIEGE_MYDATA_ACK { MyData = MySiege(session.User) };
		}

		/// <summary>A player's siege as the match lobby reads it (the siege's own answer and the log in's user data).</summary>
		private SiegeMyData MySiege(User user)
		{
			SiegeTown town = Siege(user);
			int rank = 1;
			foreach (SiegeTown other in m_Sieges.Values)
			{
				if (other.Score > town.Score)
					rank++;
			}
			return new SiegeMyData { Rank = rank, Score = town.Score, WinCount = town.Wins, LoseCount = town.Losses, AtkCount = town.Attacks, State = town.State, SendTime = town.SendTime, EndTime = town.EndTime, MinGold = town.MinGold, MaxGold = town.MaxGold };
		}

		private object SiegeSend(Session session, C2G_SIEGE_SEND_REQ req)
		{
			if (session.User == null || req.SendType < 2 || req.SendType - 2 >= Tables.MemSiegeTimeData.Count)
				return new C2G_SIEGE_SEND_ACK { Result = (int)ERR_CODE.NO_DATA };
			SiegeTown town = Siege(session.User);
			if (town.State != SiegeNone || town.Wave1.TrueForAll(pk => pk <= 0))
				return new C2G_SIEGE_SEND_ACK { Result = (int)ERR_CODE.MATCH_M_SOLDIER_FAIL };
			// The dispatch choices' hours are the SiegeTime rows in order (the time popup's choices send types 2, 3 and 4).
			int hours = Tables.MemSiegeTimeData[req.SendType - 2].Time;
			town.State = SiegeSent;
			town.SendTime = DateTime.Now;
			town.EndTime = town.SendTime.AddHours(hours);
			town.MinGold = SendGold * Math.Max(1, session.User.Data.level);
			town.MaxGold = town.MinGold * hours;
			return new C2G_SIEGE_SEND_ACK { EndTime = town.EndTime, MinGold = town.MinGold, MaxGold = town.MaxGold };
		}

		private object SiegeCancel(Session session, C2G_SIEGE_CANCLE_REQ req)
		{
			if (session.User == null || Siege(session.User).State != SiegeSent)
				return new C2G_SIEGE_CANCLE_ACK { Result = (int)ERR_CODE.NO_DATA };
			SiegeTown town = Siege(session.User);
			town.State = SiegeStandby;
			town.Standby = DateTime.Now.AddMinutes(StandbyMinutes);
			return new C2G_SIEGE_CANCLE_ACK { StandbyTime = town.Standby };
		}

		private object SiegeComplete(Session session, C2G_SIEGE_COMPLETE_REQ req)
		{
			if (session.User == null)
				return new C2G_SIEGE_COMPLETE_ACK { Result = (int)ERR_CODE.NO_DATA };
			SiegeTown town = Siege(session.User);
			if (town.State != SiegeSent || town.EndTime > DateTime.Now)
				return new C2G_SIEGE_COMPLETE_ACK { Result = (int)ERR_CODE.NO_DATA, Gold = session.User.Data.gold };
			session.User.Data.gold += Gathered(town);
			town.State = SiegeNone;
			return new C2G_SIEGE_COMPLETE_ACK { Gold = session.User.Data.gold };
		}

		/// <summary>Another player whose town is out, with the defence lineup it left.</summary>
		private object SiegeFind(Session session, C2G_SIEGE_FINDBATTLE_REQ req)
		{
			if (session.User == null)
				return new C2G_SIEGE_FINDBATTLE_ACK { Result = (int)ERR_CODE.NO_DATA };
			List<long> found = new List<long>();
			foreach (KeyValuePair<long, SiegeTown> pair in m_Sieges)
			{
				if (pair.Key != session.User.Data.user_pk && pair.Value.State == SiegeSent)
					found.Add(pair.Key);
			}
			CSiegeInfoData info = Tables.GetSiegeInfo(session.User.Data.level);
			if (found.Count == 0 || info == null)
				return new C2G_SIEGE_FINDBATTLE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (session.User.Data.gold < info.ReSerchGold)
				return new C2G_SIEGE_FINDBATTLE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH };
			session.User.Data.gold -= info.ReSerchGold;
			User defender = m_Users[found[m_SiegeRandom.Next(found.Count)]];
			SiegeTown town = Siege(defender);
			Siege(session.User).Opponent = defender.Data.user_pk;
			SiegeData data = new SiegeData
			{
				User_PK = defender.Data.user_pk, User_Name = defender.Data.nickname, User_Level = defender.Data.level,
				User_Gold = Gathered(town), User_Score = town.Score, User_WinPoint = town.Wins, TownLevel = 1,
			};
			for (int place = 0; place < town.Wave1.Count; place++)
			{
				SSoldierData soldier = defender.Soldiers.Find(s => s.soldier_pk == town.Wave1[place]);
				if (soldier != null)
					data.Soldier.Add(new Defence_SoldierData { Place = place, PK = soldier.soldier_pk, Code = (uint)soldier.soldier_code, Level = soldier.level, Enchant = soldier.enchant });
			}
			return new C2G_SIEGE_FINDBATTLE_ACK { MatchUser_Defence = data };
		}

		/// <summary>The players with a siege by score, best first, as the ranking lists them (its first SiegeRanks).</summary>
		private object SiegeRanking(Session session, C2G_SIEGE_RANKING_REQ req)
		{
			if (session.User == null)
				return new C2G_SIEGE_RANKING_ACK { Result = (int)ERR_CODE.NO_DATA };
			List<KeyValuePair<long, SiegeTown>> towns = new List<KeyValuePair<long, SiegeTown>>(m_Sieges);
			towns.Sort((a, b) => b.Value.Score.CompareTo(a.Value.Score));
			C2G_SIEGE_RANKING_ACK ack = new C2G_SIEGE_RANKING_ACK();
			for (int i = 0; i < towns.Count && i < SiegeRanks; i++)
			{
				User user = m_Users[towns[i].Key];
				SSoldierData leader = user.Soldiers.Find(s => s.soldier_pk == user.Data.leadersoldier_pk);
				ack.RankList.Add(new SiegeData
				{
					Rank = i + 1, Score = towns[i].Value.Score, UserPK = user.Data.user_pk, User_PK = user.Data.user_pk, Name = user.Data.nickname, User_Name = user.Data.nickname,
					Level = user.Data.level, User_Level = user.Data.level, User_Score = towns[i].Value.Score, User_WinPoint = towns[i].Value.Wins,
					LeaderSoldier_Code = leader == null ? 0 : leader.soldier_code, LeaderSoldier_Level = leader == null ? 0 : leader.level, LeaderSoldier_Enchant = leader == null ? 0 : leader.enchant,
				});
			}
			return ack;
		}

		/// <summary>A ranked player's town defence: its soldiers (the leader when it has none) and the items they wear.</summary>
		private object SiegeDetail(Session session, C2G_SIEGE_SEARCH_DETAIL_REQ req)
		{
			User user;
			if (session.User == null || !m_Users.TryGetValue(req.UserPK, out user))
				return new C2G_SIEGE_SEARCH_DETAIL_ACK { Result = (int)ERR_CODE.NO_DATA };
			List<long> lineup = Siege(user).Wave1.FindAll(pk => pk > 0);
			if (lineup.Count == 0)
				lineup.Add(user.Data.leadersoldier_pk);
			C2G_SIEGE_SEARCH_DETAIL_ACK ack = new C2G_SIEGE_SEARCH_DETAIL_ACK();
			ack.SoldierList = user.Soldiers.FindAll(s => lineup.Contains(s.soldier_pk));
			ack.ItemList = user.Items.FindAll(i => lineup.Contains(i.equiped_soldier));
			return ack;
		}

		private object SiegeStart(Session session, C2G_SIEGE_STARTBATTLE_REQ req)
		{
			if (session.User == null || Siege(session.User).Opponent == 0)
				return new C2G_SIEGE_STARTBATTLE_ACK { Result = (int)ERR_CODE.NO_DATA };
			SiegeTown town = Siege(session.User);
			if (town.Attacks >= SiegeAttacks || session.User.Key.siege_key_count <= 0)
				return new C2G_SIEGE_STARTBATTLE_ACK { Result = (int)ERR_CODE.MATCH_STAAMINA_FAIL };
			town.Attacks++;
			session.User.Key.siege_key_count--;
			town.Fighting = true;
			return WithKeys(session.User, PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK());
		}

		private object SiegeEnd(Session session, C2G_SIEGE_ENDBATTLE_REQ req)
		{
			if (session.User == null || !Siege(session.User).Fighting || Siege(session.User).Opponent != req.DefenceUserPK)
				return new C2G_SIEGE_ENDBATTLE_ACK { Result = (int)ERR_CODE.NO_DATA };
			User attacker = session.User;
			SiegeTown town = Siege(attacker);
			SiegeTown defence = Siege(m_Users[req.DefenceUserPK]);
			town.Fighting = false;
			town.Opponent = 0;
			SMaterialItemData stone = null;
			int taken = 0;
			if (req.Victory)
			{
				// A win brings one of the stones the rank up of the first siege weapon names (its recipe), the one held fewer of.
				MercenaryBase row = attacker.SiegeAtk.Count == 0 ? null : WeaponRow(m_SiegeUnits, attacker.SiegeAtk[0].siegeatkweapon_code, attacker.SiegeAtk[0].advance);
				CSiegeUnitRacipe recipe = row == null ? null : Tables.GetTownUnitRacipeData(row.MemCode);
				int code = recipe == null ? 0 : (int)recipe.MaterialCode[StoneCount(attacker, recipe.MaterialCode[1]) < StoneCount(attacker, recipe.MaterialCode[0]) ? 1 : 0];
				if (code != 0 && (stone = attacker.Materials.Find(m => m.item_code == code)) == null)
					attacker.Materials.Add(stone = new SMaterialItemData { item_pk = ++m_NextPk, item_code = code });
				if (stone != null)
					stone.itemcount++;
				taken = (int)(Gathered(defence) * Math.Min(100f, Math.Max(0f, req.PerHp)) / 100f);
				attacker.Data.gold += taken;
				defence.MinGold = Math.Max(0, defence.MinGold - taken);
				defence.MaxGold = Math.Max(defence.MinGold, defence.MaxGold - taken);
				town.Score += WinScore;
				town.Wins++;
				town.Stars += Math.Max(0, req.Star);
				defence.Score = Math.Max(0, defence.Score - LoseScore);
			}
			else
			{
				town.Score = Math.Max(0, town.Score - LoseScore);
				town.Losses++;
			}
			User defender = m_Users[req.DefenceUserPK];
			town.Records.Insert(0, SiegeRecord(attacker, defender, 1, req.Victory, taken));
			defence.Records.Insert(0, SiegeRecord(defender, attacker, 0, !req.Victory, -taken));
			return new C2G_SIEGE_ENDBATTLE_ACK { ChangeGold = attacker.Data.gold, ChangeScore = town.Score, Star = town.Stars, ChangeMaterialItem = stone };
		}
	
		/// <summary>A battle as one side keeps it: the other side, attack (1) or defence (0), won (0) or lost (1) as the record bar reads it, the gold it won or lost.</summary>
		private static SMatchRecord SiegeRecord(User me, User other, sbyte type, bool won, int gold)
		{
			SSoldierData leader = other.Soldiers.Find(s => s.soldier_pk == other.Data.leadersoldier_pk);
			return new SMatchRecord
			{
				user_pk = me.Data.user_pk, anotheruser_pk = other.Data.user_pk, username = other.Data.nickname, AnotherUser_Level = other.Data.level, battletype = type,
				battlereward = (sbyte)(won ? 0 : 1), getgold = gold, battletime = DateTime.Now, AnotherUser_LeaderSoldier_Code = leader == null ? 0 : (int)leader.soldier_code,
				AnotherUser_LeaderSoldier_Level = leader == null ? 0 : leader.level, AnotherUser_LeaderSoldier_Enchant = leader == null ? (sbyte)0 : (sbyte)leader.enchant,
			};
		}
	}
}
