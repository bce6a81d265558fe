using CodeStage.AntiCheat.ObscuredTypes;
using Common;
using UnityEngine; 

/// <summary>
/// Skill values per mercenary rank. Base effect and buff values and percents use ObscuredInt so
/// they are stored encoded in memory. Percents and bases for each of the three buffs pair up by
/// number.
/// </summary>
public class CAcRank
{
    /// <summary>
    /// 스킬이름
    /// </summary>
    public string SkillName;
    /// <summary>
    /// 스킬 인덱스
    /// </summary>
    public uint SkillIndex;
    /// <summary>
    /// 랭크 타입
    /// </summary>
    public int MercenaryRank; 
    /// <summary>
    /// 기본 이펙트
    /// </summary>
    public ObscuredInt BaseEffect;
    /// <summary>
    /// 1번 효과상태 
    /// </summary>
    public eEffectState EffectState1;
    /// <summary>
    /// 1번 배율 계수
    /// </summary>
    public int Coefficient1;
    /// <summary>
    /// 2번 효과상태 
    /// </summary>
    public eEffectState EffectState2;
    /// <summary>
    /// 2번 배율 계수
    /// </summary>
    public int Coefficient2;
    /// <summary>
    /// 버프 전체 지속 시간 
    /// </summary>
    public uint TotalBuffTime;
    /// <summary>
    /// 버프 1 - 값
    /// </summary>
    public ObscuredInt BuffValue1;
    /// <summary>
    /// 버프 1 - 비율 
    /// </summary>
    public ObscuredInt BuffPercent1;
    /// <summary>
    /// 버프 1 - 기준
    /// </summary>
    public uint BuffBase1;
    /// <summary>
    /// 버프 2 - 값
    /// </summary>
    public ObscuredInt BuffValue2;
    /// <summary>
    /// 버프 2 - 비율 
    /// </summary>
    public ObscuredInt BuffPercent2;
    /// <summary>
    /// 버프 2 - 기준
    /// </summary>
    public uint BuffBase2;
    /// <summary>
    /// 버프 3 - 값
    /// </summary>
    public ObscuredInt BuffValue3;
    /// <summary>
    /// 버프 3 - 비율 
    /// </summary>
    public ObscuredInt BuffPercent3;
    /// <summary>
    /// 버프 3 - 기준
    /// </summary>
    public uint BuffBase3;

    public CAcRank()
    {
        SkillName = string.Empty;
        SkillIndex = 0;
        MercenaryRank = 0; 
        // Assigning an int converts it implicitly to an ObscuredInt.
        BaseEffect = 0;
        EffectState1 = eEffectState.None;
        Coefficient1 = 0;
        EffectState2 = eEffectState.None;
        Coefficient2 = 0;
        TotalBuffTime = 0;
        BuffValue1 = 0;
        BuffPercent1 = 0;
        BuffBase1 = 0;
        BuffValue2 = 0;
        BuffPercent2 = 0;
        BuffBase2 = 0;
        BuffValue3 = 0;
        BuffPercent3 = 0;
        BuffBase3 = 0;
    }
}
