/*
 * Runs one battle unit: its combat state, target choice, damage, animation and death handling.
 * SetAutoTargeting or SetAutoWeaponTargeting fills MemTargeting (slot 0 for the normal attack,
 * slots 1–4 for skills 0–3). Attack, or SkillTarget followed by Skill, then rolls crits and
 * evasion, computes each target's damage into MemAtkInfo.Target and starts the animation.
 * Comma-separated token strings passed to Hit, Missile, Dash, Back and Sound pay that damage out
 * hit by hit and move the unit; iTween calls back by method name. Update polls the animator, and
 * CheckEndAnimation runs EndAttack or EndSkill only after every missile has landed. Units share
 * state through CCharMngr.Get.MemCharData, which is keyed by PK, and through the MemFormationID
 * grids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class CBattleChr : IEffect
{
	/// <summary>
	/// Copied from MemChrStatus.MemHp at the start of every Update, before the active check, so the
	/// current HP can be read straight off this field.
	/// </summary>
	public float MemHP;
	/// <summary>
	/// Copied from MemBattleInfo.ReserveDead at the start of every Update, in the same way as
	/// MemHP.
	/// </summary>
	public bool ReserveDead;
	public CTargetAISystem MemTargetAI;
	public bool MemBoss;
	/// <summary>
	/// This unit's key in CCharMngr.Get.MemCharData. It is written into each target's AttackPk and
	/// used to look this unit up again through the shared dictionary.
	/// </summary>
	public long MemPkID;
	public BattleChrStatus MemChrStatus;
	public AttackInfo MemAtkInfo;
	public BattleInfo MemBattleInfo;
	/// <summary>
	/// Five targeting slots: index 0 for the normal attack and idx_+1 for skill slot idx_. Each
	/// slot holds a PK list, a 3x3 Select grid, an Area and a Weight. The constructor creates the
	/// array; Awake creates the elements.
	/// </summary>
	public AtkTargetInfo[] MemTargeting;
	public GameObject[] MemBuffNameList;
	private int MemEffectNum;
	/// <summary>
	/// Index of a queued skill slot, or -1 for none. StartFriendMove sets it to 2 and SkillTarget
	/// resets it to -1.
	/// </summary>
	public int MemReserveSkill;
	/// <summary>
	/// One cooldown per skill slot 0–3. SkillCoolDown loads both MemMaxSkill and MemSkill, and
	/// Auto_Skill skips a slot while its MemSkill is above 0.
	/// </summary>
	public CoolDown[] MemCoolDownTime;
	public HPInfo MemHpBar;
	/// <summary>
	/// Active buffs on this unit. Damege, Revival and RevivalPass remove entries from it, and the
	/// targeting code scans it for debuffs and for a skill's own buff IDs.
	/// </summary>
	public List<BuffBase> MemBuffList;
	public List<BuffBase> MemEndBuffList;
	/// <summary>
	/// Aggregated buff modifiers: percent multipliers such as AtkPer, DefPer and CriPer, flat adds
	/// such as Atk, Def and Cri, the Shield pool, and the Action, NormalAtk, SkillAttack, NearAtk
	/// and Immune flags that gate what this unit may do.
	/// </summary>
	public BuffStat MemBuffSt;
	public GameObject[] MemBuffUIEfcList;
	/// <summary>
	/// Compared during resurrection targeting, so an all-range revive only picks dead allies
	/// created in the same wave as the caster.
	/// </summary>
	public int MemCreateWave;
	public GameObject MemEfcAniCam;
	/// <summary>
	/// Cleared in SkillTargeting and passed to CenterSkill. When it is false, a centre skill
	/// switches MemSkillPosType to Center, so Dash aims at the formation centre instead of the
	/// target.
	/// </summary>
	private bool MemAtkDoor;
	/// <summary>
	/// Damage multiplier in percent: 100 is a normal hit, and a crit uses MemCritical + CriDam,
	/// e.g. 150 + 20 = 170. SkillTarget sets it to 101 for buff skills. ProcDamage, Target_0 and
	/// Skill treat any value above 100 as critical, so 101 also shows as a critical.
	/// </summary>
	public float MemCriDam;
	/// <summary>
	/// ID of the skill in progress, with 0 meaning a normal attack. Hit, MissileHit and EndMissile
	/// branch on it, and EndSkill resets it to 0.
	/// </summary>
	public uint MemSkill_ID;
	/// <summary>
	/// Set by Attack, Skill, CenterSkill and CenterRangeSkill, and read by Dash to choose the
	/// destination: the target for Normal, the formation centre for Center, the team's MemRange
	/// marker for Range.
	/// </summary>
	public Common.eSkillPosType MemSkillPosType;
	private float MemAniStartTime;
	private GameObject MemEffectMove;
	/// <summary>
	/// Tombstone spawned when an allied unit's Die clip ends. Revival and RevivalPass destroy it.
	/// </summary>
	private GameObject MemTombstone;
	/// <summary>
	/// Set when an Attack or Critical clip finishes. CheckEndAnimation waits until no missiles
	/// remain before it calls EndAttack and clears the flag.
	/// </summary>
	public bool MemEndAttack;
	/// <summary>
	/// Set when any Skill01–04 clip finishes. EndSkill runs once MemMissileEfcNum drops below 1.
	/// </summary>
	public bool MemEndSkill;
	/// <summary>
	/// Last animation state other than Idle or Ahead that was passed to SetAnimationState.
	/// </summary>
	public AniState MemNowAni;
	private bool MemNowAniSt;
	/// <summary>
	/// Its Update returns the name of a clip that has just finished, or null. CheckEndAnimation
	/// dispatches on that name.
	/// </summary>
	private CAnimatorMngr MemAniMngr;
	/// <summary>
	/// Diagnostic counters: StartAtk and StartSkill count calls to Attack and Skill, while EndAtk
	/// and EndSkillCnt count EndAttack and EndSkill runs.
	/// </summary>
	public int StartAtk;
	public int StartSkill;
	public int EndAtk;
	public int EndSkillCnt;
	/// <summary>
	/// True while the unit is back at rest. Attack and SkillTarget clear it; EndLookTo, EndBack,
	/// EndFarAttack and the early exits of EndSkill and EndAttack set it again.
	/// </summary>
	public bool MemEndAtkAni;
	/// <summary>
	/// Launch and target markers for castle shots, found through GameObject.Find on the first
	/// CasleEffect or CasleEffect2 call.
	/// </summary>
	private GameObject[] MemCastleAtkPos;
	private GameObject[] MemCastleTarPos;
	/// <summary>
	/// Passed as the third argument to every CEffectManager.Create and CreateMissile call this unit
	/// makes.
	/// </summary>
	public float MemToolDeleteEffectTime;
	/// <summary>
	/// Logical state that drives the attack, skill and death logic. SetState refuses to overwrite
	/// Die, Dead or Tired, while direct assignments bypass that guard.
	/// </summary>
	public AniState MemState;
	public Animator MemAnimator;
	/// <summary>
	/// Attachment points keyed by full child name, such as Dummy_ID or Dummy_DAMAGE, filled by
	/// FindAll_Dummy. Indexing a name that is absent throws KeyNotFoundException.
	/// </summary>
	public Dictionary<string, GameObject> MemDummylst;
	public int MemNowHitCnt;
	/// <summary>
	/// Both fields are set in Missile. MemMissileTime is the last duration handed to iTween for a
	/// type 1 or 3 missile.
	/// </summary>
	public float MemMissileTime;
	/// <summary>
	/// Count of missiles in flight. It also serves as the next free index into MemMissileEfc, which
	/// has 32 slots; end-of-attack handling waits until it drops below 1.
	/// </summary>
	public int MemMissileEfcNum;
	public GameObject[] MemMissileEfc;
	/// <summary>
	/// Hit flash timer: set to 2 on a hit and lowered by 5×deltaTime in Update, so the flash lasts
	/// 0.4 s.
	/// </summary>
	public float MemHitClrTime;
	public Color MemHitColor;
	public bool MemFriendMove;
	/// <summary>
	/// MemFirstHit false means no hit has landed yet in the current action; the first Hit or
	/// MissileHit then clears the targeting markers and the spotlight. MemLastHit becomes true once
	/// the final hit lands or every missile is gone.
	/// </summary>
	public bool MemFirstHit;
	public bool MemLastHit;
	public bool MemLastBuffHit;
	public int MemCntBack;
	public int MemCntDash;
	/// <summary>
	/// Creates the containers only. Awake fills MemAtkInfo.Target and MemTargeting with element
	/// objects, so neither can be indexed for its members before Awake has run.
	/// </summary>
	public CBattleChr()
	{
		MemDummylst = new Dictionary<string, GameObject>();
		MemMissileEfc = new GameObject[32];
		MemHitColor = Color.white;
		MemTargetAI = new CTargetAISystem();
		MemChrStatus = new BattleChrStatus();
		MemAtkInfo = new AttackInfo();
		MemBattleInfo = new BattleInfo();
		MemTargeting = new AtkTargetInfo[5];
		MemBuffNameList = new GameObject[5];
		// -1 means that no skill is queued.
		MemReserveSkill = -1;
		MemCoolDownTime = new CoolDown[4];
		MemBuffList = new List<BuffBase>();
		MemEndBuffList = new List<BuffBase>();
		MemBuffSt = new BuffStat();
		MemBuffUIEfcList = new GameObject[2];
		MemAniMngr = new CAnimatorMngr();
		// Starts true, so a freshly created unit counts as at rest.
		MemEndAtkAni = true;
		MemCastleAtkPos = new GameObject[2];
		MemCastleTarPos = new GameObject[2];
	}

	/// <summary>
	/// Returns false, with only StartAtk changed, when slot 0 has no target or its first PK is
	/// unknown. Otherwise it fills MemAtkInfo.Target in the order of slot 0's list and starts one
	/// attack animation per found target.
	/// </summary>
	public bool Attack(Common.eAttackPage page_)
	{
		StartAtk++;
		// SetAutoTargeting or SetAutoWeaponTargeting must have run first; an empty slot 0 means
		// there is nothing to attack.
		if (MemTargeting[0].Target.Count == 0)
		{
			CLog.LogA(base.gameObject.name + ", Count 0");
			return false;
		}
		// Clears every entry, not only the ones about to be used, so targets from an earlier
		// attack cannot remain once the new list is shorter.
		for (int i = 0; i < MemAtkInfo.Target.Length; i++)
		{
			MemAtkInfo.Target[i].ID = null;
			MemAtkInfo.Target[i].bHit = false;
		}
		MemSkillPosType = Common.eSkillPosType.Normal;
		MemEndAttack = false;
		MemMissileEfcNum = 0;
		// The first target decides which team gets the targeting markers, and it is the one
		// checked for Immune below.
		long pK = MemTargeting[0].Target[0];
		if (!CCharMngr.Get.MemCharData.ContainsKey(pK))
		{
			CLog.LogA(base.gameObject.name + ", CCharMngr.Get.MemCharData Not PK = " + pK);
			return false;
		}
		int num = (int)CCharMngr.Get.MemCharData[pK].MemBattleInfo.AllyType;
		int num2 = (int)MemBattleInfo.AllyType;
		// With the two-value team index this leaves num2 equal to the target's team either way:
		// attacker 0 against target 1 gives 0^1 = 1, and a same-team target keeps 0.
		if (num2 != num)
		{
			num2 ^= 1;
		}
		// Warfare shows markers only for non-weapon attackers outside wave 3, Raid shows none, and
		// every other mode draws them through CBattleFormation.
		switch (CBattleManager.Get.MemBattleType)
		{
		case Common.eBattleType.Warfare:
			if (MemBattleInfo.TypeBattleObj != Common.eTypeBattleObj.Weapon && CBattleManager.Get.MemNowWave != 3)
			{
				CWarfareFormation.Get.CreateTargeting(0, MemTargeting[0].Select, 100, num2);
			}
			break;
		case Common.eBattleType.Raid:
			break;
		default:
			CBattleFormation.Get.CreateTargeting(MemTargeting[0].Select, 100, num2);
			break;
		}
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		int num3 = 0;
		// num3 is the output index into MemAtkInfo.Target. It also advances for a PK missing from
		// MemCharData, so that slot keeps the null ID written above.
		using (List<long>.Enumerator enumerator = MemTargeting[0].Target.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				long current = enumerator.Current;
				if (CCharMngr.Get.MemCharData.ContainsKey(current))
				{
					CBattleChr cBattleChr = CCharMngr.Get.MemCharData[current];
					MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(cBattleChr.MemChrStatus.MemDataID);
					MemAtkInfo.Target[num3].ID = cBattleChr.gameObject;
					CCharMngr.Get.MemCharData[current].MemAtkInfo.AttackPk = MemPkID;
					// Reset for each target, so a crit rolled against one target never carries
					// over to the next.
					MemCriDam = 100f;
					bool flag = false;
					if (MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary)
					{
						// Crit chance is in ten-thousandths, checked against an integer roll from
						// 0 to 9999. For example, 1500 × 1.0 + 0 crits on 1501 of the 10000 rolls.
						// Only mercenary-versus-mercenary attacks can crit here.
						flag = (uint)mercenaryData.MemCriticalPercent * MemBuffSt.CriPer + MemBuffSt.Cri >= UnityEngine.Random.Range(0, 10000);
					}
					if (MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary)
					{
						// Evasion is ruled out while the target cannot act, during the intro
						// battle, and until the battle tutorial has ended.
						if (!cBattleChr.MemBuffSt.Action || CBattleManager.Get.MemIntroBattle || CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
						{
							MemAtkInfo.Target[num3].Evasion = false;
						}
						else
						{
							MemAtkInfo.Target[num3].Evasion = Evasion(MemPkID, cBattleChr.MemPkID);
						}
					}
					float num4 = 0f;
					if (cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon)
					{
						num4 = mercenaryData2.MemProtect;
					}
					// The target's flat and percent defence buffs. Its defence becomes MemDef ×
					// DefPer + Def before CFunctionDamage.Defence applies the attacker's
					// penetration.
					float num5 = cBattleChr.MemBuffSt.Def;
					float num6 = cBattleChr.MemBuffSt.DefPer;
					if (flag)
					{
						MemState = AniState.Critical;
						// For example, MemCritical 150 with a CriDam buff of 20 gives a 170
						// percent multiplier.
						MemCriDam = (uint)mercenaryData.MemCritical + MemBuffSt.CriDam;
					}
					else
					{
						MemState = AniState.Attack;
					}
					// The attacker's DefSpear is taken off after Defence is computed, so it lowers
					// the final defence value, not the raw stat.
					MemAtkInfo.Target[num3].Damage = CFunctionDamage.NormalAttack(MemChrStatus.MemAtk * MemBuffSt.AtkPer, MemBuffSt.Atk, MemCriDam, (float)CFunctionDamage.Defence(cBattleChr.MemChrStatus.MemDef * num6 + num5, MemChrStatus.MemAtkPenetrate) - MemBuffSt.DefSpear, num4);
					// Range reduction is a fraction of the damage: 1000 damage against nearDefPer
					// 0.2 becomes 800. The attacker's MercenaryBase attack type picks near or far.
					if (mercenaryData.MemAttackType == Common.eDistance.Short)
					{
						MemAtkInfo.Target[num3].Damage -= MemAtkInfo.Target[num3].Damage * cBattleChr.MemBuffSt.nearDefPer;
					}
					else
					{
						MemAtkInfo.Target[num3].Damage -= MemAtkInfo.Target[num3].Damage * cBattleChr.MemBuffSt.farDefPer;
					}
					// Mode scaling comes from string-table entries read as percentages, with
					// separate entries for allied and enemy attackers: "80" becomes 0.8.
					// float.Parse uses the current culture, so the text must parse in it.
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
					{
						if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
						{
							float num7 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2684)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num7;
						}
						else
						{
							float num8 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2685)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num8;
						}
					}
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
					{
						if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
						{
							float num9 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2655)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num9;
						}
						else
						{
							float num10 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2656)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num10;
						}
					}
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
					{
						if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
						{
							float num11 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2657)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num11;
						}
						else
						{
							float num12 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2658)) / 100f;
							MemAtkInfo.Target[num3].Damage *= num12;
						}
					}
					if (CCharMngr.Get.MemCharData[pK].MemBuffSt.Immune)
					{
						MemAtkInfo.Target[num3].Damage = 0f;
					}
					// An evaded hit reserves no damage. Otherwise IsDead_Damage adds the damage to
					// the target's MemReserveDamage and may mark it ReserveDead before any hit
					// lands.
					if (!MemAtkInfo.Target[num3].Evasion)
					{
						cBattleChr.MemBattleInfo.ReserveDead = IsDead_Damage(cBattleChr, MemAtkInfo.Target[num3].Damage);
					}
					// HitCnt counts the hits delivered so far; ProcDamage splits the damage over
					// them.
					MemAtkInfo.Target[num3].HitCnt = 0;
					// Castles play Attack at once. Short-range mercenaries start with Ahead and
					// move through Dash tokens. Everyone else turns toward the target first
					// through FarAttack.
					if (CCharMngr.Get.MemCharData[MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Castle)
					{
						Attack_Ani();
					}
					else if (CCharMngr.Get.MemCharData[MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && mercenaryData.MemAttackType == Common.eDistance.Short)
					{
						NearAttack(flag);
					}
					else
					{
						bool flag2 = false;
						if (page_ == Common.eAttackPage.Weapon)
						{
							flag2 = true;
						}
						FarAttack(flag2);
					}
				}
				num3++;
			}
		}
		// Writes a null after the last filled entry to mark where this attack's targets end.
		MemAtkInfo.Target[num3].ID = null;
		MemBattleInfo.AttackPage = page_;
		MemNowHitCnt = 0;
		MemFirstHit = false;
		MemLastHit = false;
		MemLastBuffHit = false;
		// The unit stays "not at rest" until a look-back or back-move callback restores this flag.
		MemEndAtkAni = false;
		StopAttackAnimation();
		return true;
	}

	/// <summary>
	/// Returns true when the target dodges. Hit value = MemHit × AccPer + Acc and dodge value =
	/// MemEvasion × FleePer + Flee. The hit lands when hit − dodge ≥ a uniform roll in [1, 10000]:
	/// 9000 − 1500 = 7500 lands about 75% of the time. Missing data on either side never dodges.
	/// </summary>
	private bool Evasion(long atkPkID_, long tarPkID_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[atkPkID_].MemChrStatus.MemDataID);
		MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[tarPkID_].MemChrStatus.MemDataID);
		if (mercenaryData != null && mercenaryData2 != null)
		{
			float num = (uint)mercenaryData.MemHit * CCharMngr.Get.MemCharData[atkPkID_].MemBuffSt.AccPer + CCharMngr.Get.MemCharData[atkPkID_].MemBuffSt.Acc;
			float num2 = (uint)mercenaryData2.MemEvasion * CCharMngr.Get.MemCharData[tarPkID_].MemBuffSt.FleePer + CCharMngr.Get.MemCharData[tarPkID_].MemBuffSt.Flee;
			if (num - num2 >= UnityEngine.Random.Range(1f, 10000f))
			{
				return false;
			}
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same test as Evasion, except that the target's dodge value is cut to 30 percent: 9000 − 1500
	/// × 0.3 = 8550, so skills land about 85.5% of the time in that case.
	/// </summary>
	private bool EvasionSkill(long atkPkID_, long tarPkID_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[atkPkID_].MemChrStatus.MemDataID);
		MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[tarPkID_].MemChrStatus.MemDataID);
		if (mercenaryData != null && mercenaryData2 != null)
		{
			float num = (uint)mercenaryData.MemHit * CCharMngr.Get.MemCharData[atkPkID_].MemBuffSt.AccPer + CCharMngr.Get.MemCharData[atkPkID_].MemBuffSt.Acc;
			float num2 = ((uint)mercenaryData2.MemEvasion * CCharMngr.Get.MemCharData[tarPkID_].MemBuffSt.FleePer + CCharMngr.Get.MemCharData[tarPkID_].MemBuffSt.Flee) * 0.3f;
			if (num - num2 >= UnityEngine.Random.Range(1f, 10000f))
			{
				return false;
			}
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only starts the Ahead animation. MemState still holds Attack or Critical, which EndMoveTo
	/// plays once the Dash movement completes.
	/// </summary>
	private void NearAttack(bool critical_)
	{
		SetAnimationState(AniState.Ahead);
	}

	private void FarAttack(bool weapon_)
	{
		// Uses the first entry in MemAtkInfo.Target, so Attack must have filled it before this
		// runs.
		Vector3 position = MemAtkInfo.Target[0].ID.transform.position;
		Vector3 position2 = base.transform.position;
		Vector3 a = position - position2;
		// For enemy units the z offset is mirrored before it is added back to this unit's
		// position, so the look target is the mirrored point, not the target itself.
		if (MemBattleInfo.AllyType == Common.eTeamType.Enemy)
		{
			a.z *= -1f;
		}
		float num = CBattleManager.Get.MemAttackDelayTime;
		if (weapon_)
		{
			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
			// A MemCameraRotate value of 1 turns the weapon toward the target first; any other
			// value starts the attack immediately without turning.
			if (mercenaryData.MemCameraRotate == 1)
			{
				iTween.LookTo(base.transform.parent.gameObject, iTween.Hash(new object[]
				{
					"looktarget",
					a + position2,
					"time",
					0.1f,
					"oncomplete",
					"EndMoveTo",
					"oncompletetarget",
					base.gameObject,
					"axis",
					"y"
				}));
			}
			else
			{
				num = CBattleManager.Get.MemSiegeDelayTime;
				SetAnimationState(AniState.Attack);
				SetState(AniState.Action);
			}
		}
		else
		{
			// Turns the parent about its y axis in 0.1 s. EndMoveTo then plays whichever attack or
			// crit state is held in MemState.
			iTween.LookTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"looktarget",
				a + position2,
				"time",
				0.1f,
				"oncomplete",
				"EndMoveTo",
				"oncompletetarget",
				base.gameObject,
				"axis",
				"y"
			}));
		}
	}

	/// <summary>
	/// Castles neither turn nor dash; the Attack clip restarts at frame 0 and the unit is marked
	/// Action.
	/// </summary>
	public void Attack_Ani()
	{
		MemAnimator.Play("Attack", 0, 0f);
		SetState(AniState.Action);
		MemNowAni = AniState.Attack;
	}

	/// <summary>
	/// Invoke-style callback that receives the skill index (the tween's boxed int).
	/// </summary>
	private void ReserveSkill(object value_)
	{
		// Convert.ToSingle accepts any boxed IConvertible number, and the int cast truncates
		// toward zero, so a boxed 2.9f would pick slot 2.
		float num = System.Convert.ToSingle(value_);
		Skill((int)num);
	}

	/// <summary>
	/// Rebuilds every targeting slot. Data codes up to 1000000 get a normal attack and skills 0–1;
	/// codes above 1000000 get skills 0–3 and no normal attack. For example, 1000001 fills slots
	/// 1–4 and leaves slot 0 empty.
	/// </summary>
	public void SetAutoTargeting(bool auto_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		InitAutoTargetInfo();
		if (mercenaryData.MemCode < 1000001u)
		{
			Auto_NormalAtk();
		}
		Auto_Skill(0, auto_);
		Auto_Skill(1, auto_);
		if (mercenaryData.MemCode > 1000000u)
		{
			Auto_Skill(2, auto_);
			Auto_Skill(3, auto_);
		}
	}

	/// <summary>
	/// Wipes the skill slots too, leaving only a fresh normal-attack pick in slot 0.
	/// </summary>
	public void SetAutoWeaponTargeting()
	{
		InitAutoTargetInfo();
		Auto_NormalAtk();
	}

	/// <summary>
	/// Resets all five slots: target lists are emptied, every Select cell is set to -1 (unmarked),
	/// Area to -1 and Weight to 0. A slot left in this state is one the auto-picker found nothing
	/// for.
	/// </summary>
	private void InitAutoTargetInfo()
	{
		for (int i = 0; i < 5; i++)
		{
			MemTargeting[i].Target.Clear();
			for (int j = 0; j < 3; j++)
			{
				for (int k = 0; k < 3; k++)
				{
					MemTargeting[i].Select[j, k] = -1;
					MemTargeting[i].Area = -1;
					MemTargeting[i].Weight = 0;
				}
			}
		}
	}

	/// <summary>
	/// A slot is left empty while cooling down, when a short, front-short, centre-short or dash
	/// skill is blocked by a NearAtk restriction, or when SkillAttack or Action is off. All-range
	/// skills go to ALLSkillTargeting and the rest to SkillTargeting.
	/// </summary>
	private void Auto_Skill(int idx_, bool auto_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[idx_]);
		if (0f < MemCoolDownTime[idx_].MemSkill)
		{
			return;
		}
		if (!MemBuffSt.NearAtk && (actSkillData.Distance == Common.eDistance.Short || actSkillData.Distance == Common.eDistance.Front_Short || actSkillData.Distance == Common.eDistance.Center_Short || actSkillData.Distance == Common.eDistance.Dash))
		{
			return;
		}
		if (!MemBuffSt.SkillAttack || !MemBuffSt.Action)
		{
			return;
		}
		int num = (int)MemBattleInfo.AllyType ^ 1;
		if (actSkillData.RangeType == Common.eRangeType.All)
		{
			ALLSkillTargeting(idx_, auto_);
		}
		else
		{
			SkillTargeting(idx_, auto_);
		}
	}

	/// <summary>
	/// Picks one centre PK (num2) according to TargetCondition from team num, which defaults to the
	/// opposing team. RangeType then expands it into slot idx_+1, marking the Select grid with
	/// num8, and finally sets Area and a random Weight.
	/// </summary>
	private void SkillTargeting(int idx_, bool auto_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[idx_]);
		CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData.MemRank);
		int num = (int)MemBattleInfo.AllyType ^ 1;
		long num2 = 0L;
		switch (actSkillData.TargetCondition)
		{
		case Common.eTargetCondition.None:
		case Common.eTargetCondition.Front_Center_Enemy:
		case Common.eTargetCondition.Map_Center:
		{
			// The attacker's column (FormationPos % 3) is passed as a position hint to
			// RandomTarget.
			int formationPos = MemBattleInfo.FormationPos % 3;
			num2 = MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[num], formationPos, null);
			break;
		}
		// The low-HP enemy pick always passes 1f as its ratio argument.
		case Common.eTargetCondition.Low_Hp_Enemy:
		{
			float num3 = actSkillData.AutoCoefficient / 10000f;
			if (!auto_)
			{
				num3 = 0.98f;
			}
			num2 = MemTargetAI.RandLowHPTarget(CCharMngr.Get.MemFormationID[num], 1f);
			break;
		}
		case Common.eTargetCondition.Low_Hp_Ally:
		{
			// Ally low-HP picks switch to this unit's own team. The ratio is AutoCoefficient /
			// 10000 in auto mode (5000 gives 0.5), 0.98 when not auto, and 1 for any skill that is
			// not a heal.
			num = (int)MemBattleInfo.AllyType;
			float num4 = actSkillData.AutoCoefficient / 10000f;
			if (!auto_)
			{
				num4 = 0.98f;
			}
			if (actSkillData.SkillEmployCondition != Common.eSkillEnployCondition.Heal)
			{
				num4 = 1f;
			}
			num2 = MemTargetAI.RandLowHPTarget(CCharMngr.Get.MemFormationID[num], num4);
			break;
		}
		case Common.eTargetCondition.Team_Ally:
		{
			num = (int)MemBattleInfo.AllyType;
			// Resurrection looks for a dead ally through RandDieTarget, which takes the team type,
			// not a formation grid.
			if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Resurrection)
			{
				num2 = MemTargetAI.RandDieTarget(MemBattleInfo.AllyType);
				Debug.Log("target = " + num2);
			}
			else if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Heal)
			{
				float num5 = actSkillData.AutoCoefficient / 10000f;
				if (!auto_)
				{
					num5 = 0.98f;
				}
				num2 = MemTargetAI.RandHealTarget(CCharMngr.Get.MemFormationID[num], num5);
			}
			else if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.DebuffDispel)
			{
				// Takes the first living, non-tutorial ally carrying any debuff, in dictionary
				// enumeration order; both loops stop at that first find.
				using (Dictionary<long, CBattleChr>.Enumerator enumerator = CCharMngr.Get.MemCharData.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<long, CBattleChr> current = enumerator.Current;
						if (current.Value.MemBattleInfo.AllyType == MemBattleInfo.AllyType && !current.Value.MemBattleInfo.ReserveDead && !current.Value.MemBattleInfo.TypeTutorial)
						{
							using (List<BuffBase>.Enumerator enumerator2 = current.Value.MemBuffList.GetEnumerator())
							{
								while (enumerator2.MoveNext())
								{
									BuffBase current2 = enumerator2.Current;
									CBuffBase buffBaseData = COtherXMLParser.GetInst.GetBuffBaseData(current2.MemID);
									if (buffBaseData.BuffType == Common.eBuffType.Debuff)
									{
										num2 = current.Key;
										break;
									}
								}
							}
							if (0L != num2)
							{
								break;
							}
						}
					}
				}
			}
			else
			{
				// The buff list stays null unless BuffBase1 is set, so BuffBase2 and BuffBase3 are
				// only passed along with it.
				List<uint> list = null;
				if (0u < acRankData.BuffBase1)
				{
					list = new List<uint>();
					list.Add(acRankData.BuffBase1);
					if (0u < acRankData.BuffBase2)
					{
						list.Add(acRankData.BuffBase2);
					}
					if (0u < acRankData.BuffBase3)
					{
						list.Add(acRankData.BuffBase3);
					}
				}
				int formationPos2 = MemBattleInfo.FormationPos % 3;
				num2 = MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[num], formationPos2, list);
			}
			break;
		}
		// Self-targeting heals only fire when own HP is at or below the threshold: with threshold
		// 0.5 and 600/1000 HP (ratio 0.6), the break leaves num2 at 0 and the slot empty. A self
		// debuff-dispel needs at least one debuff on this unit.
		case Common.eTargetCondition.My:
		{
			num = (int)MemBattleInfo.AllyType;
			if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Heal)
			{
				float num6 = actSkillData.AutoCoefficient / 10000f;
				if (!auto_)
				{
					num6 = 0.98f;
				}
				float num7 = MemChrStatus.MemHp / MemChrStatus.MemMaxHp;
				if (num6 < num7)
				{
					break;
				}
			}
			if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.DebuffDispel)
			{
				bool flag = false;
				using (List<BuffBase>.Enumerator enumerator3 = MemBuffList.GetEnumerator())
				{
					while (enumerator3.MoveNext())
					{
						BuffBase current3 = enumerator3.Current;
						CBuffBase buffBaseData2 = COtherXMLParser.GetInst.GetBuffBaseData(current3.MemID);
						if (buffBaseData2.BuffType == Common.eBuffType.Debuff)
						{
							flag = true;
							break;
						}
					}
				}
				if (!flag)
				{
					break;
				}
			}
			num2 = MemPkID;
			break;
		}
		case Common.eTargetCondition.Low_MaxHp_Enemy:
			num2 = MemTargetAI.RandLowMaxHPTarget(CCharMngr.Get.MemFormationID[num]);
			break;
		case Common.eTargetCondition.Low_Def_Enemy:
			num2 = MemTargetAI.RandLowDefTarget(CCharMngr.Get.MemFormationID[num]);
			break;
		case Common.eTargetCondition.High_Hp_Enemy:
			num2 = MemTargetAI.RandHighHPTarget(CCharMngr.Get.MemFormationID[num]);
			break;
		}
		// num8 is 0 when the chosen team is this unit's own and 1 otherwise. It is written into
		// the Select grid and into Area.
		int num8 = 1;
		if ((int)MemBattleInfo.AllyType == num)
		{
			num8 = 0;
		}
		if (0L != num2)
		{
			switch (actSkillData.RangeType)
			{
			// The single target's cell is row FormationPos / 3 and column FormationPos % 3:
			// position 7 marks Select[2, 1].
			case Common.eRangeType.Only:
			{
				MemTargeting[idx_ + 1].Target.Add(num2);
				int num9 = CCharMngr.Get.MemCharData[num2].MemBattleInfo.FormationPos / 3;
				int num10 = CCharMngr.Get.MemCharData[num2].MemBattleInfo.FormationPos % 3;
				MemTargeting[idx_ + 1].Select[num9, num10] = num8;
				break;
			}
			case Common.eRangeType.Horizon:
			{
				long[] array = MemTargetAI.HorizonTarget(num2, CCharMngr.Get.MemFormationID[num], num8, ref MemTargeting[idx_ + 1].Select);
				long[] array2 = array;
				// The target AI returns arrays that end at the first 0 entry, so the copy stops
				// there.
				foreach (long num11 in array2)
				{
					if (0L == num11)
					{
						break;
					}
					MemTargeting[idx_ + 1].Target.Add(num11);
				}
				break;
			}
			case Common.eRangeType.Vertical:
			{
				long[] array = MemTargetAI.VerticalTarget(num2, CCharMngr.Get.MemFormationID[num], num8, ref MemTargeting[idx_ + 1].Select);
				long[] array2 = array;
				foreach (long num12 in array2)
				{
					if (0L == num12)
					{
						break;
					}
					MemTargeting[idx_ + 1].Target.Add(num12);
				}
				break;
			}
			case Common.eRangeType.Cross:
			{
				long[] array = MemTargetAI.CrossTarget(num2, CCharMngr.Get.MemFormationID[num], num8, ref MemTargeting[idx_ + 1].Select);
				long[] array2 = array;
				foreach (long num13 in array2)
				{
					if (0L == num13)
					{
						break;
					}
					MemTargeting[idx_ + 1].Target.Add(num13);
				}
				break;
			}
			case Common.eRangeType.Pierce:
			{
				long[] array = MemTargetAI.PierceTarget(num2, CCharMngr.Get.MemFormationID[num], num8, ref MemTargeting[idx_ + 1].Select);
				long[] array2 = array;
				foreach (long num14 in array2)
				{
					if (0L == num14)
					{
						break;
					}
					MemTargeting[idx_ + 1].Target.Add(num14);
				}
				break;
			}
			case Common.eRangeType.Rectangle:
			{
				long[] array = MemTargetAI.RectangleTarget(num2, CCharMngr.Get.MemFormationID[num], num8, ref MemTargeting[idx_ + 1].Select);
				long[] array2 = array;
				foreach (long num15 in array2)
				{
					if (0L == num15)
					{
						break;
					}
					MemTargeting[idx_ + 1].Target.Add(num15);
				}
				break;
			}
			}
		}
		MemAtkDoor = false;
		// Warfare wave 3 fallback: when an enemy-side skill found nobody, the wall becomes the
		// target.
		if (MemTargeting[idx_ + 1].Target.Count == 0 && CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare && CBattleManager.Get.MemNowWave == 3 && num8 != 0)
		{
			long num16 = MemTargetAI.WallTarget();
			if (0L != num16)
			{
				MemTargeting[idx_ + 1].Target.Add(num16);
			}
		}
		// Base weight is 1500 for damage skills and 10000 for resurrect, heal and both dispels.
		// Weight = roll(0–9999) + base + AutoCondition: a heal with AutoCondition 200 and a roll
		// of 4321 gets 14521, while a damage skill with the same roll gets 6021.
		int num17 = 1500;
		if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Resurrection || actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Heal || actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.DebuffDispel)
		{
			num17 = 10000;
		}
		else if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.BuffDispel)
		{
			num17 = 10000;
		}
		// With no target the slot keeps Area -1 and Weight 0 from InitAutoTargetInfo.
		if (0 >= MemTargeting[idx_ + 1].Target.Count)
		{
			return;
		}
		MemTargeting[idx_ + 1].Area = num8;
		MemTargeting[idx_ + 1].Weight = UnityEngine.Random.Range(0, 10000) + num17 + actSkillData.AutoCondition;
		// If any target already carries one of this rank's three buff IDs, the weight drops to 1,
		// below the values the normal formula gives.
		foreach (long current4 in MemTargeting[idx_ + 1].Target)
		{
			foreach (BuffBase current5 in CCharMngr.Get.MemCharData[current4].MemBuffList)
			{
				if (current5.MemID == acRankData.BuffBase1 || current5.MemID == acRankData.BuffBase2 || current5.MemID == acRankData.BuffBase3)
				{
					MemTargeting[idx_ + 1].Weight = 1;
				}
			}
		}
	}

	/// <summary>
	/// All-range variant: collects every eligible unit rather than a pattern around one centre,
	/// then marks all nine Select cells with the side value.
	/// </summary>
	private void ALLSkillTargeting(int idx_, bool auto_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[idx_]);
		CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData.MemRank);
		int num = (int)MemBattleInfo.AllyType ^ 1;
		// Ally-side conditions redirect the search to this unit's own team; everything else stays
		// on the opposing team.
		switch (actSkillData.TargetCondition)
		{
		case Common.eTargetCondition.Team_Ally:
		case Common.eTargetCondition.My:
		case Common.eTargetCondition.Low_Hp_Ally:
			num = (int)MemBattleInfo.AllyType;
			break;
		}
		if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Resurrection)
		{
			using (Dictionary<long, CBattleChr>.Enumerator enumerator = CCharMngr.Get.MemCharData.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<long, CBattleChr> current = enumerator.Current;
					// Revives consider only dead mercenaries on this unit's team that were created
					// in the same wave as the caster.
					if (current.Value.MemBattleInfo.AllyType == MemBattleInfo.AllyType && current.Value.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && current.Value.MemChrStatus.MemHp <= 0f && current.Value.MemCreateWave == MemCreateWave)
					{
						MemTargeting[idx_ + 1].Target.Add(current.Key);
					}
				}
			}
		}
		else if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.DebuffDispel)
		{
			using (Dictionary<long, CBattleChr>.Enumerator enumerator3 = CCharMngr.Get.MemCharData.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					KeyValuePair<long, CBattleChr> current2 = enumerator3.Current;
					// Dispel candidates must be alive, not ReserveDead, not tutorial units, and
					// carry at least one debuff; each one is added once.
					if (current2.Value.MemBattleInfo.AllyType == MemBattleInfo.AllyType && !current2.Value.MemBattleInfo.ReserveDead && current2.Value.MemChrStatus.MemHp > 0f && !current2.Value.MemBattleInfo.TypeTutorial)
					{
						using (List<BuffBase>.Enumerator enumerator4 = current2.Value.MemBuffList.GetEnumerator())
						{
							while (enumerator4.MoveNext())
							{
								BuffBase current3 = enumerator4.Current;
								CBuffBase buffBaseData = COtherXMLParser.GetInst.GetBuffBaseData(current3.MemID);
								if (buffBaseData.BuffType == Common.eBuffType.Debuff)
								{
									MemTargeting[idx_ + 1].Target.Add(current2.Key);
									break;
								}
							}
						}
					}
				}
			}
		}
		else
		{
			bool flag = false;
			// Walks the full MemFormationMax × MemFormationMax grid of team num, skipping empty
			// cells (PK 0), ReserveDead units and tutorial units.
			for (int i = 0; i < CBattleManager.Get.MemFormationMax; i++)
			{
				for (int j = 0; j < CBattleManager.Get.MemFormationMax; j++)
				{
					long num2 = CCharMngr.Get.MemFormationID[num][i, j];
					if (0L != num2 && !CCharMngr.Get.MemCharData[num2].MemBattleInfo.ReserveDead && !CCharMngr.Get.MemCharData[num2].MemBattleInfo.TypeTutorial)
					{
						// An own-side heal counts as worth casting only if some target is at or
						// below the threshold. With threshold 0.7, allies at 0.9 and 0.6 set the
						// flag, and both are still added.
						if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Heal && num == (int)MemBattleInfo.AllyType)
						{
							float num3 = actSkillData.AutoCoefficient / 10000f;
							if (!auto_)
							{
								num3 = 0.98f;
							}
							float num4 = CCharMngr.Get.MemCharData[num2].MemChrStatus.MemHp / CCharMngr.Get.MemCharData[num2].MemChrStatus.MemMaxHp;
							if (num3 >= num4)
							{
								flag = true;
							}
						}
						else
						{
							flag = true;
						}
						MemTargeting[idx_ + 1].Target.Add(num2);
					}
				}
			}
			// For heals where no ally needed healing, the whole list is discarded. For any other
			// skill the flag is already true once one unit was added.
			if (!flag)
			{
				MemTargeting[idx_ + 1].Target.Clear();
			}
		}
		int num5 = 1;
		if ((int)MemBattleInfo.AllyType == num)
		{
			num5 = 0;
		}
		// Same Warfare wave 3 wall fallback as in SkillTargeting.
		if (MemTargeting[idx_ + 1].Target.Count == 0 && CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare && CBattleManager.Get.MemNowWave == 3 && num5 != 0)
		{
			long num6 = MemTargetAI.WallTarget();
			if (0L != num6)
			{
				MemTargeting[idx_ + 1].Target.Add(num6);
			}
		}
		// Same weight rule as in SkillTargeting: base 1500, or 10000 for support skills, plus a
		// 0–9999 roll and AutoCondition.
		int num7 = 1500;
		if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Resurrection || actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Heal || actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.DebuffDispel)
		{
			num7 = 10000;
		}
		else if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.BuffDispel)
		{
			num7 = 10000;
		}
		if (0 < MemTargeting[idx_ + 1].Target.Count)
		{
			for (int k = 0; k < 3; k++)
			{
				for (int l = 0; l < 3; l++)
				{
					MemTargeting[idx_ + 1].Select[k, l] = num5;
				}
			}
			MemTargeting[idx_ + 1].Area = num5;
			MemTargeting[idx_ + 1].Weight = UnityEngine.Random.Range(0, 10000) + num7 + actSkillData.AutoCondition;
			using (List<long>.Enumerator enumerator5 = MemTargeting[idx_ + 1].Target.GetEnumerator())
			{
				while (enumerator5.MoveNext())
				{
					long current4 = enumerator5.Current;
					foreach (BuffBase current5 in CCharMngr.Get.MemCharData[current4].MemBuffList)
					{
						if (current5.MemID == acRankData.BuffBase1 || current5.MemID == acRankData.BuffBase2 || current5.MemID == acRankData.BuffBase3)
						{
							MemTargeting[idx_ + 1].Weight = 1;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills slot 0 when normal attacks are allowed. Short, front-short, centre-short and dash
	/// attackers need NearAtk, and NormalAtk and Action must both be on.
	/// </summary>
	private void Auto_NormalAtk()
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		if (!MemBuffSt.NearAtk && (mercenaryData.MemAttackType == Common.eDistance.Short || mercenaryData.MemAttackType == Common.eDistance.Front_Short || mercenaryData.MemAttackType == Common.eDistance.Center_Short || mercenaryData.MemAttackType == Common.eDistance.Dash))
		{
			return;
		}
		if (!MemBuffSt.NormalAtk || !MemBuffSt.Action)
		{
			return;
		}
		long num = 0L;
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
		{
			// The Warfare pick goes into the list even when it is 0. Attack then fails its
			// MemCharData lookup for PK 0 and returns false.
			num = NormalAtkTarget_Warfare();
			MemTargeting[0].Target.Add(num);
			// An all-distance weapon also hits every other unit of the same object type and team
			// as its primary target.
			if (mercenaryData.MemAttackType == Common.eDistance.All && MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon && CCharMngr.Get.MemCharData.ContainsKey(num))
			{
				foreach (KeyValuePair<long, CBattleChr> current in CCharMngr.Get.MemCharData)
				{
					if (current.Value.MemBattleInfo.TypeBattleObj == CCharMngr.Get.MemCharData[num].MemBattleInfo.TypeBattleObj && current.Value.MemBattleInfo.AllyType == CCharMngr.Get.MemCharData[num].MemBattleInfo.AllyType && current.Key != num)
					{
						MemTargeting[0].Target.Add(current.Key);
					}
				}
			}
		}
		else
		{
			int formationPos = MemBattleInfo.FormationPos % 3;
			// Outside Warfare, the pick is a random enemy, using the attacker's column as a hint.
			num = MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType ^ 1], formationPos, null);
			MemTargeting[0].Target.Add(num);
		}
		if (0L != num)
		{
			if (CCharMngr.Get.MemCharData.ContainsKey(num))
			{
				int num2 = CCharMngr.Get.MemCharData[num].MemBattleInfo.FormationPos / 3;
				int num3 = CCharMngr.Get.MemCharData[num].MemBattleInfo.FormationPos % 3;
				MemTargeting[0].Select[num2, num3] = 1;
			}
			// A penetrating buff can add a second PK behind the first; it is marked in the grid
			// the same way.
			long num4 = CBuffManager.Get.PenetrateSerID(MemPkID, num);
			if (0L != num4)
			{
				MemTargeting[0].Target.Add(num4);
				int num5 = CCharMngr.Get.MemCharData[num4].MemBattleInfo.FormationPos / 3;
				int num6 = CCharMngr.Get.MemCharData[num4].MemBattleInfo.FormationPos % 3;
				MemTargeting[0].Select[num5, num6] = 1;
			}
			// Normal attacks get only the 0–9999 roll with no base, so skill slots start 1500 or
			// 10000 higher.
			MemTargeting[0].Weight = UnityEngine.Random.Range(0, 10000);
		}
		else
		{
			CLog.LogA("AutoNormalAtk Non target");
		}
	}

	/// <summary>
	/// Walks the unit's MemTarget preference list in order and returns the first non-zero pick. A
	/// NoTarget entry, or a Wall entry that does not apply, moves on to the next preference.
	/// </summary>
	private long NormalAtkTarget_Warfare()
	{
		long result = 0L;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		using (List<Common.eWeaponType>.Enumerator enumerator = mercenaryData.MemTarget.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				Common.eWeaponType current = enumerator.Current;
				switch (current)
				{
				case Common.eWeaponType.Mercenary:
				{
					int formationPos = MemBattleInfo.FormationPos % 3;
					result = MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType ^ 1], formationPos, null);
					break;
				}
				case Common.eWeaponType.Wall:
					// Walls are only valid targets for weapons, or for anyone in wave 3.
					if (MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon || CBattleManager.Get.MemNowWave == 3)
					{
						result = MemTargetAI.WallTarget();
					}
					break;
				case Common.eWeaponType.Weapon:
					// The weapon lane is (FormationPos − team) % 4: position 5 on team 1 gives
					// lane 0.
					result = MemTargetAI.WeaponTarget((int)MemBattleInfo.AllyType ^ 1, (MemBattleInfo.FormationPos - (int)MemBattleInfo.AllyType) % 4);
					break;
				case Common.eWeaponType.NoTarget:
					break;
				}
				if (0L != result)
				{
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Turns slot idx_+1 into MemAtkInfo.Target entries with precomputed skill damage, starts the
	/// cooldown, shows the skill name and spotlight, and clears MemReserveSkill. Skill must be
	/// called afterwards to start the animation.
	/// </summary>
	public void SkillTarget(int idx_)
	{
		CBattleUIManager.GetInstance.CloseSkillTile();
		for (int i = 0; i < MemAtkInfo.Target.Length; i++)
		{
			MemAtkInfo.Target[i].ID = null;
			MemAtkInfo.Target[i].bHit = false;
		}
		// Skill slots map to AniState values 5 and 6 for slots 0–1 and 105 and 106 for slots 2–3;
		// Skill uses the same mapping.
		switch (idx_)
		{
		case 0:
		case 1:
			MemState = (AniState)(5 + idx_);
			break;
		case 2:
		case 3:
			MemState = (AniState)(105 + (idx_ - 2));
			break;
		}
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[idx_]);
		int num = 0;
		using (List<long>.Enumerator enumerator = MemTargeting[idx_ + 1].Target.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				long current = enumerator.Current;
				if (CCharMngr.Get.MemCharData.ContainsKey(current))
				{
					CBattleChr cBattleChr = CCharMngr.Get.MemCharData[current];
					MemAtkInfo.Target[num].ID = cBattleChr.gameObject;
					CCharMngr.Get.MemCharData[current].MemAtkInfo.AttackPk = MemPkID;
					MemCriDam = 100f;
					// Unlike Attack, skills roll for a crit against every target type, using the
					// same ten-thousandths chance.
					if ((uint)mercenaryData.MemCriticalPercent * MemBuffSt.CriPer + MemBuffSt.Cri >= UnityEngine.Random.Range(0, 10000))
					{
						MemCriDam = (uint)mercenaryData.MemCritical + MemBuffSt.CriDam;
					}
					CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData.MemRank);
					if (acRankData == null)
					{
						Debug.LogError("null acRank skill IDX =" + actSkillData.SkillIndex);
						Debug.LogError("null acRank .MemRank =" + mercenaryData.MemRank);
					}
					CBuffBase buffBaseData = COtherXMLParser.GetInst.GetBuffBaseData(acRankData.BuffBase1);
					// A rank whose first buff is a Buff forces 101, which marks the hit as
					// critical without the crit multiplier.
					if (buffBaseData != null && buffBaseData.BuffType == Common.eBuffType.Buff)
					{
						MemCriDam = 101f;
					}
					if (MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary)
					{
						if (!cBattleChr.MemBuffSt.Action || CBattleManager.Get.MemIntroBattle || CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
						{
							MemAtkInfo.Target[num].Evasion = false;
						}
						else
						{
							MemAtkInfo.Target[num].Evasion = EvasionSkill(MemPkID, cBattleChr.MemPkID);
						}
					}
					float num2 = 0f;
					// A Defpierce second effect subtracts Coefficient2 from the target's defence
					// before CFunctionDamage.Defence is applied.
					if (acRankData.EffectState2 == Common.eEffectState.Defpierce)
					{
						num2 = acRankData.Coefficient2;
					}
					// -1 is a "no damage" sentinel for a plain effect with both coefficients 0
					// against an enemy. Damege shows no number for it, and IsDead_Damage treats it
					// as 0.
					if (acRankData.BaseEffect == (int)Common.eBaseEffect.Normal && acRankData.Coefficient1 == 0 && acRankData.Coefficient2 == 0 && cBattleChr.MemBattleInfo.AllyType != MemBattleInfo.AllyType)
					{
						MemAtkInfo.Target[num].Damage = -1f;
					}
					else
					{
						MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(cBattleChr.MemChrStatus.MemDataID);
						float num3 = 0f;
						if (cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && cBattleChr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon)
						{
							num3 = mercenaryData2.MemProtect;
						}
						float num4 = cBattleChr.MemBuffSt.Def;
						MemAtkInfo.Target[num].Damage = CFunctionDamage.SkillAttack(acRankData.BaseEffect, MemChrStatus.MemAtk * MemBuffSt.AtkPer, MemBuffSt.Atk, acRankData.Coefficient1, MemCriDam, (float)CFunctionDamage.Defence(cBattleChr.MemChrStatus.MemDef * cBattleChr.MemBuffSt.DefPer + num4 - num2, MemChrStatus.MemAtkPenetrate) - MemBuffSt.DefSpear, num3);
						if (mercenaryData.MemAttackType == Common.eDistance.Short)
						{
							MemAtkInfo.Target[num].Damage -= MemAtkInfo.Target[num].Damage * cBattleChr.MemBuffSt.nearDefPer;
						}
						else
						{
							MemAtkInfo.Target[num].Damage -= MemAtkInfo.Target[num].Damage * cBattleChr.MemBuffSt.farDefPer;
						}
						// Arena skill damage is scaled by a fixed 0.7 for both teams, whereas
						// normal attacks read string-table entries.
						if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
						{
							if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
							{
								MemAtkInfo.Target[num].Damage *= 0.7f;
							}
							else
							{
								MemAtkInfo.Target[num].Damage *= 0.7f;
							}
						}
						if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
						{
							if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
							{
								float num5 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2655)) / 100f;
								MemAtkInfo.Target[num].Damage *= num5;
							}
							else
							{
								float num6 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2656)) / 100f;
								MemAtkInfo.Target[num].Damage *= num6;
							}
						}
						if (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
						{
							if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
							{
								float num7 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2657)) / 100f;
								MemAtkInfo.Target[num].Damage *= num7;
							}
							else
							{
								float num8 = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2658)) / 100f;
								MemAtkInfo.Target[num].Damage *= num8;
							}
						}
						if (CCharMngr.Get.MemCharData[current].MemBuffSt.Immune)
						{
							MemAtkInfo.Target[num].Damage = 0f;
						}
						// Only offensive skills reserve damage. Heals, dispels, revives,
						// ally-targeted skills and the -1 sentinel leave the target's reserve
						// untouched.
						if (!MemAtkInfo.Target[num].Evasion && actSkillData.SkillEmployCondition != Common.eSkillEnployCondition.Heal && actSkillData.SkillEmployCondition != Common.eSkillEnployCondition.DebuffDispel && actSkillData.SkillEmployCondition != Common.eSkillEnployCondition.Resurrection && actSkillData.TargetCondition != Common.eTargetCondition.My && actSkillData.TargetCondition != Common.eTargetCondition.Team_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Low_MaxHp_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Low_Hp_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Low_Def_Ally && actSkillData.TargetCondition != Common.eTargetCondition.High_Def_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Front_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Back_Ally && actSkillData.TargetCondition != Common.eTargetCondition.Debuff_Ally && MemAtkInfo.Target[num].Damage != -1f)
						{
							cBattleChr.MemBattleInfo.ReserveDead = IsDead_Damage(cBattleChr, MemAtkInfo.Target[num].Damage);
						}
						MemAtkInfo.Target[num].HitCnt = 0;
					}
					num++;
				}
			}
		}
		// Shows the skill name above the caster's Dummy_ID, in the language selected by
		// CStringManager.MemStringType.
		CBattleUIManager.GetInstance.CreateSkillBoard(MemDummylst["Dummy_ID"].transform, actSkillData.SkillName[(int)CStringManager.MemStringType], MemBattleInfo.AllyType);
		MemFirstHit = false;
		MemLastHit = false;
		MemEndAtkAni = false;
		MemLastBuffHit = false;
		// The cooldown starts when targets are fixed, not when the hit lands.
		SkillCoolDown(actSkillData, idx_);
		CTriggerManager.Get.SetBattleMoveCamera(false);
		CBattleUIManager.GetInstance.SetSkillTile(MemPkID, idx_);
		StopSkillAnimation();
		MemReserveSkill = -1;
	}

	/// <summary>
	/// Starts the animation for skill idx_ on targets set by SkillTarget. It returns false when
	/// there is no first target, or when that target is inactive and the skill is not a revive.
	/// Boss data IDs above 1000000 also raise the shared raid gauge.
	/// </summary>
	public bool Skill(int idx_)
	{
		StartSkill++;
		MemSkillPosType = Common.eSkillPosType.Normal;
		MemEndSkill = false;
		MemMissileEfcNum = 0;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
		CActSkillData actSkillData = null;
		switch (idx_)
		{
		case 0:
		case 1:
			MemState = (AniState)(5 + idx_);
			break;
		case 2:
		case 3:
			MemState = (AniState)(105 + (idx_ - 2));
			break;
		}
		actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[idx_]);
		MemSkill_ID = mercenaryData.MemActiveSkill[idx_];
		if (0u >= MemSkill_ID)
		{
			CLog.LogErrA("Skill ID = " + MemSkill_ID);
		}
		// Dead units are deactivated, which is why only resurrection may proceed against an
		// inactive first target.
		if (null == MemAtkInfo.Target[0].ID)
		{
			Debug.Log(string.Concat(new object[]
			{
				base.gameObject.name,
				", Skill Faild, RangeType = ",
				actSkillData.RangeType,
				", Name = ",
				actSkillData.SkillName
			}));
			return false;
		}
		if (!MemAtkInfo.Target[0].ID.activeSelf && actSkillData.SkillEmployCondition != Common.eSkillEnployCondition.Resurrection)
		{
			Debug.LogError("MemTarget = " + MemAtkInfo.Target[0].ID.name);
			return false;
		}
		// The close-up camera plays for allies during the intro and tutorial, or when the effect
		// setting is 1 and the skill counts as critical (MemCriDam above 100). For enemies it
		// plays only in the tutorial attack step or in raids.
		if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
		{
			if (CBattleManager.Get.MemIntroBattle || CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
			{
				CTriggerManager.Get.BattleCameraEffect(this, true);
			}
			else if (PlayerPrefs.GetInt("GameEffectSetting", 0) == 1 && MemCriDam > 100f)
			{
				CTriggerManager.Get.BattleCameraEffect(this, true);
			}
		}
		else if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
		{
			CTriggerManager.Get.BattleCameraEffect(this, true);
		}
		else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
		{
			CTriggerManager.Get.BattleCameraEffect(this, true);
		}
		if (actSkillData.RangeType == Common.eRangeType.All)
		{
			if (MemChrStatus.MemDataID > 1000000u)
			{
				if (idx_ == 0)
				{
					// Each boss skill slot adds its own MemBossRageData amount to the gauge.
					CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill1;
				}
				else if (idx_ == 1)
				{
					CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill2;
				}
				else if (idx_ == 2)
				{
					CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill3;
				}
				else if (idx_ == 3)
				{
					CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill4;
					// The fourth boss skill also puts the table's buff on the caster. Its turn
					// count is Turn + 1 and both percentages are 10000.
					BuffBase buffBase = new BuffBase();
					buffBase.MemID = (uint)CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].BuffCode;
					buffBase.bActSkll = false;
					buffBase.MemCasterPK = MemPkID;
					buffBase.MemSkill_ID = 0u;
					buffBase.MemTurn = CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Turn + 1;
					buffBase.BuffValue = CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].DefenceDown;
					buffBase.BuffPercent = 10000;
					buffBase.ActivationNumber = 10000;
					MemBuffList.Add(buffBase);
				}
				// The gauge is capped at 100: 90 + 25 becomes 100.
				if (CBattleManager.Get.MemRaidGauge > 100)
				{
					CBattleManager.Get.MemRaidGauge = 100;
				}
				RangeSkill(idx_);
			}
			else if (actSkillData.Distance == Common.eDistance.Center_Short || actSkillData.Distance == Common.eDistance.Center_Long)
			{
				CenterRangeSkill(idx_);
			}
			else
			{
				RangeSkill(idx_);
			}
		}
		else if (MemChrStatus.MemDataID > 1000000u)
		{
			if (idx_ == 0)
			{
				CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill1;
			}
			else if (idx_ == 1)
			{
				CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill2;
			}
			else if (idx_ == 2)
			{
				CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill3;
			}
			else if (idx_ == 3)
			{
				CBattleManager.Get.MemRaidGauge += CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Skill4;
				BuffBase buffBase2 = new BuffBase();
				buffBase2.MemID = (uint)CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].BuffCode;
				buffBase2.bActSkll = false;
				buffBase2.MemCasterPK = MemPkID;
				buffBase2.MemSkill_ID = 0u;
				buffBase2.MemTurn = CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].Turn + 1;
				buffBase2.BuffValue = CSingleton<COtherXMLParser>.GetInst.MemBossRageData[(int)MemChrStatus.MemDataID].DefenceDown;
				buffBase2.BuffPercent = 10000;
				buffBase2.ActivationNumber = 10000;
				MemBuffList.Add(buffBase2);
			}
			if (CBattleManager.Get.MemRaidGauge > 100)
			{
				CBattleManager.Get.MemRaidGauge = 100;
			}
			RangeSkill(idx_);
		}
		else
		{
			// Non-boss single-target skills branch on distance. Distances with no case here, such
			// as Dash, start no animation from this method.
			switch (actSkillData.Distance)
			{
			case Common.eDistance.Center_Short:
			case Common.eDistance.Center_Long:
				CenterRangeSkill(idx_);
				break;
			case Common.eDistance.Short:
				if (actSkillData.TargetCondition == Common.eTargetCondition.Front_Center_Enemy)
				{
					// Front-centre skills pass MemAtkDoor, which SkillTargeting always clears, so
					// they take the Center position type.
					CenterSkill(idx_, MemAtkDoor);
				}
				else if (actSkillData.TargetCondition == Common.eTargetCondition.Map_Center)
				{
					CenterRangeSkill(idx_);
				}
				else
				{
					NearSkill(idx_);
				}
				break;
			case Common.eDistance.Long:
				FarSkill();
				break;
			case Common.eDistance.Front_Short:
				CenterSkill(idx_, MemAtkDoor);
				break;
			}
		}
		MemNowHitCnt = 0;
		return true;
	}

	private void SkillCoolDown(CActSkillData data_, int idx_)
	{
		// Both the maximum and the remaining time start at the table's cooldown.
		MemCoolDownTime[idx_].MemMaxSkill = data_.SkillCooldownTime;
		MemCoolDownTime[idx_].MemSkill = data_.SkillCooldownTime;
	}

	private void CenterSkill(int idx_, bool atkDoor_)
	{
		// With atkDoor_ true the position type stays Normal, and Dash moves next to the target
		// instead of to the formation centre.
		if (!atkDoor_)
		{
			MemSkillPosType = Common.eSkillPosType.Center;
		}
		switch (idx_)
		{
		case 0:
		case 1:
			SetAnimationState(5 + (AniState)idx_);
			break;
		case 2:
		case 3:
			SetAnimationState(105 + (AniState)(idx_ - 2));
			break;
		}
	}

	private void CenterRangeSkill(int idx_)
	{
		// Range makes Dash move to the team's MemRange marker, or to a fixed point in Warfare from
		// wave 3 on.
		MemSkillPosType = Common.eSkillPosType.Range;
		switch (idx_)
		{
		case 0:
		case 1:
			SetAnimationState(5 + (AniState)idx_);
			break;
		case 2:
		case 3:
			SetAnimationState(105 + (AniState)(idx_ - 2));
			break;
		}
	}

	public void SetTired()
	{
	}

	private void NearSkill(int idx_)
	{
		switch (idx_)
		{
		case 0:
		case 1:
			SetAnimationState(5 + (AniState)idx_);
			break;
		case 2:
		case 3:
			SetAnimationState(105 + (AniState)(idx_ - 2));
			break;
		}
	}

	/// <summary>
	/// Turns toward the first target's actual position in 0.1 s, calling StartFarSkill at the start
	/// and EndMoveTo at the end. ignoretimescale keeps the turn running while timeScale is lowered.
	/// </summary>
	private void FarSkill()
	{
		Vector3 position = MemAtkInfo.Target[0].ID.transform.position;
		Vector3 position2 = base.transform.position;
		Vector3 a = position - position2;
		Quaternion.AngleAxis(90f, a);
		if (MemBattleInfo.AllyType == Common.eTeamType.Enemy)
		{
			a.z *= -1f;
		}
		GameObject parent = base.transform.parent.gameObject;
		object[] args = new object[]
		{
			"looktarget",
			position,
			"time",
			0.1f,
			"onstart",
			"StartFarSkill",
			"onstarttarget",
			base.gameObject,
			"oncomplete",
			"EndMoveTo",
			"oncompletetarget",
			base.gameObject,
			"axis",
			"y",
			"ignoretimescale",
			true
		};
		iTween.LookTo(parent, iTween.Hash(args));
	}

	public void StopAttackAnimation()
	{
	}

	/// <summary>
	/// Spotlights the caster and its targets by moving their child objects to the SoloPlayer and
	/// SoloTarget layers. Outside Warfare and Raid it also dims the map, restricts the map lights
	/// and hides map decorations; EndStopSkillAnimation reverses each step.
	/// </summary>
	public void StopSkillAnimation()
	{
		if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && CBattleManager.Get.MemBattleType != Common.eBattleType.Raid)
		{
			MemEffectNum = 0;
			CBattleChr.SetChildLayer(base.transform, LayerMask.NameToLayer("SoloPlayer"));
			// Stops at the first null entry, which Attack and SkillTarget use to end their target
			// lists.
			for (int i = 0; i < MemAtkInfo.Target.Length; i++)
			{
				if (MemAtkInfo.Target[i] == null)
				{
					break;
				}
				if (null == MemAtkInfo.Target[i].ID)
				{
					break;
				}
				CBattleChr.SetChildLayer(MemAtkInfo.Target[i].ID.transform, LayerMask.NameToLayer("SoloTarget"));
			}
			Light[] componentsInChildren = CBattleManager.Get.MemMapObj.transform.GetComponentsInChildren<Light>();
			Light[] array = componentsInChildren;
			for (int j = 0; j < array.Length; j++)
			{
				Light light = array[j];
				// Each light's culling mask becomes the OR of one bit per layer index, so the
				// lights only touch the four named layers.
				light.cullingMask = (1 << LayerMask.NameToLayer("SoloPlayer") | 1 << LayerMask.NameToLayer("SoloTarget") | 1 << LayerMask.NameToLayer("PlayerTown") | 1 << LayerMask.NameToLayer("PlayerLobby"));
			}
			// Grey level applied to matching map groups, about one fifth of full brightness on
			// each channel.
			float num = 0.19607845f;
			for (int k = 0; k < CBattleManager.Get.MemMapObj.transform.childCount; k++)
			{
				Transform child = CBattleManager.Get.MemMapObj.transform.GetChild(k);
				// Matches map children whose second character is '_' and whose first is '5' or
				// '1'; every map child name must be at least two characters long. Their
				// sub-objects with a '-' in the name are hidden.
				if (child.name[1] == '_' && (child.name[0] == '5' || child.name[0] == '1'))
				{
					this.ChildSpriteColor(child, new Color(num, num, num));
					for (int l = 0; l < child.childCount; l++)
					{
						Transform child2 = child.GetChild(l);
						string[] array2 = child2.name.Split(new char[]
						{
							'-'
						});
						if (2 <= array2.Length)
						{
							child2.gameObject.SetActive(false);
						}
					}
				}
				if ("Center" == child.name)
				{
					for (int m = 0; m < child.childCount; m++)
					{
						Transform child3 = child.GetChild(m);
						string[] array3 = child3.name.Split(new char[]
						{
							'-'
						});
						if (2 <= array3.Length)
						{
							child3.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		else
		{
			CBattleChr.SetChildLayer(base.transform, LayerMask.NameToLayer("SoloPlayer"));
			for (int n = 0; n < MemAtkInfo.Target.Length; n++)
			{
				if (MemAtkInfo.Target[n] == null)
				{
					break;
				}
				if (null == MemAtkInfo.Target[n].ID)
				{
					break;
				}
				CBattleChr.SetChildLayer(MemAtkInfo.Target[n].ID.transform, LayerMask.NameToLayer("SoloTarget"));
			}
		}
	}

	/// <summary>
	/// Recursively tints every descendant's UISprite and SkinnedMeshRenderer "_Color".
	/// Renderer.material gives each renderer its own material instance, so the tint affects only
	/// this object.
	/// </summary>
	private void ChildSpriteColor(Transform trns_, Color clr_)
	{
		for (int i = 0; i < trns_.childCount; i++)
		{
			Transform child = trns_.GetChild(i);
			UISprite component = child.GetComponent<UISprite>();
			if (null != component)
			{
				component.color = clr_;
			}
			SkinnedMeshRenderer component2 = child.GetComponent<SkinnedMeshRenderer>();
			if (null != component2)
			{
				component2.material.SetColor("_Color", clr_);
			}
			this.ChildSpriteColor(child, clr_);
		}
	}

	/// <summary>
	/// Undoes StopSkillAnimation, but not while the effect camera is still running; that call
	/// returns and leaves everything in place.
	/// </summary>
	public void EndStopSkillAnimation()
	{
		if (CTriggerManager.Get.IsEffectCam())
		{
			return;
		}
		if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && CBattleManager.Get.MemBattleType != Common.eBattleType.Raid)
		{
			if (Common.eEndBattleEffect.None == CTriggerManager.Get.MemEndBattle)
			{
				// timeScale is restored as the product of the battle's three speed factors, except
				// while an end-of-battle effect is running.
				Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
			}
			CBattleChr.SetChildLayer(base.transform, LayerMask.NameToLayer("Player"));
			for (int i = 0; i < MemAtkInfo.Target.Length; i++)
			{
				if (MemAtkInfo.Target[i] == null)
				{
					break;
				}
				if (null == MemAtkInfo.Target[i].ID)
				{
					break;
				}
				CBattleChr.SetChildLayer(MemAtkInfo.Target[i].ID.transform, LayerMask.NameToLayer("Player"));
			}
			Light[] componentsInChildren = CBattleManager.Get.MemMapObj.transform.GetComponentsInChildren<Light>();
			Light[] array = componentsInChildren;
			for (int j = 0; j < array.Length; j++)
			{
				Light light = array[j];
				// -1 sets every bit, so each light again affects all layers.
				light.cullingMask = -1;
			}
			for (int k = 0; k < CBattleManager.Get.MemMapObj.transform.childCount; k++)
			{
				Transform child = CBattleManager.Get.MemMapObj.transform.GetChild(k);
				if (child.name[1] == '_' && (child.name[0] == '5' || child.name[0] == '1'))
				{
					this.ChildSpriteColor(child, Color.white);
					for (int l = 0; l < child.childCount; l++)
					{
						Transform child2 = child.GetChild(l);
						string[] array2 = child2.name.Split(new char[]
						{
							'-'
						});
						if (2 <= array2.Length)
						{
							child2.gameObject.SetActive(true);
						}
					}
				}
				if ("Center" == child.name)
				{
					for (int m = 0; m < child.childCount; m++)
					{
						Transform child3 = child.GetChild(m);
						string[] array3 = child3.name.Split(new char[]
						{
							'-'
						});
						if (2 <= array3.Length)
						{
							child3.gameObject.SetActive(true);
						}
					}
				}
			}
		}
		else
		{
			CBattleChr.SetChildLayer(base.transform, LayerMask.NameToLayer("Player"));
			for (int n = 0; n < MemAtkInfo.Target.Length; n++)
			{
				if (MemAtkInfo.Target[n] == null)
				{
					break;
				}
				if (null == MemAtkInfo.Target[n].ID)
				{
					break;
				}
				CBattleChr.SetChildLayer(MemAtkInfo.Target[n].ID.transform, LayerMask.NameToLayer("Player"));
			}
		}
	}

	/// <summary>
	/// Sets the layer of every descendant, but not of t itself.
	/// </summary>
	public static void SetChildLayer(Transform t, int layer)
	{
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			CBattleChr.SetChildLayer(child, layer);
		}
	}

	private void DashSkill(int idx_)
	{
		switch (idx_)
		{
		case 0:
		case 1:
			SetAnimationState(5 + (AniState)idx_);
			break;
		case 2:
		case 3:
			SetAnimationState(105 + (AniState)(idx_ - 2));
			break;
		}
		SetState(AniState.Action);
	}

	private void RangeSkill(int idx_)
	{
		switch (idx_)
		{
		case 0:
		case 1:
			SetAnimationState(5 + (AniState)idx_);
			break;
		case 2:
		case 3:
			SetAnimationState(105 + (AniState)(idx_ - 2));
			break;
		}
		SetState(AniState.Action);
	}

	/// <summary>
	/// Applies one hit's damage to chr_. The shown number is taken before the shield absorbs
	/// anything. The same amount is removed from the target's reserve, so per-hit pieces that sum
	/// to the precomputed damage bring MemReserveDamage back to where it was.
	/// </summary>
	public void Damege(CBattleChr chr_, ObscuredFloat damage_, int type_, int hitCnt_)
	{
		string text = ((int)(float)damage_).ToString();
		// The -1 sentinel shows an empty label and deals 0.
		if (-1f == (float)damage_)
		{
			text = string.Empty;
			damage_ = 0f;
		}
		BattleChrStatus memChrStatus = chr_.MemChrStatus;
		memChrStatus.MemReserveDamage -= (float)damage_;
		// A shield absorbs damage first and switches the label to type 5. Shield 300 with 500
		// damage breaks the shield and passes 200 to HP; shield 300 with 100 damage leaves 200
		// shield and 0 to HP.
		if (0f < chr_.MemBuffSt.Shield)
		{
			type_ = 5;
			float num = chr_.MemBuffSt.Shield - (float)damage_;
			if (0f >= num)
			{
				chr_.MemBuffSt.Shield = 0f;
				damage_ = -num;
				using (List<BuffBase>.Enumerator enumerator = chr_.MemBuffList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						BuffBase current = enumerator.Current;
						// The first buff with ID 41 or 42 is removed. The loop breaks right after
						// Remove, so the modified list is never enumerated further.
						if (41u == current.MemID || 42u == current.MemID)
						{
							chr_.MemBuffList.Remove(current);
							if (null != chr_.MemBuffSt.DebuffEfc[current.MemID])
							{
								chr_.MemHpBar.MemShieldBack.SetActive(false);
								UnityEngine.Object.Destroy(chr_.MemBuffSt.DebuffEfc[current.MemID]);
								chr_.MemBuffSt.DebuffEfc[current.MemID] = null;
								chr_.MemBuffSt.Shield = 0f;
								chr_.MemBuffSt.MaxShield = 0f;
							}
							break;
						}
					}
				}
			}
			else
			{
				chr_.MemBuffSt.Shield = num;
				damage_ = 0f;
			}
		}
		CBattleUIManager.GetInstance.CreateDamage(chr_.MemDummylst["Dummy_ID"].transform, text, type_, 0f);
		BattleChrStatus memChrStatus2 = chr_.MemChrStatus;
		memChrStatus2.MemHp -= (float)damage_;
		// Damage to a Warfare wall also shakes the castle UI.
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare && CCharMngr.Get.MemCharData[chr_.MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Wall)
		{
			CSingleton<CGUIWarfareControl>.GetInst.ShakeCastle();
		}
	}

	/// <summary>
	/// Spawns a hit effect on the target's named dummy. Area_Enemy and Area_Alliance effects go on
	/// the target team's formation area.
	/// </summary>
	private void DamageEffect(CBattleChr chr_, uint efcID_, string dummyName_)
	{
		string memDummyName = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemDummyName;
		if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(efcID_) && chr_.MemDummylst.ContainsKey(memDummyName))
		{
			GameObject parent = chr_.MemDummylst[memDummyName];
			if (null == CEffectManager.GetInstance.Create(efcID_, parent, MemToolDeleteEffectTime, MemBattleInfo.AllyType))
			{
				CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
			}
		}
		else if ("Area_Enemy" == memDummyName || "Area_Alliance" == memDummyName)
		{
			GameObject formationArea = CCharMngr.Get.GetFormationArea((int)chr_.MemBattleInfo.AllyType);
			if (null == CEffectManager.GetInstance.Create(efcID_, formationArea, MemToolDeleteEffectTime, MemBattleInfo.AllyType))
			{
				CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
			}
		}
	}

	/// <summary>
	/// Reserves damage that has not landed yet and reports whether it is lethal: HP 500 + shield
	/// 100 − reserve 650 = −50, which returns true. Damege later subtracts the same amount as the
	/// hits land.
	/// </summary>
	public bool IsDead_Damage(CBattleChr chr_, float damage_)
	{
		if (damage_ == -1f)
		{
			damage_ = 0f;
		}
		BattleChrStatus memChrStatus = chr_.MemChrStatus;
		memChrStatus.MemReserveDamage += damage_;
		return 0f >= chr_.MemChrStatus.MemHp + chr_.MemBuffSt.Shield - chr_.MemChrStatus.MemReserveDamage;
	}

	public void Tired()
	{
	}

	public void Victory()
	{
	}

	/// <summary>
	/// Maps a requested state onto the Animator. Walls and castles never animate, and Miss is
	/// ignored for boss IDs above 1000000. The Animator's "State" integer normally ends up as
	/// (int)state; Tired writes 12 instead.
	/// </summary>
	public void SetAnimationState(AniState state)
	{
		if (MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Wall || MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Castle)
		{
			return;
		}
		if (state == AniState.Miss && 1000000u < MemChrStatus.MemDataID)
		{
			return;
		}
		if (null != MemAnimator)
		{
			MemAniMngr.StartAni();
			// Damage interrupts anything except Dead and the two counter states; a Tired unit
			// takes it and returns immediately.
			if (state == AniState.Damage && MemState != AniState.Dead)
			{
				StopAttackAnimation();
				if (MemState == AniState.Tired)
				{
					MemAnimator.CrossFade(state.ToString(), 0.1f, 0, 0f);
					MemState = state;
					return;
				}
				if (MemState != AniState.CounterDamage && MemState != AniState.LongCounter)
				{
					MemAnimator.CrossFade(state.ToString(), 0.1f, 0, 0f);
					MemState = AniState.Damage;
					MemAniMngr.Init();
				}
			}
			if (state == AniState.Miss)
			{
				// A Tired unit ignores Miss entirely.
				if (MemState == AniState.Tired)
				{
					return;
				}
				MemState = AniState.Miss;
			}
			if (state == AniState.Ahead)
			{
				MemAnimator.Play(state.ToString(), 0, 0f);
			}
			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemDataID);
			// Skill clips, Ahead and Back skip this block and are driven only by the "State"
			// integer below.
			if (state != AniState.Skill01 && state != AniState.Skill02 && state != AniState.Skill03 && state != AniState.Skill04 && state != AniState.Ahead && state != AniState.Back && null != MemAnimator)
			{
				// Weapons have no damage clip; their "State" is set to 0 and the method returns.
				if (state == AniState.Damage && MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon)
				{
					MemAnimator.SetInteger("State", 0);
					return;
				}
				if (state == AniState.Tired)
				{
					// The cross-fade into Tired happens only on entry; later calls just keep
					// "State" at 12.
					if (MemAnimator.GetInteger("State") != 12)
					{
						MemAnimator.CrossFade(state.ToString(), 0.1f, 0, 0f);
						MemAniMngr.Init();
						MemState = state;
					}
					MemAnimator.SetInteger("State", 12);
					return;
				}
				// From "State" 7, a non-boss asking for Idle only resets the integer; every other
				// request cross-fades with no blend time.
				if (MemAnimator.GetInteger("State") == 7 && AniState.Idle == state && 1000001u > MemChrStatus.MemDataID)
				{
					MemAnimator.SetInteger("State", 0);
				}
				else
				{
					MemAnimator.CrossFade(state.ToString(), 0f, 0, 0f);
				}
			}
			int integer = MemAnimator.GetInteger("State");
			if (integer == 7)
			{
				MemAnimator.CrossFade(state.ToString(), 0f, 0, 0f);
			}
			MemAnimator.SetInteger("State", (int)state);
			if (AniState.Idle != state && state != AniState.Ahead)
			{
				MemNowAni = state;
				MemNowAniSt = false;
			}
			MemAniStartTime = 0f;
		}
	}

	/// <summary>
	/// Each frame it mirrors HP for inspection, handles finished clips and death, then animates the
	/// hit flash on direct children that have a SkinnedMeshRenderer.
	/// </summary>
	private void Update()
	{
		this.MemHP = this.MemChrStatus.MemHp;
		this.ReserveDead = this.MemBattleInfo.ReserveDead;
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		this.CheckEndAnimation();
		this.CheckDie();
		if (0f < this.MemHitClrTime)
		{
			for (int i = 0; i < base.transform.childCount; i++)
			{
				Transform child = base.transform.GetChild(i);
				if (null != child.GetComponent<SkinnedMeshRenderer>() && 0f < this.MemHitClrTime)
				{
					// The flash stays at full colour while the timer is 1 or more, then fades
					// toward grey 0.5 as it falls. At a timer of 0.5 the colour is halfway and
					// _RimPower is 4 − 2 = 2.
					float num = 1f - this.MemHitClrTime;
					if (0f > num)
					{
						num = 0f;
					}
					float num2 = (this.MemHitColor.r - 0.5f) * num;
					float num3 = (this.MemHitColor.g - 0.5f) * num;
					float num4 = (this.MemHitColor.b - 0.5f) * num;
					float num5 = 4f * num;
					child.renderer.material.SetColor("_HitColor", new Color(this.MemHitColor.r - num2, this.MemHitColor.g - num3, this.MemHitColor.b - num4));
					child.renderer.material.SetFloat("_RimPower", 4f - num5);
				}
			}
			// At 5× deltaTime, the timer runs from 2 to 0 in 0.4 s.
			this.MemHitClrTime -= Time.deltaTime * 5f;
		}
		else
		{
			for (int j = 0; j < base.transform.childCount; j++)
			{
				Transform child2 = base.transform.GetChild(j);
				if (null != child2.GetComponent<SkinnedMeshRenderer>())
				{
					// Once the timer has run out, every frame writes the resting colour and a rim
					// power of 8.
					child2.renderer.material.SetColor("_HitColor", new Color(0.5f, 0.5f, 0.5f));
					child2.renderer.material.SetFloat("_RimPower", 8f);
				}
			}
		}
	}

	/// <summary>
	/// Runs the death transition once HP is at or below 0 and the battle manager reports the final
	/// hit done. The Die and Dead check keeps mercenaries and weapons from repeating it.
	/// </summary>
	public void CheckDie()
	{
		if (0f >= MemChrStatus.MemHp && CBattleManager.Get.CheckEndHit(this))
		{
			if (MemState != AniState.Die && MemState != AniState.Dead)
			{
				int num = 0;
				for (int i = 0; i < CBattleManager.Get.MemFormationMax; i++)
				{
					for (int j = 0; j < CBattleManager.Get.MemFormationMax; j++)
					{
						if (MemBattleInfo == null)
						{
							CLog.LogError("MemBattleInfo NULL = " + base.gameObject);
							if (null != base.gameObject)
							{
								CLog.LogError("MemBattleInfo NAME = " + base.gameObject.name);
							}
							return;
						}
						// Removes this unit's PK from its team grid, so targeting and annihilation
						// checks stop seeing it.
						if (MemPkID == CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType][i, j])
						{
							CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType][i, j] = 0L;
						}
						if (0L < CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType][i, j])
						{
							num++;
						}
					}
				}
				CBattleUIManager.GetInstance.Delete(MemPkID);
				MemBattleInfo.ReserveDead = true;
				MemAtkInfo.AttackPk = 0L;
				switch (MemBattleInfo.TypeBattleObj)
				{
				case Common.eTypeBattleObj.Mercenary:
					MemState = AniState.Die;
					// A boss death sets up the next wave only once (while MemNextWave is 0) and
					// slows time to 5 percent; ordinary units play Die.
					if (MemChrStatus.MemDataID > 1000000u)
					{
						if (CBattleManager.Get.MemNextWave == 0)
						{
							CBattleManager.Get.MemNextWave = CBattleManager.Get.MemNowWave + 1;
							Time.timeScale = 0.05f;
						}
					}
					else
					{
						SetAnimationState(AniState.Die);
					}
					break;
				case Common.eTypeBattleObj.Wall:
					// MemWaveProc guards the wall path, since it does not change MemState; the
					// siege camera and BGM fade then run only once.
					if (CBattleManager.Get.MemWaveProc)
					{
						return;
					}
					CWarfareFormation.Get.MemWarCamera[0].enabled = true;
					CWarfareFormation.Get.MemWarCamera[0].Play("SiegeCam_3");
					CBattleManager.Get.MemWaveProc = true;
					FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Siege, 0.005f);
					CBattleManager.Get.MemNextWave = 4;
					return;
				case Common.eTypeBattleObj.Weapon:
				{
					if (MemState != AniState.Dead)
					{
						// The explosion is briefly parented so it appears at the weapon, then
						// detached, so deactivating the weapon does not hide it. It is destroyed
						// after 5 s.
						UnityEngine.Object original = Resources.Load("Effect/05. ui/hfx-ui-explosion01");
						GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
						gameObject.transform.parent = base.transform;
						gameObject.transform.localPosition = Vector3.zero;
						gameObject.transform.localScale = Vector3.one;
						UnityEngine.Object.Destroy(gameObject, 5f);
						gameObject.transform.parent = null;
						MemMissileEfcNum = 0;
						CCharMngr.Get.MemFormationWeapon[(int)MemBattleInfo.AllyType, MemBattleInfo.FormationPos] = 0L;
					}
					MemState = AniState.Dead;
					base.gameObject.SetActive(false);
					break;
				}
				}
			}
		}
	}

	private void EndMissile(object value_)
	{
		CBattleChr.MissileData missileData = (CBattleChr.MissileData)value_;
		// Appends shake direction 3 and strength 1, so MissileHit punches the camera by (1,0,0) ×
		// 0.2.
		string tokenID_ = missileData.MemHitEffect + ",3,1";
		this.MissileHit(tokenID_, missileData.MemTargetID);
		for (int i = 0; i < this.MemMissileEfc.Length; i++)
		{
			if (missileData.MemMissile.Equals(this.MemMissileEfc[i]))
			{
				this.MemMissileEfc[i] = null;
				break;
			}
		}
		// Object.Destroy takes effect at the end of the frame, so the null check just below still
		// passes for this missile.
		UnityEngine.Object.Destroy(missileData.MemMissile);
		if (null != missileData.MemMissile)
		{
			this.MemMissileEfcNum--;
		}
		// When a normal attack still has missiles in flight, a pass-through effect is drawn on the
		// first target.
		if (0u == this.MemSkill_ID && 0 < this.MemMissileEfcNum)
		{
			this.SetThroughAttackEffect(CCharMngr.Get.MemCharData[missileData.MemTargetID[0]], "jfx-normalAtt@through_attack");
		}
		if (0f >= this.MemMissileEfcNum)
		{
			this.MemLastHit = true;
		}
		CMissileHitSound missileHitSound = COtherXMLParser.GetInst.GetMissileHitSound(missileData.MemEffect);
		if (missileHitSound != null)
		{
			FModManager.GetInstance.PlaySoundEffect(missileHitSound.SoundID);
		}
	}

	/// <summary>
	/// Area missiles deal no damage here. The hit effect spawns on the opposing formation area and
	/// carries this unit as its attacker through CBattleEffect.
	/// </summary>
	private void EndMissileEffect(object value_)
	{
		CBattleChr.MissileData missileData = (CBattleChr.MissileData)value_;
		string tokenID_ = missileData.MemHitEffect + ",3,1";
		for (int i = 0; i < this.MemMissileEfc.Length; i++)
		{
			if (missileData.MemMissile.Equals(this.MemMissileEfc[i]))
			{
				this.MemMissileEfc[i] = null;
				break;
			}
		}
		if (null != missileData.MemMissile)
		{
			this.MemMissileEfcNum--;
		}
		if (0f >= this.MemMissileEfcNum)
		{
			this.MemLastHit = true;
		}
		CMissileHitSound missileHitSound = COtherXMLParser.GetInst.GetMissileHitSound(missileData.MemEffect);
		if (missileHitSound != null)
		{
			FModManager.GetInstance.PlaySoundEffect(missileHitSound.SoundID);
		}
		UnityEngine.Object.Destroy(missileData.MemMissile);
		GameObject gameObject = CEffectManager.GetInstance.Create((uint)missileData.MemHitEffect, CCharMngr.Get.GetFormationArea((int)this.MemBattleInfo.AllyType ^ 1), 0f, this.MemBattleInfo.AllyType);
		if (null == gameObject)
		{
			CLog.LogError(string.Concat(new object[]
			{
				base.gameObject.name,
				", Not EndMissileEffect = ",
				this.MemChrStatus.MemDataID,
				", efcID_ = ",
				missileData.MemHitEffect
			}));
			return;
		}
		CBattleEffect cBattleEffect = gameObject.transform.GetChild(0).gameObject.AddComponent<CBattleEffect>();
		cBattleEffect.MemAttacker = base.gameObject;
	}

	private void StartAttack()
	{
		SetAnimationState(AniState.Ahead);
	}

	private void StartFarSkill()
	{
	}

	/// <summary>
	/// iTween completion callback: after a turn or dash it plays the attack, crit or skill state
	/// held in MemState and marks the unit Action. CounterCritical plays Critical without changing
	/// the state.
	/// </summary>
	private void EndMoveTo()
	{
		if (AniState.Idle != MemState)
		{
			switch (MemState)
			{
			case AniState.Attack:
				SetAnimationState(AniState.Attack);
				SetState(AniState.Action);
				break;
			case AniState.Critical:
				SetAnimationState(AniState.Critical);
				SetState(AniState.Action);
				break;
			case AniState.Skill01:
				SetAnimationState(AniState.Skill01);
				SetState(AniState.Action);
				break;
			case AniState.Skill02:
				SetAnimationState(AniState.Skill02);
				SetState(AniState.Action);
				break;
			case AniState.Skill03:
				SetAnimationState(AniState.Skill03);
				SetState(AniState.Action);
				break;
			case AniState.Skill04:
				SetAnimationState(AniState.Skill04);
				SetState(AniState.Action);
				break;
			case AniState.CounterCritical:
				SetAnimationState(AniState.Critical);
				break;
			}
		}
	}

	private void GoMoveTo()
	{
		if (null != MemAnimator)
		{
			MemAnimator.Play("Move", 0, 0f);
		}
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
		{
			CBattleManager.Get.StartWaveEffect();
		}
	}

	private void TutorialMove_1()
	{
		CSingleton<CBattleTutorialManager>.GetInst.EndMove1();
	}

	private void TutorialMove_2()
	{
		CSingleton<CBattleTutorialManager>.GetInst.EndMove2();
	}

	/// <summary>
	/// iTween completion of the Warfare entry move: returns to Idle, advances the battle from
	/// CHAR_MOVING to DUN_TALK, and moves the warfare tutorial on from its open-door step.
	/// </summary>
	private void StartMoveTo()
	{
		if (null != MemAnimator)
		{
			MemAnimator.CrossFade("Idle", 0.3f, 0, 0f);
			IFrameBattle iFrameBattle = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			if (iFrameBattle != null && Common.eBattleProc.CHAR_MOVING == iFrameBattle.MemLoadLv)
			{
				iFrameBattle.MemLoadLv = Common.eBattleProc.DUN_TALK;
			}
			if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eOPEN_DOOR)
			{
				CWarfareFormation.Get.EndIntroTutorialCamera();
				CSingleton<CWarfareTutorialManager>.GetInst.BeforeTalkWeaponAttack();
			}
		}
	}

	/// <summary>
	/// Runs the friend unit's entry action. The friend is always stored under PK -1: it casts skill
	/// slot 2 in the friend tutorial step and otherwise makes a normal attack. The selected friend
	/// is then recorded and cleared.
	/// </summary>
	private void StartFriendMove()
	{
		if (CSingleton<DungeonDataMgr>.GetInst.SelectFriend == null)
		{
			return;
		}
		MemAnimator.CrossFade("Idle", 0.3f, 0, 0f);
		if (Common.BattleTutorial.eACTION_FRIEND == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
		{
			CCharMngr.Get.MemCharData[-1L].SetAutoTargeting(true);
			CCharMngr.Get.MemCharData[-1L].MemReserveSkill = 2;
			CBattleManager.Get.Skill(-1L);
		}
		else
		{
			CCharMngr.Get.MemCharData[-1L].SetAutoWeaponTargeting();
			CBattleManager.Get.Attack(-1L, Common.eAttackPage.Normal);
		}
		CBattleManager.Get.FriendMoveAtk();
		CBattleManager.Get.MemFriendUserPK = CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK;
		CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
		MemFriendMove = false;
	}

	/// <summary>
	/// Moves the unit to its slot (the grandparent's position) in 0.6 s, then calls StartMoveTo. A
	/// scene object named SiegeGate with an Animator must exist.
	/// </summary>
	private void WarfareMoveTo()
	{
		iTween.MoveTo(base.transform.parent.gameObject, iTween.Hash(new object[]
		{
			"position",
			base.transform.parent.parent.position,
			"time",
			0.6f,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"StartMoveTo",
			"oncompletetarget",
			base.gameObject
		}));
		GameObject gameObject = GameObject.Find("SiegeGate");
		Animator component = gameObject.GetComponent<Animator>();
		component.Play("Gate_AnimationBack", 0, 0f);
	}

	private void FriendMoveTo()
	{
		MemAnimator.CrossFade("Idle", 0.3f, 0, 0f);
		CBattleManager.Get.Attack(MemPkID, Common.eAttackPage.Normal);
	}

	/// <summary>
	/// Completion callback for look-back and back moves; marks the unit at rest.
	/// </summary>
	private void EndLookTo()
	{
		MemEndAtkAni = true;
	}

	private void EndBack()
	{
		MemCntBack++;
		MemEndAtkAni = true;
	}

	/// <summary>
	/// Reacts to the clip CAnimatorMngr reports as finished, then calls EndAttack or EndSkill once
	/// their flag is set and no missiles remain in flight.
	/// </summary>
	private void CheckEndAnimation()
	{
		if (null != MemAnimator)
		{
			string text = this.MemAniMngr.Update(this.MemAnimator);
			if (text != null)
			{
				if (!(text == "Die"))
				{
					if (!(text == "Attack"))
					{
						if (!(text == "Critical"))
						{
							if (!(text == "Skill01"))
							{
								if (!(text == "Skill02"))
								{
									if (!(text == "Skill03"))
									{
										if (!(text == "Skill04"))
										{
											if (!(text == "Miss"))
											{
												if (!(text == "Damage"))
												{
													if (!(text == "Back"))
													{
														// A finished Appear clip starts the battle. This
														// cast assumes the current scene is a CFrameRaid.
														if (!(text == "Appear"))
														{
															if (text == "Victory")
															{
															}
														}
														else
														{
															(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).MemLoadLv = Common.eBattleProc.BATTLE_START;
															MemAnimator.SetInteger("State", 0);
															SetState(AniState.Idle);
														}
													}
													else
													{
														MemAnimator.SetInteger("State", 0);
														SetState(AniState.Idle);
													}
												}
												else
												{
													// When a boss takes its fatal Damage clip in a raid,
													// MemWinProc is set to 1 once.
													if (MemChrStatus.MemDataID > 1000000u && (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).MemWinProc == 0 && 0f >= MemChrStatus.MemHp)
													{
														(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).MemWinProc = 1;
													}
													// After a counter hit the unit returns to Idle and
													// turns back to face its slot's forward direction.
													if (MemState == AniState.CounterDamage)
													{
														BattleChrStatus memChrStatus = this.MemChrStatus;
														MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(memChrStatus.MemDataID);
														this.SetAnimationState(AniState.Idle);
														base.gameObject.transform.localRotation = Quaternion.identity;
														iTween.LookTo(base.transform.parent.gameObject, iTween.Hash(new object[]
														{
															"looktarget",
															base.transform.parent.parent.forward + base.transform.parent.parent.position,
															"time",
															0.2f,
															"oncomplete",
															"EndLookTo",
															"oncompletetarget",
															base.gameObject,
															"axis",
															"y"
														}));
														this.SetState(AniState.Idle);
													}
													else if (MemState != AniState.Action && MemState != AniState.Die && MemState != AniState.Dead && MemState != AniState.CounterCritical && MemState != AniState.Tired)
													{
														this.SetAnimationState(AniState.Idle);
														this.SetState(AniState.Idle);
													}
												}
											}
											else
											{
												if (MemChrStatus.MemDataID > 1000000u && (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).MemWinProc == 0 && 0f >= MemChrStatus.MemHp)
												{
													(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameRaid).MemWinProc = 1;
												}
												if (MemState != AniState.Tired)
												{
													MemState = AniState.Miss;
												}
											}
										}
										else
										{
											MemAnimator.SetInteger("State", 0);
											MemEndSkill = true;
										}
									}
									else
									{
										MemAnimator.SetInteger("State", 0);
										MemEndSkill = true;
									}
								}
								else
								{
									MemAnimator.SetInteger("State", 0);
									MemEndSkill = true;
								}
							}
							else
							{
								MemAnimator.SetInteger("State", 0);
								MemEndSkill = true;
							}
						}
						else
						{
							MemAnimator.SetInteger("State", 0);
							MemEndAttack = true;
						}
					}
					else
					{
						MemAnimator.SetInteger("State", 0);
						MemEndAttack = true;
					}
				}
				else
				{
					// Die clip finished. Enemies may leave drops, allies leave a tombstone, then
					// the code checks whether the wave is over.
					if (MemBattleInfo.AllyType == Common.eTeamType.Enemy)
					{
						if (MemChrStatus.MemDataID > 1000000u)
						{
							return;
						}
						// Enemies are hidden only once the warfare tutorial has ended.
						if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eEND_TUTORIAL)
						{
							base.gameObject.SetActive(false);
						}
						GameObject x = null;
						if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
						{
						}
						else if (CBattleManager.Get.MemBattleType != Common.eBattleType.Arena && CBattleManager.Get.MemBattleType != Common.eBattleType.DestinyTower && CBattleManager.Get.MemBattleType != Common.eBattleType.Week)
						{
							List<ServerDungeonData> dungeonData = COtherXMLParser.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
							UnityEngine.Object original = null;
							// Drop type 0 spawns an event stone or, when money is above 0, a coin
							// after the tutorial. Types 1–3 spawn a totem, item box or jewel
							// effect chosen by rank, grade or item type. Each drop is inserted at
							// the front of MemLastDropItem.
							if (MemChrStatus.MemDropType == 0u)
							{
								if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
								{
									if (MemChrStatus.MemEventPiece)
									{
										CLoadAssetBundle.GetInstance.Load("jfx-eventstone", "Effect", false);
										CLoadAssetBundle.GetInstance.LoadAsset("jfx-eventstone", "jfx-eventstone", typeof(GameObject), out original);
										x = (UnityEngine.Object.Instantiate(original) as GameObject);
										CBattleManager.Get.MemDropType = (int)MemChrStatus.MemDropType;
										CBattleManager.Get.MemDropItem = (int)MemChrStatus.MemMoney;
										// Parenting to the unit first, then to the formation
										// object, places the drop at the unit's world position
										// while it lives under the formation.
										x.transform.parent = base.transform;
										x.transform.localPosition = Vector3.zero;
										x.transform.parent = CCharMngr.Get.GetFormationObj().transform;
										x.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
										x.transform.localScale = Vector3.one;
										CEffectManager.DropItemInfo item = new CEffectManager.DropItemInfo();
										item.Obj = x;
										item.Value = 0;
										CEffectManager.GetInstance.MemLastDropItem.Insert(0, item);
									}
									else if (0u < MemChrStatus.MemMoney)
									{
										original = Resources.Load("Effect/03. Common/hfx-ui-item-coin01");
										x = (UnityEngine.Object.Instantiate(original) as GameObject);
										CBattleManager.Get.MemDropType = (int)MemChrStatus.MemDropType;
										CBattleManager.Get.MemDropItem = (int)MemChrStatus.MemMoney;
										x.transform.parent = base.transform;
										x.transform.localPosition = Vector3.zero;
										x.transform.parent = CCharMngr.Get.GetFormationObj().transform;
										x.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
										x.transform.localScale = Vector3.one;
										CEffectManager.DropItemInfo item2 = new CEffectManager.DropItemInfo();
										item2.Obj = x;
										item2.Value = (int)MemChrStatus.MemMoney;
										CEffectManager.GetInstance.MemLastDropItem.Insert(0, item2);
									}
								}
							}
							else if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
							{
								if (MemChrStatus.MemDropType == 1u)
								{
									MercenaryBase dropMercenary = COtherXMLParser.GetInst.GetMercenaryData(MemChrStatus.MemMoney);
									// Mercenaries of rank 5 or higher use the second totem effect.
									if (5u <= dropMercenary.MemRank)
									{
										original = Resources.Load("Effect/05. ui/sfx-ui@totem02");
									}
									else
									{
										original = Resources.Load("Effect/05. ui/sfx-ui@totem");
									}
								}
								else if (MemChrStatus.MemDropType == 2u)
								{
									CItemData dropItem = COtherXMLParser.GetInst.GetItemData(MemChrStatus.MemMoney);
									if (5u <= dropItem.ItemGrade)
									{
										original = Resources.Load("Effect/03. Common/sfx-ui@itembox02");
									}
									else
									{
										original = Resources.Load("Effect/03. Common/sfx-ui@itembox01");
									}
								}
								else if (MemChrStatus.MemDropType == 3u)
								{
									CItemData dropJewel = COtherXMLParser.GetInst.GetItemData(MemChrStatus.MemMoney);
									if (dropJewel.ItemType == Common.eItemType.eFriendstone)
									{
										original = Resources.Load("Effect/03. Common/sfx-ui@jewellery01");
									}
									else
									{
										original = Resources.Load("Effect/03. Common/sfx-ui@jewellery02");
									}
								}
								x = (UnityEngine.Object.Instantiate(original) as GameObject);
								CBattleManager.Get.MemDropType = (int)MemChrStatus.MemDropType;
								CBattleManager.Get.MemDropItem = (int)MemChrStatus.MemMoney;
								x.transform.parent = base.transform;
								x.transform.localPosition = Vector3.zero;
								x.transform.parent = CCharMngr.Get.GetFormationObj().transform;
								x.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
								x.transform.localScale = Vector3.one;
								CEffectManager.DropItemInfo item3 = new CEffectManager.DropItemInfo();
								item3.Obj = x;
								item3.Value = 0;
								CEffectManager.GetInstance.MemLastDropItem.Insert(0, item3);
							}
						}
					}
					else
					{
						base.gameObject.SetActive(false);
						if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
						{
							UnityEngine.Object original2 = Resources.Load("Effect/03. Common/hfx-ui-tomb-stone01");
							MemTombstone = (UnityEngine.Object.Instantiate(original2) as GameObject);
							MemTombstone.transform.parent = base.transform.parent;
							MemTombstone.transform.localPosition = Vector3.zero;
							MemTombstone.transform.localScale = Vector3.one;
							base.transform.localPosition = Vector3.zero;
							UnityEngine.Object original3 = Resources.Load("Sound/Tombstone_01");
							GameObject gameObject = new GameObject("Tombstone_01");
							AudioSource audioSource = gameObject.AddComponent<AudioSource>();
							audioSource.clip = (original3 as AudioClip);
							gameObject.transform.parent = GameObject.Find("SoundManager").transform;
							gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
							MemTombstone.transform.localRotation = Quaternion.identity;
							audioSource.Play();
						}
					}
					// During a wave transition the team's remaining units are counted. In Warfare
					// wave 3 only live weapons count; elsewhere live units, or dead ones still in
					// Die or Dead with Revival above 0, count. A count of 0 advances to the next
					// wave.
					if (CBattleManager.Get.MemWaveProc)
					{
						int num = 0;
						if (CBattleManager.Get.MemNowWave == 3 && CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
						{
							for (int k = 0; k < 5; k++)
							{
								long key = CCharMngr.Get.MemFormationWeapon[(int)MemBattleInfo.AllyType, k];
								if (CCharMngr.Get.MemCharData.ContainsKey(key) && 0f < CCharMngr.Get.MemCharData[key].MemChrStatus.MemHp)
								{
									num++;
								}
							}
						}
						else
						{
							for (int l = 0; l < CBattleManager.Get.MemFormationMax; l++)
							{
								for (int m = 0; m < CBattleManager.Get.MemFormationMax; m++)
								{
									long key2 = CCharMngr.Get.MemFormationID[(int)MemBattleInfo.AllyType][l, m];
									if (CCharMngr.Get.MemCharData.ContainsKey(key2))
									{
										if (0f < CCharMngr.Get.MemCharData[key2].MemChrStatus.MemHp || (0f >= CCharMngr.Get.MemCharData[key2].MemChrStatus.MemHp && 0 < CCharMngr.Get.MemCharData[key2].MemBuffSt.Revival && (CCharMngr.Get.MemCharData[key2].MemState == AniState.Dead || CCharMngr.Get.MemCharData[key2].MemState == AniState.Die)))
										{
											num++;
										}
									}
								}
							}
						}
						if (0 >= num)
						{
							CBattleManager.Get.MemNextWave = CBattleManager.Get.MemNowWave + 1;
						}
					}
					else if (CBattleManager.Get.MemLostProc)
					{
					}
					// Only the first pass sets Dead and destroys this unit's debuff effect
					// objects.
					if (MemState != AniState.Dead)
					{
						MemMissileEfcNum = 0;
						MemState = AniState.Dead;
						for (int n = 0; n < CCharMngr.Get.MemCharData[MemPkID].MemBuffSt.DebuffEfc.Length; n++)
						{
							if (null != CCharMngr.Get.MemCharData[MemPkID].MemBuffSt.DebuffEfc[n])
							{
								UnityEngine.Object.DestroyImmediate(CCharMngr.Get.MemCharData[MemPkID].MemBuffSt.DebuffEfc[n], true);
							}
						}
					}
				}
			}
			// Waits until every missile has landed, so end-of-attack handling such as counter
			// attacks runs after the damage.
			if (MemEndAttack && 1 > this.MemMissileEfcNum)
			{
				this.EndAttack();
				this.MemEndAttack = false;
				this.EndAtk++;
			}
			if (MemEndSkill && 1 > this.MemMissileEfcNum)
			{
				this.EndSkill();
				this.MemEndSkill = false;
				this.EndSkillCnt++;
			}
		}
	}

	/// <summary>
	/// Ends the close-up camera, scales the unit back to 1 over 0.4 s, and returns its rotation:
	/// long-range skills turn back to face the slot, the rest snap straight. MemSkill_ID is then
	/// reset to 0.
	/// </summary>
	private void EndSkill()
	{
		if (MemBattleInfo.AllyType == Common.eTeamType.Ally)
		{
			if (CTriggerManager.Get.BattleCameraEffect(this, false))
			{
				EndStopSkillAnimation();
			}
		}
		else if ((CBattleManager.Get.MemBattleType == Common.eBattleType.Raid || CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK) && CTriggerManager.Get.BattleCameraEffect(this, false))
		{
			EndStopSkillAnimation();
		}
		CTriggerManager.Get.CenterSkillCamera();
		if (base.transform.localScale != Vector3.one)
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"z",
				1f,
				"time",
				0.4f
			}));
		}
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(MemSkill_ID);
		// Unknown skill data only logs when the ID was non-zero, and marks the unit at rest.
		if (actSkillData == null)
		{
			if (0u < MemSkill_ID)
			{
				CLog.LogErrA("null actSkillInfo = " + MemSkill_ID);
			}
			MemEndAtkAni = true;
			return;
		}
		if (actSkillData.Distance != Common.eDistance.Long)
		{
			base.gameObject.transform.localRotation = Quaternion.identity;
		}
		else
		{
			SetAnimationState(AniState.Idle);
			SetState(AniState.Idle);
			iTween.LookTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"looktarget",
				base.transform.parent.parent.forward + base.transform.parent.parent.position,
				"time",
				0.2f,
				"oncomplete",
				"EndLookTo",
				"oncompletetarget",
				base.gameObject,
				"axis",
				"y"
			}));
		}
		MemSkill_ID = 0u;
	}

	/// <summary>
	/// Returns weapons and long-range attackers to face their slot, then may queue the first target
	/// for a counter attack.
	/// </summary>
	private void EndAttack()
	{
		CTriggerManager.Get.CenterSkillCamera();
		base.transform.localScale = Vector3.one;
		CBattleChr component = MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
		BattleChrStatus memChrStatus = MemChrStatus;
		BattleChrStatus memChrStatus2 = component.MemChrStatus;
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(memChrStatus.MemDataID);
		MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(memChrStatus2.MemDataID);
		if (CCharMngr.Get.MemCharData[MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon || mercenaryData.MemAttackType == Common.eDistance.Long)
		{
			SetAnimationState(AniState.Idle);
			base.transform.parent.localRotation = Quaternion.identity;
			SetState(AniState.Idle);
			iTween.LookTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"looktarget",
				base.transform.parent.parent.forward + base.transform.parent.parent.position,
				"time",
				0.2f,
				"oncomplete",
				"EndLookTo",
				"oncompletetarget",
				base.gameObject,
				"axis",
				"y"
			}));
		}
		// A counter needs mercenaries on both sides, a roll (MemCountAttack × CounterPer + Counter
		// against a uniform roll in [0, 10000]) and the same attack range on both. The target must
		// be alive, not Tired, and able to attack normally. It also needs a normal-page attack, a
		// tutorial that is past ItemEquip or finished, and a mode other than Raid.
		if (CCharMngr.Get.MemCharData[component.MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && CCharMngr.Get.MemCharData[MemPkID].MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary && (uint)mercenaryData2.MemCountAttack * component.MemBuffSt.CounterPer + component.MemBuffSt.Counter >= UnityEngine.Random.Range(0f, 10000f) && mercenaryData.MemAttackType == mercenaryData2.MemAttackType && 0f < memChrStatus2.MemHp && CCharMngr.Get.MemCharData[component.MemPkID].MemState != AniState.Tired && MemBattleInfo.AttackPage == Common.eAttackPage.Normal && component.MemBuffSt.Action && component.MemBuffSt.NormalAtk && (component.MemBuffSt.NearAtk || mercenaryData2.MemAttackType != Common.eDistance.Short) && (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.None || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState >= Common.eTutorial.ItemEquip) && CBattleManager.Get.MemBattleType != Common.eBattleType.Raid)
		{
			if (null == component)
			{
				Debug.LogError("Not Found MemAtkInfo.Target[0] Object");
			}
			base.gameObject.transform.localRotation = Quaternion.identity;
			foreach (CBattleChr current in CBattleManager.Get.MemCounterAtkList)
			{
				// A target already queued ends this attack and gets no second counter entry.
				if (component.Equals(current))
				{
					MemEndAtkAni = true;
					return;
				}
			}
			CBattleUIManager.GetInstance.CreateCountAttack(component.MemDummylst["Dummy_ID"].transform, MemBattleInfo.AllyType);
			bool flag = false;
			foreach (CBattleChr current2 in CBattleManager.Get.MemCounterAtkList)
			{
				if (component == current2)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				// The counter-attacker remembers who hit it through counterID.
				CBattleManager.Get.MemCounterAtkList.Add(component);
				component.MemBattleInfo.counterID = MemPkID;
			}
		}
	}

	/// <summary>
	/// Spawns an effect on this unit's dummy, or on a formation area: Area_Enemy uses the opposing
	/// team's area and Area_Alliance this unit's own. Effects are skipped at graphics setting 3 or
	/// when system memory is at or below Common.Define.MIN_MEMORY.
	/// </summary>
	protected override void Effect(int efcID_)
	{
		if (CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eGraohic) == 3 || Common.Define.MIN_MEMORY >= SystemInfo.systemMemorySize)
		{
			return;
		}
		uint num = (uint)efcID_;
		GameObject parent = null;
		int num2 = 0;
		if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(num))
		{
			if (MemDummylst.ContainsKey(CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName))
			{
				parent = MemDummylst[CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName];
			}
			if ("Area_Enemy" == CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName)
			{
				num2 = (int)this.MemBattleInfo.AllyType;
				parent = CCharMngr.Get.GetFormationArea((int)this.MemBattleInfo.AllyType ^ 1);
			}
			if ("Area_Alliance" == CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName)
			{
				num2 = (int)this.MemBattleInfo.AllyType ^ 1;
				parent = CCharMngr.Get.GetFormationArea((int)this.MemBattleInfo.AllyType);
			}
		}
		if (null == CEffectManager.GetInstance.Create(num, parent, this.MemToolDeleteEffectTime, this.MemBattleInfo.AllyType))
		{
			CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + this.MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
		}
	}

	/// <summary>
	/// Spawns the effect on every mercenary target's matching dummy, logging each target that lacks
	/// the dummy.
	/// </summary>
	protected void TargetEffect(int efcID_)
	{
		if (CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eGraohic) == 3 || Common.Define.MIN_MEMORY >= SystemInfo.systemMemorySize)
		{
			return;
		}
		TargetInfo[] target = this.MemAtkInfo.Target;
		for (int i = 0; i < target.Length; i++)
		{
			TargetInfo targetInfo = target[i];
			if (null != targetInfo.ID)
			{
				CBattleChr component = targetInfo.ID.GetComponent<CBattleChr>();
				if (null != component)
				{
					if (component.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary)
					{
						uint num = (uint)efcID_;
						GameObject parent = null;
						if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(num))
						{
							if (component.MemDummylst.ContainsKey(CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName))
							{
								parent = component.MemDummylst[CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName];
								if (null == CEffectManager.GetInstance.Create(num, parent, this.MemToolDeleteEffectTime, this.MemBattleInfo.AllyType))
								{
									CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + this.MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
								}
							}
							else
							{
								CLog.LogError("TargetEffect Not Dummy = " + CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName);
							}
						}
						else
						{
							CLog.LogError("TargetEffect Not Effect ID = " + num);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Like TargetEffect, but stops after the first mercenary target that has the dummy.
	/// </summary>
	protected void FirstTargetEffect(int efcID_)
	{
		if (CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eGraohic) == 3 || Common.Define.MIN_MEMORY >= SystemInfo.systemMemorySize)
		{
			return;
		}
		TargetInfo[] target = this.MemAtkInfo.Target;
		for (int i = 0; i < target.Length; i++)
		{
			TargetInfo targetInfo = target[i];
			if (null != targetInfo.ID)
			{
				CBattleChr component = targetInfo.ID.GetComponent<CBattleChr>();
				if (null != component)
				{
					if (component.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary)
					{
						uint num = (uint)efcID_;
						GameObject parent = null;
						if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(num))
						{
							if (component.MemDummylst.ContainsKey(CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName))
							{
								parent = component.MemDummylst[CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName];
								if (null == CEffectManager.GetInstance.Create(num, parent, this.MemToolDeleteEffectTime, this.MemBattleInfo.AllyType))
								{
									CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + this.MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
								}
								return;
							}
							CLog.LogError("TargetEffect Not Dummy = " + CEffectDataManager.GetInstance.MemEffectData[num].MemDummyName);
						}
						else
						{
							CLog.LogError("TargetEffect Not Effect ID = " + num);
						}
					}
				}
			}
		}
	}

	public void CasleEffect(int num_)
	{
		FModManager.GetInstance.PlaySoundEffect(1006u);
		if (null == this.MemCastleAtkPos[0])
		{
			for (int i = 0; i < 2; i++)
			{
				this.MemCastleAtkPos[i] = GameObject.Find("AttackCastle/CastleAtk" + (i + 1));
				this.MemCastleTarPos[i] = GameObject.Find("AttackCastle/CastleTar" + (i + 1));
			}
		}
		// Shot count by level: LV 6 gives 6/3 + 2 = 4, and above level 7, LV 10 gives 10/5 + 3 =
		// 5. A shot is made only while num_ is below that count.
		int num2 = this.MemChrStatus.MemLV / 3 + 2;
		if (7 < this.MemChrStatus.MemLV)
		{
			num2 = this.MemChrStatus.MemLV / 5 + 3;
		}
		if (num_ < num2)
		{
			GameObject original = null;
			Quaternion identity = Quaternion.identity;
			original.transform.position = this.MemCastleAtkPos[0].transform.position;
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			gameObject.transform.position = this.MemCastleAtkPos[0].transform.position;
			gameObject.transform.localRotation = Quaternion.Euler(0f, 10f, 0f);
			gameObject.transform.localRotation = identity;
			UnityEngine.Object.Destroy(gameObject, 3f);
			CBattleEffect component = gameObject.transform.GetChild(0).GetComponent<CBattleEffect>();
			component.MemAttacker = base.gameObject;
			this.MemMissileEfcNum++;
		}
	}

	public void CasleEffect2(int num_)
	{
		FModManager.GetInstance.PlaySoundEffect(1006u);
		if (null == this.MemCastleAtkPos[0])
		{
			for (int i = 0; i < 2; i++)
			{
				this.MemCastleAtkPos[i] = GameObject.Find("AttackCastle/CastleAtk" + (i + 1));
				this.MemCastleTarPos[i] = GameObject.Find("AttackCastle/CastleTar" + (i + 1));
			}
		}
		// Second castle's shot count: LV 5 gives 4/2 + 1 = 3, and above level 7, LV 11 gives 10/2
		// − 2 = 3.
		int num2 = (this.MemChrStatus.MemLV - 1) / 2 + 1;
		if (7 < this.MemChrStatus.MemLV)
		{
			num2 = (this.MemChrStatus.MemLV - 1) / 2 - 2;
		}
		if (num_ < num2)
		{
			GameObject original = null;
			Quaternion identity = Quaternion.identity;
			original.transform.position = this.MemCastleAtkPos[1].transform.position;
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			gameObject.transform.position = this.MemCastleAtkPos[1].transform.position;
			gameObject.transform.localRotation = identity;
			UnityEngine.Object.Destroy(gameObject, 3f);
			CBattleEffect component = gameObject.transform.GetChild(0).GetComponent<CBattleEffect>();
			component.MemAttacker = base.gameObject;
			this.MemMissileEfcNum++;
		}
	}

	/// <summary>
	/// Clears MemAtkInfo and publishes a fresh normal-attack pick to CBattleManager.MemNowTargetID,
	/// using the same preference rules as NormalAtkTarget_Warfare.
	/// </summary>
	public void SetAttackTarget()
	{
		for (int i = 0; i < this.MemAtkInfo.Target.Length; i++)
		{
			this.MemAtkInfo.Target[i].ID = null;
			this.MemAtkInfo.Target[i].bHit = false;
		}
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(this.MemChrStatus.MemDataID);
		long num = 0L;
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
		{
			using (List<Common.eWeaponType>.Enumerator enumerator = mercenaryData.MemTarget.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Common.eWeaponType current = enumerator.Current;
					switch (current)
					{
					case Common.eWeaponType.Mercenary:
					{
						int formationPos = this.MemBattleInfo.FormationPos % 3;
						num = this.MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType ^ 1], formationPos, null);
						break;
					}
					case Common.eWeaponType.Wall:
						if (this.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon || CBattleManager.Get.MemNowWave == 3)
						{
							num = this.MemTargetAI.WallTarget();
						}
						break;
					case Common.eWeaponType.Weapon:
						num = this.MemTargetAI.WeaponTarget((int)this.MemBattleInfo.AllyType ^ 1, (this.MemBattleInfo.FormationPos - (int)this.MemBattleInfo.AllyType) % 4);
						break;
					}
					if (0L != num)
					{
						break;
					}
				}
			}
		}
		else
		{
			int formationPos2 = this.MemBattleInfo.FormationPos % 3;
			num = this.MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType ^ 1], formationPos2, null);
		}
		CBattleManager.Get.MemNowTargetID = num;
	}

	public void SetSkillTarget()
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(this.MemChrStatus.MemDataID);
		for (int i = 0; i < 2; i++)
		{
			CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(mercenaryData.MemActiveSkill[i]);
			int num = (int)this.MemBattleInfo.AllyType ^ 1;
			if (actSkillData.RangeType == Common.eRangeType.All)
			{
				switch (actSkillData.TargetCondition)
				{
				case Common.eTargetCondition.Team_Ally:
				case Common.eTargetCondition.My:
				case Common.eTargetCondition.Low_Hp_Ally:
					num = (int)this.MemBattleInfo.AllyType;
					break;
				}
				if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.Resurrection)
				{
					num = (int)this.MemBattleInfo.AllyType;
				}
			}
		}
	}

	/// <summary>
	/// Die, Dead and Tired are sticky here; only direct assignments to MemState leave them.
	/// </summary>
	public void SetState(AniState state_)
	{
		if (this.MemState != AniState.Die && this.MemState != AniState.Dead && this.MemState != AniState.Tired)
		{
			this.MemState = state_;
		}
	}

	/// <summary>
	/// Creates the 18 target entries and the five targeting slots. It finds an Animator on this
	/// object or a child, and collects the dummies only when no Animator was assigned beforehand.
	/// </summary>
	public void Awake()
	{
		for (int i = 0; i < 18; i++)
		{
			this.MemAtkInfo.Target[i] = new TargetInfo();
		}
		this.MemTargeting[0] = new AtkTargetInfo();
		this.MemTargeting[1] = new AtkTargetInfo();
		this.MemTargeting[2] = new AtkTargetInfo();
		this.MemTargeting[3] = new AtkTargetInfo();
		this.MemTargeting[4] = new AtkTargetInfo();
		if (null == this.MemAnimator)
		{
			this.MemAnimator = base.gameObject.GetComponent<Animator>();
			if (null == this.MemAnimator)
			{
				this.MemAnimator = base.gameObject.GetComponentInChildren<Animator>();
			}
			this.FindAll_Dummy(base.transform);
		}
		// Both start true, so a unit that has not acted yet looks finished.
		this.MemFirstHit = true;
		this.MemLastHit = true;
	}

	/// <summary>
	/// Registers every descendant whose name has an underscore and the part before the first one
	/// equal to "Dummy". The full name is the key, so a later duplicate overwrites an earlier one.
	/// </summary>
	public void FindAll_Dummy(Transform root_)
	{
		for (int i = 0; i < root_.transform.childCount; i++)
		{
			Transform child = root_.transform.GetChild(i);
			string[] array = child.name.Split(new char[]
			{
				'_'
			});
			if (1 < array.Length && array[0].Equals("Dummy"))
			{
				this.MemDummylst[child.name] = child.gameObject;
			}
			this.FindAll_Dummy(child);
		}
	}

	/// <summary>
	/// Fires missiles described by the first field of a comma-separated token, from the configured
	/// dummy or from Dummy_DAMAGE as a fallback, toward each target not yet hit that is still
	/// alive.
	/// </summary>
	protected void Missile(string TokenID_)
	{
		this.MemAnimator.SetInteger("State", 0);
		if (TokenID_ == null)
		{
			return;
		}
		string[] array = TokenID_.Split(new char[]
		{
			','
		});
		int num = int.Parse(array[0]);
		int num2 = int.Parse(array[1]);
		int num3 = int.Parse(array[2]);
		uint num4 = (uint)num;
		GameObject x = null;
		if (!CEffectDataManager.GetInstance.MemEfcMissileData.ContainsKey(num4))
		{
			Debug.LogError("Not Found effectID = " + num4);
			return;
		}
		if (this.MemDummylst.ContainsKey(CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemDummyName))
		{
			x = this.MemDummylst[CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemDummyName];
		}
		if (null == x)
		{
			Debug.LogError("Not Found MemDummylst = " + CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemDummyName);
			x = this.MemDummylst["Dummy_DAMAGE"];
		}
		TargetInfo[] target = this.MemAtkInfo.Target;
		for (int i = 0; i < target.Length; i++)
		{
			TargetInfo targetInfo = target[i];
			if (null != targetInfo.ID && !targetInfo.bHit)
			{
				Vector3 a = targetInfo.ID.transform.position;
				CBattleChr component = targetInfo.ID.GetComponent<CBattleChr>();
				if (null != component && component.MemDummylst.ContainsKey("Dummy_DAMAGE"))
				{
					a = component.MemDummylst["Dummy_DAMAGE"].transform.position;
				}
				// Type 3 missiles fly to the target team's formation area plus the table's
				// MemEndPos, not to the unit.
				if (3 == CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemType)
				{
					a = CCharMngr.Get.GetFormationArea((int)component.MemBattleInfo.AllyType).transform.position;
					a += CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemEndPos;
				}
				if (0f < component.MemChrStatus.MemHp)
				{
					GameObject gameObject = CEffectManager.GetInstance.CreateMissile(num4, x, this.MemToolDeleteEffectTime);
					if (null == gameObject)
					{
						CLog.LogError("Not missile + " + num4);
						return;
					}
					float memTime = CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemTime;
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Raid || CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
					{
						memTime = CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemWarfareTime;
					}
					Vector3 position = gameObject.transform.position;
					float magnitude = (position - a).magnitude;
					// The iTween duration is distance divided by the table time: distance 6 with
					// MemTime 12 gives 0.5 s, so farther targets take longer.
					float num5 = magnitude / memTime;
					if (0f >= num5)
					{
						CLog.LogError("Missile Time = " + num5);
					}
					switch (CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemType)
					{
					case 1:
					case 3:
					{
						this.MemMissileTime = num5;
						CBattleChr.MissileData missileData = new CBattleChr.MissileData();
						missileData.MemHitEffect = 0;
						missileData.MemEfcType = CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemType;
						missileData.MemHitEffect = (int)CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemHitEffect;
						missileData.MemEffect = num4;
						missileData.MemMissile = gameObject;
						if (0u < this.MemSkill_ID)
						{
							CTriggerManager.Get.MoveFarSkillCamera();
						}
						else
						{
							CTriggerManager.Get.MoveAttackCamera();
						}
						Vector3 a2 = gameObject.transform.position - a;
						if (0.1f > magnitude)
						{
							CLog.LogError("len = " + magnitude);
						}
						// Type 3 completion goes to EndMissileEffect (area hit); type 1 goes to
						// EndMissile, which applies damage.
						if (3 == CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemType)
						{
							iTween.MoveTo(gameObject, iTween.Hash(new object[]
							{
								"position",
								a,
								"time",
								num5,
								"easetype",
								iTween.EaseType.linear,
								"oncomplete",
								"EndMissileEffect",
								"oncompletetarget",
								base.gameObject,
								"oncompleteparams",
								missileData
							}));
						}
						else
						{
							iTween.MoveTo(gameObject, iTween.Hash(new object[]
							{
								"position",
								a,
								"time",
								num5,
								"easetype",
								iTween.EaseType.linear,
								"oncomplete",
								"EndMissile",
								"oncompletetarget",
								base.gameObject,
								"oncompleteparams",
								missileData
							}));
						}
						gameObject.transform.LookAt(a);
						// The in-flight count doubles as the slot index, so at most 32 missiles
						// can be outstanding.
						this.MemMissileEfc[this.MemMissileEfcNum++] = gameObject;
						if (2 == this.MemAtkInfo.Target.Length)
						{
							int num6 = 0;
							TargetInfo[] target2 = this.MemAtkInfo.Target;
							for (int j = 0; j < target2.Length; j++)
							{
								TargetInfo targetInfo2 = target2[j];
								CBattleChr component2 = targetInfo2.ID.GetComponent<CBattleChr>();
								if (!(null == targetInfo2.ID) && !targetInfo2.bHit && 0f < component2.MemChrStatus.MemHp)
								{
									missileData.MemTargetID[num6++] = component.MemPkID;
								}
							}
							missileData.MemTargetID[num6] = 0L;
							return;
						}
						// The missile hits one PK, and 0 ends the list. Type 3 returns here after
						// one missile; type 1 goes on to the next target.
						missileData.MemTargetID[0] = component.MemPkID;
						missileData.MemTargetID[1] = 0L;
						if (3 == CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemType)
						{
							return;
						}
						break;
					}
					case 2:
					{
						// Type 2 missiles are moved by a MoveMissile component between this unit's
						// dummy and the target's Dummy_DAMAGE.
						MoveMissile moveMissile = gameObject.AddComponent<MoveMissile>();
						moveMissile.MemAttacker = base.gameObject;
						moveMissile.MemTarget = targetInfo;
						moveMissile.sunrise = x.transform;
						moveMissile.sunset = component.MemDummylst["Dummy_DAMAGE"].transform;
						moveMissile.MemHitEffect = (int)CEffectDataManager.GetInstance.MemEfcMissileData[num4].MemHitEffect;
						moveMissile.MemEffect = num4;
						this.MemMissileEfc[this.MemMissileEfcNum++] = gameObject;
						// For these data IDs only one type 2 missile is fired; the target is
						// flagged bHit and the method returns.
						if (this.MemChrStatus.MemDataID == 4041u || this.MemChrStatus.MemDataID == 4042u || this.MemChrStatus.MemDataID == 4043u || this.MemChrStatus.MemDataID == 4044u || this.MemChrStatus.MemDataID == 4045u || this.MemChrStatus.MemDataID == 4041u || this.MemChrStatus.MemDataID == 4042u || this.MemChrStatus.MemDataID == 4043u || this.MemChrStatus.MemDataID == 4044u || this.MemChrStatus.MemDataID == 4045u || this.MemChrStatus.MemDataID == 3061u || this.MemChrStatus.MemDataID == 3062u || this.MemChrStatus.MemDataID == 3063u || this.MemChrStatus.MemDataID == 3064u || this.MemChrStatus.MemDataID == 3065u)
						{
							targetInfo.bHit = true;
							return;
						}
						break;
					}
					}
				}
			}
		}
	}

	private void GameSpeed(float value_)
	{
		if (Common.eEndBattleEffect.None == CTriggerManager.Get.MemEndBattle)
		{
		}
	}

	/// <summary>
	/// Token format: effect ID, shake direction 1–8, shake strength 1–6, and an optional duration
	/// factor. The first hit clears markers and the spotlight; each target then takes its hit, and
	/// the camera shakes when the first target took damage.
	/// </summary>
	public override void Hit(string TokenID_)
	{
		this.MemAnimator.SetInteger("State", 0);
		string[] array = TokenID_.Split(new char[]
		{
			','
		});
		int efcID_ = int.Parse(array[0]);
		int num = int.Parse(array[1]);
		int num2 = int.Parse(array[2]);
		int max = 1;
		if (4 <= array.Length)
		{
			max = int.Parse(array[3]);
		}
		if (!this.MemFirstHit)
		{
			switch (CBattleManager.Get.MemBattleType)
			{
			case Common.eBattleType.Warfare:
				CWarfareFormation.Get.DelTargeting();
				break;
			// In raids, the first hit adds the first target's full precomputed damage to the
			// cumulative boss total once.
			case Common.eBattleType.Raid:
			{
				CRaidFormation.Get.DelTargeting();
				CBattleChr component = this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
				if (1000000u < component.MemChrStatus.MemDataID && 0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
				{
					CBattleManager.Get.MemRaidCumulateHP += this.MemAtkInfo.Target[0].Damage;
				}
				break;
			}
			default:
				CBattleFormation.Get.DelTargeting();
				break;
			}
			CTriggerManager.Get.SetBattleMoveCamera(true);
			this.EndStopSkillAnimation();
		}
		int num3 = (int)this.MemBattleInfo.AllyType ^ 1;
		if (this.MemSkill_ID != 0u)
		{
			TargetInfo[] target = this.MemAtkInfo.Target;
			for (int i = 0; i < target.Length; i++)
			{
				TargetInfo targetInfo = target[i];
				if (null != targetInfo.ID)
				{
					CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
					// HitColor is read as six hex digits RRGGBB, each pair scaled by 1/255:
					// "FF8000" gives (1, 0.502, 0).
					int num4 = int.Parse(actSkillData.HitColor.Substring(0, 2), NumberStyles.HexNumber);
					int num5 = int.Parse(actSkillData.HitColor.Substring(2, 2), NumberStyles.HexNumber);
					int num6 = int.Parse(actSkillData.HitColor.Substring(4, 2), NumberStyles.HexNumber);
					CBattleChr component2 = targetInfo.ID.GetComponent<CBattleChr>();
					component2.MemHitColor = new Color(0.003921569f * num4, 0.003921569f * num5, 0.003921569f * num6);
					component2.MemHitClrTime = 2f;
				}
				CActSkillData actSkillData2 = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
				// Enemy-targeted conditions apply damage through Target_0; ally conditions apply
				// support effects through Target_19.
				switch (actSkillData2.TargetCondition)
				{
				case Common.eTargetCondition.None:
				case Common.eTargetCondition.Low_MaxHp_Enemy:
				case Common.eTargetCondition.Low_Def_Enemy:
				case Common.eTargetCondition.Front_Center_Enemy:
				case Common.eTargetCondition.High_Hp_Enemy:
				case Common.eTargetCondition.Map_Center:
					Target_0((uint)efcID_, targetInfo);
					break;
				case Common.eTargetCondition.Low_Hp_Ally:
				case Common.eTargetCondition.Team_Ally:
				case Common.eTargetCondition.My:
					Target_19((uint)efcID_, targetInfo);
					CTriggerManager.Get.MoveSkillBufCamera();
					break;
				default:
					Target_0((uint)efcID_, targetInfo);
					break;
				}
			}
		}
		else
		{
			int num7 = 0;
			TargetInfo[] target2 = this.MemAtkInfo.Target;
			for (int j = 0; j < target2.Length; j++)
			{
				TargetInfo targetInfo2 = target2[j];
				if (null != targetInfo2.ID)
				{
					CBattleChr component3 = targetInfo2.ID.GetComponent<CBattleChr>();
					if (0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
					{
						component3.MemHitColor = Color.white;
						component3.MemHitClrTime = 2f;
					}
					num7++;
					this.NormalAttack((uint)efcID_, targetInfo2);
				}
			}
			// A normal attack with exactly two targets adds the pass-through effect on the first
			// target.
			if (this.MemFirstHit && num7 == 2)
			{
				this.SetThroughAttackEffect(this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>(), "jfx-normalAtt@through_attack");
			}
			CTriggerManager.Get.MoveAttackCamera();
		}
		if (0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
		{
			Vector3[] array2 = new Vector3[]
			{
				new Vector3(0f, 0.5f, 0f),
				new Vector3(0.5f, 0.25f, 0f),
				new Vector3(1f, 0f, 0f),
				new Vector3(0.5f, -0.25f, 0f),
				new Vector3(0f, -0.5f, 0f),
				new Vector3(-0.5f, -0.25f, 0f),
				new Vector3(-1f, 0f, 0f),
				new Vector3(-0.5f, 0.25f, 0f)
			};
			float[] array3 = new float[]
			{
				0.2f,
				0.2f,
				0.45f,
				0.45f,
				0.9f,
				0.9f
			};
			// The shake offset is direction × strength, e.g. direction 3 and strength 5 give
			// (1,0,0) × 0.9 = (0.9,0,0). Warfare and Raid shake the character camera, and Warfare
			// first resets its local position to a fixed point.
			if (0 < num2 && 0 < num)
			{
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
					{
						CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = new Vector3(22.21f, 6.31f, 7.98f);
					}
					else
					{
						CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = Vector3.zero;
					}
					iTween.PunchPosition(CTriggerManager.Get.MemCamChr.transform.parent.parent.gameObject, iTween.Hash(new object[]
					{
						"islocal",
						true,
						"amount",
						array2[num - 1] * array3[num2 - 1],
						"time",
						0.5f * max,
						"easetype",
						iTween.EaseType.linear
					}));
				}
				else
				{
					// Other modes shake the camera group; the duration is 0.5 × array3[max], so
					// the default max of 1 gives 0.1 s.
					CTriggerManager.Get.MemCamGroup.transform.localPosition = Vector3.zero;
					iTween.PunchPosition(CTriggerManager.Get.MemCamGroup, iTween.Hash(new object[]
					{
						"islocal",
						true,
						"amount",
						array2[num - 1] * array3[num2 - 1],
						"time",
						0.5f * array3[max],
						"easetype",
						iTween.EaseType.linear
					}));
				}
			}
		}
		this.CheckAnnihilation();
	}

	public void SetThroughAttackEffect(CBattleChr bTar_, string efcName_)
	{
		UnityEngine.Object original = Resources.Load("Effect/03. Common/" + efcName_);
		if (null != original)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
			gameObject.transform.parent = bTar_.MemDummylst["Dummy_R"].transform;
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localRotation = Quaternion.identity;
			UnityEngine.Object.Destroy(gameObject, 5f);
			CBattleBuffEffect componentInChildren = gameObject.transform.GetComponentInChildren<CBattleBuffEffect>();
			if (null != componentInChildren)
			{
				componentInChildren.MemAtker = bTar_;
				componentInChildren.MemTarget = bTar_;
			}
		}
	}

	/// <summary>
	/// Same flow as Hit, but damage and flashes apply only to the target whose PK matches tar_[0],
	/// so each missile hits its own target.
	/// </summary>
	public void MissileHit(string TokenID_, long[] tar_)
	{
		this.MemAnimator.SetInteger("State", 0);
		string[] array = TokenID_.Split(new char[]
		{
			','
		});
		int efcID_ = int.Parse(array[0]);
		int num = int.Parse(array[1]);
		int num2 = int.Parse(array[2]);
		int max = 1;
		if (4 <= array.Length)
		{
			max = int.Parse(array[3]);
		}
		if (!this.MemFirstHit)
		{
			switch (CBattleManager.Get.MemBattleType)
			{
			case Common.eBattleType.Warfare:
				CWarfareFormation.Get.DelTargeting();
				break;
			case Common.eBattleType.Raid:
			{
				CRaidFormation.Get.DelTargeting();
				CBattleChr component = this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
				if (1000000u < component.MemChrStatus.MemDataID && 0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
				{
					CBattleManager.Get.MemRaidCumulateHP += this.MemAtkInfo.Target[0].Damage;
				}
				break;
			}
			default:
				CBattleFormation.Get.DelTargeting();
				break;
			}
			CTriggerManager.Get.SetBattleMoveCamera(true);
			this.EndStopSkillAnimation();
		}
		int num3 = (int)this.MemBattleInfo.AllyType ^ 1;
		if (this.MemSkill_ID != 0u)
		{
			TargetInfo[] target = this.MemAtkInfo.Target;
			for (int i = 0; i < target.Length; i++)
			{
				TargetInfo targetInfo = target[i];
				if (null != targetInfo.ID)
				{
					CBattleChr component2 = targetInfo.ID.GetComponent<CBattleChr>();
					CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
					if (!(tar_[0] != component2.MemPkID))
					{
						int num4 = int.Parse(actSkillData.HitColor.Substring(0, 2), NumberStyles.HexNumber);
						int num5 = int.Parse(actSkillData.HitColor.Substring(2, 2), NumberStyles.HexNumber);
						int num6 = int.Parse(actSkillData.HitColor.Substring(4, 2), NumberStyles.HexNumber);
						component2.MemHitColor = new Color(0.003921569f * num4, 0.003921569f * num5, 0.003921569f * num6);
						component2.MemHitClrTime = 2f;
						CActSkillData actSkillData2 = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
						switch (actSkillData2.TargetCondition)
						{
						case Common.eTargetCondition.None:
						case Common.eTargetCondition.Front_Center_Enemy:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						case Common.eTargetCondition.Low_Hp_Ally:
						case Common.eTargetCondition.Team_Ally:
						case Common.eTargetCondition.My:
							this.Target_19((uint)efcID_, targetInfo);
							CTriggerManager.Get.MoveSkillBufCamera();
							break;
						case Common.eTargetCondition.Low_MaxHp_Enemy:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						case Common.eTargetCondition.Low_Def_Enemy:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						case Common.eTargetCondition.High_Hp_Enemy:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						case Common.eTargetCondition.Map_Center:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						default:
							this.Target_0((uint)efcID_, targetInfo);
							break;
						}
					}
				}
			}
		}
		else
		{
			TargetInfo[] target2 = this.MemAtkInfo.Target;
			for (int j = 0; j < target2.Length; j++)
			{
				TargetInfo targetInfo2 = target2[j];
				if (null != targetInfo2.ID)
				{
					CBattleChr component3 = targetInfo2.ID.GetComponent<CBattleChr>();
					if (!(tar_[0] != component3.MemPkID))
					{
						if (0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
						{
							component3.MemHitColor = Color.white;
							component3.MemHitClrTime = 2f;
						}
						this.NormalAttack((uint)efcID_, targetInfo2);
					}
				}
			}
			CTriggerManager.Get.MoveAttackCamera();
		}
		if (0f < this.MemAtkInfo.Target[0].Damage && !this.MemAtkInfo.Target[0].Evasion)
		{
			Vector3[] array2 = new Vector3[]
			{
				new Vector3(0f, 0.5f, 0f),
				new Vector3(0.5f, 0.25f, 0f),
				new Vector3(1f, 0f, 0f),
				new Vector3(0.5f, -0.25f, 0f),
				new Vector3(0f, -0.5f, 0f),
				new Vector3(-0.5f, -0.25f, 0f),
				new Vector3(-1f, 0f, 0f),
				new Vector3(-0.5f, 0.25f, 0f)
			};
			float[] array3 = new float[]
			{
				0.2f,
				0.2f,
				0.45f,
				0.45f,
				0.9f,
				0.9f
			};
			if (0 < num2 && 0 < num)
			{
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
					{
						CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = new Vector3(22.21f, 6.31f, 7.98f);
					}
					else
					{
						CTriggerManager.Get.MemCamChr.transform.parent.parent.transform.localPosition = Vector3.zero;
					}
					iTween.PunchPosition(CTriggerManager.Get.MemCamChr.transform.parent.parent.gameObject, iTween.Hash(new object[]
					{
						"islocal",
						true,
						"amount",
						array2[num - 1] * array3[num2 - 1],
						"time",
						0.5f * max,
						"easetype",
						iTween.EaseType.linear
					}));
				}
				else
				{
					CTriggerManager.Get.MemCamGroup.transform.localPosition = Vector3.zero;
					iTween.PunchPosition(CTriggerManager.Get.MemCamGroup, iTween.Hash(new object[]
					{
						"islocal",
						true,
						"amount",
						array2[num - 1] * array3[num2 - 1],
						"time",
						0.5f * array3[max],
						"easetype",
						iTween.EaseType.linear
					}));
				}
			}
		}
		this.CheckAnnihilation();
	}

	/// <summary>
	/// Counts the hit and applies it when the entry has a target.
	/// </summary>
	public void NormalAttack(uint efcID_, TargetInfo obj)
	{
		this.MemNowHitCnt++;
		if (null != obj.ID)
		{
			this.ProcDamage(obj, efcID_);
		}
	}

	/// <summary>
	/// Pays out one slice of a normal attack. The hit count comes from MemHitCounter[0], or [1]
	/// when critical, and entries flagged bHit take one hit. Each slice is Damage / hits, and the
	/// last adds the float remainder: 100 over 3 gives 33.33, 33.33 and then about 33.34. Buff
	/// hooks run on the last hit.
	/// </summary>
	public void ProcDamage(TargetInfo tar_, uint efcID_)
	{
		CBattleChr component = tar_.ID.GetComponent<CBattleChr>();
		// A target in Tired_Lock takes the hit even when it rolled an evasion.
		if (!tar_.Evasion || component.MemState == AniState.Tired_Lock)
		{
			int num = 0;
			BattleChrStatus memChrStatus = CCharMngr.Get.MemCharData[MemPkID].MemChrStatus;
			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(memChrStatus.MemDataID);
			int num2 = mercenaryData.MemHitCounter[0];
			if (100f < MemCriDam)
			{
				num = 1;
				num2 = mercenaryData.MemHitCounter[1];
			}
			component.MemBattleInfo.Attacker = MemPkID;
			component.SetAnimationState(AniState.Damage);
			BattleChrStatus memChrStatus2 = CCharMngr.Get.MemCharData[component.MemPkID].MemChrStatus;
			if (tar_.bHit)
			{
				num2 = 1;
			}
			float num3 = tar_.Damage / num2;
			if (-1f == tar_.Damage)
			{
				num3 = -1f;
			}
			bool flag = false;
			if (num2 <= tar_.HitCnt + 1)
			{
				flag = true;
				this.MemLastHit = true;
				// The remainder keeps the slices summing to the precomputed damage, which matches
				// what IsDead_Damage reserved.
				float num4 = tar_.Damage - num3 * num2;
				num3 += num4;
				MemChrStatus.MemMaxDamage += tar_.Damage;
				MemChrStatus.MemMaxDamCnt++;
			}
			if (!this.MemFirstHit)
			{
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
				{
					CWarfareFormation.Get.DelTargeting();
				}
				else
				{
					CBattleFormation.Get.DelTargeting();
				}
			}
			this.MemFirstHit = true;
			this.Damege(component, num3, num, num2);
			if (CEffectDataManager.GetInstance.MemEffectData.ContainsKey(efcID_))
			{
				string dummyName_ = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemDummyName;
				this.DamageEffect(component, efcID_, dummyName_);
			}
			// Hitting an enemy weapon also deals half damage to the unit stored under PK
			// Define.PK_DOOR, the gate.
			if (component.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Weapon && component.MemBattleInfo.AllyType == Common.eTeamType.Enemy)
			{
				this.Damege(CCharMngr.Get.MemCharData[Common.Define.PK_DOOR], num3 * 0.5f, num, num2);
			}
			if (this.MemLastHit)
			{
				CBuffManager.Get.EndAttackDamageBuff(this.MemPkID);
				CBuffManager.Get.EndHitBuff(this.MemPkID, component.MemPkID, tar_.Damage);
				CBuffManager.Get.EndDamageBuff(component.MemPkID);
				CBuffManager.Get.AttackBuff(this.MemPkID, tar_.Damage);
			}
		}
		else
		{
			if (!component.MemBattleInfo.ReserveDead && !component.MemBattleInfo.TypeTutorial)
			{
				MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(this.MemChrStatus.MemDataID);
				int num5 = mercenaryData2.MemHitCounter[0];
				if (100f < MemCriDam)
				{
					num5 = mercenaryData2.MemHitCounter[1];
				}
				if (num5 <= tar_.HitCnt + 1)
				{
					this.MemLastHit = true;
				}
				this.MemFirstHit = true;
				component.SetAnimationState(AniState.Miss);
				if (component.MemDummylst.ContainsKey("Dummy_ID"))
				{
					CBattleUIManager.GetInstance.CreateDamage(component.MemDummylst["Dummy_ID"].transform, "회피", 3, 0f);
				}
			}
			// On the last slice the evasion flag is cleared, so the entry does not carry a dodge
			// into later use.
			if (this.MemLastHit)
			{
				tar_.Evasion = false;
			}
		}
		tar_.HitCnt++;
	}

	/// <summary>
	/// Checks whether the opposing team is wiped out. Any living unit, or a dead one with buff 54
	/// and Revival above 0, ends the check early. A wipe of team 0 sets MemLostProc; otherwise the
	/// win or wave advance follows.
	/// </summary>
	public void CheckAnnihilation()
	{
		int num = (int)this.MemBattleInfo.AllyType ^ 1;
		if (CBattleManager.Get.MemNowWave == 3 && CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare && num == 1)
		{
			return;
		}
		for (int i = 0; i < CBattleManager.Get.MemFormationMax; i++)
		{
			for (int j = 0; j < CBattleManager.Get.MemFormationMax; j++)
			{
				long key = CCharMngr.Get.MemFormationID[num][i, j];
				if (CCharMngr.Get.MemCharData.ContainsKey(key))
				{
					if (0f < CCharMngr.Get.MemCharData[key].MemChrStatus.MemHp)
					{
						return;
					}
					foreach (BuffBase current in CCharMngr.Get.MemCharData[key].MemBuffList)
					{
						if (54u == current.MemID && 0 < CCharMngr.Get.MemCharData[key].MemBuffSt.Revival)
						{
							return;
						}
					}
				}
			}
		}
		if (num == 0)
		{
			if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Arena, 0.06f);
			}
			else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Siege, 0.06f);
			}
			else
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Dungeon, 0.06f);
			}
			CBattleManager.Get.MemLostProc = true;
			return;
		}
		DungeonBase dungeonBaseData = COtherXMLParser.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
		// The victory effect plays for Arena, GuildBattle, Hell maps or the final dungeon wave,
		// never in Warfare. MemWaveProc is set in every case.
		if (null != this.MemAtkInfo.Target[0].ID && CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle || CBattleManager.Get.MemBattleType == Common.eBattleType.Arena || CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length == CBattleManager.Get.MemNowWave || dungeonBaseData.Type == Common.eMapType.Hell))
		{
			if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Arena, 0.01f);
			}
			else
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Dungeon, 0.01f);
			}
			CTriggerManager.Get.StartEndBattleEffect(this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>());
		}
		CBattleManager.Get.MemWaveProc = true;
	}

	/// <summary>
	/// Same wipe check for this unit's own team, after ending its damage buffs. It finishes by
	/// checking the opposing team as well, unless a final-wave victory returned first.
	/// </summary>
	public void CheckMyTeamAnnihilation()
	{
		CBuffManager.Get.EndDamageBuff(this.MemPkID);
		int num = (int)this.MemBattleInfo.AllyType;
		if (CBattleManager.Get.MemNowWave == 3 && CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare && num == 1)
		{
			return;
		}
		for (int i = 0; i < CBattleManager.Get.MemFormationMax; i++)
		{
			for (int j = 0; j < CBattleManager.Get.MemFormationMax; j++)
			{
				long key = CCharMngr.Get.MemFormationID[num][i, j];
				if (CCharMngr.Get.MemCharData.ContainsKey(key))
				{
					if (0f < CCharMngr.Get.MemCharData[key].MemChrStatus.MemHp)
					{
						return;
					}
					foreach (BuffBase current in CCharMngr.Get.MemCharData[key].MemBuffList)
					{
						if (54u == current.MemID && 0 < CCharMngr.Get.MemCharData[key].MemBuffSt.Revival)
						{
							return;
						}
					}
				}
			}
		}
		if (num == 0)
		{
			if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Arena, 0.06f);
			}
			else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Siege, 0.06f);
			}
			else
			{
				FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Dungeon, 0.06f);
			}
			CBattleManager.Get.MemLostProc = true;
		}
		else
		{
			DungeonBase dungeonBaseData = COtherXMLParser.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
			if (CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare && (CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length == CBattleManager.Get.MemNowWave || CBattleManager.Get.MemBattleType == Common.eBattleType.Arena || CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle || dungeonBaseData.Type == Common.eMapType.Hell))
			{
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena)
				{
					FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Arena, 0.01f);
				}
				else
				{
					FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Dungeon, 0.01f);
				}
				CTriggerManager.Get.StartEndBattleEffect(this);
				CBattleManager.Get.MemWaveProc = true;
				return;
			}
			CBattleManager.Get.MemWaveProc = true;
		}
		this.CheckAnnihilation();
	}

	protected void IdleEffect(int efcID_)
	{
	}

	/// <summary>
	/// Pays out one slice of damage skill MemSkill_ID. The hit count is MemHitCounter[3] for the
	/// mercenary's second active skill, otherwise [2]. BuffDispel skills clean the target's buffs
	/// on every slice.
	/// </summary>
	public void Target_0(uint efcID_, TargetInfo obj)
	{
		this.MemNowHitCnt++;
		int num = (int)this.MemBattleInfo.AllyType ^ 1;
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
		if (null != obj.ID)
		{
			CBattleChr component = obj.ID.GetComponent<CBattleChr>();
			int num2 = 1;
			BattleChrStatus memChrStatus = CCharMngr.Get.MemCharData[MemPkID].MemChrStatus;
			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(memChrStatus.MemDataID);
			if (mercenaryData.MemActiveSkill[1] == this.MemSkill_ID)
			{
				num2 = mercenaryData.MemHitCounter[3];
			}
			else
			{
				num2 = mercenaryData.MemHitCounter[2];
			}
			MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[this.MemPkID].MemChrStatus.MemDataID);
			CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData2.MemRank);
			if (actSkillData.SkillEmployCondition == Common.eSkillEnployCondition.BuffDispel)
			{
				CBuffManager.Get.CleanBuff(component.MemPkID);
			}
			if (!obj.Evasion || component.MemState == AniState.Tired_Lock)
			{
				float num3 = obj.Damage / num2;
				if (-1f == obj.Damage)
				{
					num3 = -1f;
				}
				int num4 = 0;
				if (100f < this.MemCriDam)
				{
					num4 = 1;
				}
				// The last slice absorbs the division remainder and adds the full damage to this
				// unit's damage totals.
				if (num2 <= obj.HitCnt + 1)
				{
					this.MemLastHit = true;
					float num5 = obj.Damage - num3 * num2;
					num3 += num5;
					MemChrStatus.MemMaxDamage += obj.Damage;
					MemChrStatus.MemMaxDamCnt++;
				}
				this.MemFirstHit = true;
				this.Damege(component, num3, num4, num2);
				if (0u < efcID_ && CEffectDataManager.GetInstance.MemEffectData.ContainsKey(efcID_))
				{
					string memDummyName = CEffectDataManager.GetInstance.MemEffectData[efcID_].MemDummyName;
					if ("Area_Enemy" != memDummyName && "Area_Alliance" != memDummyName)
					{
						this.DamageEffect(component, efcID_, memDummyName);
					}
				}
				CTriggerManager.Get.MoveFarSkillCamera();
				component.SetAnimationState(AniState.Damage);
				// On the last hit the skill's debuffs land. A Damage second effect heals the
				// caster by Damage × Coefficient2 / 10000: 2000 × 1500 / 10000 = 300.
				if (this.MemLastHit)
				{
					CBuffManager.Get.SkillDeBuff(component.MemPkID, this.MemSkill_ID, this.MemPkID);
					if (acRankData.EffectState2 == Common.eEffectState.Damage)
					{
						this.HealDamage(obj.Damage * acRankData.Coefficient2 / 10000f);
					}
					CBuffManager.Get.EndAttackDamageBuff(this.MemPkID);
					CBuffManager.Get.EndDamageBuff(component.MemPkID);
				}
			}
			else
			{
				if (!component.MemBattleInfo.ReserveDead && !component.MemBattleInfo.TypeTutorial)
				{
					if (num2 <= obj.HitCnt + 1)
					{
						this.MemLastHit = true;
					}
					this.MemFirstHit = true;
					component.SetAnimationState(AniState.Miss);
					if (component.MemDummylst.ContainsKey("Dummy_ID"))
					{
						CBattleUIManager.GetInstance.CreateDamage(component.MemDummylst["Dummy_ID"].transform, "회피", 3, 0f);
					}
				}
				if (this.MemLastHit)
				{
					obj.Evasion = false;
				}
			}
			obj.HitCnt++;
		}
	}

	/// <summary>
	/// Heals this unit, capped at max HP. It also resets MemOldHp and ReserveDead and shows the
	/// amount as label type 2.
	/// </summary>
	public void HealDamage(float damage_)
	{
		BattleChrStatus memChrStatus = this.MemChrStatus;
		memChrStatus.MemHp += damage_;
		if (this.MemChrStatus.MemMaxHp < this.MemChrStatus.MemHp)
		{
			this.MemChrStatus.MemHp = this.MemChrStatus.MemMaxHp;
		}
		this.MemChrStatus.MemOldHp = this.MemChrStatus.MemHp;
		this.MemBattleInfo.ReserveDead = false;
		CBattleUIManager.GetInstance.CreateDamage(this.MemDummylst["Dummy_ID"].transform, ((int)damage_).ToString(), 2, 0f);
	}

	/// <summary>
	/// Applies support skills. Revive, heal (plus healed-buff hooks and the skill's buff), debuff
	/// dispel, or only the skill's buff when the condition is None. An effect ID found in the
	/// effect table also spawns that effect on the target's dummy.
	/// </summary>
	public void Target_19(uint efcID_, TargetInfo obj)
	{
		CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(this.MemSkill_ID);
		if (!CEffectDataManager.GetInstance.MemEffectData.ContainsKey(efcID_))
		{
			MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[MemPkID].MemChrStatus.MemDataID);
			CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData.MemRank);
			if (null != obj.ID)
			{
				CBattleChr component = obj.ID.GetComponent<CBattleChr>();
				if (this.MemAtkInfo.Target[0].ID == obj.ID && this.MemBattleInfo.AllyType == Common.eTeamType.Ally && CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare)
				{
					int num = 0;
					TargetInfo[] target = this.MemAtkInfo.Target;
					for (int i = 0; i < target.Length; i++)
					{
						TargetInfo targetInfo = target[i];
						if (null != targetInfo.ID)
						{
							num++;
						}
					}
					CTriggerManager.Get.BattleCameraEffect(this, false);
				}
				switch (actSkillData.SkillEmployCondition)
				{
				case Common.eSkillEnployCondition.Resurrection:
					this.Revival(actSkillData.SkillIndex, component);
					break;
				case Common.eSkillEnployCondition.Heal:
					this.Heal(actSkillData.SkillIndex, component);
					CBuffManager.Get.EndHealedBuff(component.MemPkID);
					CBuffManager.Get.SkillBuff(component.MemPkID, this.MemSkill_ID, this.MemPkID);
					break;
				case Common.eSkillEnployCondition.DebuffDispel:
					CBuffManager.Get.CleanDeBuff(component.MemPkID);
					break;
				case Common.eSkillEnployCondition.None:
					CBuffManager.Get.SkillBuff(component.MemPkID, this.MemSkill_ID, this.MemPkID);
					break;
				}
			}
		}
		else
		{
			MercenaryBase mercenaryData2 = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[MemPkID].MemChrStatus.MemDataID);
			CAcRank acRankData2 = COtherXMLParser.GetInst.GetAcRankData(actSkillData.SkillIndex, (uint)mercenaryData2.MemRank);
			if (null != obj.ID)
			{
				CBattleChr component2 = obj.ID.GetComponent<CBattleChr>();
				if (component2.MemDummylst.ContainsKey(CEffectDataManager.GetInstance.MemEffectData[efcID_].MemDummyName))
				{
					GameObject parent = component2.MemDummylst[CEffectDataManager.GetInstance.MemEffectData[efcID_].MemDummyName];
					if (null == CEffectManager.GetInstance.Create(efcID_, parent, this.MemToolDeleteEffectTime, this.MemBattleInfo.AllyType))
					{
						CLog.LogError(base.gameObject.name + ", Not DamageEffect = " + this.MemChrStatus.MemDataID + ", efcID_ = " + efcID_);
					}
					if (this.MemAtkInfo.Target[0].ID == obj.ID && this.MemBattleInfo.AllyType == Common.eTeamType.Ally && CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare)
					{
						int num2 = 0;
						TargetInfo[] target2 = this.MemAtkInfo.Target;
						for (int j = 0; j < target2.Length; j++)
						{
							TargetInfo targetInfo2 = target2[j];
							if (null != targetInfo2.ID)
							{
								num2++;
							}
						}
						CTriggerManager.Get.BattleCameraEffect(this, false);
					}
					Debug.Log("actSkillInfo.SkillEmployCondition = " + actSkillData.SkillEmployCondition);
					switch (actSkillData.SkillEmployCondition)
					{
					case Common.eSkillEnployCondition.Resurrection:
						this.Revival(actSkillData.SkillIndex, component2);
						break;
					case Common.eSkillEnployCondition.Heal:
						this.Heal(actSkillData.SkillIndex, component2);
						CBuffManager.Get.EndHealedBuff(component2.MemPkID);
						CBuffManager.Get.SkillBuff(component2.MemPkID, this.MemSkill_ID, this.MemPkID);
						break;
					case Common.eSkillEnployCondition.DebuffDispel:
						CBuffManager.Get.CleanDeBuff(component2.MemPkID);
						break;
					case Common.eSkillEnployCondition.None:
						CBuffManager.Get.SkillBuff(component2.MemPkID, this.MemSkill_ID, this.MemPkID);
						break;
					}
				}
			}
		}
		// Support skills land in one application, so both flags are set together.
		this.MemFirstHit = true;
		this.MemLastHit = true;
	}

	/// <summary>
	/// Brings a dead unit other than the caster back: permission flags are restored, debuffs
	/// removed, all buffs dropped, the unit reactivated and its reserve cleared. Then, dead or not,
	/// the unit is healed by the skill's SkillHeal amount, capped at max HP.
	/// </summary>
	private void Revival(uint skillIdx_, CBattleChr chr_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[MemPkID].MemChrStatus.MemDataID);
		CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(skillIdx_, (uint)mercenaryData.MemRank);
		if (0f >= chr_.MemChrStatus.MemHp && base.gameObject != chr_.gameObject)
		{
			chr_.MemBuffSt.MaxShield = 0f;
			chr_.MemBuffSt.Shield = 0f;
			chr_.MemBuffSt.SkillAttack = true;
			chr_.MemBuffSt.Action = true;
			chr_.MemBuffSt.NearAtk = true;
			chr_.MemBuffSt.NormalAtk = true;
			chr_.MemBuffSt.Immune = false;
			// Debuffs are collected first and removed afterwards, so the buff list is never
			// changed while it is enumerated.
			List<BuffBase> list = new List<BuffBase>();
			using (List<BuffBase>.Enumerator enumerator = chr_.MemBuffList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					BuffBase current = enumerator.Current;
					switch (current.MemID)
					{
					case 3u:
						chr_.MemBuffSt.Action = true;
						chr_.SetAnimationState(AniState.Idle);
						chr_.MemState = AniState.Idle;
						break;
					case 4u:
						chr_.MemBuffSt.NearAtk = true;
						break;
					case 5u:
					case 78u:
						chr_.MemBuffSt.SkillAttack = true;
						break;
					case 9u:
					case 81u:
						chr_.MemBuffSt.NormalAtk = true;
						break;
					case 140u:
						chr_.MemBuffSt.Immune = false;
						break;
					}
					CBuffBase buffBaseData = COtherXMLParser.GetInst.GetBuffBaseData(current.MemID);
					if (buffBaseData != null && buffBaseData.BuffType == Common.eBuffType.Debuff)
					{
						list.Add(current);
					}
				}
			}
			using (List<BuffBase>.Enumerator enumerator2 = list.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					BuffBase current2 = enumerator2.Current;
					chr_.MemBuffList.Remove(current2);
					if (CBuffManager.Get.MemGuildBattle.MemID != current2.MemID && null != chr_.MemBuffSt.DebuffEfc[current2.MemID])
					{
						UnityEngine.Object.Destroy(chr_.MemBuffSt.DebuffEfc[current2.MemID]);
					}
				}
			}
			chr_.MemBuffList.Clear();
			chr_.gameObject.SetActive(true);
			chr_.SetAnimationState(AniState.Idle);
			chr_.MemAnimator.Play("Idle", 0, 0f);
			chr_.MemState = AniState.Idle;
			chr_.MemNowAni = AniState.Idle;
			chr_.transform.localPosition = Vector3.zero;
			chr_.MemBattleInfo.ReserveDead = false;
			chr_.MemChrStatus.MemReserveDamage = 0f;
			if (null != chr_.MemTombstone)
			{
				UnityEngine.Object.Destroy(chr_.MemTombstone);
				chr_.MemTombstone = null;
			}
		}
		float num = (float)CFunctionDamage.SkillHeal(acRankData.BaseEffect, MemChrStatus.MemAtk * MemBuffSt.AtkPer, MemBuffSt.Atk, acRankData.Coefficient1);
		// Negative HP is raised to 0 first, so the heal amount becomes the revived unit's HP.
		if (0f > chr_.MemChrStatus.MemHp)
		{
			chr_.MemChrStatus.MemHp = 0f;
		}
		BattleChrStatus memChrStatus = chr_.MemChrStatus;
		memChrStatus.MemHp += num;
		if (chr_.MemChrStatus.MemMaxHp < chr_.MemChrStatus.MemHp)
		{
			chr_.MemChrStatus.MemHp = chr_.MemChrStatus.MemMaxHp;
		}
		// An empty grid cell (row FormationPos / MemFormationMax, column FormationPos %
		// MemFormationMax) gets the unit and a new HP bar, putting it back in targeting and
		// annihilation checks.
		if (0L >= CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType][chr_.MemBattleInfo.FormationPos / CBattleManager.Get.MemFormationMax, chr_.MemBattleInfo.FormationPos % CBattleManager.Get.MemFormationMax])
		{
			CBattleUIManager.GetInstance.CreateHP(chr_.MemPkID, chr_.MemDummylst["Dummy_ID"].transform, chr_.MemBattleInfo.AllyType);
			CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType][chr_.MemBattleInfo.FormationPos / CBattleManager.Get.MemFormationMax, chr_.MemBattleInfo.FormationPos % CBattleManager.Get.MemFormationMax] = chr_.MemPkID;
		}
		CBattleUIManager.GetInstance.CreateDamage(chr_.MemDummylst["Dummy_ID"].transform, ((int)num).ToString(), 2, 0f);
	}

	/// <summary>
	/// Self-revival: value_ is in ten-thousandths of max HP, so 3000 sets HP to 30 percent. Unlike
	/// Revival, it replaces HP instead of adding to it.
	/// </summary>
	public void RevivalPass(float value_)
	{
		this.MemBuffSt.MaxShield = 0f;
		this.MemBuffSt.Shield = 0f;
		this.MemBuffSt.SkillAttack = true;
		this.MemBuffSt.Action = true;
		this.MemBuffSt.NearAtk = true;
		this.MemBuffSt.NormalAtk = true;
		this.MemBuffSt.Immune = false;
		List<BuffBase> list = new List<BuffBase>();
		using (List<BuffBase>.Enumerator enumerator = this.MemBuffList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BuffBase current = enumerator.Current;
				switch (current.MemID)
				{
				case 3u:
					this.MemBuffSt.Action = true;
					this.SetAnimationState(AniState.Idle);
					this.MemState = AniState.Idle;
					break;
				case 4u:
					this.MemBuffSt.NearAtk = true;
					break;
				case 5u:
				case 78u:
					this.MemBuffSt.SkillAttack = true;
					break;
				case 9u:
				case 81u:
					this.MemBuffSt.NormalAtk = true;
					break;
				case 140u:
					this.MemBuffSt.Immune = false;
					break;
				}
				CBuffBase buffBaseData = COtherXMLParser.GetInst.GetBuffBaseData(current.MemID);
				if (buffBaseData != null && buffBaseData.BuffType == Common.eBuffType.Debuff)
				{
					list.Add(current);
				}
			}
		}
		using (List<BuffBase>.Enumerator enumerator2 = list.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				BuffBase current2 = enumerator2.Current;
				this.MemBuffList.Remove(current2);
				if (CBuffManager.Get.MemGuildBattle.MemID != current2.MemID && null != this.MemBuffSt.DebuffEfc[current2.MemID])
				{
					UnityEngine.Object.Destroy(this.MemBuffSt.DebuffEfc[current2.MemID]);
				}
			}
		}
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[MemPkID].MemChrStatus.MemDataID);
		if (0f >= this.MemChrStatus.MemHp)
		{
			base.gameObject.SetActive(true);
			this.SetAnimationState(AniState.Idle);
			this.MemAnimator.Play("Idle", 0, 0f);
			this.MemState = AniState.Idle;
			this.MemNowAni = AniState.Idle;
			base.transform.localPosition = Vector3.zero;
			this.MemBattleInfo.ReserveDead = false;
			this.MemChrStatus.MemReserveDamage = 0f;
			if (null != this.MemTombstone)
			{
				UnityEngine.Object.Destroy(this.MemTombstone);
				this.MemTombstone = null;
			}
		}
		float num = this.MemChrStatus.MemMaxHp * (value_ / 10000f);
		this.MemChrStatus.MemHp = num;
		if (this.MemChrStatus.MemMaxHp < this.MemChrStatus.MemHp)
		{
			this.MemChrStatus.MemHp = this.MemChrStatus.MemMaxHp;
		}
		if (0L >= CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType][this.MemBattleInfo.FormationPos / CBattleManager.Get.MemFormationMax, this.MemBattleInfo.FormationPos % CBattleManager.Get.MemFormationMax])
		{
			CBattleUIManager.GetInstance.CreateHP(this.MemPkID, this.MemDummylst["Dummy_ID"].transform, this.MemBattleInfo.AllyType);
			CCharMngr.Get.MemFormationID[(int)this.MemBattleInfo.AllyType][this.MemBattleInfo.FormationPos / CBattleManager.Get.MemFormationMax, this.MemBattleInfo.FormationPos % CBattleManager.Get.MemFormationMax] = this.MemPkID;
		}
		CBattleUIManager.GetInstance.CreateDamage(this.MemDummylst["Dummy_ID"].transform, ((int)num).ToString(), 2, 0f);
	}

	/// <summary>
	/// Heal amount = SkillHeal × the target's Healed multiplier × the caster's Heal multiplier,
	/// capped at max HP. MemOldHp and ReserveDead are reset.
	/// </summary>
	private void Heal(uint skillIdx_, CBattleChr chr_)
	{
		MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData(this.MemChrStatus.MemDataID);
		CAcRank acRankData = COtherXMLParser.GetInst.GetAcRankData(skillIdx_, (uint)mercenaryData.MemRank);
		float num = (float)CFunctionDamage.SkillHeal(acRankData.BaseEffect, this.MemChrStatus.MemAtk * this.MemBuffSt.AtkPer, this.MemBuffSt.Atk, acRankData.Coefficient1) * chr_.MemBuffSt.Healed * this.MemBuffSt.Heal;
		BattleChrStatus memChrStatus = chr_.MemChrStatus;
		memChrStatus.MemHp += num;
		if (chr_.MemChrStatus.MemMaxHp < chr_.MemChrStatus.MemHp)
		{
			chr_.MemChrStatus.MemHp = chr_.MemChrStatus.MemMaxHp;
		}
		chr_.MemChrStatus.MemOldHp = chr_.MemChrStatus.MemHp;
		chr_.MemBattleInfo.ReserveDead = false;
		CBattleUIManager.GetInstance.CreateDamage(chr_.MemDummylst["Dummy_ID"].transform, ((int)num).ToString(), 2, 0f);
	}

	/// <summary>
	/// Two overloads, for a caller passing either an int or a string argument; both only restore
	/// scale and mark the unit at rest.
	/// </summary>
	protected void EndFarAttack(int id_)
	{
		CTriggerManager.Get.CenterSkillCamera();
		if (base.transform.localScale != Vector3.one)
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"z",
				1f,
				"time",
				0.4f
			}));
		}
		this.MemEndAtkAni = true;
	}

	protected void EndFarAttack(string id_)
	{
		CTriggerManager.Get.CenterSkillCamera();
		if (base.transform.localScale != Vector3.one)
		{
			iTween.ScaleTo(base.gameObject, iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"z",
				1f,
				"time",
				0.4f
			}));
		}
		this.MemEndAtkAni = true;
	}

	private void EndDamage(int id_)
	{
	}

	private void EndDamage(string id_)
	{
	}

	/// <summary>
	/// Returns the unit to its slot. The duration is value/30 − 0.1 s, so 9 gives 0.2 s.
	/// </summary>
	public void Back(int value_)
	{
		this.MemCntBack++;
		float num = 0.033333335f * value_ - 0.1f;
		iTween.MoveTo(base.transform.parent.gameObject, iTween.Hash(new object[]
		{
			"position",
			base.transform.parent.parent.position,
			"time",
			num,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"EndLookTo",
			"oncompletetarget",
			base.gameObject
		}));
	}

	/// <summary>
	/// Moves the unit in for a melee hit, with the duration value/30 − 0.1 s (6 gives 0.1 s). The
	/// reach is the horizontal offset of this unit's state-specific attack dummy plus that of the
	/// target's Dummy_DAMAGE. EndMoveTo then plays the pending state.
	/// </summary>
	public void Dash(int value_)
	{
		this.MemCntDash++;
		string dummyName = "Dummy_ATTACK_A";
		switch (this.MemState)
		{
		case AniState.Attack:
			dummyName = "Dummy_ATTACK_A";
			break;
		case AniState.Critical:
			dummyName = "Dummy_ATTACK_C";
			break;
		case AniState.Skill01:
		case AniState.Skill03:
			dummyName = "Dummy_ATTACK_S1";
			break;
		case AniState.Skill02:
		case AniState.Skill04:
			dummyName = "Dummy_ATTACK_S2";
			break;
		}
		// Center stops in front of the formation centre of the target's row, offset by the reach
		// along the target's facing.
		if (this.MemSkillPosType == Common.eSkillPosType.Center)
		{
			CBattleChr component = this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
			Vector3 a = this.MemDummylst[dummyName].transform.position - this.MemDummylst[dummyName].transform.parent.transform.position;
			int num = component.MemBattleInfo.FormationPos / 3;
			Vector3 formationCenter = CCharMngr.Get.GetFormationCenter((int)component.MemBattleInfo.AllyType, num);
			Vector3 a2 = component.MemDummylst["Dummy_DAMAGE"].transform.position - component.MemDummylst["Dummy_DAMAGE"].transform.parent.transform.position;
			a.y = 0f;
			a2.y = 0f;
			float num2 = a.magnitude + a2.magnitude;
			Vector3 position = base.transform.position;
			Vector3 a3 = position - formationCenter;
			Vector3 a4 = formationCenter + component.transform.forward * num2;
			float num3 = 0.033333335f * value_ - 0.1f;
			if (this.MemState == AniState.Skill01 || this.MemState == AniState.Skill02 || this.MemState == AniState.Skill03 || this.MemState == AniState.Skill04)
			{
				CTriggerManager.Get.MoveNearSkillCamera();
			}
			else
			{
				CTriggerManager.Get.MoveAttackCamera();
			}
			iTween.MoveTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"position",
				a4,
				"time",
				num3,
				"easetype",
				iTween.EaseType.easeOutQuad,
				"oncomplete",
				"EndMoveTo",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else if (this.MemSkillPosType == Common.eSkillPosType.Range)
		{
			CTriggerManager.Get.MoveNearSkillCamera();
			float num4 = 0.033333335f * value_ - 0.1f;
			Vector3 position2 = Vector3.zero;
			switch (CBattleManager.Get.MemBattleType)
			{
			case Common.eBattleType.Warfare:
				if (3 > CBattleManager.Get.MemNowWave)
				{
					position2 = CWarfareFormation.Get.MemRange[(int)this.MemBattleInfo.AllyType].transform.position;
				}
				else
				{
					position2 = new Vector3(1.8f, 0f, 0f);
				}
				break;
			case Common.eBattleType.Raid:
				position2 = CRaidFormation.Get.MemRange[(int)this.MemBattleInfo.AllyType].transform.position;
				break;
			default:
				position2 = CBattleFormation.Get.MemRange[(int)this.MemBattleInfo.AllyType].transform.position;
				break;
			}
			// Range moves to the team's MemRange marker, or to a fixed point in Warfare from wave
			// 3 on.
			iTween.MoveTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"position",
				position2,
				"time",
				num4,
				"easetype",
				iTween.EaseType.easeOutQuad,
				"oncomplete",
				"EndMoveTo",
				"oncompletetarget",
				base.gameObject
			}));
		}
		else
		{
			CBattleChr component2 = this.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
			Vector3 a5 = this.MemDummylst[dummyName].transform.position - this.MemDummylst[dummyName].transform.parent.transform.position;
			Vector3 a6 = component2.MemDummylst["Dummy_DAMAGE"].transform.position - component2.MemDummylst["Dummy_DAMAGE"].transform.parent.transform.position;
			a5.y = 0f;
			a6.y = 0f;
			float num5 = a5.magnitude + a6.magnitude;
			Vector3 position3 = this.MemAtkInfo.Target[0].ID.transform.parent.position;
			Vector3 position4 = base.transform.parent.position;
			Vector3 a7 = position4 - position3;
			// Normal stops at the target's position plus the reach along the target's facing.
			Vector3 a8 = component2.transform.position + component2.transform.forward * num5;
			float num6 = 0.033333335f * value_ - 0.1f;
			if (this.MemState == AniState.Skill01 || this.MemState == AniState.Skill02 || this.MemState == AniState.Skill03 || this.MemState == AniState.Skill04)
			{
				CTriggerManager.Get.MoveNearSkillCamera();
			}
			else
			{
				CTriggerManager.Get.MoveAttackCamera();
			}
			iTween.MoveTo(base.transform.parent.gameObject, iTween.Hash(new object[]
			{
				"position",
				a8,
				"time",
				num6,
				"easetype",
				iTween.EaseType.easeOutQuad,
				"oncomplete",
				"EndMoveTo",
				"oncompletetarget",
				base.gameObject
			}));
		}
	}

	/// <summary>
	/// Token format: sound ID, then at least one more field. Tokens with fewer than two fields are
	/// ignored.
	/// </summary>
	public void Sound(string value_)
	{
		string[] array = value_.Split(new char[]
		{
			','
		});
		if (array.Length < 2)
		{
			return;
		}
		FModManager.GetInstance.PlaySoundEffect((uint)int.Parse(array[0]));
	}

	/// <summary>
	/// Passed through iTween as oncompleteparams to EndMissile or EndMissileEffect, and names the
	/// missile object and its effect IDs.
	/// </summary>
	public class MissileData
	{
		public uint MemEffect;
		public int MemHitEffect;
		public int MemEfcType;
		public GameObject MemMissile;
		/// <summary>
		/// PKs hit by this missile, ending at the first 0.
		/// </summary>
		public long[] MemTargetID = new long[9];
	}
}
