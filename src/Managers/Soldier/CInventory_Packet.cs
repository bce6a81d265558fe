using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

/// <summary>
/// Applies the soldier growth answers (enchant, evolution, awakening, transcendence, combine) to
/// the player's soldiers: the result scene of the upgrade window is staged from the soldiers
/// still selected, the material soldiers and the items they wore are removed, the grown soldier
/// takes the server's values, and the result popup and effect are started.
/// </summary>
public class CInventory_Packet : CSingleton<CInventory_Packet>
{
	/// <summary>Result flag the upgrade window plays its success sound for.</summary>
	private const int RESULT_SUCCESS = 1;

	public void ReceiveEnchant(C2G_SOLDIER_ENCHANT_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, ack_.DeleteSoldierDataList);
	}

	public void ReceiveEvolution(C2G_SOLDIER_EVOLUTION_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, null);
	}

	public void ReceiveWakeup(C2G_SOLDIER_WAKEUP_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, ack_.SendDeleteSoldierDataList);
	}

	public void ReceiveTranscend(C2G_SOLDIER_TRANSCEND_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, ack_.DeleteSoldierDataList);
	}

	public void ReceiveTranscend2(C2G_SOLDIER_TRANSCEND_TYPE2_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, ack_.DeleteSoldierDataList);
	}

	public void ReceiveCombine(C2G_SOLDIER_COMBINE_ACK ack_)
	{
		ApplyResult(ack_.SoldierData, ack_.DeleteSoldierDataList);
	}

	/// <summary>
	/// The enchant tutorial runs without the server: the soldier the tutorial picked gains one
	/// enchant (up to its limit) and the material soldier is used up.
	/// </summary>
	public void Tutorial_ReceiveEnchant()
	{
		CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CGUITutorialMgr>.GetInst.SoldierUpGradePk);
		if (soldier == null)
		{
			return;
		}

		CGUISoldierUpgrade win = GetUpgradeWin();
		if (win != null)
		{
			win.ViewClear();
		}

		CSingleton<CSoldierDataManager>.GetInst.Delete(CSingleton<CGUITutorialMgr>.GetInst.SoldierUpGradeMaterialPk);
		if (soldier.MemEnchant < soldier.MemMercenaryBase.MemEnchantMax)
		{
			soldier.MemEnchant++;
		}
		ShowResult(win, soldier, 0);
	}

	/// <summary>
	/// The evolution and combine tutorials run without the server either: the result scene of the
	/// soldiers still chosen is staged, the tutorial's soldier pk_ shown growing into the soldier its
	/// row leads to.
	/// </summary>
	public void Tutorial_ReceiveGrowth(long pk_)
	{
		CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pk_);
		CGUISoldierUpgrade win = GetUpgradeWin();
		if (soldier == null || win == null)
		{
			return;
		}
		win.ViewClear();
		ShowResult(win, soldier, soldier.MemMercenaryBase.MemNextCode);
	}

	private void ApplyResult(SSoldierData data_, List<SDeleteSoldierData> deleteList_)
	{
		CGUISoldierUpgrade win = GetUpgradeWin();
		// The result scene reads the selected soldiers, so it is staged before the materials go.
		if (win != null)
		{
			win.ViewClear();
		}

		if (deleteList_ != null)
		{
			foreach (SDeleteSoldierData del in deleteList_)
			{
				foreach (long itemPk in del.DeleteEquipItemPK)
				{
					CSingleton<CItemInventoryDataMgr>.GetInst.DeleteEquipItem(del.DeleteSoldierPK, itemPk);
				}
				CSingleton<CSoldierDataManager>.GetInst.Delete(del.DeleteSoldierPK);
			}
		}

		if (data_ == null)
		{
			if (win != null)
			{
				win.SetBluckPanel(false);
				win.SetUpdateScroll();
			}
			return;
		}

		CSoldierDataBase before = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(data_.soldier_pk);
		CSoldierDataBase after = CSingleton<CSoldierDataManager>.GetInst.ServerSoldierDataPasing(data_, false);
		if (before != null)
		{
			// What the answer does not carry stays as it was.
			after.MemEquipSkillBook = before.MemEquipSkillBook;
			after.MemBonusenchant = before.MemBonusenchant;
			after.MemUseTime = before.MemUseTime;
		}
		CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(data_.soldier_pk, after);
		// A soldier that became another one (evolution, awakening, combine) shows its new self.
		uint newCode = (before == null || after.MemMercenaryBase == null || before.MemMercenaryBase.MemCode != after.MemMercenaryBase.MemCode)
			? (uint)data_.soldier_code : 0u;
		ShowResult(win, after, newCode);
	}

	private void ShowResult(CGUISoldierUpgrade win_, CSoldierDataBase result_, uint newCode_)
	{
		if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
		{
			(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetResultData(result_, RESULT_SUCCESS);
		}
		if (win_ != null)
		{
			win_.StartEffect((int)newCode_, RESULT_SUCCESS);
		}
	}

	private static CGUISoldierUpgrade GetUpgradeWin()
	{
		INGUIWin win;
		if (INGUIWinMgr.GetInst.MemWinList.TryGetValue("CGUISoldierUpgrade", out win))
		{
			return win as CGUISoldierUpgrade;
		}
		return null;
	}
}
