using UnityEngine;

/// <summary>
/// 전투 튜토리얼: the scripted first battle a new user plays after the siege intro. Each step
/// starts a talk (CTalkTutorialManager); the intro talk and Erega's talk hold the battle frame in
/// Intro_Talk1 until they are read, and the end of a talk moves the tutorial to the step after
/// it. The steps: intro talk, a normal attack, a skill, free attacks, the friend summon, auto
/// battle, Flora's talk, and at the end Erega, whose attack loses the battle on purpose
/// (CFrameBattle then marks tutorial bit 2 and goes to the lobby).
/// </summary>
public class CBattleTutorialManager : CSingleton<CBattleTutorialManager>
{
    /// <summary> eEND_TUTORIAL outside the tutorial battle </summary>
    public Common.BattleTutorial TutorialState = Common.BattleTutorial.eEND_TUTORIAL;

    /// <summary> 튜토리얼 부대: mercenary codes by formation slot, 0 for an empty slot </summary>
    public uint[] MemFormation = new uint[9];
    public long[] MemSerID = new long[9];
    public uint MemLv = 1;

    /// <summary> set by CBattleManager when only the hidden Erega is left standing </summary>
    public bool MemChangeErega = false;

    public GameObject MemTutorialNPC;
    public GameObject MemTutorialNPCEfc;
    public uint MemTutorialNpcPK;
    public Transform MemTutorialNpcDummyR;

    public UIPanel MemFriendPanel;
    public GameObject MemFriendBG;
    public GameObject MemSkillBG;

    // 대화 번호 (튜토리얼 연출 대화 데이터); the siege intro uses 1001 to 1005, the lobby
    // tutorials 3100 and up.
    const int TalkIntro = 3001;
    const int TalkNormalAttack = 3002;
    const int TalkSkillAttack = 3003;
    const int TalkFriend = 3004;
    const int TalkAuto = 3005;
    const int TalkFlora = 3006;
    const int TalkErega = 3007;
    const int TalkSkillEnd = 3008;

    const uint TutorialDungeon = 1100001;
    const uint TutorialFriend = 1063;

    Common.eBattleProc MemResumeProc = Common.eBattleProc.BATTLE_START;
    bool MemPaused = false;
    bool MemEregaTalk = false;

    /// <summary>
    /// Sets up the tutorial battle; called before the battle frame loads.
    /// </summary>
    public void Init()
    {
        TutorialState = Common.BattleTutorial.eNONE;
        MemChangeErega = false;
        MemPaused = false;
        MemEregaTalk = false;
        MemTutorialNPC = null;
        MemTutorialNPCEfc = null;
        MemTutorialNpcDummyR = null;
        MemTutorialNpcPK = 0;

        // The two starter soldiers the tutorial grants, in the front and middle rows.
        MemFormation = new uint[] { 0, 1085, 0, 0, 5031, 0, 0, 0, 0 };
        MemSerID = new long[MemFormation.Length];
        for (int i = 0; i < MemSerID.Length; ++i)
        {
            MemSerID[i] = i + 1;
        }
        MemLv = 1;

        // The guided battle's stage (its wave holds the hidden Erega, 10016) and the helper its friend summon
        // step calls in (no player of the server: its user key is -1).
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = TutorialDungeon;
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = new CFriendData { FriendUserPK = -1, LeaderCode = TutorialFriend, LeaderLevel = 1 };
    }

    public void SetTutorialState(Common.BattleTutorial state_)
    {
        TutorialState = state_;
    }

    /// <summary>
    /// Hides what the tutorial has not taught yet: skills, the friend summon and auto battle.
    /// </summary>
    public void SettingGUI()
    {
        CBattleManager.Get.SetMecro(false);
        SkillLock(true);
        FriendLock(true);
    }

    void SkillLock(bool lock_)
    {
        if (MemSkillBG != null)
            MemSkillBG.SetActive(lock_);
    }

    void FriendLock(bool lock_)
    {
        if (MemFriendBG != null)
            MemFriendBG.SetActive(lock_);
        if (MemFriendPanel != null)
            MemFriendPanel.alpha = lock_ ? 0f : 1f;
    }

    IFrameBattle GetFrame()
    {
        return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
    }

    /// <summary>
    /// Starts a talk; with pause_ the battle frame is held in Intro_Talk1 until it is read.
    /// TalkEnd then moves the tutorial on.
    /// </summary>
    void Talk(int talk_, bool pause_)
    {
        if (pause_)
        {
            IFrameBattle frame = GetFrame();
            if (frame != null)
            {
                if (frame.MemLoadLv != Common.eBattleProc.Intro_Talk1)
                    MemResumeProc = frame.MemLoadLv;
                frame.MemLoadLv = Common.eBattleProc.Intro_Talk1;
                MemPaused = true;
            }
        }
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(talk_, TalkEnd);
    }

    /// <summary>
    /// First step: the enemies appear (with their appear effect) and the intro talk starts.
    /// </summary>
    public void IntroTalk()
    {
        TutorialState = Common.BattleTutorial.eINTRO_CREATE;
        CFrameBattle frame = CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameBattle;
        if (frame != null)
        {
            frame.CreateMonster(1);
        }
        Talk(TalkIntro, true);
    }

    /// <summary>
    /// Asks for a normal attack and shows where to tap.
    /// </summary>
    public void NormalAttack()
    {
        TutorialState = Common.BattleTutorial.eNORMAL_ATTACK;
        CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(true);
        Talk(TalkNormalAttack, false);
    }

    /// <summary>
    /// The player ordered the normal attack; it runs on the next attack update.
    /// </summary>
    public void NormalAttackEnd()
    {
        TutorialState = Common.BattleTutorial.eNORMAL_ATTACK_END;
        CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(false);
    }

    /// <summary>
    /// Opens the skills and asks for one.
    /// </summary>
    public void SkillAttack()
    {
        TutorialState = Common.BattleTutorial.eSKILL_ATTACK;
        SkillLock(false);
        Talk(TalkSkillAttack, false);
    }

    /// <summary>
    /// The player ordered a skill; after the talk the battle is free and the skill runs.
    /// </summary>
    public void SkillAttackEnd()
    {
        TutorialState = Common.BattleTutorial.eSKILL_ATTACK_END;
        Talk(TalkSkillEnd, false);
    }

    /// <summary>
    /// From the third turn on: the friend summon is opened and asked for.
    /// </summary>
    public void NextWaveAuto()
    {
        TutorialState = Common.BattleTutorial.eFRIEND_ATTACK;
        FriendLock(false);
        Talk(TalkFriend, false);
    }

    public void ActionFriendAttack()
    {
        TutorialState = Common.BattleTutorial.eACTION_FRIEND;
    }

    /// <summary>
    /// The friend's skill has landed: auto battle is explained next.
    /// </summary>
    public void EndFriendAttack()
    {
        TutorialState = Common.BattleTutorial.eEND_FRIEND_TALK;
        Talk(TalkAuto, false);
    }

    /// <summary>
    /// The player turned auto battle on.
    /// </summary>
    public void ActionAuto()
    {
        TutorialState = Common.BattleTutorial.eAUTO_END;
    }

    public void FloraTalk()
    {
        TutorialState = Common.BattleTutorial.eFLORA_TALK;
        Talk(TalkFlora, false);
    }

    /// <summary>
    /// Every enemy but the hidden Erega is down: Erega's talk, then Erega steps in.
    /// </summary>
    public void DeadAllEnemyTalk()
    {
        MemChangeErega = false;
        MemEregaTalk = true;
        CBattleManager.Get.SetMecro(false);
        Talk(TalkErega, true);
    }

    /// <summary>
    /// Erega's walk in has ended: the real unit takes the model's place and attacks.
    /// </summary>
    public void EndMove1()
    {
        if (MemTutorialNPC != null)
        {
            MemTutorialNPC.SetActive(false);
        }
        if (MemTutorialNPCEfc != null)
        {
            MemTutorialNPCEfc.SetActive(false);
        }
        if (CCharMngr.Get.MemCharData.ContainsKey(MemTutorialNpcPK))
        {
            CBattleChr erega = CCharMngr.Get.MemCharData[MemTutorialNpcPK];
            erega.MemBattleInfo.TypeTutorial = false;
            erega.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Erega is back in place after the attack.
    /// </summary>
    public void EndMove2()
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(MemTutorialNpcPK))
        {
            CCharMngr.Get.MemCharData[MemTutorialNpcPK].MemAnimator.CrossFade("Idle", 0.3f, 0, 0f);
        }
    }

    /// <summary>
    /// A talk has been read: the step after it, and the held frame goes on.
    /// </summary>
    void TalkEnd()
    {
        if (MemEregaTalk)
        {
            MemEregaTalk = false;
            TutorialState = Common.BattleTutorial.eEREGA_ATTACK;
            EndMove1();
        }
        else switch (TutorialState)
        {
            case Common.BattleTutorial.eINTRO_CREATE:
                TutorialState = Common.BattleTutorial.eINTRO_TALK_START;
                break;
            case Common.BattleTutorial.eSKILL_ATTACK_END:
                TutorialState = Common.BattleTutorial.eFREE_ATTACK;
                break;
            case Common.BattleTutorial.eEND_FRIEND_TALK:
                TutorialState = Common.BattleTutorial.eAUTO_ATTACK;
                break;
            case Common.BattleTutorial.eFLORA_TALK:
                // The attack step holds itself while Flora talks.
                TutorialState = Common.BattleTutorial.Nothing;
                break;
        }

        if (MemPaused)
        {
            MemPaused = false;
            IFrameBattle frame = GetFrame();
            if (frame != null)
            {
                frame.MemLoadLv = MemResumeProc;
            }
        }
    }

    /// <summary>
    /// Runs while the frame is held in Intro_Talk1: types the talk.
    /// </summary>
    public void Update()
    {
        CSingleton<CTalkTutorialManager>.GetInst.IsTalk();
    }
}
