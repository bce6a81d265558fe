/*
 * Shows a launching-pack purchase popup whose background, reward icons, reward names and price
 * text are filled from premium shop data for one fixed product index. Open() runs DataSetting
 * before showing the window, and DataSetting replaces the index set at construction; the Open
 * overloads that take values skip this step. The buy button sends the index to the server through
 * one of two requests, depending on whether the game runs in the editor. The check box stores
 * today's day of the month in PlayerPrefs and then closes the popup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CGUILaunchingPackPopup : INGUIWin
{
    GameObject MemXBtn;
    UILabel []MemTitle = new UILabel[2];
    UILabel MemTitleInfo;
    /// <summary>
    /// Four reward slots; the holder objects, icons and names share the same slot index.
    /// </summary>
    GameObject []MemRunchingPackObj = new GameObject[4];
    UITexture[] MemIcon = new UITexture[4];
    UILabel[] MemItemName = new UILabel[4];
    UILabel MemBuyWarringTxt;
    UITexture MemBg;
    GameObject MemTodayClouseBt;
    UILabel MemTodayClouseTxt;
    GameObject MemBuyBt;
    UILabel MemBuyBtTxt;
    /// <summary>
    /// Starting product index; DataSetting overwrites it with 10000031 each time Open() runs.
    /// </summary>
    int BuyIndex = 10000002;

    public CGUILaunchingPackPopup()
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
        // Close clears this texture, and DataSetting loads it again on each Open().
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LaunchingLimitPackage_01");

        for(int i=0;i<MemRunchingPackObj.Length;i++)
        {
            // Slot i maps to a child named by its one-based number: i=0 gives
            // "Grid_Reward/01_Icon" and i=3 gives "Grid_Reward/04_Icon".
            MemRunchingPackObj[i] = MemWin.transform.FindChild("Grid_Reward/0"+(i+1).ToString()+"_Icon").gameObject;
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
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1869);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1869);

        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1869);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1869);

        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1870);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1870);

        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1871);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1871);

        MemTodayClouseTxt.text = CSingleton<CStringManager>.GetInst.GetString(1872);
        MemTodayClouseTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1872);
        
        base.LanguageSetting();
    }

    public override void Open()
    {
        DataSetting();

        base.Open();
    }

    public void DataSetting()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LaunchingLimitPackage_01");
        BuyIndex = 10000031;

        List<CPremiumData> tPremiumData=null;
        // Keys of the premium table are uint, so the int index is cast before the lookup.
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex) == true)
        {
            tPremiumData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex];
        }

        // Entry i fills slot i; nothing here hides slots, so any slot past the entry count keeps
        // what it showed before.
        for(int i=0;i<tPremiumData.Count;i++)
        {
            // ImageName must hold a decimal number, which int.Parse turns into the texture number
            // the slot displays.
            MemIcon[i].sellectTextureNum = int.Parse(tPremiumData[i].ImageName);
            // The reward name is picked from Iteminfo using the current language type cast to int.
            MemItemName[i].text = tPremiumData[i].Iteminfo[(int)CStringManager.MemStringType];
        }
        // The price text on the buy button comes from the first entry only.
        MemBuyBtTxt.text = tPremiumData[0].CostText;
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
        INGUIWinMgr.GetInst.ClouseWindow("CGUILaunchingPackPopup");
        // Here the click sound plays after the close request, while ToDayClose plays it first.
        FModManager.GetInstance.PlaySoundUI(6022);
    }
    
    void ToDayClose(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // The key is the player's nickname followed by the window name, and the value holds only
        // the day of the month, for example 14 on any 14th.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUILaunchingPackPopup", System.DateTime.Today.Day);
        
        INGUIWinMgr.GetInst.ClouseWindow("CGUILaunchingPackPopup");
    }

    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // In the Windows or macOS editor the purchase goes straight to SendCashShopBuy; on any
        // other platform SendCheckPremium is sent with the same index.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            CSingleton<ServerManager>.GetInst.SendCheckPremium(BuyIndex);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendCashShopBuy(BuyIndex);
        }
    }
}
