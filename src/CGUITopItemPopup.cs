/*
 * Item detail popup shown above the inventory, for either an owned item or a soldier's equipped
 * item. TopInit binds child widgets under a given root and must run before either Open.
 * Open(CItem) colours the name by grade and fills equipment stats or skill book text. It also
 * chooses whether the upgrade button is shown and pushes the item into the main inventory window
 * as TopItemData and ItemData. Open(CSoldierItem, ...) builds a read-only view from the item code
 * with equip and upgrade hidden. Btn routes every button click by the clicked GameObject's name.
 */
using UnityEngine;

public class CGUITopItemPopup : CGUIItemPopups 
{
    GameObject MemWin;

    public CGUITopItemPopup()
    {
    }

    public void TopInit(GameObject obj_, UIEventListener.VoidDelegate XBtn_)
    {
        // The base binding sets the close button's handler to Btn, so this replacement must come
        // after it or the caller's handler is lost.
        TopInit(obj_);
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = XBtn_;
        MemEquipBtn.gameObject.SetActive(false);
        MemUpGradeBtn.gameObject.SetActive(false);
    }

    public void TopInit( GameObject obj_ )
    {
        MemWin = obj_;

        MemIcon = MemWin.transform.FindChild("Equip_Img").GetComponent<UITexture>();

        MemLeveltext = MemIcon.transform.FindChild( "Text" ).GetComponent<UILabel>();

        MemCloseBtn = MemWin.transform.FindChild("Button").GetComponent<UIButton>();

        MemItemName = MemWin.transform.FindChild("Name_Text").GetComponent<UILabel>();

        MemRankText = MemItemName.transform.FindChild("Rank").GetComponent<UILabel>();

        MemUpGradeBtn = MemWin.transform.FindChild("Btn_Upgrade").GetComponent<UIButton>();

        MemUpGradeBtbText = MemUpGradeBtn.transform.FindChild("Text").GetComponent<UILabel>();

        MemEquipBtn = MemWin.transform.FindChild("Btn_Equip").GetComponent<UIButton>();

        MemEquipBtnText = MemEquipBtn.transform.FindChild("Text").GetComponent<UILabel>();

        MemSkillBookStat = MemWin.transform.FindChild("SkillBookInfo").GetComponent<UILabel>();

        MemItemStat = MemWin.transform.FindChild("ItemInfo").gameObject;

        MemStatName = MemItemStat.transform.FindChild("Stat_Text").GetComponent<UILabel>();

        MemStatValue = MemStatName.transform.FindChild("Value").GetComponent<UILabel>();

        MemPlusStatValue = MemStatName.transform.FindChild("ValuePlus").GetComponent<UILabel>();

        MemOptionNameOne = MemItemStat.transform.FindChild("Option_Text1").GetComponent<UILabel>();

        MemOptionValueOne = MemOptionNameOne.transform.FindChild("Value").GetComponent<UILabel>();

        MemOptionNameTwo = MemItemStat.transform.FindChild("Option_Text2").GetComponent<UILabel>();

        MemOptionValueTwo = MemOptionNameTwo.transform.FindChild("Value").GetComponent<UILabel>();

        // The three buttons share one handler that switches on GameObject name, so the child names
        // "Button", "Btn_Equip" and "Btn_Upgrade" looked up above must match the cases in Btn.
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemEquipBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemUpGradeBtn.gameObject).onClick = Btn;
    }

    public override void LanguageSetting()
    {
        MemEquipBtnText.text = CSingleton<CStringManager>.GetInst.GetString((int)ECommonString.EQUIP_ITEM);
        MemEquipBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize((int)ECommonString.EQUIP_ITEM);        
    }

    public void Open(CItem data_)
    {
        // Grade 7 uses the "[4FB5E9]" colour tag, and every other grade uses "[FFCE81]". For
        // example, "Sword" at level 3 with grade 5 becomes "[FFCE81] Sword +3".
        if (data_.BaseItem.Grade != 7)
        {
            if (data_.Level != 0)
            {
                MemItemName.text = "[FFCE81] " + data_.BaseItem.Name[(int)CStringManager.MemStringType] + " +" + data_.Level.ToString();
            }
            else
            {
                MemItemName.text = "[FFCE81] " + data_.BaseItem.Name[(int)CStringManager.MemStringType];
            }
            MemRankText.text = "[FFCE81]" + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity(data_.BaseItem.Grade);
        }
        else
        {
            if (data_.Level != 0)
            {
                MemItemName.text = "[4FB5E9] " + data_.BaseItem.Name[(int)CStringManager.MemStringType] + " +" + data_.Level.ToString();
            }
            else
            {
                MemItemName.text = "[4FB5E9] " + data_.BaseItem.Name[(int)CStringManager.MemStringType];
            }
            MemRankText.text = "[4FB5E9]" + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity(data_.BaseItem.Grade);
        }

        // Level 0 leaves the icon badge empty instead of showing "+0".
        if (data_.Level != 0)
        {
            MemLeveltext.text = "+" + data_.Level.ToString();
        }
        else
        {
            MemLeveltext.text = "";
        }

        MemIcon.sellectTextureNum = data_.BaseItem.IconNumber;

        switch (data_.BaseItem.Type)
        {
            case Common.eItemType.eWeapon:
            case Common.eItemType.eArmor:
            case Common.eItemType.eAccessory:

                // Only equipment sets TopItemData; TopClose clears it again.
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopItemData = data_;

                CEquipItem equipdata = data_.BaseItem as CEquipItem;

            // At or above the enchant limit the button reads UPGRADE, below it STRENGTHEN. For
            // example, with limit 10, level 10 shows UPGRADE and level 9 shows STRENGTHEN.
            if ( data_.Level >= equipdata.LimitEnchant )
                {                                                             
                    MemUpGradeBtbText.text = CSingleton<CStringManager>.GetInst.GetString((int)ECommonString.UPGRADE);
                    MemUpGradeBtbText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize((int)ECommonString.UPGRADE);
                }
                else
                {
                    MemUpGradeBtbText.text = CSingleton<CStringManager>.GetInst.GetString((int)ECommonString.STRENGTHEN);
                    MemUpGradeBtbText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize((int)ECommonString.STRENGTHEN);
                }                                                                   

                // && binds tighter than ||, so the button is hidden when grade is at least 6 and
                // the limit is reached, or whenever LimitEnchant is 0. For example, grade 5 at
                // level 10 with limit 10 keeps it visible, and Btn then opens the Promotion tab.
                if (equipdata.Grade >= 6 && data_.Level >= equipdata.LimitEnchant || equipdata.LimitEnchant == 0 )
                {
                    BtnPosition(2);
                }
                else
                {
                    BtnPosition(1);
                }                

                // The main stat name comes from the option table entry for the base item's
                // StatValue1 and this item's OptionOne.
                CItemOpData optdata = CSingleton<COtherXMLParser>.GetInst.GetItemOption(equipdata.StatValue1, (Common.eItemStat)data_.OptionOne);

                MemStatName.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName((uint)optdata.Option);
                // Displayed stat is computed with the second argument 1 for this item's upgraded
                // value.
                MemStatValue.text = CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(data_, 1).ToString();

                // A zero option value blanks both its name and value labels, instead of showing
                // "+0".
                if( data_.OptionTwoValue != 0 )
                {
                    MemOptionNameOne.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName(data_.OptionTwo);
                    MemOptionValueOne.text = "+" + data_.OptionTwoValue.ToString();
                    
                }
                else
                {
                    MemOptionNameOne.text = "";
                    MemOptionValueOne.text = "";
                }

                if (data_.OptionThreeValue != 0)
                {
                    MemOptionNameTwo.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName(data_.OptionThree);
                    MemOptionValueTwo.text = "+" + data_.OptionThreeValue.ToString();
                    
                }
                else
                {
                    MemOptionNameTwo.text = "";
                    MemOptionValueTwo.text = "";
                    
                }

                MemItemStat.SetActive(true);
                MemSkillBookStat.gameObject.SetActive(false);

                // Fills the comparison label only after the base stat text is set.
                TopItemStatComparison();

                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().BottomPopupStatUpDate();

                break;
            case Common.eItemType.eSkillBook:

                // Skill books never show the upgrade button; the equip button is left as it was.
                BtnPosition(2);

                CSkillBookItem skillbookdata = data_.BaseItem as CSkillBookItem;
                CPasSkillData skillbookdata2 = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(skillbookdata.StatValue3);

                MemSkillBookStat.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(skillbookdata2.SkillCode);
                MemItemStat.SetActive(false);
                MemSkillBookStat.gameObject.SetActive(true);
                break;
        }

        MemWin.SetActive(true);

        UnEquipData = data_;

        // Btn receives this parameter as obj_ and casts it back to CItem on the upgrade click.
        UIEventListener.Get(MemUpGradeBtn.gameObject).parameter = data_;

        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData = data_;
    }

    public void TopClose()
    {
        // Clearing TopItemData tells the main inventory window that no equipment is open here any
        // more.
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopItemData = null;
        MemWin.SetActive(false);
    }

    private void Btn(GameObject ptr_, object obj_)
    {
        // The click sound plays for every button before routing, including names that match no
        // case.
        FModManager.GetInstance.PlaySoundUI(6022u);

        switch (ptr_.name)
        {
            case "Btn_Equip":
                // When the item list count has reached ItemInvenCount, the disapprove popup is
                // shown instead. For example, 50 items with a capacity of 50 are refused.
                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count >= CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                {
                    ItemUnEquipDisapprovePopUp();
                }
                else
                {
                    ItemUnEquipOpenPopUp();
                }
                break;
            case "Btn_Upgrade":
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().EquipItemUpGradeWindowSetting();
                // The flag is set before either tab opens; it stays set even if the upgrade window
                // is not registered.
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemTopUpgradeBtn = true;
                
                CItem PromotionData = obj_ as CItem;
                CEquipItem equipdata = PromotionData.BaseItem as CEquipItem;

                // Promotion is chosen at or above the enchant limit below grade 6, strengthening
                // otherwise. Upgrade is only clickable when Open showed the button, so the grade 6
                // at-limit case does not reach here through that path.
                if (PromotionData.Level >= equipdata.LimitEnchant && equipdata.Grade < 6)
                {
                    // The window must already be in MemWinList; otherwise the click only sets the
                    // window state above.
                    if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("NGUIItemUpgrade"))
                    {
                        INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Promotion);
                        (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).SetPromotionItemSelect(PromotionData);
                    }
                }
                else
                {
                    if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("NGUIItemUpgrade"))
                    {
                        INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen);
                        (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).SetStrengthenItemSelect(PromotionData);
                    }
                }

                break;
            case "Button":
                // The close button also turns off the character equipment covers in the main
                // window.
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopPopupClose();
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharEquipCoverAllOff();
                break;                   
        }
    }

    //장착중인 아이템과 아이템획득시 스텟비교
    public void TopItemStatComparison()
    {   
        // ItemStatComparison is evaluated twice. A zero result clears the label; for example, a
        // result of 5 shows "▲5".
        if (ItemStatComparison(true) == 0)
        {
            MemPlusStatValue.text = "";
        }
        else
        {
            MemPlusStatValue.text = "▲" + ItemStatComparison(true).ToString();
        }                
    }

    void BtnPosition(byte state_)
    {   
        // State 1 shows the upgrade button, state 2 hides it, and 3 or any other value leaves it
        // unchanged.
        switch (state_)
        {
            case 1:
                MemUpGradeBtn.gameObject.SetActive(true);
                break;
            case 2:
                MemUpGradeBtn.gameObject.SetActive(false);
                break;
            case 3:
                break;
        }
    }

    public void Open(CSoldierItem ItemData_, UIEventListener.VoidDelegate XBtn_)
    {
        // Replaces the close handler each call; equip and upgrade stay hidden because this view
        // only inspects an equipped item.
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = XBtn_;
        MemEquipBtn.gameObject.SetActive(false);
        MemUpGradeBtn.gameObject.SetActive(false);

        // All display data comes from the item table by code, with enchant and options taken from
        // the soldier's item.
        CItemData data_ = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)ItemData_.ItemCode);

        if (data_.ItemGrade != 7)
        {
            if (ItemData_.Enchant != 0)
            {
                MemItemName.text = "[FFCE81] " + data_.ItemName[(int)CStringManager.MemStringType] + " +" + ItemData_.Enchant.ToString();
            }
            else
            {
                MemItemName.text = "[FFCE81] " + data_.ItemName[(int)CStringManager.MemStringType];
            }
            MemRankText.text = "[FFCE81]" + CSingleton<COtherConverter>.GetInst.Rarity(data_.ItemGrade);
        }
        else
        {
            if (ItemData_.Enchant != 0)
            {
                MemItemName.text = "[4FB5E9] " + data_.ItemName[(int)CStringManager.MemStringType] + " +" + ItemData_.Enchant.ToString();
            }
            else
            {
                MemItemName.text = "[4FB5E9] " + data_.ItemName[(int)CStringManager.MemStringType];
            }
            MemRankText.text = "[4FB5E9]" + CSingleton<COtherConverter>.GetInst.Rarity(data_.ItemGrade);
        }

        if (ItemData_.Enchant != 0)
        {
            // The badge shows the bare enchant number here, without the "+" the CItem overload
            // adds.
            MemLeveltext.text = ItemData_.Enchant.ToString();
        }
        else
        {
            MemLeveltext.text = "";
        }

        MemIcon.sellectTextureNum = data_.IconNumber;

        switch (data_.ItemType)
        {
            case Common.eItemType.eWeapon:
            case Common.eItemType.eArmor:
            case Common.eItemType.eAccessory:

                // Option index 0 is the main stat; indices 1 and 2 feed the two extra option rows.
                MemStatName.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)ItemData_.Option[0]);
                MemStatValue.text = CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(data_, ItemData_).ToString();

                if (ItemData_.OptionValue[1] != 0)
                {
                    MemOptionNameOne.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)ItemData_.Option[1]);
                    MemOptionValueOne.text = "+" + ItemData_.OptionValue[1].ToString();
                }
                else
                {
                    MemOptionNameOne.text = "";
                    MemOptionValueOne.text = "";
                }

                if (ItemData_.OptionValue[2] != 0)
                {
                    MemOptionNameTwo.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)ItemData_.Option[2]);
                    MemOptionValueTwo.text = "+" + ItemData_.OptionValue[2].ToString();
                }
                else
                {
                    MemOptionNameTwo.text = "";
                    MemOptionValueTwo.text = "";
                }

                MemItemStat.SetActive(true);
                MemSkillBookStat.gameObject.SetActive(false);

                // No comparison is shown for a soldier's item, so the plus value is cleared rather
                // than left from a previous item.
                MemPlusStatValue.text = "";
                break;
            case Common.eItemType.eSkillBook:                

                CPasSkillData skillbookdata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(data_.StatValue3);

                Debug.Log("data_.ItemName = " + data_.ItemName[(int)CStringManager.MemStringType]);
                Debug.Log("skillbookdata.SkillCode = " + skillbookdata.SkillCode);

                MemSkillBookStat.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(skillbookdata.SkillCode);
                MemItemStat.SetActive(false);
                MemSkillBookStat.gameObject.SetActive(true);
                break;
        }

        MemWin.SetActive(true);
    }

    public void PopupClouse()
    {
        // Unlike TopClose, this only hides the window and leaves TopItemData in the main inventory
        // window untouched.
        MemWin.SetActive(false);
    }
}
