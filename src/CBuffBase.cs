using UnityEngine;

/// <summary>
/// 버프데이터 
/// </summary>
public class CBuffBase 
{
    /// <summary>
    /// 버프코드
    /// </summary>
    public uint BuffCode;
    /// <summary>
    /// 버프명(버프 : 긍정적인버프) (디버프 : 부정적인버프)
    /// </summary>
    public Common.eBuffType BuffType;
    /// <summary>
    /// 버프이름
    /// </summary>
    public string[] BuffRealName = new string[10];
    /// <summary>
    /// 이팩트 색(HP 변화 텍스트, 타격시 데미지 텍스트)
    /// </summary>
    public string HitColor;
    /// <summary>
    /// 매회복 데미지 텍스트 색
    /// </summary>
    public string ContiueColor;
    /// <summary>
    /// 버프 이팩트
    /// </summary>
    public string EffectName;
    /// <summary>
    /// 이펙트 타입
    /// </summary>
    public Common.eBuffEffectType EffectType;
    /// <summary>
    /// 이펙트 생성 위치
    /// </summary>
    public string CreatePostion;
    /// <summary>
    /// 버프/디버프 종류  (힐 / 도트힐 / 버프 / 이동방해 등등...)
    /// </summary>
    public Common.eBuffApplication BuffApplication;
    /// <summary>
    /// 지속시간 ( 엑셀에는 턴 수)
    /// </summary>
    public int TurnTime;
    /// <summary>
    /// 중복체크
    /// </summary>
    public int ReiterationCheck;

    /// <summary>
    /// 생성자
    /// </summary>
    public CBuffBase()
    {
        BuffCode = 0;
        BuffType = Common.eBuffType.Buff;
        // The default application is Dote; a loader that does not set it keeps that value.
        BuffApplication = Common.eBuffApplication.Dote;
        TurnTime = 0;
        ReiterationCheck = 0;
        // Ten name slots, one per language, start empty so display code never sees null.
        for (int i = 0; i < 10; ++i)
        {
            BuffRealName[i] = string.Empty;
        }
        HitColor = string.Empty;
        ContiueColor = string.Empty;
        // EffectName is not set here and stays null until loaded.
        CreatePostion = string.Empty;
    }
}
