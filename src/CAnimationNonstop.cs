using UnityEngine;

/// <summary>
/// Only resets lastTime on Start.
/// </summary>
public class CAnimationNonstop : MonoBehaviour {
	float lastTime;
	// Use this for initialization
	void Start () {
		lastTime = 0;
	}
}
