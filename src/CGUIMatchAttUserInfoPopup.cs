/*
 * Shows the opposing user of one match record in a popup. Open(object) takes an index into
 * CMatchData's record list, and SelectSoldierData writes that record's level and user name into
 * the name label before the window opens. Init finds the title, close button, five soldier slots
 * and four siege slots with their labels. LanguageSetting sets the title from the string table,
 * and the close button plays a sound and closes the window by name.
 */
using UnityEngine;

public class CGUIMatchAttUserInfoPopup : INGUIWin
{
    private UILabel MemTitle;
    private GameObject MemXBtn;
    private UILabel MemUserName;

    private UITexture[] MemSoldierIcon = new UITexture[5];
    private UILabel[] MemSoldierEnchant = new UILabel[5];
    private UILabel[] MemSoldierLevel = new UILabel[5];

    private UITexture[] MemUnitIcon = new UITexture[4];
    private UILabel[] MemUnitEnchant = new UILabel[4];

    /// <summary>
    /// Index into CMatchData.MemRecordData chosen by the caller; it must lie inside the record list
    /// or the lookup in SelectSoldierData throws.
    /// </summary>
    private int MemTouchIndex = 0;

    public CGUIMatchAttUserInfoPopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;

        MemUserName = MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();

        UIEventListener.Get(MemXBtn).onClick = ClouseBtn;

        // Child names are built from the loop index, so Char_Icon0 to Char_Icon4 must exist, each
        // holding its own Enchant_Text and Level_Text.
        for (int i = 0; i < MemSoldierIcon.Length; ++i)
        {
            MemSoldierIcon[i] = MemWin.transform.FindChild("Body/Char/Char_Icon" + i).GetComponent<UITexture>();
            MemSoldierEnchant[i] = MemSoldierIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            MemSoldierLevel[i] = MemSoldierIcon[i].transform.FindChild("Level_Text").GetComponent<UILabel>();
        }

        for (int i = 0; i < MemUnitIcon.Length; ++i)
        {
            MemUnitIcon[i] = MemWin.transform.FindChild("Body/Siege/Siege_Icon" + i).GetComponent<UITexture>();
            MemUnitEnchant[i] = MemUnitIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        }

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(329);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(329);
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Open(object value_)
    {
        // The argument must be a boxed int; it is stored before SelectSoldierData reads it.
        MemTouchIndex = (int)value_;
        SelectSoldierData();
        Open();
    }

    void SelectSoldierData()
    {
        SMatchRecord MemRecordData = CSingleton<CMatchData>.GetInst.MemRecordData[MemTouchIndex];

        // Level 12 and user name "abc" give "Lv.12 abc".
        MemUserName.text = "Lv." + MemRecordData.AnotherUser_Level + " " + MemRecordData.username;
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

    void ClouseBtn(GameObject ptr_, System.Object obj_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchAttUserInfoPopup");
    }
}
