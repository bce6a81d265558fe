/*
 * Holds one owned item: a CBaseItem with the table data plus per-instance values such as keys,
 * level, up to three options, count and equip slot. The code-based constructor looks the base data
 * up through COtherXMLParser, and the copy constructor copies every field from an existing item.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CItem
{
	//현재 아이템 Base
	public CBaseItem BaseItem;
	public long ItemPk;
	
	public ObscuredLong EquipPk;					//장착 중이라면 장착핑크, 없다면 -1;
	public ObscuredByte Level;						// 장비 레벨제
	public ObscuredUInt OptionOne;					// 옵션(1)		
	public ObscuredInt OptionOneValue;				// 옵션 값(1)
	public ObscuredUInt OptionTwo;					// 옵션(2)		
	public ObscuredInt OptionTwoValue;				// 옵션 값(2)
	public ObscuredUInt OptionThree;
	public ObscuredInt OptionThreeValue;
	public ObscuredInt ItemCount;						// 아이템 갯수
	public ObscuredByte EquipPart;					//장착 부위 없으면 0
	public ObscuredInt Expvalue;                  // 강화 제물로 활용 되었을때 수치
	public bool NewItem;          // New Item
	
	public CItem()
	{
		BaseItem = new CBaseItem();
		ItemPk = 0;
		EquipPk = 0;
		Level = 0;
		OptionOne = 0;
		OptionOneValue = 0;
		OptionTwo = 0;
		OptionTwoValue = 0;
		ItemCount = 0;
		EquipPart = 0;
		Expvalue = 0;
		NewItem = false; 
	}
	
	/// <summary>
	/// BaseItem is a class reference, so the copy and the source share one CBaseItem; calling Reset
	/// on it clears the base data seen by both.
	/// </summary>
	public CItem(CItem data_)
	{
		BaseItem = data_.BaseItem;
		ItemPk = data_.ItemPk;
		EquipPk = data_.EquipPk;
		Level = data_.Level;
		OptionOne = data_.OptionOne;
		OptionOneValue = data_.OptionOneValue;
		OptionTwo = data_.OptionTwo;
		OptionTwoValue = data_.OptionTwoValue;
		OptionThree = data_.OptionThree;
		OptionThreeValue = data_.OptionThreeValue;
		ItemCount = data_.ItemCount;
		EquipPart = data_.EquipPart;
		Expvalue = data_.Expvalue;
		NewItem = data_.NewItem;
	}
	
	/// <summary>
	/// Option codes and option values arrive as separate groups: opone_, optwo_ and opthree_ first,
	/// then their three values in the same order.
	/// </summary>
	public CItem(UInt32 code_,long itempk_,long equippk_,byte level_,
	             UInt32 opone_,UInt32 optwo_,UInt32 opthree_, Int32 oponevalue_,Int32 optwovalue_,Int32 opthreevalue_,
	             Int32 itemcount_,byte equippart_,Int32 expvalue_,bool newitem_)
	{
		// 아이템 Base Data 복사
		BaseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(code_);
		ItemPk = itempk_;
		EquipPk = equippk_;
		Level = level_;
		OptionOne = opone_;
		OptionOneValue = oponevalue_;
		OptionTwo = optwo_;
		OptionTwoValue = optwovalue_;
		OptionThree = opthree_;
		OptionThreeValue = opthreevalue_;
		ItemCount = itemcount_;
		EquipPart = equippart_;
		Expvalue = expvalue_;
		NewItem = newitem_;
	}
}
