/*
 * Shows the arena record list in a popup whose rows come from a UIScrollView2 and are filled by
 * CGUIRecordBar components. Init wires the close button and sets up the scroll view once, using
 * the record count from CArenaDataManager. Each Open clears ChackRecord and reloads the list with
 * the current count. LanguageSetting resets the title and reloads the list while keeping the
 * scroll position.
 */
using System;
using UnityEngine;

public class CGUIArenaRecordPopup : INGUIWin
{
    private UILabel MemTitle;
    private GameObject MemXBtn;
    private UIScrollView2 MemScroll;
    private UIGrid MemGrid;

    public CGUIArenaRecordPopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = this.MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = this.MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = new UIEventListener.VoidDelegate(this.CloseBtn);
        MemScroll = this.MemWin.transform.FindChild("Body/FriendList/ScrollView").GetComponent<UIScrollView2>();
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();
        MemScroll.RemoveAll();
        // The callback does not pass the index to SetData, so which record a row shows is decided
        // inside CGUIRecordBar.
        MemScroll.Init(CSingleton<CArenaDataManager>.GetInst.GetRecordData().Count, delegate(UIListItem item, int index)
        {
            item.Target.GetComponent<CGUIRecordBar>().SetData();
        }
        );
        base.Init();
    }

    public override void Open()
    {
        CSingleton<CArenaDataManager>.GetInst.ChackRecord = false;
        // Reloads using the count at each opening, so the number of rows follows the record data
        // as it stands then rather than as it was at Init.
        MemScroll.ReSelectData(CSingleton<CArenaDataManager>.GetInst.GetRecordData().Count);
        base.Open();
    }

    public override void Open(object value_)
    {
        // The passed value is ignored.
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

    private void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaRecordPopup");
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(438);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(438);
        MemScroll.ReSelectDataSavePos2(CSingleton<CArenaDataManager>.GetInst.GetRecordData().Count);
    }
}
