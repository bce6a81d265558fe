using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Equipment part of the inventory window: the scroll of the items in the bag (the window's
/// MemItemDataList, optionally of one type) and the bag's item count. A press on an item opens its
/// popup, or picks it for the upgrade / promotion panel that is open.
/// </summary>
public class CGUIEquipInfo : INGUIWin
{
    private UIScrollView3 MemScroll;
    private UILabel MemCountText;
    /// <summary>The items the scroll shows, in the window's order.</summary>
    private List<CItem> MemShowList = new List<CItem>();
    /// <summary>The one type shown after an empty equip slot was pressed; null shows every item.</summary>
    private Common.eItemType? MemType;
    private bool MemScrollInit;

    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemScroll = MemWin.transform.FindChild("Scrollview").GetComponent<UIScrollView3>();
        MemCountText = MemWin.transform.FindChild("Count/Text").GetComponent<UILabel>();
        Init();
    }

    /// <summary>
    /// The inventory's item order: higher grade first, then higher level.
    /// </summary>
    public int MemItemSort(CItem a_, CItem b_)
    {
        int grade = ((uint)b_.BaseItem.Grade).CompareTo((uint)a_.BaseItem.Grade);
        return grade != 0 ? grade : ((byte)b_.Level).CompareTo((byte)a_.Level);
    }

    public void TextSetting()
    {
        LanguageSetting();
    }

    public override void Open()
    {
        MemType = null;
        base.Open();
        ScrolRrenew();
        ItemCountRrenew();
    }

    /// <summary>Opened for one equip part: only items of that type are listed.</summary>
    public override void Open(object value_)
    {
        Open();
        if (value_ is Common.eItemType)
        {
            MemType = (Common.eItemType)value_;
            ScrolRrenew();
        }
        MemData = value_;
    }

    /// <summary>
    /// Lists the window's items again (empty rows up to the bag size) at the same scroll position;
    /// while the part is hidden the scroll waits for Open.
    /// </summary>
    public void ScrolRrenew()
    {
        CGUIMainInventoryWin win = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin();
        MemShowList.Clear();
        foreach (CItem item in win.MemItemDataList)
        {
            if (MemType == null || item.BaseItem.Type == MemType.Value)
            {
                MemShowList.Add(item);
            }
        }
        int count = Mathf.Max(MemShowList.Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount);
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
            MemScroll.ReSelectDataSavePos(count);
        }
    }

    /// <summary>Items in the bag against the bag's size, e.g. "12/30".</summary>
    public void ItemCountRrenew()
    {
        MemCountText.text = CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + "/" + CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount;
    }

    private void RowSetting(UIListItem row_, int index_)
    {
        GameObject row = row_.Target;
        UITexture icon = row.GetComponent<UITexture>();
        UILabel level = row.transform.FindChild("Text").GetComponent<UILabel>();
        GameObject newMark = row.transform.FindChild("New").gameObject;
        GameObject select = row.transform.FindChild("Select").gameObject;
        if (index_ >= MemShowList.Count)
        {
            icon.sellectTextureNum = 1;
            level.text = string.Empty;
            newMark.SetActive(false);
            select.SetActive(false);
            UIEventListener.Get(row).onClick = null;
            UIEventListener.Get(row).parameter = null;
            return;
        }
        CItem item = MemShowList[index_];
        CGUIMainInventoryWin win = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin();
        icon.sellectTextureNum = item.BaseItem.IconNumber;
        win.SoltLevelText(level, (byte)item.Level);
        newMark.SetActive(item.NewItem);
        select.SetActive(win.SearchUpGradeData(item) || (win.ItemData != null && win.ItemData.ItemPk == item.ItemPk));
        UIEventListener.Get(row).onClick = ItemBtn;
        UIEventListener.Get(row).parameter = item;
    }

    private void ItemBtn(GameObject ptr_, object obj_)
    {
        CItem item = obj_ as CItem;
        if (item == null)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        CGUIMainInventoryWin win = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin();
        if (win.MemItemUpGradeOpen)
        {
            // The upgrade panel takes the item as a material, a second press puts it back.
            if (win.ItemData != null && win.ItemData.ItemPk == item.ItemPk)
            {
                return;
            }
            win.AddUpGradeData(item);
            win.ItemUpGradeWin_UIRenew();
        }
        else if (win.MemItemPromotionOpen)
        {
            win.ItemData = item;
            win.ItemPromotionEquipItem_UIRenew(item);
        }
        else
        {
            win.TopPopupClose();
            win.ItemData = item;
            win.BottomPopupOpen(item);
            win.CharEquipPartPosition();
        }
        ScrolRrenew();
    }
}
