/*
 * Drives five equipment slot widgets in a character inventory window. Init must run first: it
 * finds each slot's texture, level label, selection cover, promotion cover and equip-flash cover
 * under the given GameObject by child name. EquipDataUpdate reads the equipment list from the
 * inventory data manager and takes the entry keyed by the shown character's server id. It fills
 * each slot's icon, level text and the main window's per-slot data, or falls back to placeholder
 * textures. EquipPartPosition dims slots that do not fit the selected item, and Btn handles slot
 * clicks. Most shared state lives on the main inventory window singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGUICharEquipinfo
{

	GameObject					MemWin;
	/// <summary>
	/// These five parallel arrays are indexed by slot number 0 to 4, matching the "Equip_i" and
	/// "Cover_i" child names.
	/// </summary>
	UITexture[]					MemEquipPart = new UITexture[5];
	UILabel[]					MemLevelText = new UILabel[5];
	UISprite[]					MemCover = new UISprite[5];
	UISprite[]					MemPromotionCover = new UISprite[5];
	UISprite[]					MemEquipCover = new UISprite[5];
	CGUIToolTip					MemTootip;

	public CGUICharEquipinfo()
	{
	}

	public void Init(GameObject obj_)
	{
		MemWin=obj_;


		for(int i=0 ; i<MemEquipPart.Length ; i++)
		{
			MemEquipPart[i]=MemWin.transform.FindChild("Equip_"+i).GetComponent<UITexture>();
			MemLevelText[i]=MemEquipPart[i].transform.FindChild("Text").GetComponent<UILabel>();
			MemCover[i]=MemWin.transform.FindChild("Cover_"+i).GetComponent<UISprite>();
			MemPromotionCover[i]=MemEquipPart[i].transform.FindChild("Cover_2").GetComponent<UISprite>();
			// Promotion and equip-flash covers start hidden. EquipDataUpdate and
			// SoltEuipCoverEftOn turn them on later.
			MemPromotionCover[i].gameObject.SetActive(false);

			MemEquipCover[i]=MemEquipPart[i].transform.FindChild("EuipCover").GetComponent<UISprite>();
			MemEquipCover[i].gameObject.SetActive(false);
		}

		
		MemTootip=INGUIWinFactory.CreateToolTip(MemWin);

	}

	public void EquipDataUpdate()
	{
		// With no equipment entries at all, every slot is reset to its placeholder and the
		// window's slot data is cleared before returning.
		if( CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList().Count==0)
		{
			for(int i=0 ; i<MemEquipPart.Length ; i++)
			{						
				// Slot 4's placeholder depends on the character's rank: below 7 it uses texture 2,
				// otherwise 6. Slots 0 to 3 use i+3, giving textures 3 to 6.
				if(i==4)
				{
					if(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId).MemMercenaryBase.MemRank<7 )
					{
						MemEquipPart[i].sellectTextureNum = 2;
					}
					else
					{
						MemEquipPart[i].sellectTextureNum = 6;
					}
					// Every slot gets a click handler in this branch.
					UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
				}
				else
				{	
					MemEquipPart[i].sellectTextureNum = i+3;
					UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
				}
				CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SetEquipPartData(null,i);
				MemLevelText[i].text=string.Empty;
				MemCover[i].gameObject.SetActive(false);
			}
			return;		
		}

		foreach(KeyValuePair<long, CItem[]> item in CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList())
		{
			// An entry keyed 0 or keyed to another character clears every slot. The loop goes on,
			// so a later matching entry still overwrites them. If no entry matches, all slots stay
			// cleared.
			if( item.Key==0 || item.Key != CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId )
			{
				for(int i=0 ; i<MemEquipPart.Length ; i++)
				{					
					if(i==4)
					{
						if(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId).MemMercenaryBase.MemRank<7 )
						{
							MemEquipPart[i].sellectTextureNum = 2;
						}
						else
						{
							MemEquipPart[i].sellectTextureNum = 6;
						}
						UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
					}
					else
					{	
						MemEquipPart[i].sellectTextureNum = i+3;
						UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
					}
					CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SetEquipPartData(null,i);
					MemLevelText[i].text=string.Empty;
					MemCover[i].gameObject.SetActive(false);
				}				
			}
			else
			{
				for(int i=0 ; i<MemEquipPart.Length ; i++)
				{
					MemCover[i].gameObject.SetActive(false);
					// A null element marks an empty slot. item.Value is read at indexes 0 to 4, so
					// each array needs at least five elements.
					if(item.Value[i]==null)
					{
						if(i==4)
						{
							if(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId).MemMercenaryBase.MemRank<7 )
							{
								MemEquipPart[i].sellectTextureNum = 2;
							}
							else
							{
								MemEquipPart[i].sellectTextureNum = 6;
							}
							UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
						}
						else
						{
							MemEquipPart[i].sellectTextureNum = i+3;
							UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
						}
						CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SetEquipPartData(null,i);
						MemLevelText[i].text=string.Empty;
					}
					else
					{
						// While the promotion panel is open, skill books get the promotion cover.
						// So do equipment items with grade 6 or more, or with a level below
						// LimitEnchant. These items are also drawn at alpha 1, nearly transparent.
						if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemPromotionOpen)
						{
							if(item.Value[i].BaseItem.Type == Common.eItemType.eSkillBook)
							{
								MemPromotionCover[i].gameObject.SetActive(true);
								MemEquipPart[i].color = new Color32(255,255,255,1);
							}
							else
							{
								CEquipItem eItem = item.Value[i].BaseItem as CEquipItem;
								if(eItem.Grade>=6 || eItem.LimitEnchant > (byte)item.Value[i].Level )
								{
									MemPromotionCover[i].gameObject.SetActive(true);
									MemEquipPart[i].color = new Color32(255,255,255,1);									
								}
							}
							
						}
						else
						{
							MemPromotionCover[i].gameObject.SetActive(false);
							MemEquipPart[i].color = new Color32(255,255,255,255);
						}
						MemEquipPart[i].sellectTextureNum = item.Value[i].BaseItem.IconNumber;
						CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SoltLevelText(MemLevelText[i],(byte)item.Value[i].Level);

						// The equip-flash check only runs when the main window has a selected
						// item.
						if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData!=null)
						{
							SoltEuipCoverEftOn(item.Value[i].ItemPk,CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData.ItemPk,i);
						}

						CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SetEquipPartData(item.Value[i],i);
						UIEventListener.Get(MemEquipPart[i].gameObject).onClick = Btn;
					}
				}
				// Only the first matching entry is applied; no later entry is read.
				break;
			}
		}
	}

	public void EquipPartPosition()
	{
		// With the bottom popup open and an item selected, only the slot whose index equals the
		// item's type cast to int stays opaque. The others get alpha 1. For example, type 1 lights
		// slot 1 and dims slots 0, 2, 3 and 4. Type 3 lights both slots 3 and 4, then stops the
		// loop. With no selected item, colours are left unchanged.
		if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemBottomPopupOpen)
		{
			for(int i=0 ; i<MemEquipPart.Length ; i++)
			{				
				if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData!=null)
				{
					if(i==3 )
					{
						if(i==(int)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData.BaseItem.Type)
						{
							MemEquipPart[i].color=new Color32(255,255,255,255);
							MemEquipPart[i+1].color=new Color32(255,255,255,255);
							break;
						}
						else
						{
							MemEquipPart[i].color=new Color32(255,255,255,1);
						}
					}
					else if( i==(int)CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ItemData.BaseItem.Type)
					{
						MemEquipPart[i].color=new Color32(255,255,255,255);
					}
					else
					{
						MemEquipPart[i].color=new Color32(255,255,255,1);
					}
				}

			}
		}
		else
		{
			// Without the bottom popup, every slot is drawn fully opaque.
			for(int i=0 ; i<MemEquipPart.Length ; i++)
			{
				MemEquipPart[i].color =  new Color32(255,255,255,255);
			}
		}
	}

	/// <summary>
	/// Only hides the window; the arrays and cover states are kept for the next show.
	/// </summary>
	public void Close()
	{
		MemWin.SetActive(false);
	}
	
	#region Function

	/// <summary>
	/// Click handler for every slot. The sound plays even when the click is then ignored because
	/// the upgrade panel is open.
	/// </summary>
	void Btn(GameObject ptr_, object obj_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		CItem			citem=null;
		// number starts at 10. A name that matches no case leaves citem null, and 10 is clamped to
		// type 3 below.
		int 			number=10;
		if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemUpGradeOpen)
		{
			return;
		}
		switch(ptr_.name)
		{
		case "Equip_0":
			citem = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetEquipPartData(0);
			number=0;
			break;
		case "Equip_1":
			citem = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetEquipPartData(1);
			number=1;
			
			break;
		case "Equip_2":
			citem = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetEquipPartData(2);
			number=2;
			break;
		case "Equip_3":
			citem = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetEquipPartData(3);
			number=3;
			break;
		case "Equip_4":
			citem = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetEquipPartData(4);
			number=4;
			// For slot 4 below rank 7, an OK popup opens. The handler still goes on to the null
			// check and then to the info window or the top popup.
			if(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId).MemMercenaryBase.MemRank<7)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335),CSingleton<CStringManager>.GetInst.GetString(1334) ,CSingleton<CStringManager>.GetInst.GetString(836),string.Empty ,string.Empty ,string.Empty ,null ,null , false, false, false );
			}
			break;
		}

		if(citem==null)
		{
			// An empty slot opens the equip info window for that slot's item type. Indexes above 3
			// map to type 3, so slot 4 gives type 3.
			CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().EquipInfoWinOpen((Common.eItemType)(number >3 ? 3 : number ));
			return;
		}



		// A filled slot shows its selection cover alone, then opens the top popup for its item.
		EquipCoverOn(number);
		CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().TopPopupOpen(citem);
	}

	/// <summary>
	/// Shows only the cover at number_. An index outside 0 to 4 hides them all.
	/// </summary>
	void EquipCoverOn(int number_)
	{
		for(int i=0 ; i<MemCover.Length ; i++)
		{
			if(i==number_)
			{
				MemCover[i].gameObject.SetActive(true);
			}
			else
			{
				MemCover[i].gameObject.SetActive(false);
			}

		}
	}
	public void EquipCoverAllOff()
	{
		for(int i=0 ; i<MemCover.Length ; i++)
		{
			MemCover[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The flash plays only when this slot holds the selected item and the window's equip-state
	/// flag is set. Clearing the flag makes it play once; the next refresh hides the cover.
	/// </summary>
	void SoltEuipCoverEftOn(long euqippk_ ,long mainpk_ ,int soltnumber_)
	{
		if(euqippk_ == mainpk_)
		{
			if(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemEquipState)
			{
				MemEquipCover[soltnumber_].gameObject.SetActive(true);
				EuipCoverEftStart(soltnumber_);
				CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemEquipState=false;
			}
			else
			{
				MemEquipCover[soltnumber_].gameObject.SetActive(false);
			}
		}
		else
		{
			MemEquipCover[soltnumber_].gameObject.SetActive(false);
		}	
	}

	void EuipCoverEftStart(int soltnumber_)
	{
		// Restarts the cover's TweenAlpha from its first frame so the fade replays on each equip.
		MemEquipCover[soltnumber_].GetComponent<TweenAlpha>().ResetToBeginning();	
		MemEquipCover[soltnumber_].GetComponent<TweenAlpha>().enabled=true;
	}
	
	#endregion
}
