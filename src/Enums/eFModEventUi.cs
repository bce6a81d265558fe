namespace Common
{
    /// <summary>
    /// UI sound ids for FModManager.PlaySoundUI.
    /// </summary>
    public enum eFModEventUi
    {
        UI_Popup = 6022,
        UI_Button_Ok = 6022,
    }
}
