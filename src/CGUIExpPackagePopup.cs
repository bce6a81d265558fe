/*
 * Shows a single premium package popup. Init finds the widgets and wires the close, "today close"
 * and buy buttons. Open calls DataSetting, which fills four reward slots, the price text and a
 * remaining-purchase counter from MemShopPremiumData and MemPremiumBuyIndexList. The buy button
 * sends BuyIndex to the server. DataSetting sets BuyIndex to 10000041 on every Open, so the
 * field's starting value is replaced once the window opens.
 */
using System;
using UnityEngine;

public class CGUIExpPackagePopup : INGUIWin
{
    GameObject MemXBtn;
    UILabel MemTitleInfo;
    UILabel MemBuyWarringTxt;

    UITexture MemBg;

    GameObject MemTodayClouseBt;
    UILabel MemTodayClouseTxt;

    UILabel[] MemTitle = new UILabel[2];

    GameObject[] MemRunchingPackObj = new GameObject[4];
    UITexture[] MemIcon = new UITexture[4];
    UILabel[] MemItemName = new UILabel[4];

    GameObject MemBuyBt;
    UILabel MemBuyBtTxt;

    UILabel MemBuyLimiteText;
    UILabel MemBuyLimiteCnt;

    /// <summary>
    /// Starting key; DataSetting overwrites it with 10000041.
    /// </summary>
    int BuyIndex = 10000002;

    public CGUIExpPackagePopup()
    {

    }
    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {


        MemXBtn = MemWin.transform.FindChild("Btn_X").gameObject;
        UIEventListener.Get(MemXBtn).onClick = Close;

        MemTitle[0] = MemWin.transform.FindChild("Label_Name").GetComponent<UILabel>();
        MemTitle[1] = MemWin.transform.FindChild("Label_Name/Label_Shadow").GetComponent<UILabel>();

        MemTitleInfo = MemWin.transform.FindChild("Label_Info").GetComponent<UILabel>();
        MemBuyWarringTxt = MemWin.transform.FindChild("Label_Beware").GetComponent<UILabel>();

        MemTodayClouseBt = MemWin.transform.FindChild("Check").gameObject;
        UIEventListener.Get(MemTodayClouseBt).onClick = ToDayClose;
        MemTodayClouseTxt = MemTodayClouseBt.transform.FindChild("Label").GetComponent<UILabel>();



        MemBg = MemWin.transform.FindChild("Texture_BG").GetComponent<UITexture>();
        // This background is replaced by DataSetting on every Open.
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LaunchingLimitPackage_01");



        MemBuyLimiteText = MemWin.transform.FindChild("CountText").GetComponent<UILabel>();
        MemBuyLimiteCnt = MemWin.transform.FindChild("Count").GetComponent<UILabel>();
        for (int i = 0; i < MemRunchingPackObj.Length; i++)
        {
            // Paths run from "Grid_Reward/01_Icon" to "Grid_Reward/04_Icon"; the icon texture is
            // on the slot object itself.
            MemRunchingPackObj[i] = MemWin.transform.FindChild("Grid_Reward/0" + (i + 1).ToString() + "_Icon").gameObject;
            MemIcon[i] = MemRunchingPackObj[i].GetComponent<UITexture>();
            MemItemName[i] = MemRunchingPackObj[i].transform.FindChild("Label_Reward").GetComponent<UILabel>();
        }

        MemBuyBt = MemWin.transform.FindChild("Btn_OK").gameObject;
        UIEventListener.Get(MemBuyBt).onClick = BuyBtTuoch;
        MemBuyBtTxt = MemBuyBt.transform.FindChild("Label").GetComponent<UILabel>();
        base.Init();
    }
    public override void LanguageSetting()
    {
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(2127);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2127);
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(2127);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2127);



        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(2128);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2128);



        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1871);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1871);

        MemBuyLimiteText.text = CSingleton<CStringManager>.GetInst.GetString(2129);
        MemBuyLimiteText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2129);

        base.LanguageSetting();
    }
    public override void Open()
    {
        DataSetting();
        base.Open();
    }
    public void DataSetting()
    {
        // Loaded on every open because Close sets the texture to null.
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_EXPPackage_01");

        BuyIndex = 10000041;

        System.Collections.Generic.List<CPremiumData> PackData = null;
        // The loops below require this key to be present. Without it PackData stays null and
        // PackData.Count throws a NullReferenceException.
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex))
        {
            PackData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex];
        }

        // Clears every slot's sellectNum before the entries are placed.
        for (int i = 0; i < MemIcon.Length; i++)
        {
            MemIcon[i].sellectNum = 0;
        }



        for (int i = 0; i < PackData.Count; i++)
        {
            // Order is a 1-based slot number: Order 1 fills slot 0, and the valid range is 1 to 4
            // for four slots.
            if (MemIcon[PackData[i].Order - 1].sellectNum == 0)
            {
                // ImageName must hold an integer; int.Parse throws a FormatException for any other
                // text.
                MemIcon[PackData[i].Order - 1].sellectTextureNum = int.Parse(PackData[i].ImageName);
                MemItemName[PackData[i].Order - 1].text = PackData[i].Iteminfo[(int)CStringManager.MemStringType];
            }
        }

        // The price text comes from the first entry only.
        MemBuyBtTxt.text = PackData[0].CostText;

        // The counter shows remaining over maximum. With no recorded purchase it shows max/max;
        // with ExpPackageMaxCnt 5 and 2 bought it shows 3/5, with colour tags around each part.
        if (!CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(10000041))
        {
            MemBuyLimiteCnt.text = "[FFE6C0]" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.ExpPackageMaxCnt + "[FF965C]/" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.ExpPackageMaxCnt;
        }
        else
        {
            MemBuyLimiteCnt.text = "[FFE6C0]" + (CSingleton<CPlayerManager>.GetInst.MemPlayerData.ExpPackageMaxCnt - CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList[10000041]) + "[FF965C]/" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.ExpPackageMaxCnt;
        }
    }
    public override void Open(object value_)
    {
        base.Open(value_);
    }
    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
    }
    public override void Close()
    {
        // Releases the background; DataSetting loads it again on the next Open.
        MemBg.mainTexture = null;
        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }
    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }
    public override void Update()
    {

    }

    void Close(GameObject go, object obj)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIExpPackagePopup");
        FModManager.GetInstance.PlaySoundUI(6022);
    }

    void ToDayClose(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Stores only the day of the month (1 to 31). The key joins the nickname with the window
        // name, so each nickname has its own entry.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUIExpPackagePopup", DateTime.Today.Day);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIExpPackagePopup");
    }

    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Inside the Unity editor the buy is sent with SendCashShopBuy; on other platforms
        // SendCheckPremium is sent instead.
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            CSingleton<ServerManager>.GetInst.SendCashShopBuy(BuyIndex);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendCheckPremium(BuyIndex);
        }
    }
}
