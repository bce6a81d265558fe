namespace Common
{
    /// <summary>
    /// Window order value passed with the soldier board popup.
    /// </summary>
    public enum eSoundBankType
    {
        BGM_Popup = 1,
    }
}
