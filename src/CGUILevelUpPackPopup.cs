/*
 * Shows a level-up pack popup with two purchase panels, each listing rewards from premium shop
 * data for its own product index. Open(object) stores today's day of the month under a
 * nickname-based PlayerPrefs key and then picks one of three pack sets. Each set loads a
 * background, sets the title and two product indices, and calls DataSetting. DataSetting fills
 * both panels and attaches each panel's product index to its buy button, where BuyBtTuoch reads it
 * back to send the purchase. Open() and Open(object, int) skip this setup.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

public class CGUILevelUpPackPopup : INGUIWin
{
    GameObject MemXBtn;
    UILabel[] MemTitle = new UILabel[2];
    UILabel MemTitleInfo;
    /// <summary>
    /// Two panels, each holding its own icon and text slot arrays from CStarterPackSet.
    /// </summary>
    CStarterPackSet[] MemPackObj = new CStarterPackSet[2];
    UILabel MemBuyWarringTxt;
    UITexture MemBg;
    GameObject MemTodayClouseBt;
    UILabel MemTodayClouseTxt;
    /// <summary>
    /// Product index for each panel, written by Pack1Select, Pack2Select or Pack3Select before
    /// DataSetting reads it.
    /// </summary>
    int[] BuyIndex = new int[2];

    public CGUILevelUpPackPopup()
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
        
        MemBg = MemWin.transform.FindChild("Texture_BG").GetComponent<UITexture>();

        for (int i = 0; i < MemPackObj.Length;i++ )
        {
            MemPackObj[i] = new CStarterPackSet();
            MemPackObj[i].MemPackSet = MemWin.transform.FindChild("Reward_" + (i + 1).ToString()).gameObject;
            MemPackObj[i].MemPackTitle = MemPackObj[i].MemPackSet.transform.FindChild("Label_Reward").GetComponent<UILabel>();
            MemPackObj[i].MemBuyBt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK").gameObject;
            MemPackObj[i].MemBuyTxt = MemPackObj[i].MemPackSet.transform.FindChild("Btn_OK/Label").GetComponent<UILabel>();
            // Icon j and list label j come from parallel grids named by the one-based slot number:
            // j=1 gives "Grid_Reward/02_Icon" and "Grid_RewardList/02_List".
            for(int j=0;j<MemPackObj[i].MemIcon.Length;j++)
            {
                MemPackObj[i].MemIcon[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_Reward/0"+(j+1).ToString()+"_Icon").GetComponent<UITexture>();
                MemPackObj[i].MemText[j] = MemPackObj[i].MemPackSet.transform.FindChild("Grid_RewardList/0" + (j + 1).ToString() + "_List").GetComponent<UILabel>();
            }
            UIEventListener.Get(MemPackObj[i].MemBuyBt).onClick = BuyBtTuoch;
            // This panel index is only a first value; DataSetting replaces it with the panel's
            // product index, which BuyBtTuoch casts back to int.
            UIEventListener.Get(MemPackObj[i].MemBuyBt).parameter = i;
        }

        
        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1864);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1864);

        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1865);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1865);

        base.LanguageSetting();
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Open(object value_)
    {
        // This runs before the pack is chosen, so the day is stored whichever branch follows; the
        // value holds only the day of the month.
        PlayerPrefs.SetInt(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick + "CGUILevelUpPackPopup", System.DateTime.Today.Day);
        // value_ must be a boxed int: 0 picks the first set, 1 the second, and any other number,
        // such as 2 or -1, falls through to the third set (10000025 and 10000026).
        switch ((int)value_)
        {
            case 0 :
                Pack1Select();
                break;
            case 1 :
                Pack2Select();
                break;
            default:
                Pack3Select();
                break;
        }
        
        base.Open(value_);
    }

    public void Pack1Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LevelUpPackage_01");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1866);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1866);

        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1866);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1866);

        // First set: the left panel shows product 10000021 and the right panel shows 10000022.
        BuyIndex[0] = 10000021;
        BuyIndex[1] = 10000022;
        DataSetting();

    }

    public void Pack2Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LevelUpPackage_02");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1867);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1867);

        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1867);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1867);

        BuyIndex[0] = 10000023;
        BuyIndex[1] = 10000024;
        DataSetting();
    }

    public void Pack3Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_LevelUpPackage_03");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1868);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1868);

        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1868);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1868);

        BuyIndex[0] = 10000025;
        BuyIndex[1] = 10000026;
        DataSetting();
    }

    public void DataSetting()
    {
        // Every slot is hidden first, so a pack with fewer entries than the one shown last leaves
        // no earlier rewards visible; with three entries, only slots 0 to 2 are switched back on.
        for (int i = 0; i < MemPackObj.Length; i++)
        {
            for (int j = 0; j < MemPackObj[i].MemIcon.Length; j++)
            {
                MemPackObj[i].MemIcon[j].gameObject.SetActive(false);
                MemPackObj[i].MemText[j].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < MemPackObj.Length; i++)
        {
            List<CPremiumData> tPremiumData = null;
            // Premium table keys are uint, so each panel's int index is cast before the lookup.
            if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex[i]) == true)
            {
                tPremiumData = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex[i]];
            }
            // The panel title is read from the first entry of its own list.
            MemPackObj[i].MemPackTitle.text = tPremiumData[0].ItemName[(int)CStringManager.MemStringType];
            for (int j = 0; j < tPremiumData.Count; j++)
            {
                MemPackObj[i].MemIcon[j].gameObject.SetActive(true);
                MemPackObj[i].MemText[j].gameObject.SetActive(true);
                // ImageName must parse as a decimal integer; the result becomes the texture number
                // for slot j.
                MemPackObj[i].MemIcon[j].sellectTextureNum = int.Parse(tPremiumData[j].ImageName);
                // The reward text is picked from Iteminfo by the current language type, just as
                // the title above is picked from ItemName.
                MemPackObj[i].MemText[j].text = tPremiumData[j].Iteminfo[(int)CStringManager.MemStringType];
            }
            // The button's price text comes from the first entry of the panel's list.
            MemPackObj[i].MemBuyTxt.text = tPremiumData[0].CostText;
        }
        // This replaces the panel indices set in Init, so a click passes the product index, for
        // example 10000023 for the left panel of the second set.
        UIEventListener.Get(MemPackObj[0].MemBuyBt).parameter = BuyIndex[0];
        UIEventListener.Get(MemPackObj[1].MemBuyBt).parameter = BuyIndex[1];
    }


    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
    }

    public override void Close()
    {
		// This clears the background loaded by the chosen pack set; the next Open(object) loads
		// one again.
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
        INGUIWinMgr.GetInst.ClouseWindow("CGUILevelUpPackPopup");
        FModManager.GetInstance.PlaySoundUI(6022);
    }

    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // obj is the button parameter set by DataSetting; in the Windows or macOS editor it goes
        // straight to SendCashShopBuy, and elsewhere to SendCheckPremium.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            CSingleton<ServerManager>.GetInst.SendCheckPremium((int)obj);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendCashShopBuy((int)obj);
        }
    }
}
