/// <summary>
/// Runs the arena lobby window. Init finds each NGUI widget under the window by path and wires its
/// click handler. Open fills in the player's rank, the defence formation icons and up to three
/// opponents from singleton managers. Update refreshes the challenge counter every frame and shows
/// either the re-search button or the count-reset button. Most buttons go through ButtonDelegate,
/// keyed by a string parameter; opponent icons go through MatchIconDelegate, keyed by slot index,
/// which stores the slot in CArenaDataManager before PopupBtn opens the attack formation window.
/// MatchUserDataSetting sets MemMaxUser, and Open reads it afterwards to place quest navigation.
/// </summary>
public class CGUIArenaMain : INGUIWin
{
	private UnityEngine.GameObject MemXBtn;
	private UILabel MemTitleTxt;
	/// <summary>
	/// These three nine-element arrays are parallel. Index i is the child "Char"+i, and
	/// PlayerFormationIconSetting fills it from entry i of MemFormation_Normal[2].
	/// </summary>
	private UITexture[] MemUserSoldierIcon = new UITexture[9];
	private UILabel[] MemUserSoldierLevel = new UILabel[9];
	private UILabel[] MemUserSoldierEnchant = new UILabel[9];
	private UILabel MemMyRankInfoTxt;
	private UILabel MemMyRank;
	private UnityEngine.GameObject MemRankSystemInfoBtn;
	private UILabel MemMyFormationInfoTxt;
	private UILabel MemFormation;
	private UnityEngine.GameObject MemRankBtn;
	private UILabel MemRankBtnTxt;
	private UnityEngine.GameObject MemBattleRecordBtn;
	private UILabel MemBattleRecordBtnTxt;
	private UnityEngine.GameObject MemFormationSettingBtn;
	private UILabel MemFormationSettingBtnTxt;
	private UILabel MemArenaMatchTitle;
	private UILabel MemArenaMatchInfo;
	private UILabel MemArenaMatchCount;
	/// <summary>
	/// These five arrays hold the three opponent slots. Init sizes its loop by MemMatchName.Length,
	/// but MatchUserDataSetting loops to a literal 3, so all of them must stay at length 3.
	/// </summary>
	private UnityEngine.GameObject[] MemMatchUserSet = new UnityEngine.GameObject[3];
	private UILabel[] MemMatchName = new UILabel[3];
	private UILabel[] MemMatchRank = new UILabel[3];
	private UITexture[] MemMatchCharIcon = new UITexture[3];
	private UILabel[] MemMatchCharLevel = new UILabel[3];
	private UILabel[] MemMatchCharEnchant = new UILabel[3];
	private UnityEngine.GameObject MemReSerchBt;
	private UILabel MemReSerchBtTxt;
	private UnityEngine.GameObject MemCountInitBt;
	private UILabel MemCountInitBtTxt;
	private UnityEngine.GameObject MemChackNewPanel;
	private UnityEngine.GameObject MemTutorialEft;
	private CGUIStarCollection MemStarCollection;
	/// <summary>
	/// Copied from player data only in Open. HideWindow's refresh therefore shows the rank as it
	/// was when the window was last opened.
	/// </summary>
	private int MyRankNumber = 0;
	/// <summary>
	/// Counts the non-null match entries found by the last MatchUserDataSetting, and is 0 when
	/// there are none. Open indexes MemMatchCharIcon with it minus one: with three entries that is
	/// slot 2.
	/// </summary>
	private int MemMaxUser = 0;
	private static System.Collections.Generic.Dictionary<string, int> ads;
	public override bool BeforeLoading()
	{
		return true;
	}
	public override void Init()
	{
		this.MemStarCollection = new CGUIStarCollection();
		// The star collection is built first and bound to the arena star type. Open, HideWindow
		// and StarDataUpdate refresh it later.
		MemStarCollection.Init(this.MemWin.transform.FindChild("RightBG/StarCollection").gameObject, Common.eStarType.Arena);
		this.MemXBtn = this.MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		UIEventListener.Get(this.MemXBtn).onClick = ButtonDelegate;
		// ButtonDelegate switches on this string, so each parameter here must match a case label
		// exactly, spelling included.
		UIEventListener.Get(this.MemXBtn).parameter = "ClouseButton";
		this.MemTitleTxt = this.MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		this.MemMyRankInfoTxt = this.MemWin.transform.FindChild("LeftBG/Rank/Text").GetComponent<UILabel>();
		this.MemMyRank = this.MemWin.transform.FindChild("LeftBG/Rank/Rank_Text").GetComponent<UILabel>();
		this.MemRankSystemInfoBtn = this.MemWin.transform.FindChild("LeftBG/Rank/Button").gameObject;
		UIEventListener.Get(this.MemRankSystemInfoBtn).onClick = this.ButtonDelegate;
		UIEventListener.Get(this.MemRankSystemInfoBtn).parameter = "SystemInfoPopup";
		this.MemMyFormationInfoTxt = this.MemWin.transform.FindChild("LeftBG/Char_Formation/Text").GetComponent<UILabel>();
		this.MemFormation = this.MemWin.transform.FindChild("LeftBG/Char_Formation/Formation_Text").GetComponent<UILabel>();
		// Each lookup assumes the child exists. FindChild returns null for a missing path, and the
		// following GetComponent or gameObject access then throws.
		for (int i = 0; i < MemUserSoldierIcon.Length; i++)
		{
			this.MemUserSoldierIcon[i] = this.MemWin.transform.FindChild("LeftBG/Char_Formation/Char" + i).GetComponent<UITexture>();
			this.MemUserSoldierLevel[i] = this.MemUserSoldierIcon[i].transform.FindChild("Level_Text").GetComponent<UILabel>();
			this.MemUserSoldierEnchant[i] = this.MemUserSoldierIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			UIEventListener.Get(MemUserSoldierIcon[i].gameObject).onClick = MySoldierIconDelegate;
			// The slot index is stored as a boxed int. MySoldierIconDelegate unboxes it with an
			// (int) cast to index the ArenaDef formation.
			UIEventListener.Get(MemUserSoldierIcon[i].gameObject).parameter = i;
		}
		this.MemRankBtn = this.MemWin.transform.FindChild("LeftBG/Btn/Btn_Ranking").gameObject;
		this.MemRankBtnTxt = this.MemRankBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemRankBtn).onClick = ButtonDelegate;
		UIEventListener.Get(this.MemRankBtn).parameter = "Rank";
		this.MemBattleRecordBtn = this.MemWin.transform.FindChild("LeftBG/Btn/Btn_BattleList").gameObject;
		this.MemBattleRecordBtnTxt = this.MemBattleRecordBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemBattleRecordBtn).onClick = ButtonDelegate;
		UIEventListener.Get(this.MemBattleRecordBtn).parameter = "Record";
		this.MemFormationSettingBtn = this.MemWin.transform.FindChild("LeftBG/Btn/Btn_Formation").gameObject;
		this.MemFormationSettingBtnTxt = this.MemFormationSettingBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemFormationSettingBtn).onClick = ButtonDelegate;
		UIEventListener.Get(this.MemFormationSettingBtn).parameter = "FormationSetting";
		this.MemArenaMatchTitle = this.MemWin.transform.FindChild("RightBG/Name/Text0").GetComponent<UILabel>();
		this.MemArenaMatchInfo = this.MemWin.transform.FindChild("RightBG/Name/Text1").GetComponent<UILabel>();
		this.MemArenaMatchCount = this.MemWin.transform.FindChild("RightBG/Name/Number_Text").GetComponent<UILabel>();
		for (int i = 0; i < MemMatchName.Length; i++)
		{
			this.MemMatchUserSet[i] = this.MemWin.transform.FindChild("RightBG/Battle_User" + i).gameObject;
			this.MemMatchName[i] = this.MemMatchUserSet[i].transform.FindChild("Name_Text").GetComponent<UILabel>();
			this.MemMatchRank[i] = this.MemMatchUserSet[i].transform.FindChild("Rank_Text").GetComponent<UILabel>();
			this.MemMatchCharIcon[i] = this.MemMatchUserSet[i].transform.FindChild("Char_Icon").GetComponent<UITexture>();
			this.MemMatchCharLevel[i] = this.MemMatchUserSet[i].transform.FindChild("Char_Icon/Level_Text").GetComponent<UILabel>();
			this.MemMatchCharEnchant[i] = this.MemMatchUserSet[i].transform.FindChild("Char_Icon/Enchant_Text").GetComponent<UILabel>();
			UIEventListener.Get(this.MemMatchCharIcon[i].gameObject).onClick = this.MatchIconDelegate;
			// MatchIconDelegate reads this index back as the opponent slot it passes to
			// GetMatchList.
			UIEventListener.Get(this.MemMatchCharIcon[i].gameObject).parameter = i;
		}
		this.MemReSerchBt = this.MemWin.transform.FindChild("RightBG/Btn_Re").gameObject;
		this.MemReSerchBtTxt = this.MemWin.transform.FindChild("RightBG/Btn_Re/Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemReSerchBt).onClick = ButtonDelegate;
		UIEventListener.Get(this.MemReSerchBt).parameter = "Serch";
		this.MemCountInitBt = this.MemWin.transform.FindChild("RightBG/Btn_CountRe").gameObject;
		this.MemCountInitBtTxt = this.MemWin.transform.FindChild("RightBG/Btn_CountRe/Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemCountInitBt).onClick = ButtonDelegate;
		UIEventListener.Get(this.MemCountInitBt).parameter = "CountInit";
		// The "New" badge on the battle record button. Its visibility follows
		// CArenaDataManager.ChackRecord.
		this.MemChackNewPanel = this.MemWin.transform.FindChild("LeftBG/Btn/Btn_BattleList/New").gameObject;
		this.MemTutorialEft = this.MemWin.transform.FindChild("sfx-ui@clickplease02").gameObject;
		// The tutorial effect starts hidden. Only TutorialEftOn turns it on, and only while the
		// tutorial manager's MemArenaEft flag is set.
		this.MemTutorialEft.SetActive(false);
		base.Init();
	}
	public override void Open()
	{
		// The rank must be read before StringDataSetting, which prints MyRankNumber.
		this.MyRankNumber = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Rank;
		this.StringDataSetting();
		this.PlayerFormationIconSetting();
		// Recomputes MemMaxUser, which the quest-navigation check below depends on.
		this.MatchUserDataSetting();
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		this.MemChackNewPanel.SetActive(CSingleton<CArenaDataManager>.GetInst.ChackRecord);
		this.MemStarCollection.DataUpdate();
		base.Open();
		// During the arena tutorial, this advances the tutorial manager with ArenaProcess(2) and
		// clears any quest navigation.
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Arena)
		{
			CSingleton<CGUITutorialMgr>.GetInst.ArenaProcess(2);
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		}
		// The MemMaxUser != 0 test keeps the icon index from becoming -1 when no opponents are
		// loaded.
		if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn &&
		CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Arena && MemMaxUser != 0)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemMatchCharIcon[MemMaxUser - 1].gameObject, 0.0f);
		}
		// When the match navigation failure flag is set, navigation is cleared, including any
		// target set just above.
		if (CSingleton<CGUINaviPopupMgr>.GetInst.m_MatchNaviFail)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		}
	}
	public override void Open(object value_)
	{
		// The argument is ignored; opening always rebuilds from the managers.
		this.Open();
	}
	public override void Update()
	{
		// Re-evaluated every frame, so the badge follows ChackRecord without reopening the window.
		this.MemChackNewPanel.SetActive(CSingleton<CArenaDataManager>.GetInst.ChackRecord);
		CSingleton<CArenaDataManager>.GetInst.ChackResetTimeInit();
		this.MemArenaMatchCount.text = CSingleton<CArenaDataManager>.GetInst.GetChallengeCount + "/" + CSingleton<CArenaDataManager>.GetInst.MemArena1DayMaxCount;
		// With no challenges left, the count-reset button replaces re-search only if the VIP reset
		// allowance is non-zero and differs from MemArenaInitCount. For example, allowance 3 with
		// 1 reset used shows reset; with 3 used it shows re-search.
		if (CSingleton<CArenaDataManager>.GetInst.GetChallengeCount == 0)
		{
			if (CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eArenaReset).Value != 0 && (CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eArenaReset).Value - CSingleton<CArenaDataManager>.GetInst.MemArenaInitCount) != 0)
			{
				this.MemCountInitBt.SetActive(true);
				this.MemReSerchBt.SetActive(false);
			}
			else
			{
				this.MemCountInitBt.SetActive(false);
				this.MemReSerchBt.SetActive(true);
			}
		}
		else if (CSingleton<CArenaDataManager>.GetInst.GetChallengeCount != 0)
		{
			this.MemReSerchBt.SetActive(true);
			this.MemCountInitBt.SetActive(false);
		}
	}
	public override void HideWindow(bool State_)
	{
		// false means the window is becoming visible again. Rank text, formation icons and stars
		// are refreshed, but the opponent list is not.
		if (State_ == false)
		{
			this.StringDataSetting();
			this.PlayerFormationIconSetting();
			this.MemStarCollection.DataUpdate();
		}
		base.HideWindow(State_);
	}
	public override void Close()
	{
		// Closing ends the ArenaDefencInfo event stack entry and calls HideLobbyObj(false), the
		// same call Open makes. It then clears navigation and ends the arena tutorial through
		// TutorialEftOff.
		CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.ArenaDefencInfo);
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		this.TutorialEftOff();
		base.Close();
	}
	public override void Destroy()
	{
		base.Destroy();
	}
	public void TutorialEftOn()
	{
		// This only reacts to the flag. TutorialEftOff clears it, so once the effect has been
		// turned off it stays off until the tutorial manager sets MemArenaEft again.
		if (CSingleton<CGUITutorialMgr>.GetInst.MemArenaEft == true)
		{
			this.MemTutorialEft.SetActive(true);
		}
	}
	public void TutorialEftOff()
	{
		// Hides the effect, clears MemArenaEft and moves the tutorial state from Arena to End.
		// Because click handlers and Close call this, the first interaction finishes the arena
		// tutorial.
		this.MemTutorialEft.SetActive(false);
		CSingleton<CGUITutorialMgr>.GetInst.MemArenaEft = false;
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Arena)
		{
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.End;
		}
	}
	/// <summary>
	/// Sets the fixed labels. Each label takes its text and its font size from the same
	/// string-table ID, so any ID change must be made in both calls.
	/// </summary>
	public void StringSetting()
	{
		this.MemTitleTxt.text = CSingleton<CStringManager>.GetInst.GetString(400);
		this.MemTitleTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(400);
		this.MemMyRankInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(401);
		this.MemMyRankInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(401);
		this.MemMyFormationInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(403);
		this.MemMyFormationInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(403);
		this.MemArenaMatchTitle.text = CSingleton<CStringManager>.GetInst.GetString(407);
		this.MemArenaMatchTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(407);
		this.MemArenaMatchInfo.text = CSingleton<CStringManager>.GetInst.GetString(408);
		this.MemArenaMatchInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(408);
		this.MemReSerchBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(410);
		this.MemReSerchBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(410);
		this.MemCountInitBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1452);
		this.MemCountInitBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1452);
	}
	public void StringDataSetting()
	{
		// Builds "<rank> <string 402>". For example, rank 12 gives "12 " followed by that string.
		this.MemMyRank.text = this.MyRankNumber + " " + CSingleton<CStringManager>.GetInst.GetString(402);
		this.MemMyRank.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(402);
		// Picks the formation level by tab: Attack uses index 0, Defence 1 and Average 2, each
		// with its own string. Any other tab value leaves the label unchanged.
		switch (CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaDef))
		{
			case Common.eFormationTab.Attack:
				this.MemFormation.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] + " " + CSingleton<CStringManager>.GetInst.GetString(404);
				this.MemFormation.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(404);
				break;
			case Common.eFormationTab.Defence:
				this.MemFormation.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] + " " + CSingleton<CStringManager>.GetInst.GetString(405);
				this.MemFormation.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(405);
				break;
			case Common.eFormationTab.Average:
				this.MemFormation.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] + " " + CSingleton<CStringManager>.GetInst.GetString(406);
				this.MemFormation.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(406);
				break;
		}
		// The same "count/max" text that Update writes every frame, set here so it is correct
		// before the first Update.
		this.MemArenaMatchCount.text = CSingleton<CArenaDataManager>.GetInst.GetChallengeCount + "/" + CSingleton<CArenaDataManager>.GetInst.MemArena1DayMaxCount;
	}
	public void PlayerFormationIconSetting()
	{
		for (int i = 0; i < MemUserSoldierIcon.Length; i++)
		{
			// The ID is read from MemFormation_Normal[2]. An ID of 0 marks an empty slot, which
			// shows texture 1 and blank labels.
			long sel_soldier_ = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i];
			if(sel_soldier_ == 0)
			{
				this.MemUserSoldierIcon[i].sellectTextureNum = 1;
				this.MemUserSoldierLevel[i].text = string.Empty;
				this.MemUserSoldierEnchant[i].text = string.Empty;
			}
			else
			{
				if(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(sel_soldier_))
				{
					this.MemUserSoldierIcon[i].sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[sel_soldier_].MemMercenaryBase.MemTexture;
					// MemEnchant (a byte) is compared with zero.
					if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[sel_soldier_].MemEnchant != 0)
					{
						// A non-zero enchant is shown with a plus sign: an enchant of 3 displays
						// "+3".
						this.MemUserSoldierEnchant[i].text = "+" + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[sel_soldier_].MemEnchant;
					}
					else
					{
						this.MemUserSoldierEnchant[i].text = string.Empty;
					}
					// The level label is the string for ID 1632 followed by the soldier's level
					// number.
					this.MemUserSoldierLevel[i].text = CSingleton<CStringManager>.GetInst.GetString(1632)+CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[sel_soldier_].MemLevel;
				}
				else
				{
					// An ID that is not in MemSoldierData is reset to 0 in the formation data
					// itself. The stale entry is therefore removed, not just hidden.
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = 0;
					this.MemUserSoldierIcon[i].sellectTextureNum = 1;
					this.MemUserSoldierLevel[i].text = string.Empty;
					this.MemUserSoldierEnchant[i].text = string.Empty;
				}
			}
		}
	}
	public void MatchUserDataSetting()
	{
		// Reset before the loop, so the count reflects only this pass. Entries present at slots 0
		// and 2 give MemMaxUser 2.
		this.MemMaxUser = 0;
		for (int i = 0; i < 3; i++)
		{
			CArenaMatchData matchData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(i);
			if (matchData != null)
			{
				this.MemMatchUserSet[i].SetActive(true);
				this.MemMatchName[i].text = "Lv." + matchData.PlayerLevel + " " + matchData.PlayerName;
				this.MemMatchRank[i].text = matchData.PlayerRank + " " + CSingleton<CStringManager>.GetInst.GetString(415);
				this.MemMatchRank[i].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(415);
				// The icon comes from the mercenary table by LeaderCode. The player's own soldier
				// data is not used for opponents.
				this.MemMatchCharIcon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(matchData.LeaderCode).MemTexture;
				this.MemMatchCharLevel[i].text = CSingleton<CStringManager>.GetInst.GetString(1632) + matchData.LeaderLevel;
				if (matchData.LeaderEnchant != 0)
				{
					this.MemMatchCharEnchant[i].text = "+" + matchData.LeaderEnchant;
				}
				else
				{
					this.MemMatchCharEnchant[i].text = string.Empty;
				}
				this.MemMaxUser++;
			}
			else
			{
				// Slots with no match data are hidden as a whole. Their stale labels stay set but
				// are not visible.
				this.MemMatchUserSet[i].SetActive(false);
			}
		}
	}
	#region 클릭 이벤트
	private void ButtonDelegate(UnityEngine.GameObject obj_, object data_)
	{
		// The sound and the navigation clear run before the switch, so they apply to every
		// parameter, including unrecognised ones.
		FModManager.GetInstance.PlaySoundUI(6022u);
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		switch ((string)data_)
		{
			case "ClouseButton":   //종료
				INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaMain");
				break;
			case "SystemInfoPopup":   //설명 팝업
				INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", 39);
				break;
			case "Rank":   //순위
				// Only sends the request. This handler opens no window for the rank list.
				CSingleton<ServerManager>.GetInst.ArenaTopRankDataLoad();  //탑 리스트 서버로 전송
				break;
			case "Record":  //배틀기록
				// Only sends the request, as with Rank. The record badge is driven separately by
				// ChackRecord.
				CSingleton<ServerManager>.GetInst.ArenaBattleRecordLoad();  //기록 서버로 전송
				break;
			case "FormationSetting":
				INGUIWinMgr.GetInst.OpenWindow("CGUIArenaFormationDefence");
				break;
			case "Serch":   //셜치
				this.SerchArenaUser();
				break;
			case "CountInit":   //카운트 초기화
				// Opens a confirmation popup built from four string-table entries. Cancel runs
				// PopupCancel, and confirm runs CountInitServerSend, which checks the player's
				// cash before sending.
				INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup",
											   new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),
																		  CSingleton<CStringManager>.GetInst.GetString(988),
																		  CSingleton<CStringManager>.GetInst.GetString(842),
																		  CSingleton<CStringManager>.GetInst.GetString(836),
																		  PopupCancel,
																		  CountInitServerSend));
				break;
		}
		// Runs after every case, so any of these buttons ends the arena tutorial effect.
		this.TutorialEftOff();
	}
	private void PopupCancel(UnityEngine.GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
		this.TutorialEftOff();
	}
	private void TimeInitServerSend(UnityEngine.GameObject obj_, object data_)
	{
		// Needs at least 5 cash. Below that, it opens the cash navigation popup and closes the
		// confirmation without sending a request or touching the tutorial.
		if (5 > CSingleton<CPlayerManager>.GetInst.PlayerCash)    //캐쉬 부족
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
			return;
		}
		else
		{
			CSingleton<ServerManager>.GetInst.ArenaTimeInit();  //시간초기화 서버로 전송
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
			this.TutorialEftOff();
		}
	}
	private void CountInitServerSend(UnityEngine.GameObject obj_, object data_)
	{
		// Needs at least 10 cash. For example, 9 cash opens the cash navigation popup and closes
		// the confirmation, and no reset request is sent.
		if (10 > CSingleton<CPlayerManager>.GetInst.PlayerCash)    //캐쉬 부족
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
			return;
		}
		else
		{
			CSingleton<ServerManager>.GetInst.ArenaCountInit();  //카운트초기화 서버로 전송
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
			this.TutorialEftOff();
		}
	}
	public void SerchArenaUser()
	{
		bool MemSerchAnswer;
		//리스트 지워진게 있는지 체크 후 true상태이면 서버로 massage 전송
		MemSerchAnswer = CSingleton<CArenaDataManager>.GetInst.RemoveMatchData();
		// When RemoveMatchData returns true, a fresh search request goes to the server. Otherwise
		// the slots are redrawn from the match data still held.
		if (MemSerchAnswer == true)
		{
			CSingleton<ServerManager>.GetInst.ArenaSerchUser();
		}
		else
		{
			this.MatchUserDataSetting();
		}
	}

	private void MySoldierIconDelegate(UnityEngine.GameObject obj_, object data_)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		// The slot index set in Init. It indexes the formation returned by GetFormation(ArenaDef),
		// not MemFormation_Normal[2].
		int soldier_ = (int)data_;
		
		long tmp_L = CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef)[soldier_];
		// An empty slot (ID 0) does nothing, with no sound. A filled slot opens the soldier info
		// popup with the soldier ID.
		if(tmp_L != 0)
		{
			FModManager.GetInstance.PlaySoundUI(6022u);
			INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", tmp_L);
		}
	}

	private void MatchIconDelegate(UnityEngine.GameObject obj_, object data_)
	{
		TutorialEftOff();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		int MemNumber = (int)data_;
		// SlotNumber is written before the null check, so tapping an empty slot still changes it.
		CSingleton<CArenaDataManager>.GetInst.SlotNumber = MemNumber;
		
		if (CSingleton<CArenaDataManager>.GetInst.GetMatchList(MemNumber) == null)
			return;
		FModManager.GetInstance.PlaySoundUI(6022u);
			
		// Both branches open the same popup with PopupBtn as its action. The only difference is
		// the final flag, which is true when GetChallengeCount is 0.
		if (CSingleton<CArenaDataManager>.GetInst.GetChallengeCount == 0)
		{
			INGUIWinMgr.GetInst.OpenWindow(
				"CGUIArenaUserInfoPopup", 
				new CArenaPopupData(
					CSingleton<CArenaDataManager>.GetInst.GetMatchList(MemNumber),
					new UIEventListener.VoidDelegate(PopupBtn),
					CSingleton<CStringManager>.GetInst.GetString(334),
					true));
		}
		else
		{
			INGUIWinMgr.GetInst.OpenWindow(
				"CGUIArenaUserInfoPopup",
				new CArenaPopupData(
					CSingleton<CArenaDataManager>.GetInst.GetMatchList(MemNumber),
					new UIEventListener.VoidDelegate(PopupBtn),
					CSingleton<CStringManager>.GetInst.GetString(334),
					false));
		}
	}
	private void BattleDelegate(UnityEngine.GameObject obj_, object data_)
	{
		TutorialEftOff();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		int MemNumber = (int)data_;
		// Stores the slot, then opens the attack formation window directly, with no user-info
		// popup in between.
		CSingleton<CArenaDataManager>.GetInst.SlotNumber = MemNumber;
		FModManager.GetInstance.PlaySoundUI(6022u);
		INGUIWinMgr.GetInst.OpenWindow("CGUIArenaFormationAttack");
	}
	private void PopupBtn(UnityEngine.GameObject ptr_, object obj_)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		FModManager.GetInstance.PlaySoundUI(6022u);
		INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaUserInfoPopup");
		// The attack formation window opens without a slot argument. It relies on the SlotNumber
		// that MatchIconDelegate stored.
		INGUIWinMgr.GetInst.OpenWindow("CGUIArenaFormationAttack");
	}
	#endregion
	/// <summary>
	/// A public hook for refreshing the star collection without reopening the window.
	/// </summary>
	public void StarDataUpdate()
	{
		MemStarCollection.DataUpdate();
	}
	public override void LanguageSetting()
	{
		// Button captions are set here only. Then StringSetting and StringDataSetting redo the
		// remaining labels, so a language change updates the whole window.
		this.MemRankBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(411);
		this.MemRankBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(411);
		this.MemBattleRecordBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(412);
		this.MemBattleRecordBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(412);
		this.MemFormationSettingBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(413);
		this.MemFormationSettingBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(413);
		this.StringSetting();
		this.StringDataSetting();
		this.MemStarCollection.TextSetting();
	}
}
