/*
 * Popup listing the player's match records from CMatchData.MemRecordData. Init binds the close
 * button and builds a scroll list whose rows fill themselves through CGUIMatchRecordBar.SetData.
 * Each Open clears CMatchData.ChackRecord and resizes the list to the current record count before
 * showing the window.
 */
using UnityEngine;

public class CGUIMatchRecordPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;
    private UIScrollView2 MemScroll;
    private UIGrid MemGrid;
    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {
        #region WIN SETTING
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;

        UIEventListener.Get(MemXBtn).onClick = CloseBtn;
        MemScroll = MemWin.transform.FindChild("Body/FriendList/ScrollView").GetComponent<UIScrollView2>();
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();
        MemScroll.RemoveAll();
        // The count is taken when Init runs; Open calls ReSelectData so that records added later
        // still appear.
        MemScroll.Init(CSingleton<CMatchData>.GetInst.MemRecordData.Count,
            delegate(UIListItem item, int index)
            {
                var bar = item.Target.GetComponent<CGUIMatchRecordBar>();

                // Rows take no arguments; each bar finds its record through its own list index.
                bar.SetData();
            }
        );
        #endregion
        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(473);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(473);
    }

    public override void Open()
    {
        // The flag is cleared before the list is refreshed, each time the popup opens.
        CSingleton<CMatchData>.GetInst.ChackRecord = false;
        MemScroll.ReSelectData(CSingleton<CMatchData>.GetInst.MemRecordData.Count);
        base.Open();
    }
    public override void Open(object value_)
    {
        Open();
    }
    public override void Update()
    {

    }
    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }
    public override void Close()
    {
        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }

    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchRecordPopup");
    }

}
