/// <summary>
/// The title frame's loading step; the frame holds one while its tables load.
/// </summary>
public class CTitleLoading
{
}
