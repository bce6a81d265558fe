/*
 * Runs the siege-attack formation screen: a grid of character slots kept in the soldier manager's
 * TownAtt formation row, up to four attack unit slots kept in the town unit manager, a sorted list
 * of owned soldiers, formation tabs with their bonus text, a countdown to the match end time, and
 * a tutorial overlay with streamed text. Asset loading is polled: BeforeLoading returns false
 * until CharLoad and FormationUnitLoad both report every asset loaded, and afterwards Update keeps
 * polling FormationCharLoad or FormationUnitLoad while MemCharLoading or MemUnitLoading is false,
 * then rebuilds the models. Touch handlers edit the formation array, clear MemCharLoading so the
 * next frame rebuilds characters, and call SlotEffect to show or reset highlights.
 * MemScrollTouchSavePK, MemSlotTouchSavePK and MemFirstSlotIndex hold the current selection
 * between taps, and SlotEffect(false) sets both ids back to zero.
 */
using UnityEngine;
using static UnityEngine.Object;
using System.Collections.Generic;
using System;

using LitJson;
using Common;

public class CGUIMatchFormationAttack : CGUIFormationBase
{
	/// <summary>
	/// Index of the selected formation tab. It is cast to eFormationTab, used to index
	/// MemSoldierFormationLevel and the bonus table, and matched against MemTapMark indices to
	/// colour the marks.
	/// </summary>
	int TapNumber;
	/// <summary>
	/// Every soldier from the soldier manager, sorted with MemSort. The scroll item callback
	/// indexes this list, so the count passed to MemScroll must match its Count.
	/// </summary>
	List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
	/// <summary>
	/// Side menu panel that is initialised, opened, updated, closed and re-localised along with
	/// this window.
	/// </summary>
	CGUIBattlereadySide MemSide = new CGUIBattlereadySide();
	TownAttSoldier_Sort MemSort = new TownAttSoldier_Sort();
	/// <summary>
	/// One character model per formation slot, at the same index as the formation array. Null means
	/// no model is shown for that slot.
	/// </summary>
	GameObject[] MemCharObj = new GameObject[9];
	/// <summary>
	/// Seconds the current list press has lasted. Update adds to it and resets it once it reaches
	/// one second.
	/// </summary>
	float MemScrollPressTime;
	/// <summary>
	/// Set when a list item is pressed. Update turns a press held for one second into the info
	/// popup.
	/// </summary>
	bool MemIsScrollPress;
	/// <summary>
	/// Set when a press became a drag or a long press, so the matching release is not treated as a
	/// tap.
	/// </summary>
	bool MemIsScrollDrag;
	/// <summary>
	/// Server id of the soldier tapped in the list, waiting to be placed in a slot. Zero means
	/// nothing is selected.
	/// </summary>
	long MemScrollTouchSavePK;
	/// <summary>
	/// Soldier id in the first formation slot tapped, waiting for a second slot to swap with. Zero
	/// means no slot is selected.
	/// </summary>
	long MemSlotTouchSavePK;
	/// <summary>
	/// Formation index of the slot held in MemSlotTouchSavePK. It is only read while that id is
	/// non-zero.
	/// </summary>
	int MemFirstSlotIndex;
	/// <summary>
	/// False means the character models must be reloaded. Update calls FormationCharLoad each frame
	/// until it returns true.
	/// </summary>
	bool MemCharLoading;
	/// <summary>
	/// Soldier id shown in the info popup when a list press is held for one second.
	/// </summary>
	long MemSelectCharInfoPK;
	/// <summary>
	/// False means the unit models must be reloaded. Update polls FormationUnitLoad until it
	/// completes and then calls CreateUnit.
	/// </summary>
	bool MemUnitLoading;
	UILabel MemTimeCount;
	/// <summary>
	/// Occupied-slot counts per grid line. Entries 0 to 2 are rows (slot index / 3) and entries 3
	/// to 5 are columns (slot index % 3), so a value of 3 marks a full line.
	/// </summary>
	int[] MemHiddenBonusChack = new int[6];
	GameObject MemAutoFormationBtn;
	UILabel MemAutoFormationTxt;
	GameObject MemTutorialSet;
	GameObject MemTutoAutoFormationBtn;
	UILabel MemTutoAutoFormationTxt;
	GameObject MemTutorialTouch;
	UILabel MemTutorialTxt;
	UILabel MemDownBtnTxt2;
	// 공격 부대 설정 방어 부대 설정 UI에서 구분을 두기 위해 따로 만든 폴더 내부에만 존재해야함
	GameObject[] MemUnitSet = new GameObject[4];
	/// <summary>
	/// Backing plane of each unit slot. Its alpha is 100/255 when the slot is empty and 200/255
	/// once a model is shown.
	/// </summary>
	UISprite[]   MemUnitPlane = new UISprite[4];
	/// <summary>
	/// Anchor whose position and rotation each unit model copies.
	/// </summary>
	GameObject[] MemUnitPos = new GameObject[4];
	/// <summary>
	/// Unit model shown in each unit slot, or null.
	/// </summary>
	GameObject[] MemUnitObj = new GameObject[4];

	// 글자 스트림
	float MemChatInterval = 0.05f;
	/// <summary>
	/// Full text being streamed into the tutorial label.
	/// </summary>
	string MemAniTxt;
	/// <summary>
	/// Part of MemAniTxt revealed so far.
	/// </summary>
	System.Text.StringBuilder MemStrBuilder = new System.Text.StringBuilder();
	/// <summary>
	/// True while characters are still being revealed. When it is false, TextPrint returns the
	/// whole text.
	/// </summary>
	bool MemTextStream = false;
	/// <summary>
	/// Index of the next character of MemAniTxt to reveal.
	/// </summary>
	int MemStreamIndex = 0;
	float MemPrintTime = 0f;   // Scoreboard Stream에 필요한 변수

	public CGUIMatchFormationAttack() { }
	/// <summary>
	/// Stops MatchStart from being sent twice. Open and HideWindow set it back to false.
	/// </summary>
	public bool	MemStartBattle = false;

	// Data Setting
	static Dictionary<string, int> CounterAddStat = new Dictionary<string, int>();			// 카운터 공격 증가 스텟 수치 저장용
	static Dictionary<string, int> CounterSubStat = new Dictionary<string, int>();        // 카운터 공격 감소 스텟 수치 저장용

	// 초기화 메소드
	public override bool BeforeLoading()
	{
		// While the quest navigation is on the siege-attack step, the attack unit slots are
		// cleared before the load check. Because this method is polled until it returns true, the
		// clear runs on every poll while that state holds.
		if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack) // MatchFormationAttack으로 왔을 때, 등록되어 있던 부대를 삭제하는 코드.
		{
			CSingleton<CTownUnitManager>.GetInst.ClearUnitAttSlot();
		}

		// 로드가 완료 되지 않았다면...( 캐릭터 및 유닛 로드 함수가 참이 반환될때까지 계속 검사 )
		if (this.CharLoad() == true && this.FormationUnitLoad() == true)
		{
			// The && skips FormationUnitLoad while CharLoad is still false, so units are only
			// checked once every character asset is loaded.
			return true;
		}
		return false;
	}

	// 진형에 배치된 캐릭터 로드
	public bool CharLoad()
	{
		// Counts the valid soldiers in the formation and how many of their assets report a load
		// progress of 1. An empty formation gives 0 == 0 and so counts as loaded.
		int SoldierNumber = 0;
		int SoldierLoadFinish = 0;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
		{
			long MemFormation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i];
			if (MemFormation != 0)
			{
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(MemFormation) == true)
				{
					// Only ids found in the soldier data are counted. Ids that are missing are
					// zeroed in the else branch so they cannot hold up loading.
					SoldierNumber++;
					CSoldierDataBase MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemFormation];
					// Unlike the load in FormationCharLoad and CreateChar, this call passes a
					// fourth argument of true. The soldier only counts as finished when the call
					// returns exactly 1.
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MemSoldierData.MemMercenaryBase.MemEName, "Charactor", MemSoldierData.MemMercenaryBase.MemVariation, true) == 1f)
					{
						SoldierLoadFinish++;
					}
				}
				else
				{
					// Removes an id that no longer matches any owned soldier from the formation.
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] = 0;
				}
			}
		}
		// Example: three placed soldiers with two assets done gives 3 != 2, so the method returns
		// false and is polled again.
		if (SoldierNumber == SoldierLoadFinish)
		{
			return true;
		}
		return false;
	}

	public override void Init()
	{
		// The side menu is set up on the same window before the base initialisation runs.
		MemSide.Init("BattleReady_LobbyMenu_Siege", MemWin);
		base.Init();
		UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemXBtn).parameter = "XBtn";
		// A tap on the window background also goes to ButtonDelegate as "BackTouch", which resets
		// the slot highlights there.
		UIEventListener.Get(MemWin).onClick = ButtonDelegate;
		UIEventListener.Get(MemWin).parameter = "BackTouch";
		for (int i = 0; i < MemTapBtn.Length; ++i)
		{
			// The tab index is stored as the listener parameter and unboxed as int in TapDelegate.
			UIEventListener.Get(MemTapBtn[i]).onClick = TapDelegate;
			UIEventListener.Get(MemTapBtn[i]).parameter = i;
		}
		// 진형 슬롯
		for (int i = 0; i < MemSlotSet.Length; ++i)
		{
			// Highlights start hidden. Each slot passes its index to FormationSlot, where it is
			// used directly as a formation array index.
			MemSlotEffect[i].SetActive(false);
			UIEventListener.Get(MemSlotSet[i]).onClick = FormationSlot;
			UIEventListener.Get(MemSlotSet[i]).parameter = i;
		}
		// 스크롤 리스트
		MemScroll.Init(MemScrollData.Count, (item, Index) =>
		{
			CGUIBattleReadyBar Bar = item.Target.GetComponent<CGUIBattleReadyBar>();
			Bar.ArenaSetData(MemScrollData[Index], ScrollDelegate, eFormationSlot.TownAtt);
		});
		MemScrollTouchSavePK = 0;
		MemSlotTouchSavePK = 0;
		// 타이머
		MemTimeCount = MemDownBtn.transform.Find("Time/Label").GetComponent<UILabel>();
		UIEventListener.Get(MemDownBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemDownBtn).parameter = "SaveFormation";
		// 진형 업그레이드
		UIEventListener.Get(MemFormationUpgradeBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemFormationUpgradeBtn).parameter = "PlusFormation";
		// 진형 칸 누른 후 해제 버튼
		UIEventListener.Get(MemSlotOutBt).onClick = SlotOutDelegate;

		// 유닛 셋팅
		for (int i = 0; i < MemUnitSet.Length; ++i)
		{
			// Unit slots are found as children named Unit0 to Unit3. Each one passes its index to
			// UnitSlotTouch.
			MemUnitSet[i] = MemWin.transform.Find("CharPoint/Unit" + i.ToString()).gameObject;
			MemUnitPlane[i] = MemUnitSet[i].transform.Find("Plane").GetComponent<UISprite>();
			MemUnitPos[i] = MemUnitSet[i].transform.Find("UnitPos").gameObject;
			UIEventListener.Get(MemUnitSet[i]).onClick = UnitSlotTouch;
			UIEventListener.Get(MemUnitSet[i]).parameter = i;
		}
		// 자동 추천
		MemAutoFormationBtn = MemWin.transform.Find("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
		// The normal button and the tutorial auto-formation button both send "AutoFormation" to
		// ButtonDelegate.
		UIEventListener.Get(MemAutoFormationBtn).parameter = "AutoFormation";
		UIEventListener.Get(MemAutoFormationBtn).onClick = ButtonDelegate;
		MemAutoFormationTxt = MemAutoFormationBtn.transform.Find("Label").GetComponent<UILabel>();

		MemDownBtnTxt2 = MemDownBtn.transform.Find("Upgrade_Text2").GetComponent<UILabel>();
		MemDownBtnTxt2.gameObject.SetActive(false);

		MemTutorialSet = MemWin.transform.Find("Tutorial").gameObject;
		MemTutoAutoFormationBtn = MemTutorialSet.transform.Find("AutoFomationBtn").gameObject;
		UIEventListener.Get(MemTutoAutoFormationBtn).parameter = "AutoFormation";
		UIEventListener.Get(MemTutoAutoFormationBtn).onClick = ButtonDelegate;
		MemTutoAutoFormationTxt = MemTutoAutoFormationBtn.transform.Find("Label").GetComponent<UILabel>();
		// Tapping the dark blocker ends the tutorial overlay, or first completes the streamed
		// text.
		MemTutorialTouch = MemTutorialSet.transform.Find("BlackBlock").gameObject;
		UIEventListener.Get(MemTutorialTouch).onClick = ButtonDelegate;
		UIEventListener.Get(MemTutorialTouch).parameter = "TutorialEnd";

		MemTutorialTxt = MemTutorialSet.transform.Find("LableSet/Explain_0/Label").GetComponent<UILabel>();
		// The overlay stays hidden unless the window is opened through Open(object).
		MemTutorialSet.SetActive(false);
	}

	// 로드가 완료 되면 호출되는 함수
	public override void Open()
	{
		// 초기화
		MemStartBattle = false;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
		{
			// Every slot panel starts dimmed at 100/255. CreateChar raises occupied slots to
			// 200/255.
			MemSlotPanel[i].alpha = 100f / 255f;
		}
		// 탭 애니매이션 초기화
		this.TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(eFormationSlot.TownAtt);
		TapSelectAni();
		// 보너스 수치
		TapBonusText();
		// 캐릭터 입대
		ScrollSoldierListSetting();
		// 슬롯 이펙트
		SlotEffect(false);
		// 터치 되어있는 캐릭터
		MemScrollTouchSavePK = 0;
		// 슬롯 터치
		MemSlotTouchSavePK = 0;
		// 캐릭터 no로드
		MemCharLoading = false;
		// 유닛 No로드
		MemUnitLoading = true;
		// 초기화
		CreateUnit();

		// 진영설정 페이즈 네비 버튼 누를 시 동작하는 코드 (네비 버튼 강제 최소화)
		if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack)
		{
			// During the SiegeReady tutorial the quest navigation is cleared. Otherwise it points
			// at the plane of unit slot 0.
			if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SiegeReady)
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			else
			{
				CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemUnitPlane[0].gameObject, 0);
			}
		}

		// 사이드 메뉴 호출
		MemSide.Open();
		base.Open();
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
	}

	/// <summary>
	/// The argument is not read. This overload only starts the tutorial overlay, streaming string
	/// 1351 at its own font size, and then runs the normal Open.
	/// </summary>
	public override void Open(object value_)
	{
		MemTutorialTxt.text = string.Empty;
		TextAniInit(CSingleton<CStringManager>.GetInst.GetString(1351));
		MemTutorialTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1351);
		MemTutorialSet.SetActive(true);
		Open();
	}
	
	/// <summary>
	/// With only a slot selected, the result is SlotChange. With a list soldier selected, it is
	/// ChangeType if any placed soldier has the same name in the current language, otherwise
	/// MaxSelect when five or more slots are filled and Select when fewer are. With nothing
	/// selected, it is None.
	/// </summary>
	public eFormationState ChackState()
	{
		if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.TownAtt) >= 5)		// 진형 5개가 모두 채워져 있을 때 실행되는 코드들
		{
			if (this.MemSlotTouchSavePK != 0 && this.MemScrollTouchSavePK == 0)
				return eFormationState.SlotChange;
			else if (this.MemScrollTouchSavePK != 0)
			{
				// Reading the dictionary by MemScrollTouchSavePK needs that id to be a soldier
				// data key, or the indexer throws.
				string enName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				string SoldierName = string.Empty;

				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; i++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] != 0) // 0 이 아닌거 중에서 가장 처음 변경되는 값
					{
						SoldierName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						// Different soldiers with equal display names count as the same type here.
						if (string.Equals(enName, SoldierName))
						{
							return eFormationState.ChangeType;
						}
					}
				}
				// The formation is full and no placed soldier shares the name, so only occupied
				// slots can take the new soldier.
				return eFormationState.MaxSelect;
			}
		}
		else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.TownAtt) < 5)															// 진형 5개가 채워져 있지 않을 때 실행되는 코드들	
		{
			if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
				return eFormationState.SlotChange;
			else if (MemScrollTouchSavePK != 0)
			{
				string enName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				string SoldierName = string.Empty;

				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; i++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] != 0) // 0 이 아닌거 중에서 가장 처음 변경되는 값
					{
						SoldierName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						if (string.Equals(enName, SoldierName))
						{
							return eFormationState.ChangeType;
						}
					}
				}
				// Fewer than five are placed and no name matches, so any slot can take the
				// soldier.
				return eFormationState.Select;
			}
		}
		// 아무것도 선택하지 않았다면...
		return eFormationState.None;
	}


	// 캐릭터 슬롯머신 // 슬롯에 슬라이드가 없으므로 오류가 발생할 수 있는 부분이다 체크할 필요성이 있다 진형 슬롯이 캐릭터보다 같거나 작았을 때 오류가 났었다
	public void SlotEffect(bool State_)
	{
		// True shows the highlights for the state ChackState reports. False hides them, recomputes
		// the full-line bonuses and clears both selections.
		if (State_ == true)
		{
			switch (ChackState())
			{
				case eFormationState.None:
					break;
				// 선택크기가 5보다 작고 스크롤 리스트를 누르지 않았을 때, 슬롯을 터치 했을 때
				case eFormationState.Select:
				case eFormationState.SlotChange:
					// Every slot is highlighted. When a slot is selected, the remove button is
					// placed over that slot at z -300.
					for (int i = 0; i < MemSlotEffect.Length; i++)
					{
						MemSlotEffect[i].SetActive(true);
						if (MemSlotTouchSavePK != 0)
						{
							MemSlotOutBt.SetActive(true);
							MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x, MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300);
						}
					}
					break;
				// 선택크기가 5보다 꽉 차있고 슬롯을 터치했을 때
				case eFormationState.MaxSelect:
					// MemSlotEffect.Length는 슬라이드의 최대크기임으로 진형9칸을 전부 표현하고 사라지게 하면 된다
					for (int i = 0; i < MemSlotEffect.Length; i++)
					{
						if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] != 0)
						{
							MemSlotEffect[i].SetActive(true);
						}
					}
					break;
				// 이름이 같아서 변경이 되는 경우
				case eFormationState.ChangeType:
					string enName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
					string SoldierName = string.Empty;

					for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; i++)
					{
						MemSlotEffect[i].SetActive(false);
						if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] != 0) // 0 이 아닌거 중에서 가장 처음 변경되는 값
						{
							SoldierName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
							if (string.Equals(enName, SoldierName))
							{
								MemSlotEffect[i].SetActive(true);
							}
						}
					}
					break;
			}
		}
		else if (State_ == false)			// 최종적으로 슬롯 이펙트가 끄져야 할 때
		{
			/* 진형 블록 이펙트 */
			MemSlotOutBt.SetActive(false);
			// Line markers, bonus texts and bingo effects are all hidden first, then shown again
			// only for lines that are complete.
			MemFormationPosName[0].gameObject.SetActive(false);
			MemFormationPosName[1].gameObject.SetActive(false);
			for (int i = 0; i < MemHiddenBonusChack.Length; ++i)
			{
				MemHiddenBonusChack[i] = 0;
				MemHiddenBonusText[i].gameObject.SetActive(false);
			}
			for (int i = 0; i < MemBingoEffect.Length; i++)
			{
				MemBingoEffect[i].SetActive(false);
			}

			for (int i = 0; i < MemSlotEffect.Length; ++i)
			{
				MemSlotEffect[i].SetActive(false);
				// 5 칸에 모두 지원서를 배치하여 이펙트를 꺼야할 때
				// 지원서가 0 이 아닌것만 이펙트를 꺼준다
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] != 0)
				{
					// Each occupied slot adds one to its row and column counters. Example: slots
					// 3, 4 and 5 filled give row counter 1 a value of 3, which shows bonus text 1
					// and moves bingo effect 0 to slot (1*3)+1 = 4, the middle of that row.
					for (int j = 0; j < 3; ++j)
					{
						if (i / 3 == j)
						{
							MemHiddenBonusChack[j] += 1;
						}
						if (MemHiddenBonusChack[j] == 3)
						{
							SetHiddenBonusInfo();
							MemHiddenBonusText[j].gameObject.SetActive(true);
							// Rows share MemBingoEffect[0], so when several rows are full it ends
							// up at the row found last.
							MemBingoEffect[0].transform.localPosition = new Vector3(MemSlotSet[(j * 3) + 1].transform.localPosition.x, MemSlotSet[(j * 3) + 1].transform.localPosition.y, 1300);
							MemBingoEffect[0].SetActive(true);
							MemFormationPosName[0].gameObject.SetActive(true);
						}
						if (i % 3 == j)
						{
							MemHiddenBonusChack[j + 3] += 1;
						}
						// Columns use counters 3 to 5. A full column j moves bingo effect 1 to
						// slot j + 3, the middle slot of that column.
						if (MemHiddenBonusChack[j + 3] == 3)
						{
							SetHiddenBonusInfo();
							MemHiddenBonusText[j + 3].gameObject.SetActive(true);
							MemBingoEffect[1].transform.localPosition = new Vector3(MemSlotSet[j + 3].transform.localPosition.x, MemSlotSet[j + 3].transform.localPosition.y, 1300);
							MemBingoEffect[1].SetActive(true);
							MemFormationPosName[1].gameObject.SetActive(true);
						}
					}
				}
			}
			// 초기화
			MemSlotTouchSavePK = 0;
			MemScrollTouchSavePK = 0;
			// 그리드 셋팅 // 그리드 셋팅을 하는 이유는 슬롯 이펙트 오브젝트가 컨테이너 길이를 표현해주는 것이 아니기때문에 컨테이너의 길이가 항상 최대치의 크기이기 때문에 그렇다 그냥 수정할 수도 있지만 이펙트의 크기를 수정 하여야 하기때문에 그 로직이 까다로워 그냥 사용한다 제대로 수정 가능하다
			MemFormationGrid.enabled = true;
			MemFormationGrid.repositionNow = true;
			MemFormationGrid.Reposition();
		}
	}

	// 로비에 전부 로딩이 되고 나서만 리스트 갱신 가능
	public override void Update()
	{
		// While the overlay is shown, the label gets the streamed prefix or the full text once
		// streaming ends.
		if (MemTutorialSet.activeSelf == true)
		{
			if (MemTextStream == true)
			{
				MemTutorialTxt.text = TextPrint();
			}
			else
			{
				MemTutorialTxt.text = MemAniTxt;
			}
		}


		// The remaining time is shown while the end time is not yet past. Once it has passed, and
		// it has been set to something other than DateTime.MinValue, all popups and this window
		// close, a notice opens and a sound plays.
		if (CSingleton<CMatchData>.GetInst.GetEndMatchTime >= CSingleton<CTimeManager>.GetInst.GetNowTime())
		{
			MemTimeCount.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(CSingleton<CMatchData>.GetInst.GetEndMatchTime);
		}
		else if (CSingleton<CMatchData>.GetInst.GetEndMatchTime != DateTime.MinValue)
		{
			INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationAttack");
			CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
				CSingleton<CStringManager>.GetInst.GetString(947),
				CSingleton<CStringManager>.GetInst.GetString(948),
        CSingleton<CStringManager>.GetInst.GetString(836)); //페이즈 종료 시간으로 인한 정보 종료 추가
        FModManager.GetInstance.PlaySoundUI(6038); // 페이즈 종료시간 사운드 추가
    }
		// 유닛 생성
		if (!MemCharLoading)
		{
			// Polled every frame until all character assets report loaded. Handlers clear the flag
			// to ask for a rebuild.
			MemCharLoading = this.FormationCharLoad();
		}
		// 유닛 로드
		if (!MemUnitLoading)
		{
			// Runs only after a handler clears MemUnitLoading. CreateUnit runs once everything is
			// loaded, and this is where the small loading indicator is closed.
			if (FormationUnitLoad() == true)
			{
				CreateUnit();
				MemUnitLoading = true;
				INGUIWinMgr.GetInst.CloseSmallLoding();
			}
		}
		// 스크롤 리스트가 1초동안 눌려 있을 때
		if (MemIsScrollPress == true)
		{
			// RealTime.deltaTime is used to time the list press for the one-second hold.
			MemScrollPressTime += RealTime.deltaTime;
			if (MemScrollPressTime >= 1f)
			{
				MemIsScrollPress = false;
				MemScrollPressTime = 0f;
				// Setting the drag flag makes the release after a long press skip the tap logic in
				// ScrollDelegate.
				MemIsScrollDrag = true;
				// 뱅글링 햇을 때 popup 창 표시
				INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemSelectCharInfoPK);
				// 씬에서 벗어나는 현상을 방지하기 위한 코드
				if (MemSlotTouchSavePK != 0)
				{
					// A selected slot's model is enlarged to 0.3 scale, so it is set back to the
					// normal 0.25 scale before the popup opens.
					MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(1f / 4f, 1f / 4f, 1f / 4f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
				}
				// popup 활성화되면 이펙트가 비활성화 되야 한다
				SlotEffect(false);
			}
			// Starting to drag the list cancels the pending long press.
			if (MemScroll.isDragging == true)
			{
				MemIsScrollPress = false;
				MemScrollPressTime = 0f;
				MemIsScrollDrag = true;
			}
		}

		// Runs every frame, so the tutorial unit button handler is registered again while the
		// SiegeReady tutorial is active.
		SiegeReady_TutorialOpenSetting();
		MemSide.Update();
	}

	public void SelectUnitData()
	{
		// 유닛 준비
		MemUnitLoading = false;
	}
	
	public void SetNaviSettingCompelete()
	{
		// Points the quest navigation at the save/start button.
		CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemDownBtn.gameObject, 0);
	}

	public override void HideWindow(bool State_)
	{
		// 캐릭터 display on/off
		for (int i = 0; i < MemCharObj.Length; ++i)
		{
			// State_ true hides every character and unit model. False shows them again.
			if (MemCharObj[i] != null)
				MemCharObj[i].SetActive(!State_);
		}
		// 유닛 display on/off
		for (int i = 0; i < MemUnitObj.Length; ++i)
		{
			if (MemUnitObj[i] != null)
				MemUnitObj[i].SetActive(!State_);
		}
		// The formation upgrade popup is shown or hidden along with this window when it is open.
		if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
		{
			INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);
		}
		// Showing the window again repeats Open's reset but clears MemUnitLoading, so the unit
		// models are reloaded through Update instead of built at once.
		if (false == State_) // 켜질때
		{
			// 초기화
			MemStartBattle = false;
			for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
			{
				MemSlotPanel[i].alpha = 100f / 255f;
			}
			// 탭 애니매이션 초기화
			this.TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(eFormationSlot.TownAtt);
			this.TapSelectAni();
			// 보너스 수치
			TapBonusText();
			// 캐릭터 입대
			this.ScrollSoldierListSetting();
			// 슬롯 이펙트
			this.SlotEffect(false);
			// 터치 되어있는 캐릭터
			MemScrollTouchSavePK = 0;
			// 슬롯 터치
			MemSlotTouchSavePK = 0;
			// 캐릭터 no로드
			MemCharLoading = false;
			// 유닛 No로드
			MemUnitLoading = false;
		}

		base.HideWindow(State_);
	}

	public override void Close()
	{
		// Clears the navigation, destroys every model, closes the side menu and saves the
		// formation before the base close.
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

		for (int i = 0; i < MemCharObj.Length; ++i)
		{
			if (MemCharObj != null)
			{
				DestroyImmediate(MemCharObj[i]);
				MemCharObj[i] = null;
			}
		}
		// 유닛 모델 ON/OFF
		for (int i = 0; i < MemUnitObj.Length; ++i)
		{
			if (MemUnitObj != null)
			{
				DestroyImmediate(MemUnitObj[i]);
				MemUnitObj[i] = null;
			}
		}

		MemSide.Close();
		// Saving here keeps formation edits made without pressing the save button.
		CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
		base.Close();
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	//--------
	// 델리게이트
	//--------

	// 공격 부대 설정 부분
	public void UnitSlotTouch(GameObject obj_, object data_)
	{
		// 네비 버튼 강제종료
		SiegeReady_TutorialEnd();
		// Any pending selection is dropped before the unit selection popup opens.
		SlotEffect(false);

		// 진영설정 0번슬롯 튜토 네비 강제종료 // 최종종료조건 : 유닛 정보 창에 네비 버튼
		if ((int)data_ != 0)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		}

		FModManager.GetInstance.PlaySoundUI(6022);
		// The popup receives the unit slot index.
		INGUIWinMgr.GetInst.OpenWindow("CGUITownAttUnitSelectPopup", (int)data_);
	}

	// 전투 배치 부분
	public void FormationSlot(GameObject obj_, object data_)
	{
		// 네비 버튼 강제종료
		SiegeReady_TutorialEnd();
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

		// Placement with a list soldier selected. Select writes to the tapped slot whether or not
		// it is occupied. MaxSelect only replaces an occupied slot. ChangeType only replaces a
		// slot holding a same-named soldier. Any other tap just resets the highlights.
		if (MemScrollTouchSavePK != 0)	// 스크롤 리스트를 선택 후 슬롯을 선택했을 때
		{
			switch (ChackState())
			{
				case eFormationState.Select:
					// Example: soldier 1234 selected and slot 6 tapped with two placed gives
					// formation[6] = 1234. Clearing MemCharLoading makes Update rebuild the
					// models.
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] = MemScrollTouchSavePK;
					FModManager.GetInstance.PlaySoundUI(6015);
					MemCharLoading = false;
					this.SlotEffect(false);
					break;
				case eFormationState.MaxSelect:
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] != 0)
					{
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] = MemScrollTouchSavePK;
						FModManager.GetInstance.PlaySoundUI(6015);
						MemCharLoading = false;
						this.SlotEffect(false);
					}
					// 5칸을 모두때워놨을 때 지원서를 넣지 못하게 하는 코드
					else
					{
						this.SlotEffect(false);
					}
					break;
				case eFormationState.ChangeType:
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] != 0)
					{
						string enName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						// The name of the soldier already in the tapped slot is compared with the
						// selected one, so only a slot of the same type is replaced.
						string SoldierName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

						if (string.Equals(enName, SoldierName))
						{
							CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] = MemScrollTouchSavePK;
							FModManager.GetInstance.PlaySoundUI(6015);
							MemCharLoading = false;
							this.SlotEffect(false);
						}
						// 5칸을 모두때워놨을 때 지원서를 넣지 못하게 하는 코드
						else
						{
							this.SlotEffect(false);
						}
					}
					// 5칸을 모두때워놨을 때 지원서를 넣지 못하게 하는 코드
					else
					{
						this.SlotEffect(false);
					}
					break;
			}
		}
		else if (MemScrollTouchSavePK == 0)
		{
			// No list soldier is selected, so this is a slot-to-slot move.
			if (MemSlotTouchSavePK == 0)
			{
				// The first tap on an occupied slot selects it, enlarges its model to 0.3 and
				// shows the targets. An empty slot is ignored.
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] != 0)
				{
					FModManager.GetInstance.PlaySoundUI(6022);
					MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_];
					MemFirstSlotIndex = (int)data_;
					MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
					SlotEffect(true);
				}
			}
			else if (MemSlotTouchSavePK != 0)
			{
				// Here ChackState can only return SlotChange, because a slot id is held and no
				// list id is.
				eFormationState ChackValue = ChackState();
				if (ChackValue == eFormationState.SlotChange)
				{
					if (MemFirstSlotIndex != (int)data_)
					{
						FModManager.GetInstance.PlaySoundUI(6015);
						// 숫자가 변화하는 값
						long tem = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_];
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][MemFirstSlotIndex] = tem;
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][(int)data_] = MemSlotTouchSavePK;
						MemCharLoading = false;
						SlotEffect(false);
					}
					else
					{
						// Tapping the selected slot again cancels the selection and restores the
						// normal scale.
						MemCharObj[(int)data_].transform.localScale = new Vector3(1f / 4f, 1f / 4f, 1f / 4f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						SlotEffect(false);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Called with state true on press and false on release of a list item.
	/// </summary>
	public void ScrollDelegate(GameObject obj, bool state)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

		// 네비 버튼 강제종료
		SiegeReady_TutorialEnd();

		if (state)
		{
			// 인벤토리 인덱스 저장 ( 추후 지원서의 클릭이 웬만하면 제작되지 않는다... )
			MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
			// 1초 후 popup window 실행
			MemIsScrollPress = true;
		}
		else
		{
			// The release counts as a tap only when the press was not already turned into a drag
			// or a long press.
			if (MemIsScrollPress == true && MemIsScrollDrag == false)
			{
				MemIsScrollPress = false;
				// 스크롤 리스트 touch down 후 1초 미만 실행 될 코드
				if (MemScrollPressTime < 1f)
				{

					// With no list selection yet, this soldier becomes the selection.
					if (MemScrollTouchSavePK == 0)
					{
						MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
						for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
						{
							// If the soldier is already placed, the tap takes it out of that slot
							// and ends the selection instead.
							if (MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i])
							{
								FModManager.GetInstance.PlaySoundUI(6016);
								CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] = 0;
								MemCharLoading = false;
								this.SlotEffect(false);
								MemScrollPressTime = 0f;
								MemIsScrollDrag = false;
								return;
							}
						}
						if (MemScrollTouchSavePK != 0)
						{
							// With no slot selected, the possible targets are highlighted. With a
							// slot selected, both selections are cancelled and that slot's model
							// returns to normal scale.
							if (MemSlotTouchSavePK == 0)
							{
								FModManager.GetInstance.PlaySoundUI(6022);
								SlotEffect(true);
							}
							else if (MemSlotTouchSavePK != 0)
							{
								// 씬에서 벗어나는 현상을 방지하기 위한 코드
								MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
								SlotEffect(false);
							}
						}
					}
					// 터치 다운된 것이 존재했을 때 터치를 했으므로 그것만 종료시키는 코드이다
					else if (MemScrollTouchSavePK != 0)
					{
						// A second list tap while a soldier is selected only cancels the
						// selection.
						SlotEffect(false);
					}
				}
			}
			// touch down 했던 조건을 종료시키는 코드이다
			MemScrollPressTime = 0f;
			MemIsScrollDrag = false;
		}
	}

	// 이벤트에서 탭
	private void TapDelegate(GameObject obj_, object data_)
	{
		// 네비 버튼 강제종료
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
		SiegeReady_TutorialEnd();

		FModManager.GetInstance.PlaySoundUI(6022);
		// 씬에서 벗어나는 현상을 방지하기 위한 코드
		if (MemSlotTouchSavePK != 0)
		{
			MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}
		// 슬롯 이펙트 끈다
		SlotEffect(false);
		// The highlights are reset even when the same tab is tapped again, and nothing else
		// changes then.
		if (this.TapNumber == (int)data_)
		{
			return;
		}
		else
			this.TapNumber = (int)data_;
		// The new tab is stored in the soldier manager before the marks and bonus texts are
		// refreshed from it.
		CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(eFormationSlot.TownAtt, (eFormationTab)(this.TapNumber));	// 특정 슬롯의 값이 변환 되기 때문에 애니매이션 호출하여 탭 2가지를 변화 시킨다
		TapSelectAni();
		TapBonusText();
		SetHiddenBonusInfo();
    }

	public void TapUpdate()
	{
		// Refreshes tab marks, the tab bonus line and the line bonus texts from TapNumber.
		TapSelectAni();
		TapBonusText();
		SetHiddenBonusInfo();
	}

	// 탭 보너스 텍스트
	public void TapBonusText()
	{
		switch ((eFormationTab)TapNumber)
		{
			case eFormationTab.Attack:
				// The label shows the stored level of the tab's formation and its localised name.
				MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] + " " + CSingleton<CStringManager>.GetInst.GetString(203);
				MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
				break;
			case eFormationTab.Defence:
				MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] + " " + CSingleton<CStringManager>.GetInst.GetString(204);
				MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
				break;
			case eFormationTab.Average:
				MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] + " " + CSingleton<CStringManager>.GetInst.GetString(205);
				MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
				break;
		}

		// 현제 레벨이로 계산해서 공식을 알려준다
		CFormationBonus Bounus = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(TapNumber);
		// The shown value is Basicbonus + Plusbonus * (level - 1). For example, base 5, step 1 and
		// level 3 give 5 + 1*2 = 7.
		MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288) + this.GetOptionName(Bounus.Bonustype) + " " + (Bounus.Basicbonus + Bounus.Plusbonus * ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[TapNumber] - 1)) + CSingleton<CStringManager>.GetInst.GetString(289);
		MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
	}

	private void SetHiddenBonusInfo()
	{
		float Black_ = 0f;
		float Red_ = 0f;
		string BlackName_ = string.Empty;
		string RedName_ = string.Empty;

		switch ((eFormationTab)TapNumber)
		{
			case eFormationTab.Attack:
				CFormationHiddenBonus OffensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
				CFormationHiddenBonus OffensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];

				// Each tab uses a horizontal (H) and a vertical (V) table entry, scaled by its
				// formation level. For example, Plusbonus 2, level 7, Changebonuslevel 3 and
				// Changebonusvalue 1 give 2 + (6/3)*1 = 4.
				Black_ = OffensiveH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / OffensiveH.Changebonuslevel) * OffensiveH.Changebonusvalue;
				Red_ = OffensiveV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / OffensiveV.Changebonuslevel) * OffensiveV.Changebonusvalue;

				BlackName_ = GetOptionName(OffensiveH.Bonustype);
				RedName_ = GetOptionName(OffensiveV.Bonustype);
				break;

			case eFormationTab.Defence:
				CFormationHiddenBonus DeffensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
				CFormationHiddenBonus DeffensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];

				Black_ = DeffensiveH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / DeffensiveH.Changebonuslevel) * DeffensiveH.Changebonusvalue;
				Red_ = DeffensiveV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / DeffensiveV.Changebonuslevel) * DeffensiveV.Changebonusvalue;

				BlackName_ = GetOptionName(DeffensiveH.Bonustype);
				RedName_ = GetOptionName(DeffensiveV.Bonustype);
				break;

			case eFormationTab.Average:
				CFormationHiddenBonus BalanceH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
				CFormationHiddenBonus BalanceV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];

				Black_ = BalanceH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / BalanceH.Changebonuslevel) * BalanceH.Changebonusvalue;
				Red_ = BalanceV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / BalanceV.Changebonuslevel) * BalanceV.Changebonusvalue;

				BlackName_ = GetOptionName(BalanceH.Bonustype);
				RedName_ = GetOptionName(BalanceV.Bonustype);
				break;
		}

		// 가로 / 세로 실제 보너스 적용 ment
		MemFormationStateName[0].text = RedName_;
		MemFormationStateName[1].text = BlackName_;
		MemformationStateValue[0].text = Red_ + " %";
		MemformationStateValue[1].text = Black_ + " %";

		// 히든 보너스 ment
		MemHiddenBonusText[0].text = "▲\n " + RedName_ + " +" + Red_ + "%";
		MemHiddenBonusText[1].text = "▲\n " + RedName_ + " +" + Red_ + "%";
		MemHiddenBonusText[2].text = "▲\n " + RedName_ + " +" + Red_ + "%";
		MemHiddenBonusText[3].text = "◀  " + BlackName_ + " +" + Black_ + "%";
		MemHiddenBonusText[4].text = "◀  " + BlackName_ + " +" + Black_ + "%";
		MemHiddenBonusText[5].text = "◀  " + BlackName_ + " +" + Black_ + "%";

		MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
	}


	// 옵션 이름을 출력해 준다
	private string GetOptionName(string type)
	{
		string Messege_ = string.Empty;

		// Maps the bonus type key from the table to a localised label. Any key not listed returns
		// an empty string.
		switch (type)
		{
			case "Counterprob":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(195);
				break;
			case "As":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(196);
				break;
			case "Att":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(197);
				break;
			case "Def":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(198);
				break;
			case "Flee":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(199);
				break;
			case "Hp":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(200);
				break;
			case "Sc":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(201);
				break;
			case "Cri":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(202);
				break;
			case "AttDef":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(554);
				break;
			case "Acc":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(555);
				break;
			case "Resist":
				Messege_ = CSingleton<CStringManager>.GetInst.GetString(556);
				break;
		}
		return Messege_;
	}

	// 유닛을 보여준다
	public void CreateUnit()
	{
		for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; ++i)
		{
			// For each attack unit slot, the model is kept only if its name is the unit id
			// followed by "(Clone)". Any other model is destroyed so the current unit can be
			// built.
			if (CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] != 0)
			{
				if (MemUnitObj[i] != null)
				{
					uint UnitId = CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i]).UnitID;
					// 유닛 없음
					if (MemUnitObj[i].name.ToString() != UnitId.ToString() + "(Clone)")
					{
						MemUnitPlane[i].alpha = 100f / 255f;
						DestroyImmediate(MemUnitObj[i]);
						MemUnitObj[i] = null;
					}
				}

				if (MemUnitObj[i] == null)
				{
					uint UnitId = CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i]).UnitID;
					// The model is created only once its asset reports 1. Otherwise the slot stays
					// empty until the next call.
					if (CCharMngr.Get.LoadWeaponOBJ(UnitId) == 1f)
					{
						MemUnitObj[i] = CCharMngr.Get.CreateWeaponOBJ(UnitId);
						MemUnitObj[i].transform.position = MemUnitPos[i].transform.position;
						MemUnitObj[i].transform.rotation = MemUnitPos[i].transform.rotation;
						// 내부에서 스케일 조정시 그림자가 무시되므로 지금 요색상
						GameObject Shadow_ = GameObject.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
						Shadow_.transform.rotation = MemUnitPos[i].transform.rotation;
						Shadow_.transform.parent = MemUnitObj[i].transform;
						Shadow_.transform.localPosition = Vector3.zero;
						Shadow_.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
						MemUnitObj[i].transform.localScale = new Vector3(0.17f, 0.17f, 0.17f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						// The layer is set on the model and its direct children only, not on
						// deeper descendants.
						MemUnitObj[i].layer = LayerMask.NameToLayer("PlayerLobby");
						for (int j = 0; j < MemUnitObj[i].transform.childCount; ++j)
						{
							Transform Child = MemUnitObj[i].transform.GetChild(j);
							Child.gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
						}
						MemUnitPlane[i].alpha = 200f / 255f;
					}
				}
			}
			// 유닛없음
			else if (CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] == 0)
			{
				// An empty unit slot loses its model and is dimmed.
				MemUnitPlane[i].alpha = 100f / 255f;
				DestroyImmediate(MemUnitObj[i]);
				MemUnitObj[i] = null;
			}
		}
	}

	// 캐릭터 슬롯을 보여준다
	public void CreateChar()
	{
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
		{
			long MemFormation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i];
			if (MemFormation != 0)
			{
				// Any existing model for an occupied slot is destroyed, so every call rebuilds all
				// placed characters. If the soldier no longer exists, the slot is also cleared.
				if (MemCharObj[i] != null)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(MemFormation) == true)
					{
						DestroyImmediate(MemCharObj[i]);
						MemCharObj[i] = null;
						MemSlotPanel[i].alpha = 100f / 255f;
					}
					else
					{
						DestroyImmediate(MemCharObj[i]);
						MemCharObj[i] = null;
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] = 0;
						MemSlotPanel[i].alpha = 100f / 255f;
					}
				}

				if (MemCharObj[i] == null && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(MemFormation) == true)
				{
					CSoldierDataBase MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemFormation];
					// The model is only created once the character asset reports loaded. Otherwise
					// the slot stays dimmed.
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MemSoldierData.MemMercenaryBase.MemEName, "Charactor", MemSoldierData.MemMercenaryBase.MemVariation) == 1f)
					{
						MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(MemSoldierData.MemMercenaryBase.MemCode, 0);
						MemCharObj[i].transform.position = MemSlotCharPos[i].transform.position;
						MemCharObj[i].transform.rotation = MemSlotCharPos[i].transform.rotation;
						// 0.25 times MemCharRate is the normal size that handlers restore after a
						// slot selection.
						MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						MemSlotPanel[i].alpha = 200f / 255f;
					}
				}
			}
			// 슬롯을 비우고 고용 실행 했을 때 캐릭터가 나타나지 않아 코드 추가
			else if (MemFormation == 0 && MemCharObj[i] != null)
			{
				DestroyImmediate(MemCharObj[i]);
				MemCharObj[i] = null;
				MemSlotPanel[i].alpha = 100f / 255f;
			}
		}
	}

	public bool FormationUnitLoad()
	{
		// The loading indicator opens on every poll. It is closed by the caller once loading
		// completes.
		INGUIWinMgr.GetInst.OpenSmallLoading();
		int SoldierUnitNumber = 0;
		int SoldierUnitLoadFinsh = 0;
		for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; ++i)
		{
			if (CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] != 0)
			{
				uint UnitId = CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i]).UnitID;
				SoldierUnitNumber++;
				if (CCharMngr.Get.LoadWeaponOBJ(UnitId) == 1f)
				{
					SoldierUnitLoadFinsh++;
				}
			}
		}
		// With no units assigned, the check is 0 == 0 and the method returns true at once.
		if (SoldierUnitNumber == SoldierUnitLoadFinsh)
		{
			return true;
		}
		return false;
	}

	public bool FormationCharLoad()
	{
		// Same polling as CharLoad, but on success it also rebuilds the scene.
		INGUIWinMgr.GetInst.OpenSmallLoading();
		int SoldierNumber = 0;				// 캐릭터 개수를 구하는 부분
		int SoldierLoadFinish = 0;		// 캐릭터 로드 개수를 구하는 부분
		// 진형 9칸	  
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt].Length; ++i)
		{
			long MemFormation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i];
			if (MemFormation != 0)
			{
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(MemFormation) == true)
				{
					SoldierNumber++;
					CSoldierDataBase MemSoldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemFormation];
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MemSoldierData.MemMercenaryBase.MemEName, "Charactor", MemSoldierData.MemMercenaryBase.MemVariation) == 1f)
					{
						SoldierLoadFinish++;
					}
				}
				else
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][i] = 0;				// 로드가 되지 않은 상태 오류가 났을 때 캐릭터를 지워버린다 오류가 발생한 이유는 진형표에 있는 캐릭이 없을때 실행되기 때문이다
				}
			}
		}
		// Once everything is loaded, the models are built, the list is re-sorted and refreshed
		// without losing its scroll position, and SlotEffect(false) recomputes the full-line
		// bonuses for the new formation.
		if (SoldierNumber == SoldierLoadFinish)
		{
			CreateChar();
			INGUIWinMgr.GetInst.CloseSmallLoding();
			MemScrollData.Sort(MemSort);
			MemScroll.ReSelectDataSavePos(MemScrollData.Count);
			SlotEffect(false);
			return true;
		}
		return false;
	}

	// 스크롤 리스트 셋팅
	public void ScrollSoldierListSetting()
	{
		// The list is rebuilt from every owned soldier. Unlike FormationCharLoad, ReSelectData is
		// used here instead of the position-keeping refresh.
		MemScrollData.Clear();
		foreach (CSoldierDataBase tem in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
		{
			MemScrollData.Add(tem);
		}
		MemScrollData.Sort(MemSort);
		MemScroll.ReSelectData(MemScrollData.Count);
	}

	// 애니매이션
	public void TapSelectAni()
	{
		for (int i = 0; i < MemTapBtn.Length; ++i)
		{
			// The selected tab mark is white and the others are grey.
			if (this.TapNumber == i)
			{
				MemTapMark[i].color = UnityEngine.Color.white;
			}
			else
			{
				MemTapMark[i].color = UnityEngine.Color.gray;
			}
		}
	}

	// 슬롯 아웃
	private void SlotOutDelegate(GameObject obj_, object data_)
	{
		// 네비 버튼 강제종료
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

		// Empties the slot picked by the first slot tap. MemFirstSlotIndex is only valid while a
		// slot is selected.
		CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][MemFirstSlotIndex] = 0;
		FModManager.GetInstance.PlaySoundUI(6016);
		this.MemCharLoading = false;
		this.SlotEffect(false);

		// 네비 버튼 강제종료
		SiegeReady_TutorialEnd();
	}

	private void ButtonDelegate(GameObject obj_, object data_)
	{
		// 네비 버튼 강제종료
		CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

		// The enlarged model of a selected slot goes back to normal scale, since every button ends
		// the selection at the bottom of this method.
		if (MemSlotTouchSavePK != 0)
		{
			MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}

		switch ((string)data_)
		{
			case "XBtn":
				FModManager.GetInstance.PlaySoundUI(6022);
				INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationAttack");
				break;
			case "SaveFormation":
				FModManager.GetInstance.PlaySoundUI(6022);
				// 세이브
				CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
				int MemUnitCount = 0;

				for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; ++i)
				{
					if (CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] != 0)
					{
						MemUnitCount++;
					}
				}

				// The checks run in order, and only the first failure shows a popup: match time
				// state, remaining siege key, no soldiers placed, then no units assigned.
				if (CSingleton<CMatchData>.GetInst.MatchInitTimeState())
        {
          INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationAttack");
          CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
            CSingleton<CStringManager>.GetInst.GetString(982),
            CSingleton<CStringManager>.GetInst.GetString(2190),
            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
        }
        else if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue <= 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(939),
						CSingleton<CStringManager>.GetInst.GetString(1779),
						CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.TownAtt) == 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
					CSingleton<CStringManager>.GetInst.GetString(939),
					CSingleton<CStringManager>.GetInst.GetString(950),
					CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else if (MemUnitCount == 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(939),
						CSingleton<CStringManager>.GetInst.GetString(952),
						CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else
				{
					// 중복 전송 방지
					if (!MemStartBattle)
					{
						MemStartBattle = true;
						CSingleton<ServerManager>.GetInst.MatchStart();
					}
				}
				break;
			case "BackTouch":
				break;
			case "PlusFormation":
				FModManager.GetInstance.PlaySoundUI(6022);
				INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (eFormationTab)TapNumber);
				break;
			case "AutoFormation":
				// If the tutorial text is still streaming, the first tap only completes it.
				// Otherwise the overlay closes, auto-formation fills soldiers from MemScrollData
				// and sets attack units, and both reload flags are cleared so Update rebuilds the
				// models.
				if (MemTextStream == true)
				{
					MemTextStream = false;
					MemTutorialTxt.text = MemAniTxt;
				}
				else
				{
					MemTutorialSet.SetActive(false);
					FModManager.GetInstance.PlaySoundUI(6022);
					INGUIWinMgr.GetInst.OpenSmallLoading();
					CSingleton<CSoldierDataManager>.GetInst.SetFormation(eFormationSlot.TownAtt,
						CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
					CSingleton<CAutoFomationMgr>.GetInst.AttackUnitFormationSetting();
					MemCharLoading = false;
					MemUnitLoading = false;
				}
				break;

			case "TutorialEnd":
				// Same two-step behaviour as AutoFormation: complete the text first, then hide the
				// overlay.
				if (MemTextStream == true)
				{
					MemTextStream = false;
					MemTutorialTxt.text = MemAniTxt;
				}
				else
				{
					MemTutorialSet.SetActive(false);
				}
				break;
		}
		// Runs after every button, so any selection and highlights are always cleared.
		SlotEffect(false);

		// 네비 버튼 강제종료
		SiegeReady_TutorialEnd();
	}

  //
  //튜토리얼
  //

  // 공성전 - 진영설정 튜토리얼 중 유닛 탭 , 네비 버튼 SetButtonDeleget 실행 함수
  private void SiegeReady_TutorialOpenSetting()
  {
    // Registers Tutorial_UnitSlotTouch for unit slot 0 with the town tutorial window while the
    // SiegeReady tutorial is active.
    if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SiegeReady)
    {
      CSingleton<CGUITutorialMgr>.GetInst.GetTownTutorialWin().SiegeReady_UnitBtnSetting(Tutorial_UnitSlotTouch, 0);
    }
  }

  // 네비 버튼 강제 종료
  private void SiegeReady_TutorialEnd()
  {
    if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.SiegeReady)
    {
      // Only at tutorial stage 4 does a tap on this screen move the tutorial on to stage 5.
      if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber == 4)
      {
        CSingleton<CGUITutorialMgr>.GetInst.SiegeReadyProcess(5); // 유닛 버튼 강제종료
      }
    }
  }

  //(타운) 유닛 탭의 네비 버튼 클릭 시 UnitSlotTouch 함수를 이용하기 위한 함수 + 네비 버튼 강제종료
  public void Tutorial_UnitSlotTouch(GameObject obj_, object data_)
  {
    // Tutorial path into the unit popup. It works like UnitSlotTouch but moves the tutorial to
    // stage 3.
    Debug.Log((int)data_ + "선택했다!");
    SlotEffect(false);
    INGUIWinMgr.GetInst.OpenWindow("CGUITownAttUnitSelectPopup", (int)data_);
    CSingleton<CGUITutorialMgr>.GetInst.SiegeReadyProcess(3);// 유닛 버튼 강제종료
  }

  public override void LanguageSetting()
  {
    // Button, auto-formation and title texts are set with matching font sizes, then the tab texts
    // and side menu are refreshed.
    MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(237);
    MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(237);
    MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
    MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);
    MemTutoAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
    MemTutoAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);

    // 진영설정 이름을 변경시킨다
    MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(192);
    MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(192);

    TapUpdate();
    MemSide.LanguageSetting();
    base.LanguageSetting();
  }

  //
  // 글자 스트림
  //

  // 글자 출력
  public string TextPrint()
  {
    if (MemTextStream == true)
    {
      // Adds frame time and, once the interval is reached, appends the next character.
      // Time.deltaTime is used here, while the list press uses RealTime.
      MemPrintTime += Time.deltaTime;
      if (MemPrintTime >= MemChatInterval && MemAniTxt.Length != 0)
      {
        MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);

        // 특정 조건의 문자일 때 ']'까지 한번에 출력
        if (MemAniTxt[MemStreamIndex] == '[')
        {
          // A '[' makes everything through the matching ']' append in one step. Example: for
          // "a[b]c", at index 1 the text "[b]" is appended and the index then moves to 4.
          while (MemAniTxt[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemAniTxt.Length)
          {
            MemStreamIndex += 1;
            MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);
          }
        }
        MemStreamIndex += 1;
        // The stream ends after the last character. After that, the full text is returned.
        if (MemStreamIndex >= MemAniTxt.Length)
        {
          MemTextStream = false;
        }
      }
    }
    // 빠르게 넘기기를 했을 때 최종 텍스트를 출력한다
    else if (MemTextStream == false)
    {
      // When the stream is off or was skipped, the complete text is returned.
      return MemAniTxt;
    }

    return MemStrBuilder.ToString();
  }

  // 글자 초기화
  public void TextAniInit(string Text_)
  {
    // Clears the revealed prefix, rewinds to index 0 and starts streaming the new text.
    MemStrBuilder.Remove(0, MemStrBuilder.Length);
    MemStreamIndex = 0;
    MemAniTxt = Text_;
    MemTextStream = true;
  }

}
