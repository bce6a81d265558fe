using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CBaseItem 
{
	//현재 서버에서 보낸 바이너리			
	public ObscuredUInt Code = 0;						//1:system	4: 영웅 10: 아이템 공용 
	/// <summary>
	/// Only the first two name slots are initialised, and the rest stay null.
	/// </summary>
	public string[] Name = new string[10];			//2:Name
	public string TextureName = string.Empty;			//3: 아이콘 이름
	public int IconNumber		= 0;
	
	public Common.eItemType Type = Common.eItemType.eWeapon;			//4: 아이템 타입
	public ObscuredUInt Grade = 0;							//5: 아이템 계급
	
	public ObscuredInt SellGold = 0;						//6: 판매 골드
	public ObscuredLong MaterialExp = 0;					//7: 강화 재료 경험치
	
	//밑에 3가지는 아이템 타입에 따라 달라 질수 있음. 사용하는 곳은 default로 처리해야한다.
	public ObscuredUInt StatValue1 = 0;						//8: 1파라미터
	public ObscuredUInt StatValue2 = 0;						//9: 2파라미터
	

	public CBaseItem()
	{
		Code = 0;
		Name[0] = string.Empty;
		Name[1] = string.Empty;
		TextureName = string.Empty;
		IconNumber = 0;
		Type = Common.eItemType.eWeapon;
		Grade = 0;
		SellGold = 0;
		MaterialExp = 0;
		StatValue1 = 0;
		StatValue2 = 0;
	}
	
	/// <summary>
	/// StatValue1 and StatValue2 are not cleared here, unlike in the constructor.
	/// </summary>
	public virtual void Reset()
	{
		Code = 0;
		Name[0] = string.Empty;
		Name[1] = string.Empty;
		TextureName = string.Empty;
		IconNumber = 0;
		Type = Common.eItemType.eWeapon;
		Grade = 0;
		SellGold = 0;
		MaterialExp = 0;
	}
}
