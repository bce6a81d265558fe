using UnityEngine;

namespace Common
{
    /// <summary>
    /// 브이아이피별 컨텐츠 목록.
    /// </summary>
    public enum eVipContents
    {
        /// <summary>
        /// No content: -1, so eKeyMax stays 0.
        /// </summary>
        NONE = -1,

        /// <summary>
        /// 키 보유맥스량
        /// </summary>
        eKeyMax,

        /// <summary>
        /// 일일 아레나초기화 가능 count
        /// </summary>
        eArenaReset,

        /// <summary>
        /// 일일 아레나 쿨타임 초기화 가능 count
        /// </summary>
        eArenaCoolTimeInitCount,

        /// <summary>
        /// 지옥 던전 일일도전 횟수 증가
        /// </summary>
        eHellDungeonTry,

        /// <summary>
        /// 공성전 방어 결과 보상추가 가능
        /// </summary>
        eTownRewardPlus,

        /// <summary>
        /// eSigeRewardPlus is 5; eMax is 8, the content count, while it stays last.
        /// </summary>
        eSigeRewardPlus,

        /// <summary>
        /// 캐시 소환시 공성 취득량추가
        /// </summary>
        eSigeCount,

        /// <summary>
        /// 일일 공성전 쿨타임 초기화 가능 count
        /// </summary>
        eSigeCoolTimeInitCount,

        /// <summary>
        /// Max
        /// </summary>
        eMax,
    }
}
