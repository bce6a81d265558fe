/*
 * Manages the town status bar. Init caches labels, sprites and buttons under the top, left, right
 * and bottom anchors and wires their clicks, using a UIEventListener parameter number to pick the
 * branch each shared handler takes. Open and StatusUpdate copy player currency, level, name, mail
 * state and daily reset time into the labels, but StatusUpdate does so only in the Frame_Town_0
 * scene. Update switches the guild battle button's time label and field effect by the current hour
 * and by the battle window held in CGuildBattleManager. QuestNaviChack folds several global UI and
 * tutorial flags into one yes/no answer.
 */
using System;
using UnityEngine;

public class CNGUITownStatus
{
    UIImagesIcon[] MemKeyValue = new UIImagesIcon[5];
	
	// 버프 아이콘.
   private CMainBuff MemBuffIcon;

    private GameObject MemObj;
	private GameObject MemLeftObj;
	private GameObject MemRightObj;
	private GameObject MemBottonObj;
	private GameObject MemTopObj;

    private UILabel MemKeyText;
    private UISprite MemKeyPlusBtn;
    private UILabel MemKeyTimeTxt;
    private UILabel MemKeyPlusTxt;
	
    private UILabel MemCashText;
    private UISprite MemCashPlusBtn;

    private UILabel MemGoldText;
    private UISprite MemGoldPlusBtn;
	
    private UILabel MemHonorText;
    private UILabel MemGallonText;
    private UIButton MemMailBoxBtn;
    private UISprite MemMailNew;
    private UILabel MemMailTitle;
    private UIButton MemChattingBtn;
    private UIButton MemAttendanceBtn;
    private UILabel MemAttendanceTitle;
    private UIButton MemGuildInfoBtn;
    private UILabel MemGuildInfoTitle;

    private UISprite MemExpBar;
    private UILabel MemLevel;
    private UILabel MemName;
    private UISprite MemGameSettingBtn;
	
	private UILabel MemResetTime;
	private GameObject MemResetTimeBt;
	private GameObject MemGuildChatting;
	private GameObject MemLobbyBtn;
    private UILabel MemLobbyBtnText;

    private UILabel MemGuildBattleTime; // 길드전 배틀 시간
    private GameObject MemTimeValue;    // 길드전 배틀 시간 UI
    private GameObject MemGuildBattleField; // 길드전 배틀 그림

    public void Init(GameObject obj_)
    {
        MemObj = obj_;

		// Every later lookup is relative to one of these anchors, so the paths below depend on
		// them resolving. FindChild returns null for a wrong path, and the .gameObject access then
		// throws.
		MemTopObj = MemObj.transform.FindChild("Anchor-Top/StatusWin").gameObject;
		MemLeftObj = MemObj.transform.FindChild("Anchor-TopLeft").gameObject;
		MemRightObj = MemObj.transform.FindChild("Anchor-TopRight").gameObject;
		MemBottonObj = MemObj.transform.FindChild("Anchor-BottomRight").gameObject;
		
		MemResetTime = MemTopObj.transform.FindChild("PlayerInfo/ResetTime/TimeValue").GetComponent<UILabel>();
		MemResetTimeBt = MemTopObj.transform.FindChild("PlayerInfo/ResetTime").gameObject;
		// Tapping the reset time opens the help window with the reset-time help type.
		UIEventListener.Get(MemResetTimeBt).onClick = TimeInitInfoBtnDelegate;
		MemBuffIcon = new CMainBuff();
		// The buff helper is given the BuffInfo child and is later driven through Chack in
		// StatusUpdate and Clouse in ToolTipClouse.
		MemBuffIcon.Start(MemTopObj.transform.FindChild("PlayerInfo/BuffInfo").gameObject);

		MemGoldText = MemTopObj.transform.FindChild("Gold/Text").GetComponent<UILabel>();
		MemGoldPlusBtn = MemTopObj.transform.FindChild("Gold/Plus").GetComponent<UISprite>();
		
		MemCashText = MemTopObj.transform.FindChild("Cash/Text").GetComponent<UILabel>();
		MemCashPlusBtn = MemTopObj.transform.FindChild("Cash/Plus").GetComponent<UISprite>();
		
		MemHonorText = MemTopObj.transform.FindChild("Honor/Text").GetComponent<UILabel>();
		MemGallonText = MemTopObj.transform.FindChild("Gallon/Text").GetComponent<UILabel>();
		
		MemGameSettingBtn = MemTopObj.transform.FindChild("PlayerInfo/PlayerTex").GetComponent<UISprite>();
		
		MemExpBar = MemTopObj.transform.FindChild("PlayerInfo/Exp/exp_bar").GetComponent<UISprite>();
		MemLevel = MemTopObj.transform.FindChild("PlayerInfo/player_level").GetComponent<UILabel>();
		MemName = MemTopObj.transform.FindChild("PlayerInfo/player_name").GetComponent<UILabel>();
		
		MemChattingBtn = MemTopObj.transform.FindChild("Chat").GetComponent<UIButton>();
		MemMailBoxBtn = MemTopObj.transform.FindChild("MailBox").GetComponent<UIButton>();
		MemMailNew = MemTopObj.transform.FindChild("MailBox/New").GetComponent<UISprite>();
		MemMailTitle = MemTopObj.transform.FindChild("MailBox/Label").GetComponent<UILabel>();
		
		MemAttendanceBtn = MemLeftObj.transform.FindChild("Btn_Attendancecheck").GetComponent<UIButton>();
		MemAttendanceTitle = MemLeftObj.transform.FindChild("Btn_Attendancecheck/Label").GetComponent<UILabel>();

		MemGuildInfoBtn = MemLeftObj.transform.FindChild("Btn_GuildInfo").GetComponent<UIButton>();
		MemGuildInfoTitle = MemLeftObj.transform.FindChild("Btn_GuildInfo/Label").GetComponent<UILabel>();

		MemLobbyBtn = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_LobbyEnter").gameObject;
		MemLobbyBtnText = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_LobbyEnter/Label").GetComponent<UILabel>();
        // 길드전 관련
        GameObject guildBattleOnobj;
        UILabel guildBattleLabel;

        // The guild battle button is only held in locals. Its click goes to LobbyEnterDelegate,
        // not to MenuBtnDelegate.
        guildBattleOnobj = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_BattleEnter").gameObject;
        guildBattleLabel = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_BattleEnter/Label").GetComponent<UILabel>();
        // MemTimeValue and MemGuildBattleTime both refer to the same TimeValue child. Update
        // toggles the GameObject and writes the text through the UILabel.
        MemTimeValue = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_BattleEnter/TimeValue").gameObject;
        MemGuildBattleTime = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_BattleEnter/TimeValue").GetComponent<UILabel>();
        MemGuildBattleField = MemObj.transform.FindChild("Anchor-BottomLeft/Btn_BattleEnter/jfx-ui@battlefieldgogo").gameObject;

        UIEventListener.Get(guildBattleOnobj).onClick = LobbyEnterDelegate;
        // The guild battle label is localized here once, unlike the other button labels, which
        // LanguageSetting sets.
        guildBattleLabel.text = CSingleton<CStringManager>.GetInst.GetString(2270); // 길드전 입장
        guildBattleLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2270);

        // 길드전 컨텐츠가 열려 있지 않으면 비활성화 시킨다.
        guildBattleOnobj.SetActive(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.GuildBattle));

		// The gold and cash plus buttons share PlusBtnDeleGate, and the parameter set below
		// selects the switch case. For example, gold passes 2, which opens shop tab 3.
		UIEventListener.Get(MemGoldPlusBtn.gameObject).onClick = PlusBtnDeleGate;
		UIEventListener.Get(MemCashPlusBtn.gameObject).onClick = PlusBtnDeleGate;
		
		UIEventListener.Get(MemGoldPlusBtn.gameObject).parameter = 2;
		UIEventListener.Get(MemCashPlusBtn.gameObject).parameter = 3;
		
		// Mail (2), chat (3), attendance (4), guild info (5) and lobby (6) share MenuBtnDelegate,
		// each with its own case number. Each parameter must be a boxed int because the handler
		// unboxes it with (int).
		UIEventListener.Get(MemMailBoxBtn.gameObject).parameter = 2;
		UIEventListener.Get(MemChattingBtn.gameObject).parameter = 3;
		UIEventListener.Get(MemAttendanceBtn.gameObject).parameter = 4;
		UIEventListener.Get(MemMailBoxBtn.gameObject).onClick = MenuBtnDelegate;
		UIEventListener.Get(MemChattingBtn.gameObject).onClick = MenuBtnDelegate;
		UIEventListener.Get(MemAttendanceBtn.gameObject).onClick = MenuBtnDelegate;
		
		UIEventListener.Get(MemGameSettingBtn.gameObject).onClick = GameSettingBtn;
		
		UIEventListener.Get(MemGuildInfoBtn.gameObject).parameter = 5;
		UIEventListener.Get(MemGuildInfoBtn.gameObject).onClick = MenuBtnDelegate;

		UIEventListener.Get(MemLobbyBtn).parameter = 6;
		UIEventListener.Get(MemLobbyBtn).onClick = MenuBtnDelegate;
    }

    public void Open()
    {
        StatusUpdate();
        SetExp();
        
		// StatusUpdate writes nothing outside Frame_Town_0, but this line and SetExp run in any
		// scene, so the reset time and exp bar are always refreshed on Open. The reset time is not
		// advanced here; only TimeInitText advances it.
		MemResetTime.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString( CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime );
		
    }
	
	private void GameSettingBtn(GameObject ptr_, object obj_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.OpenWindow("CGUIGameSettingWin", 1);
	}

	
   private void TimeInitInfoBtnDelegate(GameObject obj_, object data_)
    {
		FModManager.GetInstance.PlaySoundUI(6022);
  		INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eRsettime);
    }

    private void PlusBtnDeleGate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Any plus button first ends tutorial navigation through StartTutorial(Tutorial_End)
        // before the shop is touched.
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        // Each case maps its parameter to a shop tab one higher: 1 gives 2, 2 gives 3, 3 gives 4,
        // and case 4 does nothing. If "CGUIShop" is in the open list, the stored shop window
        // switches tab; otherwise the window is opened with the tab number as its argument. A
        // parameter that is not a boxed int throws on the cast.
        switch ((int)data_)
        {
            case 1:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIShop"))
                {
                    CGUIMainShopWin guiWin_ = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    guiWin_.ShopTapNumber(2);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 2);
                }
                break;
            case 2:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIShop"))
                {
                    CGUIMainShopWin guiWin_ = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    guiWin_.ShopTapNumber(3);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 3);
                }
                break;
            case 3:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIShop"))
                {
                    CGUIMainShopWin guiWin_ = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    guiWin_.ShopTapNumber(4);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 4);
                }
                break;
            case 4:
                break;
        }
    }
    // 길드전 입장 버튼
    public void LobbyEnterDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // 길드전 입장이 불가능한 시간이면 안내 팝업을 띄운다.
        if (CSingleton<CTimeManager>.GetInst.GetNowTime().Hour >= 0 && CSingleton<CTimeManager>.GetInst.GetNowTime().Hour < 1)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446), CSingleton<CStringManager>.GetInst.GetString(2617), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty,
                    string.Empty, string.Empty, null, null);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendGuildBattleInfo();
        }
    }
    public void MenuBtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Every menu button ends tutorial navigation before acting.
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        switch ((int)data_)
        {
            case 1:
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                      CSingleton<CStringManager>.GetInst.GetString(882), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty,
                      string.Empty, string.Empty, null, null);
                break;
            case 2:
                INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin");
                break;
            case 3:
                // The channel request is sent only if no channel has been chosen yet. The chat
                // window is opened right after, without waiting for a reply.
                if (!CSingleton<CChatManager>.GetInst.MemIsSelectChannel)
                {
                    CSingleton<ServerManager>.GetInst.SendChatChannel();
                }
                (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemData = 2;
                INGUIWinMgr.GetInst.OpenWindow("CGUIChatting");
                break;
            case 4:
                CSingleton<ServerManager>.GetInst.SendGuildAttendance();
                break;
            case 5:
                INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildInfoWin");
                break;
            case 6:
                // Parameter 6 leaves the town by switching to the Frame_Load scene with
                // CFrameLoad_Lobby as the scene class.
                CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(Common.eSceneID.Frame_Load);
                
                break;
        }
    }
    public void SetExpBarData(float data_)
    {
        // No clamping is done here, unlike SetExp.
        MemExpBar.fillAmount = data_;
    }
    public void SetName(string name_)
    {
        MemName.text = name_;
    }
    public void StatusUpdate()
    {
        // Everything below is skipped outside Frame_Town_0, so calls from other scenes leave the
        // labels unchanged.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
        {
			MemBuffIcon.Chack();
            // {0:N0} adds group separators and drops decimals. For example, 1234567 becomes
            // 1,234,567 under an English culture.
            MemGoldText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerGold);
            MemCashText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerCash);
            MemHonorText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerHonor);
            MemGallonText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerGallon);
            MemLevel.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level.ToString();
            MemName.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick;
            MailNewUpDate();			            
			TimeInitText();
        }
    }
	
	private void TimeInitText()
	{
		// Only one day is added per call. With the reset at yesterday 05:00 and now at today
		// 10:00, it becomes today 05:00, which is still in the past, and the next call moves it to
		// tomorrow 05:00. The advanced time is written back to the player data.
		if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
		{
			CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime.AddDays(1.0);
		}
		MemResetTime.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString( CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemOneDayInitTime );
	}
    private void SetExp()
    {
		// Worked example: if GetTotalLowPlayerExpData gives 1000, Exp is 900 and GetPlayerExpData
		// gives 200, then nowLevelExp = 100, newLevelExp = 100, and the bar fraction is 100 / 200
		// = 0.5.
		float nowLevelExp = (float)CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData( CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level ) - CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp;
		float newLevelExp = CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData( CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level ) - nowLevelExp;
		// Multiplying by 100 and then by 0.01f leaves the fraction unchanged apart from float
		// rounding.
		float newexpBar = newLevelExp / CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData( CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level ) * 100 * 0.01f;
		MemExpBar.fillAmount = newexpBar;
		// The fraction is clamped to the 0 to 1 range a fill amount uses. For example, 1.3 shows a
		// full bar and -0.2 an empty one.
		if (0 >= newexpBar)
		{
			MemExpBar.fillAmount = 0;
		}
		else if (1 < newexpBar)
		{
			MemExpBar.fillAmount = 1;
		}
    }
    public void OnDestroy()
    {

    }
    public void MailNewUpDate()
    {
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0 )
        {
            // This runs only in Frame_Town_0. The New marker is shown when the count is above zero
            // and hidden otherwise, and the null checks skip the toggle when no sprite was cached.
            int mailCount_ = CSingleton<CMailManager>.GetInst.GetMailCnt();
            if (0 < mailCount_)
            {
                if (null != MemMailNew)
                {
                    MemMailNew.gameObject.SetActive(true);
                }
            }
            else if (mailCount_ <= 0)
            {
                if (null != MemMailNew)
                {
                    MemMailNew.gameObject.SetActive(false);
                }
            }
        }
    }
	
	public void ToolTipClouse()
	{
		MemBuffIcon.Clouse();
	}
	public bool QuestNaviChack()
	{
		// The method returns true as soon as any of these holds: level above 10, a window loading
		// or open, an active tutorial, CheckTutorial reporting false, a pending event stack, or
		// hidden UI. result_ is never changed, so false means none of them applied. For example, a
		// level 5 player with nothing open, no tutorial, no event stack and visible UI gets false.
		bool result_ = false;
 
		if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level > 10)
		{
			return true;
		}
		if (INGUIWinMgr.GetInst.MemOpenLoadList.Count != 0)
		{
			return true;
		}
		if (INGUIWinMgr.GetInst.MemOpenList.Count != 0)
		{
			return true;
		}
		if (CSingleton<CTutorialManager>.GetInst.TutorialState == true)
		{
			return true;
		}

		if(CSingleton<CExitManager>.GetInst.CheckTutorial()== false)
		{
			return true;
		}
		if(CSingleton<INGUIEventStack>.GetInst.EventStackState == true)
		{
			return true;
		}
		if(CSingleton<CPlayerManager>.GetInst.UIHideState == true)
		{
			return true;
		}
		
		return result_;
	}
	
	public void LanguageSetting()
	{
		// Text and font size are taken from the same string id for each label, so the size always
		// matches the localized string.
		MemMailTitle.text = CSingleton<CStringManager>.GetInst.GetString(508);
		MemMailTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(508);

		MemAttendanceTitle.text = CSingleton<CStringManager>.GetInst.GetString(1919);
		MemAttendanceTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1919);

		MemGuildInfoTitle.text = CSingleton<CStringManager>.GetInst.GetString(1918);
		MemGuildInfoTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1918);
		
		MemLobbyBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1920);
		MemLobbyBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1920);
		
	}
    // Guild Battle
	public void Update()
	{
        // From 00:00 to 00:59 the time label shows today's 01:00 and the field effect is hidden.
        // Outside that hour the label is hidden, and the effect shows only while now is between
        // the battle start and end times, with both ends included.
        if (CSingleton<CTimeManager>.GetInst.GetNowTime().Hour >= 0 && CSingleton<CTimeManager>.GetInst.GetNowTime().Hour < 1)
        {
            MemTimeValue.SetActive(true);
            // The time is built from today's year, month and day with hour 1, so at 00:30 it is
            // 01:00 of the same day.
            MemGuildBattleTime.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(
                new System.DateTime(CSingleton<CTimeManager>.GetInst.GetNowTime().Year,
                    CSingleton<CTimeManager>.GetInst.GetNowTime().Month,
                    CSingleton<CTimeManager>.GetInst.GetNowTime().Day, 1, 0, 0));
            MemGuildBattleField.SetActive(false);
        }
        else
        {
            MemTimeValue.SetActive(false);

            if (CSingleton<CTimeManager>.GetInst.GetNowTime() >= CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleTime
                && CSingleton<CTimeManager>.GetInst.GetNowTime() <= CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime)
            {
                MemGuildBattleField.SetActive(true);
            }
            else
            {
                MemGuildBattleField.SetActive(false);
            }
        }
	}
}
