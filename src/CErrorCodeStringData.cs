/// <summary>
/// Maps one integer code to ten text slots, each null until filled.
/// </summary>
public class CErrorCodeStringData
{
    public int Code;
    public string[] Text	= new string[10];
}
