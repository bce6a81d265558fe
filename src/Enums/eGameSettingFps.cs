namespace Common
{
    /// <summary>
    /// Frame-rate level (60/50/30); numbers match eGameSettingValue On/Mid/Off.
    /// </summary>
    public enum eGameSettingFps
    {
        High = 0,
        MiddleHigh = 1,
        Middle = 2,
    }
}
