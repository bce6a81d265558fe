namespace Common
{
    /// <summary>
    /// UI sound ids for FModManager.PlaySoundUI.
    /// </summary>
    public enum eSoundListUI
    {
        UI_Click = 6022,
    }
}
