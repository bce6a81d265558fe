/*
 * Runs one siege battle scene as a state machine that advances one step per frame. Initialize sets
 * up graphics, resolution, fog, time scale, windows and managers, spawns both sides through
 * LoadBattle, and leaves MemLoadLv at BATTLE_READY. Each Update steps MemLoadLv through the wave,
 * buff, priority, weapon, attack and counterattack phases and ticks the shared CBattleManager. It
 * then reads CBattleManager.MemNextWave: values 1 to 3 go to NextWave, and 4 or more start the win
 * sequence. Win and loss each move through numbered stages held in MemWinProc and MemLostProc, and
 * StartBattleReward moves them from stage 1 to 2; Release destroys the spawned characters and
 * their assets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class CFrameWarfare : IFrameBattle
{
    /// <summary>
    /// Star grade from 1 to 3, chosen when Update detects the win; kept until win stage 5 passes it
    /// to OpenReward.
    /// </summary>
    private int MemStar;
    /// <summary>
    /// Character bundle loader used by NextWave to preload the second-wave defenders; its Load
    /// result is read as progress, and 1 or more counts as done.
    /// </summary>
    private CLoadAssetbundle_Chr m_clsLoadAssetBundleObject = new CLoadAssetbundle_Chr();
    /// <summary>
    /// Effect bundle loader paired with the one above; NextWave averages its Load results over each
    /// soldier's effect list.
    /// </summary>
    private CLoadAssetbundle_Effect m_clsLoadAssetBundleEffect = new CLoadAssetbundle_Effect();
    /// <summary>
    /// Soldier codes whose character and effect bundles have finished loading before wave 2 spawns.
    /// Keyed by code, so a code that appears in two slots loads once; cleared in Initialize.
    /// </summary>
    private Dictionary<int, bool> MemBeforeLoading = new Dictionary<int, bool>();
    /// <summary>
    /// Set to 0.3 by its initializer and counted down while in BATTLE_READY; once it reaches 0 or
    /// below, Update moves to BATTLE_INIT.
    /// </summary>
    private float MemDelayStartTime = 0.3f;
    /// <summary>
    /// Win sequence timer: it counts up in stage 2 (1.5 s before the fade-out) and in stage 5 (2 s
    /// before the reward window), and stage 4 resets it to 0.
    /// </summary>
    private float MemDelayWinProc;
    private bool MemDelOneWave;
    private Dictionary<string, bool> MemNotDelObj = new Dictionary<string, bool>();

    List<long> MemDelObj = new List<long>();
    private static Dictionary<string, int> adc;
    public CFrameWarfare()
    {
    }


    
    /// <summary>
    /// Prepares the scene before the first Update: clears the friend selection, applies the
    /// graphics setting, resolution and fog, creates the battle windows, removes characters left in
    /// CCharMngr, spawns both sides and arms the BATTLE_READY delay. Order matters:
    /// CBattleManager.Init runs before its speed fields are set, and old characters are destroyed
    /// before CCharMngr.Init and LoadBattle create the new ones.
    /// </summary>
    public override void Initialize()
    {
        MemStar = 0;
        CSkillManager.Get.MemFriend = false;
        CBattleManager.Get.MemFriendUserPK = 0L;
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
        // Graphics setting 1 or 2 shows the object named Sky Dome. Setting 3 hides it and switches
        // off the listed effect children of SiegeWall. Any other value leaves the scene as loaded.
        // GameObject.Find returns null when no active object has the name, so these cases need
        // both objects present and active.
        switch (CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eGraohic))
        {
            case 1:
            case 2:
                GameObject SkyDome1 = GameObject.Find("Sky Dome");
                SkyDome1.SetActive(true);
                break;

            case 3:
                GameObject SkyDome2 = GameObject.Find("Sky Dome");
                SkyDome2.SetActive(false);
                GameObject obj2 = GameObject.Find("SiegeWall");
                // Only direct children of SiegeWall are checked; deeper descendants with these
                // names stay active.
                for (int j = 0; j < obj2.transform.childCount; j++)
                {
                    UnityEngine.Transform child = obj2.transform.GetChild(j);
                    switch (child.name)
                    {
                        case "Weather":
                        case "sfx-etc@catapult":
                        case "yfx_siege@smoke1":
                        case "hfx-3021p":
                        case "Ch":
                            child.gameObject.SetActive(false);
                            break;
                    }
                }
                break;

            default:
                break;
        }
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;




        // Height that keeps the screen's aspect ratio at a width of 1280; the float cast on the
        // height makes the division floating point. Example: a 1920x1080 screen gives 1280 /
        // 1.7778 = about 720, so the resolution becomes 1280x720 fullscreen.
        float GameHeight = 1280 / (Screen.width / (float)Screen.height);
        Screen.SetResolution(1280, (int)GameHeight, true);
        




        // Sets MemFormationWeapon[0..1, 0..7] to 0 so weapon entries held by the character manager
        // do not carry over into this battle.
        for (int l = 0; l < 2; l++)
        {
            for (int m = 0; m < 8; m++)
            {
                CCharMngr.Get.MemFormationWeapon[l, m] = 0L;
            }
        }
        // Linear fog from 5 to 30 units. Win stage 4 later replaces this with black fog from 1 to
        // 8.
        RenderSettings.fog = true;
        RenderSettings.fogMode = FogMode.Linear;
        RenderSettings.fogStartDistance = 5f;
        RenderSettings.fogEndDistance = 30f;
        CBattleManager.Get.Init(Common.eBattleType.Warfare);
        CBattleManager.Get.MemGameSpeed = 1f;
        CBattleManager.Get.MemTimeScale = 1f;
        CBattleManager.Get.MemAniKeySpeed = 1f;
        // Sets the scale to 1 for now; the speed branch below overwrites Time.timeScale with
        // NORMAL_SPEED multiplied by the game and animation speed factors.
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        INGUIWinFactory.Create<CGUIGameSettingWin>("SetUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIHelp>("Help_Popup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CWarfareReward>("SiegeVictory", 1, UIAnchor.Side.Center, Common.eWinType.Window, true);
        INGUIWinFactory.Create<CWarfareLose>("SiegeLose", 1, UIAnchor.Side.Center, Common.eWinType.Window, true);
        CSingleton<CGUIWarfareControl>.GetInst.Start();
        CSkillManager.Get.Init();
        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<BaseTypePopup3>("SkillBookPopupsOneBt", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Battle();
        CTriggerManager.Get.Init();
        // Connects the stop button to BattleStopTouch, which skips the rest of the weapon phase.
        CSingleton<CGUIWarfareControl>.GetInst.CreateBattleStopBtn(new UIEventListener.VoidDelegate(this.BattleStopTouch));
        // This scene runs at ARENA_SPEED. The tutorial hand-off in win stage 3 switches
        // NORMAL_SPEED to BATTLE_SPEED before loading the battle frame.
        CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;


        // Both branches set the same time scale. It equals NORMAL_SPEED, because MemGameSpeed and
        // MemAniKeySpeed were just set to 1. The intro battle also stores 0 under the Speed and
        // AutoSkill preference keys.
        if (CBattleManager.Get.MemIntroBattle)
        {
            CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
            Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
            PlayerPrefs.SetInt("Speed", 0);
            PlayerPrefs.SetInt("AutoSkill", 0);
        }
        else
        {
            CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
            Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
        }
  
           


        // Destroys the objects of characters still registered from earlier before the dictionary
        // is cleared, because Clear alone would drop the references and leave the objects in
        // place. DestroyImmediate removes them at once, so none of the old set is left when
        // LoadBattle spawns the new one in this same call.
        foreach (KeyValuePair<long, CBattleChr> pair in CCharMngr.Get.MemCharData)
        {
            UnityEngine.Object.DestroyImmediate(pair.Value.gameObject, true);
        }
        CBattleUIManager.GetInstance.Release();
        CCharMngr.Get.MemCharData.Clear();
        CCharMngr.Get.Init();
        CBuffManager.Get.Init();
        // Win and loss stages start at 0, meaning not started. MemNextWave 0 means no wave change
        // is pending, so no wave is applied until BATTLE_INIT requests wave 1.
        this.MemWinProc = 0;
        this.MemLostProc = 0;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;
        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Siege, 0.2f, 0.7f);
        // Spawns both sides. The state then waits in BATTLE_READY for MemDelayStartTime before
        // Update starts the wave sequence.
        this.LoadBattle();
        this.MemLoadLv = Common.eBattleProc.BATTLE_READY;
        this.MemDelOneWave = false;

        // Stores 1 under a per-account key made of the account ID followed by "_IntroWar".
        string SID = CSingleton<ServerManager>.GetInst.GetAccountID();
        PlayerPrefs.SetInt(SID + "_IntroWar", 1);

        // Forgets the preloaded soldier codes, so NextWave checks every second-wave bundle again
        // for this battle.
        MemBeforeLoading.Clear();


        // For the intro battle when its tutorial has not started, begins the first tutorial
        // camera. BATTLE_INIT in Update waits for CheckIntroTutorialCamera_1 and then starts the
        // intro talk instead of wave 1.
        if (CBattleManager.Get.MemIntroBattle)
        {
            if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eNULL)
            {
                CWarfareFormation.Get.IntroTutorialCamera_1();
            }

        }



        INGUIWinFactory.Create<CNGUIMonologueWin>("MonologueWin", 0, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
    }

    /// <summary>
    /// Removes the loading UI object by name; GameObject.Find only finds active objects.
    /// </summary>
    public override void FadeInEnd()
    {
        UnityEngine.Object.DestroyImmediate(GameObject.Find("UI Load"));
    }

    /// <summary>
    /// One step per frame. BATTLE_READY returns early, so nothing else here runs during the start
    /// delay. After the state switch, each frame runs in this order: the loss check, the UI and
    /// skill updates, any pending wave change from CBattleManager.MemNextWave, the win stages in
    /// MemWinProc, and the trigger manager.
    /// </summary>
    public override void Update()
    {
        // 배틀 로딩
        if (this.MemLoadLv == Common.eBattleProc.BATTLE_READY)
        {
            // Counts the start delay down; when it reaches 0 or below, the state changes and the
            // method returns, so BATTLE_INIT is handled on the next frame.
            this.MemDelayStartTime -= RealTime.deltaTime;
            if (0f >= this.MemDelayStartTime)
            {
                this.MemLoadLv = Common.eBattleProc.BATTLE_INIT;
            }
            return;
        }
        // The shared battle manager and its effects tick in every state except CREATE_OBJ and
        // BATTLE_INIT, and also not in BATTLE_READY, which returned above.
        if ((this.MemLoadLv != Common.eBattleProc.CREATE_OBJ) && (this.MemLoadLv != Common.eBattleProc.BATTLE_INIT))
        {
            CBattleManager.Get.Update();
            CBattleManager.Get.EffectUpdate();
        }

        switch (this.MemLoadLv)
        {
            case Common.eBattleProc.BATTLE_INIT:
                // In the tutorial intro, waits for the first tutorial camera to finish, then plays
                // the intro talk and parks in Intro_Talk1, where this switch only updates the
                // tutorial manager. Otherwise it requests wave 1, and the wave block below turns
                // that into BATTLE_START once IsEndAtkAni allows. Until then the request is set
                // again on every frame.
                if (CBattleManager.Get.MemIntroBattle && CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eNULL)
                {
                    if (CWarfareFormation.Get.CheckIntroTutorialCamera_1())
                    {
                        CSingleton<CWarfareTutorialManager>.GetInst.IntroTalk();
                        this.MemLoadLv = Common.eBattleProc.Intro_Talk1;
                    }
                }
                else
                {
                    CBattleManager.Get.MemNextWave = 1;
                }
                break;

            // Entered after NextWave spawns or regroups a wave. Every living ally whose holder is
            // more than 1 unit from its slot tweens there over 1 s, and StartMoveTo is sent to the
            // character when it arrives. No case in this switch leaves CHAR_MOVING, and the wave
            // block below is skipped while in it.
            case Common.eBattleProc.CHAR_MOVE:
                // During the tutorial intro talk, also starts the second tutorial camera, which
                // DUN_TALK then waits for.
                if(CBattleManager.Get.MemIntroBattle && CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eINTRO_TALK)
                {
                    CWarfareFormation.Get.IntroTutorialCamera_2();
                }
                foreach (KeyValuePair<long, CBattleChr> pair8 in CCharMngr.Get.MemCharData)
                {
                    // transform.parent is the character's holder and parent.parent is the slot it
                    // was placed under, so localPosition.magnitude is the holder's distance from
                    // that slot.
                    if ((1f < pair8.Value.transform.parent.localPosition.magnitude) && (0f < pair8.Value.MemChrStatus.MemHp) && Common.eTeamType.Ally == pair8.Value.MemBattleInfo.AllyType)
                    {
                        float time = 1f;
                        iTween.MoveTo(pair8.Value.transform.parent.gameObject, iTween.Hash(new object[] { "position", pair8.Value.transform.parent.parent.position, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "StartMoveTo", "oncompletetarget", pair8.Value.gameObject }));
                        if (null != pair8.Value.MemAnimator)
                        {
                            pair8.Value.MemAnimator.Play("Move", 0, 0f);
                        }
                    }
                }
                this.MemLoadLv = Common.eBattleProc.CHAR_MOVING;
                break;

            // Waits only while the tutorial is in the intro talk and the second camera has not
            // finished; in every other case it goes straight to BATTLE_START.
            case Common.eBattleProc.DUN_TALK:
                if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eINTRO_TALK)
                {
                    //튜토리얼 이벤트 카메라가 끝나지 않았다면
                    if(!CWarfareFormation.Get.CheckIntroTutorialCamera_2())
                    {
                        break;
                    }                
                }
                this.MemLoadLv = Common.eBattleProc.BATTLE_START;
                break;

            case Common.eBattleProc.BATTLE_START:
                // In the tutorial intro talk, the pre-battle talk runs and the state parks in
                // Intro_Talk1. Otherwise the wave effect starts, and START_EFFECT waits until
                // IsWaveEffect turns false.
                if (CBattleManager.Get.MemIntroBattle && CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eINTRO_TALK)
                {
                    CSingleton<CWarfareTutorialManager>.GetInst.PrevBattleTalk();
                    this.MemLoadLv = Common.eBattleProc.Intro_Talk1;
                }
                else
                {
                    CBattleManager.Get.StartWaveEffect();
                    this.MemLoadLv = Common.eBattleProc.START_EFFECT;
                }
                break;

            case Common.eBattleProc.START_EFFECT:
                if (!CBattleManager.Get.IsWaveEffect())
                {
                    this.MemLoadLv = Common.eBattleProc.SET_AURA;
                }
                break;

            case Common.eBattleProc.SET_AURA:
                // Clears the wave flag and the action counter before this wave's actions. The
                // intro battle skips BuffBattle, and AURA_EFFECT then passes on its first frame.
                CBattleManager.Get.MemWaveProc = false;
                CBattleManager.Get.MemIsAction = 0;
                if (!CBattleManager.Get.MemIntroBattle)
                {
                    CBattleManager.Get.BuffBattle();
                }
                this.MemBattleDelayTime = 0f;
                this.MemLoadLv = Common.eBattleProc.AURA_EFFECT;
                break;

            case Common.eBattleProc.AURA_EFFECT:
                this.MemBattleDelayTime += UnityEngine.Time.deltaTime;
                // Waits Common.Define.BuffViewTime seconds of scaled time; the intro battle passes
                // through at once.
                if (Common.Define.BuffViewTime < this.MemBattleDelayTime || CBattleManager.Get.MemIntroBattle)
                {
                    this.MemLoadLv = Common.eBattleProc.START_GAUGE;
                }
                break;

            // A single-frame step that does no work of its own.
            case Common.eBattleProc.START_GAUGE:
                this.MemLoadLv = Common.eBattleProc.GAUGE_EFFECT;
                break;

            case Common.eBattleProc.GAUGE_EFFECT:
                // Only the first wave (MemNowWave 0 or 1) goes through the preemptive ATB step;
                // later waves go straight to TEAM_TURN.
                if (1 >= CBattleManager.Get.MemNowWave)
                {
                    this.MemLoadLv = Common.eBattleProc.START_PRIORITY;
                }
                else
                {
                    this.MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
                break;

            case Common.eBattleProc.START_PRIORITY:
                CBattleManager.Get.PreemptiveATB();
                this.MemLoadLv = Common.eBattleProc.PRIORITY_EFFECT;
                break;

            case Common.eBattleProc.PRIORITY_EFFECT:
                if (!CBattleManager.Get.IsPriorityEffect() || CBattleManager.Get.MemIntroBattle)
                {
                    this.MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
                break;

            // Sets the next state first, then recalculates cooldowns and starts the turn effect
            // for the side in MemNowTurnType.
            case Common.eBattleProc.TEAM_TURN:
                this.MemLoadLv = Common.eBattleProc.TEAM_TURN_EFFECT;
                CBattleManager.Get.CalculationCoolDown();
                CBattleManager.Get.StartTeamTurnEffect(CBattleManager.Get.MemNowTurnType);
                break;

            case Common.eBattleProc.TEAM_TURN_EFFECT:
                if (!CBattleManager.Get.IsTeamTurnEffect() || CBattleManager.Get.MemIntroBattle)
                {
                    // StartTurnBuff returns a duration, and that plus 0.3 s is the wait
                    // START_ATTACK enforces. Example: a return of 1.2 gives 1.5, so ATTACK starts
                    // on the first frame where the accumulated delay is above 1.5 s.
                    this.MemBuffDelayTime = CBuffManager.Get.StartTurnBuff(CBattleManager.Get.MemNowTurnType) + 0.3f;
                    CBattleManager.Get.InitAttack();
                    CBattleManager.Get.MemFirstATB = true;
                    this.MemLoadLv = Common.eBattleProc.START_WEAPON_ATTACK;
                }
                break;

            case Common.eBattleProc.Intro_Talk1:
                CSingleton<CWarfareTutorialManager>.GetInst.Update();
                break;

            case Common.eBattleProc.START_WEAPON_ATTACK:
                // On wave 1 only: if the formation grid at index 1 has no positive ID in any of
                // its MemFormationMax by MemFormationMax cells and IsPassRevival is false, wave 2
                // is requested now. The weapon phase still starts below, and the wave block runs
                // NextWave once IsEndAtkAni allows.
                if (CBattleManager.Get.MemNowWave == 1)
                {
                    bool flag6 = true;
                    for (int m = 0; m < CBattleManager.Get.MemFormationMax; m++)
                    {
                        for (int n = 0; n < CBattleManager.Get.MemFormationMax; n++)
                        {
                            long num6 = CCharMngr.Get.MemFormationID[1][m, n];
                            if (0L < num6)
                            {
                                flag6 = false;
                            }
                        }
                    }
                    if (flag6 && !CBattleManager.Get.IsPassRevival())
                    {
                        CBattleManager.Get.MemNextWave = CBattleManager.Get.MemNowWave + 1;
                    }
                }
                CBattleManager.Get.StartWeapon();
                this.MemLoadLv = Common.eBattleProc.WEAPON_ATTACK;
                break;

            case Common.eBattleProc.WEAPON_ATTACK:
                // Leaves the weapon phase when AttackWeapon reports done for the current side
                // (passed as its enum value cast to int) and no action is still playing. The delay
                // timer then restarts for END_WEAPON_ATTACK.
                if (CBattleManager.Get.AttackWeapon((int)CBattleManager.Get.MemNowTurnType) && !CBattleManager.Get.IsAction())
                {
                    this.MemLoadLv = Common.eBattleProc.END_WEAPON_ATTACK;
                    this.MemBattleDelayTime = 0f;
                }
                break;

            case Common.eBattleProc.END_WEAPON_ATTACK:
                if (!CBattleManager.Get.IsAction())
                {
                    // The 1.5 s wait only adds up on frames with no action playing; an action
                    // pauses the count without resetting it.
                    this.MemBattleDelayTime += UnityEngine.Time.deltaTime;
                    if (1.5f < this.MemBattleDelayTime)
                    {
                        CWarfareFormation.Get.EndWeaponCamera();
                        this.MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
                    }
                }
                break;

            // Starts the normal attack and restarts the timer that START_ATTACK compares with
            // MemBuffDelayTime. BattleStopTouch jumps straight here.
            case Common.eBattleProc.BEFORE_ATTACK_BUFF:
                CBattleManager.Get.StartAttack();
                this.MemBattleDelayTime = 0f;
                this.MemLoadLv = Common.eBattleProc.START_ATTACK;
                break;

            case Common.eBattleProc.START_ATTACK:
                // The check comes before the increment, so the first frame compares 0. On leaving,
                // the timer is reset and then incremented, so it holds that frame's deltaTime
                // instead of 0.
                if (this.MemBuffDelayTime < this.MemBattleDelayTime)
                {
                    this.MemBuffDelayTime = 0f;
                    this.MemBattleDelayTime = 0f;
                    this.MemLoadLv = Common.eBattleProc.ATTACK;
                }
                this.MemBattleDelayTime += UnityEngine.Time.deltaTime;
                break;

            case Common.eBattleProc.ATTACK:
                bool flag;
                // Stays in ATTACK while AttackUpdate returns true or any action is playing.
                flag = CBattleManager.Get.AttackUpdate();
                if (!flag && !CBattleManager.Get.IsAction())
                {
                    this.MemLoadLv = Common.eBattleProc.END_ATTACK;
                }
                break;

            case Common.eBattleProc.END_ATTACK:
                // Waits until no action is playing and IsPassRevival is false, then ends the
                // turn's buffs and syncs each character's ReserveDead flag with its HP. CheckDie
                // is called whenever the flag changes: a flagged character above 0 HP is
                // unflagged, and an unflagged one at 0 HP or below is flagged. For any one
                // character only one of the two checks can apply.
                if (!CBattleManager.Get.IsAction() && !CBattleManager.Get.IsPassRevival())
                {
                    CBuffManager.Get.EndTurnBuff(CBattleManager.Get.MemNowTurnType);
                    this.MemLoadLv = Common.eBattleProc.COUNTERATTACK_TURN;
                    foreach (KeyValuePair<long, CBattleChr> pair6 in CCharMngr.Get.MemCharData)
                    {
                        if (pair6.Value.MemBattleInfo.ReserveDead && (0f < pair6.Value.MemChrStatus.MemHp))
                        {
                            pair6.Value.MemBattleInfo.ReserveDead = false;
                            pair6.Value.CheckDie();
                        }
                        if (!pair6.Value.MemBattleInfo.ReserveDead && (0f >= pair6.Value.MemChrStatus.MemHp))
                        {
                            pair6.Value.MemBattleInfo.ReserveDead = true;
                            pair6.Value.CheckDie();
                        }
                    }
                }
                break;

            case Common.eBattleProc.COUNTERATTACK_TURN:
                // XOR with Enemy toggles the acting side, and doing it twice restores the original
                // value. If a counterattack is due, a 0.5 s pause comes first; otherwise the new
                // side takes a normal turn.
                CBattleManager.Get.MemNowTurnType ^= Common.eTeamType.Enemy;
                if (CBattleManager.Get.IsCounterAttack())
                {
                    this.MemLoadLv = Common.eBattleProc.COUNTERATTACK_TURN_EFFECT;
                    this.MemBattleDelayTime = 0f;
                }
                else
                {
                    this.MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
                break;

            case Common.eBattleProc.COUNTERATTACK_TURN_EFFECT:
                this.MemBattleDelayTime += UnityEngine.Time.deltaTime;
                if (0.5f < this.MemBattleDelayTime)
                {
                    this.MemLoadLv = Common.eBattleProc.COUNTERATTACK;
                    this.MemBattleDelayTime = 0f;
                }
                break;

            case Common.eBattleProc.COUNTERATTACK:
                bool flag2;
                // Like ATTACK, this repeats until CounterAttack returns false and no action is
                // playing. END_COUNTERATTACK then returns to TEAM_TURN with the side still
                // toggled.
                flag2 = CBattleManager.Get.CounterAttack();
                if (!flag2 && !CBattleManager.Get.IsAction())
                {
                    this.MemLoadLv = Common.eBattleProc.END_COUNTERATTACK;
                }
                break;

            case Common.eBattleProc.END_COUNTERATTACK:
                this.MemLoadLv = Common.eBattleProc.TEAM_TURN;
                break;

            case Common.eBattleProc.Intro_Ending:
                // Jumps straight to win stage 2, skipping the win check and the reward request; in
                // the intro battle, stage 2 moves on at once.
                this.MemWinProc = 2;
                this.MemLoadLv = Common.eBattleProc.Intro_END;
                break;
        }












        // Loss runs once: when CBattleManager flags a loss, the local loss stage is 0 and no win
        // has started. The value sent is 100 minus the door's HP as a percentage of its maximum.
        // With no door entry, num stays 100 and 0 is sent. The die count comes from the warfare
        // control.
        if ((CBattleManager.Get.MemLostProc && (0 == this.MemLostProc)) && (0 == this.MemWinProc))
        {
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
            float num = 100f;
            int num2 = 0;
            this.MemLostProc = 1;
            if (CCharMngr.Get.MemCharData.ContainsKey(Common.Define.PK_DOOR))
            {
                num = (CCharMngr.Get.MemCharData[Common.Define.PK_DOOR].MemChrStatus.MemHp / CCharMngr.Get.MemCharData[Common.Define.PK_DOOR].MemChrStatus.MemMaxHp) * 100f;
                num2 = (int)CCharMngr.Get.MemCharData[Common.Define.PK_DOOR].MemChrStatus.MemHp;
            }
            FModManager.GetInstance.PlaySoundUI(6003u);
            CSingleton<ServerManager>.GetInst.SendWarfareRewardReq(false, 100f - num, (int)CSingleton<CGUIWarfareControl>.GetInst.MemDieCnt, 0, 0);
        }
        // StartBattleReward sets loss stage 2. The defeat reward window then opens once, and the
        // stage moves to 3.
        if (2 == this.MemLostProc)
        {
            this.MemLostProc = 3;
            CSingleton<CGUIWarfareControl>.GetInst.OpenReward(false, 0);
        }
        CBattleUIManager.GetInstance.Update();
        CSingleton<CGUIWarfareControl>.GetInst.Update();
        CSkillManager.Get.Update();

        // A pending wave from 1 to 3 is applied only outside CHAR_MOVING and once IsEndAtkAni
        // allows. NextWave can return without clearing the request (while second-wave bundles
        // load, or while the tutorial holds wave 3), so it is retried on later frames.
        if ((this.MemLoadLv != Common.eBattleProc.CHAR_MOVING) && 
            (((CBattleManager.Get.MemNextWave == 1) || (CBattleManager.Get.MemNextWave == 2)) || (CBattleManager.Get.MemNextWave == 3)))
        {

            if (CBattleManager.Get.IsEndAtkAni())
            {
                this.NextWave(CBattleManager.Get.MemNextWave);
            }
        }
        else if ((4 <= CBattleManager.Get.MemNextWave) && (0 == this.MemWinProc))
        {
            // Win: MemNextWave is 4 or more and no win has started. Time scale returns to 1,
            // allied mercenaries at 0 HP or below are counted, the camera is moved to a fixed
            // local position, and the reward request is sent with the star grade.
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
            CBattleManager.Get.MemTimeScale = 1f;
            Time.timeScale = CBattleManager.Get.MemTimeScale;
            this.MemWinProc = 1;
            FModManager.GetInstance.PlaySoundUI(6007u);
            int num = 0;
            foreach (KeyValuePair<long, CBattleChr> pair3 in CCharMngr.Get.MemCharData)
            {
                if ((Common.eTypeBattleObj.Mercenary == pair3.Value.MemBattleInfo.TypeBattleObj) && (Common.eTeamType.Ally == pair3.Value.MemBattleInfo.AllyType))
                {
                    if (0f >= pair3.Value.MemChrStatus.MemHp)
                    {
                        num++;
                    }
                }
            }

            // Star grade from the death count: 0 dead gives 3, 1 gives 2, 2 or more give 1.
            // Example: one fallen mercenary gives star 2, which is stored for stage 5.
            sbyte star = 3;


            if (2 <= num)
            {
                star = 1;
            }
            else if (1 <= num)
            {
                star = 2;
            }

            this.MemStar = star;
            CWarfareFormation.Get.MemRootCamera.transform.localPosition = new Vector3(22.21f, 6.31f, 7.98f);
            CSingleton<ServerManager>.GetInst.SendWarfareRewardReq(true, 100f, (int)CSingleton<CGUIWarfareControl>.GetInst.MemDieCnt, 0, star);
        }


        // Win stages work as follows. Stage 1 waits for StartBattleReward. Stage 2 waits 1.5 s
        // (not at all in the intro), then fades out over 2 s. Stage 3 acts on the fade, stage 4
        // builds the victory scene, and stage 5 waits 2 s and opens the reward window. Stages 1
        // and 6 have no case here.
        switch (this.MemWinProc)
        {
            case 2:
                if (1.5f < this.MemDelayWinProc || CBattleManager.Get.MemIntroBattle)
                {
                    this.MemWinProc = 3;
                    CSingleton<CSceneLoadingManager>.GetInst.FadeOutStart_W(Common.eSceneEffectType.FideInOut, 2f);
                }
                // The time is added after the check, so stage 2 leaves on the first frame whose
                // earlier total is above 1.5 s.
                this.MemDelayWinProc += UnityEngine.Time.deltaTime;
                break;
            case 3:
                // While the fade is nearly opaque and the tutorial is at eEND_BATTLE, opens the
                // monologue window and hides the skip button. Moving the tutorial to eEND_WHITE
                // stops this branch from firing again.
                if (0.95f < CSingleton<CSceneLoadingManager>.GetInst.MemFadeInOut.MemAlpa && CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eEND_BATTLE)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIMonologueWin", -1, 0);
                    CSingleton<CGUIWarfareControl>.GetInst.MemSkipBtn.SetActive(false);
                    CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = Common.WarfareTutorial.eEND_WHITE;
                }
                else if (CSingleton<CSceneLoadingManager>.GetInst.GetFadeState == Common.eFadeID.FI_FadeOutComplate)
                {
                    // Once the fade-out completes, each ally is placed under MemAllyPos[1, ...] at
                    // zero local offset: mercenaries at their formation index, other ally objects
                    // 9 further on. Every non-ally character and its HP bar are hidden.
                    foreach (KeyValuePair<long, CBattleChr> pair7 in CCharMngr.Get.MemCharData)
                    {
                        if (Common.eTeamType.Ally == pair7.Value.MemBattleInfo.AllyType)
                        {
                            if (Common.eTypeBattleObj.Mercenary == pair7.Value.MemBattleInfo.TypeBattleObj)
                            {
                                pair7.Value.transform.parent.parent = CWarfareFormation.Get.MemAllyPos[1, pair7.Value.MemBattleInfo.FormationPos].transform;
                            }
                            else
                            {
                                pair7.Value.transform.parent.parent = CWarfareFormation.Get.MemAllyPos[1, pair7.Value.MemBattleInfo.FormationPos + 9].transform;
                            }
                            pair7.Value.transform.parent.localPosition = UnityEngine.Vector3.zero;
                            continue;
                        }
                        pair7.Value.gameObject.SetActive(false);
                        if (pair7.Value.MemHpBar != null)
                        {
                            pair7.Value.MemHpBar.MemHp.gameObject.SetActive(false);
                        }
                    }
                    // If the tutorial has ended, fades back in over 1 s and moves to stage 4.
                    // Otherwise it calls SendTutorial(1), sets NORMAL_SPEED to BATTLE_SPEED, loads
                    // the battle frame, initializes the battle tutorial and marks the tutorial
                    // ended, so this path never reaches stages 4 and 5.
                    if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eEND_TUTORIAL)
                    {
                        this.MemWinProc = 4;
                        CSingleton<CSceneLoadingManager>.GetInst.FadeInStart_W(Common.eSceneEffectType.FideInOut, 1f);
                    }
                    else
                    {
                        CSingleton<ServerManager>.GetInst.SendTutorial(1L);
                        CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.BATTLE_SPEED;
                        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Battle>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0f, 0f);
                        CSingleton<CBattleTutorialManager>.GetInst.Init();
                        CSingleton<CSceneLoadingManager>.GetInst.FadeInStart_W(Common.eSceneEffectType.FideInOut, 3f);
                        CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = Common.WarfareTutorial.eEND_TUTORIAL;
                    }
                }
                break;
            case 4:
             
                // Victory scene: hides the sky dome if present, then switches to close black fog
                // and grey ambient light. 0.003921569 is 1/255, so each channel is 130/255, about
                // 0.51.
                GameObject obj3 = GameObject.Find("Sky Dome");
                if (null != obj3)
                {
                    obj3.SetActive(false);
                }
                
                RenderSettings.fog = true;
                RenderSettings.fogColor = Color.black;
                RenderSettings.fogDensity = 1f;
                RenderSettings.fogStartDistance = 1f;
                RenderSettings.fogEndDistance = 8f;
                float num7 = 0.003921569f;
                RenderSettings.ambientLight = new Color(num7 * 130f, num7 * 130f, num7 * 130f);
                CWarfareFormation.Get.MemWarCamera[0].gameObject.SetActive(false);
                // Turns off the first war camera, then switches on the child named CamEffect_2
                // under Camera_StartPos along with the end light. Find returns null if that path
                // is missing or inactive.
                GameObject obj2 = GameObject.Find("FormationSetting_1/Camera_StartPos");
                for (int i = 0; i < obj2.transform.childCount; i++)
                {
                    UnityEngine.Transform child = obj2.transform.GetChild(i);
                    if ("CamEffect_2" == child.name)
                    {
                        child.gameObject.SetActive(true);
                        CWarfareFormation.Get.MemEndLight.SetActive(true);
                    }
                }
                this.MemDelayWinProc = 0f;
                this.MemWinProc = 5;
                
                // Plays the victory animation for each positive ID in formation grid 0 that still
                // has a character entry; IDs without an entry are skipped.
                long[,] numArray = CCharMngr.Get.MemFormationID[0];
                for (int j = 0; j < numArray.GetLength(0); j++)
                {
                    for (int k = 0; k < numArray.GetLength(1); k++)
                    {
                        long num4 = numArray[j, k];
                        if ((0L < num4) && CCharMngr.Get.MemCharData.ContainsKey(num4))
                        {
                            CCharMngr.Get.MemCharData[num4].SetAnimationState(AniState.Victory);
                        }
                    }
                }
                break;
            case 5:
                // After 2 s, opens the reward window with the stored star grade and ends the
                // sequence at stage 6.
                if (2f < this.MemDelayWinProc)
                {
                    this.MemWinProc = 6;
                    CSingleton<CGUIWarfareControl>.GetInst.OpenReward(true, MemStar);
                }
                this.MemDelayWinProc += UnityEngine.Time.deltaTime;
                break;
                
        }
        // Triggers update last, after this frame's state, wave and win changes.
        CTriggerManager.Get.Update();
    }

    


    /// <summary>
    /// Spawns both sides into CCharMngr. Once the tutorial has ended, it uses the player's
    /// formation at index 6, the town attack units and the matched defender's data. Otherwise it
    /// uses fixed lineups from CTESTWarfare, with soldiers at level 40. Each allied soldier also
    /// raises the bingo row and column counters for its cell in a 3-wide grid.
    /// </summary>
    private void LoadBattle()
    {
        long[] numArray = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[6];

        if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eEND_TUTORIAL)
        {
            for (int index = 0; index < numArray.Length; ++index)
            {
                // Skips empty slots (0 or -1), IDs with no soldier data, and IDs that are already
                // spawned.
                if ((0L < numArray[index] && (numArray[index] != -1L && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(numArray[index]))) && !CCharMngr.Get.MemCharData.ContainsKey(numArray[index]))
                {
                    CSoldierDataBase memSoldierDatum = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[numArray[index]];
                    CCharMngr.Get.Create(memSoldierDatum.MemMercenaryBase.MemCode, numArray[index], index, true, memSoldierDatum.MemLevel, memSoldierDatum.MemEnchant, 0U, 0U, memSoldierDatum.MemExp, CBattleManager.Get.MemNowWave, false, 0f);
                    CSingleton<CGUIWarfareControl>.GetInst.SetSkillData(numArray[index]);
                    // The slot index maps to a 3-column grid. Index 5 gives row 1, column 2, so
                    // MemBingoRow[1] and MemBingoCol[2] each go up by one.
                    int num8 = index / 3;
                    int index1 = index % 3;
                    CBattleManager.Get.MemBingoRow[num8]++;
                    CBattleManager.Get.MemBingoCol[index1]++;
                }
            }
            for (int memDefenceSlot = 0; memDefenceSlot < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; ++memDefenceSlot)
            {
                Common.sTownUnit attUnitData = CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[memDefenceSlot]);
                if (0L < attUnitData.UnitID)
                {
                    uint unitId = attUnitData.UnitID;
                    // Each key is a fixed base plus the slot, giving one key per slot. The base is
                    // long.MaxValue minus 50000; the garrison base below is long.MaxValue minus
                    // 100000.
                    long index = 9223372036854725807L + memDefenceSlot;
                    CCharMngr.Get.CreateSiege(unitId, index, memDefenceSlot, attUnitData.Enchant);
                }
            }
            int num3 = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.Level;
            // The gate is created at the defending user's level.
            CCharMngr.Get.CreateDoor(num3);
            // Averages the rank of the defender's first-wave soldiers (row 0 of DuelUserSoldier).
            // The division is integer division before Mathf.Round, so ranks 3, 4 and 4 give 11 / 3
            // = 3. With no soldiers the average is 0.
            int num4 = 0;
            uint num5 = 0U;
            for (int index = 0; index < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength(1); ++index)
            {
                int soldierCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].SoldierCode;
                if (0 < soldierCode)
                {
                    MercenaryBase mercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(soldierCode);
                    num5 = num5 + (uint)mercenaryData.MemRank;
                    ++num4;
                }
            }
            uint num6 = (uint)Mathf.Round(num4 > 0 ? num5 / num4 : 0);
            for (int index = 0; index < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength(1); ++index)
            {
                int soldierCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].SoldierCode;
                if (0 < soldierCode)
                {
                    uint soldierCode1 = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].SoldierCode;
                    long soldierPk = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].SoldierPK;
                    bool displeyDel = false;
                    int level = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].Level;
                    int num8 = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[0, index].Enchant;
                    // Each first-wave defender gets twice the average rank as exp; in the example
                    // above that is 6.
                    uint exp = num6 * 2U;
                    int memNowWave = CBattleManager.Get.MemNowWave;
                    double num9 = 0.0;
                    CCharMngr.Get.Create(soldierCode1, soldierPk, index, displeyDel, level, num8, 0U, exp, (float)num9, memNowWave, false, 0f);
                    // Enemy bingo counters use the same 3-column mapping as the allied ones.
                    int num10 = index / 3;
                    int index1 = index % 3;
                    CBattleManager.Get.MemEnmyBingoRow[num10]++;
                    CBattleManager.Get.MemEnmyBingoCol[index1]++;
                }
            }
            // Garrison units take the defender's FormationNum for placement and a key made of the
            // garrison base plus the list index.
            for (int index = 0; index < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserUnit.Length; ++index)
            {
                CServerMatchUnitData serverMatchUnitData = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserUnit[index];
                int unitCode = (int)serverMatchUnitData.UnitCode;
                if (0 < unitCode)
                {
                    uint unitCode1 = (uint)unitCode;
                    long index1 = 9223372036854675807L + index;
                    int formationNum = serverMatchUnitData.FormationNum;
                    int enchant = serverMatchUnitData.Enchant;
                    CCharMngr.Get.CreateGarrison(unitCode1, index1, formationNum, enchant);
                }
            }
        }
        else
        {
            // Fixed lineup: each positive code in the attack list that is not yet spawned becomes
            // a level 40 ally with zero enchant and exp, counted into the bingo grid like a real
            // soldier.
            for (int index = 0; index < CSingleton<CTESTWarfare>.GetInst.MemAtkFormation.Length; ++index)
            {
                if (0U < CSingleton<CTESTWarfare>.GetInst.MemAtkFormation[index] && !CCharMngr.Get.MemCharData.ContainsKey(CSingleton<CTESTWarfare>.GetInst.MemAtkSerID[index]))
                {
                    uint memAtkFormation = CSingleton<CTESTWarfare>.GetInst.MemAtkFormation[index];
                    long memAtkSerId = CSingleton<CTESTWarfare>.GetInst.MemAtkSerID[index];
                    int index1 = index;
                    int num2 = 40;
                    int num3 = 0;
                    int num4 = 0;
                    int num5 = 0;
                    double num6 = 0.0;
                    CCharMngr.Get.Create(memAtkFormation, memAtkSerId, index1, true, num2, num3, (uint)num4, (uint)num5, (float)num6, CBattleManager.Get.MemNowWave, false, 0f);
                    CSingleton<CGUIWarfareControl>.GetInst.SetSkillData(CSingleton<CTESTWarfare>.GetInst.MemAtkSerID[index]);
                    int num7 = index / 3;
                    int index2 = index % 3;
                    CBattleManager.Get.MemBingoRow[num7]++;
                    CBattleManager.Get.MemBingoCol[index2]++;
                }
            }
            // Fixed-lineup defenders are created without the already-spawned check and without
            // enemy bingo counts.
            for (int index = 0; index < CSingleton<CTESTWarfare>.GetInst.MemDefFormation.Length; ++index)
            {
                if (0U < CSingleton<CTESTWarfare>.GetInst.MemDefFormation[index])
                {
                    uint memDefFormation = CSingleton<CTESTWarfare>.GetInst.MemDefFormation[index];
                    long memDefSerId = CSingleton<CTESTWarfare>.GetInst.MemDefSerID[index];
                    int index1 = index;
                    int num0 = 40;
                    int num1 = 0;
                    int num2 = 0;
                    int num3 = 0;
                    double num4 = 0.0;
                    CCharMngr.Get.Create(memDefFormation, memDefSerId, index1, false, num0, num1, (uint)num2, (uint)num3, (float)num4, CBattleManager.Get.MemNowWave, false, 0f);
                }
            }
            for (int index = 0; index < CSingleton<CTESTWarfare>.GetInst.MemAtkWeapon.Length; ++index)
            {
                if (0U < CSingleton<CTESTWarfare>.GetInst.MemAtkWeapon[index])
                {
                    uint memAtkWeapon = CSingleton<CTESTWarfare>.GetInst.MemAtkWeapon[index];
                    long memAtkWeaponSerId = CSingleton<CTESTWarfare>.GetInst.MemAtkWeaponSerID[index];
                    int index1 = index;
                    CCharMngr.Get.CreateSiege(memAtkWeapon, memAtkWeaponSerId, index1, 1);
                }
            }
            // In the fixed lineup the gate is level 5, and siege weapons and garrisons use enchant
            // 1.
            CCharMngr.Get.CreateDoor(5);
            for (int index = 0; index < CSingleton<CTESTWarfare>.GetInst.MemDefWeapon.Length; ++index)
            {
                if (0U < CSingleton<CTESTWarfare>.GetInst.MemDefWeapon[index])
                {
                    uint memDefWeapon = CSingleton<CTESTWarfare>.GetInst.MemDefWeapon[index];
                    long memDefWeaponSerId = CSingleton<CTESTWarfare>.GetInst.MemDefWeaponSerID[index];
                    int index1 = index;
                    CCharMngr.Get.CreateGarrison(memDefWeapon, memDefWeaponSerId, index1, 1);
                }
            }
        }
    }

    /// <summary>
    /// Applies the wave stored in CBattleManager.MemNextWave. Wave 2 spawns the defender's second
    /// row of soldiers and opens the gate, and wave 3 regroups the allies. Any other value (only 1
    /// arrives from Update) just becomes current and restarts at BATTLE_START. A call can return
    /// without clearing the request, in which case Update calls again on a later frame.
    /// </summary>
    private void NextWave(int idx_)
    {
        if (CBattleManager.Get.MemNextWave == 2)
        {
            int num = 0;
            if (!CBattleManager.Get.MemIntroBattle)
            {
                // Preload pass: finds the first second-row soldier code not yet marked loaded,
                // asks both loaders for its progress and returns at once, so at most one code is
                // checked per frame. A code is marked when its character load reports 1 or more
                // and its effects average 1 or more (or it has no effects). Example: effect
                // progress of 1.0 and 0.5 averages 0.75, so the code stays unmarked. Spawning
                // starts only after every code is marked.
                for (int index2 = 0; index2 < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength(1); ++index2)
                {
                    int soldierCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, index2].SoldierCode;
                    if (0 < soldierCode && !MemBeforeLoading.ContainsKey(soldierCode))
                    {
                        MercenaryBase mercenaryData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(soldierCode);
                        float info = m_clsLoadAssetBundleObject.Load(mercenaryData.MemEName, "Charactor", mercenaryData.MemVariation, true);
                        float num3 = 0.0f;
                        List<string> charEffectData = CEffectDataManager.GetInstance.GetCharEffectData((uint)soldierCode);
                        using (List<string>.Enumerator enumerator = charEffectData.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                                num3 += m_clsLoadAssetBundleEffect.Load(mercenaryData.MemEName, enumerator.Current);
                        }
                        if ((info >= 1.0) && (charEffectData.Count == 0 || num3 / (float)charEffectData.Count >= 1.0))
                            MemBeforeLoading[soldierCode] = true;
                        return;
                    }
                }
                // The enemy bingo grid is rebuilt for the new row.
                CBattleManager.Get.MemEnmyBingoRow[0] = 0;
                CBattleManager.Get.MemEnmyBingoRow[1] = 0;
                CBattleManager.Get.MemEnmyBingoRow[2] = 0;
                CBattleManager.Get.MemEnmyBingoCol[0] = 0;
                CBattleManager.Get.MemEnmyBingoCol[1] = 0;
                CBattleManager.Get.MemEnmyBingoCol[2] = 0;
                int level = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.TownLevel[0];
                num = 0;
                for (int index = 0; index < CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier.GetLength(1); ++index)
                {
                    int soldierCode = (int)CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, index].SoldierCode;
                    if (0 < soldierCode)
                    {
                        ++num;
                        uint soldierCode1 = (uint)soldierCode;
                        long soldierPk = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, index].SoldierPK;
                        int index1 = index;
                        bool displeyDel = false;
                        int num2 = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, index].Level;
                        int num3 = CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserSoldier[1, index].Enchant;
                        // Second-wave exp comes from the defender's first town level: 5L² − 15L,
                        // floored at 0. Level 4 gives 80 − 60 = 20; level 2 gives 20 − 30 = −10,
                        // which becomes 0.
                        uint exp = (uint)Math.Max(0, 5 * (level * level) - 15 * level);
                        int memNowWave = CBattleManager.Get.MemNowWave;
                        double num4 = 0.0;
                        CBattleChr memChrData = CCharMngr.Get.Create(soldierCode1, soldierPk, index1, displeyDel, num2, num3, 0U, exp, (float)num4, memNowWave, false, 0f);
                        int num5 = index / 3;
                        int index2 = index % 3;
                        CBattleManager.Get.MemEnmyBingoRow[num5]++;
                        CBattleManager.Get.MemEnmyBingoCol[index2]++;
                        // Each new defender is placed under its MemEnemyPos slot and tweens over
                        // 1.3 s to its point in MemEnemyWay row 1 while playing Move.
                        // WarfareMoveTo is sent to the character when it arrives.
                        memChrData.transform.parent.parent = CWarfareFormation.Get.MemEnemyPos[index].transform;
                        float time = 1.3f;
                        iTween.MoveTo(memChrData.transform.parent.gameObject, iTween.Hash("position", CWarfareFormation.Get.MemEnemyWay[1, index].transform.position, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "WarfareMoveTo", "oncompletetarget", memChrData.gameObject));
                        if (null != memChrData.MemAnimator)
                            memChrData.MemAnimator.Play("Move", 0, 0f);
                    }
                }
            }
            else 
            {
                // Intro battle: the second wave comes from MemDefFormation2 at level 1. The toggle
                // here and the one after this branch cancel out, so the intro keeps the acting
                // side unchanged, while the non-intro path flips it once.
                for (int defFormation = 0; defFormation < CSingleton<CTESTWarfare>.GetInst.MemDefFormation2.Length; ++defFormation)
                {
                    uint memDefFormation = CSingleton<CTESTWarfare>.GetInst.MemDefFormation2[defFormation];
                    if (0U < memDefFormation)
                    {
                        ++num;
                        long memDefSerId = CSingleton<CTESTWarfare>.GetInst.MemDefSerID2[defFormation];
                        CBattleChr memChrData = CCharMngr.Get.Create(memDefFormation, memDefSerId, defFormation, false, 1, 0, 0U, 0U, 0.0f, CBattleManager.Get.MemNowWave, false, 0.0f);
                        memChrData.transform.parent.parent = CWarfareFormation.Get.MemEnemyPos[defFormation].transform;
                        float time = 1.3f;
                        iTween.MoveTo(memChrData.transform.parent.gameObject, iTween.Hash("position", CWarfareFormation.Get.MemEnemyWay[1, defFormation].transform.position, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "WarfareMoveTo", "oncompletetarget", memChrData.gameObject));
                        if (null != memChrData.MemAnimator)
                            memChrData.MemAnimator.Play("Move", 0, 0.0f);
                    }
                }
                CBattleManager.Get.MemNowTurnType ^= Common.eTeamType.Enemy;

                CSingleton<CWarfareTutorialManager>.GetInst.OpenDoorWave();
                CWarfareFormation.Get.IntroTutorialCamera_3();
            }
            // If anyone spawned: plays the gate animation, makes wave 2 current, clears the
            // request and goes to CHAR_MOVE. If the second row is empty, the request becomes 3, so
            // a later frame moves on to the regroup wave.
            if (0 < num)
            {
                GameObject gameObject = GameObject.Find("SiegeGate");
                gameObject.GetComponent<Animator>().Play("Gate_Animation", 0, 0f);
                CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
                this.MemLoadLv = this.MemLoadLv = Common.eBattleProc.CHAR_MOVE;
                CBattleManager.Get.MemNextWave = 0;
                CBattleManager.Get.StartWaveEffect();
            }
            else
            {
                CBattleManager.Get.MemNextWave = 3;
            }
            CBattleManager.Get.MemNowTurnType ^= Common.eTeamType.Enemy;
        }
        else if (CBattleManager.Get.MemNextWave == 3)
        {
            // In the intro, wave 3 is accepted only after the tutorial has ended. Until then the
            // request stays 3 and nothing changes. When it is accepted, MemLoadLv is left as it
            // is.
            if (CBattleManager.Get.MemIntroBattle)
            {
                if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eEND_TUTORIAL)
                {
                    CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
                    CBattleManager.Get.MemNextWave = 0;
                }
            }
            else
            {
                // Non-intro: slides the root camera over 1 s, places each ally under MemAllyPos
                // row 1 (non-mercenaries 9 further on) and tweens the living ones that are more
                // than 1 unit away. Every ally plays Move, including those that do not tween.
                // CHAR_MOVE then repeats the tween check for living allies.
                iTween.MoveTo(CWarfareFormation.Get.MemRootCamera, iTween.Hash("islocal", true, "position", new Vector3(14.21f, 6.31f, 7.98f), "time", 1f, "easetype", iTween.EaseType.easeInOutSine));
                foreach (KeyValuePair<long, CBattleChr> pair2 in (IEnumerable<KeyValuePair<long, CBattleChr>>)CCharMngr.Get.MemCharData)
                {
                    if (Common.eTeamType.Ally == pair2.Value.MemBattleInfo.AllyType)
                    {
                        if (Common.eTypeBattleObj.Mercenary == pair2.Value.MemBattleInfo.TypeBattleObj)
                            pair2.Value.transform.parent.parent = CWarfareFormation.Get.MemAllyPos[1, pair2.Value.MemBattleInfo.FormationPos].transform;
                        else
                            pair2.Value.transform.parent.parent = CWarfareFormation.Get.MemAllyPos[1, pair2.Value.MemBattleInfo.FormationPos + 9].transform;
                        if (1f < pair2.Value.transform.parent.localPosition.magnitude && 0f < pair2.Value.MemChrStatus.MemHp)
                        {
                            float time = 1f;
                            iTween.MoveTo(pair2.Value.transform.parent.gameObject, iTween.Hash("position", pair2.Value.transform.parent.parent.position, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "StartMoveTo", "oncompletetarget", pair2.Value.gameObject));
                        }
                        if (null != pair2.Value.MemAnimator)
                            pair2.Value.MemAnimator.Play("Move", 0, 0f);
                    }
                }
                CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
                this.MemLoadLv = this.MemLoadLv = Common.eBattleProc.CHAR_MOVE;
                CBattleManager.Get.MemNextWave = 0;
            }
        }
        else
        {
            // Wave 1, or any value other than 2 and 3: it becomes current, and the turn cycle
            // starts at BATTLE_START.
            CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
            this.MemLoadLv = this.MemLoadLv = Common.eBattleProc.BATTLE_START;
            CBattleManager.Get.MemNextWave = 0;
        }
    }

    /// <summary>
    /// Moves a pending win or loss from stage 1 to 2 so Update can continue that sequence. It also
    /// resets the time scale to 1 and hides three PrefabPack entries and the win object. In any
    /// other stage, only the time scale reset and the hiding take effect.
    /// </summary>
    public void StartBattleReward()
    {
        CBattleManager.Get.MemTimeScale = 1f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        if (1 == this.MemWinProc)
        {
            this.MemWinProc = 2;
        }
        if (1 == this.MemLostProc)
        {
            this.MemLostProc = 2;
        }
        CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[2].SetActive(false);
        CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[3].SetActive(false);
        CSingleton<CGUIWarfareControl>.GetInst.PrefabPack[4].SetActive(false);
        CSingleton<CGUIWarfareControl>.GetInst.MemBattleBtmRit.MemWin.SetActive(false);
    }

    public override void Render()
    {
    }

    
    /// <summary>
    /// Tears down the scene. For each character it destroys the missile effects and the object, and
    /// records an asset name: the mercenary's MemEName, or the data ID as text for other objects.
    /// It then destroys all effect assets and each recorded character asset. The names are read
    /// before Destroy, which Unity defers to the end of the frame. The intro battle also empties
    /// the whole bundle cache.
    /// </summary>
    public override void Release()
    {
        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
        CSingleton<CGUIWarfareControl>.GetInst.Release();
        CBattleUIManager.GetInstance.Release();
        List<string> list = new List<string>();
        foreach (KeyValuePair<long, CBattleChr> pair in CCharMngr.Get.MemCharData)
        {
            foreach (GameObject obj2 in pair.Value.MemMissileEfc)
            {
                if (null != obj2)
                {
                    UnityEngine.Object.Destroy(obj2);
                }
            }
            if (Common.eTypeBattleObj.Mercenary == pair.Value.MemBattleInfo.TypeBattleObj)
            {
                MercenaryBase base2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(pair.Value.MemChrStatus.MemDataID);
                list.Add(base2.MemEName);
            }
            else
            {
                list.Add(pair.Value.MemChrStatus.MemDataID.ToString());
            }
            UnityEngine.Object.Destroy(pair.Value.gameObject);
        }
        CEffectManager.GetInstance.ALLDestroyAsset();
        foreach (string str in list)
        {
            CCharMngr.Get.MemChrAsset.Remove(str);
            CLoadAssetBundle.GetInstance.DestroyAsset(str);
        }
        if (CBattleManager.Get.MemIntroBattle)
        {
            CLoadAssetBundle.GetInstance.CleanALL();
        }
        CCharMngr.Get.MemCharData.Clear();
        INGUIWinMgr.GetInst.SceneWindowClear();
        // Restores normal time, because the battle ran at NORMAL_SPEED.
        Time.timeScale = 1f;
        CBattleManager.Get.Destroy();
    }

    /// <summary>
    /// Always reports success; the scene's setup is done in Initialize.
    /// </summary>
    public override bool Create()
    {
        return true;
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    
    /// <summary>
    /// Stop button handler: whatever the current state, it ends the weapon camera, jumps to
    /// BEFORE_ATTACK_BUFF and hides the button. The buff wait set in TEAM_TURN_EFFECT still applies
    /// in START_ATTACK.
    /// </summary>
    public void BattleStopTouch(GameObject obj_, object data_)
    {
        CWarfareFormation.Get.EndWeaponCamera();
        MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
        CSingleton<CGUIWarfareControl>.GetInst.MemAttackStopBtn.SetActive(false);
    }
}
