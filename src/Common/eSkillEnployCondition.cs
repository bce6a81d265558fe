/*
 * Conditions with None at 0, then Resurrection through BuffDispel at 1 to 4.
 */
using UnityEngine;

namespace Common
{
    public enum eSkillEnployCondition
    {
        None,
        Resurrection,
        Heal,
        DebuffDispel,
        BuffDispel,
    }
}
