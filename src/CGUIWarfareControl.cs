/*
 * Runs the heads-up display for a siege battle against another player's defense. Start looks up
 * NGUI widgets under the anchors held by INGUIWinMgr, attaches click listeners and sets the battle
 * time scale. Update then redraws, each frame, the aura icons, the defense leader's HP percentage,
 * the two wave bars, the castle damage effects, the gold figure and the countdown. The state it
 * reads is shared with CCharMngr, CBattleManager, CBuffManager and CMatchData. Start must run
 * before Update, because Update dereferences the fields Start fills. Release drops the references
 * and destroys the bottom-right panel.
 */
using UnityEngine;
using static UnityEngine.Object;
using System.Collections;
using System.Collections.Generic;

public class CGUIWarfareControl : CSingleton<CGUIWarfareControl>
{
   /// <summary>
   /// Length in seconds of the alpha fade in BuffAni. For example, 0.25 s into the fade the alpha
   /// is 1 - 0.25 / 1.0 = 0.75.
   /// </summary>
   const float MemTimelength = 1.0f;
   /// <summary>
   /// Key in CCharMngr.MemCharData whose HP drives both the castle percentage label and the gold
   /// figure in Update.
   /// </summary>
   const long DefenseLeaderKey = long.MaxValue - 1;

   public GameObject BattleCamera = null;

   public Dictionary<UIAnchor.Side, GameObject> MemBattleAnchor = new Dictionary<UIAnchor.Side, GameObject>();

   /// <summary>
   /// Only slots 2 (the siege top bar), 3 (the top-left panel) and 4 (the top-right panel) are
   /// filled, in Start, and OpenReward hides exactly those three.
   /// </summary>
   public GameObject[] PrefabPack = new GameObject[7];    
   GameObject MemBattleSpeedBt = null;                 //배틀 스피트 버튼 오브젝트 포인터
   GameObject MemAutoBattleBt = null;                  //오토 스킬 버튼 오브젝트 포인터
   UITexture[] MemCharIcon = new UITexture[6];
   UITexture[,] MemActBt = new UITexture[6, 2];
   UISprite[,] MemActBlock = new UISprite[6, 2];
   UILabel[,] MemActCount = new UILabel[6, 2];
   UILabel[] MemDieTxt = new UILabel[6];
   UISprite[] MemGauges = new UISprite[2];       //체력
   GameObject[] MemGaugesEfc = new GameObject[2];       //체력 이펙터

   GameObject MemSkillInfoWin = null;
   UILabel MemSkillInfoName = null;
   UILabel MemSkillInfoDetail = null;

   /// <summary>
   /// Ten aura icon slots per side. SetAura fills them from CBuffManager.MemAura[0] for the player
   /// and MemAura[1] for the monster side.
   /// </summary>
   UITexture[] MemPlayerBuff = new UITexture[10];
   UITexture[] MemMonsterBuff = new UITexture[10];

   /// <summary>
   /// Ten rows of the aura detail popup. SkillInfoUISetting fills one row per aura and hides the
   /// rest.
   /// </summary>
   GameObject[] MemSkillInfo_Obj = new GameObject[10];
   UITexture[] MemSkillInfo_Icon = new UITexture[10];
   UILabel[] MemSkillInfo_Name = new UILabel[10];
   UILabel[] MemSkillInfo_Info = new UILabel[10];

   GameObject MemSkillInfo = null;
   UISprite MemSkillInfoBg = null;
   UISprite MemSkillInfo_CloseBg = null;

   /// <summary>
   /// Seconds the detail popup has been active. SkillInfoOff lets a touch close the popup only once
   /// this reaches 1.0.
   /// </summary>
   float MemMemSkillInfo_OpenState = 0.0f;
   /// <summary>
   /// Only the alpha changes. SetAura sets it to 1 and BuffAni fades it toward 0.
   /// </summary>
   Color MemTextcolor = Color.white;
   bool MemBuffAniOn = false;
   float MemTime = 0.0f;

   UILabel MemTimeTxt = null;
   Animator MemCastleObj = null;
   UISprite MemCastleImg = null;
   UISlider[] MemWaveBar = new UISlider[2];

   GameObject MemObjWave2 = null;
   UILabel MemCastleHp = null;

   UILabel MemName = null;

   List<int> MemAllyIcon = new List<int>();
   List<int> MemEnemyIcon = new List<int>();

   /// <summary>
   /// Reset to 0 in Start.
   /// </summary>
   public uint MemHonor = 0;
   public uint MemDieCnt = 0;
   float MemToolTipOpenTime = 1.5f;
   UILabel MemGoldTxt = null;

   GameObject MemChattingBt = null;
   GameObject MemPauseBt = null;

   //뭘 하는 건지 잘 모르겠다..
   GameObject MemHealSkillExplanation = null;
   GameObject MemRevivalSkillExplanation = null;
   GameObject MemBuffSkillExplantion = null;
   GameObject MemDeBuffSkillExplantion = null;

   public GameObject[,] MemEffectObj = new GameObject[9, 2];

   public GameObject[] MemVitality = new GameObject[6];

   public GameObject MemAutoEffectObj = null;
   public GameObject MemSpeedEffectObj = null;

   public UISprite[] MemCasleHp = new UISprite[2];

   bool MemToolTipOpen = false;
   float MemToolTipTime = 0.0f;
   GameObject MemJoinPlanWin = null;

   public GameObject MemWhiteBlink = null;              //흰색 번쩍 개체

   public GameObject MemAttackStopBtn = null;           //공성전에서 일시정지, 정지버튼

   public CWarfareWallMngr MemWarWall = null;
   public GameObject MemSiegeGate = null;

   public CGUIBattleBottomRight MemBattleBtmRit = null;
   public GameObject MemSkipBtn = null;

   int MemIdx = 0;

   /// <summary>
   /// Last gold value written to MemGoldTxt, so the label is rewritten only when the value changes.
   /// </summary>
   int MemMomey = 0;

   /// <summary>
   /// Both totals are zeroed in Start.
   /// </summary>
   public float MemEnmWPSumMaxHP = 0;
   public float MemAllyWPSumMaxHP = 0;

   /// <summary>
   /// Creates the stop button under Camera_1's Anchor-Center and routes its child "Button" click to
   /// the caller's delegate, then leaves the button hidden. OpenReward calls SetActive on
   /// MemAttackStopBtn, so this must have run before OpenReward.
   /// </summary>
   public void CreateBattleStopBtn( UIEventListener.VoidDelegate click_ )
   {
      GameObject uiroot = GameObject.Find( "UI Root/Camera_1" ).gameObject;

      MemAttackStopBtn = Instantiate( ( Resources.Load( "Prefab/BattleStopBtn" ) as GameObject ) );
      // After parenting, the local position and scale are reset so the clone sits at the anchor's
      // center at unit scale.
      MemAttackStopBtn.transform.parent = uiroot.transform.FindChild( "Anchor-Center" );
      MemAttackStopBtn.transform.localPosition = Vector3.zero;
      MemAttackStopBtn.transform.localScale = Vector3.one;

      UIButton btn = MemAttackStopBtn.transform.FindChild( "Button" ).GetComponent<UIButton>();
      UIEventListener.Get( btn.gameObject ).onClick = click_;

      MemAttackStopBtn.SetActive( false );
   }

   /// <summary>
   /// Wires the HUD for one battle. Each FindChild path below must exist in the scene's anchor
   /// hierarchy, or the chained .gameObject or GetComponent call fails on a null reference.
   /// </summary>
   public void Start()
   {
      MemHonor = 0;

      // The skip button starts hidden. StartTalk shows it and SkipTouch hides it again.
      MemSkipBtn = INGUIWinMgr.GetInst.MemAnchor[ 0 ][ "Anchor-TopLeft" ].transform.FindChild( "UIIntroWarfareSkip" ).gameObject;

      MemSkipBtn.SetActive( false );

      // Until the warfare tutorial is finished, the quest talk popup is created, Camera_2 and
      // Camera_3 are disabled, and the skip button is hooked. SkipTouch marks the tutorial ended,
      // so a later Start skips this block.
      if ( CSingleton<CWarfareTutorialManager>.GetInst.TurorialState != Common.WarfareTutorial.eEND_TUTORIAL )
      {
         INGUIWinFactory.Create<CNGUIQuestDirect>( "QuestNPCTalk"
             , 0
             , UIAnchor.Side.Center
             , Common.eWinType.Popup
             , false );


         GameObject.Find( "UI Root/Camera_2" ).GetComponent<Camera>().enabled = false;
         GameObject.Find( "UI Root/Camera_3" ).GetComponent<Camera>().enabled = false;


         GameObject skipBtn = MemSkipBtn.transform.FindChild( "SkipBtn" ).gameObject;
         UIEventListener.Get( skipBtn ).onClick = SkipTouch;
      }

      MemIdx = 0;

      MemWhiteBlink = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-Center" ].transform.FindChild( "WhiteBlink" ).gameObject;

      // MemWin must be assigned before Init, and Update forwards to this panel every frame.
      MemBattleBtmRit = new CGUIBattleBottomRight();
      MemBattleBtmRit.MemWin = INGUIWinMgr.GetInst.MemAnchor[ 2 ][ "Anchor-BottomRight" ].transform.FindChild( "Battle_BottomRight" ).gameObject;
      MemBattleBtmRit.Init();

      PrefabPack[2] = INGUIWinMgr.GetInst.MemAnchor[2]["Anchor-Top"].transform.FindChild( "Siege_Top" ).gameObject;
      PrefabPack[3] = INGUIWinMgr.GetInst.GetAnchorObject( "Battle_TopLeft", 2, UIAnchor.Side.TopLeft );
      PrefabPack[4] = INGUIWinMgr.GetInst.GetAnchorObject( "Battle_TopRight", 2, UIAnchor.Side.TopRight );

      DungeonBase dungeon = COtherXMLParser.GetInst.GetDungeonBaseData( CSingleton<DungeonDataMgr>.GetInst.SelectDungeon );

      MemAutoBattleBt = PrefabPack[4].transform.FindChild( "Grid/1Auto" ).gameObject;
      // With its collider off and its lock image shown, the auto button cannot be tapped, so
      // MenuTouch's "1Auto" case is not reached from this button.
      MemAutoBattleBt.collider.enabled = false;

      MemBattleSpeedBt = PrefabPack[4].transform.FindChild( "Grid/2ToFast" ).gameObject;
      // The speed button is tinted gray and hidden, although its click handler is still attached
      // below.
      MemBattleSpeedBt.transform.GetChild( 0 ).GetChild( 0 ).GetComponent<UISprite>().color = Color.gray;
      MemBattleSpeedBt.SetActive( false );

      // NORMAL_SPEED is overwritten with ARENA_SPEED here, and MenuTouch's speed toggle falls back
      // to it. SkipTouch later sets it to BATTLE_SPEED instead.
      CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;
      CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;

      // The effective time scale is the product of three factors. For example, 1.0 × 2.0 × 1.0
      // gives 2.0. MenuTouch recomputes it with the same formula.
      Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;

      GameObject autolock = PrefabPack[4].transform.FindChild( "Grid/1Auto/img/Lock" ).gameObject;
      autolock.SetActive( true );

      // Each effect is created only when its reference is null. Release nulls both references, so
      // the next Start makes fresh clones. The auto effect starts visible and the speed effect
      // starts hidden.
      if ( null == MemAutoEffectObj )
      {
         Object xmlObj = Resources.Load( "Effect/05. ui/hfx-ui-button-active01" );
         MemAutoEffectObj = Instantiate( xmlObj ) as GameObject;
         MemAutoEffectObj.transform.parent = MemAutoBattleBt.transform;
         MemAutoEffectObj.transform.localPosition = Vector3.zero;
         MemAutoEffectObj.transform.localScale = new Vector3( 150.0f, 150.0f, 1.0f );
         MemAutoEffectObj.SetActive( true );
      }
      if ( null == MemSpeedEffectObj )
      {
         Object xmlObj = Resources.Load( "Effect/05. ui/hfx-ui-button-active01" );
         MemSpeedEffectObj = Instantiate( xmlObj ) as GameObject;
         MemSpeedEffectObj.transform.parent = MemBattleSpeedBt.transform;
         MemSpeedEffectObj.transform.localPosition = Vector3.zero;
         MemSpeedEffectObj.transform.localScale = new Vector3( 150.0f, 150.0f, 1.0f );
         MemSpeedEffectObj.SetActive( false );
      }



      PrefabPack[4].transform.FindChild( "Event" ).gameObject.SetActive( false );



      MemAutoBattleBt.SetActive( true );

      // The parameter is the button's object name, which is the string MenuTouch switches on.
      UIEventListener.Get( MemBattleSpeedBt ).onClick = MenuTouch;
      UIEventListener.Get( MemBattleSpeedBt ).parameter = MemBattleSpeedBt.name;

      // The index reverses the order inside each block of five: i = 0..4 map to skill4..skill0,
      // and i = 5..9 map to skill9..skill5. Monster icons keep i as is. Parameter 0 or 1 becomes
      // the MemAura side that SkillInfoUISetting reads.
      for ( int i = 0; i < 10; i++ )
      {
         int index = (i / 5 * 5 ) + ( 4 - ( i % 5 ) );

         MemPlayerBuff[i] = PrefabPack[2].transform.FindChild( "TopBar/PlayerSkill/Grid/skill" + index ).GetComponent<UITexture>();
         MemMonsterBuff[i] = PrefabPack[2].transform.FindChild( "TopBar/MonsterSkill/Grid/skill" + i ).GetComponent<UITexture>();

         UIEventListener.Get( MemPlayerBuff[i].gameObject ).onClick = SkillInfoOpenBtn;
         UIEventListener.Get( MemPlayerBuff[i].gameObject ).parameter = 0;

         UIEventListener.Get( MemMonsterBuff[i].gameObject ).onClick = SkillInfoOpenBtn;
         UIEventListener.Get( MemMonsterBuff[i].gameObject ).parameter = 1;
      }

      MemTimeTxt = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/timevalue" ).GetComponent<UILabel>();
      MemCastleObj = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/Castle/GameObject" ).GetComponent<Animator>();
      MemCastleImg = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/Castle/GameObject/Castle_01" ).GetComponent<UISprite>();
      MemCastleImg.color = Color.white;

      MemSkillInfo = PrefabPack[2].transform.FindChild( "TopBar/SkillInfo" ).gameObject;
      MemSkillInfoBg = MemSkillInfo.transform.FindChild( "BG" ).GetComponent<UISprite>();

      // Expects child objects named "0_SkillIcon" through "9_SkillIcon" under Grid.
      for ( int i = 0; i < MemSkillInfo_Icon.Length; i++ )
      {
         MemSkillInfo_Obj[i] = MemSkillInfo.transform.FindChild( "Grid/" + i + "_SkillIcon" ).gameObject;
         MemSkillInfo_Icon[i] = MemSkillInfo_Obj[i].transform.FindChild( "Texture" ).GetComponent<UITexture>();
         MemSkillInfo_Name[i] = MemSkillInfo_Obj[i].transform.FindChild( "Label_Name" ).GetComponent<UILabel>();
         MemSkillInfo_Info[i] = MemSkillInfo_Obj[i].transform.FindChild( "Label_Info" ).GetComponent<UILabel>();
      }

      // Tapping the popup background closes it.
      UIEventListener.Get( MemSkillInfoBg.gameObject ).onClick = SkillInfoCloseBtn;

      SkillInfoActive( false );

      MemWaveBar[0] = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/Bar_01" ).GetComponent<UISlider>();
      MemWaveBar[1] = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/Bar_02" ).GetComponent<UISlider>();

      MemCastleHp = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/Percentvalue" ).GetComponent<UILabel>();

      // The second-wave marker is shown only if row 1 of the defender's DuelUserSoldier has a
      // positive SoldierCode. Update reads this flag to halve the range of the wave bars.
      MemObjWave2 = PrefabPack[2].transform.FindChild( "TopBar/WaveBar/2Wave" ).gameObject;
      MemObjWave2.SetActive( false );
      MemWaveBar[0].value = 0.0f;
      MemWaveBar[1].value = 0.0f;

      for ( int i = 0; i < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength( 1 ); i++ )
      {
         int MemSoliderCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, i].SoldierCode;

         if ( 0 < MemSoliderCode )
         {
            MemObjWave2.SetActive( true );
            break;
         }
      }

      // 던전 이름.
      UILabel Living = PrefabPack[3].transform.FindChild( "TopBar/dungeonname" ).GetComponent<UILabel>();

      // The top-left label shows "vs " followed by the defender's nickname.
      Living.text = "vs " + CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.NickName;

      UITexture GoldTex = PrefabPack[3].transform.FindChild( "Reward/Reward_Gold/Texture" ).GetComponent<UITexture>();
      GoldTex.sellectTextureNum = 4;
      MemGoldTxt = PrefabPack[3].transform.FindChild( "Reward/Reward_Gold/Label" ).GetComponent<UILabel>();
      MemGoldTxt.text = "0";

      PrefabPack[4].transform.FindChild( "gold" ).gameObject.SetActive( false );

      MemChattingBt = PrefabPack[4].transform.FindChild( "TopBar/Chat" ).gameObject;

      MemPauseBt = PrefabPack[4].transform.FindChild( "Grid/0Pause" ).gameObject;

      // The pause button is hidden during the intro battle.
      if ( CBattleManager.Get.MemIntroBattle )
      {
         MemPauseBt.SetActive( false );
      }

      UIEventListener.Get( MemChattingBt ).onClick = MenuTouch;
      UIEventListener.Get( MemChattingBt ).parameter = MemChattingBt.name;

      UIEventListener.Get( MemPauseBt ).onClick = MenuTouch;
      UIEventListener.Get( MemPauseBt ).parameter = MemPauseBt.name;

      MemEnmWPSumMaxHP = 0;
      MemAllyWPSumMaxHP = 0;


      // These objects are found by name, so the scene must contain "SiegeWall" carrying a
      // CWarfareWallMngr, plus "SiegeGate".
      MemWarWall = GameObject.Find( "SiegeWall" ).GetComponent<CWarfareWallMngr>();
      MemSiegeGate = GameObject.Find( "SiegeGate" );

      // Creates the pause popup up front. MenuTouch's "0Pause" case opens it later.
      INGUIWinFactory.Create<CGUIBattleStopWin>( "BattleStopWin"
       , 1
       , UIAnchor.Side.Center
       , Common.eWinType.Popup
       , false );
   }

   /// <summary>
   /// Forwards to the bottom-right panel, which Start creates; calling this before Start throws on
   /// the null panel.
   /// </summary>
   public void SetSkillData( long serID_ )
   {
      MemBattleBtmRit.SetSkillData( serID_ );
   }

   /// <summary>
   /// Per-frame HUD refresh. The steps run in order: the bottom-right panel, aura icons, the leader
   /// HP label, the wave bars, castle effects, the weapon HP total, gold, the timer, the buff fade
   /// and popup dismissal.
   /// </summary>
   public void Update()
   {
      MemBattleBtmRit.Update();
      SetAura();

      //유닛
      float unitdamel = 0;

      #region 수비용leader hp UI 관련
      //수비용 유닛
      if ( CCharMngr.Get.MemCharData.ContainsKey( DefenseLeaderKey )
          && 0 < CCharMngr.Get.MemCharData[DefenseLeaderKey].MemChrStatus.MemHp )
      {
         // The percentage is hp / maxHp × 100, with the NGUI color tag switching to red at 30 or
         // below. For example, 450 / 1500 gives 30, which is shown as "[E31F0D]30%". "F0" rounds
         // to a whole number.
         string msgColor = "[FFDCA5]";
         unitdamel = CCharMngr.Get.MemCharData[DefenseLeaderKey].MemChrStatus.MemHp;
         unitdamel = ( unitdamel / CCharMngr.Get.MemCharData[DefenseLeaderKey].MemChrStatus.MemMaxHp ) * 100;

         if (30 >= unitdamel)
         {
            msgColor = "[E31F0D]";
         }

         MemCastleHp.text = msgColor + unitdamel.ToString( "F0" ) + "%";
      }
      #endregion

      #region 가시성을 위해서 bar 변경
      // The first wave fills the bars from 0 toward the halfway mark, or toward full when there is
      // only one wave. The second wave fills from 0.5 to 1.
      switch ( CBattleManager.Get.MemNowWave )
      {
      case 1:
         // cnt counts the positive SoldierCodes in row 0. downcnt counts the living characters in
         // side 1's 3×3 formation grid. For example, with cnt 6, 2 alive and a second wave
         // present: (1 - 2/6) × 0.5 ≈ 0.33 on both bars.
         int cnt = 0;
         for ( int i = 0; i < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength( 1 ); i++)
         {
            int MemSoliderCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[ 0, i ].SoldierCode;

            if ( 0 < MemSoliderCode )
               cnt++;
         }
            
         float rate = 1.0f;
         if (MemObjWave2.activeSelf == true)
            rate = 0.5f;

         int downcnt = 0;

         for (int j = 0; j < 3; j++ )
         {
            for (int k = 0; k < 3; k++ )
            {
               long id = CCharMngr.Get.MemFormationID[1][j, k];

               if ( 0 < id )
               {
                  if (CCharMngr.Get.MemCharData.ContainsKey(id))
                  {
                     if (0 < CCharMngr.Get.MemCharData[id].MemChrStatus.MemHp)
                     {
                        downcnt++;
                     }
                  }
               }
            }//for(k
         }//for(j

         MemWaveBar[0].value = (1 - (downcnt / (float)cnt)) * rate;
         MemWaveBar[1].value = (1 - (downcnt / (float)cnt)) * rate;
         break;
      case 2:
         // This case counts row 1 of the soldier table and pins the first bar at 0.5. For example,
         // with cnt2 4 and 1 alive: (1 - 1/4) × 0.5 + 0.5 = 0.875.
         int cnt2 = 0;
         for ( int i = 0; i < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength( 1 ); i++)
         {
            int MemSoliderCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[ 1, i ].SoldierCode;

            if ( 0 < MemSoliderCode )
               cnt2++;
         }

         float rate2 = 1.0f;
         if (MemObjWave2.activeSelf == true)
            rate2 = 0.5f;

         int upcnt = 0;

         for (int j = 0; j < 3; j++)
         {
            for (int k = 0; k < 3; k++)
            {
               long id = CCharMngr.Get.MemFormationID[1][j, k];

               if (0 < id)
               {
                  if (CCharMngr.Get.MemCharData.ContainsKey(id))
                  {
                     if (0 < CCharMngr.Get.MemCharData[id].MemChrStatus.MemHp)
                     {
                        upcnt++;
                     }
                  }
               }
            }//for(k
         }//for(j

         MemWaveBar[0].value = 0.5f;
         MemWaveBar[1].value = (1 - (upcnt / (float)cnt2)) * rate2 + 0.5f;
         break;

      // Any other wave number shows the first bar at its full share (0.5 with a second wave, 1
      // without) and the second bar at 1.
      default:
         float rate3 = 1.0f;
         if (MemObjWave2.activeSelf == true)
            rate3 = 0.5f;
         MemWaveBar[0].value = 1.0f * rate3;
         MemWaveBar[1].value = 1.0f;
         break;
      }
      #endregion

      #region 성의 피해량에 따른 성 연출
      // unitdamel stays 0 when the leader entry is absent or its HP is 0 or less, so all three
      // thresholds pass. The thresholds stack: at 25%, all three explosion calls run every frame.
      // The "castle" animation is replayed only after its current cycle passes normalizedTime 1.
      if (30 >= unitdamel)
      {
         MemWarWall.StartExplosion(CHARTYPE.CASTLE_LARGE);
         MemCastleImg.color = new Color32(255, 40, 40, 255);
         AnimatorStateInfo _stateinfo = MemCastleObj.GetCurrentAnimatorStateInfo(0);
         if( _stateinfo.normalizedTime > 1.0f )
         {
            MemCastleObj.Play("castle", 0, 0.0f);
         }
      }

      if(50 >= unitdamel)
      {
         MemWarWall.StartExplosion(CHARTYPE.CASTLE_MIDDLE);
      }

      if(70 >= unitdamel)
      {
         MemWarWall.StartExplosion(CHARTYPE.CASTLE_SMALL);
      }
      #endregion

      // Totals the HP of living characters in weapon slots 0..7 of side 0.
      float Sum = 0;
      for ( int i = 0; i < 8; i++ )
      {
         long FormationWaepon = CCharMngr.Get.MemFormationWeapon[0, i];

         //있고 죽어있지 않을때
         if ( 0 < FormationWaepon && CCharMngr.Get.MemCharData.ContainsKey(FormationWaepon) && 0 < CCharMngr.Get.MemCharData[FormationWaepon].MemChrStatus.MemHp)
         {
            Sum += CCharMngr.Get.MemCharData[FormationWaepon].MemChrStatus.MemHp;
         }
      }

      #region 금
      int Level = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.TownLevel[0];

      if ( CCharMngr.Get.MemCharData.ContainsKey( DefenseLeaderKey ) )
      {
         // The damage share is 1 - hp / maxHp, capped at 1, and the gold shown is the defender's
         // Gold times that share, truncated. For example, Gold 10000 with 600 of 2000 HP gives
         // 0.7, which shows 7000.
         float HPDamage = 1.0f - (CCharMngr.Get.MemCharData[DefenseLeaderKey].MemChrStatus.MemHp / CCharMngr.Get.MemCharData[DefenseLeaderKey].MemChrStatus.MemMaxHp );

         if ( 1.0f < HPDamage )
            HPDamage = 1.0f;

         int Remaining = ( int )( CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.Gold * HPDamage );

         if ( MemMomey != Remaining )
         {
            MemGoldTxt.text = Remaining.ToString();
            MemMomey = Remaining;
         }
      }

      #endregion

      // Seconds left is WarfareEndTIME minus MemSecond, truncated. Outside the intro battle, a
      // negative result is clamped to 0 and MemLostProc is set on the battle manager.
      int time = ( int )( ( Common.Define.WarfareEndTIME ) - CBattleManager.Get.MemSecond );

      if ( 0 > time && !CBattleManager.Get.MemIntroBattle)
      {
         time = 0;
         CBattleManager.Get.MemLostProc = true;
      }

      // For example, 95 seconds left gives 01 and 35, shown as "01:35".
      int minutes = time / 60;
      int seconds = time % 60;

      string minut = string.Format( "{0:00}", minutes );
      string second = string.Format( "{0:00}", seconds );

      //경고문구 ( 몇초남지 않았을때 표시 문구
      MemTimeTxt.color = Color.white;
      // At 30 seconds or less the label flickers. When (int)(MemSecond × 10) % 3 is 0 it is red,
      // otherwise yellow. For example, MemSecond 12.3 gives 123, which is divisible by 3, so the
      // label is red.
      if ( 30 >= time )
      {
         if ( ( int )( CBattleManager.Get.MemSecond * 10 ) % 3 == 0 )
         {
            MemTimeTxt.color = Color.red;
         }
         else
         {
            MemTimeTxt.color = Color.yellow;
         }
      }

      MemTimeTxt.text = minut + ":" + second;

      // The buff fade and popup dismissal run last, after SetAura has already reset the alpha this
      // frame.
      BuffAni();

      SkillInfoOff();
   }

   /// <summary>
   /// Replaces the widget arrays with new empty ones and nulls single references, which leaves the
   /// scene objects themselves in place. The bottom-right panel is the one object destroyed, so
   /// Start must have run first, or MemBattleBtmRit is null.
   /// </summary>
   public void Release()
   {
      BattleCamera = null;
      MemBattleAnchor = new Dictionary<UIAnchor.Side, GameObject>();

      PrefabPack = new GameObject[7];

      MemBattleSpeedBt = null;
      MemAutoBattleBt = null;

      MemCharIcon = new UITexture[6];
      MemActBt = new UITexture[6, 2];
      MemActBlock = new UISprite[6, 2];
      MemActCount = new UILabel[6, 2];
      MemDieTxt = new UILabel[6];
      MemGauges = new UISprite[2];
      MemGaugesEfc = new GameObject[2];

      MemSkillInfoWin = null;
      MemSkillInfoName = null;
      MemSkillInfoDetail = null;

      // The ten-slot arrays are cleared in place instead of being reallocated.
      for ( int i = 0; i < 10; i++ )
      {
         MemPlayerBuff[i] = null;
         MemMonsterBuff[i] = null;

         MemSkillInfo_Obj[i] = null;
         MemSkillInfo_Icon[i] = null;
         MemSkillInfo_Name[i] = null;
         MemSkillInfo_Info[i] = null;
      }

      MemSkillInfo = null;
      MemSkillInfoBg = null;
      MemSkillInfo_CloseBg = null;

      MemTimeTxt = null;
      MemCastleObj = null;

      MemCastleImg = null;
      MemWaveBar = new UISlider[2];
      MemObjWave2 = null;
      MemCastleHp = null;
      MemName = null;

      MemGoldTxt = null;

      MemChattingBt = null;
      MemPauseBt = null;

      MemHealSkillExplanation = null;
      MemRevivalSkillExplanation = null;
      MemBuffSkillExplantion = null;
      MemDeBuffSkillExplantion = null;

      MemAutoEffectObj = null;
      MemSpeedEffectObj = null;

      MemJoinPlanWin = null;

      MemWhiteBlink = null;              //흰색 번쩍 개체

      MemAttackStopBtn = null;           //공성전에서 일시정지, 정지버튼

      MemEffectObj = new GameObject[9, 2];
      MemVitality = new GameObject[6];
      MemCasleHp = new UISprite[2];

      MemWarWall = null;

      MemBattleBtmRit.Destroy();
   }

   /// <summary>
   /// Restarts the "castle" state on layer 0 from its beginning.
   /// </summary>
   public void ShakeCastle()
   {
      MemCastleObj.Play( "castle", 0, 0.0f );
   }


   //월드 스킬 없데이트
   public void SetAura()
   {
      // Called every frame from Update. It fills the icon slots for each side in aura order and
      // sets the unused slots to texture 0. It then restarts the fade by setting alpha to 1 and
      // the fade flag on. Each side is expected to have at most ten auras, the slot count.
      MemTextcolor.a = 1.0f;

      int i = 0;
      foreach ( BuffBase buf in CBuffManager.Get.MemAura[ 0 ] )
      {
         CPasSkillData skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData( buf.MemSkill_ID );
         MemPlayerBuff[ i ].sellectTextureNum = skilldata.SkillIcon;
         i++;
      }
      for ( int count = i; count < 10; count++)
      {
         MemPlayerBuff[count].sellectTextureNum = 0;
      }
      int j = 0;
      foreach ( BuffBase buf in CBuffManager.Get.MemAura[ 1 ] )
      {
         CPasSkillData skilldata = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData( buf.MemSkill_ID );
         MemMonsterBuff[ j ].sellectTextureNum = skilldata.SkillIcon;
         j++;
      }
      for ( int count = j; count < 10; count++ )
      {
         MemMonsterBuff[count].sellectTextureNum = 0;
      }
      MemBuffAniOn = true;
   }
   /// <summary>
   /// Fades the alpha as 1 - MemTime / MemTimelength. MemTime keeps growing and is not reset here,
   /// so once it passes 1 s the alpha clamps to 0 and the flag turns off until SetAura turns it on
   /// again.
   /// </summary>
   void BuffAni()
   {
      if ( MemBuffAniOn == false )
         return;

      MemTime += Time.deltaTime;

      MemTextcolor.a = 1.0f + ( -1.0f * MemTime ) / MemTimelength;

      if ( MemTextcolor.a <= 0.0f )
      {
         MemTextcolor.a = 0.0f;
         MemBuffAniOn = false;
      }
   }

   //스킬 버튼 이벤 처리
   public void SkillTouch( GameObject obj_, object data_ )
   {
      // data_ must be a SkillInput. The sixth character of the button's name and the fifth
      // character of its parent's name must be digits, or int.Parse throws. For example, a parent
      // digit of 2 gives row 3.
      if ( data_ == null )
      {
         return;
      }
      SkillInput skillinput = ( SkillInput )data_;

      int ident = int.Parse( obj_.name[ 5 ].ToString() );

      int row;
      int sideRow = int.Parse( obj_.transform.parent.name[ 4 ].ToString() );

      row = 5 - sideRow;
      long MemCode = skillinput.CharCode;
      int formationidx = CCharMngr.Get.MemCharData[ MemCode ].MemBattleInfo.FormationPos;


      if ( CCharMngr.Get.MemCharData.ContainsKey( MemCode ) )
      {
         MercenaryBase mercenaryData = COtherXMLParser.GetInst.GetMercenaryData( CCharMngr.Get.MemCharData[ MemCode ].MemChrStatus.MemDataID );

         CActSkillData actskill = null;
         // SkillCode 0 selects the mercenary's first active skill. Any other code selects the
         // second.
         if ( skillinput.SkillCode == 0 )
            actskill = COtherXMLParser.GetInst.GetActSkillData( mercenaryData.MemActiveSkill[ 0 ] );
         else
            actskill = COtherXMLParser.GetInst.GetActSkillData( mercenaryData.MemActiveSkill[ 1 ] );

      }
   }

   /// <summary>
   /// Ends the tutorial intro. It hides the tapped button, reports tutorial step 1 to the server
   /// and switches NORMAL_SPEED to BATTLE_SPEED. It then loads the battle frame with a 0.2 s fade,
   /// starts the battle tutorial and opens the monologue window. Finally it marks the warfare
   /// tutorial ended and disables Camera_1.
   /// </summary>
   public void SkipTouch( GameObject obj_, object data_ )
   {
      obj_.SetActive( false );

      CSingleton<ServerManager>.GetInst.SendTutorial( 1 );

      CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.BATTLE_SPEED;

      CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Battle>( Common.eSceneID.Frame_Load
          , false
          , Common.eSceneEffectType.FideInOut
          , 0.2f
          , 0.0f );

      CSingleton<CBattleTutorialManager>.GetInst.Init();

      INGUIWinMgr.GetInst.OpenWindow( "CNGUIMonologueWin", -1 );

      CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = Common.WarfareTutorial.eEND_TUTORIAL;

      GameObject.Find( "UI Root/Camera_1" ).GetComponent<Camera>().enabled = false;
   }

   /// <summary>
   /// data_ is the button name set as the listener parameter in Start. Names that match no case do
   /// nothing.
   /// </summary>
   public void MenuTouch( GameObject obj_, object data_ )
   {
      string str = ( string )data_;

      switch ( str )
      {
      case "1Auto":

         // PlayerPrefs.GetInt returns 0 for a missing key, so the first tap turns auto skill on.
         // The saved value persists across sessions.
         if ( 0 == PlayerPrefs.GetInt("AutoSkill"))
         {
            obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.white;
            MemAutoEffectObj.SetActive( true );
            PlayerPrefs.SetInt( "AutoSkill", 1 );
         }
         else
         {
            obj_.transform.FindChild( "img" ).FindChild("Background").GetComponent<UISprite>().color = Color.gray;
            MemAutoEffectObj.SetActive( false );
            PlayerPrefs.SetInt( "AutoSkill", 0 );
         }
         break;

      case "2ToFast":
         // Toggles between MAX_SPEED and NORMAL_SPEED and recomputes Time.timeScale with the same
         // three-factor product used in Start.
         if ( 0 == PlayerPrefs.GetInt( "Speed" ) )
         {
            obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.white;
            CBattleManager.Get.MemTimeScale = CBattleManager.Get.MAX_SPEED;
            Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
            MemSpeedEffectObj.SetActive( true );
            PlayerPrefs.SetInt( "Speed", 1 );
         }
         else
         {
            obj_.transform.FindChild( "img" ).FindChild( "Background" ).GetComponent<UISprite>().color = Color.gray;
            CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
            Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
            MemSpeedEffectObj.SetActive( false );
            PlayerPrefs.SetInt( "Speed", 0 );
         }
         break;

      case "Chat":
         // Requests a chat channel first if none is selected, then opens the chat window with
         // MemData set to 2.
         if ( !CSingleton<CChatManager>.GetInst.MemIsSelectChannel )
         {
            CSingleton<ServerManager>.GetInst.SendChatChannel();
         }

         (INGUIWinMgr.GetInst.MemSingletonWinList[ "CGUIChatting" ] as CGUIChatting).MemData = 2;
         INGUIWinMgr.GetInst.OpenWindow( "CGUIChatting", null );
         break;

      case "0Pause":
         // The time scale is set to 0 before the pause window opens. Nothing in this method
         // restores it.
         Time.timeScale = 0.0f;
         Debug.Log( "일시정지 터치 했다!" );
         INGUIWinMgr.GetInst.OpenWindow( "CGUIBattleStopWin", null );
         break;
      }
   }

   //개체를 생성한다. 앵크 번호에 따라서 개체 생성
   GameObject GetAnchorObject( string PrefabName_, UIAnchor.Side EncerNumber_ )
   {
      // Loads "Prefab/<name>" from Resources and parents the clone under MemBattleAnchor[side]. A
      // side missing from the dictionary throws KeyNotFoundException. The local transform is reset
      // so the clone sits at the anchor origin.
      GameObject result = null;
      //리소스에서 프리팹 파일 받아오기
      result = Instantiate( ( Resources.Load( "Prefab/" + PrefabName_ ) as GameObject ) );

      result.transform.parent = MemBattleAnchor[ EncerNumber_ ].transform;
      result.transform.localPosition = Vector3.zero;
      result.transform.localRotation = Quaternion.identity;
      result.transform.localScale = Vector3.one;

      return result;
   }

   /// <summary>
   /// Spawns a combo popup under Camera_2's Anchor-Top at x = ±50 and y = 280 ± 25. It tilts 0..-5
   /// degrees when placed right of center and 0..5 degrees otherwise. The panel depth is 60 +
   /// combo, so a higher combo draws above a lower one. Each popup destroys itself after 5 s, and
   /// MemJoinPlanWin holds only the latest one.
   /// </summary>
   public void PlayJoinPlan( int combo_ )
   {
      GameObject uiroot = GameObject.Find( "UI Root/Camera_2" ).gameObject;
      GameObject AncherTop = uiroot.transform.FindChild( "Anchor-Top" ).gameObject;
      MemJoinPlanWin = Instantiate( Resources.Load( "Prefab/JoinPlanWin" ) ) as GameObject;
      MemJoinPlanWin.transform.parent = AncherTop.transform;
      MemJoinPlanWin.SetActive( true );
      MemJoinPlanWin.transform.localScale = Vector3.one;

      float xyran = Random.Range( -50f, 50f );
      float yyran = Random.Range( -25f, 25f );

      MemJoinPlanWin.transform.localPosition = new Vector3( 0.0f + xyran, 280.0f + yyran, 0.0f );

      float zran = 0f;
      if ( xyran>0 )
      {
         zran = Random.Range( -5f, 0f );
      }
      else
      {
         zran = Random.Range( 0f, 5f );
      }
      MemJoinPlanWin.GetComponent<UIPanel>().depth = 60 + combo_;

      MemJoinPlanWin.transform.localRotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, ( 0.0f + zran ) ) );
      MemJoinPlanWin.GetComponent<Animator>().Play( "ComboAni", 0, 0.0f );

      UILabel joinplan = MemJoinPlanWin.transform.FindChild( "Text" ).GetComponent<UILabel>();
      joinplan.text = combo_ + "Combo!";

      // Combo 1 uses a green top and black bottom gradient. Combos 2 to 5 use black over red. Any
      // other value stays white.
      Color TopColor = Color.white;
      Color BotColor = Color.white;
      switch ( combo_ )
      {
      case 1:
         TopColor = new Color( 0, 1, 0 );
         BotColor = new Color( 0, 0, 0 );
         break;
      case 2:
         TopColor = new Color( 0, 0, 0 );
         BotColor = new Color( 1, 0, 0 );
         break;
      case 3:
         TopColor = new Color( 0, 0, 0 );
         BotColor = new Color( 1, 0, 0 );
         break;
      case 4:
         TopColor = new Color( 0, 0, 0 );
         BotColor = new Color( 1, 0, 0 );
         break;
      case 5:
         TopColor = new Color( 0, 0, 0 );
         BotColor = new Color( 1, 0, 0 );
         break;
      }
      joinplan.gradientTop = TopColor;
      joinplan.gradientBottom = BotColor;

      GameObject.Destroy( MemJoinPlanWin, 5.0f );
   }

   /// <summary>
   /// Hides the three HUD panels, then opens the reward window with the star count when opt_ is
   /// true, or the lose window otherwise. Either way the stop button is hidden, so
   /// CreateBattleStopBtn must have run.
   /// </summary>
   public void OpenReward( bool opt_, int star_ )
   {
      PrefabPack[2].SetActive( false );
      PrefabPack[3].SetActive( false );
      PrefabPack[4].SetActive( false );

      if ( opt_ == true )
      {
         INGUIWinMgr.GetInst.OpenWindow( "CWarfareReward", star_ );
         MemAttackStopBtn.SetActive( false );
      }
      else
      {
         INGUIWinMgr.GetInst.OpenWindow( "CWarfareLose", opt_ );
         MemAttackStopBtn.SetActive( false );
      }
   }

   /// <summary>
   /// Shows the skip button, opens the quest talk popup and queues the dialog for step 1, 3, 8 or
   /// 11. Each entry's last argument equals the next entry's first argument, and the final entry
   /// has 0. Any other idx opens the popup without a new queue.
   /// </summary>
   public void StartTalk( int idx )
   {
      MemSkipBtn.SetActive( true );

      INGUIWinMgr.GetInst.OpenWindow("CNGUIQuestDirect");

      Queue<QuestTalkDirect> queue = new Queue<QuestTalkDirect>();

      switch ( idx )
      {
      case 1:
         QuestTalkDirect direct = new QuestTalkDirect( 1
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString(817)
             , Common.eQuestPortraitPos.Left
             , 2 );

         queue.Enqueue( direct );
         direct = new QuestTalkDirect( 2
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString( 816 )
             , CSingleton<CStringManager>.GetInst.GetString( 818 )
             , Common.eQuestPortraitPos.Left
             , 0 );

         queue.Enqueue( direct );

         // Only this case checks MemInit before handing over the queue. The other cases pass their
         // queue unconditionally.
         if ( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ].MemInit == false )
         {
            (INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect).SettingQueue( queue, false );
         }
         break;

      case 3:
         QuestTalkDirect _direct = new QuestTalkDirect( 3
             , "SoldierTalk_Cloud"
             , CSingleton<CStringManager>.GetInst.GetString(819)
             , CSingleton<CStringManager>.GetInst.GetString( 820 )
             , Common.eQuestPortraitPos.Right
             , 4 );

         queue.Enqueue( _direct );
         _direct = new QuestTalkDirect( 4
             , "SoldierTalk_Cloud"
             , CSingleton<CStringManager>.GetInst.GetString(819)
             , CSingleton<CStringManager>.GetInst.GetString( 821 )
             , Common.eQuestPortraitPos.Right
             , 5 );

         queue.Enqueue( _direct );
         _direct = new QuestTalkDirect( 5
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString( 822 )
             , Common.eQuestPortraitPos.Left
             , 6 );

         queue.Enqueue( _direct );
         _direct = new QuestTalkDirect( 6
             , "SoldierTalk_Cloud"
             , CSingleton<CStringManager>.GetInst.GetString(819)
             , CSingleton<CStringManager>.GetInst.GetString( 823 )
             , Common.eQuestPortraitPos.Right
             , 7 );

         queue.Enqueue( _direct );
         _direct = new QuestTalkDirect( 7
             , "SoldierTalk_Yubin"
             , CSingleton<CStringManager>.GetInst.GetString(824)
             , CSingleton<CStringManager>.GetInst.GetString( 825 )
             , Common.eQuestPortraitPos.Right
             , 0 );

         queue.Enqueue( _direct );

         (INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect).SettingQueue( queue, false );
         break;

      case 8:
         QuestTalkDirect __direct = new QuestTalkDirect( 8
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString( 826 )
             , Common.eQuestPortraitPos.Left
             , 9 );

         queue.Enqueue( __direct );
         __direct = new QuestTalkDirect( 9
             , "SoldierTalk_Cloud"
             , CSingleton<CStringManager>.GetInst.GetString(819)
             , CSingleton<CStringManager>.GetInst.GetString( 827 )
             , Common.eQuestPortraitPos.Right
             , 10 );

         queue.Enqueue( __direct );
         __direct = new QuestTalkDirect( 10
             , "SoldierTalk_Yubin"
             , CSingleton<CStringManager>.GetInst.GetString(824)
             , CSingleton<CStringManager>.GetInst.GetString( 828 )
             , Common.eQuestPortraitPos.Right
             , 0 );

         queue.Enqueue( __direct );

         (INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect).SettingQueue( queue, false );
         break;

      case 11:
         QuestTalkDirect ___direct = new QuestTalkDirect( 11
             , "SoldierTalk_Cloud"
             , CSingleton<CStringManager>.GetInst.GetString(819)
             , CSingleton<CStringManager>.GetInst.GetString( 829 )
             , Common.eQuestPortraitPos.Right
             , 12 );

         queue.Enqueue( ___direct );
         ___direct = new QuestTalkDirect( 12
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString( 830 )
             , Common.eQuestPortraitPos.Left
             , 13 );

         queue.Enqueue( ___direct );
         ___direct = new QuestTalkDirect( 13
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString( 831 )
             , Common.eQuestPortraitPos.Left
             , 14 );

         queue.Enqueue( ___direct );
         ___direct = new QuestTalkDirect( 14
             , "SoldierTalk_Erega"
             , CSingleton<CStringManager>.GetInst.GetString(816)
             , CSingleton<CStringManager>.GetInst.GetString( 832 )
             , Common.eQuestPortraitPos.Left
             , 0 );

         queue.Enqueue( ___direct );

         (INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect).SettingQueue( queue, false );
         break;
      }
   }
   /// <summary>
   /// Returns true when the quest talk popup is not open, and false while it is showing.
   /// </summary>
   public bool IsTalk()
   {
      if ( ( INGUIWinMgr.GetInst.MemPopupList[ "CNGUIQuestDirect" ] as CNGUIQuestDirect ).MemOpen == true )
      {
         return false;
      }

      return true;
   }

   /// <summary>
   /// obj_ is the boxed side index from Start: 0 for player icons, 1 for monster icons.
   /// </summary>
   void SkillInfoOpenBtn( GameObject ptr_, object obj_ )
   {
      int state = ( int )obj_;

      SkillInfoOpen( state );
   }
   public void SkillInfoOpen( int state_ )
   {
      SkillInfoUISetting( state_ );
   }
   public void SkillInfoActive( bool state_ )
   {
      MemSkillInfo.SetActive( state_ );
   }
   void SkillInfoCloseBtn( GameObject ptr_, object obi_ )
   {
      SkillInfoActive( false );
   }

   //스킬인포 초기화
   void SkillInfoUISetting( int state_ )
   {
      // Fills one popup row per aura of the chosen side and hides the rows after them. With no
      // auras it returns before opening, leaving the popup's visibility unchanged. Otherwise it
      // resizes and positions the background, shows the popup and restarts the open timer that
      // SkillInfoOff reads.
      int count = 0;

      if ( state_ == 0 )
      {// 아군
         foreach ( BuffBase buf in CBuffManager.Get.MemAura[ 0 ] )
         {
            CPasSkillData skilldata = COtherXMLParser.GetInst.GetPasSkillData( buf.MemSkill_ID );

            MemSkillInfo_Obj[count].SetActive( true );
            MemSkillInfo_Icon[count].sellectTextureNum = skilldata.SkillIcon;
            // The skill name is chosen by the current string type index.
            MemSkillInfo_Name[count].text = skilldata.SkillName[( int )CStringManager.MemStringType];

            string text = COtherConverter.GetInst.GetPasSkillInfo( skilldata.SkillCode );

            MemSkillInfo_Info[count].text = text;

            count++;
         }
      }
      else
      {
         foreach ( BuffBase buf in CBuffManager.Get.MemAura[ 1 ] )
         {
            CPasSkillData skilldata = COtherXMLParser.GetInst.GetPasSkillData( buf.MemSkill_ID );

            MemSkillInfo_Obj[count].SetActive( true );
            MemSkillInfo_Icon[count].sellectTextureNum = skilldata.SkillIcon;
            MemSkillInfo_Name[count].text = skilldata.SkillName[( int )CStringManager.MemStringType];

            string text = COtherConverter.GetInst.GetPasSkillInfo( skilldata.SkillCode );

            MemSkillInfo_Info[count].text = text;

            count++;
         }
      }
      for ( int i = count; i < 10; i++ )
      {
         MemSkillInfo_Obj[i].SetActive( false );
      }

      if ( 0 == count )
      {
         return;
      }

      SkillInfoBgSize( count );
      SkillInfoPos( state_ );
      SkillInfoActive( true );
      MemMemSkillInfo_OpenState = 0.0f;
   }

   //정보창 상태에 따른 위치 조절
   void SkillInfoPos( int state_ )
   {
      // Moves the popup to x -198 for the player side or 356 for the monster side, keeping y and
      // z. Other values leave it where it is.
      switch ( state_ )
      {
      case 0:
         MemSkillInfo.transform.localPosition = new Vector3( -198.0f
             , MemSkillInfo.transform.localPosition.y
             , MemSkillInfo.transform.localPosition.z );

         break;
      case 1:
         MemSkillInfo.transform.localPosition = new Vector3( 356.0f
             , MemSkillInfo.transform.localPosition.y
             , MemSkillInfo.transform.localPosition.z );

         break;
      }
   }

   //버프창 크기 수정
   void SkillInfoBgSize( int count_ )
   {
      // The height is 70 plus 50 for each row after the first. For example, 3 rows gives 170 and
      // 10 gives 520. Exactly 9 rows is fixed at 524 rather than the formula's 470.
      if ( 1 == count_ )
      {
         MemSkillInfoBg.height = 70;
      }
      else if ( 9 == count_ )
      {
         MemSkillInfoBg.height = 524;
      }
      else
      {
         int height = 0;
         height = 70 + ( ( count_ - 1 ) * 50 );
         MemSkillInfoBg.height = height;
      }
   }

   //다른곳 누르면 닫히도록 추가
   void SkillInfoOff()
   {
      // Only acts while the popup is active. A left-mouse press closes it at once, while a touch
      // closes it only after it has been open for 1 s. The timer advances each frame the popup
      // stays active.
      if ( MemSkillInfo.activeInHierarchy == true )
      {
         if ( Input.GetMouseButtonDown( 0 ) )
         {
            SkillInfoActive( false );
         }
         if ( 0 < Input.touchCount && MemMemSkillInfo_OpenState >= 1.0f )
         {
            SkillInfoActive( false );
            MemMemSkillInfo_OpenState = 0.0f;
         }

         MemMemSkillInfo_OpenState += Time.deltaTime;
      }
   }
}
