// Part of the stand-in UI kit (NGUI): child creation helpers and the message delivery that stands in for SendMessage.
using System;
using System.Reflection;
using UnityEngine;

public static class NGUITools
{
	/// <summary>
	/// Copies prefab under parent with a local identity transform and the parent's layer. With no prefab
	/// (a field the scene would have set), a blank child is made instead.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (prefab != null) ? (UnityEngine.Object.Instantiate(prefab) as GameObject) : new GameObject("GameObject");
		if (prefab != null) go.name = prefab.name;
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>
	/// Calls the method called name on every component of go, as the engine's SendMessage does:
	/// a method with one parameter gets arg, one with none is called bare. Returns true when one was found.
	/// An exception thrown by the method is logged as a script error (EngineLoop.Report) and the others still run.
	/// </summary>
	internal static bool Send(GameObject go, string name, object arg, bool hasArg)
	{
		if (go == null || string.IsNullOrEmpty(name)) return false;
		bool found = false;
		Component[] comps = go.GetComponents<Component>();
		for (int i = 0; i < comps.Length; ++i)
		{
			Component c = comps[i];
			if (c == null) continue;
			MethodInfo m = FindMethod(c.GetType(), name, hasArg);
			if (m == null) continue;
			found = true;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				EngineLoop.Report(e.InnerException ?? e, c);
			}
		}
		return found;
	}

	static MethodInfo FindMethod(Type type, string name, bool hasArg)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		MethodInfo bare = null;
		for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(flags))
			{
				if (m.Name != name) continue;
				int n = m.GetParameters().Length;
				if (hasArg && n == 1) return m;
				if (n == 0 && bare == null) bare = m;
			}
		}
		return bare;
	}

	/// <summary>
	/// The first component of type T on go, or null; unlike GetComponent it never adds one.
	/// </summary>
	internal static T Find<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		T[] all = go.GetComponents<T>();
		return (all != null && all.Length > 0) ? all[0] : null;
	}
}
