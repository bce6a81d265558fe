/*
 * Runs the raid-boss formation screen: a slot grid filled with soldier IDs from the soldier
 * manager's RaidDun formation, a scrollable soldier list, formation tabs, and a start button that
 * checks room limits before asking the server to start the raid. Taps on list bars and slots move
 * through a selection state held in MemScrollTouchSavePK, MemSlotTouchSavePK and
 * MemFirstSlotIndex. ChackState classifies that state, and SlotEffect either highlights valid
 * targets or clears the selection and recounts completed rows and columns. Any formation change
 * clears MemCharLoading so that Update reloads assets and rebuilds the 3D characters. After
 * BattleChackOK sets BattleStart, CharMove marches the characters off and changes scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CGUIRaidFormationAttack : CGUIFormationBase
{
	/// <summary>
	/// Lets outside code see whether the march-out sequence started by BattleChackOK is still
	/// running; CharMove sets BattleStart back to false when it hands off to the raid load scene.
	/// </summary>
	public bool GetBattleStartState => BattleStart;

    /// <summary>
    /// Index of the selected formation tab, cast to eFormationTab for display and used directly as
    /// the index into MemSoldierFormationLevel and the formation bonus table.
    /// </summary>
    int TapNumber;
    /// <summary>
    /// Every owned soldier, sorted with MemSort; the scroll item renderer in Init reads bars from
    /// this list by index, so it must be rebuilt and the scroll refreshed together.
    /// </summary>
    List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
    ArenaAttSoldier_Sort MemSort = new ArenaAttSoldier_Sort();
    /// <summary>
    /// One lobby character object per slot, at the same index as the formation array and
    /// MemSlotSet; an entry is null while its slot is empty or its asset has not loaded yet.
    /// </summary>
    GameObject[] MemCharObj = new GameObject[9];
    /// <summary>
    /// Filled-slot counters for the 3x3 grid: indices 0 to 2 count rows (slot / 3) and indices 3 to
    /// 5 count columns (slot % 3). A value of 3 means the line is complete and its hidden bonus
    /// applies.
    /// </summary>
    int[] MemHiddenBonusChack = new int[6];
    /// <summary>
    /// Seconds the current list bar has been held, measured with RealTime.deltaTime; reaching 1
    /// turns the press into a long press that opens the info popup.
    /// </summary>
    float MemScrollPressTime = 0.0f;
    bool MemIsScrollPress = false;
    /// <summary>
    /// Set after a long press fires or the list starts dragging, so that the release that follows
    /// is not also treated as a tap selection.
    /// </summary>
    bool MemIsScrollDrag = false;
    /// <summary>
    /// Server ID of the soldier picked from the list and waiting to be placed in a slot; 0 means no
    /// list selection.
    /// </summary>
    long MemScrollTouchSavePK = 0;
    /// <summary>
    /// Server ID of the soldier in the slot picked first (at MemFirstSlotIndex); 0 means no slot is
    /// selected.
    /// </summary>
    long MemSlotTouchSavePK = 0;
    int MemFirstSlotIndex = 0;
    /// <summary>
    /// Acts as a dirty flag: while it is false, Update calls FormationCharLoad every frame until
    /// all slot assets are loaded and the characters have been rebuilt.
    /// </summary>
    bool MemCharLoading = false;
    /// <summary>
    /// Soldier whose bar was last pressed; the long-press popup shows this soldier even if no tap
    /// selection is made.
    /// </summary>
    long MemSelectCharInfoPK = 0;
    bool BattleStart = false;
    /// <summary>
    /// Stage of the march animation run by CharMove: 0 starts the Move animation, 1 moves
    /// characters, 2 changes scene.
    /// </summary>
    int BattleAniStartProgress = 0;
    /// <summary>
    /// Seconds elapsed in stage 1 of the march; CharMove resets it to 0 whenever no battle start is
    /// in progress.
    /// </summary>
    float MemXPosPlus = 0.0f;
    /// <summary>
    /// Stops the start request from being sent twice while waiting for the server; it is cleared on
    /// open, on re-show, and when the scene change starts.
    /// </summary>
    bool StartButtonChack = false;
    GameObject MemAutoFormationBtn;
    UILabel MemAutoFormationTxt;
    /// <summary>
    /// Raid room ID passed to Open(object); the start checks and the server request both look up
    /// the room by this value.
    /// </summary>
    long RoomPKNum;
    UILabel MemKeyText;
    GameObject MemBlockObj;
    /// <summary>
    /// Per-slot targets that the characters march toward during the battle-start animation.
    /// </summary>
    GameObject[] MemDestPoint = new GameObject[9];
    CGUIBattlereadySide MemSide = new CGUIBattlereadySide();

    /// <summary>
    /// Reports whether every soldier placed in the raid formation has its character asset loaded,
    /// so the screen can wait before it opens. It counts placed soldiers that still exist and loads
    /// that return 1; an empty formation gives 0 == 0 and so returns true.
    /// </summary>
    public override bool BeforeLoading()
    {
        int SlotCharCount = 0;
        int LoadCompliteCount = 0;
        for(int i=0; i<CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
        {
            long SlotChar = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i];
            if (SlotChar != 0)
            {
                // A slot can hold the ID of a soldier that no longer exists in MemSoldierData;
                // such slots are cleared here instead of being counted, so they never stop loading
                // from finishing.
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SlotChar) == true)
                {
                    SlotCharCount = SlotCharCount + 1;
                    CSoldierDataBase SlotCharData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SlotChar];
                    // The Load call is made on every check; a result of 1 is counted as loaded, so
                    // this method is meant to be polled until the two counts match.
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(SlotCharData.MemMercenaryBase.MemEName, "Charactor", SlotCharData.MemMercenaryBase.MemVariation, true) == 1)
                    {
                        LoadCompliteCount = LoadCompliteCount + 1;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] = 0;
                }
            }
        }        
        if (SlotCharCount == LoadCompliteCount)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    public override void Init()
    {
        // The side menu is set up before base.Init, and the slot-dependent lookups below run after
        // it, because they use the slot arrays that base.Init prepares.
        MemSide.Init("BattleReady_LobbyMenu", MemWin);
        base.Init();
        for (int i=0; i < MemSlotSet.Length; i++)
        {
            // Each slot needs a child named DestPoint/Char followed by its index; a missing child
            // makes FindChild return null and .gameObject throw.
            MemDestPoint[i] = MemWin.transform.FindChild("DestPoint/Char" + i).gameObject;
        }

        UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemXBtn).parameter = "XBtn";
        // Tapping the window background sends "BackTouch", which only runs the common
        // SlotEffect(false) at the end of ButtonDelegate, so it cancels any pending selection.
        UIEventListener.Get(MemWin).onClick = ButtonDelegate;
        UIEventListener.Get(MemWin).parameter = "BackTouch";
        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            UIEventListener.Get(MemTapBtn[i]).onClick = TapDelegate;
            // The tab index is boxed as the listener parameter; TapDelegate unboxes it as an int.
            UIEventListener.Get(MemTapBtn[i]).parameter = i;
        }
        for(int i = 0; i < MemSlotSet.Length; i++)
        {
            MemSlotEffect[i].SetActive(false);
            UIEventListener.Get(MemSlotSet[i]).onClick = FormationSlot;
            // Each slot's listener receives its own index, which FormationSlot uses to index the
            // formation array and MemCharObj.
            UIEventListener.Get(MemSlotSet[i]).parameter = i;
        }
        // The scroll creates bars lazily: the callback binds the bar at Index to
        // MemScrollData[Index] and routes its press and release events to ScrollDelegate.
        MemScroll.Init(MemScrollData.Count, (UIListItem item, int Index) => {
            CGUIBattleReadyBar BarScript = item.Target.GetComponent<CGUIBattleReadyBar>();
            BarScript.ArenaSetData(MemScrollData[Index], ScrollDelegate, eFormationSlot.RaidDun);
        });
        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;
        UIEventListener.Get(MemDownBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemDownBtn).parameter = "SaveFormation";
        UIEventListener.Get(MemFormationUpgradeBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemFormationUpgradeBtn).parameter = "PlusFormation";
        UIEventListener.Get(MemSlotOutBt).onClick = SlotOutDelegate;
        MemAutoFormationBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
        UIEventListener.Get(MemAutoFormationBtn).parameter = "AutoFormation";
        UIEventListener.Get(MemAutoFormationBtn).onClick = ButtonDelegate;
        MemAutoFormationTxt = MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();
        MemKeyText = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button/Key_Text").GetComponent<UILabel>();
        MemBlockObj = MemWin.transform.FindChild("Block").gameObject;
    }
    /// <summary>
    /// Destroys the per-slot characters at once rather than at frame end, then drops the references
    /// before handing off to the base teardown.
    /// </summary>
    public override void Destroy()
    {
        MemScrollData = null;
        MemSort = null;
        for(int i=0; i<MemCharObj.Length; i++)
        {
            if (MemCharObj != null)
            {
                MonoBehaviour.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
            }
        }
        MemCharObj = null;
        MemHiddenBonusChack = null;
        if (MemDestPoint != null)
        {
            for(int i=0; i< MemDestPoint.Length; i++)
            {
                MemDestPoint[i] = null;
            }
        }
        MemDestPoint = null;
        MemAutoFormationBtn = null;
        MemAutoFormationTxt = null;
        MemSide = null;
        base.Destroy();
    }
    /// <summary>
    /// Resets the screen to a fresh state: every slot panel is dimmed to alpha 100/255 (CreateChar
    /// raises filled slots to 200/255), the saved tab is restored, the soldier list is rebuilt, and
    /// any selection or battle-start progress is cleared. Setting MemCharLoading to false makes the
    /// next Update load and place the characters.
    /// </summary>
    public override void Open()
    {        
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
        {
            MemSlotPanel[i].alpha = 100f / 255f;
        }        
        TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(eFormationSlot.RaidDun);
        TapSelectAni();
        TapBonusText();
        ScrollSoldierListSetting();
        // SlotEffect(false) also recounts completed lines and clears both selection IDs, so the
        // later explicit resets only repeat that.
        SlotEffect(false);
        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;
        MemCharLoading = false;
        BattleStart = false;
        BattleAniStartProgress = 0;
        StartButtonChack = false;
        MemSide.Open();
        MemSide.SetBtnActive(true);
        MemBlockObj.SetActive(false);
        base.Open();
    }

    /// <summary>
    /// Expects a boxed long room ID; any other type makes the cast throw. The room's entry key cost
    /// is shown with a leading minus before the normal Open runs.
    /// </summary>
    public override void Open(object value_)
    {
        RoomPKNum = (long)value_;
        Debug.Log("룸 피케이 제데로 나옴? = " + RoomPKNum);
        MemKeyText.text = "-" + CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum).EnterKeyValue;
        Open();
    }

    /// <summary>
    /// Classifies the current selection so callers know which slots are valid targets. With fewer
    /// than 5 soldiers placed, a list pick gives Select, meaning any slot can take it; with 5 or
    /// more it gives MaxSelect, meaning only occupied slots can take it. In either case, if a
    /// placed soldier has the same localized name as the list pick, the result is ChangeType. A
    /// slot pick without a list pick gives SlotChange, and no pick gives None.
    /// </summary>
    public eFormationState ChackState()
    {
        if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.RaidDun) >= 5)
        {
            // Checked before the list pick, because a slot selection only counts when no list
            // soldier is waiting.
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
            {
                return eFormationState.SlotChange;
            }
            else if (MemScrollTouchSavePK != 0)
            {
                // The comparison uses the display name in the current string language, so two
                // different soldier IDs of the same mercenary are treated as the same kind.
                string inputName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                string slotCharName = string.Empty;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] != 0)
                    {
                        slotCharName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        if (inputName == slotCharName)
                        {
                            return eFormationState.ChangeType;
                        }                        
                    }                    
                }
                // The name loop returns as soon as it finds a match, so MaxSelect is reached only
                // when no placed soldier shares the pick's name.
                return eFormationState.MaxSelect;
            }
        }
        else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.RaidDun) < 5)
        {
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
            {
                return eFormationState.SlotChange;
            }
            else if (MemScrollTouchSavePK != 0)
            {                
                string inputName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];        
                string slotCharName = string.Empty;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] != 0)
                    {
                        slotCharName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        if (inputName == slotCharName)
                        {
                            return eFormationState.ChangeType;
                        }
                    }
                }
                return eFormationState.Select;
            }
        }
        return eFormationState.None;
    }
    /// <summary>
    /// With true, lights the slots that can accept the current pick, chosen by ChackState. With
    /// false, ends any selection: it hides the highlights and the slot-out button, recounts filled
    /// rows and columns to show hidden-bonus lines, clears both selection IDs, and repositions the
    /// formation grid. Callers that enlarged a selected character must reset its scale themselves
    /// before calling with false.
    /// </summary>
    public void SlotEffect(bool State_)
    {
        if (State_ == true)
        {
            switch (ChackState())
            {
                case eFormationState.None:
                    break;
                case eFormationState.Select:
                case eFormationState.SlotChange:
                    for (int i = 0; i < MemSlotEffect.Length; i++)
                    {                        
                        MemSlotEffect[i].SetActive(true);
                        // The slot-out button appears only for a slot pick and is placed over the
                        // picked slot at z -300.
                        if (MemSlotTouchSavePK != 0)
                        {
                            MemSlotOutBt.SetActive(true);
                            MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x, MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300f);
                        }
                    }
                    break;
                // At the cap, only occupied slots are lit, because placing now means replacing
                // someone.
                case eFormationState.MaxSelect:
                    for (int i=0; i < MemSlotEffect.Length; i++)
                    {
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] != 0)
                        {
                            MemSlotEffect[i].SetActive(true);
                        }                                             
                    }
                    break;
                // Only the slots holding a same-named soldier are lit, so the pick can swap only
                // with its own kind.
                case eFormationState.ChangeType:
                    string inputName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                    string slotCharName = string.Empty;
                    for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
                    {
                        MemSlotEffect[i].SetActive(false);
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] != 0)
                        {
                            slotCharName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                            if (inputName == slotCharName)
                            {
                                MemSlotEffect[i].SetActive(true);
                            }                        
                        }                        
                    }
                    break;
            }            
        }
        else if (State_ == false)            
        {
            MemSlotOutBt.SetActive(false);
            MemFormationPosName[0].gameObject.SetActive(false);
            MemFormationPosName[1].gameObject.SetActive(false);
            // Counters are zeroed before the recount, so the bonus lines always match the
            // formation as it is now.
            for (int i = 0; i < MemHiddenBonusChack.Length; i++)
            {
                MemHiddenBonusChack[i] = 0;
                MemHiddenBonusText[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < MemBingoEffect.Length; i++)
            {
                MemBingoEffect[i].SetActive(false);
            }            
            for (int i = 0; i < MemSlotEffect.Length; i++)
            {
                MemSlotEffect[i].SetActive(false);                
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] != 0)
                {
                    for (int j = 0; j < 3; j++)
                    {                        
                        // Example: with slots 3, 4 and 5 filled, i / 3 is 1 for each, so
                        // MemHiddenBonusChack[1] reaches 3 and the row effect is placed over the
                        // middle slot 1*3+1 = 4.
                        if ((i / 3) == j)
                        {
                            MemHiddenBonusChack[j]++;
                        }
                        // The test runs on every pass through this loop, so a line stays shown
                        // once its counter has reached 3 during the walk over slots in index
                        // order.
                        if (MemHiddenBonusChack[j] == 3)
                        {
                            // 각각 bingo 이펙트 표시해줘야함
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[j].gameObject.SetActive(true);
                            // Row completions share MemBingoEffect[0] and column completions share
                            // MemBingoEffect[1], each moved to the middle cell of the latest
                            // completed line.
                            MemBingoEffect[0].transform.localPosition = new Vector3(MemSlotSet[(j * 3) + 1].transform.localPosition.x, MemSlotSet[(j * 3) + 1].transform.localPosition.y, 1300f);
                            MemBingoEffect[0].SetActive(true);
                            MemFormationPosName[0].gameObject.SetActive(true);
                        }
                        // Example: slots 2, 5 and 8 give i % 3 == 2, so MemHiddenBonusChack[5]
                        // counts column 2 and its effect sits on slot 2 + 3 = 5.
                        if ((i % 3) == j)
                        {
                            MemHiddenBonusChack[j + 3]++;
                        }
                        if (MemHiddenBonusChack[j + 3] == 3)
                        {
                            // 각각 bingo 이펙트 표시해줘야함
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[j + 3].gameObject.SetActive(true);
                            MemBingoEffect[1].transform.localPosition = new Vector3(MemSlotSet[j + 3].transform.localPosition.x, MemSlotSet[j + 3].transform.localPosition.y, 1300f);
                            MemBingoEffect[1].SetActive(true);
                            MemFormationPosName[1].gameObject.SetActive(true);
                        }
                    }
                }                
            }
            MemSlotTouchSavePK = 0;
            MemScrollTouchSavePK = 0;
            // The grid is re-enabled and forced to lay out now, so slot positions are current
            // before later code reads them.
            MemFormationGrid.enabled = true;
            MemFormationGrid.repositionNow = true;
            MemFormationGrid.Reposition();
        }
    }

    /// <summary>
    /// Runs every frame: it retries character loading until it succeeds, promotes a held list bar
    /// to a long press after one second, advances the battle-start march, and updates the side
    /// menu.
    /// </summary>
    public override void Update()
    {
        if (MemCharLoading == false)
        {           
            MemCharLoading = FormationCharLoad();
        }
        if(MemIsScrollPress == true)
        {            
            MemScrollPressTime += RealTime.deltaTime;
            // A long press opens the info popup for the pressed soldier and sets the drag flag, so
            // the coming release is not read as a tap.
            if(MemScrollPressTime >= 1)
            {
                Debug.Log("캐릭터 팝업 ! 띄울 자리!");
                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemSelectCharInfoPK, 0);                
                MemIsScrollPress = false;
                MemScrollPressTime = 0.0f;
                MemIsScrollDrag = true;
                // A picked slot's character is shrunk back to the normal 0.25 scale before
                // SlotEffect(false) drops the slot pick.
                if (MemSlotTouchSavePK != 0)
                {
                    MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                }
                SlotEffect(false);
            }
            // Scrolling the list cancels the press, so dragging through bars never selects or
            // opens a popup.
            if(MemScroll.isDragging == true)
            {
                MemIsScrollPress = false;
                MemScrollPressTime = 0.0f;
                MemIsScrollDrag = true;
            }
        }
        CharMove();              

        MemSide.Update();
    }

    /// <summary>
    /// Plays the march to battle as a three-stage state machine driven by BattleAniStartProgress,
    /// and keeps the Block object active while it runs. Stage 1 moves each character along x from
    /// its slot position toward its DestPoint by elapsed/2 of the distance. For example, a start of
    /// 0, a destination of 4 and 0.5 seconds elapsed give 0 + 4 / (2 / 0.5) = 1. The stage ends at
    /// 1.25 seconds, 62.5% of the way, and stage 2 then changes scene.
    /// </summary>
    public void CharMove()
    {
        if (BattleStart == true)
        {            
            // The exit manager's close flag stays set for the whole sequence and is cleared just
            // before the scene change.
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
            MemBlockObj.SetActive(true);
            switch (BattleAniStartProgress)
            {
                case 0:
                    for(int i=0; i<MemCharObj.Length; i++)
                    {
                        if (MemCharObj[i] != null)
                        {
                            MemCharObj[i].GetComponent<LobbyChr>().MemAnimator.Play("Move");
                        }
                    }
                    BattleAniStartProgress++;
                    break;
                case 1:
                    MemXPosPlus += RealTime.deltaTime;
                    for (int i=0; i< MemCharObj.Length; i++)
                    {
                        if (null != MemCharObj[i])
                        {
                            // Dividing by (2f / MemXPosPlus) is the same as multiplying the
                            // distance by MemXPosPlus / 2; only x changes, so characters keep
                            // their height and depth.
                            float xPos = MemSlotCharPos[i].transform.position.x + ((MemDestPoint[i].transform.position.x - MemSlotCharPos[i].transform.position.x) / (2f / MemXPosPlus));
                            MemCharObj[i].transform.position = new Vector3(xPos, MemCharObj[i].transform.position.y, MemCharObj[i].transform.position.z);
                        }
                    }
                    if(MemXPosPlus >= 1.25f)
                    {
                        BattleAniStartProgress++;
                    }
                    break;
                case 2:
                    // The scene change happens once; afterwards BattleStart is false, so later
                    // frames take the else branch and BattleAniStartProgress stays at 2 until Open
                    // or HideWindow resets it.
                    CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Raid>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut);
                    CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
                    StartButtonChack = false;
                    BattleStart = false;
                    break;
            }
        }
        else
        {
            MemXPosPlus = 0.0f;
        }       
    }
    /// <summary>
    /// Hiding turns off the 3D characters and any open formation upgrade popup window along with
    /// the panel. Showing again repeats Open's reset, so changes made while hidden, such as a
    /// formation upgrade, are reloaded and redrawn.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        for(int i=0; i<MemCharObj.Length; i++)
        {
            if(MemCharObj[i] != null)
            {
                MemCharObj[i].SetActive(!State_);
            }
        }
        if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);
        }
        if (State_ == false)
        {
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
            {
                MemSlotPanel[i].alpha = 100f / 255f;
            }
            TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(eFormationSlot.RaidDun);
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
    /// Destroys the characters, ends the RaidBoss event stack entry, and saves the formation, so
    /// edits made on this screen are kept even if no battle starts.
    /// </summary>
    public override void Close()
    {
        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj != null)
            {
                MonoBehaviour.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
            }
        }
        MemSide.Close();
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.RaidBoss);
        CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
        base.Close();
    }

    /// <summary>
    /// Handles a slot tap; data_ is the slot index. A waiting list pick is placed according to
    /// ChackState: Select places it in any slot, while MaxSelect and ChangeType place it only into
    /// an occupied slot or a same-named one, and otherwise cancel. Without a list pick, the first
    /// tap on an occupied slot selects it, and a second tap swaps with the target slot, or
    /// deselects if it is the same slot.
    /// </summary>
    public void FormationSlot(GameObject obj_, object data_)
    {
        if (MemScrollTouchSavePK != 0)
        {
            switch (ChackState())
            {
                case eFormationState.Select:
                    // Select overwrites whatever the tapped slot held; clearing MemCharLoading
                    // makes Update rebuild every character from the new formation.
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] = MemScrollTouchSavePK;
                    FModManager.GetInstance.PlaySoundUI(6015);
                    MemCharLoading = false;
                    SlotEffect(false);
                    break;
                case eFormationState.MaxSelect:
                    if(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] != 0)
                    {
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] = MemScrollTouchSavePK;
                        FModManager.GetInstance.PlaySoundUI(6015);
                        MemCharLoading = false;
                        SlotEffect(false);
                    }
                    else
                    {                        
                        SlotEffect(false);
                    }
                    break;
                case eFormationState.ChangeType:
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] != 0)
                    {
                        string inputName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        string slotCharName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        if (inputName == slotCharName)
                        {
                            FModManager.GetInstance.PlaySoundUI(6015);
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] = MemScrollTouchSavePK;
                            MemCharLoading = false;
                            SlotEffect(false);
                        }
                        else
                        {
                            SlotEffect(false);
                        }
                    }
                    else
                    {
                        SlotEffect(false);
                    }
                    break;
            }            
        }
        else if(MemScrollTouchSavePK == 0)
        {            
            if (MemSlotTouchSavePK == 0)
            {
                // Tapping an empty slot with nothing selected does nothing, not even a sound.
                if(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] != 0)
                {
                    FModManager.GetInstance.PlaySoundUI(6022);
                    MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_];
                    MemFirstSlotIndex = (int)data_;
                    // The picked character is enlarged from 0.25 to 0.3 of MemCharRate to mark it;
                    // every path that drops the pick sets it back.
                    MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                    SlotEffect(true);
                }
                else
                {
                    return;
                }
            }
            else if(MemSlotTouchSavePK != 0)
            {
                switch (ChackState())
                {
                    case eFormationState.SlotChange:
                        if (MemFirstSlotIndex != (int)data_)
                        {
                            // 스왑해줌.
                            FModManager.GetInstance.PlaySoundUI(6015);
                            // The target may be empty (0), so a swap also moves a soldier into a
                            // free slot and leaves the first slot empty; the rebuild triggered by
                            // MemCharLoading restores normal scales.
                            long SwapPK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_];
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][MemFirstSlotIndex] = SwapPK;
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][(int)data_] = MemSlotTouchSavePK;
                            MemCharLoading = false;
                            SlotEffect(false);                            
                        }
                        else
                        {    
                            // 같은 슬롯임 리셋                        
                            MemCharObj[(int)data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                            SlotEffect(false);
                        }
                        break;                    
                }
            }            
        }
    }

    /// <summary>
    /// Receives press (state true) and release (state false) from list bars. A release counts as a
    /// tap only when the press was not cancelled by a drag or long press and lasted under a second.
    /// Tapping a soldier already in the formation removes it. Tapping another soldier selects it
    /// and lights targets, unless a slot is already picked or a list pick is waiting, in which case
    /// the tap cancels the selection.
    /// </summary>
    public void ScrollDelegate(GameObject obj, bool state)
    {
        if(state == true)
        {            
            MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
            MemIsScrollPress = true;
        }
        else
        {
            if(MemIsScrollPress == true && MemIsScrollDrag == false)
            {
                MemIsScrollPress = false;
                if (MemScrollPressTime < 1)
                {
                    // 해당바를 Slot에 선점하기.해당하는 캐릭터 (PK)                    
                    if (MemScrollTouchSavePK == 0)
                    {
                        MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
                        // Placed soldiers are toggled off by a list tap, so the same ID is never
                        // placed twice through this path.
                        for(int i =0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
                        {
                            if(MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i])
                            {
                                FModManager.GetInstance.PlaySoundUI(6016);
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] = 0;
                                MemCharLoading = false;
                                SlotEffect(false);
                                MemScrollPressTime = 0.0f;
                                MemIsScrollDrag = false;
                                return;
                            }
                        }
                        if (MemScrollTouchSavePK != 0)
                        {
                            // A slot pick and a list pick are not combined; a list tap while a
                            // slot is picked just clears both.
                            if (MemSlotTouchSavePK == 0)
                            {
                                FModManager.GetInstance.PlaySoundUI(6022);
                                SlotEffect(true);
                            }
                            else if (MemSlotTouchSavePK != 0)
                            {
                                SlotEffect(false);
                            }
                        }                        
                    }
                    else if(MemScrollTouchSavePK != 0)
                    {
                        SlotEffect(false);
                    }
                }
            }
            // Press timing and the drag flag are reset on every release, including ignored ones,
            // so the next press starts clean.
            MemScrollPressTime = 0.0f;
            MemIsScrollDrag = false;
        }
    }

    /// <summary>
    /// Rebuilds the slot characters from the formation: any existing object in a filled slot is
    /// destroyed and, if the soldier still exists and its asset load returns 1, recreated at the
    /// slot's anchor with scale 0.25 times MemCharRate and the panel raised to alpha 200/255. Slots
    /// whose soldier is gone are cleared, and empty slots lose their object and are dimmed.
    /// </summary>
    public void CreateChar()
    {
        for (int i=0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
        {
            long SlotChar = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i];
            if(SlotChar != 0)
            {
                if (MemCharObj[i] != null)
                {
                    // Both branches destroy the old object; they differ only in that a soldier
                    // missing from the data also has its slot cleared, so it is never recreated.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SlotChar))
                    {                        
                        CSoldierDataBase SlotCharData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SlotChar];                        
                        MonoBehaviour.DestroyImmediate(MemCharObj[i]);
                        MemCharObj[i] = null;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }
                    else
                    {
                        MonoBehaviour.DestroyImmediate(MemCharObj[i]);
                        MemCharObj[i] = null;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] = 0;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }
                }
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SlotChar))
                {                    
                    CSoldierDataBase SlotCharData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SlotChar];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(SlotCharData.MemMercenaryBase.MemEName, "Charactor", SlotCharData.MemMercenaryBase.MemVariation, true) == 1)
                    {
                        MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(SlotCharData.MemMercenaryBase.MemCode, 0);
                        MemCharObj[i].transform.position = MemSlotCharPos[i].transform.position;
                        MemCharObj[i].transform.rotation = MemSlotCharPos[i].transform.rotation;
                        MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        MemSlotPanel[i].alpha = 200f / 255f;
                    }
                }                
            }
            else if (SlotChar == 0)
            {
                if (MemCharObj[i] != null)
                {                    
                    MonoBehaviour.DestroyImmediate(MemCharObj[i]);
                    MemCharObj[i] = null;
                    MemSlotPanel[i].alpha = 100f / 255f;
                }
            }            
        }        
    }

    /// <summary>
    /// Polled from Update while MemCharLoading is false. It opens the small loading indicator on
    /// each call and returns false until every placed soldier's asset reports loaded, using the
    /// same counting as BeforeLoading. On success it rebuilds the characters, closes the indicator,
    /// re-sorts and refreshes the list while keeping the scroll position, and recounts bonus lines
    /// through SlotEffect(false).
    /// </summary>
    public bool FormationCharLoad()
    {
        INGUIWinMgr.GetInst.OpenSmallLoading();
        int SlotCharCount = 0;
        int LoadCompliteCount = 0;
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun].Length; i++)
        {
            long SlotChar = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i];
            if (SlotChar != 0)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SlotChar) == true)
                {
                    SlotCharCount = SlotCharCount + 1;
                    CSoldierDataBase SlotCharData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SlotChar];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(SlotCharData.MemMercenaryBase.MemEName, "Charactor", SlotCharData.MemMercenaryBase.MemVariation, true) == 1)
                    {
                        LoadCompliteCount = LoadCompliteCount + 1;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][i] = 0;
                }
            }
        }
        if (SlotCharCount == LoadCompliteCount)
        {            
            CreateChar();
            INGUIWinMgr.GetInst.CloseSmallLoding();
            MemScrollData.Sort(MemSort);
            // ReSelectDataSavePos is used here, unlike ScrollSoldierListSetting, so a formation
            // edit does not jump the list back to the top.
            MemScroll.ReSelectDataSavePos(MemScrollData.Count);            
            SlotEffect(false);            
            return true;
        }
        return false;
    }

    /// <summary>
    /// Refills the list from every soldier in MemSoldierData, sorts it with MemSort, and tells the
    /// scroll the new count so bars are bound again through the Init callback.
    /// </summary>
    public void ScrollSoldierListSetting()
    {
        MemScrollData.Clear();
        foreach (CSoldierDataBase Value in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            MemScrollData.Add(Value);
        }
        MemScrollData.Sort(MemSort);
        MemScroll.ReSelectData(MemScrollData.Count);
    }

    /// <summary>
    /// Shows the current tab mark in white and the others in gray.
    /// </summary>
    public void TapSelectAni()
    {
        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            if(TapNumber == i)
            {
                MemTapMark[i].color = Color.white;
            }
            else
            {
                MemTapMark[i].color = Color.gray;
            }
        }
    }
    /// <summary>
    /// Empties the slot at MemFirstSlotIndex; the button is shown only while a slot is picked, so
    /// that index refers to the picked slot.
    /// </summary>
    void SlotOutDelegate(GameObject obj_, object data_)
    {
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][MemFirstSlotIndex] = 0;
        FModManager.GetInstance.PlaySoundUI(6016);
        MemCharLoading = false;
        SlotEffect(false);
    }
    /// <summary>
    /// Handles the named buttons, chosen by the string parameter set in Init. Any picked slot
    /// character is first reset to normal scale, because the SlotEffect(false) that ends every call
    /// drops the selection.
    /// </summary>
    void ButtonDelegate(GameObject obj_, object data_)
    {
        if (MemSlotTouchSavePK != 0)
        {
            MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        }
        switch ((string)data_)
        {
            case "XBtn":
                FModManager.GetInstance.PlaySoundUI(6022);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidFormationAttack");
                break;            
            case "SaveFormation":
                FModManager.GetInstance.PlaySoundUI(6022);
                // The formation is saved before the checks, so it is stored even when the start is
                // refused.
                CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
                int Count = 0;
                for(int i =0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(eFormationSlot.RaidDun).Length; i++)
                {
                    if(CSingleton<CSoldierDataManager>.GetInst.GetFormation(eFormationSlot.RaidDun)[i] != 0)
                    {
                        Count++;
                    }
                }
                // An empty formation is stopped with a message popup before any room checks.
                if(Count == 0)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838), CSingleton<CStringManager>.GetInst.GetString(840), CSingleton<CStringManager>.GetInst.GetString(836), "", "", "", null, null);
                }
                else
                {
                    bool Chack = false;
                    // Chack becomes true when the local user already appears in the raid's reward
                    // user list; this lets such users past the room-full check.
                    foreach (var data in CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList)
                    {
                        if(data.UserPK == CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk)
                        {
                            Chack = true;
                            break;
                        }                        
                    }
                    RaidRankData Data = CSingleton<CRaidDataManager>.GetInst.GetMyRankData();
                    // The checks run in order and the first match wins: a room state of 1 (its
                    // popup closes this window through CloseDelegate), a full room for a new user,
                    // too few keys for the entry cost (key navigation popup), and the attack count
                    // reaching JoinMaxValue when rank data exists.
                    if (CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum).RoomState == 1)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2181), CSingleton<CStringManager>.GetInst.GetString(1844), "", "", "", CloseDelegate, null);
                    }
                    else if (CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum).JoinMaxFriend <= CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count && !Chack)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2182), CSingleton<CStringManager>.GetInst.GetString(1844), "", "", "", null, null);
                    }
                    else if (CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum).EnterKeyValue > CSingleton<CPlayerManager>.GetInst.PlayerKey)
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Key);
                    }
                    else if (Data != null && CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum).JoinMaxValue <= Data.AttCount)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2163), CSingleton<CStringManager>.GetInst.GetString(1844), "", "", "", null, null);
                    }
                    else
                    {
                        // The request is sent at most once until the flag is cleared. BattleStart
                        // is not set here; BattleChackOK sets it later to begin the march.
                        if (StartButtonChack == false)
                        {
                            StartButtonChack = true;
                            CSingleton<CRaidDataManager>.GetInst.RoomPK = RoomPKNum;
                            CSingleton<ServerManager>.GetInst.SendRaidBattleStart(RoomPKNum);
                            MemSide.SetBtnActive(false);
                        }
                    }
                }                                
                break;
            case "BackTouch":
                break;
            case "PlusFormation":
                FModManager.GetInstance.PlaySoundUI(6022);
                INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab)TapNumber, 0);
                break;
            case "AutoFormation":
                FModManager.GetInstance.PlaySoundUI(6022);
                INGUIWinMgr.GetInst.OpenSmallLoading();
                // The auto formation manager builds a formation from the current list and it
                // replaces the RaidDun formation; clearing MemCharLoading makes Update load and
                // rebuild, which also closes the loading indicator opened here.
                CSingleton<CSoldierDataManager>.GetInst.SetFormation(eFormationSlot.RaidDun, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
                MemCharLoading = false;
                break;
        }
        SlotEffect(false);
    }
    /// <summary>
    /// Used as the popup callback for the room state check, so confirming it both closes this
    /// window and dismisses the popup.
    /// </summary>
    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidFormationAttack");
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }
    /// <summary>
    /// Starts the march-out sequence on the next Update through CharMove.
    /// </summary>
    public void BattleChackOK()
    {
        BattleStart = true;
    }

    /// <summary>
    /// Switches formation tab; data_ is the tab index. The selection is cancelled even when the tab
    /// does not change. A new tab is saved to the soldier manager, the dungeon data's formation
    /// slot is set to RaidDun, and the tab visuals and bonus texts are refreshed.
    /// </summary>
    void TapDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if (MemSlotTouchSavePK != 0)
        {
            MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        }
        SlotEffect(false);
        if (TapNumber == (int)data_)
        {
            return;
        }
        TapNumber = (int)data_;
        CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(eFormationSlot.RaidDun, (eFormationTab)TapNumber);  
        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = eFormationSlot.RaidDun;
        TapSelectAni();        
        TapBonusText();
        SetHiddenBonusInfo();
    }
    /// <summary>
    /// Redraws tab marks and bonus texts without changing the tab, for use after language or level
    /// changes.
    /// </summary>
    public void TapUpdate()
    {
        TapSelectAni();
        TapBonusText();
        SetHiddenBonusInfo();
    }
    /// <summary>
    /// Shows the selected tab's formation level and name, then its main bonus as Basicbonus +
    /// Plusbonus * (level - 1). For example, Basicbonus 5, Plusbonus 2 and level 3 give 5 + 2 * 2 =
    /// 9. A TapNumber outside the three tabs leaves the name label unchanged.
    /// </summary>
    public void TapBonusText()
    {
        switch ((eFormationTab)TapNumber)
        {
            case eFormationTab.Attack:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(203);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
            case eFormationTab.Defence:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(204);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
            case eFormationTab.Average:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(205);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
        }
        // The bonus row and the level are both looked up by TapNumber itself, so tab indices must
        // match the order of the bonus table and the level array.
        CFormationBonus temp = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(TapNumber);
        MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288) + GetOptionName(temp.Bonustype) + " " + (temp.Basicbonus + (temp.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[TapNumber] - 1))).ToString() + CSingleton<CStringManager>.GetInst.GetString(289);
        MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
    }

    /// <summary>
    /// Computes the two line bonuses for the current tab's formation level as Plusbonus + ((level -
    /// 1) / Changebonuslevel) * Changebonusvalue, for horizontal (H) and vertical (V) lines. For
    /// example, Plusbonus 2, Changebonuslevel 5, Changebonusvalue 1 and level 11 give 2 + (10 / 5)
    /// * 1 = 4. It writes them to the state labels and to the six line texts that SlotEffect shows.
    /// </summary>
    void SetHiddenBonusInfo()
    {
        float HBonus = 0;
        float VBonus = 0;
        string HBonusType = string.Empty;
        string VBonusType = string.Empty;
        switch ((eFormationTab)TapNumber)
        {
            case eFormationTab.Attack:
                CFormationHiddenBonus OffsHBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
                CFormationHiddenBonus OffsVBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
                // At level 1 the step term is 0, so the bonus equals Plusbonus.
                HBonus = OffsHBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / OffsHBonus.Changebonuslevel) * OffsHBonus.Changebonusvalue;
                VBonus = OffsVBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / OffsVBonus.Changebonuslevel) * OffsVBonus.Changebonusvalue;
                HBonusType = GetOptionName(OffsHBonus.Bonustype);
                VBonusType = GetOptionName(OffsVBonus.Bonustype);
                break;
            case eFormationTab.Defence:
                CFormationHiddenBonus DeffsHBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus DeffsVBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
                HBonus = DeffsHBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / DeffsHBonus.Changebonuslevel) * DeffsHBonus.Changebonusvalue;
                VBonus = DeffsVBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / DeffsVBonus.Changebonuslevel) * DeffsVBonus.Changebonusvalue;
                HBonusType = GetOptionName(DeffsHBonus.Bonustype);
                VBonusType = GetOptionName(DeffsVBonus.Bonustype);
                break;
            case eFormationTab.Average:
                CFormationHiddenBonus AvgHBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus AvgVBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
                HBonus = AvgHBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / AvgHBonus.Changebonuslevel) * AvgHBonus.Changebonusvalue;
                VBonus = AvgVBonus.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / AvgVBonus.Changebonuslevel) * AvgVBonus.Changebonusvalue;
                HBonusType = GetOptionName(AvgHBonus.Bonustype);
                VBonusType = GetOptionName(AvgVBonus.Bonustype);
                break;
        }
        // Index 0 of the state labels shows the V bonus and index 1 shows the H bonus, matching
        // MemFormationPosName[0] for rows and [1] for columns in SlotEffect.
        MemFormationStateName[0].text = VBonusType;
        MemFormationStateName[1].text = HBonusType;
        MemformationStateValue[0].text = VBonus + " %";
        MemformationStateValue[1].text = HBonus + " %";
        // Texts 0 to 2 are the row lines counted in MemHiddenBonusChack[0..2] and show the V
        // bonus; texts 3 to 5 are the column lines and show the H bonus.
        MemHiddenBonusText[0].text = "▲\n " + VBonusType + " +" + VBonus + "%";
        MemHiddenBonusText[1].text = "▲\n " + VBonusType + " +" + VBonus + "%";
        MemHiddenBonusText[2].text = "▲\n " + VBonusType + " +" + VBonus + "%";
        MemHiddenBonusText[3].text = "◀  " + HBonusType + " +" + HBonus + "%";
        MemHiddenBonusText[4].text = "◀  " + HBonusType + " +" + HBonus + "%";
        MemHiddenBonusText[5].text = "◀  " + HBonusType + " +" + HBonus + "%";

        MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
    }
    /// <summary>
    /// Maps a bonus type key from the bonus data to its localized stat name; an unknown key returns
    /// an empty string, so the label shows only the value.
    /// </summary>
    string GetOptionName(string type)
    {
        string szName = string.Empty;
        switch (type)
        {
            case "Counterprob":
                szName = CSingleton<CStringManager>.GetInst.GetString(195);
                break;
            case "As":
                szName = CSingleton<CStringManager>.GetInst.GetString(196);
                break;
            case "Att":
                szName = CSingleton<CStringManager>.GetInst.GetString(197);
                break;
            case "Def":
                szName = CSingleton<CStringManager>.GetInst.GetString(198);
                break;
            case "Flee":
                szName = CSingleton<CStringManager>.GetInst.GetString(199);
                break;
            case "Hp":
                szName = CSingleton<CStringManager>.GetInst.GetString(200);
                break;
            case "Sc":
                szName = CSingleton<CStringManager>.GetInst.GetString(201);
                break;
            case "Cri":
                szName = CSingleton<CStringManager>.GetInst.GetString(202);
                break;
            case "AttDef":
                szName = CSingleton<CStringManager>.GetInst.GetString(554);
                break;
            case "Acc":
                szName = CSingleton<CStringManager>.GetInst.GetString(555);
                break;
            case "Resist":
                szName = CSingleton<CStringManager>.GetInst.GetString(556);
                break;
        }
        return szName;
    }

    /// <summary>
    /// Applies the current language to this screen's own labels, then refreshes the tab texts, the
    /// side menu and the base labels, so it needs the labels found in Init.
    /// </summary>
    public override void LanguageSetting()
    {
        MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(235);
        MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(235);
        MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
        MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2180);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2180);
        TapUpdate();
        MemSide.LanguageSetting();
        base.LanguageSetting();
    }
}
