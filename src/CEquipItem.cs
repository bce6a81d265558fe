using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CEquipItem : CBaseItem 
{
	//현재 서버에서 보낸 바이너리	
	
	public ObscuredUInt LimitEnchant;				//12: 강화 한계치
	public ObscuredLong EnchantExp;				//13: 다음 단계의 강화 필요 경험치
	public ObscuredInt EnchantGold;				//14: 강화시 필요한 골드
	
	public ObscuredUInt UpGradeID;					//15: 다음 강화 아이템 고유 번호
	public ObscuredInt UpGradeValue;				//16: 다음 강화시 필요 아이템 갯수         
	public ObscuredInt UpGradeGold;                //17: 다음 강화시 필요 골드
	
	
	
	public CEquipItem()
	{
		
	}
	
	/// <summary>
	/// The base fields are cleared first, then EquipReset clears the equipment fields. Overrides of
	/// EquipReset therefore run on every Reset.
	/// </summary>
	public override void Reset()
	{ 
		base.Reset();
		EquipReset();
	}
	
	public virtual void EquipReset()
	{
		LimitEnchant = 0;				
		// MaterialExp is cleared again here so that an EquipReset call on its own also zeroes it.
		MaterialExp = 0;					
		EnchantExp = 0;				
		EnchantGold = 0;				
		
		UpGradeID = 0;					
		UpGradeValue = 0;				
		UpGradeGold = 0;                
	}
}
