// Part of the stand-in UI kit (NGUI): a slider is a progress bar the user can drag; it keeps the same value.
public class UISlider : UIProgressBar
{
}
