/*
 * Drives the battle camera. A lazily created singleton finds the scene cameras in Init, swaps in
 * per-character skill camera animations, queues short zoom and move tweens, and runs the
 * end-of-battle slow-motion and victory sequence. BattleCameraEffect is called with act_ true when
 * a skill camera starts and false when it ends. The true call records the character in
 * MemOldEfcChr and hides UI, map parts and non-target characters; the false call undoes this only
 * for a recorded character. Zoom and move requests are queued in MemDelayCamZoom and
 * MemDelayCamMove, and Update drains them into iTween. Init must run before any method that reads
 * MemCamChr, MemCamBase or CamRoot.
 */
using UnityEngine;
using System.Collections.Generic;

public class CTriggerManager
{
	/// <summary>
	/// Backing field for Get. It is filled on first access and kept for the rest of the run, so
	/// per-battle state has to be reset through Init.
	/// </summary>
	private static CTriggerManager MyInstance;

	public GameObject MemCamBase;
	public GameObject MemCamGroup;
	public Camera MemCamChr;
	public GameObject CamRoot;

	/// <summary>
	/// Extra cameras, indexed by the number in their container's name minus one (see Init). Slots
	/// stay null when the scene has fewer such children, and StartTrigger skips null slots.
	/// </summary>
	public Camera[] MemCams = new Camera[3];
	/// <summary>
	/// Characters whose effect camera was started by BattleCameraEffect(…, true). The closing call
	/// does nothing for a character that is not in this list.
	/// </summary>
	private List<CBattleChr> MemOldEfcChr = new List<CBattleChr>();
	/// <summary>
	/// Keys into CCharMngr.Get.MemCharData of the characters whose HP bar and children were hidden
	/// while an effect camera runs, so the closing call can show exactly those again.
	/// </summary>
	private List<long> MemEfcCamOffChr = new List<long>();

	/// <summary>
	/// Set while a buff camera has been renamed "endBuff" and not yet destroyed. This keeps
	/// IsEffectCam reporting true in between.
	/// </summary>
	private bool MemEfcAniChk;

	/// <summary>
	/// Trigger ID last started by StartTrigger, together with MemNowIndex as the step within its
	/// ITrigger array. Both are used to stop the old step's timer before a new trigger replaces it.
	/// </summary>
	private uint MemID;
	public int MemNowIndex;
	private GameObject MemAttack;
	private GameObject MemTarget;
	private float MemDelayTime;

	private CBattleChr MemEndTarget;
	private float MemEndBattleTime;
	/// <summary>
	/// End-of-battle phase advanced by Update: None, then SlowDamage, MoveCenter, ViectoryPose and
	/// finally Reward, after which Update stops changing it.
	/// </summary>
	public Common.eEndBattleEffect MemEndBattle;

	/// <summary>
	/// Pending tween requests. Each frame Update starts at most one entry from each list and
	/// removes it.
	/// </summary>
	public List<DelayITweenCamZoom> MemDelayCamZoom = new List<DelayITweenCamZoom>();
	private List<DelayITweenCamMove> MemDelayCamMove = new List<DelayITweenCamMove>();
	private int MemSkillCamNum;
	private CCameraZoom MemCamHeight;
	private Vector3 MemNextPos = Vector3.zero;

	/// <summary>
	/// インスタンスを取得。
	/// </summary>
	public static CTriggerManager Get
	{
		get { return MyInstance == null ? MyInstance = new CTriggerManager() : MyInstance; }
	}

	/// <summary>
	/// 初期化。
	/// </summary>
	public void Init()
	{
		// Tween requests left from a previous battle are dropped so they cannot fire against the
		// new scene's camera.
		MemDelayCamZoom.Clear();
		MemDelayCamMove.Clear();

		// Whether CamRoot exists decides the layout. A normal battle scene has CamRoot with a
		// CameraGroup child; otherwise the formation-setting camera is used, or Camera.main if
		// that is missing.
		CamRoot = GameObject.Find("CamRoot");
		MemEndBattle = Common.eEndBattleEffect.None;
		
		if (null != CamRoot)
		{
			MemCamGroup = GameObject.Find("CamRoot/CameraGroup");
			MemCamBase = GameObject.Find("CamRoot/CameraBaseGroup/CameraBasePos");

			// Each child of CameraGroup is either the main character camera or a numbered
			// container whose first child holds an extra camera.
			for (int i = 0; i < MemCamGroup.transform.childCount; i++)
			{
				Transform CamData = MemCamGroup.transform.GetChild(i);
				
				if ("Main Camera" == CamData.name)
				{
					MemCamChr = CamData.camera;
					MemCamChr.orthographicSize = Common.Define.BATTLE_CAM_BASE_SIZE;
				}
				else
				{
					// For a child named, for example, "Cam2", Split gives "Ca" and "2", so its
					// first child's camera goes into MemCams[1]. The text after the first 'm' must
					// therefore parse as an integer from 1 to 3.
					string[] tNames = CamData.transform.name.Split('m');
					MemCams[int.Parse(tNames[1]) - 1] = CamData.transform.GetChild(0).camera;
				}
			}
		}
		else
		{
			GameObject _MemCamFormation = GameObject.Find("FormationSetting_1/Camera_StartPos/CamEffect_0/Camera");
			if (null != _MemCamFormation)
			{
				MemCamChr = _MemCamFormation.camera;
			}
			else
			{
				MemCamChr = Camera.main;
			}
			
			// Both fallbacks start at the same base size as the battle camera, so later zooms that
			// tween from orthographicSize begin from a known value.
			MemCamChr.orthographicSize = Common.Define.BATTLE_CAM_BASE_SIZE;
		}

		MemOldEfcChr.Clear();
		MemEfcAniChk = false;

		MemID = 0;
		MemNowIndex = 0;

		MemAttack = null;
		MemTarget = null;
		MemDelayTime = 0;
	}

	/// <summary>
	/// イベントカメラを取得。
	/// </summary>
	public bool IsEffectCam()
	{
		// Returns true while any character still owns an effect camera object, including the
		// "buff" marker object, or while a buff camera is waiting for its final removal.
		foreach (KeyValuePair<long, CBattleChr> _x in CCharMngr.Get.MemCharData)
		{
			if (null != _x.Value.MemEfcAniCam)
			{
				return true;
			}
		}

		if (true == MemEfcAniChk)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// バフカメラが実行されているかどうか
	/// </summary>
	public bool IsEffectBuffCam(CBattleChr chr_)
	{
		// A buff camera is recognised only by the marker object's name "buff". Once it is renamed
		// "endBuff", this returns false.
		if ((null != chr_.MemEfcAniCam) && ("buff" == chr_.MemEfcAniCam.name))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// イベントカメラを作成。
	/// </summary>
	public bool BattleCameraEffect(CBattleChr chr_, bool act_)
	{
		// During wave 3 of a Warfare battle no effect camera is started or stopped, and false
		// tells the caller that nothing happened.
		if ((CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare) && (CBattleManager.Get.MemNowWave == 3))
		{
			return false;
		}

		if (true == act_)
		{
			// Data IDs below 1000001 use the regular skill camera. IDs of 1000001 and above take
			// the else branch, which only uses camera names from the mercenary data.
			if (1000001 > chr_.MemChrStatus.MemDataID)
			{
				// The character is recorded before any early return, so even a buff camera that
				// returns false below is known to the closing call.
				MemOldEfcChr.Add(chr_);

				float _offsety = 1.5f;
				// CamAni_2 is the default. Short, dash, front-short and center-short skills switch
				// to CamAni_1, with the same 1.5 look-at height.
				string _cameraname = "Camera/CamAni_2";

				CActSkillData _skilldata = COtherXMLParser.GetInst.GetActSkillData(chr_.MemSkill_ID);
				switch (_skilldata.Distance)
				{
					case Common.eDistance.Short:
					case Common.eDistance.Dash:
					case Common.eDistance.Front_Short:
					case Common.eDistance.Center_Short:
						_cameraname = "Camera/CamAni_1";
						_offsety = 1.5f;
						break;
				}

				// カメラの指定があった場合
				bool isSe = false;
				MercenaryBase _mcxd = COtherXMLParser.GetInst.GetMercenaryData(chr_.MemChrStatus.MemDataID);
				Debug.Log("MemCameraName1 = " + _mcxd.MemCameraName1);
				Debug.Log("MemCameraName2 = " + _mcxd.MemCameraName2);
				// A camera name from the data overrides the default when the skill in use sits in
				// the matching active-skill slot and the name is neither empty nor the text
				// "null". If the skill ID appears in several slots, the last matching slot wins.
				// isSe then switches loading to CEffectManager.
				if ((_mcxd.MemActiveSkill[0] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName1) && (0 < _mcxd.MemCameraName1.Length) && ("null" != _mcxd.MemCameraName1))
				{
					_cameraname = _mcxd.MemCameraName1;
					isSe = true;
				}

				if ((_mcxd.MemActiveSkill[1] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName2) && (0 < _mcxd.MemCameraName2.Length) && ("null" != _mcxd.MemCameraName2))
				{
					_cameraname = _mcxd.MemCameraName2;
					isSe = true;
				}

				if ((_mcxd.MemActiveSkill[2] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName3) && (0 < _mcxd.MemCameraName3.Length) && ("null" != _mcxd.MemCameraName3))
				{
					_cameraname = _mcxd.MemCameraName3;
					isSe = true;
				}

				if ((_mcxd.MemActiveSkill[3] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName4) && (0 < _mcxd.MemCameraName4.Length) && ("null" != _mcxd.MemCameraName4))
				{
					_cameraname = _mcxd.MemCameraName4;
					isSe = true;
				}

				CAcRank _r = COtherXMLParser.GetInst.GetAcRankData(_skilldata.SkillIndex, (uint)_mcxd.MemRank);
				CBuffBase _buffDataBase = COtherXMLParser.GetInst.GetBuffBaseData(_r.BuffBase1);
				// A first buff from the skill's rank data, or an employ condition other than None
				// and BuffDispel, can divert the skill to the buff camera. When the buff data is
				// null, only the condition can pass this test, and the inner test then
				// short-circuits on that same condition before it reads BuffType. A skill with a
				// real buff type and no such condition falls through to the full camera animation.
				if ((null != _buffDataBase) ||
					((Common.eSkillEnployCondition.None != _skilldata.SkillEmployCondition) &&
					(Common.eSkillEnployCondition.BuffDispel != _skilldata.SkillEmployCondition)))
				{
					// バフカメラの分岐
					if (((Common.eSkillEnployCondition.None != _skilldata.SkillEmployCondition) &&
						(Common.eSkillEnployCondition.BuffDispel != _skilldata.SkillEmployCondition)) ||
						(Common.eBuffType.None == _buffDataBase.BuffType))
					{
						// In Warfare and Raid the buff camera is skipped entirely. Elsewhere the
						// camera zooms toward the caster, and a bare GameObject named "buff" is
						// stored as MemEfcAniCam so that IsEffectCam and the closing call can see
						// that a buff camera is active.
						if ((CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare) &&
							(CBattleManager.Get.MemBattleType != Common.eBattleType.Raid))
						{
							BuffZoomCamera(chr_);
							chr_.MemEfcAniCam = new GameObject("buff");
						}
						// This returns before the fog, UI, map and character hiding below, so a
						// buff camera leaves the scene as it is.
						return false;
					}
				}

				RenderSettings.fog = false;
				if (Common.eBattleType.Warfare == CBattleManager.Get.MemBattleType)
				{
					// The skill buttons, bottom-right window and chat display are turned 90° about
					// Y, and the closing call sets them back to 0°. Both lists of objects must
					// stay in step.
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL1
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL2
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL3
					CSingleton<CGUIWarfareControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
					CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
				}
				else if (Common.eBattleType.Raid == CBattleManager.Get.MemBattleType)
				{
					CSingleton<CGUIRaidControl>.GetInst.SetVisibleUI(false);
				}
				else
				{
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL1
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL2
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // BTN_SKILL3
					CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0].transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f); // Menu
					CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
				}

				// The eEREGA_ATTACK tutorial step always uses CamAni_4, overriding any name chosen
				// above but not the loader chosen by isSe. The prefab is also mirrored further
				// down.
				if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
				{
					_cameraname = "Camera/CamAni_4";
				}

				Debug.Log("camAniName = " + _cameraname);
				Object prefab = null;
				
				// Default camera animations are loaded from Resources; camera names from the data
				// are loaded through CEffectManager.
				if (false == isSe)
				{
					prefab = Resources.Load(_cameraname);
				}
				else
				{
					prefab = CEffectManager.GetInstance.LoadEffect(_cameraname) as GameObject;
				}
				
				chr_.MemEfcAniCam = Object.Instantiate(prefab) as GameObject;
				// Parenting the camera to the character at zero offset makes the animation play
				// relative to the caster.
				chr_.MemEfcAniCam.transform.parent = chr_.transform;
				chr_.MemEfcAniCam.transform.localPosition = Vector3.zero;
				chr_.MemEfcAniCam.transform.localScale = Vector3.one;

				if (true == isSe)
				{
					// Cameras named in the data are aligned to the character's own rotation.
					chr_.MemEfcAniCam.transform.localRotation = Quaternion.identity;
				}

				if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
				{
					// A negative X scale mirrors the tutorial camera animation.
					chr_.MemEfcAniCam.transform.localScale = new Vector3(-1, 1, 1);
					chr_.MemEfcAniCam.transform.localRotation = Quaternion.identity;
				}

				// ターゲットの座標取得
				Vector3 _tpos = Vector3.zero;
				for (int i = 0; i < chr_.MemAtkInfo.Target.Length; i++)
				{
					if ((null != chr_.MemAtkInfo.Target[i]) && (null != chr_.MemAtkInfo.Target[i].ID))
					{
						_tpos = chr_.MemAtkInfo.Target[i].ID.transform.position;
						break;
					}
				}

				// Default prefabs carry a CLookatObject two levels down (three levels in the
				// tutorial prefab). It must be pointed at the caster, 1.5 units up.
				if (false == isSe)
				{
					if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
					{
						chr_.MemEfcAniCam.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<CLookatObject>().MemLookObj = chr_.gameObject;
						chr_.MemEfcAniCam.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<CLookatObject>().MemLookY = _offsety;

					}
					else
					{
						chr_.MemEfcAniCam.transform.GetChild(0).GetChild(0).GetComponent<CLookatObject>().MemLookObj = chr_.gameObject;
						chr_.MemEfcAniCam.transform.GetChild(0).GetChild(0).GetComponent<CLookatObject>().MemLookY = _offsety;
					}
				}
			}
			else
			{
				// タワー防衛戦カメラ
				string _cameraname = string.Empty;
				MercenaryBase _mcxd = COtherXMLParser.GetInst.GetMercenaryData(chr_.MemChrStatus.MemDataID);
				// Unlike the regular path there is no default name here. Slots 2 to 4 also set the
				// time scale (1.5 for slot 2, 1 for slots 3 and 4) and turn fog off; slot 1
				// changes neither.
				if ((_mcxd.MemActiveSkill[0] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName1) && (0 < _mcxd.MemCameraName1.Length) && ("null" != _mcxd.MemCameraName1))
				{
					_cameraname = _mcxd.MemCameraName1;
				}

				if ((_mcxd.MemActiveSkill[1] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName2) && (0 < _mcxd.MemCameraName2.Length) && ("null" != _mcxd.MemCameraName2))
				{
					Time.timeScale = 1.5f; // ズーム演出はスピードを上げる
					_cameraname = _mcxd.MemCameraName2;
					RenderSettings.fog = false;
				}

				if ((_mcxd.MemActiveSkill[2] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName3) && (0 < _mcxd.MemCameraName3.Length) && ("null" != _mcxd.MemCameraName3))
				{
					Time.timeScale = 1f;
					_cameraname = _mcxd.MemCameraName3;
					RenderSettings.fog = false;
				}

				if ((_mcxd.MemActiveSkill[3] == chr_.MemSkill_ID) && (null != _mcxd.MemCameraName4) && (0 < _mcxd.MemCameraName4.Length) && ("null" != _mcxd.MemCameraName4))
				{
					Time.timeScale = 1f;
					_cameraname = _mcxd.MemCameraName4;
					RenderSettings.fog = false;
				}

				GameObject _objects = CEffectManager.GetInstance.LoadEffect(_cameraname) as GameObject;
				chr_.MemEfcAniCam = Object.Instantiate(_objects);

				chr_.MemEfcAniCam.transform.parent = chr_.transform;
				chr_.MemEfcAniCam.transform.localPosition = Vector3.zero;
				chr_.MemEfcAniCam.transform.localScale = Vector3.one;
				chr_.MemEfcAniCam.transform.localRotation = Quaternion.identity;

				// カメラを無効化
				MemCamChr.gameObject.SetActive(false);

				// Raidのカメラ特別処理
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					CSingleton<CGUIRaidControl>.GetInst.SetVisibleUI(false);
				}
			}
		}
		else
		{
			// Closing path for regular characters. It first lets the tutorial managers finish
			// their attack steps, then undoes what the start path did.
			if (1000001 > chr_.MemChrStatus.MemDataID)
			{
				// チュートリアルカメラエフェクト
				if ((CBattleManager.Get.MemIntroBattle) && (CWarfareTutorialManager.GetInst.TurorialState == Common.WarfareTutorial.eLAST_ATTACK))
				{
					CWarfareTutorialManager.GetInst.EndAttack();
				}
				if (CBattleTutorialManager.GetInst.TutorialState == Common.BattleTutorial.eACTION_FRIEND)
				{
					CBattleTutorialManager.GetInst.EndFriendAttack();
				}
				// 対象チェック
				bool _isChk = false;
				// This is a linear search. A character that was never started here, or has already
				// been removed, ends with false.
				foreach (CBattleChr _chr in MemOldEfcChr)
				{
					if (_chr == chr_)
					{
						_isChk = true;
					}
				}

				if (false == _isChk)
				{
					return false;
				}
				
				// イベントカメラ削除
				if (null == chr_.MemEfcAniCam)
				{
					return false;
				}

				// This is the second closing call for a buff camera. Only now is the marker object
				// destroyed and MemEfcAniChk cleared, and the method returns before touching the
				// UI or the camera root again.
				if ("endBuff" == chr_.MemEfcAniCam.name)
				{
					MemOldEfcChr.Remove(chr_);
					Object.Destroy(chr_.MemEfcAniCam);
					chr_.MemEfcAniCam = null;
					MemEfcAniChk = false;

					return true;
				}

				// 防衛戦カメラ特殊処理
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
				{
					RenderSettings.fog = true;
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL1
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL2
					CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL3
					CSingleton<CGUIWarfareControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
					CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
				}
				else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					RenderSettings.fog = true;
					CSingleton<CGUIRaidControl>.GetInst.SetVisibleUI(true);
				}
				else
				{
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL1
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL2
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // BTN_SKILL3
					CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
					CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f); // Menu
					CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
				}

				// Queues a zoom back to the base size and a move to the rest position. This runs
				// on every regular closing call, including ones that never zoomed.
				BuffOutCamera();

				if (null != chr_.MemEfcAniCam)
				{
					// バフの場合中で消去
					if (IsEffectBuffCam(chr_))
					{
						// Buff cameras are renamed rather than destroyed. The character therefore
						// stays in MemOldEfcChr, and a later closing call takes the "endBuff"
						// branch above.
						chr_.MemEfcAniCam.name = "endBuff";
						MemEfcAniChk = true;
					}
					else
					{
						MemOldEfcChr.Remove(chr_);
						Object.Destroy(chr_.MemEfcAniCam);
						chr_.MemEfcAniCam = null;
					}
				}
			}
			else
			{
				// チュートリアルを正常に動かすため
				Time.timeScale = CBattleManager.Get.ARENA_SPEED;

				// Restores what the high-ID start path changed: fog, the Raid UI, the instantiated
				// camera and MemCamChr, which that path disabled.
				RenderSettings.fog = true;
				
				CSingleton<CGUIRaidControl>.GetInst.SetVisibleUI(true);
				MemOldEfcChr.Remove(chr_);
				Object.Destroy(chr_.MemEfcAniCam);
				chr_.MemEfcAniCam = null;
				
				// カメラを有効化
				MemCamChr.gameObject.SetActive(true);
			}
		}
		
		// This tail runs for both directions. act_ true hides the wall, gate or map centre and
		// shows the "sfx-ui@camera" effect under the formation's Center; act_ false reverses it.
		if (Common.eBattleType.Warfare == CBattleManager.Get.MemBattleType) // 防衛戦
		{
			CSingleton<CGUIWarfareControl>.GetInst.MemWarWall.gameObject.SetActive(!act_);
			CSingleton<CGUIWarfareControl>.GetInst.MemSiegeGate.SetActive(!act_);

			for (int i = 0; i < CWarfareFormation.Get.MemFormation.transform.childCount; i++)
			{
				Transform _child = CWarfareFormation.Get.MemFormation.transform.GetChild(i);

				if ("Center" == _child.name)
				{
					for (int j = 0; j < _child.childCount; j++)
					{
						Transform _child2 = _child.GetChild(j);
						if (_child2.name == "sfx-ui@camera")
						{
							_child2.gameObject.SetActive(act_);
						}
					}
				}
			}

			// The main character camera is off while the effect camera renders.
			MemCamChr.gameObject.SetActive(!act_);
		}
		else if (Common.eBattleType.Raid == CBattleManager.Get.MemBattleType)
		{
			// カメラが無効化されていなかったら
			if (1000001 > chr_.MemChrStatus.MemDataID)
			{
				// Only regular characters toggle the Raid map and camera here. The high-ID paths
				// switch MemCamChr and the Raid UI themselves.
				CSingleton<CGUIRaidControl>.GetInst.MemMapObj.SetActive(!act_);

				for (int i = 0; i < CRaidFormation.Get.MemFormation.transform.childCount; i++)
				{
					Transform _child = CRaidFormation.Get.MemFormation.transform.GetChild(i);
					
					if ("Center" == _child.name)
					{
						for (int j = 0; j < _child.childCount; j++)
						{
							Transform _child2 = _child.GetChild(j);
							if (_child2.name == "sfx-ui@camera")
							{
								_child2.gameObject.SetActive(act_);
							}
						}
					}
				}

				MemCamChr.gameObject.SetActive(!act_);
			}
		}
		else
		{
			for (int i = 0; i < CBattleManager.Get.MemMapObj.transform.childCount; i++)
			{
				Transform _child = CBattleManager.Get.MemMapObj.transform.GetChild(i);

				if ("Center" == _child.name)
				{
					_child.gameObject.SetActive(!act_);
				}
			}

			for (int i = 0; i < CBattleFormation.Get.MemFormation.transform.childCount; i++)
			{
				Transform _child = CBattleFormation.Get.MemFormation.transform.GetChild(i);

				if ("Center" == _child.name)
				{
					for (int j = 0; j < _child.childCount; j++)
					{
						Transform _child2 = _child.GetChild(j);
						if (_child2.name == "sfx-ui@camera")
						{
							_child2.gameObject.SetActive(act_);
						}
					}
				}
			}

			// Outside Warfare and Raid, the whole CamRoot is switched instead of only the
			// character camera.
			CamRoot.SetActive(!act_);
		}
		
		// EndStopSkillAnimation runs on every closing call that gets this far, whatever the battle
		// type.
		if (false == act_)
		{
			// カメラエフェクトが外れた場合
			chr_.EndStopSkillAnimation();
		}
		
		if (Common.eBattleType.Raid != CBattleManager.Get.MemBattleType) // Raid以外
		{
			if (true == act_)
			{
				// Every character that is neither the caster nor one of its targets has its HP bar
				// and all child objects hidden, and its key is recorded. Characters without an HP
				// bar are left untouched and are not recorded.
				foreach (KeyValuePair<long, CBattleChr> _m in CCharMngr.Get.MemCharData)
				{
					// 自分自身は外す
					if (chr_ == _m.Value)
					{
						continue;
					}

					bool _isTarget = false;
					for (int i = 0; i < chr_.MemAtkInfo.Target.Length; i++)
					{
						if ((null != chr_.MemAtkInfo.Target[i]) &&
							(null != chr_.MemAtkInfo.Target[i].ID) &&
							(chr_.MemAtkInfo.Target[i].ID == _m.Value.gameObject))
						{
							_isTarget = true;
							break;
						}
					}

					// ターゲットのエフェクト外しはなし
					if (true == _isTarget)
					{
						continue;
					}

					if ((null != _m.Value.MemHpBar) && (null != _m.Value.MemHpBar.MemHp))
					{
						_m.Value.MemHpBar.MemHp.gameObject.SetActive(false);

						for (int i = 0; i < _m.Value.transform.childCount; i++)
						{
							Transform _child = _m.Value.transform.GetChild(i);
							_child.gameObject.SetActive(false);
						}
						
						MemEfcCamOffChr.Add(_m.Key);
					}
				}
			}
			else
			{
				// Keys of characters removed from MemCharData in the meantime are skipped. The
				// list is cleared either way.
				foreach (long _chrkey in MemEfcCamOffChr)
				{
					if (CCharMngr.Get.MemCharData.ContainsKey(_chrkey))
					{
						if ((null != CCharMngr.Get.MemCharData[_chrkey].MemHpBar) && (null != CCharMngr.Get.MemCharData[_chrkey].MemHpBar.MemHp))
						{
							CCharMngr.Get.MemCharData[_chrkey].MemHpBar.MemHp.gameObject.SetActive(true);
						}

						for (int i = 0; i < CCharMngr.Get.MemCharData[_chrkey].transform.childCount; i++)
						{
							Transform _child = CCharMngr.Get.MemCharData[_chrkey].transform.GetChild(i);
							_child.gameObject.SetActive(true);
						}
					}
				}

				MemEfcCamOffChr.Clear();
			}
		}

		return true;
	}

	/// <summary>
	/// チュートリアルのカメラエフェクト
	/// </summary>
	public void TutorialZoomCamera()
	{
		// Does the same zoom and move as BuffZoomCamera, but aims at the second area dummy of
		// CBattleFormation and always uses -1 as the side factor.
		float time = 0.15f;

		DelayITweenCamZoom _zoom = new DelayITweenCamZoom(Get.MemCamChr.gameObject,
			Get.MemCamChr.orthographicSize,
			0.6f,
			0f,
			time);

		MemDelayCamZoom.Add(_zoom);

		float _L_or_R = -1.0f;

		// _v2d ends up as the matrix-transformed target minus MemCamBase's local position, with Z
		// cleared so the move only shifts X and Y.
		Vector3 _camPos = MemCamBase.transform.worldToLocalMatrix * CBattleFormation.Get.MemAreaDummy[1].transform.position;
		Vector3 _v2d = MemCamBase.transform.localPosition - _camPos;
		_v2d = _v2d * -1.0f;
		_v2d.z = 0.0f;

		float _valueZ = 0.25f;

		if (CBattleFormation.Get.MemAreaDummy[1].transform.position.x * _L_or_R < -0.7f)
		{
			_valueZ = 0.3f;
		}
		else if (CBattleFormation.Get.MemAreaDummy[1].transform.position.x * _L_or_R < -1f)
		{
			_valueZ = 0.65f;
		}

		// The target is that offset plus the rest position (0, 23.37, 30), nudged by (0.1 +
		// _valueZ) * -1 on X and by 0.22 on Y. Both tweens last 0.15 s with no delay.
		DelayITweenCamMove _move = new DelayITweenCamMove(Get.MemCamChr.gameObject, _v2d + new Vector3(0, 23.37f, 30) + new Vector3((0.1f + _valueZ) * _L_or_R, 0.22f, 0), 0f, time);

		MemDelayCamMove.Add(_move);
	}

	/// <summary>
	/// バフ中のカメラエフェクト
	/// </summary>
	public void BuffZoomCamera(CBattleChr chr_)
	{
		// デフォルト : IE:エリア線左 これをもとに調整する。DE:エリア線右
		float _L_or_R = 1.0f;
		// Enemies flip the side factor, so both the sideways nudge and the threshold test point
		// the other way.
		if (chr_.MemBattleInfo.AllyType == Common.eTeamType.Enemy)
		{
			_L_or_R = -1.0f;
		}

		float time = 0.15f;

		// Zooms from the current size to 0.6 with no delay over 0.15 s. Update starts the tween on
		// its next run.
		DelayITweenCamZoom _zoom = new DelayITweenCamZoom(Get.MemCamChr.gameObject, 
			Get.MemCamChr.orthographicSize, 
			0.6f, 
			0f, 
			time);

		MemDelayCamZoom.Add(_zoom);

		Vector3 _camPos = MemCamBase.transform.worldToLocalMatrix * chr_.transform.position;
		Vector3 _v2d = MemCamBase.transform.localPosition - _camPos;
		_v2d = _v2d * -1.0f;
		_v2d.z = 0.0f;

		// タツミスター強めの補正値
		float _valueZ = 0.25f;

		// 少し重そうなキャラクターのカメラ追加値
		if (chr_.transform.position.x * _L_or_R < -0.7f)
		{
			_valueZ = 0.3f;
		}

		//タツミスター特殊（確定）
		else if (chr_.transform.position.x * _L_or_R < -1f)
		{
			_valueZ = 0.65f;
		}

		// Example: an enemy at x = 1.0 gives 1.0 * -1 = -1, which is below -0.7, so _valueZ is
		// 0.3. The X nudge is then (0.1 + 0.3) * -1 = -0.4, and the local target is _v2d + (-0.4,
		// 23.59, 30).
		DelayITweenCamMove _move = new DelayITweenCamMove(Get.MemCamChr.gameObject, _v2d + new Vector3(0, 23.37f, 30) + new Vector3((0.1f + _valueZ) * _L_or_R, 0.22f, 0), 0f, time);

		MemDelayCamMove.Add(_move);
	}

	/// <summary>
	/// バフカメラのアウトモーション
	/// </summary>
	public void BuffOutCamera()
	{
		// カメラの宣言
		DelayITweenCamZoom _zoom = new DelayITweenCamZoom(Get.MemCamChr.gameObject,
														  Get.MemCamChr.orthographicSize,
														  Common.Define.BATTLE_CAM_BASE_SIZE,
														  0f,
														  0.15f);

		// Reverses BuffZoomCamera: back to BATTLE_CAM_BASE_SIZE and the rest position (0, 23.37,
		// 30), both over 0.15 s.
		MemDelayCamZoom.Add(_zoom);

		DelayITweenCamMove _move = new DelayITweenCamMove(Get.MemCamChr.gameObject, new Vector3(0, 23.37f, 30), 0f, 0.15f);

		MemDelayCamMove.Add(_move);
	}

	/// <summary>
	/// カメラのオンオフ
	/// </summary>
	public void SetBattleMoveCamera(bool active_)
	{
		if ((CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare) &&
			(CBattleManager.Get.MemBattleType != Common.eBattleType.Raid))
		{
			// A size of zero or below is reset to the base size before the camera animator is
			// toggled.
			if (0.0f >= Get.MemCamChr.orthographicSize)
			{
				Get.MemCamChr.orthographicSize = Common.Define.BATTLE_CAM_BASE_SIZE;
			}

			// Needs CamRoot with an Animator, which only the Init path that found CamRoot
			// provides.
			Get.CamRoot.GetComponent<Animator>().enabled = active_;
		}
	}

	/// <summary>
	/// 戦闘開始時のイベントカメラ再生
	/// </summary>
	public void StartTrigger(uint id_, GameObject atk_, GameObject tar_, float delayTime_)
	{
		// 防衛戦でスキル発動時のトリガー処理に入らないようにする。
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
		{
			return;
		}

		// Unknown IDs only log a warning and leave the current trigger running.
		if (CTriggerDataManager.Get.MemTriggerList.ContainsKey(id_))
		{
			//あるならば戦闘開始時に今起動しているトリガーを上書きする

			//前のタイマーを止める
			//先に参照が無くなると捨てる(GC)対象でタイマーが消えるので先に消しておく
			if (CTriggerDataManager.Get.MemTriggerList.ContainsKey(MemID))
			{
				ITrigger[] _it = CTriggerDataManager.Get.MemTriggerList[MemID];
				// MemNowIndex can be past the end once the old trigger has finished; then there is
				// no step left to stop.
				if (MemNowIndex < _it.Length)
				{
					//タイマーの参照を消していく
					_it[MemNowIndex].MemTimer = null;

					FollowTrigger _ft = _it[MemNowIndex] as FollowTrigger;
					if (_ft != null)
					{
						_ft.MemTargetObj = null;
					}

					_it[MemNowIndex].MemTime = 0;
				}
			}

			MemID = id_;

			MemNowIndex = 0;
			MemAttack = atk_;
			MemTarget = tar_;
			MemDelayTime = delayTime_;


			//トリガーを新しく作り直すのでカメラの大きさを戻しておく(毎回呼ばれても大丈夫)
			///iTween やっぱ信用できないので自らリセット
			iTween itw = null;
			// Any running iTween on the character camera is destroyed and its size reset to 0.95.
			// Cameras without an iTween keep their current size.
			itw = Get.MemCamChr.gameObject.GetComponent<iTween>();
			if (null != itw)
			{
				//ここのMemCamChr.orthographicSize値は注視する
				MemCamChr.orthographicSize = 0.95f;
				Object.Destroy(itw);
			}

			//他のカメラも同じで、倍率はこれに合わせておかないと
			foreach (Camera _cam in MemCams)
			{
				if (null != _cam)
				{
					itw = _cam.gameObject.GetComponent<iTween>();

					if (null != itw)
					{
						_cam.orthographicSize = 0.95f;
						Object.Destroy(itw);
					}
				}
			}

		}
		else
		{
			Debug.LogWarning("Not Trigger ID = " + id_);
		}
	}

	/// <summary>
	/// フレームごとに毎回呼ぶ処理
	/// </summary>
	public void Update()
	{
		// Only battles other than Warfare and Raid run the queued tweens and the end-of-battle
		// sequence.
		if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && CBattleManager.Get.MemBattleType != Common.eBattleType.Raid)
		{
			// チュートリアル時にズームをチェック
			foreach (DelayITweenCamZoom _dic in MemDelayCamZoom)
			{
				// An entry with no delay left starts a ValueTo on MemCamChr, which feeds its
				// ZoomUpdate handler, and is then removed. The loop breaks right after Remove
				// because a foreach cannot continue over a modified list. Entries before it have
				// already had this frame's delta subtracted; later ones wait a frame.
				if (0.0f >= _dic.DelayTime)
				{
					// _dic.Obj は使用するときに残っているはずが無い
					iTween.ValueTo(Get.MemCamChr.gameObject, iTween.Hash("from", _dic.From, "to", _dic.To, "easetype", iTween.EaseType.easeOutSine, "onupdate", "ZoomUpdate", "time", _dic.Time));

					MemDelayCamZoom.Remove(_dic);
					break;
				}
				else
				{
					_dic.DelayTime -= Time.deltaTime;
				}
			}

			// チュートリアル時に移動をチェック
			foreach (DelayITweenCamMove _mob in MemDelayCamMove)
			{
				if (0.0f >= _mob.DelayTime)
				{
					// A move entry whose object is null is dropped without starting a tween.
					if (null != _mob.Obj)
					{
						iTween.MoveTo(_mob.Obj, iTween.Hash("islocal", true, "position", _mob.Pos, "time", _mob.Time, "easetype", iTween.EaseType.easeOutSine));
					}

					MemDelayCamMove.Remove(_mob);
					break;
				}
				else
				{
					_mob.DelayTime -= Time.deltaTime;
				}
			}

			switch (MemEndBattle)
			{
				case Common.eEndBattleEffect.SlowDamage:
					// In SlowDamage the game runs at 0.05 speed once the timer is positive, and
					// returns to NORMAL_SPEED after the timer passes 0.6.
					MemEndBattleTime += RealTime.deltaTime;
					if (0.6f < MemEndBattleTime)
					{
						Time.timeScale = CBattleManager.Get.NORMAL_SPEED;
					}
					else if (0 < MemEndBattleTime)
					{
						Time.timeScale = 0.05f;
					}

					// すべて停止したら個別の動きに入る
					if (CBattleManager.Get.IsEndAtkAni() == true)
					{
						// While drop items remain (and the battle is not Arena), each frame
						// handles at most one item: the first non-null one. It is swapped for its
						// end effect only after its animation passes 90%. If it is below 90%, or
						// its name is unknown, Update returns for this frame, so later items wait
						// behind it.
						if ((0 < CEffectManager.GetInstance.MemLastDropItem.Count) &&
							(CBattleManager.Get.MemBattleType != Common.eBattleType.Arena))
						{
							GameObject _objects = null;
							foreach (CEffectManager.DropItemInfo _m in CEffectManager.GetInstance.MemLastDropItem)
							{
								if (null != _m)
								{
									switch (_m.Obj.name)
									{
										case "jfx-eventStone(Clone)":
											AnimatorStateInfo _anis = _m.Obj.transform.GetChild(0).GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
											// normalizedTime counts completed loops in its integer
											// part, so 0.9 means 90% through the first play of the
											// current state.
											if (0.9f > _anis.normalizedTime)
											{
												return;
											}

											// アセットバンドル読み込みに変更
											Object prefab = null;
											// The bundle is loaded first, then the end-effect
											// prefab is pulled from it. AddEventNum is called once
											// for each stone converted.
											CLoadAssetBundle.GetInstance.Load("jfx-eventstone_end", "Effect");			// 炎エフェクト
											CLoadAssetBundle.GetInstance.LoadAsset("jfx-eventstone_end", "jfx-eventstone_end", typeof(GameObject), out prefab);
											_objects = Object.Instantiate(prefab) as GameObject;
											CSingleton<CGUIBattleControl>.GetInst.AddEventNum();
											break;

										case "sfx-ui@totem(Clone)":
										case "sfx-ui@totem02(Clone)":
											AnimatorStateInfo _anis2 = _m.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
											if (0.9f > _anis2.normalizedTime)
											{
												return;
											}

											Object _prefabtotem = Resources.Load("Effect/05. ui/sfx-ui@totem_end");
											_objects = Object.Instantiate(_prefabtotem) as GameObject;
											break;

										case "sfx-ui@itembox01(Clone)":
										case "sfx-ui@itembox02(Clone)":
											AnimatorStateInfo _anis3 = _m.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
											if (0.9f > _anis3.normalizedTime)
											{
												return;
											}

											Object _itembox = Resources.Load("Effect/03. Common/sfx-ui@itembox01_end");
											_objects = Object.Instantiate(_itembox) as GameObject;
											break;

										case "sfx-ui@jewellery01(Clone)":
											AnimatorStateInfo _anis4 = _m.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
											if (0.9f > _anis4.normalizedTime)
											{
												return;
											}

											Object _jewellery1 = Resources.Load("Effect/03. Common/sfx-ui@jewellery01_end");
											_objects = Object.Instantiate(_jewellery1) as GameObject;
											break;

										case "sfx-ui@jewellery02(Clone)":
											AnimatorStateInfo _anis5 = _m.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
											if (0.9f > _anis5.normalizedTime)
											{
												return;
											}

											Object _jewellery2 = Resources.Load("Effect/03. Common/sfx-ui@jewellery02_end");
											_objects = Object.Instantiate(_jewellery2) as GameObject;
											break;

										default:
											return;
									}

									// The end effect takes the item's place and pose under the
									// formation object. The item is then removed from the list and
									// destroyed, and the effect is destroyed after 5 s.
									_objects.transform.position = _m.Obj.transform.position;
									_objects.transform.rotation = _m.Obj.transform.rotation;
									_objects.transform.parent = CCharMngr.Get.GetFormationObj().transform;
									_objects.transform.localScale = Vector3.one;

									CEffectManager.GetInstance.MemLastDropItem.Remove(_m);
									Object.Destroy(_m.Obj);
									Object.Destroy(_objects, 5.0f);
									break;
								}
							}
						}
						else
						{
							// With no drop items left, or in Arena, the camera starts its move to
							// the centre. This runs only once, because MemEndBattle switches to
							// MoveCenter below.
							float _rate = 1280f / Screen.width;

							Vector3 _tpos = MemCamChr.transform.worldToLocalMatrix * (CCharMngr.Get.GetFormationArea(0).transform.position + new Vector3(-0.5f, 0.1f, 0));

							Vector3 _v3d = MemCamBase.transform.localPosition - _tpos;
							_v3d = _v3d * -1.0f;
							_v3d.z = 0.0f;

							// 残っている実行中のiTweenはすべて削除
							iTween[] _its = Get.MemCamChr.gameObject.GetComponents<iTween>();
							// Running iTweens on the camera and its group are destroyed first, so
							// they cannot compete with the new tweens.
							foreach (iTween _it in _its)
							{
								if (null != _it)
								{
									Object.Destroy(_it);
								}
							}

							iTween[] _itm = Get.MemCamGroup.GetComponents<iTween>();
							foreach (iTween _it in _itm)
							{
								if (null != _it)
								{
									Object.Destroy(_it);
								}
							}

							// Disables the CamRoot Animator before the group and the camera are
							// repositioned.
							SetBattleMoveCamera(false);

							// The group is placed at the camera's position minus a fixed offset,
							// and the camera goes back to its rest local position (0, 23.37, 30).
							// The group then slides to (-0.18, 0, 0) while the size eases to 0.72,
							// both over 0.5 s.
							Vector3 _v = MemCamChr.transform.position - new Vector3(0.02719024f, 5.237998f, 37.66576f);

							Get.MemCamGroup.transform.position = _v;

							MemCamChr.transform.localPosition = new Vector3(0, 23.37f, 30);

							iTween.MoveTo(Get.MemCamGroup, iTween.Hash("islocal", true, "position", new Vector3(-0.18f, 0.0f, 0.0f), "time", 0.5f, "easetype", iTween.EaseType.easeOutSine));


							float _size = Get.MemCamChr.orthographicSize;

							iTween.ValueTo(Get.MemCamChr.gameObject, iTween.Hash("from", _size, "to", 0.72f, "easetype", iTween.EaseType.easeOutSine, "onupdate", "ZoomUpdate", "time", 0.5f));

							MemEndBattle = Common.eEndBattleEffect.MoveCenter;
							MemEndBattleTime = 0;

							Time.timeScale = CBattleManager.Get.NORMAL_SPEED;

							// The menu, the skill buttons and the bottom-right window are hidden,
							// each only if present.
							if (null != CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0])
							{
								CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0].SetActive(false);
							}

							if (null != CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2])
							{
								CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].SetActive(false);
							}

							if (null != CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3])
							{
								CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].SetActive(false);
							}

							if (null != CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4])
							{
								CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].SetActive(false);
							}

							if ((CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit != null) &&
								(null != CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin))
							{
								CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.SetActive(false);
							}
						}
					}
					
					break;

				// In MoveCenter, once the timer passes 0.5 (matching the 0.5 s tweens), every
				// living ally plays "Victory" and the timer restarts.
				case Common.eEndBattleEffect.MoveCenter:
					Time.timeScale = CBattleManager.Get.NORMAL_SPEED;

					// 移動終わったらポーズとってバトル終了
					if (0.5f < MemEndBattleTime)
					{
						foreach (KeyValuePair<long, CBattleChr> _p in CCharMngr.Get.MemCharData)
						{
							if ((Common.eTeamType.Ally == _p.Value.MemBattleInfo.AllyType) && (0.0f < _p.Value.MemChrStatus.MemHp))
							{
								_p.Value.MemAnimator.Play("Victory");
							}
						}

						MemEndBattle = Common.eEndBattleEffect.ViectoryPose;
						MemEndBattleTime = 0;
					}

					MemEndBattleTime += RealTime.deltaTime;
					break;

				// In ViectoryPose, after 0.8 the phase becomes Reward. Reward has no case in this
				// switch, so the sequence stops advancing here.
				case Common.eEndBattleEffect.ViectoryPose:
					Time.timeScale = CBattleManager.Get.NORMAL_SPEED;

					// ポーズが終わったら次へ
					if (0.8f < MemEndBattleTime)
					{
						MemEndBattle = Common.eEndBattleEffect.Reward;
					}

					MemEndBattleTime += RealTime.deltaTime;
					break;
			}
		}
	}

	/// <summary>
	/// Arms the end-of-battle sequence only once; while MemEndBattle is anything but None, later
	/// calls are ignored. tar_ must have a "Dummy_DAMAGE" entry. For every buff in each character's
	/// list, the matching debuff effect object is destroyed, then the phase switches to SlowDamage
	/// with the timer at 0.
	/// </summary>
	public void StartEndBattleEffect(CBattleChr tar_)
	{
		if (Common.eEndBattleEffect.None == MemEndBattle)
		{
			MemEndTarget = tar_;

			Transform _damage = tar_.MemDummylst["Dummy_DAMAGE"].transform;

			Vector3 _tpos = MemCamChr.transform.worldToLocalMatrix * _damage.transform.position;

			Vector3 _v3d = MemCamBase.transform.localPosition - _tpos;
			_v3d = _v3d * -1.0f;
			_v3d.z = 0.0f;

			// すべてのバフをここで外す
			foreach (KeyValuePair<long, CBattleChr> _chr in CCharMngr.Get.MemCharData)
			{
				foreach (BuffBase _m in _chr.Value.MemBuffList)
				{
					if (null != _chr.Value.MemBuffSt.DebuffEfc[_m.MemID])
					{
						Object.Destroy(_chr.Value.MemBuffSt.DebuffEfc[_m.MemID]);
					}
				}
			}

			MemEndBattle = Common.eEndBattleEffect.SlowDamage;
			MemEndBattleTime = 0.0f;
		}
	}

	/// <summary>
	/// スキル中戦闘カメラの位置を設定
	/// </summary>
	public void StartSkillCamera(CBattleChr chr_)
	{
		// For Skill01 and Skill02 the camera number is read from the mercenary data; any other
		// state leaves it at 0. A zero number turns on height tracking in the camera's
		// CCameraZoom, following the caster's "Dummy_SHADOW" transform. The component is kept in
		// MemCamHeight so CenterSkillCamera can turn tracking off.
		if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare) // 防衛戦以外
		{
			int _cnum = 0;
			switch (chr_.MemState)
			{
				case AniState.Skill01: _cnum = COtherXMLParser.GetInst.GetMercenaryData(chr_.MemChrStatus.MemDataID).MemCameraSkill0; break;
				case AniState.Skill02: _cnum = COtherXMLParser.GetInst.GetMercenaryData(chr_.MemChrStatus.MemDataID).MemCameraSkill1; break;
			}

			if (0 == _cnum)
			{
				// 体力バーの高さを参照
				MemCamHeight = MemCamChr.GetComponent<CCameraZoom>();
				MemCamHeight.MemHeight = true;
				MemCamHeight.MemHeightDummy = chr_.MemDummylst["Dummy_SHADOW"].transform;
			}
		}
	}

	public void MoveNearSkillCamera()
	{
	}

	public void MoveFarSkillCamera()
	{
	}

	public void MoveSkillBufCamera()
	{
	}

	/// <summary>
	/// スキル中戦闘カメラをセンターに戻す
	/// </summary>
	public void CenterSkillCamera()
	{
		if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare) // 防衛戦以外
		{
			// Does nothing until StartSkillCamera has stored a CCameraZoom. After that it always
			// clears tracking and moves the camera back to the rest position over 0.15 s.
			if (null != MemCamHeight)
			{
				MemCamHeight.MemHeight = false;

				// カメラに戻す
				iTween.MoveTo(Get.MemCamChr.gameObject, iTween.Hash("islocal", true, "position", new Vector3(0.0f, 23.37f, 30f), "time", 0.15f, "easetype", iTween.EaseType.easeOutSine));
			}
		}
	}

	public void StartAttackCamera(CBattleChr chr_, Vector3 tar_, int tarAlly_)
	{
	}

	public void MoveAttackCamera()
	{
	}


	/// <summary>
	/// A queued zoom request. From and To are orthographic sizes, DelayTime counts down in Update
	/// by Time.deltaTime until it reaches zero or below, and Time is the tween length in seconds.
	/// </summary>
	public class DelayITweenCamZoom
	{
		public GameObject Obj;
		public float From;
		public float To;
		public float DelayTime;
		public float Time;

		public DelayITweenCamZoom(GameObject obj_, float from_, float to_, float delay_, float time_)
		{
			Obj = obj_;
			From = from_;
			To = to_;
			DelayTime = delay_;
			Time = time_;
		}
	}

	/// <summary>
	/// A queued local move of Obj to Pos. DelayTime and Time work as in DelayITweenCamZoom.
	/// </summary>
	private class DelayITweenCamMove
	{
		public GameObject Obj;
		public Vector3 Pos;
		public float DelayTime;
		public float Time;

		public DelayITweenCamMove(GameObject obj_, Vector3 pos_, float delay_, float time_)
		{
			Obj = obj_;
			Pos = pos_;
			DelayTime = delay_;
			Time = time_;
		}
	}
}
