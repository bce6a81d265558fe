/*
 * Popup for upgrading the guild building whose level is held in MemGuildGallonFactory. Init looks
 * up the widgets and routes the close, upgrade and cover buttons into BtnDelegate by their string
 * parameters. Open reads the factory level from the guild manager and the per-level rows from the
 * XML parser. It shows the current and next exp and bonus, the cost, and whether the upgrade
 * button is covered. The uncovered button opens a confirmation whose callback sends the request;
 * the cover instead explains which condition blocks the upgrade.
 */
using UnityEngine;

public class CNGUITownGuildMakeGallonUpPopup : INGUIWin
{
    private GameObject MemCloseBtn;

    private UILabel MemTitleText;

    private UILabel MemExpText;
    private UILabel MemNowExp;
    private UILabel MemNextExp;

    private UILabel MemBonusText;
    private UILabel MemNowBonusText;
    private UILabel MemNextBonusText;

    private UILabel MemCostNameText;
    private UILabel MemCost;
    private UISprite MemGoldIcon;

    private GameObject MemBtn;
    private UILabel MemBtnText;
    /// <summary>
    /// While active, this cover over the upgrade button carries the "fail" handler, whose popups
    /// give the blocking reason.
    /// </summary>
    private GameObject MemBtnCover;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();

        MemExpText = MemWin.transform.FindChild("Body/Label_Terms_01/Label_Name").GetComponent<UILabel>();
        MemNowExp = MemWin.transform.FindChild("Body/Label_Terms_01/Label_Before").GetComponent<UILabel>();
        MemNextExp = MemWin.transform.FindChild("Body/Label_Terms_01/Label_After").GetComponent<UILabel>();

        MemBonusText = MemWin.transform.FindChild("Body/Label_Terms_02/Label_Name").GetComponent<UILabel>();
        MemNowBonusText = MemWin.transform.FindChild("Body/Label_Terms_02/Label_Before").GetComponent<UILabel>();
        MemNextBonusText = MemWin.transform.FindChild("Body/Label_Terms_02/Label_After").GetComponent<UILabel>();

        MemCostNameText = MemWin.transform.FindChild("Body/Cost/Img_Gold/Label_Name").GetComponent<UILabel>();
        MemCost = MemWin.transform.FindChild("Body/Cost/Label_Cost").GetComponent<UILabel>();
        MemGoldIcon = MemWin.transform.FindChild("Body/Cost/Img_Gold").GetComponent<UISprite>();

        MemBtn = MemWin.transform.FindChild("Body/Btn_In").gameObject;
        MemBtnText = MemWin.transform.FindChild("Body/Btn_In/Label").GetComponent<UILabel>();
        MemBtnCover = MemWin.transform.FindChild("Body/Btn_In/Cover").gameObject;

        // Each button's parameter is the string that BtnDelegate switches on.
        UIEventListener.Get(MemBtn).parameter = "up";
        UIEventListener.Get(MemBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemBtnCover).parameter = "fail";
        UIEventListener.Get(MemBtnCover).onClick = BtnDelegate;

        base.Init();
    }

    public override void Open()
    {
        // Both XML tables are indexed by factory level. The current level's row fills the
        // left-hand values, and the row at level+1 fills the right-hand ones.
        MemNowExp.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel].MaxExp.ToString();
        MemNowBonusText.text = "+" + CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel].Addper + "%";
        // The title is set here, not in LanguageSetting, because it includes the current level.
        MemTitleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1955);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1955);

        // First branch: the factory is below 15 and below the guild level, so the button is
        // uncovered only if donated gold covers the next level's Upcost. Example: factory 3, guild
        // 5, Upcost 10000 and gold 12000 show the cost in yellow with no cover. With gold 8000 the
        // cost turns red and the cover is shown.
        if (CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel < 15 && CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel > CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel)
        {
            MemNextExp.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].MaxExp.ToString();
            MemNextBonusText.text = "+" + CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Addper + "%";
            // The {0:N0} format writes the number with the current culture's group separators and
            // no decimals, e.g. 10000 as 10,000.
            MemCost.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Upcost);

            if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Upcost)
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
            MemNextExp.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].MaxExp.ToString();
            MemNextBonusText.text = "+" + CSingleton<COtherXMLParser>.GetInst.MemGuildBonusGallonData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Addper + "%";
            MemCost.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Upcost);

            if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Upcost)
            {
                MemBtnCover.SetActive(false);
                MemCost.color = Color.yellow;
            }
            else
            {
                MemBtnCover.SetActive(true);
                MemCost.color = Color.red;
            }

            // This runs after the gold check, so in this branch the cost color still reflects
            // affordability. The button itself always ends up covered, and a click reaches the
            // "fail" handler.
            MemBtnCover.SetActive(true);
        }
        else
        {
            MemNextExp.text = "Max";
            MemNextBonusText.text = "Max";
            MemCost.text = "0";
            MemBtnCover.SetActive(true);
        }


        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Plays the click sound first, then dispatches on the parameter as a string. A parameter that
    /// matches no case does nothing beyond the sound.
    /// </summary>
    private void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        switch (data_.ToString())
        {
            case "close":

                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMakeGallonUpPopup");

                break;
            case "up":
                // Only asks for confirmation here. SendUpgradeDelegate is passed as the popup's
                // callback, and it is what sends the request.
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1985), CSingleton<CStringManager>.GetInst.GetString(2006), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SendUpgradeDelegate);

                break;
            case "fail":

                // The checks run in order, and only the first match shows a message. For example,
                // a level-15 factory gets the first message even when gold is also short. If no
                // check matches, nothing is shown.
                if (CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel == 15)
                {
                    // 최고 레벨입니다.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2097), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null);
                }
                else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold < CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel + 1].Upcost)
                {
                    // 자금이 부족합니다.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2007), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null);
                }
                else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel <= CSingleton<CGuildManager>.GetInst.MemGuildGallonFactory.MemLevel)
                {
                    // 현재 길드 레벨이 더 낮습니다.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2096), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null);
                }

                break;
        }
    }

    private void SendUpgradeDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Sends the request and closes the confirmation popup. The labels in this window are not
        // refreshed here; they are recomputed on the next Open.
        CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(4);

        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Sets only the fixed captions and their font sizes from the string table.
    /// </summary>
    public override void LanguageSetting()
    {
        MemExpText.text = CSingleton<CStringManager>.GetInst.GetString(1965);
        MemExpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1965);
        MemBonusText.text = CSingleton<CStringManager>.GetInst.GetString(1966);
        MemBonusText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1966);
        MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1950);
        MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1950);
        MemCostNameText.text = CSingleton<CStringManager>.GetInst.GetString(1949);
        MemCostNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1949);

        base.LanguageSetting();
    }

    /// <summary>
    /// No per-frame work is done for this popup.
    /// </summary>
    public override void Update()
    {

    }

    public override void Destroy()
    {
        base.Destroy();
    }
}
