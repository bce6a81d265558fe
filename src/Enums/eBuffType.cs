namespace Common
{
    /// <summary>
    /// Buff or debuff, as the data file stores it; None for a buff row of neither kind.
    /// </summary>
    public enum eBuffType
    {
        None,
        Buff,
        Debuff,
    }
}
