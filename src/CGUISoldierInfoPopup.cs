/*
 * Shows a popup with one soldier's details: name, type, level and level cap, enchant, portrait,
 * five equipment slots, four skill icons and three stat values. Init must run first: it finds
 * every widget under MemWin and routes each clickable icon to BtnDelegate with a string key.
 * Open(object) looks up the soldier by key, then Open() fills the labels and runs ItemSetting,
 * SkillSetting and StatSetting. ItemSetting copies the equipped items into MemItemslot, and
 * BtnDelegate later reads those copies to build tooltips. Close clears the selected soldier, and
 * LanguageSetting re-applies the static texts.
 */
using UnityEngine;

public class CGUISoldierInfoPopup : INGUIWin
{
    private GameObject MemCloseBtn;
    private UITexture MemCharTex;
    private UILabel MemCharName;
    private UILabel MemCharTypeText;
    private UILabel MemCharEnchant;
    private UILabel MemCharLevel;
    private UILabel MemLeveltextName;
    private UILabel MemMaxLevel;
    /// <summary>
    /// Selected soldier. Open(object) sets it, or a caller sets it before Open(). Open() and the
    /// setting methods read it without a null check, and Close sets it back to null.
    /// </summary>
    public CSoldierDataBase MemSelectSoldierData;

    /// <summary>
    /// Five equipment icons. Index i matches MemItemslot[i], MemItemLevel[i] and the click key
    /// "ItemTex"+i. Slots 0 to 2 are treated as equipment and slots 3 and 4 as skill books.
    /// </summary>
    private UITexture[] MemItemTex = new UITexture[5];
    /// <summary>
    /// Index 0 and 1 are the active-skill icons, 2 is the passive icon and 3 is the equipped skill
    /// book, following the paths used in Init.
    /// </summary>
    private UITexture[] MemSkillTex = new UITexture[4];
    private UILabel[] MemItemLevel = new UILabel[5];
    /// <summary>
    /// Section headers: index 0 is the equipment header and 1 and 2 are the two skill headers.
    /// </summary>
    private UILabel[] MemText = new UILabel[3];
    /// <summary>
    /// Attack, defence, HP and speed name labels. Each one has a "Value" child label that is stored
    /// in MemStatValue at the same index.
    /// </summary>
    private UILabel[] MemStatName = new UILabel[4];
    private UILabel[] MemStatValue = new UILabel[4];
    /// <summary>
    /// Per-slot copies of the soldier's equipped items, rebuilt on every Open by ItemSetting. A
    /// null entry means the slot is empty, and BtnDelegate then shows no tooltip for it.
    /// </summary>
    public CItem[] MemItemslot = new CItem[5];

    /// <summary>
    /// This initial instance is replaced in Init by the one the factory creates under this window.
    /// </summary>
    private CGUIToolTip Memtootip = new CGUIToolTip();

    private bool tootipopen = false;

    public CGUISoldierInfoPopup()
    { }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        // Every lookup here depends on the prefab hierarchy under MemWin. If a child path is
        // missing, FindChild returns null and the following .gameObject or GetComponent call
        // fails.
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        // The parameter string is the key BtnDelegate switches on, so it must match a case label
        // exactly, including letter case.
        UIEventListener.Get(MemCloseBtn).parameter = "SoldierInfoClose";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        MemCharTex = MemWin.transform.FindChild("Body/Soldier_Icon").GetComponent<UITexture>();
        MemCharEnchant = MemCharTex.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        MemCharName = MemWin.transform.FindChild("Body/Soldier_Info/Name_Text").GetComponent<UILabel>();
        MemCharTypeText = MemWin.transform.FindChild("Body/Soldier_Info/Job_Text").GetComponent<UILabel>();

        MemStatName[0] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Attack_Text").GetComponent<UILabel>();
        MemStatName[1] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Def_Text").GetComponent<UILabel>();
        MemStatName[2] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Hp_Text").GetComponent<UILabel>();
        MemStatName[3] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Speed_Text").GetComponent<UILabel>();
        MemLeveltextName = MemWin.transform.FindChild("Body/Soldier_Info/Info_Lv_Text").GetComponent<UILabel>();

        // Value and ValueMax are children of the level caption, so together they read as
        // "current/max".
        MemCharLevel = MemLeveltextName.transform.FindChild("Value").GetComponent<UILabel>();
        MemMaxLevel = MemLeveltextName.transform.FindChild("ValueMax").GetComponent<UILabel>();
        // Runs four times. Each stat value label is found as a child of the name label at the same
        // index, so MemStatName must be filled before this loop.
        for (int i = 0; MemStatValue.Length > i; ++i)
        {
            MemStatValue[i] = MemStatName[i].transform.FindChild("Value").GetComponent<UILabel>();
        }

        MemText[0] = MemWin.transform.FindChild("Body/Equip/Label").GetComponent<UILabel>();
        MemText[1] = MemWin.transform.FindChild("Body/Skill/Label0").GetComponent<UILabel>();
        MemText[2] = MemWin.transform.FindChild("Body/Skill/Label1").GetComponent<UILabel>();

        for (int i = 0; MemItemTex.Length > i; ++i)
        {
            // The prefab children are expected to be named Icon0 through Icon4. Each one carries
            // its own Enchant_Text label, which shows the item level.
            MemItemTex[i] = MemWin.transform.FindChild("Body/Equip/Icon" + i).GetComponent<UITexture>();
            MemItemLevel[i] = MemItemTex[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        }
        MemSkillTex[0] = MemWin.transform.FindChild("Body/Skill/Active_Icon0").GetComponent<UITexture>();
        MemSkillTex[1] = MemWin.transform.FindChild("Body/Skill/Active_Icon1").GetComponent<UITexture>();
        MemSkillTex[2] = MemWin.transform.FindChild("Body/Skill/Passive_Icon0").GetComponent<UITexture>();
        MemSkillTex[3] = MemWin.transform.FindChild("Body/Skill/Passive_Icon1").GetComponent<UITexture>();

        for (int i = 0; MemItemTex.Length > i; ++i)
        {
            // Equipment keys use "ItemTex" and skill keys use "Skilltex", matching the differently
            // cased case labels in BtnDelegate.
            UIEventListener.Get(MemItemTex[i].gameObject).parameter = "ItemTex" + i;
            UIEventListener.Get(MemItemTex[i].gameObject).onClick = BtnDelegate;
        }
        for (int i = 0; MemSkillTex.Length > i; ++i)
        {
            UIEventListener.Get(MemSkillTex[i].gameObject).parameter = "Skilltex" + i;
            UIEventListener.Get(MemSkillTex[i].gameObject).onClick = BtnDelegate;
        }
        // The tooltip is created here before base.Init, so it exists before any click or Open can
        // call ToolTipClouse.
        Memtootip = INGUIWinFactory.CreateToolTip(MemWin);
        base.Init();
    }

    public override void Open()
    {
        // The name array is indexed by the current language from CStringManager.MemStringType.
        MemCharName.text = MemSelectSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
        SetTypeText(MemSelectSoldierData.MemMercenaryBase.MemType);
        // The trailing slash is there because the cap goes into the separate ValueMax label. For
        // example, level 12 shows "12/" next to the cap.
        MemCharLevel.text = MemSelectSoldierData.MemLevel.ToString() + "/";
        // Each transcend step raises the cap by two. With a cap constant of 60 and MemTranscend 3,
        // the label shows 66.
        MemMaxLevel.text = (Common.Define.CharacterLevelMax + MemSelectSoldierData.MemTranscend * 2).ToString();
        // An enchant of 0 shows an empty label, while 5 shows "+5".
        if (MemSelectSoldierData.MemEnchant != 0)
        {
            MemCharEnchant.text = "+" + MemSelectSoldierData.MemEnchant;
        }
        else
        {
            MemCharEnchant.text = string.Empty;
        }

        MemCharTex.sellectTextureNum = MemSelectSoldierData.MemMercenaryBase.MemTexture;
        // ItemSetting must run here because it refreshes MemItemslot, which the item tooltips read
        // after Open.
        ItemSetting();
        SkillSetting();
        StatSetting();

        FModManager.GetInstance.PlaySoundUI((uint)Common.eFModEventUi.UI_Popup);
        // Closes any tooltip left over from an earlier showing before the window becomes visible
        // again.
        Memtootip.ToolTipClouse();
        base.Open();
    }

    public override void Open(object value_)
    {
        // value_ must be a boxed long. Unboxing a boxed int with the (long) cast throws
        // InvalidCastException.
        MemSelectSoldierData = CSoldierDataManager.GetInst.FindSoldierPKData((long)value_);
        Open();
    }

    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Close()
    {
        // Clearing the soldier lets LanguageSetting skip the name and type refresh while the popup
        // is closed.
        MemSelectSoldierData = null;
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    private void BtnDelegate(GameObject obj_, object data_)
    {
        // The confirm sound plays for every click routed here, including the close button.
        FModManager.GetInstance.PlaySoundUI((uint)Common.eFModEventUi.UI_Button_Ok);
        string strBuf = string.Empty;
        switch (data_.ToString())
        {
            case "Skilltex0":
                {
                    // The skill code comes from the soldier's base data. Passing null as the
                    // passive argument makes OpenSkillToolTip take the active branch.
                    OpenSkillToolTip(MemSkillTex[0], COtherXMLParser.GetInst.GetActSkillData(MemSelectSoldierData.MemMercenaryBase.MemActiveSkill[0]), null);
                }
                break;
            case "Skilltex1":
                {
                    OpenSkillToolTip(MemSkillTex[1], COtherXMLParser.GetInst.GetActSkillData(MemSelectSoldierData.MemMercenaryBase.MemActiveSkill[1]), null);
                }
                break;
            case "Skilltex2":
                {
                    // The active argument is null, so OpenSkillToolTip falls through to the
                    // passive branch.
                    OpenSkillToolTip(MemSkillTex[2], null, COtherXMLParser.GetInst.GetPasSkillData(MemSelectSoldierData.MemMercenaryBase.MemPassiveSkill));
                }
                break;
            case "Skilltex3":
                break;
            case "ItemTex0":
                {
                    // Tooltip text is built line by line as "option name, space, value". Option
                    // one is always listed, option two only when nonzero, and option three when
                    // nonzero or when the grade is DynastyGrade or higher. Two options would give
                    // "NameA 15\nNameB 7".
                    if (MemItemslot[0] != null)
                    {
                        strBuf = string.Empty;
                        UITexture itemTex = obj_.GetComponent<UITexture>();
                        CEquipItem item = MemItemslot[0].BaseItem as CEquipItem;
                        // The option record is found from the item's base stat value and the
                        // slot's option kind, and its Option field supplies the display name.
                        CItemOpData Itemopt1 = COtherXMLParser.GetInst.GetItemOption(item.StatValue1, (Common.eItemStat)MemItemslot[0].OptionOne);
                        strBuf = strBuf + COtherConverter.GetInst.GetItemOptionName(Itemopt1.Option) + " " + MemItemslot[0].OptionOneValue;
                        if (MemItemslot[0].OptionTwo != 0)
                        {
                            CItemOpData Itemopt2 = COtherXMLParser.GetInst.GetItemOption(item.StatValue2, (Common.eItemStat)MemItemslot[0].OptionTwo);
                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt2.Option) + " " + MemItemslot[0].OptionTwoValue;
                        }

                        // The grade is compared as an unsigned number, so every grade at or above
                        // DynastyGrade takes this branch even when OptionThree is 0.
                        if (MemItemslot[0].OptionThree != 0 || (uint)MemItemslot[0].BaseItem.Grade >= (uint)Common.eItemGrade.DynastyGrade)
                        {
                            RareItem rareItem = MemItemslot[0].BaseItem as RareItem;
                            CItemOpData Itemopt3 = COtherXMLParser.GetInst.GetItemOption(rareItem.StatValue3, (Common.eItemStat)MemItemslot[0].OptionThree);

                            Debug.Log("ItemStatThree = " + Itemopt3);
                            Debug.Log("Rareitem.StatValue3 = " + rareItem.StatValue3);
                            Debug.Log("MemItemslot[0].OptionThree = " + MemItemslot[0].OptionThree);

                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt3.Option) + " " + MemItemslot[0].OptionThreeValue;
                        }
                        // The tooltip title is the item name in the language given by
                        // MemLanguageType, and the arrow is anchored bottom-left on the clicked
                        // icon.
                        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, MemItemslot[0].BaseItem.Name[(int)MemLanguageType], strBuf);
                    }
                }
                break;
            case "ItemTex1":
                {
                    if (MemItemslot[1] != null)
                    {
                        strBuf = string.Empty;
                        UITexture itemTex = obj_.GetComponent<UITexture>();
                        CEquipItem item = MemItemslot[1].BaseItem as CEquipItem;
                        CItemOpData Itemopt1 = COtherXMLParser.GetInst.GetItemOption(item.StatValue1, (Common.eItemStat)MemItemslot[1].OptionOne);
                        strBuf = strBuf + COtherConverter.GetInst.GetItemOptionName(Itemopt1.Option) + " " + MemItemslot[1].OptionOneValue;
                        if (MemItemslot[1].OptionTwo != 0)
                        {
                            CItemOpData Itemopt2 = COtherXMLParser.GetInst.GetItemOption(item.StatValue2, (Common.eItemStat)MemItemslot[1].OptionTwo);
                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt2.Option) + " " + MemItemslot[1].OptionTwoValue;
                        }

                        if (MemItemslot[1].OptionThree != 0 || (uint)MemItemslot[1].BaseItem.Grade >= (uint)Common.eItemGrade.DynastyGrade)
                        {
                            RareItem rareItem = MemItemslot[1].BaseItem as RareItem;
                            CItemOpData Itemopt3 = COtherXMLParser.GetInst.GetItemOption(rareItem.StatValue3, (Common.eItemStat)MemItemslot[1].OptionThree);
                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt3.Option) + " " + MemItemslot[1].OptionThreeValue;
                        }
                        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, MemItemslot[1].BaseItem.Name[(int)MemLanguageType], strBuf);
                    }
                }
                break;
            case "ItemTex2":
                {
                    if (MemItemslot[2] != null)
                    {
                        strBuf = string.Empty;
                        UITexture itemTex = obj_.GetComponent<UITexture>();
                        CEquipItem item = MemItemslot[2].BaseItem as CEquipItem;
                        CItemOpData Itemopt1 = COtherXMLParser.GetInst.GetItemOption(item.StatValue1, (Common.eItemStat)MemItemslot[2].OptionOne);
                        strBuf = strBuf + COtherConverter.GetInst.GetItemOptionName(Itemopt1.Option) + " " + MemItemslot[2].OptionOneValue;
                        if (MemItemslot[2].OptionTwo != 0)
                        {
                            CItemOpData Itemopt2 = COtherXMLParser.GetInst.GetItemOption(item.StatValue2, (Common.eItemStat)MemItemslot[2].OptionTwo);
                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt2.Option) + " " + MemItemslot[2].OptionTwoValue;
                        }

                        if (MemItemslot[2].OptionThree != 0 || (uint)MemItemslot[2].BaseItem.Grade >= (uint)Common.eItemGrade.DynastyGrade)
                        {
                            RareItem rareItem = MemItemslot[2].BaseItem as RareItem;
                            CItemOpData Itemopt3 = COtherXMLParser.GetInst.GetItemOption(rareItem.StatValue3, (Common.eItemStat)MemItemslot[2].OptionThree);
                            strBuf = strBuf + "\n" + COtherConverter.GetInst.GetItemOptionName(Itemopt3.Option) + " " + MemItemslot[2].OptionThreeValue;
                        }
                        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, MemItemslot[2].BaseItem.Name[(int)MemLanguageType], strBuf);
                    }
                }
                break;
            case "ItemTex3":
                {
                    if (MemItemslot[3] != null)
                    {
                        // Slots 3 and 4 hold skill books. Their StatValue3 is used as a
                        // passive-skill code for both the title and the description.
                        CSkillBookItem SkillItem = MemItemslot[3].BaseItem as CSkillBookItem;
                        CPasSkillData skillData = COtherXMLParser.GetInst.GetPasSkillData(SkillItem.StatValue3);

                        UITexture itemTex = obj_.GetComponent<UITexture>();

                        // Skill-book tooltips use a bottom-right arrow, unlike the bottom-left
                        // arrow of the equipment slots.
                        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, obj_.gameObject, skillData.SkillName[(int)CStringManager.MemStringType],
                            COtherConverter.GetInst.GetPasSkillInfo(SkillItem.StatValue3));
                    }
                }
                break;
            case "ItemTex4":
                {
                    if (MemItemslot[4] != null)
                    {
                        CSkillBookItem SkillItem = MemItemslot[4].BaseItem as CSkillBookItem;
                        CPasSkillData skillData = COtherXMLParser.GetInst.GetPasSkillData(SkillItem.StatValue3);

                        UITexture itemTex = obj_.GetComponent<UITexture>();

                        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, obj_.gameObject, skillData.SkillName[(int)CStringManager.MemStringType],
                            COtherConverter.GetInst.GetPasSkillInfo(SkillItem.StatValue3));
                    }
                }
                break;
            case "SoldierInfoClose":
                // The window manager closes this popup by its class name string, and that path
                // reaches this class's Close.
                INGUIWinMgr.GetInst.ClouseWindow("CGUISoldierInfoPopup");
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// The active skill takes precedence over the passive one. If both are null, no tooltip opens.
    /// The active description is built from the skill code and the soldier's rank.
    /// </summary>
    private void OpenSkillToolTip(UITexture tex_, CActSkillData act, CPasSkillData pas)
    {
        if (act != null)
        {
            Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, tex_.gameObject, act.SkillName[(int)CStringManager.MemStringType],
                COtherConverter.GetInst.GetActSkillInfo(act.Code, (uint)MemSelectSoldierData.MemMercenaryBase.MemRank));
        }
        else if (pas != null)
        {
            Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, tex_.gameObject, pas.SkillName[(int)CStringManager.MemStringType],
                COtherConverter.GetInst.GetPasSkillInfo(pas.SkillCode));
        }
    }
    /// <summary>
    /// Each soldier type maps to its own string id, and the same id supplies the font size. An
    /// unlisted type keeps whatever text the label already had.
    /// </summary>
    private void SetTypeText(eMercenaryType type)
    {
        switch (type)
        {
            case eMercenaryType.Dealer:
                MemCharTypeText.text = CStringManager.GetInst.GetString(240);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(240);
                break;
            case eMercenaryType.Tanker:
                MemCharTypeText.text = CStringManager.GetInst.GetString(241);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(241);
                break;
            case eMercenaryType.Balance:
                MemCharTypeText.text = CStringManager.GetInst.GetString(242);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(242);
                break;
            case eMercenaryType.Supporter:
                MemCharTypeText.text = CStringManager.GetInst.GetString(243);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(243);
                break;
            case eMercenaryType.Garrison:
                MemCharTypeText.text = CStringManager.GetInst.GetString(244);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(244);
                break;
            case eMercenaryType.Siege:
                MemCharTypeText.text = CStringManager.GetInst.GetString(245);
                MemCharTypeText.fontSize = CStringManager.GetInst.GetStringSize(245);
                break;
            default:
                break;
        }
        // Places the type label 10 units past the right end of the name label. For example, a name
        // at x = -100 with width 80 puts the type at x = -10. This runs on every call, so the type
        // label moves with the current name width.
        MemCharTypeText.transform.localPosition = new Vector3(MemCharName.transform.localPosition.x + MemCharName.width + 10, MemCharTypeText.transform.localPosition.y, 0);
    }
    /// <summary>
    /// Every icon is first reset to texture 1 with its level label hidden, and every slot is
    /// cleared. A soldier with no equipment entry therefore shows five empty slots, not the
    /// previous soldier's items.
    /// </summary>
    private void ItemSetting()
    {
        for (int i = 0; MemItemLevel.Length > i; ++i)
        {
            MemItemLevel[i].gameObject.SetActive(false);
            MemItemTex[i].sellectTextureNum = 1;
        }

        for (int j = 0; j < MemItemslot.Length; ++j)
        {
            MemItemslot[j] = null;
        }

        // Equipment is keyed by the soldier's server id, and the same id is used by StatSetting.
        if (CItemInventoryDataMgr.GetInst.GetEquipDataList().ContainsKey(MemSelectSoldierData.MemServerId))
        {
            CItem[] item = CItemInventoryDataMgr.GetInst.GetEquipDataList()[MemSelectSoldierData.MemServerId];
            // Entry i of the inventory array goes into slot i, so the array is expected to have at
            // most five entries.
            for (int i = 0; i < item.Length; ++i)
            {
                if (item[i] != null)
                {
                    // Each field is copied into a new CItem so the popup keeps its own slot
                    // objects. BaseItem is assigned, so it still refers to the inventory's base
                    // item.
                    CItem saveItem = new CItem();
                    saveItem.BaseItem = item[i].BaseItem;
                    saveItem.EquipPart = item[i].EquipPart;
                    saveItem.EquipPk = item[i].EquipPk;
                    saveItem.Expvalue = item[i].Expvalue;
                    saveItem.ItemCount = item[i].ItemCount;
                    saveItem.ItemPk = item[i].ItemPk;
                    saveItem.Level = item[i].Level;
                    saveItem.NewItem = item[i].NewItem;
                    saveItem.OptionOne = item[i].OptionOne;
                    saveItem.OptionOneValue = item[i].OptionOneValue;
                    saveItem.OptionThree = item[i].OptionThree;
                    saveItem.OptionThreeValue = item[i].OptionThreeValue;
                    saveItem.OptionTwo = item[i].OptionTwo;
                    saveItem.OptionTwoValue = item[i].OptionTwoValue;
                    MemItemslot[i] = saveItem;
                }
                else
                {
                    MemItemslot[i] = null;
                }
            }

            for (int i = 0; i < MemItemslot.Length; ++i)
            {
                if (MemItemslot[i] != null)
                {
                    // An equipped slot always shows its level label, but a level of 0 leaves the
                    // label blank. Level 3 shows "3".
                    MemItemLevel[i].gameObject.SetActive(true);
                    if (MemItemslot[i].Level > 0)
                    {
                        MemItemLevel[i].text = MemItemslot[i].Level.ToString();
                    }
                    else
                    {
                        MemItemLevel[i].text = string.Empty;
                    }

                    // The slot icon switches from the reset texture to the item's own icon number.
                    MemItemTex[i].sellectTextureNum = MemItemslot[i].BaseItem.IconNumber;
                }
            }
        }
    }
    /// <summary>
    /// The three fixed skill icons come from the soldier's base data. The fourth icon is shown only
    /// while a skill book is equipped and is hidden otherwise, so its click key cannot be used on a
    /// hidden icon.
    /// </summary>
    private void SkillSetting()
    {
        MemSkillTex[0].sellectTextureNum = COtherXMLParser.GetInst.MemActSkillData[MemSelectSoldierData.MemMercenaryBase.MemActiveSkill[0]].SkillIcon;
        MemSkillTex[1].sellectTextureNum = COtherXMLParser.GetInst.MemActSkillData[MemSelectSoldierData.MemMercenaryBase.MemActiveSkill[1]].SkillIcon;
        MemSkillTex[2].sellectTextureNum = COtherXMLParser.GetInst.MemPasSkillData[MemSelectSoldierData.MemMercenaryBase.MemPassiveSkill].SkillIcon;
        if (MemSelectSoldierData.MemEquipSkillBook != null)
        {
            MemSkillTex[3].gameObject.SetActive(true);
            MemSkillTex[3].sellectTextureNum = COtherXMLParser.GetInst.MemPasSkillData[MemSelectSoldierData.MemEquipSkillBook.code_].SkillIcon;
        }
        else
        {
            MemSkillTex[3].gameObject.SetActive(false);
        }
    }
    private void StatSetting()
    {
        // Stat holds the equipment bonuses, where index 0, 1 and 2 are added to attack, defence
        // and max HP.
        float[] Stat = CItemInventoryDataMgr.GetInst.SoliderEquipItemStatValue(MemSelectSoldierData.MemServerId);
        // Each base value is computed from server id, level, rank and enchant. The "##" format
        // rounds to a whole number and prints nothing for 0, so 123.6 shows "124" and 0 shows an
        // empty label.
        MemStatValue[0].text = (CSoldierDataManager.GetInst.GetSoldierAttack(MemSelectSoldierData.MemServerId, MemSelectSoldierData.MemLevel,
            (uint)MemSelectSoldierData.MemMercenaryBase.MemRank, MemSelectSoldierData.MemEnchant) + Stat[0]).ToString("##");
        MemStatValue[1].text = (CSoldierDataManager.GetInst.GetSoldierDefence(MemSelectSoldierData.MemServerId, MemSelectSoldierData.MemLevel,
            (uint)MemSelectSoldierData.MemMercenaryBase.MemRank, MemSelectSoldierData.MemEnchant) + Stat[1]).ToString("##");
        MemStatValue[2].text = (CSoldierDataManager.GetInst.GetSoldierMaxHp(MemSelectSoldierData.MemServerId, MemSelectSoldierData.MemLevel,
            (uint)MemSelectSoldierData.MemMercenaryBase.MemRank, MemSelectSoldierData.MemEnchant) + Stat[2]).ToString("##");
        // The speed value is left blank, as is its caption in LanguageSetting.
        MemStatValue[3].text = string.Empty;
    }
    public override void LanguageSetting()
    {
        // Captions come from fixed string ids, and each one takes its font size from the same id.
        // The blank speed caption still gets a font size from its own id.
        MemStatName[0].text = CStringManager.GetInst.GetString(247);
        MemStatName[1].text = CStringManager.GetInst.GetString(248);
        MemStatName[2].text = CStringManager.GetInst.GetString(249);
        MemStatName[3].text = string.Empty;

        MemStatName[0].fontSize = CStringManager.GetInst.GetStringSize(247);
        MemStatName[1].fontSize = CStringManager.GetInst.GetStringSize(248);
        MemStatName[2].fontSize = CStringManager.GetInst.GetStringSize(249);
        MemStatName[3].fontSize = CStringManager.GetInst.GetStringSize(250);

        MemText[0].text = CStringManager.GetInst.GetString(251);
        MemText[1].text = CStringManager.GetInst.GetString(252);
        MemText[2].text = CStringManager.GetInst.GetString(253);

        MemText[0].fontSize = CStringManager.GetInst.GetStringSize(251);
        MemText[1].fontSize = CStringManager.GetInst.GetStringSize(252);
        MemText[2].fontSize = CStringManager.GetInst.GetStringSize(253);

        MemLeveltextName.text = CStringManager.GetInst.GetString(246);
        MemLeveltextName.fontSize = CStringManager.GetInst.GetStringSize(246);

        // LanguageSetting can run while no soldier is selected, for example after Close, so the
        // name and type are refreshed only when one is set.
        if (MemSelectSoldierData != null)
        {
            MemCharName.text = MemSelectSoldierData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
            SetTypeText(MemSelectSoldierData.MemMercenaryBase.MemType);
        }
    }
}
