using UnityEngine;

namespace Common
{
    /// <summary>
    /// 슬롯 번호
    /// </summary>
    public enum eLobbySlot
    {
        ///<summary>
        /// 슬롯 1
        ///</summary>
        Slot1,

        ///<summary>
        /// 슬롯 2
        ///</summary>
        Slot2,

        ///<summary>
        /// 슬롯 3
        ///</summary>
        Slot3,

        ///<summary>
        /// 슬롯 4
        ///</summary>
        Slot4,

        ///<summary>
        /// 슬롯 5
        ///</summary>
        Slot5,
    }
}
