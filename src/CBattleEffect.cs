/*
 * Drives what happens on the frame an attack lands. Hit parses a comma-separated token and, on the
 * attacker's first hit, clears targeting and camera state. It then applies skill or normal-attack
 * results to the targets in the attacker's MemAtkInfo, and shakes the battle camera when the first
 * target took unevaded damage. The attacker's CBattleChr holds all the shared state (skill ID,
 * target list, first-hit flag), so MemAttacker must be set before Hit runs. Start must also have
 * found an Animator by then. Hit ends by asking the attacker to check for annihilation.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class CBattleEffect : IEffect
{
	public GameObject MemAttacker;
	public GameObject MemTarget;
	public AniAction MemAction;
	public float MemToolDeleteEffectTime;
	protected AniState MemState;
	protected Animator MemAnimator;
	protected Dictionary<string, GameObject> MemDummylst = new Dictionary<string, GameObject>();

	/// <summary>
	/// Caches the Animator from this object or, failing that, from its children. Hit resets that
	/// Animator's State parameter, so it must be found before a hit arrives.
	/// </summary>
	public void Start()
	{
		if (null == MemAnimator)
		{
			MemAnimator = gameObject.GetComponent<Animator>();
			if (null == MemAnimator)
			{
				MemAnimator = gameObject.GetComponentInChildren<Animator>();
			}
		}
	}

	protected override void Effect(int efcID_)
	{
	}

	public override void Hit(string TokenID_)
	{
		MemAnimator.SetInteger("State", 0);
		// Token layout: the first value goes to the targeting or attack calls, the second picks a
		// shake direction (1 to 8), the third a shake strength (1 to 6), and an optional fourth
		// multiplies shake time. For example, "5,3,2" gives direction (1,0,0) times strength 0.2,
		// lasting 0.5.
		string[] array = TokenID_.Split(',');
		int num = int.Parse(array[0]);
		int num2 = int.Parse(array[1]);
		int num3 = int.Parse(array[2]);
		int num4 = 1;
		if (4 <= array.Length)
		{
			num4 = int.Parse(array[3]);
		}
		CBattleChr component = MemAttacker.GetComponent<CBattleChr>();
		// Only on the attacker's first hit: targeting is cleared on the formation that matches the
		// battle type, and the camera is released from the skill pose.
		if (!component.MemFirstHit)
		{
			switch (CBattleManager.Get.MemBattleType)
			{
			case Common.eBattleType.Warfare:
				CWarfareFormation.Get.DelTargeting();
				break;
			case Common.eBattleType.Raid:
			{
				CRaidFormation.Get.DelTargeting();
				CBattleChr component2 = component.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>();
				// Raid damage is added to MemRaidCumulateHP only when the first target's data ID
				// is above 1000000 and that target took positive, unevaded damage.
				if (1000000 < component2.MemChrStatus.MemDataID && 0f < component.MemAtkInfo.Target[0].Damage && !component.MemAtkInfo.Target[0].Evasion)
				{
					CBattleManager.Get.MemRaidCumulateHP += component.MemAtkInfo.Target[0].Damage;
				}
				break;
			}
			default:
				CBattleFormation.Get.DelTargeting();
				break;
			}
			CTriggerManager.Get.SetBattleMoveCamera(true);
			component.EndStopSkillAnimation();
		}
		// A non-zero skill ID takes the skill path; zero takes the normal-attack path.
		if (component.MemSkill_ID != 0)
		{
			foreach (TargetInfo item in component.MemAtkInfo.Target)
			{
				if ((bool)item.ID)
				{
					CActSkillData actSkillData = COtherXMLParser.GetInst.GetActSkillData(component.MemSkill_ID);
					// HitColor is read as six hex digits, two per channel, and each byte is scaled
					// by 1/255; for example, "FF8000" gives roughly (1, 0.502, 0), shown for 2
					// units of MemHitClrTime.
					byte b = byte.Parse(actSkillData.HitColor.Substring(0, 2), NumberStyles.HexNumber);
					byte b2 = byte.Parse(actSkillData.HitColor.Substring(2, 2), NumberStyles.HexNumber);
					byte b3 = byte.Parse(actSkillData.HitColor.Substring(4, 2), NumberStyles.HexNumber);
					CBattleChr component3 = item.ID.GetComponent<CBattleChr>();
					component3.MemHitColor = new Color(0.003921569f * b, 0.003921569f * b2, 0.003921569f * b3);
					component3.MemHitClrTime = 2f;
				}
				CActSkillData actSkillData2 = COtherXMLParser.GetInst.GetActSkillData(component.MemSkill_ID);
				// Skills aimed at allies or the caster go through Target_19 and move the camera to
				// the buff view; every other condition goes through Target_0. This step runs even
				// when item.ID is null, unlike the colour step above.
				switch (actSkillData2.TargetCondition)
				{
				case Common.eTargetCondition.Low_Hp_Ally:
				case Common.eTargetCondition.Team_Ally:
				case Common.eTargetCondition.My:
					component.Target_19((uint)num, item);
					CTriggerManager.Get.MoveSkillBufCamera();
					break;
				default:
					component.Target_0((uint)num, item);
					break;
				}
			}
		}
		else
		{
			int num6 = 0;
			foreach (TargetInfo item2 in component.MemAtkInfo.Target)
			{
				// Targets whose object is missing are skipped and are not counted.
				if (!item2.ID)
				{
					continue;
				}
				CBattleChr component4 = item2.ID.GetComponent<CBattleChr>();
				// The white flash is decided by the first target's damage and evasion, then
				// applied to each counted target.
				if (0f < component.MemAtkInfo.Target[0].Damage && !component.MemAtkInfo.Target[0].Evasion)
				{
					component4.MemHitColor = Color.white;
					component4.MemHitClrTime = 2f;
				}
				num6++;
				component.NormalAttack((uint)num, item2);
			}
			// On the first hit, a through-attack effect is added when exactly two targets were
			// counted; it is anchored to the first target.
			if (component.MemFirstHit && num6 == 2)
			{
				component.SetThroughAttackEffect(component.MemAtkInfo.Target[0].ID.GetComponent<CBattleChr>(), "jfx-normalAtt@through_attack");
			}
			CTriggerManager.Get.MoveAttackCamera();
		}
		if (0f < component.MemAtkInfo.Target[0].Damage && !component.MemAtkInfo.Target[0].Evasion)
		{
			Vector3[] value = new Vector3[8]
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
			float[] value2 = new float[6] { 0.2f, 0.2f, 0.45f, 0.45f, 0.9f, 0.9f };
			// The shake runs only when both direction and strength are positive, since both are
			// used as 1-based indexes into the tables above.
			if (0 < num3 && 0 < num2)
			{
				// Warfare and Raid shake the grandparent of the camera character after resetting
				// it to a fixed base position, so repeated punches start from the same place;
				// other modes reset and shake MemCamGroup.
				if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare || CBattleManager.Get.MemBattleType == Common.eBattleType.Raid)
				{
					if (CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
					{
CTriggerManager.Get.MemCamChr.transform.parent.parent.localPosition = new Vector3(22.21f, 6.31f, 7.98f);
					}
					else
					{
CTriggerManager.Get.MemCamChr.transform.parent.parent.localPosition = Vector3.zero;
					}
					iTween.PunchPosition(CTriggerManager.Get.MemCamChr.transform.parent.parent.gameObject, iTween.Hash("islocal", true, "amount", value[num2 - 1] * value2[num3 - 1], "time", 0.5f * num4, "easetype", iTween.EaseType.linear));
				}
				else
				{
					CTriggerManager.Get.MemCamGroup.transform.localPosition = Vector3.zero;
					iTween.PunchPosition(CTriggerManager.Get.MemCamGroup, iTween.Hash("islocal", true, "amount", value[num2 - 1] * value2[num3 - 1], "time", 0.5f * (float)num4, "easetype", iTween.EaseType.linear));
				}
			}
		}
		component.CheckAnnihilation();
	}

	public void MeteorHit(int Num_)
	{
	}

	public void FlayaHit()
	{
	}
}
