/*
 * Drives a soldier transcendence panel. The player picks a target soldier (SelectPK) and then a
 * material soldier (SelectMatPK) from a scroll list through ScrollBarBtn. UpdateInfo redraws the
 * three slots, the gold cost, the material stock and the success rate from those two keys.
 * ButtonDelegate then checks gold and material and sends one of two server transcend requests.
 * Init must run before Open, because every other method uses the widgets it caches under MemWin.
 * UpdateInfo writes MemSumMoney and MemCheckMat, and ButtonDelegate reads them, so UpdateInfo must
 * run after every selection change.
 */
using System.Collections.Generic;
using UnityEngine;

public class CGUITranscendence2 : ISoldierUpgradeLeftWin
{

    /// <summary>
    /// Shows the gold cost. Whenever the cost exceeds the player's gold, UpdateInfo prefixes it
    /// with the NGUI colour tag "[FF0000]".
    /// </summary>
    private UILabel MemGoldTxt;

    /// <summary>
    /// Scroll view handed to Open. After a selection is cleared, ReSelectDataSavePos is called on
    /// it to reselect and keep the list position.
    /// </summary>
    private UIScrollView3 MemScrl;

    /// <summary>
    /// Equals the number of slot icons held in MemIcons.
    /// </summary>
    private const int TEX_NUM = 3;

    /// <summary>
    /// Equals the number of material counters held in MemMatItem.
    /// </summary>
    private const int MAT_ITEM = 4;

    /// <summary>
    /// Tooltip label on slot 1 that shows the required item's name in the current string language.
    /// </summary>
    private UILabel m_MatName;

    private GameObject m_MatNameObject;

    /// <summary>
    /// Server key of the target soldier, with 0 meaning none. UpdateInfo picks its branch from this
    /// value.
    /// </summary>
    public long SelectPK;

    /// <summary>
    /// Server key of the material soldier, with 0 meaning none. ScrollBarBtn sets it only while
    /// SelectPK is already above 0.
    /// </summary>
    public long SelectMatPK;

    /// <summary>
    /// Inner texture of slot 1. UpdateInfo resets it to texture 1 on every call.
    /// </summary>
    private UITexture MemMatEmptyIcon;

    private UILabel MemBtnText;

    private UILabel MemHelpText;

    private UILabel MemTitleText;

    private UILabel MemLevelText;

    private UILabel MemPerText;

    /// <summary>
    /// True when enough stones are held for the item-cost case. UpdateInfo resets it to true on
    /// each call, and ButtonDelegate blocks sending while it is false in that case.
    /// </summary>
    private bool MemCheckMat;

    /// <summary>
    /// Gold cost computed by UpdateInfo, forced to 0 while the soldier-upgrade tutorial is
    /// unfinished. ButtonDelegate compares it with the player's gold before sending.
    /// </summary>
    private uint MemSumMoney;

    private int MemItemCount;

    /// <summary>
    /// Soldier key waiting on the confirmation popup. PopupOkDelegate moves it into whichever
    /// selection key is still empty.
    /// </summary>
    private long popuppk_;

    /// <summary>
    /// Slot 0 is the target, slot 1 the required item, slot 2 the material soldier. Slot 1 gets no
    /// Enchant label, so its Enchant stays null.
    /// </summary>
    private ReinIconInfo[] MemIcons = new ReinIconInfo[3];

    /// <summary>
    /// Distinct material codes in first-seen order, built once in Init. UpdateInfo writes entry n
    /// into MemMatItem[n], so the list must hold no more than four codes.
    /// </summary>
    private List<uint> MemMatID = new List<uint>();

    private CGUITranscendence2.MaterialItem[] MemMatItem = new CGUITranscendence2.MaterialItem[4];
    /// <summary>
    /// Always reports ready, so loading never waits on this panel.
    /// </summary>
    public override bool BeforeLoading()
    {
        return true;
    }

    /// <summary>
    /// Caches every label and texture by child path under MemWin and wires click handlers. Any
    /// renamed child path makes FindChild return null and the GetComponent call fail.
    /// </summary>
    public override void Init()
    {
        this.MemTitleText = this.MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>();
        for (int i = 0; i < 3; i++)
        {
            this.MemIcons[i] = new ReinIconInfo();
            this.MemIcons[i].Icon = this.MemWin.transform.FindChild("Slot/Icon" + i.ToString()).GetComponent<UITexture>();
            UIEventListener.Get(this.MemIcons[i].Icon.gameObject).onClick = new UIEventListener.VoidDelegate(this.IconDelegate);
            // Slot 1 has no Enchant_Text lookup. That is why ClearIcon null-checks Enchant.
            if (i != 1)
            {
                this.MemIcons[i].Enchant = this.MemIcons[i].Icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            }
            this.MemIcons[i].Level = this.MemIcons[i].Icon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        }
        // The tooltip text and its object both live under slot 1's icon. UpdateInfo shows the
        // tooltip only in the item-cost case.
        this.m_MatName = this.MemIcons[1].Icon.transform.FindChild("Tooltip/Sprite_BG/Label").GetComponent<UILabel>();
        this.m_MatNameObject = this.MemIcons[1].Icon.transform.FindChild("Tooltip").gameObject;
        this.MemHelpText = this.MemWin.transform.FindChild("Info/Transcendence_Text").GetComponent<UILabel>();
        this.MemLevelText = this.MemWin.transform.FindChild("Info/Lv_Text").GetComponent<UILabel>();
        this.MemPerText = this.MemWin.transform.FindChild("Info/Per_Text").GetComponent<UILabel>();
        UnityEngine.GameObject gameObject = this.MemWin.transform.FindChild("Button").gameObject;
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        // Replaces the IconDelegate handler set in the loop for slot 1. Clicks on the item slot
        // therefore go to MatIconClick, and IconDelegate never sees "Icon1".
        UIEventListener.Get(this.MemIcons[1].Icon.gameObject).onClick = MatIconClick;
        this.MemBtnText = this.MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>();
        for (int k = 0; k < 4; k++)
        {
            this.MemMatItem[k] = new CGUITranscendence2.MaterialItem();
            this.MemMatItem[k].Icon = this.MemWin.transform.FindChild("Material/Icon" + k).GetComponent<UITexture>();
            this.MemMatItem[k].IconText = this.MemWin.transform.FindChild("Material/Icon" + k + "/Text").GetComponent<UILabel>();
        }
        this.MemMatEmptyIcon = this.MemWin.transform.FindChild("Slot/Icon1/Icon1").GetComponent<UITexture>();
        this.MemGoldTxt = this.MemWin.transform.FindChild("Button/Gold_Text").GetComponent<UILabel>();
        // Reads friend-evolve entries 1 through 6 and keeps each MaterialCode once. For example,
        // codes A, A, B, B, C, C give [A, B, C], which leaves the fourth counter untouched by
        // UpdateInfo.
        for (uint maxCode = 6u, num = 1u; num <= maxCode; num++)
        {
            bool flag = false;
            CFriendEvolvData friendEvolvData = CSingleton<COtherXMLParser>.GetInst.GetFriendEvolvData(num);
            // Linear duplicate search, which is enough for at most six entries.
            foreach (uint current in this.MemMatID)
            {
                if (friendEvolvData.MaterialCode == current)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                this.MemMatID.Add(friendEvolvData.MaterialCode);
            }
        }
    }

    /// <summary>
    /// Does nothing until a target is chosen. After that, a click on the item slot opens the
    /// soldier-growth navigation window so the player can get the missing item.
    /// </summary>
    private void MatIconClick(GameObject go, object ob)
    {
        if (SelectPK != 0L)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierGrow);
        }
    }
    /// <summary>
    /// Only the button caption is set here. The other texts are refreshed in UpdateInfo on every
    /// redraw.
    /// </summary>
    public override void LanguageSetting()
    {
        this.MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(448);
    }
    /// <summary>
    /// A value_ that is not a UIScrollView3 leaves MemScrl null through the "as" cast. ClearIcon
    /// runs first so both keys are 0 and UpdateInfo draws the empty state.
    /// </summary>
    public override void Open(object value_)
    {
        this.MemScrl = (value_ as UIScrollView3);
        this.ClearIcon();
        this.UpdateInfo();
        base.Open();
        // If the tutorial is waiting at step 4 when the panel opens, it advances through Tuto5.
        if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_4)
        {
            CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto5();
        }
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
    /// Zeroes both selection keys and blanks every slot. It does not redraw counters or texts, so
    /// callers follow it with UpdateInfo when needed.
    /// </summary>
    public override void ClearIcon()
    {
        this.SelectPK = 0L;
        this.SelectMatPK = 0L;
        ReinIconInfo[] memIcons = this.MemIcons;
        for (int i = 0; i < memIcons.Length; i++)
        {
            ReinIconInfo obj_ = memIcons[i];
            // Every slot is set to texture 1 here. Slot 1 is switched to texture 0 after the loop,
            // so the item slot ends up different from the soldier slots.
            obj_.Icon.sellectTextureNum = 1;
            // Keeps slot 2's current RGB for each icon and forces alpha to 1, so a faded icon
            // becomes fully opaque again.
            obj_.Icon.color = new Color(this.MemIcons[2].Icon.color.r, this.MemIcons[2].Icon.color.g, this.MemIcons[2].Icon.color.b, 1f);
            obj_.Level.text = string.Empty;

            // Skips slot 1, whose Enchant label was never looked up.
            if (null != obj_.Enchant)
            {
                obj_.Enchant.text = string.Empty;
            }
        }
        this.MemIcons[1].Icon.sellectTextureNum = 0;
        this.m_MatNameObject.SetActive(false);
        this.MemGoldTxt.text = "0";
    }

    /// <summary>
    /// Rebuilds the panel from SelectPK and SelectMatPK. There are three top branches: no target, a
    /// target of rank 6 or higher, and a lower-rank target. Inside the high-rank branch, the cost
    /// comes from item data or from the evolution cost table depending on the material soldier.
    /// </summary>
    public override void UpdateInfo()
    {
        int num = 0;
        // Fills the material counters in MemMatID order. Each one shows the item icon and the held
        // stone count, e.g. "x12".
        foreach (uint current in this.MemMatID)
        {
            CBaseItem baseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(current);
            int stoneItemCount = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(current);
            this.MemMatItem[num].Icon.sellectTextureNum = baseItem.IconNumber;
            this.MemMatItem[num].IconText.text = "x" + stoneItemCount.ToString();
            num++;
        }
        this.MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(391);
        this.MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(391);
        this.MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(395);
        this.MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(395);
        this.m_MatNameObject.SetActive(false);
        this.MemMatEmptyIcon.sellectTextureNum = 1;
        // Reset before any branch, so only the item-cost branch can leave it false.
        this.MemCheckMat = true;
        
        if (0L < this.SelectPK)
        {

            // A target key missing from the soldier table logs and returns. The counters and
            // titles above are already updated, but the slots keep their previous content.
            if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(this.SelectPK))
            {
                CLog.LogA("MemSoldierData NULL, PKNum = " + this.SelectPK);
                return;
            }
            CSoldierDataBase cSoldierDataBase = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK];
            // The level cap grows by 2 per transcend. With MemTranscend 1 it shows
            // CharacterLevelMax+2 ▶ CharacterLevelMax+4.
            this.MemLevelText.text = CSingleton<CStringManager>.GetInst.GetString(384)  +" "+ (Common.Define.CharacterLevelMax + (cSoldierDataBase.MemTranscend * 2)) + " ▶ " + (Common.Define.CharacterLevelMax + ((cSoldierDataBase.MemTranscend + 1) * 2));
            this.MemLevelText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(384);
            this.MemLevelText.gameObject.SetActive(true);

            // High-rank target branch. It reads the soldier entry again under a new name, but it
            // is the same dictionary item as cSoldierDataBase.
            if ((uint)cSoldierDataBase.MemMercenaryBase.MemRank >= 6u)
            {
                CSoldierDataBase cSoldierDataBase2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK];
                this.MemIcons[0].Icon.sellectTextureNum = cSoldierDataBase2.MemMercenaryBase.MemTexture;
                // Enchant and level labels are only written when non-zero. Zero values keep
                // whatever text ClearIcon or an earlier redraw left.
                if (cSoldierDataBase2.MemEnchant != 0)
                {
                    this.MemIcons[0].Enchant.text = "+" + cSoldierDataBase2.MemEnchant;
                }
                if (cSoldierDataBase2.MemLevel != 0)
                {
                    this.MemIcons[0].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + cSoldierDataBase2.MemLevel;
                }
                if (0L < this.SelectMatPK)
                {
                    // Same missing-key handling as for the target: log an error and stop with the
                    // panel half-drawn.
                    if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(this.SelectMatPK))
                    {
                        CLog.LogError("MemSoldierData NULL, SelectMatPK = " + this.SelectMatPK);
                        return;
                    }
                    CSoldierDataBase cSoldierDataBase3 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK];
                    this.MemIcons[2].Icon.sellectTextureNum = cSoldierDataBase3.MemMercenaryBase.MemTexture;
                    if (cSoldierDataBase3.MemEnchant != 0)
                    {
                        this.MemIcons[2].Enchant.text = "+" + cSoldierDataBase3.MemEnchant;
                    }
                    if (cSoldierDataBase3.MemLevel != 0)
                    {
                        this.MemIcons[2].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + cSoldierDataBase3.MemLevel;
                    }
                    // Item-cost case. It applies when the two ranks differ and the material ranks
                    // below 6. Cost, required item and rate come from SoldierTransData keyed by
                    // the material soldier's rank.
                    if ((uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemRank != (uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank && (uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank < 6u)
                    {
                        SoldierTransData soldierTransData = CSingleton<COtherXMLParser>.GetInst.GetSoldierTransData((uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank);
                        CBaseItem baseItem2 = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(soldierTransData.MatCode);
                        int stoneItemCount2 = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(soldierTransData.MatCode);
                        this.MemIcons[1].Icon.sellectTextureNum = baseItem2.IconNumber;
                        this.m_MatNameObject.SetActive(true);
                        this.m_MatName.text = baseItem2.Name[(int)CStringManager.MemStringType];

                        // Equals 1/255, which turns 0–255 colour bytes into Unity's 0–1 range. For
                        // example, 67 becomes about 0.263.
                        float colorScale = 0.003921569f;
                        // Holding fewer stones than MatValue tints the required count red-orange
                        // and clears MemCheckMat. Otherwise the count is drawn pale and the flag
                        // is true.
                        if (stoneItemCount2 < soldierTransData.MatValue)
                        {
                            MemIcons[1].Level.color = new Color(1f, colorScale * 67f, colorScale * 24f);
                            MemCheckMat = false;
                        }
                        else
                        {
                            MemIcons[1].Level.color = new Color(1f, colorScale * 245f, colorScale * 230f);
                            MemCheckMat = true;
                        }
                        this.MemIcons[1].Level.text = soldierTransData.MatValue.ToString();
                        this.MemSumMoney = (uint)soldierTransData.Gold;
                        // Any tutorial state other than eEND_TUTORIAL makes the step free. The
                        // same rule repeats in every cost branch below.
                        if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL)
                        {
                            this.MemSumMoney = 0u;
                        }
                        if (this.MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
                        {
                            this.MemGoldTxt.text = "[FF0000]" + string.Format("{0:N0}", this.MemSumMoney);
                        }
                        else
                        {
                            this.MemGoldTxt.text = string.Format("{0:N0}", this.MemSumMoney);
                        }
                        // Per is scaled by 0.01 before display. For example, Per 5000 shows as
                        // "50%".
                        this.MemPerText.text = CSingleton<CStringManager>.GetInst.GetString(2596) + soldierTransData.Per * 0.01 + "%";
                        this.MemPerText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2596);
                        this.MemPerText.gameObject.SetActive(true);
                    }
                    else
                    {
                        // A material of rank 6 or higher needs no item. The cost comes from the
                        // transcendence evolution table keyed by the target's rank, and the rate
                        // is fixed at 100%.
                        if ((uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank >= 6u)
                        {
                            this.MemIcons[1].Icon.sellectTextureNum = 0;
                            this.MemIcons[1].Level.text = string.Empty;
                            MercenaryEvolutionCost mercenaryEvolutionCost = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Transcendence,(uint)cSoldierDataBase2.MemMercenaryBase.MemRank);
                            this.MemSumMoney = mercenaryEvolutionCost.MemExpense;
                            if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL)
                            {
                                this.MemSumMoney = 0u;
                            }
                            if (this.MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
                            {
                                string text = "[FF0000]";
                                this.MemGoldTxt.text = text + string.Format("{0:N0}", this.MemSumMoney);
                            }
                            else
                            {
                                this.MemGoldTxt.text = string.Format("{0:N0}", this.MemSumMoney);
                            }
                            this.MemPerText.text = CSingleton<CStringManager>.GetInst.GetString(2596) + "100%";
                            this.MemPerText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2596);
                            this.MemPerText.gameObject.SetActive(true);
                        }
                        else
                        {
                            // Same-rank material below rank 6. Cost comes from the evolution table
                            // the same way, but the success-rate label is hidden.
                            this.MemIcons[1].Icon.sellectTextureNum = 0;
                            this.MemIcons[1].Level.text = string.Empty;
                            MercenaryEvolutionCost mercenaryEvolutionCost = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Transcendence, (uint)cSoldierDataBase2.MemMercenaryBase.MemRank);
                            this.MemSumMoney = mercenaryEvolutionCost.MemExpense;
                            if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL)
                            {
                                this.MemSumMoney = 0u;
                            }
                            if ((long)((ulong)this.MemSumMoney) > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
                            {
                                string text = "[FF0000]";
                                this.MemGoldTxt.text = text + string.Format("{0:N0}", this.MemSumMoney);
                            }
                            else
                            {
                                this.MemGoldTxt.text = string.Format("{0:N0}", this.MemSumMoney);
                            }
                            this.MemPerText.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    // Target chosen without material. This clears slots 1 and 2 and the cost, but
                    // leaves the level preview visible.
                    this.MemIcons[2].Icon.sellectTextureNum = 1;
                    this.MemIcons[1].Icon.sellectTextureNum = 0;
                    this.MemIcons[1].Level.text = string.Empty;
                    this.MemIcons[2].Level.text = string.Empty;
                    this.MemIcons[2].Enchant.text = string.Empty;
                    this.MemGoldTxt.text = 0.ToString();
                    this.MemSumMoney = 0u;
                    this.MemPerText.gameObject.SetActive(false);
                }

            }
            else
            {
                // Lower-rank target. With a material chosen, the cost always comes from the
                // evolution table and the rate is shown as 100%, whatever the material's rank.
                CSoldierDataBase cSoldierDataBase4 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK];
                this.MemIcons[0].Icon.sellectTextureNum = cSoldierDataBase4.MemMercenaryBase.MemTexture;
                if (cSoldierDataBase4.MemEnchant != 0)
                {
                    this.MemIcons[0].Enchant.text = "+" + cSoldierDataBase4.MemEnchant;
                }
                if (cSoldierDataBase4.MemLevel != 0)
                {
                    this.MemIcons[0].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + cSoldierDataBase4.MemLevel;
                }
                if (0L < this.SelectMatPK)
                {
                    if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(this.SelectMatPK))
                    {
                        CLog.LogError("MemSoldierData NULL, SelectMatPK = " + this.SelectMatPK);
                        return;
                    }
                    CSoldierDataBase matSoldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK];
                    this.MemIcons[2].Icon.sellectTextureNum = matSoldierData.MemMercenaryBase.MemTexture;
                    if (matSoldierData.MemEnchant != 0)
                    {
                        this.MemIcons[2].Enchant.text = "+" + matSoldierData.MemEnchant;
                    }
                    if (matSoldierData.MemLevel != 0)
                    {
                        this.MemIcons[2].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + matSoldierData.MemLevel;
                    }
                    MercenaryEvolutionCost mercenaryEvolutionCost = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Transcendence, (uint)cSoldierDataBase4.MemMercenaryBase.MemRank);
                    this.MemSumMoney = mercenaryEvolutionCost.MemExpense;
                    if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL)
                    {
                        this.MemSumMoney = 0u;
                    }
                    if (this.MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
                    {
                        this.MemGoldTxt.text = "[FF0000]" + string.Format("{0:N0}", this.MemSumMoney);
                    }
                    else
                    {
                        this.MemGoldTxt.text = string.Format("{0:N0}", this.MemSumMoney);
                    }
                    this.MemPerText.text = CSingleton<CStringManager>.GetInst.GetString(2596) + "100%";
                    this.MemPerText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2596);
                    this.MemPerText.gameObject.SetActive(true);
                }
                else
                {
                    this.MemIcons[2].Icon.sellectTextureNum = 1;
                    this.MemIcons[1].Icon.sellectTextureNum = 0;
                    this.MemIcons[1].Level.text = string.Empty;
                    this.MemIcons[2].Level.text = string.Empty;
                    this.MemIcons[2].Enchant.text = string.Empty;
                    this.MemGoldTxt.text = 0.ToString();
                    this.MemSumMoney = 0u;
                    // In this branch the level preview is hidden when no material is selected. The
                    // high-rank branch keeps it shown.
                    this.MemLevelText.gameObject.SetActive(false);
                    this.MemPerText.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // No target. The material key is zeroed as well, so a material can never remain
            // without a target.
            this.MemIcons[0].Icon.sellectTextureNum = 1;
            this.MemIcons[0].Enchant.text = string.Empty;
            this.MemIcons[0].Level.text = string.Empty;
            this.SelectMatPK = 0L;
            this.MemIcons[2].Icon.sellectTextureNum = 1;
            this.MemIcons[1].Icon.sellectTextureNum = 0;
            this.MemIcons[2].Level.text = string.Empty;
            this.MemIcons[1].Level.text = string.Empty;
            this.MemIcons[2].Enchant.text = string.Empty;
            this.MemLevelText.gameObject.SetActive(false);
            this.MemPerText.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Handles a tap on a soldier in the list. Checks run in order: leader guard, deselect target,
    /// deselect material, confirm a transcended soldier, reject when full, validate, then select.
    /// The first check that matches decides the outcome.
    /// </summary>
    public override void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
    {
        // Once a target exists, the leader soldier (matched by server ID) cannot be picked and
        // only triggers a notice.
        if (this.SelectPK > 0L && CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID == obj_.MemData.SerPK)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(927), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
            return;
        }
        // Tapping the current target clears both keys. It redraws the empty state, then ClearIcon
        // blanks the slots and gold text, and the list is reselected at its saved position.
        if (obj_.MemData.SerPK == this.SelectPK)
        {
            this.SelectPK = 0L;
            this.SelectMatPK = 0L;
            this.UpdateInfo();
            this.ClearIcon();
            this.MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
        }
        else if (obj_.MemData.SerPK == this.SelectMatPK)
        {
            this.SelectMatPK = 0L;
            this.UpdateInfo();
        }
        else
        {
            // An active soldier that has transcended at least once needs confirmation before it
            // can fill an empty key. Its key waits in popuppk_ until PopupOkDelegate runs.
            if (this.SelectPK > 0L && 1 <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[obj_.MemData.SerPK].MemTranscend && obj_.MemData.Active)
            {
                this.popuppk_ = obj_.MemData.SerPK;
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2115), CSingleton<CStringManager>.GetInst.GetString(2529), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, new UIEventListener.VoidDelegate(this.PopupOkDelegate), null, false, false, false);
            }
            else if (obj_.MemData.SerPK == this.SelectMatPK)
            {
                this.SelectMatPK = 0L;
                this.UpdateInfo();
            }
            else if (0L < this.SelectMatPK && 0L < this.SelectMatPK)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(928), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
            }
            else
            {
                // Checks that run only for an inactive soldier while a target exists. Each one
                // that fails shows a notice.
                if (this.SelectPK > 0L && !obj_.MemData.Active)
                {
                    // Three flags from CheckDefencePKCheck. Flag 0 together with flag 1 or 2 gives
                    // one message, flag 0 alone another, and flag 1 or 2 alone a third.
                    bool[] array = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(obj_.MemData.SerPK);

                    if (this.SelectPK == 0L && 5 <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[obj_.MemData.SerPK].MemTranscend)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2528), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                        return;
                    }
                    if (CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj_.MemData.SerPK) && this.SelectPK == 0L)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2303), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                        return;
                    }
                    // A soldier found by CheckTransSoldier is refused when its rank differs from
                    // the target's rank.
                    if (CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj_.MemData.SerPK) && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(this.SelectPK).MemMercenaryBase.MemRank != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemRank)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(2304), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                        return;
                    }

                    if (array[0])
                    {
                        if (array[1] || array[2])
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(1895), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);

                            return;
                        }
                    }
                    if (array[0])
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(1894), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);

                        return;
                    }
                    if (array[1] || array[2])
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(1893), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                        return;
                    }
                    // A base-code mismatch with the target shows a notice. Unlike the checks
                    // above, this one does not return, so control still reaches the Active test
                    // below.
                    if (0L < this.SelectPK && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(this.SelectPK).MemMercenaryBase.MemCode != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemCode)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(937), CSingleton<CStringManager>.GetInst.GetString(938), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                    }
                }
                // Inactive soldiers never get selected. They only produce a notice, even after
                // passing the checks above.
                if (!obj_.MemData.Active)
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(930), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                }
                else if (0L < this.SelectPK && this.SelectMatPK == 0L)
                {
                    this.SelectMatPK = obj_.MemData.SerPK;
                    this.UpdateInfo();
                }
                else
                {
                    this.ClearIcon();
                    this.SelectPK = obj_.MemData.SerPK;
                    this.UpdateInfo();
                    base.ScrollBarBtn(obj_);
                }
            }
        }
    }

    /// <summary>
    /// Runs when the confirmation popup's OK is pressed. The pending key fills the target first,
    /// then the material. If both are set, popuppk_ is left unchanged and only a redraw happens.
    /// </summary>
    private void PopupOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        if (SelectPK == 0L)
        {
            SelectPK = popuppk_;
            this.popuppk_ = 0L;
        }
        else if (this.SelectMatPK == 0L)
        {
            this.SelectMatPK = this.popuppk_;
            this.popuppk_ = 0L;
        }
        this.UpdateInfo();
        // Refreshes the upgrade window's scroll list only when that window is registered in the
        // window manager.
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade"))
        {
            (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetUpdateScroll();
        }
    }

    /// <summary>
    /// Sends the transcend request. Gold is checked before selection, so with too little gold the
    /// gold navigation popup opens even when nothing is selected.
    /// </summary>
    private void ButtonDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        if (CSingleton<CPlayerManager>.GetInst.PlayerGold < (long)((ulong)this.MemSumMoney))
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
            return;
        }
        if (0L < this.SelectPK && 0L < this.SelectMatPK)
        {
            // Blocks sending and opens the growth navigation instead when all of these hold: the
            // target is soldier type 0, its rank is not 7, the ranks differ, and UpdateInfo found
            // too few stones.
            if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemSoldierType == 0 && (uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemRank != 7u && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemRank != CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank && !this.MemCheckMat)
            {
                CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierGrow);
                return;
            }
            // A rank 7 target with a rank 6 material is checked before the type-0 test, so this
            // pair always goes through SendSoldierTranscend.
            if ((uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemRank == 7u && (uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank == 6u)
            {
                CSingleton<ServerManager>.GetInst.SendSoldierTranscend(this.SelectPK, this.SelectMatPK);
            }
            else if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemSoldierType == 0 && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectPK].MemMercenaryBase.MemRank != CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.SelectMatPK].MemMercenaryBase.MemRank)
            {
                UnityEngine.Debug.Log("여기로 들어옴?");
                CSingleton<ServerManager>.GetInst.SendSoldierTranscend2(this.SelectPK, this.SelectMatPK);
            }
            else
            {
                CSingleton<ServerManager>.GetInst.SendSoldierTranscend(this.SelectPK, this.SelectMatPK);
            }
            (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true);
            return;
        }
        // Reached only when a target or material key is 0, and the player is told a selection is
        // missing.
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(925), CSingleton<CStringManager>.GetInst.GetString(926), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
    }

    /// <summary>
    /// Click handler for slots 0 and 2. Slot 0 clears everything, slot 2 drops only the material.
    /// Both then redraw and reselect the list at its saved position.
    /// </summary>
    private void IconDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        switch (obj_.name)
        {
            case "Icon0":
                this.ClearIcon();
                break;
            case "Icon2":
                this.SelectMatPK = 0L;
                break;
        }
        this.UpdateInfo();
        this.MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
    }

    /// <summary>
    /// One of the four stock counters filled by UpdateInfo: the item icon texture and its "xN"
    /// count label.
    /// </summary>
    public class MaterialItem
    {
        public UITexture Icon;

        public UILabel IconText;
    }
}
