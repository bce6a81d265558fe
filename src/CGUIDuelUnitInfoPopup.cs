/*
 * Shows one duel unit's details in a popup. Open(object) takes a CServerMatchUnitData and looks up
 * the mercenary entry for its unit code and the town stat entry for its code and enchant. It then
 * fills the icon, name, enchant tag, attack, defence, HP, skill and story labels before the window
 * opens. Init must run first, because it finds every widget under the window root and attaches the
 * click handlers. The passive skill code is carried on the first skill icon's listener parameter,
 * and the skill handlers read it back to show a tooltip built from the skill tables.
 */
using UnityEngine;

public class CGUIDuelUnitInfoPopup : INGUIWin
{
    private GameObject MemCloseBtn;

    private UITexture MemUnitIcon;
    private UILabel MemUnitEnchant;
    private UILabel MemUnitName;
    private UILabel MemAttInfo;
    private UILabel MemAttValue;
    private UILabel MemDefInfo;
    private UILabel MemDefValue;
    private UILabel MemHPInfo;
    private UILabel MemHPValue;
    private UILabel MemSkillInfo;
    /// <summary>
    /// Two skill icon slots, filled by Init from Active_Icon0 and Active_Icon1.
    /// </summary>
    private UITexture[] MemSkillIcon = new UITexture[2];
    private UILabel MemUnitInfo;

    /// <summary>
    /// Unit last passed to Open(object); the skill handlers look its mercenary entry up again from
    /// this.
    /// </summary>
    private CServerMatchUnitData UnitData;

    /// <summary>
    /// Init replaces this instance with a tooltip created for the window, so tooltip calls belong
    /// after Init.
    /// </summary>
    private CGUIToolTip Memtootip = new CGUIToolTip();

    public CGUIDuelUnitInfoPopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        // Each path is relative to the window root; FindChild returns null for a missing child, so
        // a renamed node fails here with a null reference.
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        MemUnitIcon = MemWin.transform.FindChild("Body/Soldier_Icon").GetComponent<UITexture>();
        MemUnitEnchant = MemWin.transform.FindChild("Body/Soldier_Icon/Enchant_Text").GetComponent<UILabel>();
        MemUnitName = MemWin.transform.FindChild("Body/Soldier_Info/Name_Text").GetComponent<UILabel>();
        MemAttInfo = MemWin.transform.FindChild("Body/Soldier_Info/Info_Attack_Text").GetComponent<UILabel>();
        MemAttValue = MemWin.transform.FindChild("Body/Soldier_Info/Info_Attack_Text/Value").GetComponent<UILabel>();
        MemDefInfo = MemWin.transform.FindChild("Body/Soldier_Info/Info_Def_Text").GetComponent<UILabel>();
        MemDefValue = MemWin.transform.FindChild("Body/Soldier_Info/Info_Def_Text/Value").GetComponent<UILabel>();
        MemHPInfo = MemWin.transform.FindChild("Body/Soldier_Info/Info_Hp_Text").GetComponent<UILabel>();
        MemHPValue = MemWin.transform.FindChild("Body/Soldier_Info/Info_Hp_Text/Value").GetComponent<UILabel>();
        MemSkillInfo = MemWin.transform.FindChild("Body/Skill/Label0").GetComponent<UILabel>();
        MemSkillIcon[0] = MemWin.transform.FindChild("Body/Skill/Active_Icon0").GetComponent<UITexture>();
        MemSkillIcon[1] = MemWin.transform.FindChild("Body/Skill/Active_Icon1").GetComponent<UITexture>();
        MemUnitInfo = MemWin.transform.FindChild("Body/Soldier_Info/Info_Text").GetComponent<UILabel>();
        
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
        // BtnDelegate switches on this string, so it must match the case label there.
        UIEventListener.Get(MemCloseBtn).parameter = "XBtn";

        UIEventListener.Get(MemSkillIcon[0].gameObject).onClick = PasSkill1Delegate;
        // Stored as a boxed uint because the handlers unbox it as uint; zero makes them return at
        // once until Open writes the skill code.
        UIEventListener.Get(MemSkillIcon[0].gameObject).parameter = (uint)0;

        UIEventListener.Get(MemSkillIcon[1].gameObject).onClick = PasSkill2Delegate;
        UIEventListener.Get(MemSkillIcon[1].gameObject).parameter = (uint)0;

        Memtootip = INGUIWinFactory.CreateToolTip(MemWin);

        base.Init();
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Open(object value_)
    {
        // The cast throws if the argument is not a CServerMatchUnitData; stats come from the town
        // table keyed by unit code and enchant, so +3 and +0 of the same unit show different
        // numbers.
        UnitData = (CServerMatchUnitData)value_;
        MercenaryBase MercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(UnitData.UnitCode);
        
        Common.sTownUnitStatus townState = CSingleton<COtherXMLParser>.GetInst.GetTownUnitState(UnitData.UnitCode, UnitData.Enchant);
        
        MemUnitIcon.sellectTextureNum = MercenaryData.MemTexture;
        MemUnitName.text = MercenaryData.MemName[(int)CStringManager.MemStringType];
        
        // A nonzero enchant shows as a plus tag, e.g. 3 becomes "+3"; zero clears the label so a
        // previous unit's tag does not linger.
        if(UnitData.Enchant != 0)
        {
            MemUnitEnchant.text = "+"+UnitData.Enchant.ToString();
        }
        else
        {
            MemUnitEnchant.text = string.Empty;
        }

        // Caption text and font size are read from the string table under the same ID, so each
        // label is sized for the current language.
        MemAttInfo.text = CSingleton<CStringManager>.GetInst.GetString(510);
        MemAttInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(510);
        MemAttValue.text = townState.UnitAtt.ToString();

        MemDefInfo.text = CSingleton<CStringManager>.GetInst.GetString(511);
        MemDefInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(511);
        MemDefValue.text = townState.UnitDef.ToString();

        MemHPInfo.text = CSingleton<CStringManager>.GetInst.GetString(512);
        MemHPInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(512);
        MemHPValue.text = townState.UnitHP.ToString();

        MemSkillInfo.text = CSingleton<CStringManager>.GetInst.GetString(513);
        MemSkillInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(513);

        MemUnitInfo.text = MercenaryData.MemStory[(int)CStringManager.MemStringType];

        // Reset on every open so the handlers see this unit's skill; the second icon is always
        // zeroed, so its handler returns at its guard.
        UIEventListener.Get(MemSkillIcon[0].gameObject).parameter = MercenaryData.MemPassiveSkill;
        UIEventListener.Get(MemSkillIcon[1].gameObject).parameter = (uint)0;

        // With skill code 0 no skill entry is looked up and texture number 1 is shown instead.
        if (MercenaryData.MemPassiveSkill != 0)
        {
            MemSkillIcon[0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MercenaryData.MemPassiveSkill).SkillIcon;
        }
        else
        {
            MemSkillIcon[0].sellectTextureNum = 1;
        }

        // Closes any tooltip left from a previous open before the window shows again.
        Memtootip.ToolTipClouse();
        // The parameterless Open only passes through to the base class.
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
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    
    /// <summary>
    /// Only the "XBtn" parameter is handled; any other string falls through and does nothing.
    /// </summary>
    private void BtnDelegate(GameObject obj_, System.Object data_)
    {
        switch ((string)data_)
        {
            case "XBtn":
                FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIDuelUnitInfoPopup");
                break;
        }
    }

    private void PasSkill1Delegate(GameObject obj_, System.Object data_)
    {
        // Unboxes the listener parameter as uint, so it must have been stored as a uint; zero
        // means there is nothing to show.
        if(0 == (uint)data_)
        {
            return;
        }

        // Name and description are looked up from the stored unit, keyed by its passive skill
        // code, not from the parameter value.
        MercenaryBase MercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(UnitData.UnitCode);

        // The tooltip is anchored to the first skill icon with its arrow at bottom left.
        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemSkillIcon[0].gameObject,
            CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MercenaryData.MemPassiveSkill).SkillName[(int)CStringManager.MemStringType],
            CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(MercenaryData.MemPassiveSkill));
    }

    /// <summary>
    /// Shows the same tooltip as PasSkill1Delegate, anchored to the first icon, once its parameter
    /// is nonzero.
    /// </summary>
    private void PasSkill2Delegate(GameObject obj_, System.Object data_)
    {
        if (0 == (uint)data_)
        {
            return;
        }

        MercenaryBase MercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(UnitData.UnitCode);

        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemSkillIcon[0].gameObject,
            CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MercenaryData.MemPassiveSkill).SkillName[(int)CStringManager.MemStringType],
            CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(MercenaryData.MemPassiveSkill));
    }
}
