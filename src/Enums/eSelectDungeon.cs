namespace Common
{
    /// <summary>
    /// Where the lobby returns after a dungeon.
    /// </summary>
    public enum eSelectDungeon
    {
        Nomal,
    }
}
