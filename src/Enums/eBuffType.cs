namespace Common
{
    /// <summary>
    /// Buff or debuff, as the data file stores it.
    /// </summary>
    public enum eBuffType
    {
        Buff,
        Debuff,
    }
}
