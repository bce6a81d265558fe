namespace Common
{
    /// <summary>
    /// 팀.
    /// </summary>
    public enum eTeamType
    {
        ///<summary>
        /// 아군 TAG센터 0    
        ///</summary>
        Ally,

        ///<summary>
        /// 적군 TAG센터 1    
        ///</summary>
        Enemy,
    }
}
