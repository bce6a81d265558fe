/*
 * Scripts the daily-dungeon tutorial as a chain of numbered steps from 0 to 11, with the current
 * step held in MemProgressIndex. TutorialPrefabLoad builds the prefab and the NPC and wires the
 * handlers. TutorialStart then fills the button labels and runs step 0. Panel-button clicks
 * (NextTuoch), NPC taps (NPCTuoch) and per-frame window polling (TutorialUpdate) each advance only
 * from particular steps, and all of them go through TutorialNextSet. That method shows and hides
 * panels, opens windows, picks the dungeon for the current weekday and finally sends the
 * dungeon-enter request. TutorialEnd releases the NPC and panel references and records the
 * tutorial as played.
 */
using UnityEngine;
using System.Text;
using System;
using System.Net.Sockets;
using Common;

public class CTutorial_DailyDungeon : CTutorialBase
{
    /// <summary>
    /// Created in TutorialPrefabLoad and set back to null in TutorialEnd, which is why
    /// TutorialUpdate and TutorialEnd check it for null.
    /// </summary>
    CTutorialNPCView MemNPC = null;

    /// <summary>
    /// Button inside Set1 that step 0 waits on; its label text is filled in TutorialStart.
    /// </summary>
    GameObject MemDailyDungeon;
    /// <summary>
    /// Set2 holds two dungeon buttons, and step 3 shows only one of them, chosen by weekday.
    /// </summary>
    GameObject MemSelectDailyDungeon_1;
    GameObject MemSelectDailyDungeon_2;
    GameObject MemSeletDungeonLevel;
    GameObject MemDungeonEnterBt;

    //튜토리얼 연출 패널
    GameObject[] MemSet = new GameObject[4];

    public override void TutorialPrefabLoad(string PrefabName_)
    {
        // The PrefabName_ argument is ignored; the prefab name is fixed here.
        MemPrefabName = "Tutorial_DailyDungeon";
        //여기서 초기화
        MemTutorialObj = INGUIWinMgr.GetInst.GetTutorialObj(MemPrefabName, 1, UIAnchor.Side.Center);

        //NPC 초기화 
        MemNPC = new CTutorialNPCView();
        MemNPC.CreateNPCObj(1);

        // TutorialInit looks up children of MemTutorialObj, so it has to run after the prefab is
        // loaded above.
        TutorialInit();

        UIEventListener.Get(MemNPC.TouchEventObj()).onClick = NPCTuoch;
    }

    public override void TutorialInit()
    {
        int SetIndex = 0;
        // Fills MemSet[0..3] from the children Set1..Set4 and hides each one; the do-while runs
        // for SetIndex 1 to 4 and stops once SetIndex + 1 exceeds the array length of 4.
        do
        {
            SetIndex++;
            MemSet[SetIndex - 1] = MemTutorialObj.transform.FindChild("Set" + SetIndex).gameObject;
            MemSet[SetIndex - 1].SetActive(false);
        }
        while (SetIndex + 1 <= MemSet.Length);

        MemBlack = MemTutorialObj.transform.FindChild("BlackBlock").gameObject;
        MemAlpa = MemTutorialObj.transform.FindChild("AlpaBlock").gameObject;

        // Both blocking layers get a handler that does nothing, so clicks on them never advance a
        // step.
        UIEventListener.Get(MemAlpa).onClick = BlockTuoch;
        UIEventListener.Get(MemBlack).onClick = BlockTuoch;

        // Every panel button forwards to NextTuoch, which only acts in steps 0, 3, 6 and 9.
        MemDailyDungeon = MemSet[0].transform.FindChild("BattleEnterBtn").gameObject;
        UIEventListener.Get(MemDailyDungeon).onClick = NextTuoch;

        MemSelectDailyDungeon_1 = MemSet[1].transform.FindChild("Btn_Formation01").gameObject;
        MemSelectDailyDungeon_2 = MemSet[1].transform.FindChild("Btn_Formation02").gameObject;
        UIEventListener.Get(MemSelectDailyDungeon_1).onClick = NextTuoch;
        UIEventListener.Get(MemSelectDailyDungeon_2).onClick = NextTuoch;

        Debug.Log("MemSelectDailyDungeon_2 = " + MemSelectDailyDungeon_2.name);

        MemSeletDungeonLevel = MemSet[2].transform.FindChild("Btn_Formation01").gameObject;

        UIEventListener.Get(MemSeletDungeonLevel).onClick = NextTuoch;

        MemAniTxt = string.Empty;

        MemDungeonEnterBt = MemSet[3].transform.FindChild("Button").gameObject;

        UIEventListener.Get(MemDungeonEnterBt).onClick = NextTuoch;

        base.TutorialInit();
    }
    public override void TutorialStart()
    {
        MemProgressIndex = 0;

        // Label text and font size both come from string entry 63, so they stay matched for the
        // current language.
        MemDailyDungeon.transform.FindChild("GameObject/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(63);
        MemDailyDungeon.transform.FindChild("GameObject/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(63);

        MemDungeonEnterBt.transform.FindChild("Upgrade_Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(233);
        MemDungeonEnterBt.transform.FindChild("Upgrade_Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(233);

        // Marks the DailyDungeon event-stack entry as finished at start; TutorialEnd does the same
        // again.
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DailyDungeon);
        TutorialNextSet(MemProgressIndex);

    }

    /// <summary>
    /// Because every panel button shares this handler, the current step decides where to go, not
    /// the clicked object; clicks in any other step are ignored.
    /// </summary>
    private void NextTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 0:
                TutorialNextSet(1);
                break;
            case 3:
                TutorialNextSet(4);
                break;
            case 6:
                TutorialNextSet(7);
                break;
            case 9:
                TutorialNextSet(10);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Steps 4 and 5 both lead to 6, so an NPC tap still reaches the level panel even if
    /// TutorialUpdate has not yet moved step 4 to 5.
    /// </summary>
    private void NPCTuoch(GameObject obj_, object data_)
    {
        switch (MemProgressIndex)
        {
            case 1:
                TutorialNextSet(2);
                break;
            case 2:
                TutorialNextSet(3);
                break;
            case 4:
                TutorialNextSet(6);
                break;
            case 5:
                TutorialNextSet(6);
                break;
            case 8:
                TutorialNextSet(9);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// MemProgressIndex is written only at the end, so a case that returns early (CanNext false)
    /// leaves the step unchanged and the same tap can be tried again.
    /// </summary>
    public override void TutorialNextSet(int ProgressNum_)
    {
        switch (ProgressNum_)
        {
            case 0:
                MemBlack.SetActive(true);
                MemAlpa.SetActive(false);
                MemSet[0].SetActive(true);
                break;

            case 1:
                MemSet[0].SetActive(false);
                INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                // The NPC text is picked from tutorial data entry 44 by the current language
                // index.
                MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[44].Text[(int)CStringManager.MemStringType]);
                MemNPC.HideNPC(true);
                break;

            case 2:
                if (MemNPC.CanNext() == true)
                {
                    MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[53].Text[(int)CStringManager.MemStringType]);
                    MemNPC.HideNPC(true);
                }
                else
                {
                    return;
                }
                break;

            case 3:
                if (MemNPC.CanNext() == true)
                {
                    MemNPC.HideNPC(false);
                }
                else
                {
                    return;
                }

                // From here the black layer gives way to the transparent one so the highlighted
                // Set2 button can be reached.
                MemBlack.SetActive(false);
                MemAlpa.SetActive(true);
                MemSet[1].SetActive(true);
                uint dungeonKeyValue = 7000111;
                // DateTime.Today uses the device's local date. Sunday, Monday, Wednesday and
                // Friday use the first dungeon and formation 7, and the other three days use the
                // second dungeon and formation 11, so the default case is never reached.
                switch (DateTime.Today.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                    case DayOfWeek.Monday:
                    case DayOfWeek.Wednesday:
                    case DayOfWeek.Friday:
                        MemSelectDailyDungeon_1.SetActive(true);
                        MemSelectDailyDungeon_2.SetActive(false);

                        // Copies only the filled slots (key above 0) of normal formation 0 into
                        // formation 7; the other slots of formation 7 keep their values.
                        for (int i = 0; i < CSoldierDataManager.GetInst.MemFormation_Normal[0].Length; i++)
                        {
                            long memCardKeyValue = 0;
                            memCardKeyValue = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[0][i];
                            if (memCardKeyValue > 0)
                            {
                                CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[7][i] = memCardKeyValue;
                            }
                        }


                        // Random.Range with int bounds excludes the upper bound, so this adds 0 or
                        // 1, giving key 7000111 or 7000112.
                        dungeonKeyValue += (uint)UnityEngine.Random.Range(0, 2);
                        (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(eFormationSlot.WeekDun1_1);
                        break;

                    case DayOfWeek.Tuesday:
                    case DayOfWeek.Thursday:
                    case DayOfWeek.Saturday:
                        MemSelectDailyDungeon_1.SetActive(false);
                        MemSelectDailyDungeon_2.SetActive(true);

                        // Copies every slot, zeros included, so formation 11 becomes an exact copy
                        // of formation 0.
                        for (int i = 0; i < CSoldierDataManager.GetInst.MemFormation_Normal[0].Length; i++)
                        {
                            long memCardKeyValue = 0;
                            memCardKeyValue = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[0][i];
                            CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[11][i] = memCardKeyValue;
                        }

                        // Adds 100 plus 0 or 1, giving key 7000211 or 7000212.
                        dungeonKeyValue += (uint)(UnityEngine.Random.Range(0, 2) + 100);
                        (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(eFormationSlot.WeekDun2_1);
                        break;

                    default:
                        break;
                }

                // Step 10 reads this key back for the enter request.
                DungeonDataMgr.GetInst.SelectDungeon = dungeonKeyValue;
                break;

            case 4:
                MemSet[1].SetActive(false);
                // Step 5 follows from TutorialUpdate once this popup reports itself open.
                INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeonPopup");
                MemAlpa.SetActive(false);
                break;

            case 5:
                {
                    MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[54].Text[(int)CStringManager.MemStringType]);
                    MemNPC.HideNPC(true);
                }
                break;
            case 6:
                {
                    if (MemNPC.CanNext() == true)
                    {
                        MemNPC.HideNPC(false);
                    }
                    else
                    {
                        return;
                    }

                    MemSet[2].SetActive(true);
                }
                break;
            case 7:
                {
                    MemSet[2].SetActive(false);

                    // Opens the battle-ready window over the popup; TutorialUpdate moves on to
                    // step 8 once that window reports open.
                    CLobbyManager.GetInst.HideLobbyObj(false);
                    INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                    INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");


                    if (MemNPC.CanNext() == true)
                    {
                        MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[55].Text[(int)CStringManager.MemStringType]);
                    }
                    else
                    {
                        return;
                    }
                    break;
                }
            case 8:
                MemNPC.HideNPC(true);
                break;
            case 9:
                {
                    if (MemNPC.CanNext() == true)
                    {
                        MemNPC.HideNPC(false);
                    }
                    else
                    {
                        return;
                    }
                    MemSet[2].SetActive(false);
                    MemSet[3].SetActive(true);
                    break;
                }
            case 10:
                {
                    MemSet[3].SetActive(false);

                    // ChackDungeonEnter opens its own popup and starts the end tutorial whenever
                    // it returns false.
                    if (ChackDungeonEnter() && ChackInventoy())
                    {
                        // The flag is cleared before sending so a second request cannot go out. If
                        // it is already false, this returns before step 11 runs and before the
                        // step number is stored.
                        if (!ServerManager.GetInst.MemDunEnterSendable) return;
                        ServerManager.GetInst.MemDunEnterSendable = false;

                        // Tower maps use their own enter request; every other map type uses the
                        // regular dungeon-enter call with the selected key.
                        if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[DungeonDataMgr.GetInst.SelectDungeon].Type != eMapType.Tower)
                        {
                            //던전입장 서버호출
                            ServerManager.GetInst.SendDungeonEnterReq((int)DungeonDataMgr.GetInst.SelectDungeon, 0L, null);
                        }
                        else
                        {
                            //던전입장 서버호출
                            ServerManager.GetInst.SendDestinyTowerEnter((int)DungeonDataMgr.GetInst.SelectDungeon);
                        }
                    }

                    // Step 11 runs whether or not the request was sent, and it starts the end
                    // tutorial.
                    TutorialNextSet(11);
                    break;
                }
            case 11:
                CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
                break;
            default:
                break;
        }
        MemProgressIndex = ProgressNum_;
    }

    /// <summary>
    /// Called every frame. It advances the NPC text animation and polls window state for the two
    /// steps that wait on a window instead of a tap.
    /// </summary>
    public override void TutorialUpdate()
    {
        if (MemNPC != null)
        {
            MemNPC.ProgressTxt();
        }

        if (MemProgressIndex == 7)
        {
            // Indexes MemWinList directly, so the battle-ready window entry must already be
            // registered by step 7.
            if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
            {
                TutorialNextSet(8);
            }
        }

        if (MemProgressIndex == 4)
        {
            if (INGUIWinMgr.GetInst.MemPopupList["CGUIWeekDungeonPopup"].MemOpen)
            {
                TutorialNextSet(5);
            }
        }

    }

    /// <summary>
    /// After this MemSet is null, so TutorialInit cannot run again on this instance without a new
    /// array.
    /// </summary>
    public override void TutorialEnd()
    {
        if (MemNPC != null)
        {
            MemNPC.DeleteNPC();
            MemNPC = null;
        }

        if (MemSet != null)
        {
            int SIndex = 0;
            do
            {
                MemSet[SIndex] = null;
                SIndex++;
            }
            while (SIndex < MemSet.Length);

            MemSet = null;
            MemProgressIndex = 0;
        }

        MemSelectDailyDungeon_1 = null;
        MemSelectDailyDungeon_2 = null;
        MemSeletDungeonLevel = null;
        MemDungeonEnterBt = null;
        MemDailyDungeon = null;
        // Records this tutorial as played, so the manager can tell it has been completed.
        CTutorialManager.GetInst.SaveTutorialPlay(eTutorialNavi.Tutorial_DailyDungeon);
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.DailyDungeon);
        base.TutorialEnd();
    }

    /// <summary>
    /// Handler for the blocking layers; it does nothing, so those clicks are swallowed.
    /// </summary>
    void BlockTuoch(GameObject obj_, object data_) { }

    /// <summary>
    /// Returns true only when these all hold: the item inventory and the soldier list have room,
    /// the player key value is positive, and the formation for the battle-ready window's current
    /// slot has at least one entry that is neither -1 nor 0. Every false path opens a matching
    /// popup and starts the end tutorial.
    /// </summary>
    private bool ChackDungeonEnter()
    {
        // A count equal to capacity already counts as full.
        if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count >= CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.itemfull);
            CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
            return false;
        }

        if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count >= CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(eNaviWinType.eSoldierInven);
            CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
            return false;
        }

        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue > 0)
        {
            //포메이션 슬롯에 맞는 포메이션 호출
            eFormationSlot Slot = (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).GetFomationSlot();
            // The first slot holding a real key returns true. For example, {-1, 0, 5} returns true
            // at index 2, while {0, -1, 0} falls through to the empty-formation popup built from
            // strings 847, 848 and 836.
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Slot).Length; i++)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Slot)[i] == -1)
                    continue;

                if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Slot)[i] == 0)
                    continue;

                return true;
            }

            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(847), CSingleton<CStringManager>.GetInst.GetString(848),
                CSingleton<CStringManager>.GetInst.GetString(836));
            CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
            return false;


        }
        else
        {
            // A key value of zero or less opens the Key navigation popup instead.
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Key);
            CTutorialManager.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
        }
        return false;
    }

    private bool ChackInventoy()
    {
        if (CSingleton<CSoldierDataManager>.GetInst.CheckMaxCount())
        {
            return true;
        }
        else
        {
            return true;
        }
    }
}
