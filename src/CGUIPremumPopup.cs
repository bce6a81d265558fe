/*
 * Shows the player's next premium offer and sends a premium check when its button is pressed. Init
 * only wires the buy and close buttons. LanguageSetting does the rest: it sets the fixed strings,
 * chooses MemNowShopIndex from the player's premium code or the smallest table key, and fills the
 * name, description, image and price from the first table entry under that index. Btn reads the
 * same index, so it depends on LanguageSetting having run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class CGUIPremumPopup : INGUIWin
{
    /// <summary>
    /// Key into the premium shop table, chosen in LanguageSetting; zero means no offer was found.
    /// </summary>
    uint MemNowShopIndex;

    public override void Init()
    {
        UIButton m_uibtn = MemWin.transform.FindChild("Body/Premium/Btn").GetComponent<UIButton>();
        UIEventListener.Get(m_uibtn.gameObject).onClick = Btn;

        GameObject ExitBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(ExitBtn).onClick = Close;
    }

    public override void LanguageSetting()
    {
        UILabel m_uitxt = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<CStringManager>.GetInst.GetString(73);
        m_uitxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(73);

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Name/Name_Text1").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<CStringManager>.GetInst.GetString(80);
        m_uitxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(80);

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Name/Info_Text").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<CStringManager>.GetInst.GetString(1242);
        m_uitxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1242);

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Btn/Label_0").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<CStringManager>.GetInst.GetString(81);
        m_uitxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(81);

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Warning_Text").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<CStringManager>.GetInst.GetString(82);
        m_uitxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(82);
        Debug.Log("CPlayerManager.GetInst.MemPlayerData.NowPremiumCode");

        // Reset first so the minimum search below starts from zero on every call.
        MemNowShopIndex = 0;

        // With a known premium code, the offer shown is NextIndex of the first entry under that
        // code.
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)CSingleton<CPlayerManager>.GetInst.MemPlayerData.NowPremiumCode))
        {
            MemNowShopIndex = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[(uint)CSingleton<CPlayerManager>.GetInst.MemPlayerData.NowPremiumCode][0].NextIndex;
        }
        else
        {
            // Otherwise the smallest key is kept: zero is replaced by the first key, and after
            // that only smaller keys win. Example: keys 10000002 and 10000001, in either order,
            // leave 10000001.
            foreach (KeyValuePair<uint, List<CPremiumData>> pair in CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData)
            {
                
                if (MemNowShopIndex == 0 || MemNowShopIndex > pair.Key)
                {
                    MemNowShopIndex = pair.Key;
                }
            }
        }

        Debug.Log("샵인덱스 뭐 나오냐? =" + MemNowShopIndex);

        // With no index the window is closed, and the product labels below keep whatever they held
        // before.
        if (MemNowShopIndex == 0)
        {
            INGUIWinMgr.GetInst.ClouseWindow("CGUIPremumPopup");
            return;
        }

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Name/Name_Text0").GetComponent<UILabel>();

        // The name label and its shadow get the same localized name, picked by the current
        // language type.
        m_uitxt.text = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].ItemName[(int)CStringManager.MemStringType];



        m_uitxt = MemWin.transform.FindChild("Body/Premium/Name/Name_Text0/Shadow_Text").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].ItemName[(int)CStringManager.MemStringType];

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Product/Label").GetComponent<UILabel>();

        m_uitxt.text = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].Iteminfo[(int)CStringManager.MemStringType];

        UITexture uitex = MemWin.transform.FindChild("Body/Premium/Product/Sprite").GetComponent<UITexture>();

        // Here ImageName is used as an asset name passed to the texture loader.
        uitex.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].ImageName);

        m_uitxt = MemWin.transform.FindChild("Body/Premium/Btn/Label_1").GetComponent<UILabel>();

        // The cost text is wrapped as " (price)" and shown next to the label set from string 81.
        m_uitxt.text = " (" + CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].CostText + ")";
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Update()
    {

    }

    private void Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        
        // The cost type is stored in CGUISummonMgr before the check is sent, so it is already in
        // place when the request leaves.
        CSingleton<CGUISummonMgr>.GetInst.BuyCostType = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].CostType;
        CSingleton<ServerManager>.GetInst.SendCheckPremium((int)MemNowShopIndex);
        Debug.Log("MemNowShopIndex = " + MemNowShopIndex);
    }

    /// <summary>
    /// Closes the window by name through the manager; unlike the buy button, it plays no sound.
    /// </summary>
    private void Close(GameObject go, object obj)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIPremumPopup");
    }
}
