/*
 * On the first Init, prepares this object as a lobby totem: it sets the PlayerLobby layer,
 * attaches an initialised LobbyChr, resets the local pose, and gives the skinned mesh one copied
 * material.
 */
using UnityEngine;

public class Totem : MonoBehaviour {
	
	public GameObject MemObj = null;	
	
	public void Init(int skinnumber_)
	{
		if (null == MemObj)
		{		
			gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
			transform.FindChild("123401").gameObject.layer = LayerMask.NameToLayer("PlayerLobby");

			MemObj = gameObject;
			LobbyChr lobbychr = MemObj.AddComponent<LobbyChr>();	
			MemObj.GetComponent<LobbyChr>().Init_Totem(MemObj.GetComponent<Animator>(),MemObj);

			MemObj.transform.localPosition = Vector3.zero;
			MemObj.transform.localRotation = Quaternion.identity;

			SkinnedMeshRenderer skinmesh = MemObj.transform.GetComponentInChildren<SkinnedMeshRenderer>();	
			// skinnumber_ selects which existing shared material is copied; the copy becomes the
			// mesh's only material.
			Material memmaterial = skinmesh.sharedMaterials[skinnumber_];
			Material[] mat = new Material[1];
			mat[0] = new Material(memmaterial); 
			skinmesh.sharedMaterial = mat[0];
			skinmesh.sharedMaterials = mat;
		}
		
	}
	
}
