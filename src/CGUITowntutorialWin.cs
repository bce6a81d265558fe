/*
 * Runs the town tutorial overlay. Init registers this popup with the tutorial manager singleton,
 * builds four child tutorial panels from named children of MemWin, and wires the touch background
 * and sortie button clicks. The manager then drives the overlay through the public Open, Close,
 * Active and Renew methods, most of which forward to one child panel. Update ticks three of those
 * panels each frame and times the opening background flash, whose start flag belongs to the
 * manager. Several wiring calls and the touch handler do nothing unless the manager's state is
 * Town.
 */
using UnityEngine;

public class CGUITowntutorialWin : INGUIWin
{
	private CGUITutorial_NPCWin 				MemNpcWin;
	private CGUITutorial_TownButtonWin			MemTownButtonWin;
	private CGUITutorial_TwonBuildingExplainWin	MemBuildingExplainWin;
	private CGUITutorial_SiegeReadyWin 			MemSiegeReadyWin;
	private UISprite							MemTouchBg;
	private UILabel								MemTouchText;
	private UIButton							MemSiegeBtn;
	private UISprite							MemLockBg;
	private UISprite							MemOpenBg;
	/// <summary>
	/// Seconds the opening background has been shown so far; WindowOpenDelayTime resets it to 0
	/// when the flash ends.
	/// </summary>
	private float 								MemOpenTime;

	/// <summary>
	/// Four edge sprites filled in Init in the order Top, Left, Right, Top_Right; BlockSpriteActive
	/// shows or hides all four together.
	/// </summary>
	private UISprite[] MemLockBgs = new UISprite[4];

	public override bool 	BeforeLoading()
	{
		return base.BeforeLoading();
	}

	//준비 
	public override void	Init()
	{
		// The instance is looked up in the popup list by the key "CGUITowntutorialWin" and cast
		// with as, so a missing or differently typed entry hands the manager null.
		CSingleton<CGUITutorialMgr>.GetInst.SetTownTutorialWin( INGUIWinMgr.GetInst.MemPopupList["CGUITowntutorialWin"] as CGUITowntutorialWin );

		MemNpcWin = new CGUITutorial_NPCWin();
		MemTownButtonWin = new CGUITutorial_TownButtonWin();
		MemBuildingExplainWin = new CGUITutorial_TwonBuildingExplainWin();
		MemSiegeReadyWin = new CGUITutorial_SiegeReadyWin();

		// Child names must match the prefab; FindChild gives null for an unknown name, and the
		// following .gameObject access then throws and leaves Init unfinished.
		MemNpcWin.Init( MemWin.transform.FindChild( "NPCWin" ).gameObject );
		MemTownButtonWin.Init( MemWin.transform.FindChild( "TownButtonWin" ).gameObject );
		MemBuildingExplainWin.Init( MemWin.transform.FindChild( "BuildingExplainWin" ).gameObject );
		MemSiegeReadyWin.Init( MemWin.transform.FindChild( "SiegeReadyWin" ).gameObject );

		MemLockBg = MemWin.transform.FindChild( "LockBg" ).GetComponent<UISprite>();
		MemTouchText = MemWin.transform.FindChild( "Label" ).GetComponent<UILabel>();
		MemTouchBg = MemWin.transform.FindChild( "TouchBg" ).GetComponent<UISprite>();
		UIEventListener.Get(MemTouchBg.gameObject).onClick = TouchBgBtn;	

		MemSiegeBtn = MemWin.transform.FindChild("Btn_BattleEnter").GetComponent<UIButton>();
		UIEventListener.Get(MemSiegeBtn.gameObject).onClick = SiegeBtn;

		//창 오픈 연출 팔레트
		MemOpenBg = MemWin.transform.FindChild("OpenBG").GetComponent<UISprite>();
		// The opening background starts hidden; only WindowOpenDelayTime shows it.
		MemOpenBg.gameObject.SetActive(false);

		//블럭창 팔레트
		MemLockBgs[0] = MemWin.transform.FindChild("Top_BG").GetComponent<UISprite>(); 
		MemLockBgs[1] = MemWin.transform.FindChild("Left_BG").GetComponent<UISprite>(); 
		MemLockBgs[2] = MemWin.transform.FindChild("Right_BG").GetComponent<UISprite>(); 
		MemLockBgs[3] = MemWin.transform.FindChild("Top_Right_BG").GetComponent<UISprite>();

		// The base Init runs last, after every reference above has been found.
		base.Init();
	}

	//창 열기 
	public override void 	Open()
	{
		TextSetting();			
		// The manager's own current state and stage number are passed back to it, so the manager,
		// not this window, decides what the overlay shows on open.
		CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowProcessState( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber );
		base.Open();
	}

	private void TextSetting()
	{
		MemTouchText.text = CSingleton<CStringManager>.GetInst.GetString(1243);
	}
	
	//창 닫기 
	public override void	Close()
	{
		base.Close();
	}
	
	public override void	Destroy()
	{
		base.Destroy();
	}

	public override void 	Update()
	{
		// The button panel is not ticked here; only the NPC, building explain and siege ready
		// panels are.
		MemNpcWin.Update();
		MemBuildingExplainWin.UpDate();
		MemSiegeReadyWin.UpDate();

		WindowOpenDelayTime();
	}

	public void NpcWinOpen( byte type_ )
	{
		MemNpcWin.Open(type_);
	}

	public void ButtonWinOpen()
	{
		MemTownButtonWin.Open();
	}

	public void BuildingExplainWinOpen()
	{
		MemBuildingExplainWin.Open();
	}

	public void SiegeReadyWinOpen()
	{
		MemSiegeReadyWin.Open();
	}

	//터치 배경 활성  및 비활성
	public void TouchBgtActive( bool state_ )
	{
		MemTouchBg.gameObject.SetActive( state_ );
		MemTouchText.gameObject.SetActive( state_ );
	}

	//출진하러 가기 버튼 활성 및 비활성
	public void SiegeBtnActive( bool state_ )
	{
		MemSiegeBtn.gameObject.SetActive( state_ );
	}

	//창 막는 배경 활성 및 배경 비활성
	public void LockBgActive( bool state_ )
	{
		MemLockBg.gameObject.SetActive( state_ );
	}

	public void NpcWinClose()
	{
		MemNpcWin.Close();
	}

	public void ButtonWinClose()
	{
		MemTownButtonWin.Close();
	}

	public void BuildingExplainWinClose()
	{
		MemBuildingExplainWin.Close();
	}

	public void SiegeReadyWinClose()
	{
		MemSiegeReadyWin.Close();
	}

	public void NpcBgBtnSetting( UIEventListener.VoidDelegate btn_ )
	{
		// Skips the wiring if Init has not yet created the NPC panel.
		if( MemNpcWin != null )
		{
			UIEventListener.Get(MemNpcWin.GetBgBtn().gameObject).onClick = btn_;
		}
	}

	public void ButtonWinBottomBtnSetting( UIEventListener.VoidDelegate btn_, int number_ )
	{
		MemTownButtonWin.MemBtnSetting( btn_, number_);
	}

	public void ButtonWinBottomBtnDataSetting( object data_, int number_ )
	{
		MemTownButtonWin.MemBtnDataSetting ( data_, number_);
	}

	public void ButtonWin_TownUpgradeBtnSetting( UIEventListener.VoidDelegate btn_, object data_)
	{
		// Outside the Town tutorial state the upgrade button wiring is dropped without notice.
		if( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Town )
		{
			MemTownButtonWin.TownUpgradeBtnSetting( btn_, data_ );
		}
	}

	public void ButtonWin_QuicklyUpgradeBtnSetting( UIEventListener.VoidDelegate btn_ )
	{
		if( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Town )
		{
			MemTownButtonWin.QuicklyUpgradeBtnSetting( btn_ );
		}
	}
	

	private void TouchBgBtn( GameObject ptr_, object obj_ )
	{
		// Each touch in the Town state moves one stage forward and runs that town step, e.g. stage
		// 3 becomes 4 and TownProcess(4) runs; in any other state the touch does nothing.
		if( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Town )
		{
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber++;
			CSingleton<CGUITutorialMgr>.GetInst.TownProcess( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber );
		}
	}

	private void SiegeBtn( GameObject ptr_, object obj_ )
	{
		
		// With no soldiers in the first town defence wave slot, the server is asked to set that
		// formation instead of opening the match window; in both branches siege tutorial step 2
		// then runs.
		if(CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.TownDef1Wave) == 0 )
		{
			CSingleton<ServerManager>.GetInst.TownFirstDefFormaiton();
		}
		else
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchMain");
		}		

		CSingleton<CGUITutorialMgr>.GetInst.SiegeProcess( 2 );
	}

	public void SiegeReady_UnitBtnSetting(UIEventListener.VoidDelegate btn_, object parameter_)
	{
		if( MemSiegeReadyWin != null )
		{
			MemSiegeReadyWin.UnitBtnSetting( btn_, parameter_ );
		}
	}

	/// <summary>
	/// Each of the four entries must have been filled by Init.
	/// </summary>
	public void BlockSpriteActive( bool state_ )
	{
		MemLockBgs[0].gameObject.SetActive( state_ );
		MemLockBgs[1].gameObject.SetActive( state_ );
		MemLockBgs[2].gameObject.SetActive( state_ );
		MemLockBgs[3].gameObject.SetActive( state_ );
	}

	public void SiegeReadyWin_UIRenew( int number_ )
	{
		MemSiegeReadyWin.UIRenew( number_ );
	}


	public void BuildingExplainWin_TextUIRenew( int number_, string text_ )
	{
		MemBuildingExplainWin.UIRenew( number_, text_ );
	}

	//말할 내용 변경
	public void NpcMainWin_TextUIRenew( string text_ )
	{
		MemNpcWin.TextUIRenew( text_ );
	}

	public void ButtonWin_UIRenew( int number_ )
	{
		MemTownButtonWin.UIRenew( number_ );
	}
	
	public void ButtonWin_TownUpgradeBtnText( string text_ )
	{
		if( CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Town )
		{
			MemTownButtonWin.TownUpgradeBtnText( text_ );
		}
	}

	public void OpenGgActive( bool state_ )
	{
		MemOpenBg.gameObject.SetActive( state_ );
	}

	void WindowOpenDelayTime()
	{
		// Time builds up only while the manager's flag is set: under 0.7 s the background stays
		// shown, then it is hidden, the flag cleared and the timer zeroed so the next flash starts
		// fresh; at 60 fps that is about 42 frames.
		if( CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTuotrialWin_OpenEftStart == true )
		{
			MemOpenTime += Time.deltaTime;
			
			if( MemOpenTime < 0.7f )
			{
				OpenGgActive( true );
			}
			else
			{
				OpenGgActive( false );
				CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTuotrialWin_OpenEftStart = false;
				MemOpenTime = 0;
			}
		}
	}
}
