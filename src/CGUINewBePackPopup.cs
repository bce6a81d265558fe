/*
 * Shows a single premium package popup. Init finds the labels, icons and buttons, LanguageSetting
 * fills the fixed strings, and each Open reloads the background and the reward entries stored
 * under BuyIndex in the premium shop data. The buy button sends that index to the server: as a
 * premium check on devices, and as a direct cash-shop purchase in the Windows and macOS editors.
 * The X button closes the window. The check button also stores today's day of the month in
 * PlayerPrefs before closing.
 */
using UnityEngine;
using System;

public class CGUINewBePackPopup : INGUIWin {
    /// <summary>
    /// Shop index of the package. DataSetting resets it to the same value on every open, and the
    /// buy handler sends it.
    /// </summary>
    int BuyIndex = 10000061;

    // BackGround
    GameObject MemXBtn;
    UILabel[] MemTitle = new UILabel[2];
    UILabel MemTitleInfo;

    UILabel MemBuyWarringTxt;

    /// <summary>
    /// Four reward slots, matched to the children 01_Icon to 04_Icon under Grid_Reward.
    /// </summary>
    GameObject[] MemRunchingPackObj = new GameObject[4];
    UITexture MemBg;
    UITexture[] MemIcon = new UITexture[4];
    UILabel[] MemItemName = new UILabel[4];

    GameObject MemTodayClouseBt;
    UILabel MemTodayClouseTxt;

    GameObject MemBuyBt;
    UILabel MemBuyBtTxt;


    public CGUINewBePackPopup() {
    
    }

    public override bool BeforeLoading() {
        return true;
    }

    public override void Init() {

        // Init Controll

        MemXBtn = MemWin.transform.FindChild("Btn_X").gameObject;
        // Bound to the private Close(GameObject, object) overload, which asks the window manager
        // to close this window.
        UIEventListener.Get(MemXBtn).onClick = Close;


        MemTitle[0] = MemWin.transform.FindChild("Label_Name").GetComponent<UILabel>();
        MemTitle[1] = MemWin.transform.FindChild("Label_Name/Label_Shadow").GetComponent<UILabel>();

        MemTitleInfo = MemWin.transform.FindChild("Label_Info").GetComponent<UILabel>();
        MemBuyWarringTxt = MemWin.transform.FindChild("Label_Beware").GetComponent<UILabel>();

        MemTodayClouseBt = MemWin.transform.FindChild("Check").gameObject;
        UIEventListener.Get(MemTodayClouseBt).onClick = ToDayClose;
        MemTodayClouseTxt = MemTodayClouseBt.transform.FindChild("Label").GetComponent<UILabel>();

        // BackGround Init
        MemBg = MemWin.transform.FindChild("Texture_BG").GetComponent<UITexture>();
        // Init sets one background texture. DataSetting replaces it on each Open, and Close clears
        // it.
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LaunchingLimitPackage_01");

        // ItemPackage Init
        for (int j = 0; j < MemRunchingPackObj.Length; j++) {
            // Builds child paths such as Grid_Reward/01_Icon for j = 0 and Grid_Reward/04_Icon for
            // j = 3.
            MemRunchingPackObj[j] = MemWin.transform.FindChild("Grid_Reward/0" + (j + 1).ToString() + "_Icon").gameObject;

            MemIcon[j] = MemRunchingPackObj[j].GetComponent<UITexture>();
            MemItemName[j] = MemRunchingPackObj[j].transform.FindChild("Label_Reward").GetComponent<UILabel>();
        }

        // Buy Bt
        MemBuyBt = MemWin.transform.FindChild("Btn_OK").gameObject;
        UIEventListener.Get(MemBuyBt).onClick = BuyBtTuoch;
        MemBuyBtTxt = MemBuyBt.transform.FindChild("Label").GetComponent<UILabel>();


        base.Init();
    }

    public override void LanguageSetting() {
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(2196);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2196);

        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(2196);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2196);

        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(2197);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2197);

        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1871);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1871);

        MemTodayClouseTxt.text = CSingleton<CStringManager>.GetInst.GetString(1872);
        MemTodayClouseTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1872);
        base.LanguageSetting();
    }

    public override void Open() {
        DataSetting();
        base.Open();
    }

    public void DataSetting() {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_UserPackage_01");

        BuyIndex = 10000061;
        System.Collections.Generic.List<CPremiumData> CData = null;
        // If the key is missing or the list is empty, the method returns early. The icons, names
        // and price then keep whatever the previous open set.
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((UInt32)BuyIndex))
            CData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(UInt32)BuyIndex];

        if (CData == null || CData.Count == 0)
            return;

        // Fills at most four slots; with two entries, only slots 0 and 1 change. ImageName must
        // parse as an integer because it is used as a texture number, and the item info is picked
        // by the current language index.
        for (int j = 0; j < CData.Count && j < MemIcon.Length; j++) {
            MemIcon[j].sellectTextureNum = int.Parse(CData[j].ImageName);
            MemItemName[j].text = CData[j].Iteminfo[(int)CStringManager.MemStringType];
        }

        // The price text comes from the first entry only.
        MemBuyBtTxt.text = CData[0].CostText;

    }



    public override void Open(object value_) {
        base.Open(value_);
    }

    public override void Open(object value_, int Index_) {
        base.Open(value_, Index_);
    }

    public override void Close() {

        // The background is cleared on close, and DataSetting sets it again on the next Open.
        MemBg.mainTexture = null;
        base.Close();
    }

    public override void Destroy() {
        base.Destroy();
    }

    public override void HideWindow(bool State_) {
        base.HideWindow(State_);
    }


    public override void Update() {
    }


    #region Controll Function
    void Close(GameObject go, object obj) {
        INGUIWinMgr.GetInst.ClouseWindow("CGUINewBePackPopup");
        FModManager.GetInstance.PlaySoundUI(6022u);
    }

    void ToDayClose(GameObject go, object obj) {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // Stores only the day of the month (1 to 31), keyed by the nickname plus the window name.
        // A stored 5 therefore matches the 5th of any month.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUINewBePackPopup", DateTime.Today.Day);
        INGUIWinMgr.GetInst.ClouseWindow("CGUINewBePackPopup");
    }

    void BuyBtTuoch(GameObject go, object obj) {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // Editor builds buy straight from the cash shop, while every other platform sends the
        // premium check instead.
        if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
            CSingleton<ServerManager>.GetInst.SendCheckPremium(BuyIndex);
        else
            CSingleton<ServerManager>.GetInst.SendCashShopBuy(BuyIndex);
    }


    #endregion Controll Function
}
