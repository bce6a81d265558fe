// Part of the stand-in UI kit (NGUI): a button keeps its state colours and sprite names and applies them to its widget.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	/// <summary>
	/// The object whose widget shows the button's colour and sprite; this object when not set.
	/// </summary>
	public GameObject tweenTarget;

	Color mDefaultColor = Color.white;
	public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
	public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
	string mNormalSprite;

	GameObject target { get { return (tweenTarget != null) ? tweenTarget : gameObject; } }

	/// <summary>
	/// Colour of the button at rest; setting it recolours the widget.
	/// </summary>
	public Color defaultColor
	{
		get { return mDefaultColor; }
		set
		{
			mDefaultColor = value;
			UIWidget w = NGUITools.Find<UIWidget>(target);
			if (w != null) w.color = value;
		}
	}

	/// <summary>
	/// Sprite shown at rest; setting it changes the target sprite's name.
	/// </summary>
	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null) { UISprite s = NGUITools.Find<UISprite>(target); mNormalSprite = (s != null) ? s.spriteName : ""; }
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			UISprite s = NGUITools.Find<UISprite>(target);
			if (s != null) s.spriteName = value;
		}
	}
}
