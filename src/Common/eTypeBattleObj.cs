namespace Common
{
    /// <summary>
    /// 배틀 오브젝트 타입
    /// </summary>
    public enum eTypeBattleObj
    {
        /// <summary>
        /// 용병 오브젝트 타입
        /// </summary>
        Mercenary, 
        ///<summary>
        /// 성벽 오브젝트 타입
        ///</summary>
        Wall,

        /// <summary>
        /// 본진 오브젝트 타입
        /// </summary>
        Castle,

        /// <summary>
        /// 공성 오브젝트 타입
        /// </summary>
        Weapon,

        /// <summary>
        /// Equals the kind count, 4; the four kinds share values with the first four members of
        /// eWeaponType.
        /// </summary>
        Total,
    }
}
