/*
 * Flies a missile along an arc from sunrise to sunset. It spherically interpolates their offsets
 * from a center point set 2.3 units below their midpoint. Progress advances faster when the
 * missile is lower. When progress reaches 1, EndMove applies damage through the attacker's
 * CBattleChr, destroys the missile, decrements the attacker's missile count and sets its last-hit
 * flag at zero. It then shakes a camera object chosen by battle type, checks annihilation, and
 * plays a hit sound when one is configured.
 */
using UnityEngine;

public class MoveMissile : MonoBehaviour
{
	public GameObject 	MemAttacker;
	
	public TargetInfo MemTarget;
	public Transform sunrise;
	public Transform sunset;
	
	private float MemTime = 2.5f;
	
	private float startTime;
	
	public uint MemEffect;
	public int MemHitEffect;
	
	private float MemFracComplete = 0.0f;
	
	float Heghit;

	
	void Start()
	{
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Recomputed every frame, so the arc follows the endpoints if they move.
		Vector3 center = (sunrise.position + sunset.position) * 0.5f;
		center -= new Vector3(0.0f, 2.3f, 0.0f);
		Vector3 startFromCenter = sunrise.position - center;
		Vector3 endFromCenter = sunset.position - center;
		
		Heghit = transform.position.y + 1.0f;
		
		// Heghit comes from the position left by the previous frame. At y 3, Heghit is 4, so the
		// step is 0.4 × deltaTime, about 2.5 s for the whole arc. At y 1 the step is twice that.
		MemFracComplete += (1f/MemTime)  * (Time.deltaTime /(Heghit/4.0f) );
		// Slerp runs on the center-relative vectors, and the center is added back only after
		// LookAt.
		transform.position = Vector3.Slerp(startFromCenter, endFromCenter, MemFracComplete);
		
		// LookAt receives the point 0.01 further along the arc, still relative to the center.
		Vector3 lookAhead = Vector3.Slerp(startFromCenter, endFromCenter,  MemFracComplete + 0.01f);
		transform.LookAt(lookAhead);
		
		transform.position += center;
		
		if(1f <= MemFracComplete)
			EndMove();
	}
	
	void EndMove()
	{
		CBattleChr AttackChr = MemAttacker.GetComponent<CBattleChr>();
		AttackChr.ProcDamage(MemTarget, (uint)MemHitEffect);
		
		Destroy(gameObject);
		
		// Destroy takes effect at the end of the frame, so the rest of this method still runs.
		MemAttacker.GetComponent<CBattleChr>().MemMissileEfcNum--;
		if(0 >= MemAttacker.GetComponent<CBattleChr>().MemMissileEfcNum)
			MemAttacker.GetComponent<CBattleChr>().MemLastHit = true;

		if(CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && CBattleManager.Get.MemBattleType != Common.eBattleType.Raid)
			iTween.ShakePosition(CTriggerManager.Get.MemCamGroup.transform.parent.gameObject, iTween.Hash("amount", new Vector3(0.5f,0.5f,0.5f), "time", 0.4f, "easetype", iTween.EaseType.linear));
		else
		{
			// Warfare and Raid battles first reset the camera rig's grandparent position and then
			// shake it: zero for Raid, a fixed offset for Warfare. Other battle types shake the
			// camera group's parent instead.
			if(CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = Vector3.zero;
			else
				CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = new Vector3(22.21f, 6.31f, 7.98f);
				
			iTween.ShakePosition(CTriggerManager.Get.MemCamChr.transform.parent.parent.gameObject, iTween.Hash("amount", new Vector3(0.5f,0.5f,0.5f), "time", 0.4f, "easetype", iTween.EaseType.linear));
		}
		
		AttackChr.CheckAnnihilation();
		
		//Target HIT Sound
		//-----------------------
		CMissileHitSound missilehitsound = CSingleton<COtherXMLParser>.GetInst.GetMissileHitSound(MemEffect); 
		// The sound lookup by MemEffect can return null, in which case no sound plays.
		if(null != missilehitsound)
			FModManager.GetInstance.PlaySoundEffect(missilehitsound.SoundID);
		//-----------------------
	}
}
