using UnityEngine;

/// <summary>
/// A raid boss in the raid list.
/// </summary>
public class CGUIRaidBoss_Bar : MonoBehaviour
{
    public void SetData()
    {
        gameObject.SetActive(true);
    }
}
