
namespace Common
{
    /// <summary>
    /// 스킬 사용 방식
    /// </summary>
    public enum eSkillPosType
    {
        /// <summary>
        /// 자기 위치또는 타겟 위치에서만 스킬 발동
        /// </summary>
        Normal,

        /// <summary>
        /// SelectDist<=0 && Target == ObjangBase
        /// 적 병사중심 스킬 발동
        /// </summary>
        Center,

        /// <summary>
        /// SelectDist = 1, range = 스킬에서 지정한 인덱스만큼만
        /// </summary>
        Range,
    }
}
