namespace Common
{
    /// <summary>
    /// 튜토리얼 단계
    /// </summary>
    public enum eTutorial
    {
        /// <summary>
        /// None is 0, the default value; steps count up from Intro_Warfare at 1.
        /// </summary>
        None, // 디폴트/끝
        Intro_Warfare, // 공성전 설명
        Start,// 타이틀 후 로비 자동 연출
        MainLobby, //로비
        DungeonStage, //스테이지 선택
        SoldierFormation_One, //용병 선택
        Battle, //전투 화면
        BattleEnd, //결과창 특별연출
        SoldierFormation_Two, //용병 선택
        SoldierFormation_FriendSummon, //편성에서 우정용병 선택
        Battle_FriendSummon, //우정용병 소환 연출
        Battle_SoldierUpGrade,//용병 강화 연출    
        Auto_BattleReady, // 자동전투 준비 및 전투결과
        Auto_Battle,  // 자동전투 결과창
        ItemEquip,  // 장비 장착
        /// <summary>
        /// FirstTutorialEnd is 15 and closes the first run of steps.
        /// </summary>
        FirstTutorialEnd, // 1차 종료

        /// <summary>
        /// 지옥난이도창 오픈.
        /// </summary>
        HellDungeon,

        //////////////
        //// 타운페이지
        //무한의 탑 알림

        /// <summary>
        ///  무한의 탑으로 설명.
        /// </summary>
        InfinityTower, 

        /// <summary>
        /// TownAdmission is 18 and Town 19.
        /// </summary>
        TownAdmission,
        Town,


        //연구소 및 공방

        /// <summary>
        /// 성 업그레이드(공방과 연구소 해금 코드) ~ 공성전개방, 연구소와 >>>>공성전 설명.
        /// </summary>
        Siege,
        
        /// <summary>
        /// 연구소와 공성전 설명. 성화살어쩌고
        /// </summary>
        Arena,
        
        /// <summary>
        /// 성 화살 능력치가 약하니, 연구소-공방에서 강화하라.
        /// </summary>
        WeekDun,


        /////////////////////
        //// 용병성장

        /// <summary>
        /// 용병 진화 설명 + 용병 진화 탭 뜸.
        /// </summary>
        SoldierEvolution,
        
        /// <summary>
        /// 용병 강화탭 설명 + 용병성장창 강화 탭 뜸.
        /// </summary>
        SoldierUpGrade,
        
        /// <summary>
        /// 용병 조합 설명.
        /// </summary>
        SoldierCombine,
        
        /// <summary>
        /// 용병 초월 설명.
        /// </summary>
        SoldierTranscendence,
        
        /////////////////////
        //// 일일 퀘스트

        /// <summary>
        /// 일일 퀘스트 설명.
        /// </summary>
        Quest,

        /////////////////////
        //// 공성전 설명
        SiegeReady,


        //성장

        /// <summary>
        /// 장비 강화.
        /// </summary>
        ItemEnchant,

        /// <summary>
        /// 장비 돌파
        /// </summary>
        ItemRankUp,

        /// <summary>
        /// 스킬북 재료
        /// </summary>
        ItemMix,
        
        /// <summary>
        /// The explicit 32 matches the implicit count, since ItemMix is 31. A step added above End
        /// would also get 32 and share its value unless End is raised too.
        /// </summary>
        End = 32, // 솔더
    }
}
