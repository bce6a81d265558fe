/*
 * Drives the item detail popup shown at the bottom of the inventory. BottomInit must run first: it
 * looks up the child widgets by object name and routes all four buttons to Btn. Open fills the
 * labels from a CItem, picks the button layout and starts any matching tutorial or quest guide
 * step. It also stores the item as each action button's listener parameter, so later clicks in Btn
 * act on the item last opened. Btn sends equip requests, opens the upgrade window, asks for a sale
 * confirmation whose OK runs ItemSaleOkBtn, or closes through the main inventory window, which
 * also holds the BottonItemData that Open sets and BottomClose clears.
 */
using UnityEngine;


public class CGUIBottomItemPopup : CGUIItemPopups   // 인벤토리 하단 팝업 메시지
{
    /// <summary>
    /// Root object that Open shows and BottomClose hides; every lookup in BottomInit is made
    /// relative to it.
    /// </summary>
    private GameObject      MemWin;                 // 팝업 게임오브젝트

    // 사용되는 오브젝트 리스트
    private UIButton        MemSaleBtn;
    private UILabel         MemSaleBtnText;


    /// <summary>
    /// Must run before Open or LanguageSetting, since every widget field starts unset. The names
    /// passed to FindChild must match the popup's hierarchy, and the button object names also drive
    /// the switch in Btn.
    /// </summary>
    public void             BottomInit(GameObject obj_)
    {
        MemWin = obj_;
        MemIcon = MemWin.transform.FindChild("Equip_Img").GetComponent<UITexture>();
        MemLeveltext = MemIcon.transform.FindChild("Text").GetComponent<UILabel>();
        MemCloseBtn = MemWin.transform.FindChild("Button").GetComponent<UIButton>();
        MemItemName = MemWin.transform.FindChild("Name_Text").GetComponent<UILabel>();
        MemRankText = MemItemName.transform.FindChild("Rank").GetComponent<UILabel>();
        MemUpGradeBtn = MemWin.transform.FindChild("Btn_Upgrade").GetComponent<UIButton>();
        MemUpGradeBtbText = MemUpGradeBtn.transform.FindChild("Text").GetComponent<UILabel>();
        MemEquipBtn = MemWin.transform.FindChild("Btn_Equip").GetComponent<UIButton>();
        MemEquipBtnText= MemEquipBtn.transform.FindChild("Text").GetComponent<UILabel>();
        MemSkillBookStat = MemWin.transform.FindChild("SkillBookInfo").GetComponent<UILabel>();
        MemItemStat = MemWin.transform.FindChild("ItemInfo").gameObject;
        MemStatName = MemItemStat.transform.FindChild("Stat_Text").GetComponent<UILabel>();
        MemStatValue = MemStatName.transform.FindChild("Value").GetComponent<UILabel>();
        MemPlusStatValue = MemStatName.transform.FindChild("ValuePlus").GetComponent<UILabel>();
        MemOptionNameOne = MemItemStat.transform.FindChild("Option_Text1").GetComponent<UILabel>();
        MemOptionValueOne = MemOptionNameOne.transform.FindChild("Value").GetComponent<UILabel>();
        MemOptionNameTwo = MemItemStat.transform.FindChild("Option_Text2").GetComponent<UILabel>();
        MemOptionValueTwo = MemOptionNameTwo.transform.FindChild("Value").GetComponent<UILabel>();
        MemSaleBtn = MemWin.transform.FindChild("Btn_Sale").GetComponent<UIButton>();
        MemSaleBtnText = MemSaleBtn.transform.FindChild("Text").GetComponent<UILabel>();

        // All four buttons share one handler, and Btn tells them apart by ptr_.name. The objects
        // named Btn_Equip, Btn_Upgrade, Btn_Sale and Button must keep those names.
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemEquipBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemUpGradeBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemSaleBtn.gameObject).onClick = Btn;
    }

    /// <summary>
    /// Only the equip and sale captions are set here; the upgrade caption depends on the item's
    /// enchant level and is set in Open each time.
    /// </summary>
    public override void LanguageSetting()
    {
        MemEquipBtnText.text = CSingleton<CStringManager>.GetInst.GetString(146);
        MemEquipBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(146);
        MemSaleBtnText.text = CSingleton<CStringManager>.GetInst.GetString(148);
        MemSaleBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(148);
    }

    /// <summary>
    /// Expects a non-null item whose BaseItem is set, since both are read without a check.
    /// </summary>
    public void           Open(CItem data_)
    {
        // 아이템 장착 튜토리얼 검사
        if (CSingleton<CItemTutorialManager>.GetInst.TutorialState == Common.SetItemTutorial.eEQUIP_ITEM_POPUP)
        {
            // Opening the popup while the equip tutorial waits at its popup step moves it on. The
            // skill book tutorial below is checked the same way, and both checks run for any item
            // type.
            CSingleton<CItemTutorialManager>.GetInst.EquipItem();
        }
        // 스킬북 장착 튜토리얼 검사
        if (CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState == Common.SkillBookTutorial.eEQUIP_SKILL_POPUP)
        {
            CSingleton<CSkillBookTutorialManager>.GetInst.EquipSkill();
        }

        // 팝업 오브젝트 설정
        // 아이템 정보 설정
        if (data_.BaseItem.Grade != (uint)Common.eItemGrade.Legend)
        {
            if (data_.Level != 0)
            {
                // The name gets a level suffix only when Level is nonzero; e.g. Level 3 gives
                // "[FFCE81] Name +3". The bracketed hex is an NGUI color tag: gold for every grade
                // but Legend, blue for Legend in the branch below.
                MemItemName.text = "[FFCE81] " + data_.BaseItem.Name[(int)CStringManager.MemStringType] + " +" + data_.Level.ToString();
            }
            else
            {
                MemItemName.text = "[FFCE81] " + data_.BaseItem.Name[(int)CStringManager.MemStringType];
            }

            // Rarity text comes from the main inventory window and uses the same color as the
            // name.
            MemRankText.text = "[FFCE81]" + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity((uint)data_.BaseItem.Grade);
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

            MemRankText.text = "[4FB5E9]" + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity((uint)data_.BaseItem.Grade);
        }

        if (data_.Level != 0)
        {
            // The icon overlay repeats the level and is blank at level 0, so unenhanced items show
            // no "+0".
            MemLeveltext.text = "+" + data_.Level.ToString();
        }
        else
        {
            MemLeveltext.text = string.Empty;
        }
        MemIcon.sellectTextureNum = data_.BaseItem.IconNumber;

        // Only weapon, armor, accessory and skill book types change the panels. Any other type
        // falls through, leaving the stat panels and button layout as the last Open set them.
        switch (data_.BaseItem.Type)
        {
            case Common.eItemType.eWeapon:
            case Common.eItemType.eArmor:
            case Common.eItemType.eAccessory:
                // 플레이어가 선택한 장착아이템이 갑옷 무기 액세서리 일 경우
                // 인벤토리 장착 팝업 처리
                // 착용 / 강화 버튼을 표시하고 창이 켜지는 위치를 세팅해준다
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().BottonItemData = data_;

                // Equip types are cast to CEquipItem to read StatValue1 and LimitEnchant.
                CEquipItem EquData = data_.BaseItem as CEquipItem;

                // The main stat's display name comes from the option table, keyed by the base
                // item's StatValue1 and the item's OptionOne. The value shown comes from the
                // inventory data manager's upgrade calculation for this item.
                CItemOpData opdata = CSingleton<COtherXMLParser>.GetInst.GetItemOption((uint)EquData.StatValue1, (Common.eItemStat)data_.OptionOne);
                MemStatName.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName((uint)opdata.Option);
                MemStatValue.text = CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(data_, 1).ToString();

                // The upgrade caption switches to another string once Level reaches LimitEnchant.
                // This matches the Btn_Upgrade case, which sends such items below grade Legend - 1
                // to the promotion tab.
                if (data_.Level >= EquData.LimitEnchant)
                {
                    MemUpGradeBtbText.text = CSingleton<CStringManager>.GetInst.GetString(150);
                    MemUpGradeBtbText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(150);
                }
                else
                {
                    MemUpGradeBtbText.text = CSingleton<CStringManager>.GetInst.GetString(145);
                    MemUpGradeBtbText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(145);
                }

                // 강화 버튼 보이기
                // 상위 등급에서 강화 한계에 도달했거나 강화 한계가 없는 아이템은 강화버튼 사라지게
                if (EquData.Grade >= (uint)Common.eItemGrade.Legend - 1 && data_.Level >= EquData.LimitEnchant || EquData.LimitEnchant == 0)
                {
                    // && binds tighter than ||, so the upgrade button is hidden for items with
                    // LimitEnchant 0, or for items at grade Legend - 1 or higher that have reached
                    // the limit. E.g. a lower-grade item at its limit keeps the button, which then
                    // leads to promotion.
                    BtnPosition(2);
                }
                else
                {
                    // Layout 1 keeps the upgrade button visible and raises the sale button.
                    BtnPosition(1);
                }

                // 옵션 세팅
                if (data_.OptionTwoValue != 0)
                {
                    // Option rows are blanked rather than hidden when their value is 0, so a
                    // zero-valued option shows nothing.
                    MemOptionNameOne.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName((uint)data_.OptionTwo);
                    MemOptionValueOne.text = "+" + data_.OptionTwoValue.ToString();
                }
                else
                {
                    MemOptionNameOne.text = string.Empty;
                    MemOptionValueOne.text = string.Empty;
                }

                if (data_.OptionThreeValue != 0)
                {
                    RareItem rare = data_.BaseItem as RareItem;

                    MemOptionNameTwo.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName((uint)data_.OptionThree);
                    MemOptionValueTwo.text = "+" + data_.OptionThreeValue.ToString();
                }
                else
                {
                    MemOptionNameTwo.text = string.Empty;
                    MemOptionValueTwo.text = string.Empty;
                }

                // Equip items show the stat block and hide the skill book text; the skill book
                // case does the reverse.
                MemItemStat.SetActive(true);
                MemSkillBookStat.gameObject.SetActive(false);

                // 비교 수치 출력
                BottomItemStatComparison();
                // 좌측 스텟 업데이트
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopPopupStatUpDate();

                break;

            case Common.eItemType.eSkillBook:

                // 스킬북일 경우 스킬북 정보 설정
                CSkillBookItem Sbdata = data_.BaseItem as CSkillBookItem;
                // A skill book's StatValue3 is used as the passive skill data id, and the text
                // shown is built from that entry's SkillCode.
                CPasSkillData skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)Sbdata.StatValue3);
                MemSkillBookStat.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(skilldata.SkillCode);

                // Skill books always use layout 2, so the upgrade button is hidden for them.
                // Btn_Upgrade therefore receives only equip items, which its CEquipItem cast
                // relies on.
                BtnPosition(2);

                MemItemStat.SetActive(false);
                MemSkillBookStat.gameObject.SetActive(true);

                // 인벤토리 튜토리얼 스킬북 장착 스킬북 가이드 박스 연결
                if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn == true)
                {
                    // With a quest guide active, the guide moves to the equip button only for a
                    // skill book equip quest; any other active guide is cleared.
                    if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.SkillBookEquip)
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemEquipBtn.gameObject);
                    }
                    else
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
                    }
                }
                break;
        }

        // 버튼 기능 설정 파라메터 설정
        UIEventListener.Get(MemEquipBtn.gameObject).parameter = data_;
        // Equip, upgrade and sale buttons carry the opened item as their listener parameter, which
        // Btn receives as obj_. The close button is given none here, and its case does not read
        // the item.
        UIEventListener.Get(MemUpGradeBtn.gameObject).parameter = data_;
        UIEventListener.Get(MemSaleBtn.gameObject).parameter = data_;

        // 팝업 처리
        MemWin.SetActive(true);

        // 착용 튜토리얼 이벤트 기능
        CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().InvenWin_ItemEquipBtnSetting(Tutorial_ItemEquipBtn, data_);
    }



    /// <summary>
    /// Equip path used by the tutorial window. Instead of sending a server request, it deletes the
    /// item from the inventory by ItemPk and adds it as equipped on the current model's server id,
    /// in the slot from ItemEquipPartnumBer. It then refreshes the UI, closes this popup and hands
    /// the ItemPk to the tutorial manager before advancing it. It returns early without a CItem or
    /// a selected model.
    /// </summary>
    private void          Tutorial_ItemEquipBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6008);

        CItem itemdata = obj_ as CItem;

        if (itemdata == null)
            return;

        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData == null)
            return;

        CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(itemdata.ItemPk);
        CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(itemdata, CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId, ItemEquipPartnumBer(itemdata.BaseItem.Type));
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemUnEquip_UI_Update();

        // 하단 팝업 닫기
        BottomClose();

        // 튜토리얼 처리
        CSingleton<CGUITutorialMgr>.GetInst.ItemEquipPk = itemdata.ItemPk;
        CSingleton<CGUITutorialMgr>.GetInst.ItemEquipProcess(8);
    }

    /// <summary>
    /// Shared click handler for the four buttons, dispatched on the clicked object's name; any
    /// quest guide is cleared first on every click.
    /// </summary>
    private void          Btn(GameObject ptr_, object obj_)
    {
        CItem itemdata = obj_ as CItem;
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

        switch (ptr_.name)
        {
            // 장착
            case "Btn_Equip":

                // 아이템 장착 튜토리얼 검사
                if (CSingleton<CItemTutorialManager>.GetInst.TutorialState == Common.SetItemTutorial.eEQUIP_ITEM)
                {
                    // The tutorial exits run before the null checks, so they happen even when no
                    // item is attached.
                    CSingleton<CItemTutorialManager>.GetInst.ExitItem();
                }
                // 스킬북 장착 튜토리얼 검사
                if (CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState == Common.SkillBookTutorial.eEQUIP_SKILL)
                {
                    CSingleton<CSkillBookTutorialManager>.GetInst.ExitSkill();
                }

                if (itemdata == null)
                {
                    return;
                }

                // Equipping needs a selected model, whose MemServerId becomes the equip target.
                if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData == null)
                {
                    return;
                }
                // 스킬북 착용 분기점
                if (itemdata.BaseItem.Type == Common.eItemType.eSkillBook)
                {
                    // 스킬북 착용가능한 부분에 같은 스킬이 있는지 검사 가능하다면 착용이 가능하다
                    if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SkillEquipCheck(itemdata) == true)
                    {
                        // 같은 스킬이 있어서 스킬북 착용이 불가
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(870), CSingleton<CStringManager>.GetInst.GetString(871), CSingleton<CStringManager>.GetInst.GetString(836));
                        // This path ends without setting MemItemEquipState or sending any request,
                        // because SkillEquipCheck returned true.
                        FModManager.GetInstance.PlaySoundUI(6022);
                        return;
                    }


                    // 서버요청
                    CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemEquipState = true;
                    // MemItemEquipState is raised before the request. Both equip paths pass the
                    // same model server id and type-derived slot and differ only in calling
                    // SkillBookEquip or ItemEquip.
                    SkillBookEquip(itemdata, CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId, ItemEquipPartnumBer(itemdata.BaseItem.Type));
                }
                else
                {
                    // 서버요청
                    CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemEquipState = true;
                    ItemEquip(itemdata, CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId, ItemEquipPartnumBer(itemdata.BaseItem.Type));
                }
                break;

            //강화
            case "Btn_Upgrade":

                // Sets MemBottomUpgradeBtn and prepares the inventory's upgrade window before
                // choosing a tab in NGUIItemUpgrade.
                FModManager.GetInstance.PlaySoundUI(6022);

                if (itemdata == null)
                {
                    return;
                }

                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemBottomUpgradeBtn = true;

                // 팝업 세팅
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().EquipItemUpGradeWindowSetting();

                CEquipItem itData = itemdata.BaseItem as CEquipItem;

                // Items at their enchant limit and below grade Legend - 1 open the promotion tab;
                // all others open the strengthen tab. The window opens only if NGUIItemUpgrade is
                // registered in MemWinList.
                if (itemdata.Level >= itData.LimitEnchant && itData.Grade < (uint)Common.eItemGrade.Legend - 1)
                {
                    if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("NGUIItemUpgrade") == true)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Promotion);
                        (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).SetPromotionItemSelect(itemdata);
                    }
                }
                else
                {
                    if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("NGUIItemUpgrade") == true)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen);
                        (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).SetStrengthenItemSelect(itemdata);
                    }
                }

                break;

            // 판매
            case "Btn_Sale":

                FModManager.GetInstance.PlaySoundUI(6022);

                if (itemdata == null)
                {
                    return;
                }

                // Shows an OK/Cancel confirmation whose message is string 873, then the base
                // item's SellGold, then string 874. The item is passed along as popup data, and OK
                // runs ItemSaleOkBtn.
                CSingleton<CPopupManager>.GetInst.OpenPupup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(872), CSingleton<CStringManager>.GetInst.GetString(873) + itemdata.BaseItem.SellGold + CSingleton<CStringManager>.GetInst.GetString(874), itemdata, ItemSaleOkBtn);

                break;

            case "Button":
                FModManager.GetInstance.PlaySoundUI(6022);

                // Close hands off to the main inventory window instead of calling BottomClose. It
                // then clears the window's selected ItemData and refreshes the equip list and part
                // positions.
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().BottomPopupClose();
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData = null;
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().EquipInfoScrollRrenew();
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharEquipPartPosition();

                break;
        }

    }

    /// <summary>
    /// Clears the inventory window's BottonItemData set by Open, then hides the popup;
    /// Tutorial_ItemEquipBtn calls this after equipping.
    /// </summary>
    public void           BottomClose()
    {
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().BottonItemData = null;
        MemWin.SetActive(false);
    }

    public void            BottomItemStatComparison()
    {
        // ItemStatComparison is evaluated once for the test and again for the text. A result of 0
        // blanks the label; any other value is shown with a ▲ prefix, e.g. 12 gives "▲12".
        if (ItemStatComparison() == 0)
        {
            MemPlusStatValue.text = string.Empty;
        }
        else
        {
            MemPlusStatValue.text = "▲" + ItemStatComparison().ToString();
        }
    }

    // 판매 버튼
    public void             ItemSaleOkBtn(GameObject ptr_, object obj_)
    {
        // Runs as the OK callback of the sale confirmation and receives the item passed to that
        // popup as obj_. It sends the sale request by ItemPk and closes the popup at once, without
        // waiting for the server.
        FModManager.GetInstance.PlaySoundUI(6022);

        CItem itemdata = obj_ as CItem;
        if (itemdata == null)
        {
            return;
        }

        CSingleton<ServerManager>.GetInst.SendItmSale(itemdata.ItemPk);

        // 팝업창을 닫는다.
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Layout 1 shows the upgrade button and puts the sale button in the upper position. Layout 2
    /// hides the upgrade button and moves the sale button down. Any other value changes nothing.
    /// </summary>
    private void            BtnPosition(byte state_)
    {
        switch (state_)
        {
            // 판매 버튼이 강화 버튼 위치
            case 1:
                MemUpGradeBtn.gameObject.SetActive(true);
                MemSaleBtn.transform.localPosition = Common.Define.ItemBotonPopup_SaleBtn_Pos_up;
                break;

            // 강화 버튼을 숨기고 판매 버튼을 아래 위치로
            case 2:
                MemUpGradeBtn.gameObject.SetActive(false);
                MemSaleBtn.transform.localPosition = Common.Define.ItemBotonPopup_SaleBtn_Pos_dwoun;
                break;
        }
    }
}
