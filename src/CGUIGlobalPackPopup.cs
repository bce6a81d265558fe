/*
 * Shows three premium packs side by side, each with its own buy button, and covers them by
 * purchase progress so that only the next pack in order 1, 2, 3 stays uncovered. Init builds a
 * CStarterPackSet for each of Reward_1 to Reward_3 and wires the buttons. Open loads the
 * background, and DataSetting fills titles, icons, reward lists and prices from
 * MemShopPremiumData. DataSetting then sets the covers from MemPremiumBuyIndexList. It also stores
 * each pack key as its button's parameter, which BuyBtTuoch forwards to the server.
 */
using System;
using UnityEngine;

public class CGUIGlobalPackPopup : INGUIWin
{
    GameObject MemXBtn;
    UILabel MemTitleInfo;
    UILabel MemBuyWarringTxt;

    UITexture MemBg;

    GameObject MemTodayClouseBt;
    UILabel MemTodayClouseTxt;

    UILabel[] MemTitle = new UILabel[2];

    CStarterPackSet[] MemPackObj = new CStarterPackSet[3];
    GameObject[] MemCoverObj = new GameObject[3];
    UILabel[] MemCoverText = new UILabel[3];

    /// <summary>
    /// Pack keys set in DataSetting; position i matches the Reward_(i+1) group.
    /// </summary>
    int[] BuyIndex = new int[3];

    public CGUIGlobalPackPopup()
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
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_StarterPackage_01");

        for (int i = 0; i < MemPackObj.Length; i++)
        {
            MemPackObj[i] = new CStarterPackSet();
            MemPackObj[i].MemPackSet = MemWin.transform.FindChild("Reward_" + (i + 1)).gameObject;
            MemPackObj[i].MemPackTitle = MemPackObj[i].MemPackSet.transform.FindChild("Label_Reward").GetComponent<UILabel>();
            MemPackObj[i].MemBuyBt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK").gameObject;
            MemPackObj[i].MemBuyTxt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK/Label").GetComponent<UILabel>();
            MemCoverObj[i] = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK/Cover").gameObject;
            MemCoverText[i] = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK/Label_End").GetComponent<UILabel>();
            // The slot count comes from the length of MemIcon, and MemText is indexed with the
            // same j, so it must be at least as long.
            for (int j = 0; j < MemPackObj[i].MemIcon.Length; j++)
            {
                MemPackObj[i].MemIcon[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_Reward/0" + (j + 1) + "_Icon").GetComponent<UITexture>();
                MemPackObj[i].MemText[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_RewardList/0" + (j + 1) + "_List").GetComponent<UILabel>();
            }
            UIEventListener.Get(MemPackObj[i].MemBuyBt).onClick = BuyBtTuoch;
            // DataSetting later replaces this slot index with the pack key, which is the value
            // BuyBtTuoch sends.
            UIEventListener.Get(MemPackObj[i].MemBuyBt).parameter = i;
        }


        base.Init();
    }
    public override void LanguageSetting()
    {
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(2759);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2759);
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(2759);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2759);

        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(2760);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2760);

        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(2762);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2762);

        MemTodayClouseTxt.text = CSingleton<CStringManager>.GetInst.GetString(1857);
        MemTodayClouseTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1857);

        // The end labels all get string 2761; DataSetting hides them until a pack is covered as
        // bought.
        for (int i = 0; i < MemCoverText.Length; i++)
        {
            MemCoverText[i].text = CSingleton<CStringManager>.GetInst.GetString(2761);
            MemCoverText[i].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2761);
        }
        base.LanguageSetting();
    }
    public override void Open()
    {
        // Replaces the background loaded in Init; Close sets it back to null.
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_PremiumPackage_Global_01");
        DataSetting();
        base.Open();
    }
    public void DataSetting()
    {
        BuyIndex[0] = 10000001;
        BuyIndex[1] = 10000002;
        BuyIndex[2] = 10000003;

        for (int i = 0; i < MemPackObj.Length; i++)
        {
            // If the key is missing, PackData stays null and the title line below throws a
            // NullReferenceException.
            System.Collections.Generic.List<CPremiumData> PackData = null;
            if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex[i]))
            {
                PackData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex[i]];
            }

            // Title comes from the first entry of pack i's own list.
            MemPackObj[i].MemPackTitle.text = PackData[0].ItemName[(int)CStringManager.MemStringType];
            // Entries are used by list position, unlike the Order field in the EXP popup, so each
            // pack needs at least as many entries as icon slots.
            for (int j = 0; j < MemPackObj[i].MemIcon.Length; j++)
            {
                MemPackObj[i].MemIcon[j].sellectTextureNum = int.Parse(PackData[j].ImageName);
                MemPackObj[i].MemText[j].text = PackData[j].Iteminfo[(int)CStringManager.MemStringType];
            }
            MemPackObj[i].MemBuyTxt.text = PackData[0].CostText;
            // The button now carries the pack key; for example, slot 1 carries 10000002.
            UIEventListener.Get(MemPackObj[i].MemBuyBt).parameter = BuyIndex[i];

            // All covers and end labels are hidden first, so only the branch below decides what is
            // shown.
            MemCoverObj[i].SetActive(false);
            MemCoverText[i].gameObject.SetActive(false);
        }

        // Nothing bought: the first pack is open, and the second and third are covered without an
        // end label.
        if (!CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[0]) &&
            !CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[1]) &&
            !CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[2]))
        {
            MemCoverObj[1].SetActive(true);
            MemCoverObj[2].SetActive(true);
        }
        else if (CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[0]) &&
            !CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[1]) &&
             !CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[2]))
        {
            MemCoverObj[0].SetActive(true);
            MemCoverText[0].gameObject.SetActive(true);
            MemCoverObj[2].SetActive(true);
        }
        else if (CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[0]) &&
             CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[1]) &&
             !CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[2]))
        {
            MemCoverObj[0].SetActive(true);
            MemCoverText[0].gameObject.SetActive(true);
            MemCoverObj[1].SetActive(true);
            MemCoverText[1].gameObject.SetActive(true);
        }
        else if (CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[0]) &&
            CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[1]) &&
            CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(BuyIndex[2]))
        {
            MemCoverObj[0].SetActive(true);
            MemCoverText[0].gameObject.SetActive(true);
            MemCoverObj[1].SetActive(true);
            MemCoverText[1].gameObject.SetActive(true);
            MemCoverObj[2].SetActive(true);
            MemCoverText[2].gameObject.SetActive(true);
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

    void Close(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIGlobalPackPopup");
    }

    void ToDayClose(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Stores the day of the month under a key made of the nickname and the window name.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUIGlobalPackPopup", DateTime.Today.Day);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIGlobalPackPopup");
    }

    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // obj is the pack key that DataSetting put in the button parameter. The editor sends a
        // direct shop buy, and other platforms send SendCheckPremium.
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
