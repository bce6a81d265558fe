namespace Common
{
    /// <summary>
    /// 스테이터스 종류
    /// </summary>
    public enum eItemStat
    {
        ///<summary>
        /// 공격력
        ///</summary>
        eAttack,

        ///<summary>
        /// 방어력
        ///</summary>
        eDefance,

        ///<summary>
        /// 체력
        ///</summary>
        eHeath,

        ///<summary>
        /// 명중치
        ///</summary>
        eAccuracy,

        ///<summary>
        /// 크리티컬
        ///</summary>
        eCritical,

        ///<summary>
        /// 크리티컬 데미지
        ///</summary>
        eCriticaldamage,

        ///<summary>
        /// 회피율
        ///</summary>
        eFlee,

        ///<summary>
        /// 카운터율
        ///</summary>
        eCounter,

        ///<summary>
        /// 시전 시간
        ///</summary>
        eCasttime,

        ///<summary>
        /// 실명저항
        ///</summary>
        eBlindresist,

        ///<summary>
        /// 동결저항
        ///</summary>
        eFrostresist,

        ///<summary>
        /// 화상저항
        ///</summary>
        eBurnsresist,

        ///<summary>
        /// 침묵저항
        ///</summary>
        eSilenceresist,

        ///<summary>
        /// 구속저항
        ///</summary>
        eRestrictionresist,

        ///<summary>
        /// 출혈저항
        ///</summary>
        eBleedresist,

        ///<summary>
        /// 기절저항
        ///</summary>
        eStunresist,

        ///<summary>
        /// 중독저항
        ///</summary>
        ePoisionresist,

        ///<summary>
        /// 공포저항
        ///</summary>
        eFearresist,

        ///<summary>
        /// 모든저항
        ///</summary>
        eAllresist,

        ///<summary>
        /// 보호막
        ///</summary>
        eProtect,

        ///<summary>
        /// 공격력[%]
        ///</summary>
        eAttackPer,

        ///<summary>
        /// 방어력[%]
        ///</summary>
        eDefancePer,

        ///<summary>
        /// 체력[%]
        ///</summary>
        eHeathPer,

        /// <summary>
        /// Equals the stat count, 23, only while it stays last, so new stats go above it. Flat
        /// stats come first, and the percentage forms of attack, defence and health sit at 20 to
        /// 22, just before it.
        /// </summary>
        eEnd,
    }
}
