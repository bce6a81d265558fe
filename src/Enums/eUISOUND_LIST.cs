namespace Common
{
    /// <summary>
    /// UI sound ids for FModManager.PlaySoundUI (6022 is the button/popup sound).
    /// </summary>
    public enum eUISOUND_LIST
    {
        BTN_CLICK = 6022,
    }
}
