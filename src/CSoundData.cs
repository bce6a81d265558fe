using UnityEngine;

/// <summary>
/// 사운드 데이터
/// </summary>
public class CSoundData
{
    /// <summary>
    /// 사운드 코드
    /// </summary>
    public uint SoundCode;
    /// <summary>
    /// 사운드 이름(사운드 파일이름)
    /// </summary>
    public string[] SoundName = new string[10];
    /// <summary>
    /// 볼륨 
    /// </summary>
    public float SoundVolume;
    /// <summary>
    /// 사운드 (BGM / Effect)
    /// </summary>
    public uint SoundType;

}
