namespace Common
{
    /// <summary>
    /// Achievement reward kind, as the data file and server store it.
    /// </summary>
    public enum eAchievementResultType
    {
        Gold,
        Cash,
        Honor,
        Key,
        Card,
        SkillBook,
    }
}
