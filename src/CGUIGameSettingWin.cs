/*
 * Settings window with three tabs (info, settings list and email save) backed by two helper
 * objects created in Init plus a plain GameObject for the save tab. Open(object) records the
 * caller: 1 is the lobby, and any other value is battle. The lobby case shows the info tab with
 * all tabs visible at panel depth 1; the battle case shows only the settings list, with the tabs
 * hidden, at depth 51. MemTabBtnClick holds the selected tab, and TabBtn_UIReuwe reads it to move,
 * highlight and recolor the tab buttons. Update rewrites the save tab's status label each frame
 * from the player's FaceBookEmail flag, and the save icon starts a Facebook login only while that
 * flag is false.
 */
using UnityEngine;
using Common;

public class CGUIGameSettingWin : INGUIWin
{
    CGUIGameSetting_Info MemInfo;
    CGUIGameSetting_Scroll MemScroll;
	
    UIButton    MemCloseBtn;
	
	UIImagesIcon[]  MemTabBtn = new UIImagesIcon[3];
	UILabel[]  		MemTabBtnText = new UILabel[3];
    UILabel         MemTitleName;
    UIPanel         MemRootPanel;
	GameObject		MemSaveMailTap;
    /// <summary>
    /// Defaults to 1, so Open() without a prior Open(object) uses the lobby layout.
    /// </summary>
    int MemOpenType = 1;
	
	
	/// <summary>
	/// Selected tab: 1 is info, 2 is settings, 3 is save; any other value makes TabBtn_UIReuwe
	/// change nothing.
	/// </summary>
	byte MemTabBtnClick = 1;
    public override bool BeforeLoading( )
    {
        return base.BeforeLoading();
    }

	public override void Init()
    {
		MemInfo = new CGUIGameSetting_Info();
		MemScroll = new CGUIGameSetting_Scroll();
		// Each helper receives its own panel root under Body and manages the children inside it.
		MemInfo.Init( MemWin.transform.FindChild("Body/Type_Info").gameObject );
		MemScroll.Init( MemWin.transform.FindChild("Body/Type_Set").gameObject );
		MemSaveMailTap = MemWin.transform.FindChild("Body/Type_Save").gameObject;

		MemCloseBtn =		MemWin.transform.FindChild("Btn_X").GetComponent<UIButton>();
		MemTabBtn[0] =		MemWin.transform.FindChild("Tap_Info").GetComponent<UIImagesIcon>();
		MemTabBtn[1] =		MemWin.transform.FindChild("Tap_Set").GetComponent<UIImagesIcon>();
		MemTabBtn[2] =		MemWin.transform.FindChild("Tap_Save").GetComponent<UIImagesIcon>();
		MemTabBtnText[0] =	MemTabBtn[0].transform.FindChild("Background/Label").GetComponent<UILabel>();
		MemTabBtnText[1] =	MemTabBtn[1].transform.FindChild("Background/Label").GetComponent<UILabel>();
		MemTabBtnText[2] =	MemTabBtn[2].transform.FindChild("Background/Label").GetComponent<UILabel>();

		MemTitleName = MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>();
		
		UIEventListener.Get(MemCloseBtn.gameObject).onClick = CloseBtn;
		UIEventListener.Get(MemTabBtn[0].gameObject).onClick = TabBtn;
		UIEventListener.Get(MemTabBtn[1].gameObject).onClick = TabBtn;
		UIEventListener.Get(MemTabBtn[2].gameObject).onClick = TabBtn;
		
		UITexture MemSaveMailBtn = MemSaveMailTap.transform.FindChild("Grid/01_Icon/LoginType").GetComponent<UITexture>();
		MemSaveMailBtn.sellectTextureNum = 158;
		UIEventListener.Get(MemSaveMailBtn.gameObject).onClick = SaveFaceBookEmailBtn;

        TextSetting();

		base.Init();
        // MemRootPanel is fetched after base.Init, and Open sets its depth, so Open must not run
        // before Init.
        MemRootPanel = MemWin.GetComponent<UIPanel>();
    }

    public override void LanguageSetting()
    {
        // Rebuilds the settings list first, then reapplies texts, refreshes the scroll view and
        // restyles the tabs for the current selection.
        MemScroll.GameSettingListAdd();
        TextSetting();
        MemInfo.MenuTextSetting();
        MemScroll.ScrollReuwe();
        TabBtn_UIReuwe();
    }

    public override void Open(object value_)  // 1 : 로비, 그 외 : 전투 
    {
        // Unboxing cast: value_ must be a boxed int or the cast throws InvalidCastException.
        MemOpenType = (int)value_;
        Open();
    }

    public override void Open()
    {
        if (MemOpenType == 1)
        {
            LobbyOpenSetting();
            MemRootPanel.depth = 1;
        }
        else
        {
            BattleMapOpenSetting();
            // The larger depth draws this panel above lower-depth panels while in battle.
            MemRootPanel.depth = 51;
        }
        
        // The email info request is sent on each Open while the account has no linked email, and
        // Update picks up the flag every frame.
        if( !CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail )
        {
            CSingleton<ServerManager>.GetInst.SendAccountEmailInfo();
        }

        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
	}

	public override void Update ()
	{
		// The label is found and rewritten every frame, so a FaceBookEmail change shows without
		// reopening the window.
		if( null != MemSaveMailTap )
		{
			Transform TMP = MemSaveMailTap.transform.FindChild("Grid/01_Icon/Label");
			if( null != TMP )
			{
				if( CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail  )
				{
					MemSaveMailTap.transform.FindChild("Grid/01_Icon/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString( 2757 );	//연결됨
				}
				else
				{
					MemSaveMailTap.transform.FindChild("Grid/01_Icon/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString( 2758 );	//연결 안됨
				}
			}
		}
	}
	
	void TabBtn( GameObject ptr_, System.Object obj_ )
	{
		FModManager.GetInstance.PlaySoundUI( (uint)UISoundList.CLOSE );
		switch( ptr_.name )
		{
			case "Tap_Info":
			// Each case sets the selection before TabBtn_UIReuwe, which reads MemTabBtnClick to
			// style the tabs.
			MemTabBtnClick = 1;
			InfoOpen();
			ScrollClose();
			TabBtn_UIReuwe();
			MemSaveMailTap.SetActive( false );
			break;
			case "Tap_Set":
			MemTabBtnClick = 2;
			InfoClose();
			ScrollOpen();
			TabBtn_UIReuwe();
			MemSaveMailTap.SetActive( false );
			break;
			case "Tap_Save":
			MemTabBtnClick = 3;
			InfoClose();
			ScrollClose();
			TabBtn_UIReuwe();
			MemSaveMailTap.SetActive( true );
			break;
		}
	}

	void CloseBtn( GameObject ptr_, System.Object obj_ )
	{
        FModManager.GetInstance.PlaySoundUI( (uint)UISoundList.CLOSE );
		INGUIWinMgr.GetInst.ClouseWindow("CGUIGameSettingWin");
	}

	void SaveGoogleEmailBtn( GameObject ptr_, System.Object obj_ )
	{
		FModManager.GetInstance.PlaySoundUI( (uint)UISoundList.CLOSE );
	}
	
	void SaveFaceBookEmailBtn( GameObject ptr_, System.Object obj_ )
	{
		// Once an email is linked the click does nothing, not even the sound.
		if( false == CSingleton<CPlayerManager>.GetInst.MemPlayerData.FaceBookEmail)
		{
			FModManager.GetInstance.PlaySoundUI( (uint)UISoundList.CLOSE );
			// If the Facebook SDK is not initialized, the click only plays the sound.
			if (FB.IsInitialized)
			{
				// Asks for public profile, email and friend list permissions; the result arrives
				// in LoginCallback.
				FB.Login("public_profile,email,user_friends", LoginCallback);
			}
		}
	}

    void LoginCallback(FBResult result)
    {
        // Only logs the outcome: an error, a cancel (no error but not logged in), or success; no
        // player data changes here.
        if (result.Error != null)
        {
            CLog.LogA("Error Response:\n" + result.Error);
        }
        else if (!FB.IsLoggedIn)
        {
            CLog.LogA("Login cancelled by Player");
        }
        else
        {
            CLog.LogA("Login was successful!");
        }
    }
	public void LobbyOpenSetting()
	{
		MemTabBtnClick = 1;
		InfoOpen();
		ScrollClose();
		TabBtn_UIReuwe();
		TabBtnActive( true );
		MemSaveMailTap.SetActive( false );
	}
	public void BattleMapOpenSetting()
	{
		// Tab selection and tab styling are left untouched here because the tab buttons are
		// hidden.
		InfoClose();
		ScrollOpen();
		TabBtnActive( false );
		MemSaveMailTap.SetActive( false );
	}
	
    public void InfoOpen()
    {
        MemInfo.Open();
    }

    public void ScrollOpen()
    {
        MemScroll.Open();
    }

    public void InfoClose()
    {
        MemInfo.Close();
    }

    public void ScrollClose()
    {
        MemScroll.Close();
    }
	public void ScrollReuwe()
	{
        MemScroll.ScrollReuwe();
	}

	void TextSetting()
	{
        // The [FFDCA5] prefix is an NGUI color tag applied to the title text.
        MemTitleName.text = "[FFDCA5]" + CSingleton<CStringManager>.GetInst.GetLsmString(30);
	}
	
	void TabBtnActive( bool state_ )
	{
		MemTabBtn[0].gameObject.SetActive( state_ );
		MemTabBtn[1].gameObject.SetActive( state_ );
		MemTabBtn[2].gameObject.SetActive( state_ );
	}

	void TabBtn_UIReuwe()
	{
		// The selected tab gets its Up position, icon 1 and color [FFDCA0], while the other two
		// get Down, icon 0 and [969696]; e.g. a value of 2 lifts Tap_Set only.
		if( MemTabBtnClick == 1 )
		{
			MemTabBtn[0].transform.localPosition =	Define.GameSettingTabBtn_A_UpPos;
			MemTabBtn[1].transform.localPosition =	Define.GameSettingTabBtn_B_DownPos;
			MemTabBtn[2].transform.localPosition =	Define.GameSettingTabBtn_C_DownPos;
			
			MemTabBtn[0].sellectIconNum =	1;
			MemTabBtn[1].sellectIconNum =	0;
			MemTabBtn[2].sellectIconNum =	0;
			
			MemTabBtnText[0].text =	"[FFDCA0]" + CSingleton<CStringManager>.GetInst.GetLsmString(28);
			MemTabBtnText[1].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetLsmString(29);
			MemTabBtnText[2].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetString( 2756 );
		}
		else if( MemTabBtnClick == 2 )
		{
			MemTabBtn[0].transform.localPosition =	Define.GameSettingTabBtn_A_DownPos;
			MemTabBtn[1].transform.localPosition =	Define.GameSettingTabBtn_B_UpPos;
			MemTabBtn[2].transform.localPosition =	Define.GameSettingTabBtn_C_DownPos;
			
			MemTabBtn[0].sellectIconNum =	0;
			MemTabBtn[1].sellectIconNum =	1;
			MemTabBtn[2].sellectIconNum =	0;
			
			MemTabBtnText[0].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetLsmString(28);
			MemTabBtnText[1].text =	"[FFDCA0]" + CSingleton<CStringManager>.GetInst.GetLsmString(29);
			MemTabBtnText[2].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetString( 2756 );
		}
		else if( MemTabBtnClick == 3 )
		{
			MemTabBtn[0].transform.localPosition =	Define.GameSettingTabBtn_A_DownPos;
			MemTabBtn[1].transform.localPosition =	Define.GameSettingTabBtn_B_DownPos;
			MemTabBtn[2].transform.localPosition =	Define.GameSettingTabBtn_C_UpPos;
			
			MemTabBtn[0].sellectIconNum =	0;
			MemTabBtn[1].sellectIconNum =	0;
			MemTabBtn[2].sellectIconNum =	1;
			
			MemTabBtnText[0].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetLsmString(28);
			MemTabBtnText[1].text =	"[969696]" + CSingleton<CStringManager>.GetInst.GetLsmString(29);
			MemTabBtnText[2].text =	"[FFDCA0]" + CSingleton<CStringManager>.GetInst.GetString( 2756 );
		}
	}
}
