namespace Common
{
    /// <summary>
    /// Reach of an attack or skill, as the data files store it.
    /// </summary>
    public enum eDistance
    {
        NONE,
        Short,
        Dash,
        Front_Short,
        Center_Short,
        Long,
        Center_Long,
        All,
    }
}
