/// <summary>
/// Index of each formula variable in the value list CLunaFunction evaluates: the letters a..i of
/// a formula name these slots in this order.
/// </summary>
public enum ENUM_Function
{
    Base,
    BaseBuff,
    SkillDamage,
    CriticalDamage,
    Defense,
    AttackPenetrating,
    Buff_,
    ActionResult,
    ResultBuff,
}
