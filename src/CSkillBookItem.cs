/*
 * Skill-book item with a third stat value, which Reset clears along with the base fields.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class CSkillBookItem : CBaseItem
{
	public ObscuredUInt StatValue3;
	public CSkillBookItem()
	{
		
	}
	
	public override void Reset()
	{ 
		base.Reset();
		StatValue3 = 0;
	}
}
