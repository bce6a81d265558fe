namespace Common
{
    /// <summary>
    /// Soldier kind (MercenaryBase.MemSoldierType).
    /// </summary>
    public enum eSoldierType
    {
        normal,
        grand,
        monster,
        STP_WARRIOR,
        STP_ARCHOR,
    }
}
