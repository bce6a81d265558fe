/*
 * Shows the guild altar's current level and the next one, and lets a guild with enough donated
 * gold ask the server to raise it. Init looks up the widgets once and routes three click targets
 * into BtnDelegate, told apart by a string parameter. Open reads the altar level, guild level and
 * donated gold from the CGuildManager singleton and the cost from the COtherXMLParser table, then
 * decides whether the button's Cover child is active. Clicks on the cover reach the "fail" case,
 * which explains the refusal; clicks on the button reach "up", whose confirmation popup calls
 * SendUpgradeDelegate.
 */
using System;
using UnityEngine;

public class CNGUITownGuildAltarUpPopup : INGUIWin
{
    private GameObject MemCloseBtn;

    private UILabel MemTitleText;
    private UILabel MemNowLevel;
    private UILabel MemNextLevel;
    private UILabel MemNowLevelInfo;
    private UILabel MemNextLevelInfo;
    private UILabel MemCostNameText;
    private UILabel MemCost;
    private UISprite MemGoldIcon;

    private GameObject MemBtn;
    private UILabel MemBtnText;
    /// <summary>
    /// MemBtnCover is a child of MemBtn; while it is active, its clicks carry the "fail" parameter
    /// instead of "up".
    /// </summary>
    private GameObject MemBtnCover;

    private bool MemBtnClick = false;

    public CNGUITownGuildAltarUpPopup()
    {
    }

    //*** Base
    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        // Every path is relative to MemWin and found once here; Open, LanguageSetting and
        // BtnDelegate use these references, so Init has to run first, and a renamed child in the
        // prefab makes FindChild return null so the chained call throws.
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        // The parameter string is what BtnDelegate switches on, so it must match one of its case
        // labels exactly.
        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemNowLevel = MemWin.transform.FindChild("Body/Label_Terms_01/Label_Name").GetComponent<UILabel>();
        MemNowLevelInfo = MemWin.transform.FindChild("Body/Label_Terms_01/Label_After").GetComponent<UILabel>();

        MemNextLevel = MemWin.transform.FindChild("Body/Label_Terms_02/Label_Name").GetComponent<UILabel>();
        MemNextLevelInfo = MemWin.transform.FindChild("Body/Label_Terms_02/Label_After").GetComponent<UILabel>();

        MemCostNameText = MemWin.transform.FindChild("Body/Cost/Img_Gold/Label_Name").GetComponent<UILabel>();
        MemCost = MemWin.transform.FindChild("Body/Cost/Label_Cost").GetComponent<UILabel>();
        MemGoldIcon = MemWin.transform.FindChild("Body/Cost/Img_Gold").GetComponent<UISprite>();

        MemBtn = MemWin.transform.FindChild("Body/Btn_In").gameObject;
        MemBtnText = MemWin.transform.FindChild("Body/Btn_In/Label").GetComponent<UILabel>();
        MemBtnCover = MemWin.transform.FindChild("Body/Btn_In/Cover").gameObject;

        // The button and its cover share one handler; the parameter tells an allowed upgrade
        // ("up") from a blocked one ("fail").
        UIEventListener.Get(MemBtn).parameter = "up";
        UIEventListener.Get(MemBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemBtnCover).parameter = "fail";
        UIEventListener.Get(MemBtnCover).onClick = BtnDelegate;

        base.Init();
    }

    public override void Open()
    {
        // The label is "Lv." plus the altar level, e.g. "Lv.3"; the info line joins string 1948
        // with the slot count UesSkillSlotCnt gives for that level.
        MemNowLevel.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel;
        MemNowLevelInfo.text = CSingleton<CStringManager>.GetInst.GetString(1948) + " " + CSingleton<CGuildManager>.GetInst.UesSkillSlotCnt(CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel);
        MemTitleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1943);

        // An upgrade is possible only while the altar is below 15 and the guild level is above the
        // altar level. Example: altar 3 and guild 5 give Lv.4 and the cost
        // MemGuildUpgradeData[4].Upcost; with 12000 donated gold against a cost of 10000 the cover
        // is hidden and the cost shows yellow.
        if (CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel < 15 && CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel > CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel)
        {
            MemNextLevel.text = "Lv." + (CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1);
            MemNextLevelInfo.text = CSingleton<CStringManager>.GetInst.GetString(1948) + " " + CSingleton<CGuildManager>.GetInst.UesSkillSlotCnt(CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1);
            // N0 formats the cost with group separators and no decimals, e.g. 10000 as "10,000"
            // under a culture that uses commas.
            MemCost.text = String.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1].Upcost);

            // The test uses the guild's donated gold, not the player's own gold; an equal amount
            // counts as enough.
            if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1].Upcost)
            {
                MemBtnCover.SetActive(false);
                MemCost.color = Color.yellow;
            }
            else
            {
                MemBtnCover.SetActive(true);
                MemCost.color = Color.red;
            }
        }
        else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel < 15)
        {
            MemNextLevel.text = "Lv." + (CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1);
            MemNextLevelInfo.text = CSingleton<CStringManager>.GetInst.GetString(1948) + " " + CSingleton<CGuildManager>.GetInst.UesSkillSlotCnt(CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1);
            MemCost.text = String.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1].Upcost);

            if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1].Upcost)
            {
                MemBtnCover.SetActive(false);
                MemCost.color = Color.yellow;
            }
            else
            {
                MemBtnCover.SetActive(true);
                MemCost.color = Color.red;
            }

            // This runs after the gold check, so in this branch the cover always ends up active
            // and a click goes to the "fail" explanations; only the cost color still reflects the
            // gold.
            MemBtnCover.SetActive(true);
        }
        else
        {
            // Reached only when both guild and altar are at 15 or above, since a guild at 15 or
            // more over an altar below 15 passes the first test.
            MemNextLevel.text = "Max";
            MemNextLevelInfo.text = "Max";
            MemCost.text = "0";

            MemBtnCover.SetActive(true);
        }

        base.Open();
    }

    public override void Close()
    {
        MemBtnClick = false;

        base.Close();
    }

    /// <summary>
    /// Plays the click sound for every parameter, then acts on the string set in Init; a parameter
    /// matching no case produces only the sound.
    /// </summary>
    private void BtnDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        switch (data_.ToString())
        {
            case "close":
                {
                    // The window is addressed by this name string, so it has to match the name the
                    // window is known by.
                    INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltarUpPopup");
                }
                break;
            case "up":
                {
                    // Confirmation comes first: SendUpgradeDelegate is handed to the OK/Cancel
                    // popup, so the request is sent only from that popup's callback, never
                    // directly from this click.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                                                       CSingleton<CStringManager>.GetInst.GetString(1985),
                                                       CSingleton<CStringManager>.GetInst.GetString(2006),
                                                       CSingleton<CStringManager>.GetInst.GetString(836),
                                                       CSingleton<CStringManager>.GetInst.GetString(842),
                                                       string.Empty, string.Empty,
                                                       SendUpgradeDelegate, null, false, false, false);
                }
                break;
            case "fail":
                {
                    // This check returns early, so the checks below do not run at altar level 15
                    // and never read the upgrade table at level 16.
                    if (CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel == 15)
                    {
                        // 제단 레벨 최대
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                               CSingleton<CStringManager>.GetInst.GetString(1843),
                                                               CSingleton<CStringManager>.GetInst.GetString(2097),
                                                               CSingleton<CStringManager>.GetInst.GetString(1844),
                                                               CSingleton<CStringManager>.GetInst.GetString(842),
                                                               string.Empty, string.Empty,
                                                               null, null, false, false, false);
                        return;
                    }

                    // Gold is checked before guild level, so when both fall short only the gold
                    // message appears; if both checks pass, this click shows nothing.
                    if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold < CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel + 1].Upcost)
                    {
                        // 골드 부족
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                               CSingleton<CStringManager>.GetInst.GetString(1843),
                                                               CSingleton<CStringManager>.GetInst.GetString(2007),
                                                               CSingleton<CStringManager>.GetInst.GetString(836),
                                                               CSingleton<CStringManager>.GetInst.GetString(842),
                                                               string.Empty, string.Empty,
                                                               null, null, false, false, false);
                    }
                    else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel <= CSingleton<CGuildManager>.GetInst.MemGuildTemple.MemLevel)
                    {
                        // 길드 레벨 부족
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                               CSingleton<CStringManager>.GetInst.GetString(1843),
                                                               CSingleton<CStringManager>.GetInst.GetString(2096),
                                                               CSingleton<CStringManager>.GetInst.GetString(1844),
                                                               CSingleton<CStringManager>.GetInst.GetString(842),
                                                               string.Empty, string.Empty,
                                                               null, null, false, false, false);
                    }
                }
                break;
        }
    }

    // 제단 레벨업 서버에 보낸다.
    private void SendUpgradeDelegate(GameObject obj_, System.Object data_)
    {
        // Runs as the confirmation popup's callback: plays the click sound, sends the upgrade
        // request with the fixed argument 3, then closes the confirmation popup; the altar labels
        // are not refreshed here.
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(3);
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    //*** Virtual

    // 언어별 세팅
    public override void LanguageSetting()
    {
        // Only the button label and the cost caption depend on language here, and each font size
        // comes from the same string id as its text.
        MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1950);
        MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1950);

        MemCostNameText.text = CSingleton<CStringManager>.GetInst.GetString(1949);
        MemCostNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1949);

        base.LanguageSetting();
    }

    public override void Update()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }
}
