/*
 * Runs a window where the player arranges a town defence lineup and saves it to the server.
 * Soldiers go into the grid slots of entry 4 of MemFormation_Normal, and weapon units go into the
 * defence unit slots of the town unit manager. Open snapshots both lineups, so the X button and
 * HideWindow(true) can put them back. Taps on the soldier list and on the slots form a two-step
 * selection held in MemScrollTouchSavePK and MemSlotTouchSavePK: ChackState classifies it,
 * SlotEffect(true) lights the valid targets, and SlotEffect(false) drops it and recounts the
 * full-line bonus markers. Any lineup change sets MemCharLoading or MemUnitLoading to false, and
 * that makes Update poll asset loading each frame and rebuild the slot models once everything
 * reports loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGUIMatchFormationDefence : CGUIFormationBase
{
    /// <summary>
    /// Index of the selected formation tab. It is cast to Common.eFormationTab for SetFormationTap
    /// and for the label switches, and TapBonusText also uses it to index MemSoldierFormationLevel.
    /// </summary>
    private int TapNumber;
    /// <summary>
    /// Every soldier in MemSoldierData, sorted with MemSort. It backs the scroll view items bound
    /// in Init and is the candidate pool passed to auto formation.
    /// </summary>
    private List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();
    private Common.TownDefSoldier_Sort MemSort = new Common.TownDefSoldier_Sort();
    /// <summary>
    /// Seconds a list item has been held. Update adds to it only while MemIsScrollPress is set, and
    /// at 1 second the press becomes a long press.
    /// </summary>
    private float MemScrollPressTime;
    private bool MemIsScrollPress;
    /// <summary>
    /// Set by a long press or a drag so that the following release is not treated as a tap.
    /// ScrollDelegate clears it on every release.
    /// </summary>
    private bool MemIsScrollDrag;
    /// <summary>
    /// Character model per soldier slot, indexed like the formation array. An entry is null while
    /// the slot is empty or its asset has not loaded yet.
    /// </summary>
    private GameObject[] MemCharObj = new GameObject[9];
    /// <summary>
    /// Server id of the soldier tapped in the list, waiting for a slot tap. Zero means nothing is
    /// pending, and SlotEffect(false) resets it.
    /// </summary>
    private long MemScrollTouchSavePK;
    /// <summary>
    /// Server id of the soldier in the first tapped slot, with MemFirstSlotIndex as that slot's
    /// index. Zero means no slot is pending.
    /// </summary>
    private long MemSlotTouchSavePK;
    private int MemFirstSlotIndex;
    /// <summary>
    /// True once the slot character models match the formation. Clearing it makes the next Update
    /// call FormationCharLoad each frame until it returns true.
    /// </summary>
    private bool MemCharLoading;
    private long MemSelectCharInfoPK;
    /// <summary>
    /// Six line counters filled by SlotEffect(false): entries 0 to 2 count filled slots per row and
    /// entries 3 to 5 per column. A count of 3 marks a full line.
    /// </summary>
    private int[] MemHiddenBonusChack = new int[0x6];
    /// <summary>
    /// True once the unit models are built. Clearing it makes Update poll FormationUnitLoad and
    /// then call CreateUnit.
    /// </summary>
    private bool MemUnitLoading;
    /// <summary>
    /// The four unit slot roots found under CharPoint/Unit0 to Unit3 in Init. The plane, position
    /// and model arrays below share the same index, which is also the defence unit slot index.
    /// </summary>
    private GameObject[] MemUnitSet = new GameObject[4];
    private UISprite[] MemUnitPlane = new UISprite[4];
    private GameObject[] MemUnitPos = new GameObject[4];
    private GameObject[] MemUnitObj = new GameObject[4];
    /// <summary>
    /// Lineup snapshots. Open fills both; HideWindow(false) refills only the soldier one. The X
    /// button restores both, and ChackFormationState compares the current lineups against them.
    /// </summary>
    private long[] MemOriginalFormation = new long[0x9];
    private int[] MemOriginalUnitFormation = new int[4];
    private CGUIBattlereadySide MemSide = new CGUIBattlereadySide();
    private GameObject MemAutoFormationBtn;
    private UILabel MemAutoFormationTxt;
    public bool MemStartBattle;
    private GameObject MemTimeCount;
    private UILabel MemDownBtnTxt2;
    private GameObject MemKeyIconSet;
    /// <summary>
    /// Value given to Open(object). 0 and 1 choose the re-save request and the match-end watch in
    /// Update; 2 to 4 are sent as an sbyte with SendSoldierMatchDef. It also picks the save button
    /// label.
    /// </summary>
    private int MemOpenType;

    /// <summary>
    /// Lets other code check whether the slot character models have been built for the current
    /// formation.
    /// </summary>
    public bool CharLoading
    {
        get
        {
            return this.MemCharLoading;
        }
    }

    /// <summary>
    /// Ready only when every character asset and every unit asset of the current lineups reports
    /// loaded. The &amp;&amp; short-circuits, so FormationUnitLoad, which also opens the small
    /// loading indicator, does not run while characters are still loading. CharLoad also clears
    /// slots whose soldier no longer exists.
    /// </summary>
    public override bool BeforeLoading()
    {
        if (this.CharLoad() && this.FormationUnitLoad())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shared click handler. The string parameter set in Init selects the branch, and the selection
    /// is always cancelled afterwards through SlotEffect(false).
    /// </summary>
    private void ButtonDelegate(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        // A pending slot tap enlarged that slot's model to 0.3. It is shrunk back to 0.25 here
        // because the selection is about to be dropped.
        if (this.MemSlotTouchSavePK != 0L)
        {
            this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        }
        switch ((string) data_)
        {
            // Cancel: both snapshots are copied back before closing, so unsaved edits to soldiers
            // and units are discarded.
            case "XBtn":
                FModManager.GetInstance.PlaySoundUI(6022u);
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = this.MemOriginalFormation[i];
                }
                for (int j = 0; j < this.MemOriginalUnitFormation.Length; j++)
                {
                    CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[j] = this.MemOriginalUnitFormation[j];
                }
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");
                break;

            case "SaveFormation":
                this.SaveFormation();
                break;

            // A background tap has no case of its own. It still gets the scale reset and the
            // SlotEffect(false) around the switch, which cancels any pending selection.
            case "BackTouch":
                break;

            case "PlusFormation":
                FModManager.GetInstance.PlaySoundUI(6022u);
                // Opens the formation upgrade popup for the current tab.
                INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab) this.TapNumber, 0);
                break;

            case "AutoFormation":
                this.AutoFormation();
                break;
        }
        this.SlotEffect(false);
    }

    /// <summary>
    /// Checks that the lineup is complete, stores the chosen tab, and sends the save followed by a
    /// request that depends on MemOpenType. When validation fails, an OK popup shows and nothing is
    /// sent.
    /// </summary>
    private void SaveFormation()
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // Counts the filled defence unit slots. At least one unit is needed to save.
        int unitCount = 0;
        for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot.Length; i++)
        {
            if (CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] != 0)
            {
                unitCount++;
            }
        }
        // The soldiers are checked first. If both lineups are empty, only the soldier message
        // appears.
        if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) == 0)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(951), CSingleton<CStringManager>.GetInst.GetString(950), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
        }
        else if (unitCount == 0)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(951), CSingleton<CStringManager>.GetInst.GetString(953), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
        }
        else
        {
            // The tab is stored on the manager before the save call, so the request reflects the
            // tab shown on screen.
            CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.TownDef1Wave, (Common.eFormationTab) this.TapNumber);
            // The lineup goes to the server first; the dispatch or replace request names only its type.
            CSingleton<ServerManager>.GetInst.TownDefFormationSave();
            // 0 and 1 pass the change class from ChackFormationState (0, 1 or 2). 2 to 4 pass the
            // open type itself. Any other open type sends only the save.
            switch (this.MemOpenType)
            {
                case 0:
                case 1:
                    Debug.Log("체크 잘 되냐? = " + this.ChackFormationState().ToString());
                    CSingleton<ServerManager>.GetInst.ReDefFormationSave(this.ChackFormationState());
                    break;

                case 2:
                case 3:
                case 4:
                    CSingleton<ServerManager>.GetInst.SendSoldierMatchDef((sbyte) this.MemOpenType);
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the soldier formation from MemScrollData and the defence units through the auto
    /// formation manager. Both loading flags are then cleared so Update loads the new assets and
    /// rebuilds the models. The small loading opened here is closed once FormationCharLoad succeeds
    /// or after the unit rebuild in Update.
    /// </summary>
    private void AutoFormation()
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenSmallLoading();
        CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.TownDef1Wave, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(this.MemScrollData));
        CSingleton<CAutoFomationMgr>.GetInst.DefenceUnitFormationSetting();
        this.MemCharLoading = false;
        this.MemUnitLoading = false;
    }

    /// <summary>
    /// Classifies the pending selection. A slot pending with no list soldier gives SlotChange. A
    /// list soldier whose display name matches a placed soldier gives ChangeType. Any other list
    /// soldier gives Select below five placed soldiers and MaxSelect at five or more. Nothing
    /// pending gives None. Example: five placed and a list soldier with a new name gives MaxSelect,
    /// so it can only replace an occupant.
    /// </summary>
    public Common.eFormationState ChackState()
    {
        if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) < 5)
        {
            if ((this.MemSlotTouchSavePK != 0L) && (this.MemScrollTouchSavePK == 0L))
            {
                return Common.eFormationState.SlotChange;
            }
            if (this.MemScrollTouchSavePK != 0L)
            {
                // Names are compared in the current language through MemName[MemStringType], so
                // two different soldiers with the same name count as the same type.
                string memName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                string str2 = string.Empty;
                for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] != 0L)
                    {
                        str2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i]].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                        if (string.Equals(memName, str2))
                        {
                            return Common.eFormationState.ChangeType;
                        }
                    }
                }
                return Common.eFormationState.Select;
            }
        }
        else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) >= 5)
        {
            if ((this.MemSlotTouchSavePK != 0L) && (this.MemScrollTouchSavePK == 0L))
            {
                return Common.eFormationState.SlotChange;
            }
            if (this.MemScrollTouchSavePK != 0L)
            {
                string str3 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                string str4 = string.Empty;
                for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; j++)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][j] != 0L)
                    {
                        str4 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][j]].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                        if (string.Equals(str3, str4))
                        {
                            return Common.eFormationState.ChangeType;
                        }
                    }
                }
                return Common.eFormationState.MaxSelect;
            }
        }
        return Common.eFormationState.None;
    }

    /// <summary>
    /// With true, it lights the slots the pending selection can target. With false, it cancels the
    /// selection, hides all markers and recounts the full rows and columns to show their bonus text
    /// and line effects.
    /// </summary>
    public void SlotEffect(bool State_)
    {
        if (State_)
        {
            switch (this.ChackState())
            {
                case Common.eFormationState.None:
                    break;

                // Any slot is a valid target, so every effect is lit. With a slot pending, the
                // remove button is placed over that slot at z -300.
                case Common.eFormationState.Select:
                case Common.eFormationState.SlotChange:
                    for (int i = 0; i < this.MemSlotEffect.Length; i++)
                    {
                        this.MemSlotEffect[i].SetActive(true);
                        if (this.MemSlotTouchSavePK != 0L)
                        {
                            this.MemSlotOutBt.SetActive(true);
                            this.MemSlotOutBt.transform.localPosition = new Vector3(this.MemSlotSet[this.MemFirstSlotIndex].transform.localPosition.x, this.MemSlotSet[this.MemFirstSlotIndex].transform.localPosition.y, -300f);
                        }
                    }
                    break;

                // The cap is reached, so only occupied slots light up and the list soldier can
                // only replace someone.
                case Common.eFormationState.MaxSelect:
                    for (int j = 0; j < this.MemSlotEffect.Length; j++)
                    {
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][j] != 0L)
                        {
                            this.MemSlotEffect[j].SetActive(true);
                        }
                    }
                    break;

                // Only slots holding a soldier with the list soldier's name are lit, so a
                // same-name soldier can only swap with its counterpart.
                case Common.eFormationState.ChangeType:
                {
                    string selectName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                    string slotName = string.Empty;
                    for (int k = 0; k < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; k++)
                    {
                        this.MemSlotEffect[k].SetActive(false);
                        if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][k] != 0L)
                        {
                            slotName = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][k]].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                            if (string.Equals(selectName, slotName))
                            {
                                this.MemSlotEffect[k].SetActive(true);
                            }
                        }
                    }
                    break;
                }
            }
        }
        else if (!State_)
        {
            this.MemSlotOutBt.SetActive(false);
            this.MemFormationPosName[0].gameObject.SetActive(false);
            this.MemFormationPosName[1].gameObject.SetActive(false);
            // The counters start from zero on each call, so they always reflect the current
            // formation and never accumulate.
            for (int m = 0; m < this.MemHiddenBonusChack.Length; m++)
            {
                this.MemHiddenBonusChack[m] = 0;
                this.MemHiddenBonusText[m].gameObject.SetActive(false);
            }
            for (int n = 0; n < this.MemBingoEffect.Length; n++)
            {
                this.MemBingoEffect[n].SetActive(false);
            }
            // The slots are read as a 3x3 grid: slot / 3 is the row and slot % 3 is the column.
            // Example: with slots 3, 4 and 5 filled, row counter 1 reaches 3 at slot 5, and the
            // row effect moves to slot 4, the middle of that row.
            for (int slot = 0; slot < this.MemSlotEffect.Length; slot++)
            {
                this.MemSlotEffect[slot].SetActive(false);
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][slot] != 0L)
                {
                    for (int line = 0; line < 3; line++)
                    {
                        if ((slot / 3) == line)
                        {
                            this.MemHiddenBonusChack[line]++;
                        }
                        // This check runs again on every later iteration once a line is full, so
                        // it only reapplies the same state. With two full rows, the single row
                        // effect ends on the higher-index row because that is set last.
                        if (this.MemHiddenBonusChack[line] == 3)
                        {
                            this.SetHiddenBonusInfo();
                            this.MemHiddenBonusText[line].gameObject.SetActive(true);
                            this.MemBingoEffect[0].transform.localPosition = new Vector3(this.MemSlotSet[(line * 3) + 1].transform.localPosition.x, this.MemSlotSet[(line * 3) + 1].transform.localPosition.y, 1300f);
                            this.MemBingoEffect[0].SetActive(true);
                            this.MemFormationPosName[0].gameObject.SetActive(true);
                        }
                        if ((slot % 3) == line)
                        {
                            this.MemHiddenBonusChack[line + 3]++;
                        }
                        // Column lines use counters 3 to 5. The effect goes to MemSlotSet[line +
                        // 3], the middle-row slot of that column. Example: slots 1, 4 and 7 fill
                        // counter 4, and the effect sits on slot 4.
                        if (this.MemHiddenBonusChack[line + 3] == 3)
                        {
                            this.SetHiddenBonusInfo();
                            this.MemHiddenBonusText[line + 3].gameObject.SetActive(true);
                            this.MemBingoEffect[1].transform.localPosition = new Vector3(this.MemSlotSet[line + 3].transform.localPosition.x, this.MemSlotSet[line + 3].transform.localPosition.y, 1300f);
                            this.MemBingoEffect[1].SetActive(true);
                            this.MemFormationPosName[1].gameObject.SetActive(true);
                        }
                    }
                }
            }
            // Both pending selections end here, so every path through SlotEffect(false) also acts
            // as a cancel. The grid is then repositioned.
            this.MemSlotTouchSavePK = 0L;
            this.MemScrollTouchSavePK = 0L;
            this.MemFormationGrid.enabled = true;
            this.MemFormationGrid.repositionNow = true;
            this.MemFormationGrid.Reposition();
        }
    }

    /// <summary>
    /// Counts soldiers that exist in MemSoldierData and how many of their character assets report a
    /// load progress of exactly 1. It is ready when the two counts match, and an empty formation
    /// gives 0 == 0 and so is ready. A slot whose soldier id is gone from MemSoldierData is cleared
    /// as a side effect.
    /// </summary>
    public bool CharLoad()
    {
        int num = 0;
        int num2 = 0;
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
        {
            long key = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i];
            if (key != 0L)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(key))
                {
                    num++;
                    CSoldierDataBase base2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[key];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(base2.MemMercenaryBase.MemEName, "Charactor", base2.MemMercenaryBase.MemVariation, true) == 1f)
                    {
                        num2++;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = 0L;
                }
            }
        }
        if (num == num2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the slot character models. Any existing model in an occupied slot is destroyed
    /// first, so every call recreates all placed soldiers. A model is created only when its asset
    /// reports fully loaded, so callers run this after the load checks pass. Empty slots lose their
    /// model and get the dim panel alpha.
    /// </summary>
    public void CreateChar()
    {
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
        {
            long key = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i];
            if (key != 0L)
            {
                if (this.MemCharObj[i] != null)
                {
                    if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(key))
                    {
                        CSoldierDataBase base2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[key];
                        UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
                        this.MemCharObj[i] = null;
                        this.MemSlotPanel[i].alpha = 0.3921569f;
                    }
                    else
                    {
                        UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
                        this.MemCharObj[i] = null;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = 0L;
                        this.MemSlotPanel[i].alpha = 0.3921569f;
                    }
                }
                if ((this.MemCharObj[i] == null) && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(key))
                {
                    CSoldierDataBase base3 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[key];
                    // New models take the slot's anchor position and rotation and a scale of 0.25
                    // times MemCharRate. That is the same scale the deselect paths restore after a
                    // slot tap enlarged a model to 0.3.
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(base3.MemMercenaryBase.MemEName, "Charactor", base3.MemMercenaryBase.MemVariation, true) == 1f)
                    {
                        this.MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(base3.MemMercenaryBase.MemCode, 0);
                        this.MemCharObj[i].transform.position = this.MemSlotCharPos[i].transform.position;
                        this.MemCharObj[i].transform.rotation = this.MemSlotCharPos[i].transform.rotation;
                        this.MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        this.MemSlotPanel[i].alpha = 0.7843137f;
                    }
                }
            }
            else if ((key == 0L) && (this.MemCharObj[i] != null))
            {
                UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
                this.MemCharObj[i] = null;
                this.MemSlotPanel[i].alpha = 0.3921569f;
            }
        }
    }

    /// <summary>
    /// Keeps a unit model whose name still equals its unit id plus "(Clone)", the suffix Unity adds
    /// to instantiated copies, so unchanged slots are not rebuilt. Example: a slot holding unit id
    /// 12 keeps a model named "12(Clone)" and replaces any other. Each new model gets a blob shadow
    /// child, and empty slots are dimmed.
    /// </summary>
    public void CreateUnit()
    {
        for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot.Length; i++)
        {
            if (CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] != 0)
            {
                if (this.MemUnitObj[i] != null)
                {
                    uint unitID = CSingleton<CTownUnitManager>.GetInst.GetDefUnitData(CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i]).UnitID;
                    string b = unitID.ToString() + "(Clone)";
                    if (!string.Equals(this.MemUnitObj[i].name.ToString(), b))
                    {
                        this.MemUnitPlane[i].alpha = 0.3921569f;
                        UnityEngine.Object.DestroyImmediate(this.MemUnitObj[i]);
                        this.MemUnitObj[i] = null;
                    }
                }
                if (this.MemUnitObj[i] == null)
                {
                    uint iD = CSingleton<CTownUnitManager>.GetInst.GetDefUnitData(CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i]).UnitID;
                    if (CCharMngr.Get.LoadWeaponOBJ(iD) == 1f)
                    {
                        this.MemUnitObj[i] = CCharMngr.Get.CreateWeaponOBJ(iD);
                        this.MemUnitObj[i].transform.position = this.MemUnitPos[i].transform.position;
                        this.MemUnitObj[i].transform.rotation = this.MemUnitPos[i].transform.rotation;
                        GameObject obj3 = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
                        obj3.transform.rotation = this.MemUnitPos[i].transform.rotation;
                        obj3.transform.parent = this.MemUnitObj[i].transform;
                        obj3.transform.localPosition = Vector3.zero;
                        obj3.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                        this.MemUnitObj[i].transform.localScale = new Vector3(0.119f, 0.119f, 0.119f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        // The PlayerLobby layer is set on the root and on its direct children
                        // only. Deeper descendants keep their own layer.
                        this.MemUnitObj[i].layer = LayerMask.NameToLayer("PlayerLobby");
                        for (int j = 0; j < this.MemUnitObj[i].transform.childCount; j++)
                        {
                            this.MemUnitObj[i].transform.GetChild(j).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
                        }
                        this.MemUnitPlane[i].alpha = 0.7843137f;
                    }
                }
            }
            else if (CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] == 0)
            {
                this.MemUnitPlane[i].alpha = 0.3921569f;
                UnityEngine.Object.DestroyImmediate(this.MemUnitObj[i]);
                this.MemUnitObj[i] = null;
            }
        }
    }

    /// <summary>
    /// Same load count as CharLoad, but once everything reports loaded it also builds the models,
    /// closes the small loading, re-sorts the list, refreshes the scroll keeping its position, and
    /// cancels the selection. It returns false while loading is incomplete, which Update stores in
    /// MemCharLoading, so polling continues on the next frame.
    /// </summary>
    public bool FormationCharLoad()
    {
        // The small loading opens on every polling call, and is closed only on the success path
        // below.
        INGUIWinMgr.GetInst.OpenSmallLoading();
        int num = 0;
        int num2 = 0;
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
        {
            long key = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i];
            if (key != 0L)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(key))
                {
                    num++;
                    CSoldierDataBase base2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[key];
                    if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(base2.MemMercenaryBase.MemEName, "Charactor", base2.MemMercenaryBase.MemVariation, true) == 1f)
                    {
                        num2++;
                    }
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = 0L;
                }
            }
        }
        if (num != num2)
        {
            return false;
        }
        this.CreateChar();
        INGUIWinMgr.GetInst.CloseSmallLoding();
        this.MemScrollData.Sort(this.MemSort);
        this.MemScroll.ReSelectDataSavePos(this.MemScrollData.Count);
        this.SlotEffect(false);
        return true;
    }

    /// <summary>
    /// Counts the filled defence unit slots and how many of their weapon assets report fully
    /// loaded. It is ready when the counts match, so an empty unit lineup is ready at once.
    /// Building the models and closing the small loading are left to Update.
    /// </summary>
    public bool FormationUnitLoad()
    {
        INGUIWinMgr.GetInst.OpenSmallLoading();
        int num = 0;
        int num2 = 0;
        for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot.Length; i++)
        {
            if (CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] != 0)
            {
                uint unitID = CSingleton<CTownUnitManager>.GetInst.GetDefUnitData(CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i]).UnitID;
                num++;
                if (CCharMngr.Get.LoadWeaponOBJ(unitID) == 1f)
                {
                    num2++;
                }
            }
        }
        if (num != num2)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Handler for soldier slot taps; data_ is the slot index set in Init. With a list soldier
    /// pending, ChackState can return only Select, MaxSelect or ChangeType. Without one, the tap
    /// starts or completes a slot-to-slot swap.
    /// </summary>
    public void FormationSlot(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        if (this.MemScrollTouchSavePK != 0L)
        {
            switch (this.ChackState())
            {
                case Common.eFormationState.Select:
                    // Select places the soldier in the tapped slot, overwriting any occupant
                    // there. Clearing MemCharLoading makes Update rebuild the models.
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] = this.MemScrollTouchSavePK;
                    FModManager.GetInstance.PlaySoundUI(6015u);
                    this.MemCharLoading = false;
                    this.SlotEffect(false);
                    break;

                case Common.eFormationState.MaxSelect:
                    // At the cap, only an occupied slot accepts the soldier as a replacement.
                    // Tapping an empty slot just cancels.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] != 0L)
                    {
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] = this.MemScrollTouchSavePK;
                        FModManager.GetInstance.PlaySoundUI(6015u);
                        this.MemCharLoading = false;
                        this.SlotEffect(false);
                    }
                    else
                    {
                        this.SlotEffect(false);
                    }
                    break;

                case Common.eFormationState.ChangeType:
                    // A same-name soldier may only take the slot of its namesake. Any other slot
                    // cancels the selection.
                    if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] != 0L)
                    {
                        string str4 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                        string str5 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_]].MemMercenaryBase.MemName[(int) CStringManager.MemStringType];
                        if (string.Equals(str4, str5))
                        {
                            FModManager.GetInstance.PlaySoundUI(6015u);
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] = this.MemScrollTouchSavePK;
                            this.MemCharLoading = false;
                            this.SlotEffect(false);
                        }
                        else
                        {
                            this.SlotEffect(false);
                        }
                    }
                    else
                    {
                        this.SlotEffect(false);
                    }
                    break;
            }
        }
        else if (this.MemScrollTouchSavePK == 0L)
        {
            if (this.MemSlotTouchSavePK == 0L)
            {
                // The first tap on an occupied slot records its soldier and index and enlarges
                // that model. A tap on an empty slot with nothing pending does nothing.
                if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] != 0L)
                {
                    FModManager.GetInstance.PlaySoundUI(6022u);
                    this.MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_];
                    this.MemFirstSlotIndex = (int) data_;
                    this.MemCharObj[(int) data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                    this.SlotEffect(true);
                }
            }
            else if (this.MemSlotTouchSavePK != 0L)
            {
                if (this.ChackState() == Common.eFormationState.SlotChange)
                {
                    // The second tap on another slot swaps the two entries. Example: slot 2 holds
                    // A and slot 6 holds B; tapping 2 then 6 leaves B in 2 and A in 6. If the
                    // second slot was empty, A just moves there. Tapping the same slot again
                    // shrinks the model back and cancels.
                    if (this.MemFirstSlotIndex != ((int) data_))
                    {
                        FModManager.GetInstance.PlaySoundUI(6015u);
                        long num4 = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_];
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][this.MemFirstSlotIndex] = num4;
                        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][(int) data_] = this.MemSlotTouchSavePK;
                        this.MemCharLoading = false;
                        this.SlotEffect(false);
                    }
                    else
                    {
                        this.MemCharObj[(int) data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                        this.SlotEffect(false);
                    }
                }
            }
        }
    }

    public void FormationWinClouse()
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");
    }

    /// <summary>
    /// Clears MemUnitLoading so the next Update polls FormationUnitLoad and rebuilds the unit
    /// models from the current unit slots.
    /// </summary>
    public void SelectUnitData()
    {
        this.MemUnitLoading = false;
    }

    public void SetNaviSettingCompelete()
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(this.MemDownBtn.gameObject, 0f);
    }

    /// <summary>
    /// Hiding (State_ true) deactivates the models and any open upgrade popup, then restores the
    /// soldier snapshot. Showing again reactivates them and repeats the Open setup.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        for (int i = 0; i < this.MemCharObj.Length; i++)
        {
            if (this.MemCharObj[i] != null)
            {
                this.MemCharObj[i].SetActive(!State_);
            }
        }
        for (int j = 0; j < this.MemUnitObj.Length; j++)
        {
            if (this.MemUnitObj[j] != null)
            {
                this.MemUnitObj[j].SetActive(!State_);
            }
        }
        if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);
        }
        if (!State_)
        {
            this.MemStartBattle = false;
            // Showing again takes a fresh soldier snapshot. The unit slots are set back from the
            // snapshot taken in Open, which is not refreshed here.
            for (int k = 0; k < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; k++)
            {
                this.MemOriginalFormation[k] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][k];
                this.MemSlotPanel[k].alpha = 0.3921569f;
                // In the tutorial the formation is cleared after the snapshot, so the player
                // starts from empty slots while the snapshot keeps the earlier lineup.
                if (CSingleton<CTutorialManager>.GetInst.TutorialState)
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][k] = 0L;
                }
            }
            for (int m = 0; m < CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot.Length; m++)
            {
                CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[m] = this.MemOriginalUnitFormation[m];
            }
            this.MemUnitLoading = true;
            if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence))
            {
                CSingleton<CTownUnitManager>.GetInst.ClearUnitDefSlot();
                CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(this.MemUnitPlane[0].gameObject, 0f);
                this.MemUnitLoading = false;
            }
            this.TapNumber = (int) CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.TownDef1Wave);
            this.TapSelectAni();
            this.TapBonusText();
            this.ScrollSoldierListSetting();
            this.SlotEffect(false);
            this.MemScrollTouchSavePK = 0L;
            this.MemSlotTouchSavePK = 0L;
            // Both flags end false, so the next Update reloads and rebuilds the soldier and unit
            // models.
            this.MemCharLoading = false;
            this.MemUnitLoading = false;
        }
        else
        {
            for (int n = 0; n < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; n++)
            {
                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][n] = this.MemOriginalFormation[n];
            }
        }
        base.HideWindow(State_);
    }

    /// <summary>
    /// Wires every control. The string parameters select ButtonDelegate branches, while tabs, slots
    /// and unit slots pass their integer index as the parameter.
    /// </summary>
    public override void Init()
    {
        base.Init();
        UIEventListener.Get(this.MemXBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        UIEventListener.Get(this.MemXBtn).parameter = "XBtn";
        UIEventListener.Get(this.MemWin).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        UIEventListener.Get(this.MemWin).parameter = "BackTouch";
        for (int i = 0; i < this.MemTapBtn.Length; i++)
        {
            UIEventListener.Get(this.MemTapBtn[i]).onClick = new UIEventListener.VoidDelegate(this.TapDelegate);
            UIEventListener.Get(this.MemTapBtn[i]).parameter = i;
        }
        for (int j = 0; j < this.MemSlotSet.Length; j++)
        {
            this.MemSlotEffect[j].SetActive(false);
            UIEventListener.Get(this.MemSlotSet[j]).onClick = new UIEventListener.VoidDelegate(this.FormationSlot);
            UIEventListener.Get(this.MemSlotSet[j]).parameter = j;
        }
        // Each scroll item is bound to MemScrollData[Index] with ScrollDelegate as its press and
        // release callback, so the list contents come from ScrollSoldierListSetting.
        this.MemScroll.Init(this.MemScrollData.Count, new UIScrollView2.ChangeIndexDelegate((UIListItem item, int Index) =>
        {
            CGUIBattleReadyBar bar = item.Target.GetComponent<CGUIBattleReadyBar>();
            bar.ArenaSetData(this.MemScrollData[Index], new UIEventListener.BoolDelegate(this.ScrollDelegate), Common.eFormationSlot.TownDef1Wave);
        }));
        this.MemScrollTouchSavePK = 0L;
        this.MemSlotTouchSavePK = 0L;
        UIEventListener.Get(this.MemDownBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        UIEventListener.Get(this.MemDownBtn).parameter = "SaveFormation";
        UIEventListener.Get(this.MemFormationUpgradeBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        UIEventListener.Get(this.MemFormationUpgradeBtn).parameter = "PlusFormation";
        UIEventListener.Get(this.MemSlotOutBt).onClick = new UIEventListener.VoidDelegate(this.SlotOutDelegate);
        for (int k = 0; k < this.MemUnitSet.Length; k++)
        {
            // Unit slots are looked up by the child paths CharPoint/Unit0 to Unit3 under the
            // window, which fills the four-entry unit arrays.
            this.MemUnitSet[k] = this.MemWin.transform.FindChild("CharPoint/Unit" + k.ToString()).gameObject;
            this.MemUnitPlane[k] = this.MemUnitSet[k].transform.FindChild("Plane").GetComponent<UISprite>();
            this.MemUnitPos[k] = this.MemUnitSet[k].transform.FindChild("UnitPos").gameObject;
            UIEventListener.Get(this.MemUnitSet[k]).onClick = new UIEventListener.VoidDelegate(this.UnitSlotTouch);
            UIEventListener.Get(this.MemUnitSet[k]).parameter = k;
        }
        this.MemAutoFormationBtn = this.MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
        UIEventListener listener7 = UIEventListener.Get(this.MemAutoFormationBtn);
        listener7.parameter = "AutoFormation";
        listener7.onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        this.MemAutoFormationTxt = this.MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();
        this.MemDownBtnTxt2 = this.MemDownBtn.transform.FindChild("Upgrade_Text2").GetComponent<UILabel>();
        // The save button shows only its second label, centred, with the key icon and the timer
        // hidden.
        this.MemDownBtnTxt.gameObject.SetActive(false);
        this.MemKeyIconSet = this.MemDownBtn.transform.FindChild("key_icon").gameObject;
        this.MemKeyIconSet.SetActive(false);
        this.MemDownBtnTxt2.transform.localPosition = Vector3.zero;
        this.MemTimeCount = this.MemDownBtn.transform.FindChild("Time").gameObject;
        this.MemTimeCount.SetActive(false);
        this.MemSide.Init("BattleReady_LobbyMenu_Siege", this.MemWin);
    }

    /// <summary>
    /// Snapshots the lineups, applies the tutorial and quest navigation rules, restores the tab
    /// from the manager, refreshes the list and resets the selection. Characters are left to Update
    /// because MemCharLoading is false, while units are built at once with CreateUnit.
    /// </summary>
    public override void Open()
    {
        this.MemStartBattle = false;
        // The snapshot is taken before the tutorial clear and the navigation clear, so cancelling
        // restores the lineup the player had before opening.
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
        {
            this.MemOriginalFormation[i] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i];
            this.MemSlotPanel[i].alpha = 0.3921569f;
            if (CSingleton<CTutorialManager>.GetInst.TutorialState)
            {
                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = 0L;
            }
        }
        for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot.Length; j++)
        {
            this.MemOriginalUnitFormation[j] = CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[j];
        }
        this.MemUnitLoading = true;
        // During Siege_Defence quest guidance the unit slots are emptied and the guide points at
        // the first unit slot. UnitSlotTouch leaves that guide in place for slot 0.
        if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence))
        {
            CSingleton<CTownUnitManager>.GetInst.ClearUnitDefSlot();
            CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(this.MemUnitPlane[0].gameObject, 0f);
            this.MemUnitLoading = false;
        }
        this.TapNumber = (int) CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.TownDef1Wave);
        this.TapSelectAni();
        this.TapBonusText();
        this.ScrollSoldierListSetting();
        this.SlotEffect(false);
        this.MemScrollTouchSavePK = 0L;
        this.MemSlotTouchSavePK = 0L;
        this.MemCharLoading = false;
        this.MemUnitLoading = true;
        this.CreateUnit();
        this.MemSide.Open();
        base.Open();
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
    }

    /// <summary>
    /// The open type must be a boxed int. It sets the save label and is stored before Open runs.
    /// Values outside 0 to 4 leave the label as it was.
    /// </summary>
    public override void Open(object value_)
    {
        this.MemOpenType = (int) value_;
        switch (this.MemOpenType)
        {
            case 0:
            case 1:
                this.MemDownBtnTxt2.text = CSingleton<CStringManager>.GetInst.GetString(236);
                this.MemDownBtnTxt2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(236);
                break;

            case 2:
            case 3:
            case 4:
                this.MemDownBtnTxt2.text = CSingleton<CStringManager>.GetInst.GetString(1593);
                this.MemDownBtnTxt2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1593);
                break;
        }
        this.Open();
    }

    /// <summary>
    /// Each frame it watches the match end time for open types 0 and 1, advances character and unit
    /// loading while their flags are false, turns a one-second hold on a list item into a soldier
    /// info popup, and updates the side panel.
    /// </summary>
    public override void Update()
    {
        if ((this.MemOpenType == 0) || (this.MemOpenType == 1))
        {
            // DateTime.MinValue counts as no end time, so the window closes only after a real end
            // time has passed.
            if ((CSingleton<CMatchData>.GetInst.GetEndMatchTime < CSingleton<CTimeManager>.GetInst.GetNowTime()) && (CSingleton<CMatchData>.GetInst.GetEndMatchTime != DateTime.MinValue))
            {
                INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchFormationDefence");
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(947), CSingleton<CStringManager>.GetInst.GetString(948), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                FModManager.GetInstance.PlaySoundUI(6038u);
            }
        }
        if (!this.MemCharLoading)
        {
            this.MemCharLoading = this.FormationCharLoad();
        }
        // The order matters. FormationUnitLoad runs only while the flag is false, and the flag is
        // set true only after CreateUnit.
        if (!this.MemUnitLoading && this.FormationUnitLoad())
        {
            this.CreateUnit();
            this.MemUnitLoading = true;
            INGUIWinMgr.GetInst.CloseSmallLoding();
        }
        if (this.MemIsScrollPress)
        {
            // RealTime.deltaTime is NGUI's unscaled frame time, so the one-second hold works even
            // when the time scale changes.
            this.MemScrollPressTime += RealTime.deltaTime;
            if (this.MemScrollPressTime >= 1f)
            {
                this.MemIsScrollPress = false;
                this.MemScrollPressTime = 0f;
                // Marking the press as a drag keeps the following release from also acting as a
                // tap.
                this.MemIsScrollDrag = true;
                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", this.MemSelectCharInfoPK, 0);
                if (this.MemSlotTouchSavePK != 0L)
                {
                    this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                }
                this.SlotEffect(false);
            }
            // Scrolling the list cancels a hold, so scrolling never opens the info popup or
            // selects a soldier.
            if (this.MemScroll.isDragging)
            {
                this.MemIsScrollPress = false;
                this.MemScrollPressTime = 0f;
                this.MemIsScrollDrag = true;
            }
        }
        this.MemSide.Update();
    }

    /// <summary>
    /// Destroys all slot character and unit models so nothing from this window stays in the scene,
    /// then closes the side panel and the base window.
    /// </summary>
    public override void Close()
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        for (int i = 0; i < this.MemCharObj.Length; i++)
        {
            if (this.MemCharObj != null)
            {
                UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
                this.MemCharObj[i] = null;
            }
        }
        for (int j = 0; j < this.MemUnitObj.Length; j++)
        {
            if (this.MemUnitObj != null)
            {
                UnityEngine.Object.DestroyImmediate(this.MemUnitObj[j]);
                this.MemUnitObj[j] = null;
            }
        }
        this.MemSide.Close();
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Any unit slot tap cancels the soldier selection and opens the unit picker for that slot
    /// index. Quest navigation is kept only for slot 0, the slot the Siege_Defence guide points at.
    /// </summary>
    public void UnitSlotTouch(GameObject obj_, object data_)
    {
        this.SlotEffect(false);
        if (((int) data_) != 0)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        }
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenWindow("CGUITownDefUnitSelectPopup", (int) data_, 0);
    }

    /// <summary>
    /// state true is a press: it records the soldier and starts the hold timer. state false is a
    /// release, handled below.
    /// </summary>
    public void ScrollDelegate(GameObject obj, bool state)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        if (state)
        {
            this.MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
            this.MemIsScrollPress = true;
        }
        else
        {
            if (this.MemIsScrollPress = !this.MemIsScrollDrag)
            {
                this.MemIsScrollPress = false;
                if (this.MemScrollPressTime < 1f)
                {
                    // When the tapped soldier is already in the formation, the tap removes it from
                    // its slot and returns at once, so one tap toggles a placed soldier out.
                    if (this.MemScrollTouchSavePK == 0L)
                    {
                        this.MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
                        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
                        {
                            if (this.MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i])
                            {
                                FModManager.GetInstance.PlaySoundUI(6016u);
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] = 0L;
                                this.MemCharLoading = false;
                                this.SlotEffect(false);
                                this.MemScrollPressTime = 0f;
                                this.MemIsScrollDrag = false;
                                return;
                            }
                        }
                        if (this.MemScrollTouchSavePK != 0L)
                        {
                            // No slot is pending, so the list soldier waits for a slot tap and its
                            // targets light up. With a slot pending, the two kinds of selection do
                            // not combine: the enlarged model shrinks back and SlotEffect(false)
                            // drops both.
                            if (this.MemSlotTouchSavePK == 0L)
                            {
                                FModManager.GetInstance.PlaySoundUI(6022u);
                                this.SlotEffect(true);
                            }
                            else if (this.MemSlotTouchSavePK != 0L)
                            {
                                this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                                this.SlotEffect(false);
                            }
                        }
                    }
                    else if (this.MemScrollTouchSavePK != 0L)
                    {
                        this.SlotEffect(false);
                    }
                }
            }
            this.MemScrollPressTime = 0f;
            this.MemIsScrollDrag = false;
        }
    }

    /// <summary>
    /// Rebuilds the list from all soldiers and re-sorts it with MemSort before the scroll view
    /// reloads its item count.
    /// </summary>
    public void ScrollSoldierListSetting()
    {
        this.MemScrollData.Clear();
        foreach (CSoldierDataBase soldier in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            this.MemScrollData.Add(soldier);
        }
        this.MemScrollData.Sort(this.MemSort);
        this.MemScroll.ReSelectData(this.MemScrollData.Count);
    }

    /// <summary>
    /// White marks the selected tab and gray marks the others. Tab indices follow their order in
    /// MemTapBtn.
    /// </summary>
    public void TapSelectAni()
    {
        for (int i = 0; i < this.MemTapBtn.Length; i++)
        {
            if (this.TapNumber == i)
            {
                this.MemTapMark[i].color = Color.white;
            }
            else
            {
                this.MemTapMark[i].color = Color.gray;
            }
        }
    }

    /// <summary>
    /// Removes the soldier in the pending slot. The button is shown only while a slot is pending,
    /// at that slot's position (see SlotEffect).
    /// </summary>
    private void SlotOutDelegate(GameObject obj_, object data_)
    {
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][this.MemFirstSlotIndex] = 0L;
        FModManager.GetInstance.PlaySoundUI(6016u);
        this.MemCharLoading = false;
        this.SlotEffect(false);
    }

    /// <summary>
    /// Returns 1 when every soldier and unit slot matches the snapshot. It returns 2 when the set
    /// of placed soldiers is unchanged but may be rearranged, which also covers changes to units
    /// only. It returns 0 otherwise. Example: original A, B and current B, A give matchCount 2,
    /// originalCount 2 and currentCount 2, so 2. Current A, C gives matchCount 1, so 0.
    /// </summary>
    public int ChackFormationState()
    {
        bool sameSoldiers = true;
        bool sameUnits = true;
        int matchCount = 0;
        int originalCount = 0;
        int currentCount = 0;
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4].Length; i++)
        {
            if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] != this.MemOriginalFormation[i])
            {
                sameSoldiers = false;
            }
            // Each current soldier is looked up among all original slots, so a soldier that only
            // moved still counts as a match.
            for (int j = 0; j < this.MemOriginalFormation.Length; j++)
            {
                if ((CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] != 0L) && (this.MemOriginalFormation[j] == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i]))
                {
                    matchCount++;
                }
            }
            if (this.MemOriginalFormation[i] != 0L)
            {
                originalCount++;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[4][i] != 0L)
            {
                currentCount++;
            }
        }
        for (int k = 0; k < this.MemOriginalUnitFormation.Length; k++)
        {
            if (CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[k] != this.MemOriginalUnitFormation[k])
            {
                sameUnits = false;
            }
        }
        if (sameSoldiers && sameUnits)
        {
            return 1;
        }
        if ((matchCount == originalCount) && (currentCount == matchCount))
        {
            return 2;
        }
        return 0;
    }

    public void TutorialFormationSave()
    {
        this.SaveFormation();
    }

    public void TutorialAutoSelect()
    {
        this.AutoFormation();
    }

    /// <summary>
    /// Switching tabs cancels any selection. Re-tapping the current tab stops there, while a new
    /// tab is stored on the manager at once and the labels and bonus text are refreshed.
    /// </summary>
    private void TapDelegate(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        FModManager.GetInstance.PlaySoundUI(6022u);
        if (this.MemSlotTouchSavePK != 0L)
        {
            this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
        }
        this.SlotEffect(false);
        if (this.TapNumber == ((int) data_))
        {
            return;
        }
        this.TapNumber = (int) data_;
        CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.TownDef1Wave, (Common.eFormationTab) this.TapNumber);
        this.TapSelectAni();
        this.TapBonusText();
        this.SetHiddenBonusInfo();
    }

    /// <summary>
    /// Refreshes the tab marks, the formation title and the line bonus labels, for example after
    /// the language changes.
    /// </summary>
    public void TapUpdate()
    {
        this.TapSelectAni();
        this.TapBonusText();
        this.SetHiddenBonusInfo();
    }

    /// <summary>
    /// Writes the level and name of the formation for the current tab, and the tab's bonus line.
    /// The bonus value is Basicbonus + Plusbonus × (level − 1). Example: a base of 5, plus 1 and
    /// level 3 give 7.
    /// </summary>
    public void TapBonusText()
    {
        switch ((Common.eFormationTab) this.TapNumber)
        {
            case Common.eFormationTab.Attack:
                this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(203);
                this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;

            case Common.eFormationTab.Defence:
                this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(204);
                this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;

            case Common.eFormationTab.Average:
                this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(205);
                this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
                break;
        }
        CFormationBonus bonus = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(this.TapNumber);
        // The level is indexed by TapNumber directly. This assumes the tab's integer value matches
        // the level order used in the switch above: 0 for Attack, 1 for Defence, 2 for Average.
        this.MemFormationTitle.text = CSingleton<CStringManager>.GetInst.GetString(288) + this.GetOptionName(bonus.Bonustype) + " " + (bonus.Basicbonus + (bonus.Plusbonus * (((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[this.TapNumber]) - 1))).ToString() + CSingleton<CStringManager>.GetInst.GetString(289);
        this.MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
    }

    /// <summary>
    /// Computes the two line bonuses for the current tab: Plusbonus + ((level − 1) /
    /// Changebonuslevel) × Changebonusvalue. Example: Plusbonus 3, Changebonuslevel 5,
    /// Changebonusvalue 2 and level 11 give 3 + 2 × 2 = 7. It then writes the names and values to
    /// the summary labels and to the six line markers.
    /// </summary>
    private void SetHiddenBonusInfo()
    {
        float horizontalValue = 0f;
        float verticalValue = 0f;
        string horizontalName = string.Empty;
        string verticalName = string.Empty;
        switch ((Common.eFormationTab) this.TapNumber)
        {
            case Common.eFormationTab.Attack:
            {
                CFormationHiddenBonus hBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
                CFormationHiddenBonus vBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
                horizontalValue = hBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0]) - 1) / hBonus.Changebonuslevel) * hBonus.Changebonusvalue;
                verticalValue = vBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0]) - 1) / vBonus.Changebonuslevel) * vBonus.Changebonusvalue;
                horizontalName = this.GetOptionName(hBonus.Bonustype);
                verticalName = this.GetOptionName(vBonus.Bonustype);
                break;
            }
            case Common.eFormationTab.Defence:
            {
                CFormationHiddenBonus hBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus vBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
                horizontalValue = hBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1]) - 1) / hBonus.Changebonuslevel) * hBonus.Changebonusvalue;
                verticalValue = vBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1]) - 1) / vBonus.Changebonuslevel) * vBonus.Changebonusvalue;
                horizontalName = this.GetOptionName(hBonus.Bonustype);
                verticalName = this.GetOptionName(vBonus.Bonustype);
                break;
            }
            case Common.eFormationTab.Average:
            {
                CFormationHiddenBonus hBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus vBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
                horizontalValue = hBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2]) - 1) / hBonus.Changebonuslevel) * hBonus.Changebonusvalue;
                verticalValue = vBonus.Plusbonus + ((((int) CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2]) - 1) / vBonus.Changebonuslevel) * vBonus.Changebonusvalue;
                horizontalName = this.GetOptionName(hBonus.Bonustype);
                verticalName = this.GetOptionName(vBonus.Bonustype);
                break;
            }
        }
        // Summary entry 0 shows the vertical bonus and entry 1 the horizontal one. The level stays
        // a whole number of levels because of the int cast.
        this.MemFormationStateName[0].text = verticalName;
        this.MemFormationStateName[1].text = horizontalName;
        this.MemformationStateValue[0].text = verticalValue + " %";
        this.MemformationStateValue[1].text = horizontalValue + " %";
        // Markers 0 to 2, which SlotEffect shows for full rows, carry the vertical bonus with an
        // up arrow. Markers 3 to 5, shown for full columns, carry the horizontal bonus with a left
        // arrow.
        this.MemHiddenBonusText[0].text = "▲\n " + verticalName + " +" + verticalValue + "%";
        this.MemHiddenBonusText[1].text = "▲\n " + verticalName + " +" + verticalValue + "%";
        this.MemHiddenBonusText[2].text = "▲\n " + verticalName + " +" + verticalValue + "%";
        this.MemHiddenBonusText[3].text = "◀  " + horizontalName + " +" + horizontalValue + "%";
        this.MemHiddenBonusText[4].text = "◀  " + horizontalName + " +" + horizontalValue + "%";
        this.MemHiddenBonusText[5].text = "◀  " + horizontalName + " +" + horizontalValue + "%";
        this.MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        this.MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        this.MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        this.MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        this.MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
        this.MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
    }

    /// <summary>
    /// Maps a bonus type key from the bonus data to its localized name. An unknown key gives an
    /// empty string, so the label shows only the value.
    /// </summary>
    private string GetOptionName(string type)
    {
        string name = string.Empty;
        switch (type)
        {
            case "Counterprob":
                name = CSingleton<CStringManager>.GetInst.GetString(195);
                break;

            case "As":
                name = CSingleton<CStringManager>.GetInst.GetString(196);
                break;

            case "Att":
                name = CSingleton<CStringManager>.GetInst.GetString(197);
                break;

            case "Def":
                name = CSingleton<CStringManager>.GetInst.GetString(198);
                break;

            case "Flee":
                name = CSingleton<CStringManager>.GetInst.GetString(199);
                break;

            case "Hp":
                name = CSingleton<CStringManager>.GetInst.GetString(200);
                break;

            case "Sc":
                name = CSingleton<CStringManager>.GetInst.GetString(201);
                break;

            case "Cri":
                name = CSingleton<CStringManager>.GetInst.GetString(202);
                break;

            case "AttDef":
                name = CSingleton<CStringManager>.GetInst.GetString(554);
                break;

            case "Acc":
                name = CSingleton<CStringManager>.GetInst.GetString(555);
                break;

            case "Resist":
                name = CSingleton<CStringManager>.GetInst.GetString(556);
                break;
        }
        return name;
    }

    /// <summary>
    /// Re-applies every localized label, including the save button text, chosen by MemOpenType with
    /// the same rule as Open(object), before passing on to the side panel and the base window.
    /// </summary>
    public override void LanguageSetting()
    {
        this.MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
        this.MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);
        this.MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(193);
        this.MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(193);
        this.TapUpdate();
        switch (this.MemOpenType)
        {
            case 0:
            case 1:
                this.MemDownBtnTxt2.text = CSingleton<CStringManager>.GetInst.GetString(236);
                this.MemDownBtnTxt2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(236);
                break;

            case 2:
            case 3:
            case 4:
                this.MemDownBtnTxt2.text = CSingleton<CStringManager>.GetInst.GetString(1593);
                this.MemDownBtnTxt2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1593);
                break;
        }
        this.MemSide.LanguageSetting();
        base.LanguageSetting();
    }
}
