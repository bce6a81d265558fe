namespace Common
{
    /// <summary>
    /// Frame-rate level (60/50/30), numbered as the settings row's buttons save it (High, Med, Low).
    /// </summary>
    public enum eGameSettingFps
    {
        High = 1,
        MiddleHigh = 2,
        Middle = 3,
    }
}
