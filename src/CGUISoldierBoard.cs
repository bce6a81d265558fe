/*
 * Runs the comment board for one mercenary, identified by the board number passed through SetCode.
 * Its rows come from CSoldierBoardManager and are shown through a recycled scroll view. Like,
 * report and delete each open a confirm popup and keep the target nickname in MemSelectNick until
 * the OK handler sends the server request. While the board is open it hides the collection info
 * window and the chat window, and it shows them again on Close if they are still in the open list.
 * Update filters banned words from the input and trims it to 180 characters on every frame.
 */
using UnityEngine;

public class CGUISoldierBoard : INGUIWin
{
    private UILabel MemTitleText;
    private GameObject MemCloseBtn;
    private GameObject MemHelpBtn;

    private UIScrollView3 MemScroll;
    private GameObject MemUpBtn;
    
    private GameObject MemRegistBtn;
    private UILabel MemRegistBtnText;
    private UIInput MemTextInput;
    private UILabel MemInputEmptyText;

    /// <summary>
    /// False until the scroll view has received its item callback; later refreshes only report the
    /// new count.
    /// </summary>
    private bool MemScrollInit;
    /// <summary>
    /// Nickname of the row chosen for the pending like, report or delete, read by the matching OK
    /// handler.
    /// </summary>
    private string MemSelectNick = string.Empty;

    /// <summary>
    /// Board number set through SetCode; the title lookup and every server request use it.
    /// </summary>
    private int MemCode;

    private UILabel MemScrollEmptyText;

	// 생성자
    public CGUISoldierBoard()
        : base()
	{
        
	}

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
        MemTitleText = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();

        MemUpBtn = MemWin.transform.FindChild("Body/Btn_Enter/Up").gameObject;
        MemRegistBtn = MemWin.transform.FindChild("Body/Btn_Enter/Enter_Btn").gameObject;
        MemRegistBtnText = MemWin.transform.FindChild("Body/Btn_Enter/Enter_Btn/Label").GetComponent<UILabel>();
        MemTextInput = MemWin.transform.FindChild("Body/Btn_Enter/Enter_Label/Background").GetComponent<UIInput>();
        MemInputEmptyText = MemWin.transform.FindChild("Body/Btn_Enter/Enter_Label/Label").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("Body/BoardList/Scroll").GetComponent<UIScrollView3>();
        MemScrollEmptyText = MemWin.transform.FindChild("Body/BoardList/Label").GetComponent<UILabel>();
          
        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
        UIEventListener.Get(MemRegistBtn).onClick = InsertCommentDelegate;
        UIEventListener.Get(MemUpBtn).onClick = UpDelegate;
        UIEventListener.Get(MemHelpBtn).onClick = HelpDelegate;

        base.Init();
    }

    public override void Open()
    {
        // The title is the localized name of the mercenary that owns this board number, so SetCode
        // must be called before Open.
        MemTitleText.text = CSingleton<COtherXMLParser>.GetInst.GetMercenaryDataByBoardNum(MemCode).MemName[(int)CStringManager.MemStringType];

        SetScroll();

        // Hides the collection info window only if it exists and is open, so Close can bring it
        // back.
        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUICollectionSoldierInfo")
            && INGUIWinMgr.GetInst.MemPopupList["CGUICollectionSoldierInfo"].MemOpen)
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUICollectionSoldierInfo"].HideWindow(true);
        }

        if (INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting")
            && INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"].MemOpen)
        {
            INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"].HideWindow(true);
        }

        base.Open();
    }

    public override void Close()
    {
        // Drops the cached rows, the typed text and the selected nickname, so the next board
        // starts empty.
        CSingleton<CSoldierBoardManager>.GetInst.ClearSoldierBoardData();
        MemTextInput.value = string.Empty;
        MemSelectNick = string.Empty;

        // Uses the open list rather than the window's open flag to decide what to show again,
        // restoring each window only if it is still listed as open.
        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUICollectionSoldierInfo")
            && INGUIWinMgr.GetInst.MemOpenList.Contains("CGUICollectionSoldierInfo"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUICollectionSoldierInfo"].HideWindow(false);
        }

        if (INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting")
            && INGUIWinMgr.GetInst.MemOpenList.Contains("CGUIChatting"))
        {
            INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"].HideWindow(false);
        }

        base.Close();
    }

    public override void LanguageSetting()
    {
        // Localized placeholder, button caption and empty-list caption, each with its font size.
        MemInputEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(2540);
        MemInputEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2540);

        MemRegistBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2541);
        MemRegistBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2541);

        MemScrollEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(2536);
        MemScrollEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2536);

        base.LanguageSetting();
    }

    // 데이터가 갱신됐을때 불러준다
    public void DataUpdate()
    {
        SetScroll();
    }

    // 데이터가 갱신됐을때 불러준다
    public void DataUpdateSavePos()
    {
        MemScroll.ReSelectDataSavePos(CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count);

        if (CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count == 0)
        {
            MemScrollEmptyText.gameObject.SetActive(true);
        }
        else
        {
            MemScrollEmptyText.gameObject.SetActive(false);
        }
    }

    // 스크롤 초기 셋팅
    public void SetScroll()
    {
        if (MemScrollInit == false)
        {
            // The item callback can be asked for more slots than there are rows, so it only binds
            // a row when the index is below the current count, and leaves extra slots as they are.
            MemScroll.Init(CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count, (item, index) =>
            {
                CGUISoldierBoardBar Bar = item.Target.GetComponent<CGUISoldierBoardBar>();
                if (CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count > index)
                    Bar.SetData(CSingleton<CSoldierBoardManager>.GetInst.GetBoardData()[index], ScrollLikeDelegate, ScrollReportDelegate, ScrollDeleteDelegate, ScrollMoreDelegate);
            });
            MemScrollInit = true;
        }
        else
        {
            MemScroll.ReSelectData(CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count);
        }

        // With zero rows, the empty-list caption is shown in place of the list.
        if (CSingleton<CSoldierBoardManager>.GetInst.GetBoardData().Count == 0)
        {
            MemScrollEmptyText.gameObject.SetActive(true);
        }
        else
        {
            MemScrollEmptyText.gameObject.SetActive(false);
        }

        MemScroll.ResetPosition();
    
    }

    // 오른쪽부터 다음 데이터가 있나?
    private void ScrollMoreDelegate(GameObject obj_, object data_)
    {
        // A row reports 3 when the next data is requested, and the board then asks the server for
        // more with mode 2.
        if((int)data_ == 3)
        {
            CSingleton<ServerManager>.GetInst.SendSoldierBoardData(MemCode, 2);
        }
    }

    // 추천하기
    private void ScrollLikeDelegate(GameObject obj_, object data_)
    {
        // If the report count check for that nickname comes back true, only an information popup
        // is shown. Otherwise the nickname is stored and a confirm popup with the nickname in its
        // message is opened.
        if (CSingleton<CSoldierBoardManager>.GetInst.CheckReportCnt(data_.ToString()) == true)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2545),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2019));
        }
        else
        {
            MemSelectNick = data_.ToString();
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            MemSelectNick + CSingleton<CStringManager>.GetInst.GetString(2532),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2019),
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            LikeOkDelegate);
        }
    }
    
    private void LikeOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        // Likes are sent only for other players; picking your own nickname shows a message popup
        // instead.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick != MemSelectNick)
        {
            CSingleton<ServerManager>.GetInst.SendSoldierBoardLike(MemCode, MemSelectNick);
        }
        else
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2531),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844));
        }
    }

    // 신고하기 
    private void ScrollReportDelegate(GameObject obj_, object data_)
    {
        // Uses the same report count check as liking before it asks for confirmation.
        if (CSingleton<CSoldierBoardManager>.GetInst.CheckReportCnt(data_.ToString()) == true)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2545),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2019));
        }
        else
        {
            MemSelectNick = data_.ToString();
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            MemSelectNick + CSingleton<CStringManager>.GetInst.GetString(2538),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2019),
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            ReportOkDelegate);
        }
    }

    private void ReportOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        // Reporting your own entry is dropped without a message.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick != MemSelectNick)
        {
            CSingleton<ServerManager>.GetInst.SendSoldierBoardReport(MemCode, MemSelectNick);
        }
    }

    // 삭제
    private void ScrollDeleteDelegate(GameObject obj_, object data_)
    {
        // Asks for confirmation before deleting. The request carries only the board number, so it
        // is sent only when the chosen row is the player's own.
        MemSelectNick = data_.ToString();
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2537),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1844),
                                                                            CSingleton<CStringManager>.GetInst.GetString(2019),
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            DeleteOkDelegate);
    }
    private void DeleteOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick == MemSelectNick)
        {
            CSingleton<ServerManager>.GetInst.SendSoldierBoardDelete(MemCode);
        }
    }

    // 글입력
    private void InsertCommentDelegate(GameObject obj_, object data_)
    {
        // Empty input is ignored. If the manager already holds this player's entry, a popup is
        // shown in place of sending; otherwise the text is sent and the input cleared.
        if (string.Empty != MemTextInput.value)
        {
            if (CSingleton<CSoldierBoardManager>.GetInst.CheckMyData() == true)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                                                CSingleton<CStringManager>.GetInst.GetString(1843),
                                                                                CSingleton<CStringManager>.GetInst.GetString(2542),
                                                                                CSingleton<CStringManager>.GetInst.GetString(1844));
            }
            else
            {
                CSingleton<ServerManager>.GetInst.SendSoldierBoardWriteComment(MemCode, MemTextInput.value);
                MemTextInput.value = string.Empty;
            }
        }
    }

    // 맨위로
    private void UpDelegate(GameObject obj_, object data_)
    {
        // Goes back to the top by rebuilding the list with DataUpdate.
        DataUpdate();
    }

	// 닫기
	private void CloseDelegate(GameObject obj_, object data_)
	{
        INGUIWinMgr.GetInst.ClouseWindow("CGUISoldierBoard");
	}

    private void HelpDelegate(GameObject obj_, object data_)
    {
        // Opens help for the mercenary board type, with 0 as the extra argument.
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", (int)CHelpSystemManager.eHelpType.MercenaryBoard, 0);

    }


	public override void Update()
    {
        // Runs every frame: the placeholder shows only while the input is empty, and banned words
        // are replaced as the text is typed.
        if (MemTextInput.value != string.Empty)
        {
            MemInputEmptyText.gameObject.SetActive(false);
            MemTextInput.value = CSingleton<CChatManager>.GetInst.CheckBannedWord(MemTextInput.value);

        }
        else
        {
            MemInputEmptyText.gameObject.SetActive(true);
        }

        // Keeps only the first 180 characters, so a 200-character entry loses its last 20.
        if (MemTextInput.value.Length > 180)
        {
            string MemInputText = string.Empty;
            for (int MemI = 0; MemI < 180; ++MemI)
            {
                MemInputText += MemTextInput.value[MemI];
            }
            MemTextInput.value = MemInputText;
        }
	
	}

    /// <summary>
    /// Sets the board number used by Open's title and every request; CGUICollectionSoldierInfo
    /// calls it before asking the server for board data.
    /// </summary>
    public void SetCode(int code_)
    {
        MemCode = code_;
    }
}
