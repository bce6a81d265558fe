/// <summary>
/// What the next notice popup (CPopup) shows: which layout (MemOpenType), buttons, texts, images
/// and the handlers its buttons call. CPopup reads it on every Open.
/// </summary>
public class CPopupData
{
    public bool MemDataOn;
    public Common.ePopupOpenType MemOpenType;
    public Common.ePopupBtnType MemBtnType;
    public string MemTitle = string.Empty;
    public string MemBody = string.Empty;
    public string MemOktext = string.Empty;
    public string MemCancletext = string.Empty;
    public string MemOkimg = string.Empty;
    public string MemCancleimg = string.Empty;
    public int MemImgnum;
    public int MemLevel;
    public int MemGold;
    public bool MemCloseX;
    public CAllResultData MemResultData;
    public CItem MemItemData;
    public UIEventListener.VoidDelegate MemOkdelegate;
    public UIEventListener.VoidDelegate MemCancledelegate;
    public UIEventListener.VoidDelegate MemClosedelegate;
}

/// <summary>
/// Opens the one notice popup (the window CPopup) with the texts and handlers given, and closes
/// it. Each OpenPopup form fills the popup data for one of CPopup's layouts, then opens it.
/// </summary>
public class CPopupManager : CSingleton<CPopupManager>
{
    private const string PopupWinName = "CPopup";

    private CPopupData MemPopupData = new CPopupData();

    /// <summary>
    /// True while the popup is up (CPopup sets it).
    /// </summary>
    public bool popupopen;

    public CPopupData GetPopupData()
    {
        return MemPopupData;
    }

    private CPopupData NewData(Common.ePopupOpenType openType_, Common.ePopupBtnType btnType_, string title_, string body_)
    {
        MemPopupData = new CPopupData();
        MemPopupData.MemDataOn = true;
        MemPopupData.MemOpenType = openType_;
        MemPopupData.MemBtnType = btnType_;
        MemPopupData.MemTitle = title_;
        MemPopupData.MemBody = body_;
        return MemPopupData;
    }

    private void Show()
    {
        // A popup already up is shown again with the new data.
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow(PopupWinName);
        if (win != null && win.MemOpen)
        {
            win.Open();
            return;
        }
        INGUIWinMgr.GetInst.OpenWindow(PopupWinName);
    }

    /// <summary>
    /// Text popup: title, body and up to two buttons. quest_/flare_ pick the quest layouts,
    /// closeX_ lets the X button close it.
    /// </summary>
    public void OpenPopup(Common.ePopupBtnType btnType_, string title_, string body_, string okText_ = "", string cancleText_ = "", string okImg_ = "", string cancleImg_ = "",
                          UIEventListener.VoidDelegate okDelegate_ = null, UIEventListener.VoidDelegate cancleDelegate_ = null, bool quest_ = false, bool flare_ = false, bool closeX_ = false)
    {
        Common.ePopupOpenType openType = Common.ePopupOpenType.OpenText;
        if (flare_)
        {
            openType = Common.ePopupOpenType.OpenQuestFlare;
        }
        else if (quest_)
        {
            openType = Common.ePopupOpenType.OpenQuest;
        }
        CPopupData data = NewData(openType, btnType_, title_, body_);
        data.MemOktext = okText_ ?? string.Empty;
        data.MemCancletext = cancleText_ ?? string.Empty;
        data.MemOkimg = okImg_ ?? string.Empty;
        data.MemCancleimg = cancleImg_ ?? string.Empty;
        data.MemOkdelegate = okDelegate_;
        data.MemCancledelegate = cancleDelegate_;
        data.MemCloseX = closeX_;
        Show();
    }

    /// <summary>
    /// Text popup whose X button has its own handler.
    /// </summary>
    public void OpenPopup(Common.ePopupBtnType btnType_, string title_, string body_, string okText_, string cancleText_,
                          UIEventListener.VoidDelegate okDelegate_, UIEventListener.VoidDelegate cancleDelegate_ = null, UIEventListener.VoidDelegate closeDelegate_ = null)
    {
        CPopupData data = NewData(Common.ePopupOpenType.OpenText, btnType_, title_, body_);
        data.MemOktext = okText_ ?? string.Empty;
        data.MemCancletext = cancleText_ ?? string.Empty;
        data.MemOkdelegate = okDelegate_;
        data.MemCancledelegate = cancleDelegate_;
        data.MemClosedelegate = closeDelegate_;
        Show();
    }

    /// <summary>
    /// The "everything received" popup of the mail box and access-time rewards.
    /// </summary>
    public void OpenPopup(string title_, string body_, CAllResultData resultData_, UIEventListener.VoidDelegate okDelegate_ = null)
    {
        CPopupData data = NewData(Common.ePopupOpenType.OpenAllReciveResult, Common.ePopupBtnType.Type_Ok, title_, body_);
        data.MemResultData = resultData_;
        data.MemOkdelegate = okDelegate_;
        Show();
    }

    /// <summary>
    /// Popup showing one item (sale, promotion).
    /// </summary>
    public void OpenPupup(Common.ePopupBtnType btnType_, string title_, string body_, CItem item_, UIEventListener.VoidDelegate okDelegate_)
    {
        CPopupData data = NewData(Common.ePopupOpenType.OpenItemGet, btnType_, title_, body_);
        data.MemItemData = item_;
        data.MemOkdelegate = okDelegate_;
        Show();
    }

    public void ClosePopup()
    {
        MemPopupData.MemDataOn = false;
        INGUIWinMgr.GetInst.ClouseWindow(PopupWinName);
    }
}
