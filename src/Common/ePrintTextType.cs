/*
 * Six colors take 0 to 5, then Combo, Critical, Hit and Miss take 6 to 9.
 */
namespace Common
{
    public enum ePrintTextType
    {
        Blue,
        Gray,
        Green,
        Red,
        Yellow,
        Purple,
        Combo,
        Critical,
        Hit,
        Miss,
    };
}
