using UnityEngine;

namespace Common
{
    /// <summary>
    /// 타겟 조건.
    /// </summary>
    public enum eTargetCondition
    {
        /// <summary>
        /// 조건없음.
        /// </summary>
        None,
        
        /// <summary>
        /// 최대체력이 가장 낮은 [단일]적
        /// </summary>
        Low_MaxHp_Enemy,
        
        /// <summary>
        /// 최대체력이 가장 낮은 [단일]아군
        /// </summary>
        Low_MaxHp_Ally,
        
        /// <summary>
        /// 현재체력이 가장 낮은 [단일]적
        /// </summary>
        Low_Hp_Enemy,
        
        /// <summary>
        /// 현재체력이 가장 낮은 [단일]아군
        /// </summary>
        Low_Hp_Ally,
        
        /// <summary>
        /// 방어력이 가장 낮은 [단일]적
        /// </summary>
        Low_Def_Enemy,
        
        /// <summary>
        /// 방어력이 가장 낮은 [단일]아군
        /// </summary>
        Low_Def_Ally,
        
        /// <summary>
        /// 방어력이 가장 높은 [단일]적
        /// </summary>
        High_Def_Enemy,
        
        /// <summary>
        /// 방어력이 가장 높은 [단일]아군.
        /// </summary>
        High_Def_Ally,
        
        /// <summary>
        /// 공격력이 가장 높은 [단일]적
        /// </summary>
        High_Atk_Enemy,
        
        /// <summary>
        /// 공격력이 가장 낮은 [단일]적
        /// </summary>
        Low_Atk_Enemy,
        
        /// <summary>
        /// 가장 앞에 있는 적
        /// </summary>
        Front_Enemy,
        
        /// <summary>
        /// 가장 앞에 있는 아군
        /// </summary>
        Front_Ally,
        
        /// <summary>
        /// 가장 뒤에 있는 적
        /// </summary>
        Back_Enemy,
        
        /// <summary>
        /// 가장 뒤에 있는 아군
        /// </summary>
        Back_Ally,
        
        /// <summary>
        /// 이동속도가 가장 빠른 적
        /// </summary>
        HighSpeed_Enemy,
        
        /// <summary>
        /// 이동속도가 가장 빠른 아군
        /// </summary>
        HighSpeed_Ally,
        
        /// <summary>
        /// 디버프를 받고 있는 [단일]아군.
        /// </summary>
        Debuff_Ally,

        /// <summary>
        /// 버프를 받고 있는 [단일]적.
        /// </summary>
        Buff_Enemy,

        ///<summary>
        /// 팀에 있는 모든 아군.
        ///</summary>
        Team_Ally,

        /// <summary>
        /// 자신을 소환한 병사.
        /// </summary>
        My,

        /// <summary>
        /// 스킬을 사용하는 측 맵 아군 병사 가운데와
        /// 사용하는 아군 병사 가장 앞쪽에 있는 적 병사가 겹치는 부분.
        /// </summary>
        Front_Center_Enemy,

        /// <summary>
        /// 최대 체력이 가장 높은 적군.
        /// </summary>
        High_Hp_Enemy,

        /// <summary>
        /// 맵 중앙
        /// </summary>
        Map_Center,//소환으로 실행됨.
    }
}
