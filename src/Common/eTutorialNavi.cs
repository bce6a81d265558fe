namespace Common
{
    /// <summary>
    /// 네비게이션바 튜토리얼 전용.
    /// </summary>
    public enum eTutorialNavi
    {
        /// <summary>
        /// 비상태.
        /// </summary>
        None,

        /// <summary>
        /// 아레나 방어
        /// </summary> 
        Tutorial_ArenaDefense,

        /// <summary>
        /// 공성전 방어
        /// </summary> 
        Tutorial_SiegeDefense,

        /// <summary>
        /// 공방설계
        /// </summary> 
        Tutorial_FactoryInfo,

        /// <summary>
        /// 마법공학 강화
        /// </summary> 
        Tutorial_SiegeEnchant,

        /// <summary>
        /// 일일던전
        /// </summary> 
        Tutorial_DailyDungeon,

        /// <summary>
        /// 지옥
        /// </summary> 
        Tutorial_HellDungeon,

        /// <summary>
        /// 스킬북제작
        /// </summary> 
        Tutorial_SkillBookCraft,

        /// <summary>
        /// 우정포인트 상점
        /// </summary> 
        Tutorial_Panther,

        /// <summary>
        /// 성 업그레이드
        /// </summary> 
        Tutorial_SiegeUpgrade,

        /// <summary>
        /// 무한의탑
        /// </summary> 
        Tutorial_DesintyTower,

        /// <summary>
        /// 길드
        /// </summary>
        Tutorial_Guild,

        /// <summary>
        /// 지역개방.
        /// </summary>
        Tutorial_Area2,
        
        /// <summary>
        /// 다했을때 나오는상태.
        /// </summary> 
        Tutorial_End
    }
}
