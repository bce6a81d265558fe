/*
 * Plain-typed counterpart of MercenaryBonusStatus: uint rank, unobscured floats and no enchant
 * fields.
 */
using UnityEngine;

public class MercenaryBonusStatus2
{
	public uint		MemRank;
	public eMercenaryType MemType;
	public float	MemLevelHp;
	public float	MemLevelAttack;
	public float	MemLevelDefence;
};
