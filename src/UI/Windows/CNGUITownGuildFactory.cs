using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// Guild town factory popup: the bag's equipment (Body/Scroll_Item) and skill books (Body/Scroll_SkillBook).
/// A picked equipment makes the rare item of its kind, two picked skill books the book a grade above them
/// (the ItemMakeData row of that make type: its materials and gold); Body/Btn_Make sends the make, and its
/// answer (CItemInventoryDataMgr.ItemProduceAdd) shows the made item in CNGUITownGuildFactoryPopup.
/// </summary>
public class CNGUITownGuildFactory : INGUIWin
{
    private UIScrollView3 MemItemScroll;
    private UIScrollView3 MemBookScroll;
    private List<CItem> MemItems = new List<CItem>();
    private List<CItem> MemBooks = new List<CItem>();
    private long MemItemPk;
    private long[] MemBookPk = new long[2];
    private bool MemScrollInit;

    public override void Init()
    {
        MemItemScroll = MemWin.transform.FindChild("Body/Scroll_Item").GetComponent<UIScrollView3>();
        MemBookScroll = MemWin.transform.FindChild("Body/Scroll_SkillBook").GetComponent<UIScrollView3>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = delegate { INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildFactory"); };
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Make").gameObject).onClick = MakeDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        ScrollUpdate();
    }

    /// <summary>The bag's equipment and skill books listed again, nothing picked.</summary>
    public void ScrollUpdate()
    {
        MemItemPk = 0;
        MemBookPk = new long[2];
        MemItems.Clear();
        MemBooks.Clear();
        foreach (CItem item in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Values)
        {
            if (item.BaseItem.Type == eItemType.eSkillBook)
            {
                MemBooks.Add(item);
            }
            else if (item.BaseItem.Type < eItemType.eSkillBook)
            {
                MemItems.Add(item);
            }
        }
        if (!MemScrollInit)
        {
            MemScrollInit = true;
            MemItemScroll.Init(MemItems.Count, delegate(UIListItem item_, int index_) { item_.Target.GetComponent<CNGUITownGuildFactoryItemBar>().SetData(MemItemPk, MemItems[index_], ItemDelegate); });
            MemBookScroll.Init(MemBooks.Count, delegate(UIListItem item_, int index_) { item_.Target.GetComponent<CNGUITownGuildFactorySkillBookBar>().SetData(MemBookPk[0], MemBookPk[1], MemBooks[index_], BookDelegate); });
        }
        else
        {
            MemItemScroll.ReSelectData(MemItems.Count);
            MemBookScroll.ReSelectData(MemBooks.Count);
        }
    }

    /// <summary>The make's effect, and the popup that shows the made item (its pk set by the answer).</summary>
    public void StartEffect()
    {
        MemWin.transform.FindChild("Effect").gameObject.SetActive(true);
        INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildFactoryPopup");
    }

    private void ItemDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        MemItemPk = MemItemPk == (long)data_ ? 0 : (long)data_;
        MemItemScroll.ReSelectData(MemItems.Count);
    }

    /// <summary>A book is picked into a free place of the two, or taken back.</summary>
    private void BookDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        int index = System.Array.IndexOf(MemBookPk, (long)data_);
        if (index < 0)
        {
            index = System.Array.IndexOf(MemBookPk, 0L);
        }
        if (index >= 0)
        {
            MemBookPk[index] = MemBookPk[index] == (long)data_ ? 0 : (long)data_;
        }
        MemBookScroll.ReSelectData(MemBooks.Count);
    }

    /// <summary>The picked equipment's make (its kind is the rare make type), else the two books' (a grade above theirs).</summary>
    private void MakeDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemItemPk);
        CItem book = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(MemBookPk[0]);
        if (item != null)
        {
            CSingleton<ServerManager>.GetInst.SendItemProduce((byte)item.BaseItem.Type, MemItemPk, 0, 0, 0);
        }
        else if (book != null && MemBookPk[1] != 0)
        {
            CSingleton<ServerManager>.GetInst.SendItemProduce((byte)(eRareItemType.eSkillBook_2 + (int)((uint)book.BaseItem.Grade - 1)), MemBookPk[0], MemBookPk[1], 0, 0);
        }
    }
}
