namespace Common
{
    /// <summary>
    /// Side of an aura list: 0 player, 1 monster.
    /// </summary>
    public enum eCharacterType
    {
        Player,
        Monster,
    }
}
