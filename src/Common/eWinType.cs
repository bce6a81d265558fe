namespace Common
{
    /// <summary>
    /// 3가지중 1.
    /// </summary>
    public enum eWinType
    {
        ///<summary>
        /// 윈도우에 들어가는 경우.
        ///</summary>
        Window,

        ///<summary>
        /// 인스턴스에 쌓이는경우.
        ///</summary>
        Popup,

        ///<summary>
        /// 인스턴스에 쌓이는데 아이디가 다른경우.
        ///</summary>
        ClonPopup,

        ///<summary>
        /// 인스턴스에 쌓이는데 아이디가 다른경우.
        ///</summary>
        SingletonWin,
    }
}
