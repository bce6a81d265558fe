using UnityEngine;
using Common;

/// <summary>
/// 전투스킬관련 정보
/// </summary>
public class CActSkillData 
{
    /// <summary>
    /// 코드
    /// </summary>
    public uint Code;
    /// <summary>
    /// 스킬이름
    /// </summary>
    public string[] SkillName = new string[10];
    /// <summary>
    /// 스킬정보 
    /// </summary>
    public string[] SkillInfo = new string[10];
    /// <summary>
    /// 스킬 인덱스
    /// </summary>
    public uint SkillIndex;
    /// <summary>
    /// 스킬종류1=액티브, 2=닷지, 3=힐
    /// </summary>
    public int SkillType;
    /// <summary>
    /// 거리 타입.  가까운거리, 먼거리
    /// </summary>
    public eDistance Distance;
    /// <summary>
    /// 스킬 사용조건
    /// </summary>
    public eSkillEnployCondition SkillEmployCondition;
    /// <summary>
    /// 스킬 대상조건
    /// </summary>
    public eTargetCondition TargetCondition;
    /// <summary>
    /// 범위타입  Only, All
    /// </summary>
    public eRangeType RangeType;
    /// <summary>
    /// 쿨다운시간
    /// </summary>
    public int SkillCooldownTime;
    /// <summary>
    /// 수동,자동 조건
    /// </summary>
    public int AutoCondition;
    /// <summary>
    /// 자동박산 가중치
    /// </summary>
    public int AutoCoefficient;
    /// <summary>
    /// 스킬아이콘
    /// </summary>
    public int SkillIcon;
    /// <summary>
    /// 대시시 스킬 프레임
    /// </summary>
    public int DashSkillFps;
    /// <summary>
    /// 이팩트 색(HP 변화 텍스트, 타격시 데미지 텍스트)
    /// </summary>
    public string HitColor;

    /// <summary>
    /// 생성자
    /// </summary>
    public CActSkillData()
    {
        Code = 0;
        // Name and info arrays hold ten localized strings, each initialised empty.
        for (int i = 0; i < 10; ++i)
        {
            SkillName[i] = string.Empty;
            SkillInfo[i] = string.Empty;
        }
        SkillIndex = 0;
        // Zero is not one of the listed kinds (1, 2, 3), so an unloaded record matches no skill
        // kind.
        SkillType = 0;
        Distance = eDistance.Short;
        SkillEmployCondition = eSkillEnployCondition.None;
        TargetCondition = eTargetCondition.None;
        RangeType = eRangeType.Only;
        SkillCooldownTime = 0;
        AutoCondition = 0;
        AutoCoefficient = 0;
        SkillIcon = 0;
        DashSkillFps = 0;
        HitColor = string.Empty;
    }
}
