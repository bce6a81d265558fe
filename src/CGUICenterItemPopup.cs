/*
 * Shows a read-only item detail popup in the middle of the inventory screen. CenterInit must run
 * first: it looks up the child widgets under the given root and hooks the OK and close buttons to
 * Btn. Open then fills the name, level, stat and option rows or the skill book text, and shows the
 * window. Both buttons close it through the main inventory window's CenterPopupClose rather than
 * CenterClose.
 */
using UnityEngine;

public class CGUICenterItemPopup : CGUIItemPopups
{
    private GameObject  MemWin;             // 아이템 버튼 팝업창

    // 팝업에 사용하는 컴포넌트 리스트
    private UIGrid      MemGrid;
    private UIButton    MemOkBtn;           // 팝업 확인 버튼
    private UILabel     MemOKBtnTxt;

    /// <summary>
    /// Child names must match the popup's hierarchy. The stat and option labels live under Grid, so
    /// hiding MemGrid hides all three rows at once.
    /// </summary>
    public void CenterInit(GameObject obj_)
    {
        MemWin = obj_;
        MemIcon = MemWin.transform.FindChild("Equip_Img").GetComponent<UITexture>();
        MemLeveltext = MemIcon.transform.FindChild("Text").GetComponent<UILabel>();
        MemCloseBtn = MemWin.transform.FindChild("Button").GetComponent<UIButton>();
        MemItemName = MemWin.transform.FindChild("Name_Text").GetComponent<UILabel>();
        MemSkillBookStat = MemWin.transform.FindChild("SkillBookInfo").GetComponent<UILabel>();

        MemGrid = MemWin.transform.FindChild("Grid").GetComponent<UIGrid>();
        MemStatName = MemGrid.transform.FindChild("Option_Text0").GetComponent<UILabel>();
        MemStatValue = MemStatName.transform.FindChild("Value").GetComponent<UILabel>();
        MemOptionNameOne = MemGrid.transform.FindChild("Option_Text1").GetComponent<UILabel>();
        MemOptionValueOne = MemOptionNameOne.transform.FindChild("Value").GetComponent<UILabel>();
        MemOptionNameTwo = MemGrid.transform.FindChild("Option_Text2").GetComponent<UILabel>();
        MemOptionValueTwo = MemOptionNameTwo.transform.FindChild("Value").GetComponent<UILabel>();
        MemOkBtn = MemWin.transform.FindChild("Btn").GetComponent<UIButton>();
        MemOKBtnTxt = MemOkBtn.transform.FindChild("Text").GetComponent<UILabel>();

        UIEventListener.Get(MemOkBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = Btn;
    }

    public override void LanguageSetting()
    {
        MemOKBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(149);
        MemOKBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(149);
    }

    /// <summary>
    /// Returns without change on a null item, leaving the window as it was.
    /// </summary>
    public void Open(CItem data_)
    {
        // 데이터가 없으면 리턴
        if (data_ == null)
            return;

        // 아이템 정보 설정
        string EnhancementResult = string.Empty;

        // Name, level suffix and rarity share one label, but the suffix is built only for
        // non-Legend grades. E.g. level 3 gives "[FFCE81]Name +3" followed by the rarity text. A
        // Legend item's name shows no level, though the icon overlay still does.
        if (data_.BaseItem.Grade != (uint)Common.eItemGrade.Legend)
        {
            if (data_.Level != 0)
            {
                EnhancementResult = " +" + data_.Level.ToString();
            }

            MemItemName.text = "[FFCE81]" + data_.BaseItem.Name[(int)CStringManager.MemStringType]
                                + EnhancementResult + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity((uint)data_.BaseItem.Grade);
        }
        else
        {
            MemItemName.text = "[4FB5E9]" + data_.BaseItem.Name[(int)CStringManager.MemStringType]
                                + EnhancementResult + CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().Rarity((uint)data_.BaseItem.Grade);
        }

        if (data_.Level != 0)
        {
            MemLeveltext.text = "+" + data_.Level;
        }
        else
        {
            MemLeveltext.text = string.Empty;
        }

        MemIcon.sellectTextureNum = data_.BaseItem.IconNumber;

        switch (data_.BaseItem.Type)
        {
            case Common.eItemType.eWeapon:
            case Common.eItemType.eArmor:
            case Common.eItemType.eAccessory:

                CEquipItem EquData = data_.BaseItem as CEquipItem;

                // Unlike the bottom popup, the main stat name comes straight from OptionOne,
                // without an option table lookup.
                MemStatName.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenName((uint)data_.OptionOne);
                MemStatValue.text = CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(data_, 1).ToString();

                // 옵션 세팅
                if (data_.OptionTwoValue != 0)
                {
                    // A zero-valued option blanks its row instead of hiding it.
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
                    MemOptionValueTwo.text ="+" + data_.OptionThreeValue.ToString();
                }
                else
                {
                    MemOptionNameTwo.text = string.Empty;
                    MemOptionValueTwo.text = string.Empty;
                }

                // Equip types show the grid and hide the skill book text, and skill books do the
                // reverse below. Other types leave both as the last Open set them.
                MemGrid.gameObject.SetActive(true);
                MemSkillBookStat.gameObject.SetActive(false);

                break;

            case Common.eItemType.eSkillBook:

                // 스킬북일 경우 스킬북 정보 설정
                CSkillBookItem Sbdata = data_.BaseItem as CSkillBookItem;
                // StatValue3 is used as the passive skill data id, as in the bottom popup.
                CPasSkillData skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)Sbdata.StatValue3);
                MemSkillBookStat.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(skilldata.SkillCode);

                MemGrid.gameObject.SetActive(false);
                MemSkillBookStat.gameObject.SetActive(true);

                break;
        }
        MemWin.SetActive(true);
    }

    public void CenterClose()
    {
        MemWin.SetActive(false);
    }

    /// <summary>
    /// Both the OK and close buttons close the popup through the inventory window, then play the
    /// same UI sound.
    /// </summary>
    private void Btn(GameObject ptr_, object obj_)
    {
        switch (ptr_.name)
        {
            case "Btn":
            case "Button":
                CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CenterPopupClose();
                FModManager.GetInstance.PlaySoundUI(6022);
                break;
        }
    }

    public void CenterUpDate()
    {

    }
}
