// Part of the stand-in UI kit (NGUI): on-screen debug log, written to the engine log here.
using UnityEngine;

public static class NGUIDebug
{
	public static void Log(params object[] objs)
	{
		Debug.Log(string.Join(", ", System.Array.ConvertAll(objs ?? new object[0], o => o == null ? "null" : o.ToString())));
	}
}
