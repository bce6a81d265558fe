/*
 * Init puts this object and its direct children on the PlayerLobby layer, keeps its Dummy_sphere
 * child in MemShadow, and attaches a Blob1 shadow prefab at the object's origin.
 */
using UnityEngine;

public class Mokuza : MonoBehaviour
{
    public GameObject MemShadow;
    public void Init()
    {
        gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
        // Only direct children change layer; grandchildren keep theirs.
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
        }

        this.MemShadow = transform.FindChild("Dummy_sphere").gameObject;
        GameObject obj = Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
        obj.transform.rotation = Quaternion.identity;
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = new Vector3(0.13f, 0.13f, 0.13f);
    }
}
