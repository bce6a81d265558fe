/// <summary>
/// Left/right arrow buttons of the hell dungeon window (array index).
/// </summary>
public enum eArrowBt
{
    LeftArrowBt,
    RightArrowBt,
}
