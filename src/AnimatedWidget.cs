using UnityEngine;

/// <summary>
/// Simple script that can be used to animated the properties of a rectangle.
/// </summary>

[ExecuteInEditMode]
public class AnimatedWidget : MonoBehaviour
{
	UIWidget mWidget;

	/// <summary>
	/// Animated as floats, rounded to whole pixels when written to the widget, e.g. 10.5 becomes 10
	/// or 11 by round-to-even.
	/// </summary>
	public float width = 1f;
	public float height = 1f;

	void OnEnable () { mWidget = GetComponent<UIWidget>(); LateUpdate(); }

	void LateUpdate ()
	{
		if (mWidget != null)
		{
			mWidget.width = Mathf.RoundToInt(width);
			mWidget.height = Mathf.RoundToInt(height);
		}
	}
}
