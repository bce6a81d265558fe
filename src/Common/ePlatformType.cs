//UniConfig 에서 참고
using UnityEngine;

namespace Common
{
    /// <summary>
    /// 플랫폼 기종에 상관없이 ePlatformType.Android을 리턴한다.
    /// </summary>
    public enum ePlatformType
    {
        ///<summary>
        /// 모바일.
        ///</summary>
        Android,

        ///<summary>
        /// 모바일.
        ///</summary>
        IPhone,

        ///<summary>
        /// 에디터에서 체크되는 값이니 바꾸는것 기대하지말라. 정신건강에 좋다.
        ///</summary>
        Window,
    }
}
