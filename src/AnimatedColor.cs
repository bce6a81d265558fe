using UnityEngine;

/// <summary>
/// Simple script that can be used to color a UIWidget as part of the tweening animation.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
public class AnimatedColor : MonoBehaviour
{
	UIWidget mWidget;
	/// <summary>
	/// Written to the widget each LateUpdate, after animations have updated it.
	/// </summary>
	public Color color = Color.white;

	/// <summary>
	/// The widget is required on this object, so LateUpdate does not check it for null.
	/// </summary>
	void OnEnable () { mWidget = GetComponent<UIWidget>(); LateUpdate(); }
	void LateUpdate () { mWidget.color = color; }
}
