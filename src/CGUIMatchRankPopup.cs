/*
 * Popup listing the top-ranking entries held in CMatchData. Init binds the close button and builds
 * the scroll list, giving each row's SetData the touch handler. Open resizes the list to the
 * current entry count before showing it. Touching a row's visit button turns the row index back
 * into a ranking entry, hands it to the friend manager and requests that user's info from the
 * server by its UserPK. The popup animation is switched on when the window opens and off when it
 * is hidden or closed.
 */
using UnityEngine;
using System;

public class CGUIMatchRankPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;
    UIScrollView3 MemScroll;

    CTweenPopup MemPopupAni;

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
        MemPopupAni = MemWin.transform.FindChild("Body").GetComponent<CTweenPopup>();
        MemPopupAni.enabled = true;

        MemScroll = MemWin.transform.FindChild("Body/FriendList/Scroll").GetComponent<UIScrollView3>();

        MemScroll.RemoveAll();
        // The row count is taken when Init runs; Open calls ReSelectData so that later changes to
        // the list are shown.
        MemScroll.Init(CSingleton<CMatchData>.GetInst.MemTopRankingList.Count, 
            delegate(UIListItem item, int index)
            {
                var bar = item.Target.GetComponent<CGUIMatchRankBar>();
                
                // Every row gets the same handler; rows tell themselves apart by the index they
                // store as the button parameter.
                bar.SetData(TouchUserInfoBtn);
            }
        );
        #endregion
        base.Init();
    }

    public override void Open()
    {
        // Resizes the list to the current ranking count each time, since it may have changed since
        // Init.
        MemScroll.ReSelectData(CSingleton<CMatchData>.GetInst.MemTopRankingList.Count);
        MemPopupAni.enabled = true;        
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
        MemPopupAni.enabled = false;        
        base.HideWindow(State_);
    }
    public override void Close()
    {
        MemPopupAni.enabled = false;        
        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }
    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchRankPopup");
    }
    /// <summary>
    /// obj_ is the row index that CGUIMatchRankBar stores as the button parameter; it must still be
    /// a valid position in MemTopRankingList.
    /// </summary>
    void TouchUserInfoBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        Debug.Log((int)obj_ + "번째 터치했다!");

        // The entry is stored in the friend manager before the server request is sent.
        CSingleton<CFriendManager>.GetInst.SiegeTouchSaveData(CSingleton<CMatchData>.GetInst.MemTopRankingList[(int)obj_]);
        CSingleton<ServerManager>.GetInst.MatchRankingUserInfo(CSingleton<CMatchData>.GetInst.MemTopRankingList[(int)obj_].UserPK);
                               
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2735);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2735);
    }
}
