namespace Common
{
    /// <summary>
    /// What an attack call runs: a normal attack, the next queued attack, a counter, a siege weapon.
    /// </summary>
    public enum eAttackPage
    {
        Normal,
        Next,
        Count,
        Weapon,
    }
}
