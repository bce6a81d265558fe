namespace Common
{
    /// <summary>
    /// 로그인 및 서버접속 관련 플로우
    /// </summary>
    public enum eLoginState
    {
        ///<summary>
        /// 준비 상태
        ///</summary>
        None,

        //Server 접속시도 시작.    
        Connect,

        ///<summary>
        /// 로그인 준비 완료.
        ///</summary>
        Login_Ready,

        ///<summary>
        /// 실제 로그인 진행.
        ///</summary>
        Login_ing,

        ///<summary>
        /// 로비로
        ///</summary>
        Login_End,
    }
}
