/*
 * Shows another arena player's profile: name with level, win count, rank and up to five soldier
 * icons. It also has one action button whose label, blocking cover and click handler all come from
 * the caller. Open(object) takes a CArenaPopupData, fills the texts and icons through
 * SettingPopupData, sets up the button, and only then calls Open. Each filled icon carries its
 * soldier data as the listener parameter, which SoldierIconDelegate passes on to the soldier info
 * popup; Close clears those parameters.
 */
using UnityEngine;

public class CGUIArenaUserInfoPopup : INGUIWin
{
    private UILabel MemTitle;
    private GameObject MemXBtn;
    private UILabel MemName;
    private UILabel MemWinCountInfo;
    private UILabel MemWinCount;
    private UILabel MemRankInfo;
    private UILabel MemRank;
    private GameObject MemOKBtn;
    private UILabel MemOKBtnTxt;
    private GameObject MemOKBlock;

    /// <summary>
    /// Five icon slots, matching the fixed 5 used in SettingPopupData and Close. Init finds them as
    /// Char_Icon0 to Char_Icon4 and gives each the same click handler.
    /// </summary>
    private UITexture[] MemSoldier = new UITexture[5];
    private UILabel[] MemSoldierLevel = new UILabel[5];
    private UILabel[] MemSoldierEnchant = new UILabel[5];

    private CArenaPopupData PopupData;

    public CGUIArenaUserInfoPopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        this.MemTitle = this.MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        this.MemXBtn = this.MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(this.MemXBtn).onClick = new UIEventListener.VoidDelegate(this.ClouseBtn);
        this.MemName = this.MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();
        this.MemWinCountInfo = this.MemWin.transform.FindChild("Body/Info/Label0").GetComponent<UILabel>();
        this.MemWinCount = this.MemWin.transform.FindChild("Body/Info/Count_Text").GetComponent<UILabel>();
        this.MemRankInfo = this.MemWin.transform.FindChild("Body/Info/Label1").GetComponent<UILabel>();
        this.MemRank = this.MemWin.transform.FindChild("Body/Info/Rank_Text").GetComponent<UILabel>();
        for (int i = 0; i < this.MemSoldier.Length; i++)
        {
            this.MemSoldier[i] = this.MemWin.transform.FindChild("Body/Char_Icon" + i.ToString()).GetComponent<UITexture>();
            this.MemSoldierLevel[i] = this.MemSoldier[i].transform.FindChild("Level_Text").GetComponent<UILabel>();
            this.MemSoldierEnchant[i] = this.MemSoldier[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            UIEventListener.Get(this.MemSoldier[i].gameObject).onClick = new UIEventListener.VoidDelegate(SoldierIconDelegate);
        }
        this.MemOKBtn = this.MemWin.transform.FindChild("Body/Btn_BattleList").gameObject;
        this.MemOKBtnTxt = this.MemWin.transform.FindChild("Body/Btn_BattleList/Label").GetComponent<UILabel>();
        this.MemOKBlock = this.MemWin.transform.FindChild("Body/Btn_BattleList/Cover").gameObject;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Open(object value_)
    {
        PopupData = (CArenaPopupData)value_;
        SettingPopupData(this.PopupData.SelectData);
        MemOKBtnTxt.text = this.PopupData.ButtonTxt;
        this.MemOKBlock.SetActive(this.PopupData.BlockState);
        // Assigns rather than adds, so the handler from the previous opening is replaced and the
        // button runs only this caller's action.
        UIEventListener.Get(this.MemOKBtn).onClick = this.PopupData.ButtonDelegate;
        this.Open();
    }

    public void SettingPopupData(CArenaMatchData Data)
    {
        // On null data the error is logged and the method returns, so labels and icons keep
        // whatever the last opening showed. The button is still set up and the window still opens.
        if (Data == null)
        {
            Debug.LogError("데이터 없음!");
            return;
        }
        this.MemName.text = "Lv." + Data.PlayerLevel.ToString() + " " + Data.PlayerName;
        this.MemWinCountInfo.text = CSingleton<CStringManager>.GetInst.GetString(330);
        this.MemWinCountInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(330);
        this.MemWinCount.text = Data.PlayerWinCount.ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(332);
        this.MemWinCount.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(332);
        this.MemRankInfo.text = CSingleton<CStringManager>.GetInst.GetString(331);
        this.MemRankInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(331);
        this.MemRank.text = Data.PlayerRank.ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(333);
        this.MemRank.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(333);
        // num counts filled slots so that soldiers are packed to the left, and a SoldierPK of 0
        // marks an empty entry that is skipped. For example, entries with keys 7, 0, 9 put the
        // first soldier in slot 0 and the third in slot 1, leaving slots 2 to 4 for the clearing
        // loop.
        int num = 0;
        for (int i = 0; i < Data.DuelUserSoldier.Length; i++)
        {
            if (Data.DuelUserSoldier[i].SoldierPK != 0L)
            {
                this.MemSoldier[num].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(Data.DuelUserSoldier[i].SoldierCode).MemTexture;
                this.MemSoldierLevel[num].text = CSingleton<CStringManager>.GetInst.GetString(1632) + Data.DuelUserSoldier[i].Level.ToString();
                // An enchant of 0 shows nothing; any other value is shown with a plus sign, as in
                // +3.
                if (Data.DuelUserSoldier[i].Enchant != 0)
                {
                    this.MemSoldierEnchant[num].text = "+" + Data.DuelUserSoldier[i].Enchant.ToString();
                }
                else
                {
                    this.MemSoldierEnchant[num].text = string.Empty;
                }
                UIEventListener.Get(this.MemSoldier[num].gameObject).parameter = Data.DuelUserSoldier[i];
                num++;
            }
        }
        // Clears the remaining slots: it resets the texture index to 1, blanks both labels and
        // removes the parameter so clicks on those slots do nothing.
        for (int j = num; j < 5; j++)
        {
            this.MemSoldier[j].sellectTextureNum = 1;
            this.MemSoldierLevel[j].text = string.Empty;
            this.MemSoldierEnchant[j].text = string.Empty;
            UIEventListener.Get(this.MemSoldier[j].gameObject).parameter = null;
        }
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
        // Drops the references to soldier data, so a closed window holds none and a later click
        // cannot use stale entries.
        for (int i = 0; i < 5; i++)
        {
            UIEventListener.Get(this.MemSoldier[i].gameObject).parameter = null;
        }
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    private void ClouseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaUserInfoPopup");
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(329);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(329);
    }

    private void SoldierIconDelegate(GameObject obj_, object data_)
    {
        // Casting a null parameter gives null, which is how empty slots are ignored; a parameter
        // of any other type would throw here.
        CServerMatchSoldierData serverMatchSoldierData = (CServerMatchSoldierData)data_;
        if (serverMatchSoldierData != null)
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIDuelSoldierInfoPopup", data_, 0);
        }
    }
}
