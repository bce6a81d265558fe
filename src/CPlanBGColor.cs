/*
 * Each LateUpdate, copies the main camera's background color into the shared material's _Color.
 */
using UnityEngine;

public class CPlanBGColor : MonoBehaviour {
	void LateUpdate()
	{
		GetComponent<MeshRenderer>().sharedMaterial.SetColor("_Color", Camera.main.backgroundColor);
	}
}
