// Part of the stand-in UI kit (NGUI): a scroll view moves its panel's content by drags and keeps it inside the clip area.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;

	/// <summary>
	/// When on, a released drag springs the content back inside the view.
	/// </summary>
	public bool restrictWithinPanel = true;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected Vector3 mMomentum = Vector3.zero;
	protected float mScroll = 0f;
	protected Bounds mBounds;
	protected bool mCalculatedBounds = false;
	protected bool mPressed = false;
	protected bool mDragStarted = false;

	/// <summary>
	/// The drag delta handed in by UIDragScrollView for the next Drag().
	/// </summary>
	internal Vector2 mDragDelta = Vector2.zero;

	public UIPanel panel
	{
		get { if (mPanel == null) Init(); return mPanel; }
	}

	public bool isDragging { get { return mPressed && mDragStarted; } }

	/// <summary>
	/// Bounds of the widgets under the view, in its own space; worked out once until UpdateScrollbars(true).
	/// </summary>
	public virtual Bounds bounds
	{
		get
		{
			if (!mCalculatedBounds)
			{
				mCalculatedBounds = true;
				Init();
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
			}
			return mBounds;
		}
	}

	void Init()
	{
		if (mTrans == null) mTrans = transform;
		if (mPanel == null)
		{
			mPanel = NGUITools.Find<UIPanel>(gameObject);
			if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
		}
	}

	public virtual void Awake() { Init(); }

	public virtual void Start() { Init(); }

	public virtual void OnDestroy() { }

	public virtual bool RestrictWithinBounds(bool instant)
	{
		return RestrictWithinBounds(instant, true, true);
	}

	/// <summary>
	/// Brings the content back inside the view: springs there unless instant (or no spring effect), then moves at once.
	/// Returns true when it had to move.
	/// </summary>
	public virtual bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
	{
		Bounds b = bounds;
		Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
		if (!horizontal) constraint.x = 0f;
		if (!vertical) constraint.y = 0f;
		if (constraint.sqrMagnitude > 0.1f)
		{
			if (!instant && dragEffect == DragEffect.MomentumAndSpring)
			{
				SpringPanel.Begin(mPanel.gameObject, mTrans.localPosition + constraint, 13f, null);
			}
			else
			{
				MoveRelative(constraint);
				mMomentum = Vector3.zero;
				mScroll = 0f;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Moves the content so the view shows the fraction x (0 left .. 1 right) and y (0 top .. 1 bottom) of it.
	/// An axis where the content fits inside the view is not moved.
	/// </summary>
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Init();
		SpringPanel sp = NGUITools.Find<SpringPanel>(gameObject);
		if (sp != null) sp.enabled = false;

		Bounds b = bounds;
		Vector2 size = mPanel.GetViewSize();
		Vector4 clip = mPanel.baseClipRegion;
		Vector2 co = mPanel.clipOffset;
		Vector2 centre = new Vector2(clip.x + co.x, clip.y + co.y);
		Vector3 offset = Vector3.zero;
		if (b.size.x > size.x)
		{
			float cx = Mathf.Lerp(b.min.x + size.x * 0.5f, b.max.x - size.x * 0.5f, x);
			offset.x = centre.x - cx;
		}
		if (b.size.y > size.y)
		{
			float cy = Mathf.Lerp(b.max.y - size.y * 0.5f, b.min.y + size.y * 0.5f, y);
			offset.y = centre.y - cy;
		}
		if (offset.x != 0f || offset.y != 0f) MoveRelative(offset);
		if (updateScrollbars) UpdateScrollbars(false);
	}

	/// <summary>
	/// Moves the content to its start: top-left.
	/// </summary>
	public void ResetPosition()
	{
		mCalculatedBounds = false;
		SetDragAmount(0f, 0f, false);
		SetDragAmount(0f, 0f, true);
	}

	public void UpdateScrollbars() { UpdateScrollbars(true); }

	/// <summary>
	/// The stand-in has no scroll bars to update; with recalculateBounds the bounds are worked out again.
	/// </summary>
	public virtual void UpdateScrollbars(bool recalculateBounds)
	{
		if (recalculateBounds) mCalculatedBounds = false;
	}

	/// <summary>
	/// Moves the content by relative, moving the clip area back so the view itself stays where it is.
	/// </summary>
	public virtual void MoveRelative(Vector3 relative)
	{
		Init();
		mTrans.localPosition += relative;
		Vector2 co = mPanel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		mPanel.clipOffset = co;
	}

	/// <summary>
	/// Starts (true) or ends (false) a drag; on release the content is brought back inside the view.
	/// </summary>
	public void Press(bool pressed)
	{
		Init();
		mPressed = pressed;
		mDragStarted = false;
		if (pressed)
		{
			mMomentum = Vector3.zero;
			mScroll = 0f;
			SpringPanel sp = NGUITools.Find<SpringPanel>(gameObject);
			if (sp != null) sp.enabled = false;
		}
		else if (restrictWithinPanel)
		{
			RestrictWithinBounds(dragEffect == DragEffect.None);
		}
	}

	/// <summary>
	/// Applies the pending drag delta to the content.
	/// </summary>
	public virtual void Drag()
	{
		Init();
		Vector2 delta = mDragDelta;
		mDragDelta = Vector2.zero;
		mDragStarted = true;
		Vector3 offset = new Vector3(delta.x, delta.y, 0f);
		if (offset.sqrMagnitude == 0f) return;
		MoveRelative(offset);
		if (restrictWithinPanel && dragEffect == DragEffect.None) RestrictWithinBounds(true, true, true);
	}
}
