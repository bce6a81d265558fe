namespace Common
{
    /// <summary>
    /// How a buff applies, as the data file stores it.
    /// </summary>
    public enum eBuffApplication
    {
        Dote,
    }
}
