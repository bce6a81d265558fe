/*
 * Runs the guild window, with three tabs for searching guilds, listing the player's pending join
 * requests, and creating a guild. Init caches the child widgets by path and wires every button to
 * BtnDelegate, which dispatches on the string parameter set on each listener. MemTabState is the
 * shared state: TabPosSetting draws the tab strip from it and TabSetting shows the matching body,
 * and every tab switch calls them in that order. Search results live in MemFindGuildList and
 * pending requests in the guild manager's MemRequestGuildList, and the scroll views read both
 * lazily through item callbacks. Update enforces byte limits on the text inputs every frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class CNGUIGuildWin:INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemTitleText;

	UIScrollView2 MemFindScroll;
	UIGrid MemFindGrid;
	/// <summary>
	/// Backing list for the find scroll; FindScrollUpdate replaces it wholesale and RemoveFindList
	/// edits it in place, so the scroll's item callback always reads the current field rather than
	/// a captured list.
	/// </summary>
	List<CGuildFind> MemFindGuildList = new List<CGuildFind>();

	UIScrollView2 MemRequestScroll;
	UIGrid MemRequestGrid;

	GameObject MemHelpBtn;

	/// <summary>
	/// Index 0, 1 and 2 of these three arrays map to Tap_1, Tap_2 and Tap_3, that is the Find, Join
	/// and Create tabs.
	/// </summary>
	TweenPosition[] MemTabTween = new TweenPosition[3];
	UIImagesIcon[] MemTabImg = new UIImagesIcon[3];
	UILabel[] MemTabText = new UILabel[3];


	GameObject MemTopFind;
	UIInput MemFindInput;
	UILabel MemFindGuildEmptyText;
	GameObject MemFindBtn;
	UILabel MemFindBtnText;

	GameObject MemTopJoin;
	UILabel MemTopJoinText;
	GameObject MemTopCreate;
	UILabel MemTopCreateText;

	// 길드생성
	GameObject MemCreateObj;
	UILabel MemFlagGuildName;
	UITexture MemFlagGuildIcon;
	UILabel MemGuildNameInputText;
	UIInput MemGuildNameInput;
	UILabel MemGuildNameEmptyText;
	UILabel MemGuildNameText;

	UILabel MemGuildEmblemText;
	UIScrollView3 MemEmblemScroll;

	UILabel MemGuildTextText;
	UIScrollView MemGuildTextScroll;
	UIInput MemGuildTextInput;
	UILabel MemGuildTextEmptyText;

	GameObject MemCreateBtn;
	UISprite MemCostIcon;
	UILabel MemCostText;
	UILabel MemCreateText;
	GameObject MemCreateBtnCover;

	enum eTabState
	{
		Find,
		Join,
		Create,
		Max,
	}
	/// <summary>
	/// Close resets this to Find, and MoveTab can set it from outside before or while the window is
	/// shown.
	/// </summary>
	eTabState MemTabState = eTabState.Find;


	/// <summary>
	/// Zero-based index of the chosen emblem; the flag texture and the value sent to the server use
	/// this index plus one.
	/// </summary>
	int SelectEmblem = 0;
	/// <summary>
	/// Stays 0 until the end of Init, so EmblemScrollSetting builds the emblem scroll with zero
	/// items; the 40 only takes effect when TabSetting or EmblemDelegate call ReSelectData with it.
	/// </summary>
	int EmblemMaxCount = 0;


	public override bool BeforeLoading() // 리소스 로딩전에 체크할 기능을 넣어준다. false를 반환하면 로딩이 되지않는다.
	{
		// Sends the "0" find request only when the guild manager reports no find request asked for
		// yet; loading then waits until MemSetFindGuild becomes true.
		if(CSingleton<CGuildManager>.GetInst.MemAskGuildFind == false)
		{
			CSingleton<ServerManager>.GetInst.SendFindGuild("0");
		}

		if(CSingleton<CGuildManager>.GetInst.MemSetFindGuild == true)
		{
			return true;
		}

		return false;
	}

	public override void Init()
	{
		MemTitleText = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();

		MemCloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		MemFindScroll = MemWin.transform.FindChild("GuildJoinBG/BodyScroll/Scrollview").GetComponent<UIScrollView2>();
		MemFindGrid = MemWin.transform.FindChild("GuildJoinBG/BodyScroll/Scrollview/Grid").GetComponent<UIGrid>();

		MemRequestScroll = MemWin.transform.FindChild("GuildJoinBG/BodyScroll/Scrollview_Request").GetComponent<UIScrollView2>();
		MemRequestGrid = MemWin.transform.FindChild("GuildJoinBG/BodyScroll/Scrollview_Request/Grid").GetComponent<UIGrid>();

		// Each tab gets onClick here, and its parameter is set just below, because BtnDelegate
		// tells the tabs apart only by that parameter string.
		for(int i=0; i<MemTabTween.Length; i++)
		{
			MemTabTween[i] = MemWin.transform.FindChild("GuildJoinBG/Taps/Tap_" + (i+1)).GetComponent<TweenPosition>();
			MemTabImg[i] = MemWin.transform.FindChild("GuildJoinBG/Taps/Tap_" + (i+1)).GetComponent<UIImagesIcon>();
			MemTabText[i] = MemWin.transform.FindChild("GuildJoinBG/Taps/Tap_" + (i+1) + "/Label").GetComponent<UILabel>();
			UIEventListener.Get(MemTabTween[i].gameObject).onClick = BtnDelegate;
		}
		UIEventListener.Get(MemTabTween[0].gameObject).parameter = "find_tab";
		UIEventListener.Get(MemTabTween[1].gameObject).parameter = "request_tab";
		UIEventListener.Get(MemTabTween[2].gameObject).parameter = "create_tab";


		MemHelpBtn = MemWin.transform.FindChild("GuildJoinBG/HelpBtn").gameObject;
		UIEventListener.Get(MemHelpBtn).parameter = "help";
		UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;


		// find
		MemTopFind = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap1").gameObject;
		MemFindInput = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap1/BG").GetComponent<UIInput>();
		MemFindGuildEmptyText = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap1/Label_refunnd").GetComponent<UILabel>();
		MemFindBtn = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap1/Re_Btn").gameObject;
		MemFindBtnText = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap1/Re_Btn/Label").GetComponent<UILabel>();

		// request
		MemTopJoin = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap2").gameObject;
		MemTopJoinText = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap2/Label_refunnd").GetComponent<UILabel>();

		// create
		MemTopCreate = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap3").gameObject;
		MemTopCreateText = MemWin.transform.FindChild("GuildJoinBG/TopInfo/Top_Tap3/Label_refunnd").GetComponent<UILabel>();
		MemCreateObj = MemWin.transform.FindChild("GuildJoinBG/GuildMake").gameObject;

		MemFlagGuildName = MemWin.transform.FindChild("GuildJoinBG/GuildMake/GuildFlag/Label_Name").GetComponent<UILabel>();
		MemFlagGuildIcon = MemWin.transform.FindChild("GuildJoinBG/GuildMake/GuildFlag/Icon").GetComponent<UITexture>();
		MemGuildNameInput = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Name/BG").GetComponent<UIInput>();
		MemGuildNameEmptyText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Name/Label_Info").GetComponent<UILabel>();
		MemGuildNameInputText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Name/Label_NickName").GetComponent<UILabel>();

		MemGuildNameText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Name/Label_Name").GetComponent<UILabel>();

		MemGuildEmblemText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Emblem/Label_Name").GetComponent<UILabel>();
		MemEmblemScroll = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Emblem/Scroll").GetComponent<UIScrollView3>();

		MemGuildTextText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Greeting/Label_Name").GetComponent<UILabel>();
		MemGuildTextInput = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Greeting/Scroll/Label_NickName").GetComponent<UIInput>();
		MemGuildTextScroll = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Greeting/Scroll").GetComponent<UIScrollView>();
		MemGuildTextEmptyText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Guild_Greeting/Label_Info").GetComponent<UILabel>();

		MemCreateBtn = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Btn_Make").gameObject;
		MemCreateText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Btn_Make/Label").GetComponent<UILabel>();
		MemCreateBtnCover = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Btn_Make/Cover").gameObject;
		MemCostIcon = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Btn_Make/Gold").GetComponent<UISprite>();
		MemCostText = MemWin.transform.FindChild("GuildJoinBG/GuildMake/Btn_Make/Gold/Label_glod").GetComponent<UILabel>();
		UIEventListener.Get(MemCreateBtn).parameter = "create";
		UIEventListener.Get(MemCreateBtn).onClick = BtnDelegate;



		UIEventListener.Get(MemFindBtn).parameter = "find";
		UIEventListener.Get(MemFindBtn).onClick = BtnDelegate;


		// The three scrolls are set up before EmblemMaxCount is assigned, so the emblem scroll
		// starts empty.
		FindScrollSetting();
		RequestScrollSetting();
		EmblemScrollSetting();

		EmblemMaxCount = 40;

		// InfoDelegate later looks this popup up in INGUIWinMgr's popup list by the key
		// "CNGUIGuildInfoPopup", so it has to exist before any info button is clicked.
		INGUIWinFactory.Create<CNGUIGuildInfoPopup>("Popup_GuildInfo", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);

		base.Init();
	}

	public override void Open()
	{
		// Redraws the tabs from MemTabState, which is Find after a Close or whatever MoveTab last
		// set.
		TabPosSetting();
		TabSetting();

		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		
		base.Open();
	}
	public override void Close()
	{
		MemTabState = eTabState.Find;
		base.Close();
	}
	/// <summary>
	/// Runs every frame: shows each placeholder label only while its input is empty and swaps the
	/// find button caption depending on whether search text is present.
	/// </summary>
	public override void Update()
	{
		if(MemGuildNameInput.value != string.Empty)
		{
			MemGuildNameEmptyText.gameObject.SetActive(false);
		}
		else
		{
			MemGuildNameEmptyText.gameObject.SetActive(true);
		}


		if(MemGuildTextInput.value != string.Empty)
		{
			MemGuildTextEmptyText.gameObject.SetActive(false);
		}
		else
		{
			MemGuildTextEmptyText.gameObject.SetActive(true);
		}

		if(MemFindInput.value != string.Empty)
		{
			MemFindBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1900);
			MemFindBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1900);
		}
		else
		{
			MemFindBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1899);
			MemFindBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1899);
		}


		// Trims the search text to the first prefix whose byte size reaches 16; for example, if
		// each character counts as one byte, a 20-character entry keeps its first 16 characters.
		if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemFindInput.value) > 16)
		{
			string tempLastText = string.Empty;
			
			for(int i = 0; i < MemFindInput.value.Length; i++)
			{
				tempLastText += MemFindInput.value[i];
				
				if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(tempLastText) >= 16)
				{
					break;
				}
			}
			
			MemFindInput.value = tempLastText;
		}


		// Same trimming rule as the search field, with a 16-byte limit on the guild name.
		if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildNameInput.value) > 16)
		{
			string tempLastText = string.Empty;
			
			for(int i = 0; i < MemGuildNameInput.value.Length; i++)
			{
				tempLastText += MemGuildNameInput.value[i];
				
				if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(tempLastText) >= 16)
				{
					break;
				}
			}
			
			MemGuildNameInput.value = tempLastText;
		}

		// Greeting text uses the same trimming rule with an 80-byte limit.
		if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildTextInput.value) > 80)
		{
			string tempLastText = string.Empty;
			Debug.Log("byte = " + CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildTextInput.value));
			
			for(int i = 0; i < MemGuildTextInput.value.Length; i++)
			{
				tempLastText += MemGuildTextInput.value[i];
				
				if(CSingleton<COtherConverter>.GetInst.GetStringByteSize(tempLastText) >= 80)
				{
					break;
				}
			}
			
			MemGuildTextInput.value = tempLastText;
		}
	}


	void FindScrollSetting()
	{
		// The item callback reads MemFindGuildList and index each time a row is drawn, so rows
		// reflect whatever list is current; mode 0 pairs the row with JoinDelegate.
		MemFindScroll.Init (MemFindGuildList.Count, delegate(UIListItem item, int index) {
			CNGUIGuildBar itemInfo = item.Target.GetComponent<CNGUIGuildBar>();
			itemInfo.SetData(MemFindGuildList[index],JoinDelegate,InfoDelegate,0);
		});
	}

	void RequestScrollSetting()
	{
		// Rows come straight from the guild manager's request list with mode 1, so their action
		// button is wired to JoinCancelDelegate instead of JoinDelegate.
		MemRequestScroll.Init (CSingleton<CGuildManager>.GetInst.MemRequestGuildList.Count, delegate(UIListItem item, int index) {
			CNGUIGuildBar itemInfo = item.Target.GetComponent<CNGUIGuildBar>();
			itemInfo.SetData(CSingleton<CGuildManager>.GetInst.MemRequestGuildList[index],JoinCancelDelegate,InfoDelegate,1);
		});
	}

	void EmblemScrollSetting()
	{
		// Every emblem row receives the current SelectEmblem, so redrawing the scroll after
		// SelectEmblem changes is what moves the highlight.
		MemEmblemScroll.Init (EmblemMaxCount, delegate(UIListItem item, int index) {
			CNGUIGuildEmblemBar itemInfo = item.Target.GetComponent<CNGUIGuildEmblemBar>();
			itemInfo.SetData(SelectEmblem,EmblemDelegate);
		});
	}


	/// <summary>
	/// Clears the old list before swapping in the new one, then refreshes the scroll only if Init
	/// has already cached it, so this can be called before the window is built.
	/// </summary>
	public void FindScrollUpdate(List<CGuildFind> list)
	{
		MemFindGuildList.Clear();
		MemFindGuildList = null;

		MemFindGuildList = list;

		if(MemFindScroll != null)
		{
			MemFindScroll.ReSelectData(MemFindGuildList.Count);
		}
	}

	/// <summary>
	/// Scans the whole list, so when several entries share pk_ only the last match is removed; with
	/// no match the list is unchanged but the scroll is still refreshed.
	/// </summary>
	public void RemoveFindList(long pk_)
	{
		int index = -1;
		for(int i=0; i<MemFindGuildList.Count; i++)
		{
			if(MemFindGuildList[i].MemGuild_pk == pk_)
			{
				index = i;
			}
		}

		if(index != -1)
		{
			MemFindGuildList.RemoveAt(index);
		}

		MemFindScroll.ReSelectData(MemFindGuildList.Count);
	}

	/// <summary>
	/// Carries the guild key from JoinDelegate to the SendJoin popup callback; SendJoin resets it
	/// to 0 after every run.
	/// </summary>
	long joinpk = 0;
	/// <summary>
	/// data_ is cast to long here, so the find row must pass the guild key to this callback; at 10
	/// or more pending requests only an OK popup is shown and joinpk is left untouched.
	/// </summary>
	void JoinDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);

		if(CSingleton<CGuildManager>.GetInst.MemRequestGuildList.Count >= 10)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1969), CSingleton<CStringManager>.GetInst.GetString(1986), 
			                                            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, null, null, null);
		}
		else
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1973), CSingleton<CStringManager>.GetInst.GetString(1991), 
				                                            CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), SendJoin, null, null);

			// Set after OpenPopup returns, which still happens before the user can press OK, since
			// SendJoin only runs on that click.
			joinpk = (long)data_;
		}		
	}
	void SendJoin(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CSingleton<CPopupManager>.GetInst.ClosePopup();

		
		// When the guild manager's check on joinpk is true, a popup is reopened with SendJoin as
		// its callback, but joinpk is reset to 0 below, so that second SendJoin call sends nothing
		// because of the joinpk > 0 guard.
		if(CSingleton<CGuildManager>.GetInst.CheckRequestGuild(joinpk) == true)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2098), 
			                                            CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), SendJoin, null, null);
		}
		else
		{
			if(joinpk > 0)
				CSingleton<ServerManager>.GetInst.SendRequestGuild(joinpk);
		}


		joinpk = 0;
	}

	/// <summary>
	/// data_ is cast to long, so the request row passes the guild key; the list itself is not
	/// edited here.
	/// </summary>
	void JoinCancelDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);


		CSingleton<ServerManager>.GetInst.SendGuildRequestCancel((long)data_);
	}
	void InfoDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);

		// Unlike JoinDelegate, this callback expects the row's whole CGuildFind object; it fills
		// the info popup first and then asks the server for the member info of that guild.
		CGuildFind tempData = data_ as CGuildFind;


		(INGUIWinMgr.GetInst.MemPopupList["CNGUIGuildInfoPopup"] as CNGUIGuildInfoPopup).SetGuildData(tempData);

		CSingleton<ServerManager>.GetInst.SendGuildMemberInfo(tempData.MemGuild_pk);
	}
	/// <summary>
	/// data_ is the clicked emblem's zero-based index; the flag texture number is index plus one,
	/// so index 0 shows texture 1.
	/// </summary>
	void EmblemDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		if(SelectEmblem != (int)data_)
		{
			SelectEmblem = (int)data_;
		}

		MemFlagGuildIcon.sellectTextureNum = (int)data_ + 1;
		// Redraws all emblem rows with the new SelectEmblem while keeping the scroll position.
		MemEmblemScroll.ReSelectDataSavePos(EmblemMaxCount);
	}

	/// <summary>
	/// Runs only from the confirm popup opened in BtnDelegate, after its checks have passed; it
	/// sends the flag's texture number, which is SelectEmblem plus one.
	/// </summary>
	void CreateDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);

		CSingleton<ServerManager>.GetInst.SendCreateGuild(MemGuildNameInput.value,MemGuildTextInput.value,MemFlagGuildIcon.sellectTextureNum);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	void BtnDelegate(GameObject obj_, object data_)
	{
		CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
		FModManager.GetInstance.PlaySoundUI(6022);

		// Dispatches on the parameter string set on each listener in Init; an unknown string
		// matches no case and does nothing.
		switch(data_.ToString())
		{
		case "close":
			INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildWin");
			break;
		case "create":
			Debug.Log(CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[7].UnlockLevel);
			// The checks run in order and only the first failing one shows its popup: level
			// against the unlock level, then the name (empty or rejected by CheckBannedWord), then
			// the greeting, then the emblem index, then gold.
			if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level < CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[7].UnlockLevel)
			{
				// This popup uses hard-coded literal text rather than string-table lookups like
				// the other popups.
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,"길드생성", "레벨 부족", "확인", string.Empty, null, null, null);
			}
			else if(MemGuildNameInput.value == string.Empty || CSingleton<COtherConverter>.GetInst.CheckBannedWord(MemGuildNameInput.value) == false)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(1976), CSingleton<CStringManager>.GetInst.GetString(1996), 
			   	                                            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, null, null, null);
			}
			else if(MemGuildTextInput.value == string.Empty || CSingleton<COtherConverter>.GetInst.CheckBannedWord(MemGuildTextInput.value) == false)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(1976), CSingleton<CStringManager>.GetInst.GetString(1996), 
				                                            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, null, null, null);
			}
			else if(SelectEmblem >= EmblemMaxCount)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(1976), CSingleton<CStringManager>.GetInst.GetString(1996), 
				                                            CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, null, null, null);
			}
			else if(CSingleton<CPlayerManager>.GetInst.PlayerGold >= 100000)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,CSingleton<CStringManager>.GetInst.GetString(1975), CSingleton<CStringManager>.GetInst.GetString(1993), 
			                                                CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), CreateDelegate, null, null);
			}
			else
			{
				// 골드부족
				CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
			}
			break;
		case "find_tab":
			MemTabState = eTabState.Find;
			TabPosSetting();
			TabSetting();
			break;
		case "request_tab":
			MemTabState = eTabState.Join;
			TabPosSetting();
			TabSetting();
			break;
		case "create_tab":
			MemTabState = eTabState.Create;
			TabPosSetting();
			TabSetting();
			break;
		case "find":

			// When the typed text passes the guild manager's check, it is sent as the search term;
			// either way the input is cleared afterwards.
			if(MemFindInput.value != string.Empty)
			{
				if(CSingleton<CGuildManager>.GetInst.CheckRequestGuild(MemFindInput.value) == false)
				{
					CSingleton<ServerManager>.GetInst.SendFindGuild(MemFindInput.value);
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2098), 
					                                            CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), SendJoin, null, null);
				}

				MemFindInput.value = string.Empty;
			}
			else
			{
				// With an empty input this sends the same "0" request that BeforeLoading uses for
				// the first search.
				CSingleton<ServerManager>.GetInst.SendFindGuild("0");
			}
			break;
		case "help":
			INGUIWinMgr.GetInst.OpenWindow("CGUIHelp",Common.eHelpTextType.e26,0);
			break;
		}
	}

	/// <summary>
	/// The selected tab plays its tween forward and uses icon 0 and the basic color, while the
	/// other two play in reverse with icon 1 and gray; eTabState.Max matches no case and leaves the
	/// tabs unchanged.
	/// </summary>
	void TabPosSetting()
	{
		switch(MemTabState)
		{
		case eTabState.Find:
			MemTabTween[0].PlayForward();
			MemTabTween[1].PlayReverse();
			MemTabTween[2].PlayReverse();
			
			MemTabImg[0].sellectIconNum = 0;
			MemTabImg[1].sellectIconNum = 1;
			MemTabImg[2].sellectIconNum = 1;

			MemTabText[0].color = Common.Define.TabBasicColor;
			MemTabText[1].color = Common.Define.TabGrayColor;
			MemTabText[2].color = Common.Define.TabGrayColor;
			break;
		case eTabState.Join:
			MemTabTween[0].PlayReverse();
			MemTabTween[1].PlayForward();
			MemTabTween[2].PlayReverse();
			
			MemTabImg[0].sellectIconNum = 1;
			MemTabImg[1].sellectIconNum = 0;
			MemTabImg[2].sellectIconNum = 1;

			MemTabText[0].color = Common.Define.TabGrayColor;
			MemTabText[1].color = Common.Define.TabBasicColor;
			MemTabText[2].color = Common.Define.TabGrayColor;
			break;
		case eTabState.Create:
			MemTabTween[0].PlayReverse();
			MemTabTween[1].PlayReverse();
			MemTabTween[2].PlayForward();
			
			MemTabImg[0].sellectIconNum = 1;
			MemTabImg[1].sellectIconNum = 1;
			MemTabImg[2].sellectIconNum = 0;

			MemTabText[0].color = Common.Define.TabGrayColor;
			MemTabText[1].color = Common.Define.TabGrayColor;
			MemTabText[2].color = Common.Define.TabBasicColor;
			break;
		}
	}


	/// <summary>
	/// Also called from HideWindow and MoveTab; each case turns on only its own body and top bar
	/// and refreshes that tab's scroll with the current count.
	/// </summary>
	public void TabSetting()
	{
		switch(MemTabState)
		{
		case eTabState.Find:
			MemCreateObj.SetActive(false);
			MemFindScroll.gameObject.SetActive(true);
			MemFindScroll.ReSelectData(MemFindGuildList.Count);
			MemRequestScroll.gameObject.SetActive(false);

			MemTopFind.SetActive(true);
			MemTopCreate.SetActive(false);
			MemTopJoin.SetActive(false);
			break;
		case eTabState.Join:
			MemCreateObj.SetActive(false);
			MemFindScroll.gameObject.SetActive(false);
			MemRequestScroll.gameObject.SetActive(true);
			MemRequestScroll.ReSelectData(CSingleton<CGuildManager>.GetInst.MemRequestGuildList.Count);

			MemTopFind.SetActive(false);
			MemTopCreate.SetActive(false);
			MemTopJoin.SetActive(true);
			break;
		case eTabState.Create:
			MemCreateObj.SetActive(true);
			MemFindScroll.gameObject.SetActive(false);
			MemRequestScroll.gameObject.SetActive(false);

			// SelectEmblem is reset before CreateReset so that the flag texture it sets is 1;
			// opening the Create tab therefore always discards any earlier emblem, name and
			// greeting.
			SelectEmblem = 0;
			MemEmblemScroll.ReSelectData(EmblemMaxCount);

			MemTopFind.SetActive(false);
			MemTopCreate.SetActive(true);
			MemTopJoin.SetActive(false);

			CreateReset();
			break;
		}
	}

	void CreateReset()
	{
		MemGuildNameInput.value = string.Empty;
		MemGuildNameEmptyText.gameObject.SetActive(true);
		MemGuildTextInput.value = string.Empty;
		MemFlagGuildIcon.sellectTextureNum = SelectEmblem + 1;
		MemFlagGuildName.text = string.Empty;
		MemGuildNameInputText.text = string.Empty;

		// The cover over the create button and the red NGUI color tag appear when the player has
		// less than 100000 gold; {0:N0} formats the amount with group separators, such as 100,000
		// in an invariant culture.
		if(CSingleton<CPlayerManager>.GetInst.PlayerGold < 100000)
		{
			MemCreateBtnCover.SetActive(true);
			MemCostText.text = "[FF0000]" + string.Format("{0:N0}",100000);
		}
		else
		{
			MemCreateBtnCover.SetActive(false);
			MemCostText.text = string.Format("{0:N0}",100000);
		}


	}

	/// <summary>
	/// Each label takes its text and font size from the same string id, so changing one id means
	/// changing both calls.
	/// </summary>
	public override void LanguageSetting()
	{
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1897);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1897);

		MemFindGuildEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(1898);
		MemFindGuildEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1898);

		MemTabText[0].text = CSingleton<CStringManager>.GetInst.GetString(1901);
		MemTabText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1901);

		MemTabText[1].text = CSingleton<CStringManager>.GetInst.GetString(1902);
		MemTabText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1902);

		MemTabText[2].text = CSingleton<CStringManager>.GetInst.GetString(1903);
		MemTabText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1903);


		MemTopJoinText.text = CSingleton<CStringManager>.GetInst.GetString(1904);
		MemTopJoinText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1904);

		MemTopCreateText.text = CSingleton<CStringManager>.GetInst.GetString(1905);
		MemTopCreateText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1905);

		MemGuildNameText.text = CSingleton<CStringManager>.GetInst.GetString(1906);
		MemGuildNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1906);

		MemGuildNameEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(1907);
		MemGuildNameEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1907);

		MemGuildEmblemText.text = CSingleton<CStringManager>.GetInst.GetString(1908);
		MemGuildEmblemText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1908);

		MemGuildTextText.text = CSingleton<CStringManager>.GetInst.GetString(1909);
		MemGuildTextText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1909);

		MemGuildTextEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(1910);
		MemGuildTextEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1910);

		MemCreateText.text = CSingleton<CStringManager>.GetInst.GetString(1911);
		MemCreateText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1911);

		base.LanguageSetting();
	}

	/// <summary>
	/// Reapplies the current tab body before the base hide logic, so if the window is shown again
	/// on the Create tab the form is cleared once more.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		TabSetting ();

		base.HideWindow(State_);
	}


	/// <summary>
	/// Casts the int with no range check; a value of 3 (Max) or more matches no case in either
	/// setting method, so nothing on screen changes even though MemTabState holds the value.
	/// </summary>
	public void MoveTab(int state_)
	{
		MemTabState = (eTabState)state_;
		TabPosSetting();
		TabSetting();
	}
}
