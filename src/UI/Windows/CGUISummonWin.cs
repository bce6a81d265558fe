using ServerNet.Protocol.Tcp;
using UnityEngine;

/// <summary>
/// Summon window: what a shop purchase with gold, carats or honor brought, opened over the shop with
/// the purchase's answer. One slot a soldier or item summoned (icon and name from the data tables), or
/// for a gold or key row the row's own icon and name. "Summon Again" buys the same summon row once
/// more; closing shows the shop again.
/// </summary>
public class CGUISummonWin : INGUIWin
{
    /// <summary>
    /// An 11-summon fills the most slots.
    /// </summary>
    const int SlotCount = 11;

    UILabel MemTitleText;
    UILabel MemAgainText;
    UILabel MemCloseText;
    GameObject MemAgainBtn;
    GameObject[] MemSlot = new GameObject[SlotCount];
    UITexture[] MemSlotIcon = new UITexture[SlotCount];
    UILabel[] MemSlotName = new UILabel[SlotCount];

    int MemShown;
    int MemShopIndex;

    public override void Init()
    {
        MemTitleText = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();

        for (int i = 0; i < SlotCount; i++)
        {
            MemSlot[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_Slot").gameObject;
            MemSlotIcon[i] = MemSlot[i].transform.FindChild("Icon").GetComponent<UITexture>();
            MemSlotName[i] = MemSlot[i].transform.FindChild("Name").GetComponent<UILabel>();
        }

        MemAgainBtn = MemWin.transform.FindChild("Body/Btn_Again").gameObject;
        MemAgainText = MemAgainBtn.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(MemAgainBtn).onClick = AgainBtn;

        GameObject closeBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        MemCloseText = closeBtn.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(closeBtn).onClick = CloseBtn;

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(74);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(74);
        MemAgainText.text = CSingleton<CStringManager>.GetInst.GetString(89);
        MemAgainText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(89);
        MemCloseText.text = CSingleton<CStringManager>.GetInst.GetString(836);
        MemCloseText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(836);

        base.LanguageSetting();
    }

    /// <summary>
    /// value_ is the shop buy answer (C2G_SHOP_BUY_ACK).
    /// </summary>
    public override void Open(object value_)
    {
        C2G_SHOP_BUY_ACK ack = value_ as C2G_SHOP_BUY_ACK;
        MemShown = 0;
        MemShopIndex = ack == null ? 0 : ack.ShopIndex;
        int lang = (int)CStringManager.MemStringType;

        if (ack != null)
        {
            foreach (var soldier in ack.SoldierDataList)
            {
                MercenaryBase data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(soldier.soldier_code);
                if (data != null)
                    ShowSlot(data.MemTexture, data.MemName[lang]);
            }
            foreach (var item in ack.ItemDataList)
            {
                CItemData data = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)item.item_code);
                if (data != null)
                    ShowSlot(data.IconNumber, data.ItemName[lang]);
            }
        }

        // Gold and key rows bring no soldier or item: the slot shows the row itself.
        CMainShopData row = ack == null ? null : CSingleton<COtherXMLParser>.GetInst.GetShopData_byCode((uint)ack.ShopIndex);
        if (row != null && MemShown == 0)
        {
            ShowSlot(row.IconNumber, row.ItemName[lang]);
        }

        for (int i = MemShown; i < SlotCount; i++)
        {
            MemSlot[i].SetActive(false);
        }

        // Only a summon row can be summoned again.
        MemAgainBtn.SetActive(row != null && row.ItemType >= Common.ShopItemType.SoldierGacha && row.ItemType <= Common.ShopItemType.Item11Gacha);

        base.Open(value_);
    }

    void ShowSlot(int icon_, string name_)
    {
        if (MemShown >= SlotCount)
            return;
        MemSlot[MemShown].SetActive(true);
        MemSlotIcon[MemShown].sellectTextureNum = icon_;
        MemSlotName[MemShown].text = "[FF7D42]" + name_;
        MemShown++;
    }

    void AgainBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendShopBuy(MemShopIndex, 0);
    }

    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUISummonWin");

        // The shop tutorial's buy step ends with the result seen; its exit guide follows.
        if (CSingleton<CShopTutorialManager>.GetInst.TutorialState == Common.ShopTutorial.eINTRO_SHOP_BUY_VIEW)
        {
            CSingleton<CShopTutorialManager>.GetInst.CloseBuyView();
        }
    }
}
