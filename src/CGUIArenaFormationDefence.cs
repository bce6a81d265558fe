/*
 * Runs the screen where the player arranges the arena defence team on a grid of nine slots,
 * editing CSoldierDataManager's formation arrays in place. A scroll list of all soldiers and the
 * slot buttons feed two selection fields, MemScrollTouchSavePK and MemSlotTouchSavePK. ChackState
 * turns those, plus the number of filled slots, into a state that decides what a slot tap does and
 * which slots SlotEffect highlights. Slot edits set MemCharLoading to false, and Update then calls
 * FormationCharLoad each frame until every assigned soldier's asset is ready, at which point
 * CreateChar rebuilds the slot models. SlotEffect(false) clears both selections and recounts full
 * lines for the hidden bonus display, while Open snapshots the formation so the close button and
 * HideWindow can put it back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine;


public class CGUIArenaFormationDefence : CGUIFormationBase
{
    /// <summary>
    /// Every soldier the player owns, sorted by MemSort; the scroll list reads its rows from here
    /// by index, and auto formation uses it as input.
    /// </summary>
    List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
    Common.ArenaDefSoldier_Sort MemSort = new Common.ArenaDefSoldier_Sort();
    /// <summary>
    /// Index of the chosen formation tab, cast to Common.eFormationTab wherever it is used; it
    /// reaches CSoldierDataManager only when the formation is saved.
    /// </summary>
    private int TapNumber;

    /// <summary>
    /// Copy of the formation taken in Open and when the window is shown again; the close button and
    /// hiding the window write it back, so unsaved edits are dropped.
    /// </summary>
    private long[] MemOriginalFormation = new long[9];
    /// <summary>
    /// The character model shown in each of the nine slots, null where a slot is empty or its model
    /// has not been created yet.
    /// </summary>
    private GameObject[] MemCharObj = new GameObject[9];

    /// <summary>
    /// Seconds the current press on a list row has been held, advanced in Update; reaching 1 turns
    /// the press into an info popup instead of a selection.
    /// </summary>
    private float MemScrollPressTime = 0f;
    private bool MemIsScrollPress = false;
    /// <summary>
    /// Set once a press becomes a drag or a long press, so the matching release does not count as a
    /// tap; cleared on every release.
    /// </summary>
    private bool MemIsScrollDrag = false;

    /// <summary>
    /// Server id of the soldier picked in the scroll list, 0 when none; SlotEffect(false) resets it
    /// together with the slot pick.
    /// </summary>
    private long MemScrollTouchSavePK = 0;
    /// <summary>
    /// Server id of the soldier in the picked slot, 0 when none; MemFirstSlotIndex holds that
    /// slot's index and is only meaningful while this is nonzero.
    /// </summary>
    private long MemSlotTouchSavePK = 0;
    private int MemFirstSlotIndex = 0;

    /// <summary>
    /// False means the slot models are out of date; Update keeps calling FormationCharLoad until it
    /// returns true.
    /// </summary>
    private bool MemCharLoading = false;
    /// <summary>
    /// Soldier whose info popup opens if the current press lasts a full second.
    /// </summary>
    private long MemSelectCharInfoPK = 0;

    private GameObject MemAutoFormationBtn = null;
    private UILabel MemAutoFormationTxt = null;
    // 히든 보너스 켜졌나 확인하는놈
    private int[] MemHiddenBonusChack = new int[6] { 0, 0, 0, 0, 0,0 };


    /// <summary>
    /// Side menu bar; its Init, Open, Update, Close and LanguageSetting calls are forwarded from
    /// the matching methods of this window.
    /// </summary>
    private CGUIBattlereadySide MemSide = new CGUIBattlereadySide();

    /// <summary>
    /// Reports true only when every soldier in the ArenaDef formation row has its character asset
    /// ready, counted as Load returning exactly 1f. Entries whose soldier no longer exists in
    /// MemSoldierData are zeroed on the way, so they neither count nor block. An empty formation
    /// gives 0 of 0 and returns true. Example: three assigned soldiers with two loaded give
    /// TotalCount 3 and LoadCount 2, so false.
    /// </summary>
    public override bool BeforeLoading()
    {
        int TotalCount = 0;
        int LoadCount = 0;


        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef].Length; i++)
        {
            long PK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef][i];
            if (PK != 0)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(PK))
                {
                    TotalCount++;
                    CSoldierDataBase Instance = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[PK];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Instance.MemMercenaryBase.MemEName, "Charactor", Instance.MemMercenaryBase.MemVariation, true) == 1f)
                        LoadCount++;
                }
                else
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef][i] = 0;
            }
        }

        if (TotalCount == LoadCount)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Wires every button, tab and slot to its handler; the parameter set on each listener is what
    /// the handler reads, a string key for buttons, the tab index for tabs and the slot index for
    /// slots.
    /// </summary>
    public override void Init()
    {
        MemSide.Init("BattleReady_LobbyMenu", MemWin);
        base.Init();
        UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemXBtn).parameter = "XBtn";
        UIEventListener.Get(MemWin).onClick = ButtonDelegate;
        UIEventListener.Get(MemWin).parameter = "BackTouch";

        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            UIEventListener.Get(MemTapBtn[i]).onClick = TapDelegate;
            UIEventListener.Get(MemTapBtn[i]).parameter = i;
        }

        for (int i = 0; i < MemSlotSet.Length; i++)
        {
            // All slot highlights start hidden; SlotEffect(true) later turns on only the slots
            // that are valid targets.
            MemSlotEffect[i].SetActive(false);
            UIEventListener.Get(MemSlotSet[i]).onClick = FormationSlot;
            UIEventListener.Get(MemSlotSet[i]).parameter = i;
        }

        // The scroll creates rows on demand, and this callback binds row Index to
        // MemScrollData[Index], passing ScrollDelegate so press and release on a row come back to
        // this window. The count given here is whatever MemScrollData holds at Init; Open refills
        // the list and passes the new count through ReSelectData.
        MemScroll.Init(MemScrollData.Count, delegate (UIListItem item, int Index)
        {
            CGUIBattleReadyBar Bar = item.Target.GetComponent<CGUIBattleReadyBar>();
            Bar.ArenaSetData(MemScrollData[Index], ScrollDelegate, Common.eFormationSlot.ArenaDef);
        });

        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;

        UIEventListener.Get(MemDownBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemDownBtn).parameter = "SaveFormation";

        UIEventListener.Get(MemFormationUpgradeBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemFormationUpgradeBtn).parameter = "PlusFormation";

        UIEventListener.Get(MemSlotOutBt).onClick = SlotOutDelegate;

        // The auto formation button is found by its path in the window hierarchy, so the path must
        // match the prefab or the lookup fails.
        MemAutoFormationBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
        UIEventListener.Get(MemAutoFormationBtn).parameter = "AutoFormation";
        UIEventListener.Get(MemAutoFormationBtn).onClick = ButtonDelegate;
        MemAutoFormationTxt = MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();
    }

    public override void Open()
    {
        // 현재 포메이션 카피뜨기 & 튜토리얼 진행중일시 현재 포메이션 날리기
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
        {
            // The snapshot is taken before the tutorial wipe, so closing during the tutorial
            // restores the formation that was there before.
            MemOriginalFormation[i] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i];

            if (CSingleton<CTutorialManager>.GetInst.TutorialState == true)
                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = 0;

            // 100/255 is the dimmed alpha of a slot without a model; CreateChar raises it to
            // 200/255 once a model is placed.
            MemSlotPanel[i].alpha = 100f / 255f;
        }
        // The screen opens on the tab saved with the arena defence formation.
        TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaDef);
        TapSelectAni();
        TapBonusText();

        // The soldier list is rebuilt on each open so soldiers gained or lost since the last visit
        // show up.
        ScrollSoldierListSetting();
        // Clears any leftover pick and recomputes the hidden bonus lines for the formation just
        // loaded.
        SlotEffect(false);

        MemScrollTouchSavePK = 0;
        MemSlotTouchSavePK = 0;
        // Makes Update load and place the slot models on the next frame.
        MemCharLoading = false;
        MemSide.Open();
        base.Open();
    }

    public override void Open(object value_)
    {
        Open();
    }

    /// <summary>
    /// Turns the two picks and the number of filled slots into the state that FormationSlot and
    /// SlotEffect act on. A slot pick with no scroll pick gives SlotChange; a scroll pick whose
    /// soldier shares its display name with a placed soldier gives ChangeType; any other scroll
    /// pick gives MaxSelect at five or more filled slots and Select below that. With neither pick
    /// it returns None. Example: four soldiers placed and a scroll pick named unlike all of them
    /// gives Select.
    /// </summary>
    public Common.eFormationState ChackState()
    {
        // Five filled slots is the cap: in MaxSelect, FormationSlot only lets a new soldier
        // replace one already placed.
        if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.ArenaDef) >= 5)
        {
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
                return Common.eFormationState.SlotChange;
            else if (MemScrollTouchSavePK != 0)
            {
                // Names are compared in the current display language, so two soldier records with
                // the same name count as the same character.
                string Name = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                string CName = string.Empty;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] != 0)
                    {
                        CName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                        // The first match decides the state; SlotEffect and FormationSlot find the
                        // matching slot again by name.
                        if (string.Equals(Name, CName))
                            return Common.eFormationState.ChangeType;
                    }
                }
                return Common.eFormationState.MaxSelect;
            }
        }
        else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.ArenaDef) < 5)
        {
            if (MemSlotTouchSavePK != 0 && MemScrollTouchSavePK == 0)
                return Common.eFormationState.SlotChange;
            else if (MemScrollTouchSavePK != 0)
            {
                string Name = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                string CName = string.Empty;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] != 0)
                    {
                        CName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                        if (string.Equals(Name, CName))
                            return Common.eFormationState.ChangeType;
                    }
                }
                return Common.eFormationState.Select;
            }
        }

        return Common.eFormationState.None;
    }

    /// <summary>
    /// With true, lights the slots a tap may target in the current state. With false, it hides all
    /// highlights, recounts the hidden bonus lines from the formation, clears both picks and
    /// re-lays the grid, which makes it the common end of every action on this screen.
    /// </summary>
    public void SlotEffect(bool State_)
    {
        if (State_ == true)
        {
            switch (ChackState())
            {
                case Common.eFormationState.None:
                    break;
                case Common.eFormationState.Select:
                case Common.eFormationState.SlotChange:
                    // Select and SlotChange light every slot; when a slot is picked, the remove
                    // button is moved onto that slot and drawn at z -300.
                    for (int i = 0; i < MemSlotEffect.Length; i++)
                    {
                        MemSlotEffect[i].SetActive(true);
                        if(MemSlotTouchSavePK != 0)
                        {
                            MemSlotOutBt.SetActive(true);
                            MemSlotOutBt.transform.localPosition = new Vector3(MemSlotSet[MemFirstSlotIndex].transform.localPosition.x, MemSlotSet[MemFirstSlotIndex].transform.localPosition.y, -300);
                        }
                    }
                    break;
                // At the cap only filled slots light up, since replacing one is the only move
                // left.
                case Common.eFormationState.MaxSelect:
                    for (int i = 0; i < MemSlotEffect.Length; i++)
                    {
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] != 0)
                            MemSlotEffect[i].SetActive(true);
                    }
                    break;
                // Only the slot holding the same-named soldier lights up, because that is the only
                // slot FormationSlot accepts in this state.
                case Common.eFormationState.ChangeType:
                    {
                        string Name = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        string CName = string.Empty;
                        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
                        {
                            MemSlotEffect[i].SetActive(false);
                            if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] != 0)
                            {
                                CName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                                if (string.Equals(Name, CName))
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
            MemFormationPosName[(int)Common.eFormationHiddenBonusType.Vertical].gameObject.SetActive(false);
            MemFormationPosName[(int)Common.eFormationHiddenBonusType.Over].gameObject.SetActive(false);
            // Entries 0 to 2 count filled slots in each group i / 3 and entries 3 to 5 in each
            // group i % 3; they are zeroed here before the count.
            for (int i = 0; i < MemHiddenBonusChack.Length; i++)
            {
                MemHiddenBonusChack[i] = 0;
                MemHiddenBonusText[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < MemBingoEffect.Length; i++)
                MemBingoEffect[i].SetActive(false);
            for (int i = 0; i < MemSlotEffect.Length; i++)
            {
                MemSlotEffect[i].SetActive(false);
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] != 0)
                {
                    // For filled slot i, the tally of its i / 3 group and its i % 3 group is
                    // raised when k matches, and a tally of 3 means that line of three is full.
                    // Example: slots 0, 1 and 2 filled bring entry 0 to 3, showing bonus text 0
                    // and putting the first bingo effect on slot 1, the middle of that line; slots
                    // 2, 5 and 8 bring entry 5 to 3 and put the second effect on slot 5.
                    for (int k = 0; k < 3; k++)
                    {
                        if (i / 3 == k)
                            MemHiddenBonusChack[k]++;
                        // Once a tally reaches 3 this block runs again on later iterations,
                        // reapplying the same text and position for that k.
                        if (MemHiddenBonusChack[k] == 3)
                        {
                            // SetHiddenBonusInfo fills the bonus texts for the current tab before
                            // one of them is shown.
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[k].gameObject.SetActive(true);
                            // There is one bingo effect per direction, so with two full lines of
                            // the same direction it ends on the one with the higher k.
                            MemBingoEffect[0].transform.localPosition = new Vector3(MemSlotSet[k * 3 + 1].transform.localPosition.x, MemSlotSet[k * 3 + 1].transform.localPosition.y, 1300);
                            MemBingoEffect[0].SetActive(true);
                            MemFormationPosName[(int)Common.eFormationHiddenBonusType.Vertical].gameObject.SetActive(true);
                        }

                        if (i % 3 == k)
                            MemHiddenBonusChack[k + 3]++;
                        if (MemHiddenBonusChack[k + 3] == 3)
                        {
                            SetHiddenBonusInfo();
                            MemHiddenBonusText[k + 3].gameObject.SetActive(true);
                            MemBingoEffect[1].transform.localPosition = new Vector3(MemSlotSet[k + 3].transform.localPosition.x, MemSlotSet[k + 3].transform.localPosition.y, 1300);
                            MemBingoEffect[1].SetActive(true);
                            MemFormationPosName[(int)Common.eFormationHiddenBonusType.Over].gameObject.SetActive(true);
                        }
                    }
                }
            }

            // Clearing both picks here is what ends every selection; the handlers rely on it.
            MemSlotTouchSavePK = 0;
            MemScrollTouchSavePK = 0;

            // Forces the grid to re-lay its children now rather than on a later frame.
            MemFormationGrid.enabled = true;
            MemFormationGrid.repositionNow = true;
            MemFormationGrid.Reposition();
        }
    }

    public override void Update()
    {
        // Retried every frame until the models are built, so a slow asset only delays them.
        if (MemCharLoading == false)
            MemCharLoading = FormationCharLoad();

        if (MemIsScrollPress == true)
        {
            // RealTime.deltaTime is NGUI's unscaled frame time, so the hold timer runs even when
            // Time.timeScale is zero.
            MemScrollPressTime += RealTime.deltaTime;

            // A one-second hold opens the soldier info popup, and MemIsScrollDrag is set so the
            // later release does not also pick the soldier.
            if (MemScrollPressTime >= 1f)
            {
                Debug.Log("캐릭터 팝업 ! 띄울 자리!");
                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemSelectCharInfoPK, 0);

                MemIsScrollPress = false;
                MemScrollPressTime = 0f;
                MemIsScrollDrag = true;
                // Shrinks a picked slot's model back from the 0.3 pick scale to the normal 0.25
                // before SlotEffect clears the pick.
                if (MemSlotTouchSavePK != 0)
                    MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                SlotEffect(false);
            }
            // Starting to drag the list cancels the hold and marks the release as not a tap.
            if (MemScroll.isDragging == true)
            {
                MemIsScrollPress = false;
                MemScrollPressTime = 0f;
                MemIsScrollDrag = true;
            }
        }
        MemSide.Update();
    }

    /// <summary>
    /// With true, hides the slot models and the formation upgrade popup and writes the snapshot
    /// back, dropping unsaved edits. With false, it repeats Open's setup, taking a new snapshot and
    /// reloading the list, tab texts and models.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj[i] != null)
                MemCharObj[i].SetActive(!State_);
        }
        // The upgrade popup follows this window's visibility only while it is in the open popup
        // list.
        if(INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
            INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);

        if (State_ == false)
        {
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
            {
                MemOriginalFormation[i] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i];

                if (CSingleton<CTutorialManager>.GetInst.TutorialState == true)
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = 0;

                MemSlotPanel[i].alpha = 100f / 255f;
            }
            TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaDef);
            TapSelectAni();
            TapBonusText();

            ScrollSoldierListSetting();
            SlotEffect(false);

            MemScrollTouchSavePK = 0;
            MemSlotTouchSavePK = 0;
            MemCharLoading = false;
        }
        else
        {
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
            {
                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = MemOriginalFormation[i];
            }
        }
        base.HideWindow(State_);
    }

    /// <summary>
    /// Destroys the slot models immediately and clears the references, so CreateChar starts from
    /// empty slots the next time the window opens.
    /// </summary>
    public override void Close()
    {
        for (int i = 0; i < MemCharObj.Length; i++)
        {
            if (MemCharObj != null)
            {
                GameObject.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
            }
        }
        MemSide.Close();
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Handles a tap on slot data_, 0 to 8. With a scroll pick, ChackState decides: Select fills
    /// any slot, MaxSelect only replaces a filled slot, ChangeType only replaces the slot whose
    /// soldier has the same name, and a tap that fits none just clears the picks. Without a scroll
    /// pick, the first tap on a filled slot picks it and a second tap swaps or moves it.
    /// </summary>
    public void FormationSlot(GameObject obj_, object data_)
    {
        // 스크롤이 선택되어있을때
        if (MemScrollTouchSavePK != 0)
        {
            switch (ChackState())
            {
                case Common.eFormationState.Select:
                    // Below the cap any slot takes the soldier, replacing whoever is there.
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] = MemScrollTouchSavePK;
                    FModManager.GetInstance.PlaySoundUI(6015);
                    MemCharLoading = false;
                    SlotEffect(false);
                    break;
                case Common.eFormationState.MaxSelect:
                    // At the cap an empty slot is refused and the picks are cleared.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] != 0)
                    {
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] = MemScrollTouchSavePK;
                        FModManager.GetInstance.PlaySoundUI(6015);
                        MemCharLoading = false;
                        SlotEffect(false);
                        break;
                    }

                    SlotEffect(false);
                    break;
                case Common.eFormationState.ChangeType:
                    // Replacement is allowed only where the names match, so a scroll pick never
                    // adds a second soldier whose name is already placed.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] != 0)
                    {
                        string SName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
                        string BName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

                        if (string.Equals(SName, BName) == true)
                        {
                            FModManager.GetInstance.PlaySoundUI(6015);
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] = MemScrollTouchSavePK;
                            MemCharLoading = false;
                            SlotEffect(false);
                            break;
                        }
                    }

                    SlotEffect(false);
                    break;
            }
            // 스크롤이 안선택 되어있을때 키워드 = 무조건 슬롯에 있는 캐릭 클릭한거!
        }
        else if (MemScrollTouchSavePK == 0)
        {
            if (MemSlotTouchSavePK == 0)
            {
                // 슬롯에 캐릭터가 있을때를 걸러내고
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] != 0)
                {
                    // First tap on a filled slot: remember the soldier and its index, enlarge its
                    // model from 0.25 to 0.3 as the pick cue, and light the targets.
                    FModManager.GetInstance.PlaySoundUI(6022);
                    MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_];
                    MemFirstSlotIndex = (int)data_;
                    MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;

                    SlotEffect(true);
                }
            }
            else if (MemSlotTouchSavePK != 0)
            {
                // 스크롤이 선택되어있지 않고 슬롯이 선택되어져있는 상태[누른애를 또누른경우는 배제]에서!
                if (ChackState() == Common.eFormationState.SlotChange)
                {
                    // 스왑
                    if (MemFirstSlotIndex != (int)data_)
                    {
                        // Swaps with the tapped slot; when that slot is empty this becomes a move.
                        // Example: A in slot 1 and slot 4 empty, tapping 1 then 4 leaves slot 1
                        // empty and A in slot 4.
                        FModManager.GetInstance.PlaySoundUI(6015);
                        long LastSlot = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_];
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][MemFirstSlotIndex] = LastSlot;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][(int)data_] = MemSlotTouchSavePK;
                        MemCharLoading = false;
                        SlotEffect(false);
                    }
                    else
                    {
                        // Tapping the picked slot again cancels the pick and restores the normal
                        // model scale.
                        MemCharObj[(int)data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        SlotEffect(false);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Press (state true) on a list row records its soldier and starts the hold timer in Update.
    /// Release (state false) counts as a tap only if the row was still pressed, not dragged and
    /// held under a second. A tap on a soldier already in the formation removes it from its slot;
    /// otherwise it becomes the scroll pick, or cancels the picks when a scroll pick already
    /// exists.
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
            if (MemIsScrollPress == true && MemIsScrollDrag == false)
            {
                MemIsScrollPress = false;

                if (MemScrollPressTime < 1.0f)
                {

                    if (MemScrollTouchSavePK == 0)
                    {
                        // 맨처음 누른 상황
                        MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;

                        // Tapping a placed soldier takes it out of its slot; SlotEffect(false)
                        // also zeroes the scroll pick just set, and the press fields are reset
                        // here because the return skips the reset at the end.
                        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
                        {
                            if (MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i])
                            {
                                FModManager.GetInstance.PlaySoundUI(6016);
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = 0;
                                MemCharLoading = false;
                                SlotEffect(false);
                                MemScrollPressTime = 0.0f;
                                MemIsScrollDrag = false;
                                return;
                            }
                        }

                        // With a slot already picked, a scroll tap cancels both picks instead of
                        // combining them.
                        if (MemScrollTouchSavePK != 0)
                        {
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
                    else if (MemScrollTouchSavePK != 0)
                    {
                        // 이미 누른 상황
                        SlotEffect(false);
                    }
                }
            }
            // Every release ends the press, whether or not it counted as a tap.
            MemScrollPressTime = 0.0f;
            MemIsScrollDrag = false;
        }
    }

    /// <summary>
    /// Rebuilds the slot models from the formation. A filled slot always has its old model
    /// destroyed, and a slot whose soldier is missing from MemSoldierData is also emptied; a new
    /// model is then made only if the soldier's asset reports 1f. Empty slots lose any model.
    /// Placing a model sets the slot's alpha to 200/255, removing one sets it to 100/255.
    /// </summary>
    public void CreateChar()
    {
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
        {
            long PK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i];
            if (PK != 0)
            {
                if (MemCharObj[i] != null)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(PK))
                    {
                        CSoldierDataBase Instance = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[PK];
                        GameObject.DestroyImmediate(MemCharObj[i]);
                        MemCharObj[i] = null;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }
                    else
                    {
                        GameObject.DestroyImmediate(MemCharObj[i]);
                        MemCharObj[i] = null;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = 0;
                        MemSlotPanel[i].alpha = 100f / 255f;
                    }
                }
                if (MemCharObj[i] == null && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(PK))
                {
                    CSoldierDataBase Instance = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[PK];

                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Instance.MemMercenaryBase.MemEName, "Charactor", Instance.MemMercenaryBase.MemVariation, true) == 1f)
                    {
                        // The model is created from the soldier's code, then moved and rotated to
                        // the slot's anchor and scaled by CFrameManager's MemCharRate.
                        MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(Instance.MemMercenaryBase.MemCode, 0);

                        MemCharObj[i].transform.position = MemSlotCharPos[i].transform.position;
                        MemCharObj[i].transform.rotation = MemSlotCharPos[i].transform.rotation;
                        MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        MemSlotPanel[i].alpha = 200f / 255f;
                    }
                }
            }
            else if (PK == 0 && MemCharObj[i] != null)
            {
                GameObject.DestroyImmediate(MemCharObj[i]);
                MemCharObj[i] = null;
                MemSlotPanel[i].alpha = 100f / 255f;
            }
        }
    }

    /// <summary>
    /// Runs the same readiness count as BeforeLoading, called from Update while MemCharLoading is
    /// false. Once every assigned soldier reports 1f it builds the models, closes the small loading
    /// indicator and re-sorts and refreshes the soldier list, returning true so Update stops
    /// calling it. Until then it returns false and the indicator stays up. Example: two of three
    /// loaded gives false, and the next frame tries again.
    /// </summary>
    public bool FormationCharLoad()
    {
        // Opened on every call; only the call that succeeds closes it.
        INGUIWinMgr.GetInst.OpenSmallLoading();
        int TotalCount = 0;
        int LoadCount = 0;


        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef].Length; i++)
        {
            long PK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef][i];
            if (PK != 0)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(PK))
                {
                    TotalCount++;
                    CSoldierDataBase Instance = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[PK];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Instance.MemMercenaryBase.MemEName, "Charactor", Instance.MemMercenaryBase.MemVariation, true) == 1f)
                        LoadCount++;
                }
                else
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef][i] = 0;
            }
        }

        if (TotalCount == LoadCount)
        {
            CreateChar();
            INGUIWinMgr.GetInst.CloseSmallLoding();
            MemScrollData.Sort(MemSort);
            MemScroll.ReSelectDataSavePos(MemScrollData.Count);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Refills the list from every soldier in MemSoldierData and gives the scroll the new row
    /// count.
    /// </summary>
    public void ScrollSoldierListSetting()
    {
        MemScrollData.Clear();
        foreach (CSoldierDataBase Instance in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            MemScrollData.Add(Instance);
        }
        MemScrollData.Sort(MemSort);
        MemScroll.ReSelectData(MemScrollData.Count);
    }

    /// <summary>
    /// Marks the selected tab white and the others gray.
    /// </summary>
    public void TapSelectAni()
    {
        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            if (TapNumber == i)
                MemTapMark[i].color = Color.white;
            else
                MemTapMark[i].color = Color.gray;
        }
    }

    /// <summary>
    /// Empties the picked slot; the button is only shown while a slot is picked, which is what
    /// keeps MemFirstSlotIndex valid here.
    /// </summary>
    private void SlotOutDelegate(GameObject obj_, object data_)
    {
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][MemFirstSlotIndex] = 0;
        FModManager.GetInstance.PlaySoundUI(6016);
        MemCharLoading = false;
        SlotEffect(false);
    }
    /// <summary>
    /// Runs the button named by data_. Before that it undoes the pick enlargement and afterwards
    /// SlotEffect(false) clears any pick, so every button also cancels a selection.
    /// </summary>
    private void ButtonDelegate(GameObject obj_, object data_)
    {
        if (MemSlotTouchSavePK != 0)
            MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        
        switch ((string)data_)
        {
            case "XBtn":
                // The close button discards edits by writing the snapshot back before the window
                // closes.
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2].Length; i++)
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][i] = MemOriginalFormation[i];
                }

                INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationDefence");
                FModManager.GetInstance.PlaySoundUI(6022);
                break;
            case "SaveFormation":
                // Saving refuses an empty formation with a message popup; otherwise it stores the
                // selected tab and asks the server to save the arena defence formation.
                int count_ = 0;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef).Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef)[i] != 0)
                        count_++;
                }
                if (count_ == 0)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838),
                            CSingleton<CStringManager>.GetInst.GetString(840), CSingleton<CStringManager>.GetInst.GetString(836),
                            string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.ArenaDef, (Common.eFormationTab)TapNumber);
                    CSingleton<ServerManager>.GetInst.ArenaDefFormationSave();
                }
                FModManager.GetInstance.PlaySoundUI(6022);
                break;
            // Touching the background only cancels the pick, through the reset before and after
            // the switch.
            case "BackTouch":
                break;
            case "PlusFormation":
                INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab)TapNumber, 0);
                FModManager.GetInstance.PlaySoundUI(6022);
                break;
            case "AutoFormation":
                // The loading indicator opened here is closed by FormationCharLoad once the new
                // formation's models are built.
                INGUIWinMgr.GetInst.OpenSmallLoading();
                // Auto formation builds a formation from the full soldier list and replaces the
                // current one; it stays unsaved until the save button.
                CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.ArenaDef, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
                MemCharLoading = false;
                FModManager.GetInstance.PlaySoundUI(6022);
                break;
        }

        SlotEffect(false);
    }
    /// <summary>
    /// Same save path as the save button, without the pick reset before it.
    /// </summary>
    public void TutorialFormationSave()
    {
        int count_ = 0;
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef).Length; i++)
        {
            if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef)[i] != 0)
                count_++;
        }
        if (count_ == 0)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838),
                    CSingleton<CStringManager>.GetInst.GetString(840), CSingleton<CStringManager>.GetInst.GetString(836),
                    string.Empty, string.Empty, string.Empty, null, null, false, false, false);
        }
        else
        {
            CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.ArenaDef, (Common.eFormationTab)TapNumber);
            CSingleton<ServerManager>.GetInst.ArenaDefFormationSave();
        }
        FModManager.GetInstance.PlaySoundUI(6022);
    }

    /// <summary>
    /// True once the slot models match the current formation.
    /// </summary>
    public bool CharLoading { get { return MemCharLoading; } }

    /// <summary>
    /// Same as the auto formation button, run without a button press.
    /// </summary>
    public void TutorialAutoSelect()
    {
        INGUIWinMgr.GetInst.OpenSmallLoading();
        CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.ArenaDef, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(MemScrollData));
        MemCharLoading = false;
        FModManager.GetInstance.PlaySoundUI(6022);
        SlotEffect(false);
    }

    /// <summary>
    /// Closes the window without writing the snapshot back as the close button does, so current
    /// edits stay in memory.
    /// </summary>
    public void FormationWinClouse()
    {
        Debug.Log("저장하기 타냐?");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationDefence");
    }

    /// <summary>
    /// Switching tabs first cancels any pick; tapping the tab already chosen does nothing more. The
    /// new tab only changes the texts here and is stored with the formation on save.
    /// </summary>
    private void TapDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        if (MemSlotTouchSavePK != 0)
            MemCharObj[MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;

        SlotEffect(false);

        if (TapNumber == (int)data_)
            return;

        TapNumber = (int)data_;
        TapSelectAni();
        TapBonusText();
        //숨은 보너스 업데이트
        SetHiddenBonusInfo();
    }

    /// <summary>
    /// Refreshes every tab-dependent text; LanguageSetting uses it after a language change.
    /// </summary>
    public void TapUpdate()
    {
        TapSelectAni();
        TapBonusText();
        SetHiddenBonusInfo();
    }

    /// <summary>
    /// Shows "Lv." with the tab's formation level and name, and a bonus line computed as Basicbonus
    /// + Plusbonus × (level − 1). Example: Basicbonus 5 and Plusbonus 2 at level 3 give 5 + 2 × 2 =
    /// 9.
    /// </summary>
    public void TapBonusText()
    {
        switch ((Common.eFormationTab)TapNumber)
        {
            case Common.eFormationTab.Attack:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] + " " + CSingleton<CStringManager>.GetInst.GetString(203);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
            case Common.eFormationTab.Defence:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] + " " + CSingleton<CStringManager>.GetInst.GetString(204);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
            case Common.eFormationTab.Average:
                MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] + " " + CSingleton<CStringManager>.GetInst.GetString(205);
                MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
        }

        // The bonus data is looked up by the tab index.
        CFormationBonus Bonus = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(TapNumber);

        MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288) + GetOptionName(Bonus.Bonustype) + " "
            + (Bonus.Basicbonus +
            Bonus.Plusbonus * ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[TapNumber] - 1))
            + CSingleton<CStringManager>.GetInst.GetString(289);
        MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
    }

    /// <summary>
    /// Computes the two line bonuses for the current tab as Plusbonus + (level − 1) /
    /// Changebonuslevel × Changebonusvalue. Example: level 7, Changebonuslevel 3, Changebonusvalue
    /// 2 and Plusbonus 4 give 4 + 6 / 3 × 2 = 8. The V entry's value goes to the ▲ texts 0 to 2 and
    /// the H entry's to the ◀ texts 3 to 5, matching the i / 3 and i % 3 groups counted in
    /// SlotEffect.
    /// </summary>
    private void SetHiddenBonusInfo()
    {
        float Senge = 0f;
        float Garo = 0f;
        string SengeName = string.Empty;
        string GaroName = string.Empty;


        switch ((Common.eFormationTab)TapNumber)
        {
            case Common.eFormationTab.Attack:
                CFormationHiddenBonus offensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
                CFormationHiddenBonus offensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
                Senge = offensiveH.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] - 1) / offensiveH.Changebonuslevel * offensiveH.Changebonusvalue;
                Garo = offensiveV.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] - 1) / offensiveV.Changebonuslevel * offensiveV.Changebonusvalue;
                SengeName = GetOptionName(offensiveH.Bonustype);
                GaroName = GetOptionName(offensiveV.Bonustype);
                break;
            case Common.eFormationTab.Defence:
                CFormationHiddenBonus defensiveH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus defensiveV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
                Senge = defensiveH.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] - 1) / defensiveH.Changebonuslevel * defensiveH.Changebonusvalue;
                Garo = defensiveV.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] - 1) / defensiveV.Changebonuslevel * defensiveV.Changebonusvalue;
                SengeName = GetOptionName(defensiveH.Bonustype);
                GaroName = GetOptionName(defensiveV.Bonustype);
                break;
            case Common.eFormationTab.Average:
                CFormationHiddenBonus balanceH = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus balanceV = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
                Senge = balanceH.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] - 1) / balanceH.Changebonuslevel * balanceH.Changebonusvalue;
                Garo = balanceV.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] - 1) / balanceV.Changebonuslevel * balanceV.Changebonusvalue;
                SengeName = GetOptionName(balanceH.Bonustype);
                GaroName = GetOptionName(balanceV.Bonustype);
                break;
        }

        // Summary label 0 shows the V bonus and label 1 the H bonus.
        MemFormationStateName[0].text = GaroName;
        MemFormationStateName[1].text = SengeName;
        MemformationStateValue[0].text = Garo + " %";
        MemformationStateValue[1].text = Senge + " %";

        MemHiddenBonusText[0].text = "▲\n " + GaroName + " +" + Garo + "%";
        MemHiddenBonusText[1].text = "▲\n " + GaroName + " +" + Garo + "%";
        MemHiddenBonusText[2].text = "▲\n " + GaroName + " +" + Garo + "%";

        MemHiddenBonusText[3].text = "◀  " + SengeName + " +" + Senge + "%";
        MemHiddenBonusText[4].text = "◀  " + SengeName + " +" + Senge + "%";
        MemHiddenBonusText[5].text = "◀  " + SengeName + " +" + Senge + "%";

        MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
    }

    /// <summary>
    /// Maps a bonus type key from the bonus data to its localized name; an unrecognised key gives
    /// an empty string.
    /// </summary>
    private string GetOptionName(string type)
    {
        string Name = string.Empty;
        switch (type)
        {
            case "Counterprob":
                Name = CSingleton<CStringManager>.GetInst.GetString(195);
                break;
            case "As":
                Name = CSingleton<CStringManager>.GetInst.GetString(196);
                break;
            case "Att":
                Name = CSingleton<CStringManager>.GetInst.GetString(197);
                break;
            case "Def":
                Name = CSingleton<CStringManager>.GetInst.GetString(198);
                break;
            case "Flee":
                Name = CSingleton<CStringManager>.GetInst.GetString(199);
                break;
            case "Hp":
                Name = CSingleton<CStringManager>.GetInst.GetString(200);
                break;
            case "Sc":
                Name = CSingleton<CStringManager>.GetInst.GetString(201);
                break;
            case "Cri":
                Name = CSingleton<CStringManager>.GetInst.GetString(202);
                break;
            case "AttDef":
                Name = CSingleton<CStringManager>.GetInst.GetString(554);
                break;
            case "Acc":
                Name = CSingleton<CStringManager>.GetInst.GetString(555);
                break;
            case "Resist":
                Name = CSingleton<CStringManager>.GetInst.GetString(556);
                break;
        }
        return Name;
    }

    /// <summary>
    /// Applies localized texts to the save button, auto formation button and title, then refreshes
    /// the tab texts and the side menu before the base class runs.
    /// </summary>
    public override void LanguageSetting()
    {
        MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(234);
        MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(234);

        MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
        MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);

        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(194);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(194);

        TapUpdate();
        MemSide.LanguageSetting();
        base.LanguageSetting();
    }
}
