// Part of the stand-in UI kit (NGUI): tweens the colour of the object's widget.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	UIWidget mWidget;

	public Color value
	{
		get { if (mWidget == null) mWidget = NGUITools.Find<UIWidget>(gameObject); return mWidget != null ? mWidget.color : Color.black; }
		set { if (mWidget == null) mWidget = NGUITools.Find<UIWidget>(gameObject); if (mWidget != null) mWidget.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Color.Lerp(from, to, factor);
	}
}
