/*
 * Fills one row of the skill book list. It works like the item row but adds a name and a passive
 * skill description, and it accepts two PKs that can mark the row as selected. The first SetData
 * call caches the child widgets and binds the click handler; every call then rewrites the row from
 * the item, or blanks it when the item is null. The click parameter is the item PK, or 0 for an
 * empty row.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildFactorySkillBookBar : cUIScrollListBase
{
	GameObject MemObj;
	
	GameObject MemCover;
	UITexture MemSoldierIcon;
	UITexture MemItemIcon;
	UILabel MemNameText;
	UILabel MemInfoText;

	public void SetData(long selectpk_,long selectpk2_,CItem item_,UIEventListener.VoidDelegate scrollclick_ )
	{
		if(null == MemObj)
		{
			MemObj = gameObject;
			Init();
			
			UIEventListener.Get(MemObj).onClick = scrollclick_;
		}

		if(item_ != null)
		{
			UIEventListener.Get(MemObj).parameter = item_.ItemPk;		
			
			MemItemIcon.sellectTextureNum = item_.BaseItem.IconNumber;
			
			if(item_.EquipPk != 0)
			{
				MemSoldierIcon.gameObject.SetActive(true);
				
				MemSoldierIcon.sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(item_.EquipPk).MemMercenaryBase.MemTexture;
			}
			else
			{
				MemSoldierIcon.gameObject.SetActive(false);
			}
			
			// The cover shows when the item matches either selected PK, so two rows can be
			// highlighted at once.
			if(item_.ItemPk == selectpk_ || item_.ItemPk == selectpk2_)
			{
				MemCover.SetActive(true);
			}
			else
			{
				MemCover.SetActive(false);
			}

			MemNameText.text = item_.BaseItem.Name[(int)CStringManager.MemStringType];
			// The description comes from the item's XML data, looked up by its base code;
			// StatValue3 from that data is passed to the converter to build the text.
			MemInfoText.text = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)item_.BaseItem.Code).StatValue3);
		}
		else
		{
			UIEventListener.Get(MemObj).parameter = 0L;			
			
			MemItemIcon.sellectTextureNum = 1;      // null 텍스쳐 번호
			MemSoldierIcon.gameObject.SetActive(false);

			MemCover.SetActive(false);

			MemNameText.text = string.Empty;
			MemInfoText.text = string.Empty;
		}
	}
	void Init()
	{
		MemCover = MemObj.transform.FindChild("Cover").gameObject;
		// The soldier badge is a child of the icon background, and that background also carries
		// the item icon texture.
		MemSoldierIcon = MemObj.transform.FindChild("IconBG/Soldier_Icon").GetComponent<UITexture>();
		MemItemIcon = MemObj.transform.FindChild("IconBG").GetComponent<UITexture>();
		MemNameText = MemObj.transform.FindChild("Label_Name").GetComponent<UILabel>();
		MemInfoText = MemObj.transform.FindChild("Label_Info").GetComponent<UILabel>();
	}
}
