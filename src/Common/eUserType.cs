namespace Common
{
    /// <summary>
    /// 유저가 게임을 하기 위해 주력으로 사용중인 계정 형태.
    /// 최초의 상태는 NONE이다.
    /// </summary>
    public enum eUserType
    {
        ///<summary>
        /// 비상태
        ///</summary>
        NONE = 0,
        
        ///<summary>
        /// SSO 계정을 통한 로그인 방식.
        ///</summary>
        Fenvirio = 1,

        ///<summary>
        /// SSO를 통한 게스트방식.
        ///</summary>
        Guest = 2,

        ///<summary>
        /// 페이스북 SNS 계정으로 연결됨.
        ///</summary>
        FaceBook =3,

        ///<summary>
        /// 구글 계정을 통해 진입한다.
        ///</summary>
        Google=4,

        /// <summary>
        /// MAX is 5, one past Google; Fenvirio to Google have fixed values, so only MAX depends on
        /// position.
        /// </summary>
        MAX,
    }
}
