namespace Common
{
    public enum eMapType
    {
        ///<summary>
        /// 남은 몬스터가 없으면 끝, 보스대사 발동 
        ///</summary>
        Normal,

        ///<summary>
        /// 보스 몬스터만 나오며, Hp바 존재. END 판정 없음.
        ///</summary>
        Boss,

        ///<summary>
        /// 히든던전.
        ///</summary>
        Hell,

        ///<summary>
        /// 무한의 탑.
        ///</summary>
        Tower,

        ///<summary>
        /// 아레나.
        ///</summary>
        Arena,

        /// <summary>
        /// Dailly is 5 and Event 6; adding at the end keeps earlier values unchanged.
        /// </summary>
        Dailly,
        
        Event,

        ///<summary>
        /// No type read yet.
        ///</summary>
        NONE,
    }
}
