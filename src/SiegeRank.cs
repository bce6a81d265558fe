/*
 * Siege tables: per-level gate and weapon limits, time slots, rating and rank rewards, rank tiers
 * and rating point ranges.
 */
using System;
public class CSiegeInfoData
{
	public int UserLevel;
	public int GateHp;
	public int GateDef;
	public int AttackWeaponCnt;
	public int DefenceWeaponCnt;
	public int AttackWeaponLimit;
	public int DefenceWeaponLimit;
	public int ReSerchGold;
};

public class CSiegeTimeData
{
	public int Time;
	public int SiegeCnt;
};

public class CSiegeRating_RwardsData
{
	public int Index;
	public string[] Text	= new string[10];
	public int Cash;
	public int SoldierSummon;
};

public class CSiegeRank_Rwards
{
	public int Index;
	public string[] Text	= new string[10];
	public int Rank;
	public int Cash;
	public int SoldierSummon;
	public int Group;
};

public class CSiegeRank_Degred
{
	public int Index;
	public string[] Name	= new string[10];
	/// <summary>
	/// Each tier carries its own value range plus start value, lose count, entry count and
	/// rank-down value.
	/// </summary>
	public int MinValue;
	public int MaxValue;
	public int InitValue;
	public int LoseCount;
	public int EnterCount;
	public int RankDownValue;
	public int IconNum;
};

public class CSiegeRating_Point
{
	/// <summary>
	/// Pairs a MinValue to MaxValue range with separate plus and minus scores.
	/// </summary>
	public int MinValue;
	public int MaxValue;
	public int PlusScore;
	public int MinusScore;

};
