namespace Common
{
    /// <summary>
    /// Character model loading state of a soldier list.
    /// </summary>
    public enum eCharacterLoadState
    {
        ON,
        LOAD,
    }
}
