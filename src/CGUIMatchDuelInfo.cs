/*
 * Shows the defending opponent held by CMatchData: name and level, five stat values, soldier and
 * unit icons, and the gold cost of searching again. Init binds the widgets under MemWin and routes
 * the close, search and attack buttons through ButtonDelegate by a string parameter, and the icons
 * through SoldierDelegate and UnitDelegate. Open refills everything through DuelUserDataSetting
 * and shows a tutorial effect while CGUITutorialMgr's MemSiegeEft is set; Close, X and search
 * clear that flag. Each filled icon carries its soldier or unit data as its listener parameter,
 * which the click handlers pass to a detail popup.
 */
using UnityEngine;

public class CGUIMatchDuelInfo : INGUIWin {

	GameObject 				MemXBtn;
	UILabel 				MemTitle;
	UILabel 				MemDuelUserNicName;
	
	UILabel[] 				MemDuelUserInfo 			= new UILabel[5];
	UILabel[] 				MemDuelUserValue  			= new UILabel[5];
	
	UITexture[] 			MemDuelUserSoldierIcon 		= new UITexture[5];
	UILabel[] 				MemDuelUserSoldierLevel 	= new UILabel[5];
	UILabel[] 				MemDuelUserSoldierEnchant 	= new UILabel[5];
	
	UITexture[] 			MemDuelUserUnitIcon  		= new UITexture[4];
	UILabel[] 				MemDuelUserUnitEnchant  	= new UILabel[4];
	
	GameObject 				MemReSerchBtn;
	UILabel 				MemReSerchGold;
	UILabel 				MemReSerchBtnTxt;

	GameObject 				MemAttStartBtn;
	UILabel 				MemAttStartBtnTxt;
	
	GameObject 				MemTutorialEft;

	public CGUIMatchDuelInfo()
	{
		
	}

	public override bool BeforeLoading ()
	{
		return true;
	}
	
	public override void Init ()
	{

		MemXBtn 				= MemWin.transform.FindChild("Body/Btn_X").gameObject; 
		// All three buttons share ButtonDelegate; the parameter string set after each one is the
		// case label it switches on, so both must change together.
		UIEventListener.Get(MemXBtn).onClick 			= ButtonDelegate;
		UIEventListener.Get(MemXBtn).parameter			= "XBtn";
		
		MemTitle 				= MemWin.transform.FindChild("Body/Title/Title_text").GetComponent<UILabel>();
		MemDuelUserNicName 		= MemWin.transform.FindChild("Body/UserInfo/Name").GetComponent<UILabel>();
		
		// Info label i is Grid_Info/i_Info and its value label is the child named Label;
		// LanguageSetting and DuelUserDataSetting fill these rows by the same index.
		for(int i = 0; i < MemDuelUserInfo.Length; ++i) 
		{ 
			MemDuelUserInfo[i]		= MemWin.transform.FindChild ("Body/UserInfo/Grid_Info/"+i+"_Info").GetComponent<UILabel>();
			MemDuelUserValue[i]		= MemDuelUserInfo[i].transform.FindChild ("Label").GetComponent<UILabel>();
		} 
		
		for(int i = 0; i < MemDuelUserSoldierIcon.Length; ++i)
		{ 
			MemDuelUserSoldierIcon[i]			= MemWin.transform.FindChild ("Body/UserInfo/Grid_Icon1/"+i+"_Icon").GetComponent<UITexture>();
			MemDuelUserSoldierLevel[i]			= MemDuelUserSoldierIcon[i].transform.FindChild ("Label_Lv").GetComponent<UILabel>();
			MemDuelUserSoldierEnchant[i]		= MemDuelUserSoldierIcon[i].transform.FindChild ("Label_Enchant").GetComponent<UILabel>();
			
			UIEventListener.Get(MemDuelUserSoldierIcon[i].gameObject).onClick = SoldierDelegate;
		} 
		
		for(int i = 0; i < MemDuelUserUnitIcon.Length; ++i)
		{
			MemDuelUserUnitIcon[i] 				= MemWin.transform.FindChild ("Body/UserInfo/Grid_Icon2/"+i+"_Icon").GetComponent<UITexture>();
			MemDuelUserUnitEnchant[i] 			= MemDuelUserUnitIcon[i].transform.FindChild ("Label_Enchant").GetComponent<UILabel>();
			
			UIEventListener.Get(MemDuelUserUnitIcon[i].gameObject).onClick = UnitDelegate;
		} 
		
		MemReSerchBtn			= MemWin.transform.FindChild("Body/Button_Re").gameObject;
		MemReSerchGold 			= MemReSerchBtn.transform.FindChild("Value").GetComponent<UILabel>();
		MemReSerchBtnTxt 		= MemReSerchBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(MemReSerchBtn).onClick 	= ButtonDelegate;
		UIEventListener.Get(MemReSerchBtn).parameter = "ReSerch"; 
		
		MemAttStartBtn			= MemWin.transform.FindChild("Body/Button_Attack").gameObject; 
		MemAttStartBtnTxt 		= MemAttStartBtn.transform.FindChild("Label").GetComponent<UILabel>();
		UIEventListener.Get(MemAttStartBtn).onClick 	= ButtonDelegate;
		UIEventListener.Get(MemAttStartBtn).parameter = "AttStart";
		
		MemTutorialEft			= MemWin.transform.FindChild("Body/sfx-ui@clickplease02").gameObject;
		MemTutorialEft.SetActive(false);
		
		base.Init ();
	}
	
	public override void LanguageSetting()
	{
		MemTitle.text		= CSingleton<CStringManager>.GetInst.GetString(1550);
		MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1550);
		
		// Info row i labels the value DuelUserDataSetting writes to MemDuelUserValue[i], so the
		// two lists must keep the same order.
		MemDuelUserInfo[0].text 	= CSingleton<CStringManager>.GetInst.GetString(1758);
		MemDuelUserInfo[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1758);
		MemDuelUserInfo[1].text 	= CSingleton<CStringManager>.GetInst.GetString(1545);
		MemDuelUserInfo[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1545);
		MemDuelUserInfo[2].text 	= CSingleton<CStringManager>.GetInst.GetString(1546);
		MemDuelUserInfo[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1546);
		MemDuelUserInfo[3].text 	= CSingleton<CStringManager>.GetInst.GetString(1759);
		MemDuelUserInfo[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1759);
		MemDuelUserInfo[4].text 	= CSingleton<CStringManager>.GetInst.GetString(1551);
		MemDuelUserInfo[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1551);
		
		MemReSerchBtnTxt.text 		= CSingleton<CStringManager>.GetInst.GetString(1528);
		MemReSerchBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1528);
		
		MemAttStartBtnTxt.text 		= CSingleton<CStringManager>.GetInst.GetString(1552);
		MemAttStartBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1552);
	}
	
	public override void Destroy ()
	{
		base.Destroy ();
	}
	
	public override void Open ()
	{
		DuelUserDataSetting();
		
		if(CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft)
		{
			MemTutorialEft.SetActive(true);
		}
		else
		{
			MemTutorialEft.SetActive(false);
		}
		
		base.Open ();
	}
	
	public override void Open (object value_)
	{
		Open();
	}
	
	public override void Close ()
	{
		// Closing ends the siege tutorial hint, so it does not reappear on the next Open unless
		// the flag is set again.
		CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft		= false;
		MemTutorialEft.SetActive(false);
		base.Close ();
	}
	
	public override void HideWindow (bool State_)
	{
		base.HideWindow (State_);
	}
	
	public override void Update ()
	{

	}
	
	public void DuelUserDataSetting()
	{
		CMatchDataAll player 					= CSingleton<CMatchData>.GetInst.GetDefensePlayerData;
		MemDuelUserNicName.text 				= "Lv."+ player.DuelUserData.Level +" "+ player.DuelUserData.NickName;
		
		// Values 0, 3 and 4 use the N0 format, which adds group separators and drops decimals,
		// e.g. 1234567 shows as 1,234,567 in an en-US culture; gate HP and defense come from the
		// siege table row for the opponent's level.
		MemDuelUserValue[0].text 				= string.Format("{0:N0}",player.DuelUserData.Score);
		MemDuelUserValue[1].text 				= CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo(player.DuelUserData.Level).GateHp.ToString();
		MemDuelUserValue[2].text 				= CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo(player.DuelUserData.Level).GateDef.ToString();
		MemDuelUserValue[3].text 				= string.Format("{0:N0}",player.DuelUserData.WinPoint);
		MemDuelUserValue[4].text 				= string.Format("{0:N0}",player.DuelUserData.Gold);
		
		// cnt counts filled icons: only row 0 of DuelUserSoldier is read, and slots with SoldierPK
		// 0 or SoldierCode 0 are skipped without leaving a gap, so the shown soldiers are packed
		// to the left. For example slots (PK 0), (PK 5, code 0), (PK 7, code 12) fill only icon 0
		// and leave cnt = 1.
		int cnt = 0;
		for(int i = 0; i < player.DuelUserSoldier.GetLength(1); ++i)
		{
			if(player.DuelUserSoldier[0,i].SoldierPK != 0)
			{
				if(player.DuelUserSoldier[0,i].SoldierCode == 0)
					continue;
				else
				{
					MemDuelUserSoldierIcon[cnt].sellectTextureNum					= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(player.DuelUserSoldier[0,i].SoldierCode).MemTexture;
					MemDuelUserSoldierLevel[cnt].text 								= CSingleton<CStringManager>.GetInst.GetString(1632) + player.DuelUserSoldier[0,i].Level.ToString();
					// A zero enchant shows nothing rather than "+0".
					if(player.DuelUserSoldier[0,i].Enchant != 0)
						MemDuelUserSoldierEnchant[cnt].text 						= "+"+ player.DuelUserSoldier[0,i].Enchant;
					else
						MemDuelUserSoldierEnchant[cnt].text 						= string.Empty;
					
					// The soldier record itself becomes the click parameter that SoldierDelegate
					// forwards to the detail popup.
					UIEventListener.Get(MemDuelUserSoldierIcon[cnt].gameObject).parameter = player.DuelUserSoldier[0,i];
					
					cnt +=1;
				}
	
			}
		}
		
		// Icons past the last filled one are reset to texture number 1 with blank labels and a
		// null parameter, so data from an earlier open does not linger and clicking them opens
		// nothing.
		for(int i = cnt; i < MemDuelUserSoldierIcon.Length; ++i)
		{
			MemDuelUserSoldierIcon[i].sellectTextureNum					= 1;
			MemDuelUserSoldierLevel[i].text 							= string.Empty;
			MemDuelUserSoldierEnchant[i].text 							= string.Empty;
			UIEventListener.Get(MemDuelUserSoldierIcon[i].gameObject).parameter = null;
		}
		
		// Unlike soldiers, units keep their slot positions: slot i maps to icon i, and a UnitCode
		// of 0 resets that icon the same way the unused soldier icons are reset.
		for(int i = 0; i < MemDuelUserUnitIcon.Length; ++i)
		{
			if(player.DuelUserUnit[i].UnitCode != 0)
			{
				MemDuelUserUnitIcon[i].sellectTextureNum 					= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(player.DuelUserUnit[i].UnitCode).MemTexture;
				if(player.DuelUserUnit[i].Enchant != 0)
					MemDuelUserUnitEnchant[i].text 							= "+"+player.DuelUserUnit[i].Enchant.ToString();
				else
					MemDuelUserUnitEnchant[i].text 							= string.Empty;
				
				UIEventListener.Get(MemDuelUserUnitIcon[i].gameObject).parameter = player.DuelUserUnit[i];
			}
			else
			{
				MemDuelUserUnitIcon[i].sellectTextureNum					= 1;
				MemDuelUserUnitEnchant[i].text 								= string.Empty;
				UIEventListener.Get(MemDuelUserUnitIcon[i].gameObject).parameter = null;
			}
		} 
		
		MemReSerchGold.text 												= string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold);
	}
	
	void ButtonDelegate(GameObject obj_,object data_)
	{
		// The cancel sound plays for every button, before the switch.
		FModManager.GetInstance.PlaySoundUI((uint)Common.eSoundUI.BTN_CANCLE);
		switch((string)data_)
		{
		case "XBtn":
			CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft		= false;
			MemTutorialEft.SetActive(false);
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchDuelInfo");
			break;
		case "ReSerch":
			// Searching again needs at least ReSerchGold; with less, the navigation popup for gold
			// opens and no request is sent, otherwise the request goes out through ServerManager's
			// SendMatchSerch. Both branches clear the tutorial hint first.
			if(CSingleton<CPlayerManager>.GetInst.PlayerGold < CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().ReSerchGold)
			{
				CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft		= false;
				MemTutorialEft.SetActive(false);
				CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
				CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
			}
			else
			{
				CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft		= false;
				MemTutorialEft.SetActive(false);
				CSingleton<ServerManager>.GetInst.SendMatchSerch();
			}
			break;
		case "AttStart":
			// The flag is read before anything in this method clears it: while it is set the
			// formation window is opened with 1, otherwise with null, and this window is then
			// closed.
			if(CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft)
				INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationAttack", 1);
			else
				INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationAttack", null);
			INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchDuelInfo");
			break;
		}
	}
	
	void SoldierDelegate(GameObject obj_,object data_)
	{
		// Empty soldier icons carry a null parameter, so this check keeps a click on them from
		// opening the popup; unlike UnitDelegate, no sound is played here.
		if((CServerMatchSoldierData)data_ != null)
			INGUIWinMgr.GetInst.OpenWindow("CGUIDuelSoldierInfoPopup", data_);
	}
	
	void UnitDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI((uint)Common.eSoundUI.BTN_CANCLE);
		if((CServerMatchUnitData)data_ != null)
			INGUIWinMgr.GetInst.OpenWindow("CGUIDuelUnitInfoPopup", data_);
	}
}
