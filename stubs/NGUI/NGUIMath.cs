// Part of the stand-in UI kit (NGUI): bounds of widgets relative to a transform.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>
	/// Bounds, in root's space, of every widget (inactive ones included) under first and last; used for a
	/// list whose two hidden template rows mark its first and last places. Empty when either is missing.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds2(Transform root, Transform first, Transform last)
	{
		if (root == null || first == null || last == null) return new Bounds(Vector3.zero, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		bool a = Encapsulate(root, first.GetComponentsInChildren<UIWidget>(true), ref min, ref max);
		bool b = Encapsulate(root, last.GetComponentsInChildren<UIWidget>(true), ref min, ref max);
		return Make(a && b, min, max);
	}

	/// <summary>
	/// Bounds, in root's space, of the active widgets under child.
	/// </summary>
	internal static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		if (root == null || child == null) return new Bounds(Vector3.zero, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		return Make(Encapsulate(root, child.GetComponentsInChildren<UIWidget>(false), ref min, ref max), min, max);
	}

	static bool Encapsulate(Transform root, UIWidget[] widgets, ref Vector3 min, ref Vector3 max)
	{
		if (widgets == null || widgets.Length == 0) return false;
		Matrix4x4 toLocal = root.worldToLocalMatrix;
		for (int i = 0; i < widgets.Length; ++i)
		{
			Vector3[] corners = widgets[i].worldCorners;
			for (int j = 0; j < 4; ++j)
			{
				Vector3 p = toLocal.MultiplyPoint3x4(corners[j]);
				min = Vector3.Min(p, min);
				max = Vector3.Max(p, max);
			}
		}
		return true;
	}

	static Bounds Make(bool found, Vector3 min, Vector3 max)
	{
		if (!found) return new Bounds(Vector3.zero, Vector3.zero);
		Bounds b = new Bounds(min, Vector3.zero);
		b.Encapsulate(max);
		return b;
	}
}
