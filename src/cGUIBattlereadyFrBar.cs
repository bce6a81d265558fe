/*
 * Fills one row of the battle-ready friend list from a CBattleFriendData and lets the player pick
 * or drop that friend. SetData stores the data and the owning popup. Init looks up the row's
 * widgets by fixed child paths, and SetObj fills them from the leader's mercenary record and the
 * friend's profile. The row's button goes to SelectDelegate or DeSelectDelegate according to
 * MemUse, and both report back through the popup's SelectFr. SetData must run before any click,
 * since both handlers read MemData and Mempopup.
 */
using UnityEngine;

public class CGUIBattlereadyFrBar : cUIScrollListBase
{
    /// <summary>
    /// The row's own GameObject, taken on the first SetData and kept on later calls.
    /// </summary>
    private GameObject MemObj;
    private CBattleFriendData MemData;
    private UITexture MemIcon;
    private UILabel MemIconLevel;
    private UILabel MemIconEnchant;
    private UILabel MemUserNameText;
    private UILabel MemSoldierNameText;
    private UILabel MemSoldierTypeText;
    private UIImagesIcon MemBtn;
    private UILabel MemBtnText;
    private CGUIBattleReadyFrPopup Mempopup;

    /// <summary>
    /// Can be called again to rebind a reused row: the data and popup are replaced, and every
    /// widget is looked up and refilled.
    /// </summary>
    public void SetData(CBattleFriendData data_, CGUIBattleReadyFrPopup popup_)
    {
        if (null == MemObj)
        {
            MemObj = gameObject;
        }
        this.MemData = data_;
        this.Mempopup = popup_;
        this.Init();
    }

    private void Init()
    {
        // Each path must exist under the row, since FindChild returns null for a missing child and
        // the GetComponent call on it then throws.
        this.MemIcon = this.MemObj.transform.FindChild("Soldier_Icon").GetComponent<UITexture>();
        this.MemIconLevel = this.MemObj.transform.FindChild("Soldier_Icon/Level_Text").GetComponent<UILabel>();
        this.MemIconEnchant = this.MemObj.transform.FindChild("Soldier_Icon/Enchant_Text").GetComponent<UILabel>();
        this.MemUserNameText = this.MemObj.transform.FindChild("UserName_Text").GetComponent<UILabel>();
        this.MemSoldierNameText = this.MemObj.transform.FindChild("SoldierName_Text").GetComponent<UILabel>();
        this.MemSoldierTypeText = this.MemObj.transform.FindChild("SoldierJob_Text").GetComponent<UILabel>();
        this.MemBtn = this.MemObj.transform.FindChild("Soldier_Icon/Btn").GetComponent<UIImagesIcon>();
        this.MemBtnText = this.MemObj.transform.FindChild("Soldier_Icon/Btn/Label").GetComponent<UILabel>();
        this.SetObj();
    }

    private void SetObj()
    {
        // LeaderCode selects the mercenary record that supplies the icon texture index, the
        // localized name and the type.
        MercenaryBase mercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(this.MemData.Memdata.LeaderCode);
        this.MemIcon.sellectTextureNum = mercenaryData.MemTexture;
        // For user level 23 this reads "Lv.23 " followed by the nickname.
        this.MemUserNameText.text = "Lv." + this.MemData.Memdata.UserLevel + " " + this.MemData.Memdata.NicName;
        this.MemIconLevel.text = this.MemData.Memdata.LeaderLevel.ToString();
        // An enchant of 3 shows "+3"; 0 or below leaves the label blank.
        if (this.MemData.Memdata.LeaderEnchant > 0)
        {
            this.MemIconEnchant.text = "+" + this.MemData.Memdata.LeaderEnchant;
        }
        else
        {
            this.MemIconEnchant.text = string.Empty;
        }
        // MemName holds one entry per language, indexed by CStringManager.MemStringType.
        this.MemSoldierNameText.text = mercenaryData.MemName[(int)CStringManager.MemStringType];
        SetTypeText(mercenaryData.MemType);
        // MemUse marks a friend who is already chosen, giving icon 1 and a deselect handler;
        // otherwise the button gets icon 0 and a select handler. Assigning onClick replaces the
        // earlier handler, so a refilled row never carries both.
        if (this.MemData.MemUse)
        {
            this.MemBtn.sellectIconNum = 1;
            UIEventListener.Get(this.MemBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.DeSelectDelegate);
            this.MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(0x118);
            this.MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x118);
        }
        else
        {
            this.MemBtn.sellectIconNum = 0;
            UIEventListener.Get(this.MemBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.SelectDelegate);
            this.MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(0x117);
            this.MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x117);
        }
        this.MemBtnText.color = Common.Define.TabBasicColor;
    }

    /// <summary>
    /// Changes the icon to the chosen look at once and passes the row's data with true to the
    /// popup. onClick stays on SelectDelegate until the row is refilled through SetData. In the
    /// SoldierFormation_Two tutorial state it also advances the tutorial with step 11.
    /// </summary>
    private void SelectDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        this.MemBtn.sellectIconNum = 1;
        this.Mempopup.SelectFr(this.MemData, true);
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SoldierFormation_Two)
        {
            CSingleton<CGUITutorialMgr>.GetInst.SoldierPositionProcess(11);
        }
    }

    /// <summary>
    /// Counterpart of SelectDelegate that passes false; it plays no sound and leaves the tutorial
    /// alone.
    /// </summary>
    private void DeSelectDelegate(GameObject obj_, object data_)
    {
        this.MemBtn.sellectIconNum = 0;
        this.Mempopup.SelectFr(this.MemData, false);
    }

    /// <summary>
    /// A type with no case here keeps the label's previous text and size.
    /// </summary>
    private void SetTypeText(eMercenaryType type)
    {
        switch (type)
        {
            case eMercenaryType.Dealer:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x119);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x119);
                break;

            case eMercenaryType.Tanker:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x11a);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x11a);
                break;

            case eMercenaryType.Balance:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x11b);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x11b);
                break;

            case eMercenaryType.Supporter:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x11c);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x11c);
                break;

            case eMercenaryType.Garrison:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x11d);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x11d);
                break;
            case eMercenaryType.Siege:
                this.MemSoldierTypeText.text = CSingleton<CStringManager>.GetInst.GetString(0x11e);
                this.MemSoldierTypeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x11e);
                break;
        }
        // Puts the type label 10 units right of the name label's end, on the same y. A name at x =
        // -50 with width 120 puts the type at x = 80. SetObj sets the name text before calling
        // this.
        float num = this.MemSoldierNameText.transform.localPosition.x + this.MemSoldierNameText.width + 10f;
        this.MemSoldierTypeText.transform.localPosition = new Vector3(num,
                this.MemSoldierNameText.transform.localPosition.y, 0f);
    }
}
