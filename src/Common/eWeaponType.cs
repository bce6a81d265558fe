namespace Common
{
    /// <summary>
    /// 맵에 배치된 목표물 타입
    /// </summary>
    public enum eWeaponType
    {
        ///<summary>
        /// 용병 타겟듸
        ///</summary>
        Mercenary,

        /// <summary>
        /// Wall, Castle and Weapon are 1 to 3, as in eTypeBattleObj.
        /// </summary>
        Wall,
        
        Castle, 
        
        Weapon,

        ///<summary>
        /// 타겟팅되는 병사가 없을 때 어떻게 할 지.
        ///</summary>
        NoTarget,

        /// <summary>
        /// Read by the siege auto formation; the data parser gives no entry this value.
        /// </summary>
        Defense,
    } 
}
