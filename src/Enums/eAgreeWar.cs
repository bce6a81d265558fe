namespace Common
{
    /// <summary>
    /// Content unlock rows of the contents-level table (MemContantsLevelData index).
    /// </summary>
    public enum eAgreeWar
    {
        InifityOpen,
        TownOpen,
        SpecialOpen,
        ArenaOpen,
    }
}
