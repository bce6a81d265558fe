namespace Common
{
    /// <summary>
    /// Kind of battle the battle manager runs.
    /// </summary>
    public enum eBattleType
    {
        Normal,
        Week,
        Warfare,
        Raid,
        Arena,
        GuildBattle,
        DestinyTower,
    }
}
