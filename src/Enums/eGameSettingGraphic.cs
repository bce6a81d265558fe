namespace Common
{
    /// <summary>
    /// Graphics level, numbered as the settings row's buttons save it (High, Med, Low).
    /// </summary>
    public enum eGameSettingGraphic
    {
        High = 1,
        Middle = 2,
        Low = 3,
    }
}
