using UnityEngine;

namespace Common
{
    /// <summary>
    /// 초상화
    /// </summary>
    public enum eQuestPortraitPos
    {
        None,
        /// <summary>
        /// 왼쪽
        /// </summary>
        Left,
        
        /// <summary>
        /// 오른쪽
        /// </summary>
        Right,
        /// <summary>
        /// MAX is 3 and counts None as well as Left and Right.
        /// </summary>
        MAX
    }
}
