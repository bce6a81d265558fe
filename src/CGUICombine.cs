/*
 * Drives the panel where two soldiers are picked for combining. ScrollBarBtn handles a tapped list
 * entry, checks it and fills SelectPK slot 0 before slot 1. IconDelegate empties slots, and
 * UpdateInfo redraws both slot icons, the rank slider and the gold cost from SelectPK.
 * ButtonDelegate checks the player's gold and, once both slots are filled, sends the compose
 * request, or advances the tutorial in its place; either way it blocks the upgrade window. Some
 * picks first go through a confirm popup, with the candidate held in popuppk_ until
 * PopupOkDelegate places it.
 */
using UnityEngine;

public class CGUICombine : ISoldierUpgradeLeftWin
{
    /// <summary>
    /// Sets the size of SelectPK and MemIcons.
    /// </summary>
    const int TEX_NUM = 2;

    //Scroll Manager
    UIScrollView3 MemScrl;

    //Icon
    UISlider MemStarRoot;
    UILabel MemGoldTxt;

    /// <summary>
    /// Gold cost of the combine. UpdateInfo sets it only when both slots are filled, and otherwise
    /// it keeps its last value. ButtonDelegate compares it with the player's gold.
    /// </summary>
    uint MemSumMoney;

    /// <summary>
    /// Server key of a soldier waiting on the confirm popup. PopupOkDelegate moves it into the
    /// first empty slot and resets it to 0.
    /// </summary>
    long popuppk_ = 0;

    /// <summary>
    /// Server keys of the chosen soldiers. A value of 0 marks an empty slot, and every picking path
    /// fills slot 0 before slot 1.
    /// </summary>
    public long[] SelectPK = new long[TEX_NUM];
    ReinIconInfo[] MemIcons = new ReinIconInfo[TEX_NUM];

    public override bool BeforeLoading()
    {
        return true;
    }


    /// <summary>
    /// Binds Slot/Icon0 and Slot/Icon1 to IconDelegate and the Button to ButtonDelegate.
    /// IconDelegate relies on these child names to tell the slots apart.
    /// </summary>
    public override void Init()
    {
        for (int i = 0; i < TEX_NUM; ++i)
        {
            MemIcons[i] = new ReinIconInfo();
            MemIcons[i].Icon = MemWin.transform.FindChild("Slot/Icon" + i).GetComponent<UITexture>();
            UIEventListener.Get(MemIcons[i].Icon.gameObject).onClick = IconDelegate;
            MemIcons[i].Enchant = MemIcons[i].Icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            MemIcons[i].Level = MemIcons[i].Icon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        }
        MemStarRoot = MemWin.transform.FindChild("Info/Progress Bar").GetComponent<UISlider>();
        GameObject btn = MemWin.transform.FindChild("Button").gameObject;
        UIEventListener.Get(btn).onClick = ButtonDelegate;
        MemGoldTxt = MemWin.transform.FindChild("Button/Gold_Text").GetComponent<UILabel>();
    }
    public override void LanguageSetting()
    {
        MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(394);
        MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(394);
        MemWin.transform.FindChild("Info/Combine_Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(390);
        MemWin.transform.FindChild("Info/Combine_Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(390);
        MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(447);
        MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(447);
    }
    public override void Open(object value_)
    {
        // The scroll view is kept for IconDelegate to restore its position. If value_ is not a
        // UIScrollView3, MemScrl becomes null.
        MemScrl = value_ as UIScrollView3;
        ClearIcon();
        UpdateInfo();
        base.Open();
        // The tutorial moves on only when it is waiting at step 3, and only after the panel has
        // been cleared and opened.
        if(CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_3)
            CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto4();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    public override void Update()
    {

    }

    /// <summary>
    /// Resets both slots to empty: texture 1 at full alpha with blank labels, gold text 0, and the
    /// slider shown full.
    /// </summary>
    public override void ClearIcon()
    {
        SelectPK[0] = 0;
        SelectPK[1] = 0;
        foreach (ReinIconInfo tmp_info in MemIcons)
        {
            tmp_info.Icon.sellectTextureNum = 1;
            tmp_info.Icon.color = new Color(tmp_info.Icon.color.r, tmp_info.Icon.color.g, tmp_info.Icon.color.b, 1.0f);

            tmp_info.Level.text = string.Empty;
            tmp_info.Enchant.text = string.Empty;
        }

        MemGoldTxt.text = "0";
        MemStarRoot.gameObject.SetActive(true);
        MemStarRoot.value = 1.0f;
    }
    /// <summary>
    /// Redraws every slot from the soldier data. An empty slot shows texture 1 with blank labels. A
    /// filled slot shows its texture, plus "+enchant" and the level when each is nonzero. The
    /// slider starts hidden and is shown only if a slot is filled.
    /// </summary>
    public override void UpdateInfo()
    {
        int selectCount = 0;
        MemStarRoot.gameObject.SetActive(false);
        for (int iCount = 0; iCount < TEX_NUM; ++iCount)
        {
            MemIcons[iCount].Icon.sellectTextureNum = 1;
            MemIcons[iCount].Enchant.text = string.Empty;
            MemIcons[iCount].Level.text = string.Empty;
            if (SelectPK[iCount] > 0)
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SelectPK[iCount]) == false)
                {
                    // If a key is missing from the soldier data, the method logs and stops here,
                    // leaving later slots and the gold text as they were.
                    CLog.LogA("MemSoldierData NULL, PKNum = " + SelectPK[iCount].ToString());
                    return;
                }

                CSoldierDataBase tmp_data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK[iCount]];
                MemIcons[iCount].Icon.sellectTextureNum = tmp_data.MemMercenaryBase.MemTexture;
                if (tmp_data.MemEnchant != 0)
                    MemIcons[iCount].Enchant.text = "+" + tmp_data.MemEnchant.ToString();
                if (tmp_data.MemLevel != 0)
                    MemIcons[iCount].Level.text = tmp_data.MemLevel.ToString();

                // Rank plus one, in sixths, taken from the last filled slot. For example, rank 2
                // gives 3/6 = 0.5.
                MemStarRoot.value = 1.0f/6.0f * (tmp_data.MemMercenaryBase.MemRank + 1);
                MemStarRoot.gameObject.SetActive(true);

                ++selectCount;
            }
        }

        // The cost is looked up in the evolution table by slot 0's rank, and it is 0 until the
        // tutorial reaches its end state. The [FF0000] colour tag turns the text red when the
        // player's gold is short. N0 formatting adds group separators, so 12000 shows as 12,000
        // under a comma culture.
        if(selectCount == 2)
        {
            CSoldierDataBase data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK[0]];
            MercenaryEvolutionCost temp_info =
                    CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Combine, data.MemMercenaryBase.MemRank);
            MemSumMoney = temp_info.MemExpense;
            if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState != Common.SoldierCombineTutorial.eEND_TUTORIAL)
                MemSumMoney = 0;
            if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState != Common.SoldierCombineTutorial.eEND_TUTORIAL)
                MemSumMoney = 0;
            if (MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
                MemGoldTxt.text = "[FF0000]" + string.Format("{0:N0}", MemSumMoney);
            else
                MemGoldTxt.text = string.Format("{0:N0}", MemSumMoney);
        }
        else
        {
            MemGoldTxt.text = "0";
        }
    }
    /// <summary>
    /// Handles a tap on a list entry. Tapping the soldier in slot 0 empties both slots, and tapping
    /// the one in slot 1 empties slot 1; each steps the tutorial back one step. After that come the
    /// leader refusal, the confirm rule for some active soldiers and the refusals for inactive
    /// ones. Only active soldiers get to the slot-filling loop at the end.
    /// </summary>
    public override void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
    {
        //선행 예외처리.
        if (obj_.MemData.SerPK == SelectPK[0])
        {
            SelectPK[0] = 0;
            SelectPK[1] = 0;
            UpdateInfo();

            if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_6)
                CSingleton<CSoldierCombineTutorialManager>.GetInst.SetTutorialState(Common.SoldierCombineTutorial.eTUTORIAL_5);

            return;
        }
        if (obj_.MemData.SerPK == SelectPK[1])
        {
            SelectPK[1] = 0;
            UpdateInfo();

            if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_7)
                CSingleton<CSoldierCombineTutorialManager>.GetInst.SetTutorialState(Common.SoldierCombineTutorial.eTUTORIAL_6);
            
            return;
        }

        // The leader soldier is refused with a popup before any other check.
        if (CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID == obj_.MemData.SerPK)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
             , CSingleton<CStringManager>.GetInst.GetString(921), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
             , null, null, false, false, false);
            return;
        }
        //장비 착용 체크
        //데이터 동일한지 체크
        if (obj_.MemData.Active == true)
        {
            // An active soldier that carries equipment, or whose base soldier type is 0, needs
            // confirmation when slot 0 is empty or holds the same rank. Its key waits in popuppk_
            // until OK is pressed. If slot 0 holds another rank, no popup is shown and the soldier
            // falls through to placement.
            if (CSingleton<CSoldierDataManager>.GetInst.CheckSoldierEquipItem(obj_.MemData.SerPK)
                || CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemSoldierType == 0)
            {
                if (0 < SelectPK[0] && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK[0]).MemMercenaryBase.MemRank
                     == CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemRank)
                {
                    popuppk_ = obj_.MemData.SerPK;
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2115)
                     , CSingleton<CStringManager>.GetInst.GetString(2306), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                     , PopupOkDelegate, null, false, false, false);
                    return;
                }
                if (SelectPK[0] == 0)
                {
                    popuppk_ = obj_.MemData.SerPK;
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2115)
                     , CSingleton<CStringManager>.GetInst.GetString(2306), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                     , PopupOkDelegate, null, false, false, false);
                    return;
                }
            }
        }

        // An inactive soldier is never placed, since every path below returns. Full slots and a
        // rank mismatch take priority over the defence flags.
        if (obj_.MemData.Active == false)
        { 
            //데이터 체크
            bool[] tmp_err = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(obj_.MemData.SerPK);
            if (0 < SelectPK[0] && 0 < SelectPK[1])
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
                 , CSingleton<CStringManager>.GetInst.GetString(922), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                 , null, null, false, false, false);
                return;
            }
            else if (0 < SelectPK[0] && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK[0]).MemMercenaryBase.MemRank
                 != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemRank)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
                 , CSingleton<CStringManager>.GetInst.GetString(923), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                 , null, null, false, false, false);
                return;
            }
            else if (tmp_err[0] == true)
            {
                // The flags from CheckDefencePKCheck decide the message. Flag 0 together with flag
                // 1 or 2 gives one message, flag 0 alone gives another, and flag 1 or 2 alone
                // gives a third. No flag set returns silently.
                if (tmp_err[1] == true || tmp_err[2] == true)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
                     , CSingleton<CStringManager>.GetInst.GetString(1895), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                     , null, null, false, false, false);
                    return;
                }
            }

            if (tmp_err[0] == true)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
                 , CSingleton<CStringManager>.GetInst.GetString(1894), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                 , null, null, false, false, false);
                return;
            }
            else if(tmp_err[1] == true || tmp_err[2] == true)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(920)
                 , CSingleton<CStringManager>.GetInst.GetString(1893), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                 , null, null, false, false, false);
                return;
            }
            return;
        }

        // Places the soldier in the first empty slot. With both slots full nothing is stored, but
        // the tutorial step, redraw and base call below still run.
        for (int iCount = 0; iCount < 2; ++iCount)
        {
            if (SelectPK[iCount] == 0)
            {
                SelectPK[iCount] = obj_.MemData.SerPK;
                break;
            }
        }

        // Filling a slot moves the tutorial forward: step 5 goes to 6, and step 6 goes to 7. This
        // is the reverse of the step back taken when a slot is emptied above.
        if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_5)
            CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto6();
        else if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_6)
            CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto7();

        UpdateInfo();
        base.ScrollBarBtn(obj_);
    }

    void ButtonDelegate(GameObject obj_, object data_ = null)
    {
        // Gold is checked before the slots, against the MemSumMoney left by the last UpdateInfo.
        // If the player is short, the gold navigation popup opens instead.
        FModManager.GetInstance.PlaySoundUI(6022);
        //돈체크
        if (CSingleton<CPlayerManager>.GetInst.PlayerGold < MemSumMoney)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
            return;
        }

        //축척할 영웅이 두개이상 선택되어 있는지 체크해서 패킷 보내기.
        if (0 < SelectPK[0] && 0 < SelectPK[1])
        {
            // At tutorial step 7, Tuto8 runs in place of the compose request. Either way, the
            // upgrade window's block panel is then switched on.
            if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_7)
                CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto8();
            else
                CSingleton<ServerManager>.GetInst.SendSoldierCompose(SelectPK[0], SelectPK[1]);

            (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true); //블락 on
        }
        else
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925)
                 , CSingleton<CStringManager>.GetInst.GetString(926), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty
                 , null, null, false, false, false);
        }
    }

    /// <summary>
    /// Closes the confirm popup and puts popuppk_ into the first empty slot, then clears popuppk_.
    /// If both slots are full, popuppk_ stays as it was. The upgrade window's scroll list is
    /// refreshed only if that window is registered.
    /// </summary>
    void PopupOkDelegate(GameObject obj_, object data_ = null)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        for (int iCount = 0; iCount < 2; ++iCount)
        {
            if (SelectPK[iCount] == 0)
            {
                SelectPK[iCount] = popuppk_;
                popuppk_ = 0;
                break;
            }
        }

        UpdateInfo();
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade") == true)
        {
            (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetUpdateScroll();
        }
    }
    /// <summary>
    /// Tapping a slot icon empties that slot, and the first one empties the second too, as in the
    /// list; the icon names must match the "Icon" + index names bound in Init.
    /// </summary>
    void IconDelegate(GameObject obj_, object data_ = null)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        switch (obj_.name)
        {
            case "Icon0":
                SelectPK[0] = 0;
                SelectPK[1] = 0;
                break;
            case "Icon1":
                SelectPK[1] = 0;
                break;
        }

        // When both slots end up empty, ClearIcon also zeroes the gold text and restores the
        // icons' alpha before UpdateInfo redraws.
        if (SelectPK[0] == 0 && SelectPK[1] == 0)
            ClearIcon();
        UpdateInfo();
        // Uses the scroll view kept by Open and passes the soldier capacity as an int.
        MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
    }

}
