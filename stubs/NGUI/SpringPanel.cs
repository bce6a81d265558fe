// Part of the stand-in UI kit (NGUI): springs a panel to a target position over frames, then calls onFinished.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;
	Transform mTrans;
	UIScrollView mDrag;

	/// <summary>
	/// Starts (or retargets) the spring on go's panel towards pos; onFinished runs once it arrives.
	/// </summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength, OnFinished onFinished)
	{
		SpringPanel sp = NGUITools.Find<SpringPanel>(go);
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = onFinished;
		sp.enabled = true;
		return sp;
	}

	void Start()
	{
		mTrans = transform;
		mPanel = NGUITools.Find<UIPanel>(gameObject);
		mDrag = NGUITools.Find<UIScrollView>(gameObject);
	}

	void Update()
	{
		if (mTrans == null) Start();
		float delta = RealTime.deltaTime;
		Vector3 before = mTrans.localPosition;
		Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		mTrans.localPosition = after;
		Vector3 offset = after - before;
		if (mPanel != null)
		{
			Vector2 co = mPanel.clipOffset;
			co.x -= offset.x;
			co.y -= offset.y;
			mPanel.clipOffset = co;
		}
		if (mDrag != null) mDrag.UpdateScrollbars(false);
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
