namespace Common
{
    /// <summary>
    /// Achievement tab, as the data file stores it; Daily..Item follow the window's tab order.
    /// </summary>
    public enum eAchievementType
    {
        None,
        Daily,
        Battle,
        Card,
        Item,
        Social,
        Event,
    }
}
