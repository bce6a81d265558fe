/*
 * Lists the star goals of one type in a scrolling popup, sorted with the popup sort. Init wires
 * the close button and registers the scroll view with a callback that fills each row from the
 * current list. Open(object) takes the star type, rebuilds and sorts the list, resizes the scroll
 * view and repositions the grid. It then sets the title for the Dungeon, Collection or EventDun
 * type before the base open.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGUIStarCollectionPopup : INGUIWin
{
    private Common.eStarType MemType = Common.eStarType.Dungeon;

    private GameObject MemCloseBtn;
    private UILabel MemTitleText;

    private UIScrollView2 MemScroll;
    private UIGrid MemGrid;
    /// <summary>
    /// Starts empty; ScrollDataSetting replaces it on each open.
    /// </summary>
    private List<CStarData> MemScrollList = new List<CStarData>();
    
    private Common.CStarDataSort_PopupSort MemSort = new Common.CStarDataSort_PopupSort();

    public CGUIStarCollectionPopup()
    {

    }

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;

        MemTitleText = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("Body/List/ScrollView").GetComponent<UIScrollView2>();
        MemGrid = MemWin.transform.FindChild("Body/List/ScrollView/Grid").GetComponent<UIGrid>();

        MemGrid.Reposition();
        // The row callback reads the field when a row is filled, so it follows the list
        // ScrollDataSetting installs later; the count given here is the empty list's 0, and
        // ReSelectData in Open passes the real count.
        MemScroll.Init(MemScrollList.Count, delegate(UIListItem item, int index)
        {
            CGUIStarCollectionBar script = item.Target.GetComponent<CGUIStarCollectionBar>();
            script.SetData(MemScrollList[index]);
        });

        base.Init();
    }

    public override void Open(object value_)
    {
        // The argument must be a boxed star type; it is stored first because the list and the
        // title both depend on it.
        MemType = (Common.eStarType)value_;

        ScrollDataSetting();
        // Called after the list is rebuilt so the row count matches what the callback will index.
        MemScroll.ReSelectData(MemScrollList.Count);
        MemGrid.Reposition();
        LanguageSetting();

        base.Open(value_);
    }

    public override void Close()
    {
        base.Close();
    }

    private void ScrollDataSetting()
    {
        MemScrollList.Clear();
        // Takes the list that the parser builds anew for the type, then sorts it for the popup; the
        // parser's own table is left as it is.
        MemScrollList = null;
        MemScrollList = CSingleton<COtherXMLParser>.GetInst.GetStarDataList(MemType);
        MemScrollList.Sort(MemSort);
    }

    public void CloseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIStarCollectionPopup");
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void LanguageSetting()
    {
        // Types other than these three leave the title as it was from the previous open.
        if (MemType == Common.eStarType.Dungeon)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1488);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1488);
        }
        else if(MemType == Common.eStarType.Collection)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1612);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1612);
        }
        else if (MemType == Common.eStarType.EventDun)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(2104);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2104);
        }
        base.LanguageSetting();
    }

    public override void Update()
    {
    }
}
