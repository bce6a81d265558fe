// Part of the stand-in UI kit (NGUI): tweens the object's local position from one point to another.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	bool mSet;

	public Vector3 value
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	/// <summary>
	/// A tween nobody has set up starts and ends where its object already is.
	/// </summary>
	void Awake()
	{
		if (from == Vector3.zero && to == Vector3.zero) from = to = value;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}
}
