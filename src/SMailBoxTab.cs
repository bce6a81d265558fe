/*
 * Holds the widgets of one mailbox tab: its image, its label, and the "New" badge sprite with its
 * count label. Because this is a struct, SetObj must be called on the stored variable itself;
 * calling it on a copy leaves the stored fields unset.
 */
using UnityEngine;
using Common;

public struct SMailBoxTab
{
	public UIImagesIcon MemTabImg;
	public UILabel MemTabText;
	public UISprite MemCntImg;
	public UILabel MemCntText;
	
	public void SetObj(UnityEngine.GameObject obj_)
	{
		MemTabImg = obj_.GetComponent<UIImagesIcon>();
		MemTabText = obj_.transform.FindChild("Label").GetComponent<UILabel>();
		MemCntImg = obj_.transform.FindChild("New").GetComponent<UISprite>();
		MemCntText = obj_.transform.FindChild("New/Label").GetComponent<UILabel>();
	}
}
