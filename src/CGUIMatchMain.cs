/*
 * Drives the siege match main window. Init looks up every NGUI widget under MemWin by child path,
 * wires clicks to MatchMainButton with a string parameter, and fills the fixed captions. Open and
 * HideWindow refresh the attack counter, the streak buff text and the own defence formation, then
 * pick the search panel or the matched-opponent panel from CMatchData.SerchTime, where
 * DateTime.MinValue means no opponent is held. Update runs each frame to drive the re-attack
 * cooldown and the search countdown, and drops back to the search panel when the search time
 * passes. Button handlers check defence troops, gold or cash before asking ServerManager to search
 * or reset the cooldown, or they open other windows, and each handler ends by turning off the
 * tutorial effect.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Every widget field is found under MemWin in Init, so no member that touches these fields may run
/// before Init.
/// </summary>
public class CGUIMatchMain : INGUIWin
{
//----------------------------------------------------------------------
//Top
//----------------------------------------------------------------------
	private GameObject		MemXBtn								;
	private UILabel			MemTitle							;
//----------------------------------------------------------------------
//Left
//----------------------------------------------------------------------	
	private GameObject		MemRuleBt							;
	private UILabel			MemLeftTitle						;
//공격편성	
	private UILabel			MemFormationInfoTxt					;
	private UILabel			MemFormationTxt						;
	/// <summary>
	/// Two rows of own defence soldier icons. Init allocates five per row, found at Char_1/Char0
	/// through Char_2/Char4, and the enchant and level arrays use the same [row][slot] indexing.
	/// </summary>
	private UITexture[][]	MemSoldierIcon						= new UITexture[2][];
	private UILabel[][]		MemSoldierEnchant					= new UILabel[2][];
	private UILabel[][]		MemSoldierLevel						= new UILabel[2][];
	/// <summary>
	/// Four defence unit slots, Siege0 to Siege3. Each icon's click parameter is its index, which
	/// MyUnitIconDelegate casts back to int.
	/// </summary>
	private UITexture[]		MemUnitIcon							= new UITexture[4];
	private UILabel[]		MemUnitEnchant						= new UILabel[4];	
//전투기록	
	private GameObject		MemBattleRecordBtn					;
	private UILabel			MemBattleRecordBtnTxt				;
//방어편성	
	private GameObject		MemFormationSettingBtn				;	
	private UILabel			MemFormationSettingBtnTxt			;	
//----------------------------------------------------------------------
//Right
//----------------------------------------------------------------------	
	private UILabel			MemRightTitle						;
	
	private UILabel			MemCountInfo						;	//출전가능 횟수
	private UILabel			MemCount							;
	
	private UILabel			MemBuff								;	//연승 버프 텍스트
	
	private UILabel			MemRightInfo						;	//(도전 가능한 영지 정보.)
	
	private GameObject		MemSerchObj							;   //검색 부분
	private GameObject		MemSerchBt							;
	private UILabel			MemSerchTxt							;			//검색
	private UILabel			MemSerchGold						;	//골드비용
	private GameObject		MemSerchGoldICon					;	//골드 아이콘
	
	private GameObject		MemMatchUserObj						;	//유저 정보
	private UILabel			MemMatchUserNicName					;	//닉네임
	private UILabel			MemMatchTime						;	//검색 취소 시간
	
	private UILabel			MemCastleInfo						;	//성 정보.
	private UILabel			MemCastleLevel						;	//성 레벨
	
	private UILabel			MemMatchUserGoldInfo				;	//보유 골드 정보
	private UILabel			MemMatchUserGoldValue				;	//보유 골드	
	
	
	/// <summary>
	/// Opponent's counterpart of the own soldier grid, with the same 2x5 shape and child names
	/// under RightBG/Battle_User. These icons get no click handler.
	/// </summary>
	private UITexture[][]	MemMatchUserSoldierIcon				= new UITexture[2][];
	private UILabel[][]		MemMatchUserSoldierLevel			= new UILabel[2][];
	private UILabel[][]		MemMatchUserSoldierEnchant			= new UILabel[2][];
	private UITexture[]		MemMatchUserUnitIcon				= new UITexture[4];
	private UILabel[]		MemMatchUserUnitEnchant				= new UILabel[4];

	private GameObject		MemAttStartBt						;//공격	
	private UILabel			MemAttStartBtTxt					;
	/// <summary>
	/// Cover object over the attack button. Update shows it while the re-attack cooldown runs and
	/// hides it otherwise.
	/// </summary>
	private GameObject		MemAttStartBlock					;
	
	private GameObject		MemReSerchBt						;	//재검색
	private UILabel			MemReSerchTxt						;
	private UILabel			MemReSerchGoldTxt					;
	
	private GameObject		MemTimeInitBt						;//공격 가능 시간 초기화
	private UILabel			MemTimeInitTxt						;
	
	private UILabel			MemNextAttTime						;//다음 공격 가능 라벨
	private UILabel			MemNextAttTimeValue					;//시간 값
	
	/// <summary>
	/// Reused buffer for the streak buff line. StringDataSetting empties it before each rebuild, so
	/// text from earlier calls does not pile up.
	/// </summary>
	private StringBuilder	MemBuffString						;
	
	/// <summary>
	/// New-record badge on the battle record button. It is set from CMatchData.ChackRecord on Open
	/// and again every frame in Update.
	/// </summary>
	private GameObject		MemRecordNewPanel					;
	

	/// <summary>
	/// Tutorial click effect. It starts hidden and is only shown by TutorialEftOn while
	/// CGUITutorialMgr.MemSiegeEft is set.
	/// </summary>
	private GameObject		MemTutorialEft						;
	public CGUIMatchMain()
	{
	}
	public override bool BeforeLoading ()
	{
		return true;
	}
	public override void Init()
	{
		// Lookups use fixed hierarchy paths. If a child is renamed, FindChild returns null, the
		// following .gameObject or GetComponent call throws, and Init stops there.
		MemXBtn				= MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		// All top-level buttons share MatchMainButton. The string parameter set next to each one
		// selects the switch case there, so the two must match exactly.
		UIEventListener.Get(MemXBtn).onClick									= MatchMainButton;
		UIEventListener.Get(MemXBtn).parameter									= "XBtn";
		
		MemTitle			= MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		
		MemRuleBt			= MemWin.transform.FindChild("LeftBG/DeTitle/Button").gameObject;
		UIEventListener.Get(MemRuleBt).onClick									= MatchMainButton;
		UIEventListener.Get(MemRuleBt).parameter								= "Rule";
		
		MemLeftTitle		= MemWin.transform.FindChild("LeftBG/DeTitle/Rank_Text").GetComponent<UILabel>();
		
		MemFormationInfoTxt	= MemWin.transform.FindChild("LeftBG/Char_Formation/Text").GetComponent<UILabel>();
		MemFormationTxt		= MemWin.transform.FindChild("LeftBG/Char_Formation/Formation_Text").GetComponent<UILabel>();
		
		for(int i = 0; i < MemSoldierIcon.Length; ++i)
		{
			// Rows are allocated here, so the outer arrays only hold usable rows after Init. Every
			// row holds five slots.
			MemSoldierIcon[i]		= new UITexture[5];
			MemSoldierEnchant[i]	= new UILabel[5];
			MemSoldierLevel[i]		= new UILabel[5];
			for(int j = 0; j < MemSoldierIcon[i].Length; ++j)
			{
				// Row folders are numbered from 1 (Char_1, Char_2), while slots are numbered from
				// 0 (Char0 to Char4).
				MemSoldierIcon[i][j]		= MemWin.transform.FindChild("LeftBG/Char_Formation/Char_"+(i+1)+"/Char"+j).GetComponent<UITexture>();
				MemSoldierEnchant[i][j]		= MemSoldierIcon[i][j].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
				MemSoldierLevel[i][j]		= MemSoldierIcon[i][j].transform.FindChild("Level_Text").GetComponent<UILabel>();
				UIEventListener.Get(MemSoldierIcon[i][j].gameObject).onClick	= MySoldierIconDelegate;	
			}
		}
		
		for(int i = 0; i < MemUnitIcon.Length; ++i)
		{
			MemUnitIcon[i]		= MemWin.transform.FindChild("LeftBG/Char_Formation/Siege/Siege"+i).GetComponent<UITexture>();
			MemUnitEnchant[i]	= MemUnitIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			UIEventListener.Get(MemUnitIcon[i].gameObject).onClick				= MyUnitIconDelegate;
			// MyUnitIconDelegate unboxes this index with (int).
			UIEventListener.Get(MemUnitIcon[i].gameObject).parameter			= i;
		}
		
		MemBattleRecordBtn			= MemWin.transform.FindChild("LeftBG/Btn/Btn_BattleList").gameObject;
		MemBattleRecordBtnTxt		= MemBattleRecordBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(MemBattleRecordBtn).onClick							= MatchMainButton;
		UIEventListener.Get(MemBattleRecordBtn).parameter						= "Record";
		
		MemRecordNewPanel			= MemWin.transform.FindChild("LeftBG/Btn/Btn_BattleList/New").gameObject;
		
		MemFormationSettingBtn		= MemWin.transform.FindChild("LeftBG/Btn/Btn_Formation").gameObject;
		MemFormationSettingBtnTxt	= MemFormationSettingBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(MemFormationSettingBtn).onClick						= MatchMainButton;
		UIEventListener.Get(MemFormationSettingBtn).parameter					= "DefFormation";
//----------------------------------------------------------------------
//우측 부분...
//----------------------------------------------------------------------	
		MemRightTitle	= MemWin.transform.FindChild("RightBG/Name/Text0").GetComponent<UILabel>();
	
		MemCountInfo	= MemWin.transform.FindChild("RightBG/Name/Text1").GetComponent<UILabel>();
		MemCount		= MemWin.transform.FindChild("RightBG/Name/Number_Text").GetComponent<UILabel>();
		
		MemBuff			= MemWin.transform.FindChild("RightBG/Name/Text2").GetComponent<UILabel>();
		
		MemRightInfo	= MemWin.transform.FindChild("RightBG/Name/Text3").GetComponent<UILabel>();
		
		//검색
		{
			MemSerchObj			= MemWin.transform.FindChild("RightBG/UserSerch").gameObject;

			MemSerchBt			= MemWin.transform.FindChild("RightBG/UserSerch/Sprite").gameObject;
			UIEventListener.Get(MemSerchBt).onClick 						= MatchMainButton;		
			UIEventListener.Get(MemSerchBt).parameter						= "Serch";
			
			MemSerchTxt			= MemWin.transform.FindChild("RightBG/UserSerch/Serch_Text").GetComponent<UILabel>();
			
			MemSerchGold		= MemWin.transform.FindChild("RightBG/UserSerch/Gold_Text").GetComponent<UILabel>();
			
			MemSerchGoldICon	= MemWin.transform.FindChild("RightBG/UserSerch/Gold_Icon").gameObject;
		}	
//----------------------------------------------------------------------	
//검색완료
//----------------------------------------------------------------------	
		{
			MemMatchUserObj			= MemWin.transform.FindChild("RightBG/Battle_User").gameObject;			//상대 플레이어 정보
			
			MemMatchUserNicName		= MemWin.transform.FindChild("RightBG/Battle_User/Name_Text").GetComponent<UILabel>();
			MemMatchTime			= MemWin.transform.FindChild("RightBG/Battle_User/Btn/Time/Label").GetComponent<UILabel>();

			MemCastleInfo			= MemWin.transform.FindChild("RightBG/Battle_User/Castle/Label").GetComponent<UILabel>();
			MemCastleLevel			= MemWin.transform.FindChild("RightBG/Battle_User/Castle/Lv").GetComponent<UILabel>();
			
			MemMatchUserGoldInfo	= MemWin.transform.FindChild("RightBG/Battle_User/Gold/Label").GetComponent<UILabel>();
			MemMatchUserGoldValue	= MemWin.transform.FindChild("RightBG/Battle_User/Gold/Lv").GetComponent<UILabel>();
			
			for(int i = 0; i <MemMatchUserSoldierIcon.Length; ++i)
			{
				MemMatchUserSoldierIcon[i]		= new UITexture[5];
				MemMatchUserSoldierLevel[i]		= new UILabel[5];
				MemMatchUserSoldierEnchant[i]	= new UILabel[5];
				for(int j = 0; j < MemMatchUserSoldierIcon[i].Length; ++j)
				{
					MemMatchUserSoldierIcon[i][j]		= MemWin.transform.FindChild("RightBG/Battle_User/Char_"+(i+1)+"/Char"+j).GetComponent<UITexture>();
					MemMatchUserSoldierLevel[i][j]		= MemMatchUserSoldierIcon[i][j].transform.FindChild("Level_Text").GetComponent<UILabel>();
					MemMatchUserSoldierEnchant[i][j]	= MemMatchUserSoldierIcon[i][j].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
				}
			}		
			
			for(int i = 0; i < MemMatchUserUnitIcon.Length; ++i)
			{
				MemMatchUserUnitIcon[i]		= MemWin.transform.FindChild("RightBG/Battle_User/Siege/Siege"+i).GetComponent<UITexture>();
				MemMatchUserUnitEnchant[i]	= MemMatchUserUnitIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			}
			
			
			// Attack button. Its Cover child, MemAttStartBlock, is fetched from beneath it below.
			MemAttStartBt			= MemWin.transform.FindChild("RightBG/Battle_User/Btn").gameObject;
			MemAttStartBtTxt		= MemAttStartBt.transform.FindChild("Label").GetComponent<UILabel>();
			UIEventListener.Get(MemAttStartBt).onClick 				= MatchMainButton;		
			UIEventListener.Get(MemAttStartBt).parameter			= "StartBattle";
			
			MemAttStartBlock		= MemWin.transform.FindChild("RightBG/Battle_User/Btn/Cover").gameObject;
			
			MemReSerchBt			= MemWin.transform.FindChild("RightBG/Btn_Re").gameObject;
			MemReSerchTxt			= MemWin.transform.FindChild("RightBG/Btn_Re/Label").GetComponent<UILabel>();
			MemReSerchGoldTxt		= MemWin.transform.FindChild("RightBG/Btn_Re/Gold_Text").GetComponent<UILabel>();
			UIEventListener.Get(MemReSerchBt).onClick 						= MatchMainButton;		
			UIEventListener.Get(MemReSerchBt).parameter						= "ReSerch";
			
			MemTimeInitBt			= MemWin.transform.FindChild("RightBG/Btn_TimeRe").gameObject;
			MemTimeInitTxt			= MemWin.transform.FindChild("RightBG/Btn_TimeRe/Label").GetComponent<UILabel>();
			
			MemNextAttTime			= MemWin.transform.FindChild("RightBG/ReTime/Label").GetComponent<UILabel>();
			MemNextAttTimeValue		= MemWin.transform.FindChild("RightBG/ReTime/Time_Text").GetComponent<UILabel>();
			UIEventListener.Get(MemTimeInitBt).onClick 						= MatchMainButton;		
			UIEventListener.Get(MemTimeInitBt).parameter					= "TimeInit";
		}
//----------------------------------------------------------------------		
		
//----------------------------------------------------------------------
//튜토리얼 이펙트.
//----------------------------------------------------------------------		
		MemTutorialEft = MemWin.transform.FindChild("sfx-ui@clickplease02").gameObject;
		MemTutorialEft.SetActive(false);
//----------------------------------------------------------------------
		MemBuffString			= new StringBuilder();
		
		// StringSetting writes into labels found above, so it must stay after all lookups.
		// base.Init runs last, once the window is fully wired.
		StringSetting();
		base.Init();
	}
	
	public override void LanguageSetting()
	{
		// Reapplies the shared captions, then sets the five button captions that StringSetting
		// does not cover. Each label gets its text and its font size from the same string id.
		StringSetting();
		
		MemBattleRecordBtnTxt.text					= CSingleton<CStringManager>.GetInst.GetString(474);
		MemBattleRecordBtnTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(474);
		MemFormationSettingBtnTxt.text				= CSingleton<CStringManager>.GetInst.GetString(475);
		MemFormationSettingBtnTxt.fontSize			= CSingleton<CStringManager>.GetInst.GetStringSize(475);
		
		MemAttStartBtTxt.text						= CSingleton<CStringManager>.GetInst.GetString(476);
		MemAttStartBtTxt.fontSize					= CSingleton<CStringManager>.GetInst.GetStringSize(476);
		
		MemReSerchTxt.text							= CSingleton<CStringManager>.GetInst.GetString(477);
		MemReSerchTxt.fontSize						= CSingleton<CStringManager>.GetInst.GetStringSize(477);
		
		MemTimeInitTxt.text							= CSingleton<CStringManager>.GetInst.GetString(478);
		MemTimeInitTxt.fontSize						= CSingleton<CStringManager>.GetInst.GetStringSize(478);
	}
	
	public override void Open()
	{
		// Badge state is read fresh on every open.
		MemRecordNewPanel.SetActive(CSingleton<CMatchData>.GetInst.ChackRecord);
		
		StringDataSetting();
		// Counter, buff text and own formation are refreshed before a panel is chosen, so both
		// panels show current data.
		RightSoldierSetting();
		
		// Re-search is hidden first. SelectMatchUserPanel shows it again, while SelectSerchPanel
		// keeps it hidden.
		MemReSerchBt.SetActive(false);
		
		// A SerchTime of DateTime.MinValue means no opponent is held, so the search panel is
		// shown. Any other value means a matched opponent is still on offer.
		if(CSingleton<CMatchData>.GetInst.SerchTime == System.DateTime.MinValue)
		{
			SelectSerchPanel();
		}
		else
		{
			SelectMatchUserPanel();
		}
		
		// If quest navigation into this window failed, an OK popup reports it and QuestNaviClear
		// is called.
		if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_MatchNaviFail == true )
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(790),CSingleton<CStringManager>.GetInst.GetString(799),CSingleton<CStringManager>.GetInst.GetString(707),string.Empty, string.Empty, string.Empty,CSingleton<COtherConverter>.GetInst.QuestNaviFailPopup, CSingleton<COtherConverter>.GetInst.QuestNaviFailPopup,false,false,false);
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		}
		
		// For a Siege_Defence quest, the navigation pointer is placed on the defence formation
		// button.
		if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true )
		{
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence )
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemFormationSettingBtn.gameObject, 0f);
			}	
		}

		base.Open();

		// HideLobbyObj(false) is called only when the current scene is Frame_Lobby, and only after
		// base.Open.
		if ( CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby )
		{
			CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		}
	}
	
	/// <summary>
	/// The argument is ignored, so opening with a value behaves like Open().
	/// </summary>
	public override void Open (object value_)
	{
		Open ();
	}
	
	/// <summary>
	/// Turns off the tutorial effect and clears its flag before the base close runs.
	/// </summary>
	public override void Close ()
	{
		TutorialEftOff();
		base.Close ();
	}
	
	/// <summary>
	/// Runs each frame in three steps: the record badge, then the re-attack cooldown, then the
	/// search countdown.
	/// </summary>
	public override void Update ()
	{
		MemRecordNewPanel.SetActive(CSingleton<CMatchData>.GetInst.ChackRecord);
		
		// A ReAttTime of MinValue means no cooldown. While now is before ReAttTime, the countdown
		// and cover are shown. Once it passes, ReAttTime is reset to MinValue so later frames take
		// the outer else branch.
		if(CSingleton<CMatchData>.GetInst.ReAttTime != System.DateTime.MinValue)
		{
			if(CSingleton<CTimeManager>.GetInst.GetNowTime() < CSingleton<CMatchData>.GetInst.ReAttTime)
			{
				MemNextAttTime.text			= CSingleton<CStringManager>.GetInst.GetString(506);
				MemNextAttTime.fontSize		= CSingleton<CStringManager>.GetInst.GetStringSize(506);
				MemNextAttTimeValue.text	= CSingleton<COtherConverter>.GetInst.WaitTimetoString(CSingleton<CMatchData>.GetInst.ReAttTime);
				MemAttStartBlock.SetActive(true);
				
				// The cooldown reset button appears only if the VIP table gives a non-zero
				// eSigeCoolTimeInitCount value.
				if ( CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eSigeCoolTimeInitCount).Value == 0 )
				{
					MemTimeInitBt.SetActive(false);
				}
				else
				{
					MemTimeInitBt.SetActive(true);
				}
			}
			else
			{
				CSingleton<CMatchData>.GetInst.ReAttTime = System.DateTime.MinValue;
				MemNextAttTime.text			= string.Empty;
				MemNextAttTimeValue.text	= string.Empty;
				MemAttStartBlock.SetActive(false);
				MemTimeInitBt.SetActive(false);
			}
		}
		else
		{
			// With no cooldown, the texts are cleared every frame. This also blanks the caption
			// that StringSetting wrote into MemNextAttTime.
			MemNextAttTime.text			= string.Empty;
			MemNextAttTimeValue.text	= string.Empty;
			MemAttStartBlock.SetActive(false);
			MemTimeInitBt.SetActive(false);
		}
		
		// A SerchTime still in the future shows the remaining match time. MinValue is always
		// earlier than now, so it falls through to the else-if, which then does nothing; only a
		// real past time is reset.
		if(CSingleton<CMatchData>.GetInst.SerchTime >= CSingleton<CTimeManager>.GetInst.GetNowTime())
		{
			MemMatchTime.text	= CSingleton<COtherConverter>.GetInst.WarTimetoString(CSingleton<CMatchData>.GetInst.SerchTime);
		}
		else if(CSingleton<CMatchData>.GetInst.SerchTime != System.DateTime.MinValue)
		{
			// Resetting to MinValue before SelectSerchPanel makes this branch run once per expiry.
			// Open and HideWindow will also choose the search panel from then on.
			CSingleton<CMatchData>.GetInst.SerchTime = System.DateTime.MinValue;
			// Quest navigation is cleared unless it is a Siege_Defence quest; Open points that
			// quest at the formation button rather than at this panel.
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType != eQuestNaviType.Siege_Defence)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			SelectSerchPanel();
		}
	}
	
	/// <summary>
	/// When State_ is false, the tutorial effect and its flag are cleared, the counters and own
	/// formation are refreshed, and the search panel is chosen if no opponent is held. The matched
	/// panel is not rebuilt here, so it keeps the data it last showed.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		if(State_ == false)
		{
			MemTutorialEft.SetActive(false);					//튜토리얼 이펙트 종료
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;			//튜토리얼 공격 선택 플래그
			
			StringDataSetting();
			RightSoldierSetting();
			
			if(CSingleton<CMatchData>.GetInst.SerchTime == System.DateTime.MinValue)
			{
				SelectSerchPanel();
			}
		}
		base.HideWindow(State_);
	}
	
	/// <summary>
	/// Plays the click sound for every button, then branches on the string parameter set in Init. A
	/// string that matches no case runs only the sound and TutorialEftOff.
	/// </summary>
	private void MatchMainButton(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(eSOUND_UI_LIST.eSOUND_UI_CLICK_2);
		
		switch((string)data_) 
		{
		case "Rule":
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchRule");
			
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			break;
		case "Record":
			//시즈 기록
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			break;
		case "DefFormation":
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence");
			
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType != eQuestNaviType.Siege_Defence)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			break;
		case "Serch":
			// Search needs at least one soldier in the TownDef1Wave formation. With none, a popup
			// is shown and gold is neither checked nor spent.
			if(CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) == 0)
			{
				//수비병력이 없습니다.
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(942),CSingleton<CStringManager>.GetInst.GetString(943),CSingleton<CStringManager>.GetInst.GetString(836),string.Empty, string.Empty, string.Empty,null, null,false,false,false);
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
				break;
			}
			
			// The cost check is 100 gold, the same figure both panels print. Too little gold opens
			// the gold navigation popup instead of calling the server.
			if(CSingleton<CPlayerManager>.GetInst.PlayerGold < 100)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
				break;
			}
			// This handler sends the request and does not switch panels itself.
			CSingleton<ServerManager>.GetInst.SerchMatching();
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			// If a Siege or Siege_Attack quest is still navigating, the pointer moves on to the
			// attack button.
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true )
			{
				if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege || CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack)
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemAttStartBt.gameObject, 0f);
				}	
			}
			
			break;
		case "StartBattle":
			
			// Navigation is kept only for a Siege_Attack quest; any other quest type is cleared
			// before the checks.
			if(CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType != eQuestNaviType.Siege_Attack)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			
			// Same defence troop check as in Search, with the same popup.
			if(CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) == 0)
			{
				//수비병력이 없습니다.
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(942),CSingleton<CStringManager>.GetInst.GetString(943),CSingleton<CStringManager>.GetInst.GetString(836),string.Empty, string.Empty, string.Empty,null, null,false,false,false);
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
				break;
			}
			
			// The gate is "> 0", so the attack window opens only while attacks remain (the counter
			// reads above 0/N). With no attacks left, the
			// click does nothing, and no popup explains why.
			if( CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eSigeCount).Value - CSingleton<CMatchData>.GetInst.MatchAttCount > 0)
			{
				// This opens the attack formation window; this handler starts no battle itself.
				INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationAttack");
                // Only when the tutorial reports the SiegeReady step as pending does it set the
                // tutorial state, run step 1 and save point 1, in that order.
                if (CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.SiegeReady.ToString()) == true)
                {
                    CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.SiegeReady;
                    CSingleton<CGUITutorialMgr>.GetInst.SiegeReadyProcess(1);
                    CSingleton<CGUITutorialMgr>.GetInst.TutorialSavePoint(Common.eTutorial.SiegeReady.ToString(), 1);
                }
				
			}
			break;		
		case "XBtn":
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchMain");
			break;
		// Re-search clears navigation first, then applies the same 100 gold check as Search, but
		// it has no defence troop check.
		case "ReSerch":
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			if(CSingleton<CPlayerManager>.GetInst.PlayerGold < 100)
			{
                CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
				break;
			}
			CSingleton<ServerManager>.GetInst.SerchMatching();
			break;
		case "TimeInit":
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			// Opens a confirm popup with PopupCancel and TimeInitServerSend as its two callbacks.
			// No cash is checked until the confirm callback runs.
			INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup", new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),CSingleton<CStringManager>.GetInst.GetString(987),CSingleton<CStringManager>.GetInst.GetString(842),CSingleton<CStringManager>.GetInst.GetString(836),PopupCancel,TimeInitServerSend));
			break;
		}
		
		// Runs after every case, including the ones that break early.
		TutorialEftOff();
	}
	
	/// <summary>
	/// Cancel callback of the cooldown reset popup. It closes BaseTypePopup and sends nothing to
	/// the server.
	/// </summary>
	private void PopupCancel(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(eSOUND_UI_LIST.eSOUND_UI_CLICK_2);
		
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
		
		TutorialEftOff();
	}
	
	private void TimeInitServerSend(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(eSOUND_UI_LIST.eSOUND_UI_CLICK_2);
		
		TutorialEftOff();
		// The reset needs at least 5 cash. With less, the cash navigation popup opens and the
		// confirm popup closes without a server call. Otherwise MatchingTimeInit is requested and
		// then the popup closes.
		if ( CSingleton<CPlayerManager>.GetInst.PlayerCash < 5 )
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
			return;
		}
		
		CSingleton<ServerManager>.GetInst.MatchingTimeInit();
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
	}
	
	/// <summary>
	/// Sets the fixed captions from string ids 450 to 456 plus 506. It is called from Init and
	/// LanguageSetting, so it may only touch labels found in Init.
	/// </summary>
	public void StringSetting()
	{
		MemTitle.text						= CSingleton<CStringManager>.GetInst.GetString(450);
		MemTitle.fontSize					= CSingleton<CStringManager>.GetInst.GetStringSize(450);
		MemLeftTitle.text					= CSingleton<CStringManager>.GetInst.GetString(451);
		MemLeftTitle.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(451);
		MemFormationInfoTxt.text			= CSingleton<CStringManager>.GetInst.GetString(452);
		MemFormationInfoTxt.fontSize		= CSingleton<CStringManager>.GetInst.GetStringSize(452);
		
		
		MemRightTitle.text					= CSingleton<CStringManager>.GetInst.GetString(453);
		MemRightTitle.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(453);
		MemCountInfo.text					= CSingleton<CStringManager>.GetInst.GetString(454);
		MemCountInfo.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(454);
		MemRightInfo.text					= CSingleton<CStringManager>.GetInst.GetString(455);
		MemRightInfo.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(455);
		MemSerchTxt.text					= CSingleton<CStringManager>.GetInst.GetString(456);
		MemSerchTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(456);
		
		MemNextAttTime.text					= CSingleton<CStringManager>.GetInst.GetString(506);
		MemNextAttTime.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(506);
	}
	public void StringDataSetting()
	{
		// Shows the remaining attacks over the VIP allowance. For example, an allowance of 5 with
		// MatchAttCount 2 gives 3/5.
		MemCount.text		= ( CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eSigeCount).Value - CSingleton<CMatchData>.GetInst.MatchAttCount ).ToString() + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eSigeCount).Value.ToString();
		
		// Remove(0, Length) empties the reused builder before the line is rebuilt.
		MemBuffString.Remove(0, MemBuffString.Length);
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(500));
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(501));
		// The streak bonus percent is 1.2 raised to MatchBuffCount, rounded to two decimals, times
		// 100, minus 100. A count of 0 gives 0. A count of 2 gives 1.44, then 44. A count of 3
		// gives 1.728, rounded to 1.73, then 73.
		MemBuffString.Append((System.Math.Round(Mathf.Pow(1.2f, CSingleton<CMatchData>.GetInst.MatchBuffCount), 2) * 100 - 100).ToString());
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(502));
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(503));
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(504));
		MemBuffString.Append(CSingleton<CMatchData>.GetInst.MatchBuffCount.ToString());
		MemBuffString.Append(CSingleton<CStringManager>.GetInst.GetString(505));
		
		MemBuff.text																= MemBuffString.ToString();
	}
	/// <summary>
	/// The formation caption picks its level index by tab: Attack uses 0, Defence 1 and Average 2,
	/// each with its own string id. Any other tab value leaves the caption unchanged.
	/// </summary>
	public void RightSoldierSetting()
	{
		switch(CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.TownDef1Wave))
		{
		case Common.eFormationTab.Attack:
			MemFormationTxt.text													= ("Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0].ToString() +" "+ CSingleton<CStringManager>.GetInst.GetString(404));
			MemFormationTxt.fontSize												= CSingleton<CStringManager>.GetInst.GetStringSize(404);
			break;
		case Common.eFormationTab.Defence:
			MemFormationTxt.text													= ("Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1].ToString() +" "+ CSingleton<CStringManager>.GetInst.GetString(405));
			MemFormationTxt.fontSize												= CSingleton<CStringManager>.GetInst.GetStringSize(405);
			break;
		case Common.eFormationTab.Average:
			MemFormationTxt.text													= "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2].ToString() +" "+ CSingleton<CStringManager>.GetInst.GetString(406);
			MemFormationTxt.fontSize												= CSingleton<CStringManager>.GetInst.GetStringSize(406);
			break;
		}
		
		// The break at the end of the body means only i = 0 runs. Row 0 is filled from
		// MemFormation_Normal[4], and row 1 is set to placeholders in the same pass.
		for(int i = 0; i < 2;++i)		
		{
			int j = 0;			
			// j counts filled icons, so soldiers are packed to the left. Empty PKs (0) and PKs
			// missing from MemSoldierData are skipped. For example, a formation of [0, 11, 0, 12,
			// 0] fills slots 0 and 1 with soldiers 11 and 12.
			for(int k = 0; k < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4+i].Length; ++k)
			{
				long tempSoldierPK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4+i][k];
				if(tempSoldierPK != 0)
				{
					if(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(tempSoldierPK) == false)
					{
						continue;
					}
					
					MemSoldierIcon[i][j].sellectTextureNum									= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[tempSoldierPK].MemMercenaryBase.MemTexture;
					
					if(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[tempSoldierPK].MemEnchant != 0)
					{
						MemSoldierEnchant[i][j].text 										= "+" + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[tempSoldierPK].MemEnchant;
					}
					else
					{
						MemSoldierEnchant[i][j].text = string.Empty;
					}
					MemSoldierLevel[i][j].text												= CSingleton<CStringManager>.GetInst.GetString(1632) + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[tempSoldierPK].MemLevel.ToString();
					
					// The soldier PK is stored as the icon's click parameter, boxed as a long.
					UIEventListener.Get(MemSoldierIcon[i][j].gameObject).parameter			= tempSoldierPK;
					++j;
				}
			}
			
			// Leftover slots get texture 1 and parameter 0L, which marks them as empty.
			for(int k = j; k < MemSoldierIcon[i].Length; ++k)
			{
				MemSoldierIcon[i][k].sellectTextureNum										= 1;
				MemSoldierEnchant[i][k].text												= string.Empty;
				MemSoldierLevel[i][k].text													= string.Empty;
				UIEventListener.Get(MemSoldierIcon[i][k].gameObject).parameter				= (long)0;
			}
			
			// Row 1 is always shown with texture 2, blank texts and parameter -1L, whatever the
			// formation holds.
			for(int l = 0; l < MemSoldierIcon[1].Length; ++l)
			{
				MemSoldierIcon[1][l].sellectTextureNum										= 2;
				MemSoldierEnchant[1][l].text												= string.Empty;
				MemSoldierLevel[1][l].text													= string.Empty;
				UIEventListener.Get(MemSoldierIcon[1][l].gameObject).parameter				= (long)-1;
			}			
			break;
		}
		
		for(int i = 0; i < MemUnitIcon.Length; ++i)
		{
			// GetDefUnitSlot holds a 1-based index into MemDefUnitList, with 0 meaning empty. For
			// example, a value of 3 reads MemDefUnitList[2].
			int		tempSlod 				= CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i];
			
			if(tempSlod == 0 )
			{
				MemUnitIcon[i].sellectTextureNum								= 1;
				MemUnitEnchant[i].text											= string.Empty;
				continue;
			}
			
			Common.sTownUnit	temp		= CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[tempSlod-1]);
			
			// A slot whose unit lookup returns UnitID 0 is written back as 0. Later reads,
			// including MyUnitIconDelegate, then treat that slot as empty.
			if(temp.UnitID == 0 )
			{
				CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] = 0;
				MemUnitIcon[i].sellectTextureNum								= 1;
				MemUnitEnchant[i].text											= string.Empty;
				continue;
			}

			// Unit textures come from the mercenary table, keyed by UnitID.
			MemUnitIcon[i].sellectTextureNum									= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(temp.UnitID).MemTexture;
			if(temp.Enchant != 0)
			{
				MemUnitEnchant[i].text = "+"+temp.Enchant.ToString();
			}
			else
			{
				MemUnitEnchant[i].text = string.Empty;
			}
		}
	}
	/// <summary>
	/// Shows the opponent panel and hides the search panel. It reads the opponent from
	/// GetDefensePlayerData on each call.
	/// </summary>
	public void SelectMatchUserPanel()
	{
		MemMatchUserObj.SetActive(true);
		
		MemSerchObj.SetActive(false);
		
		if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true )
		{
			if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege || CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemAttStartBt, 0f);
			}	
		}
		
		CMatchDataAll	tempEnemyData	= CSingleton<CMatchData>.GetInst.GetDefensePlayerData;
		
		MemMatchUserNicName.text		= "Lv."+tempEnemyData.DuelUserData.Level + " " +tempEnemyData.DuelUserData.NickName;
		
		MemCastleInfo.text				= CSingleton<CStringManager>.GetInst.GetString(457);
		MemCastleInfo.fontSize			= CSingleton<CStringManager>.GetInst.GetStringSize(457);
		// The castle level comes from TownLevel[0].
		MemCastleLevel.text				= "Lv."+tempEnemyData.TownLevel[0].ToString();
		
		MemMatchUserGoldInfo.text		= CSingleton<CStringManager>.GetInst.GetString(458);
		MemMatchUserGoldInfo.fontSize	= CSingleton<CStringManager>.GetInst.GetStringSize(458);
		// {0:N0} adds group separators and no decimals. For example, 1234567 shows as 1,234,567
		// under en-US.
		MemMatchUserGoldValue.text		= string.Format("{0:N0}", tempEnemyData.DuelUserData.Gold);
		
		// Same left packing as the own grid: row 0 entries with SoldierPK 0 or SoldierCode 0 are
		// skipped, and j counts the soldiers shown.
		int	j = 0;
		//보병
		for(int k = 0; k < tempEnemyData.DuelUserSoldier.GetLength(1); ++k)
		{
			if(tempEnemyData.DuelUserSoldier[0,k].SoldierPK != 0)
			{
				if(tempEnemyData.DuelUserSoldier[0,k].SoldierCode == 0) { continue; }
				MemMatchUserSoldierIcon[0][j].sellectTextureNum				= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(tempEnemyData.DuelUserSoldier[0,k].SoldierCode).MemTexture;
                MemMatchUserSoldierLevel[0][j].text							= CSingleton<CStringManager>.GetInst.GetString(1632) + tempEnemyData.DuelUserSoldier[0, k].Level;
				if(tempEnemyData.DuelUserSoldier[0,k].Enchant != 0)
				{
					MemMatchUserSoldierEnchant[0][j].text					= "+" + tempEnemyData.DuelUserSoldier[0,k].Enchant;
				}
				else
				{
					MemMatchUserSoldierEnchant[0][j].text					= string.Empty;
				}
				++j;
			}
		}
		
		// Unused row 0 slots get texture 1 and blank texts.
		for(int k = j; k < MemMatchUserSoldierIcon[0].Length; ++k)
		{
			MemMatchUserSoldierIcon[0][k].sellectTextureNum					= 1;
			MemMatchUserSoldierLevel[0][k].text								= string.Empty;
			MemMatchUserSoldierEnchant[0][k].text							= string.Empty;
		}
		
		//기병
		for(int k = 0; k < MemMatchUserSoldierIcon[1].Length; ++k)
		{
			// Row 1 is always placeholder texture 2, as on the own side.
			MemMatchUserSoldierIcon[1][k].sellectTextureNum					= 2;
			MemMatchUserSoldierEnchant[1][k].text							= string.Empty;
			MemMatchUserSoldierLevel[1][k].text								= string.Empty;
		}
		
		for(int k = 0; k < MemMatchUserUnitIcon.Length; ++k)
		{
			// Units are read slot for slot with no packing. A UnitCode of 0 shows the empty
			// texture 1.
			if(tempEnemyData.DuelUserUnit[k].UnitCode != 0)
			{
				MemMatchUserUnitIcon[k].sellectTextureNum					= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(tempEnemyData.DuelUserUnit[k].UnitCode).MemTexture;
				if(tempEnemyData.DuelUserUnit[k].Enchant != 0)
				{
					MemMatchUserUnitEnchant[k].text							= "+" + tempEnemyData.DuelUserUnit[k].Enchant;
				}
				else
				{
					MemMatchUserUnitEnchant[k].text							= string.Empty;
				}
			}
			else
			{
				MemMatchUserUnitIcon[k].sellectTextureNum					= 1;
				MemMatchUserUnitEnchant[k].text								= string.Empty;
			}
		}
		
		// Re-search is shown only on this panel, priced at the same fixed 100 gold.
		MemReSerchBt.SetActive(true);
		MemReSerchGoldTxt.text = string.Format("{0:N0}", 100);
	}
	/// <summary>
	/// Search panel: it hides the opponent panel and the re-search button, and it points Siege or
	/// Siege_Attack navigation at the search button.
	/// </summary>
	public void SelectSerchPanel()
	{
		MemMatchUserObj.SetActive(false);
		
		MemSerchObj.SetActive(true);
		
		MemReSerchBt.SetActive(false);
		
		if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true )
		{
			if ( CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege || CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemSerchBt, 0f);
			}	
		}
		
		// The price label is placed at x 17, and the gold icon half the label's width to the left
		// of that. Width is an int, so a width of 41 gives 41 / -2 = -20 and the icon sits at -3.
		MemSerchGold.text = string.Format("{0:N0}", 100);
		MemSerchGold.transform.localPosition			= new Vector3(17, MemSerchGold.transform.localPosition.y,MemSerchGold.transform.localPosition.z);
		MemSerchGoldICon.transform.localPosition		= new Vector3(MemSerchGold.width/-2 + 17, MemSerchGoldICon.transform.localPosition.y,MemSerchGoldICon.transform.localPosition.z);
	}
	
	void MySoldierIconDelegate(GameObject obj_, object data_)
	{
	}
	//유닛 아이콘
	void MyUnitIconDelegate(GameObject obj_, object data_)
	{
		// For a unit slot click, the index boxed in Init is read back. The info popup opens only
		// for a non-empty slot and is passed the UnitID from GetDefUnitData.
		FModManager.GetInstance.PlaySoundUI(eSOUND_UI_LIST.eSOUND_UI_CLICK_2);
		
	 	int tempNum		= (int)data_;
		int tempSlod = CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[tempNum];

		if(tempSlod != 0)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIUnitInfoPopup",CSingleton<CTownUnitManager>.GetInst.GetDefUnitData(tempSlod).UnitID);
		}
		
		TutorialEftOff();
	}
	
	public void TutorialEftOn()
	{
		// Shows the effect only while the tutorial flag is set; otherwise it does nothing.
		if(CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft == true)
		{
			MemTutorialEft.SetActive(true);							//튜토리얼 이펙트 시작
		}
	}
	
	public void TutorialEftOff()
	{
		// Turning off clears both the effect and MemSiegeEft. When the flag is already false
		// nothing changes, so every handler can call this unconditionally.
		if(CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft == true)
		{
			MemTutorialEft.SetActive(false);					//튜토리얼 이펙트 종료
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;			//튜토리얼 공격 선택 플래그
		}
	}
}
