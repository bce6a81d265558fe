/// <summary>
/// Page number, Vector2 position, text number and line-up value for one text placement.
/// </summary>
public class CWebToonTextData
{
    public int Page;
    public UnityEngine.Vector2 Pos;
    public int TextNum;
    public int LineUp;
};
