namespace Common
{
    /// <summary>
    /// Graphics level; numbers match eGameSettingValue On/Mid/Off.
    /// </summary>
    public enum eGameSettingGraphic
    {
        High = 0,
        Middle = 1,
        Low = 2,
    }
}
