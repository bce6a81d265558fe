using UnityEngine;

namespace Common
{
    /// <summary>
    /// Friend 창 Type
    /// </summary>    
    public enum eFriendType
    {
        ///<summary>
        /// 친구 목록
        ///</summary>
        MyFriend,

        ///<summary>
        /// 친구 추천
        ///</summary>
        Recommend,

        ///<summary>
        /// 친구 요청
        ///</summary>
        Request,
    }
}
