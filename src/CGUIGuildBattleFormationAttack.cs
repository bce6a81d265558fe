/*
 * Runs the guild-battle attack formation window. The player places soldiers from a scrolling list
 * into formation slots, and their IDs are written straight into the GuildBattleAtt row of the
 * soldier data manager. Taps on list rows and on slots set two selection keys. ChackState turns
 * those keys and the filled-slot count into a state, FormationSlot or ScrollDelegate act on that
 * state, and SlotEffect(false) then clears the selection and redraws highlights and line bonuses.
 * Any edit sets MemCharLoading to false, so the next Update reloads assets and rebuilds the 3D
 * slot models. Pressing start sends a request, and after BattleChackOK is called, CharMove walks
 * the models forward and switches scene.
 */
using UnityEngine;
using static UnityEngine.Object;
using System.Collections.Generic;

public class CGUIGuildBattleFormationAttack : CGUIFormationBase
{
	#region MemberVariable
	
	/// <summary>
	/// Index of the chosen formation tab. It is cast to Common.eFormationTab, and it is also used
	/// directly to index MemSoldierFormationLevel and to look up the tab's bonus row, so the tab
	/// order must match those tables.
	/// </summary>
	private int TapNumber;
	
	/// <summary>
	/// Seconds the current list row has been held. Update adds to it while MemIsScrollPress is set
	/// and opens the soldier info popup once it reaches 1.0; ScrollDelegate resets it on every
	/// release.
	/// </summary>
	private float MemScrollPressTime;
	/// <summary>
	/// MemIsScrollPress is set when a list row is pressed and cleared on release, on the popup or
	/// on a drag. MemIsScrollDrag marks a press that became a popup or a drag, so the release that
	/// follows is not taken as a tap.
	/// </summary>
	private bool MemIsScrollPress;
	private bool MemIsScrollDrag;

	long MemScrollTouchSavePK;			//스크롤에서 터치로 선택된 캐릭터의 PK값
	
	long MemSlotTouchSavePK;			//슬롯에서 선택된 캐릭터의 PK값
	
	/// <summary>
	/// Slot index of the soldier picked on a slot. It is only meaningful while MemSlotTouchSavePK
	/// is nonzero, and it is used to enlarge, shrink, swap or remove that slot's model.
	/// </summary>
	int MemFirstSlotIndex;				//터치로 선택된 슬롯의 번호

	/// <summary>
	/// Every owned soldier, sorted by MemSort. The scroll's item callback reads rows from this list
	/// by index, so the list must be refilled before the scroll is given a new count.
	/// </summary>
	private List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
	private Common.ArenaAttSoldier_Sort MemSort = new Common.ArenaAttSoldier_Sort();
	
	/// <summary>
	/// False means the slot models are stale. Update keeps calling FormationCharLoad every frame
	/// until it reports all assets ready, and every formation edit sets this back to false to force
	/// a rebuild.
	/// </summary>
	private bool MemCharLoading;
	
	/// <summary>
	/// One lobby model per formation slot, indexed like the slot arrays. An entry is null where the
	/// slot is empty or where the asset was not ready when the models were built.
	/// </summary>
	private GameObject[] MemCharObj = new GameObject[9];
	
	/// <summary>
	/// ID of the list row last pressed; it is handed to the info popup after a long press.
	/// </summary>
	private long MemSelectCharInfoPK;	//캐릭터 담겨진 PK
	
	private bool BattleStart;  //버튼눌러서 출발

	private int BattleAniStartProgress;  //출발 애니 0-시작1-끝2-다음씬

	/// <summary>
	/// Seconds spent in the walking step of the start animation. CharMove turns it into a share of
	/// the distance to MemDestPoint, and resets it every frame while no battle is starting.
	/// </summary>
	private float MemXPosPlus;  //움직일때 증가량

	/// <summary>
	/// Six line counters. Entries 0 to 2 count filled slots sharing the same i / 3, and entries 3
	/// to 5 count filled slots sharing the same i % 3. A value of 3 means that group of three is
	/// full and its bonus is shown.
	/// </summary>
	private int[] MemHiddenBonusChack = new int[6];

	/// <summary>
	/// Set when the start request is sent, so repeated presses of the start button send it only
	/// once. It is cleared on open, on show and when the scene change begins.
	/// </summary>
	private bool StartButtonChack;
	
	/// <summary>
	/// Points the models walk toward during the start animation, one per slot.
	/// </summary>
	private GameObject[] MemDestPoint = new GameObject[9];

	private GameObject MemAutoFormationBtn;

	private UILabel MemAutoFormationTxt;

	/// <summary>
	/// Full-screen blocker shown while the start animation runs, so no further taps reach the
	/// window.
	/// </summary>
	private GameObject MemBlock;
	
	#endregion
	#region PrivateMethod
	#endregion
	#region PublicMethod
	
	public bool GetBattleStartState 
	{ 
		get { return BattleStart; }
	}
	
	/// <summary>
	/// Requests the asset of every soldier in the attack formation and returns true only when each
	/// Load call reports 1.0f. Slots pointing at an ID missing from MemSoldierData are set to 0
	/// along the way, so they drop out of both counts. An empty formation gives 0 == 0 and returns
	/// true at once. Example: three soldiers with two assets loaded give Count 3, LoadCount 2, and
	/// the method returns false.
	/// </summary>
	public override bool BeforeLoading()
	{
		int Count = 0;
		int LoadCount = 0;
		
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
		{
			long ServerId = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i];
			if (0 != ServerId)
			{
				if (true == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(ServerId))
				{
					Count += 1;
					
					CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[ServerId];
					
					if (1.0f == CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load( Data.MemMercenaryBase.MemEName, "Charactor", Data.MemMercenaryBase.MemVariation, true) )
					{
						LoadCount += 1;
					}
				}
				else
				{
					// Clearing the stale ID writes to the shared formation row, so the removed
					// soldier is also gone from the formation that is saved later.
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i] = 0L;
				}
			}
		}
		
		if (Count == LoadCount)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Finds child objects and wires every input. The X, save, upgrade and auto buttons all go to
	/// ButtonDelegate with a string key that its switch matches; tabs go to TapDelegate with their
	/// index, and slots go to FormationSlot with their index. MemBlock, found here, is used without
	/// a null check by Open.
	/// </summary>
	public override void Init()
	{
		base.Init();

		//화면 막는용도
		MemBlock = MemWin.transform.FindChild("Block").gameObject;

		//공격팀 포지션
		for (int i = 0; i < MemSlotSet.Length; ++i)
		{
			// MemDestPoint holds nine entries, so MemSlotSet must not have more slots than that,
			// and each slot needs a matching "DestPoint/CharN" child.
			MemDestPoint[i] = MemWin.transform.FindChild("DestPoint/Char" + i).gameObject;
		}
		
		UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemXBtn).parameter = "XBtn";	
		
		UIEventListener.Get(MemWin).onClick = ButtonDelegate;
		// A tap on the window background reaches ButtonDelegate as "BackTouch". That case does
		// nothing itself, but the method still ends with SlotEffect(false), so tapping empty space
		// cancels any pick.
		UIEventListener.Get(MemWin).parameter = "BackTouch"; 
		
		for(int i = 0; i < MemTapBtn.Length; ++i)
		{
			UIEventListener.Get(MemTapBtn[i]).onClick = TapDelegate;
			UIEventListener.Get(MemTapBtn[i]).parameter = i;
		}
		
		for (int i = 0; i < MemSlotSet.Length; i++)
		{
			MemSlotEffect[i].SetActive(false);

			UIEventListener.Get(MemSlotSet[i]).onClick = FormationSlot;
			UIEventListener.Get(MemSlotSet[i]).parameter = i;
		}

		// The row callback binds item Index to MemScrollData[Index] and passes ScrollDelegate, so
		// presses and releases on any row come back to this window.
		MemScroll.Init(MemScrollData.Count, ( UIListItem item, int Index ) =>
		               {
			CGUIBattleReadyBar Container = item.Target.GetComponent<CGUIBattleReadyBar>();
			Container.ArenaSetData(MemScrollData[Index], ScrollDelegate, Common.eFormationSlot.GuildBattleAtt);
		}
		);
		
		MemScrollTouchSavePK = 0;
		
		MemSlotTouchSavePK = 0;
		
		UIEventListener.Get(MemDownBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemDownBtn).parameter = "SaveFormation";

		// 편성 버튼
		UIEventListener.Get(MemFormationUpgradeBtn).onClick = ButtonDelegate;
		UIEventListener.Get(MemFormationUpgradeBtn).parameter = "PlusFormation";

		// 삭제 버튼
		UIEventListener.Get(MemSlotOutBt).onClick = SlotOutDelegate;

		// The auto formation button is looked up by its path under the window rather than taken
		// from the base class fields.
		MemAutoFormationBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
		UIEventListener.Get(MemAutoFormationBtn).parameter = "AutoFormation";
		UIEventListener.Get(MemAutoFormationBtn).onClick = ButtonDelegate;
		
		MemAutoFormationTxt = MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();

	}
	
	/// <summary>
	/// Destroys the slot models immediately and drops references to the arrays and widgets before
	/// the base teardown runs.
	/// </summary>
	public override void Destroy()
	{
		MemScrollData = null;
		MemSort = null;

		for (int i = 0; i < MemCharObj.Length; ++i)
		{
			if(MemCharObj != null)
			{
				DestroyImmediate(MemCharObj[i]);
				MemCharObj[i] = null;
			}
		}
		MemCharObj = null;
		MemHiddenBonusChack = null;

		if(MemDestPoint != null)
		{
			for (int i = 0; i < MemDestPoint.Length; ++i)
				MemDestPoint[i] = null;
		}
		MemDestPoint = null;
		
		MemAutoFormationBtn = null;
		
		MemAutoFormationTxt = null;

		base.Destroy();
	}

	/// <summary>
	/// Resets the window each time it opens. All slot panels are dimmed, the saved tab is restored,
	/// labels and the list are refreshed, and both picks are cleared. MemCharLoading is set to
	/// false so the next Update loads assets and builds the models. BattleStart and the animation
	/// progress are reset so an old start animation cannot continue.
	/// </summary>
	public override void Open()
	{
		MemBlock.SetActive(false);

		for(int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
			MemSlotPanel[i].alpha = 102 / 255f;
		
		TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.GuildBattleAtt);
		
		TapSelectAni();
		
		TapBonusText();

		ScrollSoldierListSetting();
		
		SlotEffect(false);
		
		MemScrollTouchSavePK = 0;
		
		MemSlotTouchSavePK = 0;

		MemCharLoading = false;
		
		BattleStart = false;

		BattleAniStartProgress = 0;

		StartButtonChack = false;
		
		base.Open();
	}
	
	public override void Open(object value_)
	{
		Open();
	}
	
	/// <summary>
	/// Classifies the current pick. If only a slot is picked, it returns SlotChange. If a list
	/// soldier is picked, it returns ChangeType when a placed soldier has the same name in the
	/// active language; otherwise it returns MaxSelect when five or more slots are filled, or
	/// Select below five. With nothing picked, it returns None. Example: four filled slots and a
	/// list soldier whose name matches slot 2 give ChangeType, so only slot 2 accepts it even
	/// though free slots exist.
	/// </summary>
	public Common.eFormationState ChackState()
	{
		if( 5 <= CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.GuildBattleAtt) )
		{
			if (0 != MemSlotTouchSavePK && 0 == MemScrollTouchSavePK)
			{
				return Common.eFormationState.SlotChange;
			}			
			else if (0 != MemScrollTouchSavePK)
			{
				// The duplicate check compares display names in the current language, so two
				// soldiers with the same name count as the same type whatever their IDs.
				string ScrollName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];  //타입이 중복되지 않는다면 선별 OK해줄거임.
				
				string SlotName = string.Empty;
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
				{
					if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
					{
						SlotName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						
						if (true == string.Equals(ScrollName, SlotName))
						{
							return Common.eFormationState.ChangeType;
						}
					}
				}
				
				return Common.eFormationState.MaxSelect;
			}
		}
		else if (5 > CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.GuildBattleAtt))
		{
			if (0 != MemSlotTouchSavePK && 0 == MemScrollTouchSavePK)
			{
				return Common.eFormationState.SlotChange;
			}
			else if ( 0 != MemScrollTouchSavePK)
			{
				string ScrollName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

				string SlotName = string.Empty;
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
				{
					if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
					{
						SlotName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

						if(true == string.Equals(ScrollName, SlotName))
						{
							return Common.eFormationState.ChangeType;
						}
					}
				}
				return Common.eFormationState.Select;
			}
		}

		return Common.eFormationState.None;
		
	}
	
	/// <summary>
	/// With true, shows the highlights for the state ChackState returns. With false, clears both
	/// picks, hides the remove button, recounts the line bonuses and repositions the list grid.
	/// Almost every action ends with SlotEffect(false), and that call is what resets
	/// MemSlotTouchSavePK and MemScrollTouchSavePK.
	/// </summary>
	public void SlotEffect(bool State_)
	{
		//..슬롯에 캐릭터를 터치한 경우
		if (true == State_)
		{
			switch (ChackState())
			{
			case Common.eFormationState.None:
				break;
				
			case Common.eFormationState.Select:
				for ( int i=0; i < MemSlotEffect.Length; i++) 
				{ 
					MemSlotEffect[i].SetActive(true);	
					
					// While a slot soldier is picked, the remove button is moved onto that slot's
					// position at z -300.
					if (0 != MemSlotTouchSavePK)
					{
						MemSlotOutBt.SetActive(true);
						MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x, MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300);
					}
				}				
				break;
				
			case Common.eFormationState.SlotChange:
				for ( int i=0; i < MemSlotEffect.Length; i++) 
				{ 
					MemSlotEffect[i].SetActive(true);
					
					if (0 != MemSlotTouchSavePK)
					{
						MemSlotOutBt.SetActive(true);
						MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x, MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300);
					}
				}
				break;
				
			// With five or more placed, only occupied slots light up, because a new soldier may
			// only replace one. The loop runs over MemSlotEffect but reads the formation at the
			// same index, so both must have the same length.
			case Common.eFormationState.MaxSelect:
				for ( int i=0; i < MemSlotEffect.Length; i++) 
				{
					if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
					{
						MemSlotEffect[i].SetActive(true);
					}
				}
				break;
				
			// Every highlight is switched off first, and only the slot holding the same-named
			// soldier is lit again.
			case Common.eFormationState.ChangeType:
				string ScrollName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				
				string SlotName = string.Empty;
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
				{
					MemSlotEffect[i].SetActive(false);
					if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
					{
						SlotName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						
						if (true == string.Equals(ScrollName, SlotName))
						{
							MemSlotEffect[i].SetActive(true);
						}
					}
				}
				break;
			}
		}
		//..슬롯에 캐릭터가 선택되지 않은 상태 이펙트 리셋
		else if (false == State_)
		{
			MemSlotOutBt.SetActive(false);

			MemFormationPosName[0].gameObject.SetActive(false);
			MemFormationPosName[1].gameObject.SetActive(false);
			
			// Counters, bonus texts and bingo effects are cleared before recounting, so the bonus
			// of a line broken by the last edit disappears.
			for ( int i=0; i < MemHiddenBonusChack.Length; i++ )
			{
				MemHiddenBonusChack[i] = 0;
				
				MemHiddenBonusText[i].gameObject.SetActive(false);
			}
			
			for ( int i = 0; i < MemBingoEffect.Length ; i++ ) MemBingoEffect[i].SetActive(false);
			
			// For each filled slot i, counter i / 3 and counter 3 + i % 3 go up. Example: filling
			// slots 3, 4 and 5 brings counter 1 to 3, so text 1 is shown and MemBingoEffect[0] is
			// placed on slot 4, the middle of that group (j * 3 + 1). A full i % 3 group shows
			// text j + 3 and places MemBingoEffect[1] on slot j + 3.
			for ( int i=0; i < MemSlotEffect.Length; i++ ) 
			{
				MemSlotEffect[i].SetActive(false);
				if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
				{
					// The full-group checks run for every j on each filled slot. Only one bingo
					// object exists per direction, so when two groups are full, the one with the
					// higher j ends up holding it.
					for (int j = 0; j < 3; j++)
					{
						if (i / 3 == j)
						{			
							MemHiddenBonusChack[j] += 1;
							
						}			
						
						if (MemHiddenBonusChack[j] == 3)
						{
							// Refreshes the bonus texts for the current tab before one of them is
							// shown.
							SetHiddenBonusInfo();
							MemHiddenBonusText[j].gameObject.SetActive(true);
							
							MemBingoEffect[0].transform.localPosition = new Vector3(MemSlotSet[(j * 3) + 1].transform.localPosition.x, MemSlotSet[(j * 3) + 1].transform.localPosition.y, 1300);
							MemBingoEffect[0].SetActive(true);
							
							MemFormationPosName[0].gameObject.SetActive(true);

							
						}
						
						if (i % 3 == j)
						{
							MemHiddenBonusChack[j + 3] += 1;
							
						}
						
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
			
			MemSlotTouchSavePK = 0;			//슬롯을 터치해서 고른 정보들 리셋
			MemScrollTouchSavePK = 0;		//스크롤을 터치해서 고른 정보들 리셋
			
			MemFormationGrid.enabled = true;
			MemFormationGrid.repositionNow = true;
			MemFormationGrid.Reposition();
		}
	}

	/// <summary>
	/// Runs every frame. It retries model loading until it succeeds, times long presses on the
	/// list, and then advances the start animation through CharMove.
	/// </summary>
	public  override void Update()
	{
		//캐릭터 생성
		if (false == MemCharLoading)
		{
			MemCharLoading = FormationCharLoad();
		}
		
		//스크롤 눌렀을때 시간이 얼마나 지나면 캐릭 팝업
		if (MemIsScrollPress)
		{
			MemScrollPressTime += RealTime.deltaTime; 
			
			// Holding for one second opens the info popup for the pressed soldier. MemIsScrollDrag
			// is set so the coming release is not also taken as a tap. Any picked slot model is
			// shrunk back before SlotEffect(false) clears the picks.
			if( MemScrollPressTime >= 1.0f)
			{
				Debug.Log("캐릭터 팝업 ! 띄울 자리!");
				INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemSelectCharInfoPK);  //스크롤의 캐릭터 정보 PK를 넣어주기
				MemIsScrollPress = false;
				MemScrollPressTime = 0;
				MemIsScrollDrag = true;
				
				if (0 != MemSlotTouchSavePK)
				{
					MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
				}
				SlotEffect(false);
			}
			
			// Scrolling the list cancels the press the same way, but no popup opens.
			if(MemScroll.isDragging)
			{
				MemIsScrollPress = false;
				MemScrollPressTime = 0;
				MemIsScrollDrag = true;
			}
		}

		CharMove();
	}

	/// <summary>
	/// Runs the start animation as a three-step state machine on BattleAniStartProgress. Step 0
	/// starts the Move clip on every model, step 1 moves the models each frame, and step 2 changes
	/// scene and closes the guild battle windows. While this runs, the blocker stays visible and
	/// the exit manager's close flag is set each frame; step 2 clears the flag.
	/// </summary>
	public void CharMove()
	{
		if (true == BattleStart)
		{
			//화면 막기
			MemBlock.SetActive(true);

			//전투시작하면 게임도중 종료 되지 않로독 막아줌
			CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

			switch (BattleAniStartProgress)
			{
			case 0:
				for (int i = 0; i < MemCharObj.Length; i++)
				{
					if(null != MemCharObj[i])  //캐릭터 전진
					{
						MemCharObj[i].GetComponent<LobbyChr>().MemAnimator.Play("Move");
						
					}
				}
				BattleAniStartProgress += 1;
				break;
				
			case 1:
				
				MemXPosPlus += RealTime.deltaTime;    //캐릭터, 스테이지 증가량
				
				for (int i = 0; i < MemCharObj.Length; i++)
				{
					if (null != MemCharObj[i])  //null이라서 파티가 아닐땐 이동 X
					{
						// (dest - start) / (2 / t) equals (dest - start) * t / 2, so each model
						// covers half the x distance per second, and y and z are kept. Example:
						// slot x 0 and target x 10 give 2.5 after 0.5 s. The step ends once t
						// reaches 1.25, near 6.25, so the models cover about five eighths of the
						// way before the scene change.
						float xMove = MemSlotCharPos[i].transform.position.x  +  ( MemDestPoint[i].transform.position.x - MemSlotCharPos[i].transform.position.x ) / ( 2 /(MemXPosPlus));
						
						MemCharObj[i].transform.position = new Vector3(xMove, MemCharObj[i].transform.position.y, MemCharObj[i].transform.position.z);
					}
					
				}
				if (1.25f <= MemXPosPlus)
				{
					BattleAniStartProgress += 1;
				}
				
				break;
				
			case 2:
				// Step 2 also clears BattleStart, so on the next frame the else branch hides the
				// blocker and resets MemXPosPlus.
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_GuildBattle>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut);
				CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
				
				StartButtonChack = false;
				BattleStart = false;
				
				INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleFormationAttack");
				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildBattleEnterUI");
				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildBattleReadyUI");
				break;
			}
		}
		else
		{
			if (null != MemBlock)
			{
				MemBlock.SetActive(false);
			}
			MemXPosPlus = 0;
		}
	}
	
	/// <summary>
	/// The slot models are scene objects outside the UI window, so hiding the window must switch
	/// them off directly, along with the open upgrade popup. On show (State_ false), it repeats the
	/// same resets as Open, so the formation, the list and the models are read again.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		for (int i = 0; i < MemCharObj.Length; ++i)
		{
			if(null != MemCharObj[i])
			{
				MemCharObj[i].SetActive(!State_);
			}
		}

		if(INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
			INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);


		if (false == State_)
		{
			for(int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
				MemSlotPanel[i].alpha = 102 / 255f;
			
			TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.GuildBattleAtt);
			
			TapSelectAni();
			
			TapBonusText();
			
			ScrollSoldierListSetting();
			
			SlotEffect(false);
			
			MemScrollTouchSavePK = 0;
			
			MemSlotTouchSavePK = 0;
			
			MemCharLoading = false;
			
			BattleStart = false;
			
			BattleAniStartProgress = 0;

			StartButtonChack = false;
		}
		
		base.HideWindow(State_);
	}
	
	/// <summary>
	/// Destroys the models and saves the formation before the base close; Update rebuilds the
	/// models after the window is reopened.
	/// </summary>
	public override void Close()
	{
		for (int i = 0; i < MemCharObj.Length; ++i)
		{
			if(MemCharObj != null)
			{
				DestroyImmediate(MemCharObj[i]);
				MemCharObj[i] = null;
			}
		}
		CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();

		base.Close();
	}

	/// <summary>
	/// Handles a tap on slot data_, which is the slot index. With a list soldier picked: Select
	/// writes the ID into the tapped slot whether it is empty or not, MaxSelect writes only into an
	/// occupied slot, ChangeType writes only into the slot whose soldier has the same name, and any
	/// other tap just clears the picks. Without a list soldier, the first tap on a filled slot
	/// picks it, and a second tap on another slot swaps the two.
	/// </summary>
	public void FormationSlot(GameObject obj_, object data_)
	{
		//스크롤에 캐릭이 선택되면 하이라이트 걸어째
		if (0 != MemScrollTouchSavePK)
		{
			switch (ChackState())
			{
			case Common.eFormationState.Select:
				CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_] = MemScrollTouchSavePK;

				FModManager.GetInstance.PlaySoundUI(6015);
				MemCharLoading = false;
				SlotEffect(false);
				break;
				
			case Common.eFormationState.MaxSelect:
				if( 0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_])
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_] = MemScrollTouchSavePK;

					FModManager.GetInstance.PlaySoundUI(6015);
					MemCharLoading = false;
					SlotEffect(false);
				}
				else
					SlotEffect(false);
				break;
				
			case Common.eFormationState.ChangeType:
				if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_])
				{
					string ScrollName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
					string SlotName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

					if (true == string.Equals(ScrollName, SlotName))
					{
						FModManager.GetInstance.PlaySoundUI(6015);
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_] = MemScrollTouchSavePK;
						
						MemCharLoading = false;
						SlotEffect(false);
					}
					else
						SlotEffect(false);
				}
				else
				{
					SlotEffect(false);
				}
				break;
			}
		}
		//스크롤에 캐릭이 선택 되지 않았으면 슬롯 클릭 효과
		else if (0 == MemScrollTouchSavePK)
		{
			//스크롤 터치 정보가 없고 슬롯 터치 정보도 없을 때 누른게 짱개가 있으면 이펙트 와장창
			if (0 == MemSlotTouchSavePK)
			{			
				// A tap on an empty slot with nothing picked does nothing.
				if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_])
				{
					FModManager.GetInstance.PlaySoundUI(6022);
					MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_];
					
					MemFirstSlotIndex = (int)data_;
					// A picked model is drawn at 0.3 instead of the usual 0.25, both multiplied by
					// MemCharRate; every path that drops the pick sets it back to 0.25.
					MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
					
					SlotEffect(true);
				}
				else
				{
					return;
				}
				
			}
			//슬롯 터치 정보만 있음
			else if (0 != MemSlotTouchSavePK)
			{
				switch(ChackState())
				{
				case Common.eFormationState.SlotChange:
					// Example: slot 1 holding A is picked and slot 4 holding B is tapped, so slot
					// 1 gets B and slot 4 gets A. If slot 4 is empty, slot 1 becomes 0, which
					// moves the soldier. Tapping the picked slot again shrinks the model and
					// cancels the pick.
					if (MemFirstSlotIndex != (int)data_)
					{
						FModManager.GetInstance.PlaySoundUI(6015);
						
						long ChangeSlotIndex = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_];
						
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][MemFirstSlotIndex] = ChangeSlotIndex;
						
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][(int)data_] = MemSlotTouchSavePK;

						MemCharLoading = false;
						SlotEffect(false);

					}
					else
					{
						MemCharObj[(int)data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						
						SlotEffect(false);
					}
					
					break;
					
					
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// Called with state true when a list row is pressed and false when it is released. A press
	/// records the soldier and starts the hold timer; a release under one second without a drag
	/// counts as a tap. Tapping a soldier already in the formation removes it from its slot at
	/// once. Tapping one not yet placed picks it and lights the slots; if a slot pick was already
	/// active, both picks are cleared instead. A tap while a list soldier is already picked only
	/// clears the picks.
	/// </summary>
	public void ScrollDelegate(GameObject obj, bool state)
	{
		if (state)
		{
			MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;    //KEY값을 찾아 사용 누른 캐릭터의 서버 번호를 받아옴.
			
			MemIsScrollPress = true;
		}
		else
		{
			if (true == MemIsScrollPress && false == MemIsScrollDrag )
			{	
				MemIsScrollPress = false;
				if (MemScrollPressTime < 1.0f)
				{
					if (0 == MemScrollTouchSavePK)
					{
						MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
						
						// A soldier that is already placed is taken out of its slot, and the
						// method returns before the new pick can light any slot.
						for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
						{
							if (MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
							{
								FModManager.GetInstance.PlaySoundUI(6016);
								CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i] = 0L;
								
								MemCharLoading = false;
								SlotEffect(false);
								
								MemScrollPressTime = 0;
								MemIsScrollDrag = false;
								
								return;
								
							}
						}
						
						if (0 != MemScrollTouchSavePK)
						{
							if (0 == MemSlotTouchSavePK)
							{
								FModManager.GetInstance.PlaySoundUI(6022);
								SlotEffect(true);
							}
							else if(0 != MemSlotTouchSavePK)
							{
								SlotEffect(false);
							}
						}
					}
					else if(0 != MemScrollTouchSavePK)
					{
						SlotEffect(false);
					}
				}
			}
			
			// Every release resets the hold timer and the drag flag, so the next press starts
			// fresh.
			MemScrollPressTime = 0;
			MemIsScrollDrag = false;
		}
	}

	/// <summary>
	/// Rebuilds the models from the formation. Any existing model in a filled slot is destroyed
	/// first, so every refresh recreates all of them. A slot whose ID is missing from
	/// MemSoldierData is set to 0. A model is created only when its asset Load reports 1.0f; it is
	/// then placed at MemSlotCharPos, scaled 0.25 times MemCharRate, and its slot panel is
	/// brightened to 200/255.
	/// </summary>
	public void CreateChar()
	{
		//캐릭터 생성 시행1
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
		{
			//CSoldierDataManager 리스트 칸이 0번째가 아닐 때 없는 케릭이나 새로 채웜
			if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
			{
				if (null != MemCharObj[i] )
				{
					if (true == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]))
					{
						CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]];
						
						DestroyImmediate(MemCharObj[i]);
						MemCharObj[i] = null;
						
						MemSlotPanel[i].alpha = 102 / 255f;
					}
					else
					{
						DestroyImmediate(MemCharObj[i]);
						MemCharObj[i] = null;
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i] = 0;
						
						MemSlotPanel[i].alpha = 102 / 255f;
					}
				}
				
				if (null == MemCharObj[i])
				{
					if (true == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]))
					{
						CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]];
						
						if( 1.0f == CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load( Data.MemMercenaryBase.MemEName, "Charactor", Data.MemMercenaryBase.MemVariation, true ) )
						{
							MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(Data.MemMercenaryBase.MemCode, 0);
							
							MemCharObj[i].transform.position = MemSlotCharPos[i].transform.position;
							MemCharObj[i].transform.rotation = MemSlotCharPos[i].transform.rotation;
							MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
							
							MemSlotPanel[i].alpha = 200 / 255f;
						}
					}
				}
				
			}
			else if (0 == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
			{
				if (null != MemCharObj[i])
				{
					DestroyImmediate(MemCharObj[i]);
					MemCharObj[i] = null;
					
					MemSlotPanel[i].alpha = 102 / 255f;
				}
			}
			
		}
		
	}

	/// <summary>
	/// Does the same readiness count as BeforeLoading and is called from Update every frame while
	/// MemCharLoading is false. It opens the small loading indicator on each call and closes it
	/// only once every asset reports 1.0f. Then it builds the models, re-sorts the list, refreshes
	/// the scroll and redraws highlights. Returning false leaves MemCharLoading false, so the next
	/// frame tries again.
	/// </summary>
	public bool FormationCharLoad()
	{
		//로딩 화면 시작
		INGUIWinMgr.GetInst.OpenSmallLoading();
		
		
		//동적 로드
		int Count = 0;
		int LoadCount = 0;
		
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt].Length; i++)
		{
			if (0 != CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i])
			{
				if (true == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]))
				{
					Count += 1;
					
					CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i]];
					
					if (1.0f == CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load( Data.MemMercenaryBase.MemEName, "Charactor", Data.MemMercenaryBase.MemVariation, true) )
					{
						LoadCount += 1;
					}
				}
				else
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][i] = 0L;
				}
			}
		}
		
		if(Count == LoadCount)
		{
			//캐릭터 생성 시행 2
			CreateChar();
			
			INGUIWinMgr.GetInst.CloseSmallLoding();
			
			//캐릭터 정보 정렬
			MemScrollData.Sort(MemSort);
			
			//스크롤 리셋
			MemScroll.ReSelectDataSavePos(MemScrollData.Count);
			
			SlotEffect(false);
			
			return true;
			
		}

		return false;		
		
	}

	/// <summary>
	/// Refills the list with every soldier, placed ones included, sorts it, and passes the new
	/// count to the scroll. Placed soldiers stay in the list so that tapping them there removes
	/// them.
	/// </summary>
	public void ScrollSoldierListSetting()
	{
		MemScrollData.Clear();
		
		foreach( CSoldierDataBase Data in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
		{
			MemScrollData.Add(Data);
		}
		MemScrollData.Sort(MemSort);
		MemScroll.ReSelectData( MemScrollData.Count );
	}

	/// <summary>
	/// Marks the chosen tab white and every other tab gray.
	/// </summary>
	public void TapSelectAni()
	{
		for (int i = 0; i < MemTapBtn.Length; i++)
		{
			if (TapNumber == i)	MemTapMark[i].color = Color.white;
			else MemTapMark[i].color = Color.gray;
		}
	}

	/// <summary>
	/// The remove button is shown only while a slot is picked, so MemFirstSlotIndex points at that
	/// slot; the button clears the slot and triggers a model rebuild.
	/// </summary>
	void SlotOutDelegate(GameObject obj_, object data_)
	{
		CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt][MemFirstSlotIndex] = 0;
		FModManager.GetInstance.PlaySoundUI(6016);
		MemCharLoading = false;
		SlotEffect(false);
	}

	/// <summary>
	/// Every button first shrinks any picked slot model and always ends with SlotEffect(false), so
	/// pressing any button drops the current picks.
	/// </summary>
	void ButtonDelegate(GameObject obj_, object data_)
	{
		if (0 != MemSlotTouchSavePK)
		{
			MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}
		
		switch((string)data_)
		{
		case "XBtn":
			FModManager.GetInstance.PlaySoundUI(6022);
			INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleFormationAttack");
			break;
			
		case "SaveFormation":
			FModManager.GetInstance.PlaySoundUI(6022);
			
			//편성 확인
			CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
			
			// Counts filled slots after saving. With none filled, an OK-only popup is shown
			// instead of sending the start request.
			int chack = 0;
			for(int i = 0 ; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleAtt).Length ; ++i )
			{
				if ( 0 != CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleAtt)[i] ) chack++;
			}
			
			if ( 0 == chack ) 
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(
					Common.ePopupBtnType.Type_Ok,
					CSingleton<CStringManager>.GetInst.GetString(838),
					CSingleton<CStringManager>.GetInst.GetString(840),
					CSingleton<CStringManager>.GetInst.GetString(836),
					string.Empty,
					string.Empty,
					string.Empty,
					null,
					null);
			}
			else if(false == StartButtonChack)
			{
				// The animation does not start here; it begins only when BattleChackOK later sets
				// BattleStart.
				StartButtonChack = true;
				CSingleton<ServerManager>.GetInst.SendGuildBattleStart(CSingleton<CGuildBattleManager>.GetInst.MemMapIdx);
			}
			break;
		case "BackTouch": break;
		case "PlusFormation":
			FModManager.GetInstance.PlaySoundUI(6022);
			INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab)TapNumber);
			break;
		// The auto formation manager chooses from MemScrollData and SetFormation writes the
		// result. The loading indicator opened here is closed by FormationCharLoad once the new
		// models' assets are ready.
		case "AutoFormation":
			FModManager.GetInstance.PlaySoundUI(6022);
			INGUIWinMgr.GetInst.OpenSmallLoading();
			CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.GuildBattleAtt, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
			MemCharLoading = false;
			break;
			
		}
		
		SlotEffect(false);
	}

	/// <summary>
	/// Sets BattleStart, which CharMove in the next Update turns into the start animation.
	/// </summary>
	public void BattleChackOK()
	{
		BattleStart = true;
	}

	/// <summary>
	/// Clears picks first, and stops there if the current tab was tapped. Otherwise it stores the
	/// new tab with SetFormationTap so Open restores it, then refreshes the tab marks, the
	/// formation title and the line-bonus texts.
	/// </summary>
	private void TapDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		if(0 != MemSlotTouchSavePK)
		{
			MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}

		SlotEffect(false);
		if (TapNumber == (int)data_)
			return;

		TapNumber = (int)data_;
		CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.GuildBattleAtt, (Common.eFormationTab)TapNumber);

		TapSelectAni();
		TapBonusText();
		
		SetHiddenBonusInfo();
	}

	/// <summary>
	/// Redraws every tab-dependent label without changing the tab; LanguageSetting uses it after a
	/// language change.
	/// </summary>
	public void TapUpdate()
	{
		TapSelectAni();
		TapBonusText();
		SetHiddenBonusInfo();
	}

	/// <summary>
	/// Shows "Lv." followed by the tab's formation level and the tab's name, then a title line with
	/// the tab's bonus Basicbonus + Plusbonus * (level - 1). Example: Basicbonus 10, Plusbonus 2
	/// and level 4 give 16. For a tab value outside the three cases, the name label is left as it
	/// was.
	/// </summary>
	public void TapBonusText()
	{
		switch ((Common.eFormationTab)TapNumber)
		{
		case Common.eFormationTab.Attack:
			MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(203);
			MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
			break;
		case Common.eFormationTab.Defence:
			MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(204);
			MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
			break;
		case Common.eFormationTab.Average:
			MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(205);
			MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
			break;
		default:
			break;
		}
		CFormationBonus data = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(TapNumber);
		MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288)
			+ GetOptionName(data.Bonustype) + " "
			+ (data.Basicbonus + (data.Plusbonus * ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[TapNumber] - 1))).ToString()
			+ CSingleton<CStringManager>.GetInst.GetString(289);
		MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
	}

	/// <summary>
	/// Takes the horizontal (H) and vertical (V) line-bonus rows for the current tab and computes
	/// each as Plusbonus + (level - 1) / Changebonuslevel * Changebonusvalue. Example: Plusbonus 5,
	/// level 7, Changebonuslevel 3 and Changebonusvalue 2 give 5 + 6 / 3 * 2 = 9. The V result
	/// fills texts 0 to 2 and the first state label, and the H result fills texts 3 to 5 and the
	/// second, matching the counters SlotEffect uses.
	/// </summary>
	private void SetHiddenBonusInfo()
	{
		float PerOption = 0;
		float LineOption = 0;
		string PerText = string.Empty;
		string LineText = string.Empty;
		
		switch ((Common.eFormationTab)TapNumber)
		{
		case Common.eFormationTab.Attack:
			
			CFormationHiddenBonus HorizontalAttack = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
			CFormationHiddenBonus VerticalAttack = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];

			LineOption = HorizontalAttack.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / HorizontalAttack.Changebonuslevel * HorizontalAttack.Changebonusvalue);
			PerOption = VerticalAttack.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / VerticalAttack.Changebonuslevel * VerticalAttack.Changebonusvalue);

			LineText = GetOptionName(HorizontalAttack.Bonustype);
			PerText = GetOptionName(VerticalAttack.Bonustype);
			
			break;
		case Common.eFormationTab.Defence:

			CFormationHiddenBonus HorizontalDefence = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
			CFormationHiddenBonus VerticalDefence = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];

			LineOption = HorizontalDefence.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / HorizontalDefence.Changebonuslevel * HorizontalDefence.Changebonusvalue);
			PerOption = VerticalDefence.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / VerticalDefence.Changebonuslevel * VerticalDefence.Changebonusvalue);

			LineText = GetOptionName(HorizontalDefence.Bonustype);
			PerText = GetOptionName(VerticalDefence.Bonustype);

			break;
		case Common.eFormationTab.Average:

			CFormationHiddenBonus HorizontalAverage = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
			CFormationHiddenBonus VerticalAverage = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];			

			LineOption = HorizontalAverage.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / HorizontalAverage.Changebonuslevel * HorizontalAverage.Changebonusvalue);
			PerOption = VerticalAverage.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / VerticalAverage.Changebonuslevel * VerticalAverage.Changebonusvalue);

			LineText = GetOptionName(HorizontalAverage.Bonustype);
			PerText = GetOptionName(VerticalAverage.Bonustype);
			break;
		default:
			break;
		}
		
		MemFormationStateName[0].text = PerText;
		MemFormationStateName[1].text = LineText;
		MemformationStateValue[0].text = PerOption + " %";
		MemformationStateValue[1].text = LineOption + " %";
		
		MemHiddenBonusText[0].text = "▲\n " + PerText + " +" + PerOption + "%";                //[중]
		MemHiddenBonusText[1].text = "▲\n " + PerText + " +" + PerOption + "%";                //[좌]
		MemHiddenBonusText[2].text = "▲\n " + PerText + " +" + PerOption + "%";                //[우]
		MemHiddenBonusText[3].text = "◀  " + LineText + " +" + LineOption + "%";                //[상]
		MemHiddenBonusText[4].text = "◀  " + LineText + " +" + LineOption + "%";                //[중]
		MemHiddenBonusText[5].text = "◀  " + LineText + " +" + LineOption + "%";                //[하]
		
		MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
	}

	/// <summary>
	/// Maps a bonus type key from the bonus data to a localized stat name. Keys must match exactly,
	/// including case; an unknown key returns an empty string.
	/// </summary>
	private string GetOptionName(string type)
	{
		string value = string.Empty;
		switch(type)
		{
		case "Counterprob":	value = CSingleton<CStringManager>.GetInst.GetString(195); break;
		case "As":		value = CSingleton<CStringManager>.GetInst.GetString(196); break;
		case "Att":		value = CSingleton<CStringManager>.GetInst.GetString(197); break;
		case "Def":		value = CSingleton<CStringManager>.GetInst.GetString(198); break;
		case "Flee":	value = CSingleton<CStringManager>.GetInst.GetString(199); break;
		case "Hp":		value = CSingleton<CStringManager>.GetInst.GetString(200); break;
		case "Sc":		value = CSingleton<CStringManager>.GetInst.GetString(201); break;
		case "Cri":		value = CSingleton<CStringManager>.GetInst.GetString(202); break;
		case "AttDef":		value = CSingleton<CStringManager>.GetInst.GetString(554); break;
		case "Acc":		value = CSingleton<CStringManager>.GetInst.GetString(555); break;
		case "Resist":		value = CSingleton<CStringManager>.GetInst.GetString(556); break;
		}
		return value;
	}

	/// <summary>
	/// Reapplies button, title and tab-dependent texts with their font sizes in the current
	/// language, then lets the base class do the same for its own labels.
	/// </summary>
	public override void LanguageSetting()
	{
		MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(2278);
		MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2278);
		
		MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
		MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);

		MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2299);
		MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2299);

		TapUpdate();
		
		base.LanguageSetting();
		
	}
}
#endregion
