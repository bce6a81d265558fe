using UnityEngine;

/// <summary>
/// 패시브 스킬 데이터
/// </summary>
public class CPasSkillData
{
    /// <summary>
    /// 코드
    /// </summary>
    public uint SkillCode;
    /// <summary>
    /// 스킬 이름
    /// </summary>
    public string[] SkillName = new string[10];
    /// <summary>
    /// 스킬 정보
    /// </summary>
    public string[] SkillInfo = new string[10];
    /// <summary>
    /// 중복 유형 0= 비강제 1=강제
    /// </summary>
    public int OverlapType;
    /// <summary>
    /// 대상
    /// </summary>
    public Common.eTarget Target;
    /// <summary>
    /// 발동조건
    /// </summary>
    public Common.eActivationCondition ActivationCondition;
    /// <summary>
    /// 발동횟수
    /// </summary>
    public int ActivationNumber;
    /// <summary>
    /// 발동확률
    /// </summary>
    public int InvokePercent;
    /// <summary>
    /// 버프코드
    /// </summary>
    public int BuffCode;
    /// <summary>
    /// 버프지속시간(ms)
    /// </summary>
    public uint BuffTime;
    /// <summary>
    /// 버프수치
    /// </summary>
    public int BuffValue;
    /// <summary>
    /// 스킬 아이콘 번호
    /// </summary>
    public int SkillIcon;
    /// <summary>
    /// 스킬 타입  0=옵션, 1=보스
    /// </summary>
    public Common.eSkillType SkillType;
    /// <summary>
    /// 적용수치
    /// </summary>
    public int ApplyCnt;
    /// <summary>
    /// 이펙트 이름
    /// </summary>
    public string IconEffectName;
    /// <summary>
    /// 적용 이펙트
    /// </summary>
    public string HitEffectName;

    /// <summary>
    /// 생성자
    /// </summary>
    public CPasSkillData()
    {
        SkillCode = 0;
        // Ten entries, one per localized name and info string, each starting empty rather than
        // null.
        for (int i = 0; i < 10; ++i)
        {
            SkillName[i] = string.Empty;
            SkillInfo[i] = string.Empty;
        }
        OverlapType = 0;
        Target = Common.eTarget.My;
        ActivationCondition = Common.eActivationCondition.Battle;
        ActivationNumber = 0;
        InvokePercent = 0;
        BuffCode = 0;
        // BuffTime is in milliseconds, unlike CBuffBase.TurnTime, which counts turns.
        BuffTime = 0;
        BuffValue = 0;
        SkillIcon = 0;
        // SkillType, IconEffectName and HitEffectName are left at their defaults: the enum's zero
        // value and null.
        ApplyCnt = 0;
    }
}
