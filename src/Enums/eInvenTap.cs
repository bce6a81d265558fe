namespace Common
{
    /// <summary>
    /// Inventory tabs (second and third tab).
    /// </summary>
    public enum eInvenTap
    {
        Tap2 = 1,
        Tap3 = 2,
    }
}
