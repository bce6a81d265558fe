/*
 * Moves this object repeatedly along an arc from test1 to test2, restarting when progress reaches
 * 1. The arc center is the endpoints' sum scaled by harf, lowered by height plus sum × gap, so it
 * sinks as progress grows. Speed scales with the object's distance from a pivot placed 35% of the
 * way from test1 toward test2.
 */
using UnityEngine;

public class ctest12 : MonoBehaviour {
	public Transform test1;
	public Transform test2;
	public float sum;
	public float ttIme = 1.0f;
	public float harf = 0.4f;
	public float height = 0.5f;
	public float ddddd = 0.8f;
	public float gap = 2.5f;
	private float pivotDistance;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		float  offset = (test1.position - test2.position).magnitude;
		
		var center = (test1.position + test2.position) * 0.5f;
		var toCenter = (center - test1.position);
		var pivot = test1.position + toCenter.normalized * (offset * 0.35f);
		
		// This is the reciprocal of the test1-to-pivot distance. For example, endpoints 10 apart
		// give 3.5, so maxlen ≈ 0.286, and the product below is 1 at that distance.
		var maxlen = 1.0f/(test1.position - pivot).magnitude;
		pivotDistance = (transform.position - (pivot)).magnitude;
			
		
			// With harf 0.5 this is the midpoint; other values scale the summed positions.
			Vector3 arcCenter = (test1.position + test2.position) * (harf);
			arcCenter -= new Vector3(0, height + sum * gap, 0);
			Vector3 startFromCenter = test1.position - arcCenter;
			Vector3 endFromCenter = test2.position - arcCenter;
			
			
		
			sum += pivotDistance * maxlen *3* Time.deltaTime / (ttIme/ddddd);
			
			transform.position = Vector3.Slerp(startFromCenter, endFromCenter, sum);
		
			transform.position += arcCenter;
		
		// Progress wraps back to the start of the arc.
		if(1.0f <= sum)
			sum = 0;
	}
}
