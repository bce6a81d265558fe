using UnityEngine;

/// <summary>
/// 이펙트 사운드를 재생하지 않는 클래스
/// </summary>
public class CNoEffectSound : MonoBehaviour
{
    /// <summary>
    /// Receives the same efcSound message as CEffectSound but plays nothing, so objects can silence
    /// effect sounds by using this component.
    /// </summary>
    void efcSound(int code_)
    {
    }
}
