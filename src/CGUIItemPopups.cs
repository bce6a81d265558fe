using UnityEngine;


// 인벤토리의 팝업창을 담당하는 클래스들

// 아이템 팝업창의 기본 기능을 가지고 있는 부모 클래스
public partial class CGUIItemPopups
{
    #region Field
    #region 아이템 팝업 오브젝트 설정
    protected UITexture     MemIcon;                // 팝업 아이템 아이콘
    protected UILabel       MemLeveltext;           // 팝업 아이템 레벨 텍스트
    protected UILabel       MemPossibleLevelText;   // 팝업 발동 가능 레벨
    protected UIButton      MemCloseBtn;            // 팝업 확인 버튼
    protected UILabel       MemItemName;            // 팝업 아이템 이름
    protected UILabel       MemRankText;            // 팝업 아이템 희귀도 정보
    protected UILabel       MemStatName;            // 아이템 기본 스텟 명
    protected UILabel       MemStatValue;           // 아이템 기본 스텟 값
    protected UILabel       MemPlusStatValue;       // 아이템 기본 스텟 증가치
    protected UILabel       MemOptionNameOne;       // 아이템 옵션 명 첫번째
    protected UILabel       MemOptionValueOne;      // 아이템 옵션 값   첫번째
    protected UILabel       MemOptionNameTwo;       // 아이템 옵션 명   두번째
    protected UILabel       MemOptionValueTwo;      // 아이템 옵션 값   두번쨰

    protected UILabel       MemSkillBookStat;       // 스킬북 설명 텍스트

    protected UIScrollView  MemItemStatScrollView;  // 스크롤 뷰
    protected UIPanel       MemItemStatPanel;       // 스크롤 판넬
    protected GameObject    MemItemStat;            // 무기 방어구 악세사리용 스텟 처리

    protected GameObject[]  MemOptionLock;          // 옵션 활성화 조건 표시 UI
    protected UILabel[]     MemOptionLockLevel;     // 아이템 능력 활성화 조건 표시 UI
    #endregion

    #region 버튼 위치 설정

    // 리로케이션
    protected UIButton      MemRelocationBtn;       // 창조 방어구에서만 사용하는 버튼
    protected UILabel       MemRelocationBtnText;

    // 강화
    protected UIButton      MemUpGradeBtn;          // 아이템 강화 버튼
    protected UILabel       MemUpGradeBtbText;

    // 장착
    protected UIButton      MemEquipBtn;            // 아이템 장착 버튼
    protected UILabel       MemEquipBtnText;

    #endregion
    #endregion

    #region Method
    /// <summary>
    /// Default does nothing; subclasses set their own fixed button texts.
    /// </summary>
    public virtual void LanguageSetting() { }
    #endregion
}
