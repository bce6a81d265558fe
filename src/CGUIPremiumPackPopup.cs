/*
 * Shows one of three premium pack offers and forwards a purchase request for the chosen one. Init
 * finds the window's labels, background and four reward slots once, and wires the close and buy
 * buttons. Open takes a shop index from the player's current premium code, or else the smallest
 * key in the premium shop table, and uses its last digit to pick a pack. Each pack method sets the
 * background and title strings, fixes BuyIndex to its own index, and calls DataSetting to fill the
 * reward slots and price from the table. The buy button then sends that BuyIndex to the server.
 */
using System.Collections.Generic;
using UnityEngine;

public class CGUIPremiumPackPopup : INGUIWin
{
    GameObject MemXBtn;

    /// <summary>
    /// The main title and its shadow child always receive the same text and size.
    /// </summary>
    UILabel[] MemTitle = new UILabel[2];
    UILabel MemTitleInfo;
    UILabel MemBuyWarringTxt;
    UITexture MemBg;


    /// <summary>
    /// Four reward slots under Grid_Reward; MemIcon and MemItemName use the same index as the slot
    /// they were read from.
    /// </summary>
    GameObject[] MemRunchingPackObj = new GameObject[4];
    UITexture[] MemIcon = new UITexture[4];
    UILabel[] MemItemName = new UILabel[4];


    GameObject MemBuyBt;
    UILabel MemBuyBtTxt;
    /// <summary>
    /// Shop table key of the pack on show. Open derives it, the pack methods overwrite it with
    /// their own index, and BuyBtTuoch sends it.
    /// </summary>
    int BuyIndex;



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

        for (int i = 0; i < MemRunchingPackObj.Length; i++)
        {
            // For i = 0..3 the path runs from Grid_Reward/01_Icon to Grid_Reward/04_Icon.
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
        MemBuyWarringTxt.text = CSingleton<CStringManager>.GetInst.GetString(1873);
        MemBuyWarringTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1873);
        base.LanguageSetting();
    }

    public override void Open()
    {
        Debug.Log(CSingleton<CPlayerManager>.GetInst.MemPlayerData.NowPremiumCode);

        // If the player already holds a premium code, the next offer is NextIndex of the first
        // entry stored under that code.
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)CSingleton<CPlayerManager>.GetInst.MemPlayerData.NowPremiumCode))
        {
            BuyIndex = (int)CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)CSingleton<CPlayerManager>.GetInst.MemPlayerData.NowPremiumCode][0].NextIndex;
            Debug.Log("넥코 = " + BuyIndex);

        }
        else
        {
            // A zero BuyIndex is replaced by the first key, and after that only smaller keys
            // replace it, so from zero this ends at the smallest key. Example: keys 10000003 then
            // 10000001 leave 10000001.
            foreach (KeyValuePair<uint, List<CPremiumData>> pair in CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData)
            {
                if (BuyIndex == 0 || BuyIndex > pair.Key)
                {
                    BuyIndex = (int)pair.Key;
                }
            }
        }
        Debug.Log("샵인덱스 뭐 나오냐? =" + BuyIndex);

        // Zero means the table gave no index. The window is asked to close and Open returns
        // before the switch and base.Open.
        if (BuyIndex == 0)
        {
            INGUIWinMgr.GetInst.ClouseWindow("CGUIPremiumPackPopup");
            return;
        }

        // Only the last decimal digit picks the pack: 10000002 % 10 = 2 calls Pack2Select. Other
        // remainders set up no pack, but base.Open still runs.
        switch (BuyIndex % 10)
        {
            case 1:
                Pack1Select();
                break;
            case 2:
                Pack2Select();
                break;
            case 3:
                Pack3Select();
                break;

        }


        base.Open();
    }

    public override void Open(object value_)
    {


        base.Open(value_);
    }

    /// <summary>
    /// The three pack methods differ only in background texture, string ids and index. Each writes
    /// its index to BuyIndex and to the buy button's listener parameter before DataSetting reads
    /// BuyIndex.
    /// </summary>
    public void Pack1Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_PremiumPackage_01");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1858);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1858);
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1858);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1858);
        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1859);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1859);
        
        BuyIndex = 10000001;
        UIEventListener.Get(MemBuyBt).parameter = 10000001;

        DataSetting();
    }


    public void Pack2Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_PremiumPackage_02");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1860);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1860);
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1860);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1860);
        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1861);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1861);
        
        BuyIndex = 10000002;
        UIEventListener.Get(MemBuyBt).parameter = 10000002;
        DataSetting();
    }

    public void Pack3Select()
    {
        MemBg.mainTexture = CLoadAssetTexture.GetInstance.Load("BM_PremiumPackage_03");
        MemTitle[0].text = CSingleton<CStringManager>.GetInst.GetString(1862);
        MemTitle[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1862);
        MemTitle[1].text = CSingleton<CStringManager>.GetInst.GetString(1862);
        MemTitle[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1862);
        MemTitleInfo.text = CSingleton<CStringManager>.GetInst.GetString(1863);
        MemTitleInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1863);
        
        BuyIndex = 10000003;
        UIEventListener.Get(MemBuyBt).parameter = 10000003;

        DataSetting();
    }

    /// <summary>
    /// Fills the reward slots in order from the list under BuyIndex, putting entry i into slot i.
    /// The list needs one to four entries, so that it fits the four-slot arrays and pack[0] exists
    /// for the price.
    /// </summary>
    public void DataSetting()
    {
        List<CPremiumData> pack = null;

        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)BuyIndex))
        {
            pack = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)BuyIndex];

            
        }

        for (int i = 0; i < pack.Count; i++)
        {
            // ImageName holds a number here; it is parsed to select a texture index on the slot
            // rather than loaded as an asset name.
            MemIcon[i].sellectTextureNum = int.Parse(pack[i].ImageName);
            // Item text is picked by the current language type, as with every localized array in
            // this code.
            MemItemName[i].text = pack[i].Iteminfo[(int)CStringManager.MemStringType];
        }

        // The price text comes from the first entry only.
        MemBuyBtTxt.text = pack[0].CostText;

    }

    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
    }

    public override void Close()
    {
        // Clearing the background drops the texture while the window is closed; the next pack
        // method loads it again.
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

    /// <summary>
    /// Btn_X handler: closes the window by name through the window manager and plays UI sound 6022.
    /// </summary>
    void Close(GameObject go, object obj)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIPremiumPackPopup");
        FModManager.GetInstance.PlaySoundUI(6022);
    }


    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Outside the Windows and macOS editors a premium check is sent. In the editor
        // SendCashShopBuy is sent directly with the same index.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
            CSingleton<ServerManager>.GetInst.SendCheckPremium(BuyIndex);
        else
        {
            CSingleton<ServerManager>.GetInst.SendCashShopBuy(BuyIndex);
        }
    }
}
