/*
 * Moves this camera's parent vertically to follow a dummy transform, and sets the orthographic
 * size from a value between 0 and 1.
 */
using UnityEngine;

/// <summary>
/// 카메라 오브젝트 zoom효과 주는 클래스
/// </summary>
public class CCameraZoom : MonoBehaviour 
{
    /// <summary>
    /// 카메라 높이값 확인
    /// </summary>
    public bool MemHeight;
    public Transform MemHeightDummy;

    void Start()
    {
    }

    void Update()
    {
        if (MemHeight && null != CTriggerManager.Get.MemCamBase && null != MemHeightDummy)
        {
            // Vector3 converts to Vector4 with w = 0 here, so the matrix applies its rotation and
            // scale but not its translation.
            Vector3 point = CTriggerManager.Get.MemCamBase.transform.worldToLocalMatrix * MemHeightDummy.position;
            Vector3 dir = CTriggerManager.Get.MemCamBase.transform.localPosition - point;
            dir *= -1;
            dir.z = 0.0f;

            // Example: a dir.y of 30 puts the parent at local y 2 and keeps its x and z.
            float height = dir.y / 15.0f;
            transform.parent.localPosition = new Vector3(transform.parent.localPosition.x, height, transform.parent.localPosition.z);
        }
    }

    private void ZoomUpdate(float value_)
    {        
         camera.orthographicSize = value_;
    }

    private void ShakeZoomUpdate(float value_)
    {       
        // The size falls by 0.125 per unit until 0.8, where it reaches BATTLE_CAM_BASE_SIZE - 0.1.
        // It then climbs back by 0.5 per unit and returns to the base size at 1.0.
        if (0.8f > value_)
        {
            float zoom = 1.25f;
            camera.orthographicSize = Common.Define.BATTLE_CAM_BASE_SIZE - 0.5f * (zoom * value_) * 0.2f;
        }
        else
        {
            float zoom = 5f;
            camera.orthographicSize = Common.Define.BATTLE_CAM_BASE_SIZE - 0.1f + 0.5f * (zoom * (value_ - 0.8f)) * 0.2f;
        }
    }
}
