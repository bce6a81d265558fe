/*
 * Runs a guild altar window where the player fills up to four skill slots from a three-by-four
 * grid of guild skills, plus a detail popup for one skill. Opening the altar copies the four
 * stored skills into a working array. It then redraws the grid, the slots and the buff text from
 * that array and the temple level. Clicking a grid icon or a filled slot opens the popup with that
 * skill's index. The popup's select and deselect buttons call back into the altar's SelectSkill or
 * DeSelectSkill, which edit the working array and redraw everything. The altar pushes its
 * unlocked-slot count into the popup, and the popup reads the altar's selection to decide which
 * buttons to cover.
 */
using UnityEngine;
using System;
using Common;

/// <summary>
/// Slot i lines up across MemSelectSkill, MemLockIcon, MemUnlockSkillLevel, MemSlotUnlockLevel and
/// the skill index arrays, and a skill index of 0 marks an empty slot.
/// </summary>
public class CNGUITownGuildAltar : INGUIWin
{ 
    UILabel[] MemUnlockSkillLevel = new UILabel[4];

    GameObject MemCloseBtn;
    GameObject MemHelpBtn;

    UILabel MemTitleText;

    UILabel MemTextName;
    UILabel MemText;

    UILabel MemBuffName;
    UILabel MemBuffText;
    
    GameObject MemUpgradeBtn;
    UILabel MemUpgradeBtnText;

    GameObject MemSettingBtn;
    UILabel MemSettingBtnText;

    UILabel MemSkillListName;
    UILabel MemSetSkillName;

    GameObject[] MemLockIcon = new GameObject[4];

    UITexture[] MemSelectSkill = new UITexture[4];
    /// <summary>
    /// Rows are indexed by a skill's Pos[0] and columns by Pos[1] from the guild skill data. The
    /// three jagged arrays here share that layout and get their inner arrays in Init.
    /// </summary>
    UITexture[][] MemSkillIcon = new UITexture[3][];
    GameObject[][] MemSelectImg = new GameObject[3][];
    GameObject[][] MemSkillIconCover = new GameObject[3][];
    /// <summary>
    /// Temple level each slot needs. At level 7, slots 0 and 1 are open, and the other two show
    /// their lock with Lv.10 and Lv.15.
    /// </summary>
    int[] MemSlotUnlockLevel = new int[] { 1, 5, 10, 15 };
    /// <summary>
    /// Working selection, edited by SelectSkill and DeSelectSkill and sent to the server by
    /// SendSkillSelect.
    /// </summary>
    int[] MemSlotSkillIndex = new int[4];
    /// <summary>
    /// Baseline that the setting button compares against; it is loaded in Open and refreshed in
    /// EndChangeSkill.
    /// </summary>
    int[] MemBeforeSkilIndex = new int[4];
    int[] MemAfterSkillIndex = new int[4];

    UITexture MemBuildImg;
    bool MemBtnClick = false;
    /// <summary>
    /// Number of unlocked slots, recomputed by SetSelectSlot and handed to the detail popup as its
    /// selection limit.
    /// </summary>
    int MemMaxSelectSkill = 0;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
        UIEventListener.Get(MemHelpBtn).parameter = "help";
        UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;
        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemTextName = MemWin.transform.FindChild("Body/Info_1/Label").GetComponent<UILabel>();
        MemText = MemWin.transform.FindChild("Body/Info_1/Label_Info").GetComponent<UILabel>();

        MemBuffName = MemWin.transform.FindChild("Body/Info_2/Label").GetComponent<UILabel>();
        MemBuffText = MemWin.transform.FindChild("Body/Info_2/Label_NextPeople").GetComponent<UILabel>();
        MemSetSkillName = MemWin.transform.FindChild("Body/SkillList/Label_Name").GetComponent<UILabel>();
        MemSkillListName = MemWin.transform.FindChild("Body/Label_SkillList").GetComponent<UILabel>();

        // Slot objects are named 01_SkillSlot to 04_SkillSlot, so i+1 follows a literal zero in
        // the path.
        for(int i = 0; i < MemSelectSkill.Length; ++i)
        {
            MemSelectSkill[i] = MemWin.transform.FindChild("Body/SkillList/Grid_Slot/0" + (i+1) + "_SkillSlot").GetComponent<UITexture>();
            MemLockIcon[i] = MemWin.transform.FindChild("Body/SkillList/Grid_Slot/0" + (i+1) + "_SkillSlot/Img_Slot/Lock").gameObject;
            MemUnlockSkillLevel[i] = MemWin.transform.FindChild("Body/SkillList/Grid_Slot/0" + (i+1) + "_SkillSlot/Img_Slot/Lock/Label").GetComponent<UILabel>();
            UIEventListener.Get(MemSelectSkill[i].gameObject).onClick = SelectSkillDelegate;
        }

        for(int i = 0; i < MemSkillIcon.Length; ++i)
        {
            MemSkillIcon[i] = new UITexture[4];
            MemSelectImg[i] = new GameObject[4];
            MemSkillIconCover[i] = new GameObject[4];

            for (int j = 0; j < MemSkillIcon[i].Length; ++j)
            {
                // The path joins i and j+1 as text, so row 2, column 2 finds 23_SkillSlot. The
                // click parameters for these icons are set later by SkillSetting.
                MemSkillIcon[i][j] = MemWin.transform.FindChild("Body/SkillList/Grid_Skill/" + i + (j + 1) + "_SkillSlot").GetComponent<UITexture>();
                MemSelectImg[i][j] = MemWin.transform.FindChild("Body/SkillList/Grid_Skill/" + i + (j + 1) + "_SkillSlot/Check").gameObject;
                MemSkillIconCover[i][j] = MemWin.transform.FindChild("Body/SkillList/Grid_Skill/" + i + (j + 1) + "_SkillSlot/Cover").gameObject;
                UIEventListener.Get(MemSkillIcon[i][j].gameObject).onClick = SkillDelegate;
            }
        }

        MemUpgradeBtn = MemWin.transform.FindChild("Body/Btn_Upgrade").gameObject;
        MemUpgradeBtnText = MemWin.transform.FindChild("Body/Btn_Upgrade/Label").GetComponent<UILabel>();
        UIEventListener.Get(MemUpgradeBtn).parameter = "up";
        UIEventListener.Get(MemUpgradeBtn).onClick = BtnDelegate;

        MemSettingBtn = MemWin.transform.FindChild("Body/Btn_Donation").gameObject;
        MemSettingBtnText = MemWin.transform.FindChild("Body/Btn_Donation/Label").GetComponent<UILabel>();
        UIEventListener.Get(MemSettingBtn).parameter = "setting";
        UIEventListener.Get(MemSettingBtn).onClick = BtnDelegate;

        MemBuildImg = MemWin.transform.FindChild("Body/Texture_Building").GetComponent<UITexture>();

        // SetSelectSlot, reached from Open, looks the skill info popup up by class name in the
        // window manager's popup list. The popup therefore has to be created here, before the
        // altar first opens.
        INGUIWinFactory.Create<CNGUITownGuildAltarSkillInfoPopup>("GuildTown_AltarUI_Popup_01", 1, UIAnchor.Side.Center, eWinType.Popup);

        INGUIWinFactory.Create<CNGUITownGuildAltarUpPopup>("GuildTown_AltarUI_Popup_02", 1, UIAnchor.Side.Center, eWinType.Popup);
        base.Init();
    }

    public override void Open()
    {
        // All three arrays start from the same four stored skills, so the setting button sees no
        // change until the player edits a slot.
        MemSlotSkillIndex[0] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_1;
        MemSlotSkillIndex[1] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2;
        MemSlotSkillIndex[2] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_3;
        MemSlotSkillIndex[3] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_4;

        MemBeforeSkilIndex[0] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_1;
        MemBeforeSkilIndex[1] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2;
        MemBeforeSkilIndex[2] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_3;
        MemBeforeSkilIndex[3] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_4;

        MemAfterSkillIndex[0] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_1;
        MemAfterSkillIndex[1] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2;
        MemAfterSkillIndex[2] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_3;
        MemAfterSkillIndex[3] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_4;

        // Both SkillSetting and SetSelectSlot read the array just filled, and SetSelectSlot also
        // refreshes the popup's slot limit.
        SkillSetting();
        SetSelectSlot();
        SetBuffInfoText();

        // The building picture is chosen by temple level minus one, so level 1 uses the first
        // image name of entry 3 in the building data.
        MemBuildImg.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[3].ImgName[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel - 1]);

        // When the content is not open, only the master sees the upgrade button. When it is open,
        // every position except an ordinary member (eNone) sees it.
        if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.GuildUpgrade))
        {
            if (CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
            {
                MemUpgradeBtn.SetActive(true);
            }
            else
            {
                MemUpgradeBtn.SetActive(false);
            }
        }
        else
        {
            if (CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eNone)
            {
                MemUpgradeBtn.SetActive(false);
            }
            else
            {
                MemUpgradeBtn.SetActive(true);
            }
        }

        base.Open();
    }

    public override void Close()
    {
        MemBtnClick = false;
        base.Close();
    }

    /// <summary>
    /// Dispatches the main window's four buttons by the string parameter each one got in Init.
    /// </summary>
    void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        switch (data_.ToString())
        {
            case "close":
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltar");
                break;
            case "up":
                INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildAltarUpPopup");
                break;
            case "setting":
            {
                bool _IsChange = false;

                // Any slot that differs from the baseline counts as a change. Identical arrays
                // return without showing a popup or calling the server.
                for(int i = 0; i < MemBeforeSkilIndex.Length; ++i)
                {
                    if(MemBeforeSkilIndex[i] != MemSlotSkillIndex[i])
                    {
                        _IsChange = true;
                        break;
                    }
                }

                if(_IsChange)
                {
                    // SendSkillSelect is the confirm callback. No cancel callback is passed, so
                    // cancelling changes none of this window's arrays and the edits stay on
                    // screen.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2012), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SendSkillSelect, null);
                }
                else
                {
                    return;
                }
                break;
            }
            case "help":
                INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.e31);
                break;
        }
    }

    /// <summary>
    /// Sends the working array as it stands at confirm time, then closes the confirm popup. The
    /// baseline is not updated here.
    /// </summary>
    void SendSkillSelect(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGuildSkillChange(MemSlotSkillIndex);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Copies the working selection into the guild manager's stored skills and makes it the new
    /// baseline. After this, a setting click with no further edits sends nothing.
    /// </summary>
    public void EndChangeSkill()
    {
        CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_1 = MemSlotSkillIndex[0];
        CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2 = MemSlotSkillIndex[1];
        CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_3 = MemSlotSkillIndex[2];
        CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_4 = MemSlotSkillIndex[3];

        MemBeforeSkilIndex[0] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_1;
        MemBeforeSkilIndex[1] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2;
        MemBeforeSkilIndex[2] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_3;
        MemBeforeSkilIndex[3] = CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_4;
    }

    /// <summary>
    /// Slot clicks carry the skill index set by SetSelectSlot. Empty or unknown slots carry 0 and
    /// open nothing.
    /// </summary>
    void SelectSkillDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if((int)data_ != 0)
        {
            INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildAltarSkillInfoPopup", (int)data_);
        }
    }

    /// <summary>
    /// Grid clicks carry the skill Index set by SkillSetting, and that index is forwarded to the
    /// detail popup.
    /// </summary>
    void SkillDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if ((int)data_ != 0)
        {
            INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildAltarSkillInfoPopup", (int)data_);
        }
    }

    public override void LanguageSetting()
    {
        // The description text is picked from entry 3 of the building data by the current language
        // type.
        MemText.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[3].Text[(int)CStringManager.MemStringType];

        // The title puts the temple level before the localized name; level 4 gives Lv.4 followed
        // by a space and the name.
        MemTitleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1943);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1943);

        MemSkillListName.text = CSingleton<CStringManager>.GetInst.GetString(1944);
        MemSkillListName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1944);

        MemTextName.text = CSingleton<CStringManager>.GetInst.GetString(1937);
        MemTextName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1937);

        MemBuffName.text = CSingleton<CStringManager>.GetInst.GetString(1945);
        MemBuffName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1945);

        MemSettingBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1947);
        MemSettingBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1947);

        MemUpgradeBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1946);
        MemUpgradeBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1946);

        MemSetSkillName.text = CSingleton<CStringManager>.GetInst.GetString(2026);
        MemSetSkillName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2026);
        base.LanguageSetting();
    }

    public override void Update()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Walks every guild skill in the data and updates the grid cell at its Pos. The icon comes
    /// from the matching passive skill. The cover stays on while the skill's UnlockLevel is above
    /// the temple level, so UnlockLevel 5 at temple level 3 keeps it on. The check mark shows when
    /// the skill's Index sits in a slot.
    /// </summary>
    void SkillSetting()
    {
        for(int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData.Count; ++i)
        {
            MemSkillIcon[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Code).SkillIcon;

            if (CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].UnlockLevel <= CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel)
            {
                MemSkillIconCover[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].SetActive(false);
            }
            else
            {
                MemSkillIconCover[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].SetActive(true);
            }

            if (CheckSelectSkill(CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Index))
            {
                MemSelectImg[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].SetActive(true);
            }
            else
            {
                MemSelectImg[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].SetActive(false);
            }

            // The click parameter becomes the skill Index that SkillDelegate passes to the popup.
            UIEventListener.Get(MemSkillIcon[CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[0]][CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Pos[1]].gameObject).parameter = CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData[i].Index;
        }
    }

    /// <summary>
    /// Each slot's icon comes from the guild skill entry for its index. A 0 or unknown index clears
    /// the icon and sets parameter 0, so a click on that slot is ignored.
    /// </summary>
    void SetSelectSlot()
    {
        for(int i = 0; i < MemSlotSkillIndex.Length; ++i)
        {
            if(MemSlotSkillIndex[i] != 0)
            {
                COther_GuildSkillLevel _SkillLevel = CSingleton<COtherXMLParser>.GetInst.GetGuildSkillData(MemSlotSkillIndex[i]);
                if (_SkillLevel != null)
                {
                    MemSelectSkill[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)_SkillLevel.Code).SkillIcon;
                    UIEventListener.Get(MemSelectSkill[i].gameObject).parameter = _SkillLevel.Index;
                }
                else
                {
                    MemSelectSkill[i].sellectTextureNum = 0;
                    UIEventListener.Get(MemSelectSkill[i].gameObject).parameter = 0;
                }
            }
            else
            {
                MemSelectSkill[i].sellectTextureNum = 0;
                UIEventListener.Get(MemSelectSkill[i].gameObject).parameter = 0;
            }
        }

        // Counts the slots whose unlock level the temple meets. MemSlotUnlockLevel rises, so the
        // open slots are always the first ones; level 12 opens three.
        MemMaxSelectSkill = 0;
        for(int i = 0; i < MemLockIcon.Length; ++i)
        {
            MemLockIcon[i].SetActive(true);

            if (CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel >= MemSlotUnlockLevel[i])
            {
                MemLockIcon[i].SetActive(false);
                ++MemMaxSelectSkill;
            }
            else
            {
                MemLockIcon[i].SetActive(true);
                MemUnlockSkillLevel[i].text = "Lv." + MemSlotUnlockLevel[i];
            }
        }

        ((INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltarSkillInfoPopup"]) as CNGUITownGuildAltarSkillInfoPopup).SetMaxSelect(MemMaxSelectSkill);
    }

    /// <summary>
    /// Builds the buff text from the passive skill info of each filled slot. A newline follows
    /// every entry except one in the last slot. So filled slots 0 and 2 give two entries, and the
    /// text ends in a newline.
    /// </summary>
    public void SetBuffInfoText()
    {
        string _Plus = string.Empty;

        for(int i = 0; i < MemSlotSkillIndex.Length; ++i)
        {
            // A slot adds text only when both its guild skill entry and the matching passive skill
            // are found.
            if(MemSlotSkillIndex[i] != 0 && CSingleton<COtherXMLParser>.GetInst.GetGuildSkillData(MemSlotSkillIndex[i]) != null)
            {
                CPasSkillData _PasSkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)CSingleton<COtherXMLParser>.GetInst.GetGuildSkillData(MemSlotSkillIndex[i]).Code);
                if(_PasSkillData != null)
                {
                    _Plus += CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(_PasSkillData.SkillCode);
                    if(i < MemSlotSkillIndex.Length - 1)
                    {
                        _Plus += "\n";
                    }
                }
            }
        }
        MemBuffText.text = _Plus;
    }

    /// <summary>
    /// Redraws the grid, slots and buff text from MemSlotSkillIndex; it runs after every slot edit.
    /// </summary>
    public void UpdateInfo()
    {
        SkillSetting();
        SetSelectSlot();
        SetBuffInfoText();
    }

    /// <summary>
    /// Puts index_ into the first slot that is unlocked and empty, judged by the lock icon that
    /// SetSelectSlot hid. With no such slot nothing changes, though the view still redraws.
    /// Duplicates are not checked here; instead, the popup covers its select button for a skill
    /// that is already chosen.
    /// </summary>
    public void SelectSkill(int index_)
    {
        for(int i = 0; i < MemSlotSkillIndex.Length; ++i)
        {
            if(MemLockIcon[i].activeInHierarchy == false)
            {
                if(MemSlotSkillIndex[i] == 0)
                {
                    MemSlotSkillIndex[i] = index_;
                    MemAfterSkillIndex[i] = index_;
                    break;
                }
            }
        }
        UpdateInfo();
    }

    /// <summary>
    /// Clears only the first slot holding index_, and later slots stay where they are. For example,
    /// [4,7,9,0] minus 7 gives [4,0,9,0], and the next SelectSkill fills slot 1 again.
    /// </summary>
    public void DeSelectSkill(int index_)
    {
        for(int i = 0; i < MemSlotSkillIndex.Length; ++i)
        {
            if(MemSlotSkillIndex[i] == index_)
            {
                MemSlotSkillIndex[i] = 0;
                MemAfterSkillIndex[i] = 0;
                break;
            }
        }
        UpdateInfo();
    }

    /// <summary>
    /// True when any of the four slots holds index_. SkillSetting uses it for check marks and the
    /// popup uses it to pick its buttons.
    /// </summary>
    public bool CheckSelectSkill(int index_)
    {
        for (int i = 0; i < MemSelectSkill.Length; ++i)
        {
            if (MemSlotSkillIndex[i] == index_)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Counts filled slots. The popup compares this with its MemMaxSelect to decide whether another
    /// skill fits.
    /// </summary>
    public int GetGuildSkillCnt()
    {
        int _Cnt = 0;

        for(int i = 0; i < MemSlotSkillIndex.Length; ++i)
        {
            if(MemSlotSkillIndex[i] != 0)
            {
                ++_Cnt;
            }
        }
        return _Cnt;
    }
}

/// <summary>
/// Detail popup for one guild skill, opened with the skill's index and used to add that skill to or
/// remove it from the altar's slots.
/// </summary>
public class CNGUITownGuildAltarSkillInfoPopup : INGUIWin
{
    GameObject MemCloseBtn;
    GameObject MemSelectBtn;
    GameObject MemDeSelectBtn;

    UILabel MemTitleText;
    UILabel MemSkillInfoText;
    UILabel MemSeletBtnText;
    UILabel MemDeSelectBtnText;

    UITexture MemSkillIcon;

    /// <summary>
    /// Index 0 is the cover over the select button and index 1 the cover over the deselect button.
    /// </summary>
    GameObject[] MemBtnCover = new GameObject[2];

    int MemIndex;
    /// <summary>
    /// Unlocked-slot count pushed in by the altar's SetSelectSlot. It keeps its last value between
    /// openings.
    /// </summary>
    int MemMaxSelect;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemSkillInfoText = MemWin.transform.FindChild("Body/Skill_Info/Label_Info").GetComponent<UILabel>();
        MemSkillIcon = MemWin.transform.FindChild("Body/Icon_Skill").GetComponent<UITexture>();
        MemSelectBtn = MemWin.transform.FindChild("Body/Btn_OK").gameObject;
        MemDeSelectBtn = MemWin.transform.FindChild("Body/Btn_Cancel").gameObject;
        MemBtnCover[0] = MemWin.transform.FindChild("Body/Btn_OK/Cover").gameObject;
        MemBtnCover[1] = MemWin.transform.FindChild("Body/Btn_Cancel/Cover").gameObject;

        MemSeletBtnText = MemWin.transform.FindChild("Body/Btn_OK/Label").GetComponent<UILabel>();
        MemDeSelectBtnText = MemWin.transform.FindChild("Body/Btn_Cancel/Label").GetComponent<UILabel>();

        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemSelectBtn).parameter = "select";
        UIEventListener.Get(MemSelectBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemDeSelectBtn).parameter = "deselect";
        UIEventListener.Get(MemDeSelectBtn).onClick = BtnDelegate;
        base.Init();
    }

    public override void Open(object value_)
    {
        MemIndex = (int)value_;
        // The index passed in must be one the guild skill data knows, since its Code and
        // UnlockLevel are read below.
        COther_GuildSkillLevel _GuildSkill = CSingleton<COtherXMLParser>.GetInst.GetGuildSkillData(MemIndex);
        CPasSkillData _PasSkill = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)_GuildSkill.Code);

        // Title, icon and info are set only when a passive skill matches; otherwise they keep what
        // the previous opening showed.
        if(_PasSkill != null)
        {
            MemTitleText.text = _PasSkill.SkillName[(int)CStringManager.MemStringType];
            MemSkillIcon.sellectTextureNum = _PasSkill.SkillIcon;
            MemSkillInfoText.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(_PasSkill.SkillCode);
        }

        // The button covers follow the first case that matches. An already selected skill leaves
        // only deselect open. A skill locked by temple level, or a full set of unlocked slots,
        // covers both. Otherwise only select is open. With MemMaxSelect 2 and two slots filled, a
        // new skill gets both covered.
        if ((INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"] as CNGUITownGuildAltar).CheckSelectSkill(MemIndex) == true)
        {
            MemBtnCover[0].SetActive(true);
            MemBtnCover[1].SetActive(false);
        }
        else if (_GuildSkill.UnlockLevel > CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel)
        {
            MemBtnCover[0].SetActive(true);
            MemBtnCover[1].SetActive(true);
        }
        else if (MemMaxSelect <= (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"] as CNGUITownGuildAltar).GetGuildSkillCnt())
        {
            MemBtnCover[0].SetActive(true);
            MemBtnCover[1].SetActive(true);
        }
        else
        {
            MemBtnCover[0].SetActive(false);
            MemBtnCover[1].SetActive(true);
        }

        base.Open(value_);
    }

    public override void Close()
    {
        // Clears the stored skill index; Open sets it again from its argument.
        MemIndex = 0;
        base.Close();
    }

    void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        switch (data_.ToString())
        {
            case "close":
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltarSkillInfoPopup");
                break;
            case "select":
            {
                // The altar is called only when it is in the popup list and open. Either way, the
                // popup then closes itself.
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildAltar") == true && INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"].MemOpen == true)
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"] as CNGUITownGuildAltar).SelectSkill(MemIndex);
                }
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltarSkillInfoPopup");
                break;
            }
            case "deselect":
            {
                // Same guard as select, so a deselect while the altar is closed just closes the
                // popup.
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildAltar") == true && INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"].MemOpen == true)
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildAltar"] as CNGUITownGuildAltar).DeSelectSkill(MemIndex);
                }
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltarSkillInfoPopup");
                break;
            }
        }
    }

    public override void LanguageSetting()
    {
        MemSeletBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2027);
        MemSeletBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2027);

        MemDeSelectBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2028);
        MemDeSelectBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2028);
        base.LanguageSetting();
    }

    public override void Update()
    {
    }

    /// <summary>
    /// Called by the altar's SetSelectSlot each time it redraws, so the limit follows the current
    /// temple level.
    /// </summary>
    public void SetMaxSelect(int cnt_)
    {
        MemMaxSelect = cnt_;
    }
}
