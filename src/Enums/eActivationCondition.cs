namespace Common
{
    /// <summary>
    /// When a passive skill fires, as the data file stores it.
    /// </summary>
    public enum eActivationCondition
    {
        Battle,
        Healed,
        NormalAttDamage,
        ConterBuff,
        Battleaura,
        HpLow,
        EnemyDead,
        NormalAtt,
        NormalAddAtt,
        TargetHpHeal,
    }
}
