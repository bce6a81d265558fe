namespace Common
{
    /// <summary>
    /// Siege weapon slots per team (second size of CCharMngr.MemFormationWeapon).
    /// </summary>
    public enum eSoldierPosByTeam
    {
        Max = 8,
    }
}
