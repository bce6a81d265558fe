/*
 * Runs the pre-battle formation screen for one formation slot. The slot is a nine-position grid
 * held by the soldier data manager, where each entry is 0 for empty, -1 for the friend position,
 * or a positive soldier id. BeforeLoading is called repeatedly until every filled position has a
 * model, and then it creates the ground effects. Open lays out the models and fills in the bonus
 * labels, tab colours and soldier list. A tap in the list picks a soldier into MemSoldierData, and
 * a later tap on a grid panel places, swaps or moves it. Update finishes pending model loads,
 * tracks long presses, and animates the walk-off. StartDungeonEnter starts the walk-off, and
 * Update calls EndDungeonEnter once 1.25 seconds have passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;

/// <summary>
/// The overridden window hooks share one set of per-opening objects. Character models and ground
/// effects exist from the last pass of BeforeLoading until Close or ResetLoading destroys them
/// through DeleteObj. Every index into MemChar, MemPanelEffect, MemCharPos, MemCharPanel and
/// MemDestPoint is a grid position from 0 to 8, and it matches the same index in the formation
/// array.
/// </summary>
public class CGUIBattleReadyWin : INGUIWin
{

	/// <summary>
	/// The three tab buttons are stored in eTapState order, so TabPostionSetting can compare the
	/// array index directly with the selected state.
	/// </summary>
	UnityEngine.GameObject[] MemTapBtn = new UnityEngine.GameObject[3];
	UISprite[] MemTabImg = new UISprite[3];
	UnityEngine.GameObject MemCloseBtn;
	UILabel MemTitle;
	UIButton MemAutoFomationBtn;
	UILabel MemAutoFormationTxt;
	UnityEngine.GameObject MemBlockObj;
	UILabel MemForMationName;
	/// <summary>
	/// Only entries 1 and 2 are filled in by Init. They are the rows that describe the vertical and
	/// horizontal line bonuses, and SetHiddenBonus shows each row only while its line is complete.
	/// </summary>
	UILabel[] MemPostionName = new UILabel[3];
	UILabel[] MemOptionName = new UILabel[3];
	/// <summary>
	/// Entry 0 shows the vertical line bonus percentage and entry 1 shows the horizontal one.
	/// SetHiddenBonusInfo writes both.
	/// </summary>
	UILabel[] MemOptionValue = new UILabel[2];
	/// <summary>
	/// Entries 0 to 2 belong to the V lines through positions 0-1-2, 3-4-5 and 6-7-8. Entries 3 to
	/// 5 belong to the H lines through positions 0-3-6, 1-4-7 and 2-5-8.
	/// </summary>
	UILabel[] MemHiddenBonusText = new UILabel[6];
	UIButton MemUpGradeBtn;
	UIButton MemRemoveBtn;
	UILabel MemRemoveBtnTxt;
	/// <summary>
	/// These are the per-position targets that the walk-off in Update moves each model toward,
	/// along x only.
	/// </summary>
	UnityEngine.GameObject[] MemDestPoint = new UnityEngine.GameObject[9];
	UIButton MemEnterBtn;
	UILabel MemEnterText;
	UILabel MemKeyText;
	UISprite MemKeyImg;
    UIButton MemEnterBtn_Dun;
    UILabel MemEnterText_Dun;
    UILabel MemKeyText_Dun;
	UISprite MemKeyImg_Dun;
	UnityEngine.GameObject MemMecroBtn;
	UnityEngine.GameObject MemMecroCheck;
	UILabel MemMecroText;
	UnityEngine.GameObject MemMecroBtnEffect;
	UIScrollView2 MemScroll;
	UIGrid MemGrid;
	BattleReadySoldier_Sort MemSort = new BattleReadySoldier_Sort();
	/// <summary>
	/// Holds the server ids shown in the soldier list, after filtering and sorting. The list binds
	/// its rows by index into this list when they are drawn, so sorting it again changes what each
	/// row shows without rebuilding the list.
	/// </summary>
	List<long> MemScrollData = new List<long>();
	/// <summary>
	/// Real seconds the current list press has been held. At 1 second or more the press no longer
	/// counts as a click, and Update opens the soldier popup instead.
	/// </summary>
	float MemScrollPressTime = 0;
	bool MemIsScrollPress;
	bool MemIsScrollDrag;
	/// <summary>
	/// The nine arrays from here on are parallel and are indexed by grid position. MemChar holds
	/// the live model for each position, or null when the position has no model.
	/// </summary>
	UnityEngine.GameObject[] MemCharPos = new UnityEngine.GameObject[9];
	UISprite[] MemCharPanel = new UISprite[9];
	UnityEngine.GameObject[] MemPanelEffect = new UnityEngine.GameObject[9];
	UnityEngine.GameObject[] MemChar = new UnityEngine.GameObject[9];
	/// <summary>
	/// These are the two line-highlight effects. SetHiddenBonus moves each one under the middle
	/// panel of a completed line and hides it otherwise.
	/// </summary>
	UnityEngine.GameObject MemFormationEffectV;
	UnityEngine.GameObject MemFormationEffectH;
	UnityEngine.Color MemDefualtPanelColor = Color.white;
	CGUIBattleReadyFrPopup MemFrPopup = new CGUIBattleReadyFrPopup();
	CGUIFormationUpgradePpopup MemFormationPopup = new CGUIFormationUpgradePpopup();
	CGUIBattleReadyCharPopup MemCharPopup = new CGUIBattleReadyCharPopup();
	CGUIToolTip Memtootip = new CGUIToolTip();
	CGUIBattlereadySide MemSide = new CGUIBattlereadySide();
	/// <summary>
	/// These load counters are shared by BeforeLoading and SetChangeFomationObjAll. MemLoadCnt is
	/// the number of models expected, and MemNowLoadCnt is the number found ready on the current
	/// pass.
	/// </summary>
	int MemLoadCnt = 0;
	int MemNowLoadCnt = 0;
	int MemLoadState = 0;
	/// <summary>
	/// While either load flag is set, button, panel and list taps are ignored. This keeps the
	/// formation array from changing while models are still being created for it.
	/// </summary>
	bool MemCharLoadOne = false;
	bool MemCharLoadAll = false;
	int MemCharLoadAllState = 0;
	/// <summary>
	/// This is the soldier currently picked for placement. When it is non-null, the next panel tap
	/// places it. It also names the model that Update loads while MemCharLoadOne is set. MoveFreind
	/// fills it with a placeholder whose server id is -1.
	/// </summary>
	CSoldierDataBase MemSoldierData = null;
	/// <summary>
	/// The grid position that the pending single-model load in Update will fill.
	/// </summary>
	int MemLoadInexOne = 0;
	/// <summary>
	/// Set when the pick came from a soldier already on the grid or from the friend move. It lets
	/// the panel handlers skip the full-formation and duplicate-name refusals.
	/// </summary>
	bool Memismove = false;
	/// <summary>
	/// MemIsEnter becomes true when the walk-off starts, and every input handler then ignores taps.
	/// MemTryEnter keeps EndDungeonEnter to a single call, and MemEnterDelayValue counts seconds
	/// since the walk-off began.
	/// </summary>
	bool MemIsEnter = false;
	bool MemTryEnter = false;
	float MemEnterDelayValue = 0f;
	public Common.eFormationSlot MemFormationSlot;
	/// <summary>
	/// When set, Update counts MemAutoTimer down in real time. When it reaches zero, Update sends
	/// the entry request itself, clears the flag and puts the timer back to 1 second.
	/// </summary>
	public bool MemAutoBattle = false;
	public float MemAutoTimer = 1f;

	public bool GetEnterState()
	{
		return MemIsEnter;
	}

	/// <summary>
	/// The values are cast straight to eFormationTab and used as formation level indices 0 to 2.
	/// Their order must stay Attack, Defance, Average.
	/// </summary>
	enum eTapState
	{
		Attack,
		Defance,
		Average
	}

	/// <summary>
	/// Meant to be called repeatedly until it returns true. State 0 validates the slot's formation
	/// and records how many models are expected. Each pass in state 1 starts asset loads and
	/// recounts the models that are ready. When the count matches, the state advances, the counters
	/// reset, and LoadEffect builds the ground effects for the final formation. For example, with
	/// MemLoadCnt at 3 and two assets ready on a pass, MemNowLoadCnt ends at 2, so the call returns
	/// false and the next call counts again from zero.
	/// </summary>
	public override bool BeforeLoading()
	{
		switch (MemLoadState)
		{
			case 0:
				CSingleton<CSoldierDataManager>.GetInst.CheckFormation(MemFormationSlot);
				MemLoadCnt = CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(MemFormationSlot);
				MemLoadState++;
				break;
			case 1:
				MemNowLoadCnt = 0;
				// Models created on earlier passes are kept by the null checks below. They are
				// counted again on each pass because MemNowLoadCnt restarts at zero.
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot).Length; i++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0)
					{
						continue;
					}
					else if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
					{
						// For the friend position, the model follows the chosen friend's leader
						// data. With no friend chosen, a sphere placeholder with a Mokuza
						// component stands in and counts as loaded at once.
						if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend != null)
						{
							MercenaryBase LoadData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderCode);
							if (LoadData != null)
							{
								// The loader's result is compared with 1.0f. Until it reports that
								// value, the position is simply not counted on this pass.
								if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(LoadData.MemEName, "Charactor", LoadData.MemVariation, true) == 1.0f)
								{
									if (null == MemChar[i])
									{
										MemChar[i] = CCharMngr.Get.LobbyCharCreate(LoadData.MemCode);
									}
									MemNowLoadCnt++;
								}
							}
						}
						else
						{
							if (null == MemChar[i])
							{
								MemChar[i] = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Friend/sphere")) as UnityEngine.GameObject;
								MemChar[i].AddComponent("Mokuza");
								MemChar[i].GetComponent<Mokuza>().Init();
							}
							MemNowLoadCnt++;
						}
					}
					else
					{
						// A positive entry is treated as a soldier id and looked up in the
						// owned-soldier data.
						CSoldierDataBase LoadData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i]);
						if (LoadData != null)
						{
							if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(LoadData.MemMercenaryBase.MemEName, "Charactor", LoadData.MemMercenaryBase.MemVariation, true) == 1.0f)
							{
								if (null == MemChar[i])
								{
									MemChar[i] = CCharMngr.Get.LobbyCharCreate(LoadData.MemMercenaryBase.MemCode);
								}
								MemNowLoadCnt++;
							}
						}
						else
						{
							// An id that no longer matches any owned soldier is cleared to 0, and
							// the expected count drops by one. Without this, the counts could
							// never match and loading would never finish.
							CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] = 0;
							MemLoadCnt--;
						}
					}
				}
				if (MemLoadCnt == MemNowLoadCnt)
				{
					MemLoadState++;
				}
				break;

		}
		// The counters are reset first so the next opening starts again from state 0. LoadEffect
		// runs after that because it chooses each effect's kind from the formation as it now
		// stands.
		if (MemLoadState > 1)
		{
			MemLoadCnt = 0;
			MemNowLoadCnt = 0;
			MemLoadState = 0;
			LoadEffect();
			return true;
		}

		return false;
	}

	/// <summary>
	/// The count starts again on the slot the opener set, without the models made so far.
	/// </summary>
	public override void ResetLoading()
	{
		DeleteObj();
		MemLoadState = 0;
	}

	/// <summary>
	/// Looks up every widget by its path under the window and hooks all buttons to BtnDelegate.
	/// Each button's parameter string is the key BtnDelegate switches on, and the grid panels pass
	/// their integer index to PanelDelegate. ScrollSetting can only run after the scroll view and
	/// grid are found, and base.Init runs last.
	/// </summary>
	public override void Init()
	{

		// No case in BtnDelegate matches "bg". A background tap therefore only runs the
		// pick-cancel step that follows the switch there.
		UIEventListener.Get(MemWin.transform.FindChild("InvenBG/InvenBG_Gra").gameObject).parameter = "bg";
		UIEventListener.Get(MemWin.transform.FindChild("InvenBG/InvenBG_Gra").gameObject).onClick = BtnDelegate;

		MemTitle = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();

		MemCloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		UIEventListener.Get(MemCloseBtn).parameter = "CloseBtn";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		MemTapBtn[0] = MemWin.transform.FindChild("InvenBG/Formationselect/Btn_Tap0").gameObject;
		MemTapBtn[1] = MemWin.transform.FindChild("InvenBG/Formationselect/Btn_Tap1").gameObject;
		MemTapBtn[2] = MemWin.transform.FindChild("InvenBG/Formationselect/Btn_Tap2").gameObject;

		MemTabImg[0] = MemTapBtn[0].GetComponent<UISprite>();
		MemTabImg[1] = MemTapBtn[1].GetComponent<UISprite>();
		MemTabImg[2] = MemTapBtn[2].GetComponent<UISprite>();


		UIEventListener.Get(MemTapBtn[0].gameObject).parameter = "Tap0";
		UIEventListener.Get(MemTapBtn[1].gameObject).parameter = "Tap1";
		UIEventListener.Get(MemTapBtn[2].gameObject).parameter = "Tap2";

		for (int i = 0; i < MemTapBtn.Length; ++i)
		{
			UIEventListener.Get(MemTapBtn[i].gameObject).onClick = BtnDelegate;
		}

		MemAutoFomationBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").GetComponent<UIButton>();
		UIEventListener.Get(MemAutoFomationBtn.gameObject).parameter = "AutoFomation";
		UIEventListener.Get(MemAutoFomationBtn.gameObject).onClick = BtnDelegate;

		MemAutoFormationTxt = MemAutoFomationBtn.transform.FindChild("Label").GetComponent<UILabel>();


		MemForMationName = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Name").GetComponent<UILabel>();
		UnityEngine.GameObject TempObj;

		TempObj = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Info_Normal_Text").gameObject;
		MemOptionName[0] = TempObj.transform.FindChild("Info_Text").GetComponent<UILabel>();

		MemPostionName[1] = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Grid/Info_Buff_Text0").GetComponent<UILabel>();
		MemOptionName[1] = MemPostionName[1].transform.FindChild("Info_Text").GetComponent<UILabel>();
		MemOptionValue[0] = MemPostionName[1].transform.FindChild("Value").GetComponent<UILabel>();

		MemPostionName[2] = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Grid/Info_Buff_Text1").GetComponent<UILabel>();
		MemOptionName[2] = MemPostionName[2].transform.FindChild("Info_Text").GetComponent<UILabel>();
		MemOptionValue[1] = MemPostionName[2].transform.FindChild("Value").GetComponent<UILabel>();

		MemHiddenBonusText[0] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text0").GetComponent<UILabel>();
		MemHiddenBonusText[1] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text1").GetComponent<UILabel>();
		MemHiddenBonusText[2] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text2").GetComponent<UILabel>();

		MemHiddenBonusText[3] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text0").GetComponent<UILabel>();
		MemHiddenBonusText[4] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text1").GetComponent<UILabel>();
		MemHiddenBonusText[5] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text2").GetComponent<UILabel>();

		MemUpGradeBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Btn_Upgrade").GetComponent<UIButton>();
		UIEventListener.Get(MemUpGradeBtn.gameObject).parameter = "UpGrade";
		UIEventListener.Get(MemUpGradeBtn.gameObject).onClick = BtnDelegate;
		MemEnterBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button").GetComponent<UIButton>();
		MemEnterText = MemEnterBtn.transform.FindChild("Upgrade_Text").GetComponent<UILabel>();
		MemKeyText = MemEnterBtn.transform.FindChild("Key_Text").GetComponent<UILabel>();
		MemKeyImg = MemEnterBtn.transform.FindChild("Key_Img").GetComponent<UISprite>();
		UIEventListener.Get(MemEnterBtn.gameObject).parameter = "Enter";
		UIEventListener.Get(MemEnterBtn.gameObject).onClick = BtnDelegate;

        MemEnterBtn_Dun = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button_Re").GetComponent<UIButton>();
        MemEnterText_Dun = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button_Re/Upgrade_Text").GetComponent<UILabel>();
		MemKeyImg_Dun = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button_Re/Key_Img").GetComponent<UISprite>();
        MemKeyText_Dun = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button_Re/Key_Text").GetComponent<UILabel>();
        // The repeat-style entry button shares the "Enter" key, so both entry buttons run the same
        // path in BtnDelegate.
        UIEventListener.Get(MemEnterBtn_Dun.gameObject).parameter = "Enter";
        UIEventListener.Get(MemEnterBtn_Dun.gameObject).onClick = BtnDelegate;

		MemMecroBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/RE_Check").gameObject;
		MemMecroCheck = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/RE_Check/Check").gameObject;
		MemMecroText = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/RE_Check/Label").GetComponent<UILabel>();
		MemMecroBtnEffect = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/RE_Check/jfx-ui@automatic_battle").gameObject;
		UIEventListener.Get(MemMecroBtn).parameter = "Mecro";
		UIEventListener.Get(MemMecroBtn).onClick = BtnDelegate;

		MemRemoveBtn = MemWin.transform.FindChild("CharPoint/RemoveBtn").GetComponent<UIButton>();
		UIEventListener.Get(MemRemoveBtn.gameObject).parameter = "RemoveBtn";
		UIEventListener.Get(MemRemoveBtn.gameObject).onClick = BtnDelegate;
		MemRemoveBtnTxt = MemRemoveBtn.transform.FindChild("Label").GetComponent<UILabel>();

		// The friend popup is given this window as well as the shared delegate, so it can reach
		// public members such as ChangeFrModel and FriendPopupClose.
		MemFrPopup.Init(this.MemWin.transform.FindChild("Popup/Popup_Friend").gameObject, BtnDelegate,this);
		MemFormationPopup.Init(this.MemWin.transform.FindChild("Popup/Popup_Formation").gameObject, BtnDelegate);
		MemCharPopup.Init(this.MemWin.transform.FindChild("Popup/Popup_SoldierInfo").gameObject, BtnDelegate);

		for (int i = 0; i < MemCharPos.Length; ++i)
		{
			MemCharPos[i] = MemWin.transform.FindChild("CharPoint/Char" + i).gameObject;
			MemCharPanel[i] = MemCharPos[i].transform.FindChild("Plane").GetComponent<UISprite>();
			// The parameter is the grid index, boxed as an int. PanelDelegate casts it back with
			// (int)data_.
			UIEventListener.Get(MemCharPanel[i].gameObject).parameter = i;
			UIEventListener.Get(MemCharPanel[i].gameObject).onClick = this.PanelDelegate;

			MemDestPoint[i] = MemWin.transform.FindChild("DestPoint/Char" + i).gameObject;
			// The tutorial window gets its own per-position handler, Tutorial_PanelDelegate, with
			// the same index.
			CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleReabyWin_CharPointBtnSetting(Tutorial_PanelDelegate, i, i);
		}

		MemScroll = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/SoldierInven/Scrollview").GetComponent<UIScrollView2>();
		MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();
		
		Memtootip = INGUIWinFactory.CreateToolTip(MemWin);

		// The list is filled first, then the grid is repositioned and the drag amount is reset, so
		// the list starts at its top.
		ScrollSetting();
		MemGrid.Reposition();
		MemScroll.UpdatePosition();
		MemScroll.SetDragAmount(0, 0, false);

		CSingleton<CAutoFomationMgr>.GetInst.Init();

		MemBlockObj = MemWin.transform.FindChild("Block").gameObject;
		MemSide.Init("BattleReady_LobbyMenu", MemWin);
		base.Init();
	}

	/// <summary>
	/// Must run after BeforeLoading has returned true. SetObjPos, SetHiddenBonus and the rest use
	/// the models and effect objects built there. The entry button layout and repeat state are then
	/// chosen from the selected dungeon's type and the formation slot.
	/// </summary>
	public override void Open()
	{
		// The auto-formation manager's selection index goes back to 0 on every opening.
		CSingleton<CAutoFomationMgr>.GetInst.MemSelectIndex = 0;
		base.Open();
		SetObjPos();
		SetFomationInfo();
		SetFormationName();
		SetHiddenBonus();
		SetPanel();
		MemSide.Open();
		MemRemoveBtn.gameObject.SetActive(false);

		// Restores the tab saved for this slot. TapSetting also writes it back and refreshes the
		// formation name and bonus text.
		TapSetting((eTapState)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot));
		ScrollSetting();
		Memtootip.ToolTipClouse();
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleReabyWin_BattleStartBtnSetting(Tutorial_dungeonEntBtn, "Enter");
		
		if(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.WeekDun)
		{
			CSingleton<CGUITutorialMgr>.GetInst.WeekDunProcess(4);
		}

		// Event maps always get the plain entry button, and repeat is switched off.
		if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Event)
		{
			MemEnterBtn.gameObject.SetActive(true);
			MemEnterBtn_Dun.gameObject.SetActive(false);
			MemMecroBtn.SetActive(false);
			CBattleManager.Get.SetMecro(false);
		}
		else
		{
            // The repeat button shows when the slot is Dungeon, or is not arena, infinite tower or
            // town, and is either not the hell dungeon or the hell-auto content is open. Every
            // other case gets the plain button, and repeat is switched off so it cannot carry
            // over.
            if (
                (MemFormationSlot == eFormationSlot.Dungeon)
                || ((MemFormationSlot != eFormationSlot.ArenaAtt)
                && (MemFormationSlot != eFormationSlot.ArenaDef)
                && (MemFormationSlot != eFormationSlot.infiniteTower)
                && (MemFormationSlot != eFormationSlot.TownAtt)
                && (MemFormationSlot != eFormationSlot.TownDef1Wave)
				&& (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.HELL_AUTO)
                || (MemFormationSlot != eFormationSlot.HellDun) ))
                )
			{
				MemEnterBtn.gameObject.SetActive(false);
				MemEnterBtn_Dun.gameObject.SetActive(true);
				MemMecroBtn.SetActive(true);
			}
			else
			{
				MemEnterBtn.gameObject.SetActive(true);
                MemEnterBtn_Dun.gameObject.SetActive(false);
				MemMecroBtn.SetActive(false);
				CBattleManager.Get.SetMecro(false);
			}
		}

		// The repeat label is tinted with a colour tag in front of the localized text: one colour
		// when repeat is on and another when it is off. Its effect and check mark follow the same
		// flag further down.
		if (CBattleManager.Get.Mecro == true)
		{
			MemMecroText.text = "[B5FF62]" + CSingleton<CStringManager>.GetInst.GetString(1668);
			MemMecroBtnEffect.SetActive(true);
		}
		else
		{
			MemMecroText.text = "[919191]" + CSingleton<CStringManager>.GetInst.GetString(1668);
			MemMecroBtnEffect.SetActive(false);
		}

		MemFrPopup.ClosePopup();
		MemTryEnter = false;

		MemBlockObj.SetActive(false);
        if (CBattleManager.Get.Mecro == true)
        {
            MemMecroCheck.SetActive(true);
        }
        else
        {
            MemMecroCheck.SetActive(false);
        }


		// Clears the go-enter flags on the dungeon popup and the tower window, but only when those
		// windows are registered with the window manager.
		if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUIDungeonPopup"))
		{
			((CGUIDungeonPopup)INGUIWinMgr.GetInst.MemPopupList["CGUIDungeonPopup"]).MemIsGoEnter = false;
		}

		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CNGUITowerWin"))
		{
			((CNGUITowerWin)INGUIWinMgr.GetInst.MemWinList["CNGUITowerWin"]).ResetGoEnter();
		}
		if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eENTER_DUNGEON_FORMATION)
		{
			CSingleton<CDungeonTutorialManager>.GetInst.BattleFormationTalk();
		}
        if (CSingleton<CQuickDungeonTutorialManager>.GetInst.TutorialState == QuickDungeonTutorial.eTUTORIAL_6)
        {
            CSingleton<CQuickDungeonTutorialManager>.GetInst.EndTutorial();
        }

		// The block object is shown while an automatic entry is pending. Update hides it again if
		// the entry check fails.
		if (MemAutoBattle)
		{
			MemBlockObj.SetActive(true);
		}
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattlereadySide", null);
	}

	/// <summary>
	/// Destroys the per-opening models and effects, closes the three sub-popups, and saves the
	/// formation data. The destiny-tower tutorial is recorded as played before the tutorial is
	/// moved to its end state.
	/// </summary>
	public override void Close()
	{
		DeleteObj();
		MemFrPopup.ClosePopup();
		MemCharPopup.Close();
		MemFormationPopup.ClosePopup();
		if (CSingleton<CTutorialManager>.GetInst.TutorialNavi == eTutorialNavi.Tutorial_DesintyTower)
		{
			CSingleton<CTutorialManager>.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_DesintyTower);
			CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
			CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DestinyTower);
		}
		CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
		MemMecroBtnEffect.SetActive(false);
		CSingleton<CQuickDungeonTutorialManager>.GetInst.CloseTutorial();
		
		MemSide.Close();
		CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
		base.Close();
	}

	/// <summary>
	/// Shows or hides the models together with the window. Only the friend position's ground effect
	/// is switched here, because the other effects are controlled by selection. When the window is
	/// shown again, HideUpdate removes soldiers that are no longer owned and queues a full model
	/// rebuild.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		base.HideWindow(State_);
		for (int i = 0; i < MemChar.Length; ++i)
		{
			if (null != MemChar[i])
			{
				MemChar[i].SetActive(!State_);
			}
		}
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (null != MemPanelEffect[i])
			{
				if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
				{
					MemPanelEffect[i].SetActive(!State_);
				}
			}
		}
		if (State_ == false)
		{
			HideUpdate();
		}
	}

	/// <summary>
	/// Entry handler used only while the guided tutorial is running. It first applies the same
	/// checks as a normal entry. Each tutorial stage then stores its reward data, moves the
	/// tutorial state on, and starts the walk-off locally through StartDungeonEnter.
	/// </summary>
	void Tutorial_dungeonEntBtn(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		if (ChackDungeonEnter() == false)
		{
			return;
		}
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.Battle)
		{
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.Battle;
			StartDungeonEnter();
			CSingleton<CSoldierDataManager>.GetInst.InputData(3, 1085, false, 1, 0, true);
			CSingleton<DungeonDataMgr>.GetInst.SetDungeonRewardData(CSingleton<CGUITutorialMgr>.GetInst.DungeonOneRewardData());
			// The clear record is added only when its key is missing, so running the tutorial
			// entry again does not add the same key twice.
			if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(1100001) == false)
			{
				CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Add(1100001, CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(CSingleton<DungeonDataMgr>.GetInst.ClearDungoenDataSetting(1, 1100001)));
			}
			CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();
			CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleStartBtnActive(false);
		}
		else if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_Two)
		{
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 0;
			CSingleton<CSoldierDataManager>.GetInst.InputData(4, 5031, false, 1, 0, false);
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = eTutorial.Battle_FriendSummon;
			CSingleton<DungeonDataMgr>.GetInst.SetDungeonRewardData(CSingleton<CGUITutorialMgr>.GetInst.DungeonTwoRewardData());
			if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(1100002) == false)
			{
				CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Add(1100002, CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(CSingleton<DungeonDataMgr>.GetInst.ClearDungoenDataSetting(2, 1100002)));
			}
			CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();
			StartDungeonEnter();
			CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleStartBtnActive(false);
		}
		else if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.Auto_BattleReady)
		{
			CSingleton<DungeonDataMgr>.GetInst.SetDungeonRewardData(CSingleton<CGUITutorialMgr>.GetInst.DungeonThreeRewardData());
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = eTutorial.Auto_Battle;
			CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleStartBtnActive(false);
			StartDungeonEnter();
		}
	}

	/// <summary>
	/// Handles every named button. Taps are dropped during the tutorial stages that drive this
	/// screen, while models are loading, and once entry has started. After the switch, any button
	/// other than a panel cancels a pending pick of a real soldier: its model returns to normal
	/// size and all panel highlights go off.
	/// </summary>
	void BtnDelegate(GameObject obj_, object data_)
	{
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_One || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.Auto_BattleReady
			|| CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_Two)
		{
			return;
		}

		if (MemCharLoadAll || MemCharLoadOne)
		{
			return;
		}

		if (MemIsEnter == false)
		{
			FModManager.GetInstance.PlaySoundUI(6022u);
			// The parameter set in Init decides the action. Keys that match no case fall through
			// to the pick-cancel step below.
			switch (data_.ToString())
			{
				case "CloseBtn":
					if (CSingleton<CTutorialManager>.GetInst.TutorialNavi == eTutorialNavi.Tutorial_DesintyTower)
					{
						CSingleton<CTutorialManager>.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_DesintyTower);
						CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
						CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DestinyTower);
					}
					CBattleManager.Get.SetMecro(false);
					INGUIWinMgr.GetInst.ClouseWindow("CGUIBattleReadyWin");
					break;
				case "UpGrade":
					MemFormationPopup.OpenPopup(MemFormationSlot, CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot));
					break;
				case "Tap0":
					TapSetting(eTapState.Attack);
					break;
				case "Tap1":
					TapSetting(eTapState.Defance);
					break;
				case "Tap2":
					TapSetting(eTapState.Average);
					break;
				case "Enter":
					// The formation is saved before the entry checks run, so the server-side
					// formation matches what is sent.
					CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
					if (ChackDungeonEnter())
					{
						// More than five soldiers on the grid blocks entry with a notice popup.
						// The friend position is counted or not according to GetFormationCount2.
						if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount2(MemFormationSlot) > 5)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(1843),
							CSingleton<CStringManager>.GetInst.GetString(2207), CSingleton<CStringManager>.GetInst.GetString(1844),
							string.Empty, string.Empty, string.Empty,
							null, null, false, false, false);
						}
						else
						{
							if (ChackInventoy())
							{
								// MemDunEnterSendable works as a one-shot latch. It is cleared
								// here before the request is sent, so repeated taps send nothing
								// until something outside this class sets it again.
								if (CSingleton<ServerManager>.GetInst.MemDunEnterSendable == false)
								{
									return;
								}
								CSingleton<ServerManager>.GetInst.MemDunEnterSendable = false;
								// Tower maps are entered by dungeon id alone. Every other map type
								// also sends the positive soldier ids and the friend's user id.
								if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Type == eMapType.Tower)
								{
									if (CSingleton<CTutorialManager>.GetInst.TutorialNavi == eTutorialNavi.Tutorial_DesintyTower)
									{
										CSingleton<CTutorialManager>.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_DesintyTower);
										CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
										CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DestinyTower);
									}
									CSingleton<ServerManager>.GetInst.SendDestinyTowerEnter((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
								}
								else
								{
									if (CSingleton<CTutorialManager>.GetInst.TutorialNavi == eTutorialNavi.Tutorial_DesintyTower)
									{
										CSingleton<CTutorialManager>.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_DesintyTower);
										CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
										CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DestinyTower);
									}
									// Only entries greater than 0 are sent, in grid order, so
									// empty positions (0) and the friend position (-1) are left
									// out. For example, {5, 0, -1, 9, …} sends [5, 9].
									List<long> SendSoldierPk = new List<long>();
									long[] SoldierPk = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)MemFormationSlot];
									for (int i = 0; i < SoldierPk.Length; ++i)
									{
										if (0 < SoldierPk[i])
										{
											SendSoldierPk.Add(SoldierPk[i]);
										}
									}
									// With no friend chosen, 0 is sent in place of the friend's
									// user id.
									if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend != null)
									{
										CSingleton<ServerManager>.GetInst.SendDungeonEnterReq((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK,SendSoldierPk);
									}
									else
									{
										CSingleton<ServerManager>.GetInst.SendDungeonEnterReq((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, 0,SendSoldierPk);
									}

								}
							}
						}
					}
					break;
				case "FrPopupclose":
					MemFrPopup.ClosePopup();
					break;
				case "FrPopupMovebtn":
					MemFrPopup.ClosePopup();
					MoveFreind();
					break;
				case "FormationPopupClose":
					MemFormationPopup.ClosePopup();
					break;
				case "FormationUpgrade":
					// The upgrade cost is read back from the popup's label, and the thousands
					// separators are removed before parsing. For example, "12,500" becomes 12500
					// and is compared with the player's gold.
					string MemString = obj_.transform.FindChild("Gold_Text").GetComponent<UILabel>().text;
					string MemString2 = MemString.Replace(",", string.Empty);
					if (int.Parse(MemString2) > CSingleton<CPlayerManager>.GetInst.PlayerGold)
					{
						CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Glod);
					}
					else
					{
						// An upgrade is requested only while the current tab's formation level is
						// below 40. At 40 a notice popup opens instead. In both cases the upgrade
						// popup then closes.
						if ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot)] < 40)
						{
							CSingleton<ServerManager>.GetInst.SendFomationUpgrade((int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot));
						}
						else
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(843), CSingleton<CStringManager>.GetInst.GetString(844),
							string.Empty, string.Empty, string.Empty, string.Empty, null, null, false, false, false);
						}

						MemFormationPopup.ClosePopup();
					}
					break;
				case "SoldierInfoClose":
					MemCharPopup.Close();
					break;
				// Equipment tooltip for the first item slot. The first line is the name of the
				// item's first option plus its upgraded value. A second line is added when
				// OptionTwo is non-zero, and a third when OptionThree is non-zero or the base
				// item's grade is 7 or higher. ItemTex1 and ItemTex2 build the same text for their
				// slots.
				case "ItemTex0":
					if (MemCharPopup.MemItemslot[0] != null)
					{
						string OpenString = string.Empty;
						UITexture IconSprite = obj_.GetComponent<UITexture>();

						CEquipItem EquipItem = MemCharPopup.MemItemslot[0].BaseItem as CEquipItem;
						CItemOpData Op = CSingleton<COtherXMLParser>.GetInst.GetItemOption((uint)EquipItem.StatValue1, (Common.eItemStat)MemCharPopup.MemItemslot[0].OptionOne);

						OpenString = OpenString + OpenName((uint)Op.Option) + " " + CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(MemCharPopup.MemItemslot[0], 1);

						if (MemCharPopup.MemItemslot[0].OptionTwo != 0)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[0].OptionTwo) + " " + MemCharPopup.MemItemslot[0].OptionTwoValue;
						}

						if (MemCharPopup.MemItemslot[0].OptionThree != 0 || MemCharPopup.MemItemslot[0].BaseItem.Grade >= 7)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[0].OptionThree) + " " + MemCharPopup.MemItemslot[0].OptionThreeValue;
						}

						Memtootip.OpenToolTip(eToolTipArrowType.eBottomLeft, obj_.gameObject, MemCharPopup.MemItemslot[0].BaseItem.Name[(int)MemLanguageType], OpenString);
					}
					else
					{
						Memtootip.ToolTipClouse();
					}
					break;
				case "ItemTex1":
					if (MemCharPopup.MemItemslot[1] != null)
					{
						string OpenString = string.Empty;
						UITexture IconSprite = obj_.GetComponent<UITexture>();

						CEquipItem EquipItem = MemCharPopup.MemItemslot[1].BaseItem as CEquipItem;
						CItemOpData Op = CSingleton<COtherXMLParser>.GetInst.GetItemOption((uint)EquipItem.StatValue1, (Common.eItemStat)MemCharPopup.MemItemslot[1].OptionOne);
						OpenString = OpenString + OpenName((uint)Op.Option) + " " + CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(MemCharPopup.MemItemslot[1], 1);

						if (MemCharPopup.MemItemslot[1].OptionTwo != 0)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[1].OptionTwo) + " " + MemCharPopup.MemItemslot[1].OptionTwoValue;
						}

						if (MemCharPopup.MemItemslot[1].OptionThree != 0 || MemCharPopup.MemItemslot[1].BaseItem.Grade >= 7)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[1].OptionThree) + " " + MemCharPopup.MemItemslot[1].OptionThreeValue;
						}

						Memtootip.OpenToolTip(eToolTipArrowType.eBottomLeft, obj_.gameObject, MemCharPopup.MemItemslot[1].BaseItem.Name[(int)MemLanguageType], OpenString);
					}
					else
					{
						Memtootip.ToolTipClouse();
					}
					break;
				case "ItemTex2":
					if (MemCharPopup.MemItemslot[2] != null)
					{
						string OpenString = string.Empty;
						UITexture IconSprite = obj_.GetComponent<UITexture>();

						CEquipItem EquipItem = MemCharPopup.MemItemslot[2].BaseItem as CEquipItem;
						CItemOpData Op = CSingleton<COtherXMLParser>.GetInst.GetItemOption((uint)EquipItem.StatValue1, (Common.eItemStat)MemCharPopup.MemItemslot[2].OptionOne);
						OpenString = OpenString + OpenName((uint)Op.Option) + " " + CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(MemCharPopup.MemItemslot[2], 1);

						if (MemCharPopup.MemItemslot[2].OptionTwo != 0)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[2].OptionTwo) + " " + MemCharPopup.MemItemslot[2].OptionTwoValue;
						}

						if (MemCharPopup.MemItemslot[2].OptionThree != 0 || MemCharPopup.MemItemslot[2].BaseItem.Grade >= 7)
						{
							OpenString = OpenString + "\n" + OpenName(MemCharPopup.MemItemslot[2].OptionThree) + " " + MemCharPopup.MemItemslot[2].OptionThreeValue;
						}

						Memtootip.OpenToolTip(eToolTipArrowType.eBottomLeft, obj_.gameObject, MemCharPopup.MemItemslot[2].BaseItem.Name[(int)MemLanguageType], OpenString);
					}
					break;
				case "ItemTex3":
					// Slots 3 and 4 hold skill books. Their tooltip shows the passive skill named
					// by StatValue3 of the book.
					if (MemCharPopup.MemItemslot[3] != null)
					{
						CSkillBookItem SkillBook = MemCharPopup.MemItemslot[3].BaseItem as CSkillBookItem;
						CPasSkillData Sdata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)SkillBook.StatValue3);

						UITexture IconSprite = obj_.GetComponent<UITexture>();
						Memtootip.OpenToolTip(eToolTipArrowType.eBottomRight, obj_.gameObject, Sdata.SkillName[(int)CStringManager.MemStringType],
							CSingleton<COtherConverter>.GetInst.GetPasSkillInfo((uint)SkillBook.StatValue3));
					}
					break;
				case "ItemTex4":
					if (MemCharPopup.MemItemslot[4] != null)
					{
						CSkillBookItem SkillBook = MemCharPopup.MemItemslot[4].BaseItem as CSkillBookItem;
						CPasSkillData Sdata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)SkillBook.StatValue3);

						UITexture IconSprite = obj_.GetComponent<UITexture>();
						Memtootip.OpenToolTip(eToolTipArrowType.eBottomRight, obj_.gameObject, Sdata.SkillName[(int)CStringManager.MemStringType],
							CSingleton<COtherConverter>.GetInst.GetPasSkillInfo((uint)SkillBook.StatValue3));
					}
					break;
				// Skilltex0 and Skilltex1 show the picked soldier's first and second active
				// skills, and Skilltex2 shows its passive skill. All of them are read from the
				// data loaded into the soldier popup.
				case "Skilltex0":
					{
						UITexture IconSprite = obj_.gameObject.GetComponent<UITexture>();
						CActSkillData Act = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemCharPopup.MemData.MemMercenaryBase.MemActiveSkill[0]);
						OpenSkillToolTip(IconSprite, Act, null);
					}
					break;
				case "Skilltex1":
					{
						UITexture IconSprite = obj_.gameObject.GetComponent<UITexture>();
						CActSkillData Act = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemCharPopup.MemData.MemMercenaryBase.MemActiveSkill[1]);
						OpenSkillToolTip(IconSprite, Act, null);
					}
					break;
				case "Skilltex2":
					{
						UITexture IconSprite = obj_.gameObject.GetComponent<UITexture>();
						CPasSkillData pas = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MemCharPopup.MemData.MemMercenaryBase.MemPassiveSkill);
						OpenSkillToolTip(IconSprite, null, pas);
					}
					break;
				case "Skilltex3":
					break;
				case "RemoveBtn":
					{
						// The all-zero mask hides every ground effect except the friend's. Both
						// GetFormationNum lookups run before the entry is cleared, so DeleteChar
						// and RemoveFormation act on the same position. If the order were
						// reversed, the second lookup would return -1. The remove button is only
						// shown after PanelDelegate picks a placed soldier, so MemSoldierData is
						// set here.
						int[] MemTemp = new int[9];
						CharPanelEffect(MemTemp);
						DeleteChar(CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot));
						RemoveFormation(CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot));
						SetHiddenBonus();
						SetPanel();
						MemSoldierData = null;
					}
					break;
				case "AutoFomation":
					if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eEND_SET_FORMATION)
					{
						return;
					}
					else
					{
						INGUIWinMgr.GetInst.OpenSmallLoading();
						// Candidates are taken in the list's current filtered and sorted order.
						// Soldiers left out of the list by week-dungeon limits are therefore never
						// placed.
						List<CSoldierDataBase> AutoData = new List<CSoldierDataBase>();
						for (int i = 0; i < MemScrollData.Count; ++i)
						{
							AutoData.Add(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(MemScrollData[i]));
						}
						// Slot Dungeon uses the dungeon variant of the auto layout; every other slot
						// uses the general one.
						if (MemFormationSlot == Common.eFormationSlot.Dungeon)
						{
							CSingleton<CSoldierDataManager>.GetInst.SetFormation(MemFormationSlot, CSingleton<CAutoFomationMgr>.GetInst.DungeonFomationSetting(AutoData));
						}
						else
						{
							CSingleton<CSoldierDataManager>.GetInst.SetFormation(MemFormationSlot, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(AutoData));
						}

						// Restarting the rebuild at state 0 makes Update delete every model and
						// load the new formation, one state per frame. The small loading indicator
						// opened above is closed when the rebuild finishes.
						MemCharLoadAllState = 0;
						MemCharLoadAll = true;
					}
					// The dungeon tutorial's formation step is ended unless the tutorial is
					// already over.
					if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState != Common.DungeonTutorial.eEND_TUTORIAL)
					{
						CSingleton<CDungeonTutorialManager>.GetInst.EndSetFormation();
					}
					break;
				case "Mecro":
					// Turning repeat on requires the last cleared dungeon to be at or beyond a
					// fixed map id. Below that, a notice popup opens and repeat stays off. Turning
					// repeat off is always allowed.
					if (CBattleManager.Get.Mecro == true)
					{
						MemMecroCheck.SetActive(false);
						MemMecroText.text = "[919191]" + CSingleton<CStringManager>.GetInst.GetString(1668);

						CBattleManager.Get.SetMecro(false);
						MemMecroBtnEffect.SetActive(false);


					}
					else
					{
						if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon < (uint)(Common.eMapID)1101005)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(1449), CSingleton<CStringManager>.GetInst.GetString(1671),
								CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty,
								null, null, false, false, false);
						}
						else
						{
							MemMecroCheck.SetActive(true);
							MemMecroText.text = "[B5FF62]" + CSingleton<CStringManager>.GetInst.GetString(1668);

							CBattleManager.Get.SetMecro(true);
							MemMecroBtnEffect.SetActive(true);
						}
					}
					break;
			}

			// A placeholder pick from MoveFreind has server id -1 and is left as it is. Only a
			// pick of a real soldier is cancelled here.
			if (MemSoldierData != null)
			{
				if (MemSoldierData.MemServerId != -1)
				{
					int DeslectIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
					if (DeslectIndex != -1)
					{
						DeSeleteChar(DeslectIndex);
					}
					CharAllPanelEffectOff();
					MemSoldierData = null;
				}
			}
		}
	}


	/// <summary>
	/// Maps an item stat code to its localized name, including the three percentage stats. Any
	/// other code gets a shared fallback string.
	/// </summary>
	public string OpenName(uint type_)
	{
		Common.eItemStat StatType = (Common.eItemStat)type_;
		switch (StatType)
		{
			case Common.eItemStat.eAttack:
				return CSingleton<CStringManager>.GetInst.GetString(122);
			case Common.eItemStat.eDefance:
				return CSingleton<CStringManager>.GetInst.GetString(123);
			case Common.eItemStat.eHeath:
				return CSingleton<CStringManager>.GetInst.GetString(124);
			case Common.eItemStat.eAccuracy:
				return CSingleton<CStringManager>.GetInst.GetString(125);
			case Common.eItemStat.eCritical:
				return CSingleton<CStringManager>.GetInst.GetString(126);
			case Common.eItemStat.eCriticaldamage:
				return CSingleton<CStringManager>.GetInst.GetString(127);
			case Common.eItemStat.eFlee:
				return CSingleton<CStringManager>.GetInst.GetString(128);
			case Common.eItemStat.eCounter:
				return CSingleton<CStringManager>.GetInst.GetString(129);
			case Common.eItemStat.eCasttime:    // 재사용 대기시간
				return CSingleton<CStringManager>.GetInst.GetString(130);
			case Common.eItemStat.eBlindresist:
				return CSingleton<CStringManager>.GetInst.GetString(131);
			case Common.eItemStat.eFrostresist:
				return CSingleton<CStringManager>.GetInst.GetString(132);
			case Common.eItemStat.eBurnsresist:
				return CSingleton<CStringManager>.GetInst.GetString(133);
			case Common.eItemStat.eSilenceresist:
				return CSingleton<CStringManager>.GetInst.GetString(134);
			case Common.eItemStat.eRestrictionresist:
				return CSingleton<CStringManager>.GetInst.GetString(135);
			case Common.eItemStat.eBleedresist:
				return CSingleton<CStringManager>.GetInst.GetString(136);
			case Common.eItemStat.eStunresist:
				return CSingleton<CStringManager>.GetInst.GetString(137);
			case Common.eItemStat.ePoisionresist:
                return CSingleton<CStringManager>.GetInst.GetString(138);
			case Common.eItemStat.eAllresist:
				return CSingleton<CStringManager>.GetInst.GetString(141);
			case Common.eItemStat.eFearresist:
				return CSingleton<CStringManager>.GetInst.GetString(139);
			case Common.eItemStat.eProtect:
				return CSingleton<CStringManager>.GetInst.GetString(140);
			case Common.eItemStat.eAttackPer:
				return CSingleton<CStringManager>.GetInst.GetString(93);
			case Common.eItemStat.eDefancePer:
				return CSingleton<CStringManager>.GetInst.GetString(94);
			case Common.eItemStat.eHeathPer:
				return CSingleton<CStringManager>.GetInst.GetString(95);
			default:
				return CSingleton<CStringManager>.GetInst.GetString(142);
		}
	}

	/// <summary>
	/// Same auto-placement as the AutoFomation button, but without the dungeon-tutorial guard and
	/// without ending that tutorial's step. It is meant for tutorial code outside this class.
	/// </summary>
	public void TutorialAutoFormation()
	{
		INGUIWinMgr.GetInst.OpenSmallLoading();
		List<CSoldierDataBase> AutoData = new List<CSoldierDataBase>();
		for (int i = 0; i < MemScrollData.Count; ++i)
		{
			AutoData.Add(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(MemScrollData[i]));
		}

		if (MemFormationSlot == Common.eFormationSlot.Dungeon)
		{
			CSingleton<CSoldierDataManager>.GetInst.SetFormation(MemFormationSlot, CSingleton<CAutoFomationMgr>.GetInst.DungeonFomationSetting(AutoData));
		}
		else
		{
			CSingleton<CSoldierDataManager>.GetInst.SetFormation(MemFormationSlot, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(AutoData));
		}
		MemCharLoadAllState = 0;
		MemCharLoadAll = true;
	}

	/// <summary>
	/// True while a full model rebuild is in progress, from an auto-formation request until the
	/// final rebuild state.
	/// </summary>
	public bool GetAutoFormatinoState { get { return MemCharLoadAll; } }
 

	/// <summary>
	/// Press and release events from the list rows. A press loads that soldier into the info popup
	/// and starts the hold timer. A release counts as a click only if the press was not cancelled
	/// by a drag or by the popup and was held under 1 second. For example, a release at 0.4 s is a
	/// click, but a hold past 1 s opens the popup, and Update then cancels the press.
	/// </summary>
	public void ScrollDelegate(GameObject obj, bool state)
	{
		if (MemIsEnter == false)
		{
			if (state)
			{
				MemCharPopup.SetData(obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData);
				MemIsScrollPress = true;
			}
			else
			{
				if (MemIsScrollPress == true && MemIsScrollDrag == false)
				{
					MemIsScrollPress = false;
					if (MemScrollPressTime < 1.0f)
					{
						if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SoldierFormation_One)
						{
							Tutorrial_ScrollClick(obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData);
						}
						else if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SoldierFormation_Two)
						{
							Tutorrial_ScrollClick(obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData);
						}
						else
						{
							ScrollClick(obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId);
						}
					}
				}
				MemScrollPressTime = 0f;
				MemIsScrollDrag = false;
			}
		}
	}

	/// <summary>
	/// Panel handler used during the tutorial. With nothing picked, only the friend position
	/// responds: it may advance the tutorial stage and opens the friend popup when no friend is
	/// chosen. With a soldier picked, the placement rules match PanelDelegate, with tutorial stage
	/// steps added.
	/// </summary>
	void Tutorial_PanelDelegate(GameObject obj, object data_)
	{
		if (MemCharLoadAll || MemCharLoadOne)
		{

			return;
		}
		int Index = (int)data_;
		if (MemIsEnter == false)
		{
			// The check is 0 <= entry, which covers both empty and occupied positions. Without a
			// pick, only the friend position (-1) gets past it.
			if (MemSoldierData == null && 0 <= CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index])
			{
				return;
			}
			else
			{
				if (MemSoldierData == null && CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
				{
					if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_Two
					   && CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 8)
					{
						CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 9;
						CSingleton<CGUITutorialMgr>.GetInst.SoldierPositionProcess(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
					}
					if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend == null)
					{
						MemFrPopup.OpenPopup();
					}
					return;
				}
				int[] MemTemp = new int[9];
				if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_One)
				{
					if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 3)
					{
						CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 4;
						CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowRenew(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
					}
					if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 5)
					{
						CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 6;
						CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowRenew(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
					}
				}
				if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_Two)
				{
					if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 6)
					{
						CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 7;
						CSingleton<CGUITutorialMgr>.GetInst.SoldierPositionProcess(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
					}
				}
				CharPanelEffect(MemTemp);
				if (5 <= CSingleton<CSoldierDataManager>.GetInst.GetFormationCount2(MemFormationSlot))
				{
					if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == 0 ||
						(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1 &&
						CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot) == -1))
					{
						if (Memismove == false)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(845), CSingleton<CStringManager>.GetInst.GetString(849),
								CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
								null, null, false, false, false);
							MemSoldierData = null;
							Memismove = false;
							return;
						}
					}
				}

				int FormationIndex = 0;
				if (MemSoldierData != null)
				{
					FormationIndex = CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot);
				}
				if (FormationIndex != -1 && Memismove == false)
				{
					if (Index != FormationIndex || CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
					{
						CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
							CSingleton<CStringManager>.GetInst.GetString(845), CSingleton<CStringManager>.GetInst.GetString(846),
							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
							null, null, false, false, false);
						MemSoldierData = null;
						Memismove = false;
						return;
					}
				}

				if (CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot) != -1)
				{
					//기존 포메이션에 있는 캐릭터
					SwapFormation(Index);
				}
				else
				{
					if (CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot) != -1)
					{
						if (Index == CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot))
						{
							AddFormation(Index);
						}
						else
						{
							MoveFormation(Index);
						}
					}
					else
					{
						if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
						{
							AddandMoveFr(Index);
						}
						else
						{
							AddFormation(Index);
						}
					}
				}

				Memismove = false;
				SetHiddenBonus();
				SetPanel();
				DeSeleteChar(Index);
				MemRemoveBtn.gameObject.SetActive(false);
				FModManager.GetInstance.PlaySoundUI(6015u);
			}
		}
	}
	/// <summary>
	/// Normal panel handler. During the tutorial stages it does nothing, because
	/// Tutorial_PanelDelegate is registered for those. With nothing picked, the friend position
	/// opens the friend popup, and an occupied position picks up its soldier for moving or removal
	/// once the dungeon tutorial has ended. With a soldier picked, the tap is checked against the
	/// capacity and duplicate rules and then handed to one of the formation helpers.
	/// </summary>
	public void PanelDelegate(GameObject obj, object data_)
	{
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SoldierFormation_One
			|| CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_BattleReady
			|| CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SoldierFormation_Two)
		{

		}
		else
		{
			if (MemCharLoadAll || MemCharLoadOne)
			{
				return;
			}
			int Index = (int)data_;
			if (MemIsEnter == false)
			{
				if (MemSoldierData == null)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
					{
						MemFrPopup.OpenPopup();
						return;
					}
					else if(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] > 0)
					{
						if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eEND_TUTORIAL)
						{
							MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index]);
							// Lighting all nine positions marks every position as a valid target
							// for the picked soldier. Memismove lets the move skip the capacity
							// and duplicate refusals below.
							int[] MemTemp = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
							CharPanelEffect(MemTemp);
							Memismove = true;
							SetRemoveBtn(Index);
							SeletChar(Index);
						}
						return;
					}
					else
					{
						return;
					}
				}
				else
				{
					int[] MemTemp = new int[9];
					CharPanelEffect(MemTemp);
					if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_11)
					{
						CSingleton<CDungeonTutorialManager>.GetInst.SetFormation20();
					}
					else if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_21)
					{
						CSingleton<CDungeonTutorialManager>.GetInst.SetFormationTalk();
					}
					// With five or more already placed, a new soldier cannot go onto an empty
					// position. It also cannot go onto the friend position unless a soldier with
					// the same name is already on the grid. Only taps on occupied positions
					// remain, and they replace the occupant. For example, picking a new soldier
					// from the list and tapping an empty position opens the refusal popup.
					if (5 <= CSingleton<CSoldierDataManager>.GetInst.GetFormationCount2(MemFormationSlot))
					{
						if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == 0 ||
							(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1 &&
							CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot) == -1))
						{
							if (Memismove == false)
							{
								CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
									CSingleton<CStringManager>.GetInst.GetString(845), CSingleton<CStringManager>.GetInst.GetString(849),
									CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
									null, null, false, false, false);
								MemSoldierData = null;
								Memismove = false;
								return;
							}
						}
					}

					// FindAlreadyEquipFormation gives the position of a placed soldier with the
					// same name, or -1. A new pick whose name is already on the grid may only go
					// onto that same position, which replaces it, and never onto the friend
					// position.
					int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot);
					if (FormationIndex != -1 && Memismove == false)
					{
						if (Index != FormationIndex || CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
						{
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
								CSingleton<CStringManager>.GetInst.GetString(845), CSingleton<CStringManager>.GetInst.GetString(849),
								CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
								null, null, false, false, false);
							MemSoldierData = null;
							Memismove = false;
							return;
						}
					}

					// If the picked soldier is already on the grid, this is a swap, and it also
					// covers the friend placeholder because its id -1 is found at the friend
					// position. Otherwise a same-name match decides between replacing and moving.
					// A tap on the friend position pushes the friend to another position, and any
					// other tap is a plain add.
					if (CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot) != -1)
					{
						//기존 포메이션에 있는 캐릭터
						SwapFormation(Index);
					}
					else
					{
						if (CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot) != -1)
						{
							if (Index == CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot))
							{
								AddFormation(Index);
							}
							else
							{
								MoveFormation(Index);
							}
						}
						else
						{
							if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[Index] == -1)
							{
								AddandMoveFr(Index);
							}
							else
							{
								AddFormation(Index);
							}
						}
					}

					// Clean-up after a successful placement: the move flag clears, the line
					// bonuses and panel alphas refresh, the model at the tapped position returns
					// to normal size, and the remove button hides.
					Memismove = false;
					SetHiddenBonus();
					SetPanel();
					DeSeleteChar(Index);
					MemRemoveBtn.gameObject.SetActive(false);
					FModManager.GetInstance.PlaySoundUI(6015u);
				}
			}
		}
	}

	/// <summary>
	/// A list click toggles the pick. If a soldier is already picked, the click only cancels it.
	/// Otherwise the clicked soldier is looked up by id. If it is already on the grid, it is taken
	/// off at once. If not, it becomes the pick, and the highlight mask marks where it may be
	/// placed.
	/// </summary>
	void ScrollClick(long pk_)
	{
		if (MemCharLoadAll || MemCharLoadOne)
		{
			return;
		}
		if (MemIsEnter == false)
		{
			if (MemSoldierData != null)
			{
				int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
				int[] MemTemp = new int[9];
				CharPanelEffect(MemTemp);
				if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_11)
				{
					CSingleton<CDungeonTutorialManager>.GetInst.SetFormation10();
				}
				else if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_21)
				{
					CSingleton<CDungeonTutorialManager>.GetInst.SetFormation20();

				}
				if (FormationIndex != -1)
				{
					DeSeleteChar(FormationIndex);
					MemSoldierData = null;
					Memismove = false;
				}
				else
				{
					MemSoldierData = null;
					Memismove = false;
				}
			}
			else
			{
				MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk_];
				int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
				if (FormationIndex != -1)
				{
					DeleteChar(FormationIndex);
					RemoveFormation(FormationIndex);
					SetHiddenBonus();
					SetPanel();
				}
				else
				{
					if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_10)
					{
						CSingleton<CDungeonTutorialManager>.GetInst.SetFormation11();
					}
					else if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eSET_FORMATION_20)
					{
						CSingleton<CDungeonTutorialManager>.GetInst.SetFormation21();
					}
					// The mask starts with all nine positions lit. With five or more placed, empty
					// and friend positions go dark, so only replacements are offered. If a
					// same-name soldier is placed, only its position stays lit. For example, with
					// soldiers at 0, 1, 2, 4 and 6 the lit set is exactly those positions, and
					// with a same-name soldier at 4 it is just 4.
					int[] MemTemp = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
					if (5 <= CSingleton<CSoldierDataManager>.GetInst.GetFormationCount2(MemFormationSlot))
					{
						for (int i = 0; i < MemTemp.Length; ++i)
						{
							if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0 ||
								CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
							{
								MemTemp[i] = 0;
							}
						}
					}

					int Check = CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot);

					if (Check != -1)
					{
						for (int i = 0; i < MemTemp.Length; ++i)
						{
							if (i != Check)
							{
								MemTemp[i] = 0;
							}
						}
					}
					CharPanelEffect(MemTemp);
				}
			}
		}
	}

	/// <summary>
	/// Tutorial version of ScrollClick. It uses the passed soldier data instead of an id lookup,
	/// does not remove soldiers that are already placed, and moves the tutorial on at set stage
	/// numbers before lighting the targets.
	/// </summary>
	void Tutorrial_ScrollClick(CSoldierDataBase data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		if (MemIsEnter == false)
		{
			if (MemSoldierData != null)
			{
				int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
				int[] MemTemp = new int[9];
				CharPanelEffect(MemTemp);
				if (FormationIndex != -1)
				{
					DeSeleteChar(FormationIndex);
					MemSoldierData = null;

				}
				else
				{
					MemSoldierData = null;
				}
			}
			else
			{
				MemSoldierData = data_;
				int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
				if (FormationIndex != -1)
				{
				}
				else
				{
					int[] MemTemp = new int[9] { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
					if (5 <= CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(MemFormationSlot))
					{
						for (int i = 0; i < MemTemp.Length; ++i)
						{
							if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0 ||
								CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
							{
								MemTemp[i] = 0;
							}
						}
					}

					int Check = CSingleton<CSoldierDataManager>.GetInst.FindAlreadyEquipFormation(MemSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType],MemFormationSlot);

					if (Check != 0)
					{
						for (int i = 0; i < MemTemp.Length; ++i)
						{
							if (i != Check)
							{
								MemTemp[i] = 0;
							}
						}
					}

					if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_One)
					{
						if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 2)
						{
							CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 3;
							CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowRenew(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
						}
						if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 4)
						{
							CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 5;
							CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowRenew(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
						}
					}
					else if(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SoldierFormation_Two)
					{
						if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 5)
						{
							CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 6;
							CSingleton<CGUITutorialMgr>.GetInst.SoldierPositionProcess(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
						}
					}
					CharPanelEffect(MemTemp);
				}
			}
		}
	}

	/// <summary>
	/// Moves the remove button onto the tapped position's local x and y, with z fixed at -300, and
	/// shows it.
	/// </summary>
	void SetRemoveBtn(int index_)
	{
		Vector3 MemTemp = MemCharPos[index_].transform.localPosition;
		MemRemoveBtn.transform.localPosition = new Vector3(MemTemp.x, MemTemp.y, -300);
		MemRemoveBtn.gameObject.SetActive(true);
	}

	/// <summary>
	/// The switch has no effect. The real work is storing the tab for this slot, which depends on
	/// eTapState and eFormationTab sharing numeric values, then refreshing the text and tab
	/// colours.
	/// </summary>
	void TapSetting(eTapState state)
	{
		switch (state)
		{
			case eTapState.Attack:
				break;
			case eTapState.Defance:
				break;
			case eTapState.Average:
				break;
		}
		CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(MemFormationSlot, (eFormationTab)state);
		SetFomationInfo();
		SetFormationName();
		TabPostionSetting((int)state);
	}

	/// <summary>
	/// The selected tab is white and the other two are grey.
	/// </summary>
	void TabPostionSetting(int state)
	{
		for (int i = 0; i < MemTapBtn.Length; ++i)
		{
			if (state == i)
			{
				MemTabImg[i].color = Color.white;
			}
			else
			{
				MemTabImg[i].color = Color.gray;
			}
		}
	}

	/// <summary>
	/// Lists the soldier types to leave out of the list for a week-dungeon limit code. Any code
	/// without a case returns an empty list, so nothing is left out.
	/// </summary>
	List<eMercenaryType> GetUnincludeType(Common.eWeekDunLimit type_)
	{
		List<eMercenaryType> Unincludetype = new List<eMercenaryType>();
		switch (type_)
		{
			case Common.eWeekDunLimit.att:
				Unincludetype.Add(eMercenaryType.Dealer);
				break;
			case Common.eWeekDunLimit.def:
				Unincludetype.Add(eMercenaryType.Tanker);
				break;
			case Common.eWeekDunLimit.belance:
				Unincludetype.Add(eMercenaryType.Balance);
				break;
			case Common.eWeekDunLimit.sup:
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
			case Common.eWeekDunLimit.att_def:
				Unincludetype.Add(eMercenaryType.Dealer);
				Unincludetype.Add(eMercenaryType.Tanker);
				break;
			case Common.eWeekDunLimit.att_bel:
				Unincludetype.Add(eMercenaryType.Dealer);
				Unincludetype.Add(eMercenaryType.Balance);
				break;
			case Common.eWeekDunLimit.att_sup:
				Unincludetype.Add(eMercenaryType.Dealer);
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
			case Common.eWeekDunLimit.def_bel:
				Unincludetype.Add(eMercenaryType.Tanker);
				Unincludetype.Add(eMercenaryType.Balance);
				break;
			case Common.eWeekDunLimit.def_sup:
				Unincludetype.Add(eMercenaryType.Tanker);
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
			case Common.eWeekDunLimit.bel_sup:
				Unincludetype.Add(eMercenaryType.Balance);
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
			case Common.eWeekDunLimit.att_def_bel:
				Unincludetype.Add(eMercenaryType.Dealer);
				Unincludetype.Add(eMercenaryType.Tanker);
				Unincludetype.Add(eMercenaryType.Balance);
				break;
			case Common.eWeekDunLimit.att_def_sup:
				Unincludetype.Add(eMercenaryType.Dealer);
				Unincludetype.Add(eMercenaryType.Tanker);
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
			case Common.eWeekDunLimit.def_bel_sup:
				Unincludetype.Add(eMercenaryType.Tanker);
				Unincludetype.Add(eMercenaryType.Balance);
				Unincludetype.Add(eMercenaryType.Supporter);
				break;
		}
		return Unincludetype;
	}

	/// <summary>
	/// Rebuilds the soldier list from every owned soldier. In week dungeons, types are first left
	/// out by slot and dungeon: for example, Dun01 with slot WeekDun1_3 leaves out Tanker and
	/// Balance. The ids are sorted with the slot-aware sorter, and the row callback reads
	/// MemScrollData[index] each time a row is bound.
	/// </summary>
	void ScrollSetting()
	{
		MemScrollData.Clear();

		List<eMercenaryType> UnincludeType = new List<eMercenaryType>();

		if (CSingleton<CWeekDungeonMngr>.GetInst.MemDunType == Common.Define.eWeekDun.Dun01)
		{
			switch (MemFormationSlot)
			{
				case eFormationSlot.WeekDun1_2:
					UnincludeType = GetUnincludeType(eWeekDunLimit.belance);
					break;
				case eFormationSlot.WeekDun1_3:
					UnincludeType = GetUnincludeType(eWeekDunLimit.def_bel);
					break;
				case eFormationSlot.WeekDun1_4:
					UnincludeType = GetUnincludeType(eWeekDunLimit.def_bel);
					break;
			}
		}
		else if (CSingleton<CWeekDungeonMngr>.GetInst.MemDunType == Common.Define.eWeekDun.Dun02)
		{
			switch (MemFormationSlot)
			{
				case eFormationSlot.WeekDun2_2:
					UnincludeType = GetUnincludeType(eWeekDunLimit.sup);
					break;
				case eFormationSlot.WeekDun2_3:
					UnincludeType = GetUnincludeType(eWeekDunLimit.att_sup);
					break;
				case eFormationSlot.WeekDun2_4:
					UnincludeType = GetUnincludeType(eWeekDunLimit.att_sup);
					break;
			}
		}

		foreach (CSoldierDataBase MemValue in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
		{
			if (UnincludeType.Contains(MemValue.MemMercenaryBase.MemType) == false)
			{
				MemScrollData.Add(MemValue.MemServerId);
			}
		}
		MemSort.SetSlot(MemFormationSlot);
		MemScrollData.Sort(MemSort);

		MemScroll.Init(MemScrollData.Count, delegate(UIListItem item, int index)
		{
			CGUIBattleReadyBar Bar = item.Target.GetComponent<CGUIBattleReadyBar>();
			Bar.SetData(MemScrollData[index], ScrollDelegate, MemFormationSlot);
		}
		);
	}

	/// <summary>
	/// Sorts the same ids again after the formation changes and redraws the rows while keeping the
	/// scroll position. The sorter was given the slot in ScrollSetting.
	/// </summary>
	void ScrollDataSort()
	{
		MemScrollData.Sort(MemSort);
		MemScroll.ReSelectDataSavePos(MemScrollData.Count);
	}

	/// <summary>
	/// Places each model on its panel and applies the fixed turn and a scale. The scale is the
	/// soldier's battle-ready scale times the global character rate, or 0.25 times that rate when
	/// no owned soldier matches. Both the rotation and the scale are applied on top of the model's
	/// current transform, so each model should pass through here once after it is created. Ground
	/// effects sit just behind their panel, and the two line effects are parked under the centre
	/// panel and hidden.
	/// </summary>
	void SetObjPos()
	{
		for (int i = 0; i < MemChar.Length; ++i)
		{
			if (null == MemChar[i])
			{
				continue;
			}

			CSoldierDataBase FindSoldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i]);
			MemChar[i].transform.position = MemCharPos[i].transform.position;
			MemChar[i].transform.Rotate(new Vector3(0, 90, -20));
			if (FindSoldier != null)
			{
				MemChar[i].transform.localScale = MemChar[i].transform.localScale * FindSoldier.MemMercenaryBase.MemBattleReadyScale * CSingleton<CFrameManager>.GetInst.MemCharRate;
			}
			else
			{
				MemChar[i].transform.localScale = MemChar[i].transform.localScale * 0.25f * CSingleton<CFrameManager>.GetInst.MemCharRate;
			}
		}

		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			MemPanelEffect[i].transform.position = new Vector3(MemCharPos[i].transform.position.x, MemCharPos[i].transform.position.y,
				MemCharPos[i].transform.position.z + 1.0f * CFrameManager.MemChangepercent);
			MemPanelEffect[i].transform.localScale = new Vector3(0.0028f, 0.0028f, 0.0028f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}

		MemFormationEffectH.transform.parent = MemCharPos[4].transform.FindChild("Plane").transform;
		MemFormationEffectV.transform.parent = MemCharPos[4].transform.FindChild("Plane").transform;
		MemFormationEffectH.transform.localPosition = Vector3.zero;
		MemFormationEffectV.transform.localPosition = Vector3.zero;
		MemFormationEffectH.transform.localScale = Vector3.one;
		MemFormationEffectV.transform.localScale = Vector3.one;
		MemFormationEffectH.SetActive(false);
		MemFormationEffectV.SetActive(false);
	}

	/// <summary>
	/// Swaps the models of two positions and snaps each onto its new panel. Either one may be null.
	/// </summary>
	void SwapChar(int index1, int index2)
	{
		UnityEngine.GameObject SwapTempObj = MemChar[index1];
		MemChar[index1] = MemChar[index2];
		MemChar[index2] = SwapTempObj;
		if (MemChar[index1] != null)
		{
			MemChar[index1].transform.position = MemCharPos[index1].transform.position;
		}
		if (MemChar[index2] != null)
		{
			MemChar[index2].transform.position = MemCharPos[index2].transform.position;
		}
	}

	/// <summary>
	/// Needs a model at startindex_. It moves that model to destindex_ and leaves the start
	/// position empty.
	/// </summary>
	void MoveChar(int startindex_, int destindex_)
	{
		MemChar[destindex_] = MemChar[startindex_];
		MemChar[startindex_] = null;
		MemChar[destindex_].transform.position = MemCharPos[destindex_].transform.position;
	}

	/// <summary>
	/// Swaps the effect objects between two positions but gives each slot back its own world
	/// position. The friend-style effect therefore travels with the friend while both positions
	/// keep an effect. Both entries must be non-null.
	/// </summary>
	void SwapEffect(int startindex, int destindex)
	{
		UnityEngine.GameObject SwapTempObj = MemPanelEffect[startindex];
		UnityEngine.Vector3 startpos = MemPanelEffect[startindex].transform.position;
		UnityEngine.Vector3 destpon = MemPanelEffect[destindex].transform.position;

		MemPanelEffect[startindex] = MemPanelEffect[destindex];
		MemPanelEffect[destindex] = SwapTempObj;
		MemPanelEffect[startindex].transform.position = startpos;
		MemPanelEffect[destindex].transform.position = destpon;
	}

	void DeleteChar(int index_)
	{
		UnityEngine.Object.DestroyImmediate(MemChar[index_]);
		MemChar[index_] = null;
		FModManager.GetInstance.PlaySoundUI(6016u);
	}

	/// <summary>
	/// A 1 in the mask shows that position's effect. A 0 hides it unless the position holds the
	/// friend (-1), so the friend's effect is never turned off here. For example, an all-zero mask
	/// hides every effect except the friend's.
	/// </summary>
	void CharPanelEffect(int[] panel_)
	{
		for (int i = 0; i < panel_.Length; ++i)
		{
			if (panel_[i] == 1)
			{
				if (null != MemPanelEffect[i])
				{
					MemPanelEffect[i].SetActive(true);
				}
			}
			else if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] != -1)
			{
				if (null != MemPanelEffect[i])
				{
					MemPanelEffect[i].SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Unlike CharPanelEffect, this also hides the friend position's effect.
	/// </summary>
	void CharAllPanelEffectOff()
	{
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (MemPanelEffect[i] != null)
			{
				MemPanelEffect[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Destroys every model and effect and sets each reference to null. The null checks mean a
	/// second call does nothing further.
	/// </summary>
	void DeleteObj()
	{
		for (int i = 0; i < MemChar.Length; ++i)
		{
			if (null != MemChar[i])
			{
				UnityEngine.Object.DestroyImmediate(MemChar[i]);
				MemChar[i] = null;
			}
		}
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (null != MemPanelEffect[i])
			{
				UnityEngine.Object.DestroyImmediate(MemPanelEffect[i]);
				MemPanelEffect[i] = null;
			}
		}
		if (null != MemFormationEffectH)
		{
			UnityEngine.Object.DestroyImmediate(MemFormationEffectH);
			MemFormationEffectH = null;
		}

		if (null != MemFormationEffectV)
		{
			UnityEngine.Object.DestroyImmediate(MemFormationEffectV);
			MemFormationEffectV = null;
		}
	}

	/// <summary>
	/// Called from outside when the friend choice changes. The friend position is found as the
	/// entry holding -1. When data is given, it becomes the pick and Update loads its model into
	/// that position. When data is null, the position gets a new sphere placeholder straight away.
	/// </summary>
	public void ChangeFrModel(CSoldierDataBase data)
	{
		MemLoadInexOne = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(-1, MemFormationSlot);
		if (data != null)
		{
			MemSoldierData = data;
			INGUIWinMgr.GetInst.OpenSmallLoading();
			MemCharLoadOne = true;
		}
		else
		{
			UnityEngine.Object.DestroyImmediate(MemChar[MemLoadInexOne]);
			MemChar[MemLoadInexOne] = null;
			MemChar[MemLoadInexOne] = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Friend/sphere"));

			MemChar[MemLoadInexOne].AddComponent("Mokuza");
			MemChar[MemLoadInexOne].GetComponent<Mokuza>().Init();

			MemChar[MemLoadInexOne].transform.position = MemCharPos[MemLoadInexOne].transform.position;
			MemChar[MemLoadInexOne].transform.Rotate(new Vector3(0, 90, -20));
			MemChar[MemLoadInexOne].transform.localScale = Vector3.one * 0.25f * CSingleton<CFrameManager>.GetInst.MemCharRate;
            UnityEngine.Debug.Log("일로오지않나?");
			INGUIWinMgr.GetInst.CloseSmallLoding();
		}
	}

	/// <summary>
	/// Empty positions are drawn at 100/255 alpha, about 0.39. Every other entry, the friend
	/// included, is drawn at 200/255, about 0.78.
	/// </summary>
	void SetPanel()
	{
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot).Length; ++i)
		{
			if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0)
			{
				MemCharPanel[i].alpha = 100.0f / 255.0f;
			}
			else
			{
				MemCharPanel[i].alpha = 200.0f / 255.0f;
			}
		}
	}

	/// <summary>
	/// The picked model is enlarged to a fixed 0.3 times the character rate, whatever its normal
	/// scale is.
	/// </summary>
	void SeletChar(int index_)
	{
		if (null != MemChar[index_])
		{
			MemChar[index_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}
	}

	/// <summary>
	/// Restores the model's normal scale using the same rule as SetObjPos, and always hides the
	/// remove button.
	/// </summary>
	void DeSeleteChar(int index)
	{
		if (null != MemChar[index])
		{
			CSoldierDataBase FindSoldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index]);
			if (FindSoldier != null)
			{
				MemChar[index].transform.localScale = Vector3.one * FindSoldier.MemMercenaryBase.MemBattleReadyScale * CSingleton<CFrameManager>.GetInst.MemCharRate;
			}
			else
			{
				MemChar[index].transform.localScale = Vector3.one * 0.25f * CSingleton<CFrameManager>.GetInst.MemCharRate;
			}
		}
		MemRemoveBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// Writes the picked soldier's id into the position first. Update then deletes any model there
	/// and loads the new one, because MemCharLoadOne and MemLoadInexOne are set.
	/// </summary>
	void AddFormation(int index)
	{
		//포메이션에 치환된 용병이동
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index] = MemSoldierData.MemServerId;
		MemLoadInexOne = index;
		MemCharLoadOne = true;
		INGUIWinMgr.GetInst.OpenSmallLoading();
	}

	/// <summary>
	/// Exchanges the ids of the tapped position and the picked soldier's current position, then
	/// swaps their models and effects. For example, a pick at 2 tapped onto 5 holding B leaves the
	/// pick at 5 and B at 2. With the friend placeholder, the -1 itself moves.
	/// </summary>
	void SwapFormation(int index)
	{
		long MemIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index];
		int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index] = MemSoldierData.MemServerId;
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[FormationIndex] = MemIndex;
		SwapChar(index, FormationIndex);
		SwapEffect(index, FormationIndex);
		MemSoldierData = null;
	}

	/// <summary>
	/// Moves the picked soldier from its current position to the tapped one and leaves the old
	/// position empty. If the soldier is not on the grid, a notice opens and the pick is dropped.
	/// </summary>
	void MoveFormation(int index)
	{
		//기존에 있는 포메이션에서 이동
		int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(MemSoldierData.MemServerId, MemFormationSlot);
		if (FormationIndex == -1)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
				CSingleton<CStringManager>.GetInst.GetString(845), CSingleton<CStringManager>.GetInst.GetString(846),
				CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
				null, null, false, false, false);
			MemSoldierData = null;
			return;
		}
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index] = MemSoldierData.MemServerId;
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[FormationIndex] = 0;
		MoveChar(FormationIndex, index);
		SwapEffect(FormationIndex, index);
		MemSoldierData = null;
	}

	/// <summary>
	/// The friend moves first to the position GetNextFormationNum returns, taking its model and
	/// effect with it. The picked soldier then takes the tapped position and its model is loaded by
	/// Update.
	/// </summary>
	void AddandMoveFr(int index)
	{
		//포메이션에 없고 프렌드 용병위에 등록할려 할때
		int FormationIndex = CSingleton<CSoldierDataManager>.GetInst.GetNextFormationNum(MemFormationSlot);
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[FormationIndex] = -1;
		MoveChar(index, FormationIndex);
		SwapEffect(index, FormationIndex);
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index] = MemSoldierData.MemServerId;
		MemLoadInexOne = index;
		MemCharLoadOne = true;
		INGUIWinMgr.GetInst.OpenSmallLoading();
	}

	/// <summary>
	/// Clearing the entry changes how the sorter orders the list, so the list is sorted again
	/// straight away.
	/// </summary>
	void RemoveFormation(int index)
	{
		CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[index] = 0;
		ScrollDataSort();
		MemSoldierData = null;
		MemRemoveBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// Creates a placeholder pick with server id -1 and lights every position. The next panel tap
	/// then swaps the friend through SwapFormation, because the -1 is found at the friend position.
	/// </summary>
	void MoveFreind()
	{
		MemSoldierData = new CSoldierDataBase();
		MemSoldierData.MemServerId = -1;
		int[] MemTemp = { 1, 1, 1, 1, 1, 1, 1, 1, 1 };
		CharPanelEffect(MemTemp);
		Memismove = true;
	}

	/// <summary>
	/// Public refresh for use after a formation upgrade. It updates the name, the bonus text and
	/// the upgrade popup for the current tab.
	/// </summary>
	public void UpdateFormation()
	{
		SetFormationName();
		SetFomationInfo();
		MemFormationPopup.DataSetting(CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot));
	}

	/// <summary>
	/// Level 0 in the first level entry is raised to 1 before display. The label reads "Lv."
	/// followed by the current tab's level and its localized name.
	/// </summary>
	void SetFormationName()
	{
		if ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] == 0)
		{
			CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] = 1;
		}

		switch (CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot))
		{
			case eFormationTab.Attack:
				MemForMationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] + " " + CSingleton<CStringManager>.GetInst.GetString(203);
				break;
			case eFormationTab.Defence:
				MemForMationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] + " " + CSingleton<CStringManager>.GetInst.GetString(204);
				break;
			case eFormationTab.Average:
				MemForMationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] + " " + CSingleton<CStringManager>.GetInst.GetString(205);
				break;
		}
	}

	/// <summary>
	/// Shows the current tab's base bonus as Basicbonus + Plusbonus × (level − 1). For example, a
	/// base of 5, a step of 1 and level 3 give 7. It then refreshes the line bonuses.
	/// </summary>
	void SetFomationInfo()
	{
		CFormationBonus FomationData = null;
		string[] MemString = new string[3];
		int FormationLevel = 0;
		switch (CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot))
		{
			case eFormationTab.Attack:
				FomationData = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)eFormationTab.Attack);
				FormationLevel = (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)eFormationTab.Attack];
				break;
			case eFormationTab.Defence:
				FomationData = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)eFormationTab.Defence);
				FormationLevel = (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)eFormationTab.Defence];
				break;
			case eFormationTab.Average:
				FomationData = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)eFormationTab.Average);
				FormationLevel = (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)eFormationTab.Average];
				break;
		}
		if (FomationData != null)
		{
			MemOptionName[0].text = CSingleton<CStringManager>.GetInst.GetString(288) + GetOptionName(FomationData.Bonustype) + " " + (FomationData.Basicbonus + (FomationData.Plusbonus * (FormationLevel - 1))).ToString() + CSingleton<CStringManager>.GetInst.GetString(289);
		}
		SetHiddenBonusInfo();
	}

	/// <summary>
	/// Computes each line bonus as Plusbonus + ((level − 1) / Changebonuslevel) × Changebonusvalue
	/// for the current tab. For example, Plusbonus 3, Changebonuslevel 5, Changebonusvalue 2 and
	/// level 11 give 3 + 2 × 2 = 7. HiddenVstring holds the H line's name and HiddenVstring2 the V
	/// line's name, which is why the V texts use HiddenVstring2.
	/// </summary>
	void SetHiddenBonusInfo()
	{
		float HiddenVLevel = 0;
		float HiddenHLevel = 0;
		string HiddenVstring = string.Empty;
		string HiddenVstring2 = string.Empty;
		switch (CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(MemFormationSlot))
		{
			case eFormationTab.Attack:
				CFormationHiddenBonus AttackH =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
				CFormationHiddenBonus AttackV =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
				HiddenVLevel = AttackV.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1)
					/ AttackV.Changebonuslevel) * AttackV.Changebonusvalue;
				HiddenHLevel = AttackH.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1)
					/ AttackH.Changebonuslevel) * AttackH.Changebonusvalue;
				HiddenVstring = GetOptionName(AttackH.Bonustype);
				HiddenVstring2 = GetOptionName(AttackV.Bonustype);
				break;
			case eFormationTab.Defence:
				CFormationHiddenBonus DefanceH =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
				CFormationHiddenBonus DefanceV =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
				HiddenVLevel = DefanceV.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1)
					/ DefanceV.Changebonuslevel) * DefanceV.Changebonusvalue;
				HiddenHLevel = DefanceH.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1)
					/ DefanceH.Changebonuslevel) * DefanceH.Changebonusvalue;
				HiddenVstring = GetOptionName(DefanceH.Bonustype);
				HiddenVstring2 = GetOptionName(DefanceV.Bonustype);
				break;
			case eFormationTab.Average:
				CFormationHiddenBonus AverageH =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
				CFormationHiddenBonus AverageV =
					CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
				HiddenVLevel = AverageV.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1)
					/ AverageV.Changebonuslevel) * AverageV.Changebonusvalue;
				HiddenHLevel = AverageH.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1)
					/ AverageH.Changebonuslevel) * AverageH.Changebonusvalue;
				HiddenVstring = GetOptionName(AverageH.Bonustype);
				HiddenVstring2 = GetOptionName(AverageV.Bonustype);
				break;
		}

		MemOptionName[1].text = HiddenVstring2;
		MemOptionName[2].text = HiddenVstring;
		MemOptionValue[0].text = HiddenVLevel + " %";
		MemOptionValue[1].text = HiddenHLevel + " %";
		MemHiddenBonusText[0].text = "▲\n " + HiddenVstring2 + " +" + HiddenVLevel + "%";
		MemHiddenBonusText[1].text = "▲\n " + HiddenVstring2 + " +" + HiddenVLevel + "%";
		MemHiddenBonusText[2].text = "▲\n " + HiddenVstring2 + " +" + HiddenVLevel + "%";
		MemHiddenBonusText[3].text = "◀  " + HiddenVstring + " +" + HiddenHLevel + "%";
		MemHiddenBonusText[4].text = "◀  " + HiddenVstring + " +" + HiddenHLevel + "%";
		MemHiddenBonusText[5].text = "◀  " + HiddenVstring + " +" + HiddenHLevel + "%";
		// All six bonus texts take their font size from the size entry for string 221.
		MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
	}

	/// <summary>
	/// Maps a bonus type key from the formation data to its localized name. Unknown keys give an
	/// empty string.
	/// </summary>
	string GetOptionName(string type)
	{
		string MemString = string.Empty;
		switch (type)
		{
			case "Counterprob":
				MemString = CSingleton<CStringManager>.GetInst.GetString(221);//반격 확률
				break;
			case "As":
				MemString = CSingleton<CStringManager>.GetInst.GetString(222);//공격 속도
				break;
			case "Att":
				MemString = CSingleton<CStringManager>.GetInst.GetString(223);//공격력
				break;
			case "Def":
				MemString = CSingleton<CStringManager>.GetInst.GetString(224);//방어력
				break;
			case "Flee":
				MemString = CSingleton<CStringManager>.GetInst.GetString(225);//회피량
				break;
			case "Hp":
				MemString = CSingleton<CStringManager>.GetInst.GetString(226);//체력
				break;
			case "Sc":
				MemString = CSingleton<CStringManager>.GetInst.GetString(227);//스킬 충전량
				break;
			case "Cri":
				MemString = CSingleton<CStringManager>.GetInst.GetString(228);//크리티컬
				break;
			case "AttDef":
				MemString = CSingleton<CStringManager>.GetInst.GetString(554);//공격력 방어력 증가
				break;
			case "Acc":
				MemString = CSingleton<CStringManager>.GetInst.GetString(555);//명중률 증가
				break;
			case "Resist":
				MemString = CSingleton<CStringManager>.GetInst.GetString(556);//상태이상 내성 증가
				break;
		}

		return MemString;
	}
	/// <summary>
	/// Same table as OpenName, except the three percentage stats have no case here and get the
	/// fallback string.
	/// </summary>
	public string GetOptionName(Common.eItemStat type_)
	{
		switch (type_)
		{
			case Common.eItemStat.eAttack:
				return CSingleton<CStringManager>.GetInst.GetString(122);
			case Common.eItemStat.eDefance:
				return CSingleton<CStringManager>.GetInst.GetString(123);
			case Common.eItemStat.eHeath:
				return CSingleton<CStringManager>.GetInst.GetString(124);
			case Common.eItemStat.eAccuracy:
				return CSingleton<CStringManager>.GetInst.GetString(125);
			case Common.eItemStat.eCritical:
				return CSingleton<CStringManager>.GetInst.GetString(126);
			case Common.eItemStat.eCriticaldamage:
				return CSingleton<CStringManager>.GetInst.GetString(127);
			case Common.eItemStat.eFlee:
				return CSingleton<CStringManager>.GetInst.GetString(128);
			case Common.eItemStat.eCounter:
				return CSingleton<CStringManager>.GetInst.GetString(129);
			case Common.eItemStat.eCasttime:    // 재사용 대기시간
				return CSingleton<CStringManager>.GetInst.GetString(130);
			case Common.eItemStat.eBlindresist:
				return CSingleton<CStringManager>.GetInst.GetString(131);
			case Common.eItemStat.eFrostresist:
				return CSingleton<CStringManager>.GetInst.GetString(132);
			case Common.eItemStat.eBurnsresist:
				return CSingleton<CStringManager>.GetInst.GetString(133);
			case Common.eItemStat.eSilenceresist:
				return CSingleton<CStringManager>.GetInst.GetString(134);
			case Common.eItemStat.eRestrictionresist:
				return CSingleton<CStringManager>.GetInst.GetString(135);
			case Common.eItemStat.eBleedresist:
				return CSingleton<CStringManager>.GetInst.GetString(136);
			case Common.eItemStat.eStunresist:
				return CSingleton<CStringManager>.GetInst.GetString(137);
			case Common.eItemStat.ePoisionresist:
				return CSingleton<CStringManager>.GetInst.GetString(138);
			case Common.eItemStat.eAllresist:
				return CSingleton<CStringManager>.GetInst.GetString(141);
			case Common.eItemStat.eFearresist:
				return CSingleton<CStringManager>.GetInst.GetString(139);
			case Common.eItemStat.eProtect:
				return CSingleton<CStringManager>.GetInst.GetString(140);
			default:
				return CSingleton<CStringManager>.GetInst.GetString(142);
		}
	}

	/// <summary>
	/// Creates one ground effect per position from the current formation. Non-friend positions get
	/// the character style, hidden until selection lights them. The friend position gets the friend
	/// style and stays visible. The two line effects are created as well, and SetObjPos places all
	/// of them.
	/// </summary>
	void LoadEffect()
	{
		long[] MsSoldier = CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot);
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (MsSoldier[i] != -1)
			{
                MemPanelEffect[i] = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Effect/05. ui/hui-character-ground01"));
                
				MemPanelEffect[i].transform.Rotate(-38, 16, -2);

				MemPanelEffect[i].SetActive(false);
			}
			else
			{
                MemPanelEffect[i] = (GameObject)MonoBehaviour.Instantiate(Resources.Load("Effect/05. ui/hui-friendground01"));
				MemPanelEffect[i].transform.Rotate(-7, 93, -30);
			}
		}
		MemFormationEffectH = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/hui-outline02")) as GameObject;
		MemFormationEffectV = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/hui-outline01")) as GameObject;
	}

	/// <summary>
	/// Hides every line effect and text, then shows at most one V line and one H line. The first
	/// fully occupied triple in index order wins. Empty positions and the friend's -1 fail the 0
	/// &lt; id test. For example, with 3-4-5 and 1-4-7 filled, both effects move to panel 4 and
	/// texts 1 and 4 show.
	/// </summary>
	void SetHiddenBonus()
	{
		long[] index = CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot);

		MemFormationEffectV.SetActive(false);
		MemFormationEffectH.SetActive(false);
		MemPostionName[1].gameObject.SetActive(false);
		MemPostionName[2].gameObject.SetActive(false);
		for (int i = 0; i < MemHiddenBonusText.Length; ++i)
		{
			MemHiddenBonusText[i].gameObject.SetActive(false);
		}

		if (0 < index[0] && 0 < index[1] && 0 < index[2])
		{
			MemFormationEffectV.transform.parent = MemCharPanel[1].transform;
			MemFormationEffectV.transform.localPosition = Vector3.zero;
			MemFormationEffectV.SetActive(true);
			MemHiddenBonusText[0].gameObject.SetActive(true);
			MemPostionName[1].gameObject.SetActive(true);
		}
		else if (0 < index[3] && 0 < index[4] && 0 < index[5])
		{
			MemFormationEffectV.transform.parent = MemCharPanel[4].transform;
			MemFormationEffectV.transform.localPosition = Vector3.zero;
			MemFormationEffectV.SetActive(true);
			MemHiddenBonusText[1].gameObject.SetActive(true);
			MemPostionName[1].gameObject.SetActive(true);
		}
		else if (0 < index[6] && 0 < index[7] && 0 < index[8])
		{
			MemFormationEffectV.transform.parent = MemCharPanel[7].transform;
			MemFormationEffectV.transform.localPosition = Vector3.zero;
			MemFormationEffectV.SetActive(true);
			MemHiddenBonusText[2].gameObject.SetActive(true);
			MemPostionName[1].gameObject.SetActive(true);
		}
		if (0 < index[0] && 0 < index[3] && 0 < index[6])
		{
			MemFormationEffectH.transform.parent = MemCharPanel[3].transform;
			MemFormationEffectH.transform.localPosition = Vector3.zero;
			MemFormationEffectH.SetActive(true);
			MemHiddenBonusText[3].gameObject.SetActive(true);
			MemPostionName[2].gameObject.SetActive(true);
		}
		else if (0 < index[1] && 0 < index[4] && 0 < index[7])
		{
			MemFormationEffectH.transform.parent = MemCharPanel[4].transform;
			MemFormationEffectH.transform.localPosition = Vector3.zero;
			MemFormationEffectH.SetActive(true);
			MemHiddenBonusText[4].gameObject.SetActive(true);
			MemPostionName[2].gameObject.SetActive(true);
		}
		else if (0 < index[2] && 0 < index[5] && 0 < index[8])
		{
			MemFormationEffectH.transform.parent = MemCharPanel[5].transform;
			MemFormationEffectH.transform.localPosition = Vector3.zero;
			MemFormationEffectH.SetActive(true);
			MemHiddenBonusText[5].gameObject.SetActive(true);
			MemPostionName[2].gameObject.SetActive(true);
		}
		// The bonus rows sit in a grid, so it is repositioned after rows are shown or hidden.
		MemPostionName[2].transform.parent.GetComponent<UIGrid>().enabled = true;
		MemPostionName[2].transform.parent.GetComponent<UIGrid>().repositionNow = true;
		MemPostionName[2].transform.parent.GetComponent<UIGrid>().Reposition();
	}

	public void SetFomationSlot(Common.eFormationSlot slot_)
	{
		MemFormationSlot = slot_;
	}

	public Common.eFormationSlot GetFomationSlot()
	{
		return MemFormationSlot;
	}

	/// <summary>
	/// Each frame this checks the pending automatic entry, finishes a single-model load once its
	/// asset reports ready, and tracks the list hold timer. It also moves models during the
	/// walk-off, steps a full rebuild forward, refreshes the key cost labels, and updates the side
	/// menu.
	/// </summary>
	public override void Update()
	{
		if (MemAutoBattle)
		{
			MemAutoTimer -= RealTime.deltaTime;
			if (0f >= MemAutoTimer)
			{
				// The automatic entry runs the same checks as a manual one and sends the same
				// positive-id list. If the checks fail, the block object is hidden again.
				if (ChackDungeonEnter())
				{
					MemBlockObj.SetActive(true);
					CSingleton<ServerManager>.GetInst.MemDunEnterSendable = false;
					List<long> SendSoldierPk = new List<long>();
					long[] SoldierPk = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)MemFormationSlot];
					for (int i = 0; i < SoldierPk.Length; ++i)
					{
						if (0 < SoldierPk[i])
						{
							SendSoldierPk.Add(SoldierPk[i]);
						}
					}
					if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend != null)
					{
						CSingleton<ServerManager>.GetInst.SendDungeonEnterReq((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK, SendSoldierPk);
					}
					else
					{
						CSingleton<ServerManager>.GetInst.SendDungeonEnterReq((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, 0, SendSoldierPk);
					}
				}
				else
				{
					MemBlockObj.SetActive(false);
				}
				MemAutoBattle = false;
				MemAutoTimer = 1f;
			}
		}

		if (MemCharLoadOne)
		{
			// The single load is polled until the asset reports 1.0f. Any older model at that
			// position is destroyed before the new one is created. The model is then placed with
			// the same rotation and scale as SetObjPos, and the pick, the flag and the loading
			// indicator are cleared.
			if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MemSoldierData.MemMercenaryBase.MemEName, "Charactor", MemSoldierData.MemMercenaryBase.MemVariation, true) == 1.0f)
			{
				if (null == MemChar[MemLoadInexOne])
				{
					MemChar[MemLoadInexOne] = CCharMngr.Get.LobbyCharCreate(MemSoldierData.MemMercenaryBase.MemCode);
				}
				else
				{
					DeleteChar(MemLoadInexOne);
                    MemChar[MemLoadInexOne] = CCharMngr.Get.LobbyCharCreate(MemSoldierData.MemMercenaryBase.MemCode);
				}
				MemChar[MemLoadInexOne].transform.position = MemCharPos[MemLoadInexOne].transform.position;
				MemChar[MemLoadInexOne].transform.Rotate(new Vector3(0, 90, -20));
				MemChar[MemLoadInexOne].transform.localScale = new Vector3(MemSoldierData.MemMercenaryBase.MemBattleReadyScale, MemSoldierData.MemMercenaryBase.MemBattleReadyScale, MemSoldierData.MemMercenaryBase.MemBattleReadyScale) * CSingleton<CFrameManager>.GetInst.MemCharRate;
				MemLoadInexOne = 0;
				MemCharLoadOne = false;
				MemSoldierData = null;
				ScrollDataSort();
				INGUIWinMgr.GetInst.CloseSmallLoding();
			}
		}

		if (MemIsScrollPress == true)
		{
			MemScrollPressTime += RealTime.deltaTime;
			// After 1 second of holding, the info popup opens if it is closed and the dungeon
			// tutorial has ended. Once it is open, the press is cancelled and marked as a drag, so
			// the release is not taken as a click.
			if (MemScrollPressTime >= 1.0f)
			{
				if (MemCharPopup.MemIsOpen == false)
				{
					if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eEND_TUTORIAL)
					{
						MemCharPopup.Open();
					}
				}
				else
				{
					MemIsScrollPress = false;
					MemScrollPressTime = 0f;
					MemIsScrollDrag = true;
				}
			}
			if (MemScroll.isDragging)
			{
				MemIsScrollPress = false;
				MemScrollPressTime = 0f;
				MemIsScrollDrag = true;
			}
		}

		if (MemIsEnter)
		{
			MemEnterDelayValue += Time.deltaTime;

			// MemTryEnter limits this to one call. Models keep moving after it until the scene
			// changes.
			if (1.25f <= MemEnterDelayValue && MemTryEnter == false)
			{
                EndDungeonEnter();
                
			}

			for (int i = 0; i < MemChar.Length; ++i)
			{
				if (null != MemChar[i])
				{
					// The x position equals start + (dest − start) × t / 2, where t is the seconds
					// since the walk-off began. For example, at t = 1.25, when EndDungeonEnter
					// fires, each model is 62.5% of the way to its target.
					float MemX = MemCharPos[i].transform.position.x + ((MemDestPoint[i].transform.position.x - MemCharPos[i].transform.position.x) / (2.0f / MemEnterDelayValue));
					MemChar[i].transform.position = new Vector3(MemX, MemChar[i].transform.position.y, MemChar[i].transform.position.z);
				}
			}

		}

		if (MemCharLoadAll)
		{
			SetChangeFomationObjAll();
		}
		// The key cost shows "-0" while a matching free event is running: hell for any slot,
		// dimension for the Dungeon slot, infinity for the tower slot, and week for the
		// week-dungeon slots. Otherwise it shows the first entry's KeyValue from the selected
		// dungeon's server data.
		if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.HELL))
		{
			MemKeyText.text = "-" + 0;
			MemKeyText_Dun.text = "-" + 0;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.DIMENSION) && MemFormationSlot == Common.eFormationSlot.Dungeon)
		{
			MemKeyText.text = "-" + 0;
			MemKeyText_Dun.text = "-" + 0;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.INFINITY) && MemFormationSlot == Common.eFormationSlot.infiniteTower)
		{
			MemKeyText.text = "-" + 0;
			MemKeyText_Dun.text = "-" + 0;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.WEEK) && 
			(MemFormationSlot == Common.eFormationSlot.WeekDun1_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_4
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_4))
		{
			MemKeyText.text = "-" + 0;
			MemKeyText_Dun.text = "-" + 0;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.WEEK) == false &&
			(MemFormationSlot == Common.eFormationSlot.WeekDun1_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_4
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_4))
		{
			if (CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData.ContainsKey(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon))
			{
				MemKeyText.text = "-" + CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].KeyValue;
				MemKeyText_Dun.text = "-" + CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].KeyValue;
			}
			else
			{
				Debug.LogError("맵아이디가 없다 = " + CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
			}
		}
		else
		{
			MemKeyText.text = "-" + CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].KeyValue;
			MemKeyText_Dun.text = "-" + CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].KeyValue;
		}
		MemSide.Update();
	}

	/// <summary>
	/// Starts the walk-off locally. Models with a LobbyChr play their move animation, and models
	/// without one, such as placeholders, are hidden. All ground and line effects and the bonus
	/// texts are hidden, the block and side buttons stop further input, and Update takes over the
	/// timing from here.
	/// </summary>
	public void StartDungeonEnter()
	{
		CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
		for (int i = 0; i < MemChar.Length; ++i)
		{

			LobbyChr CharAct = null;
			if (null != MemChar[i])
			{
				CharAct = MemChar[i].GetComponent<LobbyChr>();
			}
			else
			{
				continue;
			}

			if (null != CharAct)
			{
				CharAct.MemAnimator.Play("Move");
			}
			else
			{
				MemChar[i].SetActive(false);
			}

		}
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (null != MemPanelEffect[i])
			{
				MemPanelEffect[i].SetActive(false);
			}
		}
		if (null != MemFormationEffectH)
		{
			MemFormationEffectH.SetActive(false);
		}
		if (null != MemFormationEffectV)
		{
			MemFormationEffectV.SetActive(false);
		}
		MemEnterDelayValue = 0f;
		MemIsEnter = true;
		MemTryEnter = false;
		FModManager.GetInstance.PlaySoundUI(6005u);
		MemHiddenBonusText[0].transform.parent.gameObject.SetActive(false);

		MemBlockObj.SetActive(true);
		MemSide.SetBtnActive(false);

		
	}

	/// <summary>
	/// Hands this window's slot to the dungeon data before switching to the battle loading scene,
	/// then clears the close flag set in StartDungeonEnter.
	/// </summary>
	public void EndDungeonEnter()
	{
		MemTryEnter = true;

		CSingleton<DungeonDataMgr>.GetInst.FormationSlot = MemFormationSlot;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Battle>
		(eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0);
		CSingleton<CExitManager>.GetInst.SetCloseFlag(false);

		if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eBATTLE_START)
		{
			CSingleton<CDungeonTutorialManager>.GetInst.EndTutorial();
		}
	}

	/// <summary>
	/// Active skills are described using the picked soldier's rank. Passive skills are described by
	/// skill code alone. If both arguments are null, nothing opens.
	/// </summary>
	void OpenSkillToolTip(UITexture tex_, CActSkillData act, CPasSkillData pas)
	{
		if (act != null)
		{
			Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, tex_.gameObject, act.SkillName[(int)CStringManager.MemStringType],
				CSingleton<COtherConverter>.GetInst.GetActSkillInfo(act.Code, (uint)MemCharPopup.MemData.MemMercenaryBase.MemRank));
		}
		else if (pas != null)
		{
			Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, tex_.gameObject, pas.SkillName[(int)CStringManager.MemStringType],
				CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(pas.SkillCode));
		}
	}

	/// <summary>
	/// Full rebuild of the models, stepped once per Update frame. State 0 destroys every model and
	/// state 1 records the expected count. State 2 repeats each frame until every position has a
	/// ready model, and an unknown id is cleared to 0, as in BeforeLoading. State 3 lays out the
	/// models, refreshes the list and bonuses, moves the friend effect to the friend's position and
	/// closes the loading indicator.
	/// </summary>
	void SetChangeFomationObjAll()
	{
		switch (MemCharLoadAllState)
		{
			case 0:
				for (int i = 0; i < MemChar.Length; ++i)
				{
					if (null != MemChar[i])
					{
						DeleteChar(i);
					}
				}
				MemCharLoadAllState++;
				break;
			case 1:
				MemLoadCnt = CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(MemFormationSlot);
				MemNowLoadCnt = 0;
				MemCharLoadAllState++;
				break;
			case 2:
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot).Length; ++i)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0)
					{
						continue;
					}
					else if (null == MemChar[i] && CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
					{
						if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend != null)
						{
							MercenaryBase LoadData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderCode);
							if (LoadData != null)
							{
								if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(LoadData.MemEName, "Charactor", LoadData.MemVariation, true) == 1.0f)
								{
									if (null == MemChar[i])
									{
                                        MemChar[i] = CCharMngr.Get.LobbyCharCreate(LoadData.MemCode);
                                    }
									MemNowLoadCnt++;
								}
							}
						}
						else
						{
							if (null == MemChar[i])
							{
								MemChar[i] = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Friend/sphere")) as UnityEngine.GameObject;
								MemChar[i].AddComponent("Mokuza");
								MemChar[i].GetComponent<Mokuza>().Init();
							}
							MemNowLoadCnt++;
						}
					}
					else if (null == MemChar[i])
					{
						CSoldierDataBase LoadData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i]);
						if (LoadData != null)
						{
							if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(LoadData.MemMercenaryBase.MemEName, "Charactor", LoadData.MemMercenaryBase.MemVariation, true) == 1.0f)
							{
								if (null == MemChar[i])
								{
                                    MemChar[i] = CCharMngr.Get.LobbyCharCreate(LoadData.MemMercenaryBase.MemCode);
                                }
								MemNowLoadCnt++;
							}
						}
						else
						{
							CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] = 0;
							MemLoadCnt--;
						}
					}
				}
				if (MemLoadCnt == MemNowLoadCnt)
				{
					MemCharLoadAllState++;
				}
				break;
			case 3:
				SetObjPos();
				MemCharLoadAll = false;
				MemCharLoadAllState = 0;
				ScrollDataSort();
				SetPanel();
				SetHiddenBonus();
				MoveFrEffect();
				INGUIWinMgr.GetInst.CloseSmallLoding();
				break;
		}
	}

	/// <summary>
	/// After a rebuild, the friend-style effect may still sit at the friend's previous position.
	/// This swaps it onto the position that now holds -1.
	/// </summary>
	void MoveFrEffect()
	{
		SwapEffect(FindFrEffect(), FindFrIndex());
	}

	/// <summary>
	/// Returns the last position whose effect is not a character-ground clone, which is the
	/// friend-style effect. If none is found it returns 0.
	/// </summary>
	int FindFrEffect()
	{
		int temp = 0;
		for (int i = 0; i < MemPanelEffect.Length; ++i)
		{
			if (MemPanelEffect[i].name != "hui-character-ground01(Clone)")
			{
				temp = i;
			}
		}
		return temp;
	}

	/// <summary>
	/// Returns the last position holding -1. If there is none it returns 0.
	/// </summary>
	int FindFrIndex()
	{
		int temp = 0;
		long[] SoldierFomation = CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot);
		for (int i = 0; i < SoldierFomation.Length; ++i)
		{
			if (SoldierFomation[i] == -1)
			{
				temp = i;
			}
		}
		return temp;
	}
	void OKPopupButton(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup2");
	}
	/// <summary>
	/// The checks run in order. A full item inventory or a full soldier inventory each opens its
	/// own popup and fails. With enough keys, entry needs at least one positive soldier id on the
	/// grid, and a formation of only the friend or empty positions gets a popup. Without enough
	/// keys, entry is still allowed while a matching free event runs. Otherwise the key popup
	/// opens.
	/// </summary>
	private bool ChackDungeonEnter()
	{
		if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count >= CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.itemfull);
			return false;
		}
		else if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count >= CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(eNaviWinType.eSoldierInven);
			return false;
		}
		else if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue >= CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].KeyValue)
		{
			for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot).Length; ++i)
			{
				// The friend (-1) and empty (0) entries are skipped, so the first positive id
				// found is enough to allow entry.
				if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
				{
					continue;
				}
				else if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == 0)
				{
					continue;
				}
				return true;
			}

			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
				CSingleton<CStringManager>.GetInst.GetString(847), CSingleton<CStringManager>.GetInst.GetString(848),
				CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty,
				null, null, false, false, false);
			return false;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.HELL))
		{
			return true;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.DIMENSION) && MemFormationSlot == Common.eFormationSlot.Dungeon)
		{
			return true;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.INFINITY) && MemFormationSlot == Common.eFormationSlot.infiniteTower)
		{
			return true;
		}
		else if (CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.WEEK) &&
			(MemFormationSlot == Common.eFormationSlot.WeekDun1_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun1_4
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_1
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_2
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_3
			|| MemFormationSlot == Common.eFormationSlot.WeekDun2_4))
		{
			return true;
		}
		else
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Key);
			return false;
		}
	}
	/// <summary>
	/// Returns true whatever CheckMaxCount reports.
	/// </summary>
	private bool ChackInventoy()
	{
		if (CSingleton<CSoldierDataManager>.GetInst.CheckMaxCount())
		{
		}

		return true;
	}

	void GoInven(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");
		INGUIWinMgr.GetInst.ClouseWindow("DungeonChackPopup");
	}
	/// <summary>
	/// Handler for the check popup's confirm button. It passes the same one-shot send latch as
	/// BtnDelegate, then sends a tower entry or a normal entry with the friend's user id and the
	/// positive soldier ids.
	/// </summary>
	void GoEnter(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("DungeonChackPopup");
		if (CSingleton<ServerManager>.GetInst.MemDunEnterSendable == false)
		{
			return;
		}
		CSingleton<ServerManager>.GetInst.MemDunEnterSendable = false;
		if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Type == eMapType.Tower)
		{
			CSingleton<ServerManager>.GetInst.SendDestinyTowerEnter((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
		}
		else
		{
			List<long> SendSoldierPk = new List<long>();
			long[] SoldierPk = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)MemFormationSlot];
			for (int i = 0; i < SoldierPk.Length; ++i)
			{
				if (0 < SoldierPk[i])
				{
					SendSoldierPk.Add(SoldierPk[i]);
				}
			}
			Debug.Log("MemFormationSlot = " + MemFormationSlot);
			CSingleton<ServerManager>.GetInst.SendDungeonEnterReq((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK,SendSoldierPk);
		}
	}
	void ClouseChackPopup(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("DungeonChackPopup");
	}

	public void FriendPopupClose()
	{
		MemFrPopup.ClosePopup();
	}

	/// <summary>
	/// Runs when the window is shown again. Positions whose id no longer matches an owned soldier
	/// lose their model and are cleared to 0, while the friend position is skipped. The panels,
	/// bonuses and list are then rebuilt, and a full model rebuild is queued in Update through
	/// MemCharLoadAll.
	/// </summary>
	void HideUpdate()
	{
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot).Length; ++i)
		{
			if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] == -1)
			{
				continue;
			}
			if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i]) == null)
			{
				UnityEngine.Object.DestroyImmediate(MemChar[i]);
				MemChar[i] = null;
				CSingleton<CSoldierDataManager>.GetInst.GetFormation(MemFormationSlot)[i] = 0;
			}
		}
		SetPanel();
		SetHiddenBonus();
		ScrollSetting();
		MemCharLoadAll = true;
	}

	/// <summary>
	/// Drops the widget references and list data, and destroys the three sub-popups before the base
	/// window clean-up.
	/// </summary>
	public override void Destroy()
	{
		MemTapBtn = null;
		MemAutoFomationBtn = null;
		MemAutoFormationTxt = null;
		MemForMationName = null;
		MemPostionName = null;
		MemOptionName = null;
		MemOptionValue = null;
		MemUpGradeBtn = null;
		MemHiddenBonusText = null;
		MemRemoveBtn = null;
		MemRemoveBtnTxt = null;
		MemDestPoint = null;
		MemEnterBtn = null;
		MemEnterText = null;
		MemKeyText = null;
		MemKeyImg = null;
		MemScroll = null;
		MemGrid = null;
		MemSort = null;
		MemScrollData = null;
		MemFrPopup.Destory();
		MemFormationPopup.Destory();
		MemCharPopup.Destory();
		MemFrPopup = null;
		MemFormationPopup = null;
		MemCharPopup = null;
		base.Destroy();
	}

	/// <summary>
	/// Applies the localized text and font sizes for every fixed label. The formation name and
	/// bonus text depend on the saved tab, so they are only refreshed while the window is active.
	/// </summary>
	public override void LanguageSetting()
	{
		MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(190);
		MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(190);
		MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
		MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);
		MemPostionName[1].text = CSingleton<CStringManager>.GetInst.GetString(188);
		MemPostionName[2].text = CSingleton<CStringManager>.GetInst.GetString(189);
		MemPostionName[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(188);
		MemPostionName[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(189);
		MemEnterText.text = CSingleton<CStringManager>.GetInst.GetString(233);
		MemEnterText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(233);
		MemRemoveBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(239);
		MemRemoveBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(239);
		if(MemWin.activeSelf)
		{
			SetFomationInfo();
			SetFormationName();
		}	
		MemFrPopup.LanguageSetting();
		MemFormationPopup.LanguageSetting();
		MemCharPopup.LanguageSetting();
		MemMecroText.text = CSingleton<CStringManager>.GetInst.GetString(1668);
		MemMecroText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1668);

		MemEnterText_Dun.text = CSingleton<CStringManager>.GetInst.GetString(1670);
		MemEnterText_Dun.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1670);
		MemSide.LanguageSetting();
	}
}
