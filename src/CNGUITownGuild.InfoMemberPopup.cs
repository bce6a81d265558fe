/*
 * Shows one guild member's details and the actions the local player may take on them. Open takes
 * the CGuildMember and fills the icon, name, title and badge. It then lays out the buttons by
 * rank: only a guild master sees the position and remove buttons, and only for members who are not
 * master; otherwise the visit button is centered alone. Button clicks go through BtnDelegate,
 * which either visits directly or opens confirmation popups whose callbacks send a server request
 * for the member stored by Open. Update refreshes the last access text every frame from that
 * stored member.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildInfoMemberPopup : INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemTItleText;
	UITexture MemIcon;
	UILabel MemNameText;
	UILabel MemTimeText;
	UISprite MemGuildMasterImg;
	GameObject MemVisitBtn;			
	GameObject MemPostionMoveBtn;	
	GameObject MemRemoveBtn;		
	UILabel MemVisiteBtnText;			
	UILabel MemPostionMoveBtnText;		
	UILabel MemRemoveBtnText;			

	/// <summary>
	/// Set by Open and read by Update and by every button callback, so Open must run before any of
	/// them.
	/// </summary>
	CGuildMember MemMemberdata;
	/// <summary>
	/// Set to true when the visit button is pressed and reset to false on Close.
	/// </summary>
	bool MemBtnPress;

	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}

	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		MemTItleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		MemIcon = MemWin.transform.FindChild("Body/Icon_char").GetComponent<UITexture>();
		MemNameText = MemWin.transform.FindChild("Body/User_Name/Label_UserName").GetComponent<UILabel>();
		MemGuildMasterImg = MemWin.transform.FindChild("Body/User_Name/Label_UserName/GuildMaster_1").GetComponent<UISprite>();
		MemTimeText = MemWin.transform.FindChild("Body/User_Name/Label_Time").GetComponent<UILabel>();
		MemVisitBtn = MemWin.transform.FindChild("Body/Btn_In").gameObject;									 
		MemVisiteBtnText = MemWin.transform.FindChild("Body/Btn_In/Label").GetComponent<UILabel>();
		MemPostionMoveBtn = MemWin.transform.FindChild("Body/Btn_01").gameObject;							 
		MemPostionMoveBtnText = MemWin.transform.FindChild("Body/Btn_01/Label").GetComponent<UILabel>();	 
		MemRemoveBtn = MemWin.transform.FindChild("Body/Btn_02").gameObject;								 
		MemRemoveBtnText = MemWin.transform.FindChild("Body/Btn_02/Label").GetComponent<UILabel>();

		// Each button's parameter string selects a case in BtnDelegate, so these strings must
		// match the switch labels.
		UIEventListener.Get(MemVisitBtn).parameter = "visit";
		UIEventListener.Get(MemPostionMoveBtn).parameter = "pos";
		UIEventListener.Get(MemRemoveBtn).parameter = "remove";

		UIEventListener.Get(MemVisitBtn).onClick = BtnDelegate;
		UIEventListener.Get(MemPostionMoveBtn).onClick = BtnDelegate;
		UIEventListener.Get(MemRemoveBtn).onClick = BtnDelegate;
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		base.Init();
	}

	public override void Open (object value_)
	{
		// The as cast yields null for any value that is not a CGuildMember.
		MemMemberdata = (value_ as CGuildMember);

		MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData (MemMemberdata.MemLeadersoldier_code).MemTexture;

		MemNameText.text = "Lv."+MemMemberdata.MemLevel +" "+MemMemberdata.MemNickname;

		// The member's rank decides the badge sprite and the title string: master, sub-master, or
		// a plain member with the badge hidden.
		if(MemMemberdata.MemPosition == Common.eGuildPostion.eMaster)
		{
			MemGuildMasterImg.gameObject.SetActive(true);
			MemGuildMasterImg.spriteName = ("Guild_Icon_Master_01"); 

			MemTItleText.text = CSingleton<CStringManager>.GetInst.GetString(2049);
			MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2049);
		}
		else if (MemMemberdata.MemPosition == Common.eGuildPostion.eSubMaster)
		{
			MemGuildMasterImg.gameObject.SetActive(true);
			MemGuildMasterImg.spriteName = ("Guild_Icon_Master_02"); 

			MemTItleText.text = CSingleton<CStringManager>.GetInst.GetString(2050);
			MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2050);
		}
		else
		{
			MemTItleText.text = CSingleton<CStringManager>.GetInst.GetString(2051);
			MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2051);

			MemGuildMasterImg.gameObject.SetActive(false);
		}

		// Which management buttons appear depends on the local player's rank, read from the guild
		// manager.
		if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
		{
			if(MemMemberdata.MemPosition == Common.eGuildPostion.eMaster)	// 마스터
			{
				// 방문하기 버튼 정중앙으로 이동..

				MemVisitBtn.transform.localPosition = new Vector3(0,-140,0);

				MemPostionMoveBtn.SetActive(false);
				MemRemoveBtn.SetActive(false);
			}
			else if (MemMemberdata.MemPosition == Common.eGuildPostion.eSubMaster)				// 서브마스터일 때
			{
				MemGuildMasterImg.gameObject.SetActive(true);
				MemGuildMasterImg.spriteName = "Guild_Icon_Master_02";
				
				MemPostionMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2053);
				MemPostionMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2053);

				// 원위치
				MemVisitBtn.transform.localPosition = new Vector3(-175,-140,0);

				// Every branch sets the button position and visibility because the same window is
				// reused for different members. Without this, a layout centered by an earlier Open
				// would carry over.
				MemPostionMoveBtn.SetActive(true);
				MemRemoveBtn.SetActive(true);
			}
			else		// 일반유저 일떄
			{
				// A plain member gets a different position button label from a sub-master's.
				MemPostionMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2054);
				MemPostionMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2054);

				MemGuildMasterImg.gameObject.SetActive(false);

				// 원위치
				MemVisitBtn.transform.localPosition = new Vector3(-175,-140,0);

				MemPostionMoveBtn.SetActive(true);
				MemRemoveBtn.SetActive(true);
			}
		}
		else	// 내가 마스터가 아닐때
		{
			// 방문하기 버튼 정중앙으로 이동..
			
			MemVisitBtn.transform.localPosition = new Vector3(0,-140,0);

			MemPostionMoveBtn.SetActive(false);
			MemRemoveBtn.SetActive(false);
		}

		// Places the badge left of the centered name at x = -(width/2 + 20); for example, a name
		// label 200 wide puts it at -120.
		MemGuildMasterImg.transform.localPosition = new Vector3((MemNameText.width/2+20)*-1,0,0);

		base.Open (value_);
	}

	public override void Close ()
	{
		MemBtnPress = false;
		
		base.Close ();
	}

	/// <summary>
	/// Plays the popup sound, then dispatches on the parameter string set in Init.
	/// </summary>
	void BtnDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		switch (data_.ToString())
		{
		case "close":	// 팝업바 닫기
			INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildInfoMemberPopup");
			break;
		case "visit": // 방문하기
			
			// The member data is handed to the friend manager before that user's info is requested
			// from the server, and then the popup closes.
			CSingleton<CFriendManager>.GetInst.GuildMemeberDataSetting(MemMemberdata);
			CSingleton<ServerManager>.GetInst.FriendInfoData(MemMemberdata.MemUser_pk);
			
			MemBtnPress = true;

			INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildInfoMemberPopup");
			
			break;
		case "pos":	// 직위관리
			// An ordinary member can be promoted unless the guild already has 3 or more
			// sub-masters; in that case only an OK notice opens.
			if (MemMemberdata.MemPosition == Common.eGuildPostion.eNone)		
			{
				if (CSingleton<CGuildManager>.GetInst.GetGuildSubMasterCnt() >= 3)	// 3명 넘으면 꽉찼음
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1983), 
						CSingleton<CStringManager>.GetInst.GetString(2004), CSingleton<CStringManager>.GetInst.GetString(836), "", "", "");
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1979), 
					                                 	CSingleton<CStringManager>.GetInst.GetString(1999), CSingleton<CStringManager>.GetInst.GetString(836),
					                                 	CSingleton<CStringManager>.GetInst.GetString(842),"","",SetSubMaster);
				}

			}
			else if(MemMemberdata.MemPosition == eGuildPostion.eSubMaster)
			{
				// A sub-master gets a confirmation whose OK callback sends the demotion. Any other
				// rank falls through with nothing shown.
				CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1980), 
					CSingleton<CStringManager>.GetInst.GetString(2000), CSingleton<CStringManager>.GetInst.GetString(836),
                    CSingleton<CStringManager>.GetInst.GetString(842),"","",SetDisSubMaster);
			}
			break;
		case "remove":	// 추방하기Ok
			// Removal asks for confirmation first, and only the OK callback sends the expel
			// request.
			CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1977), 
			                       CSingleton<CStringManager>.GetInst.GetString(1997), CSingleton<CStringManager>.GetInst.GetString(836),
			                       CSingleton<CStringManager>.GetInst.GetString(842),"","",SendRemoveDelegate);
			break;
		}
	}

	/// <summary>
	/// Sends code 2 with the stored member's user PK; SetDisSubMaster makes the same call with 0.
	/// </summary>
	void SetSubMaster(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		CSingleton<ServerManager>.GetInst.SetGuildMaster(2, MemMemberdata.MemUser_pk);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	void SetDisSubMaster(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		CSingleton<ServerManager>.GetInst.SetGuildMaster(0, MemMemberdata.MemUser_pk);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	void SendRemoveDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		// Uses the member stored by Open. The popup closes right after sending, without waiting
		// for a reply.
		CSingleton<ServerManager>.GetInst.SendGuildMemberOut(MemMemberdata.MemUser_pk);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	/// <summary>
	/// Only the fixed button labels are set here. The title and the position button text depend on
	/// the member, so Open sets them.
	/// </summary>
	public override void LanguageSetting()
	{
		MemRemoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2055);
		MemRemoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2055);

		MemVisiteBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2052);
		MemVisiteBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2052);
		
		base.LanguageSetting();
	}

	public override void Update ()
	{
		// Rebuilt every frame so the time elapsed since the last access stays current.
		MemTimeText.text = CSingleton<CStringManager>.GetInst.GetString(1930)+CSingleton<COtherConverter>.GetInst.AttTimetoString(MemMemberdata.MemLast_access_time);
	}
}
