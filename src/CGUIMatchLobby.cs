/*
 * Runs the siege match lobby window. Init finds the widgets in the window hierarchy and sends the
 * lobby buttons to MatchLobbyButton, which picks an action by the string parameter each button
 * carries; LanguageSetting fills the fixed labels. One of three left panels is shown (progress,
 * idle or complete), chosen by SelectProgress, SelectIdle or EndProgress from the match state and
 * end time in the shared CMatchData singleton. Update polls every frame: IdleUpdate runs the
 * standby countdown while the state is 0 or 1, and ProgressUpdate refreshes the running values and
 * switches to the complete panel once the end time has passed.
 */
using System;
using UnityEngine;

public class CGUIMatchLobby : INGUIWin
{
	/// <summary>
	/// Widget references resolved once in Init by hierarchy path; every method below assumes Init
	/// has already run.
	/// </summary>
	private GameObject MemXBtn;
	private UILabel MemTitle;
	private GameObject MemMatchInfoPopup;
	private UILabel MemMatchInfoTxt;
	private UILabel MemCastleHP;
	private UILabel MemCastleHPValue;
	private UILabel MemCastleDef;
	private UILabel MemCastleDefValue;
	private GameObject MemMatchRecordBt;
	private UILabel MemMatchRecordBtTxt;
	private GameObject MemMatchRecordNew;
	private UILabel MemLeftFormationInfo;
	private UILabel MemPlusGold;
	private GameObject MemSendCancelBt;
	private UILabel MemSendCancelBtTxt;
	private GameObject MemDefFormationBt;
	private UILabel MemDefFormationBtTxt;
	private GameObject MemRightSet;
	private GameObject MemSendBt;
	private UISprite MemSendImg;
	private UILabel MemSendBtTxt;
	private UILabel MemSendWaitTxt;
	private UILabel MemSendWaitTimeTxt;
	private GameObject MemSendEffect;
	private UILabel MemSiegeInfoTitle;
	private UITexture MemTierMark;
	private UILabel MemTierName;
	private GameObject MemSerchBt;
	private UILabel MemSerchBtTxt;
	private UILabel MemSerchGold;
	private UILabel MemComplateTitle;
	private GameObject MemComplateBt;
	private UILabel MemComplateGoldTxt;
	/// <summary>
	/// Star collection block for the Warfare star type; its DataUpdate is called on Open, on
	/// HideWindow and from StarDataUpdate.
	/// </summary>
	private CGUIStarCollection MemStarCollection;
	private GameObject MemTutorialEft;
	private GameObject MemLoopAniObj;
	private GameObject MemNonCountObj;
	/// <summary>
	/// The three mutually exclusive left panels: index 0 is LeftProgress, 1 is RightIdle, 2 is
	/// RightComplete. SelectProgress, SelectIdle and EndProgress each activate exactly one of them.
	/// </summary>
	private GameObject[] MemLeftWin = new GameObject[3];
	/// <summary>
	/// Sized 3 to match the Info0..Info2 children under the progress panel; Init loops over these
	/// lengths to build the child paths.
	/// </summary>
	private UILabel[] MemTypeName = new UILabel[3];
	private UILabel[] MemTypeValue = new UILabel[3];
	/// <summary>
	/// Five defence soldier slots (Char0..Char4) and four siege unit slots (Siege0..Siege3);
	/// DefSoldierSetting fills them in index order.
	/// </summary>
	private UITexture[] MemDefSoldierIcon = new UITexture[5];
	private UILabel[] MemDefSoldierLevel = new UILabel[5];
	private UILabel[] MemDefSoldierEnchant = new UILabel[5];
	private UITexture[] MemDefUnitIcon = new UITexture[4];
	private UILabel[] MemDefUnitEnchant = new UILabel[4];
	private UILabel[] MemSiegeInfo = new UILabel[3];
	private UILabel[] MemSiegeValue = new UILabel[3];
	/// <summary>
	/// Rank, class and reward buttons in that order, matching the RankView, ClassView and
	/// RewardView parameters.
	/// </summary>
	private GameObject[] MemMatchFunctionBt = new GameObject[3];
	private UILabel[] MemMatchFunctionBtTxt = new UILabel[3];

	public CGUIMatchLobby()
	{
	}

	/// <summary>
	/// No preloading step is needed, so loading always proceeds.
	/// </summary>
	public override bool BeforeLoading()
	{
		return true;
	}

	/// <summary>
	/// Binds every widget by path under MemWin. Each path must exist in the prefab, because
	/// FindChild returns null for a missing child and the chained .gameObject or GetComponent call
	/// then throws.
	/// </summary>
	public override void Init()
	{
		this.MemStarCollection = new CGUIStarCollection();
		// The star collection receives its own root object and builds its widgets inside its Init.
		this.MemStarCollection.Init(this.MemWin.transform.FindChild("RightView/StarCollection").gameObject, Common.eStarType.Warfare);
		this.MemTitle = this.MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		this.MemXBtn = this.MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		// The close button and most lobby buttons share one handler; the parameter string set next
		// to each is the switch key in MatchLobbyButton.
		UIEventListener.Get(this.MemXBtn).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemXBtn).parameter = "XBtn";
		this.MemMatchInfoPopup = this.MemWin.transform.FindChild("LeftView/LeftIdle/DeTitle/Button").gameObject;
		this.MemMatchInfoTxt = this.MemWin.transform.FindChild("LeftView/LeftIdle/DeTitle/Rank_Text").GetComponent<UILabel>();
		this.MemCastleHP = this.MemWin.transform.FindChild("LeftView/LeftIdle/CastleInfo/0_Info/Label_Name").GetComponent<UILabel>();
		this.MemCastleHPValue = this.MemWin.transform.FindChild("LeftView/LeftIdle/CastleInfo/0_Info/Label_Value").GetComponent<UILabel>();
		this.MemCastleDef = this.MemWin.transform.FindChild("LeftView/LeftIdle/CastleInfo/1_Info/Label_Name").GetComponent<UILabel>();
		this.MemCastleDefValue = this.MemWin.transform.FindChild("LeftView/LeftIdle/CastleInfo/1_Info/Label_Value").GetComponent<UILabel>();
		this.MemMatchRecordBt = this.MemWin.transform.FindChild("LeftView/LeftIdle/Btn_BattleList").gameObject;
		this.MemMatchRecordBtTxt = this.MemMatchRecordBt.transform.FindChild("Label").GetComponent<UILabel>();
		this.MemMatchRecordNew = this.MemMatchRecordBt.transform.FindChild("New").gameObject;
		UIEventListener.Get(this.MemMatchInfoPopup).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemMatchInfoPopup).parameter = "MatchInfo";
		UIEventListener.Get(this.MemMatchRecordBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemMatchRecordBt).parameter = "Record";
		this.MemLeftWin[0] = this.MemWin.transform.FindChild("LeftView/LeftProgress").gameObject;
		this.MemLeftFormationInfo = this.MemLeftWin[0].transform.FindChild("Label_Name").GetComponent<UILabel>();
		// Info0..Info2 hold the three progress values that ProgressUpdate writes into
		// MemTypeValue[0..2].
		for (int i = 0; i < this.MemTypeName.Length; i++)
		{
			this.MemTypeName[i] = this.MemLeftWin[0].transform.FindChild("Char_Formation/Grid_Inafo/Info" + i + "/Label_Name").GetComponent<UILabel>();
			this.MemTypeValue[i] = this.MemLeftWin[0].transform.FindChild("Char_Formation/Grid_Inafo/Info" + i + "/Label_Value").GetComponent<UILabel>();
		}
		this.MemPlusGold = this.MemLeftWin[0].transform.FindChild("Char_Formation/Grid_Inafo/Label_Value").GetComponent<UILabel>();
		// Soldier icons get their click handler here, but their parameter (a soldier id or 0L) is
		// only assigned later by DefSoldierSetting.
		for (int j = 0; j < this.MemDefSoldierIcon.Length; j++)
		{
			this.MemDefSoldierIcon[j] = this.MemLeftWin[0].transform.FindChild("Char_Formation/Char/Char" + j).GetComponent<UITexture>();
			this.MemDefSoldierLevel[j] = this.MemDefSoldierIcon[j].transform.FindChild("Level_Text").GetComponent<UILabel>();
			this.MemDefSoldierEnchant[j] = this.MemDefSoldierIcon[j].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			UIEventListener.Get(this.MemDefSoldierIcon[j].gameObject).onClick = new UIEventListener.VoidDelegate(this.MySoldierIconDelegate);
		}
		// Unit icons carry their slot index k as the parameter, so MyUnitIconDelegate can re-read
		// the current slot contents when clicked instead of storing a unit id.
		for (int k = 0; k < this.MemDefUnitIcon.Length; k++)
		{
			this.MemDefUnitIcon[k] = this.MemLeftWin[0].transform.FindChild("Char_Formation/Siege/Siege" + k).GetComponent<UITexture>();
			this.MemDefUnitEnchant[k] = this.MemDefUnitIcon[k].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			UIEventListener.Get(this.MemDefUnitIcon[k].gameObject).onClick = new UIEventListener.VoidDelegate(this.MyUnitIconDelegate);
			UIEventListener.Get(this.MemDefUnitIcon[k].gameObject).parameter = k;
		}
		this.MemSendCancelBt = this.MemLeftWin[0].transform.FindChild("Btn_Cancel").gameObject;
		this.MemSendCancelBtTxt = this.MemSendCancelBt.transform.FindChild("Label").GetComponent<UILabel>();
		this.MemDefFormationBt = this.MemLeftWin[0].transform.FindChild("Btn_Formation").gameObject;
		this.MemDefFormationBtTxt = this.MemDefFormationBt.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemSendCancelBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemSendCancelBt).parameter = "SendCancel";
		UIEventListener.Get(this.MemDefFormationBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemDefFormationBt).parameter = "DefFormationOpen";
		this.MemRightSet = this.MemWin.transform.FindChild("RightView/RightSerch").gameObject;
		this.MemSiegeInfoTitle = this.MemRightSet.transform.FindChild("SiegeInfo/Name").GetComponent<UILabel>();
		for (int l = 0; l < this.MemSiegeInfo.Length; l++)
		{
			this.MemSiegeInfo[l] = this.MemRightSet.transform.FindChild("SiegeInfo/Grid_Info/Info" + l + "/Label_Name").GetComponent<UILabel>();
			this.MemSiegeValue[l] = this.MemRightSet.transform.FindChild("SiegeInfo/Grid_Info/Info" + l + "/Label_Value").GetComponent<UILabel>();
		}
		this.MemTierMark = this.MemRightSet.transform.FindChild("SiegeInfo/RankMark").GetComponent<UITexture>();
		this.MemTierName = this.MemRightSet.transform.FindChild("SiegeInfo/RankMark/Label").GetComponent<UILabel>();
		this.MemSerchBt = this.MemRightSet.transform.FindChild("Name_Serch/Img_Serch").gameObject;
		this.MemSerchBtTxt = this.MemRightSet.transform.FindChild("Name_Serch/Serch_Text").GetComponent<UILabel>();
		this.MemSerchGold = this.MemRightSet.transform.FindChild("Name_Serch/Gold_Text").GetComponent<UILabel>();
		this.MemLoopAniObj = this.MemRightSet.transform.FindChild("Name_Serch/LoopAniPos").gameObject;
		this.MemNonCountObj = this.MemRightSet.transform.FindChild("Name_Serch/IdleAni").gameObject;
		this.MemMatchFunctionBt[0] = this.MemRightSet.transform.FindChild("Name_Serch/Btn_Rank").gameObject;
		this.MemMatchFunctionBtTxt[0] = this.MemMatchFunctionBt[0].transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemMatchFunctionBt[0]).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemMatchFunctionBt[0]).parameter = "RankView";
		this.MemMatchFunctionBt[1] = this.MemRightSet.transform.FindChild("Name_Serch/Btn_Class").gameObject;
		this.MemMatchFunctionBtTxt[1] = this.MemMatchFunctionBt[1].transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemMatchFunctionBt[1]).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemMatchFunctionBt[1]).parameter = "ClassView";
		this.MemMatchFunctionBt[2] = this.MemRightSet.transform.FindChild("Name_Serch/Btn_RewardList").gameObject;
		this.MemMatchFunctionBtTxt[2] = this.MemMatchFunctionBt[2].transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(this.MemMatchFunctionBt[2]).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemMatchFunctionBt[2]).parameter = "RewardView";
		// The idle and complete panels are looked up after the right view is bound; the send
		// button and its effect live in the idle panel.
		this.MemLeftWin[1] = this.MemWin.transform.FindChild("LeftView/RightIdle").gameObject;
		this.MemLeftWin[2] = this.MemWin.transform.FindChild("LeftView/RightComplete").gameObject;
		this.MemSendEffect = this.MemLeftWin[1].transform.FindChild("sfx-ui@matchidle").gameObject;
		this.MemSendBt = this.MemLeftWin[1].transform.FindChild("Img_Serch").gameObject;
		this.MemSendImg = this.MemSendBt.GetComponent<UISprite>();
		UIEventListener.Get(this.MemSendBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemSendBt).parameter = "SendDefFormation";
		this.MemSendBtTxt = this.MemLeftWin[1].transform.FindChild("Dispatch_Text").GetComponent<UILabel>();
		this.MemSendWaitTxt = this.MemLeftWin[1].transform.FindChild("ReDispatch_Text").GetComponent<UILabel>();
		this.MemSendWaitTimeTxt = this.MemLeftWin[1].transform.FindChild("ReDispatch_Text/Time_Text").GetComponent<UILabel>();
		UIEventListener.Get(this.MemSerchBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemSerchBt).parameter = "Serch";
		this.MemComplateTitle = this.MemLeftWin[2].transform.FindChild("Clear_Text").GetComponent<UILabel>();
		this.MemComplateBt = this.MemLeftWin[2].transform.FindChild("Img_Serch").gameObject;
		this.MemComplateGoldTxt = this.MemLeftWin[2].transform.FindChild("Gold_Text").GetComponent<UILabel>();
		UIEventListener.Get(this.MemComplateBt).onClick = new UIEventListener.VoidDelegate(this.MatchLobbyButton);
		UIEventListener.Get(this.MemComplateBt).parameter = "Complate";
		// The tutorial highlight starts hidden; only TutorialEftOn shows it, and only when the
		// tutorial manager's MemSiegeEft flag is set.
		this.MemTutorialEft = this.MemWin.transform.FindChild("sfx-ui@clickplease02").gameObject;
		this.MemTutorialEft.SetActive(false);
		// base.Init runs last so that every field above is bound before the base window logic
		// starts.
		base.Init();
	}

	/// <summary>
	/// Each label takes its text and its font size from the same string id, so the size follows the
	/// active language.
	/// </summary>
	public override void LanguageSetting()
	{
		this.MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(450);
		this.MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(450);
		this.MemMatchInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(1504);
		this.MemMatchInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1504);
		this.MemCastleHP.text = CSingleton<CStringManager>.GetInst.GetString(1505);
		this.MemCastleHP.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1505);
		// The value labels only get a font size here; their text is written by SelectCastleData.
		this.MemCastleHPValue.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1505);
		this.MemCastleDef.text = CSingleton<CStringManager>.GetInst.GetString(1506);
		this.MemCastleDefValue.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1506);
		this.MemMatchRecordBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(474);
		this.MemMatchRecordBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(474);
		this.MemLeftFormationInfo.text = CSingleton<CStringManager>.GetInst.GetString(1516);
		this.MemLeftFormationInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1516);
		this.MemTypeName[0].text = CSingleton<CStringManager>.GetInst.GetString(1517);
		this.MemTypeName[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1517);
		this.MemTypeName[1].text = CSingleton<CStringManager>.GetInst.GetString(1518);
		this.MemTypeName[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1518);
		this.MemTypeName[2].text = CSingleton<CStringManager>.GetInst.GetString(1519);
		this.MemTypeName[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1519);
		this.MemSendCancelBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1547);
		this.MemSendCancelBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1547);
		this.MemDefFormationBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1548);
		this.MemDefFormationBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1548);
		this.MemSendBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1508);
		this.MemSendBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1508);
		this.MemSendWaitTxt.text = CSingleton<CStringManager>.GetInst.GetString(1530);
		this.MemSendWaitTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1530);
		this.MemSerchBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1549);
		this.MemSerchBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1549);
		this.MemComplateTitle.text = CSingleton<CStringManager>.GetInst.GetString(1532);
		this.MemComplateTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1532);
		this.MemSiegeInfoTitle.text = CSingleton<CStringManager>.GetInst.GetString(1521);
		this.MemSiegeInfoTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1521);
		this.MemSiegeInfo[0].text = CSingleton<CStringManager>.GetInst.GetString(1522);
		this.MemSiegeInfo[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1522);
		this.MemSiegeInfo[1].text = CSingleton<CStringManager>.GetInst.GetString(1523);
		this.MemSiegeInfo[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1523);
		this.MemSiegeInfo[2].text = CSingleton<CStringManager>.GetInst.GetString(1524);
		this.MemSiegeInfo[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1524);
		this.MemMatchFunctionBtTxt[0].text = CSingleton<CStringManager>.GetInst.GetString(1755);
		this.MemMatchFunctionBtTxt[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1755);
		this.MemMatchFunctionBtTxt[1].text = CSingleton<CStringManager>.GetInst.GetString(1756);
		this.MemMatchFunctionBtTxt[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1756);
		this.MemMatchFunctionBtTxt[2].text = CSingleton<CStringManager>.GetInst.GetString(1757);
		this.MemMatchFunctionBtTxt[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1757);
		// The star collection sets its own labels.
		this.MemStarCollection.TextSetting();
	}

	/// <summary>
	/// Shows the New badge on the record button according to CMatchData.ChackRecord. Update calls
	/// this every frame, so the badge follows the flag without any explicit notification.
	/// </summary>
	public void BattleLogNewChack()
	{
		this.MemMatchRecordNew.SetActive(CSingleton<CMatchData>.GetInst.ChackRecord);
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	/// <summary>
	/// Refreshes the castle values and stars, points the quest navigation at the search button when
	/// a Siege navigation quest is active, then opens the base window.
	/// </summary>
	public override void Open()
	{
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		this.SelectCastleData();
		this.MemStarCollection.DataUpdate();
		if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(this.MemSerchBt.gameObject, 0f);
		}
		this.BattleLogNewChack();
		base.Open();
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
	}

	/// <summary>
	/// value_ must be a boxed int; unboxing any other type throws InvalidCastException. 0 selects
	/// the idle panel, 1 the progress panel plus the tutorial highlight, and 2 the complete panel;
	/// any other value selects no panel and just opens the window.
	/// </summary>
	public override void Open(object value_)
	{
		switch ((int)value_)
		{
		case 0:
			this.SelectIdle();
			break;
		case 1:
			this.SelectProgress();
			this.TutorialEftOn();
			break;
		case 2:
			this.EndProgress();
			break;
		}
		// The common open path runs after the panel is chosen, so castle data and stars are
		// refreshed for every case.
		this.Open();
	}

	/// <summary>
	/// Clears the tutorial highlight, its MemSiegeEft flag and any quest navigation before closing,
	/// so neither carries over into the next Open.
	/// </summary>
	public override void Close()
	{
		this.TutorialEftOff();
		CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		base.Close();
	}

	/// <summary>
	/// When the window is shown again (State_ false), the panel is chosen again from the shared
	/// match state, because that state can change while the window is hidden.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		if (!State_)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			// States 0 and 1 show the idle panel; any other state shows the progress panel while
			// the end time is still in the future, and otherwise the complete panel.
			if (CSingleton<CMatchData>.GetInst.GetMatchState == 0)
			{
				this.SelectIdle();
			}
			else if (CSingleton<CMatchData>.GetInst.GetMatchState == 1)
			{
				this.SelectIdle();
			}
			else if (CSingleton<CMatchData>.GetInst.GetEndMatchTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
			{
				this.SelectProgress();
			}
			else
			{
				this.EndProgress();
			}
		}
		// An open rank popup is hidden or shown together with this window.
		if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIMatchRankPopup"))
		{
			INGUIWinMgr.GetInst.MemPopupList["CGUIMatchRankPopup"].HideWindow(State_);
		}
		this.MemStarCollection.DataUpdate();
		base.HideWindow(State_);
	}

	/// <summary>
	/// Per-frame polling. IdleUpdate and ProgressUpdate each check the match state themselves, so
	/// in any frame at most one of them changes the display.
	/// </summary>
	public override void Update()
	{
		this.IdleUpdate();
		this.ProgressUpdate();
		this.BattleLogNewChack();
	}

	/// <summary>
	/// Drives the idle panel's send button from CMatchData's state and its cancel standby time.
	/// DateTime.MinValue stands for "no standby pending". While a standby time lies in the future,
	/// the button is dimmed and the wait text is shown; once that time is reached, the button is
	/// enabled again.
	/// </summary>
	public void IdleUpdate()
	{
		if (CSingleton<CMatchData>.GetInst.GetMatchState == 1)
		{
			// Standby time reached or passed in state 1: the state drops to 0 and the standby time
			// is reset to MinValue in the shared CMatchData, so later frames take the state-0
			// path.
			if (CSingleton<CMatchData>.GetInst.GetCancelStandbyTime <= CSingleton<CTimeManager>.GetInst.GetNowTime())
			{
				this.MemSendBtTxt.gameObject.SetActive(true);
				this.MemSendWaitTxt.gameObject.SetActive(false);
				CSingleton<CMatchData>.GetInst.GetMatchState = 0;
				CSingleton<CMatchData>.GetInst.GetCancelStandbyTime = DateTime.MinValue;
				this.MemSendImg.color = new Color(1f, 1f, 1f, 1f);
				this.MemSendEffect.SetActive(true);
				return;
			}
			// Standby still running: the dispatch text is swapped for the wait text, the remaining
			// time is formatted by ProtectTimetoString, and the button is tinted about 51% grey
			// with its effect hidden.
			this.MemSendBtTxt.gameObject.SetActive(false);
			this.MemSendWaitTxt.gameObject.SetActive(true);
			this.MemSendWaitTimeTxt.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(CSingleton<CMatchData>.GetInst.GetCancelStandbyTime);
			this.MemSendImg.color = new Color(0.509795f, 0.509795f, 0.509795f, 1f);
			this.MemSendEffect.SetActive(false);
		}
		else if (CSingleton<CMatchData>.GetInst.GetMatchState == 0)
		{
			// State 0 with no standby pending is the normal enabled state; the early return skips
			// the time comparisons.
			if (CSingleton<CMatchData>.GetInst.GetCancelStandbyTime == DateTime.MinValue)
			{
				this.MemSendBtTxt.gameObject.SetActive(true);
				this.MemSendWaitTxt.gameObject.SetActive(false);
				this.MemSendImg.color = new Color(1f, 1f, 1f, 1f);
				this.MemSendEffect.SetActive(true);
				return;
			}
			// A standby time that has passed in state 0 is cleared the same way as in state 1.
			if (CSingleton<CMatchData>.GetInst.GetCancelStandbyTime <= CSingleton<CTimeManager>.GetInst.GetNowTime())
			{
				this.MemSendBtTxt.gameObject.SetActive(true);
				this.MemSendWaitTxt.gameObject.SetActive(false);
				CSingleton<CMatchData>.GetInst.GetMatchState = 0;
				CSingleton<CMatchData>.GetInst.GetCancelStandbyTime = DateTime.MinValue;
				this.MemSendImg.color = new Color(1f, 1f, 1f, 1f);
				this.MemSendEffect.SetActive(true);
				return;
			}
			// Only a future standby time reaches this point, so the button stays dimmed until the
			// time passes.
			if (CSingleton<CMatchData>.GetInst.GetCancelStandbyTime != DateTime.MinValue)
			{
				this.MemSendBtTxt.gameObject.SetActive(false);
				this.MemSendWaitTxt.gameObject.SetActive(true);
				this.MemSendWaitTimeTxt.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(CSingleton<CMatchData>.GetInst.GetCancelStandbyTime);
				this.MemSendImg.color = new Color(0.509795f, 0.509795f, 0.509795f, 1f);
				this.MemSendEffect.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Runs only for match states other than 0 and 1. Once the current time reaches EndMatchTime it
	/// switches to the complete panel. EndProgress does not change the match state, so it is
	/// applied again on each later frame until the state changes.
	/// </summary>
	public void ProgressUpdate()
	{
		if (CSingleton<CMatchData>.GetInst.GetMatchState != 0 && CSingleton<CMatchData>.GetInst.GetMatchState != 1)
		{
			if (CSingleton<CTimeManager>.GetInst.GetNowTime() >= CSingleton<CMatchData>.GetInst.GetEndMatchTime)
			{
				this.EndProgress();
				return;
			}
			// N0 formatting adds group separators and drops decimals; for example 1234567 becomes
			// "1,234,567" in an invariant-style culture.
			this.MemTypeValue[0].text = string.Format("{0:N0}", CSingleton<CMatchData>.GetInst.SaveGoldValue());
			this.MemTypeValue[1].text = string.Format("{0:N0}", CSingleton<CMatchData>.GetInst.GetMinGold);
			this.MemTypeValue[2].text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(CSingleton<CMatchData>.GetInst.GetEndMatchTime);
			// The extra gold label is kept empty while a match is running.
			this.MemPlusGold.text = string.Empty;
			this.MemSiegeValue[0].text = CSingleton<CMatchData>.GetInst.MemRank.ToString();
			this.MemSiegeValue[1].text = CSingleton<CMatchData>.GetInst.MemScore.ToString();
			this.MemSiegeValue[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1526);
			// Builds the record line as wins, string 1543, a space, losses, string 1544. For
			// example, 12 wins and 3 losses give "12" + S1543 + " " + "3" + S1544. SelectIdle and
			// EndProgress build the same line.
			this.MemSiegeValue[2].text = string.Concat(new object[]
			{
				CSingleton<CMatchData>.GetInst.MemWinCount,
				CSingleton<CStringManager>.GetInst.GetString(1543),
				" ",
				CSingleton<CMatchData>.GetInst.MemLoseCount,
				CSingleton<CStringManager>.GetInst.GetString(1544)
			});
			this.MemSiegeValue[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1543);
		}
	}

	/// <summary>
	/// Shows the idle panel with the tier mark and name, looked up from the current score and rank.
	/// The name array is indexed by the active string language type.
	/// </summary>
	public void SelectIdle()
	{
		this.MemTierMark.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).IconNum;
		this.MemTierName.text = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).Name[(int)CStringManager.MemStringType];
		this.MemSiegeValue[0].text = CSingleton<CMatchData>.GetInst.MemRank.ToString();
		this.MemSiegeValue[1].text = CSingleton<CMatchData>.GetInst.MemScore.ToString();
		this.MemSiegeValue[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1526);
		this.MemSiegeValue[2].text = string.Concat(new object[]
		{
			CSingleton<CMatchData>.GetInst.MemWinCount,
			CSingleton<CStringManager>.GetInst.GetString(1543),
			" ",
			CSingleton<CMatchData>.GetInst.MemLoseCount,
			CSingleton<CStringManager>.GetInst.GetString(1544)
		});
		this.MemSiegeValue[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1543);
		// Exactly one left panel is active: here the idle one.
		this.MemLeftWin[0].SetActive(false);
		this.MemLeftWin[1].SetActive(true);
		this.MemLeftWin[2].SetActive(false);
		// Runs IdleUpdate once right away so the send button is correct before the first Update
		// frame.
		this.IdleUpdate();
		this.MemSerchGold.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold);
	}

	/// <summary>
	/// Shows the progress panel and fills it once right away. Unlike SelectIdle, this leaves the
	/// siege value labels to ProgressUpdate, which writes them on every call.
	/// </summary>
	public void SelectProgress()
	{
		this.MemTierMark.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).IconNum;
		this.MemTierName.text = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).Name[(int)CStringManager.MemStringType];
		this.MemLeftWin[0].SetActive(true);
		this.MemLeftWin[1].SetActive(false);
		this.MemLeftWin[2].SetActive(false);
		this.ProgressUpdate();
		// The defence soldier and unit icons are filled only when this panel is selected, not on
		// every frame.
		this.DefSoldierSetting();
		this.MemSerchGold.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold);
	}

	/// <summary>
	/// Shows the complete panel with the stored gold, then closes the duel info popup and the
	/// defence formation window if either is open.
	/// </summary>
	public void EndProgress()
	{
		this.MemTierMark.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).IconNum;
		this.MemTierName.text = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(CSingleton<CMatchData>.GetInst.MemScore, CSingleton<CMatchData>.GetInst.MemRank).Name[(int)CStringManager.MemStringType];
		this.MemLeftWin[0].SetActive(false);
		this.MemLeftWin[1].SetActive(false);
		this.MemLeftWin[2].SetActive(true);
		// The leading [FFDA78] is an NGUI colour tag that tints the gold amount and the following
		// string.
		this.MemComplateGoldTxt.text = "[FFDA78]" + string.Format("{0:N0}", CSingleton<CMatchData>.GetInst.SaveGoldValue()) + " " + CSingleton<CStringManager>.GetInst.GetString(1533);
		this.MemComplateGoldTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1533);
		this.MemSiegeValue[0].text = CSingleton<CMatchData>.GetInst.MemRank.ToString();
		this.MemSiegeValue[1].text = CSingleton<CMatchData>.GetInst.MemScore.ToString();
		this.MemSiegeValue[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1526);
		this.MemSiegeValue[2].text = string.Concat(new object[]
		{
			CSingleton<CMatchData>.GetInst.MemWinCount,
			CSingleton<CStringManager>.GetInst.GetString(1543),
			" ",
			CSingleton<CMatchData>.GetInst.MemLoseCount,
			CSingleton<CStringManager>.GetInst.GetString(1544)
		});
		this.MemSiegeValue[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1543);
		this.MemSerchGold.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold);
		// Both windows are looked up by key and cast to their concrete types, so both entries must
		// already be registered with INGUIWinMgr.
		if (((CGUIMatchDuelInfo)INGUIWinMgr.GetInst.MemPopupList["CGUIMatchDuelInfo"]).MemOpen)
		{
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchDuelInfo");
		}
		if (((CGUIMatchFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"]).MemOpen)
		{
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");
		}
	}

	/// <summary>
	/// Castle gate HP and defence come straight from the siege info data and do not depend on the
	/// match state.
	/// </summary>
	public void SelectCastleData()
	{
		this.MemCastleHPValue.text = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().GateHp.ToString();
		this.MemCastleDefValue.text = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().GateDef.ToString();
	}

	/// <summary>
	/// Fills the five defence soldier icons from row 4 of the normal formation table and the four
	/// defence unit icons from the town unit slots.
	/// </summary>
	private void DefSoldierSetting()
	{
		// num is the next free icon. Soldiers are packed to the left, so empty formation entries
		// leave no gaps.
		int num = 0;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
		{
			long num2 = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i];
			// An id of 0, or one missing from MemSoldierData, is skipped. For example, a row of
			// [0, 17, 0, 42, 0] fills icon 0 with soldier 17 and icon 1 with soldier 42, and icons
			// 2 to 4 are cleared by the next loop.
			if (num2 != 0L && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(num2))
			{
				this.MemDefSoldierIcon[num].sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num2].MemMercenaryBase.MemTexture;
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num2].MemEnchant != 0)
				{
					this.MemDefSoldierEnchant[num].text = string.Concat(new object[]
					{
						"+",
						CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num2].MemEnchant
					});
				}
				else
				{
					this.MemDefSoldierEnchant[num].text = string.Empty;
				}
				this.MemDefSoldierLevel[num].text = CSingleton<CStringManager>.GetInst.GetString(1632) + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num2].MemLevel;
				// The soldier id becomes the click parameter, and MySoldierIconDelegate uses it to
				// open that soldier's info.
				UIEventListener.Get(this.MemDefSoldierIcon[num].gameObject).parameter = num2;
				num++;
			}
		}
		// Icons after the last filled one get texture index 1, empty labels and parameter 0L,
		// which the click handler treats as an empty slot.
		for (int j = num; j < this.MemDefSoldierIcon.Length; j++)
		{
			this.MemDefSoldierIcon[j].sellectTextureNum = 1;
			this.MemDefSoldierEnchant[j].text = string.Empty;
			this.MemDefSoldierLevel[j].text = string.Empty;
			UIEventListener.Get(this.MemDefSoldierIcon[j].gameObject).parameter = 0L;
		}
		for (int k = 0; k < this.MemDefUnitIcon.Length; k++)
		{
			// A slot value is 1-based into MemDefUnitList, with 0 meaning empty. For example, a
			// slot value of 3 reads MemDefUnitList[2].
			int num3 = CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[k];
			if (num3 == 0)
			{
				this.MemDefUnitIcon[k].sellectTextureNum = 1;
				this.MemDefUnitEnchant[k].text = string.Empty;
			}
			else
			{
				Common.sTownUnit townUnitData = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[num3 - 1]);
				// A lookup that returns UnitID 0 means the unit no longer resolves. The slot is
				// then set to 0 in the shared CTownUnitManager itself, so later reads and
				// MyUnitIconDelegate also treat it as empty.
				if (townUnitData.UnitID == 0u)
				{
					CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[k] = 0;
					this.MemDefUnitIcon[k].sellectTextureNum = 1;
					this.MemDefUnitEnchant[k].text = string.Empty;
				}
				else
				{
					// The icon texture comes from the mercenary data for the unit id, and a
					// non-zero enchant is shown as "+N".
					this.MemDefUnitIcon[k].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(townUnitData.UnitID).MemTexture;
					if (townUnitData.Enchant != 0)
					{
						this.MemDefUnitEnchant[k].text = "+" + townUnitData.Enchant;
					}
					else
					{
						this.MemDefUnitEnchant[k].text = string.Empty;
					}
				}
			}
		}
	}

	/// <summary>
	/// Lets other code refresh the star collection without reopening the window.
	/// </summary>
	public void StarDataUpdate()
	{
		this.MemStarCollection.DataUpdate();
	}

	/// <summary>
	/// Shared click handler for the lobby buttons. It plays the UI sound, switches on the string
	/// parameter set in Init, and afterwards always hides the tutorial highlight and clears quest
	/// navigation.
	/// </summary>
	private void MatchLobbyButton(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		// The parameter must be a string; a button without one falls through every case and only
		// the common cleanup after the switch runs.
		string text = (string)data_;
		switch (text)
		{
		case "XBtn":
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchLobby");
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "Record":
			CSingleton<ServerManager>.GetInst.MatchRecord();
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "MatchInfo":
			INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eWarface, 0, false);
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "SendCancel":
			// Opens a two-button confirm popup. PopupCancel only closes it, and CancelSendMatch
			// sends the cancel request to the server and then closes it.
			INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup", new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(1520), CSingleton<CStringManager>.GetInst.GetString(1529), CSingleton<CStringManager>.GetInst.GetString(842), CSingleton<CStringManager>.GetInst.GetString(836), new UIEventListener.VoidDelegate(this.PopupCancel), new UIEventListener.VoidDelegate(this.CancelSendMatch)), 0, false);
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "DefFormationOpen":
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence", 1, 0, false);
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "SendDefFormation":
			// Dispatch is allowed only when no cancel standby is pending (MinValue). Otherwise a
			// notice popup is shown instead of the time selection popup.
			if (CSingleton<CMatchData>.GetInst.GetCancelStandbyTime == DateTime.MinValue)
			{
				INGUIWinMgr.GetInst.OpenWindow("CGUIMatchTimePopup", null, 0, false);
				CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			}
			else
			{
				CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1596), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			break;
		case "Serch":
			// The checks run in order: at least one siege key first, then a notice for match
			// states 0 and 1, then a search only while the match end time lies in the future. Once
			// that time has passed, another notice is shown.
			if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue < 1)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(939), CSingleton<CStringManager>.GetInst.GetString(1779), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			else if (CSingleton<CMatchData>.GetInst.GetMatchState == 0)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1778), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			else if (CSingleton<CMatchData>.GetInst.GetMatchState == 1)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1778), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			else if (CSingleton<CMatchData>.GetInst.GetEndMatchTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
			{
				// A search costs ReSerchGold, the same amount shown in MemSerchGold. Without
				// enough gold the gold navigation popup opens instead of a request being sent.
				if (CSingleton<CPlayerManager>.GetInst.PlayerGold < CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold)
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod, 0);
					CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
				}
				else
				{
					// The server request is sent only here; nothing in this window changes the
					// match state.
					CSingleton<ServerManager>.GetInst.SendMatchSerch();
				}
			}
			else
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1780), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			break;
		case "Complate":
			CSingleton<ServerManager>.GetInst.ComplateMatchSend();
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;
			break;
		case "RankView":
			Debug.Log("랭킹 보기");
			CSingleton<ServerManager>.GetInst.MatchRankingView();
			break;
		case "ClassView":
			Debug.Log("등급표 보기");
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchTierClassPopup", null, 0, false);
			break;
		case "RewardView":
			Debug.Log("보상 목록 보기");
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchRewardPopup", null, 0, false);
			break;
		}
		// This cleanup runs after every case, including parameters that match no case.
		this.TutorialEftOff();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
	}

	/// <summary>
	/// The parameter is the soldier id set by DefSoldierSetting; 0L marks an empty slot, so nothing
	/// opens for it.
	/// </summary>
	private void MySoldierIconDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		long num = (long)data_;
		if (num != 0L)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", num, 0, false);
		}
		this.TutorialEftOff();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
	}

	/// <summary>
	/// The parameter is the slot index from Init. The slot is read again at click time, so the
	/// shown unit matches whatever the slot holds now.
	/// </summary>
	private void MyUnitIconDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		int num = (int)data_;
		// 0 means an empty slot; any other value is passed to GetDefUnitData to find the unit id
		// for the info popup.
		int num2 = CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[num];
		if (num2 != 0)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIUnitInfoPopup", CSingleton<CTownUnitManager>.GetInst.GetDefUnitData(num2).UnitID, 0, false);
		}
		this.TutorialEftOff();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
	}

	/// <summary>
	/// Confirm-popup callback that closes the popup with no other effect.
	/// </summary>
	private void PopupCancel(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
	}

	/// <summary>
	/// The cancel request goes to the server before the popup closes. The panel change follows
	/// later from the shared match state, which IdleUpdate and HideWindow read.
	/// </summary>
	private void CancelSendMatch(GameObject obj_, object data_)
	{
		CSingleton<ServerManager>.GetInst.CancelSendMatch();
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
	}

	/// <summary>
	/// Called from Open(1). The highlight appears only while the tutorial manager's MemSiegeEft
	/// flag is set, and most button handlers clear that flag.
	/// </summary>
	public void TutorialEftOn()
	{
		if (CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft)
		{
			this.MemTutorialEft.SetActive(true);
		}
	}

	/// <summary>
	/// Hides the highlight without touching MemSiegeEft, so a later TutorialEftOn can show it again
	/// while the flag stays set.
	/// </summary>
	public void TutorialEftOff()
	{
		this.MemTutorialEft.SetActive(false);
	}
}
