using UnityEngine;

namespace Common
{
    /// <summary>
    /// Starts at 1, so 0 names no reward; Cache is 5.
    /// </summary>
    public enum eRewardType
    {
        Mercenary = 1,  //용병
        SkillBook,      //스킬북
        Gold,           //골드
        Honor,          //명예
        Cache,          //캐시
    }
}
