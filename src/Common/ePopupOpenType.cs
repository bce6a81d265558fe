namespace Common
{
    /// <summary>
    /// 불릴 메시지 결정.   
    /// </summary>
    public enum ePopupOpenType
    {
        ///<summary>
        /// 문구로 끝남.
        ///</summary>
        OpenText,

        ///<summary>
        /// 문구 + 그에 따른 이미지
        ///</summary>
        OpenImg,

        ///<summary>
        /// 이미지 + 가격 . 
        ///</summary>
        OpenImgCost,

        ///<summary>
        /// 강화 / 돌파 불가시 여는 창.
        ///</summary>
        OpenUpgradeError,

        ///<summary>
        /// 보석으로 돌파 .
        ///</summary>
        OpenRandomLevelup,

        /// <summary>
        /// 이미지 띄우고 클릭시 사운드 나오게하기.
        /// </summary>
        OpenAllReciveResult,

        ///<summary>
        /// 스킬북뽑기, 장비뽑기에서 아이템획득시 출력 팝업.
        ///</summary>
        OpenItemGet,

        ///<summary>
        /// 보조역할 버튼이 사라지는것을 방지하기위해 Contents X
        ///</summary>
        OpenColorBtn,

        /// <summary>
        /// OpenQuest is 8 and OpenQuestFlare 9. New open types belong after them so that earlier
        /// members keep their values.
        /// </summary>
        OpenQuest,
        OpenQuestFlare,
    }
}
