/*
 * Runs the main shop window. It picks a tab that is both requested and unlocked, fills a shared
 * item list from that tab's shop data, and drives the tab-button and scroll helpers to show it.
 * BeforeLoading reads five tab unlock flags, and CheckTabType maps the requested 1-based tab onto
 * an unlocked one, closing the window when none is. TapClickState rebuilds MemShopList and
 * refreshes the scroll. A navigation mode set through SetNaviState forces tab 1 on open and
 * controls the summon scroll hint. The close button, the help handler and Close clear that mode.
 */
using UnityEngine;
using System.Collections.Generic;


public class CGUIMainShopWin : INGUIWin
{
    /// <summary>
    /// Tab strip and item scroll helpers are created in Init, so every method that reaches them
    /// must run after Init.
    /// </summary>
    CGUIShopTapBtn MemTapBtn;
    CGUIShopScroll MemScroll;
    UIButton MemCloseBtn;
    UILabel MemMyKeyText;
    /// <summary>
    /// Items for the current tab. The *ListAdd methods clear and refill it in place, and
    /// GetShopList returns this same List object, so holders of it see each refill.
    /// </summary>
    List<CMainShopData> MemShopList;
    UILabel MemVipLevel;
    UISprite MemVipLevelValue;
    UILabel MemVipLevelValueText;
    UILabel MemVipNextPoint;
    UILabel MemVipName;
    UILabel MemVipName_Shadow;
    UILabel MemNextPointText;
    UILabel MemShopName;

    /// <summary>
    /// Requested tab, 1-based: tabs 1 to 5 map to MemContentsOpenState[0] to [4]. OpenSetting
    /// overwrites it with the result of CheckTabType, which can be -1.
    /// </summary>
    private int MemTabType = 1;

    /// <summary>
    /// eNone means a plain open. Any other value makes Open start on tab 1 and decides whether the
    /// summon hint shows.
    /// </summary>
    private Common.eShopNavi MemShopNavi;

    /// <summary>
    /// Finger hint effect, instantiated only when the window opens with a summon-item navigation.
    /// It can be null, so the show/hide methods check it first.
    /// </summary>
    private GameObject MemScrollFinger;
    private GameObject MemScrollToolTip;


    /// <summary>
    /// These flags mirror which parts are shown. The open/close helpers below set each flag
    /// together with its helper call.
    /// </summary>
    public bool MemTapBtnOpenState = false;
    public bool MemPremumPopupOpenState = false;
    public bool MemScrollOpenState = false;

    /// <summary>
    /// One unlock flag per tab, where the index is the tab number minus 1. Only BeforeLoading fills
    /// them.
    /// </summary>
    public bool[] MemContentsOpenState = new bool[5];

    /// <summary>
    /// Note label that TapClickState shows only for tab 4 and hides for every other tab.
    /// </summary>
    private UILabel MemRefunnd;





    public CGUIMainShopWin()
    {
        
    }

    public override bool BeforeLoading()
    {
        // Unlock flags are taken from the content-open manager before the base loading step. They
        // keep these values until BeforeLoading runs again.
        MemContentsOpenState[0] = CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap1);
        MemContentsOpenState[1] = CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap2);
        MemContentsOpenState[2] = CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap3);
        MemContentsOpenState[3] = CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap4);
        MemContentsOpenState[4] = CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap5);

        return base.BeforeLoading();
    }

    public override void Init()
    {
        // The helpers must exist before their Init calls below. TextSetting near the end needs
        // MemShopName and MemRefunnd already found, so keep these lookups above it.
        MemTapBtn = new CGUIShopTapBtn();
        MemScroll = new CGUIShopScroll();

        MemShopList = new List<CMainShopData>();

        MemRefunnd = MemWin.transform.FindChild("Label_refunnd").GetComponent<UILabel>();
        // Starts hidden; only tab 4 shows it.
        MemRefunnd.gameObject.SetActive(false);

        MemTapBtn.Init(MemWin.transform.FindChild("ShopBG/Taps").gameObject);
        MemScroll.Init(MemWin.transform.FindChild("ShopBG/BodyScroll").gameObject);

        MemCloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").GetComponent<UIButton>();
        MemMyKeyText = MemWin.transform.FindChild("TopBar/Key/Text").GetComponent<UILabel>();

        MemShopName = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();

        

        MemScrollToolTip = MemWin.transform.FindChild("ScrollTip").gameObject;

        // The close button routes through Btn, which clears navigation and resets the scroll
        // position before closing.
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = Btn;

        TextSetting();

        base.Init();

    }

    public override void LanguageSetting()
    {
        // Reapplies the localized texts in this window and in the tab strip.
        TextSetting();
        MemTapBtn.TextSetting();
    }

    public override void HideWindow(bool State_)
    {
        // When the window is unhidden (State_ false), the key count and tab layout are refreshed.
        // The tab is taken from the summon manager's TabType, not from MemTabType.
        if (State_ == false)
        {
            Debug.Log("어이쿠 창 닫힐때 타냐?");
            MyKeyCount();
            HideWindowOpenSetting();
            VipRrenew();
        }

        // In the lobby scene this calls HideLobbyObj(false) on both hide and unhide.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
        {
            CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        }

        base.HideWindow(State_);
    }

    public override void Open()
    {
        MyKeyCount();

        // A navigation request always starts on tab 1, overriding a tab passed through
        // Open(object). CheckTabType can still move it if tab 1 is locked.
        if (MemShopNavi != Common.eShopNavi.eNone)
        {
            MemTabType = 1;
        }

        // Must run after MemTabType is final, because OpenSetting resolves the tab and stores the
        // result.
        OpenSetting();
        
        VipRrenew();
        base.Open();

        // 로비 오브제트 끄기
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
        {
            CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        }

        // The summon hint and the tutorial step apply only when tab 1 is unlocked.
        if (MemContentsOpenState[0] == true)
        {
            if (MemShopNavi == Common.eShopNavi.eSummon_Item_Nomarl || MemShopNavi == Common.eShopNavi.eSummon_Item_Cash)
            {
                // Each summon-item navigation open instantiates the finger effect, parents it to
                // the window and places it at a fixed local position. It also writes string 1367,
                // with its size, into the tooltip.
                MemScrollFinger = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-scroll_line")) as GameObject;
                MemScrollFinger.transform.parent = MemWin.transform;
                MemScrollFinger.transform.localScale = Vector3.one;
                MemScrollFinger.transform.localPosition = new Vector3(512.0f, -220.0f, 0.0f);

                MemScrollToolTip.transform.FindChild("Explain_0/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1367);
                MemScrollToolTip.transform.FindChild("Explain_0/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1367);
            }

            // Shows or hides the finger and tooltip according to MemShopNavi, so a plain open
            // hides any hint left from before.
            ActiveScrollFinger();

            // Advances the shop tutorial only while it waits at its intro step.
            if (CSingleton<CShopTutorialManager>.GetInst.TutorialState == Common.ShopTutorial.eINTRO_SHOP)
            {
                CSingleton<CShopTutorialManager>.GetInst.EndterShop();
            }
        }
    }

    // 메인 상점 탭 돌기 용 
    public void ShopTapNumber(int TapSelect_)
    {
        // Callers must pass 1..5; CheckTabType indexes MemTabType - 1, so anything above 5
        // throws.
        MemTabType = TapSelect_;
        OpenSetting();
    }

    public override void Open(object value_)
    {
        // value_ must be a boxed int, or the cast throws. Example: Open(3) sets tab 3. Open()
        // keeps it unless navigation is set, and CheckTabType falls back to the first unlocked tab
        // if tab 3 is locked.
        MemTabType = (int)value_;
        Open();
    }

    public override void Close()
    {
        // Cleared so the next plain Open neither forces tab 1 nor shows the summon hint.
        MemShopNavi = Common.eShopNavi.eNone;

        Resources.UnloadUnusedAssets();

        base.Close();

        // Leaving the shop ends the tutorial only when it has reached the buy-view-close step.
        if (CSingleton<CShopTutorialManager>.GetInst.TutorialState == Common.ShopTutorial.eINTRO_SHOP_BUY_VIEW_CLOSE)
        {
            CSingleton<CShopTutorialManager>.GetInst.ExitShop();
        }      
    }

    public override void Update()
    {
        // Forwards the per-frame tick to the scroll helper.
        MemScroll.UpDate();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    private void TextSetting()
    {
        MemShopName.text = CSingleton<CStringManager>.GetInst.GetLsmString(86);
        MemRefunnd.text = CSingleton<CStringManager>.GetInst.GetString(1628);

        MemRefunnd.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1628);
    }

    public void MyKeyCount()
    {
        // Shows the keys as current/maximum, with the maximum taken from the VIP data's eKeyMax
        // entry. For example, 12 keys with a maximum of 30 display as "12/30".
        MemMyKeyText.text = CSingleton<CPlayerManager>.GetInst.PlayerKey + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString();
    }

    void Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // 네비게이션이 켜저 있을시 네비게이션부터 끄자 //
        if (MemShopNavi != Common.eShopNavi.eNone)
        {
            MemShopNavi = Common.eShopNavi.eNone;
            // With navigation cleared, the scroll position is reset as well.
            MemScroll.ScrollPosRrenew();
        }

        // Only Btn_Close is handled, and the window manager closes the window by its registered
        // class name.
        switch (ptr_.name)
        {
            case "Btn_Close":
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMainShopWin");   
                break;
        }
    }


    public void VipRrenew()
    {
    }

    /// <summary>
    /// 상점이 오픈되었을때 탭버튼 모양 변경하는 함수 
    /// </summary>
    private void OpenSetting()
    {
        // CheckTabType either returns an unlocked tab from 1 to 5 or closes the window and returns
        // -1. A value of -1 matches no case below, so nothing is set up.
        MemTabType = CheckTabType();

        // Tabs 1 to 5 each close the premium view, open the scroll and tab strip, then load that
        // tab's data before setting the button look.
        switch (MemTabType)
        {
            case 0:
                PremumPopUpOpen();
                ScrollClose();
                TapBtnOpen();
                TapClickState(0);
                TapBtnState(0);
                break;
            case 1:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(1);
                TapBtnState(1);
                break;
            case 2:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(2);

                TapBtnState(2);
                break;
            case 3:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(3);
                TapBtnState(3);
                break;
            case 4:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(4);
                TapBtnState(4);
                break;
            case 5:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(5);
                TapBtnState(5);
                break;
        }
    }

    private void HideWindowOpenSetting()
    {
        // The tab comes from the summon manager. Value 0 only reloads tab 1's data and button
        // look, without reopening the scroll or strip. Values 1 to 5 follow OpenSetting, and any
        // other value changes nothing.
        switch (CSingleton<CGUISummonMgr>.GetInst.TabType)
        {
            case 0:
                TapClickState(1);
                TapBtnState(1);
                break;
            case 1:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(1);
                TapBtnState(1);
                break;
            case 2:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(2);

                TapBtnState(2);
                break;
            case 3:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(3);
                TapBtnState(3);
                break;
            case 4:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(4);
                TapBtnState(4);
                break;
            case 5:
                PremumPopUpClose();
                ScrollOpen();
                TapBtnOpen();
                TapClickState(5);
                TapBtnState(5);
                break;
        }
    } 

    /// <summary>
    /// 프리미엄 탭 
    /// </summary>
    public void PremumPopUpOpen()
    {
        // Closes the scroll and flags the premium view as open.
        ScrollClose();
        TapClickState(1);       
        MemPremumPopupOpenState = true;
        
    }
    /// <summary>
    /// 프리미엄 탭 클로즈 
    /// </summary>
    public void PremumPopUpClose()
    {
        MemPremumPopupOpenState = false;
    }

    /// <summary>
    /// 탭 클릭시 오픈될 스크롤 오픈 
    /// </summary>
    public void ScrollOpen()
    {
        // Flag and helper call stay paired, so MemScrollOpenState matches what the helper shows.
        MemScrollOpenState = true;
        MemScroll.Open();
    }

    /// <summary>
    /// 스크롤 닫기 
    /// </summary>
    public void ScrollClose()
    {
        MemScrollOpenState = false;
        MemScroll.Close();
    }

    /// <summary>
    /// 스크롤 갱신 시키기 
    /// </summary>
    public void ScrollRrenew()
    {
        MemScroll.ScrollRrenew();
    }

    public void ScrollPosRrenew()
    {
        MemScroll.ScrollPosRrenew();
    }

    /// <summary>
    /// 메인 상점 탭 버튼 열기 
    /// </summary>
    public void TapBtnOpen()
    {
        MemTapBtnOpenState = true;
        MemTapBtn.Open();
    }

    /// <summary>
    /// 메인 상점 탭 버튼 닫기 
    /// </summary>
    public void TapBtnClose()
    {
        MemTapBtnOpenState = false;
        MemTapBtn.Close();
    }

    /// <summary>
    /// 탭 버튼 이미지 셋팅 ( 툴에서 처리함 ) 
    /// </summary>
    /// <param name="state_"></param>
    public void TapBtnState(byte state_)
    {
        MemTapBtn.btnState(state_);
    }
    
    /// <summary>
    /// 탭 클릭시 데이터 셋팅 
    /// </summary>
    /// <param name="state_"></param>
    public void TapClickState(byte state_)
    {
        // The note label is hidden first, so only state 4 shows it.
        MemRefunnd.gameObject.SetActive(false);
        // Each state rebuilds MemShopList from a shop data group: 1 uses group 2, 2 uses 3, 3 uses
        // 4, 4 uses 5 and 5 uses 6. The scroll is refreshed afterwards for every state, including
        // ones that load nothing.
        switch (state_)
        {
            case 0:
                PremumListAdd();
                break;
            case 1:
                SummonListAdd();
                break;
            case 2:
                KeyListAdd();
                break;
            case 3:
                GoldListAdd();
                break;
            case 4:
                MemRefunnd.gameObject.SetActive(true);
                CashListAdd();
                break;
            case 5:
                HonorListAdd();
                break;
        }

        ScrollRrenew();
    }

    /// <summary>
    /// 탭 이동 관련 팝업창 메세지 지정후 
    /// </summary>
    /// <param name="type_"></param>
    public void MoneyTapMove(int type_)
    {
        // Types 1 and 2 ask for confirmation in an OK/Cancel popup whose OK callback switches to
        // the cash or gold tab. Type 3 opens the honor navigation popup, and any other value does
        // nothing.
        switch (type_)
        {
            // 다이아 이동 팝업 메세지 출력
            case 1:
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                    CSingleton<CStringManager>.GetInst.GetString(906),
                    CSingleton<CStringManager>.GetInst.GetString(907),
                (string)CSingleton<CStringManager>.GetInst.GetString(836),
                (string)CSingleton<CStringManager>.GetInst.GetString(842),
                string.Empty, string.Empty, new UIEventListener.VoidDelegate(CashTapMoveBtn), null, false, false, false);
                break;

            // 골드 이동 팝업 메세지 출력
            case 2:
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                    CSingleton<CStringManager>.GetInst.GetString(908),
                    CSingleton<CStringManager>.GetInst.GetString(909),
                (string)CSingleton<CStringManager>.GetInst.GetString(836),
                (string)CSingleton<CStringManager>.GetInst.GetString(842),
                string.Empty, string.Empty, new UIEventListener.VoidDelegate(GlodTapMoveBtn), null, false, false, false);
                break;

            // 명예 이동 창 띄우기 
            case 3:
                CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eHonor);
                break;

            case 4:
                break;
        }
    }

    private void GlodTapMoveBtn(GameObject ptr_, object obj_)
    {
        // OK handler for the gold popup: loads tab 3's data, sets its button look, then closes the
        // popup.
        FModManager.GetInstance.PlaySoundUI(6022u);
        TapClickState(3);
        TapBtnState(3);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    private void CashTapMoveBtn(GameObject ptr_, object obj_)
    {
        // Same as the gold handler but for tab 4, which also shows the note label.
        FModManager.GetInstance.PlaySoundUI(6022u);
        TapClickState(4);
        TapBtnState(4);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    // 가져가는 함수 
    public List<CMainShopData> GetShopList()
    {
        // Returns the live list, so it changes whenever a tab is clicked.
        return MemShopList;
    }

    private void PremumListAdd()
    {
        
    }

    private void SummonListAdd()
    {
        // Copies each entry of group 2 into MemShopList without touching the source list. If the
        // group has no entries, the list stays empty. The other *ListAdd methods do the same with
        // groups 3 to 6.
        MemShopList.Clear();


        List<CMainShopData> tempList = CSingleton<COtherXMLParser>.GetInst.GetShopData(2);
        
        for (int j = 0; j < tempList.Count; ++j)
        {
            CMainShopData temp = tempList[j];
            MemShopList.Add(temp);
        }
    }

    private void KeyListAdd()
    {

        MemShopList.Clear();


        List<CMainShopData> tempList = CSingleton<COtherXMLParser>.GetInst.GetShopData(3);

        for (int j = 0; j < tempList.Count; ++j)
        {
            CMainShopData temp = tempList[j];
            MemShopList.Add(temp);
        }
    }

    private void GoldListAdd()
    {
        MemShopList.Clear();


        List<CMainShopData> tempList = CSingleton<COtherXMLParser>.GetInst.GetShopData(4);

        for (int j = 0; j < tempList.Count; ++j)
        {
            CMainShopData temp = tempList[j];
            MemShopList.Add(temp);
        }
    }

    private void CashListAdd()
    {
        MemShopList.Clear();


        List<CMainShopData> tempList = CSingleton<COtherXMLParser>.GetInst.GetShopData(5);

        for (int j = 0; j < tempList.Count; ++j)
        {
            CMainShopData temp = tempList[j];
            MemShopList.Add(temp);
        }
    }

    private void HonorListAdd()
    {
        MemShopList.Clear();


        List<CMainShopData> tempList = CSingleton<COtherXMLParser>.GetInst.GetShopData(6);

        for (int j = 0; j < tempList.Count; ++j)
        {
            CMainShopData temp = tempList[j];
            MemShopList.Add(temp);
        }
    }

    void HelpDelegate(GameObject obj_, object data_)
    {
        // Opens the VIP help window before the navigation and scroll reset below.
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eVip, 0);

        //navi 비활성화 
        MemShopNavi = Common.eShopNavi.eNone;

        //스크롤 포지션 초기화 
        MemScroll.ScrollPosRrenew();
    }

    // 네이게이션 게임 오브제트 상태 변환 네이게이션 오픈시 스크롤 포지션 변동 안되게 끔 
    public void SetNaviState(Common.eShopNavi navi_)
    {
        // Only stores the mode. It takes effect on the next Open and in ActiveScrollFinger.
        MemShopNavi = navi_;
    }

    // 네이게이션 상태를 가져가서 스크롤 포지션을 바꾸게 하려고 
    public Common.eShopNavi GetShopNavi()
    {
        return MemShopNavi;
    }

    // 소환 상점 스크롤 핑거 모양 제거
    public void HidScrollFinger()
    {
        // The finger effect may never have been created. The tooltip is looked up in Init, so it
        // isn't checked.
        if (MemScrollFinger != null)
        {
            MemScrollFinger.SetActive(false);
        }

        MemScrollToolTip.SetActive(false);
    }

    // 소환 상점 스크롤 핑거 모양 오픈 
    public void ActiveScrollFinger()
    {

        // Either summon-item mode shows the hint, and every other mode hides it.
        if (MemShopNavi == Common.eShopNavi.eSummon_Item_Cash || MemShopNavi == Common.eShopNavi.eSummon_Item_Nomarl)
        {
            if (MemScrollFinger != null)
            {
                MemScrollFinger.SetActive(true);
            }

            MemScrollToolTip.SetActive(true);
        }
        else
        {
            if (MemScrollFinger != null)
            {
                MemScrollFinger.SetActive(false);
            }

            MemScrollToolTip.SetActive(false);
        }
    }

    
    // 스크롤로 이동해야 하는 튜토리얼을 위해서 스크롤 버튼의 델리게이트를 넘긴다.
    public UIEventListener.VoidDelegate GetScrollBtnDelegate()
    {
        // Passes the scroll helper's button delegate through unchanged.
        return MemScroll.GetScrollBtnDelegate();
    }

    /// <summary>
    /// Returns the requested tab if it is unlocked, otherwise the first unlocked one. For example,
    /// MemTabType 2 with flags {false,false,true,true,false} gives 3. A MemTabType of 0 or less
    /// goes straight to the search.
    /// </summary>
    public int CheckTabType()
    {

        if (MemTabType > 0 && MemContentsOpenState[MemTabType - 1] == true)
        {
            return  MemTabType;
        }
        else
        {
            for (int i = 0; i < MemContentsOpenState.Length; i++)
            {
                if (MemContentsOpenState[i] == true)
                {
                    return i + 1;
                }
            }

            // APPLE REJECT(NO CONTENTS)
            INGUIWinMgr.GetInst.ClouseWindow("CGUIMainShopWin");

            return -1;
        }
    }

}
