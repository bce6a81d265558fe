using UnityEngine;

namespace Common
{
    /// <summary>
    /// 길드 직책
    /// </summary>
    public enum eGuildPostion
    {
        /// <summary>
        /// eNone is 0, so a default value holds no guild position.
        /// </summary>
        eNone,
        /// <summary>
        /// 길드 마스터 (길드 내 최고 관리자)
        /// </summary>
        eMaster,

        /// <summary>
        /// 부 길드 마스터 : 부 길드 마스터(길드 내 관리자)
        /// </summary>
        eSubMaster,
    }
}
