using UnityEngine;

namespace Common
{
    /// <summary>
    /// 입혀지는 버튼 타입결정.
    /// </summary>
    public enum ePopupBtnType
    {
        ///<summary>
        /// 확인 버튼하나
        ///</summary>
        Type_Ok,

        ///<summary>
        /// 취소 / 확인 두개의버튼
        ///</summary>
        Type_OkCancle,

        ///<summary>
        /// 행동별 버튼.
        ///</summary>
        Type_OKGoInvenSoldier,

        ///<summary>
        /// 행동별 버튼.
        ///</summary>
        Type_OKGoInvenItem,

        ///<summary>
        /// 행동별 버튼.
        ///</summary>
        Type_OKGoMail,

        ///<summary>
        /// 상점에서 퀘스트로 이동
        /// </summary>
        Type_TopBottom,
    }
}
