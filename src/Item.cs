using UnityEngine;
using Common;

public class CItemData
{
    public uint ItemID;			//아이템 코드
	public string TextureName;	//텍스쳐 이름
	public int IconNumber;		//아이콘 번호
    /// <summary>
    /// One name per language, ten slots.
    /// </summary>
    public string[] ItemName	= new string[10];
    public eItemType ItemType;	//아이템 타입
    public uint ItemGrade;		//아이템 등급
    public uint StatValue1;		//스탯 종류1
    public uint StatValue2;		//스탯 종류2
    public uint StatValue3;		//스탯 종류3
    public uint LimitEnchant;	//인챈트 한계		
    /// <summary>
    /// Long rather than int so large experience totals do not overflow.
    /// </summary>
    public long MaterialExp;	//재료로 사용했을경우 획득 경험치
    public long EnchantExp;		//소재로 인챈트를 했을 때 1회 상승하는 경험치
    public int EnchantGold;		//소재로 인챈트를 했을 때 1회 소모되는 골드
    public uint UpGradeID;		//승급 시 결과 아이템의 코드
    public int UpGradeValue;	//승급 시 결과 아이템의 갯수
    public int UpGradeGold;		//승급 시 소모되는 골드
    public int SellGold;		//판매시 획득하는 골드
    public int TooltipType;

}

public class CItemOpData
{
    public uint			OptionID;
    public eItemStat	Option;
    /// <summary>
    /// Minimum and maximum roll for this option; a roll is meant to fall between them.
    /// </summary>
    public int			NinValue;
    public int			MaxValue;
    public int			EnchatPlusValue;
}

/// <summary>
/// Up to four material slots, each a type, grade and count, plus the gold cost.
/// </summary>
public class CItemMakeData
{
	public eRareItemType	MakeType;
	public eItemType		MaterialType1;
	public uint				MaterialGrade1;
	public int				MaterialValue1;
	public eItemType		MaterialType2;
	public uint				MaterialGrade2;
	public int				MaterialValue2;
	public eItemType		MaterialType3;
	public uint				MaterialGrade3;
	public int				MaterialValue3;
	public eItemType		MaterialType4;
	public uint				MaterialGrade4;
	public int				MaterialValue4;
	public int				MakeGold;
}
