/*
 * Runs one guild battle scene as a per-frame state machine. Initialize resets the shared battle
 * managers, builds the map's lights, the windows and the defending monsters, then sets MemLoadLv
 * to CREATE_OBJ. Each Update advances BattleProc one step through loading, the opening, the turns,
 * the attacks and the counterattacks. NextWaveProc and LostProc watch CBattleManager for a
 * finished wave, a win or a loss and send the occupy result to the server. StartBattleReward then
 * moves MemWinProc or MemLostProc to the stage where RewardProc or LostProc opens the victory or
 * defeat window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using System.Diagnostics;
using CodeStage.AntiCheat.ObscuredTypes;
using Debug = UnityEngine.Debug;

using Common;

/// <summary>
/// Stages are tracked in the inherited MemLoadLv, MemWinProc and MemLostProc. Only BattleStopTouch
/// and BattleProc's own cases change MemLoadLv here.
/// </summary>
class CFrameGuildBattle : IFrameBattle
{
    int MemStartLevel;
    float MemEndExp;
    float MemOldExp;
    /// <summary>
    /// Win rating from 1 to 3, worked out in NextWaveProc when the victory result is sent.
    /// </summary>
    public int MemStar;
    /// <summary>
    /// Set once the tutorial prompt has been opened in BATTLE_INIT. It stays set until the server
    /// reports the first tutorial bit.
    /// </summary>
    bool MemNotTuto;
    /// <summary>
    /// Countdown in seconds that holds BATTLE_INIT after the monologue window closes.
    /// </summary>
    float MemMonologueTime;

    /// <summary>
    /// Only used as the dictionary key that CreateMonster checks before creating defenders.
    /// </summary>
    uint MemMonsterPkID = 1000000;

    public CFrameGuildBattle()
    {

    }

    /// <summary>
    /// Resets battle, skill and effect state, the time scale and every leftover character before
    /// the first wave's monsters are made. MemLoadLv starts at CREATE_OBJ, so the next Update runs
    /// LoadBattle.
    /// </summary>
    public override void Initialize()
    {
        CSingleton<CGuildBattleManager>.GetInst.MemACKPacket = false;

        CSkillManager.Get.MemFriend = false;
        CBattleManager.Get.MemFriendUserPK = 0;
        CEffectManager.GetInstance.MemLastDropItem.Clear();

        RenderSettings.ambientLight = CBattleManager.Get.MemAmbientLight;

        //Resolution Setting
        float windowWidth = 1280;
        // Keeps the screen's aspect ratio at a fixed width of 1280. For example, a 1920x1080
        // screen gives 1280 / 1.777 = 720, so the resolution is set to 1280x720.
        float sizeH = (windowWidth / (Screen.width / (float)Screen.height));
        Screen.SetResolution((int)windowWidth, (int)sizeH, true);

        CBattleManager.Get.MemGameSpeed = 1.0f;
        CBattleManager.Get.MemTimeScale = 1.0f;
        CBattleManager.Get.MemAniKeySpeed = 1.0f;
        // Time.timeScale is copied from the manager so that the later pause in Update and the
        // reset in StartBattleReward work from the same value.
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        CBattleManager.Get.Init(eBattleType.GuildBattle);

        CSingleton<CGUIBattleControl>.GetInst.Start();
        CSkillManager.Get.Init();

        #region Win
        // 리소스 사전로드 win
        INGUIWinFactory.Create<CGuildBattleVictory>("GuildBattleVictory", 1, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGuildBattleLose>("GuildBattleLose", 1, UIAnchor.Side.Center, eWinType.Window, false);

        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
        //------------Chat
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Battle();
        #endregion

        CTriggerManager.Get.Init();
        // CTriggerManager is initialised just before this, and the stop button calls
        // BattleStopTouch, which can force the state machine to BEFORE_ATTACK_BUFF.
        CSingleton<CGUIBattleControl>.GetInst.CreateBattleStopBtn(BattleStopTouch);
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);

        //스킬 패시브  팝업
		INGUIWinFactory.Create<BaseTypePopup3> ("SkillBookPopupsOneBt", 0, UIAnchor.Side.Center, eWinType.Popup, false);
		// 도움말
		INGUIWinFactory.Create<CGUIHelp> ("Help_Popup", 0, UIAnchor.Side.Center, eWinType.Popup, false);

        CTriggerManager.Get.MemCamChr.orthographicSize = 1.1f;

        // Leftover characters are destroyed at once, before their dictionary is cleared and the
        // managers are re-initialised, so none survive into this battle.
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            DestroyImmediate(Char.Value.gameObject, true);
        }
        CBattleUIManager.GetInstance.Release();
        CCharMngr.Get.MemCharData.Clear();
        CCharMngr.Get.Init();
        CBuffManager.Get.Init();

        MemWinProc = 0;
        MemLostProc = 0;
        MemLoadLv = eBattleProc.CREATE_OBJ;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(eBGMType.Siege, 0.2f, 0.7f);

        // Wave 1 defenders are created here. NextWave only creates monsters for wave numbers above
        // 1.
        CreateMonster(1);

        // Graphic setting 1 turns on soft shadows for the EffectLit light. Settings 2 and 3 turn
        // off shadows on every light under the map and on EffectLit. Any other value leaves the
        // lights as they are.
        switch (CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(eGameSettingType.eGraohic))
        {
            case 1:
                GameObject.Find("EffectLit").GetComponent<Light>().shadows = LightShadows.Soft;
                break;
            case 2:
            case 3:
                Light[] child = CBattleManager.Get.MemMapObj.transform.GetComponentsInChildren<Light>();
                for (int n = 0; n < child.Length; ++n )
                {
                    child[n].shadows = LightShadows.None;
                }
                GameObject.Find("EffectLit").GetComponent<Light>().shadows = LightShadows.None;
                break;
        }

        MemNotTuto = false;

        CTriggerManager.Get.SetBattleMoveCamera(false);
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }

    /// <summary>
    /// A fixed order each frame: the end-time check, then the battle manager update (skipped while
    /// loading, initialising or waiting for talk), then the state machine, loss, UI, skills, next
    /// wave, reward and triggers.
    /// </summary>
    public override void Update()
    {
		// Fires once for each end time. MemEndBattleTime is raised to the end time as soon as it
		// is reached, so the condition is false on later frames until a newer BattleEndTime
		// arrives.
		if(CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime > CSingleton<CGuildBattleManager>.GetInst.MemEndBattleTime &&
		   CSingleton<CTimeManager>.GetInst.GetNowTime() >= CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime)
		{
			CSingleton<CGuildBattleManager>.GetInst.MemEndBattleTime = CSingleton<CGuildBattleManager>.GetInst.MemBattleTime.BattleEndTime;
			// Both popup buttons call ExitTown, so either choice leaves the battle for the town.
			CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446), CSingleton<CStringManager>.GetInst.GetString(2624), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty,ExitTown,ExitTown, false, false, false);
            // Freezes scaled time, which stops the Time.deltaTime timers in AURA_EFFECT,
            // START_ATTACK and COUNTERATTACK_TURN.
            Time.timeScale = 0.0f;
		}

        if (MemLoadLv != eBattleProc.CREATE_OBJ && MemLoadLv != eBattleProc.BATTLE_INIT && MemLoadLv != eBattleProc.CHECK_TALK && MemLoadLv != eBattleProc.CHECK_BOSS_TALK)
        {
            CBattleManager.Get.Update();
            CBattleManager.Get.EffectUpdate();
        }
        BattleProc();
        LostProc();
        CBattleUIManager.GetInstance.Update();
        CSingleton<CGUIBattleControl>.GetInst.Update();
        CSkillManager.Get.Update();
        NextWaveProc();
        RewardProc();
        CTriggerManager.Get.Update();

        CSingleton<RunTimeCount>.GetInst.Update();
    }

    /// <summary>
    /// Popup callback that loads the town through the loading frame and then closes the open popup.
    /// Both parameters are ignored.
    /// </summary>
    public void ExitTown(GameObject _go, object _data)
    {
	    CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Town>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f);

        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Runs one step of the battle flow per frame. Most cases either move MemLoadLv on at once or
    /// wait on a manager flag or a timer, so a full turn takes several frames.
    /// </summary>
    void BattleProc()
    {
        switch (MemLoadLv)
        {
            case eBattleProc.CREATE_OBJ:
                // LoadBattle moves MemLoadLv to BATTLE_INIT, so this case and its buff run only
                // once.
                LoadBattle();

                // The map index picks the guild battle buff id. Map index 5 and any value not
                // listed get no buff.
                switch(CSingleton<CGuildBattleManager>.GetInst.MemMapIdx)
                {
                    case 1:
                        CBuffManager.Get.SetGuildBattleBuff(8);
                        break;
                    case 2:
                        CBuffManager.Get.SetGuildBattleBuff(2);
                        break;
                    case 3:
                        CBuffManager.Get.SetGuildBattleBuff(4);
                        break;
                    case 4:
                        CBuffManager.Get.SetGuildBattleBuff(9);
                        break;
                    case 6:
                        CBuffManager.Get.SetGuildBattleBuff(7);
                        break;
                    case 7:
                        CBuffManager.Get.SetGuildBattleBuff(6);
                        break;
                    case 8:
                        CBuffManager.Get.SetGuildBattleBuff(1);
                        break;
                }
                break;

            case eBattleProc.BATTLE_INIT:

                // While the monologue window is open, its tween is started and the 0.6 second hold
                // is reset every frame. The countdown only begins once the window is inactive or
                // missing.
                if (INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CNGUIMonologueWin") && null != INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"].MemWin
                    && INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"].MemWin.activeSelf)
                {
                    (INGUIWinMgr.GetInst.MemSingletonWinList["CNGUIMonologueWin"] as CNGUIMonologueWin).StartWindowTween();
                    MemMonologueTime = 0.6f;
                }
                else
                {
                    if (0 < MemMonologueTime)
                    {
                        MemMonologueTime -= RealTime.deltaTime;
                    }
                    else
                    {
                        // Tests the lowest bit of the player's Tutorial flags. If it is clear, the
                        // OK/Cancel popup with the server's reconnect delegates is opened once,
                        // and MemNotTuto stops it opening again.
                        if (1 != (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1) && !MemNotTuto)
                        {
                            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(715), CSingleton<CStringManager>.GetInst.GetString(716), CSingleton<CStringManager>.GetInst.GetString(717), CSingleton<CStringManager>.GetInst.GetString(718), string.Empty, string.Empty, CSingleton<ServerManager>.GetInst.ReconnectOkButtonDelegate, CSingleton<ServerManager>.GetInst.ReconnectCancelButtonDelegate, false, false, false);

                            MemNotTuto = true;

                            return;
                        }
                        else if(MemNotTuto)
                        {
                            // While MemNotTuto is set, SendTutorial(1) is sent on every connected
                            // frame until the player data shows the bit set. The next frame then
                            // falls through to the start of the wave.
                            if(CSingleton<ServerManager>.GetInst.MemLoginState == eLoginState.Connect)
                            {
                                CSingleton<ServerManager>.GetInst.SendTutorial(1);
                                if(1 == (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1))
                                {
                                    MemNotTuto = false;
                                }
                            }

                            return;
                        }
                        else
                        {
                            // NextWaveProc sees MemNextWave == 1 in the same Update and calls
                            // NextWave, which moves the state to CHAR_MOVE.
                            CBattleManager.Get.MemNextWave = 1;
                            break;
                        }
                    }
                }
                break;

            case eBattleProc.CHAR_MOVE:
                float nowCamSize = CTriggerManager.Get.MemCamChr.orthographicSize;
                // Queues a camera zoom from the current orthographic size (1.1 after Initialize)
                // back to the base battle size.
                CTriggerManager.DelayITweenCamZoom info = new CTriggerManager.DelayITweenCamZoom(CTriggerManager.Get.MemCamChr.gameObject, nowCamSize, Common.Define.BATTLE_CAM_BASE_SIZE, 0.7f, 0.3f);
                CTriggerManager.Get.MemDelayCamZoom.Add(info);
                bool isMove = false;

                foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
                {
                    // Only living characters more than 1 unit from their slot walk back; if none
                    // move, the talk step follows at once.
                    if (1.0f < Char.Value.transform.parent.localPosition.magnitude && 0 < Char.Value.MemChrStatus.MemHp)
                    {
                        iTween.MoveTo(Char.Value.transform.parent.gameObject, iTween.Hash("position", Char.Value.transform.parent.parent.position, "time", 1.1f, "easetype", iTween.EaseType.linear, "oncomplete", "StartMoveTo", "oncompletetarget", Char.Value.gameObject));
                        Char.Value.MemAnimator.Play("Move", 0, 0.0f);
                        isMove = true;
                    }
                }

                // BattleProc has no CHAR_MOVING case, so the flow waits there until MemLoadLv is
                // changed from outside this method.
                if (isMove)
                {
                    MemLoadLv = eBattleProc.CHAR_MOVING;
                }
                else
                {
                    MemLoadLv = eBattleProc.DUN_TALK;
                }
                break;
            // DUN_TALK and BOSS_TALK each only pass on to the next state.
            case eBattleProc.DUN_TALK:
                MemLoadLv = eBattleProc.BATTLE_START;
                break;
            case eBattleProc.BATTLE_START:

                CBattleManager.Get.StartWaveEffect();
                MemLoadLv = eBattleProc.START_EFFECT;
                break;
            case eBattleProc.START_EFFECT:
                // Waits until the wave start effect has finished. Outside Warfare battles, it also
                // turns the battle UI pieces back to zero rotation and shows the centre anchor.
                if (false == CBattleManager.Get.IsMemBossEffect())
                {
                    MemLoadLv = eBattleProc.BOSS_TALK;

                    if (CBattleManager.Get.MemBattleType != eBattleType.Warfare)
                    {
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                        CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
                        CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

                        INGUIWinMgr.GetInst.MemAnchor[2]["Anchor-Center"].SetActive(true);
                    }
                }
                break;

            case eBattleProc.BOSS_TALK:

                MemLoadLv = eBattleProc.CHECK_BOSS_TALK;
            break;
            case eBattleProc.CHECK_BOSS_TALK:

                // Stays in CHECK_BOSS_TALK until the battle control reports IsTalk as true. Update
                // skips CBattleManager.Update during this state.
                if (CSingleton<CGUIBattleControl>.GetInst.IsTalk())
                {
                    MemLoadLv = eBattleProc.SET_AURA;
                }
                break;
            case eBattleProc.SET_AURA:
                // Clears the wave and action flags and applies the battle buffs before the wait
                // for the aura display.
                CBattleManager.Get.MemWaveProc = false;
                CBattleManager.Get.MemIsAction = 0;
                CBattleManager.Get.BuffBattle();
                MemBattleDelayTime = 0.0f;
                MemLoadLv = eBattleProc.AURA_EFFECT;
                break;
            case eBattleProc.AURA_EFFECT:

                MemBattleDelayTime += Time.deltaTime;
                // Waits BuffViewTime seconds of scaled time, so the wait stops while
                // Time.timeScale is 0.
                if (Common.Define.BuffViewTime < MemBattleDelayTime)
                {
                    MemLoadLv = eBattleProc.GAUGE_EFFECT;
                    MemBattleDelayTime = 0.0f;
                }
                break;
            case eBattleProc.GAUGE_EFFECT:
                // The first wave (MemNowWave of 0 or 1) goes through START_PRIORITY to decide who
                // acts first. Later waves skip that and go straight to the current side's turn.
                if (1 >= CBattleManager.Get.MemNowWave)
                {
                    MemLoadLv = eBattleProc.START_PRIORITY;
                }
                else if (CBattleManager.Get.MemNowTurnType == eTeamType.Ally)
                {
                    MemLoadLv = eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = eBattleProc.TEAM_TURN;
                }
                break;
            case eBattleProc.START_PRIORITY:
                // PreemptiveATB decides the starting side. PRIORITY_EFFECT then reads
                // MemNowTurnType to choose the next state.
                CBattleManager.Get.PreemptiveATB();
                MemLoadLv = eBattleProc.PRIORITY_EFFECT;
                break;
            case eBattleProc.PRIORITY_EFFECT:
                if (CBattleManager.Get.MemNowTurnType == eTeamType.Ally)
                {
                    MemLoadLv = eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = eBattleProc.TEAM_TURN;
                }
                break;
            case eBattleProc.GLOBAL_SKILL_EFFECT:
                // Ally turns always pass through GLOBAL_SKILL_EFFECT, which turns the battle
                // camera movement on before TEAM_TURN. Enemy turns go straight to TEAM_TURN.
                CTriggerManager.Get.SetBattleMoveCamera(true);
                MemBattleDelayTime = 0.0f;
                MemLoadLv = eBattleProc.TEAM_TURN;
                break;
            case eBattleProc.TEAM_TURN:
                // The state is moved to TEAM_TURN_EFFECT before the turn effect starts, so the
                // start runs only once per turn.
                MemLoadLv = eBattleProc.TEAM_TURN_EFFECT;
                CBattleManager.Get.StartTeamTurnEffect(CBattleManager.Get.MemNowTurnType);
                CBattleManager.Get.CalculationCoolDown();
                break;
            case eBattleProc.TEAM_TURN_EFFECT:
                if (false == CBattleManager.Get.IsTeamTurnEffect())
                {
                    // Turn-start buffs return how long they take to show. 0.3 seconds is added,
                    // and START_ATTACK waits that long before attacks begin.
                    MemBuffDelayTime = CBuffManager.Get.StartTurnBuff(CBattleManager.Get.MemNowTurnType) + 0.3f;
                    CBuffManager.Get.StartTurnBuff_GuildBattle(CBattleManager.Get.MemNowTurnType);
                    CBattleManager.Get.InitAttack();
                    CBattleManager.Get.MemFirstATB = true;

                    // Enemy turns, and ally turns with the AutoSkill preference set to 1, attack
                    // on their own. Manual ally turns wait for input in ATTACK_Wait.
                    if (CBattleManager.Get.MemNowTurnType == eTeamType.Enemy || PlayerPrefs.GetInt("AutoSkill") == 1)
                    {
                        MemLoadLv = eBattleProc.BEFORE_ATTACK_BUFF;
                    }
                    else
                    {
                        MemLoadLv = eBattleProc.ATTACK_Wait;
                    }
                }
                break;
            case eBattleProc.BEFORE_ATTACK_BUFF:
                CBattleManager.Get.StartAttack();
                MemBattleDelayTime = 0.0f;
                MemLoadLv = eBattleProc.START_ATTACK;
                break;
            case eBattleProc.START_ATTACK:
                // The timer is checked before it is added to. On the first frame it is compared at
                // 0, so attacking begins one frame after the buff delay has passed.
                if (MemBuffDelayTime < MemBattleDelayTime)
                {
                    MemBuffDelayTime = 0.0f;
                    MemBattleDelayTime = 0.0f;
                    MemLoadLv = eBattleProc.ATTACK;
                }
                MemBattleDelayTime += Time.deltaTime;
                break;
            case eBattleProc.ATTACK:
                // If AutoSkill is switched off during an ally attack, control goes back to manual
                // input.
                if (CBattleManager.Get.MemNowTurnType == eTeamType.Ally && 0 == PlayerPrefs.GetInt("AutoSkill"))
                {
                    MemLoadLv = eBattleProc.ATTACK_Wait;
                }
                else
                {
                    bool attackProc = CBattleManager.Get.AttackUpdate();
                    // The attack phase ends only when AttackUpdate reports no more work and no
                    // character is still acting.
                    if (false == attackProc && false == CBattleManager.Get.IsAction())
                    {
                        MemLoadLv = eBattleProc.END_ATTACK;
                    }
                }
                break;
            case eBattleProc.END_ATTACK:
                // Waits for the first hit to land, for all actions to finish and for no revival to
                // be pending. While the tutorial flag MemChangeErega is set, it runs the tutorial
                // talk and returns without changing state.
                if (CBattleManager.Get.CheckFirstHit() == true && false == CBattleManager.Get.IsAction() && false == CBattleManager.Get.IsPassRevival())
                {
                    if (CSingleton<CBattleTutorialManager>.GetInst.MemChangeErega)
                    {
                        CSingleton<CBattleTutorialManager>.GetInst.DeadAllEnemyTalk();
                        return;
                    }

                    CBuffManager.Get.EndTurnBuff(CBattleManager.Get.MemNowTurnType);
                    MemLoadLv = eBattleProc.COUNTERATTACK_TURN;
                    MemBattleDelayTime = 0.0f;

                    // Brings ReserveDead into line with HP. A character marked dead but above 0 HP
                    // is unmarked, and an unmarked one at 0 HP or below is marked. CheckDie runs
                    // after either change. A character can meet only one of the two tests.
                    foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
                    {
                        if (Char.Value.MemBattleInfo.ReserveDead && 0 < Char.Value.MemChrStatus.MemHp)
                        {
                            Char.Value.MemBattleInfo.ReserveDead = false;
                            Char.Value.CheckDie();
                        }

                        if (false == Char.Value.MemBattleInfo.ReserveDead && 0 >= Char.Value.MemChrStatus.MemHp)
                        {
                            Char.Value.MemBattleInfo.ReserveDead = true;
                            Char.Value.CheckDie();
                        }
                    }
                }
                break;
            case eBattleProc.COUNTERATTACK_TURN:

                MemBattleDelayTime += Time.deltaTime;
                // After a 0.5 second pause in scaled time, the side is flipped by an XOR with
                // eTeamType.Enemy. The side that now holds the turn may then counterattack before
                // its normal turn.
                if (0.5f < MemBattleDelayTime)
                {
                    CBattleManager.Get.MemNowTurnType = CBattleManager.Get.MemNowTurnType ^ eTeamType.Enemy;
                    if (true == CBattleManager.Get.IsCounterAttack())
                    {
                        MemLoadLv = eBattleProc.COUNTERATTACK_TURN_EFFECT;
                        MemBattleDelayTime = 0.0f;
                    }
                    else
                    {
                        if (CBattleManager.Get.MemNowTurnType == eTeamType.Ally)
                        {
                            MemLoadLv = eBattleProc.GLOBAL_SKILL_EFFECT;
                        }
                        else
                        {
                            MemLoadLv = eBattleProc.TEAM_TURN;
                        }
                    }
                }
                break;
            case eBattleProc.COUNTERATTACK_TURN_EFFECT:
                MemLoadLv = eBattleProc.COUNTERATTACK;
                MemBattleDelayTime = 0.0f;
                break;
            case eBattleProc.COUNTERATTACK:
                // Runs counterattacks until CounterAttack reports no more and no character is
                // acting. Then END_COUNTERATTACK passes the turn to the current side.
                bool proc = CBattleManager.Get.CounterAttack();
                if (false == proc && false == CBattleManager.Get.IsAction())
                {
                    MemLoadLv = eBattleProc.END_COUNTERATTACK;
                }
                break;
            case eBattleProc.END_COUNTERATTACK:
                if (CBattleManager.Get.MemNowTurnType == eTeamType.Ally)
                {
                    MemLoadLv = eBattleProc.GLOBAL_SKILL_EFFECT;
                }
                else
                {
                    MemLoadLv = eBattleProc.TEAM_TURN;
                }
                break;
            case eBattleProc.ATTACK_Wait:
                // Turning AutoSkill on while waiting goes straight to automatic attacks. Otherwise
                // the state waits until ManualAttack reports that the player's attack is done.
                if(1 == PlayerPrefs.GetInt("AutoSkill"))
                {
                    MemLoadLv = eBattleProc.ATTACK;
                }
                else if (CBattleManager.Get.ManualAttack())
                {
                    MemLoadLv = eBattleProc.END_ATTACK;
                }
                break;
            case eBattleProc.Intro_Talk1:
                // In this state the tutorial manager drives the battle, and nothing here changes
                // MemLoadLv.
                CSingleton<CBattleTutorialManager>.GetInst.Update();
                break;
        }
    }

    /// <summary>
    /// Handles a loss in stages. Stage 0 to 1 sends the result when CBattleManager flags a loss. 1
    /// to 2 happens in StartBattleReward. Stage 2 opens the defeat window and moves to 3, so each
    /// step runs only once.
    /// </summary>
    void LostProc()
    {
        if(CBattleManager.Get.MemLostProc && 0 == MemLostProc)
        {
            // Sets the exit manager's close flag, which Release sets back to false.
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

            List<int> listHp = new List<int>();

            foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
            {
                if(Char.Value.MemBattleInfo.AllyType == eTeamType.Enemy)
                {
                    // Each enemy's remaining HP is sent as a whole percentage. For example, 450 of
                    // 1000 HP gives 45, and any fraction is cut off, so 0.999 of max HP gives 99.
                    int monsterHP = (int)(Char.Value.MemChrStatus.MemHp / Char.Value.MemChrStatus.MemMaxHp * 100);

                    listHp.Add(monsterHP);
                }
            }

            CSingleton<ServerManager>.GetInst.SendGuildBattleOccupy(CSingleton<CGuildBattleManager>.GetInst.MemMapIdx, 4, listHp);

            // Hides the same UI pieces whose rotation START_EFFECT reset, plus the bottom-right
            // battle window.
            CSingleton<CGUIBattleControl>.GetInst.PrefabPack[2].SetActive(false);
            CSingleton<CGUIBattleControl>.GetInst.PrefabPack[3].SetActive(false);
            CSingleton<CGUIBattleControl>.GetInst.PrefabPack[4].SetActive(false);
            CSingleton<CGUIBattleControl>.GetInst.MemBattleBtmRit.MemWin.SetActive(false);

            MemLostProc = 1;
        }

        if (2 == MemLostProc)
        {
            FModManager.GetInstance.PlaySoundUI(6003);
            INGUIWinMgr.GetInst.OpenWindow("CGuildBattleLose");//길드전 패배
            MemLostProc = 3;
        }
    }

    /// <summary>
    /// MemNextWave == 1 starts the next wave, unless characters are still moving. A value of 2 or
    /// more, with no win handled yet, waits for the victory pose or reward effect and then sends
    /// the win result once.
    /// </summary>
    void NextWaveProc()
    {
        if (eBattleProc.CHAR_MOVING != MemLoadLv && 0 < CBattleManager.Get.MemNextWave && 2 > CBattleManager.Get.MemNextWave)
        {
            NextWave(CBattleManager.Get.MemNextWave);
        }
        else if(2 <= CBattleManager.Get.MemNextWave && 0 == MemWinProc)
        {
            if(eEndBattleEffect.ViectoryPose == CTriggerManager.Get.MemEndBattle || eEndBattleEffect.Reward == CTriggerManager.Get.MemEndBattle)
            {
                if(false == MemSendBattleRewardReq)
                {
                    long userPk = CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk;

                    // The battle time in seconds is cast to short.
                    short btrTime = (short)CBattleManager.Get.MemSecond;


                    int enemyLive = 0;
                    int allyLive = 0;
                    foreach (KeyValuePair<long, CBattleChr> ch in CCharMngr.Get.MemCharData)
                    {
                        // allyLive and enemyLive count characters whose HP is 0 or below.
                        if (eTeamType.Ally == ch.Value.MemBattleInfo.AllyType && 0 >= ch.Value.MemChrStatus.MemHp)
                        {
                            allyLive++;
                        }

                        if (ch.Value.MemBattleInfo.AllyType == eTeamType.Enemy && 0 >= ch.Value.MemChrStatus.MemHp)
                        {
                            enemyLive++;
                        }
                    }

                    // The rating comes from allyLive. A value of 0 gives 3 stars, 1 gives 2 stars,
                    // and 2 or more gives 1 star.
                    sbyte star = 3;
                    if(2 <= allyLive)
                    {
                        star = 1;
                    }
                    else if(1 <= allyLive)
                    {
                        star = 2;
                    }

                    MemStar = star;

                    CSingleton<ServerManager>.GetInst.SendGuildBattleOccupy(CSingleton<CGuildBattleManager>.GetInst.MemMapIdx, 3, null);

                    // MemSendBattleRewardReq and MemWinProc = 1 both block a second send.
                    // StartBattleReward moves MemWinProc to 2 later.
                    MemSendBattleRewardReq = true;
                    MemWinProc = 1;
                }
            }
        }
    }

    /// <summary>
    /// At stage 2, hides the attack stop button and opens the victory window, then moves to stage 3
    /// so it opens only once.
    /// </summary>
    void RewardProc()
    {
        if (2 == MemWinProc)
        {
            CSingleton<CGUIBattleControl>.GetInst.MemAttackStopBtn.SetActive(false);

            // Splits the battle time into minutes and seconds, each shown with two digits. For
            // example, 135 seconds gives min 2 and sec 15, which format as "02" and "15".
            int min = (int)(CBattleManager.Get.MemSecond / 60);
            int sec = (int)CBattleManager.Get.MemSecond % 60;

            string MapMin = string.Format("{0:00}", min);
            string MapSec = string.Format("{0:00}", sec);
            // Looks up the dungeon data with an id of 6000100 plus 100 times the map index. Map
            // index 3 gives 6000400.
            DungeonBase dungeonBase = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)(6000100 + CSingleton<CGuildBattleManager>.GetInst.MemMapIdx * 100));

            Debug.Log("CGuildBattleVictory");
            INGUIWinMgr.GetInst.OpenWindow("CGuildBattleVictory");//승리
            MemWinProc = 3;
        }
    }

    /// <summary>
    /// Creates the player's soldiers from formation slot list 18, then moves to BATTLE_INIT.
    /// </summary>
    void LoadBattle()
    {
        if (MemLoadLv == eBattleProc.CREATE_OBJ)
        {
            long[] Pos = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[18];

            for (int n = 0; n < Pos.Length; ++n)
            {
                // Skips empty slots, unknown soldier keys and soldiers already created, so no
                // character is made twice.
                if (0 < Pos[n] && -1 != Pos[n] && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(Pos[n]) && false == CCharMngr.Get.MemCharData.ContainsKey(Pos[n]))
                {
                    CSoldierDataBase data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[Pos[n]];
                    CCharMngr.Get.Create(data.MemMercenaryBase.MemCode, Pos[n], n, true, data.MemLevel, data.MemEnchant, 0, 0, data.MemExp, 3, false);
                    // Slots form a 3-wide grid, and the counts for each row and column are added
                    // up. For example, slot 5 adds to row 1 and column 2.
                    int idx = n / 3;
                    int ndx = n % 3;
                    CBattleManager.Get.MemBingoRow[idx]++;
                    CBattleManager.Get.MemBingoCol[ndx]++;
                }
			}

            MemLoadLv = eBattleProc.BATTLE_INIT;
        }
    }

    /// <summary>
    /// Starts wave idx_. Monsters are only created for waves after the first, and the flow goes
    /// back to CHAR_MOVE so characters return to their slots.
    /// </summary>
    void NextWave(int idx_)
    {
        if (1 < idx_)
        {
            CreateMonster(idx_);
        }
        CBattleManager.Get.MemNowWave = CBattleManager.Get.MemNextWave;
        MemLoadLv = eBattleProc.CHAR_MOVE;
        // MemNextWave is cleared so NextWaveProc does not start the same wave again on the next
        // frame.
        CBattleManager.Get.MemNextWave = 0;
        CSingleton<CGUIBattleControl>.GetInst.WaveCount(CBattleManager.Get.MemNowWave);

        // The side is set to Ally and then XORed with eTeamType.Enemy. The turn states that follow
        // read the result.
        CBattleManager.Get.MemNowTurnType = eTeamType.Ally;

        CBattleManager.Get.MemFirstATB = false;

        CBattleManager.Get.MemNowTurnType = CBattleManager.Get.MemNowTurnType ^ Common.eTeamType.Enemy;

        // Removes any action or target effect still attached from the last wave.
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            if (null != Char.Value.MemBattleInfo.ActionEffect)
            {
                Destroy(Char.Value.MemBattleInfo.ActionEffect);
            }

            if (null != Char.Value.MemBattleInfo.TargetEffect)
            {
                Destroy(Char.Value.MemBattleInfo.TargetEffect);
            }
        }
    }

    /// <summary>
    /// Creates defenders from the guild defence info and skips entries with a PK of 0 or below.
    /// wave_ is not read, so every call uses the same list.
    /// </summary>
    public void CreateMonster(int wave_)
    {
        foreach (CGuildBattleSoldierInfo soldier in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
        {
            if(0 < soldier.PK)
            {
                MercenaryBase mercenary = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(soldier.Code);

                // Creation only happens while no character is stored under MemMonsterPkID.
                if(false == CCharMngr.Get.MemCharData.ContainsKey(MemMonsterPkID))
                {
                    CBattleChr battleChr = CCharMngr.Get.Create(soldier.Code, soldier.PK, soldier.Pos, false, soldier.Level, 0, 0, 0, 0, 1, false);
                    // Stored HP is a percentage of max HP. For example, Hp 45 on a 2000 max-HP
                    // monster gives 900 HP.
                    battleChr.MemChrStatus.MemHp = (ObscuredFloat)(battleChr.MemChrStatus.MemMaxHp * (soldier.Hp / 100.0f));
                    // Resets the slot holder's local position to zero, so the monster starts on
                    // its slot and CHAR_MOVE does not move it.
                    battleChr.transform.parent.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                }
            }
        }
    }

    /// <summary>
    /// Restores normal time. It also moves a win or loss that has been sent (stage 1) to stage 2,
    /// where RewardProc or LostProc opens the result window. Until this is called, neither window
    /// opens.
    /// </summary>
    public void StartBattleReward()
    {
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;

        if (1 == MemWinProc)
        {
            MemWinProc = 2;
        }

        if (1 == MemLostProc)
        {
            MemLostProc = 2;
        }

        if (CBattleManager.Get.MemVibration)
        {
            Handheld.Vibrate();
        }
    }

    public override void Render()
    {
    }

    /// <summary>
    /// Tears down the battle. Asset names are collected while characters are destroyed, and the
    /// bundles are freed only after effect assets are gone. Time.timeScale is reset to 1 in case
    /// the end-time popup paused it.
    /// </summary>
    public override void Release()
    {
        CSkillManager.Get.MemFriend = false;
        CBattleManager.Get.MemFriendUserPK = 0;
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
        CSingleton<CGUIBattleControl>.GetInst.Release();
        CBattleUIManager.GetInstance.Release();

        List<string> chrName = new List<string>();

        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            foreach (GameObject go_ in Char.Value.MemMissileEfc)
            {
                if (null != go_)
                {
                    Destroy(go_);
                }
            }
            // Mercenaries are stored in the asset cache under their English name from the XML
            // data, and other characters under their data ID as text, so the same key is used to
            // remove them.
            if (eTypeBattleObj.Mercenary == Char.Value.MemBattleInfo.TypeBattleObj)
            {
                MercenaryBase Merce = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(Char.Value.MemChrStatus.MemDataID);
                chrName.Add(Merce.MemEName);
            }
            else
            {
                chrName.Add(Char.Value.MemChrStatus.MemDataID.ToString());
            }
            Destroy(Char.Value.gameObject);
        }

        CEffectManager.GetInstance.ALLDestroyAsset();

        foreach (string chr in chrName)
        {
            CCharMngr.Get.MemChrAsset.Remove(chr);
            CLoadAssetBundle.GetInstance.DestroyAsset(chr);
        }

        foreach (KeyValuePair<uint, CEffectDataManager.EffectData> effect in CEffectDataManager.GetInstance.MemEffectData)
        {
            CLoadAssetBundle.GetInstance.DestroyAsset(effect.Value.MemName);
        }

        // Unity names a spawned copy "Name(Clone)", so the part before the first '(' is the asset
        // name. For example, "Name(Clone)" gives "Name".
        string[] mapName = CBattleManager.Get.MemMapObj.name.Split('(');
        DestroyImmediate(CBattleManager.Get.MemMapObj, true);
        CLoadAssetBundle.GetInstance.DestroyAsset(mapName[0]);

        CCharMngr.Get.MemCharData.Clear();
        INGUIWinMgr.GetInst.SceneWindowClear();

        CBattleManager.Get.Destroy();

        Time.timeScale = 1.0f;
    }

    public override bool Create()
    {
        return true;
    }

    public override void Destroy()
    {
        base.Destroy();

    }

    /// <summary>
    /// Stop button handler. From any state, it jumps straight to BEFORE_ATTACK_BUFF, which starts
    /// the attack, and it hides the button.
    /// </summary>
    public void BattleStopTouch(GameObject obj_, object data_)
    {
        MemLoadLv = eBattleProc.BEFORE_ATTACK_BUFF;
        CSingleton<CGUIBattleControl>.GetInst.MemAttackStopBtn.SetActive(false);
    }
}
