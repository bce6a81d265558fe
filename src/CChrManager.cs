using UnityEngine;

/// <summary>
/// 캐릭터 정보를 셋팅해주는 클래스
/// </summary>
public class CChrManager : MonoBehaviour 
{
    /// <summary>
    /// Editor-only aid that draws a five-unit line along the object's forward axis.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = new Color(0.5f, 0.9f, 1.0f, 0.2f);
        Gizmos.DrawLine(this.transform.forward * 5.0f + this.transform.position, this.transform.position);
    }

}
