using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Item tab of the collection window: the collection item table (COtherXMLParser.MemCollectionItemData,
/// by tab type and star) listed in ScrollView as CGUICollectionItemBar rows, a title row per star
/// followed by rows of nine items. A press on an item shows it in the collection item popup.
/// </summary>
public class CGUICollectionItemTab : INGUIWin
{
    private const int ROW_ITEMS = 9;

    private UIScrollView2 MemScroll;
    private List<CItemCollectionBarData> MemRows = new List<CItemCollectionBarData>();
    private bool MemScrollInit;

    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemScroll = MemWin.transform.FindChild("ScrollView").GetComponent<UIScrollView2>();
        Init();
    }

    /// <summary>Builds the rows from the table again and shows them from the top.</summary>
    public void ReselectScroll()
    {
        MemRows.Clear();
        foreach (KeyValuePair<int, Dictionary<int, List<CItemCollectionData>>> tab in CSingleton<COtherXMLParser>.GetInst.MemCollectionItemData.OrderBy(pair => pair.Key))
        {
            foreach (KeyValuePair<int, List<CItemCollectionData>> star in tab.Value.OrderBy(pair => pair.Key))
            {
                MemRows.Add(new CItemCollectionBarData { MemIsTitle = true, Tab = tab.Key, MemRank = star.Key, ItemCnt = star.Value.Count });
                CItemCollectionBarData row = null;
                foreach (CItemCollectionData item in star.Value.OrderBy(data => data.index))
                {
                    if (row == null || row.MemData[ROW_ITEMS - 1] != null)
                    {
                        row = new CItemCollectionBarData { Tab = tab.Key, MemRank = star.Key };
                        MemRows.Add(row);
                    }
                    int slot = System.Array.IndexOf(row.MemData, null);
                    row.MemData[slot] = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(item.ItemCode);
                    row.MemIsGet[slot] = CSingleton<CCollectionManager>.GetInst.CheckItemCollection(item.ItemCode) != null;
                }
            }
        }
        if (!MemScrollInit)
        {
            MemScrollInit = true;
            MemScroll.Init(MemRows.Count, delegate(UIListItem item, int index)
            {
                item.Target.GetComponent<CGUICollectionItemBar>().SetData(MemRows[index], ItemClick);
            });
        }
        else
        {
            MemScroll.ReSelectData(MemRows.Count);
        }
    }

    private void ItemClick(GameObject obj_, object data_)
    {
        CBaseItem item = data_ as CBaseItem;
        if (item == null)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022u);
        (INGUIWinMgr.GetInst.MemPopupList["CGUICollectionItemPopup"] as CGUICollectionItemPopup).SetItemData(item);
        INGUIWinMgr.GetInst.OpenWindow("CGUICollectionItemPopup", null, 0);
    }
}
