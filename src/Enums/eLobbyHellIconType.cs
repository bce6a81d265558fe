/// <summary>
/// Icon numbers of the hell part map.
/// </summary>
public enum eLobbyHellIconType
{
    PlayAble,
    Boss,
}
