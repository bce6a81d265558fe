using UnityEngine;

namespace Common
{
    /// <summary>
    /// 상점 네비게이션을 위핸 열거.
    /// </summary>
    public enum eShopNavi
    {
        /// <summary>
        /// 무조건 호출안됨.
        /// </summary>
         eNone,

        /// <summary>
        /// 용병소환창 일반소환으로 열기.
        /// </summary>
        eSummon_Soldier_Nomarl,
       

        /// <summary>
        /// 용병소환창 캐쉬소환으로 열기.
        /// </summary>
        eSummon_Soldier_Cash,

        /// <summary>
        /// 아이템소환창 일반소환으로 열기.
        /// </summary>
        eSummon_Item_Nomarl,

        /// <summary>
        /// 아이템소환창 캐쉬소환으로 열기.
        /// </summary>
        eSummon_Item_Cash,
    }
}
