/*
 * Shows a details popup for one item, which is either a reward or an inventory item. Open(value,
 * index) takes a PantherReward and reads static item data: reward type 2 fills the stat and option
 * lines, and type 3 shows the skill book's passive skill text. Open(object) takes an item PK and
 * reads the inventory item. It also shows the item's enchant level and, when the item is equipped
 * on a known mercenary, that soldier's name and icon. Both paths color the name and rank with one
 * of two NGUI color prefixes, chosen by whether the grade is 7, and Rarity returns the matching
 * rank string.
 */
using UnityEngine;
using Common;
using System.Text;
using System;
using System.Linq;

/// <summary>
/// Widgets are found once in Init under "Pouup_BG". Both Open overloads show, hide and refill them,
/// so whatever one call leaves visible stays until a later call changes it.
/// </summary>
public class NGUIItemUpgradePopup : INGUIWin 
{
	private UILabel m_EnchantText;
	private UITexture m_ItemIcon;
	private UITexture m_SoldierIcon;
	private UILabel m_SoldierName;
	private UILabel m_Option1Text;
	private UILabel m_Option1Value;
	private UILabel m_Option2Text;
	private UILabel m_Option2Value;
	private UILabel m_Option3Text;
	private UILabel m_Option3Value;
	private UILabel m_ItemName;
	private UILabel m_ItemRank;
	private UILabel m_SkillBookInfo;
	
	/// <summary>
	/// Parent of the three stat and option lines. It is hidden whenever the skill book text is
	/// shown, and shown whenever that text is hidden.
	/// </summary>
	private GameObject m_ItemInfo;
	
	public override void Init()
	{
		base.Init();
		
		m_EnchantText = MemWin.transform.FindChild("Pouup_BG/Equip_Img/Enchant_Text").GetComponent<UILabel>();
		m_ItemIcon = MemWin.transform.FindChild("Pouup_BG/Equip_Img/ItemBar").GetComponent<UITexture>();
		m_SoldierIcon = MemWin.transform.FindChild("Pouup_BG/Equip_Img/Soldier_Icon").GetComponent<UITexture>();
		m_SoldierName = MemWin.transform.FindChild("Pouup_BG/Install_Text").GetComponent<UILabel>();
		m_Option1Text = MemWin.transform.FindChild("Pouup_BG/ItemInfo/Stat_Text").GetComponent<UILabel>();
		m_Option1Value =MemWin.transform.FindChild("Pouup_BG/ItemInfo/Stat_Text/Value").GetComponent<UILabel>();
		m_Option2Text = MemWin.transform.FindChild("Pouup_BG/ItemInfo/Option_Text1").GetComponent<UILabel>();
		m_Option2Value = MemWin.transform.FindChild("Pouup_BG/ItemInfo/Option_Text1/Value").GetComponent<UILabel>();
		m_Option3Text = MemWin.transform.FindChild("Pouup_BG/ItemInfo/Option_Text2").GetComponent<UILabel>();
		m_Option3Value = MemWin.transform.FindChild("Pouup_BG/ItemInfo/Option_Text2/Value").GetComponent<UILabel>();
		m_ItemName = MemWin.transform.FindChild("Pouup_BG/Name_Text").GetComponent<UILabel>();
		m_ItemRank = MemWin.transform.FindChild("Pouup_BG/Name_Text/Rank").GetComponent<UILabel>();
		m_ItemInfo = MemWin.transform.FindChild("Pouup_BG/ItemInfo").gameObject;
		m_SkillBookInfo = MemWin.transform.FindChild("Pouup_BG/SkillBookInfo").GetComponent<UILabel>();
		
		// The only button wired here closes the popup through the window manager.
		UIEventListener.Get(MemWin.transform.FindChild("Pouup_BG/Button").gameObject).onClick = CloseBtn;
	}
	
	public override void Open (object value_, int Index_)
	{
		
		
		// Unlike Open(object), this overload runs the base open before the widgets are filled.
		base.Open (value_, Index_);
		
		// value_ must be a PantherReward, and the cast throws for anything else.
		PantherReward tempReward = (PantherReward)value_;
		uint code = (uint)tempReward.RewardCode;
		// Only types 2 and 3 change the widgets. Any other type leaves the popup as the previous
		// Open left it.
		switch(tempReward.RewardType)
		{
		case 2:
			m_SkillBookInfo.gameObject.SetActive(false);
			m_ItemInfo.SetActive(true);
			
			m_ItemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetItemData(code).IconNumber;
			// The enchant text is always hidden on this path.
			m_EnchantText.gameObject.SetActive(false);
			
			CUtility.StringBuilderClear();
			CUtility.StrBuilder.Append(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemName[(int)CStringManager.MemStringType]);
			
			// Grade 7 gets the second color prefix and Rarity's string 144. Every other grade gets
			// the first prefix and string 143.
			if(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade != 7u)
			{
				m_ItemName.text = "[FFCE81]" + CUtility.StrBuilder.ToString();
				m_ItemRank.text = "[FFCE81]" + Rarity(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade);
			}
			else
			{
				m_ItemName.text = "[4FB5E9]" + CUtility.StrBuilder.ToString();
				m_ItemRank.text = "[4FB5E9]" + Rarity(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade);
			}
			
			m_SoldierName.gameObject.SetActive(false);
			m_SoldierIcon.gameObject.SetActive(false);
			// With no soldier shown, the name sits at y 86. Open(object) moves it up to 112 when a
			// soldier row is visible.
			m_ItemName.transform.localPosition = new Vector3(20f, 86f, 0f);
			
			if(tempReward.ItemOptionType2 != 0)
			{
				m_Option2Text.gameObject.SetActive(true);
				m_Option2Value.gameObject.SetActive(true);
				m_Option2Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)tempReward.ItemOptionType2);
				m_Option2Value.text = tempReward.ItemOptionValue2.ToString();
			}
			else
			{
				m_Option2Text.gameObject.SetActive(false);
				m_Option2Value.gameObject.SetActive(false);
			}
			
			if(tempReward.ItemOptionType3 != 0)
			{
				m_Option3Text.gameObject.SetActive(true);
				m_Option3Value.gameObject.SetActive(true);
				m_Option3Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)tempReward.ItemOptionType3);
				m_Option3Value.text = tempReward.ItemOptionValue3.ToString();
			}
			else
			{
				m_Option3Text.gameObject.SetActive(false);
				m_Option3Value.gameObject.SetActive(false);
			}
			
			CItemOpData tempData = CSingleton<COtherXMLParser>.GetInst.GetItemOption((uint)tempReward.ItemOptionValue1, (eItemStat)tempReward.ItemOptionType1);
			// The first line shows the raw ItemOptionValue1, without the upgrade calculation that
			// Open(object) applies.
			m_Option1Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)tempReward.ItemOptionType1);
			m_Option1Value.text = tempReward.ItemOptionValue1.ToString();
			break;
		case 3:
			m_SkillBookInfo.gameObject.SetActive(true);
			m_ItemInfo.SetActive(false);
			// The item's StatValue3 is used as the passive skill key, and that skill's description
			// becomes the skill book text.
			CPasSkillData _skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).StatValue3);
			m_SkillBookInfo.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(_skilldata.SkillCode);
			
			m_ItemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetItemData(code).IconNumber;
			m_EnchantText.gameObject.SetActive(false);
			
			CUtility.StringBuilderClear();
			CUtility.StrBuilder.Append(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemName[(int)CStringManager.MemStringType]);
			
			if(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade != 7u)
			{
				m_ItemName.text = "[FFCE81]" + CUtility.StrBuilder.ToString();
				m_ItemRank.text = "[FFCE81]" + Rarity(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade);
			}
			else
			{
				m_ItemName.text = "[4FB5E9]" + CUtility.StrBuilder.ToString();
				m_ItemRank.text = "[4FB5E9]" + Rarity(CSingleton<COtherXMLParser>.GetInst.GetItemData(code).ItemGrade);
			}
			
			m_SoldierName.gameObject.SetActive(false);
			m_SoldierIcon.gameObject.SetActive(false);
			// The name, rank and icon layout matches type 2. The option lines are not filled here;
			// hiding m_ItemInfo hides them instead.
			m_ItemName.transform.localPosition = new Vector3(20f, 86f, 0f);
			break;
		}
	}
	
	public override void Open(object _obj)
	{
		// _obj must be a boxed long. Unboxing a boxed int here would throw InvalidCastException.
		long temp = (long)_obj;
        // Each later statement looks the item up again by PK instead of keeping it in a local.
        eItemType type_ = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.Type;
		
		if (type_ == eItemType.eSkillBook) // 스킬북
		{
			m_SkillBookInfo.gameObject.SetActive(true);
			m_ItemInfo.SetActive(false);
			
			CSkillBookItem _book = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem as CSkillBookItem;
						
			// The passive skill key comes from the book's StatValue3, as on the reward path.
			CPasSkillData _skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)_book.StatValue3);
			m_SkillBookInfo.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(_skilldata.SkillCode);
		}
		else
		{
			m_SkillBookInfo.gameObject.SetActive(false);
			m_ItemInfo.SetActive(true);
			
			if ((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionTwo != 0)
			{
				m_Option2Text.gameObject.SetActive(true);
				m_Option2Value.gameObject.SetActive(true);
				m_Option2Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionTwo);
				m_Option2Value.text = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionTwoValue.ToString();
			}
			else
			{
				m_Option2Text.gameObject.SetActive(false);
				m_Option2Value.gameObject.SetActive(false);
			}
			
			if ((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionThree != 0)
			{
				m_Option3Text.gameObject.SetActive(true);
				m_Option3Value.gameObject.SetActive(true);
				m_Option3Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionThree);
				m_Option3Value.text = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionThreeValue.ToString();
			}
			else
			{
				m_Option3Text.gameObject.SetActive(false);
				m_Option3Value.gameObject.SetActive(false);
			}
			
			int optionvalue = (int)CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp), 1);
			m_Option1Text.text = CSingleton<COtherConverter>.GetInst.GetItemOptionName((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).OptionOne);
			m_Option1Value.text = optionvalue.ToString();
		}
		
		m_ItemIcon.sellectTextureNum = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.IconNumber;
		
		//강화 여부를 결정
		if ((byte)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).Level != 0)
		{
			m_EnchantText.gameObject.SetActive(true);
			m_EnchantText.text = "+" + CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).Level.ToString();
		}
		else
		{
			m_EnchantText.gameObject.SetActive(false);
		}
		
		CUtility.StringBuilderClear();
		
		CUtility.StrBuilder.Append(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.Name[(int)CStringManager.MemStringType]);
		
		if ((byte)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).Level != 0)
		{
			CUtility.StrBuilder.Append(" + ");
			CUtility.StrBuilder.Append((byte)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).Level);
		}
		
		// Grade is cast to uint and goes through the same grade-7 test and Rarity lookup as the
		// reward path.
		if((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.Grade != 7u)
		{
			m_ItemName.text = "[FFCE81]" + CUtility.StrBuilder.ToString();
			m_ItemRank.text = "[FFCE81]" + Rarity((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.Grade);
		}
		else
		{
			m_ItemName.text = "[4FB5E9]" + CUtility.StrBuilder.ToString();
			m_ItemRank.text = "[4FB5E9]" + Rarity((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).BaseItem.Grade);
		}
		
		//용병 유무를 체크
		if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData((long)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).EquipPk) != null)
		{
			if (CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData((long)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).EquipPk).MemMercenaryBase.MemCode ) != null)
			{
				m_SoldierName.gameObject.SetActive(true);
				m_SoldierIcon.gameObject.SetActive(true);
				// The label is string 146, then " : ", then the mercenary name in the current
				// language.
				m_SoldierName.text = CSingleton<CStringManager>.GetInst.GetString(146) + " : " + CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData((long)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).EquipPk).MemMercenaryBase.MemCode).MemName[(int)CStringManager.MemStringType];
				m_SoldierIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData((long)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(temp).EquipPk).MemMercenaryBase.MemCode).MemTexture;
				m_ItemName.transform.localPosition = new Vector3(20f, 112f, 0f);
			}
			else
			{
				m_SoldierName.gameObject.SetActive(false);
				m_SoldierIcon.gameObject.SetActive(false);
				m_ItemName.transform.localPosition = new Vector3(20f, 86f, 0f);
			}
		}
		else
		{
			m_SoldierName.gameObject.SetActive(false);
			m_SoldierIcon.gameObject.SetActive(false);
			m_ItemName.transform.localPosition = new Vector3(20f, 86f, 0f);
		}
		
		// The base open runs last, after every widget is filled.
		base.Open(_obj);
	}
	
	
	private void CloseBtn(GameObject _go, object _kk)
	{
		INGUIWinMgr.GetInst.ClouseWindow("NGUIItemUpgradePopup");
	}
	
	public override void Close()
	{
		base.Close();
	}
	
    // 레어도
    private string Rarity(uint rarity_)
    {
        // Any grade other than 7, including 0, returns string 143.
        switch (rarity_)
        {
            case 7:
                return CSingleton<CStringManager>.GetInst.GetString(144);
            default:
                return  CSingleton<CStringManager>.GetInst.GetString(143);
        }
    }
}

/// <summary>
/// Plain holder that pairs an item PK with the PK of the character equipping it. Active starts as
/// true.
/// </summary>
public class ItemUpgradeSlotInfo
{
    public long ItemPK;
    public long EquipCharacterPK;

	#region 제작 탭
    public bool Active = true;
	#endregion
}
