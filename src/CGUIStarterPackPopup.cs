/*
 * Shows the starter-package popup with three purchasable packs, each listing four reward entries.
 * Init finds the title, notice, close and once-a-day controls plus the three pack blocks, and
 * binds their buttons. Open reloads the background that Close releases, and DataSetting then fills
 * every pack from the premium shop data for three fixed purchase indices. A buy click sends that
 * pack's index to the server, directly in the editor and through a premium check on other
 * platforms.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Widget references for one pack block: its title, four reward icon and text pairs, and its buy
/// button.
/// </summary>
class CStarterPackSet
{
    public GameObject MemPackSet;
    public UILabel MemPackTitle;

    public UITexture[] MemIcon = new UITexture[4];
    public UILabel[] MemText = new UILabel[4];

    public GameObject MemBuyBt;
    public UILabel MemBuyTxt;
}

public class CGUIStarterPackPopup : INGUIWin
{
    private GameObject MemXBtn;
    // 타이틀
    private UILabel[] MemTitle = new UILabel[2];
    private UILabel MemTitleInfo;
    private UILabel MemBuyWarringTxt;

    #region 팩 data

    private CStarterPackSet[] MemPackObj = new CStarterPackSet[3];

    /// <summary>
    /// Purchase index for each pack slot, filled by DataSetting and also used as that slot's
    /// buy-button click parameter.
    /// </summary>
    private int[] BuyIndex = new int[3];

    #endregion

    private UITexture MemBg;

    private GameObject MemTodayClouseBt;
    private UILabel MemTodayClouseTxt;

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
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_StarterPackage_01");

        #region 이하 팩 정보들

        // Pack i is found at Reward_(i+1), and reward j at 0(j+1)_Icon and 0(j+1)_List, so slots 0
        // to 3 map to children 01 to 04.
        for (int i = 0; i < MemPackObj.Length; i++)
        {
            MemPackObj[i] = new CStarterPackSet();
            MemPackObj[i].MemPackSet = MemWin.transform.FindChild("Reward_" + (i + 1).ToString()).gameObject;
            MemPackObj[i].MemPackTitle = MemPackObj[i].MemPackSet.transform.FindChild("Label_Reward").GetComponent<UILabel>();
            MemPackObj[i].MemBuyBt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK").gameObject;
            MemPackObj[i].MemBuyTxt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK/Label").GetComponent<UILabel>();

            for (int j = 0; j < MemPackObj[i].MemIcon.Length; j++)
            {
                MemPackObj[i].MemIcon[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_Reward/0" + (j + 1).ToString() + "_Icon").GetComponent<UITexture>();
                MemPackObj[i].MemText[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_RewardList/0" + (j + 1).ToString() + "_List").GetComponent<UILabel>();
            }

            UIEventListener.Get(MemPackObj[i].MemBuyBt).onClick = BuyBtTuoch;
            // This slot number is replaced by the purchase index once DataSetting runs, which Open
            // does before showing the window.
            UIEventListener.Get(MemPackObj[i].MemBuyBt).parameter = i;
        }
        #endregion

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1854);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1854);

        // The shadow label repeats the title string and size so both layers match.
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1854);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1854);

        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1855);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1855);

        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1856);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1856);

        MemTodayClouseTxt.text = CSingleton<CStringManager>.GetInst.GetString(1857);
        MemTodayClouseTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1857);

        base.LanguageSetting();
    }

    public override void Open()
    {
        // Close sets the background to null, so the texture is loaded again on every open.
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_StarterPackage_01");

        DataSetting();
        base.Open();
    }

    public void DataSetting()
    {
        BuyIndex[0] = 10000011;
        BuyIndex[1] = 10000012;
        BuyIndex[2] = 10000013;

        // Each pack reads the premium entry list stored under its purchase index. Entries 0 to 3
        // give the four reward icons and texts, with ImageName parsed as the texture number, and
        // entry 0 gives the buy button's price text. The title comes from the entry at the pack's
        // own slot number.
        for (int i = 0; i < MemPackObj.Length; i++)
        {
            List<CPremiumData> MemData = null;
            if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex[i]))
            {
                MemData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex[i]];
            }

            MemPackObj[i].MemPackTitle.text = MemData[i].ItemName[(int)CStringManager.MemStringType];

            for (int j = 0; j < MemPackObj[i].MemIcon.Length; j++)
            {
                MemPackObj[i].MemIcon[j].sellectTextureNum = int.Parse(MemData[j].ImageName);
                MemPackObj[i].MemText[j].text = MemData[j].Iteminfo[(int)CStringManager.MemStringType];
            }

            MemPackObj[i].MemBuyTxt.text = MemData[0].CostText;
            UIEventListener.Get(MemPackObj[i].MemBuyBt).parameter = BuyIndex[i];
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

    private void Close(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIStarterPackPopup");
    }

    private void ToDayClose(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Saves today's day of the month, e.g. 14 on the 14th, under a key made from the player's
        // nickname and the window name.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUIStarterPackPopup", DateTime.Today.Day);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIStarterPackPopup");
    }

    private void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // In the Unity editor the purchase goes straight to SendCashShopBuy; on any other platform
        // it goes through SendCheckPremium. Either way obj is unboxed as an int, the purchase
        // index that DataSetting set.
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
        {
            CSingleton<ServerManager>.GetInst.SendCashShopBuy((int)obj);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendCheckPremium((int)obj);
        }
    }
}
