// The stand-in game server's item answers (part of the stand-in game server): enchanting an item with other
// items, advancing it with equipment stones, combining stones into the next grade, making an item from the
// materials of its ItemMakeData row, a larger item inventory and the item collection (each item code a user
// ever held), from each user's items, stones and money by the ItemData table's rows (enchant exp and gold,
// upgrade code, stones and gold). The shop's item summons draw from the grade-1 equipment and skill books of
// ItemData at random. The Panther (the timed reward of three slots) is this stand-in's own rule: its slots are
// a grade-1 weapon, skill book and equipment stone of ItemData (three stones), each drawn at random (the
// roulette's random); a receipt takes the next slot not yet taken once its time has come (or at once for
// PantherinstantlyHonor honor) and sets the next time PantherHours later; a refresh, or a receipt of the last
// slot, lays out the slots again. A mail reward of the item kind brings its stones.
using System.Collections.Generic;
using System.Linq;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;

namespace GameServer
{
	public sealed partial class GameState
	{
		/// <summary>This stand-in's rule for the item inventory: five more places for 50 carats.</summary>
		public const int ItemInvenStep = 5;
		public const int ItemInvenCash = 50;
		/// <summary>What taking an item off costs, as the take-off confirm (string 885) says.</summary>
		public const int UnEquipCash = 5;

		/// <summary>Hours between two Panther receipts; the stones a stone slot gives.</summary>
		public const int PantherHours = 4, PantherStones = 3;
		/// <summary>The Panther's reward types, as the client's receipt reads them: equipment, skill book, stones.</summary>
		private const int PantherEquip = 2, PantherBook = 3, PantherStone = 4;
		/// <summary>The mail reward kind that brings stones (eMailItemType.Item).</summary>
		private const int MailItem = 7;

		/// <summary>Each user's Panther: its next receipt time and its slots, by user pk.</summary>
		private readonly Dictionary<long, KeyValuePair<SPanterData, List<SPanterReward>>> m_Panthers = new Dictionary<long, KeyValuePair<SPanterData, List<SPanterReward>>>();

		/// <summary>Each user's item collection, by user pk.</summary>
		private readonly Dictionary<long, List<SItemCollection>> m_ItemCollections = new Dictionary<long, List<SItemCollection>>();

		private void OnItems()
		{
			ReadTable("ItemData", (p, br) => p.LoadItemData(br));
			ReadTable("ItemMakeData", (p, br) => p.LoadItemMakeData(br));
			int[] summon = Tables.TestGetBaseItemDictionary().Values.Where(b => b.Grade == 1 && b.Type >= eItemType.eWeapon && b.Type <= eItemType.eSkillBook)
				.Select(b => (int)(uint)b.Code).OrderBy(code => code).ToArray();
			foreach (ShopRow row in ShopRows.Values)
			{
				if (row.ItemType == (int)ShopItemType.ItemGacha || row.ItemType == (int)ShopItemType.Item11Gacha)
					row.Codes = summon;
			}
			On<C2G_ITEM_PRODUCE_REQ>(PACKET.C2G_ITEM_PRODUCE_REQ, ItemProduce);
			On<C2G_PANTER_RECEIPT_REQ>(PACKET.C2G_PANTER_RECEIPT_REQ, PantherReceipt);
			// The client reads nothing of the refresh's answer (it only waits for it): the new slots show in the
			// next receipt's list.
			m_Handlers[PACKET.C2G_PANTER_REFRESH_REQ] = (session, body) =>
			{
				if (session.User != null)
					PantherSlots(Panther(session.User).Value);
				return Answers(PACKET.C2G_PANTER_REFRESH_ACK, new C2G_PANTER_REFRESH_ACK());
			};
			On<C2G_ITEM_ENCHANT_REQ>(PACKET.C2G_ITEM_ENCHANT_REQ, ItemEnchant);
			On<C2G_ITEM_ADVANCE_REQ>(PACKET.C2G_ITEM_ADVANCE_REQ, ItemAdvance);
			On<C2G_MATERIALITEM_COMBINE_REQ>(PACKET.C2G_MATERIALITEM_COMBINE_REQ, MaterialCombine);
			On<C2G_USER_ITEMINVEN_UPGRADE_REQ>(PACKET.C2G_USER_ITEMINVEN_UPGRADE_REQ, ItemInvenUpgrade);
		}

		/// <summary>
		/// The materials' exp goes to the item, each material costs the item's enchant gold; the item gains a
		/// level each time its exp reaches the row's enchant exp, up to the row's enchant limit.
		/// </summary>
		private object ItemEnchant(Session session, C2G_ITEM_ENCHANT_REQ req)
		{
			User user = session.User;
			SItemData item = user == null ? null : user.Items.Find(i => i.item_pk == req.ItemPK);
			CItemData row = item == null ? null : Tables.GetItemData((uint)item.item_code);
			List<SItemData> materials = new List<SItemData>();
			foreach (long pk in req.MaterialItemPKList)
			{
				SItemData material = user == null || pk == req.ItemPK ? null : user.Items.Find(i => i.item_pk == pk && i.equiped_soldier == 0);
				if (material != null && !materials.Contains(material) && Tables.GetItemData((uint)material.item_code) != null)
					materials.Add(material);
			}
			if (row == null || materials.Count == 0 || materials.Count != req.MaterialItemPKList.Count || item.enchant >= row.LimitEnchant)
				return new C2G_ITEM_ENCHANT_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			int gold = row.EnchantGold * materials.Count;
			if (user.Data.gold < gold)
				return new C2G_ITEM_ENCHANT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= gold;
			C2G_ITEM_ENCHANT_ACK ack = new C2G_ITEM_ENCHANT_ACK { ItemData = item };
			foreach (SItemData material in materials)
			{
				item.enchant_exp += (int)Tables.GetItemData((uint)material.item_code).MaterialExp;
				user.Items.Remove(material);
				ack.DeleteItemPKList.Add(material.item_pk);
			}
			while (row.EnchantExp > 0 && item.enchant < row.LimitEnchant && item.enchant_exp >= row.EnchantExp)
			{
				item.enchant_exp -= (int)row.EnchantExp;
				item.enchant++;
			}
			ack.ChangeMoney = user.Data.gold;
			return ack;
		}

		/// <summary>
		/// The item becomes the next grade of its kind (the lowest code of that type one grade up) for the row's
		/// stones (its upgrade code, as many as its upgrade count) and gold, as the client's promotion reads the row.
		/// </summary>
		private object ItemAdvance(Session session, C2G_ITEM_ADVANCE_REQ req)
		{
			User user = session.User;
			SItemData item = user == null ? null : user.Items.Find(i => i.item_pk == req.ItemPK);
			CItemData row = item == null ? null : Tables.GetItemData((uint)item.item_code);
			SMaterialItemData stone = user == null ? null : user.Materials.Find(m => m.item_pk == req.MaterialItemPK);
			CBaseItem next = row == null ? null : Tables.TestGetBaseItemDictionary().Values.Where(b => b.Type == row.ItemType && b.Grade == row.ItemGrade + 1).OrderBy(b => (uint)b.Code).FirstOrDefault();
			if (next == null || row.UpGradeID == 0 || stone == null || stone.item_code != (int)row.UpGradeID || stone.itemcount < row.UpGradeValue)
				return new C2G_ITEM_ADVANCE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			if (user.Data.gold < row.UpGradeGold)
				return new C2G_ITEM_ADVANCE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= row.UpGradeGold;
			TakeStack(user, stone, row.UpGradeValue);
			item.item_code = (int)(uint)next.Code;
			item.enchant = 0;
			item.enchant_exp = 0;
			return new C2G_ITEM_ADVANCE_ACK { ChangeItem = item, MaterialItemPK = stone.item_pk, MaterialItemCount = stone.itemcount, ChangeMoney = user.Data.gold };
		}

		/// <summary>Adds the count to the user's stack of the stone (a new stack when none) and gives the stack.</summary>
		private SMaterialItemData AddStones(User user, int code, int count)
		{
			SMaterialItemData stack = user.Materials.Find(m => m.item_code == code);
			if (stack == null)
				user.Materials.Add(stack = new SMaterialItemData { item_pk = ++m_NextPk, item_code = code });
			stack.itemcount += count;
			return stack;
		}

		/// <summary>A mail reward of the item kind (eMailItemType.Item): stones of its code (TypeValue), its count of them.</summary>
		private object MailStones(Session session, SMailBox mail, CMailRewardData reward)
		{
			CItemData row = Tables.GetItemData((uint)reward.TypeValue);
			if (row == null || row.ItemType < eItemType.eEquipmentstone || reward.ItemCount <= 0)
				return new C2G_MAILBOX_REWARDGET_ACK { Result = (int)ERR_CODE.NO_DATA, Mailbox_pk = mail.mail_pk };
			session.User.Mails.Remove(mail);
			return new C2G_MAILBOX_REWARDGET_ACK { Mailbox_pk = mail.mail_pk, Type = reward.Type, MaterialItemData = AddStones(session.User, reward.TypeValue, reward.ItemCount) };
		}

		/// <summary>A quest's item reward (QuestCompleteData: its code): equipment or a skill book to the bag, stones (its value) to their stack.</summary>
		private void QuestItem(User user, QuestReward reward, C2G_QUEST_COMPLETE_ACK ack)
		{
			CItemData row = Tables.GetItemData(reward.m_RewardID);
			if (row != null && row.ItemType >= eItemType.eEquipmentstone)
				ack.Reward_MaterialItemDataList.Add(AddStones(user, (int)reward.m_RewardID, System.Math.Max(reward.m_Valume, 1)));
			else if (row != null)
			{
				SItemData item = new SItemData { item_pk = ++m_NextPk, item_code = (int)reward.m_RewardID };
				user.Items.Add(item);
				ack.Reward_ItemDataList.Add(item);
			}
		}

		/// <summary>Takes the count from the user's stack; a stack used up leaves the bag.</summary>
		private static void TakeStack(User user, SMaterialItemData stone, int count)
		{
			stone.itemcount -= count;
			if (stone.itemcount == 0)
				user.Materials.Remove(stone);
		}

		/// <summary>
		/// Stones of the code asked become the row's upgrade code: the row's stone count and gold for one; the answer
		/// lists the stack used, then the stack made.
		/// </summary>
		private object MaterialCombine(Session session, C2G_MATERIALITEM_COMBINE_REQ req)
		{
			User user = session.User;
			SMaterialItemData stone = user == null ? null : user.Materials.Find(m => m.item_code == req.ItemCode);
			CItemData row = stone == null ? null : Tables.GetItemData((uint)stone.item_code);
			if (row == null || row.UpGradeID == 0 || Tables.GetItemData(row.UpGradeID) == null || stone.itemcount < row.UpGradeValue)
				return new C2G_MATERIALITEM_COMBINE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			if (user.Data.gold < row.UpGradeGold)
				return new C2G_MATERIALITEM_COMBINE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= row.UpGradeGold;
			TakeStack(user, stone, row.UpGradeValue);
			SMaterialItemData made = AddStones(user, (int)row.UpGradeID, 1);
			C2G_MATERIALITEM_COMBINE_ACK ack = new C2G_MATERIALITEM_COMBINE_ACK { ChangeMoney = user.Data.gold };
			ack.MaterialItemDataList.Add(stone);
			ack.MaterialItemDataList.Add(made);
			return ack;
		}

		private object ItemInvenUpgrade(Session session, C2G_USER_ITEMINVEN_UPGRADE_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_USER_ITEMINVEN_UPGRADE_ACK { Result = (int)ERR_CODE.NO_DATA };
			if (user.Data.cash < ItemInvenCash)
				return new C2G_USER_ITEMINVEN_UPGRADE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeCash = user.Data.cash, ChangeItemInven = user.Data.item_inven };
			user.Data.cash -= ItemInvenCash;
			user.Data.item_inven += ItemInvenStep;
			return new C2G_USER_ITEMINVEN_UPGRADE_ACK { ChangeCash = user.Data.cash, ChangeItemInven = user.Data.item_inven };
		}

		/// <summary>
		/// Makes the item of the make row's type (a skill book of the type's grade, or the highest grade of the
		/// rare equipment's kind) from the materials named: the bag's items or stone stacks of each material's
		/// type and grade, as many as the row asks, and the row's gold.
		/// </summary>
		private object ItemProduce(Session session, C2G_ITEM_PRODUCE_REQ req)
		{
			User user = session.User;
			CItemMakeData row = user == null ? null : Tables.GetItemMake((eRareItemType)req.ProduceType);
			CBaseItem made = row == null ? null : MadeItem(row.MakeType);
			List<long> pks = new List<long> { req.MaterialItemPK1, req.MaterialItemPK2, req.MaterialItemPK3, req.MaterialItemPK4 }.FindAll(pk => pk != 0);
			List<SItemData> items = new List<SItemData>();
			Dictionary<SMaterialItemData, int> stones = new Dictionary<SMaterialItemData, int>();
			bool enough = made != null && pks.Count == pks.Distinct().Count();
			eItemType[] types = row == null ? new eItemType[0] : new[] { row.MaterialType1, row.MaterialType2, row.MaterialType3, row.MaterialType4 };
			uint[] grades = row == null ? new uint[0] : new[] { row.MaterialGrade1, row.MaterialGrade2, row.MaterialGrade3, row.MaterialGrade4 };
			int[] values = row == null ? new int[0] : new[] { row.MaterialValue1, row.MaterialValue2, row.MaterialValue3, row.MaterialValue4 };
			for (int k = 0; enough && k < types.Length; k++)
			{
				if (types[k] == eItemType.eNone || values[k] <= 0)
					continue;
				if (types[k] >= eItemType.eEquipmentstone)
				{
					SMaterialItemData stack = user.Materials.Find(m => pks.Contains(m.item_pk) && IsKind(m.item_code, types[k], grades[k]) && m.itemcount >= values[k] && !stones.ContainsKey(m));
					enough = stack != null;
					if (enough)
						stones.Add(stack, values[k]);
					continue;
				}
				List<SItemData> found = user.Items.FindAll(i => pks.Contains(i.item_pk) && i.equiped_soldier == 0 && IsKind(i.item_code, types[k], grades[k]) && !items.Contains(i));
				enough = found.Count >= values[k];
				items.AddRange(found.Take(values[k]));
			}
			if (!enough || items.Count + stones.Count != pks.Count)
				return new C2G_ITEM_PRODUCE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			if (user.Data.gold < row.MakeGold)
				return new C2G_ITEM_PRODUCE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= row.MakeGold;
			SItemData item = new SItemData { item_pk = ++m_NextPk, item_code = (int)(uint)made.Code };
			user.Items.Add(item);
			C2G_ITEM_PRODUCE_ACK ack = new C2G_ITEM_PRODUCE_ACK { NewItem = item, ChangeMoney = user.Data.gold };
			foreach (SItemData used in items)
			{
				user.Items.Remove(used);
				ack.DeleteItemDataList.Add(used.item_pk);
			}
			foreach (KeyValuePair<SMaterialItemData, int> stone in stones)
			{
				TakeStack(user, stone.Key, stone.Value);
				if (ack.MaterialItemPK == 0) { ack.MaterialItemPK = stone.Key.item_pk; ack.MaterialItemCount = stone.Key.itemcount; }
				else { ack.MaterialItemPK2 = stone.Key.item_pk; ack.MaterialItemCount2 = stone.Key.itemcount; }
			}
			return ack;
		}

		private bool IsKind(int code, eItemType type, uint grade)
		{
			CItemData data = Tables.GetItemData((uint)code);
			return data != null && data.ItemType == type && data.ItemGrade == grade;
		}

		/// <summary>What a make type gives: a skill book of its grade (eSkillBook_2 on), or the best of the rare kind.</summary>
		private CBaseItem MadeItem(eRareItemType type)
		{
			eItemType kind = type >= eRareItemType.eSkillBook_2 ? eItemType.eSkillBook : (eItemType)(int)type;
			IEnumerable<CBaseItem> rows = Tables.TestGetBaseItemDictionary().Values.Where(b => b.Type == kind).OrderBy(b => (uint)b.Code);
			if (kind == eItemType.eSkillBook)
				return rows.FirstOrDefault(b => b.Grade == (uint)(type - eRareItemType.eSkillBook_2 + 2));
			return rows.OrderByDescending(b => (uint)b.Grade).FirstOrDefault();
		}

		/// <summary>The user's item collection, with each item code it now holds for the first time added.</summary>
		private List<SItemCollection> ItemCollection(User user, List<SItemCollection> added)
		{
			List<SItemCollection> list;
			if (!m_ItemCollections.TryGetValue(user.Data.user_pk, out list))
				m_ItemCollections[user.Data.user_pk] = list = new List<SItemCollection>();
			foreach (SItemData item in user.Items)
			{
				if (list.Exists(c => c.Itemcode == item.item_code))
					continue;
				SItemCollection entry = new SItemCollection { collection_pk = ++m_NextPk, Itemcode = item.item_code };
				list.Add(entry);
				if (added != null)
					added.Add(entry);
			}
			return list;
		}

		/// <summary>After a request: the item collection answer for the item codes it brought that the user never held before.</summary>
		private void AddNewItemCollection(Session session, List<KeyValuePair<PACKET, object>> answers)
		{
			if (session.User == null || answers == null)
				return;
			C2G_ITEM_COLLECTION_ACK ack = new C2G_ITEM_COLLECTION_ACK();
			ItemCollection(session.User, ack.ItemCollectionList);
			if (ack.ItemCollectionList.Count > 0)
				answers.Add(new KeyValuePair<PACKET, object>(PACKET.C2G_ITEM_COLLECTION_ACK, ack));
		}

		/// <summary>The user's Panther, laid out the first time it is asked for (due since the user was made).</summary>
		public KeyValuePair<SPanterData, List<SPanterReward>> Panther(User user)
		{
			KeyValuePair<SPanterData, List<SPanterReward>> panther;
			if (!m_Panthers.TryGetValue(user.Data.user_pk, out panther))
			{
				panther = new KeyValuePair<SPanterData, List<SPanterReward>>(new SPanterData { ReceiptTime = user.Created }, new List<SPanterReward>());
				PantherSlots(panther.Value);
				m_Panthers[user.Data.user_pk] = panther;
			}
			return panther;
		}

		private void PantherSlots(List<SPanterReward> slots)
		{
			slots.Clear();
			eItemType[] kinds = { eItemType.eWeapon, eItemType.eSkillBook, eItemType.eEquipmentstone };
			int[] types = { PantherEquip, PantherBook, PantherStone };
			for (int k = 0; k < kinds.Length; k++)
			{
				CBaseItem[] pool = Tables.TestGetBaseItemDictionary().Values.Where(b => b.Type == kinds[k] && b.Grade == 1).OrderBy(b => (uint)b.Code).ToArray();
				CBaseItem row = pool.Length == 0 ? null : pool[m_EventRandom.Next(pool.Length)];
				if (row != null)
					slots.Add(new SPanterReward { RewardType = types[k], RewardCode = (int)(uint)row.Code, RewardValue = types[k] == PantherStone ? PantherStones : 1 });
			}
		}

		/// <summary>Option 1 takes the slot before its time for PantherinstantlyHonor honor.</summary>
		private object PantherReceipt(Session session, C2G_PANTER_RECEIPT_REQ req)
		{
			User user = session.User;
			if (user == null)
				return new C2G_PANTER_RECEIPT_ACK { Result = (int)ERR_CODE.NO_DATA };
			KeyValuePair<SPanterData, List<SPanterReward>> panther = Panther(user);
			int slot = panther.Value.FindIndex(r => r.Receipt == 0);
			bool early = panther.Key.ReceiptTime > System.DateTime.Now;
			if (slot < 0 || (early && req.Option != 1))
				return new C2G_PANTER_RECEIPT_ACK { Result = (int)ERR_CODE.NO_DATA, PanterData = panther.Key };
			if (early && user.Data.honor < Define.PantherinstantlyHonor)
				return new C2G_PANTER_RECEIPT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, PanterData = panther.Key };
			if (early)
				user.Data.honor -= Define.PantherinstantlyHonor;
			SPanterReward reward = panther.Value[slot];
			reward.Receipt = 1;
			C2G_PANTER_RECEIPT_ACK ack = new C2G_PANTER_RECEIPT_ACK { GetNumber = slot };
			if (reward.RewardType == PantherStone)
				ack.MaterialItemData = AddStones(user, reward.RewardCode, reward.RewardValue);
			else
			{
				user.Items.Add(ack.ItemData = new SItemData { item_pk = ++m_NextPk, item_code = reward.RewardCode });
			}
			ack.PanterRewardList.AddRange(panther.Value.Select(r => new SPanterReward { RewardType = r.RewardType, RewardCode = r.RewardCode, RewardValue = r.RewardValue, Receipt = r.Receipt }));
			if (!panther.Value.Exists(r => r.Receipt == 0))
				PantherSlots(panther.Value);
			panther.Key.ReceiptTime = System.DateTime.Now.AddHours(PantherHours);
			ack.PanterData = panther.Key;
			ack.UpdateCash = user.Data.cash;
			ack.UpdateGold = user.Data.gold;
			ack.UpdateHonor = user.Data.honor;
			return ack;
		}
	}
}
