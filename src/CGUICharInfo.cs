/*
 * Builds and drives the soldier information panel of the main inventory for the soldier currently
 * held in `CGUIMainInventoryWin.ModelData`. `Init` must run first: it caches every label, sprite,
 * texture and button under the panel object and routes all button clicks to `InfoBtn` and all
 * skill icon clicks to `ActSkillBtn` or `PassSkillBtn`. `Open` calls `CharInfo`, which reloads the
 * soldier record by server id and fills in the name, level, experience, stats with equipment
 * bonuses, skill icons and the enhance label. Those skill icons also carry the skill data as click
 * parameters for the tooltips. The click handlers read `ModelData` again and either open other
 * windows by name or show confirmation popups, whose callbacks send the leader-change or sale
 * request to the server.
 */
using UnityEngine;
using System.Text;

//캐릭터 정보창
public class CGUICharInfo
{
    /// <summary>
    /// Root object of the panel; every child lookup in Init is a path relative to this object, so
    /// `Init` must be given the panel's top object.
    /// </summary>
    private GameObject MemWin;

    //직종 정보
    private UIImagesIcon MemJobIcon = null;
    private UILabel MemJobName = null;

    //이름
    private UILabel MemCharName = null;

    //레벨
    private UILabel MemLevel = null;
    //맥스 레벨
    private UILabel MemMaxLevel = null; 

    //경험치 관련
    private UISprite MemExpBar = null;      //경험치 바
    private UILabel MemExpValue = null;    //최대 / 현재
    private UILabel MemExpPercent = null;   //퍼센트 값

    //3대 스탯 컴포넌트들  
    private UILabel MemAtkTxt = null;
    private UILabel MemDefTxt = null;
    private UILabel MemHpTxt = null;

    //스킬
    private UILabel MemActiveSkillTxt = null;
    /// <summary>
    /// Two active skill icon slots, found as Skill/Active_Text/Img01 and Img02; the same index
    /// selects the skill code in `MemActiveSkill` when the icons are filled.
    /// </summary>
    private UITexture[] MemActiveSkillIcon = new UITexture[2];
    /// <summary>
    /// Holds the ToolTip_Pos child of each active skill icon, stored in the same order as
    /// `MemActiveSkillIcon`.
    /// </summary>
    private GameObject[] MemActSkillPos = new GameObject[2];

    private UILabel MemPassiveSkillTxt = null;
    private UITexture[] MemPassiveSkillIcon = new UITexture[2];
    private GameObject[] MemPassSkillPos = new GameObject[2];

    //스탯 값
    private UILabel MemAtkValue = null;
    private UILabel MemAtkPlusValue = null;

    private UILabel MemDefValue = null;
    private UILabel MemDefPlusValue = null;

    private UILabel MemHpValue = null;
    private UILabel MemHpPlusValue = null;

    private UIButton MemLeaderBtn;
    private UIButton MemSellBtn;

    private UIButton MemSelectSellBtn;
    /// <summary>
    /// Tooltip created under the panel in Init and shared by both skill click handlers, so opening
    /// one skill's tooltip reuses the same object.
    /// </summary>
    private CGUIToolTip MemTootip;

    /// <summary>
    /// Inventory window whose `ModelData` names the soldier shown; `CharInfo` and every click
    /// handler read the current soldier from here.
    /// </summary>
    private CGUIMainInventoryWin MemInvenWin;

    //랜덤 레벨업
    private GameObject MemRandomLevelupBtn;
    private UILabel MemRandomLevelupText;
    //용병 강화 보기
    private GameObject MemEnchantBtn;
    private UILabel MemEnchantText;
    //상세보기, 랜덤레벨업
    private GameObject MemDetailBtn;

	/// <summary>
	/// Must be called once before any other member, because every other method dereferences the
	/// cached components; the inventory window must already be in `MemWinList` under
	/// "CGUIMainInventoryWin" or the cast leaves `MemInvenWin` null.
	/// </summary>
	public void Init(GameObject obj_)
	{  MemInvenWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin;

        MemWin = obj_;
        // The tooltip is parented to the panel so it is created after `MemWin` is set; `Cloes` and
        // `ToolTipClouse` rely on it existing.
        MemTootip = INGUIWinFactory.CreateToolTip(MemWin);
		//직종 관련
        MemJobIcon = MemWin.transform.FindChild("Data/JobMark").GetComponent<UIImagesIcon>();
        MemJobName = MemWin.transform.FindChild("Data/Text_JobType").GetComponent<UILabel>();

		//이름 관련
        MemCharName = MemWin.transform.FindChild("Data/Name").GetComponent<UILabel>();

		//레벨 관련
        MemLevel = MemWin.transform.FindChild("Data/Level").GetComponent<UILabel>();
        MemMaxLevel = MemWin.transform.FindChild("Data/LevelMax").GetComponent<UILabel>();

		//경험치 관련
        MemExpBar = MemWin.transform.FindChild("Data/EXP_BG01/Bar").GetComponent<UISprite>();
        MemExpValue = MemWin.transform.FindChild("Data/EXP_BG01/Text_Value").GetComponent<UILabel>();
        MemExpPercent = MemWin.transform.FindChild("Data/EXP_BG01/Text_Percent").GetComponent<UILabel>();

		//3대 스탯들
        MemAtkTxt = MemWin.transform.FindChild("Data/Info_Atk_Text").GetComponent<UILabel>();
        MemDefTxt = MemWin.transform.FindChild("Data/Info_Def_Text").GetComponent<UILabel>();
        MemHpTxt = MemWin.transform.FindChild("Data/Info_Hp_Text").GetComponent<UILabel>();

		//스킬들
        MemActiveSkillTxt = MemWin.transform.FindChild("Skill/Active_Text").GetComponent<UILabel>();
        MemPassiveSkillTxt = MemWin.transform.FindChild("Skill/Passive_Text").GetComponent<UILabel>();

		//스탯 수치들
        MemAtkValue = MemWin.transform.FindChild("Data/Info_Atk_Text/Atk_Value").GetComponent<UILabel>();
        MemAtkPlusValue = MemWin.transform.FindChild("Data/Info_Atk_Text/Atk_PlusValue").GetComponent<UILabel>();

        MemDefValue = MemWin.transform.FindChild("Data/Info_Def_Text/Def_Value").GetComponent<UILabel>();
        MemDefPlusValue = MemWin.transform.FindChild("Data/Info_Def_Text/Def_PlusValue").GetComponent<UILabel>();

        MemHpValue = MemWin.transform.FindChild("Data/Info_Hp_Text/Hp_Value").GetComponent<UILabel>();
        MemHpPlusValue = MemWin.transform.FindChild("Data/Info_Hp_Text/Hp_PlusValue").GetComponent<UILabel>();
		
		//스킬 아이콘 초기화
		for (int i = 0; i < MemActiveSkillIcon.Length; ++i)
        {
            // Child names are built as "Img0" plus index + 1, giving Img01 and Img02; the click
            // handlers switch on these exact names to tell the slots apart.
            MemActiveSkillIcon[i] = MemWin.transform.FindChild("Skill/Active_Text/Img0" + (i + 1)).GetComponent<UITexture>();
            // Only the handler is set here; the skill data parameter is attached later by
            // `CharInfo`, so a click before any fill reaches `ActSkillBtn` with no data and is
            // ignored there.
            UIEventListener.Get(MemActiveSkillIcon[i].gameObject).onClick = ActSkillBtn;
            MemActSkillPos[i] = MemActiveSkillIcon[i].transform.FindChild("ToolTip_Pos").gameObject;
        }

        for (int i = 0; i < MemPassiveSkillIcon.Length; ++i)
        {
            MemPassiveSkillIcon[i] = MemWin.transform.FindChild("Skill/Passive_Text/Img0" + (i + 1)).GetComponent<UITexture>();
            UIEventListener.Get(MemPassiveSkillIcon[i].gameObject).onClick = PassSkillBtn;
            MemPassSkillPos[i] = MemPassiveSkillIcon[i].transform.FindChild("ToolTip_Pos").gameObject;
        }
        MemLeaderBtn = MemWin.transform.FindChild("Btn_Leader").GetComponent<UIButton>();
        MemSellBtn = MemWin.transform.FindChild("Btn_Sell").GetComponent<UIButton>();

        MemSelectSellBtn = MemWin.transform.FindChild("Btn_SellPlus").GetComponent<UIButton>();

        // Leader, sell and sell-plus share `InfoBtn`, which tells them apart by the clicked
        // object's name, so the prefab names Btn_Leader, Btn_Sell and Btn_SellPlus must match the
        // case labels.
        UIEventListener.Get(MemLeaderBtn.gameObject).onClick = InfoBtn;
        UIEventListener.Get(MemSellBtn.gameObject).onClick = InfoBtn;

        UIEventListener.Get(MemSelectSellBtn.gameObject).onClick = InfoBtn;

		//랜덤 레벨업 버튼 초기화
		MemRandomLevelupBtn = MemWin.transform.FindChild("Btn_RandomLvup").gameObject;
		MemRandomLevelupText = MemWin.transform.FindChild("Btn_RandomLvup/Label").GetComponent<UILabel>();

		//용병 강화 가능한 상태
		MemEnchantBtn = MemWin.transform.FindChild("Btn_Enhance").gameObject;
		MemEnchantText = MemWin.transform.FindChild("Btn_Enhance/Label").GetComponent<UILabel>();

        // `InfoBtn` switches on the object name ("Btn_RandomLvup", "Btn_Enhance"), not on this
        // parameter string, so the object names are what decide the branch taken.
        UIEventListener.Get(MemRandomLevelupBtn).parameter = "Btn_RandomLevelup";
        UIEventListener.Get(MemRandomLevelupBtn).onClick = InfoBtn;

        UIEventListener.Get(MemEnchantBtn).parameter = "Btn_GoSoldierUpgrade";
        UIEventListener.Get(MemEnchantBtn).onClick = InfoBtn;

		//상세보기 부분
        MemDetailBtn = MemWin.transform.FindChild("Btn_Detail").gameObject;

        // The detail button is dispatched the same way, by its object name "Btn_Detail".
        UIEventListener.Get(MemDetailBtn).parameter = "Btn_Detail";
        UIEventListener.Get(MemDetailBtn).onClick = InfoBtn;

        // Creates the bulk sell popup once here so that the Btn_SellPlus case can later open it by
        // the name "CInvenSoldierSell_Popup".
        INGUIWinFactory.Create<CInvenSoldierSell_Popup>("InvenSoldierSell_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
    }

    /// <summary>
    /// Sets only the two skill header labels, text and font size from string ids 120 and 121; the
    /// stat headers are refreshed on each `CharInfo` call instead.
    /// </summary>
    public void LanguageSetting()
    {
        MemActiveSkillTxt.text = CSingleton<CStringManager>.GetInst.GetString(120);
        MemActiveSkillTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(120);

        MemPassiveSkillTxt.text = CSingleton<CStringManager>.GetInst.GetString(121);
        MemPassiveSkillTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(121);
    }


    /// <summary>
    /// Data is filled before the object is activated, so the panel never appears with the previous
    /// soldier's values.
    /// </summary>
    public void Open()
    {
        CharInfo();
        MemWin.SetActive(true);
    }

    /// <summary>
    /// Hides the panel and also closes the shared skill tooltip so it does not remain on screen
    /// over other windows.
    /// </summary>
    public void Cloes()
    {
        MemWin.SetActive(false);
        MemTootip.ToolTipClouse();
    }

    public void Update()
    {
        
    }

	//용병 정보 표시
    public void CharInfo()
    {
        // Looks the soldier up again by the server id of the inventory model, so the values shown
        // come from the soldier data manager's record rather than straight from `ModelData`.
        CSoldierDataBase soldierdata = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(MemInvenWin.ModelData.MemServerId);

        // Stat header texts and sizes are reapplied on every refresh, so a language change shows
        // up on the next `CharInfo` call.
        MemAtkTxt.text = CSingleton<CStringManager>.GetInst.GetString(116);
        MemAtkTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(116);

        MemDefTxt.text = CSingleton<CStringManager>.GetInst.GetString(117);
        MemDefTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(117);

        MemHpTxt.text = CSingleton<CStringManager>.GetInst.GetString(118);
        MemHpTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(118);

        // With no record found, every field is reset to an empty or zero state; the random
        // level-up and enhance labels are left as they were.
        if (soldierdata == null)
        {
            MemCharName.text = string.Empty;
            MemJobName.text = string.Empty;
            MemLevel.text = string.Empty;
            MemMaxLevel.text = string.Empty;
            // Index and texture number 0 are used as the blank selection for the job icon and
            // skill textures.
            MemJobIcon.sellectIconNum = 0;
            MemExpBar.fillAmount = 0;

            ////////////////////스킬
            MemActiveSkillIcon[0].sellectTextureNum = 0;
            MemActiveSkillIcon[1].sellectTextureNum = 0;

            MemPassiveSkillIcon[0].sellectTextureNum = 0;
            // Only one passive skill slot is ever used; the second passive icon is hidden in both
            // branches.
            MemPassiveSkillIcon[1].gameObject.SetActive(false);
            ////////////////////스킬

            ////////////////////경험치
            MemExpValue.text = "0 / 0";
            MemExpPercent.text = "0%";
            ////////////////////경험치

            ////////////////////스탯
            MemAtkValue.text = string.Empty;
            MemAtkPlusValue.text = string.Empty;

            MemDefValue.text = string.Empty;
            MemDefPlusValue.text = string.Empty;

            MemHpValue.text = string.Empty;
            MemHpPlusValue.text = string.Empty;
            ////////////////////스탯
        }
        else
        {
            // Example: enchant 3 shows the localized name followed by " +3"; with enchant 0 the
            // suffix is omitted. The name array is indexed by the current string type.
            if (soldierdata.MemEnchant > 0)
            {
                MemCharName.text = soldierdata.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] + " +" + soldierdata.MemEnchant;
            }
            else
            {
                MemCharName.text = soldierdata.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
            }

            // The level label ends with "/" and the separate max-level label supplies the cap, so
            // the two labels read together as current/max.
            MemLevel.text = CSingleton<CStringManager>.GetInst.GetString(155) + soldierdata.MemLevel + "/";
            MemLevel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(155);

            // The cap rises by 2 for each transcend step; for example transcend 3 raises it by 6
            // above `Common.Define.CharacterLevelMax`.
            MemMaxLevel.text = (Common.Define.CharacterLevelMax + soldierdata.MemTranscend * 2).ToString();

            MemJobName.text = JobNameSetting(soldierdata.MemMercenaryBase.MemType);
            // The job icon index is the mercenary type enum's integer value, so the icon set's
            // order has to follow the enum.
            MemJobIcon.sellectIconNum = (int)soldierdata.MemMercenaryBase.MemType;

            uint MemMyExp = 0;
            uint MemNextExp = 0;
            uint MemTotalExp = 0;

            // Experience table row for the soldier's current level; `MemTotalExp` and `MemExp` of
            // that row drive the bar below.
            MercenaryExp mercenaryexp = CSingleton<COtherXMLParser>.GetInst.GetMerExpData(soldierdata.MemLevel);
            uint MySumExp = 0;

            MemTotalExp = mercenaryexp.MemTotalExp;
            MemNextExp = mercenaryexp.MemExp;
            

            // Progress inside the level is derived from the stored exp. Example: total 1000, next
            // 300, soldier exp 850 gives `MemMyExp` 150 and `MySumExp` 300 - 150 = 150. Stored exp
            // 0 leaves both at 0, so the bar shows 0.
            if (soldierdata.MemExp != 0)
            {
                MemMyExp = MemTotalExp - soldierdata.MemExp;
                MySumExp = MemNextExp - MemMyExp;
            }

            // Only an exact match with the cap shows "Max" and a full bar; every other level takes
            // the numeric branch.
            if (soldierdata.MemLevel == Common.Define.CharacterLevelMax + soldierdata.MemTranscend * 2)
            {
                MemExpValue.text = "Max";
                MemExpPercent.text = string.Empty;
                MemExpBar.fillAmount = 1.0f;
            }
            else
            {
                // With the example above this shows "150 / 300" and "50%"; the percent is rounded
                // to a whole number by the "0" format.
                MemExpValue.text = MySumExp + " / " + MemNextExp;
                MemExpPercent.text = ExpValue(MySumExp, MemNextExp).ToString("0") + "%";
                // `ExpValue` returns 0 to 100, so scaling by 0.01 gives the 0 to 1 range of
                // `fillAmount`; 50 becomes 0.5.
                MemExpBar.fillAmount = ExpValue(MySumExp, MemNextExp) * 0.01f;
            }

            // One slot per item stat, from index 0 up to eHeathPer. Each option's stat enum
            // is used directly as an index, so stats must not go past eHeathPer.
            float[] OptionPer = new float[(int)Common.eItemStat.eHeathPer + 1];

            // Sums up to three options per equipped part into `OptionPer`, indexed by stat. Option
            // one adds the value from `ItemUpGradetValue(item, 1)`, options two and three add
            // their stored values cast to int. Empty parts are skipped.
            if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData() != null)
            {
                for (int i = 0; i < CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData().Length; ++i)
                {
                    if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i] != null)
                    {
                        OptionPer[(int)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionOne] +=
                    (CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i], 1));

                        OptionPer[(int)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionTwo] +=
                            (int)(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionTwoValue);

                        OptionPer[(int)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionThree] +=
                            (int)(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionThreeValue);
                    }
                }
            }

            // Bonus is flat stat plus base stat times percent stat / 100. Example: flat attack 20,
            // base attack 500, attack percent 10 gives 20 + 500 * 0.1 = 70, shown as " +70".
            // Defence and HP follow the same formula.
            float AtkPlusValue = OptionPer[(int)Common.eItemStat.eAttack] +
                CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant)
                * (OptionPer[(int)Common.eItemStat.eAttackPer] * 0.01f);

            float DefPlusValue = OptionPer[(int)Common.eItemStat.eDefance] +
                CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant)
                * (OptionPer[(int)Common.eItemStat.eDefancePer] * 0.01f);

            float HpPlusValue = OptionPer[(int)Common.eItemStat.eHeath] +
                CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant)
                * (OptionPer[(int)Common.eItemStat.eHeathPer] * 0.01f);

            // Base stats come from the soldier data manager using server id, level, rank and
            // enchant; the "##" format rounds to a whole number and prints nothing for zero.
            MemAtkValue.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant).ToString("##");
            // A bonus of zero or less clears the plus label instead of showing " +0" or a negative
            // value.
            if (AtkPlusValue > 0)
            {
                MemAtkPlusValue.text = " +" + AtkPlusValue.ToString("##");
            }
            else
            {
                MemAtkPlusValue.text = string.Empty;
            }

            MemDefValue.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant).ToString("##");
            if (DefPlusValue > 0)
            {
                MemDefPlusValue.text = " +" + DefPlusValue.ToString("##");
            }
            else
            {
                MemDefPlusValue.text = string.Empty;
            }

            MemHpValue.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(soldierdata.MemServerId, soldierdata.MemLevel,
                (uint)soldierdata.MemMercenaryBase.MemRank, soldierdata.MemEnchant).ToString("##");
            if (HpPlusValue > 0)
            {
                MemHpPlusValue.text = " +" + HpPlusValue.ToString("##");
            }
            else
            {
                MemHpPlusValue.text = string.Empty;
            }

            // Each active icon gets its skill's texture, and the skill data is stored as the click
            // parameter, which `ActSkillBtn` reads back to build the tooltip title.
            CActSkillData act = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(soldierdata.MemMercenaryBase.MemActiveSkill[0]);
            MemActiveSkillIcon[0].sellectTextureNum = act.SkillIcon;
            UIEventListener.Get(MemActiveSkillIcon[0].gameObject).parameter = act;

            act = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(soldierdata.MemMercenaryBase.MemActiveSkill[1]);
            MemActiveSkillIcon[1].sellectTextureNum = act.SkillIcon;
            UIEventListener.Get(MemActiveSkillIcon[1].gameObject).parameter = act;

            // The single passive skill code fills slot 0 and is passed to `PassSkillBtn` the same
            // way.
            CPasSkillData pas = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(soldierdata.MemMercenaryBase.MemPassiveSkill);
            MemPassiveSkillIcon[0].sellectTextureNum = pas.SkillIcon;
            UIEventListener.Get(MemPassiveSkillIcon[0].gameObject).parameter = pas;
            MemPassiveSkillIcon[1].gameObject.SetActive(false);

            //랜덤 레벨업 버튼 
			MemRandomLevelupText.text = CSingleton<CStringManager>.GetInst.GetString(1688);
			MemRandomLevelupText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1688);
			
			// Rank limit for the rank-up checks: a max rank below 7 is used as is; with max rank 7
			// or more it is capped at 6 while the Arousal content is not open. Example: max rank 7
			// with Arousal closed gives 6. `InfoBtn` computes the same value for the enhance case.
			int arousalRank = 0;
			if(MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank < 7 )
			{
				arousalRank = (int)MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank;
			}
			else if( CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.Arousal) == false )
			{
				arousalRank = 6;
			}
			else
			{
				arousalRank = (int)MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank;
			}

            //강화 가능  
            if (MemInvenWin.ModelData.MemEnchant < MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax)
            {
                // The label outcome is: string 1689 while enchant is below the maximum; 1690 once
                // enchant is maxed and rank is below the limit, whatever the level; string 1695 in
                // every other case.
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1689);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1689);
            }
            //강화 불가 이상일때 
            else if (MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax && MemInvenWin.ModelData.MemLevel >= 30 
			&& (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank < arousalRank )
            {
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1690);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1690);
            }
			else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax &&
			CSingleton<CSoldierDataManager>.GetInst.CheckSameSoldier(MemInvenWin.ModelData.MemMercenaryBase.MemCode, MemInvenWin.ModelData.MemServerId) &&
			(uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank >= arousalRank && MemInvenWin.ModelData.MemLevel < 40 )
			{
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1695);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1695);
			}
			else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax &&
			MemInvenWin.ModelData.MemLevel < 30 && (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank < arousalRank)
			{
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1690);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1690);
			}
			else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax && 
			CSingleton<CSoldierDataManager>.GetInst.CheckSameSoldier(MemInvenWin.ModelData.MemMercenaryBase.MemCode, MemInvenWin.ModelData.MemServerId) == false &&
			(uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank >= arousalRank && MemInvenWin.ModelData.MemLevel < 40 )
			{
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1695);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1695);
			}
			else 
			{
                MemEnchantText.text = CSingleton<CStringManager>.GetInst.GetString(1695);
				MemEnchantText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1695);
			}

        }
    }

    /// <summary>
    /// Maps the four named mercenary types to string ids 111 to 114; any other type value falls
    /// back to string 115.
    /// </summary>
    string JobNameSetting(eMercenaryType type_)
    {
        switch (type_)
        {
            case eMercenaryType.Dealer:
                return CSingleton<CStringManager>.GetInst.GetString(111);
            case eMercenaryType.Tanker:
                return CSingleton<CStringManager>.GetInst.GetString(112);
            case eMercenaryType.Supporter:
                return CSingleton<CStringManager>.GetInst.GetString(113);
            case eMercenaryType.Balance:
                return CSingleton<CStringManager>.GetInst.GetString(114);
            default:
                return CSingleton<CStringManager>.GetInst.GetString(115);
        }
    }

	//강화, 상세보기, 랜덤레벨업, 판매
    void InfoBtn(GameObject ptr_, object obj_)
    {
        // Every click on these buttons plays the same UI sound before dispatching.
        FModManager.GetInstance.PlaySoundUI(6022u);
        // Dispatch is by the clicked GameObject's name, so each case label must equal a child
        // object name from `Init`.
        switch (ptr_.name)
        {
            case "Btn_Leader":
                SoliderLeaderSetting();
                break;
            case "Btn_Sell":
                // Closes the topmost item popup first so the sale popup is not stacked over an
                // item popup.
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetCGUIItemPopups().TopClose();
                SoldierSela();
                break;
            case "Btn_SellPlus":
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetCGUIItemPopups().TopClose();
                // Opens the bulk sale popup that `Init` created; no argument is passed.
                INGUIWinMgr.GetInst.OpenWindow("CInvenSoldierSell_Popup", null);
                break;
			case "Btn_RandomLvup" :
				//랜덤 레벨업 할 수 있는 레벨일때 
				if ( MemInvenWin.ModelData.MemLevel < Common.Define.CharacterLevelMax + MemInvenWin.ModelData.MemTranscend * 2)
				{
					// Random level-up is offered only below the transcend-adjusted cap, and the
					// popup receives the soldier's server id; at the cap an OK popup with string
					// 1696 is shown instead.
					INGUIWinMgr.GetInst.OpenWindow("CNGUIRandomLevelupPopup", MemInvenWin.ModelData.MemServerId);
				}
				//최대 레벨일때
				else
				{
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335),
                        CSingleton<CStringManager>.GetInst.GetString(1696), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty,
                        string.Empty, null, null);
				}
				break;
				
			case "Btn_Enhance" :
			
			// Same rank limit as in `CharInfo`, recomputed at click time so a change in Arousal
			// content state since the last refresh is taken into account.
			int arousalRank = 0;
			if(MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank < 7 )
			{
				arousalRank = (int)MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank;
			}
			else if( CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.Arousal) == false )
			{
				arousalRank = 6;
			}
			else
			{
				arousalRank = (int)MemInvenWin.ModelData.MemMercenaryBase.MemMaxRank;
			}
			        
					//강화 할 수 있는 상태
					if(MemInvenWin.ModelData.MemEnchant < MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax)
					{	
                        // Enchant below its maximum always wins: the upgrade window opens in
                        // Reinforcement mode for this soldier's server id.
                        CSoldierUpgradeOpenType openWin = new CSoldierUpgradeOpenType();
                        openWin.pk = MemInvenWin.ModelData.MemServerId;
                        openWin.type = Common.eSoldierUpgradeState.Reinforcement;
						INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade", openWin);	
					}
					//강화는 못하지만 성장이 가능할 때
					else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax &&
					MemInvenWin.ModelData.MemLevel >= 30 && (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank < arousalRank )
					{
                        // Evolution needs enchant at maximum, level 30 or more and a rank below
                        // the limit.
                        CSoldierUpgradeOpenType openWin = new CSoldierUpgradeOpenType();
                        openWin.pk = MemInvenWin.ModelData.MemServerId;
                        openWin.type = Common.eSoldierUpgradeState.Evolution;
						INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade", openWin);
					}
					//5성 6성 초월
					else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax &&
					0 < CSingleton<CSoldierDataManager>.GetInst.GetTransList(MemInvenWin.ModelData.MemServerId).Count 
					&&(uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank >= arousalRank 
					&& MemInvenWin.ModelData.MemLevel < 40 && MemInvenWin.ModelData.MemTranscend < 5 
					&& CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(MemInvenWin.ModelData.MemServerId) == false)
					{
                        // Transcendence needs maxed enchant, a non-empty transcend list for this
                        // soldier, rank at or above the limit, level under 40, transcend under 5
                        // and `CheckTransSoldier` returning false. The next branch accepts the
                        // same state when `CheckTransSoldierRank` holds for the rank instead of a
                        // non-empty list.
                        CSoldierUpgradeOpenType openWin = new CSoldierUpgradeOpenType();
                        openWin.pk = MemInvenWin.ModelData.MemServerId;
                        openWin.type = Common.eSoldierUpgradeState.Transcendence;
						INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade", openWin);
					}
					else if( MemInvenWin.ModelData.MemEnchant >= MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax && 
				CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldierRank((uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank)
				&& (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank >= arousalRank
				&& MemInvenWin.ModelData.MemLevel < 40 && MemInvenWin.ModelData.MemTranscend < 5 
				&& CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(MemInvenWin.ModelData.MemServerId) == false)
				{
                    CSoldierUpgradeOpenType openWin = new CSoldierUpgradeOpenType();
                    openWin.pk = MemInvenWin.ModelData.MemServerId;
                    openWin.type = Common.eSoldierUpgradeState.Transcendence;
					INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade", openWin);
				}
					//강화,성장,초월 다 불가능 한 상태
					else if(MemInvenWin.ModelData.MemEnchant >=  MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax && MemInvenWin.ModelData.MemLevel < Common.Define.CharacterLevelMax + MemInvenWin.ModelData.MemTranscend * 2 
					&& (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank < arousalRank)
					{
                          // Reached when enchant is maxed, rank is below the limit and level is
                          // under the cap, so neither evolution nor a rank-up applies yet; only an
                          // OK popup with string 1692 is shown.
                          CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335),
                                    CSingleton<CStringManager>.GetInst.GetString(1692), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty,
                                    string.Empty, null, null);
					}
					else if(MemInvenWin.ModelData.MemEnchant >=  MemInvenWin.ModelData.MemMercenaryBase.MemEnchantMax 
					&& 0 <= CSingleton<CSoldierDataManager>.GetInst.GetTransList(MemInvenWin.ModelData.MemServerId).Count 
					&& (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank >= arousalRank
					&& MemInvenWin.ModelData.MemLevel < 40 && CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(MemInvenWin.ModelData.MemServerId) == false)
					{
						//성장이 가능한 상태 
						if(MemInvenWin.ModelData.MemLevel <= Common.Define.CharacterLevelMax + MemInvenWin.ModelData.MemTranscend * 2)
						{
							// Both inner paths show the same popup with string 1693; the level
							// comparison only decides which path runs.
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1693),
							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null);
						}

						//초월이 가능한 상태
						else
						{
							Debug.Log("여기?2");
							CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335),
							CSingleton<CStringManager>.GetInst.GetString(1693), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, 
							string.Empty, null, null);
						}
					}
					else
					{
                          // Any state not matched above shows the OK popup with string 1694.
                          CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335),
                                   CSingleton<CStringManager>.GetInst.GetString(1694), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty,
                                   string.Empty, null, null);
					}
				break;
			
            case "Btn_Detail":   // 상세보기
                // The detail popup gets this soldier's equipment list when the equip data has an
                // entry for its server id, otherwise null. It is filled before `OpenWindow` so it
                // opens with the new data.
                if(CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList().ContainsKey(MemInvenWin.ModelData.MemServerId))
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CGUICharDetailPopup"] as CGUICharDetailPopup).SetData(
                        MemInvenWin.ModelData.MemMercenaryBase.MemCode, MemInvenWin.ModelData.MemLevel,
                        MemInvenWin.ModelData.MemEnchant, MemInvenWin.ModelData.MemExp, MemInvenWin.ModelData.MemTranscend,
                        CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList()[MemInvenWin.ModelData.MemServerId]);
                }
                else
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CGUICharDetailPopup"] as CGUICharDetailPopup).SetData(
                        MemInvenWin.ModelData.MemMercenaryBase.MemCode, MemInvenWin.ModelData.MemLevel,
                        MemInvenWin.ModelData.MemEnchant, MemInvenWin.ModelData.MemExp, MemInvenWin.ModelData.MemTranscend, null);
                }
                    
                INGUIWinMgr.GetInst.OpenWindow("CGUICharDetailPopup", null);
                break;
        }
    }

    #region 스킬

    /// <summary>
    /// Tooltip for an active skill icon: the data comes from the click parameter set in `CharInfo`,
    /// and a click with no data returns without a tooltip. The sound plays first in both cases.
    /// </summary>
    void ActSkillBtn(GameObject ptr_, object obj_)
    {
        CActSkillData act = obj_ as CActSkillData;
        FModManager.GetInstance.PlaySoundUI(6022u);
        switch (ptr_.name)
        {
            case "Img01":
                if (act == null)
                    return;
                // The description is built from the skill code in `MemActiveSkill[0]` and the
                // soldier's rank, taken from `ModelData` rather than from the clicked data.
                string SkillInfo01 = CSingleton<COtherConverter>.GetInst.GetActSkillInfo(MemInvenWin.ModelData.MemMercenaryBase.MemActiveSkill[0], (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank);

                // The title reads as skill name, then in parentheses string 91, " : ", the
                // cooldown, and string 92. Slot 1 uses a bottom-left arrow and slot 2 a
                // bottom-right arrow.
                MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemActiveSkillIcon[0].gameObject, 
                    act.SkillName[(int)CStringManager.MemStringType] + " (" + CSingleton<CStringManager>.GetInst.GetString(91)
                    + " : " + act.SkillCooldownTime + " " + CSingleton<CStringManager>.GetInst.GetString(92) + ")",
                    SkillInfo01);

                break;
            case "Img02":
                if (act == null)
                    return;
                string SkillInfo02 = CSingleton<COtherConverter>.GetInst.GetActSkillInfo(MemInvenWin.ModelData.MemMercenaryBase.MemActiveSkill[1], (uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank);

                MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, MemActiveSkillIcon[1].gameObject, 
                    act.SkillName[(int)CStringManager.MemStringType] + " (" + CSingleton<CStringManager>.GetInst.GetString(91)
                    + " : " + act.SkillCooldownTime + " " + CSingleton<CStringManager>.GetInst.GetString(92) + ")",
                    SkillInfo02);
                break;
        }
    }

    /// <summary>
    /// Only the first passive slot responds; any other icon name falls through the switch with only
    /// the sound played.
    /// </summary>
    void PassSkillBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CPasSkillData pas = obj_ as CPasSkillData;
        switch (ptr_.name)
        {
            case "Img01":
                if (pas == null)
                    return;
                // Unlike the active handler, the description uses the skill code of the clicked
                // data itself.
                string SkillInfo = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(pas.SkillCode);

                MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, MemPassiveSkillIcon[0].gameObject,
                    pas.SkillName[(int)CStringManager.MemStringType],
                    SkillInfo);
               break;
        }
    }

    /// <summary>
    /// The current leader gets an OK popup with string 875. Any other soldier gets an OK/Cancel
    /// popup with string 876 whose confirm callback sends the change request.
    /// </summary>
    void SoliderLeaderSetting()
    {
        if(MemInvenWin.ModelData.MemServerId == CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                CSingleton<CStringManager>.GetInst.GetString(875), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty,
                string.Empty, null, null);
        }
        else
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(854),
                CSingleton<CStringManager>.GetInst.GetString(876), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842),
                string.Empty, string.Empty, SoliderLeaderSettingBtn, null);
        }
    }

    /// <summary>
    /// Confirm callback of the leader popup: sends the leader change for the soldier in `ModelData`
    /// at confirm time, then closes the popup.
    /// </summary>
    void SoliderLeaderSettingBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.ChangeLeaderReq(MemInvenWin.ModelData.MemServerId);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }
    #endregion

    /// <summary>
    /// Runs the sale checks in order and stops at the first block: being the leader, then the three
    /// flags from `CheckDefencePKCheck`. Only when none is set does it show the sale confirmation.
    /// </summary>
    void SoldierSela()
    {
        // The code reads indexes 0, 1 and 2, so the returned array needs at least three entries.
        bool[] PKCheck = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(MemInvenWin.ModelData.MemServerId);

        // The leader can never reach the sale confirmation; string 877 is shown instead.
        if (MemInvenWin.ModelData.MemServerId == CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                CSingleton<CStringManager>.GetInst.GetString(877), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty,
                string.Empty, null, null);
        }
        else
        {
			//캠페이스 이벤트 용병
			if(PKCheck[0])
			{
				//하단 월드 or 복수의 결전에 사용중
				if( PKCheck[1] || PKCheck[2])
				{
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(42),
                        CSingleton<CStringManager>.GetInst.GetString(2428), CSingleton<CStringManager>.GetInst.GetString(836),
                        string.Empty, string.Empty, string.Empty, null, null);
                    return;
				}
			}
			
			if ( PKCheck[0] )
			{
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(42),
                        CSingleton<CStringManager>.GetInst.GetString(2429), CSingleton<CStringManager>.GetInst.GetString(836),
                        string.Empty, string.Empty, string.Empty, null, null);
                    return;
			}
			else if( PKCheck[1] || PKCheck[2])
			{
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(42),
                        CSingleton<CStringManager>.GetInst.GetString(2430), CSingleton<CStringManager>.GetInst.GetString(836),
                        string.Empty, string.Empty, string.Empty, null, null);
                    return;
			}

            // Sale price comes from the table by rank and level and is placed between strings 879
            // and 880 in the confirmation message.
            int Gold = CSingleton<COtherXMLParser>.GetInst.GetSoldierSellGold((uint)MemInvenWin.ModelData.MemMercenaryBase.MemRank, MemInvenWin.ModelData.MemLevel);
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878),
                CSingleton<CStringManager>.GetInst.GetString(879) + Gold.ToString() + CSingleton<CStringManager>.GetInst.GetString(880), CSingleton<CStringManager>.GetInst.GetString(836),
                CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SoldierSelaBtn, null);
        }
    }

    /// <summary>
    /// Confirm callback of the sale popup: sends a single-soldier sale request for the current
    /// `ModelData` server id, then closes the popup.
    /// </summary>
    void SoldierSelaBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.SingleSoliderSale(MemInvenWin.ModelData.MemServerId);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }


    /// <summary>
    /// Sums one stat over all equipped parts. Option one adds `ItemUpGradetValue(item, 1)` and
    /// option two adds `ItemUpGradetValue(item, 2)` when their stat matches; option three is not
    /// read here.
    /// </summary>
    string EquipItemOptionValue(Common.eItemStat stat_)
    {
        string EquipValue = string.Empty;
        float Value = 0.0f;

        // No equipment data returns an empty string rather than "+0".
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData() == null)
            return EquipValue;

        for (int i = 0; i < CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData().Length; ++i)
        {
            if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i] == null)
                continue;

            if (stat_ == (Common.eItemStat)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionOne)
            {
                Value += CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i], 1);
            }
            if (stat_ == (Common.eItemStat)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i].OptionTwo)
            {
                Value += CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetAllEquipPartData()[i], 2);
            }
        }

        // A total of zero also yields an empty string; otherwise the result is "+" followed by the
        // default float formatting, for example "+12.5".
        if (Value != 0.0f)
        {
            EquipValue = "+" + Value.ToString();
        }
        

        return EquipValue;
    }

    /// <summary>
    /// Returns progress as a percent of `nextexp_`. Example: 150 of 300 gives 50.
    /// </summary>
    float ExpValue(long myexp_, long nextexp_)
    {
        float exp = 0.0f;

        // A zero numerator returns 0 without dividing, so a zero `nextexp_` with zero progress
        // still gives 0.
        if (myexp_ != 0)
        {
            exp = (myexp_ / (float)nextexp_) * 100;
        }
        

        return exp;
    }

    /// <summary>
    /// Lets other windows close the shared skill tooltip without hiding the panel itself.
    /// </summary>
    public void ToolTipClouse()
    {
        MemTootip.ToolTipClouse();
    }
}
