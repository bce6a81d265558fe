// Part of the stand-in UI kit (NGUI): hands presses and drags on its object on to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	UIScrollView target
	{
		get
		{
			if (scrollView == null)
			{
				for (Transform t = transform; t != null && scrollView == null; t = t.parent)
					scrollView = NGUITools.Find<UIScrollView>(t.gameObject);
			}
			return scrollView;
		}
	}

	void OnPress(bool pressed)
	{
		UIScrollView sv = target;
		if (sv != null && enabled) sv.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		UIScrollView sv = target;
		if (sv == null || !enabled) return;
		sv.mDragDelta += delta;
		sv.Drag();
	}
}
