namespace Common
{
    /// <summary>
    /// Item grades used by number: Legend - 1 is grade 6, the grade the item popups test by number.
    /// </summary>
    public enum eItemGrade
    {
        Legend = 7,
        DynastyGrade = 8,
    }
}
