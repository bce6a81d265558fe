/*
 * Shows the arena ranking list in a UIScrollView2. Init builds the list once, sizing it by
 * GetRankData's count and binding each row's CGUIRankBar to TouchBar. Open resizes it to the
 * current count. Tapping a row opens the shared user-info popup for that rank entry, and that
 * popup's button only closes it.
 */
using UnityEngine;

public class CGUIArenaRankPopup : INGUIWin
{
    private UILabel MemTitle;
    private UnityEngine.GameObject MemXBtn;
    private UIScrollView2 MemScroll;
    private UIGrid MemGrid;
    private UILabel MemInfoTxt;

    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {
        this.MemTitle = this.MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        
        this.MemXBtn = this.MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(this.MemXBtn).onClick = this.CloseBtn;

        this.MemScroll = this.MemWin.transform.FindChild("Body/FriendList/ScrollView").GetComponent<UIScrollView2>();
        this.MemGrid = this.MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        this.MemInfoTxt = this.MemWin.transform.FindChild("Body/Label").GetComponent<UILabel>();

        // Clears any existing items before Init builds the list, so the row callback is bound to
        // freshly created items.
        this.MemScroll.RemoveAll();
        this.MemScroll.Init(CSingleton<CArenaDataManager>.GetInst.GetRankData().Count, delegate(UIListItem item, int index)
        {
            // Each row gets only the TouchBar callback here. TouchBar casts its parameter to int
            // and uses it to index GetRankData, so the bar must pass its row index.
            CGUIRankBar infoItem = item.Target.GetComponent<CGUIRankBar>();
            infoItem.SetData(TouchBar);
        });

        base.Init();
    }
    public override void Open()
    {
        // Resizes the list to the rank data's count on every open, not just in Init.
        this.MemScroll.ReSelectData(CSingleton<CArenaDataManager>.GetInst.GetRankData().Count);
        base.Open();
    }
    public override void Open(object value_)
    {
        this.Open();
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

    private void CloseBtn(UnityEngine.GameObject ptr_, object obj_)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaRankPopup");
        FModManager.GetInstance.PlaySoundUI(6022u);
    }
    private void TouchBar(UnityEngine.GameObject ptr_, object obj_)
    {
        INGUIWinMgr.GetInst.OpenWindow("CGUIArenaUserInfoPopup",
            new CArenaPopupData(
                CSingleton<CArenaDataManager>.GetInst.GetRankData()[(int)obj_],
                PopupBtn, CSingleton<CStringManager>.GetInst.GetString(335), false));
        FModManager.GetInstance.PlaySoundUI(6022u);
        UnityEngine.Debug.Log((int)obj_ + "번 눌렀다!");
    }

    private void PopupBtn(UnityEngine.GameObject ptr_, object obj_)
    {
        // Only closes the popup. Unlike the main arena window's PopupBtn, it does not open a
        // formation window.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaUserInfoPopup");
        FModManager.GetInstance.PlaySoundUI(6022u);
    }

    public override void LanguageSetting()
    {
        // Title and info label each take their text and font size from the same string-table ID.
        this.MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(437);
        this.MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(437);

        this.MemInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(336);
        this.MemInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(336);

    }     
}
