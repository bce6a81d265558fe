using UnityEngine;

/// <summary>
/// Switches on the first child once MemTime seconds have passed since Start.
/// </summary>
public class CDelayEfc : MonoBehaviour
{
	public float MemTime = 1;
	
	private Transform child;
	private float MemNowTime;
	private bool MemActive;
	
	// Use this for initialization
	void Start ()
	{
		// The object needs at least one child, or GetChild(0) throws.
		child = transform.GetChild(0);
		MemNowTime = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The strict less-than means activation happens on the frame after the elapsed time first
		// exceeds MemTime.
		if(MemActive == false && MemTime < MemNowTime)
		{
			child.gameObject.SetActive(true);
			MemActive = true;
		}
		
		MemNowTime += Time.deltaTime;
	}
}
