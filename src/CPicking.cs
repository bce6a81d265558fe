/*
 * A plain class that the owner polls through Update each frame. It finds the UI Root object on
 * first use. On a touch start or a mouse-button release, it casts a ray from each child camera
 * against five GUI layers. Every path through Update returns null. GetPickObject reports
 * MemHitObject, which only Clear writes, and StartPicking just stores a mask string.
 */
using UnityEngine;

public class CPicking {
		
	private	Transform MemHitObject = null;
	private GameObject MemUIRoot = null;
	string MemMask = string.Empty;
	
	public void StartPicking(string Mask_)
	{
		MemMask = Mask_;
	}
	
	public Transform Update () 
	{
		// The first call only caches the root and returns null, so rays are cast from the next
		// call on.
		if (null == MemUIRoot)
		{
			MemUIRoot = GameObject.Find("UI Root");
			return null;
		}
		
		if ((0 < Input.touchCount) || (Input.GetMouseButtonUp(0)))
		{
			for (int i = 0; i < MemUIRoot.transform.childCount; ++i)
			{
				Transform uiCam = MemUIRoot.transform.GetChild(i);
				
				Camera cam = uiCam.GetComponent<Camera>();
				
				// 터치 했을때
				Ray	Cam_Ray;
				if (0 < Input.touchCount)
				{
					// Only the first touch in its Began phase continues; moved or held touches end
					// the call.
					if ((Input.touches[0].phase != TouchPhase.Began))
						return null;
					
					Cam_Ray = cam.ScreenPointToRay(Input.touches[0].position);
				}
				// 마우스 클릭했을때
				else
				{
					Cam_Ray = cam.ScreenPointToRay(Input.mousePosition);
				}
				

				int tempLayerMask = 0;
				// Each layer index becomes one bit. For example, layer 5 adds 1 << 5 = 32.
				tempLayerMask |= 1 << LayerMask.NameToLayer( "GUI" );
				tempLayerMask |= 1 << LayerMask.NameToLayer( "GUI_LOAD" );
				tempLayerMask |= 1 << LayerMask.NameToLayer( "GUI_Event" );
				tempLayerMask |= 1 << LayerMask.NameToLayer( "GUI_Scroll" );
				tempLayerMask |= 1 << LayerMask.NameToLayer( "GUI_Talk" );
				
				RaycastHit	Cam_Hit;
				// The ray reaches up to 10000 units. A hit on any GUI layer stops the loop with
				// null.
				if (Physics.Raycast(Cam_Ray, out Cam_Hit, 10000.0f, tempLayerMask))
				{
					if(null != Cam_Hit.transform)
					{
						return null;
					}
				}
			}
			
			if (0 < Input.touchCount)
			{
				if ((Input.touches[0].phase != TouchPhase.Began))
					return null;
			}
		}
		
		
		
		return null;
	}
	
	public Transform GetPickObject()
	{
		return MemHitObject;
	}
	
	public void Clear()
	{
		MemHitObject = null;
	}
}
