namespace Common
{
    /// <summary>
    /// Item rarity; legend is the legend item grade.
    /// </summary>
    public enum eRarity
    {
        ELEGEND = 7,
    }
}
