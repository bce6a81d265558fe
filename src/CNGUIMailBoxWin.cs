/*
 * Shows a mailbox window with four tabs, each holding a scrolling list of one mail type.
 * BeforeLoading holds the window back until CMailManager reports that its mail data is set, and
 * then copies the per-type lists into MemMailList. Init wires the buttons and binds each scroll
 * view to its list through a row callback; it reads the list counts, so the lists must already be
 * filled. Open resolves which tab to show, and SetTab then toggles the scroll views, restyles the
 * tabs, refreshes the count badges and picks which bulk-receive button is visible. The close
 * button resets the tab choice and tells the manager to fetch mail again.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CNGUIMailBoxWin : INGUIWin
{
    /// <summary>
    /// The values 0 to 3 index MemMailList, MemTab, MemScroll and MemGrid, in the same order in
    /// which Init binds the tab objects; eMax (4) means no tab is chosen yet.
    /// </summary>
    enum eTabState
    {
        eMoney = 0,
        eGacha,
        eKey,
        eHonor,
        eMax
    }

    /// <summary>
    /// Every entry is null until SetScrollData fills it, and slot i holds the mail whose type is
    /// i+1.
    /// </summary>
    public List<SMailData>[] MemMailList = new List<SMailData>[4];//우편리스트

    private UILabel MemTitleText; //메일함, 타이틀 텍스트
    SMailBoxTab[] MemTab = new SMailBoxTab[4]; //탭
    UIScrollView2[] MemScroll = new UIScrollView2[4];
    UIGrid[] MemGrid = new UIGrid[4];
    GameObject MemCloseBtn;//닫기버튼
    GameObject MemAllReciveBtn;//일괄수령버튼
    UILabel MemAllReciveBtnTxt;

    /// <summary>
    /// Starts as eMax, and Close puts it back to eMax, so each Open has to resolve a real tab
    /// before SetTab indexes the arrays with it.
    /// </summary>
    eTabState MemTabState = eTabState.eMax;
    
    GameObject MemGaryBtn;//일괄수령 비활성 버튼
    UILabel MemGaryBtnTxt;

    GameObject MemBlock;//블럭

    /// <summary>
    /// Returns false while the manager has no data, and sends a load request only when the
    /// manager's ask flag is not already set; once data is set, it refreshes the lists and allows
    /// loading.
    /// </summary>
    public override bool BeforeLoading()
    {
        // The mail is asked for again after the window closed; the window opens once it arrives.
        if (!CSingleton<CMailManager>.GetInst.MemSetMaillData)
        {
            if (!CSingleton<CMailManager>.GetInst.MemAskMailData)
            {
                CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
            }
            return false;
        }

        // This must run before Init, because Init reads MemMailList[k].Count and the entries are
        // still null until here.
        SetScrollData();

        return true;
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        MemAllReciveBtn = MemWin.transform.FindChild("Body/Btn_AllReceive").gameObject;
        UIEventListener.Get(MemAllReciveBtn).parameter = "allrecive";
        UIEventListener.Get(MemAllReciveBtn).onClick = BtnDelegate;
        MemAllReciveBtnTxt = MemAllReciveBtn.transform.FindChild("Label").GetComponent<UILabel>();

        MemGaryBtn = MemWin.transform.FindChild("Body/Btn_Gray").gameObject;
        MemGaryBtnTxt = MemGaryBtn.transform.FindChild("Label").GetComponent<UILabel>();

        MemTitleText = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();

        // This order fixes the index mapping: Tap_Etc is index 0 (eMoney), Tap_Gacha is 1, Tap_Key
        // is 2 and Tap_Honor is 3.
        MemTab[0].SetObj(MemWin.transform.FindChild("Tap_Etc").gameObject);
        MemTab[1].SetObj(MemWin.transform.FindChild("Tap_Gacha").gameObject);
        MemTab[2].SetObj(MemWin.transform.FindChild("Tap_Key").gameObject);
        MemTab[3].SetObj(MemWin.transform.FindChild("Tap_Honor").gameObject);

        MemBlock = MemWin.transform.FindChild("Block").gameObject;

        for (int i = 0; i < MemTab.Length; ++i)
        {
            // Produces the parameters "Tab0" to "Tab3", which must match the case strings in
            // BtnDelegate.
            UIEventListener.Get(MemTab[i].MemTabImg.gameObject).parameter = "Tab" + i;
            UIEventListener.Get(MemTab[i].MemTabImg.gameObject).onClick = BtnDelegate;
        }

        
        for (int i = 0; i < MemScroll.Length; ++i)
        {
            MemScroll[i] = MemWin.transform.FindChild("MailList/ScrollView_" + i).GetComponent<UIScrollView2>();
            MemGrid[i] = MemScroll[i].transform.FindChild("Grid").GetComponent<UIGrid>();
        }

        // Each lambda reads the MemMailList field when it runs, not when it is created, so rows
        // keep working after SetScrollData puts a new list into that slot.
        MemScroll[0].Init(MemMailList[0].Count, (UIListItem item, int index) =>
        {
            var bar = item.Target.GetComponent<CNGUIMailBoxBar>();
            bar.SetData(MemMailList[0][index]);
        });

        MemScroll[1].Init(MemMailList[1].Count, (UIListItem item, int index) =>
        {
            var bar = item.Target.GetComponent<CNGUIMailBoxBar>();
            bar.SetData(MemMailList[1][index]);
        });

        MemScroll[2].Init(MemMailList[2].Count, (UIListItem item, int index) =>
        {
            var bar = item.Target.GetComponent<CNGUIMailBoxBar>();
            bar.SetData(MemMailList[2][index]);
        });


        MemScroll[3].Init(MemMailList[3].Count, (UIListItem item, int index) =>
        {
            var bar = item.Target.GetComponent<CNGUIMailBoxBar>();
            bar.SetData(MemMailList[3][index]);
        });

        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        base.Init();
    }

    public override void Open()
    {
        // If SetMailBoxTab chose no tab, the first tab that has mail is picked here. If
        // there is no mail anywhere, eMax falls through to eMoney below.
        if(MemTabState == eTabState.eMax)
        {
            for(int i =0; i< MemMailList.Length; ++i)
            {
                if(MemMailList[i].Count > 0)
                {
                    MemTabState = (eTabState)i;
                    break;
                }
            }
        }

        if (eTabState.eMax == MemTabState)
        {
            MemTabState = eTabState.eMoney;
        }

        // Must come after the tab has been resolved, because SetTab and SetAllReciveActive index
        // MemMailList with MemTabState, and eMax (4) is past the end of the arrays.
        SetTab();

        base.Open();
    }

    /// <summary>
    /// For the chosen tab, activates its scroll view, resets it to the current mail count,
    /// repositions its grid, and draws the tab at y -326 with the basic colour and icon 1. Every
    /// other tab is hidden, drawn at y -344, greyed and set to icon 0. For example, with eKey only
    /// ScrollView_2 stays active.
    /// </summary>
    public void SetTab()
    {
        for (int i = 0; i < MemScroll.Length; ++i)
        {
            if (i == (int)MemTabState)
            {
                MemScroll[i].gameObject.SetActive(true);
                MemScroll[i].ReSelectData(MemMailList[i].Count);
                MemGrid[i].Reposition();
                MemTab[i].MemTabText.color = Common.Define.TabBasicColor;
                MemTab[i].MemTabImg.transform.localPosition = new Vector3(MemTab[i].MemTabImg.transform.localPosition.x, -326, MemTab[i].MemTabImg.transform.localPosition.z);
                MemTab[i].MemTabImg.sellectIconNum = 1;
            }
            else
            {
                MemScroll[i].gameObject.SetActive(false);
                MemTab[i].MemTabText.color = Common.Define.TabGrayColor;
                MemTab[i].MemTabImg.transform.localPosition = new Vector3(MemTab[i].MemTabImg.transform.localPosition.x, -344, MemTab[i].MemTabImg.transform.localPosition.z);
                MemTab[i].MemTabImg.sellectIconNum = 0;
            }
        }

        // Runs after the tab loop because SetAllReciveActive depends on the tab that was just
        // selected.
        SetMailCnt();
        SetAllReciveActive();
    }
    /// <summary>
    /// A tab's badge shows only when its list is non-empty, so three mails show "3"; an empty list
    /// hides the badge and leaves its old text in place.
    /// </summary>
    public void SetMailCnt()
    {
        for (int i = 0; i < MemTab.Length; ++i)
        {
            if (MemMailList[i].Count > 0)
            {
                MemTab[i].MemCntImg.gameObject.SetActive(true);
                MemTab[i].MemCntText.text = MemMailList[i].Count.ToString();
            }
            else
            {
                MemTab[i].MemCntImg.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Each call rebuilds all four slots; any slot that already holds a list is cleared before the
    /// manager's list replaces it.
    /// </summary>
    public void SetScrollData()
    {
        for (int i = 0; i < MemMailList.Length; ++i)
        {
            if (MemMailList[i] != null)
            {
                MemMailList[i].Clear();
                MemMailList[i] = null;
            }

            //1부터 eMailType이므로 i+1이들어간다
            MemMailList[i] = CSingleton<CMailManager>.GetInst.GetMailList_byType(i + 1);
        }
    }

    /// <summary>
    /// Plays the UI click sound on every click, then dispatches on the string parameter that Init
    /// attached to the clicked object.
    /// </summary>
    void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
             
        switch (data_.ToString())
        {
            case "close":
                {
                    INGUIWinMgr.GetInst.ClouseWindow("CNGUIMailBoxWin");
                    // Resets to eMax so the next Open searches for the first tab that has mail.
                    // The manager flags are cleared so mail data is requested again next time.
                    MemTabState = eTabState.eMax;
                    CSingleton<CMailManager>.GetInst.AskMailAnew();
                }
                break;

            case "help":
                break;

            case "Tab0":
            {
                MemTabState = eTabState.eMoney;
                SetTab();
            }
            break;

            case "Tab1":
            {
                MemTabState = eTabState.eGacha;
                SetTab();
            }
            break;

            case "Tab2":
            {
                MemTabState = eTabState.eKey;
                SetTab();
            }
            break;

            case "Tab3":
            {
                MemTabState = eTabState.eHonor;
                SetTab();
            }
            break;

            case "allrecive":
            {
                // Hands over the whole list of the current tab; this button is active only when
                // that list is non-empty and the tab is not gacha, and the grey button has no
                // click listener.
                CSingleton<CMailManager>.GetInst.AllRecieveMail(MemMailList[(int)MemTabState]);
            }
            break;
        }
    }
    /// <summary>
    /// After each call exactly one of the two buttons is active: the grey one for an empty list or
    /// the gacha tab, and the real one otherwise.
    /// </summary>
    void SetAllReciveActive()
    {
        //하나도 없으면 일괄수령 불가능 - 회색버튼
        //가챠는 일괄수령 불가능 - 회색버튼
        if(MemMailList[(int)MemTabState].Count <= 0)
        {
            MemAllReciveBtn.gameObject.SetActive(false);
            MemGaryBtn.gameObject.SetActive(true);
        }
        else if (eTabState.eGacha == MemTabState)
        {
            MemAllReciveBtn.gameObject.SetActive(false);
            MemGaryBtn.gameObject.SetActive(true);
        }
        else
        {
            MemGaryBtn.gameObject.SetActive(false);
            MemAllReciveBtn.gameObject.SetActive(true);
        }
    }
    
    /// <summary>
    /// Resetting to eMax makes the next Open search for a tab again, unless SetMailBoxTab is called
    /// before it; the block overlay is also hidden.
    /// </summary>
    public override void Close()
    {
        MemTabState = eTabState.eMax;
        MemBlock.SetActive(false);

        base.Close();
    }
    public override void Update()
    {
    }

    /// <summary>
    /// Values below 4 are used as the tab directly, and 4 or more set eMax, which makes Open pick
    /// the first tab that has mail.
    /// </summary>
    public void SetMailBoxTab(int tab_)
    {
        if(tab_ < ((int)eTabState.eMax))
        {
            MemTabState = (eTabState)tab_;
            return;
        }

        MemTabState = eTabState.eMax;
    }

    /// <summary>
    /// Shows or hides the Block overlay; Close always hides it.
    /// </summary>
    public void SetBlock(bool state_)
    {
        MemBlock.SetActive(state_);
    }

    /// <summary>
    /// String ids 633 to 636 label tabs 0 to 3, id 637 labels both the active and the grey
    /// bulk-receive buttons, and id 632 is the window title.
    /// </summary>
    public override void LanguageSetting()
    {
        MemTab[0]
            .MemTabText.text = CSingleton<CStringManager>.GetInst.GetString(633);
        MemTab[0]
            .MemTabText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(633);

        MemTab[1]
            .MemTabText.text = CSingleton<CStringManager>.GetInst.GetString(634);
        MemTab[1]
            .MemTabText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(634);

        MemTab[2]
            .MemTabText.text = CSingleton<CStringManager>.GetInst.GetString(635);
        MemTab[2]
            .MemTabText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(635);

        MemTab[3]
            .MemTabText.text = CSingleton<CStringManager>.GetInst.GetString(636);
        MemTab[3]
            .MemTabText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(636);

        //일괄수령
        MemAllReciveBtnTxt.text
            = CSingleton<CStringManager>.GetInst.GetString(637);
        MemAllReciveBtnTxt.fontSize
            = CSingleton<CStringManager>.GetInst.GetStringSize(637);

        //일괄수령
        MemGaryBtnTxt.text
            = CSingleton<CStringManager>.GetInst.GetString(637);
        MemGaryBtnTxt.fontSize
            = CSingleton<CStringManager>.GetInst.GetStringSize(637);

        //"우편함"
        MemTitleText.text
            = CSingleton<CStringManager>.GetInst.GetString(632);
        MemTitleText.fontSize
            = CSingleton<CStringManager>.GetInst.GetStringSize(632);
    }
}
