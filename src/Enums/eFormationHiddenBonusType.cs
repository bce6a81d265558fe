namespace Common
{
    /// <summary>
    /// Formation bonus name labels (array index).
    /// </summary>
    public enum eFormationHiddenBonusType
    {
        Vertical,
        Over,
    }
}
