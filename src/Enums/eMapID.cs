namespace Common
{
    /// <summary>
    /// Dungeon map ids (numbers as the data uses them).
    /// </summary>
    public enum eMapID : uint
    {
    }
}
