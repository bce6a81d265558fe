/*
 * Drives the evolution and awakening panel of the soldier upgrade screen, choosing between the two
 * flows by the rank of the selected soldier. Init binds the child widgets and collects the
 * distinct material stone codes for ranks 1 to 6. Selection lives in SelectPK (the soldier to
 * upgrade) and SelectMatPK (the soldier consumed by awakening), where 0 means nothing is selected.
 * ScrollBarBtn and IconDelegate change these two keys and then call UpdateInfo, which redraws
 * every slot and sets MemCheckMat and MemSumMoney. ButtonDelegate reads those two values to decide
 * whether to send the request to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Three icon slots: index 0 shows the soldier being upgraded, index 1 the stone item it needs, and
/// index 2 the material soldier used only at rank 6.
/// </summary>
public class CGUIEvolution : ISoldierUpgradeLeftWin
{
	private UILabel	MemGoldTxt;		// 엑설런스 비용

	private UIScrollView3 MemScrl = null;
	
	private const int TEX_NUM = 3;
	/// <summary>
	/// Slot 1 has no Enchant label, because Init skips that lookup when i is 1, so code that
	/// touches Enchant must not reach index 1.
	/// </summary>
	ReinIconInfo[] MemIcons = new ReinIconInfo[TEX_NUM];
	
	/// <summary>
	/// Distinct stone codes in the order they first appear for ranks 1 to 6; UpdateInfo gives each
	/// code its own MemMatItem slot by position.
	/// </summary>
	List<uint> MemMatID = new List<uint>();
	
	private const int MAT_ITEM = 4;
	public class MaterialItem
	{
		public UITexture Icon;
		public UILabel IconText;
	}
	/// <summary>
	/// Inventory counters for the stones; UpdateInfo fills them in MemMatID order, one slot per
	/// code.
	/// </summary>
	MaterialItem[] MemMatItem = new MaterialItem[MAT_ITEM];
	
	private UILabel m_MatName = null;
	private GameObject m_MatNameObject = null;
	
	// UIObject
	public long SelectPK = 0;
	/// <summary>
	/// Key of the material soldier for awakening; ScrollBarBtn sets it only while the main soldier
	/// is rank 6.
	/// </summary>
	public long SelectMatPK = 0;
	
	UITexture MemMatEmptyIcon;

	UISlider MemStarRoot;			// 별
	UISprite MemStar6;				// 진화 하는데 별에 퍼져보이는 효과가 있음

	UILabel MemBtnText;
	
	GameObject MemStar6Plus;		// 별 6개일때 사용될 오브젝

	private UILabel MemHelpText;
	private UILabel MemTitleText;

	private int MemItemCount;

	public override bool BeforeLoading()
	{
		return true;
	}
	
	public override void Init()
	{
		// Every lookup here depends on this exact child hierarchy of the window prefab; a renamed
		// child leaves a null and the GetComponent call throws.
		MemHelpText = MemWin.transform.FindChild("Info/Evolution_Text").GetComponent<UILabel>();
		
		MemTitleText = MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>();
		
		// Each slot is found by the name "Slot/Icon" plus its index, so slot i must be named
		// Icon0, Icon1 or Icon2.
		for (int i = 0; i < TEX_NUM; ++i)
		{
			MemIcons[i] = new ReinIconInfo();
			MemIcons[i].Icon = MemWin.transform.FindChild("Slot/Icon" + i.ToString()).GetComponent<UITexture>();
			UIEventListener.Get(MemIcons[i].Icon.gameObject).onClick = IconDelegate;
			
			if (i != 1)
			{
				MemIcons[i].Enchant = MemIcons[i].Icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			}
			
			MemIcons[i].Level = MemIcons[i].Icon.transform.FindChild("Level_Text").GetComponent<UILabel>();
		}
		
		m_MatName = MemIcons[1].Icon.transform.FindChild("Tooltip/Sprite_BG/Label").GetComponent<UILabel>();
		m_MatNameObject = MemIcons[1].Icon.transform.FindChild("Tooltip").gameObject;
		
		MemStarRoot = MemWin.transform.FindChild("Info/Progress Bar").GetComponent<UISlider>();
		MemStar6 = MemWin.transform.FindChild("Info/Progress Bar/Star_BG/Star6").GetComponent<UISprite>();
		
		MemStar6Plus = MemWin.transform.FindChild("Info/Star6Plus").gameObject;
		
		GameObject Ok = MemWin.transform.FindChild("Button").gameObject;
		UIEventListener.Get(Ok).onClick = ButtonDelegate;

		// 마법가루 아이콘에 툴팁을 프리팹 로딩 대신 밖에 그림
		UIEventListener.Get(MemIcons[1].Icon.gameObject).onClick = MatIconClick;
		
		MemBtnText = MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>();
		
		for (int i = 0; i < MAT_ITEM; ++i)
		{
			MemMatItem[i] = new MaterialItem();
			MemMatItem[i].Icon = MemWin.transform.FindChild("Material/Icon" + i.ToString()).GetComponent<UITexture>();
			MemMatItem[i].IconText = MemWin.transform.FindChild("Material/Icon" + i.ToString() + "/Text").GetComponent<UILabel>();
		}

		// The inner Icon1 texture under slot 1 shows the empty material picture; UpdateInfo sets
		// it back to texture 1 on every redraw.
		MemMatEmptyIcon = MemWin.transform.FindChild("Slot/Icon1/Icon1").GetComponent<UITexture>();
		
		MemGoldTxt = MemWin.transform.FindChild("Button/Gold_Text").GetComponent<UILabel>();
		// Goes through ranks 1 to 6 and adds a material code only if it is not already in the
		// list. For example, if ranks 1 and 2 share one stone code, the list keeps that code once.
		for (uint i = 1, count = 6; i <= count; ++i)
		{
			bool isAdd = false;
			CFriendEvolvData evolv = CSingleton<COtherXMLParser>.GetInst.GetFriendEvolvData(i);
			foreach (uint mat in MemMatID)
			{
				if (evolv.MaterialCode == mat)
				{
					isAdd = true;
					break;
				}
			}
			
			if (isAdd == false)
			{
				MemMatID.Add(evolv.MaterialCode);
			}
		}
	}

	public override void LanguageSetting()
	{
	}
	
	/// <summary>
	/// The stone tooltip icon opens the soldier grow navigation only when a main soldier is
	/// selected; with no selection the click does nothing.
	/// </summary>
	private void MatIconClick(GameObject go, object ob)
	{
		if (SelectPK != 0)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierGrow);
		}
	}

	/// <summary>
	/// Resets the slots with ClearIcon, redraws them with UpdateInfo, then shows the window through
	/// the base class.
	/// </summary>
	public override void Open(object value_)
	{
		// The scroll view is taken from the open argument; with the as cast it is null for any
		// other type, and ScrollBarBtn and IconDelegate dereference it.
		MemScrl = value_ as UIScrollView3;
		
		ClearIcon();
		UpdateInfo();
		base.Open();
		
		// 튜토리얼 - 진화
		if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_4)
			CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto5();
	}

	public override void Close()
	{
		base.Close();
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	public override void Update()
	{
		
	}

	/// <summary>
	/// Resets both keys to 0 and shows empty icons at full alpha. Texture 1 is the empty picture,
	/// while slot 1 is set to texture 0. The star bar is left active and full.
	/// </summary>
	public override void ClearIcon()
	{
		SelectPK = 0;
		SelectMatPK = 0;
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(445);
		
		foreach (var icon in MemIcons)
		{
			icon.Icon.sellectTextureNum = 1;	// 0은 텍스쳐 로딩이 완료가 안되서 빈아이콘 1을 넣어줌
			// Keeps the RGB of slot 2 and forces alpha back to 1, which undoes the near-zero alpha
			// that the evolution branch of UpdateInfo gives slot 2.
			icon.Icon.color = new Color(MemIcons[2].Icon.color.r, MemIcons[2].Icon.color.g, MemIcons[2].Icon.color.b, 1);
			icon.Level.text = string.Empty;
			if (null != icon.Enchant)
			{
				icon.Enchant.text = string.Empty;
			}
		}
		
		MemIcons[1].Icon.sellectTextureNum = 0;
		m_MatNameObject.SetActive(false);
		
		MemGoldTxt.text = "0";
		
		MemStarRoot.gameObject.SetActive(true);
		MemStar6Plus.SetActive(false);
		
		MemStarRoot.value = 1;
		MemStar6.fillAmount = 1;
	}

	/// <summary>
	/// Rebuilds the whole display from SelectPK and SelectMatPK and, as a side effect, sets
	/// MemCheckMat and MemSumMoney for ButtonDelegate to read. It first refreshes stone counts and
	/// default texts, then takes one of three branches: rank 6 awakening, lower rank evolution, or
	/// no selection.
	/// </summary>
	public override void UpdateInfo()
	{
		int StoneCount = 0;
		// Writes into MemMatItem by position, so the number of codes in MemMatID must not be
		// larger than MAT_ITEM (4).
		foreach (uint stoneCode in MemMatID)
		{
			CBaseItem baseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(stoneCode);
			int count = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(stoneCode);
			
			MemMatItem[StoneCount].Icon.sellectTextureNum = baseItem.IconNumber;
			MemMatItem[StoneCount].IconText.text = "x" + count.ToString();
			
			StoneCount++;
		}
		
		// Both star displays are hidden here by default; the rank branches below switch on
		// whichever one applies.
		MemStarRoot.gameObject.SetActive(false);
		MemStar6Plus.gameObject.SetActive(false);
		
		MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(389);
		MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(389);
		
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(393);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(393);

		m_MatNameObject.SetActive(false);
		MemMatEmptyIcon.sellectTextureNum = 1;

		if (0 < SelectPK)
		{
			// If the key is stale (no longer in the soldier data), the method logs and returns,
			// and the slots keep their previous contents.
			if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SelectPK) == false)
			{
				CLog.LogA("MemSoldierData NULL, PKNum = " + SelectPK);
				return;
			}

			CSoldierDataBase soldierData = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
			// Rank 6 is the top rank, so it uses the awakening flow: the Star6Plus object replaces
			// the star bar and a material soldier goes in slot 2.
			if (6 == soldierData.MemMercenaryBase.MemRank)
			{
				MemStarRoot.gameObject.SetActive(false);
				MemStar6Plus.SetActive(true);
				
				CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
				MemIcons[0].Icon.sellectTextureNum = soldier.MemMercenaryBase.MemTexture;
				if (soldier.MemEnchant != 0)
				{
					MemIcons[0].Enchant.text = "+" + soldier.MemEnchant.ToString();
				}
				
				if (soldier.MemLevel != 0)
				{
					MemIcons[0].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + soldier.MemLevel.ToString();
				}

				// The stone and the amount needed come from the evolution table row for the
				// soldier's current rank.
				CFriendEvolvData evolv = CSingleton<COtherXMLParser>.GetInst.GetFriendEvolvData(soldier.MemMercenaryBase.MemRank);
				CBaseItem baseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(evolv.MaterialCode);
				
				int count = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(evolv.MaterialCode);
				MemIcons[1].Icon.sellectTextureNum = baseItem.IconNumber;
				m_MatNameObject.SetActive(true);
				// The stone name is indexed by MemLanguageType here, while the evolution branch
				// indexes it by CStringManager.MemStringType.
				m_MatName.text = baseItem.Name[(int)MemLanguageType];

				// DEVIDE turns 0 to 255 colour bytes into the 0 to 1 floats that Color takes.
				const float DEVIDE = 1.0f / 255.0f;
				// The required amount turns reddish when the inventory holds fewer stones than
				// needed, and MemCheckMat records the result for ButtonDelegate. For example,
				// holding 3 stones with 5 needed gives red text and false.
				if (count < evolv.MaterialValue)
				{
					MemIcons[1].Level.color = new Color(255.0f * DEVIDE, 67.0f * DEVIDE, 24.0f * DEVIDE);
					MemCheckMat = false;
				}
				else
				{
					MemIcons[1].Level.color = new Color(255.0f * DEVIDE, 245.0f * DEVIDE, 230.0f * DEVIDE);
					MemCheckMat = true;
				}
				MemIcons[1].Level.text = evolv.MaterialValue.ToString();
				
				// Slot 2 is made fully visible and empty again before it is filled, so a material
				// soldier that was just deselected disappears.
				MemIcons[2].Icon.color = new Color(MemIcons[2].Icon.color.r, MemIcons[2].Icon.color.g, MemIcons[2].Icon.color.b, 1);
				MemIcons[2].Icon.sellectTextureNum = 1;
				MemIcons[2].Enchant.text = string.Empty;
				MemIcons[2].Level.text = string.Empty;

				// When the material key is stale, the method returns early, so the cost, button
				// text and help texts below are not updated for this draw.
				if (0 < SelectMatPK)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SelectMatPK) == false)
					{
						CLog.LogError("MemSoldierData NULL, SelectMatPK = " + SelectMatPK);
						return;
					}
					
					CSoldierDataBase soldierData1 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectMatPK];
					MemIcons[2].Icon.sellectTextureNum = soldierData1.MemMercenaryBase.MemTexture;
					if (soldierData1.MemEnchant != 0)
					{
						MemIcons[2].Enchant.text = "+" + soldierData1.MemEnchant.ToString();
					}
					
					if (soldierData1.MemLevel != 0)
					{
						MemIcons[2].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + soldierData1.MemLevel.ToString();
					}
				}
				else
				{
					MemIcons[2].Icon.sellectTextureNum = 1;
				}
				
				MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(446);
				// The awakening cost comes from the Awakening row of the cost table for rank 6.
				// Unlike evolution, it is not set to 0 during the tutorial and is not compared
				// with the player's gold.
				MercenaryEvolutionCost evolveRank6 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Awakening, soldier.MemMercenaryBase.MemRank);
				
				MemGoldTxt.text = string.Format("{0:N0}", evolveRank6.MemExpense);
				
				MemSumMoney = evolveRank6.MemExpense;
				
				MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(387);
				MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(387);
				
				MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(388);
				MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(388);
			}
			else
			{
				MemStarRoot.gameObject.SetActive(true);
				MemStar6Plus.SetActive(false);
				
				CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
				
				// Each star is one sixth of the bar. For example, with MemMaxRank 5 and MemRank 3,
				// the bar value is about 0.833 and the Star6 fill is 4/6, about 0.667, which marks
				// the rank the soldier will reach.
				MemStarRoot.value = 0.16666667f * soldier.MemMercenaryBase.MemMaxRank;
				MemStar6.fillAmount = 0.16666667f * (soldier.MemMercenaryBase.MemRank + 1);
				
				MemIcons[0].Icon.sellectTextureNum = soldier.MemMercenaryBase.MemTexture;
				if (soldier.MemEnchant != 0)
				{
					MemIcons[0].Enchant.text = "+" + soldier.MemEnchant.ToString();
				}
				
				if (soldier.MemLevel != 0)
				{
					MemIcons[0].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + soldier.MemLevel.ToString();
				}
				
				CFriendEvolvData evolv = CSingleton<COtherXMLParser>.GetInst.GetFriendEvolvData(soldier.MemMercenaryBase.MemRank);
				CBaseItem baseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(evolv.MaterialCode);
				
				int count = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(evolv.MaterialCode);
				MemIcons[1].Icon.sellectTextureNum = baseItem.IconNumber;
				m_MatNameObject.SetActive(true);

				m_MatName.text = baseItem.Name[(int)CStringManager.MemStringType];

				const float DEVIDE = 1.0f / 255.0f;
				if (count < evolv.MaterialValue)
				{
					MemIcons[1].Level.color = new Color(255.0f * DEVIDE, 67.0f * DEVIDE, 24.0f * DEVIDE);
					MemCheckMat = false;
				}
				else
				{
					MemIcons[1].Level.color = new Color(255.0f * DEVIDE, 245.0f * DEVIDE, 230.0f * DEVIDE);
					MemCheckMat = true;
				}
				MemIcons[1].Level.text = evolv.MaterialValue.ToString();
				
				// Alpha 0.00392 is about 1/255, so the material soldier slot is practically
				// invisible while evolving below rank 6.
				MemIcons[2].Icon.color = new Color(MemIcons[2].Icon.color.r, MemIcons[2].Icon.color.g, MemIcons[2].Icon.color.b, 0.00392f);
				MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(445);
				
				// 진화 비용
				MercenaryEvolutionCost evolveRank = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Evolution, soldier.MemMercenaryBase.MemRank);
				
				MemSumMoney = evolveRank.MemExpense;
				// While the upgrade tutorial has not ended, evolution is free, so both the gold
				// check and the displayed cost use 0.
				if( CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL )
				{
					MemSumMoney = 0;
				}

				if (MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
				{
					// The "[FF0000]" prefix is an NGUI colour tag that turns the cost red when the
					// player does not have enough gold.
					MemGoldTxt.text = "[FF0000]" + string.Format("{0:N0}", MemSumMoney);
				}
				else
				{
					MemGoldTxt.text = string.Format("{0:N0}", MemSumMoney);		// 보유 골드 비교
				}
				
				// 텍스트 문제해결
				MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(385);
				MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(385);
				
				MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(386);
				MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(386);
			}
		}
		else
		{
			// With no main soldier selected, the material key is cleared as well, so a material
			// can never stay selected without its main soldier.
			MemIcons[0].Icon.sellectTextureNum = 1;
			MemIcons[0].Enchant.text = string.Empty;
			MemIcons[0].Level.text = string.Empty;
			
			SelectMatPK = 0;
			MemIcons[2].Icon.sellectTextureNum = 1;
			
			MemIcons[1].Icon.sellectTextureNum = 0;
			MemIcons[1].Level.text = string.Empty;
			
			MemIcons[2].Enchant.text = string.Empty;
			MemIcons[2].Level.text = string.Empty;
		}
	}
	
	/// <summary>
	/// Handles a tap on a soldier in the list. The checks run in a fixed order and most of them
	/// return early: leader, deselecting the main soldier, deselecting the material, a material
	/// already chosen, a rank below 6, defence use, and an inactive soldier. After those, the tap
	/// selects either the main soldier or the material. The base handler runs only when no main
	/// soldier was selected before the tap.
	/// </summary>
	public override void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
	{
		// The leader soldier can never be picked, as either the main soldier or the material.
		if (CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID == obj_.MemData.SerPK)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
			                    									CSingleton<CStringManager>.GetInst.GetString(925),
			                    									CSingleton<CStringManager>.GetInst.GetString(927),
			                    									CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
			return;
		}
		
		// Tapping the selected main soldier again clears both selections, and the scroll list then
		// reselects its rows.
		if (obj_.MemData.SerPK == SelectPK)
		{
			SelectPK = 0;
			SelectMatPK = 0;
			UpdateInfo();
			ClearIcon();
			
			MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
			
			return;
		}
		
		// Tapping the selected material again clears only the material, and the main soldier stays
		// selected.
		if (obj_.MemData.SerPK == SelectMatPK)
		{
			SelectMatPK = 0;
			UpdateInfo();
			
			MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
			
			return;
		}
		
		// Only one material may be chosen at a time, so any other tap while a material is set
		// shows string 928.
		if (0 < SelectMatPK)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
			                    								CSingleton<CStringManager>.GetInst.GetString(925),
			                    								CSingleton<CStringManager>.GetInst.GetString(928),
			                    								CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
			
			return;
		}
		
		// Below rank 6 no material soldier is used, so once a main soldier is chosen every further
		// tap on a different soldier is refused.
		if (0 < SelectPK)
		{
			CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK);
			
			if (6 > soldier.MemMercenaryBase.MemRank)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
				                    							CSingleton<CStringManager>.GetInst.GetString(925),
				                    							CSingleton<CStringManager>.GetInst.GetString(928),
				                    							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
				return;
			}
		}

		// The defence checks apply only to a soldier tapped as a material, so a soldier used in
		// defence can still be chosen as the main soldier.
		if (0 < SelectPK)
		{
			// The three flags are tested in this order: flag 0 together with flag 1 or 2 gives
			// string 1895, flag 0 alone gives 1894, and flag 1 or 2 alone gives 1893.
			bool[] defFlag = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(obj_.MemData.SerPK);

			if (defFlag[0])
			{
				if (defFlag[1] || defFlag[2])
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
					                    							CSingleton<CStringManager>.GetInst.GetString(925),
					                    							CSingleton<CStringManager>.GetInst.GetString(1895),
					                    							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
					return;
				}
			}
			
			if (defFlag[0])
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
				                    							CSingleton<CStringManager>.GetInst.GetString(925),
				                    							CSingleton<CStringManager>.GetInst.GetString(1894),
				                    							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
				return;
			}

			if (defFlag[1] || defFlag[2])
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
				                                            CSingleton<CStringManager>.GetInst.GetString(925),
				                                            CSingleton<CStringManager>.GetInst.GetString(1893),
				                                            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
				return;
			}
		}
		
		// Inactive soldiers are refused for both roles, and for the main soldier this is the first
		// check that applies.
		if (obj_.MemData.Active == false)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
			                    							CSingleton<CStringManager>.GetInst.GetString(925),
			                    							CSingleton<CStringManager>.GetInst.GetString(930),
			                    							CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
			
			return;
		}
		
		if (0 < SelectPK)
		{
			if (0 == SelectMatPK)
			{
				CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
				
				if (6 == soldier.MemMercenaryBase.MemRank)
				{
					// The tapped soldier becomes the material only if its MemCode equals the main
					// soldier's MemAwakeMatCode; if it does not match, the tap only redraws the
					// panel.
					if (soldier.MemMercenaryBase.MemAwakeMatCode == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[obj_.MemData.SerPK].MemMercenaryBase.MemCode)
					{
						SelectMatPK = obj_.MemData.SerPK;
					}
				}

				UpdateInfo();
				
				return;
			}
		}
		else
		{
			// Picking the first soldier clears the panel, stores its key, redraws, and then moves
			// the tutorial forward.
			ClearIcon();
			SelectPK = obj_.MemData.SerPK;
			UpdateInfo();

			// 튜토리얼 - 진화용병선택
			CSingleton<CGUITutorialMgr>.GetInst.SoldierEvolutionProcess(6);
			// 튜토리얼 - 진화(Ex용병선택)
			if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_5)
				CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto6();
		}
		
		base.ScrollBarBtn(obj_);
	}

	/// <summary>
	/// A version of the confirm action that does not check gold or stone counts. It sends awakening
	/// or evolution for the current selection and sets the result popup type, 2 for awakening and 3
	/// for evolution. At tutorial step 6, it calls Tuto7 instead of sending the evolution.
	/// </summary>
	private void Tutorial_ButtonDelegate(GameObject obj_, object data_)
	{
		if (0 < SelectPK)
		{
			CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];

			if (6 == soldier.MemMercenaryBase.MemRank)
			{
				if (0 < SelectMatPK)
				{
					CSingleton<ServerManager>.GetInst.SendSoldierWakeup(SelectPK, SelectMatPK);

					// The result popup is prepared only if it is already in the popup list;
					// otherwise the request is still sent, but no popup data is set.
					if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
					{
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(2);
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));
					}
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
					                    									CSingleton<CStringManager>.GetInst.GetString(925),
					                    									CSingleton<CStringManager>.GetInst.GetString(931),
					                    									CSingleton<CStringManager>.GetInst.GetString(836), 
																			string.Empty, string.Empty, string.Empty);
				}
			}
			else
			{
				// At tutorial step 6, the tutorial manager handles the step and no evolution
				// request reaches the server.
				if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_6)
					CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto7();
				else
					CSingleton<ServerManager>.GetInst.SendSoldierEvolution(SelectPK);
				
				CSingleton<CGUITutorialMgr>.GetInst.SoldierUpGradePk = SelectPK;

				if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
				{
					(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(3);
					(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));
				}
			}
		}
		else
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
			                    								CSingleton<CStringManager>.GetInst.GetString(925),
			                    								CSingleton<CStringManager>.GetInst.GetString(932),
			                    								CSingleton<CStringManager>.GetInst.GetString(836), 
																string.Empty, string.Empty, string.Empty);
		}
		// 튜토리얼 - 진화진화
		CSingleton<CGUITutorialMgr>.GetInst.SoldierEvolutionProcess(7);
	}

	/// <summary>
	/// Set by UpdateInfo; true when the inventory holds at least the number of stones needed for
	/// the current rank.
	/// </summary>
	private bool MemCheckMat;
	/// <summary>
	/// Cost from the last UpdateInfo call; ButtonDelegate compares it with PlayerGold before doing
	/// anything else.
	/// </summary>
	private uint MemSumMoney = 0;
	/// <summary>
	/// Confirm button: checks gold first, then the rank decides between awakening (which also needs
	/// a material soldier and enough stones) and evolution (which needs enough stones). Every path
	/// either sends the request or opens a popup or navigation window.
	/// </summary>
	private void ButtonDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// Gold is checked before the selection, so with too little gold the gold popup opens even
		// when nothing is selected.
		if (CSingleton<CPlayerManager>.GetInst.PlayerGold < MemSumMoney)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
			return;
		}
		
		if (0 < SelectPK)
		{
			CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
			
			// Awakening needs both a rank 6 main soldier and a chosen material; without a material
			// it shows string 931.
			if (6 == soldier.MemMercenaryBase.MemRank)
			{
				if (0 < SelectMatPK)
				{
					// Too few stones opens the soldier grow navigation instead of sending the
					// request.
					if (MemCheckMat == false)
					{
						CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierGrow);
						return;
					}
					
					CSingleton<ServerManager>.GetInst.SendSoldierWakeup(SelectPK, SelectMatPK);
					if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
					{
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(2);
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true);
					}
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
					                    									CSingleton<CStringManager>.GetInst.GetString(925),
					                    									CSingleton<CStringManager>.GetInst.GetString(931),
					                    									CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
				}
			}
			else
			{
				// Evolution has no material soldier; only the stone count stored in MemCheckMat
				// has to pass.
				if (true == MemCheckMat)
				{
					// The evolution request goes to the server only after the tutorial has ended;
					// during the tutorial, the result popup is still prepared and Tuto7 may run.
					if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eEND_TUTORIAL)
						CSingleton<ServerManager>.GetInst.SendSoldierEvolution(SelectPK);
					
					if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
					{
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(3);
						(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));
						(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true);
					}

					// 튜토리얼 - 진화(Ex진화)
					if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_6)
						CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto7();
				}
				else
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierGrow);
				}
			}
		}
		else
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
			                    								CSingleton<CStringManager>.GetInst.GetString(925),
			                    								CSingleton<CStringManager>.GetInst.GetString(932),
			                    								CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Slot clicks: Icon0 clears the whole selection, Icon2 clears only the material; then the
	/// panel is redrawn and the scroll list reselects its rows.
	/// </summary>
	private void IconDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// Icon1 never reaches this switch because its click handler is replaced by MatIconClick in
		// Init.
		switch (obj_.name)
		{
		case "Icon0":
			ClearIcon();
			break;
		case "Icon2":
			SelectMatPK = 0;
			break;
		}
		
		UpdateInfo();
		
		MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
}
