using UnityEngine;

/// <summary>
/// Per-frame hook for a TOD_Sky component on the same object.
/// </summary>
public class CTODControl : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		TOD_Sky tod = gameObject.GetComponent<TOD_Sky>();
	}
}
