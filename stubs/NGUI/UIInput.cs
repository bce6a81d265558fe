// Part of the stand-in UI kit (NGUI): an input field keeps its text, shows it on its label, and runs onSubmit on Submit().
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host or a test types into a field by setting value and submits it with Submit(), which runs onSubmit
/// with UIInput.current set to the field.
/// </summary>
public class UIInput : MonoBehaviour
{
	/// <summary>
	/// The field whose onSubmit is running.
	/// </summary>
	public static UIInput current;

	/// <summary>
	/// The field that has the keyboard focus.
	/// </summary>
	public static UIInput selection;

	public UILabel label;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText;

	/// <summary>
	/// Text shown on the label while the value is empty and the field is not selected; the label's own text at first.
	/// </summary>
	public string defaultText
	{
		get { Init(); return mDefaultText; }
		set { Init(); mDefaultText = value ?? ""; UpdateLabel(); }
	}

	public string value
	{
		get { return mValue; }
		set
		{
			Init();
			value = value ?? "";
			if (mValue == value) return;
			mValue = value;
			UpdateLabel();
			UIInput prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			UIInput prev = selection;
			if (value) selection = this; else if (selection == this) selection = null;
			if (prev != null && prev != this) prev.UpdateLabel();
			UpdateLabel();
		}
	}

	/// <summary>
	/// Submits the field as the enter key does: runs onSubmit with current set to this field. An exception
	/// thrown by a handler is logged as a script error (EngineLoop.Report), as the engine does in the field's update.
	/// </summary>
	public void Submit()
	{
		UIInput prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onSubmit);
		}
		catch (Exception e)
		{
			EngineLoop.Report(e, this);
		}
		current = prev;
	}

	void Awake() { Init(); }

	void OnClick() { if (enabled) isSelected = true; }

	void Init()
	{
		if (mDefaultText != null) return;
		if (label == null)
		{
			UILabel[] labels = GetComponentsInChildren<UILabel>(true);
			if (labels != null && labels.Length > 0) label = labels[0];
			else
			{
				GameObject go = new GameObject("Label");
				go.transform.parent = transform;
				go.layer = gameObject.layer;
				label = go.AddComponent<UILabel>();
			}
		}
		mDefaultText = label.text;
	}

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) && !isSelected ? mDefaultText : mValue;
	}
}
