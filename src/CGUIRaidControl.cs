/*
 * Drives the raid battle HUD: it finds the scene's anchor widgets once in Start, then refreshes
 * the boss panel, the aura icons and the countdown every Update. Start must run before Update,
 * because Update reads the references Start fills (MemBossUI, MemRaidTimeTxt, MemBattleBtmRit,
 * MemSkillInfo). Button presses reach MenuTouch, which uses the pressed object's name as its key
 * and flips settings kept in PlayerPrefs and Time.timeScale. The aura list in
 * CBuffManager.Get.MemAura[0] feeds both the small buff icons in SetAura and the pop-up detail
 * list in SkillInfoUISetting. OpenReward hides the HUD through SetVisibleUI and opens the result
 * window, and Release drops the references.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;




/// <summary>
/// Single shared instance reached through CSingleton; all state lives in the fields below and is
/// rebuilt by Start and reset by Release.
/// </summary>
public class CGUIRaidControl : CSingleton< CGUIRaidControl >

{

	/// <summary>
	/// Maps a screen side to its anchor object; GetAnchorObject parents new prefabs under the entry
	/// for the side it is given.
	/// </summary>
	public System.Collections.Generic.Dictionary< UIAnchor.Side , GameObject > MemBattleAnchor = new System.Collections.Generic.Dictionary< UIAnchor.Side , GameObject >();

	public GameObject BattleCamera = null;



	//버튼

	public GameObject[] PrefabPack = new GameObject[7] ;

	private GameObject MemAutoBtn = null;

	private GameObject MemAutoEfc = null;

	private UITexture[] MemCharIcon = new UITexture[6];

	private UITexture[ , ] MemActBt = new UITexture[6 , 2];

	private UISprite[ , ] MemActBlock = new UISprite[6 , 2];

	private UILabel[ , ] MemActCount = new UILabel[6 , 2];

	private UILabel[] MemDieTxt = new UILabel[6];



	/// <summary>
	/// Length in seconds of the buff alpha fade in BuffAni: alpha falls from 1 to 0 over this span.
	/// </summary>
	private const float MemTimelength = 1f;



	private UISprite[] MemGauges = new UISprite[2];

	private GameObject[] MemGaugesEfc = new GameObject[2];



	//버프창

	private UITexture[] MemPlayerBuff = new UITexture[10];



	private GameObject MemSkillInfoWin = null ;

	private UILabel MemSkillInfoName = null ;

	private UILabel MemSkillInfoDetail = null ;



	private GameObject[] MemSkillInfo_Obj = new GameObject[10] ;

	private UITexture[] MemSkillInfo_Icon = new UITexture[10] ;

	private UILabel[] MemSkillInfo_Name = new UILabel[10] ;

	private UILabel[] MemSkillInfo_Info = new UILabel[10] ;

	private GameObject MemSkillInfo = null ;

	private UISprite MemSkillInfoBg = null ;

	private UISprite MemSkillInfo_CloseBg = null ;

	/// <summary>
	/// Seconds since the skill detail panel was last opened; SkillInfoOff only lets a touch close
	/// the panel once this reaches 1.
	/// </summary>
	private float MemMemSkillInfo_OpenState = 0f ;



	//버프창 애니메이션

	private bool MemBuffAniOn = false;

	/// <summary>
	/// Seconds of fade elapsed, added to each frame while MemBuffAniOn is set.
	/// </summary>
	private float MemTime = 0f;

	private UILabel MemTimeTxt;



	//좌측상단 캐릭터창

	private UILabel MemName = null;

	private Color MemTextcolor = Color.white;



	private GameObject MemChattingBt = null;



	private GameObject MemPauseBt = null ;





	//스킬 설명창

	private GameObject MemHealSkillExplanation = null;

	private GameObject MemRevivalSkillExplanation = null;

	private GameObject MemBuffSkillExplantion = null;

	private GameObject MemDeBuffSkillExplantion = null;



	public GameObject MemSpeedEffectObj = null;



	private bool MemToolTipOpen = false;

	private float MemToolTipTime = 0f;

	private float MemToolTipOpenTime = 1.5f;



	private UILabel MemRaidTimeTxt = null ;

	public GameObject[ , ] MemEffectObj = new GameObject[9 , 2];

	public GameObject[] MemVitality = new GameObject[6];



	private GameObject MemJoinPlanWin = null;



	public GameObject MemWhiteBlink = null ;



	/// <summary>
	/// Created by CreateBattleStopBtn; OpenReward uses it, so that method must have run first.
	/// </summary>
	public GameObject MemAttackStopBtn = null ;



	//보스 ui

	private RaidBossUI MemBossUI = new RaidBossUI() ;



	//전투가 종료될 시간을 가짐. 넣어진 값보다 현재시간이 많으면 전투종료.

	private int MemRaidEndTIME = int.MaxValue ;



	public GameObject MemMapObj ;



	//배틀조작판

	public CGUIBattleBottomRight MemBattleBtmRit ;



	int MemIdx ;



	//원소 정보

	private List< int > MemAllyIcon = new List< int >() ;

	private List< int > MemEnemyIcon = new List< int >() ;



	//소유 미스릴

	private int MemMomey = 0 ;



	public float MemEnmWPSumMaxHP = 0f ;

	public float MemAllyWPSumMaxHP = 0f ;



	/// <summary>
	/// Set once the countdown reaches zero, so the time-out popup and MemLostProc are raised only
	/// once per Start.
	/// </summary>
	bool MemEndRaid = false ;



	/// <summary>
	/// Loads the stop-button prefab under the Anchor-Center child of Camera_1, wires the given
	/// handler to its "Button" child and leaves it hidden until some caller activates it.
	/// </summary>
	public void CreateBattleStopBtn( UIEventListener.VoidDelegate click_ )

	{

		GameObject Anchor = GameObject.Find( "UI Root/Camera_1" ).gameObject ;



		MemAttackStopBtn = GameObject.Instantiate( (GameObject)Resources.Load( "Prefab/BattleStopBtn" ) ) ;

		// Position and scale are reset after parenting so the prefab sits at the anchor centre at
		// unit size, whatever transform it carried.
		MemAttackStopBtn.transform.parent = Anchor.transform.FindChild( "Anchor-Center" ) ;

		MemAttackStopBtn.transform.localPosition = Vector3.zero ;

		MemAttackStopBtn.transform.localScale = Vector3.one ;



		UIButton button = MemAttackStopBtn.transform.FindChild( "Button" ).GetComponent< UIButton >() ;

		UIEventListener.Get( button.gameObject ).onClick = click_ ;



		MemAttackStopBtn.SetActive( false ) ;

	}



	/// <summary>
	/// Looks up every HUD widget by hierarchy path and wires the handlers. The order matters:
	/// MemAutoBtn and MemAutoEfc must be found before SetAutoSpeedBtn, and MemSkillInfo before
	/// SkillInfoActive. A missing path makes FindChild return null, so the following member access
	/// throws.
	/// </summary>
	public void Start()

	{

		MemEndRaid = false ;



		//튜토리얼이 아니면 퀘스트 팝업창을 연다.

		if( CSingleton<CWarfareTutorialManager>.GetInst.TurorialState != Common.WarfareTutorial.eEND_TUTORIAL )

		{

			INGUIWinFactory.Create< CPopup >( "CGUIPopup" , 0 , UIAnchor.Side.Center , Common.eWinType.Popup , false ) ;

			INGUIWinFactory.Create< CNGUIQuestDirect >( "QuestNPCTalk" , 0 , UIAnchor.Side.Center , Common.eWinType.Popup , false ) ;



			//팝업이 열리면 유저그렌더러 끄기

			GameObject.Find("UI Root/Camera_2").GetComponent<Camera>().enabled = false;

			// Camera_2 and Camera_3 are switched off while the quest popups are set up.
			GameObject.Find("UI Root/Camera_3").GetComponent<Camera>().enabled = false;

		}



		MemIdx = 0 ;



		// MemAnchor[2] is the anchor table all widgets below are found in; each is keyed by its
		// anchor name.
		MemWhiteBlink = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-Center" ].transform.FindChild( "WhiteBlink" ).gameObject ;



		// The bottom-right panel gets its window object before Init, and Update forwards to it
		// every frame, so it must exist before the first Update.
		MemBattleBtmRit = new CGUIBattleBottomRight() ;

		MemBattleBtmRit.MemWin = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-BottomRight" ].transform.FindChild( "Battle_BottomRight" ).gameObject ;

		MemBattleBtmRit.Init() ;



		// Slot 0 is the bottom-left anchor itself, slot 3 the top-left boss panel and slot 4 the
		// top-right control bar; SetVisibleUI rotates these three slots.
		PrefabPack[0] = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-BottomLeft" ].transform.gameObject ;

		PrefabPack[3] = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-TopLeft" ].transform.FindChild( "Battle_TopLeft" ).gameObject ;

		PrefabPack[4] = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-TopRight" ].transform.FindChild( "Battle_TopRight" ).gameObject ;



		DungeonBase dungeonbase = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData( CSingleton<DungeonDataMgr>.GetInst.SelectDungeon ) ;



		// The auto button and its glow effect are cached here because SetAutoSpeedBtn and
		// MenuTouch toggle the effect.
		MemAutoBtn = PrefabPack[ 4 ].transform.FindChild( "Grid/1Auto" ).gameObject ;

		MemAutoEfc = MemAutoBtn.transform.FindChild( "hfx-ui-button-active01" ).gameObject ;

		MemAutoEfc.SetActive( false ) ;



		UILabel Title = PrefabPack[ 4 ].transform.FindChild( "time_title" ).GetComponent< UILabel >() ;

		// Labels take both their text and their font size from the string table under the same id.
		Title.text = CSingleton<CStringManager>.GetInst.GetString( 2125 ) ;

		Title.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize( 2125 ) ;

		MemRaidTimeTxt = PrefabPack[ 4 ].transform.FindChild( "time_title/time" ).GetComponent< UILabel >() ;



		//자동 버튼 설정

		UIEventListener.Get( MemAutoBtn ).onClick = this.MenuTouch;

		UIEventListener.Get( MemAutoBtn ).parameter = MemAutoBtn.name ;



		// The raid runs at arena speed: NORMAL_SPEED is replaced first, so the "2ToFast" toggle in
		// MenuTouch later falls back to this value. The effective Time.timeScale is always the
		// product of the three speed factors.
		CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED ;

		CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED ;

		UnityEngine.Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed ;



		GameObject AutoSpeedUp = PrefabPack[ 4 ].transform.FindChild( "Grid/1Auto/img/Lock" ).gameObject ;

		AutoSpeedUp.SetActive( false ) ;



		//버프

		GameObject Parent = PrefabPack[0].transform.FindChild( "Ally_Aura/TopBar/PlayerSkill" ).gameObject ;

		// Tapping the aura bar opens the detail list; the parameter 0 selects the buff layout in
		// SkillInfoUISetting.
		UIEventListener.Get( Parent ).onClick = new UIEventListener.VoidDelegate( SkillInfoOpenBtn ) ;

		UIEventListener.Get( Parent ).parameter = 0 ;



		// The ten icon slots are named skill0 to skill9 and match the ten slots of MemPlayerBuff.
		for( int i = 0 ; i < 10 ; ++i )

		{

			MemPlayerBuff[ i ] = PrefabPack[ 0 ].transform.FindChild( "Ally_Aura/TopBar/PlayerSkill/Grid/skill" + i ).GetComponent<UITexture>() ;

		}



		MemSkillInfo = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-BottomLeft" ].transform.FindChild( "Ally_Aura/TopBar/SkillInfo" ).gameObject ;

		MemSkillInfoBg = MemSkillInfo.transform.FindChild( "BG" ).GetComponent< UISprite >() ;



		// Detail rows are named "0_SkillIcon" to "9_SkillIcon"; each row caches its object, icon,
		// name and description.
		for( int i = 0 ; i < MemSkillInfo_Icon.Length ; ++i )

		{

			MemSkillInfo_Obj[ i ] = MemSkillInfo.transform.FindChild( "Grid/" + i + "_SkillIcon" ).gameObject ;

			MemSkillInfo_Icon[ i ] = MemSkillInfo_Obj[ i ].transform.FindChild( "Texture" ).GetComponent< UITexture >() ;

			MemSkillInfo_Name[ i ] = MemSkillInfo_Obj[ i ].transform.FindChild( "Label_Name" ).GetComponent< UILabel >() ;

			MemSkillInfo_Info[ i ] = MemSkillInfo_Obj[ i ].transform.FindChild( "Label_Info" ).GetComponent< UILabel >() ;

		}



		// Tapping the detail panel's background closes it; the panel starts hidden.
		UIEventListener.Get( MemSkillInfoBg.gameObject ).onClick = new UIEventListener.VoidDelegate( SkillInfoCloseBtn ) ;

		SkillInfoActive( false ) ;





		//레이드보스 ui

		MemBossUI.Lv = PrefabPack[ 3 ].transform.FindChild( "lv" ).GetComponent<UILabel>() ;

		MemBossUI.ImgIcon = PrefabPack[ 3 ].transform.FindChild( "Texture" ).GetComponent< UITexture >() ;



		MemBossUI.FuryEfc = PrefabPack[ 3 ].transform.FindChild( "jfx-guardian_fury_ui" ).gameObject ;

		MemBossUI.FuryEfc.SetActive( false ) ;



		MemBossUI.HpBar = PrefabPack[ 3 ].transform.FindChild( "bg/hpBar" ).GetComponent<UISprite>() ;

		MemBossUI.Hptxt = PrefabPack[ 3 ].transform.FindChild( "bg/hptxt" ).GetComponent<UILabel>() ;

		MemBossUI.FuryBar = PrefabPack[ 3 ].transform.FindChild( "bg/furyBar" ).GetComponent<UISprite>() ;

		// The fury bar starts empty; Update fills it from MemRaidGauge.
		MemBossUI.FuryBar.fillAmount = 0f ;



		MemBossUI.DamTitle = PrefabPack[ 3 ].transform.FindChild( "damTitle" ).GetComponent<UILabel>() ;

		MemBossUI.DamTitle.text = CSingleton<CStringManager>.GetInst.GetString( 2124 ) ;

		MemBossUI.DamTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize( 2124 ) ;



		MemBossUI.Dam = PrefabPack[ 3 ].transform.FindChild( "damTitle/damTitle" ).GetComponent<UILabel>() ;



		// The boss level and portrait come from the room selected by RoomPK; the same lookup is
		// repeated in Update for the boss HP cap.
		RaidBossData raidbossroomdata = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData( CSingleton<CRaidDataManager>.GetInst.RoomPK ) ;

		MemBossUI.Lv.text = "Lv." + raidbossroomdata.BossLv ;



		MercenaryBase mercenarybase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( raidbossroomdata.BossCode ) ;

		MemBossUI.ImgIcon.sellectTextureNum = mercenarybase.MemTexture ;



		MemChattingBt = PrefabPack[4].transform.FindChild("TopBar/Chat").gameObject;

		MemPauseBt = PrefabPack[ 4 ].transform.FindChild( "Grid/0Pause" ).gameObject ;

		// In an intro battle the pause button is hidden, so "0Pause" cannot be pressed there.
		if( CBattleManager.Get.MemIntroBattle == true )

		{

			MemPauseBt.SetActive( false ) ;

		}



		UIEventListener.Get( MemChattingBt ).onClick = this.MenuTouch;

		UIEventListener.Get( MemChattingBt ).parameter = MemChattingBt.name ;



		// All three top-right buttons share MenuTouch and pass their own object name, which
		// MenuTouch switches on.
		UIEventListener.Get( MemPauseBt ).onClick = this.MenuTouch ;

		UIEventListener.Get( MemPauseBt ).parameter = MemPauseBt.name ;



		//적 방어막 미리 캐싱

		MemEnmWPSumMaxHP = 0f ;



		//아군 방어막 미리 캐싱

		MemAllyWPSumMaxHP = 0f ;



		MemMapObj = GameObject.Find( "RaidObj" ) ;



		// The pause window is created here so that "0Pause" in MenuTouch can open it by name.
		INGUIWinFactory.Create< CGUIBattleStopWin >( "BattleStopWin" , 1 , UIAnchor.Side.Center , Common.eWinType.Popup , false ) ;



		// Applies the saved auto-skill state to the auto button's look and glow.
		this.SetAutoSpeedBtn();



		//레이드 종료 시간 지정.

		System.TimeSpan RaidTime = raidbossroomdata.BossEndTime - CSingleton<CTimeManager>.GetInst.GetNowTime() ;

		// MemRaidEndTIME caps the countdown in seconds; int.MaxValue means no cap, so Update uses
		// Common.Define.RaidEndTIME alone.
		MemRaidEndTIME = int.MaxValue ;

		if( raidbossroomdata.BossEndTime <= CSingleton<CTimeManager>.GetInst.GetNowTime() )

		{

			//이미 종료

			MemRaidEndTIME = int.MaxValue ;

		}



		// When less than ten minutes remain, the cap becomes the remaining seconds: 4 min 30 s
		// gives 270. A span already past is negative and also has Minutes below 10, so 30 s past
		// gives -30 and Update hits zero at once.
		if( RaidTime.Days == 0 && RaidTime.Hours == 0 && RaidTime.Minutes < 10 )

		{

			//곧 종료됨(시간 지난거도 포함됨.)

			MemRaidEndTIME = ( RaidTime.Minutes * 60 ) + RaidTime.Seconds ;

		}

	}



	/// <summary>
	/// Passes a character's server id through to the bottom-right panel.
	/// </summary>
	public void SetSkillData( long serID_ )

	{

		MemBattleBtmRit.SetSkillData( serID_ ) ;

	}



	/// <summary>
	/// Runs once per frame after Start: bottom-right panel, aura icons, boss panel, countdown, buff
	/// fade, then the tap check that closes the detail panel.
	/// </summary>
	public void Update()

	{

		MemBattleBtmRit.Update() ;



		//버프 오라 세팅

		SetAura();



		//보스 ui

		//보스 hp 갱신.

		//보스객체의 참조를 못찾으면	다른AI로 넘어간것일수있다.

		long serverID = CCharMngr.Get.MemFormationID[ (int)Common.eTeamType.Ally ][ 0 , 0 ] ;

		// The character in slot [0,0] of the ally formation is read as the boss; if its id is not
		// in MemCharData the boss panel keeps its last values this frame.
		if( CCharMngr.Get.MemCharData.ContainsKey( serverID ) == true )

		{

			// HP bar fill is current HP over max HP, so 3000 of 12000 gives 0.25.
			MemBossUI.HpBar.fillAmount = (float)(CCharMngr.Get.MemCharData[ serverID ].MemChrStatus.MemHp / CCharMngr.Get.MemCharData[ serverID ].MemChrStatus.MemMaxHp  ) ;



			// The shown HP is floored at zero so overkill damage never prints a negative number.
			int leftHp = (int)CCharMngr.Get.MemCharData[ serverID ].MemChrStatus.MemHp ;

			if( leftHp < 0 )

			{

				leftHp = 0 ;

			}



			MemBossUI.Hptxt.text = leftHp + "/" + (int)CCharMngr.Get.MemCharData[ serverID ].MemChrStatus.MemMaxHp ;



			//분노 게이지 갱신.

			MemBossUI.FuryBar.fillAmount = (CBattleManager.Get.MemRaidGauge / 100.0f ) ;

			// MemRaidGauge runs 0 to 100 and fills the bar by gauge/100 (50 gives 0.5); the fury
			// effect shows only at exactly 100.
			if( CBattleManager.Get.MemRaidGauge == 100 )

			{

				//분노상태

				MemBossUI.FuryEfc.SetActive( true ) ;

			}

			else

			{

				//분노상태 해제

				MemBossUI.FuryEfc.SetActive( false ) ;

			}



			//누적 데미지

			RaidBossData raidbossdata = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData( CSingleton<CRaidDataManager>.GetInst.RoomPK ) ;

			// Cumulative damage is clamped to the boss's full HP and shown rounded up, so 1234.2
			// prints as 1235.
			if( CBattleManager.Get.MemRaidCumulateHP >= raidbossdata.BossHP )

			{

				CBattleManager.Get.MemRaidCumulateHP = raidbossdata.BossHP ;

			}

			MemBossUI.Dam.text = Mathf.CeilToInt( CBattleManager.Get.MemRaidCumulateHP ).ToString() ;

		}



		//남은시간.

		float RaidLimitTime = Common.Define.RaidEndTIME;

		// The time limit is the smaller of the fixed raid length and MemRaidEndTIME from Start.
		if( RaidLimitTime > MemRaidEndTIME )

		{

			RaidLimitTime = MemRaidEndTIME ;

		}



		// Remaining seconds are the limit minus the battle's elapsed seconds, truncated to an int.
		int LimitTime = (int)( RaidLimitTime - CBattleManager.Get.MemSecond );

		if( 0 > LimitTime )

		{

			LimitTime = 0;



			// Once time runs out the fight is marked lost and the OK popup opens; MemEndRaid keeps
			// this from repeating on later frames while the display stays at 00:00.
			if( false == MemEndRaid )

			{

				//레이드 시간이 전부 소멸되면 행동불능 처리

				CBattleManager.Get.MemLostProc = true ;



				CSingleton<CPopupManager>.GetInst.OpenPopup( Common.ePopupBtnType.Type_Ok , CSingleton<CStringManager>.GetInst.GetString( 1843 ) , CSingleton<CStringManager>.GetInst.GetString( 2206 ) , CSingleton<CStringManager>.GetInst.GetString( 836 ) , string.Empty , string.Empty , string.Empty , null , null , false ,false,false) ;

				MemEndRaid = true ;

			}

		}



		// Splits the seconds into a two-digit clock: 125 becomes 02:05, and 0 becomes 00:00.
		int MinutesLeft		=	LimitTime / 60;

		int SecondsLeft		=	LimitTime % 60 ;



		

		string Minute		=	string.Format( "{0:00}" , MinutesLeft );

		string Second		=	string.Format( "{0:00}" , SecondsLeft );

		MemRaidTimeTxt.text = Minute + ":" + Second ;



		//버프창 애니메이션 작동

		BuffAni();



		//스킬창 닫기

		SkillInfoOff();

	}

	/// <summary>
	/// Drops the cached UI references and reallocates the arrays at their original sizes, then
	/// tears down the bottom-right panel. Start must run again before Update, since Update reads
	/// fields this clears.
	/// </summary>
	public void Release()

	{

		BattleCamera = null;

		MemBattleAnchor = new Dictionary< UIAnchor.Side , GameObject >();

		PrefabPack = new GameObject[7];

		MemAutoBtn = null;

		MemCharIcon = new UITexture[6];

		MemActBt = new UITexture[ 6 , 2 ];

		MemActBlock = new UISprite[ 6 , 2 ];

		MemActCount = new UILabel[ 6 , 2 ];

		MemDieTxt = new UILabel[ 6 ];



		MemGauges = new UISprite[ 2 ];

		MemGaugesEfc = new GameObject[ 2 ];



		MemSkillInfoWin = null ;

		MemSkillInfoName = null;

		MemSkillInfoDetail = null ;



		// Ten matches the length of the buff icon and detail-row arrays.
		for( int i = 0 ; i < 10 ; i++ )

		{

			MemPlayerBuff[ i ] = null;

			MemSkillInfo_Obj[ i ] = null;

			MemSkillInfo_Icon[ i ] = null;

			MemSkillInfo_Name[ i ] = null;

			MemSkillInfo_Info[ i ] = null;

		}



		MemSkillInfo = null;

		MemSkillInfoBg = null;

		MemSkillInfo_CloseBg = null;

		MemTimeTxt = null;



		MemName = null;



		MemChattingBt = null;

		MemPauseBt = null;





		MemHealSkillExplanation	= null;

		MemRevivalSkillExplanation = null;

		MemBuffSkillExplantion = null;

		MemDeBuffSkillExplantion = null;



		MemSpeedEffectObj = null;



		MemJoinPlanWin = null;



		MemWhiteBlink = null;



		MemAttackStopBtn = null ;



		MemEffectObj = new GameObject[ 9 , 2 ];

		MemVitality = new GameObject[ 6 ];



		MemBattleBtmRit.Destroy() ;

	}



	/// <summary>
	/// Copies the current aura list to the buff icon slots in order and sets each unused slot to
	/// texture 0; for example three auras fill slots 0 to 2 and clear 3 to 9. It is called each
	/// frame from Update, which also restarts the fade flag each time.
	/// </summary>
	public void SetAura()

	{

		// Alpha is set back to opaque before the fade flag is set again below.
		MemTextcolor.a = 1.0f;



		int Index = 0;



		//버프 스킬창의 각 오라

    	foreach ( BuffBase buf in CBuffManager.Get.MemAura[0] )

		{

			CPasSkillData pasdata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData( buf.MemSkill_ID );



			MemPlayerBuff[Index].sellectTextureNum = pasdata.SkillIcon;



			++Index;



		}



		for( int i = Index ; i < MemPlayerBuff.Length ; ++i )

		{

			MemPlayerBuff[i].sellectTextureNum = 0;

		}



		//ani On

		MemBuffAniOn = true;

	}



	/// <summary>
	/// Fades MemTextcolor's alpha linearly by elapsed time: with a one-second length, 0.25 s gives
	/// alpha 0.75; at zero or below it is clamped to 0 and the fade stops.
	/// </summary>
	void BuffAni()

	{

		if( false == MemBuffAniOn )

		{

			return;

		}



		MemTime += Time.deltaTime;

		MemTextcolor.a = 1.0f + -1.0f * MemTime / MemTimelength;

		

		if( MemTextcolor.a <= 0.0f )

		{

			MemTextcolor.a = 0.0f;

			MemBuffAniOn = false;

		}

	}



	//내가 누른 버튼은 어느팀에 누가 속해있지

	public void SkillTouch( GameObject obj_ , object data_ )

	{

		// A button with no SkillInput attached is ignored.
		if( null == data_ )

		{

			return ;

		}



		SkillInput param = (SkillInput)data_ ;



		// The sixth character of the button's name is read as a digit.
		int num		= int.Parse( obj_.name[ 5 ].ToString() );	//적의 번호

		// The parent's fifth character is a digit that is mirrored into a slot index: '2' gives 5
		// - 2 = 3.
		int idx		= 5 - int.Parse( obj_.transform.parent.name[ 4 ].ToString() );	//캐릭터 위치



		//서버ID를 찾아야한다.

		long serverID = param.CharCode ;

		int serverIdx = CCharMngr.Get.MemCharData[ serverID ].MemBattleInfo.FormationPos ;



		if( true == CCharMngr.Get.MemCharData.ContainsKey( serverID ) )

		{

			MercenaryBase mrnableinfo = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( CCharMngr.Get.MemCharData[ serverID ].MemChrStatus.MemDataID ) ;



			CActSkillData actdata = null ;

			// Skill code 0 picks the character's first active skill, any other code the second.
			if( 0 == param.SkillCode )

			{

				actdata = CSingleton<COtherXMLParser>.GetInst.GetActSkillData( mrnableinfo.MemActiveSkill[ 0 ] ) ;

			}

			else

			{

				actdata = CSingleton<COtherXMLParser>.GetInst.GetActSkillData( mrnableinfo.MemActiveSkill[ 1 ] ) ;

			}

		}

	}



	/// <summary>
	/// Syncs the auto button with the saved "AutoSkill" value: 0, which is also what PlayerPrefs
	/// returns when the key is absent, shows a gray background without the glow, and any other
	/// value shows white with the glow.
	/// </summary>
	public void SetAutoSpeedBtn()

	{

		if( null != MemAutoBtn )

		{

			if( 0 == PlayerPrefs.GetInt( "AutoSkill" ) )

			{

				MemAutoBtn.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.gray;



				MemAutoEfc.SetActive( false ) ;

			}

			else

			{

				MemAutoBtn.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.white;



				MemAutoEfc.SetActive( true ) ;

			}

		}



		// The click handler and parameter are re-registered here as well, the same values Start
		// sets.
		if( null != MemAutoBtn )

		{

			UIEventListener.Get( MemAutoBtn ).onClick = this.MenuTouch;

			UIEventListener.Get( MemAutoBtn ).parameter = MemAutoBtn.name ;

		}

	}



	//+++++++++++++++ 신버튼들 +++++++++++++++



	public void MenuTouch( GameObject obj_ , object data_ )

	{

		// The parameter is the button's object name, set in Start and SetAutoSpeedBtn, so the case
		// labels must match the hierarchy names.
		string Name = ( string )data_ ;





		switch( Name )

		{

		case "1Auto" :

			// Toggles auto-skill: it flips the stored 0/1 value, the background colour and the
			// glow together so the three stay in step.
			if( 0 == PlayerPrefs.GetInt( "AutoSkill" ) )

			{

				obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.white;



				MemAutoEfc.SetActive( true ) ;



				PlayerPrefs.SetInt( "AutoSkill" , 1 ) ;

			}

			else

			{

				obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.gray;



				MemAutoEfc.SetActive( false ) ;



				PlayerPrefs.SetInt( "AutoSkill" , 0 ) ;

			}

			break ;



		case "2ToFast" :

			// Toggles fast mode through the "Speed" pref, switching MemTimeScale between MAX_SPEED
			// and NORMAL_SPEED and recomputing Time.timeScale from all three factors.
			if( 0 == PlayerPrefs.GetInt( "Speed" ) )

			{

				obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.white;



				CBattleManager.Get.MemTimeScale = CBattleManager.Get.MAX_SPEED ;



				UnityEngine.Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed ;



				MemSpeedEffectObj.SetActive( true ) ;



				PlayerPrefs.SetInt( "Speed" , 1 ) ;

			}

			else

			{

				obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.gray;



				CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED ;



				UnityEngine.Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed ;



				MemSpeedEffectObj.SetActive( false ) ;



				PlayerPrefs.SetInt( "Speed" , 0 ) ;

			}

			break ;



		case "Chat":

			// Asks the server for a chat channel when none is selected, then opens the chat window
			// with MemData set to 2.
			if(CSingleton< CChatManager >.GetInst.MemIsSelectChannel == false)

			{

				CSingleton<ServerManager>.GetInst.SendChatChannel();

			}



			(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemData = 2;

			INGUIWinMgr.GetInst.OpenWindow("CGUIChatting", null);



			break;

		case "0Pause":



			// Pausing sets Time.timeScale to 0 directly; the speed factors are left as they are
			// for the pause window to use.
			Time.timeScale = 0;



			INGUIWinMgr.GetInst.OpenWindow("CGUIBattleStopWin", null);



			

			break ;

		}

	}



	//==================================================



	private GameObject GetAnchorObject( string PrefabName_ , UIAnchor.Side EncerNumber_ )

	{

		// Instantiates a prefab from Resources/Prefab and parents it at zero offset, no rotation
		// and unit scale under the anchor for the given side; a side missing from MemBattleAnchor
		// makes the dictionary throw KeyNotFoundException.
		GameObject Result = null;

		Result = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/" + PrefabName_));



		Result.transform.parent = MemBattleAnchor[EncerNumber_].transform ;

		Result.transform.localPosition = Vector3.zero;

		Result.transform.localRotation = Quaternion.identity;

	

		Result.transform.localScale = Vector3.one;

		





		return Result;

	}



	/// <summary>
	/// Shows a "Combo!" banner under Camera_2's Anchor-Top, jittered and tilted at random, and
	/// schedules it to be destroyed after five seconds. Each call creates a new banner, and
	/// MemJoinPlanWin holds only the latest.
	/// </summary>
	public void PlayJoinPlan(int combo_)

	{

		GameObject mainCamera = GameObject.Find("UI Root/Camera_2").gameObject;

		GameObject anchor = mainCamera.transform.FindChild("Anchor-Top").gameObject;



		MemJoinPlanWin = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/JoinPlanWin"));



		MemJoinPlanWin.transform.parent = anchor.transform;

		MemJoinPlanWin.SetActive(true);



		//크기

		MemJoinPlanWin.transform.localScale = Vector3.one;



		// The banner lands within 50 units sideways and 25 up or down of (0, 280).
		float xPos		= Random.Range(-50f, 50f);

		float yPos		= Random.Range(-25f, 25f);



		MemJoinPlanWin.transform.localPosition = new Vector3(0 + xPos, 280 + yPos, 0);



		float tilt = 0;



		// The tilt leans against the offset: a banner pushed right tilts between -5 and 0 degrees,
		// one pushed left between 0 and 5.
		if(0 < xPos){ tilt = Random.Range(-5f, 0f); }



		else{ tilt = Random.Range(0f, 5f); }



		// Depth grows with the combo, so combo 3 gets depth 63 and draws over combo 2 at 62.
		MemJoinPlanWin.GetComponent< UIPanel >().depth = 60 + combo_;



		MemJoinPlanWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0 + tilt));



		MemJoinPlanWin.GetComponent<Animator>().Play("ComboAni", 0, 0f);



		UILabel comboLabel = MemJoinPlanWin.transform.FindChild("Text").GetComponent<UILabel>();

		comboLabel.text = combo_+"Combo!";



		Color comboTopColor = Color.white;

		Color comboBottomColor = Color.white;

		// Combo 1 gets a green-over-black gradient, 2 to 5 black over red, and any other value
		// stays white.
		switch(combo_)

		{

		case 1:

			comboTopColor = new Color(0.0f, 1.0f, 0.0f);

			comboBottomColor = new Color(0.0f, 0.0f, 0.0f);

			break;

		case 2:

			comboTopColor = new Color(0.0f, 0.0f, 0.0f);

			comboBottomColor = new Color(1.0f, 0.0f, 0.0f);

			break;

		case 3:

			comboTopColor = new Color(0.0f, 0.0f, 0.0f);

			comboBottomColor = new Color(1.0f, 0.0f, 0.0f);

			break;

		case 4:

			comboTopColor = new Color(0.0f, 0.0f, 0.0f);

			comboBottomColor = new Color(1.0f, 0.0f, 0.0f);

			break;

		case 5:

			comboTopColor = new Color(0.0f, 0.0f, 0.0f);

			comboBottomColor = new Color(1.0f, 0.0f, 0.0f);

			break;

		}

		comboLabel.gradientTop = comboTopColor;

		comboLabel.gradientBottom = comboBottomColor;



		GameObject.Destroy(MemJoinPlanWin , 5);

	}



	/// <summary>
	/// Hides the battle HUD, then opens the victory window with the star count or the defeat
	/// window, hiding the stop button in both cases.
	/// </summary>
	public void OpenReward( bool opt_ , int star_ )

	{

		SetVisibleUI( false );



		if( true == opt_ )

		{

			INGUIWinMgr.GetInst.OpenWindow( "CRaidVictory" , star_ ) ;

			MemAttackStopBtn.SetActive( false );

		}

		else

		{

			INGUIWinMgr.GetInst.OpenWindow( "CRaidLose" , opt_ ) ;

			MemAttackStopBtn.SetActive( false );

		}

	}



	//컷신. 아군(블루)의 대화

	public void StartTalk( int idx )

	{

		// Opens the quest dialogue window, then queues the talk lines for the given cue. Only 1,
		// 3, 8 and 11 have lines; any other value opens the window with nothing queued.
		INGUIWinMgr.GetInst.OpenWindow( "CNGUIQuestDirect" , null ) ;



		//서브퀘스트.

		Queue<QuestTalkDirect> MemQuestTalks = new Queue<QuestTalkDirect>() ;



		// Each QuestTalkDirect carries its own id and the id of the line that follows it; the last
		// line of each chain points to 0.
		switch( idx )

		{

		case 1 :

			//서브퀘스트 1

			QuestTalkDirect talk = new QuestTalkDirect( 1 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 817 ) , Common.eQuestPortraitPos.Left , 2 );

			MemQuestTalks.Enqueue( talk );



			talk = new QuestTalkDirect( 2 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 818 ) , Common.eQuestPortraitPos.Left , 0 );

			MemQuestTalks.Enqueue( talk );



			// Only cue 1 checks MemInit and skips queueing when the window is already initialised;
			// the other cues always replace the queue.
			if( false == INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"].MemInit )

			{

				( INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"] as CNGUIQuestDirect ).SettingQueue( MemQuestTalks , false );

			}

			break ;

		case 3 :

			//서브퀘스트 2

			QuestTalkDirect talk21 = new QuestTalkDirect( 3 , "SoldierTalk_Cloud" , CSingleton<CStringManager>.GetInst.GetString( 819 ) , CSingleton<CStringManager>.GetInst.GetString( 820 ) , Common.eQuestPortraitPos.Right , 4 );

			MemQuestTalks.Enqueue( talk21 );



			talk21 = new QuestTalkDirect( 4 , "SoldierTalk_Cloud" , CSingleton<CStringManager>.GetInst.GetString( 819 ) , CSingleton<CStringManager>.GetInst.GetString( 821 ) , Common.eQuestPortraitPos.Right , 5 );

			MemQuestTalks.Enqueue( talk21 );



			talk21 = new QuestTalkDirect( 5 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 822 ) , Common.eQuestPortraitPos.Left , 6 );

			MemQuestTalks.Enqueue( talk21 );



			talk21 = new QuestTalkDirect( 6 , "SoldierTalk_Cloud" , CSingleton<CStringManager>.GetInst.GetString( 819 ) , CSingleton<CStringManager>.GetInst.GetString( 823 ) , Common.eQuestPortraitPos.Right , 7 );

			MemQuestTalks.Enqueue( talk21 );



			talk21 = new QuestTalkDirect( 7 , "SoldierTalk_Yubin" , CSingleton<CStringManager>.GetInst.GetString( 824 ) , CSingleton<CStringManager>.GetInst.GetString( 825 ) , Common.eQuestPortraitPos.Right , 0 );

			MemQuestTalks.Enqueue( talk21 );



			( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect ).SettingQueue( MemQuestTalks , false );



			break ;

		case 8 :

			QuestTalkDirect talk31 = new QuestTalkDirect( 8 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 826 ) , Common.eQuestPortraitPos.Left , 9 );

			MemQuestTalks.Enqueue( talk31 );



			talk31 = new QuestTalkDirect( 9 , "SoldierTalk_Cloud" , CSingleton<CStringManager>.GetInst.GetString( 819 ) , CSingleton<CStringManager>.GetInst.GetString( 827 ) , Common.eQuestPortraitPos.Right , 10 );

			MemQuestTalks.Enqueue( talk31 );



			talk31 = new QuestTalkDirect( 10 , "SoldierTalk_Yubin" , CSingleton<CStringManager>.GetInst.GetString( 824 ) , CSingleton<CStringManager>.GetInst.GetString( 828 ) , Common.eQuestPortraitPos.Right , 0 );

			MemQuestTalks.Enqueue( talk31 );



			( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect ).SettingQueue( MemQuestTalks , false );

			break ;

		case 11 :

			//서브퀘스트 3

			QuestTalkDirect talk41 = new QuestTalkDirect( 11 , "SoldierTalk_Cloud" , CSingleton<CStringManager>.GetInst.GetString( 819 ) , CSingleton<CStringManager>.GetInst.GetString( 829 ) , Common.eQuestPortraitPos.Right , 12 );

			MemQuestTalks.Enqueue( talk41 );



			talk41 = new QuestTalkDirect( 12 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 830 ) , Common.eQuestPortraitPos.Left , 13 );

			MemQuestTalks.Enqueue( talk41 );



			talk41 = new QuestTalkDirect( 13 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 831 ) , Common.eQuestPortraitPos.Left , 14 );

			MemQuestTalks.Enqueue( talk41 );



			talk41 = new QuestTalkDirect( 14 , "SoldierTalk_Erega" , CSingleton<CStringManager>.GetInst.GetString( 816 ) , CSingleton<CStringManager>.GetInst.GetString( 832 ) , Common.eQuestPortraitPos.Left , 0 );

			MemQuestTalks.Enqueue( talk41 );



			( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect ).SettingQueue( MemQuestTalks , false );

			break ;

		}



	}



	/// <summary>
	/// Returns false while the quest dialogue window is open and true otherwise.
	/// </summary>
	public bool IsTalk()

	{

		if( ( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect ).MemOpen == true )

		{

			return false ;

		}



		return true ;

	}



	//버프 스킬창 열기

	private void SkillInfoOpenBtn( GameObject ptr_ , object obj_ )

	{

		// The listener parameter is the boxed int set in Start (0 for the aura bar), passed on as
		// the layout state.
		int state = ( int )obj_ ;

		SkillInfoOpen( state ) ;



	}



	public void SkillInfoOpen( int state_ )

	{

		//각각의 상황에 맞게 유아이를 재설정한다.

		SkillInfoUISetting( state_ );

	}



	/// <summary>
	/// Shows or hides the whole detail panel; Start, the background tap and SkillInfoOff all go
	/// through here.
	/// </summary>
	public void SkillInfoActive( bool state_ )

	{

		MemSkillInfo.SetActive( state_ ) ;

	}



	private void SkillInfoCloseBtn( GameObject ptr_ , object obi_ )

	{

		SkillInfoActive( false ) ;

	}



	/// <summary>
	/// Rebuilds the detail list for a state. It hides all ten rows, then for state 0 fills them
	/// from slot 9 downward, one per aura. If nothing was filled it returns with the panel
	/// unchanged; otherwise it sizes the background, places the panel, shows it and restarts the
	/// open timer.
	/// </summary>
	void SkillInfoUISetting( int state_ )

	{

		for( int i = 0 ; i < 10 ; ++i )

		{

			MemSkillInfo_Obj[ i ].SetActive( false ) ;

		}



		// cnt is the next free row index counting down from 9, so after three auras it is 6.
		int cnt = 9 ;



		if( state_ == 0 )

		{

			//버프 스킬창

			//데이터를 받아 스킬을 설정한다.

			foreach( BuffBase buf in CBuffManager.Get.MemAura[0] )

			{

				CPasSkillData passkilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData( buf.MemSkill_ID ) ;



				MemSkillInfo_Obj[ cnt ].SetActive( true ) ;

				MemSkillInfo_Icon[ cnt ].sellectTextureNum = passkilldata.SkillIcon ;

				MemSkillInfo_Name[ cnt ].text = passkilldata.SkillName[ (int)CStringManager.MemStringType ] ;

				string skillInfo = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo( passkilldata.SkillCode ) ;

				MemSkillInfo_Info[ cnt ].text = skillInfo ;



				--cnt ;

			}

		}

		

		//스킬을 받지 못했다면 실행하지 않는다.

		if( cnt == 9 )

		{

			return ;

		}



		//스킬창 크기 조정

		SkillInfoBgSize( cnt );



		// Position is set after sizing; states 0 and 1 both place the panel at x = 282 and keep y
		// and z.
		SkillInfoPos( state_ );



		SkillInfoActive( true ) ;

		// Zeroing the timer makes SkillInfoOff ignore touches for the first second after opening.
		MemMemSkillInfo_OpenState = 0f ;

	}



	void SkillInfoPos( int state_ )

	{

		switch( state_ )

		{

		case 0 :

			MemSkillInfo.transform.localPosition = new Vector3( 282 , MemSkillInfo.transform.localPosition.y , MemSkillInfo.transform.localPosition.z ) ;

			break ;



		case 1 :

			//힐러

			MemSkillInfo.transform.localPosition = new Vector3( 282 , MemSkillInfo.transform.localPosition.y , MemSkillInfo.transform.localPosition.z ) ;

			break ;

		}

	}



	//null이 존재하는 개수

	void SkillInfoBgSize( int count_ )

	{

		// The filled row count is 9 minus the next free index: cnt 6 gives 3 rows.
		int cnt = 9 - count_ ;



		if( cnt == 1 )

		{

			//스킬창 70

			MemSkillInfoBg.height = 70 ;

		}

		else if( cnt == 9 )

		{

			//스킬창 524

			MemSkillInfoBg.height = 524 ;

		}

		else

		{

			// One row is 70 high and each extra row adds 50, so 3 rows give 70 + 2 * 50 = 170.
			// Nine rows use the fixed 524, and ten rows (index -1) fall through to 520.
			int Height = 70 + ( ( cnt - 1 ) * 50 ) ;



			MemSkillInfoBg.height = Height ;

		}

	}



	/// <summary>
	/// Closes an open detail panel on a left mouse press at once, but on touch only after it has
	/// been open a full second.
	/// </summary>
	void SkillInfoOff()

	{

		if( true == MemSkillInfo.activeInHierarchy )

		{

			if( Input.GetMouseButtonDown( 0 ) )

			{

				SkillInfoActive( false ) ;

			}



			if( 0 < Input.touchCount )

			{

				if( 1.0f <= MemMemSkillInfo_OpenState )

				{

					SkillInfoActive( false ) ;

					MemMemSkillInfo_OpenState = 0f ;

				}

			}



			// The timer only advances while the panel is active.
			MemMemSkillInfo_OpenState += UnityEngine.Time.deltaTime ;

		}

	}



	//이전의 우측면 방식으로 UI의 가시성을 관리한다.

	public void SetVisibleUI( bool value_ )

	{

		// Shows or hides the HUD by rotating each panel about Y: 0 degrees faces the camera and 90
		// degrees turns it edge-on, out of sight; the objects stay active.
		if( true == value_ )

		{

			PrefabPack[0].transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

			PrefabPack[3].transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

			PrefabPack[4].transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

			MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

			CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

			CBattleUIManager.GetInstance.MemHpBarTop.transform.localRotation = Quaternion.Euler( 0 , 0 , 0 ) ;

		}

		else

		{

			PrefabPack[0].transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

			PrefabPack[3].transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

			PrefabPack[4].transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

			MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

			CSingleton<CChatManager>.GetInst.MemDisplay.MemObj.transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

			CBattleUIManager.GetInstance.MemHpBarTop.transform.localRotation = Quaternion.Euler( 0 , 90 , 0 ) ;

		}

	}



}
