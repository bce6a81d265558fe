/// <summary>
/// Castle damage stages whose wall explosion CWarfareWallMngr plays.
/// </summary>
public enum CHARTYPE
{
    CASTLE_SMALL,
    CASTLE_MIDDLE,
    CASTLE_LARGE,
}
