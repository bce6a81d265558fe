/// <summary>
/// UI sound ids. CGUIMatchMain passes them to FModManager.PlaySoundUI without a cast, so they are
/// uint constants rather than enum members; 6022 is the button sound.
/// </summary>
public static class eSOUND_UI_LIST
{
    public const uint eSOUND_UI_CLICK_2 = 6022;
}
