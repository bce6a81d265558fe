/*
 * Lists the guild's members other than the local player in a scroll view sorted by
 * CGuildMemberSort, with a count of members against the guild maximum. Each row gets two handlers.
 * One visits the member: it requests that member's info and closes the window. The other asks for
 * confirmation before sending a master change for the PK kept in sendpk. ScrollSetting runs in
 * Init and again on every Open to rebuild the list.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CNGUITownGuildInfoPopup : INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemTitleText;
	UILabel MemCountText;
	UILabel MemCount;
	UIScrollView3 MemScroll;
	bool MemScrollInit = false;
	
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	
	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		MemTitleText = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
		MemCountText = MemWin.transform.FindChild("Body/Info_Guild/Number_Text").GetComponent<UILabel>();
		MemCount = MemWin.transform.FindChild("Body/Info_Guild/Number_Text/Number_Text").GetComponent<UILabel>();

		MemScroll = MemWin.transform.FindChild("Body/Info_Bar/Scroll").GetComponent<UIScrollView3>();

		ScrollSetting();
		
		UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
		
		base.Init();
	}
	
	public override void Open()
	{
		// Shows the list size minus one over the maximum; for example, 10 entries and a maximum of
		// 30 give "9/30" followed by the unit string.
		MemCount.text = (CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count-1).ToString() + "/" + CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count +
			CSingleton<CStringManager>.GetInst.GetString (2744);	// 명

		ScrollSetting ();

		base.Open();
	}
	
	public override void Close()
	{
		base.Close();
	}

	void ScrollSetting()
	{
		List<CGuildMember> memberlist = new List<CGuildMember>();

		for (int i=0; i<CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count;i++)
		{
			// Members are matched to the local player by user PK.
			if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk != CSingleton<CGuildManager>.GetInst.MemGuildMemberList[i].MemUser_pk )		// 나는 뺴고
			{
				memberlist.Add(CSingleton<CGuildManager>.GetInst.MemGuildMemberList[i]);
			}
		}		

		// 직위 순서대로 정렬

		CGuildMemberSort data = new CGuildMemberSort ();
		memberlist.Sort (data);

		// While the flag is false, the scroll view is built with a callback that fills each row
		// from memberlist; otherwise only the row count is refreshed.
		if(MemScrollInit == false)
		{
			// The lambda captures this call's memberlist, so the rows read the list built here.
			MemScroll.Init(memberlist.Count, (item, index) =>
			{
				CNGUITownGuildInfoPopupBar scrollitem = item.Target.GetComponent<CNGUITownGuildInfoPopupBar>();
				scrollitem.SetData(memberlist[index],SetMasterDelegate,UserVisitDelegate);
			});
		}
		else
		{
			MemScroll.ReSelectData(memberlist.Count);
		}
	}

	void CloseDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildInfoPopup");
	}

	void UserVisitDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		CSingleton<CFriendManager>.GetInst.GuildMemeberDataSetting(data_ as CGuildMember);
		CSingleton<ServerManager>.GetInst.FriendInfoData((data_ as CGuildMember).MemUser_pk);

		INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildInfoPopup");
	}

	/// <summary>
	/// data_ is the row's user PK, set as the button parameter by the row. The cast requires a
	/// boxed long, and the value is kept in sendpk for the confirmation callback.
	/// </summary>
	void SetMasterDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);//팝업창 사운드

		CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1978), 
		                                 CSingleton<CStringManager>.GetInst.GetString(1998), CSingleton<CStringManager>.GetInst.GetString(836),
		                                 CSingleton<CStringManager>.GetInst.GetString(842),"","",SsendSetMasterDelegate);

		sendpk = (long)data_;
	}

	long sendpk;

	void SsendSetMasterDelegate(GameObject obj_,object data_)
	{
		// A zero sendpk skips the request. It is cleared after sending, so a repeated OK sends
		// nothing more.
		if (sendpk != 0)
		{
			CSingleton<ServerManager>.GetInst.SetGuildMaster(1, sendpk);

			sendpk = 0;
		}

		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	public override void LanguageSetting()
	{
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(2742);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2742);

		MemCountText.text = CSingleton<CStringManager>.GetInst.GetString(2743);
		MemCountText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2743);

		base.LanguageSetting();
	}
	
	public override void Update ()
	{
		MemScroll.UpdateScrollbars ();
	}
}
