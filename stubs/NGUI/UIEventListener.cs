// Part of the stand-in UI kit (NGUI): keeps an object's click/press/drag delegates; Click/Press/Drag deliver events to it.
using UnityEngine;

/// <summary>
/// The host or a test clicks an object with UIEventListener.Click(go): it sends OnPress(true), OnPress(false) and
/// OnClick to every component of go (this listener, UIButton, UIToggle, ...), as the UI camera does on a tap. Calling
/// UIEventListener.Get(go).onClick(go, UIEventListener.Get(go).parameter) directly runs only the listener's delegate.
/// onClick gets the listener's parameter as its second argument.
/// </summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go, object parameter);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public object parameter;

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject, parameter); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	/// <summary>
	/// The listener on go, added when there is none.
	/// </summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = NGUITools.Find<UIEventListener>(go);
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}

	/// <summary>
	/// Clicks go as a tap does: sends OnPress(true), OnPress(false), then OnClick to its components. Returns false
	/// when go cannot be touched (see Touchable) or nothing on it takes the click.
	/// </summary>
	public static bool Click(GameObject go)
	{
		if (!Touchable(go)) return false;
		NGUITools.Send(go, "OnPress", true, true);
		NGUITools.Send(go, "OnPress", false, true);
		return NGUITools.Send(go, "OnClick", null, false);
	}

	/// <summary>
	/// Presses (true) or releases (false) go.
	/// </summary>
	public static bool Press(GameObject go, bool isPressed)
	{
		return Touchable(go) && NGUITools.Send(go, "OnPress", isPressed, true);
	}

	/// <summary>
	/// Drags over go by delta (screen pixels); a scroll view under a UIDragScrollView moves with it.
	/// </summary>
	public static bool Drag(GameObject go, Vector2 delta)
	{
		return Touchable(go) && NGUITools.Send(go, "OnDrag", delta, true);
	}

	/// <summary>
	/// A touch reaches go when it is active and not blocked by its colliders all being switched off
	/// (an object without a collider counts as touchable, since the scene's colliders are not written).
	/// </summary>
	public static bool Touchable(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider[] cols = go.GetComponents<Collider>();
		if (cols.Length == 0) return true;
		for (int i = 0; i < cols.Length; ++i) if (cols[i].enabled) return true;
		return false;
	}
}
