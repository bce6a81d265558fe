namespace Common
{
    /// <summary>
    /// Damage popup kinds for CBattleUIManager.CreateDamage: 0 hit, 1 critical, 2 heal (blue),
    /// 3 evasion, 4 damage over time, 5 shield hit, as CBattleChr passes them by number.
    /// </summary>
    public enum eShowDamageType
    {
        Damage_BlueNum = 2,
        Damage_Enemy_BleedingCurse = 4,
    }
}
