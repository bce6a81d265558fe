namespace Common
{
    /// <summary>
    /// Dungeon difficulty; the server difficulty number (0 easy .. 3 very hard) casts to it.
    /// </summary>
    public enum eDifficultType
    {
        Easy,
        Normal,
        Hard,
        VeryHard,
    }
}
