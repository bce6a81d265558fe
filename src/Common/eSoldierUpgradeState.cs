using UnityEngine;

namespace Common
{
    public enum eSoldierUpgradeState
    {
        /// <summary>
        /// -1 makes Reinforcement 0, so a default field is Reinforcement, not None.
        /// </summary>
        None = -1,      //없음
        Reinforcement,  //강화
        Evolution,      //진화
        Combine,        //조합
        Transcendence,  //초월
    }
}
