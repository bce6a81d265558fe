/*
 * Help text kinds numbered from 0; eMax, at 38, counts the entries before it.
 */
using UnityEngine;

namespace Common
{
    public enum eHelpTextType
    {
        eSoldierGrow,
        eItemGrow,
        eChet,
        eGlobalSkill,
        eDestinyTower,
        eAttendance,
        eWarface,
        eVip,
        /// <summary>
        /// eVip is 7 and eVip1 is 8, so each eVipN has the value 7 plus N.
        /// </summary>
        eVip1,
        eVip2,
        eVip3,
        eVip4,
        eVip5,
        eVip6,
        eVip7,
        eVip8,
        eVip9,
        eVip10,
        eSiegeUpgrade,
        ePanther,
        eRsettime,
        /// <summary>
        /// e21 through e32 carry the values 21 through 32, matching their names.
        /// </summary>
        e21,
        e22,
        e23,
        e24,
        e25,
        e26,
        e27,
        e28,
        e29,
        e30,
        e31,
        e32,
        eRaid,
        eGrowPackage,
        eSoldierBoard,
        eReturnUser,
        eNewUser,
        eMax,
    }
}
