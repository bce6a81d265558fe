namespace Common
{
    /// <summary>
    /// UI sound ids for FModManager.PlaySoundUI.
    /// </summary>
    public enum eSoundUI
    {
        BTN_CANCLE = 6022,
    }
}
