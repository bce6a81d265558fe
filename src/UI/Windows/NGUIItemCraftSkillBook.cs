using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// Skill book craft tab of the item upgrade window: the bag's skill books in the tab's scroll
/// (InvenBG/Inven/EquipInfo/Scrollview_SkillBook). The player picks the skill books the make row
/// asks for (ItemMakeData, eSkillBook_2 on: a skill book one grade above its materials), and
/// CraftSkillBook/Button sends the make for the row's gold (CraftSkillBook/Button/Gold_Text); the
/// answer comes back through PromotionCompleteAct.
/// </summary>
public class NGUIItemCraftSkillBook : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;
    public List<long> MemMaterialPKs = new List<long>();

    private UIScrollView3 MemScroll;
    private UILabel MemGold;
    private List<CItem> MemList = new List<CItem>();
    private bool MemScrollInit;

    public override void Init()
    {
        base.Init();
        MemScroll = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview_SkillBook").GetComponent<UIScrollView3>();
        MemGold = MemWin.transform.FindChild("CraftSkillBook/Button/Gold_Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("CraftSkillBook/Button").gameObject).onClick = CraftButton;
    }

    /// <summary>The tab shares the upgrade window's object: it shows and hides only its own part.</summary>
    public override void Open()
    {
        MemOpen = true;
        MemWin.transform.FindChild("CraftSkillBook").gameObject.SetActive(true);
        MemScroll.gameObject.SetActive(true);
        ReFresh();
    }

    public override void Close()
    {
        MemOpen = false;
        MemWin.transform.FindChild("CraftSkillBook").gameObject.SetActive(false);
        MemScroll.gameObject.SetActive(false);
        MemMaterialPKs.Clear();
    }

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    /// <summary>Lists the bag's skill books again and drops picked ones that are gone.</summary>
    public void ReFresh()
    {
        MemRefresh = false;
        MemMaterialPKs.RemoveAll(pk => !CSingleton<CItemInventoryDataMgr>.GetInst.SearchItem(pk));
        MemList.Clear();
        foreach (CItem item in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Values)
        {
            if (item.BaseItem.Type == eItemType.eSkillBook)
            {
                MemList.Add(item);
            }
        }
        MemList.Sort(delegate(CItem a_, CItem b_) { return ((uint)a_.BaseItem.Grade).CompareTo((uint)b_.BaseItem.Grade); });
        CItemMakeData make = MakeData();
        MemGold.text = make != null ? make.MakeGold.ToString() : "0";
        if (!MemOpen)
        {
            return;
        }
        int count = Mathf.Max(MemList.Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount);
        if (!MemScrollInit)
        {
            MemScrollInit = true;
            MemScroll.Init(count, RowSetting);
        }
        else
        {
            MemScroll.ReSelectData(count);
        }
    }

    /// <summary>The make row for the picked skill books' grade, or null when none is picked.</summary>
    private CItemMakeData MakeData()
    {
        CItem first = MemMaterialPKs.Count > 0 ? CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemMaterialPKs[0]) : null;
        if (first == null)
        {
            return null;
        }
        return CSingleton<COtherXMLParser>.GetInst.GetItemMake(eRareItemType.eSkillBook_2 + (int)((uint)first.BaseItem.Grade - 1));
    }

    private void RowSetting(UIListItem row_, int index_)
    {
        GameObject row = row_.Target;
        CItem item = index_ < MemList.Count ? MemList[index_] : null;
        row.GetComponent<UITexture>().sellectTextureNum = item != null ? item.BaseItem.IconNumber : 1;
        row.transform.FindChild("Select").gameObject.SetActive(item != null && MemMaterialPKs.Contains(item.ItemPk));
        UIEventListener.Get(row).onClick = item != null ? ItemBtn : null;
        UIEventListener.Get(row).parameter = item;
    }

    /// <summary>A press picks or takes back a material: skill books of one grade, as many as the row asks.</summary>
    private void ItemBtn(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        CItem item = obj_ as CItem;
        FModManager.GetInstance.PlaySoundUI(6022);
        if (!MemMaterialPKs.Remove(item.ItemPk))
        {
            CItemMakeData make = MakeData();
            CItem first = MemMaterialPKs.Count > 0 ? CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemMaterialPKs[0]) : null;
            if (first != null && ((uint)first.BaseItem.Grade != (uint)item.BaseItem.Grade || (make != null && MemMaterialPKs.Count >= make.MaterialValue1)))
            {
                return;
            }
            MemMaterialPKs.Add(item.ItemPk);
        }
        ReFresh();
    }

    private void CraftButton(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        CItemMakeData make = MakeData();
        if (make == null || MemMaterialPKs.Count < make.MaterialValue1)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1062), CSingleton<CStringManager>.GetInst.GetString(1467));
            return;
        }
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold < make.MakeGold)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Glod);
            return;
        }
        long[] pks = new long[4];
        MemMaterialPKs.CopyTo(0, pks, 0, Mathf.Min(4, MemMaterialPKs.Count));
        CSingleton<ServerManager>.GetInst.SendItemProduce((byte)make.MakeType, pks[0], pks[1], pks[2], pks[3]);
    }

    /// <summary>The made skill book: the picks are used up and the made book is shown.</summary>
    public void PromotionCompleteAct(long itemCode_)
    {
        MemLastItem = itemCode_;
        MemMaterialPKs.Clear();
        ReFresh();
        CItem made = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(itemCode_);
        if (made != null)
        {
            (INGUIWinMgr.GetInst.FindWindow("CNGUIGetItemPopup") as CNGUIGetItemPopup).SetData(4, (uint)made.BaseItem.Code);
            INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup");
        }
    }
}
