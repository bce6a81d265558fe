using UnityEngine;

public class CFrontDir : MonoBehaviour
{
	public GameObject TarObj;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps this object one unit in front of TarObj along its forward axis. TarObj must be
		// set.
		transform.position = TarObj.transform.position + (TarObj.transform.forward * 1.0f);	
	}
}
