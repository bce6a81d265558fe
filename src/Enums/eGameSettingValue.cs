namespace Common
{
    /// <summary>
    /// Stored setting value, as the settings rows save it: 1 the first choice (On), 2 the second (Off),
    /// 3 the third of a three-choice row. eGameSettingGraphic and eGameSettingFps share these numbers
    /// (High/Middle/Low = 1/2/3), as GetGameSettingValue reads all of them.
    /// </summary>
    public enum eGameSettingValue
    {
        On = 1,
        Off = 2,
        Mid = 3,
    }
}
