/*
 * Shows a guild castle window with the castle level, the current and next-level member cap, the
 * total donated guild gold, a building image chosen by level, and a scrolling ranking of guild
 * members ordered by donated gold. Init binds child widgets by path and points four buttons at one
 * handler keyed by a string parameter. It also creates the upgrade and donation popups, which
 * those buttons later open by class name. Open and UpdateInfo read guild manager state, sort the
 * shared member list in place, then build or refresh the scroll list. Each row's button calls back
 * into ScrollDelegate with that member's key.
 */
using UnityEngine;
using System;
using System.Linq;

public class CNGUITownGuildCastle : INGUIWin
{
	GameObject	MemCloseBtn;
	GameObject	MemHelpBtn;
	GameObject	MemUpgradeBtn;
	UILabel		MemUpgradeBtnText;
	GameObject	MemGiveGoldBtn;
	UILabel		MemGiveGoldBtnText;

	UILabel		MemTItleText;
	UILabel		MemHelpText;
	UILabel		MemTextText;
	UILabel		MemMaxMemberText;
	UILabel		MemNowMemberCnt;
	UILabel		MemNextMemberCnt;
	UISprite	MemMemberCntArrow;
	UILabel		MemGuildGoldText;
	UILabel		MemGuildGold;
	UISprite	MemGoldIcon;
	UILabel		MemRankingText;
	
	UIScrollView3 MemScroll;

	/// <summary>
	/// Comparer used to reorder the guild manager's member list in place before each scroll
	/// refresh, so a row's list index matches the rank the bar displays.
	/// </summary>
	Common.CGuildMemberGoldSort MemSort = new Common.CGuildMemberGoldSort();

	UITexture	MemBuildingTex;

	/// <summary>
	/// Stays false until the scroll view's first Init; after that, ScrollSetting only passes the
	/// new count, so the item callback is registered once.
	/// </summary>
	bool		MemScrollSetting = false;

	public CNGUITownGuildCastle()
	{}

	public override bool BeforeLoading()
	{	
		return base.BeforeLoading();
	}
	
	public override void Init()
	{
		// Each lookup follows a fixed path in the window prefab, so renaming or moving a child in
		// the prefab means updating the matching path here.
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
		MemTItleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		MemTextText = MemWin.transform.FindChild("Body/Info_1/Label").GetComponent<UILabel>();
		MemHelpText = MemWin.transform.FindChild("Body/Info_1/Label_Info").GetComponent<UILabel>();
		MemMaxMemberText = MemWin.transform.FindChild("Body/Info_2/Label").GetComponent<UILabel>();
		MemNowMemberCnt = MemWin.transform.FindChild("Body/Info_2/Label_People").GetComponent<UILabel>();
		MemNextMemberCnt = MemWin.transform.FindChild("Body/Info_2/Label_NextPeople").GetComponent<UILabel>();
		MemMemberCntArrow = MemWin.transform.FindChild("Body/Info_2/Img_Arrow").GetComponent<UISprite>();
		MemGuildGoldText = MemWin.transform.FindChild("Body/Info_3/Label").GetComponent<UILabel>();
		MemGuildGold = MemWin.transform.FindChild("Body/Info_3/Label_Gold").GetComponent<UILabel>();
		MemGoldIcon = MemWin.transform.FindChild("Body/Info_3/Img_gold").GetComponent<UISprite>();
		MemUpgradeBtn = MemWin.transform.FindChild("Body/Btn_Upgrade").gameObject;
		MemUpgradeBtnText = MemWin.transform.FindChild("Body/Btn_Upgrade/Label").GetComponent<UILabel>();
		MemGiveGoldBtn = MemWin.transform.FindChild("Body/Btn_Donation").gameObject;
		MemGiveGoldBtnText = MemWin.transform.FindChild("Body/Btn_Donation/Label").GetComponent<UILabel>();
		MemScroll = MemWin.transform.FindChild("Body/Scroll").GetComponent<UIScrollView3>();
		MemBuildingTex = MemWin.transform.FindChild("Body/Texture_Building").GetComponent<UITexture>();
		MemRankingText = MemWin.transform.FindChild("Body/Label_Ranking").GetComponent<UILabel>();
		
		// All four buttons share BtnDelegate, and the parameter string set on each is the value
		// its switch matches.
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = this.BtnDelegate;
		
		UIEventListener.Get(MemUpgradeBtn).parameter = "up";
		UIEventListener.Get(MemUpgradeBtn).onClick = this.BtnDelegate;
		
		UIEventListener.Get(MemGiveGoldBtn).parameter = "give";
		UIEventListener.Get(MemGiveGoldBtn).onClick = this.BtnDelegate;
		
		UIEventListener.Get(MemHelpBtn).parameter = "help";
		UIEventListener.Get(MemHelpBtn).onClick = this.BtnDelegate;

		// Both popups are created here, once per Init, so BtnDelegate can later open them by their
		// class names.
		INGUIWinFactory.Create<CNGUITownGuildCastleUpPopup>("GuildTown_CastleUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
		INGUIWinFactory.Create<CNGUITownGuildCastleGivePopup>("GuildTown_CastleUI_Popup_01", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
		
		base.Init();
	}
	
	public override void Open()
	{		
		// Builds the title from the castle level; for example, level 3 gives "Lv.3 " followed by
		// the localized string 1935.
		MemTItleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1935);
		MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1935);

		MemNowMemberCnt.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count + CSingleton<CStringManager>.GetInst.GetString(1940);
		MemNowMemberCnt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1940);
		// Help text comes from building data entry 1, picked by the current language type.
		MemHelpText.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[1].Text[(int)CStringManager.MemStringType];
		// The next-level cap is read at index level+1 only while that index stays below 15; for
		// example, level 13 reads entry 14, while level 14 shows "Max".
		if (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1 <  15)
			MemNextMemberCnt.text = CSingleton<COtherXMLParser>.GetInst.MemGuildMaxMemberData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].MaxMember + " " + CSingleton<CStringManager>.GetInst.GetString(1941);
		else
			MemNextMemberCnt.text = "Max";
		
		// N0 formatting adds group separators and drops decimals, so 1234567 becomes "1,234,567"
		// under a culture that uses commas.
		MemGuildGold.text = string.Format("{0:N0}", CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold);

		// The sort must run before ScrollSetting, because rows are filled by index and each bar
		// derives its rank text from that index.
		CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Sort(MemSort);
		
		ScrollSetting();
		
		// The image list is zero-based while the level is used minus one, so level N picks
		// ImgName[N-1]; for example, level 1 picks ImgName[0].
		MemBuildingTex.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[1].ImgName[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel - 1]);

		// While the GuildUpgrade content is not open only the master sees the upgrade button; once
		// open every position except an ordinary member sees it.
		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.GuildUpgrade) == false){
			if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == Common.eGuildPostion.eMaster) MemUpgradeBtn.SetActive(true);
			else MemUpgradeBtn.SetActive(false);
		}
		else{
			if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition != Common.eGuildPostion.eNone) MemUpgradeBtn.SetActive(true);
			else MemUpgradeBtn.SetActive(false);
		}
		
		base.Open();
	}
	
	public override void Close()
	{	
		base.Close();
	}
	
	public override void LanguageSetting()
	{
		MemRankingText.text = CSingleton<CStringManager>.GetInst.GetString(1936);
		MemRankingText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1936);
		
		MemTextText.text = CSingleton<CStringManager>.GetInst.GetString(1937);
		MemTextText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1937);
		
		MemMaxMemberText.text = CSingleton<CStringManager>.GetInst.GetString(1938);
		MemMaxMemberText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1938);
		
		MemGuildGoldText.text = CSingleton<CStringManager>.GetInst.GetString(1939);
		MemGuildGoldText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1939);
		
		MemNextMemberCnt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1941);
		
		MemGiveGoldBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1942);
		MemGiveGoldBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1942);
		
		MemUpgradeBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1946);
		MemUpgradeBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1946);
		
		base.LanguageSetting();
	}
	
	/// <summary>
	/// Plays the click sound, then dispatches on the parameter string set in Init; any other value
	/// does nothing. "close" closes this window by its own type name, and "up" and "give" open the
	/// popups created in Init.
	/// </summary>
	void	BtnDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		switch(data_.ToString())
		{
		case "close":
			INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
			break;	
			
		case "up":
			INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildCastleUpPopup",null);
			break;
			
		case "give":
			INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildCastleGivePopup",null);
			break;

		case "help":
			INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.e28);
			break;
		}
	}
	
	/// <summary>
	/// data_ is the MemUser_pk that the bar's SetData placed on the row button, cast to long here.
	/// The matching member's data goes to the friend manager before the server request for that
	/// user's info is sent.
	/// </summary>
	void ScrollDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		CSingleton<CFriendManager>.GetInst.GuildMemeberDataSetting(CSingleton<CGuildManager>.GetInst.GetGuildMemegerData((long)data_));
		CSingleton<ServerManager>.GetInst.FriendInfoData((long)data_);
		
	}
	
	
	
	/// <summary>
	/// The first call initializes the scroll view with the member count and a callback that fills a
	/// row from the list by index. Later calls pass only the new count to ReSelectData. The
	/// callback reads the list when it runs, so it always sees the latest sort.
	/// </summary>
	void	ScrollSetting()
	{
		if (!MemScrollSetting)
		{
			MemScroll.Init(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count, (item, index) => {
				var bar = item.Target.GetComponent<CNGUITownGuildCastleBar>();
				bar.SetData(CSingleton<CGuildManager>.GetInst.MemGuildMemberList[index], ScrollDelegate);
			});
			MemScrollSetting = true;
		}
		else
		{
			MemScroll.ReSelectData(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count);
		}
	}
	
	public override void Update()
	{}
	
	public override void HideWindow(bool State_)
	{
	    base.HideWindow(State_);
	}

	/// <summary>
	/// Refreshes the member caps, donated gold and ranking. Unlike Open, it leaves the title, help
	/// text, building image and upgrade button visibility as they were.
	/// </summary>
	public void UpdateInfo()
	{				
		MemNowMemberCnt.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count + CSingleton<CStringManager>.GetInst.GetString(1963);
		if (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1 <  15)
			MemNextMemberCnt.text = CSingleton<COtherXMLParser>.GetInst.MemGuildMaxMemberData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].MaxMember + CSingleton<CStringManager>.GetInst.GetString(1963);
		else
			MemNextMemberCnt.text = "Max";
		MemGuildGold.text = string.Format("{0:N0}", CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold);

		// Uses the same sort-then-refresh order as Open, so the rank numbers stay aligned with
		// donated gold.
		CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Sort(MemSort);
		
		ScrollSetting();		
	}
}
