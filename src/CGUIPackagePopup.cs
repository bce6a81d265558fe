/*
 * Shows one premium package offer. Open takes 0 for a fixed package entry or any other int for the
 * package matched to the player's level. It reads name, info, image and price from the first data
 * entry and marks the matching event-stack step as done. The buy button records the cost type and
 * sends the store index for a premium check. The close button asks for confirmation before
 * closing, and closing resets the dungeon clear state.
 */
using UnityEngine;

public class CGUIPackagePopup : INGUIWin
{
    /// <summary>
    /// Store index of the shown package; it stays 0 when no list is found.
    /// </summary>
    uint MemNowShopIndex;   //current Popup shopindex
    int MemPackageType;     //선물팩과 첫결제 화면에 대한 타입
    System.Collections.Generic.List<CPremiumData> MemPremiumDataList;

    public CGUIPackagePopup()
    {
    }

    public override void Init()
    {
        // Only the buy and close buttons are bound here. The labels are looked up again in
        // LanguageSetting and Open.
        UIButton btn0 = MemWin.transform.FindChild("Body/Premium/Btn").GetComponent<UIButton>();
        UIEventListener.Get(btn0.gameObject).onClick = Btn;
        GameObject obj = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(obj).onClick = Close;
    }

    public override void LanguageSetting()
    {
        UILabel Label;
        //버튼Text
        Label = MemWin.transform.FindChild("Body/Premium/Warning_Text").GetComponent<UILabel>();
        Label.text = CSingleton<CStringManager>.GetInst.GetString(82);
        Label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(82);
        Label = MemWin.transform.FindChild("Body/Premium/Btn/Label_0").GetComponent<UILabel>();
        Label.text = CSingleton<CStringManager>.GetInst.GetString(81);
        Label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(81);
    }

    public override void Open(object value_)
    {
        UILabel Label;
        Label = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        Label.text = CSingleton<CStringManager>.GetInst.GetString(1631);
        Label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1631);
        //0->선물팩 1->첫결제
        MemPackageType = (int)value_;
        // Reset before the lookup, so a null list leaves it at 0.
        MemNowShopIndex = 0;

        if (MemPackageType == 0)
        {
            // Type 0 always reads entry 90000001, which must exist in the premium data or the
            // indexer throws.
            MemPremiumDataList = CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[90000001u]; 
        }
        else
        {
            // Any other type uses the list for the player's current level.
            MemPremiumDataList = CSingleton<COtherXMLParser>.GetInst.GetPremiumData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level);
        }
                       
        if (MemPremiumDataList != null)
        {
            MemNowShopIndex = MemPremiumDataList[0].StoreIndex;
        }

        if (MemNowShopIndex == 0)
        {
            INGUIWinMgr.GetInst.ClouseWindow("CGUIPremumPopup");
        }

        Label = MemWin.transform.FindChild("Body/Premium/Name/Name_Text0").GetComponent<UILabel>();
        // Every label uses the first entry, with its text picked by the current language index.
        Label.text = MemPremiumDataList[0].ItemName[(int)CStringManager.MemStringType];
        Label = MemWin.transform.FindChild("Body/Premium/Name/Name_Text0/Shadow_Text").GetComponent<UILabel>();
        Label.text = MemPremiumDataList[0].ItemName[(int)CStringManager.MemStringType];
        Label = MemWin.transform.FindChild("Body/Premium/Product/Label").GetComponent<UILabel>();
        Label.text = MemPremiumDataList[0].Iteminfo[(int)CStringManager.MemStringType];
        Label = MemWin.transform.FindChild("Body/Premium/Name/Info_Text").GetComponent<UILabel>();
        Label.text = MemPremiumDataList[0].Text[(int)CStringManager.MemStringType];

        UITexture Texture;

        Texture = MemWin.transform.FindChild("Body/Premium/Product/Sprite").GetComponent<UITexture>();
        Texture.mainTexture = CLoadAssetTexture.GetInstance.Load(MemPremiumDataList[0].ImageName);

        UILabel btnLabel;
        btnLabel = MemWin.transform.FindChild("Body/Premium/Btn/Label_1").GetComponent<UILabel>();
        // The price is looked up again by store index and wrapped as " (price)" after the button
        // label.
        btnLabel.text = " (" + CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[MemNowShopIndex][0].CostText + ")";


        // Marks the event-stack step that matches the package type as done.
        if (MemPackageType == 0)
        {
            CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.Packeage_FirstConnent);
        }
        else
        {
            // For level packages, a PlayerPrefs flag named from the level and then the nickname is
            // set to 1. For example, level 10 gives "PlayerLeveUp_10" followed by the nick.
            CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.Packeage_UserLevel);


            //is Playerpref to save First
            PlayerPrefs.SetInt("PlayerLeveUp_" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick, 1);
            
        }

        // base.Open() is called without the value, after all content is set.
        base.Open();
    }

    public override void Close()
    {
        // The data list is dropped on close, and Btn reads it.
        MemPremiumDataList = null;

        // Buy End Return MainFlow
        CSingleton<DungeonDataMgr>.GetInst.ReSetDungeonClear();


        base.Close();
    }

    public override void Update()
    {
    }

    //btn delegate methords

    void Btn(GameObject ptr_, object obj_)
    {
        // Stores the first entry's cost type in the summon manager, then sends the premium check
        // for MemNowShopIndex.
        FModManager.GetInstance.PlaySoundUI(6022u);
        FModManager.GetInstance.PlaySoundUI(6022u);
        //Cost Type GetOt CostType
        CSingleton<CGUISummonMgr>.GetInst.BuyCostType = MemPremiumDataList[0].CostType;

        //보상 구매 작동
        Debug.Log((int)MemNowShopIndex);
        
        CSingleton<ServerManager>.GetInst.SendCheckPremium((int)MemNowShopIndex);
    }

    //닫기 버튼 델리게이트
    void Close(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // The X button only asks for confirmation, and only the OK callback, PopupOk, closes the
        // window.
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
            CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1630),
        (string)CSingleton<CStringManager>.GetInst.GetString(714),
        (string)CSingleton<CStringManager>.GetInst.GetString(718),
        string.Empty, string.Empty, new UIEventListener.VoidDelegate(PopupOk), null, false, false, false);
    }


    void PopupOk(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // Closes the confirmation popup first, then this window by its registered name.
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        INGUIWinMgr.GetInst.ClouseWindow("CGUIPackagePopup");
    }

}
