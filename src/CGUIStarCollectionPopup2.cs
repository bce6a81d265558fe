/*
 * Shows the star goals of one type in a scrolling popup, with a title and help text chosen for
 * Arena or Warfare. Init wires the close button and registers the scroll view with a callback that
 * fills each recycled row through CGUIStarCollectionBar. Open(object) stores the type, rebuilds
 * and sorts the list, resizes the scroll view to its count, repositions the grid and sets the
 * texts before the base open.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGUIStarCollectionPopup2 : INGUIWin
{
    private Common.eStarType MemType = Common.eStarType.Dungeon;

    private GameObject MemCloseBtn;
    private UILabel MemTitleText;
    private UIScrollView2 MemScroll;
    private UIGrid MemGrid;
    private UILabel MemHelpText;
    /// <summary>
    /// Empty until the first open; ScrollDataSetting replaces it each time.
    /// </summary>
    private List<CStarData> MemScrollList = new List<CStarData>();

    private Common.CStarDataSort_PopupSort MemSort = new Common.CStarDataSort_PopupSort();

    public CGUIStarCollectionPopup2()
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
        // Help label under the list, filled by LanguageSetting.
        MemHelpText = MemWin.transform.FindChild("Body/Label").GetComponent<UILabel>();

        MemGrid.Reposition();
        // The callback reads MemScrollList when a row is filled, so it sees the list installed by
        // a later open; the count passed here is 0, and Open supplies the real one.
        MemScroll.Init(MemScrollList.Count, delegate(UIListItem item, int index)
        {
            CGUIStarCollectionBar script = item.Target.GetComponent<CGUIStarCollectionBar>();
            script.SetData(MemScrollList[index]);
        });

        base.Init();
    }

    public override void Open(object value_)
    {
        // Throws unless the argument is a boxed star type; stored before the list and texts are
        // built from it.
        MemType = (Common.eStarType)value_;
        // Logs the type and the row count on each open.
        Debug.Log(MemType);
        ScrollDataSetting();
        Debug.Log(MemScrollList.Count);
        // Resized only after the list is rebuilt, so row indexes stay within the new list.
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
        MemScrollList = null;
        // Takes the list that the parser builds anew for the type, then sorts it for the popup; the
        // parser's own table is left as it is.
        MemScrollList = CSingleton<COtherXMLParser>.GetInst.GetStarDataList(MemType);
        MemScrollList.Sort(MemSort);
    }

    public void CloseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIStarCollectionPopup2");
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void LanguageSetting()
    {
        // Arena and Warfare each get a title and help text; any other type keeps the texts from
        // the previous open.
        if (MemType == Common.eStarType.Arena)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1489);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1489);
            MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(1491);
            MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1491);
        }
        else if(MemType == Common.eStarType.Warfare)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1490);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1490);
            MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(1492);
            MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1492);
        }
        base.LanguageSetting();
    }

    public override void Update()
    {
    }
}
