// Part of the stand-in UI kit (NGUI): the base widget keeps colour, alpha, depth and size; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	protected Color mColor = Color.white;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;
	protected UIPanel mPanel;
	protected bool mChanged = true;
	UIDrawCall mDrawCall;

	/// <summary>
	/// When on, ResizeCollider is applied on every size change.
	/// </summary>
	public bool autoResizeBoxCollider = false;

	public Color color
	{
		get { return mColor; }
		set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
	}

	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	/// <summary>
	/// Alpha with the panel's alpha applied.
	/// </summary>
	public float finalAlpha
	{
		get { UIPanel p = panel; return (p != null) ? mColor.a * p.finalAlpha : mColor.a; }
	}

	public int depth
	{
		get { return mDepth; }
		set { if (mDepth != value) { mDepth = value; MarkAsChanged(); } }
	}

	public int width
	{
		get { return mWidth; }
		set { SetDimensions(value, mHeight); }
	}

	public int height
	{
		get { return mHeight; }
		set { SetDimensions(mWidth, value); }
	}

	public void SetDimensions(int w, int h)
	{
		w = Mathf.Max(2, w);
		h = Mathf.Max(2, h);
		if (w == mWidth && h == mHeight) return;
		mWidth = w;
		mHeight = h;
		MarkAsChanged();
		if (autoResizeBoxCollider) ResizeCollider();
	}

	public void MarkAsChanged() { mChanged = true; }

	/// <summary>
	/// The panel this widget belongs to: the nearest one up the hierarchy, made on the top object when there is none.
	/// </summary>
	public UIPanel panel
	{
		get { if (mPanel == null) mPanel = UIPanel.Find(transform, true); return mPanel; }
		set { mPanel = value; }
	}

	/// <summary>
	/// The draw call that would render this widget: present while the widget is enabled and in an active panel.
	/// </summary>
	public UIDrawCall drawCall
	{
		get
		{
			if (!enabled || !gameObject.activeInHierarchy) return null;
			UIPanel p = panel;
			if (p == null) return null;
			if (mDrawCall == null || mDrawCall.panel != p) mDrawCall = new UIDrawCall(p, this);
			return mDrawCall;
		}
	}

	public virtual Material material
	{
		get { return null; }
		set { }
	}

	/// <summary>
	/// Local rectangle (left, bottom, right, top) around the centre pivot.
	/// </summary>
	public virtual Vector4 drawingDimensions
	{
		get { return new Vector4(-mWidth * 0.5f, -mHeight * 0.5f, mWidth * 0.5f, mHeight * 0.5f); }
	}

	/// <summary>
	/// World corners: bottom-left, top-left, top-right, bottom-right.
	/// </summary>
	public Vector3[] worldCorners
	{
		get
		{
			Vector4 d = drawingDimensions;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(d.x, d.y, 0f)),
				t.TransformPoint(new Vector3(d.x, d.w, 0f)),
				t.TransformPoint(new Vector3(d.z, d.w, 0f)),
				t.TransformPoint(new Vector3(d.z, d.y, 0f)),
			};
		}
	}

	/// <summary>
	/// Fits a box collider on this object to the widget's rectangle.
	/// </summary>
	public void ResizeCollider()
	{
		BoxCollider box = NGUITools.Find<BoxCollider>(gameObject);
		if (box == null) return;
		Vector4 d = drawingDimensions;
		box.center = new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, box.center.z);
		box.size = new Vector3(d.z - d.x, d.w - d.y, box.size.z);
	}

	/// <summary>
	/// Adds the widget's geometry; the stand-in draws nothing, so the base adds none.
	/// </summary>
	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }

	protected virtual void Awake() { mPanel = null; }
	protected virtual void OnEnable() { mPanel = null; MarkAsChanged(); }
	protected virtual void OnDisable() { mDrawCall = null; }
	protected void Start() { OnStart(); }
	protected virtual void OnStart() { }
	protected virtual void Update() { if (mPanel == null) mPanel = UIPanel.Find(transform, true); }
}

/// <summary>
/// Stands for the batch a panel draws a widget with: keeps the material and the render queue it would use.
/// </summary>
public class UIDrawCall
{
	public readonly UIPanel panel;
	readonly UIWidget mWidget;
	public Material baseMaterial;

	public UIDrawCall(UIPanel panel, UIWidget widget)
	{
		this.panel = panel;
		mWidget = widget;
		baseMaterial = widget.material;
	}

	/// <summary>
	/// The panel's starting queue, raised by the widget's depth so deeper widgets draw later.
	/// </summary>
	public int finalRenderQueue
	{
		get { return panel.startingRenderQueue + Mathf.Max(0, mWidget.depth); }
	}
}
