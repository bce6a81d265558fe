// Part of the stand-in UI kit's plugins: iTween, which moves, scales, turns and shakes objects (or runs a value) over frames and calls back by method name.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Each call adds one iTween component to the target; it runs from the next frame for "time" seconds
/// (default 1) with the "easetype" curve, sends "onstart"/"onupdate"/"oncomplete" to the methods of that name
/// on "...target" objects (the tweened object when not given, with "...params" as argument), and removes itself.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutQuad, easeInSine, easeOutSine, easeInOutSine, easeOutExpo, linear }

	public static class Defaults
	{
		/// <summary>
		/// When on, tweens that do not say otherwise run on real time, unaffected by the time scale.
		/// </summary>
		public static bool useRealTime = false;
	}

	enum Kind { Move, Scale, Value, Look, Punch, Shake }

	static readonly System.Random shakeRandom = new System.Random();

	Kind kind;
	Hashtable args;
	float time = 1f;
	float delay = 0f;
	float elapsed = 0f;
	bool realTime;
	bool isLocal;
	EaseType ease = EaseType.easeOutExpo;
	bool started;
	bool finished;
	Vector3 start, end;
	object valueFrom, valueTo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			object key = args[i];
			if (key is string) key = ((string)key).ToLowerInvariant();
			table[key] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }
	public static void LookTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Look); }
	public static void PunchPosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Punch); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake); }

	/// <summary>
	/// Starts a tween; a running tween of the same kind on the target (other than a value tween) is replaced.
	/// </summary>
	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null) return;
		if (kind != Kind.Value)
		{
			iTween[] running = target.GetComponents<iTween>();
			for (int i = 0; i < running.Length; ++i)
			{
				if (running[i] != null && running[i].kind == kind && !running[i].finished)
				{
					running[i].finished = true;
					Destroy(running[i]);
				}
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args ?? new Hashtable();
		tween.Configure();
	}

	void Configure()
	{
		if (args.Contains("time")) time = Convert.ToSingle(args["time"]);
		if (args.Contains("delay")) delay = Convert.ToSingle(args["delay"]);
		if (args.Contains("easetype"))
		{
			object e = args["easetype"];
			ease = (e is string) ? (EaseType)Enum.Parse(typeof(EaseType), (string)e, true) : (EaseType)e;
		}
		isLocal = args.Contains("islocal") && Convert.ToBoolean(args["islocal"]);
		realTime = args.Contains("ignoretimescale") ? Convert.ToBoolean(args["ignoretimescale"]) : Defaults.useRealTime;
	}

	void Update()
	{
		if (finished) return;
		float dt = realTime ? RealTime.deltaTime : Time.deltaTime;
		if (!started)
		{
			delay -= dt;
			if (delay > 0f) return;
			started = true;
			Begin();
			Callback("onstart", null, false);
			dt = 0f;
		}
		elapsed += dt;
		float p = (time > 0f) ? Mathf.Clamp01(elapsed / time) : 1f;
		Apply(p);
		if (p >= 1f)
		{
			finished = true;
			Callback("oncomplete", null, false);
			Destroy(this);
		}
	}

	/// <summary>
	/// Reads where the object is now and works out where the tween ends.
	/// </summary>
	void Begin()
	{
		Transform t = transform;
		switch (kind)
		{
			case Kind.Move:
				start = isLocal ? t.localPosition : t.position;
				end = Target("position", start, true);
				break;
			case Kind.Scale:
				start = t.localScale;
				end = Target("scale", start, false);
				break;
			case Kind.Look:
			{
				start = isLocal ? t.localEulerAngles : t.eulerAngles;
				Vector3 look = ReadPoint(args["looktarget"], t.position);
				Vector3 dir = look - t.position;
				end = (dir.sqrMagnitude > 0f) ? Quaternion.LookRotation(dir).eulerAngles : start;
				if (isLocal && t.parent != null) end = (Quaternion.Inverse(t.parent.rotation) * Quaternion.Euler(end)).eulerAngles;
				if (args.Contains("axis"))
				{
					string axis = args["axis"].ToString();
					if (axis != "x") end.x = start.x;
					if (axis != "y") end.y = start.y;
					if (axis != "z") end.z = start.z;
				}
				break;
			}
			case Kind.Punch:
			case Kind.Shake:
				start = isLocal ? t.localPosition : t.position;
				end = Target("amount", Vector3.zero, false);
				break;
			case Kind.Value:
				valueFrom = args["from"];
				valueTo = args["to"];
				break;
		}
	}

	Vector3 Target(string key, Vector3 current, bool position)
	{
		Vector3 v = current;
		if (args.Contains(key))
		{
			object o = args[key];
			if (o is Transform) v = position ? (isLocal ? ((Transform)o).localPosition : ((Transform)o).position) : ((Transform)o).localScale;
			else v = (Vector3)o;
		}
		if (args.Contains("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	static Vector3 ReadPoint(object o, Vector3 fallback)
	{
		if (o is Transform) return ((Transform)o).position;
		if (o is Vector3) return (Vector3)o;
		return fallback;
	}

	void Apply(float p)
	{
		Transform t = transform;
		float e = Ease(p);
		switch (kind)
		{
			case Kind.Move:
				SetPosition(t, Vector3.LerpUnclamped(start, end, e));
				break;
			case Kind.Scale:
				t.localScale = Vector3.LerpUnclamped(start, end, e);
				break;
			case Kind.Look:
			{
				Vector3 a = new Vector3(Mathf.LerpAngle(start.x, end.x, e), Mathf.LerpAngle(start.y, end.y, e), Mathf.LerpAngle(start.z, end.z, e));
				if (isLocal) t.localEulerAngles = a; else t.eulerAngles = a;
				break;
			}
			case Kind.Punch:
			{
				// A few swings that die away, back to the start at the end.
				float swing = (p >= 1f) ? 0f : Mathf.Sin(p * Mathf.PI * 6f) * (1f - p);
				SetPosition(t, start + end * swing);
				break;
			}
			case Kind.Shake:
			{
				float left = 1f - p;
				Vector3 r = (p >= 1f) ? Vector3.zero : new Vector3(RandomSigned() * end.x, RandomSigned() * end.y, RandomSigned() * end.z) * left;
				SetPosition(t, start + r);
				break;
			}
			case Kind.Value:
				Callback("onupdate", Lerp(valueFrom, valueTo, e), true);
				break;
		}
	}

	void SetPosition(Transform t, Vector3 v)
	{
		if (isLocal) t.localPosition = v; else t.position = v;
	}

	static float RandomSigned()
	{
		lock (shakeRandom) return (float)(shakeRandom.NextDouble() * 2.0 - 1.0);
	}

	static object Lerp(object from, object to, float e)
	{
		if (from is Vector3 && to is Vector3) return Vector3.LerpUnclamped((Vector3)from, (Vector3)to, e);
		if (from is Vector2 && to is Vector2) { Vector2 a = (Vector2)from, b = (Vector2)to; return a + (b - a) * e; }
		if (from is Color && to is Color) return Color.Lerp((Color)from, (Color)to, e);
		float f = Convert.ToSingle(from), g = Convert.ToSingle(to);
		return f + (g - f) * e;
	}

	float Ease(float p)
	{
		switch (ease)
		{
			case EaseType.easeOutQuad: return 1f - (1f - p) * (1f - p);
			case EaseType.easeInSine: return 1f - Mathf.Cos(p * Mathf.PI * 0.5f);
			case EaseType.easeOutSine: return Mathf.Sin(p * Mathf.PI * 0.5f);
			case EaseType.easeInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * p) - 1f);
			case EaseType.easeOutExpo: return (p >= 1f) ? 1f : 1f - Mathf.Pow(2f, -10f * p);
			default: return p;
		}
	}

	/// <summary>
	/// Sends the named callback ("onstart", "onupdate", "oncomplete") to its target object.
	/// </summary>
	void Callback(string key, object value, bool hasValue)
	{
		if (!args.Contains(key)) return;
		string method = args[key] as string;
		if (string.IsNullOrEmpty(method)) return;
		GameObject target = args[key + "target"] as GameObject;
		if (target == null) target = gameObject;
		if (!hasValue && args.Contains(key + "params"))
		{
			value = args[key + "params"];
			hasValue = true;
		}
		NGUITools.Send(target, method, value, hasValue);
	}
}
