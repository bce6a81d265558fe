/*
 * Fills one row of a scrolling item list. The first SetData call caches the row's child widgets
 * and binds the click handler, and each later call rewrites the row from the given item. The click
 * parameter carries the item's PK, or 0 for an empty row, so the shared click handler can tell
 * which row was tapped.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildFactoryItemBar : cUIScrollListBase
{
	GameObject MemObj;

	UILabel MemEnchantText;
	GameObject MemCover;
	UITexture MemItemIcon;
	UITexture MemSoldierIcon;

	public void SetData(long Selectpk_,CItem data_,UIEventListener.VoidDelegate scrollclick_)
	{
		// The handler is bound only on the first call. The row object is reused, so handlers
		// passed on later calls are ignored.
		if(null == MemObj)
		{
			MemObj = gameObject;
			Init();

			UIEventListener.Get(MemObj).onClick = scrollclick_;
		}

		if(data_ != null)
		{
			UIEventListener.Get(MemObj).parameter = data_.ItemPk;			

			MemItemIcon.sellectTextureNum = data_.BaseItem.IconNumber;

			// The enchant level shows as "+N" only when it is positive, e.g. level 3 gives "+3";
			// level 0 leaves the label blank.
			if(data_.Level > 0)
			{
				MemEnchantText.text = "+"+data_.Level;
			}
			else
			{
				MemEnchantText.text = string.Empty;
			}

			// A nonzero EquipPk means a soldier has the item equipped, so that soldier's texture
			// is looked up by the PK and shown as a badge.
			if(data_.EquipPk != 0)
			{
				MemSoldierIcon.gameObject.SetActive(true);

				MemSoldierIcon.sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(data_.EquipPk).MemMercenaryBase.MemTexture;
			}
			else
			{
				MemSoldierIcon.gameObject.SetActive(false);
			}

			// The cover highlights only the row whose item PK matches the passed selection.
			if(data_.ItemPk == Selectpk_ )
			{
				MemCover.SetActive(true);
			}
			else
			{
				MemCover.SetActive(false);
			}
		}
		else
		{
			UIEventListener.Get(MemObj).parameter = 0L;			
			
			MemItemIcon.sellectTextureNum = 1;      // null 텍스쳐 번호
			MemEnchantText.text = string.Empty;

			MemSoldierIcon.gameObject.SetActive(false);

			MemCover.SetActive(false);
		}
	}
	/// <summary>
	/// Must run after MemObj is set. The child names must match the prefab, since
	/// Transform.FindChild returns null for a missing child.
	/// </summary>
	void Init()
	{
		MemEnchantText = MemObj.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
		MemCover = MemObj.transform.FindChild("Cover").gameObject;
		MemItemIcon = MemObj.transform.FindChild("ItemBar").GetComponent<UITexture>();
		MemSoldierIcon = MemObj.transform.FindChild("Soldier_Icon").GetComponent<UITexture>();
	}
}
