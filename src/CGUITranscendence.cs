/*
 * Drives a two-slot panel where the player picks a pair of soldiers by server key and sends a
 * transcendence request for them. `SelectPK` is the shared state: slot 0 is the base and slot 1
 * the second pick, with 0 meaning empty. List taps arrive in `ScrollBarBtn`, which validates the
 * candidate and fills the first empty slot. Some candidates are parked in `popuppk_` behind a
 * confirmation popup until `PopupOkDelegate` places them. `UpdateInfo` redraws the icons, cost and
 * level line from `SelectPK` and stores the cost that `ButtonDelegate` checks against the player's
 * gold before sending.
 */
using UnityEngine;

public class CGUITranscendence : ISoldierUpgradeLeftWin
{
    /// <summary>
    /// Sizes the icon array and the slot loops; those loops also index `SelectPK`, which is sized 2
    /// directly, so both must change together.
    /// </summary>
    private const int TEX_NUM = 2;

    /// <summary>
    /// Within this class, clearing slot 0 always clears slot 1 too, and picks fill the first empty
    /// slot, so slot 1 holds a key only while slot 0 does.
    /// </summary>
    public long[] SelectPK = new long[2];

    /// <summary>
    /// Set from the argument of `Open`; used to reset the list selection after a pick is removed.
    /// </summary>
    private UIScrollView3 MemScrl;

    private ReinIconInfo[] MemIcons = new ReinIconInfo[TEX_NUM];
    private UILabel MemGoldTxt;
    private UILabel MemLevelText;
    private UILabel MemHelpText;

    /// <summary>
    /// Written only by `UpdateInfo` when both slots resolve, so it keeps the last computed cost
    /// until the next such redraw.
    /// </summary>
    private uint MemSumMoney;

    /// <summary>
    /// Holds a candidate while its confirmation popup is open; `PopupOkDelegate` moves it into a
    /// slot and zeroes it.
    /// </summary>
    private long popuppk_ = 0L;
    
    public CGUITranscendence()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    /// <summary>
    /// Must run before `Open`, since `ClearIcon` and `UpdateInfo` dereference these widgets. The
    /// icon objects are found as Slot/Icon0 and Slot/Icon1, and `IconDelegate` depends on those
    /// names.
    /// </summary>
    public override void Init()
    {
        for (int _i = 0; _i < TEX_NUM; _i++)
        {
            MemIcons[_i] = new ReinIconInfo();
            MemIcons[_i].Icon = MemWin.transform.FindChild("Slot/Icon" + _i.ToString()).GetComponent<UITexture>();
            UIEventListener.Get(MemIcons[_i].Icon.gameObject).onClick = IconDelegate;
            MemIcons[_i].Enchant = MemIcons[_i].Icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            MemIcons[_i].Level = MemIcons[_i].Icon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        }

        MemHelpText = MemWin.transform.FindChild("Info/Transcendence_Text").GetComponent<UILabel>();
        MemLevelText = MemWin.transform.FindChild("Info/Lv_Text").GetComponent<UILabel>();

        var UpdgradeBtn = MemWin.transform.FindChild("Button").gameObject;
        UIEventListener.Get(UpdgradeBtn).onClick = ButtonDelegate;

        MemGoldTxt = MemWin.transform.FindChild("Button/Gold_Text").GetComponent<UILabel>();
    }

    /// <summary>
    /// Each label takes its text and its font size from the same string ID.
    /// </summary>
    public override void LanguageSetting()
    {
        MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(395);
        MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(395);

        MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(391);
        MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(391);

        MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(448);
        MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(448);
    }

    public override void Open(object value_)
    {
        // Cast with `as`, so an argument that is not a `UIScrollView3` leaves `MemScrl` null for
        // the later `ReSelectDataSavePos` calls.
        MemScrl = (value_ as UIScrollView3);

        ClearIcon();
        UpdateInfo();

        base.Open();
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
    /// Empties both slots and resets every icon to texture 1 at full opacity, with blank labels and
    /// a gold text of "0"; it leaves `MemLevelText` and `MemSumMoney` alone.
    /// </summary>
    public override void ClearIcon()
    {
        SelectPK[0] = 0L;
        SelectPK[1] = 0L;

        foreach (var pair in MemIcons)
        {
            pair.Icon.sellectTextureNum = 1;
            // Keeps the icon's RGB and forces only alpha back to 1.
            pair.Icon.color = new Color(pair.Icon.color.r, pair.Icon.color.g, pair.Icon.color.b, 1.0f);
            pair.Level.text = string.Empty;
            pair.Enchant.text = string.Empty;
        }

        MemGoldTxt.text = "0";
    }

    public override void UpdateInfo()
    {
        int count_ = 0;
        // Hidden first; it is shown again only at the end, and only when slot 0 holds a key.
        MemLevelText.gameObject.SetActive(false);

        for (int i = 0; i < TEX_NUM; i++)
        {
            MemIcons[i].Icon.sellectTextureNum = 1;
            MemIcons[i].Enchant.text = string.Empty;
            MemIcons[i].Level.text = string.Empty;

            if (SelectPK[i] > 0L)
            {
                // A key missing from the soldier table logs and returns early, so later slots, the
                // cost and the level line are not redrawn and the level text stays hidden.
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SelectPK[i]) == false)
                {
                    CLog.LogA("MemSoldierData NULL, PKNum = " + SelectPK[i]);
                    return;
                }

                CSoldierDataBase data_ = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK[i]];
                MemIcons[i].Icon.sellectTextureNum = data_.MemMercenaryBase.MemTexture;

                // An enchant of 3 shows as "+3"; zero leaves the label empty.
                if (data_.MemEnchant != 0) 
                    MemIcons[i].Enchant.text = "+" + data_.MemEnchant.ToString();

                if (data_.MemLevel != 0) 
                    MemIcons[i].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + data_.MemLevel.ToString();
                count_++;
            }
        }

        // `count_` reaches 2 only when both slots resolved. The cost comes from the base soldier's
        // rank alone; the second pick's rank is not read here.
        if (count_ == 2)
        {
            CSoldierDataBase data_ = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK[0]];

            MercenaryEvolutionCost data2_ = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Transcendence, (uint)data_.MemMercenaryBase.MemRank);
            MemSumMoney = data2_.MemExpense;
            // Too little gold prefixes the NGUI colour tag so the amount draws red; `N0` adds
            // group separators, e.g. 1234567 becomes "1,234,567" in an English culture.
            if (MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
            {
                MemGoldTxt.text = "[FF0000]" + string.Format("{0:N0}", data2_.MemExpense);
            }
            else
            {
                MemGoldTxt.text = string.Format("{0:N0}", data2_.MemExpense);
            }
        }
        else
        {
            MemGoldTxt.text = "0";
        }

        if (SelectPK[0] > 0L)
        {
            CSoldierDataBase data_ = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK[0]];
            // A base with `MemTranscend` 2 gives "… 34 ▶ 36", since 30 + 2*2 = 34 and 30 + 2*3 =
            // 36.
            MemLevelText.text = CSingleton<CStringManager>.GetInst.GetString(384) + " "  + (30 + 2 * data_.MemTranscend) + " ▶ " + (30 + 2 * (data_.MemTranscend + 1));
            MemLevelText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(384);
            MemLevelText.gameObject.SetActive(true);
        }
    }

    public override void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
    {

        // Tapping the current base drops both picks, because the second pick depends on it, and
        // resets the list selection.
        if (obj_.MemData.SerPK == SelectPK[0])
        {
            SelectPK[0] = 0L;
            SelectPK[1] = 0L;
            UpdateInfo();
            ClearIcon();
            MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
            return;
        }
        else if (obj_.MemData.SerPK == SelectPK[1])
        {
            SelectPK[1] = 0L;
            UpdateInfo();
            MemGoldTxt.text = "0";
            return;
        }
        else
        {
            // Once a base is chosen, a candidate that has equipment or is already transcended at
            // least once needs confirmation. It is parked in `popuppk_`, and on OK it is placed
            // without the `Active` check or the checks below.
            if (SelectPK[0] > 0L && CSingleton<CSoldierDataManager>.GetInst.CheckSoldierEquipItem(obj_.MemData.SerPK) == true)
            {
                popuppk_ = obj_.MemData.SerPK;
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2115)
                    , CSingleton<CStringManager>.GetInst.GetString(2305), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, PopupOkDelegate, null);
                return;
            }

            if (SelectPK[0] > 0L && 1 <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[obj_.MemData.SerPK].MemTranscend)
            {
                popuppk_ = obj_.MemData.SerPK;
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2115)
                    , CSingleton<CStringManager>.GetInst.GetString(2529), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, PopupOkDelegate, null);
                return;
            }

            // In this branch the code only shows messages and never fills a slot; only an `Active`
            // entry reaches the slot-filling branch.
            if (obj_.MemData.Active == false)
            {
                bool[] bPK_CHeck = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(obj_.MemData.SerPK);

                // The checks run in order and each returns. A base candidate with `MemTranscend` 5
                // or more is refused, then a `CheckTransSoldier` candidate with no base, then a
                // `CheckTransSoldier` candidate whose rank differs from the base.
                if (SelectPK[0] == 0L && 5 <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[obj_.MemData.SerPK].MemTranscend)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2528), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                    return;
                }
                if (CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj_.MemData.SerPK) && SelectPK[0] == 0L)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2303), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                    return;
                }
                if (CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj_.MemData.SerPK) && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK[0]).MemMercenaryBase.MemRank != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemRank)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2304), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                    return;
                }

                if (SelectPK[0] > 0L && SelectPK[1] > 0L)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(928), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                }
                else if (CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID == obj_.MemData.SerPK)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(927), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                }
                else
                {
                    // Branch order matters: the first catches flag 0 with flag 1 or 2, and the
                    // second catches flag 0 alone. The third is therefore reached only when flag 0
                    // is false and flag 1 is true.
                    if (SelectPK[0] > 0L && bPK_CHeck[0] == true && (bPK_CHeck[1] == true || bPK_CHeck[2] == true))
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(1895), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                        return;
                    }
                    else if (SelectPK[0] > 0L && bPK_CHeck[0] == true)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(1894), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                        return;
                    }
                    else if (SelectPK[0] > 0L && (bPK_CHeck[0] == true || bPK_CHeck[1] == true))
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(1893), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                        return;
                    }

                    // A code different from the base shows a message but does not return; nothing
                    // follows, so no slot is filled.
                    if (SelectPK[0] > 0L && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK[0]).MemMercenaryBase.MemCode != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemCode)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(938), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
                    }
                }
            }
            else
            {
                // Fills the first empty slot. With both full, the candidate is dropped, but the
                // redraw and the base call still run.
                for (int i = 0; i < TEX_NUM; i++)
                {
                    if (SelectPK[i] == 0L)
                    {
                        SelectPK[i] = obj_.MemData.SerPK;
                        break;
                    }
                }
                UpdateInfo();
                base.ScrollBarBtn(obj_);
            }
        }
    }

    private void ButtonDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // The gold check runs before the slot check and uses the cost from the last two-slot
        // redraw.
        if (CSingleton<CPlayerManager>.GetInst.PlayerGold < MemSumMoney)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
            return;
        }

        if (SelectPK[0] > 0L && SelectPK[1] > 0L)
        {
            CSingleton<ServerManager>.GetInst.SendSoldierTranscend(SelectPK[0], SelectPK[1]);
            // The parent upgrade window, when registered, gets `SetBluckPanel(true)` right after
            // the request is sent.
            if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade"))
                ((CGUISoldierUpgrade)INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"]).SetBluckPanel(true);
        }
        else
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(926), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null);
    }

    /// <summary>
    /// Closes the popup and puts the parked key into the first empty slot; if both are full,
    /// `popuppk_` keeps its value. It then redraws and asks the parent window to refresh its scroll
    /// list.
    /// </summary>
    private void PopupOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        for (int i = 0; i < TEX_NUM; i++)
        {
            if (SelectPK[i] == 0L)
            {
                SelectPK[i] = popuppk_;
                popuppk_ = 0L;
                break;
            }
        }

        UpdateInfo();
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade"))
            ((CGUISoldierUpgrade)INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"]).SetUpdateScroll();
    }

    private void IconDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // The switch uses the names of the icon objects found in `Init`; clearing Icon0 also
        // clears slot 1, as a base removal does in `ScrollBarBtn`.
        switch (obj_.name)
        {
            case "Icon0":
                SelectPK[0] = 0L;
                SelectPK[1] = 0L;
                break;
            case "Icon1":
                SelectPK[1] = 0L;
                break;
        }

        // Removing the base also clears the second pick; icons reset fully only when both
        // slots are empty.
        if (SelectPK[0] == 0L && SelectPK[1] == 0L)
            ClearIcon();

        UpdateInfo();
        // Runs on every icon tap, even one that changed nothing, and resets the list selection
        // using the maximum soldier count.
        MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
    }
}
