// The stand-in game server's shop: purchases with carats, gold or honor (C2G_SHOP_BUY_REQ) and the
// free summon times, from each user's money, soldiers, items and keys. What a store index costs and
// brings is the game's shop table (MainShopData); a summon brings the soldiers of the collection
// table (CollectionSoilderData) that MercenaryData holds, of the summon's ranks, each drawn at random, and a gold or
// key row its amount. The free summon times are this stand-in's own rule (FreeHours). Real-money rows
// (cost type 0) and packages are not sold here: they go through the store and its billing stand-in,
// whose verified receipts credit them and count the carats bought for the carat bonuses (CaratAccrue).
using System;
using System.Collections.Generic;
using Common;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	/// <summary>One row of the stand-in's shop.</summary>
	public sealed class ShopRow
	{
		/// <summary>0 real money, 1 carats, 2 gold, 3 honor, 4 carats (premium), as the client's shop table.</summary>
		public int CostType;
		public int Cost;
		/// <summary>1 soldier summon, 2 eleven soldiers, 3 item summon, 4 eleven items, 5 gold, 6 keys.</summary>
		public int ItemType;
		/// <summary>The gold or keys a gold or key row brings.</summary>
		public int ItemValue;
		/// <summary>The soldier or item codes a summon row draws from at random.</summary>
		public int[] Codes = new int[0];
		/// <summary>Hours between the free summons of the row; 0 for none.</summary>
		public int FreeHours;
	}

	public sealed partial class GameState
	{
		/// <summary>This stand-in's rule: a single summon is free once a day for gold, every two days for carats.</summary>
		public const int GoldFreeHours = 24, CashFreeHours = 48;
		/// <summary>The highest soldier rank a gold summon brings; a carat summon brings one rank more.</summary>
		public const int GoldSummonRank = 2;

		/// <summary>The shop's rows by store index, from the shop table (a test may change them).</summary>
		public readonly Dictionary<int, ShopRow> ShopRows = new Dictionary<int, ShopRow>();

		/// <summary>Each user's next free summon time of each row (a row not listed is free now).</summary>
		private readonly Dictionary<long, Dictionary<int, DateTime>> m_ShopFree = new Dictionary<long, Dictionary<int, DateTime>>();
		/// <summary>Each user's carats bought at the store, the carat bonuses taken (their indexes' bits) and the packages bought.</summary>
		private readonly Dictionary<long, int> m_CaratsBought = new Dictionary<long, int>();
		private readonly Dictionary<long, int> m_CaratBonuses = new Dictionary<long, int>();
		private readonly Dictionary<long, HashSet<uint>> m_Packages = new Dictionary<long, HashSet<uint>>();

		private void OnShop()
		{
			ReadTable("MainShopData", (p, br) => p.LoadMainShopData(br));
			ReadTable("MercenaryData", (p, br) => p.MercenaryData(br));
			ReadTable("CollectionSoilderData", (p, br) => p.CollectionSoilderDataLoad(br));
			foreach (List<CMainShopData> list in Tables.MemMainShopData.Values)
			{
				foreach (CMainShopData data in list)
				{
					int kind = (int)data.ItemType;
					bool cash = data.CostType == ShopCostType.Cash || data.CostType == ShopCostType.Premium;
					ShopRow row = new ShopRow { CostType = (int)data.CostType, Cost = (int)data.CostValue[0], ItemType = kind, ItemValue = data.ItemValue };
					if (kind == 1 || kind == 2)
						row.Codes = SummonCodes(cash ? GoldSummonRank + 1 : GoldSummonRank);
					if (kind == 1)
						row.FreeHours = cash ? CashFreeHours : GoldFreeHours;
					ShopRows[(int)data.StoreIndex] = row;
				}
			}
			m_Handlers[PACKET.C2G_SHOP_BUY_REQ] = (session, body) => ShopBuy(session, ProtoLoader.DeserializeProtoObject<C2G_SHOP_BUY_REQ>(body));
			On<C2G_PREMIUM_BUY_REQ>(PACKET.C2G_PREMIUM_BUY_REQ, PremiumCheck);
			ReadTable("CaratPack", (p, br) => p.LoadCaratPack(br));
			On<C2G_CARAT_PACK_BUY_REQ>(PACKET.C2G_CARAT_PACK_BUY_REQ, CaratPackBuy);
			On<C2G_PAY_VERIFICATION_REQ>(PACKET.C2G_PAY_VERIFICATION_REQ, PayVerification);
			ReadTable("CaratAccrue", (p, br) => p.LoadCaratAccrue(br));
			ReadTable("ShopPremiumData", (p, br) => p.LoadShopPremiumData(br));
			On<C2G_CARAT_ACCRUE_REWARD_REQ>(PACKET.C2G_CARAT_ACCRUE_REWARD_REQ, CaratAccrueReward);
			On<C2G_SHOP_CASH_BUY_REQ>(PACKET.C2G_SHOP_CASH_BUY_REQ, ShopCashBuy);
		}

		private static int Get(Dictionary<long, int> values, User user)
		{
			int value;
			values.TryGetValue(user.Data.user_pk, out value);
			return value;
		}

		/// <summary>A carat bonus of the table once the carats bought reach it: its rewards go to the mailbox; the answer carries the bonuses taken.</summary>
		private object CaratAccrueReward(Session session, C2G_CARAT_ACCRUE_REWARD_REQ req)
		{
			User user = session.User;
			List<CCaratAccrue> rows;
			if (user == null || !Tables.MemCaratAccrueData.TryGetValue((int)req.Index, out rows) || (Get(m_CaratBonuses, user) & req.Index) != 0
				|| Get(m_CaratsBought, user) < rows[0].Cash)
				return new C2G_CARAT_ACCRUE_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA };
			m_CaratBonuses[user.Data.user_pk] = Get(m_CaratBonuses, user) | (int)req.Index;
			foreach (CCaratAccrue row in rows)
				AddMail(user, row.RewardCode, "Shop");
			return new C2G_CARAT_ACCRUE_REWARD_ACK { Index = Get(m_CaratBonuses, user) };
		}

		/// <summary>A package bought with real money: granted only as the store's verified receipt bought it (its carats came with the receipt).</summary>
		private object ShopCashBuy(Session session, C2G_SHOP_CASH_BUY_REQ req)
		{
			HashSet<uint> bought;
			if (session.User == null || !m_Packages.TryGetValue(session.User.Data.user_pk, out bought) || !bought.Contains((uint)req.ShopIndex))
				return new C2G_SHOP_CASH_BUY_ACK { Result = (int)ERR_CODE.NO_DATA };
			return new C2G_SHOP_CASH_BUY_ACK();
		}

		/// <summary>
		/// The check before a package is paid at the store: a logged-in user may go on to the store with
		/// that index (this stand-in keeps no package limits; the store's billing stand-in decides the rest).
		/// </summary>
		private object PremiumCheck(Session session, C2G_PREMIUM_BUY_REQ req)
		{
			if (session.User == null)
				return new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = req.ShopIndex };
			return new C2G_PREMIUM_BUY_ACK { ShopIndex = req.ShopIndex };
		}

		/// <summary>A carat pack of the table for its carats, at its level: its rewards go to the mailbox.</summary>
		private object CaratPackBuy(Session session, C2G_CARAT_PACK_BUY_REQ req)
		{
			User user = session.User;
			List<CCaratPack> pack;
			if (user == null || !Tables.MemCaratPackData.TryGetValue(req.Index, out pack) || user.Data.level < pack[0].Level)
				return new C2G_CARAT_PACK_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, Carat = user == null ? 0 : user.Data.cash };
			if (user.Data.cash < pack[0].Cost)
				return new C2G_CARAT_PACK_BUY_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, Carat = user.Data.cash };
			user.Data.cash -= pack[0].Cost;
			foreach (CCaratPack row in pack)
				AddMail(user, row.RewardCode, "Shop");
			return new C2G_CARAT_PACK_BUY_ACK { Carat = user.Data.cash };
		}

		/// <summary>
		/// A store receipt: the carats of the shop's real-money row or package of its product are given (and
		/// counted as bought, a package kept as bought) only when the receipt carries the payload this session
		/// was handed; the answer (which has no result) ends the client's purchase either way.
		/// </summary>
		private object PayVerification(Session session, C2G_PAY_VERIFICATION_REQ req)
		{
			string payload = null, product = null;
			try
			{
				using (System.Text.Json.JsonDocument receipt = System.Text.Json.JsonDocument.Parse(req.Receipt ?? string.Empty))
				{
					System.Text.Json.JsonElement value;
					if (receipt.RootElement.TryGetProperty("developerPayload", out value)) payload = value.GetString();
					if (receipt.RootElement.TryGetProperty("productId", out value)) product = value.GetString();
				}
			}
			catch (System.Text.Json.JsonException)
			{
			}
			User user = session.User;
			if (user == null || payload == null || payload != session.PayLoad)
				return new C2G_PAY_VERIFICATION_ACK();
			int carats = -1;
			foreach (List<CMainShopData> list in Tables.MemMainShopData.Values)
			{
				CMainShopData row = list.Find(r => r.CostType == ShopCostType.Pay && (r.AppleStoreID == product || r.OneStoreID == product));
				if (row != null)
					carats = row.ItemValue + row.Bonus;
			}
			foreach (List<CPremiumData> list in Tables.MemShopPremiumData.Values)
			{
				CPremiumData package = list.Find(r => r.AppleStoreID == product || r.OneStoreID == product);
				if (package == null)
					continue;
				carats = package.ItemValue + package.Bonus;
				if (!m_Packages.ContainsKey(user.Data.user_pk))
					m_Packages[user.Data.user_pk] = new HashSet<uint>();
				m_Packages[user.Data.user_pk].Add(package.StoreIndex);
			}
			if (carats >= 0)
			{
				session.PayLoad = null;
				user.Data.cash += carats;
				m_CaratsBought[user.Data.user_pk] = Get(m_CaratsBought, user) + carats;
			}
			return new C2G_PAY_VERIFICATION_ACK();
		}

		/// <summary>The collection's soldiers that MercenaryData holds, of that rank or lower.</summary>
		private int[] SummonCodes(int rank)
		{
			List<int> codes = new List<int>();
			foreach (List<CollectionSoilderData> page in Tables.MemCollectionSoilderData2.Values)
			{
				foreach (CollectionSoilderData place in page)
				{
					MercenaryBase soldier = Tables.GetMercenaryData(place.SoilderCode);
					if (soldier != null && soldier.MemRank <= rank && !codes.Contains((int)place.SoilderCode))
						codes.Add((int)place.SoilderCode);
				}
			}
			return codes.ToArray();
		}

		/// <summary>The summon the shop tutorial's buy guide leads to: the summon list's third row (CGUIShopBuyTutorial).</summary>
		private int TutorialSummon()
		{
			List<CMainShopData> list;
			return Tables.MemMainShopData.TryGetValue(2, out list) && list.Count > 2 ? (int)list[2].StoreIndex : -1;
		}

		private DateTime NextFree(User user, int index)
		{
			Dictionary<int, DateTime> times;
			DateTime next;
			// The shop tutorial's guided summon is free while it runs (battle tutorial bit 2, dungeon tutorial end bit 4 not yet).
			if (TutorialRuns(user, 2, 4) && index == TutorialSummon())
				return DateTime.Today;
			if (m_ShopFree.TryGetValue(user.Data.user_pk, out times) && times.TryGetValue(index, out next))
				return next;
			return DateTime.Today;
		}

		/// <summary>The next free summon of each kind the client keeps (soldier/item, carats/gold).</summary>
		private SShopTimeBuy ShopTimes(User user)
		{
			SShopTimeBuy times = new SShopTimeBuy();
			foreach (KeyValuePair<int, ShopRow> pair in ShopRows)
			{
				ShopRow row = pair.Value;
				if (row.FreeHours <= 0 || row.ItemType < 1 || row.ItemType > 4)
					continue;
				bool soldier = row.ItemType <= 2;
				bool cash = row.CostType == 1 || row.CostType == 4;
				DateTime next = NextFree(user, pair.Key);
				if (soldier && cash) { times.cashsoldier_index = pair.Key; times.cashsoldiertime = next; }
				else if (soldier) { times.goldsoldier_index = pair.Key; times.goldsoldiertime = next; }
				else if (cash) { times.cashitem_index = pair.Key; times.cashitemtime = next; }
				else { times.golditem_index = pair.Key; times.golditemtime = next; }
			}
			return times;
		}

		/// <summary>Takes the row's cost from the money it is paid in; false when there is not enough.</summary>
		private static bool TakeCost(User user, ShopRow row)
		{
			switch (row.CostType)
			{
				case 1:
				case 4:
					if (user.Data.cash < row.Cost) return false;
					user.Data.cash -= row.Cost;
					return true;
				case 2:
					if (user.Data.gold < row.Cost) return false;
					user.Data.gold -= row.Cost;
					return true;
				case 3:
					if (user.Data.honor < row.Cost) return false;
					user.Data.honor -= row.Cost;
					return true;
			}
			return false;
		}

		/// <summary>
		/// A purchase (State 0) or a row's free summon when it is due (State 1): the answer carries the new
		/// money and what the row brought; a key row's keys come in a key answer before it.
		/// </summary>
		private List<KeyValuePair<PACKET, object>> ShopBuy(Session session, C2G_SHOP_BUY_REQ req)
		{
			List<KeyValuePair<PACKET, object>> answers = new List<KeyValuePair<PACKET, object>>();
			C2G_SHOP_BUY_ACK ack = new C2G_SHOP_BUY_ACK { ShopIndex = req.ShopIndex };
			User user = session.User;
			ShopRow row;
			bool summon = false;
			if (user == null || !ShopRows.TryGetValue(req.ShopIndex, out row) || row.CostType == 0)
			{
				ack.Result = (int)ERR_CODE.NO_DATA;
			}
			else if ((summon = row.ItemType >= 1 && row.ItemType <= 4) && row.Codes.Length == 0)
			{
				ack.Result = (int)ERR_CODE.NO_DATA;
			}
			else if (req.State == 1 && (!summon || row.FreeHours <= 0 || NextFree(user, req.ShopIndex) > DateTime.Now))
			{
				ack.Result = (int)ERR_CODE.NO_DATA;
			}
			else if (req.State != 1 && !TakeCost(user, row))
			{
				ack.Result = (int)ERR_CODE.ZEN_NOT_ENOUGH;
			}
			else
			{
				if (req.State == 1)
				{
					if (!m_ShopFree.ContainsKey(user.Data.user_pk))
						m_ShopFree[user.Data.user_pk] = new Dictionary<int, DateTime>();
					m_ShopFree[user.Data.user_pk][req.ShopIndex] = DateTime.Now.AddHours(row.FreeHours);
				}
				int count = row.ItemType == 2 || row.ItemType == 4 ? 11 : summon ? 1 : 0;
				for (int i = 0; i < count; i++)
				{
					int code = row.Codes[m_EventRandom.Next(row.Codes.Length)];
					if (row.ItemType <= 2)
					{
						SSoldierData soldier = new SSoldierData { soldier_pk = ++m_NextPk, soldier_code = code, level = 1 };
						user.Soldiers.Add(soldier);
						ack.SoldierDataList.Add(soldier);
					}
					else
					{
						SItemData item = new SItemData { item_pk = ++m_NextPk, item_code = code };
						user.Items.Add(item);
						ack.ItemDataList.Add(item);
					}
				}
				if (row.ItemType == 5)
					user.Data.gold += row.ItemValue;
				if (row.ItemType == 6)
				{
					Keys(user).key_count += row.ItemValue;
					answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_KEY_LOAD_ACK, FillDefaults(new C2G_KEY_LOAD_ACK { KeyData = user.Key, ServerTime = DateTime.Now })));
				}
			}
			if (user != null)
			{
				ack.UpdateCash = user.Data.cash;
				ack.UpdateGold = user.Data.gold;
				ack.UpdateHonor = user.Data.honor;
				ack.ShopTimeBuy = ShopTimes(user);
			}
			answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_SHOP_BUY_ACK, FillDefaults(ack)));
			return answers;
		}
	}
}
