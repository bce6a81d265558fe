// Part of the stand-in UI kit (NGUI): a panel keeps alpha, depth and its clip region, and constrains content to it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	float mAlpha = 1f;
	int mDepth = 0;
	Vector4 mClipRegion = Vector4.zero;
	Vector2 mClipOffset = Vector2.zero;

	public Vector2 clipSoftness = new Vector2(4f, 4f);
	public int startingRenderQueue = 3000;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	/// <summary>
	/// Alpha multiplied by the alpha of the panels above this one.
	/// </summary>
	public float finalAlpha
	{
		get
		{
			Transform parent = transform.parent;
			UIPanel up = (parent != null) ? Find(parent, false) : null;
			return (up != null) ? mAlpha * up.finalAlpha : mAlpha;
		}
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	/// <summary>
	/// Clip rectangle: centre x, centre y, width, height in the panel's space. A zero size means no clipping.
	/// </summary>
	public Vector4 baseClipRegion
	{
		get { return mClipRegion; }
		set { mClipRegion = value; }
	}

	/// <summary>
	/// How far the clip rectangle has been moved against the panel's own movement (scrolling).
	/// </summary>
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set { mClipOffset = value; }
	}

	bool clipped { get { return mClipRegion.z > 0f && mClipRegion.w > 0f; } }

	/// <summary>
	/// Size of the visible area: the clip size, or the screen when the panel does not clip.
	/// </summary>
	public Vector2 GetViewSize()
	{
		if (clipped) return new Vector2(mClipRegion.z, mClipRegion.w);
		return new Vector2(Screen.width, Screen.height);
	}

	/// <summary>
	/// Offset that would bring content spanning min..max (panel space) into the view: content that fits is
	/// moved inside the view, content larger than the view is moved so no gap shows at either edge.
	/// </summary>
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector2 size = GetViewSize();
		Vector2 centre = clipped ? new Vector2(mClipRegion.x + mClipOffset.x, mClipRegion.y + mClipOffset.y) : mClipOffset;
		float sx = clipped ? clipSoftness.x : 0f;
		float sy = clipped ? clipSoftness.y : 0f;
		Vector2 vMin = new Vector2(centre.x - size.x * 0.5f + sx, centre.y - size.y * 0.5f + sy);
		Vector2 vMax = new Vector2(centre.x + size.x * 0.5f - sx, centre.y + size.y * 0.5f - sy);
		return new Vector3(Constrain(min.x, max.x, vMin.x, vMax.x), Constrain(min.y, max.y, vMin.y, vMax.y), 0f);
	}

	static float Constrain(float min, float max, float vMin, float vMax)
	{
		if (max - min <= vMax - vMin)
		{
			if (min < vMin) return vMin - min;
			if (max > vMax) return vMax - max;
		}
		else
		{
			// Larger content: the top (max) edge leads on the vertical axis, the left (min) edge on the horizontal.
			if (min > vMin) return vMin - min;
			if (max < vMax) return vMax - max;
		}
		return 0f;
	}

	/// <summary>
	/// The nearest panel from t upwards; with createIfMissing, one is added to the top object when none exists.
	/// </summary>
	public static UIPanel Find(Transform t, bool createIfMissing)
	{
		Transform top = t;
		for (Transform cur = t; cur != null; cur = cur.parent)
		{
			UIPanel p = NGUITools.Find<UIPanel>(cur.gameObject);
			if (p != null) return p;
			top = cur;
		}
		return (createIfMissing && top != null) ? top.gameObject.AddComponent<UIPanel>() : null;
	}
}
