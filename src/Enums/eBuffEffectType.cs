namespace Common
{
    /// <summary>
    /// How a buff effect plays, as the data file stores it (0 plays once).
    /// </summary>
    public enum eBuffEffectType
    {
        eLoop = 1,
    }
}
