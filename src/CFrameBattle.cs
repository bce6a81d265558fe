/*
 * Runs one battle scene from setup to teardown. Initialize resets the shared battle singletons and
 * builds the battle windows. It also picks music and shadow quality, marks random drop positions
 * and, once the tutorial is finished, spawns wave one. Each Update then advances the state machine
 * held in MemLoadLv through loading, wave entry, talks, buffs, turns, attacks and counterattacks.
 * Side routines also run every frame: LostProc handles defeat, MoneyProc and NextWaveProc collect
 * drops and either start the next wave or send the clear request, and RewardProc opens the result
 * window once StartBattleReward has set MemWinProc to 1. Release destroys characters, loaded
 * assets and the map.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ServerNet.Protocol.Tcp;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Battle frame whose lifecycle hooks (Initialize, FadeInEnd, Update, Render, Release, Create,
/// Destroy) override the base frame's. Most of its state lives in the battle singletons rather than
/// in its own fields.
/// </summary>
class CFrameBattle : IFrameBattle
{
	/// <summary>
	/// Key for the next spawned monster in CCharMngr.MemCharData. CreateMonster uses it and then
	/// increments it, so monsters get consecutive keys counting up from 1000000 across all waves.
	/// </summary>
	uint MemMonsterPkID = 1000000;
	/// <summary>
	/// Player level captured just before the clear request is sent, so the reward window can show
	/// the level the battle started from.
	/// </summary>
	int MemStartLevel;
	/// <summary>
	/// Despite its name, this holds the fraction of the current level's exp bar at clear time, not
	/// an exp amount. For example, with 150 total exp, 100 exp needed for all lower levels and 200
	/// for this level, it is (150 - 100) / 200 = 0.25. The tutorial helper instead stores an
	/// absolute exp value here.
	/// </summary>
	float MemEndExp;
	/// <summary>
	/// Total player exp before the reward arrives; RewardProc subtracts it from the new total to
	/// get the gained exp.
	/// </summary>
	float MemOldExp;
	/// <summary>
	/// Star grade of the clear. Tower clears get 3; other clears get 3, 2 or 1 depending on how
	/// many allies died.
	/// </summary>
	public int MemStar;
	/// <summary>
	/// Set once BATTLE_INIT has shown the tutorial popup. While it is true, BATTLE_INIT keeps
	/// sending tutorial bit 1 until the player data reports that bit.
	/// </summary>
	bool MemNotTuto;
	/// <summary>
	/// Countdown that holds BATTLE_INIT for 0.6 seconds after the monologue window closes.
	/// </summary>
	float MemMonologueTime;
	/// <summary>
	/// One flag per entry of the dungeon's monster list, filled by CheckEventPiece. CreateMonster
	/// reads it by each formation slot's MapPos to tell a monster whether it drops a piece.
	/// </summary>
	bool[] MemLunaDropPos;
	/// <summary>
	/// Boss intro camera, created in CreateMonster and destroyed once START_EFFECT sees the boss
	/// effect finish.
	/// </summary>
	GameObject MemBossCam;
	/// <summary>
	/// Boss appear effect created next to MemBossCam and destroyed with it.
	/// </summary>
	GameObject MemBossCamEfc;

	public CFrameBattle() {}

	//戦闘の初期化
    public override void Initialize()
    {
        //메모리 풀 화면 반응 느려지는 문제 해결
        CSkillManager.Get.MemFriend = false;
        // Clears the friend key so that a clear reward sent by NextWaveProc cannot carry the
        // previous battle's friend.
        CBattleManager.Get.MemFriendUserPK = 0;

        // 이펙트 매니져에 이전 다이아 드랍 항목이 남이 있을 수도 있으므로 클리어
        CEffectManager.GetInstance.MemLastDropItem.Clear();

        // Restores the ambient light stored in the battle manager.
        RenderSettings.ambientLight = CBattleManager.Get.MemAmbientLight;

        // 동적 해상도
        float ratio = Screen.width / (float)Screen.height;
        // Keeps the width at 1280 and scales the height to the screen's aspect ratio. A 1920x1080
        // screen gives a ratio of 1.777 and a height of 720; a 2340x1080 screen gives 2.1667 and a
        // height of 590 after truncation.
        int fHeight = (int)(1280 / ratio);
        Screen.SetResolution(1280, fHeight, true);

        // Resets all speed factors and Unity's timeScale to 1, so a speed-up left over from an
        // earlier battle does not carry into this one.
        CBattleManager.Get.MemGameSpeed = 1.0f;
        CBattleManager.Get.MemTimeScale = 1.0f;
        CBattleManager.Get.MemAniKeySpeed = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;

        DungeonBase db = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
        // Daily maps run as Week battles and Tower maps as DestinyTower battles; both clear the
        // selected friend first. Every other map type runs as a Normal battle.
        switch (db.Type)
        {
        case Common.eMapType.Dailly:
            CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
            CBattleManager.Get.Init(Common.eBattleType.Week);
            break;
        case Common.eMapType.Tower:
            CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
            CBattleManager.Get.Init(Common.eBattleType.DestinyTower);
            break;
        default:
            CBattleManager.Get.Init(Common.eBattleType.Normal);
            break;
        }

        CSingleton<CGUIBattleControl>.GetInst.Start();
        CSkillManager.Get.Init();


        // Registers the popups and windows the battle and its tutorial open later by name, such as
        // CBattleReward in RewardProc.
        INGUIWinFactory.Create<CBattleReward>("ResultWin",    1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup",    1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIQuest>("QuestStory",    1, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUIQuestDirect>("QuestNPCTalk",    1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIQuestNotice>("QuestNotice",    1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup",    1, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIChatting>("ChatWin",    2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Battle();
        CTriggerManager.Get.Init();
        // The stop button calls BattleStopTouch, which forces the state machine into
        // BEFORE_ATTACK_BUFF.
        CSingleton<CGUIBattleControl>.GetInst.CreateBattleStopBtn(BattleStopTouch);

        INGUIWinFactory.Create<CPopup>("CGUIPopup",    0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<BaseTypePopup3>("SkillBookPopupsOneBt",    0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIHelp>("Help_Popup",    0, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        // Starting zoom of the character camera. CHAR_MOVE later tweens from whatever this size is
        // to BATTLE_CAM_BASE_SIZE.
        CTriggerManager.Get.MemCamChr.orthographicSize = 1.1f;

        // Destroys character objects left from an earlier battle before the dictionary is cleared,
        // so none stay in the scene without an entry. The dictionary is cleared only after the
        // loop, because changing it during enumeration would throw.
        foreach (KeyValuePair<long, CBattleChr> CharData in CCharMngr.Get.MemCharData)
        {
            UnityEngine.Object.DestroyImmediate(CharData.Value.gameObject, true);
        }

        CBattleUIManager.GetInstance.Release();
        CCharMngr.Get.MemCharData.Clear();

        CCharMngr.Get.Init();
        CBuffManager.Get.Init();

        // Starts the state machine at CREATE_OBJ, so the first Update calls LoadBattle. No wave is
        // current or pending until BATTLE_INIT requests wave 1.
        MemWinProc = 0;
        MemLostProc = 0;
        MemLoadLv = Common.eBattleProc.CREATE_OBJ;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;

        // Reads the same dungeon entry again to pick the music.
        DungeonBase db2 = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);

        FModManager.GetInstance.StopAllBgm();
        // Hell maps pass 2.2 instead of 0.2 as the second music argument. Event maps whose first
        // resource name is Map_DG_Christmas use the EventDungeon track; all other maps use the
        // Dungeon track.
        switch (db2.Type)
        {
        case Common.eMapType.Hell:
            FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 2.2f, 0.7f);
            break;
        case Common.eMapType.Boss:
            FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 0.2f, 0.7f);
            break;
        case Common.eMapType.Event:
            if(string.Equals(db2.ResourceName[0],"Map_DG_Christmas"))
            {
                FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.EventDungeon, 0.2f, 0.7f);
            }
            else
                FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 0.2f, 0.7f);
            break;
        default:
            FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 0.2f, 0.7f);
            break;
        }

        // Must run before CreateMonster, which indexes MemLunaDropPos.
        CheckEventPiece();
        // Wave 1 is spawned here only after the tutorial is finished; during the tutorial only its
        // GUI is set up.
        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
        {
            CreateMonster(1);
        }
        else
        {
            CSingleton<CBattleTutorialManager>.GetInst.SettingGUI();
        }

        // With more memory than MIN_MEMORY, graphic setting 1 gives EffectLit soft shadows,
        // settings 2 and 3 turn shadows off on every map light and on EffectLit, and any other
        // value leaves the lights as they are. With less memory, shadows are always turned off.
        if (Common.Define.MIN_MEMORY < SystemInfo.systemMemorySize)
        {
            switch(CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eGraohic))
            {
            case 1:
                GameObject.Find("EffectLit").GetComponent<Light>().shadows = LightShadows.Soft;
                break;
            case 2:
            case 3:
                Light[] MapLight = CBattleManager.Get.MemMapObj.transform.GetComponentsInChildren<Light>();
                foreach (Light light in MapLight)
                {
                    light.shadows = LightShadows.None;
                }
                GameObject.Find("EffectLit").GetComponent<Light>().shadows = LightShadows.None;
                break;
            }
        }
        else
        {
            Light[] MapLight = CBattleManager.Get.MemMapObj.transform.GetComponentsInChildren<Light>();
            foreach (Light light in MapLight)
            {
                light.shadows = LightShadows.None;
            }
            GameObject.Find("EffectLit").GetComponent<Light>().shadows = LightShadows.None;
        }

        // Clears the tutorial popup flag and starts with the battle move camera off;
        // GLOBAL_SKILL_EFFECT turns it back on for ally turns.
        MemNotTuto = false;
        CTriggerManager.Get.SetBattleMoveCamera(false);
    }

    public override void FadeInEnd()
    {
        // Removes the loading UI object once the fade-in has finished.
        UnityEngine.Object.DestroyImmediate(UnityEngine.GameObject.Find("UI Load"));
    }

	//戦闘のアップデート
	public override void Update()
	{
		// While characters are being created or initialized, or while either talk is still
		// running, the battle manager's logic and effects are not ticked. The fight therefore
		// stays frozen during those stages.
		if(MemLoadLv != Common.eBattleProc.CREATE_OBJ 
		&& MemLoadLv != Common.eBattleProc.BATTLE_INIT 
		&& MemLoadLv != Common.eBattleProc.CHECK_TALK 
        && MemLoadLv != Common.eBattleProc.CHECK_BOSS_TALK)
		{
            CBattleManager.Get.Update();
            CBattleManager.Get.EffectUpdate();
		}

		// The state machine runs first, so the defeat, drop, wave and reward routines see this
		// frame's MemLoadLv.
		BattleProc();
		LostProc();
		CBattleUIManager.GetInstance.Update();
		CSingleton<CGUIBattleControl>.GetInst.Update();

        CSkillManager.Get.Update();

		MoneyProc();
		NextWaveProc();
		RewardProc();

		CTriggerManager.Get.Update();

		//Run Time Count Start
		CSingleton<RunTimeCount>.GetInst.Update();

        // If the tutorial is still running but the player data already has tutorial bit 2 (which
        // LostProc sends at the end of the tutorial battle), the UI camera is turned off, the
        // scene switches to the lobby and the tutorial is marked finished.
        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL
            && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 2L) == 2L)
        {
            GameObject.Find("UI Root/Camera_1").GetComponent<Camera>().enabled = false;
            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Lobby, false, Common.eSceneEffectType.CutChange, 0f, 0.2f);
            CSingleton<CBattleTutorialManager>.GetInst.SetTutorialState(Common.BattleTutorial.eEND_TUTORIAL);
        }
	}

	/// <summary>
	/// Advances MemLoadLv by at most one step per call; a state either moves on or stays put to
	/// wait. A wave runs CHAR_MOVE, DUN_TALK, CHECK_TALK, BATTLE_START, START_EFFECT, BOSS_TALK,
	/// CHECK_BOSS_TALK, SET_AURA, AURA_EFFECT and GAUGE_EFFECT. After that, turns cycle through
	/// TEAM_TURN, TEAM_TURN_EFFECT, the attack states, END_ATTACK and COUNTERATTACK_TURN.
	/// CHAR_MOVING has no case here, so this method does nothing while it is set.
	/// </summary>
	void BattleProc()
	{
        switch (MemLoadLv)
        {
        case Common.eBattleProc.CREATE_OBJ:
            {
                // LoadBattle spawns the allies and moves the state to BATTLE_INIT.
                LoadBattle();

                break;
            }

        case Common.eBattleProc.BATTLE_INIT:
            {
                // While the monologue window is showing, its closing tween is started and the 0.6
                // second timer is reset every frame. After the window closes, the timer counts
                // down, and only then are the tutorial checks made.
                if (INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CNGUIMonologueWin") && null != INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"].MemWin && INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"].MemWin.activeSelf)
                {
                    (INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"] as CNGUIMonologueWin).StartWindowTween();
                    MemMonologueTime = 0.6f;
                }
                else if (0 < MemMonologueTime)
                {
                    MemMonologueTime -= RealTime.deltaTime;
                }
                else
                {
                    // The first time through without tutorial bit 1, the popup with strings 715 to
                    // 718 opens and wave 1 is held back. On each later frame, while MemNotTuto is
                    // set, bit 1 is sent again whenever the login state is Connect. The flag
                    // clears only once the player data shows the bit, and wave 1 is requested on
                    // the frame after that.
                    if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1L) != 1L && !MemNotTuto)
                    {
                        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(715)
                            , CSingleton<CStringManager>.GetInst.GetString(716), CSingleton<CStringManager>.GetInst.GetString(717), CSingleton<CStringManager>.GetInst.GetString(718)
                            , string.Empty, string.Empty, CSingleton<ServerManager>.GetInst.ReconnectOkButtonDelegate, CSingleton<ServerManager>.GetInst.ReconnectCancelButtonDelegate, false, false, false);

                        MemNotTuto = true;
                        return;
                    }
                    else if (MemNotTuto)
                    {
                        if (CSingleton<ServerManager>.GetInst.MemLoginState == Common.eLoginState.Connect)
                        {
                            CSingleton<ServerManager>.GetInst.SendTutorial(1L);

                            if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1L) == 1L)
                            {
                                MemNotTuto = false;
                            }
                        }
                        return;
                    }

                    // NextWaveProc picks this up after its 0.5 second delay and calls NextWave(1).
                    // Until then, BATTLE_INIT stays current and sets the request again on every
                    // frame.
                    CBattleManager.Get.MemNextWave = 1;
                }

                break;
            }

        case Common.eBattleProc.CHAR_MOVE:
            {
                //카메라 준비
                float orSize = CTriggerManager.Get.MemCamChr.orthographicSize;
                // Queues a zoom from the current camera size back to the battle base size, with
                // the 0.7 and 0.3 arguments passed through to the zoom helper.
                CTriggerManager.DelayITweenCamZoom dz = new CTriggerManager.DelayITweenCamZoom(CTriggerManager.Get.MemCamChr.gameObject, orSize, Common.Define.BATTLE_CAM_BASE_SIZE, 0.7f, 0.3f);
                CTriggerManager.Get.MemDelayCamZoom.Add(dz);

                //캐릭터 이동
                bool bCharMove = false;
                foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
                {
                    // Only living characters whose holder object sits more than one unit away from
                    // its slot are walked in. Each holder tweens to the slot's world position over
                    // 1.1 seconds, and StartMoveTo is called on the character when it arrives.
                    // Monsters just spawned by CreateMonster have their holder at zero, so they
                    // are not moved.
                    if( 1 < Char.Value.transform.parent.localPosition.magnitude && 0 < Char.Value.MemChrStatus.MemHp )
                    {
                        iTween.MoveTo(Char.Value.transform.parent.gameObject, iTween.Hash("position", Char.Value.transform.parent.parent.position
                            ,"time",1.1f, "easetype", iTween.EaseType.linear, "oncomplete", "StartMoveTo", "oncompletetarget", Char.Value.gameObject));

                        Char.Value.MemAnimator.Play("Move", 0, 0);
                        bCharMove = true;
                    }
                }

                // If anyone is walking, the state waits in CHAR_MOVING, where NextWaveProc also
                // stays idle; otherwise it goes straight to the dungeon talk.
                if (true == bCharMove)
                {
                    MemLoadLv = Common.eBattleProc.CHAR_MOVING;
                }
                else
                {
                    MemLoadLv = Common.eBattleProc.DUN_TALK;
                }
            }
            break;

        case Common.eBattleProc.DUN_TALK:
            {
                // The state moves on first; the first-wave talk starts only for Normal battles on
                // wave 1.
                MemLoadLv = Common.eBattleProc.CHECK_TALK;

                if( Common.eBattleType.Normal == CBattleManager.Get.MemBattleType && 1 == CBattleManager.Get.MemNowWave)
                    CSingleton<CGUIBattleControl>.GetInst.StartTalk(Common.eDnuTalkType.FirstWave);
            }
            break;

        case Common.eBattleProc.CHECK_TALK:
            {
                // Waits here until the GUI reports IsTalk() as true.
                if (CSingleton<CGUIBattleControl>.GetInst.IsTalk())
                {
                    MemLoadLv = Common.eBattleProc.BATTLE_START;
                }
            }
            break;

        case Common.eBattleProc.BATTLE_START:
            {
                // While the tutorial state is eNONE, IntroTalk is called every frame and the state
                // does not move. In any other tutorial state the battle proceeds, but the wave
                // start effect plays only once the tutorial is finished.
                if(Common.BattleTutorial.eNONE == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
                {
                    CSingleton<CBattleTutorialManager>.GetInst.IntroTalk();
                    //자동전투 준비 / 배틀 튜토리얼에 의한 TutorialState != eNONE 일 경우 배틀 튜토리얼 종료 시 전투를 시작 시킴
                }
                else
                {
                    if(CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
                        CBattleManager.Get.StartWaveEffect();

                    MemLoadLv = Common.eBattleProc.START_EFFECT;
                }
            }
            break;

        case Common.eBattleProc.START_EFFECT:
            {
                // Waits until the boss intro effect has ended. It then rotates the UI packs back
                // to 0 (CreateMonster turned them 90 degrees about Y for the boss intro), shows
                // the center anchor again and destroys the boss camera objects.
                if (false == CBattleManager.Get.IsMemBossEffect())
                {
                    MemLoadLv = Common.eBattleProc.BOSS_TALK;

                    //보스전일 때
                    if (Common.eBattleType.Warfare != CBattleManager.Get.MemBattleType)
                    {
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0, 0, 0);
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0, 0, 0);
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0, 0, 0);
                        CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0, 0, 0);
                        INGUIWinMgr.GetInst.MemAnchor[2]["Anchor-Center"].SetActive(true);
                    }

                    if (null != MemBossCam)
                    {
                        UnityEngine.Object.Destroy(MemBossCam);
                        UnityEngine.Object.Destroy(MemBossCamEfc);
                    }

                    // On a boss wave this undoes the rest of CreateMonster's boss setup. It shows
                    // the Center map children and the camera root, returns the boss from Victory
                    // to Idle, and shows every living non-boss enemy again with a 3 second appear
                    // effect.
                    if(CBattleManager.Get.MemBossWave)
                    {
                        for ( int i = 0; i < CBattleManager.Get.MemMapObj.transform.childCount; i++)
                        {
                            Transform child = CBattleManager.Get.MemMapObj.transform.GetChild(i);
                            if ("Center" == child.name)
                                child.gameObject.SetActive(true);
                        }
                        CTriggerManager.Get.CamRoot.SetActive(true);

                        //적 대기 상태로 풀어줌
                        foreach (KeyValuePair<long, CBattleChr> CharDatas in CCharMngr.Get.MemCharData)
                        {
                            if (CharDatas.Value.MemBoss)
                            {
                                CharDatas.Value.SetAnimationState(AniState.Idle);
                            }

                            if (Common.eTeamType.Enemy == CharDatas.Value.MemBattleInfo.AllyType && !CharDatas.Value.MemBoss && CharDatas.Value.MemChrStatus.MemHp > 0)
                            {
                                CharDatas.Value.gameObject.SetActive(true);

                                UnityEngine.Object obj = Resources.Load("Effect/05. ui/sfx-ui@appear");
                                GameObject effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                                effectList.transform.parent = CharDatas.Value.transform;
                                effectList.transform.localPosition = Vector3.zero;
                                effectList.transform.localRotation = Quaternion.identity;
                                effectList.transform.localScale = Vector3.one;
                                UnityEngine.Object.Destroy(effectList, 3.0f);
                            }
                        }
                    }
                }
            }
            break;

        case Common.eBattleProc.BOSS_TALK:
            {
                MemLoadLv = Common.eBattleProc.CHECK_BOSS_TALK;

                // The boss talk needs a Normal battle whose current wave equals the dungeon's wave
                // count, on a Boss map. Any other case passes straight through to CHECK_BOSS_TALK.
                if (Common.eBattleType.Normal == CBattleManager.Get.MemBattleType && CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length == CBattleManager.Get.MemNowWave)
                {
                    DungeonBase db = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                    if (Common.eMapType.Boss == db.Type)
                    {
                        CSingleton<CGUIBattleControl>.GetInst.StartTalk(Common.eDnuTalkType.BossWave);
                    }
                }
            }
            break;

        case Common.eBattleProc.CHECK_BOSS_TALK:
            {
                // As with CHECK_TALK, this waits for IsTalk() to return true.
                if (CSingleton<CGUIBattleControl>.GetInst.IsTalk())
                {
                    MemLoadLv = Common.eBattleProc.SET_AURA;
                }
            }
            break;

        case Common.eBattleProc.SET_AURA:
            {
                // Clears the wave flags, applies the battle-wide buffs, and starts the timer that
                // AURA_EFFECT uses to leave them on screen.
                CBattleManager.Get.MemWaveProc = false;
                CBattleManager.Get.MemIsAction = 0;

                CBattleManager.Get.BuffBattle();

                MemBattleDelayTime = 0;
                MemLoadLv = Common.eBattleProc.AURA_EFFECT;
            }
            break;

        case Common.eBattleProc.AURA_EFFECT:
            {
                // Uses scaled time, so a faster game speed shortens the BuffViewTime wait.
                MemBattleDelayTime += Time.deltaTime;
                if (Common.Define.BuffViewTime < MemBattleDelayTime)
                {
                    MemLoadLv = Common.eBattleProc.GAUGE_EFFECT;
                    MemBattleDelayTime = 0;
                }
            }
            break;

        case Common.eBattleProc.GAUGE_EFFECT:
            {
                // Wave 1 (or 0) goes through the preemptive ATB step. Later waves skip it and go
                // straight by the current turn side: ally turns to GLOBAL_SKILL_EFFECT and enemy
                // turns to TEAM_TURN.
                if (1 >= CBattleManager.Get.MemNowWave)
                {
                    MemLoadLv = Common.eBattleProc.START_PRIORITY;
                }
                else if (Common.eTeamType.Ally == CBattleManager.Get.MemNowTurnType)
                {
                    MemLoadLv = Common.eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
            }
            break;

        case Common.eBattleProc.START_PRIORITY:
            {
                // PriorityEffect, the next state, routes on MemNowTurnType as it stands after this
                // call.
                CBattleManager.Get.PreemptiveATB();

                MemLoadLv = Common.eBattleProc.PRIORITY_EFFECT;
            }
            break;

        case Common.eBattleProc.PRIORITY_EFFECT:
            {
                if (Common.eTeamType.Ally == CBattleManager.Get.MemNowTurnType)
                {
                    MemLoadLv = Common.eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
            }
            break;

        case Common.eBattleProc.GLOBAL_SKILL_EFFECT:
            {
                // Reached only for ally turns; it turns the battle move camera on and resets the
                // shared delay timer.
                CTriggerManager.Get.SetBattleMoveCamera(true);

                MemBattleDelayTime = 0;
                MemLoadLv = Common.eBattleProc.TEAM_TURN;
            }
            break;

        case Common.eBattleProc.TEAM_TURN:
            {
                // The state moves on before the effect starts, so the turn effect and the cooldown
                // calculation each run once per turn.
                MemLoadLv = Common.eBattleProc.TEAM_TURN_EFFECT;

                CBattleManager.Get.StartTeamTurnEffect(CBattleManager.Get.MemNowTurnType);
                CBattleManager.Get.CalculationCoolDown();
            }
            break;

        case Common.eBattleProc.TEAM_TURN_EFFECT:
            {
                if (CBattleManager.Get.IsTeamTurnEffect() == false)
                {
                    // Waits for the team turn effect to end. The start-of-turn buffs return a
                    // duration, and 0.3 seconds are added to it; for example, 1.2 becomes a 1.5
                    // second wait in START_ATTACK.
                    MemBuffDelayTime = CBuffManager.Get.StartTurnBuff(CBattleManager.Get.MemNowTurnType) + 0.3f;

                    CBattleManager.Get.InitAttack();
                    CBattleManager.Get.MemFirstATB = true;

                    // Enemy turns, and ally turns with the AutoSkill preference set to 1, attack
                    // automatically; a manual ally turn waits in ATTACK_Wait instead.
                    if (CBattleManager.Get.MemNowTurnType == Common.eTeamType.Enemy || PlayerPrefs.GetInt("AutoSkill") == 1)
                    {
                        MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
                    }
                    else
                    {
                        MemLoadLv = Common.eBattleProc.ATTACK_Wait;
                    }
                }
            }
            break;

        case Common.eBattleProc.BEFORE_ATTACK_BUFF:
            {
                // During the tutorial, eAUTO_END on turn 5 starts FloraTalk, and eFLORA_TALK holds
                // the battle. In both cases the method returns without starting the attack, so the
                // state stays here until the tutorial state changes.
                switch (CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
                {
                case Common.BattleTutorial.eAUTO_END:
                    if (CBattleManager.Get.MemNowTurn == 5)
                    {
                        CSingleton<CBattleTutorialManager>.GetInst.FloraTalk();
                        return;
                    }
                    break;
                case Common.BattleTutorial.eFLORA_TALK:
                    return;
                }

                //공격시작
                CBattleManager.Get.StartAttack();

                MemBattleDelayTime = 0;
                MemLoadLv = Common.eBattleProc.START_ATTACK;
            }
            break;

        case Common.eBattleProc.START_ATTACK:
            {
                // The timer is compared before it is increased. With a 0.3 second wait and 0.1
                // second frames, the totals seen are 0, 0.1, 0.2, 0.3 and then 0.4, so the state
                // moves on in the fifth frame. Because the increase still runs after the reset,
                // the timer leaves holding one frame's time.
                if (MemBuffDelayTime < MemBattleDelayTime)
                {
                    MemBuffDelayTime = 0;
                    MemBattleDelayTime = 0;
                    MemLoadLv = Common.eBattleProc.ATTACK;
                }

                MemBattleDelayTime += Time.deltaTime;
            }
            break;

        case Common.eBattleProc.ATTACK:
            {
                // If AutoSkill is switched off during an ally turn, the attack hands control to
                // the manual wait state, and break leaves the switch.
                if (Common.eTeamType.Ally == CBattleManager.Get.MemNowTurnType && PlayerPrefs.GetInt("AutoSkill") == 0)
                {
                    MemLoadLv = Common.eBattleProc.ATTACK_Wait;
                    break;
                }

                // Ticks the attack each frame until it reports no more wave work and no character
                // is still acting.
                bool WaveProc = CBattleManager.Get.AttackUpdate();
                //공격동작 끝
                if (false == WaveProc && false == CBattleManager.Get.IsAction())
                {
                    MemLoadLv = Common.eBattleProc.END_ATTACK;
                }
            }
            break;

        case Common.eBattleProc.END_ATTACK:
            {
                // Waits until the first hit has been checked, no action is running and no revival
                // is pending. The tutorial's MemChangeErega case starts DeadAllEnemyTalk and
                // returns, so the state stays here.
                if( CBattleManager.Get.CheckFirstHit() && false == CBattleManager.Get.IsAction() && false == CBattleManager.Get.IsPassRevival())
                {
                    //배틀튜토리얼에서만 사용하는 조건문
                    if (CSingleton<CBattleTutorialManager>.GetInst.MemChangeErega)
                    {
                        CSingleton<CBattleTutorialManager>.GetInst.DeadAllEnemyTalk();
                        return;
                    }

                    CBuffManager.Get.EndTurnBuff(CBattleManager.Get.MemNowTurnType);

                    MemLoadLv = Common.eBattleProc.COUNTERATTACK_TURN;
                    MemBattleDelayTime = 0;

                    //선 선언된 죽음 처리
                    foreach (KeyValuePair<long, CBattleChr> Chars in CCharMngr.Get.MemCharData)
                    {
                        if (Chars.Value.MemBattleInfo.ReserveDead && 0 < Chars.Value.MemChrStatus.MemHp)
                        {
                            Chars.Value.MemBattleInfo.ReserveDead = false;
                            Chars.Value.CheckDie();
                        }
                        if (false == Chars.Value.MemBattleInfo.ReserveDead && 0 >= Chars.Value.MemChrStatus.MemHp)
                        {
                            Chars.Value.MemBattleInfo.ReserveDead = true;
                            Chars.Value.CheckDie();
                        }
                    }
                }
            }
            break;

        case Common.eBattleProc.COUNTERATTACK_TURN:
            {
                MemBattleDelayTime += Time.deltaTime;
                // After a 0.5 second pause, XOR with Enemy hands the turn to the other side. The
                // counterattack check then runs for the new side, and if there is none, that
                // side's turn starts.
                if (0.5f < MemBattleDelayTime)
                {
                    CBattleManager.Get.MemNowTurnType = CBattleManager.Get.MemNowTurnType ^ Common.eTeamType.Enemy;
                    if (CBattleManager.Get.IsCounterAttack())
                    {
                        MemLoadLv = Common.eBattleProc.COUNTERATTACK_TURN_EFFECT;
                        MemBattleDelayTime = 0;
                    }
                    else
                    {
                        if (Common.eTeamType.Ally == CBattleManager.Get.MemNowTurnType)
                        {
                            MemLoadLv = Common.eBattleProc.GLOBAL_SKILL_EFFECT;
                        }
                        else
                        {
                            MemLoadLv = Common.eBattleProc.TEAM_TURN;
                        }
                    }
                }
            }
            break;

        case Common.eBattleProc.COUNTERATTACK_TURN_EFFECT:
            {
                // Passes straight through after one frame and resets the delay timer.
                MemLoadLv = Common.eBattleProc.COUNTERATTACK;
                MemBattleDelayTime = 0;
            }
            break;

        case Common.eBattleProc.COUNTERATTACK:
            {
                // Ticks the counterattack each frame until it reports none left and no character
                // is still acting.
                bool bCounterAttack = CBattleManager.Get.CounterAttack();
                if (false == bCounterAttack && false == CBattleManager.Get.IsAction())
                {
                    MemLoadLv = Common.eBattleProc.END_COUNTERATTACK;
                }
            }
            break;

        case Common.eBattleProc.END_COUNTERATTACK:
            {
                // COUNTERATTACK_TURN has already flipped the side, so the next turn starts for
                // that side without flipping it again.
                if (Common.eTeamType.Ally == CBattleManager.Get.MemNowTurnType)
                {
                    MemLoadLv = Common.eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
            }

            break;

        case Common.eBattleProc.ATTACK_Wait:
            {
                // Switching AutoSkill on during the wait hands control to ATTACK. Otherwise
                // ManualAttack is polled until it reports the player's attack as done.
                if (PlayerPrefs.GetInt("AutoSkill") == 1)
                {
                    MemLoadLv = Common.eBattleProc.ATTACK;
                    break;
                }

                if (true == CBattleManager.Get.ManualAttack())
                {
                    MemLoadLv = Common.eBattleProc.END_ATTACK;
                }
            }
            break;
        case Common.eBattleProc.Intro_Talk1:
            {
                // During this tutorial stage the tutorial manager drives the battle on its own.
                CSingleton<CBattleTutorialManager>.GetInst.Update();
            }
            break;
        }
	}

	/// <summary>
	/// Stop-button callback registered in Initialize. It jumps to BEFORE_ATTACK_BUFF from whatever
	/// state is current, so the next BattleProc starts an attack, and it hides the button.
	/// </summary>
	public void BattleStopTouch(GameObject obj_, object data_)
	{
		MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
		CSingleton<CGUIBattleControl>.GetInst.MemAttackStopBtn.SetActive(false);

	}


	void LostProc()
	{
		// Runs once, when the battle manager reports a loss and MemLostProc is still 0. It sets
		// the exit manager's close flag, plays UI sound 6003 and gathers the keys of every ally
		// character for the result request.
		if (CBattleManager.Get.MemLostProc && 0 == MemLostProc)
		{
			CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

			FModManager.GetInstance.PlaySoundUI(6003);
			List<long> FormationMemberList = new List<long>();
			foreach (KeyValuePair<long, CBattleChr> Member in CCharMngr.Get.MemCharData)
			{
				if (Common.eTeamType.Ally == Member.Value.MemBattleInfo.AllyType)
				{
					FormationMemberList.Add(Member.Key);
				}
			}
            // After the tutorial, the loss effect starts and the server is told of a failed run: 0
            // as the first argument for the tower, or 0 stars, no friend and false for a dungeon.
            // In both cases the elapsed seconds are truncated to a short. During the eEREGA_ATTACK
            // tutorial stage, a 2 second fade-out starts instead.
            if (Common.BattleTutorial.eEND_TUTORIAL == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                CBattleManager.Get.StartLostEffect();

                if (Common.eMapType.Tower == CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type)
                {
                    CSingleton<ServerManager>.GetInst.SendClearDestinyTower(0, FormationMemberList, (short)CBattleManager.Get.MemSecond);
                }
                else
                {
                    CSingleton<ServerManager>.GetInst.DungeonClearReward((int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, 0, (short)CBattleManager.Get.MemSecond, 0, FormationMemberList, false);
                }
            }
            else if (Common.BattleTutorial.eEREGA_ATTACK == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                CSingleton<CSceneLoadingManager>.GetInst.FadeOutStart_W(Common.eSceneEffectType.FideInOut, 2f);
            }

			// Hides the battle UI packs 2 to 4 and the bottom-right window so they do not show
			// over the defeat.
			CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].SetActive(false);
			CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].SetActive(false);
			CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].SetActive(false);
			CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.SetActive(false);

            MemLostProc = 1;
		}




		// Stage 1 waits for the defeat presentation. After the tutorial, it moves to stage 2 once
		// the loss effect ends, and nothing in this method acts on stage 2. During the tutorial,
		// it opens the monologue window on each frame while the fade is at least 80 percent
		// opaque. Once the fade-out completes, it sends tutorial bit 2 and switches to the lobby.
		if (1 == MemLostProc)
		{
            if(Common.BattleTutorial.eEND_TUTORIAL == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {

			    if (false == CBattleManager.Get.IsLostEffect())
			    {					
				    MemLostProc = 2;
			    }

            }
            else
            {
                //사망연출 끝났을 경우
                if (INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CNGUIMonologueWin") && 0.8f <= CSingleton<CSceneLoadingManager>.GetInst.MemFadeInOut.MemAlpa )
                {
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIMonologueWin", -1, 0);
                }
                if (Common.eFadeID.FI_FadeOutComplate == CSingleton<CSceneLoadingManager>.GetInst.GetFadeState)
                {
                    CSingleton<ServerManager>.GetInst.SendTutorial(2L);
                    CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Lobby, false, Common.eSceneEffectType.FideInOut, 0f, 0.2f);  
                }
            }
		}

	}

	void MoneyProc()
	{
		// Collects at most one coin per frame. Coins still animating return at once, and other
		// drop types are left for NextWaveProc.
		if (0 < CEffectManager.GetInstance.MemLastDropItem.Count)
		{
			foreach (CEffectManager.DropItemInfo DropInfo in CEffectManager.GetInstance.MemLastDropItem)
			{
				switch (DropInfo.Obj.name)
				{
				case "hfx-ui-item-coin01(Clone)":
				{
					// While the coin's child animation is still playing, nothing more is done this
					// frame.
					if (DropInfo.Obj.transform.GetChild(0).animation.isPlaying)
						return;

					GameObject effectList = null;
					UnityEngine.Object obj = Resources.Load("Effect/05. ui/sfx-ui@coinget");
					effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
					effectList.transform.parent = INGUIWinMgr.GetInst.MemAnchor[1]["Anchor-Center"].transform;
					// Turns the coin's world position into screen pixels and then into offsets
					// from the screen centre for the center anchor. On a 1280x720 screen, a point
					// at (900, 500) becomes (260, 140).
					Vector3 temp = CTriggerManager.Get.MemCamChr.WorldToScreenPoint(DropInfo.Obj.transform.position);
					effectList.transform.localPosition = new Vector3(temp.x - Screen.width / 2f, temp.y - Screen.height / 2f, temp.z);
					effectList.transform.rotation = Quaternion.identity;
					effectList.transform.localScale = Vector3.one;

					// The list is changed while it is being enumerated, so the method must return
					// right after this iteration, which it does below.
					CEffectManager.GetInstance.MemLastDropItem.Remove(DropInfo);
					UnityEngine.Object.Destroy (DropInfo.Obj);
					UnityEngine.Object.Destroy (effectList, 0.8f);

					
					// Flies the pickup effect to (300, 310) on the anchor within 0.3 seconds,
					// unaffected by time scale, before it is destroyed at 0.8 seconds.
					iTween.MoveTo (effectList, iTween.Hash ("islocal", true, "position", new Vector3 (300.0f, 310.0f, 0.0f)
						, "time", 0.3f, "easetype", iTween.EaseType.easeInSine,"ignoretimescale",true));
					MemBattleDelayTime = 0;					
					
					
					CSingleton<CGUIBattleControl>.GetInst.SetMoney(DropInfo.Value);
				}
				return;
				}
			}
		}
	}

    void NextWaveProc()
    {
        // Works only while a wave is pending, no one is walking in, the pending wave exists in the
        // formation data and attack animations have ended. All leftover drops must be collected
        // before the wave changes.
        if (CBattleManager.Get.MemNextWave > 0 && MemLoadLv != Common.eBattleProc.CHAR_MOVING && CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length >= CBattleManager.Get.MemNextWave &&
            CBattleManager.Get.IsEndAtkAni())
        {
            MemBattleDelayTime += Time.deltaTime;
            if (0 < CEffectManager.GetInstance.MemLastDropItem.Count)
            {
                // Handles the first drop in the list only. Once its animation reaches 90 percent
                // (normalizedTime 0.9), it is replaced by a matching end effect; until then the
                // method returns. Any other name, including coins waiting for MoneyProc, also
                // returns, so the wave change is held until MoneyProc removes them.
                foreach (CEffectManager.DropItemInfo DropInfo in CEffectManager.GetInstance.MemLastDropItem)
                {
                    GameObject effectList = null;

                    switch (DropInfo.Obj.name)
                    {
                    case "jfx-eventStone(Clone)":
                        {
                            AnimatorStateInfo info = DropInfo.Obj.transform.GetChild(0).GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

                            if (0.9f <= info.normalizedTime)
                            {
                                UnityEngine.Object obj = null;

                                // The event stone's end effect comes from an asset bundle, not
                                // from Resources, and each one collected adds to the GUI's event
                                // count.
                                CLoadAssetBundle.GetInstance.Load("jfx-eventstone_end", "Effect");
                                CLoadAssetBundle.GetInstance.LoadAsset("jfx-eventstone_end", "jfx-eventstone_end", typeof(GameObject), out obj);

                                effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                                CSingleton<CGUIBattleControl>.GetInst.AddEventNum();
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    case "sfx-ui@totem(Clone)":
                    case "sfx-ui@totem02(Clone)":
                        {
                            AnimatorStateInfo info = DropInfo.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

                            if (0.9f <= info.normalizedTime)
                            {
                                UnityEngine.Object obj = Resources.Load("Effect/05. ui/sfx-ui@totem_end");
                                effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    case "sfx-ui@itembox01(Clone)":
                    case "sfx-ui@itembox02(Clone)":
                        {
                            AnimatorStateInfo info = DropInfo.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

                            if (0.9f <= info.normalizedTime)
                            {
                                UnityEngine.Object obj = Resources.Load("Effect/03. Common/sfx-ui@itembox01_end");
                                effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    case "sfx-ui@jewellery01(Clone)":
                        {
                            AnimatorStateInfo info = DropInfo.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

                            if (0.9f <= info.normalizedTime)
                            {
                                UnityEngine.Object obj = Resources.Load("Effect/03. Common/sfx-ui@jewellery01_end");
                                effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    case "sfx-ui@jewellery02(Clone)":
                        {
                            AnimatorStateInfo info = DropInfo.Obj.transform.GetChild(0).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

                            if (0.9f <= info.normalizedTime)
                            {
                                UnityEngine.Object obj = Resources.Load("Effect/03. Common/sfx-ui@jewellery02_end");
                                effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
                            }
                            else
                            {
                                return;
                            }
                        }
                        break;
                    default:
                        return;
                    }

					// The end effect takes the drop's world pose, is parented to the formation
					// object, and is destroyed after 5 seconds.
					effectList.transform.position = DropInfo.Obj.transform.position;
					effectList.transform.rotation = DropInfo.Obj.transform.rotation;
                    effectList.transform.parent = CCharMngr.Get.GetFormationObj().transform;
                    effectList.transform.localScale = Vector3.one;

                    // The list is changed inside the foreach, so the break below must leave the
                    // loop before it moves on.
                    CEffectManager.GetInstance.MemLastDropItem.Remove(DropInfo);
                    UnityEngine.Object.Destroy(DropInfo.Obj);
                    UnityEngine.Object.Destroy(effectList, 5.0f);

                    // Resetting the timer makes the 0.5 second delay before the next wave count
                    // from the last collected drop.
                    MemBattleDelayTime = 0;
                    break;
                }
            }
            else
            {
                // With no drops left and more than 0.5 seconds since the last one, the pending
                // wave starts.
                if (0.5f < MemBattleDelayTime)
                {
                    NextWave(CBattleManager.Get.MemNextWave);
                }
            }
        }
        else if (CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length + 1 <= CBattleManager.Get.MemNextWave &&
            0 == MemWinProc && !MemSendBattleRewardReq)
        {
            if((Common.eEndBattleEffect.ViectoryPose == CTriggerManager.Get.MemEndBattle || Common.eEndBattleEffect.Reward == CTriggerManager.Get.MemEndBattle))
            {
                // A loss reported at the same time takes priority, and no clear request is sent.
                if (!CBattleManager.Get.MemLostProc)
                {
                    CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

                    if (Common.eMapType.Tower == CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type)
                    { 
                        // Captures the level, the exp bar fraction and the total exp before the
                        // reward arrives, for RewardProc.
                        MemStartLevel = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level;
					    MemEndExp = (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp - CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(MemStartLevel - 1)) / (float)CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(MemStartLevel);
					    MemOldExp = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp;

                        MemStar = 3;
					
					    List<long> FormationMemberList = new List<long>();

					    long[] Formation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)CSingleton<DungeonDataMgr>.GetInst.FormationSlot];
					    // Formation slots holding 0 or -1 are skipped, so only real soldier serial
					    // ids are reported.
					    foreach (long serid in Formation)
					    {
						    if(0 != serid && -1 != serid)
							    FormationMemberList.Add(serid);
					    }

                        // Tower clears are sent with 1 as the first argument and always get 3
                        // stars. The flag stops the request from being sent again on later frames.
                        CSingleton<ServerManager>.GetInst.SendClearDestinyTower(1, FormationMemberList, (short)CBattleManager.Get.MemSecond);
                        MemSendBattleRewardReq = true;
                    }
                    else
                    {
                        FModManager.GetInstance.PlaySoundUI(6007);
                        MemStartLevel = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level;
                        MemEndExp = (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp - CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(MemStartLevel - 1)) / (float)CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(MemStartLevel);
                        MemOldExp = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp;

                        long UserPK = CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk;
                        int DungeonNO = (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon;

                        //생존유닛수 체크
                        int EnemyCountCheck = 0, MemTotalDeadUnit = 0; ;
                        //몬스터 수 체크
                        foreach (KeyValuePair<long, CBattleChr> Member in CCharMngr.Get.MemCharData)
                        {
                            //내 캐릭 죽은 수 셈
                            if (Common.eTeamType.Ally == Member.Value.MemBattleInfo.AllyType && Member.Value.MemChrStatus.MemHp <= 0)
                                MemTotalDeadUnit += 1;

                            //몬스터 죽은 수 셈
                            if (Common.eTeamType.Enemy == Member.Value.MemBattleInfo.AllyType && Member.Value.MemChrStatus.MemHp <= 0)
                                EnemyCountCheck += 1;
                        }


                        // Stars go by dead allies: none gives 3, one gives 2, and two or more give
                        // 1. Defeated enemies are counted for the play record.
                        sbyte StarType = 3;
                        if (2 <= MemTotalDeadUnit)
                            StarType = 1;
                        else if (1 <= MemTotalDeadUnit)
                            StarType = 2;

                        short SecondType = (short)CBattleManager.Get.MemSecond;

                        List<long> FormationMemberList = new List<long>();

                        long[] Formation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)CSingleton<DungeonDataMgr>.GetInst.FormationSlot];
                        foreach (long serid in Formation)
                        {
                            if (0 != serid && -1 != serid)
                                FormationMemberList.Add(serid);
                        }

                        MemStar = StarType;

                        // The server is told only after the tutorial is finished. A clear with a
                        // friend sets the friend flag on the formation manager first. The
                        // defeated-enemy count is sent as a byte, and the friend key is then
                        // cleared.
                        if (Common.BattleTutorial.eEND_TUTORIAL == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
                        {
                            //친구 클리어 보상 추가 처리 전용 플래그
                            if (0 != CBattleManager.Get.MemFriendUserPK) CSingleton<CAutoFomationMgr>.GetInst.MemSampleFriendUse = true;

                            Debug.Log("CBattleManager.Get.MemFriendUserPK = " + CBattleManager.Get.MemFriendUserPK);
                            CSingleton<ServerManager>.GetInst.DungeonClearReward(DungeonNO, StarType, SecondType, CBattleManager.Get.MemFriendUserPK, FormationMemberList, true);
                            //던전 기록
                            CSingleton<ServerManager>.GetInst.SendDunPlayInfo(1, (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, (byte)EnemyCountCheck);
                            CBattleManager.Get.MemFriendUserPK = 0;
                        }

                        // Set even during the tutorial, so the clear branch runs only once per
                        // battle. The exp effect starts and the delay timer is reset.
                        MemSendBattleRewardReq = true;
                        CBattleUIManager.GetInstance.StartExpEffect();
                        MemBattleDelayTime = 0;
                    }
                }
            }
        }
    }


	void RewardProc()
	{
		// MemWinProc is 1 only after StartBattleReward. Once the win effect has ended and more
		// than 1.5 seconds have passed, the result window opens and MemWinProc becomes 3, so this
		// runs only once.
		if (MemWinProc == 1)
		{
			MemBattleDelayTime += Time.deltaTime;
			if (false == CBattleManager.Get.IsWinEffect() && 1.5f < MemBattleDelayTime)
			{
				CSingleton<CGUIBattleControl>.GetInst.MemAttackStopBtn.SetActive(false);

				// Splits the elapsed seconds into two-digit parts; 125 seconds gives "02" and
				// "05", which are joined with strings 621 and 622.
				int mins = (int)(CBattleManager.Get.MemSecond / 60);
				int secs = (int)(CBattleManager.Get.MemSecond % 60);

				string minsS = string.Format("{0:00}", mins);
				string secsS = string.Format("{0:00}", secs);

				DungeonBase DBdata = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);


				Common.sBattleReward Data = CSingleton<DungeonDataMgr>.GetInst.MemRewardData;
				Data.MemDataon = true;
				Data.MemStartLevel = MemStartLevel;
				Data.MemStartExp = MemEndExp;
				Data.MemLastLevel = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level;
				// The end-of-battle bar fraction is computed the same way as MemEndExp, but from
				// the level and exp after the reward.
				Data.MemLastExp = (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp - CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(Data.MemLastLevel - 1)) / (float)CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(Data.MemLastLevel);
				Data.MemDungeonName = DBdata.DungeonName[(int)CStringManager.MemStringType];
				Data.MemDungeonTime = minsS + CSingleton<CStringManager>.GetInst.GetString(621) + " " + secsS + CSingleton<CStringManager>.GetInst.GetString(622);

				Data.MemStar = MemStar;
				// Gained exp is the new total minus the snapshot taken before the request; for
				// example, 230 - 150 = 80.
				Data.MemGainExp = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp - (int)MemOldExp;

				CLog.LogA("CBattleRewardCBattleReward");
				(INGUIWinMgr.GetInst.MemPopupList["CBattleReward"] as CBattleReward).MemData = Data;
				INGUIWinMgr.GetInst.OpenWindow("CBattleReward", null, 0);

				MemWinProc = 3;
			}
		}
	}
	
    void LoadBattle()
    {
        if (MemLoadLv == Common.eBattleProc.CREATE_OBJ)
        {
            // Reads the dungeon id by its decimal digits. The millions give the map type; for type
            // 7, the hundreds digit picks the first or second weekly group and the tens digit the
            // stage. For example, 7000123 gives type 7, group 1 and stage 2, which is WeekDun1_2.
            // A tens digit outside 1 to 4 leaves FormationSlot unchanged.
            UInt32 nMapType = CSingleton<DungeonDataMgr>.GetInst.SelectDungeon / 1000000;
            if (7 == nMapType)
            {
                UInt32 nDungeonType = (CSingleton<DungeonDataMgr>.GetInst.SelectDungeon % 1000) / 100;
                UInt32 nStageType = (CSingleton<DungeonDataMgr>.GetInst.SelectDungeon % 100) / 10;

                if (1 == nDungeonType)
                {
                    switch (nStageType)
                    {
                    case 1:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun1_1;
                        break;
                    case 2:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun1_2;
                        break;
                    case 3:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun1_3;
                        break;
                    case 4:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun1_4;
                        break;
                    }
                }
                else
                {
                    switch (nStageType)
                    {
                    case 1:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun2_1;
                        break;
                    case 2:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun2_2;
                        break;
                    case 3:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun2_3;
                        break;
                    case 4:
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.WeekDun2_4;
                        break;
                    }
                }
            }
            else if (8 == nMapType)
            {
                // Map type 8 uses the infinite tower slot. Every other dungeon looks at its map
                // type: Hell maps use HellDun and all others the normal Dungeon slot.
                CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.infiniteTower;
            }
            else
            {
                DungeonBase db = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                if (Common.eMapType.Hell == db.Type)
                {
                    CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.HellDun;
                }
                else
                {
                    CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.Dungeon;
                }
            }


            // After the tutorial, an ally is created for each slot with a positive id that is
            // known to the soldier data and not already spawned, using its stored level, enchant
            // and exp. Slot i adds to bingo row i / 3 and column i % 3; slot 5 counts in row 1 and
            // column 2.
            long[] FormationSlot = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)CSingleton<DungeonDataMgr>.GetInst.FormationSlot];
            if (Common.BattleTutorial.eEND_TUTORIAL == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                for (int i = 0; i < FormationSlot.Length; i++)
                {
                    if (0 < FormationSlot[i] && -1 != FormationSlot[i] && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(FormationSlot[i]) && !CCharMngr.Get.MemCharData.ContainsKey(FormationSlot[i]))
                    {
                        CSoldierDataBase Soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[FormationSlot[i]];

                        CCharMngr.Get.Create(Soldier.MemMercenaryBase.MemCode, FormationSlot[i], i, true, Soldier.MemLevel, Soldier.MemEnchant, 0, 0, Soldier.MemExp);

                        int row = i / 3, col = i % 3;
                        CBattleManager.Get.MemBingoRow[row]++;
                        CBattleManager.Get.MemBingoCol[col]++;
                    }
                }
            }
            else
            {
                // During the tutorial, allies come from the tutorial manager's monster codes,
                // serial ids and shared level, and are counted in the same bingo rows and columns.
                for (int i = 0; i < CSingleton<CBattleTutorialManager>.GetInst.MemFormation.Length; ++i)
                {
                    if (0 < CSingleton<CBattleTutorialManager>.GetInst.MemFormation[i] && !CCharMngr.Get.MemCharData.ContainsKey(CSingleton<CBattleTutorialManager>.GetInst.MemSerID[i]))
                    {
                        CCharMngr.Get.Create(CSingleton<CBattleTutorialManager>.GetInst.MemFormation[i], CSingleton<CBattleTutorialManager>.GetInst.MemSerID[i], i, true, (int)CSingleton<CBattleTutorialManager>.GetInst.MemLv);

                        int row = i / 3, col = i % 3;
                        CBattleManager.Get.MemBingoRow[row]++;
                        CBattleManager.Get.MemBingoCol[col]++;
                    }
                }
            }
            
            MemLoadLv = Common.eBattleProc.BATTLE_INIT;
        }
    }

    void NextWave(int idx_)
    {
        // Wave 1 is not created here, because Initialize creates it after the tutorial.
        if (1 < idx_)
        {
            CreateMonster(idx_);
        }

        // CreateMonster has already run by this point, so the monsters it created were given the
        // wave number from before this update.
        CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
        MemLoadLv = Common.eBattleProc.CHAR_MOVE;
        CBattleManager.Get.MemNextWave = 0;
        CSingleton<CGUIBattleControl>.GetInst.WaveCount(CBattleManager.Get.MemNowWave);
        // Resets the turn side to Ally and then applies the same XOR that COUNTERATTACK_TURN uses,
        // so every wave starts from the same side.
        CBattleManager.Get.MemNowTurnType = Common.eTeamType.Ally;
        CBattleManager.Get.MemFirstATB = false;
        CBattleManager.Get.MemNowTurnType = CBattleManager.Get.MemNowTurnType ^ Common.eTeamType.Enemy;

        DungeonBase db = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
        // Entering the last wave switches to the last-wave music, which is a separate track for
        // Boss maps.
        if (CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length == CBattleManager.Get.MemNowWave)
        {
            if (Common.eMapType.Boss == db.Type)
			{
                FModManager.GetInstance.ChangeBGM_Battle_Boss_LastWave();
			}
            else
			{
				FModManager.GetInstance.ChangeBGM_Battle_Normal_LastWave();
			}
        }

        // Removes action and target markers left on characters from the previous wave.
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            if (null != Char.Value.MemBattleInfo.ActionEffect)
                UnityEngine.Object.Destroy(Char.Value.MemBattleInfo.ActionEffect);
            if (null != Char.Value.MemBattleInfo.TargetEffect)
                UnityEngine.Object.Destroy(Char.Value.MemBattleInfo.TargetEffect);
        }
    }


	void CheckEventPiece()
	{
		// Creates one flag per entry in the dungeon's monster list, all false, for CreateMonster
		// to read.
		List<ServerDungeonData> dungeonPosList = CSingleton<COtherXMLParser>.GetInst.GetDungeonMonsterDB(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
		int dungeonPosCnt = dungeonPosList.Count;


		MemLunaDropPos = new bool[dungeonPosCnt];
		for (int v = 0; v < dungeonPosCnt; ++v)
		{
			MemLunaDropPos[v] = false;
		}


		// For the given number of pieces, walks the list in a cycle. Each step has about a 35
		// percent chance (a roll above 65 out of 100) to mark a position not yet marked. The entry
		// on the last wave at the reward monster's position is never marked. It stops once the
		// count is reached or after 50 steps, skipped ones included, so fewer positions than
		// requested can end up marked.
		if (0 < CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemLunaPiece)
		{
			// 무한루프 방지
			int ranCnt = 0;
			int listRepeatCnt = 0;
			int cntResult = 0;


			while(true)
			{
				ranCnt += 1;

				if ( ranCnt > 50 )
				{
					Debug.Log("breakIdx num = " + cntResult );
					break;
				}

				// 몬스터 포지션을 돌린 횟수가 리스트 카운트 이상이면 처음부터 다시 확인
				if ( listRepeatCnt >= dungeonPosCnt )
				{
					listRepeatCnt = 0;
				}


				// 해당 조건은 최종보스(대표수한테만 재화 나올 수 있는 기능)
				if ( dungeonPosList[listRepeatCnt].MemWave == CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length &&
					dungeonPosList[listRepeatCnt].MemMonsterPosition == CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemDropMonsterPos )
				{
					listRepeatCnt += 1;
					continue;
				}


				// 랜덤수가 65 초과이고 해당 포지션이 아직 선택되지 않았으면 true로 변경
				if ( 65f < UnityEngine.Random.Range(0f, 100f) && !MemLunaDropPos[listRepeatCnt] )
				{
					MemLunaDropPos[listRepeatCnt] = true;
					cntResult += 1;
				}


				// 얻을 수 있는 재화 수량이랑 True 체크된 게 같으면 멈추기
				if ( CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemLunaPiece == cntResult )
				{
					break;
				}


				listRepeatCnt += 1;
			}
		}
	}

	public void CreateMonster(int wave_)
	{
		// Walks the 12 slots of the wave's formation (wave_ 1 is index 0), skipping empty slots
		// and ones whose next key is already in use.
		for (int l = 0; l < 12; ++l)
		{
			FormationData Data = CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][wave_ - 1][l];
			if (Data == null)
				continue;

			if (0 < Data.MonsterID && !CCharMngr.Get.MemCharData.ContainsKey(MemMonsterPkID))
			{
				// Uses the current key and then increments it. The slot's MapPos picks the
				// piece-drop flag from CheckEventPiece.
				CBattleChr ch = CCharMngr.Get.Create(Data.MonsterID, MemMonsterPkID++, l, false, Data.Lv, 0, Data.Money, 0, 0, CBattleManager.Get.MemNowWave, MemLunaDropPos[Data.MapPos]);
				
				// During the tutorial, monster 10016 is hidden and replaced by a separate prefab
				// at the same local pose. A CBattleChr is attached to the prefab only long enough
				// to find its dummy transforms, so the idle effect can be hung on Dummy_R; the
				// component is then removed and the object kept.
				if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL 
					&& Data.MonsterID == 10016)
				{
					ch.MemBattleInfo.TypeTutorial = true;
					ch.gameObject.SetActive(false);
					//에레가용
					UnityEngine.Object obj = Resources.Load("Prefab/erega_02");
					GameObject ereaga = UnityEngine.Object.Instantiate(obj) as GameObject;

					ereaga.transform.parent = ch.transform.parent;
					ereaga.transform.localPosition = ch.transform.localPosition;
					ereaga.transform.localRotation = ch.transform.localRotation;
					ereaga.transform.localScale = ch.transform.localScale;

					CBattleChr tempChr = ereaga.AddComponent<CBattleChr>();

					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPC = ereaga;

					UnityEngine.Object eEffect = Resources.Load("Effect/03. Common/sfx-erega@idle");
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPCEfc = UnityEngine.Object.Instantiate(eEffect) as GameObject;
		
					tempChr.FindAll_Dummy(tempChr.transform);

					// The key just given to the hidden monster is the current key minus one.
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNpcPK = MemMonsterPkID-1u;
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNpcDummyR = tempChr.MemDummylst["Dummy_R"].transform;
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPCEfc.transform.parent = CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNpcDummyR;
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPCEfc.transform.localPosition = Vector3.zero;
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPCEfc.transform.localRotation = Quaternion.identity;
					CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNPCEfc.transform.localScale = Vector3.one;

					UnityEngine.Object.Destroy(tempChr);
				}

				// Puts the holder at its slot origin, so CHAR_MOVE does not walk newly spawned
				// monsters in.
				ch.transform.parent.transform.localPosition = new Vector3(0, 0, 0);

				//몬스터 등장 이펙트 //2웨이브 이상이고 보스가 아닐 때 || 튜토리얼 시작시(소환후 바로 전투 상황슬 인물 속성이벤트를 위해)
				if ( (1 < wave_ && 1 != Data.Boss) || CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eINTRO_CREATE)
				{
					UnityEngine.Object obj = Resources.Load("Effect/05. ui/sfx-ui@appear");
					GameObject effectList = UnityEngine.Object.Instantiate (obj) as GameObject;
					effectList.transform.parent = ch.transform;
					effectList.transform.localPosition = Vector3.zero;
					effectList.transform.localRotation = Quaternion.identity;
					effectList.transform.localScale = Vector3.one;

					UnityEngine.Object.Destroy (effectList, 3.0f);
				}
				//보스 표시 이펙트
				if (1 == Data.Boss)
				{
					// Boss setup, undone later by START_EFFECT. It marks the boss and the wave,
					// plays a boss target effect, and mounts the intro camera under Dummy_DAMAGE,
					// raised by the BossHeight of the first boss entry in the dungeon data. It
					// adds a mirrored appear effect on Dummy_R, plays Victory, hides the Center
					// map children and the camera root, and turns the UI 90 degrees about Y with
					// the center anchor hidden.
					UnityEngine.Object obj = Resources.Load("Effect/05. ui/sfx-ui@bosstarget");
					GameObject effectList = UnityEngine.Object.Instantiate(obj) as GameObject;
					effectList.transform.parent = ch.transform;
					effectList.transform.localPosition = Vector3.zero;
					effectList.transform.localRotation = Quaternion.identity;
					effectList.transform.localScale = Vector3.one;

					ch.MemBoss = true;
					CBattleManager.Get.MemBossWave = true;

					obj = Resources.Load("Camera/CamAni_3");
					MemBossCam = UnityEngine.Object.Instantiate (obj) as GameObject;
					MemBossCam.transform.parent = ch.MemDummylst["Dummy_DAMAGE"].transform;
					//출력위치보정
					MemBossCam.transform.localPosition = new Vector3(0.5f, -8.0f, 0);
					List<ServerDungeonData> MemData = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);


					foreach (ServerDungeonData Data2 in MemData)
					{
						if (1 == Data2.MemBoss)
						{
							MemBossCam.transform.GetChild(0).transform.localPosition = new Vector3(0, Data2.BossHeight, 0);
							break;
						}
					}

					MemBossCam.transform.localRotation = Quaternion.Euler (90.0f, 0, 0);
					MemBossCam.transform.localScale = Vector3.one;

					obj = Resources.Load("Effect/05. ui/sfx-ui@bossappear");
					MemBossCamEfc = UnityEngine.Object.Instantiate (obj) as GameObject;
					MemBossCamEfc.transform.parent = ch.MemDummylst["Dummy_R"].transform;
					MemBossCamEfc.transform.localPosition = Vector3.zero;
					MemBossCamEfc.transform.localRotation = Quaternion.identity;
					MemBossCamEfc.transform.localScale = new Vector3 (-1, 1, 1);
						
					ch.SetAnimationState(AniState.Victory);

					for ( int i = 0; i < CBattleManager.Get.MemMapObj.transform.childCount; i++)
					{
						Transform child = CBattleManager.Get.MemMapObj.transform.GetChild(i);
						if ("Center" == child.name)
							child.gameObject.SetActive(false);							
					}
					
					CTriggerManager.Get.CamRoot.SetActive(false);

					//보스전일 때
					if (Common.eBattleType.Warfare != CBattleManager.Get.MemBattleType)
					{
						CSingleton<CGUIBattleControl>.GetInst.PrefabPack[0].transform.localRotation = Quaternion.Euler(0, 90, 0);
						CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0, 90, 0);
						CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0, 90, 0);
						CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0, 90, 0);
						CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0, 90, 0);
						INGUIWinMgr.GetInst.MemAnchor[2]["Anchor-Center"].SetActive(false);
					}
				}
			}
		}
		// On a boss wave, every non-boss enemy is hidden, including those just created;
		// START_EFFECT shows the living ones again.
		if(CBattleManager.Get.MemBossWave)
		{
			foreach (KeyValuePair<long, CBattleChr> Member in CCharMngr.Get.MemCharData)
			{
				if (Common.eTeamType.Enemy == Member.Value.MemBattleInfo.AllyType && !Member.Value.MemBoss)
				{
					Member.Value.gameObject.SetActive(false);
				}
			}
		}

		//미지 몬스터에 보상 정보 연결
		if (CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length == wave_)
		{
			// On the last wave, walks the 3x3 enemy grid row by row, so PosIdx is i * 3 + j; a
			// drop position of 4 is row 1, column 1. If that cell holds a monster, the reward type
			// is attached to it, and MemMoney gets the gold for type 0 or the reward code for any
			// other type.
			int PosIdx = 0;
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					if (CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemDropMonsterPos == PosIdx && CCharMngr.Get.MemFormationID[(int)Common.eTeamType.Enemy][i, j] > 0)
					{
						CCharMngr.Get.MemCharData[CCharMngr.Get.MemFormationID[(int)Common.eTeamType.Enemy][i, j]].MemChrStatus.MemDropType = (uint)CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardType;
						if (0 == CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardType)
						{
							CCharMngr.Get.MemCharData[CCharMngr.Get.MemFormationID[(int)Common.eTeamType.Enemy][i, j]].MemChrStatus.MemMoney = (uint)CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardGold;
						}
						else
						{
							CCharMngr.Get.MemCharData[CCharMngr.Get.MemFormationID[(int)Common.eTeamType.Enemy][i, j]].MemChrStatus.MemMoney = CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardCode;
						}
					}

					PosIdx++;
				}
			}
		}
	}
	

	// 배틀 끝
	public void StartBattleReward()
	{
		// Returns to normal speed before the win effect, then sets MemWinProc to 1 so that
		// RewardProc opens the result window. The phone vibrates if that setting is on.
		CBattleManager.Get.MemTimeScale = 1.0f;
		Time.timeScale = CBattleManager.Get.MemTimeScale;
		CBattleManager.Get.StartWinEffect();


		MemWinProc = 1;

		if(CBattleManager.Get.MemVibration)
		{
			Handheld.Vibrate ();
		}
		
	}

	
	//戦闘の描画
	public override void Render()
	{

	}

	//戦闘の解放
	public override void Release()
	{
        // Clears the friend and the exit close flag so the next scene starts without them.
        CSkillManager.Get.MemFriend = false;
        CBattleManager.Get.MemFriendUserPK = 0;

        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;

        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);

		CSingleton<CGUIBattleControl>.GetInst.Release();
		CBattleUIManager.GetInstance.Release();
		List<string> sCharAssetDestroy = new List<string>();
		// For each character, its missile effects are destroyed and its asset name is recorded:
		// the mercenary's MemEName, or the data id as text for anything else. The object is then
		// destroyed.
		foreach (KeyValuePair<long, CBattleChr> CharData in CCharMngr.Get.MemCharData)
		{
			foreach (GameObject efcObj in CharData.Value.MemMissileEfc)
			{
				if(null != efcObj)
					UnityEngine.Object.Destroy(efcObj);
			}
			if (Common.eTypeBattleObj.Mercenary == CharData.Value.MemBattleInfo.TypeBattleObj)
			{
				MercenaryBase Base = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CharData.Value.MemChrStatus.MemDataID);
				sCharAssetDestroy.Add(Base.MemEName);
			}
			else
			{
				sCharAssetDestroy.Add(CharData.Value.MemChrStatus.MemDataID.ToString());
			}
			UnityEngine.Object.Destroy(CharData.Value.gameObject);
		}

		CEffectManager.GetInstance.ALLDestroyAsset();

		// The names are unloaded only after every character object has been destroyed, first from
		// the character asset cache and then from the bundle loader.
		foreach (string Name in sCharAssetDestroy)
		{
			CCharMngr.Get.MemChrAsset.Remove(Name);
			CLoadAssetBundle.GetInstance.DestroyAsset(Name);
		}

		foreach (KeyValuePair<uint, CEffectDataManager.EffectData> effectAssets in CEffectDataManager.GetInstance.MemEffectData)
		{
			CLoadAssetBundle.GetInstance.DestroyAsset(effectAssets.Value.MemName);
		}


		// Takes the part of the map object's name before the first '(' as the bundle name;
		// "Map(Clone)" gives "Map". The name is read before the map is destroyed and the reference
		// cleared.
		string[] Unscaled = CBattleManager.Get.MemMapObj.name.Split('(');
		UnityEngine.Object.DestroyImmediate (CBattleManager.Get.MemMapObj,true);
		CBattleManager.Get.MemMapObj = null;
		CLoadAssetBundle.GetInstance.DestroyAsset(Unscaled[0]);
		INGUIWinMgr.GetInst.SceneWindowClear();
		CBattleManager.Get.Destroy();


		// Resets Unity's time scale. The character dictionary is cleared last, after every loop
		// that enumerates it.
		Time.timeScale = 1.0f;
		CCharMngr.Get.MemCharData.Clear();		


	}

	//戦闘のクリエイト
	public override bool Create()
	{
		return true;
	}

	//戦闘のデリート
	public override void Destroy()
	{
		base.Destroy();
	}


    /// <summary>
    /// Writes fixed tutorial results for the soldiers with keys 1 to 3. Each level is set only if
    /// that soldier is found, but the clear-exp entries read the name and texture of all three
    /// either way. The last two numbers chain from stage to stage: 0 to 60, 60 to 126 and 126 to
    /// 198 for the first two soldiers, and 0 to 66 and then 66 to 138 for the third.
    /// </summary>
    private void Tutorial_Soldier_BattleReward(Common.eTutorial state_)
    {
        CSoldierDataBase Sol01 = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(1L);
        CSoldierDataBase Sol02 = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(2L);
        CSoldierDataBase Sol03 = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(3L);

        switch (state_)
        {
        case Common.eTutorial.Battle:
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(1L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1L].MemLevel = (ObscuredInt)1;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(2L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2L].MemLevel = (ObscuredInt)1;
            }

            CBattleManager.Get.SetClearExpSoldier(30, 0, Sol01.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol01.MemMercenaryBase.MemTexture, 0, 60);
            CBattleManager.Get.SetClearExpSoldier(30, 1, Sol02.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol02.MemMercenaryBase.MemTexture, 0, 60);
            break;
        case Common.eTutorial.Battle_FriendSummon:
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(1L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1L].MemLevel = (ObscuredInt)2;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(2L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2L].MemLevel = (ObscuredInt)2;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(3L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[3L].MemLevel = (ObscuredInt)1;
            }

            CBattleManager.Get.SetClearExpSoldier(30, 0, Sol01.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol01.MemMercenaryBase.MemTexture, 60, 126);
            CBattleManager.Get.SetClearExpSoldier(30, 1, Sol02.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol02.MemMercenaryBase.MemTexture, 60, 126);
            CBattleManager.Get.SetClearExpSoldier(30, 2, Sol03.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol03.MemMercenaryBase.MemTexture, 0, 66);
            break;
        // This stage also zeroes the exp of each soldier that is found.
        case Common.eTutorial.Auto_Battle:
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(1L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1L].MemLevel = (ObscuredInt)4;
                Sol01.MemExp = 0;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(2L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2L].MemLevel = (ObscuredInt)4;
                Sol02.MemExp = 0;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(3L))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[3L].MemLevel = (ObscuredInt)3;
                Sol03.MemExp = 0;
            }

            CBattleManager.Get.SetClearExpSoldier(30, 0, Sol01.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol01.MemMercenaryBase.MemTexture, 126, 198);
            CBattleManager.Get.SetClearExpSoldier(30, 1, Sol02.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol02.MemMercenaryBase.MemTexture, 126, 198);
            CBattleManager.Get.SetClearExpSoldier(30, 2, Sol03.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], Sol03.MemMercenaryBase.MemTexture, 66, 138);
            break;
        }
    }

    /// <summary>
    /// Builds the tutorial's result screen from fixed values. Each stage sets the player's exp, an
    /// absolute end exp in MemEndExp (not a bar fraction), and key data with key_pk 1 and a count
    /// of 9, 8 or 12.
    /// </summary>
    private Common.sBattleReward Tutorial_Player_BattleReward(Common.eTutorial state_, string dungeonname_)
    {
        Common.sBattleReward Data;
        Data = CSingleton<DungeonDataMgr>.GetInst.MemRewardData;


        switch (state_)
        {
        case Common.eTutorial.Battle:
            MemStartLevel = 1;
            MemEndExp = 60;

            CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = 0;
            SKeyData key01;
            key01 = new SKeyData();
            key01.key_pk = 1;
            key01.key_count = 9;
            key01.key_Max_time = default(DateTime);
            CSingleton<CPlayerManager>.GetInst.SetKeyData(key01);
            break;
        case Common.eTutorial.Battle_FriendSummon:
            MemStartLevel = 1;
            MemEndExp = 112 + 10;

            CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = 50 + 10;
            SKeyData key02;
            key02 = new SKeyData();
            key02.key_pk = 1;
            key02.key_count = 8;
            key02.key_Max_time = default(DateTime);
            CSingleton<CPlayerManager>.GetInst.SetKeyData(key02);
            break;
        case Common.eTutorial.Auto_Battle:
            MemStartLevel = 2;
            MemEndExp = 198;

            CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = 112 + 10;
            SKeyData key03;
            key03 = new SKeyData();
            key03.key_pk = 1;
            key03.key_count = 12;
            key03.key_Max_time = default(DateTime);
            CSingleton<CPlayerManager>.GetInst.SetKeyData(key03);
            break;
        }

        // The start bar comes from the player's level and the exp just set, and the end bar from
        // the fixed level and exp. Gained exp is the end exp minus the exp set: 60 - 0 = 60, 122 -
        // 60 = 62 and 198 - 122 = 76. Each stage starts where the previous one ended.
        Data.MemDataon            = true;
        Data.MemStartLevel        = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level;
        Data.MemStartExp          = (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp - CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level - 1)) / (float)CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level);
        Data.MemLastLevel         = MemStartLevel;
        Data.MemLastExp           = (MemEndExp - CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(MemStartLevel - 1)) / CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(MemStartLevel);
        Data.MemStar              = MemStar;
        Data.MemDungeonName       = dungeonname_;
        // The tutorial time shows dashes in place of the minutes and seconds.
        Data.MemDungeonTime       = " -- " + CSingleton<CStringManager>.GetInst.GetString(621) + " -- " + CSingleton<CStringManager>.GetInst.GetString(622);
        Data.MemGainExp           = (int)MemEndExp - CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp;

        return Data;
    }
}
