// Part of the stand-in UI kit (NGUI): real (unscaled) time, read from the stand-in engine's clock.
using UnityEngine;

public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
