/*
 * Keeps one item key to enchant, with 0 for none, and a list of material keys, and draws the bag
 * as scroll rows with a mark on each chosen item. ReFresh rebuilds the row data from
 * CItemInventoryDataMgr but touches the scroll only while the tab is open. ItemBtn and
 * StrengthenButton do nothing while CPlayerManager reports ItemUpgradeStart.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Strengthen tab of the item upgrade window: the item picked for enchanting (SetSelected, from the
/// inventory popups' upgrade button) and the bag items the player adds as materials from the
/// tab's scroll (InvenBG/Inven/EquipInfo/Scrollview_Reinforcement). The Reinforcement/Button
/// sends the enchant; its answer comes back through StrengthenCompleteAck.
/// </summary>
public class NGUIItemStrengthen : INGUIWin
{
    public bool MemRefresh;
    public long MemSelectedPK;
    public List<long> MemMaterialPKs = new List<long>();

    private UIScrollView3 MemScroll;
    private GameObject MemTab;
    private List<CItem> MemList = new List<CItem>();
    private bool MemScrollInit;

    public override void Init()
    {
        base.Init();
        MemTab = MemWin.transform.FindChild("Reinforcement").gameObject;
        MemScroll = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview_Reinforcement").GetComponent<UIScrollView3>();
        UIEventListener.Get(MemWin.transform.FindChild("Reinforcement/Button").gameObject).onClick = StrengthenButton;
    }

    public override void Open()
    {
        MemOpen = true;
        MemTab.SetActive(true);
        MemScroll.gameObject.SetActive(true);
        ReFresh();
    }

    public override void Close()
    {
        MemOpen = false;
        MemTab.SetActive(false);
        MemScroll.gameObject.SetActive(false);
        // Closing forgets the picked item and its materials, so the next opening starts with
        // nothing picked.
        MemSelectedPK = 0;
        MemMaterialPKs.Clear();
    }

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    /// <summary>Lists the bag's items again (the enchanted one first) and drops materials that are gone.</summary>
    public void ReFresh()
    {
        MemRefresh = false;
        // Materials that SearchItem no longer finds are dropped before the rows are rebuilt.
        MemMaterialPKs.RemoveAll(pk => !CSingleton<CItemInventoryDataMgr>.GetInst.SearchItem(pk));
        MemList.Clear();
        foreach (CItem item in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Values)
        {
            if (item.ItemPk != MemSelectedPK)
            {
                MemList.Add(item);
            }
        }
        // Highest grade comes first; List.Sort is not stable, so items of equal grade have no
        // fixed order.
        MemList.Sort(delegate(CItem a_, CItem b_) { return ((uint)b_.BaseItem.Grade).CompareTo((uint)a_.BaseItem.Grade); });
        CItem selected = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemSelectedPK);
        if (selected != null)
        {
            // The item being enchanted always takes row 0 while it is still found.
            MemList.Insert(0, selected);
        }
        // Rows run to the bag's size when that is larger, which leaves empty rows: 12 items and an
        // ItemInvenCount of 40 give 40 rows, 28 of them empty.
        int count = Mathf.Max(MemList.Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount);
        // While the tab is closed only the data is rebuilt. The scroll is set up on the first open
        // and afterwards is only given the new row count.
        if (!MemOpen)
        {
            return;
        }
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

    public void SetSelected(long itemPK_)
    {
        MemSelectedPK = itemPK_;
        MemMaterialPKs.Clear();
        ReFresh();
    }

    public void StrengthenCompleteAck()
    {
        MemMaterialPKs.Clear();
        ReFresh();
    }

    private void RowSetting(UIListItem row_, int index_)
    {
        GameObject row = row_.Target;
        // Indexes past the list are empty slots, with texture 1, no mark and no click handler.
        CItem item = index_ < MemList.Count ? MemList[index_] : null;
        row.GetComponent<UITexture>().sellectTextureNum = item != null ? item.BaseItem.IconNumber : 1;
        row.transform.FindChild("Select").gameObject.SetActive(item != null && (item.ItemPk == MemSelectedPK || MemMaterialPKs.Contains(item.ItemPk)));
        UIEventListener.Get(row).onClick = item != null ? ItemBtn : null;
        UIEventListener.Get(row).parameter = item;
    }

    /// <summary>The first press picks the item to enchant; later presses add or take back a material.</summary>
    private void ItemBtn(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        CItem item = obj_ as CItem;
        FModManager.GetInstance.PlaySoundUI(6022);
        // Pressing the chosen item again clears it, and SetSelected also drops every material.
        if (item.ItemPk == MemSelectedPK)
        {
            SetSelected(0);
            return;
        }
        if (MemSelectedPK == 0)
        {
            SetSelected(item.ItemPk);
            return;
        }
        // Remove returns false when the key was not a material, so that press adds it; a second
        // press takes it out.
        if (!MemMaterialPKs.Remove(item.ItemPk))
        {
            MemMaterialPKs.Add(item.ItemPk);
        }
        // Redraws the marks but keeps the scroll where the player left it.
        MemScroll.ReSelectDataSavePos(Mathf.Max(MemList.Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount));
    }

    private void StrengthenButton(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        if (MemSelectedPK == 0 || MemMaterialPKs.Count == 0)
        {
            return;
        }
        // A copy of the materials is sent, so clearing MemMaterialPKs later does not change the
        // list already handed over.
        CSingleton<ServerManager>.GetInst.SendItemEnchant(MemSelectedPK, new List<long>(MemMaterialPKs));
    }
}
