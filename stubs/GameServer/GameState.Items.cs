// The stand-in game server's item answers (part of the stand-in game server): enchanting an item with other
// items, advancing it with equipment stones, combining stones into the next grade and a larger item inventory,
// from each user's items, stones and money by the ItemData table's rows (enchant exp and gold, upgrade code,
// stones and gold).
using System.Collections.Generic;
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

		private void OnItems()
		{
			ReadTable("ItemData", (p, br) => p.LoadItemData(br));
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

		/// <summary>The item becomes its row's upgrade code for the row's equipment stones and gold.</summary>
		private object ItemAdvance(Session session, C2G_ITEM_ADVANCE_REQ req)
		{
			User user = session.User;
			SItemData item = user == null ? null : user.Items.Find(i => i.item_pk == req.ItemPK);
			CItemData row = item == null ? null : Tables.GetItemData((uint)item.item_code);
			SMaterialItemData stone = user == null ? null : user.Materials.Find(m => m.item_pk == req.MaterialItemPK);
			CItemData stoneRow = stone == null ? null : Tables.GetItemData((uint)stone.item_code);
			if (row == null || row.UpGradeID == 0 || Tables.GetItemData(row.UpGradeID) == null || stoneRow == null || stoneRow.ItemType != eItemType.eEquipmentstone)
				return new C2G_ITEM_ADVANCE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user == null ? 0 : user.Data.gold };
			if (stone.itemcount < row.UpGradeValue)
				return new C2G_ITEM_ADVANCE_ACK { Result = (int)ERR_CODE.NO_DATA, ChangeMoney = user.Data.gold };
			if (user.Data.gold < row.UpGradeGold)
				return new C2G_ITEM_ADVANCE_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = user.Data.gold };
			user.Data.gold -= row.UpGradeGold;
			TakeStack(user, stone, row.UpGradeValue);
			item.item_code = (int)row.UpGradeID;
			item.enchant = 0;
			item.enchant_exp = 0;
			return new C2G_ITEM_ADVANCE_ACK { ChangeItem = item, MaterialItemPK = stone.item_pk, MaterialItemCount = stone.itemcount, ChangeMoney = user.Data.gold };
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
			SMaterialItemData made = user.Materials.Find(m => m.item_code == (int)row.UpGradeID);
			if (made == null)
				user.Materials.Add(made = new SMaterialItemData { item_pk = ++m_NextPk, item_code = (int)row.UpGradeID });
			made.itemcount++;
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
	}
}
