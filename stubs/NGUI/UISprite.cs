// Part of the stand-in UI kit (NGUI): a sprite keeps the name of the atlas sprite it shows and its fill amount.
using UnityEngine;

public class UISprite : UIWidget
{
	string mSpriteName = "";
	float mFillAmount = 1f;

	public string spriteName
	{
		get { return mSpriteName; }
		set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } }
	}

	public float fillAmount
	{
		get { return mFillAmount; }
		set { value = Mathf.Clamp01(value); if (mFillAmount != value) { mFillAmount = value; MarkAsChanged(); } }
	}
}
