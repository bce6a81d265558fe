namespace Common
{
    /// <summary>
    /// Dungeon talk moments.
    /// </summary>
    public enum eDnuTalkType
    {
        FirstWave,
        BossWave,
    }
}
