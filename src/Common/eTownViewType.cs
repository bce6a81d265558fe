namespace Common
{
    /// <summary>
    /// 타운 뷰 타입
    /// </summary>
    public enum eTownViewType
    {
        ///<summary>
        /// 내가 내 타운을 보고 있을 경우.
        ///</summary>
        MyView,

        ///<summary>
        /// 친구 타운에 놀러 가있음.
        ///</summary>
        FriendTown,

        ///<summary>
        /// 공성전 대전 화면.
        ///</summary>
        MatchView,
    }
}
