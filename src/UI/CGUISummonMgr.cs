using ServerNet.Protocol.Tcp;

/// <summary>
/// What the shop is buying right now (store index, cost, limits, the tab it was bought from) and
/// what happens when the server answers the purchase: the summon window shows the result and the
/// open shop is refreshed.
/// </summary>
public class CGUISummonMgr : CSingleton<CGUISummonMgr>
{
    public int StoreIndex;
    public Common.ShopCostType BuyCostType;
    public float CostValue;
    public float BuyCostMoney;
    public int HonorType;
    public int HonorLimt;
    /// <summary>
    /// The shop tab the purchase was made from; the shop reopens on it.
    /// </summary>
    public int TabType;

    /// <summary>
    /// A purchase with gold, carats or honor was made: the server's new balances replace the local
    /// ones, the soldiers and items it brought go to their managers as new, and the summon window
    /// shows what came out over the shop (which reopens on the row's tab when it closes).
    /// </summary>
    public void ShopBuyAck(C2G_SHOP_BUY_ACK ack_)
    {
        CSingleton<CPlayerManager>.GetInst.PlayerCash = ack_.UpdateCash;
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.UpdateGold;
        CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack_.UpdateHonor;

        foreach (SSoldierData soldier in ack_.SoldierDataList)
        {
            CSingleton<CSoldierDataManager>.GetInst.InputData(soldier.soldier_pk, (uint)soldier.soldier_code, false, (uint)soldier.level, (uint)soldier.enchant, true);
        }
        CSingleton<CItemInventoryDataMgr>.GetInst.AddItemList(ack_.ItemDataList, true);

        // Shop lists are keyed by tab number + 1 (summon 2 ... honor 6).
        CMainShopData row = CSingleton<COtherXMLParser>.GetInst.GetShopData_byCode((uint)ack_.ShopIndex);
        if (row != null)
        {
            TabType = row.TabIndex - 1;
        }

        INGUIWinMgr.GetInst.OpenWindow("CGUISummonWin", ack_);
    }

    /// <summary>
    /// A purchase paid with real money was made.
    /// </summary>
    public void ShopCashBuyAck(C2G_SHOP_CASH_BUY_ACK ack_)
    {
        RefreshShop();
    }

    /// <summary>
    /// Keys were bought.
    /// </summary>
    public void KeyBuyAck()
    {
        RefreshShop();
    }

    private void RefreshShop()
    {
        INGUIWin shop;
        if (INGUIWinMgr.GetInst.MemWinList.TryGetValue("CGUIMainShopWin", out shop) && shop.MemOpen)
        {
            shop.Open();
        }
    }
}
