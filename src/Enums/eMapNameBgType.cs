/// <summary>
/// Map name background icon numbers (0 the normal map).
/// </summary>
public enum eMapNameBgType
{
    Hell = 1,
}
