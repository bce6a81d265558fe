namespace Common
{
    /// <summary>
    /// Result codes of a dungeon clear request (0 a normal clear).
    /// </summary>
    public enum eJobResult
    {
        InvalidCheat = 1,
    }
}
