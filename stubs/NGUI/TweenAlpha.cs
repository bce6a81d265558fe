// Part of the stand-in UI kit (NGUI): tweens the alpha of the object's widget or panel.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;
	UIPanel mPanel;

	public float value
	{
		get
		{
			Cache();
			if (mWidget != null) return mWidget.alpha;
			if (mPanel != null) return mPanel.alpha;
			return 0f;
		}
		set
		{
			Cache();
			if (mWidget != null) mWidget.alpha = value;
			else if (mPanel != null) mPanel.alpha = value;
		}
	}

	void Cache()
	{
		if (mWidget != null || mPanel != null) return;
		mWidget = NGUITools.Find<UIWidget>(gameObject);
		if (mWidget == null) mPanel = NGUITools.Find<UIPanel>(gameObject);
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
