/*
 * Shows a formation's current bonuses, next-level bonuses and upgrade cost in a popup. Init finds
 * the labels under a given popup object and wires its close and upgrade buttons to one delegate
 * supplied by the caller. The string parameters "FormationPopupClose" and "FormationUpgrade" tell
 * that delegate which button was clicked. OpenPopup shows the object, keeps the slot and calls
 * DataSetting for the tab. DataSetting reads the formation level from CSoldierDataManager and
 * bonus tables from COtherXMLParser to fill three rows: a base bonus and two hidden bonuses.
 * Destory drops every reference, so it should come after all other calls.
 */
using UnityEngine;

public class CGUIFormationUpgradePpopup
{
    private GameObject MemObj;
    private GameObject MemCloseBtn;
    private GameObject MemUpgradeBtn;
    private UILabel MemTitleText;
    /// <summary>
    /// These four arrays run in parallel with one index per row: 0 is the base bonus, and 1 and 2
    /// are the two hidden bonuses.
    /// </summary>
    private UILabel[] MemOptionNameText = new UILabel[3];
    private UILabel[] MemOptionValue = new UILabel[3];
    private UILabel[] MemNextOptionValue = new UILabel[3];
    private UILabel[] MemPostionText = new UILabel[3];
    private UILabel MemHelpText;
    private UILabel MemUpgradeCost;
    private UILabel MemUpgradeText;
    /// <summary>
    /// Set by OpenPopup; DataSetting uses it only for the max-level test.
    /// </summary>
    private Common.eFormationSlot Memslot;

    /// <summary>
    /// obj_ must contain every Body path below. Both buttons call the same btndelegate, which tells
    /// them apart by the parameter string set here.
    /// </summary>
    public void Init(GameObject obj_, UIEventListener.VoidDelegate btndelegate)
    {
        MemObj = obj_;
        MemCloseBtn = MemObj.transform.FindChild("Body/Btn_Close").gameObject;
        MemUpgradeBtn = MemObj.transform.FindChild("Body/Button").gameObject;
        MemTitleText = MemObj.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemOptionNameText[0] = MemObj.transform.FindChild("Body/Info_Normal_Text/Info_Text").GetComponent<UILabel>();

        MemPostionText[0] = MemObj.transform.FindChild("Body/Info_Normal_Text/Name").GetComponent<UILabel>();
        MemOptionValue[0] = MemObj.transform.FindChild("Body/Info_Normal_Text/Value").GetComponent<UILabel>();
        MemNextOptionValue[0] = MemObj.transform.FindChild("Body/Info_Normal_Text/Next_Value").GetComponent<UILabel>();

        MemOptionNameText[1] = MemObj.transform.FindChild("Body/Info_Buff_Text0/Info_Text").GetComponent<UILabel>();
        MemPostionText[1] = MemObj.transform.FindChild("Body/Info_Buff_Text0/Name").GetComponent<UILabel>();
        MemOptionValue[1] = MemObj.transform.FindChild("Body/Info_Buff_Text0/Value").GetComponent<UILabel>();
        MemNextOptionValue[1] = MemObj.transform.FindChild("Body/Info_Buff_Text0/Next_Value").GetComponent<UILabel>();

        MemOptionNameText[2] = MemObj.transform.FindChild("Body/Info_Buff_Text1/Info_Text").GetComponent<UILabel>();
        MemPostionText[2] = MemObj.transform.FindChild("Body/Info_Buff_Text1/Name").GetComponent<UILabel>();
        MemOptionValue[2] = MemObj.transform.FindChild("Body/Info_Buff_Text1/Value").GetComponent<UILabel>();
        MemNextOptionValue[2] = MemObj.transform.FindChild("Body/Info_Buff_Text1/Next_Value").GetComponent<UILabel>();

        // The cost and button text labels are looked up under the upgrade button, not under Body
        // directly.
        MemUpgradeCost = MemUpgradeBtn.transform.FindChild("Gold_Text").GetComponent<UILabel>();
        MemUpgradeText = MemUpgradeBtn.transform.FindChild("Upgrade_Text").GetComponent<UILabel>();

        MemHelpText = MemObj.transform.FindChild("Body/InfoText").GetComponent<UILabel>();

        UIEventListener.Get(MemCloseBtn).parameter = "FormationPopupClose";
        UIEventListener.Get(MemUpgradeBtn).parameter = "FormationUpgrade";

        UIEventListener.Get(MemCloseBtn).onClick = btndelegate;
        UIEventListener.Get(MemUpgradeBtn).onClick = btndelegate;
    }

    public void LanguageSetting()
    {
        // Sets the fixed row captions and the upgrade button text. Nothing here depends on the
        // tab, so it can run once after Init.
        MemPostionText[0].text = CSingleton<CStringManager>.GetInst.GetString(0xce); MemPostionText[1].text = CSingleton<CStringManager>.GetInst.GetString(0xd0);
        MemPostionText[2].text = CSingleton<CStringManager>.GetInst.GetString(0xcf);
        MemPostionText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xce);
        MemPostionText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xcf);
        MemPostionText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xd0);
        MemUpgradeText.text = CSingleton<CStringManager>.GetInst.GetString(0xd4);
        MemUpgradeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xd4);
    }

    /// <summary>
    /// Nulls every widget reference and all four arrays, but leaves Memslot. No method checks for
    /// null afterwards, so LanguageSetting, OpenPopup or DataSetting would throw if called later.
    /// </summary>
    public void Destory()
    {
        MemObj = null;
        MemCloseBtn = null;
        MemUpgradeBtn = null;
        MemTitleText = null;
        MemOptionNameText = null;
        MemOptionValue = null;
        MemNextOptionValue = null;
        MemPostionText = null;
        MemHelpText = null;
        MemUpgradeCost = null;
        MemUpgradeText = null;
    }

    /// <summary>
    /// tab_ chooses which formation level and which tables fill the rows. slot_ is kept only for
    /// the max-level test in DataSetting.
    /// </summary>
    public void OpenPopup(Common.eFormationSlot slot_ , Common.eFormationTab tab_)
    {
        MemObj.SetActive(true);
        Memslot = slot_;
        Debug.Log("선택한 탭 = " + tab_);
        DataSetting(tab_);
    }

    public void ClosePopup()
    {
        MemObj.SetActive(false);
    }

    /// <summary>
    /// Each tab reads its own level index and tables: Attack uses index 0 with the Offensive pair,
    /// Defence uses 1 with the Deffensive pair, and Average uses 2 with the Balance pair. Current
    /// values use level − 1 and next values use the level itself. A tab outside these three leaves
    /// all values at 0 and all names empty, and the cost, title and help labels keep their old
    /// text.
    /// </summary>
    public void DataSetting(Common.eFormationTab tab_)
    {
        float[] temp = new float[3];
        float[] Plustemp = new float[3];

        string[] Bonustype = new string[3];
        CFormationBonus Parameter = null;

        switch (tab_)
        {
            case Common.eFormationTab.Attack:
                Parameter = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(0);

                // The base bonus grows linearly. With Basicbonus 5, Plusbonus 2 and level 3, the
                // current value is 5 + 2 × 2 = 9 and the next is 5 + 2 × 3 = 11.
                temp[0] = Parameter.Basicbonus + Parameter.Plusbonus *
                    ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1);
                Plustemp[0] = Parameter.Basicbonus + Parameter.Plusbonus * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0];
                Bonustype[0] = Parameter.Bonustype;

                // Two hidden-bonus records per tab, keyed by an H and a V line type, feed rows 1
                // and 2.
                CFormationHiddenBonus hidden = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
	   		    CFormationHiddenBonus hidden2 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];

                // The hidden bonus adds Changebonusvalue once per Changebonuslevel levels. If
                // Changebonuslevel is an integer the division truncates, giving steps: Plusbonus
                // 1, Changebonuslevel 5, Changebonusvalue 2 and level 12 give 1 + (11 / 5) × 2 = 1
                // + 2 × 2 = 5.
                temp[1] = hidden.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / hidden.Changebonuslevel * hidden.Changebonusvalue;
                temp[2] = hidden2.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / hidden2.Changebonuslevel * hidden2.Changebonusvalue;

                // Next-level values use the level without the − 1. In the example above, level 12
                // gives 1 + (12 / 5) × 2 = 5 as well, so a hidden row can show the same current
                // and next value until the next step.
                Plustemp[1] = hidden.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] / hidden.Changebonuslevel * hidden.Changebonusvalue;
                Plustemp[2] = hidden2.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] / hidden2.Changebonuslevel * hidden2.Changebonusvalue;

                // Cost is 100 × level + 150 × level². Level 3 gives 300 + 1,350 = 1,650, which N0
                // prints with the current culture's group separator and no decimals.
                int NextCost = 100 * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] 
                    + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] * 150;

                MemUpgradeCost.text = string.Format("{0:N0}", NextCost);
                // The title prefixes the raw level, such as "Lv.3 ", to the tab's localized
                // formation name.
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] + " " + CSingleton<CStringManager>.GetInst.GetString(0xcb);
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xcb);

                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(0xd1);
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xd1);
                Bonustype[1] = hidden.Bonustype;
                Bonustype[2] = hidden2.Bonustype;
                break;
            // Same computation as Attack, but on level index 1 with the defensive base bonus and
            // hidden pair.
            case Common.eFormationTab.Defence:
                Parameter = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(1);

                temp[0] = Parameter.Basicbonus + Parameter.Plusbonus *
                    ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1);
                Plustemp[0] = Parameter.Basicbonus + Parameter.Plusbonus * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1];
                Bonustype[0] = Parameter.Bonustype;

                CFormationHiddenBonus hiddendef = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
                CFormationHiddenBonus hiddendef2 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];

                temp[1] = hiddendef.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / hiddendef.Changebonuslevel * hiddendef.Changebonusvalue;
                temp[2] = hiddendef2.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / hiddendef2.Changebonuslevel * hiddendef2.Changebonusvalue;

                Plustemp[1] = hiddendef.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] / hiddendef.Changebonuslevel * hiddendef.Changebonusvalue;
                Plustemp[2] = hiddendef2.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] / hiddendef2.Changebonuslevel * hiddendef2.Changebonusvalue;

                // Same cost formula on level index 1; level 10 gives 1,000 + 15,000 = 16,000.
                int NextCost2 = 100 * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] * 150;
                MemUpgradeCost.text = string.Format("{0:N0}", NextCost2);
                
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] + " " + CSingleton<CStringManager>.GetInst.GetString(0xcc);
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xcc);
                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(0xd2);
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xd2);

                Bonustype[1] = hiddendef.Bonustype;
                Bonustype[2] = hiddendef2.Bonustype;
                break;
               
            // Same computation again, on level index 2 with the balance base bonus and hidden
            // pair.
            case Common.eFormationTab.Average:
                Parameter = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(2);

                temp[0] = Parameter.Basicbonus + Parameter.Plusbonus *
                   ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1);
                Plustemp[0] = Parameter.Basicbonus + Parameter.Plusbonus * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2];
                Bonustype[0] = Parameter.Bonustype;

                CFormationHiddenBonus hiddenbal = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
                CFormationHiddenBonus hiddenbal2 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
               
                temp[1] = hiddenbal.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / hiddenbal.Changebonuslevel * hiddenbal.Changebonusvalue;
                temp[2] = hiddenbal2.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / hiddenbal2.Changebonuslevel * hiddenbal2.Changebonusvalue;

                Plustemp[1] = hiddenbal.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] / hiddenbal.Changebonuslevel * hiddenbal.Changebonusvalue;
                Plustemp[2] = hiddenbal2.Plusbonus + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] / hiddenbal2.Changebonuslevel * hiddenbal2.Changebonusvalue;

                // Same cost formula on level index 2.
                int NextCost3 = 100 * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] + (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] * (int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] * 150;

                MemUpgradeCost.text = string.Format("{0:N0}", NextCost3);
                MemTitleText.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] + " "+ CSingleton<CStringManager>.GetInst.GetString(0xcd);
                MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xcd);

                MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(0xd3);
                MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xd3);

                Bonustype[1] = hiddenbal.Bonustype;
                Bonustype[2] = hiddenbal2.Bonustype;
                break;
        }

        // Row 0's name comes from the base bonus's Bonustype.
        MemOptionNameText[0].text = GetTypeText(Bonustype[0]);
        // Name rows 1 and 2 take Bonustype[1] and [2], matching the value rows temp[1] and [2],
        // so each row's name and value share one index.
        MemOptionNameText[1].text = GetTypeText(Bonustype[1]);
        MemOptionNameText[2].text = GetTypeText(Bonustype[2]);

        // Each value is printed with a % suffix, so a temp[0] of 9 shows "9%".
        MemOptionValue[0].text = temp[0] + "%";
        MemOptionValue[2].text = temp[2] + "%";
        MemOptionValue[1].text = temp[1] + "%";

        // 최대레벨일 경우 다음레벨 and 골드소모를 공백처리
        if (40 <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[(int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Memslot)])
        {
            // The level tested comes from GetFormationTap(Memslot), not from tab_. At 40 or above
            // the next-value labels go blank and the cost label is overwritten with "0", replacing
            // the cost set earlier.
            MemNextOptionValue[0].text = string.Empty;
            MemNextOptionValue[2].text = string.Empty;
            MemNextOptionValue[1].text = string.Empty;
            MemUpgradeCost.text = "0";
        }
        else
        {
            // Below level 40 the next-level values from Plustemp are shown, and the cost text set
            // in the tab case stays.
            MemNextOptionValue[0].text = Plustemp[0] + "%";
            MemNextOptionValue[2].text = Plustemp[2] + "%";
            MemNextOptionValue[1].text = Plustemp[1] + "%";
        }
       
    }

    /// <summary>
    /// Maps a Bonustype key from the bonus tables to its localized stat name. An unknown key, or a
    /// null one left by an unmatched tab, matches no case and gives an empty string.
    /// </summary>
    private string GetTypeText(string type_)
    {
        switch (type_)
        {
            case "Counterprob":
                return CSingleton<CStringManager>.GetInst.GetString(0xdd); // 역습

            case "As":
                return CSingleton<CStringManager>.GetInst.GetString(0xde); // 공격속도

            case "Att":
                return CSingleton<CStringManager>.GetInst.GetString(0xdf); // 공격력

            case "Def":
                return CSingleton<CStringManager>.GetInst.GetString(0xe0); // 방어력

            case "Flee":
                return CSingleton<CStringManager>.GetInst.GetString(0xe1); // 회피력

            case "Hp":
                return CSingleton<CStringManager>.GetInst.GetString(0xe2); // 최대HP

            case "Sc":
                return CSingleton<CStringManager>.GetInst.GetString(0xe3); // 변신게이지        

            case "Cri": //치명타확률
                return CSingleton<CStringManager>.GetInst.GetString(0xe4);

            // AttDef, Acc and Resist read a separate block of string ids from the first eight
            // keys.
            case "AttDef":
                return CSingleton<CStringManager>.GetInst.GetString(0x22a);

            case "Acc":
                return CSingleton<CStringManager>.GetInst.GetString(0x22b);

            case "Resist":
                return CSingleton<CStringManager>.GetInst.GetString(0x22c);
        }
        return string.Empty;
    }
}
