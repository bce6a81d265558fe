namespace Common
{
    /// <summary>
    /// Achievement state as the server sends it (0 in progress, 1 not done, 2 reward taken).
    /// </summary>
    public enum eAchievementResultState
    {
        Complete = 2,
    }
}
