namespace Common
{
    /// <summary>
    /// Background music tracks FModManager plays.
    /// </summary>
    public enum eBGMType
    {
        Main,
        Lobby,
        Dungeon,
        EventDungeon,
        Arena,
        Siege,
    }
}
