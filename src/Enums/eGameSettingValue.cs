namespace Common
{
    /// <summary>
    /// Stored on/off setting value. eGameSettingGraphic and eGameSettingFps share these numbers
    /// (High/Middle/Low = On/Mid/Off), as GetGameSettingValue reads all of them.
    /// </summary>
    public enum eGameSettingValue
    {
        On = 0,
        Mid = 1,
        Off = 2,
    }
}
