/*
 * Shows a read-only popup for one soldier from duel match data. Open(object) stores the
 * CServerMatchSoldierData, and Open looks up the matching MercenaryBase by SoldierCode. It then
 * fills the name, type, level, enchant, equipment icons, skill icons and three computed stats.
 * Init must run first, since it caches every label and texture by child path and wires the close
 * button, five item icons and four skill icons to BtnDelegate with string parameters. BtnDelegate
 * switches on those strings to open the shared tooltip or close the window. Close drops both data
 * references, and LanguageSetting refreshes the name only while soldier data is held.
 */
using UnityEngine;

public class CGUIDuelSoldierInfoPopup : INGUIWin
{
    GameObject MemCloseBtn;

    UITexture MemCharTex;
    UILabel MemCharName;
    UILabel MemCharTypeText;
    UILabel MemCharEnchant;

    UILabel MemCharLevel;
    UILabel MemLeveltextName;
    UILabel MemMaxLevel;

    /// <summary>
    /// Five equipment slots, Icon0 to Icon4; MemItemLevel holds each slot's enchant label at the
    /// same index.
    /// </summary>
    UITexture[] MemItemTex = new UITexture[5];
    /// <summary>
    /// Slots 0 and 1 are active skill icons and 2 and 3 passive ones, in the order of the child
    /// paths found in Init.
    /// </summary>
    UITexture[] MemSkillTex = new UITexture[4];
    UILabel[] MemItemLevel = new UILabel[5];
    /// <summary>
    /// Captions for the equipment section and the two skill labels, filled in LanguageSetting.
    /// </summary>
    UILabel[] MemText = new UILabel[3];

    /// <summary>
    /// Rows 0 to 2 are the attack, defence and HP rows by their child paths; row 3 is found but
    /// left blank in both StatSetting and LanguageSetting.
    /// </summary>
    UILabel[] MemStatName = new UILabel[4];
    UILabel[] MemStatValue = new UILabel[4];

    /// <summary>
    /// Replaced in Init by the tooltip created under this window; every tooltip call in BtnDelegate
    /// and OpenSkillToolTip goes through it.
    /// </summary>
    CGUIToolTip Memtootip = new CGUIToolTip();

    /// <summary>
    /// Set only by Open(object) and cleared by Close; Open, BtnDelegate and the setting methods
    /// expect it to be set.
    /// </summary>
    private CServerMatchSoldierData MemSoldierData;

    /// <summary>
    /// Static data looked up in Open from MemSoldierData.SoldierCode; it supplies the name, type,
    /// rank, skill codes and portrait texture.
    /// </summary>
    private MercenaryBase MemMercenaryData;

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;

        UIEventListener.Get(MemCloseBtn).parameter = "SoldierInfoClose";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;


        MemCharTex = MemWin.transform.FindChild("Body/Soldier_Icon").GetComponent<UITexture>();
        // The enchant label is a child of the portrait texture, so the texture is resolved first.
        MemCharEnchant = MemCharTex.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        MemCharName = MemWin.transform.FindChild("Body/Soldier_Info/Name_Text").GetComponent<UILabel>();
        MemCharTypeText = MemWin.transform.FindChild("Body/Soldier_Info/Job_Text").GetComponent<UILabel>();
        MemStatName[0] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Attack_Text").GetComponent<UILabel>();
        MemStatName[1] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Def_Text").GetComponent<UILabel>();
        MemStatName[2] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Hp_Text").GetComponent<UILabel>();
        MemStatName[3] = MemWin.transform.FindChild("Body/Soldier_Info/Info_Speed_Text").GetComponent<UILabel>();

        MemLeveltextName = MemWin.transform.FindChild("Body/Soldier_Info/Info_Lv_Text").GetComponent<UILabel>();
        // The level value and max-level labels hang under the level caption, so the caption is
        // resolved before them.
        MemCharLevel = MemLeveltextName.transform.FindChild("Value").GetComponent<UILabel>();
        MemMaxLevel = MemLeveltextName.transform.FindChild("ValueMax").GetComponent<UILabel>();

        // Runs after MemStatName is filled, because each value label is the Value child of the
        // name label at the same index.
        for (int i = 0; i < MemStatValue.Length; i++)
        {
            MemStatValue[i] = MemStatName[i].transform.FindChild("Value").GetComponent<UILabel>();
        }

        MemText[0] = MemWin.transform.FindChild("Body/Equip/Label").GetComponent<UILabel>();
        MemText[1] = MemWin.transform.FindChild("Body/Skill/Label0").GetComponent<UILabel>();
        MemText[2] = MemWin.transform.FindChild("Body/Skill/Label1").GetComponent<UILabel>();

        for (int i = 0; i < MemItemTex.Length; i++)
        {
            MemItemTex[i] = MemWin.transform.FindChild("Body/Equip/Icon" + i).GetComponent<UITexture>();
            MemItemLevel[i] = MemItemTex[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        }

        MemSkillTex[0] = MemWin.transform.FindChild("Body/Skill/Active_Icon0").GetComponent<UITexture>();
        MemSkillTex[1] = MemWin.transform.FindChild("Body/Skill/Active_Icon1").GetComponent<UITexture>();
        MemSkillTex[2] = MemWin.transform.FindChild("Body/Skill/Passive_Icon0").GetComponent<UITexture>();
        MemSkillTex[3] = MemWin.transform.FindChild("Body/Skill/Passive_Icon1").GetComponent<UITexture>();


        // Each icon's click carries a string such as "ItemTex2", and BtnDelegate switches on that
        // exact text, so these names must match its case labels.
        for(int i = 0; i < MemItemTex.Length; i++)
        {
            UIEventListener.Get(MemItemTex[i].gameObject).parameter = "ItemTex" + i;
            UIEventListener.Get(MemItemTex[i].gameObject).onClick = BtnDelegate;
        }

        // Skill parameters use the spelling "Skilltex", which the case labels in BtnDelegate
        // repeat.
        for (int i = 0; i < MemSkillTex.Length; i++)
        {
            UIEventListener.Get(MemSkillTex[i].gameObject).parameter = "Skilltex" + i;
            UIEventListener.Get(MemSkillTex[i].gameObject).onClick = BtnDelegate;
        }

        // The tooltip is created under this window, and base.Init is called only after every
        // reference is cached.
        Memtootip = INGUIWinFactory.CreateToolTip(MemWin);
        base.Init();

    }
    public override void Open()
    {
        // Requires MemSoldierData to be set already; Open(object) does this before calling here.
        MemMercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemSoldierData.SoldierCode);

        // The name array is indexed by the current string type, which selects the localized name.
        MemCharName.text = MemMercenaryData.MemName[(int)CStringManager.MemStringType];
        SetTypeText(MemMercenaryData.MemType);
        // The max-level label is cleared, so only the current level shows, followed by a space.
        MemCharLevel.text = MemSoldierData.Level.ToString() + " ";
        MemMaxLevel.text = string.Empty;

        // An enchant of 0 clears the text; for example, enchant 3 shows "+3".
        if(MemSoldierData.Enchant != 0)
            MemCharEnchant.text = "+" + MemSoldierData.Enchant;
        else
            MemCharEnchant.text = string.Empty;

        MemCharTex.sellectTextureNum = MemMercenaryData.MemTexture;

        // These read both data fields, so they run after the mercenary lookup above.
        ItemSetting();
        SkillSetting();
        StatSetting();

        FModManager.GetInstance.PlaySoundUI(6038);
        
        // Closes any tooltip left from an earlier open before the window is shown.
        Memtootip.ToolTipClouse();
        base.Open();
    }
    public override void Open(object value_)
    {
        // The cast has no type check, so a non-null argument of another type throws
        // InvalidCastException before anything is shown.
        MemSoldierData = (CServerMatchSoldierData)value_;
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
        // Both references are dropped together; LanguageSetting checks MemSoldierData to decide
        // whether MemMercenaryData can be used.
        MemSoldierData = null;
        MemMercenaryData = null;

        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }

    void BtnDelegate(GameObject obj_, object data_)
    {
        // The click sound plays for every click, including clicks on empty slots.
        FModManager.GetInstance.PlaySoundUI(6022);

        // Built fresh on each click and filled only for item slots 0 to 2.
        string tooltipText = string.Empty;

        // data_ is the parameter string that Init attached to the clicked object.
        switch (data_.ToString())
        {
            // Skill slots 0 and 1 look up active skills from the mercenary's two active codes, and
            // slot 2 uses its single passive code.
            case "Skilltex0": OpenSkillToolTip(MemSkillTex[0], COtherXMLParser.GetInst.GetActSkillData(MemMercenaryData.MemActiveSkill[0]), null); break;
            case "Skilltex1": OpenSkillToolTip(MemSkillTex[1], COtherXMLParser.GetInst.GetActSkillData(MemMercenaryData.MemActiveSkill[1]), null); break;
            case "Skilltex2": OpenSkillToolTip(MemSkillTex[2], null, COtherXMLParser.GetInst.GetPasSkillData(MemMercenaryData.MemPassiveSkill)); break;
            // Slot 3 is hidden by SkillSetting, so this case opens nothing.
            case "Skilltex3": break;

            // Slots 0 to 2 list the main option, then up to two bonus options on their own lines,
            // skipping any bonus whose value is 0. For example, bonus values 5 and 0 give a main
            // line plus one bonus line.
            case "ItemTex0":
                // An ItemCode of 0 marks an empty slot, and no tooltip opens.
                if (MemSoldierData.ItemData[0].ItemCode != 0)
                {
                    tooltipText += (COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[0].OptionType) + " " + MemSoldierData.ItemData[0].OptionValue);

                    if (MemSoldierData.ItemData[0].PlusOptionValue[0] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[0].PlusOptionType[0]) + " " + MemSoldierData.ItemData[0].PlusOptionValue[0]);
                    if (MemSoldierData.ItemData[0].PlusOptionValue[1] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[0].PlusOptionType[1]) + " " + MemSoldierData.ItemData[0].PlusOptionValue[1]);

                    // The title is the item name in MemLanguageType, and the arrow sits at the
                    // bottom left of the clicked icon.
                    Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, COtherXMLParser.GetInst.GetItemData((uint)MemSoldierData.ItemData[0].ItemCode).ItemName[(int)MemLanguageType], tooltipText);
                }
                break;
            case "ItemTex1":
                if (MemSoldierData.ItemData[1].ItemCode != 0)
                {
                    tooltipText += (COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[1].OptionType) + " " + MemSoldierData.ItemData[1].OptionValue);

                    if (MemSoldierData.ItemData[1].PlusOptionValue[0] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[1].PlusOptionType[0]) + " " + MemSoldierData.ItemData[1].PlusOptionValue[0]);
                    if (MemSoldierData.ItemData[1].PlusOptionValue[1] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[1].PlusOptionType[1]) + " " + MemSoldierData.ItemData[1].PlusOptionValue[1]);

                    Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, COtherXMLParser.GetInst.GetItemData((uint)MemSoldierData.ItemData[1].ItemCode).ItemName[(int)MemLanguageType], tooltipText);
                }
                break; 
            case "ItemTex2":
                if (MemSoldierData.ItemData[2].ItemCode != 0)
                {
                    tooltipText += (COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[2].OptionType) + " " + MemSoldierData.ItemData[2].OptionValue);

                    if (MemSoldierData.ItemData[2].PlusOptionValue[0] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[2].PlusOptionType[0]) + " " + MemSoldierData.ItemData[2].PlusOptionValue[0]);
                    if (MemSoldierData.ItemData[2].PlusOptionValue[1] != 0)
                        tooltipText += ("\n" + COtherConverter.GetInst.GetItemOptionName((uint)MemSoldierData.ItemData[2].PlusOptionType[1]) + " " + MemSoldierData.ItemData[2].PlusOptionValue[1]);

                    Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, obj_.gameObject, COtherXMLParser.GetInst.GetItemData((uint)MemSoldierData.ItemData[2].ItemCode).ItemName[(int)MemLanguageType], tooltipText);
                }
                break;
            // Slots 3 and 4 show a passive skill instead of options: slot 3 uses
            // ItemPasSkillCode[0] and slot 4 uses ItemPasSkillCode[1], with the arrow at the
            // bottom right.
            case "ItemTex3":
                if (MemSoldierData.ItemData[3].ItemCode != 0)
                {
                    CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(MemSoldierData.ItemPasSkillCode[0]);
                    Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, obj_.gameObject, pasSkillData.SkillName[(int)CStringManager.MemStringType], COtherConverter.GetInst.GetPasSkillInfo(MemSoldierData.ItemPasSkillCode[0]));

                }
                break;
            case "ItemTex4":
                if (MemSoldierData.ItemData[4].ItemCode != 0)
                {
                    CPasSkillData pasSkillData = COtherXMLParser.GetInst.GetPasSkillData(MemSoldierData.ItemPasSkillCode[1]);
                    Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, obj_.gameObject, pasSkillData.SkillName[(int)CStringManager.MemStringType], COtherConverter.GetInst.GetPasSkillInfo(MemSoldierData.ItemPasSkillCode[1]));
                }
                break;

            // Closing goes through the window manager by this class's name rather than calling
            // Close directly.
            case "SoldierInfoClose":
                INGUIWinMgr.GetInst.ClouseWindow("CGUIDuelSoldierInfoPopup");
                break;

        }
    }

    /// <summary>
    /// Shows the active skill when one is given, otherwise the passive skill; with both null
    /// nothing opens. Active skill text also depends on the mercenary's rank.
    /// </summary>
    void OpenSkillToolTip(UITexture tex_, CActSkillData act, CPasSkillData pas)
    {
        if(act != null)
            Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, tex_.gameObject, act.SkillName[(int)CStringManager.MemStringType],
                COtherConverter.GetInst.GetActSkillInfo(act.Code, (uint)MemMercenaryData.MemRank));
        else if (pas != null)
            Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, tex_.gameObject, pas.SkillName[(int)CStringManager.MemStringType],
                COtherConverter.GetInst.GetPasSkillInfo(pas.SkillCode));
    }


    /// <summary>
    /// Each type takes its label text and font size from one shared string id. A type outside these
    /// six leaves the label's existing text unchanged.
    /// </summary>
    void SetTypeText(eMercenaryType type)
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
        }

        // Reads the name label's current width and places the type label 10 units past it. For
        // example, name x of -50 and width 120 put it at x 80. Both callers set the name text
        // before calling.
        MemCharTypeText.transform.localPosition = new Vector3(MemCharName.transform.localPosition.x + MemCharName.width + 10, MemCharTypeText.transform.localPosition.y, 0);
    }

    void ItemSetting()
    {
        // Resets all five slots to texture number 1 with an empty, hidden enchant label, so slots
        // without an item keep that default.
        for (int i = 0; i < MemItemLevel.Length; i++)
        {
            MemItemLevel[i].text = string.Empty;
            MemItemTex[i].sellectTextureNum = 1;
            MemItemLevel[i].gameObject.SetActive(false);
        }

        // Indexes the five slot arrays in step with the server's item array, so that array holds
        // at most five entries.
        for (int i = 0; i < MemSoldierData.ItemData.Length; i++)
        {
            if (MemSoldierData.ItemData[i].ItemCode != 0)
            {
                Debug.Log("무기 인첸 = " + MemSoldierData.ItemData[i].ItemEnchant);
                
                // The enchant label is activated only for a positive enchant; otherwise it stays
                // hidden from the reset above.
                if (MemSoldierData.ItemData[i].ItemEnchant > 0)
                {
                    MemItemLevel[i].text = MemSoldierData.ItemData[i].ItemEnchant.ToString();
                    MemItemLevel[i].gameObject.SetActive(true);
                }
                else
                {
                    MemItemLevel[i].text = string.Empty;
                }
                // The icon comes from the item table entry for this ItemCode.
                MemItemTex[i].sellectTextureNum = COtherXMLParser.GetInst.GetItemData((uint)MemSoldierData.ItemData[i].ItemCode).IconNumber;
            }
        }
    }

    void SkillSetting()
    {
        // Icons are read directly from the skill tables by code, in the same slot order
        // BtnDelegate uses for tooltips.
        MemSkillTex[0].sellectTextureNum = COtherXMLParser.GetInst.MemActSkillData[MemMercenaryData.MemActiveSkill[0]].SkillIcon;
        MemSkillTex[1].sellectTextureNum = COtherXMLParser.GetInst.MemActSkillData[MemMercenaryData.MemActiveSkill[1]].SkillIcon;
        MemSkillTex[2].sellectTextureNum = COtherXMLParser.GetInst.MemPasSkillData[MemMercenaryData.MemPassiveSkill].SkillIcon;
        // Only three skill icons are used, and the fourth is hidden.
        MemSkillTex[3].gameObject.SetActive(false);
    }

    /// <summary>
    /// ItemState is indexed by stat: 0 to 2 are flat bonuses and 20 to 22 are percentages. Each
    /// shown value is base + flat + base × percent / 100. For example, base 200, flat 30 and
    /// 10% gives 200 + 30 + 20 = 250.
    /// </summary>
    void StatSetting()
    {
        float[] itemStat = MemSoldierData.ItemState;

        // Each base stat comes from the mercenary data, level and enchant. The "##" format rounds
        // the total to a whole number and yields an empty string when the total is 0.
        MemStatValue[0].text = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) 
            + itemStat[0]
            + CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) * (itemStat[20] * 0.01f)).ToString("##");
        MemStatValue[1].text = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) 
            + itemStat[1]
            + CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) * (itemStat[21] * 0.01f)).ToString("##");
        MemStatValue[2].text = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) 
            + itemStat[2]
            + CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(MemMercenaryData, MemSoldierData.Level, MemSoldierData.Enchant, false) * (itemStat[22] * 0.01f)).ToString("##");
        // The fourth stat row stays blank, matching its blank caption.
        MemStatValue[3].text = string.Empty;
    }

    public override void LanguageSetting()
    {
        // Captions for the three stat rows; row 3 gets no text but still takes the font size for
        // id 250.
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

        // MemSoldierData is non-null only between Open(object) and Close, and in that span
        // MemMercenaryData has also been looked up.
        if (MemSoldierData != null)
        {
            MemCharName.text = MemMercenaryData.MemName[(int)CStringManager.MemStringType];
            SetTypeText(MemMercenaryData.MemType);
        }
    }
}
