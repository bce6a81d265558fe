/*
 * Caches scene anchors for the siege battle. Init finds "FormationSetting_1" and stores child
 * objects for ally and enemy slots, waypoints, area dummies, cameras and range markers, so Init
 * must run after that hierarchy loads and before any other method. The camera methods enable
 * animators and play named states. The intro tutorial runs as step 1, its check, step 2, its
 * check, step 3, then End, and each step hides the previous camera object. CreateTargeting parents
 * effect instances under slot anchors and tracks them until DelTargeting destroys them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 공성전 진영, 포메이션
public class CWarfareFormation
{
	/// <summary>
	/// Created lazily by Get. This is a plain class, not a component.
	/// </summary>
	static CWarfareFormation MyInstance;

	/// <summary>
	/// The first index is an eAnchorType (Default or Weapon). The second is a slot, and the array
	/// length adds the OnlyMove weapon count to 9.
	/// </summary>
	public GameObject	[,]	MemAllyPos = new GameObject[2, 9 + Common.Define.WarfaceWeapon[(int)Common.Define.eWarfareWeapon.OnlyMove]];	// 아군 오브젝트

	/// <summary>
	/// Init writes indices 0 to 13, so this length must be at least 14. That holds only while
	/// WarfaceWeapon[OnlyMove] is at least 5.
	/// </summary>
	public GameObject	[]	MemEnemyPos = new GameObject[9 + Common.Define.WarfaceWeapon[(int)Common.Define.eWarfareWeapon.OnlyMove]];	// 적군 오브젝트

	public GameObject	MemEnemyCen;		// 적군 위치
	public GameObject	MemEnemyCen2;		// 적군 최종 위치

	public GameObject	MemCastlePos;		// 성문 위치
	public GameObject	MemFormation;		// 포메이션 세팅

	public GameObject	MemRootCamera;		// 시작 카메라 위치
	public GameObject	MemEndLight;		// 연출 카메라
	/// <summary>
	/// Init fills only the first 9 slots of each row. Any slots beyond that stay null.
	/// </summary>
	public GameObject	[,]	MemEnemyWay = new GameObject[2, 9 + Common.Define.WarfaceWeapon[(int)Common.Define.eWarfareWeapon.OnlyMove]];			// 적군 이동 위치

	public GameObject	[]	MemAllyPos2 = new GameObject[9 + Common.Define.WarfaceWeapon[(int)Common.Define.eWarfareWeapon.OnlyMove]];	        // 아군 결과위치

	public GameObject	[]	MemEnemyPos2 = new GameObject[9];	// 아군 결과위치

	/// <summary>
	/// Init fills only the Default row, at indices 0 to 2.
	/// </summary>
	public GameObject	[,]	MemAllyCen = new GameObject[2, 4];			// 아군 결과위치

	public GameObject	[,] MemAreaDummy = new GameObject[2, 2];     // 범위 기술, 전체 기술 시전자 위치

	public GameObject[] MemCameraPos = new GameObject[2];	// 카메라 위치

	public float MemMaxATB = 30000f;       // 전투 최대 스킬 게이지
	/// <summary>
	/// Index n holds the Animator on the child CamEffect_n of the start camera.
	/// </summary>
	public Animator[] MemWarCamera = new Animator[6];  // 애니메이션 카메라

	public GameObject[] MemRange = new GameObject[2];      // 보루 범위 (Range_Cen)

    /// <summary>
    /// Tracks created targeting effects so DelTargeting can destroy them.
    /// </summary>
    List<GameObject> MemTargetingObjs = new List<GameObject>();

    public static CWarfareFormation Get { get { if (null == MyInstance) MyInstance = new CWarfareFormation(); return MyInstance; } }

    // >. 초기화
    public void Init()
	{
		// Every FindChild(...).gameObject below throws if its path is missing, so the prefab must
		// contain every named child. Child names are 1-based: slot i uses the child named i + 1.
		MemFormation = GameObject.Find("FormationSetting_1");

		for (int i = 0; i < 9 + Common.Define.WarfaceWeapon[(int)Common.Define.eWarfareWeapon.OnlyMove]; ++i)
		{
			MemAllyPos[(int)Common.Define.eAnchorType.Default, i] = MemFormation.transform.FindChild("Ally/" + ( i + 1 ) ).gameObject;
			MemAllyPos[(int)Common.Define.eAnchorType.Weapon, i] = MemFormation.transform.FindChild("Ally_W/" + (i + 1)).gameObject;
			MemAllyPos2[i] = MemFormation.transform.FindChild("Ally_2/" + (i + 1)).gameObject;
		}

		for (int i = 0; i < 3; ++i)
		{ 
			MemAllyCen[(int)Common.Define.eAnchorType.Default, i] = MemFormation.transform.FindChild("Ally/Cen" + (i + 1)).gameObject;
		}

		MemEnemyCen = MemFormation.transform.FindChild("Enemy/Cen1").gameObject;
		MemEnemyCen2 = MemFormation.transform.FindChild("Enemy/Cen_D").gameObject;

		for (int i = 0; i < 14; ++i)
		{
			MemEnemyPos[i] = MemFormation.transform.FindChild("Enemy/" + (i + 1)).gameObject;
		}

		for (int i = 0; i < 9; ++i)
		{
			MemEnemyWay[(int)Common.Define.eAnchorType.Default, i] = MemFormation.transform.FindChild("Enemy_Way_0/" + (i + 1)).gameObject;
			MemEnemyWay[(int)Common.Define.eAnchorType.Weapon, i] = MemFormation.transform.FindChild("Enemy_Way_1/" + (i + 1)).gameObject;
		}
		// ============================================================================
		// camera
		MemCameraPos[(int)Common.Define.eAnchorType.Default] = MemFormation.transform.FindChild("Camera_Pos").gameObject;

		// ============================================================================
		// 데미지 체크용 더미
		MemAreaDummy[(int)Common.Define.eAnchorType.Default, (int)Common.Define.eAreaType.Ally] = MemFormation.transform.FindChild("Ally/Area_Alliance").gameObject;
		// The enemy area dummy for the Default anchor.
		MemAreaDummy[(int)Common.Define.eAnchorType.Default, (int)Common.Define.eAreaType.Enemy] = MemFormation.transform.FindChild("Enemy/Area_Enemy").gameObject;
		MemAreaDummy[(int)Common.Define.eAnchorType.Weapon, (int)Common.Define.eAreaType.Ally] = MemFormation.transform.FindChild("Ally_W/Area_Alliance").gameObject;
		// The Weapon anchor uses the door dummy as its enemy area instead of Area_Enemy.
		MemAreaDummy[(int)Common.Define.eAnchorType.Weapon, (int)Common.Define.eAreaType.Enemy] = MemFormation.transform.FindChild("Enemy/Area_Door").gameObject;

		// ============================================================================
		// World 카메라
		MemRootCamera = MemFormation.transform.FindChild("Camera_StartPos").gameObject;

		// The indices here must match those used by the camera methods below: 0 for the wing
		// camera, and 5, 3 and 4 for the tutorial.
		MemWarCamera[0] = MemRootCamera.transform.FindChild("CamEffect_0").GetComponent<Animator>();
		MemWarCamera[1] = MemRootCamera.transform.FindChild("CamEffect_1").GetComponent<Animator>();
		MemWarCamera[2] = MemRootCamera.transform.FindChild("CamEffect_2").GetComponent<Animator>();
		MemWarCamera[3] = MemRootCamera.transform.FindChild("CamEffect_3").GetComponent<Animator>();
		MemWarCamera[4] = MemRootCamera.transform.FindChild("CamEffect_4").GetComponent<Animator>();
		MemWarCamera[5] = MemRootCamera.transform.FindChild("CamEffect_5").GetComponent<Animator>();


		// ============================================================================
		// 지상부 라이트
		MemEndLight = GameObject.Find("Directional light");
		// The light is optional and is hidden at init when present.
		if (null != MemEndLight)
		{
			MemEndLight.SetActive(false);
		}


		// ============================================================================
		// 위치 이펙트

		MemRange[(int)Common.Define.eAreaType.Ally] = MemFormation.transform.FindChild("Ally/Cen").gameObject;     // 아군 보루 위치
		MemRange[(int)Common.Define.eAreaType.Enemy] = MemFormation.transform.FindChild("Enemy/Cen").gameObject;     // 적군 보루 위치
	}
    
	// >. 날개카메라.
	public void PlayWeaponCamera(int teamType_)
	{
		// bSiege stays true only when every weapon entry for the team is 0 or less. For example, a
		// row of 0, 0, 3 clears it at slot 2 and stops the loop.
		bool bSiege = true;
		// The loop checks every slot of the team, starting at 0.
		for (int i = 0; i < (int)Common.eSoldierPosByTeam.Max; ++i)
		{
			if (0 < CCharMngr.Get.MemFormationWeapon[teamType_, i])
			{
				bSiege = false;
				break;
			}
		}

		if (!bSiege)
		{
			// Both branches drive animator 0 from time 0 on layer 0. The ally team gets
			// SiegeCam_0, and any other team gets SiegeCam_1.
			if ((int)Common.eTeamType.Ally == teamType_) // 우리편 날개 보유
			{
				MemWarCamera[0].enabled = true;
				MemWarCamera[0].Play("SiegeCam_0", 0, 0f);
			}
			else // 적군편 날개 보유
			{
				MemWarCamera[0].enabled = true;
				MemWarCamera[0].Play("SiegeCam_1", 0, 0f);
			}
		}
	}

	public void EndWeaponCamera()
	{
		// The animator is disabled first so it stops driving these transforms and the reset values
		// below are not overwritten by the animation.
		MemWarCamera[0].enabled = false;

		MemWarCamera[0].transform.GetChild(0).localPosition = Vector3.zero;
		MemWarCamera[0].transform.GetChild(0).localRotation = Quaternion.identity;
		MemWarCamera[0].transform.GetChild(0).localScale = Vector3.one;
		// Child 0 must carry a Camera. Its field of view is restored to 37.
		MemWarCamera[0].transform.GetChild(0).camera.fieldOfView = 37f;

		MemWarCamera[0].transform.localPosition = Vector3.zero;
		MemWarCamera[0].transform.localRotation = Quaternion.identity;
		MemWarCamera[0].transform.localScale = Vector3.one;
	}
    
	// >. IntroTutorialCamera
	public void IntroTutorialCamera_1()
	{
		// Hides the wing camera object and plays SiegeCam_6 on animator 5.
		MemWarCamera[0].gameObject.SetActive(false);
		MemWarCamera[5].gameObject.SetActive(true);
		// Start Camera Anim
		MemWarCamera[5].enabled = true;
		MemWarCamera[5].Play("SiegeCam_6",0,0);
	}

	// >. 체크 튜토 카메라 연출 끝났는지.
	public bool CheckIntroTutorialCamera_1()
	{
		AnimatorStateInfo aniInfo = MemWarCamera[5].GetCurrentAnimatorStateInfo(0);
		// normalizedTime reaches 1 when the first pass through the current state ends and keeps
		// growing on a loop, so the check stays true afterwards.
		if (aniInfo.normalizedTime >= 1.0f)
		{
			return true;
		}

		return false;
	}


	public void IntroTutorialCamera_2()
	{
		// Step 2 hides animator 5 and plays SiegeCam_4 on animator 3.
		MemWarCamera[5].gameObject.SetActive(false);
		MemWarCamera[3].gameObject.SetActive(true);
		// Start Camera Anim
		MemWarCamera[3].enabled = true;
		MemWarCamera[3].Play("SiegeCam_4", 0, 0);
	}

	// >. 체크 튜토 카메라 연출 끝났는지.
	public bool CheckIntroTutorialCamera_2()
	{
		AnimatorStateInfo aniInfo = MemWarCamera[3].GetCurrentAnimatorStateInfo(0);
		if (aniInfo.normalizedTime >= 1.0f)
		{
			return true;
		}

		return false;
	}
	public void IntroTutorialCamera_3()
	{
		// Step 3 hides animator 3 and plays SiegeCam_5 on animator 4. No completion check exists
		// for this step.
		MemWarCamera[3].gameObject.SetActive(false);
		MemWarCamera[4].gameObject.SetActive(true);
		// Start Camera Anim
		MemWarCamera[4].enabled = true;
		MemWarCamera[4].Play("SiegeCam_5", 0, 0);
	}

	public void EndIntroTutorialCamera()
	{
		// Hides the last tutorial camera and shows animator 0's object again, restoring the state
		// from before step 1.
		MemWarCamera[4].enabled = false;
		MemWarCamera[4].gameObject.SetActive(false);
		MemWarCamera[0].gameObject.SetActive(true);
	}

    // >. 타겟 생성. ( -1 없음, 1. 빨강, 그 외 파랑.  )
    public void CreateTargeting(int wave_, int[,] select_, int area_, int tarPos_)
    {
        // >. 프리팹 로드
        UnityEngine.Object effLaod_Red = Resources.Load("Effect/05. ui/sfx-ui@target6");
        // Both prefabs are loaded on every call.
        UnityEngine.Object effLaod_Blue = Resources.Load("Effect/05. ui/sfx-ui@target14");

        // Walks a 3×3 grid in which slot = i * 3 + j, so row 1, column 2 is slot 5. wave_ picks
        // the ally anchor row and must be 0 or 1.
        for (int i = 0; i < 3; ++i)
        {
            for (int j = 0; j < 3; ++j)
            {
                // >. 타겟 위치
                Transform tr = MemAllyPos[wave_, i * 3 + j].transform;
                // tarPos_ 1 uses the enemy slots and ignores wave_. Any other value uses the ally
                // slots.
                if (1 == tarPos_) // >. 적군
                    tr = MemEnemyPos[i * 3 + j].transform;

                // A cell other than -1 gets the target6 prefab, tinted red when the cell is 1 and
                // blue otherwise. A -1 cell gets the target14 prefab only when area_ is not 100,
                // tinted red when area_ is 1. With area_ 100, -1 cells get nothing.
                if (-1 != select_[i, j]) // >. 단일 기술이 아니며.
                {

                    GameObject tempEff = UnityEngine.Object.Instantiate(effLaod_Red) as GameObject;
                    MemTargetingObjs.Add(tempEff);

                    // Parenting to the slot and zeroing the local transform places the effect
                    // exactly on the anchor.
                    tempEff.transform.parent = tr;
                    tempEff.transform.localPosition = Vector3.zero;
                    tempEff.transform.localRotation = Quaternion.identity;
                    tempEff.transform.localScale = Vector3.one;

                    // The material must have a _TintColor property. Reading renderer.material
                    // gives this effect its own material instance.
                    if (1 == select_[i, j])
                        tempEff.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color(1.0f, 0.0588f, 0.0588f));
                    else
                        tempEff.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color(0.19215f, 0.32549f, 1f));

                }
                else if (100 != area_)	//구역공격이 지정되야 하는데 100일 경우는 전체공격의 경우이다.
                {
                    GameObject tempEff = UnityEngine.Object.Instantiate(effLaod_Blue) as GameObject;
                    MemTargetingObjs.Add(tempEff);

                    tempEff.transform.parent = tr;
                    tempEff.transform.localPosition = Vector3.zero;
                    tempEff.transform.localRotation = Quaternion.identity;
                    tempEff.transform.localScale = Vector3.one;

					if (1 == area_)
						tempEff.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color(1.0f, 0.0588f, 0.0588f));
					else
						tempEff.transform.FindChild("plane").renderer.material.SetColor("_TintColor", new Color(0.19215f, 0.32549f, 1f));
                }
            }
        }
    }

    // >. 타겟 지우기
    public void DelTargeting()
    {
        // Destroy takes effect at the end of the frame, but the list is cleared at once. Without
        // DelTargeting, repeated CreateTargeting calls accumulate effects.
        foreach (var it in MemTargetingObjs)
        {
            UnityEngine.Object.Destroy(it);
        }

        MemTargetingObjs.Clear();
    }
}
