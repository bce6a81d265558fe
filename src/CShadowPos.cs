/*
 * Each frame, keeps this object under MemDummy by copying its x and z while leaving its own height
 * unchanged.
 */
using UnityEngine;

public class CShadowPos : MonoBehaviour {
	
	public GameObject MemDummy = null;

	void Update () {
	
		if(null != MemDummy)
		{
			transform.position = new Vector3(MemDummy.transform.position.x, transform.position.y, MemDummy.transform.position.z);
		}
	
	}
}
