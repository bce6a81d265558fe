using Common;
using UnityEngine;

public class CHitSoundData
{
    public string ChrName;
    public uint SkillCode;
    public int SoundCode;
};

/// <summary>
/// Twelve rotation values per character, fixed length.
/// </summary>
public class CCharRotation	//회전을 제대로 시키지 못하는 캐릭터들을 위한 회전값 정보 클래스
{
	public string Name;
	public float[] RotateValue	= new float[12];
}

/// <summary>
/// 메인 상점 테이블 전용 데이터. 
/// 
/// CMainShopData (윗쪽대화명의 상점내용 데이터 테이블).xls  데이터 테이블 참조하면 됨.
/// </summary>
public class CMainShopData
{
	public uint StoreIndex;
	public ShopCostType CostType;
	public ShopItemType ItemType;
	public int ItemValue;
	public int VipExp;
	public int Bonus;
	public int TabIndex;
	public int IconNumber;
	public int Order;
	public int BuyLimit;
	public int MonthPaymentDay;
	public uint EventCode;
	/// <summary>
	/// Each store has its own product id; only the one for the current platform is used at
	/// purchase.
	/// </summary>
	public string GoogleStoreID;
	public string AppleStoreID;
	public string OneStoreID;
	public string OneStoreCostValue;
	//IAP
	public float[] CostValue = new float[10];
	/// <summary>
	/// Price text and currency start empty until filled at runtime, so the UI never shows null.
	/// </summary>
	public string CostText = string.Empty;
	public string CurrencyCode = string.Empty;
	public string AmountText = string.Empty;
	
	public string[] ItemName = new string[10];
	public string[] Iteminfo = new string[10];
};

/// <summary>
/// 프리미엄 상품 테이블 전용 데이터. 
/// 
/// CMainShopData (윗쪽대화명의 상점내용).xls  데이터 테이블 참조하면 됨.
/// </summary>
public class CPremiumData
{
	public uint StoreIndex;
	public ShopCostType CostType;
	public ShopItemType ItemType;
	public int ItemValue;
	public int VipExp;
	public int Bonus;
	public int TabIndex;
	public string ImageName;
	public int Order;
	public int BuyLimit;
	/// <summary>
	/// Offer shown after this one is bought or used up.
	/// </summary>
	public uint NextIndex;
	public int UserLevel;
	public string GoogleStoreID;
	public string AppleStoreID;
	public string OneStoreID;
	public string OneStoreCostValue;
	//IAP
	public float[] CostValue = new float[10];
	public string CostText = string.Empty;
	public string CurrencyCode = string.Empty;
	public string AmountText = string.Empty;

	public string[] ItemName = new string[10];
	public string[] Iteminfo = new string[10];

	/// <summary>
	/// Room for up to fifty dungeon ids; unused slots stay zero.
	/// </summary>
	public uint[] DungeonID = new uint[50];
	public string[] Text = new string[10];
};


/// <summary>
/// 출석 보상 테이블
/// </summary>
public class C7AttendanceData
{
	public uint MailRewardCode;	//보상메일용 코드
	/// <summary>
	/// Weekday with 0 for Monday through 6 for Sunday.
	/// </summary>
	public int Day;				//무슨요일? 0은월, 6은일
}

public class CAttendanceVipInfo
{
	public int Day;
	public int VipLevel;
}
