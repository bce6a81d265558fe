using UnityEngine;

/// <summary>
/// Only stores light and contrast values; Start and Update are empty.
/// </summary>
public class CThunderAnimation : MonoBehaviour {
	
	public float MemLight = 0.0f;
	public float MemContrast = 0.0f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
