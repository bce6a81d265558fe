namespace Common
{
    /// <summary>
    /// Item grade kinds.
    /// </summary>
    public enum eGradeType
    {
        eScrollBox,
    }
}
