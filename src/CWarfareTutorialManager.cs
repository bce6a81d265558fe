/*
 * Drives the tutorial siege battle by hand. Each public step either starts a numbered talk,
 * rewrites character HP and reserved skills in CCharMngr, or moves the battle frame's MemLoadLv,
 * and then records itself in TurorialState. Update reads that state to set the next wave, start
 * the wave effect, move the frame to DUN_TALK or finish the tutorial. Several states have no
 * Update branch, so leaving them depends on outside code calling the next step.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Scripts the siege tutorial battle as a state machine: each step starts a talk and sets
/// TurorialState, and Update reacts once the talk has been read (IsTalk answers true then).
/// </summary>
public class CWarfareTutorialManager : CSingleton<CWarfareTutorialManager>
{
    /// <summary>
    /// eEND_TUTORIAL has no case in Update, so nothing happens until a step method sets a real
    /// state.
    /// </summary>
    public Common.WarfareTutorial TurorialState = Common.WarfareTutorial.eEND_TUTORIAL ;

    /// <summary>
    /// Keyed by character id; PrevBattleTalk is the only writer and gives id 1 the value 10000.
    /// </summary>
    Dictionary<uint,int> MemNormalAtk = new Dictionary<uint, int>() ;

    public void IntroTalk()
    {
        CSingleton<CGUIWarfareControl>.GetInst.MemSkipBtn.SetActive(true);
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(1001);

        TurorialState = Common.WarfareTutorial.eINTRO_TALK;
    }

    public void PrevBattleTalk()
    {
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(1003);

        // Ids 1–5, 201–204 and 301–303 get 100000 HP, while 304 gets 1 HP, so any hit of at least
        // 1 damage takes it to zero or below.
        CCharMngr.Get.MemCharData[1].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[2].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[3].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[4].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[5].MemChrStatus.MemHp = 100000f;

        CCharMngr.Get.MemCharData[201].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[202].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[203].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[204].MemChrStatus.MemHp = 100000f;

        CCharMngr.Get.MemCharData[301].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[302].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[303].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[304].MemChrStatus.MemHp = 1f;

        MemNormalAtk[1] = 10000 ;

        CCharMngr.Get.MemCharData[1].MemReserveSkill = 0 ;
        CCharMngr.Get.MemCharData[2].MemReserveSkill = 1 ;
        CCharMngr.Get.MemCharData[3].MemReserveSkill = 1 ;

        CCharMngr.Get.MemCharData[4].MemReserveSkill = 2 ;
        CCharMngr.Get.MemCharData[5].MemReserveSkill = 2 ;

        TurorialState = Common.WarfareTutorial.ePREV_BATTLE;
    }

    public void OpenDoorWave()
    {
        // Raises ids 10000–10003 to 100000 HP; LastAttack later drops the same four ids to 1 HP.
        CCharMngr.Get.MemCharData[10000].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[10001].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[10002].MemChrStatus.MemHp = 100000f;
        CCharMngr.Get.MemCharData[10003].MemChrStatus.MemHp = 100000f;

        // Update has no case for eOPEN_DOOR, so this state holds until another step is called from
        // outside.
        TurorialState = Common.WarfareTutorial.eOPEN_DOOR ;
    }
    public void BeforeTalkWeaponAttack()
    {
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(1004);

        TurorialState = Common.WarfareTutorial.eFRIST_ATTACK;

        // The as-cast yields null when the current scene is not an IFrameBattle, and the next line
        // would then throw.
        IFrameBattle _GameFrame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
        // EndAttack puts the frame back to Intro_Talk1 in the same way; Update then moves
        // eFRIST_ATTACK on to DUN_TALK and eEND_ATTACK on to EndTutorial.
        _GameFrame.MemLoadLv = Common.eBattleProc.Intro_Talk1;

    }

    public void LastAttack() 
    {
        // With 1 HP each, ids 10000–10003 fall to zero or below on any hit of at least 1 damage.
        CCharMngr.Get.MemCharData[10000].MemChrStatus.MemHp = 1f ;
        CCharMngr.Get.MemCharData[10001].MemChrStatus.MemHp = 1f ;
        CCharMngr.Get.MemCharData[10002].MemChrStatus.MemHp = 1f ;
        CCharMngr.Get.MemCharData[10003].MemChrStatus.MemHp = 1f ;

        TurorialState = Common.WarfareTutorial.eLAST_ATTACK;
    }
    public void EndAttack()
    {
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(1005);

        TurorialState = Common.WarfareTutorial.eEND_ATTACK ;

        IFrameBattle _GameFrame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
        _GameFrame.MemLoadLv = Common.eBattleProc.Intro_Talk1;
    }
    public void EndTutorial()
    {
        // Explodes wall parts 0, 1 and 2, plays SiegeCam_3 on the first war camera and fades out
        // the siege BGM before the frame moves to Intro_Ending.
        CSingleton<CGUIWarfareControl>.GetInst.MemWarWall.StartExplosion(0);
        CSingleton<CGUIWarfareControl>.GetInst.MemWarWall.StartExplosion(1);
        CSingleton<CGUIWarfareControl>.GetInst.MemWarWall.StartExplosion(2);

        CWarfareFormation.Get.MemWarCamera[0].enabled = true;
        CWarfareFormation.Get.MemWarCamera[0].Play("SiegeCam_3");
        FModManager.GetInstance.BGMFadeOut(Common.eBGMType.Siege, 0.005f);

        IFrameBattle _GameFrame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
        _GameFrame.MemLoadLv = Common.eBattleProc.Intro_Ending;

        // eEND_BATTLE has no case in Update, so EndTutorial, when reached from the eEND_ATTACK
        // branch, runs only once.
        TurorialState = Common.WarfareTutorial.eEND_BATTLE;
    }

    /// <summary>
    /// Acts only when no talk is running (IsTalk answers true once the talk has been read); each
    /// state's branch runs again every frame until the state changes.
    /// </summary>
    public void Update()
    {
        if (true == CSingleton<CTalkTutorialManager>.GetInst.IsTalk())
        {
            switch (TurorialState)
            {
                case Common.WarfareTutorial.eINTRO_TALK:
                    // Only MemNextWave is set and the state stays eINTRO_TALK, so a later step
                    // must be called from outside to leave it.
                    CBattleManager.Get.MemNextWave = 1;
                    break;

                case Common.WarfareTutorial.ePREV_BATTLE:
                    {
                        IFrameBattle _GameFrame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
                        _GameFrame.MemLoadLv = Common.eBattleProc.START_EFFECT;
      
                        CBattleManager.Get.StartWaveEffect();
                    } break;

                case Common.WarfareTutorial.eFRIST_ATTACK:
                    {
                        IFrameBattle _GameFrame = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
                        _GameFrame.MemLoadLv = Common.eBattleProc.DUN_TALK;
                    } break;
 
                case Common.WarfareTutorial.eEND_ATTACK:
                    // EndTutorial changes the state to eEND_BATTLE, so this branch fires on one
                    // frame only.
                    EndTutorial();
                    break ;
             
            }
        }
    }

}
