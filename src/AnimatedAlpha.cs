using UnityEngine;

/// <summary>
/// Simple script that can be used to alpha.
/// </summary>

[ExecuteInEditMode]
public class AnimatedAlpha : MonoBehaviour
{
	UIWidget mWidget;
	UIPanel mPanel;

	/// <summary>
	/// Copied every LateUpdate to the widget and panel on this object, so an animation driving this
	/// field sets their transparency.
	/// </summary>
	[Range(0f, 1f)]
	public float alpha = 1f;

	/// <summary>
	/// Applied immediately on enable so the first frame already shows the value.
	/// </summary>
	void OnEnable () { mWidget = GetComponent<UIWidget>(); mPanel = GetComponent<UIPanel>(); LateUpdate(); }

	void LateUpdate ()
	{
		if (mWidget != null) mWidget.alpha = alpha;
		if (mPanel != null) mPanel.alpha = alpha;
	}
}
