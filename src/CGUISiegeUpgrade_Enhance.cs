/*
 * Drives the enhancement panel of the siege upgrade window for one town unit. Init binds the
 * panel's labels, star slider and button once. DataUpDate then fills them from the unit's data and
 * caches the unit and its gold cost. The button handler uses only that cache to check gold and the
 * enchant cap before sending an enchant request, so DataUpDate must have run first. Stat values
 * are the mercenary table's base stats plus a per-enchant percentage bonus from the bonus-status
 * table for the unit's rank and type.
 */
using UnityEngine;
using Common;

public class CGUISiegeUpgrade_Enhance
{

	/// <summary>
	/// The four arrays are indexed alike: row 0 is the enchant level and rows 1 to 3 are attack,
	/// defence and HP, matching what DataUpDate writes into the value labels.
	/// </summary>
	UILabel[] MemStatusName = new UILabel[4]; // 유닛 상태 텍스트 
	UILabel[] MemStatusNowValue = new UILabel[4];
	UILabel[] MemStatusArrow = new UILabel[4];
	UILabel[] MemStatusNextValue = new UILabel[4];
	
	GameObject MemObj;

	UILabel MemTitleText;
	UISlider MemStar;

	GameObject MemBtn;
	UISprite MemBtnIcon;
	UILabel MemBtnCostText;
	UILabel MemBtnText;

	GameObject MemModelPos;


	/// <summary>
	/// Cached by DataUpDate for BtnDelegate. The cost here is already forced to 0 while the siege
	/// tutorial is unfinished.
	/// </summary>
	int MemCost;
	sTownUnit MemUnitData;

	uint Memcode_;
	/// <summary>
	/// Set by DataUpDate before it calls TextSetting. TextSetting picks one title string for 0 and
	/// another for any other value.
	/// </summary>
	int MemScrollType;
	
	public void Init(GameObject obj_)
	{ // 초기화 
		MemObj = obj_;
		
		// Every path is a fixed child name under the panel root. A renamed child makes FindChild
		// return null, and the GetComponent call then throws during Init.
		MemTitleText = MemObj.transform.FindChild("Title/Label").GetComponent<UILabel> ();
		MemStatusName [0] = MemObj.transform.FindChild ("Info/Grid0/Info_0").GetComponent<UILabel> ();
		MemStatusName [1] = MemObj.transform.FindChild ("Info/Grid0/Info_1").GetComponent<UILabel> ();
		MemStatusName [2] = MemObj.transform.FindChild ("Info/Grid0/Info_2").GetComponent<UILabel> ();
		MemStatusName [3] = MemObj.transform.FindChild ("Info/Grid0/Info_3").GetComponent<UILabel> ();
		
		MemStatusNowValue [0] = MemObj.transform.FindChild ("Info/Grid1/0/Value").GetComponent<UILabel> ();
		MemStatusNowValue [1] = MemObj.transform.FindChild ("Info/Grid1/1/Value").GetComponent<UILabel> ();
		MemStatusNowValue [2] = MemObj.transform.FindChild ("Info/Grid1/2/Value").GetComponent<UILabel> ();
		MemStatusNowValue [3] = MemObj.transform.FindChild ("Info/Grid1/3/Value").GetComponent<UILabel> ();
		
		MemStatusArrow [0] = MemObj.transform.FindChild ("Info/Grid1/0/Trg" ).GetComponent<UILabel> ();
		MemStatusArrow [1] = MemObj.transform.FindChild ("Info/Grid1/1/Trg" ).GetComponent<UILabel> ();
		MemStatusArrow [2] = MemObj.transform.FindChild ("Info/Grid1/2/Trg" ).GetComponent<UILabel> ();
		MemStatusArrow [3] = MemObj.transform.FindChild ("Info/Grid1/3/Trg" ).GetComponent<UILabel> ();
		
		MemStatusNextValue [0] = MemObj.transform.FindChild ("Info/Grid1/0/PlusValue").GetComponent<UILabel> ();
		MemStatusNextValue [1] = MemObj.transform.FindChild ("Info/Grid1/1/PlusValue").GetComponent<UILabel> ();
		MemStatusNextValue [2] = MemObj.transform.FindChild ("Info/Grid1/2/PlusValue").GetComponent<UILabel> ();
		MemStatusNextValue [3] = MemObj.transform.FindChild ("Info/Grid1/3/PlusValue").GetComponent<UILabel> ();
		
		MemStar = MemObj.transform.FindChild ("ProgressBar_Siege").GetComponent<UISlider> ();
		
		MemBtn = MemObj.transform.FindChild ("Button").gameObject;
		MemBtnIcon = MemObj.transform.FindChild ("Button/Gold_Img").GetComponent<UISprite> ();
		MemBtnCostText = MemObj.transform.FindChild ("Button/Gold_Text").GetComponent<UILabel> ();
		MemBtnText = MemObj.transform.FindChild ("Button/Upgrade_Text" ).GetComponent<UILabel> ();

		
		MemModelPos = MemObj.transform.FindChild ("Slot").gameObject;

	

		
		// Only the button gets a click handler, and it acts on whatever DataUpDate cached last.
		UIEventListener.Get (MemBtn).onClick = BtnDelegate;

		}

	public void Open()
	{ // 창 열기 
		MemObj.SetActive (true);

		// Opening the panel at siege tutorial step 2 advances the tutorial to step 3. Other states
		// are left alone.
		if (CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState == SiegeUpTutorial.eTUTORIAL_2) {
			CSingleton<CSiegeUpTutorialManager>.GetInst.Tuto3();	
				}


						}

	public void Close()
	{ // 창 닫기 
		MemObj.SetActive (false);
	}

	public void TextSetting()
	{ // text 세팅 
	
		if (MemScrollType == 0) {
			
			MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString( 1553 );
			MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1553);
		}
		else {
			
			MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString( 1554 );
			MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1554);
		}
		
		
		MemStatusName[0].text = CSingleton<CStringManager>.GetInst.GetString( 1555 );
		MemStatusName[1].text = CSingleton<CStringManager>.GetInst.GetString( 1556 );
		MemStatusName[2].text = CSingleton<CStringManager>.GetInst.GetString( 1557 );
		MemStatusName[3].text = CSingleton<CStringManager>.GetInst.GetString( 1558 );

		MemStatusName[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1555);
		MemStatusName[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1556);
		MemStatusName[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1557);
		MemStatusName[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1558);
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString( 1559 );
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1559);

		}
	
	public void DataUpDate( uint code_ , int type_ )
	{ // 데이터 업데이트 

		// Both are stored before TextSetting runs at the end, because TextSetting reads
		// MemScrollType to choose the title.
		Memcode_ = code_;
		MemScrollType = type_;


		sTownUnit data = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData( code_ );

		MercenaryBase mecdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( data.UnitID );
 

		// The star bar is rank over a fixed 5, so rank 3 gives 0.6. The float cast keeps the
		// division from truncating to 0.
		MemStar.value = (float)  ( (uint)mecdata.MemRank ) / 5;
		
		MercenaryBonusStatus statusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus( (uint)mecdata.MemRank , mecdata.MemType );

		MemStatusNowValue [0].text = data.Enchant.ToString ();

		// Stat = base + enchant × bonus% × 0.01 × base. For example, attack 100, bonus 5 and
		// enchant 3 give 100 + 3×5×0.01×100 = 115. Format "##" rounds away decimals and renders a
		// 0 as an empty string.
		MemStatusNowValue [1].text = (((float)mecdata.MemAttack) + (data.Enchant * (float)statusdata.MemEnchantAtatck * 0.01f * mecdata.MemAttack) ).ToString ("##");
		MemStatusNowValue [2].text = (((float)mecdata.MemDefence) + (data.Enchant * (float)statusdata.MemEnchantDefence * 0.01f * mecdata.MemDefence) ).ToString ("##");
		MemStatusNowValue [3].text = (((float)mecdata.MemHp) + (data.Enchant * (float)statusdata.MemEnchantHp * 0.01f * mecdata.MemHp) ).ToString ("##");

		
		// Below the cap, the next column previews enchant+1 with the same formula, so 115 above
		// becomes 120. At or past the cap, every next value shows Max.
		if (data.Enchant < mecdata.MemEnchantMax) 
		{
			MemStatusNextValue[0].text = "[7FBF55]" + (data.Enchant + 1).ToString ();

			MemStatusNextValue[1].text = "[7FBF55]" + ( ((float)mecdata.MemAttack) + ( (data.Enchant + 1) * (float)statusdata.MemEnchantAtatck * 0.01f * mecdata.MemAttack)).ToString ("##");
			MemStatusNextValue[2].text = "[7FBF55]" + ( ((float)mecdata.MemDefence) + ( (data.Enchant + 1) * (float)statusdata.MemEnchantDefence * 0.01f * mecdata.MemDefence)).ToString ("##");
			MemStatusNextValue[3].text = "[7FBF55]" + ( ((float)mecdata.MemHp) + ( (data.Enchant + 1) * (float)statusdata.MemEnchantHp * 0.01f * mecdata.MemHp)).ToString ("##");
			
		} 
		else 
		{
			MemStatusNextValue[0].text = "[7FBF55]Max";
			MemStatusNextValue[1].text = "[7FBF55]Max";
			MemStatusNextValue[2].text = "[7FBF55]Max";
			MemStatusNextValue[3].text = "[7FBF55]Max";
			

		}

		uint level = (uint) mecdata.MemRank;
		// Enchant gold is looked up by rank alone, so each enchant step of a unit at a given rank
		// shows the same cost.
		int cost = CSingleton<COtherXMLParser>.GetInst.GetWeaponPlusData((int)level).Gold;

		// Until the siege tutorial reaches its end state, the cost is forced to 0. That 0 is also
		// what BtnDelegate later compares against the player's gold.
		if (CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState != SiegeUpTutorial.eEND_TUTORIAL) {
			cost = 0;		
				}
		// The color tag separates affordable from unaffordable. Gold equal to the cost counts as
		// affordable, which agrees with the strict greater-than test in BtnDelegate.
		if (CSingleton<CPlayerManager>.GetInst.PlayerGold >= cost)
						{
			
						MemBtnCostText.text = "[FFE098]" + cost.ToString("##,#");
			// The "##,#" format prints nothing for 0, so a zero cost is written out explicitly.
			if(cost==0)		MemBtnCostText.text = "[FFE098]0";	
			
			}
		else
			{
		  		MemBtnCostText.text = "[FF2F35]" + cost.ToString("##,#");
			}

		// BtnDelegate reads only these two cached values, not the labels.
		MemUnitData =  data ;
		MemCost = cost;
		
		TextSetting (); // 텍스트 세팅 

		}
		
		

	public Transform GetModelPos()
	{ // 모델데이터의 위치를 찾아서 넘긴다
		return MemModelPos.transform;
		}


	void BtnDelegate( GameObject obj_, object data_ )
	{// 버튼 델리게이트 

		// The mercenary entry is fetched again from the cached unit ID, so the enchant cap is read
		// from the table at click time.
		MercenaryBase mecdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( MemUnitData.UnitID );

		// Gold is checked first. An unaffordable unit already at max enchant therefore shows the
		// gold popup, not the max-level notice.
		if (MemCost > CSingleton<CPlayerManager>.GetInst.PlayerGold) { // 골드가 부족하면 ... 

			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod );
			return;
				}
		
		if (MemUnitData.Enchant >= mecdata.MemEnchantMax) { // 강화 레벨이 최대치에 도달했을 경우 

			CSingleton<CPopupManager>.GetInst.OpenPopup( ePopupBtnType.Type_Ok,
			                                           CSingleton<CStringManager>.GetInst.GetString(1573),
			                                           CSingleton<CStringManager>.GetInst.GetString(1575),
			                                           CSingleton<CStringManager>.GetInst.GetString(836), 
			                                           string.Empty,
			                                           string.Empty,
			                                           string.Empty,
			                                           null, null,
			                                           false, false, false );
			return;
				}
		

		Debug.Log ("mer.MemType = " + mecdata.MemType);


		// The request depends on the mercenary type: Siege units send the attack-weapon enchant
		// and Garrison units the defence one, both keyed by PkNum. Tutorial step 4 advances to
		// step 5 only on the Siege path.
		if (mecdata.MemType == eMercenaryType.Siege) {
						if (CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState == SiegeUpTutorial.eTUTORIAL_4) {
								CSingleton<CSiegeUpTutorialManager>.GetInst.Tuto5 ();
						}

						Debug.Log ("MemUnitData.UnitID = " + MemUnitData.UnitID);
						Debug.Log ("MemUnitData.PkNum = " + MemUnitData.PkNum);
						CSingleton<ServerManager>.GetInst.SendWarfareAttackWeaponEnchant (MemUnitData.PkNum);

				} else if (mecdata.MemType == eMercenaryType.Garrison) {
						CSingleton<ServerManager>.GetInst.SendWarfradeDefenceWeaponEnchant (MemUnitData.PkNum);
				}

				
		( INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin ).SetBlockObj( true );
				// The popup, if open, receives the unit ID and the enchant level as it was before
				// the request, since MemUnitData is not refreshed here.
				if( INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISiegeUpgradePopup") )
				{
						( INGUIWinMgr.GetInst.MemPopupList["CNGUISiegeUpgradePopup"] as CNGUISiegeUpgradePopup ).SetBeforeData(MemUnitData.UnitID,  MemUnitData.Enchant  ); // 정보 설정 
				}
				

						}



}
