namespace Common
{
    /// <summary>
    /// 공격 타겟
    /// </summary>
    public enum eTarget
    {
        ///<summary>
        /// 자기자신
        ///</summary>
        My,

        ///<summary>
        /// 팀
        ///</summary>
        Team,

        ///<summary>
        /// 적
        ///</summary>
        Enemy,
    }
}
