using UnityEngine;

namespace Common
{
    /// <summary>
    /// 레어타입.
    /// </summary>
    public enum eRareItemType
    {
        /// <summary>
        /// 레어무기
        /// </summary>
        eRareWeapon,
        
        /// <summary>
        /// 레어방어구
        /// </summary>
        eRareArmor,
        
        /// <summary>
        /// 레어스킬악세사리
        /// </summary>
        eRareAccessory,
        
        /// <summary>
        /// 스킬북
        /// </summary>
        eSkillBook_2,
        /// <summary>
        /// From eSkillBook_2 on, each value is its suffix plus one: eSkillBook_3 is 4 and
        /// eSkillBook_7 is 8.
        /// </summary>
        eSkillBook_3,
        eSkillBook_4,
        eSkillBook_5,
        eSkillBook_6,
        eSkillBook_7,
    }
}
