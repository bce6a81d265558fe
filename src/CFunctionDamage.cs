/*
 * Static battle formulas for damage, healing and defence, computed on the anti-cheat ObscuredFloat
 * and ObscuredInt types. NormalAttack and SkillAttack both scale base plus buff by CriDamage,
 * reduce the result by 120/(100+Def) and by DefPer, and then floor it at 7% of the damage before
 * defence. Defence subtracts penetration first and clamps at zero.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CFunctionDamage
{
	static public ObscuredFloat CriDamage(ObscuredFloat CriDam_)
	{
		// CriDam_ is a percentage: 150 gives 1.5 and 100 gives 1.
		return 1 + (CriDam_ - 100) / 100;
	}

	static public ObscuredFloat DefPer(ObscuredFloat protect_)
	{
		// protect_ 45 gives 0.5 and 90 gives 0; above 90 the factor goes negative, and the
		// callers' 7% floor then replaces that result.
		return 1 - protect_ / 90;
	}

	static public ObscuredFloat NormalAttack(ObscuredFloat base_, ObscuredFloat buffBase_, ObscuredFloat CriDam_, ObscuredFloat Def_, ObscuredFloat protect_)
	{
		ObscuredFloat dam = (base_ + buffBase_) * CriDamage(CriDam_);
		if(0 > Def_) Def_ = 0;
		// Example: dam 200, Def 20 and protect 0 give 200*120/120*1 = 200; with Def 0 the same hit
		// gives 240.
		ObscuredFloat DamReal = ( dam * 120.0f / ((ObscuredFloat)100 + Def_) * DefPer(protect_));
		ObscuredFloat damMin = dam * (ObscuredFloat)0.07;
		if(DamReal < damMin) DamReal = damMin;
		return DamReal;
	}

	static public ObscuredFloat SkillAttack(ObscuredInt Basefactor_, ObscuredFloat base_, ObscuredFloat buffBase_, ObscuredFloat skillDam_, ObscuredFloat CriDam_, ObscuredFloat Def_, ObscuredFloat protect_)
	{
		ObscuredFloat normalDam = (base_ + buffBase_) * CriDamage(CriDam_);
		// skillDam_ is in hundredths of a percent, so 10000 means 100% of the normal damage.
		// Basefactor_ is added after this scaling, but the floor below uses skillDam without it.
		ObscuredFloat skillDam = normalDam * (skillDam_ / (ObscuredFloat)10000);
		if(0 > Def_) Def_ = 0;
		ObscuredFloat DamReal = ( (skillDam + (ObscuredInt)Basefactor_) * 120.0f) /
			((ObscuredFloat)100 + (ObscuredFloat)Def_) * DefPer(protect_);
		ObscuredFloat damMin = (ObscuredFloat)skillDam * (ObscuredFloat)0.07;

		if(DamReal < damMin) DamReal = damMin;
		return DamReal;
	}

	static public ObscuredFloat SkillHeal(ObscuredInt Basefactor_, ObscuredFloat base_, ObscuredFloat buffBase_, ObscuredFloat skillDam_)
	{
		// Uses the same units as SkillAttack, with no crit or defence: Basefactor 50, base 100,
		// buff 0 and 5000 give 50 + 100*0.5 = 100.
		return Basefactor_ + (base_ + buffBase_) * (skillDam_ / (ObscuredFloat)10000);
	}

	static public ObscuredFloat Defence(ObscuredFloat Def_, ObscuredFloat AtkPenetrate_)
	{
		ObscuredFloat Def = Def_ - AtkPenetrate_;
		if(0 > Def) Def = 0;
		return Def;
	}
}
