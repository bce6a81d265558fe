/*
 * Shows the current and next-level bonuses of one formation type and lets the player request its
 * upgrade. Open(object) stores the chosen tab in MemSelectTap, and Open then runs DataSetting.
 * DataSetting reads that tab's level from CSoldierDataManager and its bonus rows from
 * COtherXMLParser, fills the labels and stores the upgrade price in GoldCost. BtnDelegate later
 * reads MemSelectTap and GoldCost to choose between the gold popup, the max-level notice and the
 * server upgrade request, so DataSetting must have run for the current tab first. LanguageSetting
 * refreshes the fixed captions and reruns DataSetting.
 */
using UnityEngine;

/// <summary>
/// 부대진형 더 자세히 보기 창
/// </summary>
public class CGUIFromationUpPopup : INGUIWin
{
    private GameObject          MemCloseBtn;                                // 닫기버튼
    private GameObject          MemUpgradeBtn;                              // 강화버튼

    private UILabel             MemTitleText;                               // 창 타이틀 글 라벨
    private UILabel             MemHelpText;                                // 도움말

    /// <summary>
    /// The arrays are parallel: slot 0 is the formation's base bonus row (Info_Normal_Text), and
    /// slots 1 and 2 are the two hidden bonus rows (Info_Buff_Text0 and Info_Buff_Text1), so index
    /// i in every array belongs to the same row.
    /// </summary>
    private UILabel[]           MemOptionNameText = new UILabel[3];         // 옵션 이름 글 라벨
    private UILabel[]           MemOptionValue = new UILabel[3];            // 옵션 수치 설정 라벨
    private UILabel[]           MemNextOptionValue = new UILabel[3];        // 다음레벨 옵션 수치 설정 라벨
    private UILabel[]           MemPostionText = new UILabel[3];            // 진영 이름 글

    private UILabel             MemUpgradeCost;                             // 비용
    private UILabel             MemUpgradeText;                             // 강화글

    /// <summary>
    /// Set only by Open(object); DataSetting and BtnDelegate both index MemSoldierFormationLevel
    /// with it, so it selects both the data shown and the formation that the upgrade request
    /// targets.
    /// </summary>
    private Common.eFormationTab MemSelectTap;                              // 선택된 진형 종류
    /// <summary>
    /// Price computed by DataSetting for the selected tab and compared with the player's gold in
    /// BtnDelegate; it is not cleared at level 40, even though the cost label then shows 0.
    /// </summary>
    private int                 GoldCost;

    public override bool BeforeLoading()
    {
        return true;
    }

    /// <summary>
    /// 초기화 (개별 초기화)
    /// </summary>
    public override void Init()
    {
        //버튼 초기화
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        // Every lookup uses a fixed hierarchy path, so renaming a child in the prefab makes
        // FindChild return null and the chained call throw; the cost and upgrade-text labels are
        // searched under the upgrade button, not under Body.
        MemUpgradeBtn = MemWin.transform.FindChild("Body/Button").gameObject;

        //게임라벨 컴포넌트 초기화
        MemTitleText = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();

        //옵션 이름 + 옵션 글자
        MemOptionNameText[0] = MemWin.transform.FindChild("Body/Info_Normal_Text/Info_Text").GetComponent<UILabel>();       //평범한 진영 이름
        MemPostionText[0] = MemWin.transform.FindChild("Body/Info_Normal_Text/Name").GetComponent<UILabel>();

        MemOptionValue[0] = MemWin.transform.FindChild("Body/Info_Normal_Text/Value").GetComponent<UILabel>();             //현재 수치
        MemNextOptionValue[0] = MemWin.transform.FindChild("Body/Info_Normal_Text/Next_Value").GetComponent<UILabel>();     //다음 수치

        MemOptionNameText[1] = MemWin.transform.FindChild("Body/Info_Buff_Text0/Info_Text").GetComponent<UILabel>();
        MemPostionText[1] = MemWin.transform.FindChild("Body/Info_Buff_Text0/Name").GetComponent<UILabel>();

        MemOptionValue[1] = MemWin.transform.FindChild("Body/Info_Buff_Text0/Value").GetComponent<UILabel>(); ;
        MemNextOptionValue[1] = MemWin.transform.FindChild("Body/Info_Buff_Text0/Next_Value").GetComponent<UILabel>(); ;

        MemOptionNameText[2] = MemWin.transform.FindChild("Body/Info_Buff_Text1/Info_Text").GetComponent<UILabel>();
        MemPostionText[2] = MemWin.transform.FindChild("Body/Info_Buff_Text1/Name").GetComponent<UILabel>();

        MemOptionValue[2] = MemWin.transform.FindChild("Body/Info_Buff_Text1/Value").GetComponent<UILabel>(); ;
        MemNextOptionValue[2] = MemWin.transform.FindChild("Body/Info_Buff_Text1/Next_Value").GetComponent<UILabel>(); ;

        MemUpgradeCost = MemUpgradeBtn.transform.FindChild("Gold_Text").GetComponent<UILabel>();
        MemUpgradeText = MemUpgradeBtn.transform.FindChild("Upgrade_Text").GetComponent<UILabel>();

        MemHelpText = MemWin.transform.FindChild("Body/InfoText").GetComponent<UILabel>();

        //버튼 컴포넌트 초기화
        UIEventListener.Get(MemCloseBtn).parameter = "FormationPopupClose";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemUpgradeBtn).parameter = "FormationUpgrade";
        UIEventListener.Get(MemUpgradeBtn).onClick = BtnDelegate;

        base.Init();
    }
     
    /// <summary>
    /// 창 열기
    /// </summary>
    public override void Open()
    {
        // Labels are filled before base.Open, so the values for the selected tab are in place when
        // the window is shown.
        DataSetting();
        base.Open();
    }

    /// <summary>
    /// 데이터 전달후 창 열기
    /// </summary>
    public override void Open(object value_)
    {
        // value_ must box an int (or an enum whose underlying type is int) for the unboxing cast
        // to succeed; any other boxed type throws InvalidCastException before the window opens.
        MemSelectTap = (Common.eFormationTab)(int)value_;
        Open();
    }

    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    //닫기
    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// 창 삭제
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
    }

    //닫기 / 강화 버튼
    private void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI((int)Common.FModListUI.ClickNomal);
        switch (data_.ToString())
        {
            case "FormationPopupClose":
                INGUIWinMgr.GetInst.ClouseWindow("CGUIFromationUpPopup");
                break;
            case "FormationUpgrade":
                // The checks run in order: gold first, then the level cap of 40. A player at level
                // 40 who lacks GoldCost therefore gets the gold popup rather than the max-level
                // notice; at level 40, GoldCost is 100*40 + 150*40*40 = 244,000.
                if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold < GoldCost)
                {
                    // Without enough gold, only the gold navigation popup opens and no request is
                    // sent.
                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
                }
                else if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)MemSelectTap] >= 40)
                {
                    //최대레벨
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(843), CSingleton<CStringManager>.GetInst.GetString(844),
                        string.Empty, string.Empty, string.Empty, string.Empty, null, null, false, false, false);
                }
                else if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)MemSelectTap] < 40)
                {
                    // The request goes out only below level 40. The labels are not refreshed here;
                    // they change only when DataSetting runs again.
                    CSingleton<ServerManager>.GetInst.SendFomationUpgrade((int)MemSelectTap);
                }
                break;
        }
    }
    public void DataSetting()
    {
        // Row 0 comes from GetFormationBonus and rows 1 and 2 from the formation's H and V hidden
        // bonus entries. If MemSelectTap matches no case, the arrays stay at 0 and null,
        // GetTypeText turns the null names into empty strings and the values show 0%, while cost,
        // title and GoldCost keep their earlier values.
        float[] optionvalue = new float[3];
        float[] nextoptionvalue = new float[3];

        string[] optionnametext = new string[3];
        CFormationBonus tfb = null;

        switch (MemSelectTap)
        {
            case Common.eFormationTab.Attack: //공격부대
                tfb = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)Common.eFormationTab.Attack);

                // The base bonus is linear in level L, starting at level 1: Basicbonus +
                // Plusbonus*(L-1) now, and L in place of L-1 for the next level. For example,
                // Basicbonus 5, Plusbonus 2 and L 3 give 9 now and 11 next.
                optionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack]-1);
                nextoptionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack]);
                optionnametext[0] = tfb.Bonustype;

                CFormationHiddenBonus tfhb = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
                CFormationHiddenBonus tfhbv = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
                // Hidden bonuses grow in steps: (L-1)/Changebonuslevel counts completed blocks of
                // Changebonuslevel levels, and each block adds Changebonusvalue. If
                // Changebonuslevel is an integer, the division truncates; with Plusbonus 1,
                // Changebonuslevel 5 and Changebonusvalue 2, L 5 gives 1 + 0*2 = 1 and L 6 gives 1
                // + 1*2 = 3.
                optionvalue[1] = tfhb.Plusbonus +  (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack])-1) / tfhb.Changebonuslevel) * tfhb.Changebonusvalue;
                optionvalue[2] = tfhbv.Plusbonus + (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack])-1) / tfhbv.Changebonuslevel) * tfhbv.Changebonusvalue;
                // The next values use L instead of L-1, so under integer division they differ from
                // the current ones only when L is a multiple of Changebonuslevel.
                nextoptionvalue[1] = tfhb.Plusbonus  +  ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack]) / tfhb.Changebonuslevel) * tfhb.Changebonusvalue;
                nextoptionvalue[2] = tfhbv.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack]) / tfhbv.Changebonuslevel) * tfhbv.Changebonusvalue;

                optionnametext[1] = tfhb.Bonustype;
                optionnametext[2] = tfhbv.Bonustype;

                // The upgrade price is 100*L + 150*L*L for the current level L. For example, L 3
                // gives 300 + 1,350 = 1,650 and L 39 gives 3,900 + 228,150 = 232,050. {0:N0}
                // inserts the current culture's group separators.
                int Attackcost = (100 * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack]) + (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] * 150);
                MemUpgradeCost.text = string.Format("{0:N0}", Attackcost);
                // The title is "Lv.", the level and the localized formation name; its font size is
                // taken from the same string id.
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Attack] + " "+ CSingleton<CStringManager>.GetInst.GetString(203) ;//공격 부대
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);

                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(209);//공격 부대 도움말
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(209);
                // Kept for the gold check in BtnDelegate.
                GoldCost = Attackcost;
                break;
            case Common.eFormationTab.Defence:  //방어부대
                tfb = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)Common.eFormationTab.Defence);

                // Same formulas as the Attack case, using the Defence level and the DeffensiveH
                // and DeffensiveV hidden bonus rows.
                optionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] - 1);
                nextoptionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence]);
                optionnametext[0] = tfb.Bonustype;

                CFormationHiddenBonus defencetfhb = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus defencetfhbv = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
                optionvalue[1] = defencetfhb.Plusbonus + (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence])-1) / defencetfhb.Changebonuslevel) * defencetfhb.Changebonusvalue;
                optionvalue[2] = defencetfhbv.Plusbonus + (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence])-1) / defencetfhbv.Changebonuslevel) * defencetfhbv.Changebonusvalue;
                nextoptionvalue[1] = defencetfhb.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence]) / defencetfhb.Changebonuslevel) * defencetfhb.Changebonusvalue;
                nextoptionvalue[2] = defencetfhbv.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence]) / defencetfhbv.Changebonuslevel) * defencetfhbv.Changebonusvalue;

                optionnametext[1] = defencetfhb.Bonustype;
                optionnametext[2] = defencetfhbv.Bonustype;

                int Defencecost = (100 * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence]) + (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] * 150);
                MemUpgradeCost.text = string.Format("{0:N0}", Defencecost); ;
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Defence] + " " + CSingleton<CStringManager>.GetInst.GetString(204);//방어 부대
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(204);
                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(210);//방어부대 도움말
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(210);
                GoldCost = Defencecost;
                break;
            case Common.eFormationTab.Average:  //밸런스부대
                tfb = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus((int)Common.eFormationTab.Average);

                // Same formulas again, using the Average level and the BalanceH and BalanceV
                // hidden bonus rows.
                optionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] - 1);
                nextoptionvalue[0] = tfb.Basicbonus + tfb.Plusbonus * (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average]);
                optionnametext[0] = tfb.Bonustype;

                CFormationHiddenBonus balancetfhb = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus balancetfhbv = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
                optionvalue[1] = balancetfhb.Plusbonus  + (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average])-1) / balancetfhb.Changebonuslevel) * balancetfhb.Changebonusvalue;
                optionvalue[2] = balancetfhbv.Plusbonus + (((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average]) - 1) / balancetfhbv.Changebonuslevel) * balancetfhbv.Changebonusvalue;
                nextoptionvalue[1] = balancetfhb.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average]) / balancetfhb.Changebonuslevel) * balancetfhb.Changebonusvalue;
                nextoptionvalue[2] = balancetfhbv.Plusbonus + ((CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average]) / balancetfhbv.Changebonuslevel) * balancetfhbv.Changebonusvalue;

                optionnametext[1] = balancetfhb.Bonustype;
                optionnametext[2] = balancetfhbv.Bonustype;

                // This variable holds the Average tab's price, computed with the same 100*L +
                // 150*L*L rule.
                int Defenceresultcost = (100 * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average]) + (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] * CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] * 150);
                MemUpgradeCost.text = string.Format("{0:N0}", Defenceresultcost);
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)Common.eFormationTab.Average] + " " + CSingleton<CStringManager>.GetInst.GetString(205);//밸런스 부대
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(205);
                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(211);//밸런스부대 도움말
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(211);
                GoldCost = Defenceresultcost;
                break;
        }

        // Name slots 1 and 2 take the V and H names crosswise (index 2 into label 1, index 1 into
        // label 2), and value labels are crossed the same way; reorder both together or names and
        // values stop matching.
        MemOptionNameText[0].text = GetTypeText(optionnametext[0]);
        MemOptionNameText[1].text = GetTypeText(optionnametext[2]);
        MemOptionNameText[2].text = GetTypeText(optionnametext[1]);

        MemOptionValue[0].text = optionvalue[0] + "%";
        MemOptionValue[2].text = optionvalue[1] + "%";
        MemOptionValue[1].text = optionvalue[2] + "%";

        // At level 40 or above there is no next level, so the next-value labels are blanked and
        // the cost label shows 0, in line with the max-level branch in BtnDelegate.
        if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)MemSelectTap] >= 40)
        {
            MemNextOptionValue[0].text = string.Empty;
            MemNextOptionValue[2].text = string.Empty;
            MemNextOptionValue[1].text = string.Empty;
            MemUpgradeCost.text = "0";
        }
        else
        {
            MemNextOptionValue[0].text = nextoptionvalue[0] + "%";
            MemNextOptionValue[2].text = nextoptionvalue[1] + "%";
            MemNextOptionValue[1].text = nextoptionvalue[2] + "%";
        }
    }

    /// <summary>
    /// Maps a bonus type key from the bonus tables to its localized name; an unknown key, or null,
    /// falls through every case and yields an empty string.
    /// </summary>
    private string GetTypeText(string type)
    {
        string typestring = string.Empty;

        switch (type)
        {
            case "Counterprob":
                typestring = CSingleton<CStringManager>.GetInst.GetString(195);
                break;

            case "As":
                typestring = CSingleton<CStringManager>.GetInst.GetString(196);
                break;

            case "Att":
                typestring = CSingleton<CStringManager>.GetInst.GetString(197);
                break;

            case "Def":
                typestring = CSingleton<CStringManager>.GetInst.GetString(198);
                break;

            case "Flee":
                typestring = CSingleton<CStringManager>.GetInst.GetString(199);
                break;

            case "Hp":
                typestring = CSingleton<CStringManager>.GetInst.GetString(200);
                break;

            case "Sc":
                typestring = CSingleton<CStringManager>.GetInst.GetString(201);
                break;

            case "Cri":
                typestring = CSingleton<CStringManager>.GetInst.GetString(202);
                break;

            case "AttDef":
                typestring = CSingleton<CStringManager>.GetInst.GetString(554);
                break;

            case "Acc":
                typestring = CSingleton<CStringManager>.GetInst.GetString(555);
                break;

            case "Resist":
                typestring = CSingleton<CStringManager>.GetInst.GetString(556);
                break;
        }

        return typestring;
    }

    /// <summary>
    /// Refreshes the row captions and the upgrade button text for the current language, then reruns
    /// DataSetting so the computed labels pick up the new strings too. Before Open(object) has run,
    /// MemSelectTap still holds its default value.
    /// </summary>
    public override void LanguageSetting()
    {
        MemPostionText[0].text = CSingleton<CStringManager>.GetInst.GetString(206);
        MemPostionText[1].text = CSingleton<CStringManager>.GetInst.GetString(208);
        MemPostionText[2].text = CSingleton<CStringManager>.GetInst.GetString(207);
        MemPostionText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(206);
        MemPostionText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(207);
        MemPostionText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(208);
        MemUpgradeText.text = CSingleton<CStringManager>.GetInst.GetString(212);
        MemUpgradeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(212);
        DataSetting();
    }
}
