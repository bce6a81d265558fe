namespace Common
{
    /// <summary>
    /// 던젼 게임결과창에서, 다음진행이 어떻게 되는지 알려주는 Enum
    /// </summary>
    public enum eReturnLobby
    {
        ///<summary>
        /// 로컬 저장된 값이 없거나, 비정상적인 종료시 얘가 들어감
        ///</summary>
        None,

        ///<summary>
        /// 다음 챕터로 연계되는 부분을 계산바람.
        ///</summary>
        NextStage,

        ///<summary>
        /// 로비로 돌아가는 버튼 들어갈때. = Slot1 의 0번째에있는애를 선택한것과 같음
        ///</summary>
        GoLobby,

        ///<summary>
        /// 로비로 돌아가면서 스테이지 선택창이 열림.
        ///</summary>
        StageSelect,

        ///<summary>
        /// 로비로 돌아가면서, 이전선택한 맵 대기창응
        ///</summary>
        NowStage,

        ///<summary>
        /// 패배시 나오는 창들
        ///</summary>
        GoLobbyLose,
        /// <summary>
        /// Loss forms keep the win order: GoLobby, StageSelect and NowStage are 2 to 4, and their
        /// Lose forms are 5 to 7.
        /// </summary>
        StageSelectLose,
        NowStageLose,
        
        //////////////////////////////
        /////   타운으로 리턴조건 /// 
        /// 타운으로 들어가면서 무한의탑창이 열림.
        DestinyTower,
        /// <summary>
        /// Town returns run from DestinyTower at 8 to GoItemMix at 20.
        /// </summary>
        GoArena,
        GoWeek,
        GoSoldierGrow,
        GoItemInven,
        GoFriend,
        GoQuest,
        GoSoldierInven,
        GoShop,
        GoFormation,

        GoItemUpgrade,
        GoItemRankUp,
        GoItemMix,


        //////////////////////////////
        /////   자동전투 게임결과창에서 쓰이는 것들
        /// 자동 전투 게임결과창. 행동불능 가만두긴함.
        AutoBattle,
        /// <summary>
        /// HellNowStage is 22 and HellStageSelect 23.
        /// </summary>
        HellNowStage,
        HellStageSelect,
        
        /// 엔비 (NaviBar) 퀘스트에서 리턴 할 때.
        QuestNavi,
        
        /// 이벤트 던전 전투 후 리턴하기.
        EventDun,
    };
}
