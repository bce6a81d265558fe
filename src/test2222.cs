/*
 * Spins this object about z at a speed that falls as the accumulated rotation grows, then stops
 * once the speed drops to 10 or below. Start picks a random offset and sets the global
 * Time.fixedDeltaTime to 0.001.
 */
using UnityEngine;

public class test2222 : MonoBehaviour
{
	float MemRotZ = 0f;		//360 = 1Cnt		//TIme 3Cnt
	float MemEndCnt = 0f;
	
	float MemRand = 0f;
	
	float MemMaxCnt = 3f;
	
	float MemMaxSpeed = 200f;
	
	float MemAcc = 1f;
	
	float MemMinSpeed = 10f;
	// Use this for initialization
	void Start ()
	{
		MemRand = Random.Range(MemEndCnt - 1.4f, MemEndCnt - 0.7f) - 1;
		Time.fixedDeltaTime = 0.001f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		float ringo = -MemRotZ + 32.72f * MemRand;
		// For example, MemRand -2 with MemRotZ 0 gives ringo -65.44, ANGG ≈ 1.061 and SPEED ≈ 212.
		// Since MemRotZ decreases, ringo rises and the speed drops.
		float ANGG = 1 - ringo / (MemMaxCnt*360);
		
		float SPEED = MemMaxSpeed * ANGG * MemAcc;
		
		if(10f >= SPEED)
		{
			SPEED = 0;
		}
		else if(MemMinSpeed > SPEED)
			SPEED = MemMinSpeed;
		
		MemRotZ -= Time.deltaTime * SPEED;
		transform.localRotation = Quaternion.Euler(0, 0, MemRotZ);
	}
}
