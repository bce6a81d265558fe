namespace Common
{
    /// <summary>
    /// None is 0. Single stats run from HpOther at 1 to Revive at 21, and the pair entries that
    /// join two stats follow from AttDef at 22.
    /// </summary>
    public enum eStat
    {
        None,// 없음
        HpOther,// 상대 체력 비율에 따라 (유닛별 고정값),      vs           값 / 체력 비율
        Hpre,// 본인 체력 비율만큼                            g           본인 체력
        Att,// 공격력                                        g           상대 공격력
        Def,// 방어력                                        g           상대 방어력
        Flee,// 회피율                                        g           상함 명중치
        Acc,// 명중치                                        g           상대 회피율
        Criprob,// 치명율                                        g           상대 저항력
        Cridamage,// 치명타 피해량                                g           상대 치명타 저항력
        Counterprob,// 카운터율                                     g           상대 카운터율
        As,// 이동속도                                      g           상대 발동 시간
        Sc,// 발동 시간                                     g           상대 이동 속도
        Ag,// 공격쿨                                        g           상대 이동 속도
        Heal,// 힐량                                         g           5.48% * 힐러 레벨
        Healed,// 힐량 받음                                    g           피힐 비율 퍼센트
        Con,// 집중(행동게이지 증감율)                          g           본인 실제 능력치 증감량
        Normalatt,// 일어공                                       g           본인 방어력 + 본인 레벨
        Skillshield,// 스킬 보호막                                g           본인 체력 * 500% 비율
        Thorn,// 가시                                         g           피해량 * 25% 비율만큼 고정
        Damageabsorb,// 데미지 흡수                                g           상대 데미지 * 30% 비율
        Resist,// 저항력                                        g           상대 깡스텟
        Revive,// 부활                                        g           5.48% * 피힐량
        /// <summary>
        /// Each pair entry joins two single stat names, first then second: AttDef is Att with Def.
        /// They run to AccFlee at 34.
        /// </summary>
        AttDef,// 공격력과 방어력의 비용 차이
        AttCri,// 공격력과 치명율의 비용 차이
        AttAs,// 공격력과 이동속도의 비용 차이
        AttSc,// 공격력과 발동시간의 비용 차이
        DefHp,// 방어력과 체력의 비용 차이
        DefCounterprob,// 방어력과 카운터율의 비용 차이
        HpHpre,// 체력과 체력비율의 비용 차이
        AsSc,// 이동속도와 발동시간의 비용 차이
        AsFlee,// 이동속도와 회피율의 비용 차이
        AttAcc,// 공격력과 명중치의 비용 차이
        FleeCounterprob,// 회피율과 카운터율의 비용 차이
        AttHp,// 공격력과 체력의 비용 차이
        AccFlee,// 명중치와 회피율의 비용 차이
        /// <summary>
        /// Attshield, 35, follows the pairs and is the last stat.
        /// </summary>
        Attshield,// 실드.
        /// <summary>
        /// The 11 formation bonus slots (CSoldierDataManager.GetFormationBonusindex) that the buff
        /// manager walks up to eMax; slots 1 (As) and 6 (Sc) have no entry here.
        /// </summary>
        eCounter = 0, eAttack = 2, eDefance = 3, eFlee = 4, eHeath = 5, eCritical = 7,
        eAttackDefance = 8, eAccuracy = 9, eResist = 10, eMax = 11,
    }
}
