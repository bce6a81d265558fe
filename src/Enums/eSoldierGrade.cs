namespace Common
{
    /// <summary>
    /// Star rank of a soldier: G is 1 star up to A at 7.
    /// </summary>
    public enum eSoldierGrade
    {
        Grade_G = 1,
        Grade_F = 2,
        Grade_E = 3,
        Grade_D = 4,
        Grade_C = 5,
        Grade_B = 6,
        Grade_A = 7,
    }
}
