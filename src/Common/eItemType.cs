namespace Common
{
    ///<summary>
    /// 무기, 방어구, 등.
    ///</summary>
    public enum eItemType
    {
        /// <summary>
        /// Set to -1 so eWeapon starts at 0; a default field is therefore eWeapon, not eNone, and
        /// eNone must be set explicitly.
        /// </summary>
        eNone = -1,

        ///<summary>
        /// 무기
        ///</summary>
        eWeapon,

        ///<summary>
        /// 방어구
        ///</summary>
        eArmor,

        ///<summary>
        /// 악세서리
        ///</summary>
        eAccessory,

        ///<summary>
        /// 스킬북
        ///</summary>
        eSkillBook,

        ///<summary>
        /// 장비 강화석
        ///</summary>
        eEquipmentstone,

        ///<summary>
        /// 우정포인트
        ///</summary>
        eFriendstone,

        ///<summary>
        /// 공성전 재화
        ///</summary>
        eSiegestone,

        ///<summary>
        /// 레어돌
        ///</summary>
        eRarestone,
    }
}
