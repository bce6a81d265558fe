// Part of the stand-in UI kit (NGUI): a toggle keeps its on/off value; a click flips it, and toggles of one group exclude each other.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();

	/// <summary>
	/// The toggle whose onChange is running.
	/// </summary>
	public static UIToggle current;

	/// <summary>
	/// Toggles with the same non-zero group form a radio group: turning one on turns the others off.
	/// </summary>
	public int group = 0;
	public bool startsActive = false;
	public bool optionCanBeNone = false;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = false;
	bool mStarted = false;
	bool mSetBeforeStart = false;

	public bool value
	{
		get { return mStarted || mSetBeforeStart ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) { mSetBeforeStart = true; mIsActive = value; return; }
			Set(value);
		}
	}

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		bool state = mSetBeforeStart ? mIsActive : startsActive;
		mIsActive = !state;
		Set(state);
	}

	void OnClick()
	{
		if (!enabled) return;
		if (!mStarted) Start();
		if (group != 0 && mIsActive && !optionCanBeNone) return;
		value = !mIsActive;
	}

	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			UIToggle[] all = list.ToArray();
			for (int i = 0; i < all.Length; ++i)
			{
				UIToggle t = all[i];
				if (t != this && t != null && t.group == group && t.mIsActive) t.Set(false);
			}
		}
		mIsActive = state;
		UIToggle prev = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = prev;
	}
}
