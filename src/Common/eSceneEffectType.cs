namespace Common
{
    /// <summary>
    /// FideInOut is 0, so a default field selects the fading load.
    /// </summary>
    public enum eSceneEffectType
    {
        //화면 페이드 인,아웃이 효과가 나오는 Loading
        FideInOut,

        ///<summary>
        /// Loading 없이 그냥 바로 씬이 변경된다.
        /// 현재는 게임 초기화 및 게임오버 트리거에 의해 사용된다.
        ///</summary>
        CutChange
    }
}
