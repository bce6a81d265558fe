/*
 * Drives the arena attack formation screen: the player picks soldiers from a sorted scroll list
 * and places them into a 3-by-3 slot grid stored at index 3 of MemFormation_Normal. Scroll taps,
 * slot taps and buttons share two touch markers (MemScrollTouchSavePK and MemSlotTouchSavePK).
 * ChackState reads those markers to decide what a slot tap does, and SlotEffect(false) redraws the
 * highlights and bonus lines and then clears both markers. Any change to the formation sets
 * MemCharLoading to false, so Update keeps calling FormationCharLoad each frame until every
 * slotted soldier's asset has loaded and the 3D models are rebuilt. Saving sends a battle start
 * request; BattleChackOK then sets BattleStart, and CharMove plays a run animation before
 * switching to the arena load scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CGUIArenaFormationAttack : CGUIFormationBase
{
    #region 
    /// <summary>
    /// Selected formation tab, stored as an int and cast to Common.eFormationTab for the labels and
    /// bonus tables; Open and HideWindow reload it from the saved tab.
    /// </summary>
    private int TapNumber;

    //스크롤 관련
    private float MemScrollPressTime;
    /// <summary>
    /// A press on a list bar sets MemIsScrollPress; Update then counts its time. MemIsScrollDrag
    /// marks that the press became a long press or a drag, so the release is not treated as a tap.
    /// </summary>
    private bool MemIsScrollPress;
    private bool MemIsScrollDrag;

    /// <summary>
    /// Server id of the soldier tapped in the scroll list, or 0 when none is picked;
    /// SlotEffect(false) resets it.
    /// </summary>
    private long MemScrollTouchSavePK;
    /// <summary>
    /// Soldier id held by the first slot tapped during a swap, or 0 when none; MemFirstSlotIndex
    /// records which slot that was.
    /// </summary>
    private long MemSlotTouchSavePK;

    /// <summary>
    /// Index of the slot whose id is in MemSlotTouchSavePK. It is used to shrink that slot's model
    /// back, to place the slot-out button, and to swap or clear that slot.
    /// </summary>
    private int MemFirstSlotIndex;

    /// <summary>
    /// Every soldier from MemSoldierData, sorted with MemSort. The scroll list binds its bars to
    /// this list by index, and auto formation also reads it.
    /// </summary>
    private List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
    private Common.GuildBattleAttSoldier_Sort MemSort = new Common.GuildBattleAttSoldier_Sort();


    //캐릭터 생성
    private GameObject[] MemCharObj = new GameObject[9];
    /// <summary>
    /// False means the slot models no longer match the formation. Update calls FormationCharLoad
    /// every frame until it returns true.
    /// </summary>
    private bool MemCharLoading = false;
    /// <summary>
    /// Filled-slot counters for the bonus lines: entries 0-2 count slots whose index i has i / 3
    /// equal to the entry, and entries 3-5 count slots whose i % 3 equals the entry minus 3.
    /// </summary>
    private int[] MemHiddenBonusChack = new int[6];

    //滚动信息窗口用
    private long MemSelectCharInfoPK;

    /// <summary>
    /// Reports whether the post-save run animation toward the arena is under way.
    /// </summary>
    public bool GetBattleStartState
    {
        get
        {
            return BattleStart;
        }
    }

    /// <summary>
    /// Set by BattleChackOK; while true, CharMove blocks input and steps BattleAniStartProgress.
    /// </summary>
    bool BattleStart = false;
    /// <summary>
    /// Battle intro stage: 0 starts the Move animation, 1 runs the models forward, 2 changes scene.
    /// </summary>
    int BattleAniStartProgress = 0;
    /// <summary>
    /// Seconds spent in run stage 1; it sets how far along the slot-to-destination path each model
    /// is.
    /// </summary>
    float MemXPosPlus = 0f;
    /// <summary>
    /// Set when the battle start request is sent and cleared on reset or scene change, so repeated
    /// save taps send only one request.
    /// </summary>
    bool StartButtonChack = false;

    /// <summary>
    /// One run target per slot, found under "DestPoint/Char" plus the slot index in Init.
    /// </summary>
    GameObject[] MemDestPoint = new GameObject[9];

    CGUIBattlereadySide MemSide = new CGUIBattlereadySide();

    #endregion

    /// <summary>
    /// Loops over the arena attack slots. An id missing from MemSoldierData is cleared to 0 rather
    /// than counted. Each known soldier's asset is asked to load, and the method returns true only
    /// when every known soldier reported 1 from Load. An empty formation gives 0 == 0, so it
    /// returns true.
    /// </summary>
    public override bool BeforeLoading()
    {
        int chack = 0;
        int ch = 0;

        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; ++i)
        {
            long PK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i];

            if (PK != 0)
            { 
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(PK))
                {
                    ++chack;

                    CSoldierDataBase MySelectSoldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i]];

                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MySelectSoldier.MemMercenaryBase.MemEName, "Charactor", MySelectSoldier.MemMercenaryBase.MemVariation) == 1)
                    {
                        ++ch;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] = 0;
                } 
            }
        }

        // chack counts soldiers that exist, and ch counts those whose asset load returned 1.
        if (chack == ch)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Looks up the screen's objects and wires each button, tab and slot to its delegate. Tabs and
    /// slots pass their array index as the listener parameter, and buttons pass a string key that
    /// ButtonDelegate switches on.
    /// </summary>
    public override void Init()
    {
        MemSide.Init("BattleReady_LobbyMenu", MemWin);

        base.Init();

        MemBlock = MemWin.transform.FindChild("Block").gameObject;

        // Destination points are looked up for each slot in MemSlotSet, so MemSlotSet must have no
        // more than nine entries to fit MemDestPoint.
        for (int i = 0; i < MemSlotSet.Length; i++)
        {
            MemDestPoint[i] = MemWin.transform.FindChild("DestPoint/Char" + i).gameObject;
        }

        UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemXBtn).parameter = "XBtn";

        // A tap on the window background goes to ButtonDelegate as "BackTouch". That case does
        // nothing itself, but the SlotEffect(false) after the switch cancels any pending
        // selection.
        UIEventListener.Get(MemWin).onClick = ButtonDelegate;
        UIEventListener.Get(MemWin).parameter = "BackTouch";

        for (int i = 0; i < MemTapBtn.Length; ++i)
        {
            UIEventListener.Get(MemTapBtn[i]).onClick = TapDelegate;
            UIEventListener.Get(MemTapBtn[i]).parameter = i;
        }

        for (int i = 0; i < MemSlotSet.Length; ++i)
        {
            MemSlotEffect[i].SetActive(false);
            UIEventListener.Get(MemSlotSet[i]).onClick = FormationSlot;
            UIEventListener.Get(MemSlotSet[i]).parameter = i;
        }

        // The list starts with MemScrollData's count at this point. Each visible item gets the
        // soldier at its index and ScrollDelegate as its press and release callback.
        MemScroll.Init(MemScrollData.Count, (UIListItem item, int Index) =>
        {
            CGUIBattleReadyBar Bar = item.Target.GetComponent<CGUIBattleReadyBar>();
            Bar.ArenaSetData(MemScrollData[Index], ScrollDelegate, Common.eFormationSlot.ArenaAtt);
        });

        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;

        UIEventListener.Get(MemDownBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemDownBtn).parameter = "SaveFormation";

        UIEventListener.Get(MemFormationUpgradeBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemFormationUpgradeBtn).parameter = "PlusFormation";

        UIEventListener.Get(MemSlotOutBt).onClick = SlotOutDelegate;

        // The auto formation button is found by path under InvenBG. LanguageSetting later uses its
        // Label child.
        MemAutoFormationBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
        UIEventListener.Get(MemAutoFormationBtn).parameter = "AutoFormation";
        UIEventListener.Get(MemAutoFormationBtn).onClick = ButtonDelegate;
        MemAutoFormationTxt = MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();
    }
    GameObject MemAutoFormationBtn;
    UILabel MemAutoFormationTxt;
    GameObject MemBlock;

    /// <summary>
    /// Releases references and destroys the slot models before the base class tears down the
    /// window.
    /// </summary>
    public override void Destroy()
    {
        MemScrollData = null;
        MemSort = null;

        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj != null)
            {
                Object.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
            }
        }
        MemCharObj = null;

        MemHiddenBonusChack = null;

        if (MemDestPoint != null)
        {
            for (int i = 0; i < MemDestPoint.Length; ++i)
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
    /// Resets the screen to an idle state each time it opens: slot panels are dimmed to alpha
    /// 100/255, the saved tab is restored, the list is rebuilt and all selections are cleared.
    /// </summary>
    public override void Open()
    {
        MemBlock.SetActive(false);
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; i++)
        {
            MemSlotPanel[i].alpha = 100f / 255f;
        }

        // The tab is read back from the soldier data manager, so the screen reopens on the last
        // tab chosen in TapDelegate.
        TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaAtt);

        TapSelectAni();
        TapBonusText();
        ScrollSoldierListSetting();
        SlotEffect(false);

        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;

        // Clearing MemCharLoading makes the next Update call FormationCharLoad, which rebuilds the
        // models for the stored formation.
        MemCharLoading = false;
        BattleStart = false;
        BattleAniStartProgress = 0;
        StartButtonChack = false;

        MemSide.Open();

        base.Open();
    }

    public override void Open(object value_)
    {
        Open();
    }

    //체크
    public Common.eFormationState ChackState()
    {
        // A formation count of 5 or more is treated as full. Example: with 5 slotted soldiers,
        // picking a new soldier from the list gives MaxSelect, while with 4 it gives Select.
        if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(
            Common.eFormationSlot.ArenaAtt) >= 5)
        {
            // With only a slot picked, the next slot tap is a swap.
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
            {
                return Common.eFormationState.SlotChange;
            }
            else if (MemScrollTouchSavePK != 0)
            {
                // Names are compared in the current language (CStringManager.MemStringType). A
                // list soldier that shares a display name with any slotted soldier yields
                // ChangeType, which takes priority over MaxSelect or Select.
                string ScrollTouchPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                string SlotPretiyName = string.Empty;

                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] != 0)
                    {
                        SlotPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i]].
                            MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                        if (string.Equals(ScrollTouchPretiyName, SlotPretiyName))
                        {
                            return Common.eFormationState.ChangeType;
                        }
                    }
                }

                // Full formation with no name match: the picked soldier may only replace an
                // occupied slot.
                return Common.eFormationState.MaxSelect;
            }
        }

        //슬롯이 풀이 아닐때
        else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(
            Common.eFormationSlot.ArenaAtt) < 5)
        {
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
            {
                return Common.eFormationState.SlotChange;
            }
            else if (MemScrollTouchSavePK != 0)
            {
                string ScrollTouchPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                string SlotPretiyName = string.Empty;

                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] != 0)
                    {
                        SlotPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i]].
                            MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                        if (string.Equals(ScrollTouchPretiyName, SlotPretiyName))
                        {
                            return Common.eFormationState.ChangeType;
                        }
                    }
                }

                // Free space and no name match: the picked soldier may go into any slot.
                return Common.eFormationState.Select;
            }
        }

        // Reached when neither marker is set, so a slot tap with nothing picked starts a new
        // selection.
        return Common.eFormationState.None;
    }

    /// <summary>
    /// With true, lights the slots that are valid targets for the state ChackState returns. With
    /// false, hides every highlight, recounts the bonus lines from the current formation, clears
    /// both touch markers and repositions the grid. Many handlers call SlotEffect(false) as their
    /// final step to end an interaction.
    /// </summary>
    public void SlotEffect(bool State_)
    {
        //이펙트가 켜진다.
        if (State_)
        {
            switch (ChackState())
            {
                case Common.eFormationState.None:
                    break;
                case Common.eFormationState.Select:
                case Common.eFormationState.SlotChange:

                    // In Select or SlotChange every slot lights. When a slot was picked, the
                    // slot-out button moves onto that slot, at z -300.
                    for (int i = 0; i < MemSlotEffect.Length; ++i)
                    {
                        MemSlotEffect[i].SetActive(true);
                        if (MemSlotTouchSavePK != 0)
                        {
                            MemSlotOutBt.SetActive(true);
                            MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x,
                                MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300f);
                        }
                    }
                    break;

                // Only occupied slots light, because a full formation can only replace.
                case Common.eFormationState.MaxSelect:
                    for (int i = 0; i < MemSlotEffect.Length; ++i)
                    {
                        //기본 이펙트
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] != 0)
                        {
                            MemSlotEffect[i].SetActive(true);
                        }
                    }
                    break;
                // Only the slot holding the soldier with the same display name stays lit, so
                // ChangeType restricts placement to that one slot.
                case Common.eFormationState.ChangeType:
                    string ScrollTouchPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                    string SlotPretiyName = string.Empty;

                    for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; ++i)
                    {
                        MemSlotEffect[i].SetActive(false);

                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] != 0)
                        {
                            SlotPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i]].
                            MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                            if (string.Equals(ScrollTouchPretiyName, SlotPretiyName))
                            {
                                MemSlotEffect[i].SetActive(true);
                            }
                        }
                    }
                    break;
            }//End Switch
        }
        //이펙트가 꺼진다.
        else if (!State_)
        {
            // Everything is hidden first, then recomputed below, so bonus lines that no longer
            // hold are not left showing.
            MemSlotOutBt.SetActive(false);
            MemFormationPosName[0].gameObject.SetActive(false);
            MemFormationPosName[1].gameObject.SetActive(false);
            for (int i = 0; i < MemHiddenBonusChack.Length; i++)
            {
                MemHiddenBonusChack[i] = 0;
                MemHiddenBonusText[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < MemBingoEffect.Length; i++)
            {
                MemBingoEffect[i].SetActive(false);
            }

            // Each occupied slot adds to its column counter (i / 3) and its row counter (i % 3).
            // Example: slots 0, 1 and 2 filled give counter 0 = 3, which shows
            // MemHiddenBonusText[0] and puts bingo effect 0 on slot 1 (0 * 3 + 1).
            for (int i = 0; i < MemSlotEffect.Length; ++i)
            {
                MemSlotEffect[i].SetActive(false);

                //슬롯에 PK값이 들어있다면
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] != 0)
                {
                    // 체크를 한다.
                    for (int ii = 0; ii < 3; ++ii)
                    {
                        //종 한 줄 히든 보너스 체크
                        if (i / 3 == ii)
                        {
                            MemHiddenBonusChack[ii] += 1;
                        }

                        // The check runs inside the per-slot loop, so a line is marked as soon as
                        // its third slot has been counted.
                        if (MemHiddenBonusChack[ii] == 3)
                        {
                            //히든보너스 
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[ii].gameObject.SetActive(true);
                            MemBingoEffect[0].transform.localPosition = new Vector3(MemSlotSet[(ii * 3) + 1].transform.localPosition.x, MemSlotSet[(ii * 3) + 1].transform.localPosition.y, 1300);
                            MemBingoEffect[0].SetActive(true);
                            MemFormationPosName[0].gameObject.SetActive(true);
                        }

                        //횡 한 줄 히든 보너스 체크
                        if (i % 3 == ii)
                        {
                            MemHiddenBonusChack[ii + 3] += 1;
                        }

                        // Row example: slots 0, 3 and 6 filled all give i % 3 == 0, so counter 3
                        // reaches 3 and bingo effect 1 is placed on MemSlotSet[3].
                        if (MemHiddenBonusChack[ii + 3] == 3)
                        {
                            //히든보너스 
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[ii + 3].gameObject.SetActive(true);

                            MemBingoEffect[1].transform.localPosition = new Vector3(MemSlotSet[ii + 3].transform.localPosition.x, MemSlotSet[ii + 3].transform.localPosition.y, 1300);
                            MemBingoEffect[1].SetActive(true);

                            MemFormationPosName[1].gameObject.SetActive(true);
                        }
                    }//End For
                }//End if
            }//End For

            // Clearing both markers here is what ends a selection for every caller of
            // SlotEffect(false).
            MemSlotTouchSavePK = 0;
            MemScrollTouchSavePK = 0;

            // Setting repositionNow and calling Reposition lays the grid out again right away, not
            // on a later frame.
            MemFormationGrid.enabled = true;
            MemFormationGrid.repositionNow = true;
            MemFormationGrid.Reposition();
        }
    }

    /// <summary>
    /// Runs once per frame. It retries model loading, tracks long presses on list bars, steps the
    /// battle intro and updates the side panel.
    /// </summary>
    public override void Update()
    {
        // FormationCharLoad returns false while assets are still loading, so the retry happens on
        // the next frame.
        if (false == MemCharLoading)
        {
            MemCharLoading = this.FormationCharLoad();
        }

        if (true == MemIsScrollPress)
        {
            MemScrollPressTime += RealTime.deltaTime;

            // A hold of one second or longer opens the info popup for the pressed soldier. Setting
            // MemIsScrollDrag stops the release from also counting as a tap.
            if (1.0f <= MemScrollPressTime)
            {
                Debug.Log("캐릭터 팝업 ! 띄울 자리!");

                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemSelectCharInfoPK);

                MemIsScrollPress = false;
                MemScrollPressTime = 0.0f;
                // If a slot was picked, its enlarged model goes back to the normal 0.25 scale
                // before SlotEffect(false) clears the selection.
                MemIsScrollDrag = true;

                if (0 != MemSlotTouchSavePK)
                {
                    MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                }
                SlotEffect(false);
            }

            // Dragging the list cancels the press the same way, so scrolling never selects a
            // soldier.
            if (MemScroll.isDragging)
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
    /// Runs only after BattleChackOK. It blocks input and sets the exit manager's close flag, then
    /// steps through the three intro stages once per frame.
    /// </summary>
    public void CharMove()
    {
        if (BattleStart)
        {
            MemBlock.SetActive(true);
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
            switch (BattleAniStartProgress)
            {
                //애니메이션 시작
                case 0:
                    for (int i = 0; i < MemCharObj.Length; i++)
                    {
                        if (null != MemCharObj[i])
                        {
                            MemCharObj[i].GetComponent<LobbyChr>().MemAnimator.Play("Move");
                        }
                    }

                    // Stage 0 lasts a single frame; it only starts the Move animation.
                    BattleAniStartProgress++;
                    break;
                //달리기
                case 1:
                    // MemXPosPlus grows by real time each frame, so the run does not depend on
                    // frame rate.
                    MemXPosPlus += RealTime.deltaTime;

                    for (int i = 0; i < MemCharObj.Length; i++)
                    {
                        if (null != MemCharObj[i])
                        {
                            // Dividing by 2 / MemXPosPlus equals multiplying by MemXPosPlus / 2.
                            // At 1 second a model is halfway to its DestPoint, and only its x is
                            // moved.
                            Vector3 MyNextPos = MemSlotCharPos[i].transform.position +
                            ((MemDestPoint[i].transform.position - MemSlotCharPos[i].transform.position) / (2f / MemXPosPlus));

                            MemCharObj[i].transform.position = new Vector3(MyNextPos.x,
                                MemCharObj[i].transform.position.y,
                                MemCharObj[i].transform.position.z);
                        }
                    }

                    // The run ends at 1.25 seconds, which is 62.5 percent of the
                    // slot-to-destination distance.
                    if (MemXPosPlus >= 1.25f)
                    {
                        BattleAniStartProgress++;
                    }
                    break;
                //전투 맵 로드
                case 2:

                    // Stage 2 starts the scene change to the arena loader, then clears the close
                    // flag, the start guard and BattleStart.
                    CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Arena>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f);

                    CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
                    StartButtonChack = false;
                    BattleStart = false;
                    break;
            }//End Switch
        }//End if
        else
        {
            // When idle, the input block is lifted and the run timer is reset for the next start.
            MemBlock.SetActive(false);
            MemXPosPlus = 0;
        }
    }

    /// <summary>
    /// Hides or shows the slot models and any open formation upgrade popup together with the
    /// window. On re-show (State_ false) it runs the same refresh as Open, so changes made while
    /// hidden, such as a formation level up, are redrawn.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj[i] != null)
                MemCharObj[i].SetActive(!State_);
        }
        if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);
        }
        // The slot models are reloaded on the next Update because MemCharLoading is cleared here.
        if (State_ == false)
        {
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; i++)
            {
                MemSlotPanel[i].alpha = 100f / 255f;
            }

            TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaAtt);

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
    /// Destroys the slot models and then saves the formation, so edits persist without pressing
    /// save.
    /// </summary>
    public override void Close()
    {
        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj != null)
            {
                Object.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
            }
        }

        MemSide.Close();

        CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();
        base.Close();
    }

    /// <summary>
    /// Handles a tap on slot data_ (its index). If a list soldier is picked, ChackState decides
    /// whether that soldier may go into this slot. If not, the first tap picks the slot and a
    /// second tap swaps it with another slot or cancels it.
    /// </summary>
    public void FormationSlot(GameObject obj_, object data_)
    {
        if (MemScrollTouchSavePK != 0)
        {
            switch (ChackState())
            {
                case Common.eFormationState.Select:
                    {
                        // Select overwrites the slot, occupied or empty. Any model in it is
                        // rebuilt by the reload that MemCharLoading false triggers.
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] = MemScrollTouchSavePK;
                        FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick3);
                        MemCharLoading = false;

                        SlotEffect(false);
                        break;
                    }
                case Common.eFormationState.MaxSelect:
                    {
                        // In MaxSelect an empty slot is rejected and the selection is only
                        // cleared, so the count cannot grow past full.
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] != 0)
                        {
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] = MemScrollTouchSavePK;
                            FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick3);
                            MemCharLoading = false;
                            SlotEffect(false);
                        }
                        else
                        {
                            SlotEffect(false);
                        }

                        break;
                    }
                case Common.eFormationState.ChangeType:
                    {
                        // ChangeType replaces only a slot whose soldier has the same display name,
                        // so two soldiers sharing a name are never placed together this way.
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] != 0)
                        {
                            string ScrollTouchPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                            string SlotPretiyName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_]].
                                                    MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                            if (string.Equals(ScrollTouchPretiyName, SlotPretiyName))
                            {
                                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick3);
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] = MemScrollTouchSavePK;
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
            }//End Switch
        }
        else if (MemScrollTouchSavePK == 0)
        {
            //지금 선택한 슬롯의 PK가 값이 비어있다면
            if (MemSlotTouchSavePK == 0)
            {
                // A tap on an empty slot with nothing picked is ignored.
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] != 0)
                {
                    FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                    MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_];
                    MemFirstSlotIndex = (int)data_;

                    // The picked slot's model is scaled to 0.3 instead of 0.25 as a visual mark.
                    // Every path that cancels the pick resets it to 0.25.
                    MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                    SlotEffect(true);
                }
                else
                {
                    return;
                }
            }
            //선택했던 슬롯에 캐릭터가 있다면 (이미 슬롯에 선택을 한번 한상태)
            //슬롯을 스와핑
            else if (MemSlotTouchSavePK != 0)
            {
                // SlotChange holds only while no list soldier is picked.
                if (Common.eFormationState.SlotChange == ChackState())
                {
                    // Swapping with an empty slot moves the soldier there and leaves the first
                    // slot at 0.
                    if (MemFirstSlotIndex != (int)data_)
                    {
                        FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick3);
                        long MemChangeSlot;

                        //데이터 값을 바꾼다.
                        MemChangeSlot = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_];
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][MemFirstSlotIndex] = MemChangeSlot;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][(int)data_] = MemSlotTouchSavePK;
                        MemCharLoading = false;
                        SlotEffect(false);
                    }
                    else
                    {
                        // Tapping the same slot again cancels: the scale is restored and the
                        // selection cleared.
                        MemCharObj[(int)data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        SlotEffect(false);
                    }
                }
                //상태가 아니라면
                else
                {
                    return;
                }
            }
        }

        return;
    }

    /// <summary>
    /// Press (state true) and release (state false) callback for list bars. A press records the
    /// soldier for the long-press popup. A short release that did not drag counts as a tap: it
    /// takes the soldier out of the formation if already slotted, or picks it and lights the valid
    /// slots.
    /// </summary>
    public void ScrollDelegate(GameObject obj, bool state)
    {
        if (state == true)
        {
            MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
            MemIsScrollPress = true;
        }
        else
        {
            // Only a release whose press was still active and not turned into a long press or drag
            // counts as a tap.
            if ((MemIsScrollPress == true) && (false == MemIsScrollDrag))
            {
                MemIsScrollPress = false;

                if (MemScrollPressTime < 1.0f)
                {
                    if (MemScrollTouchSavePK == 0)
                    {
                        //이미 슬롯에 존재하는지 확인한다.

                        MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;

                        //슬롯에서 선택한 캐릭터를 찾는다.
                        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; i++)
                        {
                            // Tapping a soldier that is already slotted removes it, and
                            // SlotEffect(false) then clears the marker that was just set, so
                            // nothing stays picked.
                            if (MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i])
                            {
                                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick1);
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] = 0;
                                MemCharLoading = false;
                                SlotEffect(false);
                                MemScrollPressTime = 0;
                                MemIsScrollDrag = false;
                                return;
                            }
                        }

                        if (0 != MemScrollTouchSavePK)
                        {
                            //한번도 슬롯을 클릭하지 않았다면
                            if (MemSlotTouchSavePK == 0)
                            {
                                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                                SlotEffect(true);
                            }
                            //한번이라도 클릭 했다면
                            else if (MemSlotTouchSavePK != 0)
                            {
                                // If a slot was already picked, tapping a list soldier cancels
                                // both selections rather than mixing the two modes.
                                SlotEffect(false);
                            }
                        }
                    }
                    else if (MemScrollTouchSavePK != 0)
                    {
                        SlotEffect(false);
                    }
                }
            }
            // The timer and drag flag reset on every release, so the next press starts fresh.
            MemScrollPressTime = 0;
            MemIsScrollDrag = false;
        }
    }

    /// <summary>
    /// Brings the slot models in line with the formation. Every occupied slot's existing model is
    /// destroyed, and ids missing from MemSoldierData are cleared. A model is then created for each
    /// slot whose asset load returns 1, placed on its slot anchor, and its panel raised to alpha
    /// 200/255; empty slots drop to 100/255.
    /// </summary>
    public void CreateChar()
    {
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; ++i)
        {
            long Pk = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i];

            if (Pk != 0)
            {
                //슬롯에 캐릭터가 있다면
                if (null != MemCharObj[i])
                {
                    //데이터를 가져온다.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(Pk))
                    {
                        // Existing models are destroyed even when the soldier is unchanged, so
                        // every occupied slot is rebuilt on each call.
                        CSoldierDataBase MySlot = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[Pk];

                        //캐릭터 오브젝트를 파괴하고
                        Object.DestroyImmediate(MemCharObj[i]);
                        MemCharObj[i] = null;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }//데이터를 가지고 오지 못했다면
                    else
                    {
                        //캐릭터 오브젝트를 파괴하고
                        Object.DestroyImmediate(MemCharObj[i]);
                        // An id with no soldier data is removed from the formation itself, not
                        // just from the screen.
                        MemCharObj[i] = null;
                        //서버배열의 PK를 0으로 만든다
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] = 0;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }
                }
                //슬롯에 캐릭터가 없다면
                //즉, 교환이 일어났다.
                if (null == MemCharObj[i])
                {
                    //데이터를 가져온다.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(Pk))
                    {
                        // If Load does not return 1 here, the slot is left without a model until
                        // the next rebuild.
                        CSoldierDataBase MySelectSoldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[Pk];

                        if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MySelectSoldier.MemMercenaryBase.MemEName, "Charactor", MySelectSoldier.MemMercenaryBase.MemVariation) == 1)
                        {
                            //Load된 캐릭터로 클론생성
                            MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(MySelectSoldier.MemMercenaryBase.MemCode, 0);

                            //만들어진 캐릭터의 포지션을 슬롯 포지션으로 재조정
                            MemCharObj[i].transform.position = MemSlotCharPos[i].transform.position;
                            MemCharObj[i].transform.rotation = MemSlotCharPos[i].transform.rotation;
                            // 0.25 times the frame manager's character rate is the normal slot
                            // scale used across this screen.
                            MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;

                            MemSlotPanel[i].alpha = 200f / 255f;
                        }
                    }
                }
            }
            //서버배열에 캐릭터 데이터가 없다면
            else if (Pk == 0)
            {
                //슬롯에 오브젝트가 남아있다면
                if (null != MemCharObj[i])
                {
                    //강제로 캐릭터 오브젝트 파괴시킨다.
                    Object.DestroyImmediate(MemCharObj[i]);
                    // A model left in a slot that is now empty is removed.
                    MemCharObj[i] = null;
                    MemSlotPanel[i].alpha = 100f / 255f;
                }
            }
        }//ForEnd
    }

    /// <summary>
    /// Called from Update while MemCharLoading is false. It counts the slotted soldiers that exist
    /// and how many assets Load reports as loaded. Only when the two counts match does it build the
    /// models, close the loading indicator, re-sort the list, refresh the scroll keeping its
    /// position, and return true to stop the retries.
    /// </summary>
    public bool FormationCharLoad()
    {
        // The small loading indicator is opened on every attempt and closed only after a
        // successful pass.
        INGUIWinMgr.GetInst.OpenSmallLoading();

        int MaxCount = 0;
        int LoadCount = 0;

        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3].Length; ++i)
        {
            long Pk = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i];

            if (Pk != 0)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(Pk))
                {
                    ++MaxCount;

                    CSoldierDataBase MySelectSoldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[Pk];

                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(MySelectSoldier.MemMercenaryBase.MemEName, "Charactor", MySelectSoldier.MemMercenaryBase.MemVariation) == 1)
                    {
                        ++LoadCount;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][i] = 0;
                }
            }
        }

        if (MaxCount == LoadCount)
        {
            CreateChar();
            INGUIWinMgr.GetInst.CloseSmallLoding();
            // The list is re-sorted here because the sort may depend on which soldiers are now
            // slotted.
            MemScrollData.Sort(MemSort);

            //로드가 완료되면 정렬을 하고 스크롤 /데이터 다시 받아씀
            MemScroll.ReSelectDataSavePos(MemScrollData.Count);

            SlotEffect(false);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the list from every soldier in MemSoldierData, sorts it, and resets the scroll to
    /// the new count.
    /// </summary>
    public void ScrollSoldierListSetting()
    {
        MemScrollData.Clear();

        foreach (CSoldierDataBase InseartSoldier in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            MemScrollData.Add(InseartSoldier);
        }

        MemScrollData.Sort(MemSort);

        MemScroll.ReSelectData(MemScrollData.Count);
    }

    /// <summary>
    /// Marks the active tab in white and the others in gray; it indexes MemTapMark with the same
    /// range as MemTapBtn.
    /// </summary>
    public void TapSelectAni()
    {
        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            if (TapNumber == i)
            {
                MemTapMark[i].color = Color.white;
            }
            else
            {
                MemTapMark[i].color = Color.gray;
            }
        }
    }

    #region Delegate Functions

    /// <summary>
    /// Removes the soldier in the picked slot (MemFirstSlotIndex) and triggers a model reload. The
    /// button is only shown while a slot is picked.
    /// </summary>
    private void SlotOutDelegate(GameObject obj_, object data_)
    {
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[3][MemFirstSlotIndex] = 0;
        FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick1);
        MemCharLoading = false;
        SlotEffect(false);
    }

    /// <summary>
    /// Shared click handler keyed by the string parameter set in Init. A picked slot's model is
    /// first scaled back to normal, and SlotEffect(false) after the switch ends any selection,
    /// whichever button was pressed.
    /// </summary>
    private void ButtonDelegate(GameObject obj_, object data_)
    {
        if (MemSlotTouchSavePK != 0)
        {
            MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        }

        switch ((string)data_)
        {
            case "XBtn":
                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationAttack");
                break;

            case "SaveFormation":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                    CSingleton<CSoldierDataManager>.GetInst.SaveFormationData();

                    // The save path counts filled arena attack slots so an empty formation is
                    // stopped with a popup before any request is sent.
                    int FormationCount = 0;

                    for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaAtt).Length; i++)
                    {
                        if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaAtt)[i] != 0)
                        {
                            FormationCount++;
                        }
                    }

                    // Zero soldiers: a popup is shown and no request is sent.
                    if (FormationCount == 0)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                            CSingleton<CStringManager>.GetInst.GetString(838),
                            CSingleton<CStringManager>.GetInst.GetString(840),
                            CSingleton<CStringManager>.GetInst.GetString(836));
                    }
                    //아레나 종료시간에 들어왔을때
                    else if (CSingleton<CArenaDataManager>.GetInst.ChackAreanInitTime())
                    {
                        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationAttack");
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                            CSingleton<CStringManager>.GetInst.GetString(982),
                            CSingleton<CStringManager>.GetInst.GetString(983),
                            CSingleton<CStringManager>.GetInst.GetString(836));
                    }
                    else
                    {
                        // Otherwise a single battle start request goes to the server.
                        // BattleChackOK is expected to answer it and begin the intro.
                        if (false == StartButtonChack)
                        {
                            StartButtonChack = true;
                            CSingleton<ServerManager>.GetInst.SendArenaBattleStart();
                            
                        }
                    }
                }
                break;

            // Does nothing inside the switch; the SlotEffect(false) below still clears the current
            // selection.
            case "BackTouch":
                break;

            case "PlusFormation":
                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab)TapNumber);
                break;
            case "AutoFormation":
                FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);
                INGUIWinMgr.GetInst.OpenSmallLoading();
                // The auto formation manager builds a formation from the full sorted list. The
                // small loading indicator opened here is closed by FormationCharLoad once the new
                // models load.
                CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.ArenaAtt, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
                MemCharLoading = false;

                break;
        }

        SlotEffect(false);
    }

    /// <summary>
    /// Starts the battle intro. When the IOS_UPDATE content check passes, the two percentage values
    /// are stored as multipliers first. Example: atk_ 150 and atkUp_ 20 give 1.5 and 0.2.
    /// </summary>
    public void BattleChackOK(int atk_, int atkUp_)
    {
        if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_UPDATE))
        {
            Common.Define.Dam_ArenaStart = atk_ / 100f;
            Common.Define.Dam_ArenaTurnAdd = atkUp_ / 100f;
        }

        BattleStart = true;
    }

    /// <summary>
    /// Switches the formation tab. Any selection is cleared first, and tapping the active tab
    /// changes nothing more. A new tab is saved through SetFormationTap, and the tab marks, bonus
    /// title and hidden bonus texts are refreshed.
    /// </summary>
    private void TapDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Define.ESoundList.ButtonClick2);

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
        CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.ArenaAtt, (Common.eFormationTab)TapNumber);
        TapSelectAni();
        TapBonusText();

        SetHiddenBonusInfo();
    }

    /// <summary>
    /// Redraws everything that depends on TapNumber; LanguageSetting calls it so text changes with
    /// the language.
    /// </summary>
    public void TapUpdate()
    {
        TapSelectAni();
        TapBonusText();
        SetHiddenBonusInfo();
    }

    /// <summary>
    /// Writes the tab's formation level and name, then the tab's base bonus. Example: Basicbonus 5,
    /// Plusbonus 2 at level 3 gives 5 + 2 * (3 - 1) = 9.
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
        }

        // The bonus row and the level are both looked up by TapNumber, so the tab index must also
        // be a valid index into MemSoldierFormationLevel.
        CFormationBonus MyFB = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(TapNumber);

        MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288) + GetOptionName(MyFB.Bonustype) + " " +
            (MyFB.Basicbonus + (MyFB.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[TapNumber] - 1))).ToString()
            + CSingleton<CStringManager>.GetInst.GetString(289);
        MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
    }

    #endregion

    #region MoreInfo
    /// <summary>
    /// Computes the two line bonuses for the current tab from its H and V hidden bonus rows and the
    /// tab's formation level, then writes them to the side labels and the six line texts. Texts 0-2
    /// (▲) show the V bonus and texts 3-5 (◀) the H bonus.
    /// </summary>
    private void SetHiddenBonusInfo()
    {
        float MemBonusVal = 0f;
        float MemBonus2Val = 0f;
        string MemBonusName = string.Empty;
        string MemBonus2Name = string.Empty;

        switch ((Common.eFormationTab)TapNumber)
        {
            case Common.eFormationTab.Attack:
                CFormationHiddenBonus MemOffensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
                CFormationHiddenBonus MemOffensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
                // The bonus rises by Changebonusvalue once for every Changebonuslevel levels past
                // level 1. Example: Plusbonus 3, Changebonuslevel 3, Changebonusvalue 1 at level 7
                // gives 3 + (6 / 3) * 1 = 5.
                MemBonusVal = MemOffensiveH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / MemOffensiveH.Changebonuslevel) * MemOffensiveH.Changebonusvalue;
                MemBonus2Val = MemOffensiveV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / MemOffensiveV.Changebonuslevel) * MemOffensiveV.Changebonusvalue;
                MemBonusName = GetOptionName(MemOffensiveH.Bonustype);
                MemBonus2Name = GetOptionName(MemOffensiveV.Bonustype);
                break;

            case Common.eFormationTab.Defence:
                CFormationHiddenBonus MemDeffensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus MemDeffensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
                MemBonusVal = MemDeffensiveH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / MemDeffensiveH.Changebonuslevel) * MemDeffensiveH.Changebonusvalue;
                MemBonus2Val = MemDeffensiveV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / MemDeffensiveV.Changebonuslevel) * MemDeffensiveV.Changebonusvalue;
                MemBonusName = GetOptionName(MemDeffensiveH.Bonustype);
                MemBonus2Name = GetOptionName(MemDeffensiveV.Bonustype);
                break;

            case Common.eFormationTab.Average:
                CFormationHiddenBonus MemBalanceH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus MemBalanceV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
                MemBonusVal = MemBalanceH.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / MemBalanceH.Changebonuslevel) * MemBalanceH.Changebonusvalue;
                MemBonus2Val = MemBalanceV.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / MemBalanceV.Changebonuslevel) * MemBalanceV.Changebonusvalue;
                MemBonusName = GetOptionName(MemBalanceH.Bonustype);
                MemBonus2Name = GetOptionName(MemBalanceV.Bonustype);
                break;
        }

        // Index 0 of the state labels holds the V bonus and index 1 the H bonus, matching
        // FormationPosName 0 for columns and 1 for rows in SlotEffect.
        MemFormationStateName[0].text = MemBonus2Name;
        MemFormationStateName[1].text = MemBonusName;
        MemformationStateValue[0].text = MemBonus2Val + " %";
        MemformationStateValue[1].text = MemBonusVal + " %";

        MemHiddenBonusText[0].text = "▲\n " + MemBonus2Name + " +" + MemBonus2Val + "%";
        MemHiddenBonusText[1].text = "▲\n " + MemBonus2Name + " +" + MemBonus2Val + "%";
        MemHiddenBonusText[2].text = "▲\n " + MemBonus2Name + " +" + MemBonus2Val + "%";
        MemHiddenBonusText[3].text = "◀  " + MemBonusName + " +" + MemBonusVal + "%";
        MemHiddenBonusText[4].text = "◀  " + MemBonusName + " +" + MemBonusVal + "%";
        MemHiddenBonusText[5].text = "◀  " + MemBonusName + " +" + MemBonusVal + "%";

        MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
    }

    /// <summary>
    /// Maps a bonus type code from the formation bonus data to its localized stat name. An unknown
    /// code gives an empty string, so the label shows only the number.
    /// </summary>
    private string GetOptionName(string type)
    {
        string MemName = string.Empty;
        switch (type)
        {
            case "Counterprob":
                MemName = CSingleton<CStringManager>.GetInst.GetString(195);
                break;
            case "As":
                MemName = CSingleton<CStringManager>.GetInst.GetString(196);
                break;
            case "Att":
                MemName = CSingleton<CStringManager>.GetInst.GetString(197);
                break;
            case "Def":
                MemName = CSingleton<CStringManager>.GetInst.GetString(198);
                break;
            case "Flee":
                MemName = CSingleton<CStringManager>.GetInst.GetString(199);
                break;
            case "Hp":
                MemName = CSingleton<CStringManager>.GetInst.GetString(200);
                break;
            case "Sc":
                MemName = CSingleton<CStringManager>.GetInst.GetString(201);
                break;
            case "Cri":
                MemName = CSingleton<CStringManager>.GetInst.GetString(202);
                break;
            case "AttDef":
                MemName = CSingleton<CStringManager>.GetInst.GetString(554);
                break;
            case "Acc":
                MemName = CSingleton<CStringManager>.GetInst.GetString(555);
                break;
            case "Resist":
                MemName = CSingleton<CStringManager>.GetInst.GetString(556);
                break;
        }
        return MemName;
    }

    #endregion



    /// <summary>
    /// Applies localized text to the save button, auto formation button and title. It then
    /// refreshes the tab texts, the side panel and the base class, in that order.
    /// </summary>
    public override void LanguageSetting()
    {
        MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(235);
        MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(235);

        MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
        MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);

        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(191);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(191);

        TapUpdate();
        MemSide.LanguageSetting();
        base.LanguageSetting();
    }
}
