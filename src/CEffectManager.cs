/*
 * Creates battle effect and missile objects from CEffectDataManager tables and keeps loaded effect
 * prefabs in a name-keyed cache. Create picks the asset name by team and battle mode, loads it
 * through LoadEffect, and instantiates it at a dummy object. It then places, parents and scales
 * the clone according to the effect's attach mode. CreateMissile does the same for missile data,
 * using a fixed local offset and uniform scale. All access goes through the lazily created
 * GetInstance object, so MemEfcAsset is shared by every caller until ALLDestroyAsset empties it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEffectManager
{
	public class DropItemInfo
	{
		public GameObject Obj;

		public int Value;
	}

	private static CEffectManager Instance;

	public List<DropItemInfo> MemLastDropItem = new List<DropItemInfo>();

	/// <summary>
	/// Written to each loaded prefab's local position before cloning; clones are repositioned
	/// afterwards, so this does not decide where an effect ends up.
	/// </summary>
	private Vector3 MemEfcCap = new Vector3(10000f, 10000f, 10000f);

	public Dictionary<string, Object> MemEfcAsset = new Dictionary<string, Object>();

	/// <summary>
	/// Created on first access and then reused; the instance methods also read the cache through
	/// this property.
	/// </summary>
	public static CEffectManager GetInstance
	{
		get
		{
			if (Instance == null)
			{
				Instance = new CEffectManager();
			}
			return Instance;
		}
	}

	public GameObject Create(uint efcID_, GameObject Dummy_, float DelTime_, Common.eTeamType ally_)
	{
		if (null == Dummy_)
		{
			CLog.LogError("Not Dummy Object EfcID = " + efcID_);
			return null;
		}
		// An unknown ID is logged and returns null, and so does a known ID whose prefab fails to
		// load.
		if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(efcID_))
		{
			string mEffect_Name = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemName;
			// For the enemy team the name switches to MemEnemyName. In Warfare or Raid, MemWarfare
			// or MemWarfareEnemy then overrides it, so the normal names are never used in those
			// modes.
			if (ally_ == Common.eTeamType.Enemy)
			{
				mEffect_Name = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemEnemyName;
			}
			if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
			{
				mEffect_Name = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemWarfare;
				if (ally_ == Common.eTeamType.Enemy)
				{
					mEffect_Name = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemWarfareEnemy;
				}
			}
			GameObject original = LoadEffect(mEffect_Name) as GameObject;
			if (null == original)
			{
				CLog.LogError(efcID_ + ", Not Found Effect Data = //" + mEffect_Name + "//");
				return null;
			}
			// Scale is set on the prefab before Instantiate so the clone starts with it. The team
			// enum value indexes the per-team arrays, and a missing MemEffectPosData entry throws
			// KeyNotFoundException.
			original.transform.localPosition = MemEfcCap;
			if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
			{
				original.transform.localScale = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfareScale[(int)ally_];
			}
			else
			{
				original.transform.localScale = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Scale[(int)ally_];
			}
			GameObject gameObject = Object.Instantiate(original, Dummy_.transform.position, Quaternion.identity);
			// Kept so it can be restored after reparenting, because assigning transform.parent
			// keeps the world scale and rewrites the local one.
			Vector3 localScale = original.transform.localScale;
			// Lifetime is in milliseconds, and a positive DelTime_ overrides the table's
			// MemEndTime. For example, DelTime_ 0 with MemEndTime 1500 destroys the clone after
			// 1.5 s. Zero or negative leaves the clone alive until something else destroys it.
			float num = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemEndTime;
			if (0f < DelTime_)
			{
				num = DelTime_;
			}
			if (0f < num)
			{
				Object.Destroy(gameObject, num / 1000f);
			}
			// Mode 0 sits at the dummy's position under the formation object. Modes 1 and 3 take
			// their offset and rotation relative to the dummy, then move under the formation
			// keeping that world pose, so they do not follow the dummy. Modes 2 and 4 stay
			// children of the dummy. Any other value leaves the clone unparented where it was
			// instantiated.
			switch (CEffectDataManager.GetInstance.MemEffectData[efcID_].MemAttach)
			{
			case 0:
				gameObject.transform.position = Dummy_.transform.position;
				gameObject.transform.parent = CCharMngr.Get.GetFormationObj().transform;
				gameObject.transform.localRotation = Quaternion.identity;
				break;
			case 1:
			{
				gameObject.transform.parent = Dummy_.transform;
				Vector3 vector = Vector3.zero;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					vector = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfarePos[(int)ally_];
				}
				else
				{
					vector = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Pos[(int)ally_];
				}
				gameObject.transform.localPosition = vector;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfareRot[(int)ally_]);
				}
				else
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Rot[(int)ally_]);
				}
				gameObject.transform.parent = CCharMngr.Get.GetFormationObj().transform;
				break;
			}
			case 2:
			{
				gameObject.transform.parent = Dummy_.transform;
				Vector3 vector2 = Vector3.zero;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					vector2 = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfarePos[(int)ally_];
				}
				else
				{
					vector2 = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Pos[(int)ally_];
				}
				gameObject.transform.localPosition = vector2;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfareRot[(int)ally_]);
				}
				else
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Rot[(int)ally_]);
				}
				break;
			}
			case 3:
			{
				gameObject.transform.parent = Dummy_.transform;
				Vector3 vector3 = Vector3.zero;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					vector3 = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfarePos[(int)ally_];
				}
				else
				{
					vector3 = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Pos[(int)ally_];
				}
				gameObject.transform.localPosition = vector3;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfareRot[(int)ally_]);
				}
				else
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Rot[(int)ally_]);
				}
				gameObject.transform.parent = CCharMngr.Get.GetFormationObj().transform;
				// A negative x scale at this point marks a mirrored effect, which gets an extra
				// Animation component playing the clip loaded from Resources.
				if (0f > gameObject.transform.localScale.x)
				{
					Animation animation = gameObject.AddComponent<Animation>();
					AnimationClip animationClip = Resources.Load("EffectAnimation/EnermyEfc") as AnimationClip;
					animation.AddClip(animationClip, animationClip.name);
					animation.clip = animationClip;
					animation.Play();
				}
				break;
			}
			case 4:
				gameObject.transform.parent = Dummy_.transform;
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					gameObject.transform.localPosition = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfarePos[(int)ally_];
				}
				else
				{
					gameObject.transform.localPosition = CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Pos[(int)ally_];
				}
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].WarfareRot[(int)ally_]);
				}
				else
				{
					gameObject.transform.localRotation = Quaternion.Euler(CEffectDataManager.GetInstance.MemEffectPosData[efcID_].Rot[(int)ally_]);
				}
				break;
			}
			// Restores the configured scale relative to whichever parent the attach mode chose.
			gameObject.transform.localScale = localScale;
			return gameObject;
		}
		CLog.LogError("Not EffectData ID = " + efcID_);
		return null;
	}

	/// <summary>
	/// Returns the cached asset when present; otherwise it loads the effect bundle and the
	/// same-named asset from it. Failed loads are logged but not cached, so a later call retries
	/// them.
	/// </summary>
	public Object LoadEffect(string name_)
	{
		Object value = null;
		if (GetInstance.MemEfcAsset.ContainsKey(name_))
		{
			value = GetInstance.MemEfcAsset[name_];
		}
		else
		{
			CLoadAssetBundle.LOAD_RETURN_TYPE lOAD_RETURN_TYPE = CLoadAssetBundle.GetInstance.Load(name_, CLoadAssetBundle.eAssetType.EFFECT);
			CLoadAssetBundle.GetInstance.LoadAsset(name_, name_, typeof(GameObject), out value);
			if (null == value)
			{
				CLog.LogError("LoadEffect NULL = " + name_);
			}
			else
			{
				GetInstance.MemEfcAsset.Add(name_, value);
			}
		}
		return value;
	}

	/// <summary>
	/// Unlike Create, a missing ID in MemEfcMissileData throws rather than returning null. This
	/// method schedules no destruction, so the caller owns the clone.
	/// </summary>
	public GameObject CreateMissile(uint efcID_, GameObject Dummy_, float DelTime_)
	{
		if (null == Dummy_)
		{
			Debug.LogWarning("Not Dummy Object EfcID = " + efcID_);
			return null;
		}
		GameObject original = LoadEffect(CEffectDataManager.GetInstance.MemEfcMissileData[efcID_].MemName) as GameObject;
		if (null == original)
		{
			Debug.LogError("Not Found Effect Data = " + CEffectDataManager.GetInstance.MemEfcMissileData[efcID_].MemName);
			return null;
		}
		original.transform.localPosition = MemEfcCap;
		GameObject gameObject = Object.Instantiate(original);
		// Parented to the dummy only to turn MemPos into a world position, then moved under the
		// formation object so it no longer follows the dummy.
		gameObject.transform.parent = Dummy_.transform;
		gameObject.transform.localPosition = CEffectDataManager.GetInstance.MemEfcMissileData[efcID_].MemPos;
		Transform transform = gameObject.transform;
		Transform transform2 = CCharMngr.Get.GetFormationObj().transform;
		gameObject.transform.parent = transform2;
		transform.parent = transform2;
		gameObject.transform.localScale = Vector3.one * CEffectDataManager.GetInstance.MemEfcMissileData[efcID_].MemScale;
		return gameObject;
	}

	public void Update()
	{
	}

	public void ALLDestroyAsset()
	{
		// Keys are copied first because writing through the indexer while enumerating Keys
		// invalidates the enumerator; each asset is then released from its bundle before the cache
		// is cleared.
		foreach (string key in new List<string>(GetInstance.MemEfcAsset.Keys))
		{
			GetInstance.MemEfcAsset[key] = null;
			CLoadAssetBundle.GetInstance.DestroyAsset(key);
		}
		GetInstance.MemEfcAsset.Clear();
	}
}
