namespace Common
{
    /// <summary>
    /// Item grade of scroll boxes, shown in blue by CPopup. No table in the code gives its number;
    /// it is taken as the grade after DynastyGrade.
    /// </summary>
    public enum eGradeType
    {
        eScrollBox = 9,
    }
}
