/*
 * Lazily created single instance that caches the battle scene's formation marker objects and
 * spawns targeting effects on them. Init must run before anything else. It finds
 * "FormationSetting" and fills the ally and enemy 3x3 grids (a main set and a "_2" set), the row
 * centers, the range centers and the area dummies by child path. CreateTargeting parents effect
 * prefabs to one side's grid cells and records them, and DelTargeting destroys the recorded
 * effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBattleFormation
{
	static CBattleFormation MyInstance = null;

	public GameObject	MemFormation;
	public GameObject[,] MemAllyPos = new GameObject[3,3];
	public GameObject[,] MemEnemyPos = new GameObject[3,3];
	public GameObject[] MemAllyCen = new GameObject[3];		//	중심
	public GameObject[] MemEnemyCen = new GameObject[3];	//	중심
	
	public GameObject[,] MemAllyPos2 = new GameObject[3,3];
	public GameObject[,] MemEnemyPos2 = new GameObject[3,3];
	
	//	0==아군 1==적군
	public GameObject[] MemAreaDummy = new GameObject[2];
	//	아군, 적군 표시 격자 0이 아군
	public GameObject[] MemRange = new GameObject[2];
	
	/// <summary>
	/// Holds every effect spawned by CreateTargeting until DelTargeting destroys them.
	/// </summary>
	List<GameObject>	MemTargetingObjs = new List<GameObject>();
	
	public static CBattleFormation Get	{
		get {
			if(MyInstance == null)	MyInstance = new CBattleFormation();
			return MyInstance;
		}
	}
	
	public void	Init() {
		//	오브젝트를 가지고 있는다

		MemFormation = GameObject.Find("FormationSetting");
			// MemFormationMax must not exceed 3, the fixed array size, or indexing goes out of
			// range.
			for(int i = 0; i<CBattleManager.Get.MemFormationMax; i++) {
				for(int j = 0; j<CBattleManager.Get.MemFormationMax; j++) {
					// Cells are numbered row-major from 1, so with a max of 3, i=1 and j=2 gives
					// "Ally/2/6". A missing child makes FindChild return null, and reading
					// gameObject then throws.
					MemAllyPos[i,j] = MemFormation.transform.FindChild("Ally/"+(i+1)+"/"+((CBattleManager.Get.MemFormationMax*i)+(j+1))).gameObject;
					MemEnemyPos[i,j] = MemFormation.transform.FindChild("Enemy/"+(i+1)+"/"+((CBattleManager.Get.MemFormationMax*i)+(j+1))).gameObject;
					
					MemAllyPos2[i,j] = MemFormation.transform.FindChild("Ally_2/"+(i+1)+"/"+((CBattleManager.Get.MemFormationMax*i)+(j+1))).gameObject;
					MemEnemyPos2[i,j] = MemFormation.transform.FindChild("Enemy_2/"+(i+1)+"/"+((CBattleManager.Get.MemFormationMax*i)+(j+1))).gameObject;
				}
			}
			
		for(int i = 0; i<3; i++) {
			MemAllyCen[i] = MemFormation.transform.FindChild("Ally/"+"Cen"+(i+1)).gameObject;
			MemEnemyCen[i] = MemFormation.transform.FindChild("Enemy/"+"Cen"+(i+1)).gameObject;	
		}
			
		MemRange[0] = MemFormation.transform.FindChild("Ally/Cen").gameObject;
		MemRange[1] = MemFormation.transform.FindChild("Enemy/Cen").gameObject;
		MemAreaDummy[0] = MemFormation.transform.FindChild("Ally/Area_Alliance").gameObject;		
		MemAreaDummy[1] = MemFormation.transform.FindChild("Enemy/Area_Enemy").gameObject;		
	}
	
	/// <summary>
	/// tarPos_ 1 places effects on the enemy grid and any other value on the ally grid. A select_
	/// cell other than -1 gets the target6 prefab, tinted red for 1 and blue otherwise. A -1 cell
	/// gets the target14 prefab unless area_ is 100, tinted reddish for area_ 1 and bluish
	/// otherwise.
	/// </summary>
	public void CreateTargeting(int[,] select_, int area_, int tarPos_) {
		
		Object objRedPrefab = Resources.Load("Effect/05. ui/sfx-ui@target6");
		Object objBluePrefab = Resources.Load("Effect/05. ui/sfx-ui@target14");
		
		for (int i = 0; i < 3; i++)	{
			for (int j = 0; j < 3; j++) {			
				Transform targetingPos = MemAllyPos[i, j].transform;
				if (tarPos_ == 1)
					targetingPos = MemEnemyPos[i, j].transform;
				
				if (select_[i, j] != -1) {
					GameObject targetObj = Object.Instantiate(objRedPrefab) as GameObject;
					// Effects accumulate across calls, so calling this again without DelTargeting
					// stacks duplicates on the same cells.
					MemTargetingObjs.Add(targetObj);
					targetObj.transform.parent = targetingPos;
					targetObj.transform.localPosition = Vector3.zero;
					targetObj.transform.localRotation = Quaternion.identity;
					targetObj.transform.localScale = Vector3.one;
					
					if (select_[i, j] == 1) {
						targetObj.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color {r = 1.0f, g = 0.0588f, b = 0.0588f, a = 0.5019f});						
					}
					else {
						targetObj.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color {r = 0.0627f, g = 0.17647f, b = 0.9333f, a = 1.0f});
					}					
				}
				else if (area_ != 100) {
					GameObject targetObj = Object.Instantiate(objBluePrefab) as GameObject;
					MemTargetingObjs.Add(targetObj);
					targetObj.transform.parent = targetingPos;
					targetObj.transform.localPosition = Vector3.zero;
					targetObj.transform.localRotation = Quaternion.identity;
					targetObj.transform.localScale = Vector3.one;

					if (area_ == 1) {
						targetObj.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color {r = 1.0f, g = 0.3529f, b = 0.3529f, a = 0.5019f});						
					}
					else {
						targetObj.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color {r = 0.1098f, g = 0.4078f, b = 0.992f, a = 0.5019f});						
					}
				}
			}		
		}
	}
	
	/// <summary>
	/// Destroy removes objects at the end of the frame. Clearing the list keeps stale references
	/// out of the next round.
	/// </summary>
	public void DelTargeting() {
		foreach(GameObject obj in MemTargetingObjs) {
			Object.Destroy(obj);
		}
		MemTargetingObjs.Clear();
	}
}
