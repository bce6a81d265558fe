/*
 * Shows a detail popup for one town unit: its icon, enchant level, name, attack, defense and HP,
 * story text and passive skill icon. Init looks up the widgets by their hierarchy paths and hooks
 * the close button and both skill icons, so it must run before Open(value_). Open(value_) takes a
 * unit code, reads the unit, mercenary and status data, fills the labels, and stores the passive
 * skill code as icon 0's click parameter. Clicking that icon shows a tooltip built again from the
 * stored UnitCode.
 */
using UnityEngine;
using Common;

public class CGUIUnitInfoPopup : INGUIWin
{
    UITexture[] MemSkillIcon = new UITexture[2];
    CGUIToolTip Memtootip = new CGUIToolTip();

    GameObject MemCloseBtn;
	UITexture  MemUnitIcon;
	UILabel MemUnitEnchant;
	UILabel MemUnitName;
	UILabel MemAttInfo;
	UILabel MemAttValue;
	UILabel MemDefInfo;
	UILabel MemDefValue;
	UILabel MemHPInfo;
	UILabel MemHPValue;
	UILabel MemSkillInfo;
	UILabel MemUnitInfo;
	/// <summary>
	/// Set by Open(value_) and read by the skill click handlers to fetch the unit's data again.
	/// </summary>
	private uint UnitCode;

	public CGUIUnitInfoPopup()
		: base()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
		// Each path must match the prefab hierarchy; a missing child makes this chain throw before
		// later widgets are bound.
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
		MemUnitIcon = MemWin.transform.FindChild("Body/Soldier_Icon").GetComponent<UITexture>();
		MemUnitEnchant = MemWin.transform.FindChild("Body/Soldier_Icon/Enchant_Text").GetComponent<UILabel>();
		MemUnitName= MemWin.transform.FindChild("Body/Soldier_Info/Name_Text").GetComponent<UILabel>();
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
		// This string is the key BtnDelegate switches on.
		UIEventListener.Get(MemCloseBtn).parameter = "XBtn";

		UIEventListener.Get(MemSkillIcon[0].gameObject).onClick = PasSkill1Delegate;
		// Zero makes the click handlers return at once until Open(value_) stores a real skill
		// code.
		UIEventListener.Get(MemSkillIcon[0].gameObject).parameter = (uint)0;
		UIEventListener.Get(MemSkillIcon[1].gameObject).onClick = PasSkill2Delegate;
		UIEventListener.Get(MemSkillIcon[1].gameObject).parameter = (uint)0;
		// 툴팁 생성
		Memtootip = INGUIWinFactory.CreateToolTip(MemWin);

		base.Init();
    }

    public override void Open()
    {
        base.Open();
    }

	public override void Open (object value_)
	{
		// value_ must be a boxed uint; any other boxed type throws InvalidCastException on
		// unboxing.
		UnitCode = (uint)value_;
		sTownUnit unitData = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(UnitCode);
		MercenaryBase employData = CSingleton<COtherXMLParser> .GetInst.GetMercenaryData(UnitCode);
		// Status is looked up by both code and enchant level, so shown stats follow the unit's
		// enchant.
		sTownUnitStatus unitStatusData = CSingleton<COtherXMLParser> .GetInst.GetTownUnitState(UnitCode,unitData.Enchant);

		MemUnitIcon.sellectTextureNum = employData.MemTexture;
		MemUnitName.text = employData.MemName[(int)CStringManager.MemStringType];
		// An enchant of 3 shows "+3"; an enchant of 0 clears the label.
		if (unitData.Enchant != 0)
		{
			MemUnitEnchant.text = "+"+unitData.Enchant.ToString();
		}
		else
		{
			MemUnitEnchant.text = string.Empty;
		}
		
		// Each label's text and font size come from the same string id, 510 to 513.
		MemAttInfo.text = CSingleton<CStringManager>.GetInst.GetString(510);
		MemAttInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(510);
		MemAttValue.text = unitStatusData.UnitAtt.ToString();

		MemDefInfo.text = CSingleton<CStringManager>.GetInst.GetString(511);
		MemDefInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(511);
		MemDefValue.text = unitStatusData.UnitDef.ToString();

		MemHPInfo.text = CSingleton<CStringManager>.GetInst.GetString(512);
		MemHPInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(512);
		MemHPValue.text = unitStatusData.UnitHP.ToString();

		MemSkillInfo.text = CSingleton<CStringManager>.GetInst.GetString(513);
		MemSkillInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(513);

		MemUnitInfo.text = employData.MemStory[(int)CStringManager.MemStringType];

		// Icon 0 carries the passive skill code; icon 1 always gets 0, so its handler always
		// returns early.
		UIEventListener.Get(MemSkillIcon[0].gameObject).parameter = employData.MemPassiveSkill;
		UIEventListener.Get(MemSkillIcon[1].gameObject).parameter = (uint)0;

		if (employData.MemPassiveSkill != 0)
		{
            MemSkillIcon[0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(employData.MemPassiveSkill).SkillIcon;
		}
		else
		{
			// With no passive skill (code 0), texture number 1 is shown instead.
			MemSkillIcon[0].sellectTextureNum = 1;
		}

		// Closes any tooltip left open from an earlier showing before the window opens again.
		Memtootip.ToolTipClouse();
		// Calls the parameterless overload, which opens the base window after all fields are
		// filled.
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

	private void BtnDelegate(GameObject obj_, System.Object data_)
	{
		// Only the "XBtn" parameter does anything; other values fall through silently.
		switch((string)data_)
		{
			case "XBtn":
			// Plays UI sound 6022, then closes this window by its registered name.
			FModManager.GetInstance.PlaySoundUI (6022);
			INGUIWinMgr.GetInst.ClouseWindow("CGUIUnitInfoPopup");
			break;
		}
	}

	private void PasSkill1Delegate(GameObject obj_, System.Object data_)
	{
		// data_ is the skill code stored by Open(value_); 0 means the unit has no passive skill.
		if((uint)data_ ==0)
		{
            return;
		}
		sTownUnit unitData = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(UnitCode);
		MercenaryBase employData = CSingleton<COtherXMLParser> .GetInst.GetMercenaryData(UnitCode);

            // The tooltip points bottom-left at icon 0, with the skill name in the current
            // language index as title and the converter's skill text as body.
            Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemSkillIcon[0].gameObject,
                CSingleton<COtherXMLParser> .GetInst.GetPasSkillData(employData.MemPassiveSkill).SkillName[(int)CStringManager.MemStringType],
                CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(employData.MemPassiveSkill));
	}
	/// <summary>
	/// Shows the same tooltip as PasSkill1Delegate, at icon 0 and for the unit's passive skill;
	/// data_ is only checked for zero.
	/// </summary>
	private void PasSkill2Delegate(GameObject obj_, System.Object data_)
	{
        if ((uint)data_ == 0)
        {
            return;
        }
        sTownUnit unitData = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(UnitCode);
        MercenaryBase employData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(UnitCode);

        Memtootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemSkillIcon[0].gameObject,
            CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(employData.MemPassiveSkill).SkillName[(int)CStringManager.MemStringType],
            CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(employData.MemPassiveSkill));
	}
}
