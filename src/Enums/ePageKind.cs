namespace Common
{
    /// <summary>
    /// Shop tabs. CGUIMainShopWin.ShopTapNumber takes an int tab number, so these are int
    /// constants: key, gold and carat (cash) tabs in the shop's tab order.
    /// </summary>
    public static class ePageKind
    {
        public const int KIND_KEY = 2;
        public const int KIND_GOLD = 3;
        public const int KIND_CASH = 4;
    }
}
