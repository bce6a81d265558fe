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
    /// A purchase with gold or carats was made: the summon window shows what came out.
    /// </summary>
    public void ShopBuyAck(C2G_SHOP_BUY_ACK ack_)
    {
        INGUIWinMgr.GetInst.OpenWindow("CGUISummonWin", ack_);
        RefreshShop();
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
