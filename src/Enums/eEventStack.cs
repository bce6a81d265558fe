namespace Common
{
    /// <summary>
    /// Queued lobby events shown one after another.
    /// </summary>
    public enum eEventStack
    {
        Attendance,
        PlayerLevelUp,
        Packeage_FirstConnent,
        Packeage_UserLevel,
        ArenaDefencInfo,
        DestinyTower,
        HellDungeon,
        DailyDungeon,
        Guild,
        RaidBoss,
    }
}
