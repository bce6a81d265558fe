/*
 * Target stat kinds, numbered from None at 0 to Def at 5.
 */
namespace Common
{
    public enum eTargetStat
    {
        None,
        HpOther,
        HpSelf,
        Att,
        Damage,
        Def,
    }
}
