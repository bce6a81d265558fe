/*
 * Hit kinds from Normal at 0; Total, at 6, counts the six before it.
 */
namespace Common
{
    public enum eHitCount
    {
        Normal,
        Critical,
        Skill1,
        Skill2,
        Skill3,
        Skill4,
        Total,
    };
}
