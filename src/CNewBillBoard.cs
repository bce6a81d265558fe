/*
 * Each LateUpdate, faces this object toward a camera, falling back to Camera.main whenever none is
 * set.
 */
using UnityEngine;

public class CNewBillBoard : MonoBehaviour
{
	public bool BillBoardFlag;
	public Camera MemCamera;
	public BILLBOARD_TYPE Type;
	public Vector3 MemRotBillBoard = Vector3.zero;
	
	public enum BILLBOARD_TYPE
	{
		NORMAL = 0,
		UP,
	}

	void Start () 
	{
		if(null == MemCamera)
			MemCamera = Camera.main;
		
		transform.rotation = new Quaternion(0, 0, 0, 0);
	}
	
	void LateUpdate () 
	{
		//Change BillBoard Camera
		if(null == MemCamera)
			MemCamera = Camera.main;
		
		if(null != MemCamera)
		{
			// The target is the camera's position, not its facing direction.
			this.transform.LookAt(MemCamera.transform.position);
		}
	}
}
