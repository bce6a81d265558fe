/*
 * Equipment item with a third stat value. EquipReset clears it, and Reset also clears it because
 * Reset calls EquipReset.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RareItem : CEquipItem 
{
	public ObscuredUInt StatValue3;

	public RareItem()
	{
		StatValue3 = 0;
	}

	public override void EquipReset()
	{
		base.EquipReset();
		StatValue3 = 0;
	}
}
