namespace Common
{
    /// <summary>
    /// eMax is 5, one past eCurse, and its own comment marks it as none.
    /// </summary>
    public enum eSkillType
    {
        ///<summary>
        /// 공격형.
        ///</summary>
        eAttak,

        ///<summary>
        /// 방어형.
        ///</summary>
        eDefance,

        ///<summary>
        /// 회복형.
        ///</summary>
        eHeal,

        ///<summary>
        /// 저항형.
        ///</summary>
        eResist,

        ///<summary>
        /// 디버프형.
        ///</summary>
        eCurse,

        ///<summary>
        /// 없음.
        ///</summary>
        eMax,

        /// <summary>
        /// The battle skill buttons: the two active skills 1 and 2, and the normal attack 3 (the action the battle's manual attack runs).
        /// </summary>
        NormalAtk = 3, Active_A = 1, Active_B = 2,
    }
}
