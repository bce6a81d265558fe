/*
 * Each frame, turns this object toward the Dummy_SHADOW dummy of a tracked battle character,
 * keeping only pitch.
 */
using UnityEngine;

public class CLookatObject : MonoBehaviour {
	
	public GameObject MemLookObj = null;
	public Vector3 OldPos = Vector3.zero;
	public float MemLookY = 1.0f;
	
	void Update () {
	
		if(null != MemLookObj)
		{
			Vector3 pos = MemLookObj.GetComponent<CBattleChr>().MemDummylst["Dummy_SHADOW"].transform.position;
			if(Vector3.zero == OldPos)
				OldPos = pos;
			
			float Y = pos.y * MemLookY;
			// The target height is scaled by MemLookY, then reduced by how far the dummy rose
			// since it was first seen. For example, pos.y 2, OldPos.y 1 and MemLookY 1 give 2 - 1
			// = 1.
			transform.LookAt(new Vector3(pos.x, Y - (pos.y - OldPos.y), pos.z));
			// Local yaw and roll are zeroed after the look.
			transform.localRotation = Quaternion.Euler(transform.localRotation.eulerAngles.x, 0f, 0f);
		}
	}
}
