/*
 * Drives the rank-up panel of the siege upgrade window. Init binds the widgets and hooks both the
 * upgrade button and the four material-strip icons. Open resets the panel to an empty state
 * through DataUpDate(0). A later DataUpDate with a unit code fills current stats, next-rank stats,
 * recipe materials and gold cost, and caches the unit, recipe and cost. The button handler reads
 * that cache to check materials and then gold before sending a rank-up request keyed by the unit's
 * PkNum and recipe ID, or offers GoWarfare when materials are short. Every DataUpDate call also
 * refreshes the material strip, whatever unit is selected.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CGUISiegeUpgrade_Upgrade
{

	/// <summary>
	/// There are four name labels but only three value rows. Values map to Grid1 rows 1 to 3
	/// (attack, defence, HP) because Grid1 row 0 holds the next-rank star bar instead.
	/// </summary>
	UILabel[] MemStatusName = new UILabel[4]; // 유닛 상태 텍스트 
	UILabel[] MemStatusNowValue = new UILabel[3];
	UILabel[] MemStatusArrow = new UILabel[3];
	UILabel[] MemStatusNextValue = new UILabel[3];

	/// <summary>
	/// The two recipe slots are indexed like MaterialCode and MaterialValue of the cached recipe.
	/// </summary>
	UITexture[] MemMaterialSlot = new UITexture[2];
	UILabel[] MemMaterialSlotValue = new UILabel[2];

	/// <summary>
	/// The four-entry inventory strip is filled from the siege-stone item list. Its length sets how
	/// many list entries DataUpDate reads.
	/// </summary>
	UITexture[] MemMaterialIcon = new UITexture[4];
	UILabel[] MemMaterialValue = new UILabel[4];
	
	GameObject MemObj;

	UILabel MemTitleText;
	UISlider MemStar;
	UISlider MemNextStar;
	GameObject MemBtn;
	UISprite MemBtnIcon;
	UILabel MemBtnCostText;
	UILabel MemBtnText;
	
	GameObject MemModelPos;
	
	/// <summary>
	/// The nonzero branch of DataUpDate caches these for BtnDelegate. The zero branch resets only
	/// MemUnitData.UnitID and leaves the recipe and cost as they were.
	/// </summary>
	int MemCost;
	sTownUnit MemUnitData;
	CSiegeUnitRacipe MemRacipeData;
	
	/// <summary>
	/// Set only by SetScrollType and read only by TextSetting, which chooses the title string from
	/// it.
	/// </summary>
	int MemScrollType;


	/// <summary>
	/// delegate_ is the caller's click handler for the material icons. This class only attaches it
	/// and never calls it.
	/// </summary>
	public void Init(GameObject obj_,UIEventListener.VoidDelegate delegate_)
	{ // 초기화 
		MemObj = obj_;
		
		// Every path is a fixed child name under the panel root. A missing child makes FindChild
		// return null, and the GetComponent call then throws during Init.
		MemTitleText = MemObj.transform.FindChild("Title/Label").GetComponent<UILabel> ();
		MemStatusName [0] = MemObj.transform.FindChild ("Info/Grid0/Info_0").GetComponent<UILabel> ();
		MemStatusName [1] = MemObj.transform.FindChild ("Info/Grid0/Info_1").GetComponent<UILabel> ();
		MemStatusName [2] = MemObj.transform.FindChild ("Info/Grid0/Info_2").GetComponent<UILabel> ();
		MemStatusName [3] = MemObj.transform.FindChild ("Info/Grid0/Info_3").GetComponent<UILabel> ();
		
		MemStatusNowValue [0] = MemObj.transform.FindChild ("Info/Grid1/1/Value").GetComponent<UILabel> ();
		MemStatusNowValue [1] = MemObj.transform.FindChild ("Info/Grid1/2/Value").GetComponent<UILabel> ();
		MemStatusNowValue [2] = MemObj.transform.FindChild ("Info/Grid1/3/Value").GetComponent<UILabel> ();
		
		MemStatusArrow [0] = MemObj.transform.FindChild ("Info/Grid1/1/Trg" ).GetComponent<UILabel> ();
		MemStatusArrow [1] = MemObj.transform.FindChild ("Info/Grid1/2/Trg" ).GetComponent<UILabel> ();
		MemStatusArrow [2] = MemObj.transform.FindChild ("Info/Grid1/3/Trg" ).GetComponent<UILabel> ();
		
		MemStatusNextValue [0] = MemObj.transform.FindChild ("Info/Grid1/1/PlusValue").GetComponent<UILabel> ();
		MemStatusNextValue [1] = MemObj.transform.FindChild ("Info/Grid1/2/PlusValue").GetComponent<UILabel> ();
		MemStatusNextValue [2] = MemObj.transform.FindChild ("Info/Grid1/3/PlusValue").GetComponent<UILabel> ();
		
		MemStar = MemObj.transform.FindChild ("ProgressBar_Siege").GetComponent<UISlider> ();
		MemNextStar = MemObj.transform.FindChild ("Info/Grid1/0/ProgressBar").GetComponent<UISlider> ();
		
		MemBtn = MemObj.transform.FindChild ("Button").gameObject;
		MemBtnIcon = MemObj.transform.FindChild ("Button/Gold_Img").GetComponent<UISprite> ();
		MemBtnCostText = MemObj.transform.FindChild ("Button/Gold_Text").GetComponent<UILabel> ();
		MemBtnText = MemObj.transform.FindChild ("Button/Upgrade_Text" ).GetComponent<UILabel> ();
		
		MemMaterialSlot [0] = MemObj.transform.FindChild ("Slot/Icon0/Item_Icon").GetComponent<UITexture> ();
		MemMaterialSlot [1] = MemObj.transform.FindChild ("Slot/Icon1/Item_Icon").GetComponent<UITexture> ();
		MemMaterialSlotValue [0] = MemObj.transform.FindChild ("Slot/Icon0/Text").GetComponent<UILabel> ();
		MemMaterialSlotValue [1] = MemObj.transform.FindChild ("Slot/Icon1/Text").GetComponent<UILabel> ();
		
		MemMaterialIcon [0] = MemObj.transform.FindChild ("Material/Icon0" ).GetComponent<UITexture> ();
		MemMaterialIcon [1] = MemObj.transform.FindChild ("Material/Icon1" ).GetComponent<UITexture> ();
		MemMaterialIcon [2] = MemObj.transform.FindChild ("Material/Icon2" ).GetComponent<UITexture> ();
		MemMaterialIcon [3] = MemObj.transform.FindChild ("Material/Icon3"  ).GetComponent<UITexture> ();
		
		MemMaterialValue [0] = MemObj.transform.FindChild ("Material/Icon0/Text" ).GetComponent<UILabel> ();
		MemMaterialValue [1] = MemObj.transform.FindChild ("Material/Icon1/Text" ).GetComponent<UILabel> ();
		MemMaterialValue [2] = MemObj.transform.FindChild ("Material/Icon2/Text" ).GetComponent<UILabel> ();
		MemMaterialValue [3] = MemObj.transform.FindChild ("Material/Icon3/Text" ).GetComponent<UILabel> ();
		
		// The model anchor is the GameObject child inside the Slot group, not the Slot root
		// itself.
		MemModelPos = MemObj.transform.FindChild ("Slot/GameObject").gameObject;




		// Every material icon gets the same caller handler and the string GoWarfare as its
		// listener parameter.
		for(int i=0;i<MemMaterialIcon.Length;i++)
		{
			UIEventListener.Get(MemMaterialIcon[i].gameObject).parameter = "GoWarfare";
			UIEventListener.Get(MemMaterialIcon[i].gameObject).onClick = delegate_;
		}
		
		// The upgrade button always routes to BtnDelegate, which relies on the cache left by the
		// last DataUpDate.
		UIEventListener.Get (MemBtn).onClick = BtnDelegate;
		
		}

	public void Open()
	{ // 창 열기 
		MemObj.SetActive (true);
		// The scroll type is reset before the zero-code update, so TextSetting shows the type-0
		// title. A caller that wants the other title must call SetScrollType and then DataUpDate
		// after Open, because only DataUpDate reapplies the text.
		SetScrollType (0);
		DataUpDate (  0 );
		// The rank-up tutorial is started on every Open, after the panel has been reset.
		CSingleton<CTutorialManager>.GetInst.StartTutorial( eTutorialNavi.Tutorial_SiegeUpgrade );
		
	}

	public void Close()
	{ // 창 닫기 
		MemObj.SetActive (false);
	}

	public void TextSetting()
	{ // text 세팅 

		

		if (MemScrollType == 0) {
			
			MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString( 1560 );
			MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1560);
		}
		else {
			
			MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString( 1561 );
			MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1561);
		}
		
		
		MemStatusName[0].text = CSingleton<CStringManager>.GetInst.GetString( 1676 );
		MemStatusName[1].text = CSingleton<CStringManager>.GetInst.GetString( 1562 );
		MemStatusName[2].text = CSingleton<CStringManager>.GetInst.GetString( 1563 );
		MemStatusName[3].text = CSingleton<CStringManager>.GetInst.GetString( 1564 );
		
		MemStatusName[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1676);
		MemStatusName[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1562);
		MemStatusName[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1563);
		MemStatusName[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1564);
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString( 1565 );
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1565);
	}

	public void SetScrollType( int type_ )
	{ // 싲루 타입 구분 0 : 우리편 st수성 , 1 : 상대편 수성 

		MemScrollType = type_;

		}

	public void DataUpDate(  uint code_  )
	{ // 데이터 업데이트 

		// A zero code means no unit is selected. Any other code is resolved in turn through the
		// town unit manager, the mercenary table and the recipe table.
		if (code_ != 0) {


						sTownUnit data = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData (code_);
						// This is the cached unit that BtnDelegate uses for the mercenary lookup,
						// the PkNum and the recipe ID.
						MemUnitData = data; // 혹시 강화 처리할 때 쓸라고 저장 

						MercenaryBase mecdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData (data.UnitID);
		
						MemRacipeData = CSingleton<COtherXMLParser>.GetInst.GetTownUnitRacipeData (data.UnitID);
		
						// The next-rank entry is the one named by MemNextCode. It is looked up
						// even at max rank but read only when the rank is below the max.
						MercenaryBase mecnextdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData (mecdata.MemNextCode);
		
		
		
						// Both bars are rank over the unit's own max rank, so rank 2 of 5 gives
						// 0.4 now and 0.6 next. The float cast keeps the division from truncating.
						MemStar.value = (uint)mecdata.MemRank / (float)mecdata.MemMaxRank;
						MemNextStar.value = ((uint)mecdata.MemRank + 1) / (float)mecdata.MemMaxRank;
		
						// The bonus row depends on both rank and mercenary type, so units of equal
						// rank but different type can gain different amounts per enchant.
						MercenaryBonusStatus statusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus ((uint)mecdata.MemRank, mecdata.MemType);
		
						// Current values use the same formula as the enhance panel, base + enchant
						// × bonus% × 0.01 × base. For example, base 200, bonus 10 and enchant 2
						// give 240. The next-rank values below are the next entry's plain base
						// stats, with no enchant bonus added.
						MemStatusNowValue [0].text = (((float)mecdata.MemAttack) + (data.Enchant * (float)statusdata.MemEnchantAtatck * 0.01f * mecdata.MemAttack)).ToString ("##");
						MemStatusNowValue [1].text = (((float)mecdata.MemDefence) + (data.Enchant * (float)statusdata.MemEnchantDefence * 0.01f * mecdata.MemDefence)).ToString ("##");
						MemStatusNowValue [2].text = (((float)mecdata.MemHp) + (data.Enchant * (float)statusdata.MemEnchantHp * 0.01f * mecdata.MemHp)).ToString ("##");
		
						// At max rank all three next values show Max, and the next star bar above
						// still reads (rank+1)/max.
						if (mecdata.MemMaxRank > (uint)mecdata.MemRank) {
								MemStatusNextValue [0].text = "[7FBF55]" + mecnextdata.MemAttack.ToString ("##");
								MemStatusNextValue [1].text = "[7FBF55]" + mecnextdata.MemDefence.ToString ("##");
								MemStatusNextValue [2].text = "[7FBF55]" + mecnextdata.MemHp.ToString ("##");
						} else {
								MemStatusNextValue [0].text = "[7FBF55]Max";
								MemStatusNextValue [1].text = "[7FBF55]Max";
								MemStatusNextValue [2].text = "[7FBF55]Max";
						}
		
						// Slot icons are chosen by texture number from each material's item data.
						MemMaterialSlot [0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetItemData (MemRacipeData.MaterialCode [0]).IconNumber;
						MemMaterialSlot [1].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetItemData (MemRacipeData.MaterialCode [1]).IconNumber;
		
		
						// Each requirement label is colored by whether the inventory holds at
						// least the required count. The number shown is the requirement, not the
						// owned amount. For example, needing 5 and owning 5 gives the affordable
						// color.
						if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount (MemRacipeData.MaterialCode [0]) >= MemRacipeData.MaterialValue [0]) {
								MemMaterialSlotValue [0].text = "[FFE098]" + MemRacipeData.MaterialValue [0].ToString ();
						} else {
								MemMaterialSlotValue [0].text = "[FF2F35]" + MemRacipeData.MaterialValue [0].ToString ();
						}
		
		
						if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount (MemRacipeData.MaterialCode [1]) >= MemRacipeData.MaterialValue [1]) {
								MemMaterialSlotValue [1].text =  "[FFE098]" + MemRacipeData.MaterialValue [1].ToString ();
						} else {
								MemMaterialSlotValue [1].text = "[FF2F35]" + MemRacipeData.MaterialValue [1].ToString ();
						}
		
		
						// Rank-up gold comes straight from the recipe, with no tutorial override.
						int cost = MemRacipeData.GoldValue;
		
						// Gold equal to the cost counts as affordable, matching the
						// greater-or-equal test in BtnDelegate.
						if (CSingleton<CPlayerManager>.GetInst.PlayerGold >= cost) {
			
								MemBtnCostText.text = "[FFE098]" + cost.ToString ("##,#");
			
				
						} else {
					
								MemBtnCostText.text = "[FF2F35]" + cost.ToString ("##,#");
				
						}
			
			
		
						MemCost = cost;
		} 
		else 
		{
			// Empty state: labels are blank, slot icons use texture 0 and both bars are empty. The
			// cost is built by string concatenation, so it shows 0 rather than the empty text
			// "##,#" would give for 0.
			MemMaterialSlotValue [0].text = string.Empty;
			MemMaterialSlotValue [1].text = string.Empty;
			
			MemMaterialSlot [0].sellectTextureNum = 0;
			MemMaterialSlot [1].sellectTextureNum = 0;
			
			MemBtnCostText.text = "[FFE098]" + 0;

			MemStar.value = 0f;
			MemNextStar.value = 0f;
	
			for (int i = 0; i < MemStatusNowValue.Length; i++) 
			{
						MemStatusNowValue [i].text = string.Empty;
						MemStatusNextValue [i].text = string.Empty;

			}

				
			// Only UnitID is cleared, so after this BtnDelegate looks up mercenary data for ID 0.
			MemUnitData.UnitID = 0;
				
			

			
		}


		// 재료 단계 손보기 
		List<uint> item = CSingleton<COtherXMLParser>.GetInst.GetTypeItemList (Common.eItemType.eSiegestone);
		
		// Reads item[0] to item[3], so the siege-stone list must hold at least four entries or the
		// indexing throws. Each label shows the owned count prefixed with x.
		for (int i = 0; i < MemMaterialIcon.Length; i++) {
			CItemData itemdata = CSingleton<COtherXMLParser>.GetInst.GetItemData (item [i]);
			MemMaterialIcon [i].sellectTextureNum = itemdata.IconNumber;
			
			
			MemMaterialValue [i].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount (item [i]);
		}

	


		// TextSetting runs last, so the title follows whatever scroll type was set before this
		// call.
		TextSetting ();//TextSetting
		
		}
		
		

	public Transform GetModelPos()
	{ // 모델데이터의 위치를 찾아서 넘긴다
		return MemModelPos.transform;
		}
	
	void BtnDelegate( GameObject obj_, object data_ )
	{// 버튼 델리게이트 
	
		// If the lookup for the cached unit ID yields null, for example after the zero-code reset
		// when ID 0 has no entry, a notice popup opens and nothing is sent.
		MercenaryBase mecdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( MemUnitData.UnitID );

		if (mecdata == null) {
				
				CSingleton<CPopupManager>.GetInst.OpenPopup (ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString (1335), CSingleton<CStringManager>.GetInst.GetString (1600), CSingleton<CStringManager>.GetInst.GetString (836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
						return;
				}
		
		// Materials are checked before gold, and both recipe slots must be covered. Short gold
		// leads to the gold navigation popup, while short materials lead to the warfare offer
		// below.
		if( CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount( MemRacipeData.MaterialCode[0] ) >= MemRacipeData.MaterialValue[0] &&
		   CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount( MemRacipeData.MaterialCode[1] ) >= MemRacipeData.MaterialValue[1])
		{

			// After the request is sent, the popup gets the pre-request unit ID and enchant, the
			// window plays its effect, and the window is blocked.
			if (CSingleton<CPlayerManager>.GetInst.PlayerGold >= MemCost) { // 계급 변화 

				if (mecdata.MemType == eMercenaryType.Siege) {
					// The request carries the unit's PkNum and the recipe ID looked up from its
					// unit ID.
					CSingleton<ServerManager>.GetInst.SendWarfareAttackUnitRankUp (MemUnitData.PkNum,(uint) CSingleton<COtherXMLParser>.GetInst.GetTownUnitRacipeID (MemUnitData.UnitID));
				} else if (mecdata.MemType == eMercenaryType.Garrison) {
					CSingleton<ServerManager>.GetInst.SendWarfareDefUnitRankUp (MemUnitData.PkNum, (uint)CSingleton<COtherXMLParser>.GetInst.GetTownUnitRacipeID (MemUnitData.UnitID));
						
				}

				// <강화 창 안에 플레이어 스텟 부분 조정하기> 
				if( INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISiegeUpgradePopup") )
				{
					( INGUIWinMgr.GetInst.MemPopupList["CNGUISiegeUpgradePopup"] as CNGUISiegeUpgradePopup ).SetBeforeData(MemUnitData.UnitID,  MemUnitData.Enchant  ); // 정보 설정 

					( INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin ).SetEffectID_0(MemUnitData.UnitID); // 이펙트 재생 
				}
				
				( INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin ).SetBlockObj( true );
			
			} 
			else 
			{
				// Reached when both materials suffice but gold falls short. No request is sent.
				CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod );
				
			}	

		} 
		else 
		{
			// Opens an OK/Cancel popup when either material is short, passing GoWarfare as its
			// callback.
			CSingleton<CPopupManager>.GetInst.OpenPopup( ePopupBtnType.Type_OkCancle,
			                                            CSingleton<CStringManager>.GetInst.GetString(1574),
			                                            CSingleton<CStringManager>.GetInst.GetString(1005),
			                                                   CSingleton<CStringManager>.GetInst.GetString(643), 
			                                            CSingleton<CStringManager>.GetInst.GetString(836),
			                                            string.Empty,
			                                            string.Empty,
			                                            GoWarfare,
			                                            null,
			                                            false, false, false );


			}
		
		


	}


	void GoWarfare( GameObject obj_, object data_ )
	{// 전장 가기 

		// Warfare is gated by the unlock level at index 5 of the contents level table. Below that
		// level, the message is built from two strings placed around the required level number.
		if( CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level < CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[5].UnlockLevel)
		{
			
			CSingleton<CPopupManager>.GetInst.OpenPopup( ePopupBtnType.Type_Ok,
			                                            CSingleton<CStringManager>.GetInst.GetString(854),
			                                            CSingleton<CStringManager>.GetInst.GetString(895)+ CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[5].UnlockLevel + CSingleton<CStringManager>.GetInst.GetString(896),
			                                            CSingleton<CStringManager>.GetInst.GetString(836), 
			                                            CSingleton<CStringManager>.GetInst.GetString(842),
			                                            string.Empty,
			                                            string.Empty,
			                                            null, null,
			                                            false, false, false );
			
			
		}
		else 
		{
			// At or above the unlock level, match data is requested and the whole upgrade window
			// is closed.
			CSingleton<ServerManager>.GetInst.LoadMyMatchData();
			INGUIWinMgr.GetInst.ClouseWindow("CGUISiegeUpgradeWin");
			
		}	

		// This runs on both paths, after any popup opened above.
		CSingleton<CPopupManager>.GetInst.ClosePopup(); // OK 누르면 창 닫아줌 

		}
}
