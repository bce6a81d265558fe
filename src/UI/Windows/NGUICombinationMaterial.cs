using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Material combination tab of the item upgrade window: the stones the player holds in the tab's
/// scroll (InvenBG/Inven/EquipInfo/Scrollview_Synthesis). A press picks a stone kind; its row
/// (ItemData) names the stone it combines into (UpGradeID), how many it takes (UpGradeValue) and
/// the gold (Synthesis/Button/Gold_Text). Synthesis/Button sends the combine; the answer comes
/// back through CombinationCompleteAck.
/// </summary>
public class NGUICombinationMaterial : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;
    public uint MemSelectedCode;

    private UIScrollView3 MemScroll;
    private UILabel MemGold;
    private List<CItem> MemList = new List<CItem>();
    private bool MemScrollInit;

    public override void Init()
    {
        base.Init();
        MemScroll = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview_Synthesis").GetComponent<UIScrollView3>();
        MemGold = MemWin.transform.FindChild("Synthesis/Button/Gold_Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Synthesis/Button").gameObject).onClick = CombineButton;
    }

    /// <summary>The tab shares the upgrade window's object: it shows and hides only its own part.</summary>
    public override void Open()
    {
        MemOpen = true;
        MemWin.transform.FindChild("Synthesis").gameObject.SetActive(true);
        MemScroll.gameObject.SetActive(true);
        ReFresh();
    }

    public override void Close()
    {
        MemOpen = false;
        MemWin.transform.FindChild("Synthesis").gameObject.SetActive(false);
        MemScroll.gameObject.SetActive(false);
        MemSelectedCode = 0;
    }

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    /// <summary>Lists the stones held again; a kind no longer held is no longer picked.</summary>
    public void ReFresh()
    {
        MemRefresh = false;
        MemList.Clear();
        MemList.AddRange(CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneLIst().Values.Where(stone => stone.ItemCount > 0));
        if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(MemSelectedCode) == null)
        {
            MemSelectedCode = 0;
        }
        CItemData row = CSingleton<COtherXMLParser>.GetInst.GetItemData(MemSelectedCode);
        MemGold.text = row != null ? row.UpGradeGold.ToString() : "0";
        if (!MemOpen)
        {
            return;
        }
        if (!MemScrollInit)
        {
            MemScrollInit = true;
            MemScroll.Init(MemList.Count, RowSetting);
        }
        else
        {
            MemScroll.ReSelectData(MemList.Count);
        }
    }

    private void RowSetting(UIListItem row_, int index_)
    {
        GameObject row = row_.Target;
        CItem stone = MemList[index_];
        row.GetComponent<UITexture>().sellectTextureNum = stone.BaseItem.IconNumber;
        row.transform.FindChild("Text").GetComponent<UILabel>().text = "x" + stone.ItemCount;
        row.transform.FindChild("Select").gameObject.SetActive((uint)stone.BaseItem.Code == MemSelectedCode);
        UIEventListener.Get(row).onClick = StoneBtn;
        UIEventListener.Get(row).parameter = stone;
    }

    private void StoneBtn(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        uint code = (uint)(obj_ as CItem).BaseItem.Code;
        MemSelectedCode = MemSelectedCode == code ? 0 : code;
        ReFresh();
    }

    private void CombineButton(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        CItemData row = CSingleton<COtherXMLParser>.GetInst.GetItemData(MemSelectedCode);
        if (row == null || row.UpGradeID == 0 || CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(MemSelectedCode) < row.UpGradeValue)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1062), CSingleton<CStringManager>.GetInst.GetString(1098));
            return;
        }
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold < row.UpGradeGold)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
            return;
        }
        CSingleton<ServerManager>.GetInst.SendCombinationMat((int)MemSelectedCode);
    }

    /// <summary>The stone made: the list shows the new counts and the made stone is shown.</summary>
    public void CombinationCompleteAck(long itemCode_)
    {
        MemLastItem = itemCode_;
        ReFresh();
        (INGUIWinMgr.GetInst.FindWindow("CNGUIGetItemPopup") as CNGUIGetItemPopup).SetData(5, (uint)itemCode_);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup");
    }
}
