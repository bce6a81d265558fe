/*
 * A lazily created singleton that caches the scene objects of a battle formation and spawns and
 * clears targeting markers. Init must run before the other members: it finds "FormationSetting_1"
 * and fills the nine ally slots, the enemy slot, the centres, the area dummies, the camera and the
 * range objects from its child paths. If a "Directional light" object exists, Init also hides it.
 * CreateTargeting places marker prefabs under those slots and records each one so that
 * DelTargeting can destroy them all.
 */
using UnityEngine;
using System.Collections.Generic;



public class CRaidFormation
{
	static CRaidFormation						MyInstance			= null;

	/// <summary>
	/// Slot index is row*3+column, which matches the children "Ally/1" to "Ally/9".
	/// </summary>
	public GameObject[] MemAllyPos			= new GameObject[9];
	public GameObject MemEnemyPos			= null;
	public GameObject MemAllyCen			= null;				// 아군 중앙좌표
	public GameObject MemEnemyCen			= null;				// 적군 중앙좌표
	public GameObject MemFormation			= null;
	public GameObject[] MemAreaDummy		= new GameObject[2];

	public GameObject MemRootCamera			= null;
	public GameObject MemEndLight			= null;

	public GameObject[] MemRange			= new GameObject[2];
	List<GameObject>							MemTargetingObjs	= new List< GameObject >();



	public static CRaidFormation Get {
		get {
			if(null == MyInstance) {
				MyInstance = new CRaidFormation();
			}
			return MyInstance;
		}
	}



	public void Init() {
		// 진형
		MemFormation = GameObject.Find("FormationSetting_1");

		for(int i=0; i<9; ++i) {
			MemAllyPos[i] = MemFormation.transform.FindChild("Ally/" + (i+1)).gameObject;
		}

		MemAllyCen = MemFormation.transform.FindChild("Ally/Cen").gameObject;
		MemEnemyCen = MemFormation.transform.FindChild("Enemy/Cen").gameObject;

		MemEnemyPos = MemFormation.transform.FindChild("Enemy/1").gameObject;

		// Range Dummy
		MemAreaDummy[0] = MemFormation.transform.FindChild("Ally/Area_Alliance").gameObject;

		MemAreaDummy[1] = MemFormation.transform.FindChild("Enemy/Area_Enemy").gameObject;

		MemRootCamera = GameObject.Find("FormationSetting_1/Camera_StartPos/CamEffect_0/Camera");

		MemEndLight = GameObject.Find("Directional light");
		if(null != MemEndLight) {
			MemEndLight.SetActive(false);
		}

		MemRange[0] = MemFormation.transform.FindChild("Ally/Cen").gameObject;
		MemRange[1] = MemFormation.transform.FindChild("Enemy/Cen").gameObject;
	}

	/// <summary>
	/// select_ must be at least 3x3. A cell other than -1 gets the target6 marker, red for 1 and
	/// blue otherwise. A -1 cell gets the target14 marker unless area_ is 100, red when area_ is 1
	/// and blue otherwise.
	/// </summary>
	public void				CreateTargeting(int wave_, int[,] select_, int area_, int tarPos_)	// area_ 는 Ally_ 같은 Ally(0), Enemy(1)
	{
		Object preTargetAlly = Resources.Load("Effect/05. ui/sfx-ui@target6");
		Object preTargetEnemy = Resources.Load("Effect/05. ui/sfx-ui@target14");

		for(int i=0; i<3; ++i) {
			for(int j=0; j<3; ++j) {
				Transform tEffectPos = MemAllyPos[i * 3 + j].transform;
				// With tarPos_ 1, every marker goes to the single enemy slot, so up to nine can
				// stack there.
				if(1 == tarPos_) {
					tEffectPos = MemEnemyPos.transform;
				}

				if(-1 != select_[i, j]) {
					GameObject t = Object.Instantiate(preTargetAlly) as GameObject;
					MemTargetingObjs.Add(t);
					t.transform.parent = tEffectPos;
					// Resetting the local transform after parenting puts the marker exactly on the
					// slot's origin.
					t.transform.localPosition = Vector3.zero;
					t.transform.localRotation = Quaternion.identity;
					t.transform.localScale = Vector3.one;
					if(1 == select_[i, j]) {
						t.transform.FindChild("plane").renderer.material.SetColor( "_TintColor", new Color(1.0f, 0.0588f, 0.0588f) );
					}
					else {
						t.transform.FindChild("plane").renderer.material.SetColor( "_TintColor", new Color(0.19215f, 0.32549f, 1.0f) );
					}
				}
				else if(100 != area_) {
					GameObject t = Object.Instantiate(preTargetEnemy) as GameObject;
					MemTargetingObjs.Add(t);
					t.transform.parent = tEffectPos;
					t.transform.localPosition = Vector3.zero;
					t.transform.localRotation = Quaternion.identity;
					t.transform.localScale = Vector3.one;
					if(1 == area_) {
						t.transform.FindChild("plane").renderer.material.SetColor( "_TintColor", new Color(1.0f, 0.0588f, 0.0588f) );
					}
					else {
						t.transform.FindChild("plane").renderer.material.SetColor( "_TintColor", new Color(0.19215f, 0.32549f, 1.0f) );
					}
				}
			}
		}
	}

	public void				DelTargeting()
	{
		// Destroying and then clearing the list means a second call finds nothing left to destroy.
		foreach(GameObject obj in MemTargetingObjs) {
			Object.Destroy(obj);
		}
		MemTargetingObjs.Clear();
	}
}
