/*
 * Runs the turn-based battle flow through one lazily created shared instance that holds per-battle
 * state: waves, turns, whose turn it is, timers and who has acted. Init resets that state for a
 * battle type. At the start of each turn, InitAttack fills CSkillManager's ready list with the
 * acting team's characters that can still do something. AttackUpdate (automatic) or ManualAttack
 * (player commands) then take characters off that list one at a time, issue a normal attack
 * through Attack or a skill through Skill, and record them in MemEndAttackID. Skill only stages
 * the caster; the next Update plays the cut-in and tweens the character, whose "ReserveSkill"
 * callback fires afterwards. The Is/Check predicates scan CCharMngr's character table to tell when
 * animations, hits and revivals have settled.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FMOD_SeldaNo;
using Common;

public class CBattleManager
{
    /// <summary>
    /// Used twice: as Define.BuffViewTime in BuffBattle, and as the minimum number of seconds
    /// between siege weapon attacks in AttackWeapon.
    /// </summary>
    public const float MemAtkGlobalTime = 0.1f;

    /// <summary>
    /// Backing field for Get; it is created on first access and nothing in this class clears it.
    /// </summary>
    private static CBattleManager MyInstance = null;
    public long MemFriendUserPK;
    /// <summary>
    /// While this or MemWaveProc is true, IsAction reports busy, AttackUpdate, CounterAttack and
    /// AttackWeapon return true at once, and ManualAttack returns false.
    /// </summary>
    public bool MemLostProc = false;
    public bool MemWaveProc = false;
    /// <summary>
    /// Any positive value pauses attack processing in the same way as MemWaveProc and MemLostProc.
    /// </summary>
    public int MemNextWave = 0;
    public int MemNowWave = 0;
    /// <summary>
    /// Counts calls to StartTeamTurnEffect. While it is zero, non-Warfare battles skip the turn
    /// banner. In the free-attack tutorial step, ManualAttack advances the wave automatically once
    /// this reaches 3.
    /// </summary>
    public int MemNowTurn = 0;
    private float MemOldTick = 0.0f;
    public int MemIsAction = 0;
    /// <summary>
    /// Battle clock in real seconds, advanced by Update only after the battle tutorial has ended.
    /// Update sets it back to zero while the tutorial is running.
    /// </summary>
    public float MemSecond = 0.0f;
    /// <summary>
    /// InitAttack sets this to float.MaxValue, and each attacker processed by AttackUpdate sets it
    /// to zero.
    /// </summary>
    public float MemAttackDelayTime = 0.0f;
    /// <summary>
    /// The acting team. Cast to int, it indexes MemFormationID, and XOR with 1 gives the other
    /// side's index, so the team values work as the indices 0 and 1 (0 ^ 1 = 1, 1 ^ 1 = 0).
    /// </summary>
    public eTeamType MemNowTurnType;
    public int MemDropType = 3;
    public int MemDropItem = 1;
    public uint MemReserveGlobalSkill = 0;
    public int MemAreaNextRank;
    public int MemAreaCash;
    public GameObject MemMapObj = null;
    public float MemTimeScale = 1.0f;
    public float MemGameSpeed = 1.0f; //스피드 조절
    public float MemAniKeySpeed = 1.0f; //스피드 조절
    public float NORMAL_SPEED = 1.4f;
    public float MAX_SPEED = 2.2f;
    public float ARENA_SPEED = 2.0f;
    public float BATTLE_SPEED = 1.4f;
    public bool MemIntroBattle;
    /// <summary>
    /// AutoSkill compares this with 1 and 2, the values of eAutoMode.Attack and eAutoMode.Skill.
    /// Mode 1 boosts the normal-attack targeting weight and mode 2 boosts the weights of the first
    /// two skills.
    /// </summary>
    public int MemAutoModeType;
    public enum eAutoMode { Normal = 0, Attack = 1, Skill = 2 }

    /// <summary>
    /// Both IDs are cleared to 0 after each action. ManualAttack treats a MemNowAtk of 0 as "no
    /// character selected" and then picks the head of the ready list.
    /// </summary>
    public long MemNowTargetID = 0;
    public long MemNowAtk = 0;
    public GameObject MemAttackEffect = null;
    public GameObject MemTargetEffect = null;

    /// <summary>
    /// When true, StartWaveEffect shows the boss appearance instead of the wave banner, or nothing
    /// at all in Warfare.
    /// </summary>
    public bool MemBossWave = false;

    public float MemRaidCumulateHP = 0.0f;
    public float MemRaidTIME = 0.0f;
    /// <summary>
    /// AutoSkill forces the fourth skill for characters with data IDs above 1000000 once this
    /// reaches 100 or more.
    /// </summary>
    public int MemRaidGauge = 0;
    private bool MemNoRaidMecro = false;
    public bool NoRaidMecro { get { return this.MemNoRaidMecro; } }
    public void SetNoRaidMecro(bool state_) { this.MemNoRaidMecro = state_; }
    private bool MemMecro = false;
    public bool Mecro { get { return this.MemMecro; } }
    public void SetMecro(bool state_) { this.MemMecro = state_; }
    /// <summary>
    /// Set by Init. It chooses which formation is initialised and whether the Raid or the regular
    /// battle UI receives skill data.
    /// </summary>
    public eBattleType MemBattleType;

    #region Vibration Setting
    public bool MemVibration = true;
    #endregion

    public Color MemAmbientLight = Color.black;

    /// <summary>
    /// Experience summary for one soldier slot on the battle-clear result. GapExp holds the gain
    /// computed by SetClearExpSoldier.
    /// </summary>
    public class SoldierInfo
    {
        public int maxLv = 0;
        public int IconImg = 0;
        public string Name;
        public uint OldExp = 0;
        public uint NewExp = 0;
        public uint GapExp = 0;
    }
    /// <summary>
    /// Five slots. Init sets every one to null, and SetClearExpSoldier fills one by index, so num_
    /// must be 0 to 4 or the array access throws.
    /// </summary>
    public SoldierInfo[] MemSoldierInfo = new SoldierInfo[5];
    /// <summary>
    /// Replaces slot num_ with a fresh record. GapExp is computed in uint: Old 100 and New 250 give
    /// 150, and under C#'s default unchecked arithmetic a NewExp_ below OldExp_ wraps around to a
    /// large value.
    /// </summary>
    public void SetClearExpSoldier(int maxLv_, int num_, string name_, int IconImg_, uint OldExp_, uint NewExp_)
    {
        this.MemSoldierInfo[num_] = new SoldierInfo();
        this.MemSoldierInfo[num_].maxLv = maxLv_;
        this.MemSoldierInfo[num_].Name = name_;
        this.MemSoldierInfo[num_].IconImg = IconImg_;
        this.MemSoldierInfo[num_].OldExp = OldExp_;
        this.MemSoldierInfo[num_].NewExp = NewExp_;
        this.MemSoldierInfo[num_].GapExp = NewExp_ - OldExp_;
    }

    /// <summary>
    /// Set by ManualAttack when it summons the friend and cleared again in the same call, together
    /// with CSkillManager.MemFriend. If no friend PK is selected it stays false, MemFriend stays
    /// true, and ManualAttack keeps returning false.
    /// </summary>
    public bool AtkFriend = false;
    
    //BM Effect Part
    private CBMBattleStart MemBattleStart = new CBMBattleStart();
    /// <summary>
    /// These effect objects are rebuilt by Init and set to null by Destroy, so the Start/Is effect
    /// methods and EffectUpdate must not run between Destroy and the next Init.
    /// </summary>
    private CBMBossAppear MemBossAppear = new CBMBossAppear();
    private CBMBattleLose MemLostBattle = new CBMBattleLose();
    private CBMBattleWin MemWinBattle = new CBMBattleWin();
    private CBMPriority MemPriority = new CBMPriority();
    private CBMNextAttack MemNextAttack = new CBMNextAttack();
    private CBMCounterAttack MemCounterAttack = new CBMCounterAttack();

    //Manual Part
    public int MemFormationMax = 3;

    /// <summary>
    /// Three-entry row and column arrays for each side, all zeroed by Init.
    /// </summary>
    public int[] MemBingoRow = new int[3];
    public int[] MemBingoCol = new int[3];
    public int[] MemEnmyBingoRow = new int[3];
    public int[] MemEnmyBingoCol = new int[3];

    /// <summary>
    /// Characters waiting to counterattack. CounterAttack handles them in order from index 0.
    /// </summary>
    public List<CBattleChr> MemCounterAtkList = new List<CBattleChr>();

    /// <summary>
    /// PKs of characters that have already acted this turn. InitAttack clears it,
    /// CheckEndAttack(CBattleChr) searches it one entry at a time, and FriendMoveAtk adds the
    /// friend's user PK.
    /// </summary>
    public List<long> MemEndAttackID = new List<long>();

    /// <summary>
    /// Seconds left before Update opens the attack guide. It restarts at 5 whenever the player is
    /// not idle on their own turn, or on any click or touch while auto skill is off.
    /// </summary>
    public float MemTimeOpenGuide = 5.0f;

    /// <summary>
    /// Set together by Skill: the caster's object, a delay that is always set to 0, and the
    /// zero-based skill slot. Update uses all three once and then sets MemDelayChr back to null.
    /// </summary>
    GameObject MemDelayChr = null;
    float MemDelaySkill = 0.0f;
    int MemDelaySkillNum = 0;
    /// <summary>
    /// Set to true when the Warfare next-wave camera zoom starts.
    /// </summary>
    private bool MemGateRun = false;

    public bool MemFirstATB = false;

    /// <summary>
    /// Local scale that a non-raid skill caster is tweened to before its skill fires.
    /// </summary>
    private float MemCharSize = 1.15f;
    private int TestSkill = 1;

    /// <summary>
    /// Creates the instance on first access. Methods here call Get and this interchangeably; both
    /// refer to the same object once Get has run.
    /// </summary>
    public static CBattleManager Get
    {
        get
        {
            if (MyInstance == null)
                MyInstance = new CBattleManager();

            return MyInstance;
        }
    }
    /// <summary>
    /// Counts AttackUpdate passes that reach the attacker step; InitAttack resets it.
    /// </summary>
    public int MemAttackIndex = 0;

    /// <summary>
    /// Makes sure the weapon camera plays only on the first successful weapon attack after
    /// StartWeapon.
    /// </summary>
    private bool MemWeaponCamEffc = false;
    /// <summary>
    /// Seconds since the last weapon attack. StartWeapon sets it to float.MaxValue so that the
    /// first weapon fires without waiting.
    /// </summary>
    public float MemSiegeDelayTime = 0.0f;
    /// <summary>
    /// Position of the next weapon slot to try, counted from StartWeapon.
    /// </summary>
    private int MemAtkWeaponIdx = 0;
    public CBattleManager()
    {

    }

    /// <summary>
    /// Busy while a wave change or loss is in progress, or while any character has not settled
    /// according to IsEndAtkAni.
    /// </summary>
    public bool IsAction()
    {
        if (true == Get.MemWaveProc || true == Get.MemLostProc)
            return true;

        return !Get.IsEndAtkAni();
    }

    /// <summary>
    /// Returns false at the first character that is still in its attack animation, has missile
    /// effects alive, or is moving in as the friend. It also returns false for a character at 0 HP
    /// with a revival pending whose state is still Dead or Die. An empty table gives true.
    /// </summary>
    public bool IsEndAtkAni()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if (false == item.Value.MemEndAtkAni || 0 < item.Value.MemMissileEfcNum || true == item.Value.MemFriendMove)
                return false;

            if (0 >= item.Value.MemChrStatus.MemHp && 0 < item.Value.MemBuffSt.Revival)
            {
                if (AniState.Dead == item.Value.MemState || AniState.Die == item.Value.MemState)
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True when some character at 0 HP with a revival buff is still in a Dead or Die state, which
    /// means the revival has not played yet.
    /// </summary>
    public bool IsPassRevival()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if (0 >= item.Value.MemChrStatus.MemHp && 0 < item.Value.MemBuffSt.Revival)
            {
                if (AniState.Dead == item.Value.MemState || AniState.Die == item.Value.MemState)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Works like IsEndAtkAni but waits on first hits: any character whose first hit has not
    /// landed, whose last buff hit is still pending, or whose revival is still lying dead makes the
    /// result false. AttackUpdate waits on it before starting the next attacker.
    /// </summary>
    public bool CheckFirstHit()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if (false == item.Value.MemFirstHit || true == item.Value.MemLastBuffHit)
                return false;

            if (0 >= item.Value.MemChrStatus.MemHp && 0 < item.Value.MemBuffSt.Revival)
            {
                if (AniState.Dead == item.Value.MemState || AniState.Die == item.Value.MemState)
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Checks the opposing side's grid. A cell counts as alive if it is not marked ReserveDead or
    /// still has a revival pending. Any living non-tutorial character gives false at once. Tutorial
    /// characters are remembered, and in Warfare the opposing gate must also be ReserveDead.
    /// </summary>
    public bool CheckEnemyALLDead()
    {
        long TutorialPK = 0;

        for (int i = 0; i < (CBattleManager.Get.MemFormationMax * CBattleManager.Get.MemFormationMax); i++)
        {
            int tempRow = i / CBattleManager.Get.MemFormationMax;
            int tempCol = i % CBattleManager.Get.MemFormationMax;
       
            // XOR with 1 selects the side that is not acting, so this checks the acting team's
            // opponents.
            long tempSoldier = CCharMngr.Get.MemFormationID[((int)CBattleManager.Get.MemNowTurnType ^ 1)][tempRow, tempCol];
            if (true == CCharMngr.Get.MemCharData.ContainsKey(tempSoldier))
            {
                if (false == CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.ReserveDead ||
                    0 < CCharMngr.Get.MemCharData[tempSoldier].MemBuffSt.Revival)
                {
                    if (false == CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.TypeTutorial)
                        return false;

                    TutorialPK = tempSoldier;
                }
            }
        }
        // Only tutorial characters are left. The tutorial manager is flagged to switch over, and
        // the battle is still reported as not won.
        if (0 < TutorialPK)
        {
            CSingleton<CBattleTutorialManager>.GetInst.MemChangeErega = true;
            return false;
        }

        if (CBattleManager.Get.MemBattleType == eBattleType.Warfare)
        {
            // The gate is the opponent's weapon in column 0. A zero PK or an unknown PK skips this
            // check.
            long tempGate = CCharMngr.Get.MemFormationWeapon[((int)CBattleManager.Get.MemNowTurnType ^ 1), 0];

            if (0 < tempGate && true == CCharMngr.Get.MemCharData.ContainsKey(tempGate))
            {
                if (false == CCharMngr.Get.MemCharData[tempGate].MemBattleInfo.ReserveDead)
                    return false;
            }
        }

        return true;
    }

    /// <summary>
    /// False only while the attacker recorded in the target's attack info still exists and has not
    /// landed its last hit. If that attacker is not in the table, the result is true.
    /// </summary>
    public bool CheckEndHit(CBattleChr target_)
    {
        if (true == CCharMngr.Get.MemCharData.ContainsKey(target_.MemAtkInfo.AttackPk) &&
            false == CCharMngr.Get.MemCharData[target_.MemAtkInfo.AttackPk].MemLastHit)
            return false;

        return true;
    }

    /// <summary>
    /// True while any character is playing its attack or one of its four skill animations, or still
    /// has missiles in flight. The overload below instead checks whether one character has already
    /// acted.
    /// </summary>
    public bool CheckEndAttack()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if (AniState.Attack == item.Value.MemNowAni ||
                AniState.Skill01 == item.Value.MemNowAni ||
                AniState.Skill02 == item.Value.MemNowAni ||
                AniState.Skill03 == item.Value.MemNowAni ||
                AniState.Skill04 == item.Value.MemNowAni ||
                0 < item.Value.MemMissileEfcNum)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Resets the battle for battleType_. In order, it clears the manual queue and turn count,
    /// rebuilds the effect objects, zeroes the grid arrays and result slots, loads the time limits,
    /// initialises the formation for this type, resets the wave counters, and creates the effects
    /// with their play flags cleared.
    /// </summary>
    public void Init(eBattleType battleType_)
    {
        CSkillManager.Get.MemManualReady.Clear();

        CBattleManager.Get.MemNowTurn = 0;
        this.MemBattleStart = new CBMBattleStart();
        this.MemBossAppear = new CBMBossAppear();
        this.MemLostBattle = new CBMBattleLose();
        this.MemWinBattle = new CBMBattleWin();
        this.MemPriority = new CBMPriority();
        this.MemNextAttack = new CBMNextAttack();
        this.MemCounterAttack = new CBMCounterAttack();

        this.MemBingoRow[0] = 0;
        this.MemBingoRow[1] = 0;
        this.MemBingoRow[2] = 0;

        this.MemBingoCol[0] = 0;
        this.MemBingoCol[1] = 0;
        this.MemBingoCol[2] = 0;
        this.MemEnmyBingoRow[0] = 0;
        this.MemEnmyBingoRow[1] = 0;
        this.MemEnmyBingoRow[2] = 0;

        this.MemEnmyBingoCol[0] = 0;
        this.MemEnmyBingoCol[1] = 0;
        this.MemEnmyBingoCol[2] = 0;
        this.AtkFriend = false;
        this.MemFriendUserPK = 0;

        for (int i = 0; i < this.MemSoldierInfo.Length; ++i)
        {
            this.MemSoldierInfo[i] = null;
        }
        this.MemBossWave = false;

        this.MemTimeOpenGuide = 5.0f;

        this.MemBattleType = battleType_;



        this.MemFormationMax = 3;

        int WarfareEndTime;
        // Each time limit is read from a string table entry and parsed as an integer. Text such as
        // "240" sets 240 seconds; text that does not parse falls back to 180 for Warfare and 600
        // for the others.
        if (int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2584), out WarfareEndTime))
        {
            Define.WarfareEndTIME = WarfareEndTime;
        }
        else
        {
            Define.WarfareEndTIME = 180;
        }
        int RaidEndTime;
        if (int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2585), out RaidEndTime))
        {
            Define.RaidEndTIME = RaidEndTime;
        }
        else
        {
            Define.RaidEndTIME = 600;
        }
        int BattleEndTime;
        if (int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2586), out BattleEndTime))
        {
            Define.BattleEndTIME = BattleEndTime;
        }
        else
        {
            Define.BattleEndTIME = 600;
        }
        int ArenaEndTime;
        if (int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2587), out ArenaEndTime))
        {
            Define.ArenaEndTIME = ArenaEndTime;
        }
        else
        {
            Define.ArenaEndTIME = 600;
        }

        // Battle types not listed here get no formation initialisation.
        switch (battleType_)
        {
            case eBattleType.Normal:
            case eBattleType.Arena:
            case eBattleType.Week:
            case eBattleType.DestinyTower:
            case eBattleType.GuildBattle:
                {
                    CBattleFormation.Get.Init();
                }
                break;
            case eBattleType.Warfare:
                {
                    CWarfareFormation.Get.Init();
                }
                break;
            case eBattleType.Raid:
                {
                    CRaidFormation.Get.Init();
                }
                break;
        }

        // The wave and loss flags are cleared after the formation is set up, so attack processing
        // is unblocked for the new battle.
        this.MemLostProc = false;
        this.MemWaveProc = false;
        this.MemNextWave = 0;
        this.MemNowWave = 0;
        this.MemOldTick = 0.0f;
        this.MemIsAction = 0;
        this.MemSecond = 0.0f;
        this.MemDropType = 3;
        this.MemDropItem = 1;

        MemBossAppear.CreateEffect();
        MemLostBattle.CreateEffect();
        MemWinBattle.CreateEffect();
        MemPriority.CreateEffect();

        this.MemReserveGlobalSkill = 0;

        MemNowAtk = 0;
        MemNowTargetID = 0;

        // The play flags are cleared after CreateEffect so that IsWinEffect, IsLostEffect and
        // IsMemBossEffect report idle at the start.
        this.MemWinBattle.MemIsPlay = false;
        this.MemLostBattle.MemIsPlay = false;
        this.MemBossAppear.MemIsPlay = false;
    }

    /// <summary>
    /// Drops the effect objects. Init must run again before any effect method is called.
    /// </summary>
    public void Destroy()
    {
        this.MemBattleStart = null;
        this.MemBossAppear = null;
        this.MemLostBattle = null;
        this.MemWinBattle = null;
        this.MemPriority = null;
        this.MemNextAttack = null;
        this.MemCounterAttack = null;
    }

    /// <summary>
    /// Advances the win, lose and boss effects; it needs to be called every frame while they play.
    /// </summary>
    public void EffectUpdate()
    {
        MemWinBattle.Update();
        MemLostBattle.Update();
        MemBossAppear.Update();
    }

    /// <summary>
    /// Starts a turn. It clears the per-turn lists, sets the attack delay to float.MaxValue and
    /// resets the index. It then walks the acting team's grid in row-major order, (0,0), (0,1), …
    /// (2,2), and adds every character that belongs to that team and passes CheckCharAction. The
    /// ready list therefore acts in grid order.
    /// </summary>
    public void InitAttack()
    {
        MemCounterAtkList.Clear();
        MemEndAttackID.Clear();
        MemAttackDelayTime = float.MaxValue;
        MemAttackIndex = 0;
        CSkillManager.Get.MemManualReady.Clear();
        CSkillManager.Get.MemReserveManual = null;
        for (int i = 0; i < (CBattleManager.Get.MemFormationMax * CBattleManager.Get.MemFormationMax); i++)
        {
            int tempRow = i / CBattleManager.Get.MemFormationMax;
            int tempCol = i % CBattleManager.Get.MemFormationMax;
            long tempSoldier = CCharMngr.Get.MemFormationID[(int)CBattleManager.Get.MemNowTurnType][tempRow, tempCol];

            if (true == CCharMngr.Get.MemCharData.ContainsKey(tempSoldier))
            {
                CBattleChr tempBattileChr = CCharMngr.Get.MemCharData[tempSoldier];

                if (CBattleManager.Get.MemNowTurnType == tempBattileChr.MemBattleInfo.AllyType && true == CheckCharAction(tempBattileChr))
                {
                    CSkillManager.Get.MemManualReady.Add(tempSoldier);
                }
            }
        }
    }
    /// <summary>
    /// Tests whether skill slot skillIdx_ (1-based) has something to act on for SerID. It returns
    /// false when the skill data is missing, and true when the character is unknown or the skill
    /// has no listed condition. Resurrection needs a same-team character from the same creation
    /// wave at 0 HP or less. Heal needs any own-grid character below max HP. DebuffDispel needs a
    /// same-team debuff, and BuffDispel a same-team buff.
    /// </summary>
    private bool CheckReserveSkill(long SerID, int skillIdx_)
    {
        if (CCharMngr.Get.MemCharData.ContainsKey(SerID))
        {
            var tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[SerID].MemChrStatus.MemDataID);
            var tempSkill = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[skillIdx_ - 1]);

            if (null == tempSkill) return false;

            int tempAllyType = (int)CCharMngr.Get.MemCharData[SerID].MemBattleInfo.AllyType;

            switch (tempSkill.SkillEmployCondition)
            {
                case eSkillEnployCondition.Resurrection:
                {
                    foreach (var item in CCharMngr.Get.MemCharData)
                    {
                        if ((int)item.Value.MemBattleInfo.AllyType == tempAllyType
                            && item.Value.MemCreateWave ==
                            CCharMngr.Get.MemCharData[SerID].MemCreateWave
                            && 0 >= item.Value.MemChrStatus.MemHp)
                        {
                            return true;
                        }
                    }
                }
                return false;

                case eSkillEnployCondition.Heal:
                {
                    for (int i = 0; i < CBattleManager.Get.MemFormationMax; i++)
                    {
                        for (int k = 0; k < CBattleManager.Get.MemFormationMax; k++)
                        {
                            long pk = CCharMngr.Get.MemFormationID[tempAllyType][i, k];
                            // MemCharData is indexed without ContainsKey, so every positive PK in
                            // the grid must be present in the table.
                            if (0 < pk &&
                                CCharMngr.Get.MemCharData[pk].MemChrStatus.MemMaxHp >
                                CCharMngr.Get.MemCharData[pk].MemChrStatus.MemHp)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;

                case eSkillEnployCondition.DebuffDispel:
                {
                    foreach (var item in CCharMngr.Get.MemCharData)
                    {
                        if ((int)item.Value.MemBattleInfo.AllyType == tempAllyType)
                        {
                            foreach (var buff in item.Value.MemBuffList)
                            {
                                var tempBuff = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(buff.MemID);
                                if (tempBuff.BuffType == eBuffType.Debuff) return true;
                            }
                        }
                    }
                }
                return false;

                case eSkillEnployCondition.BuffDispel:
                {
                    foreach (var item in CCharMngr.Get.MemCharData)
                    {
                        if ((int)item.Value.MemBattleInfo.AllyType == tempAllyType)
                        {
                            foreach (var buff in item.Value.MemBuffList)
                            {
                                var tempBuff = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(buff.MemID);
                                if (tempBuff.BuffType == eBuffType.Buff) return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Decides whether a character can do anything this turn. Tired characters cannot. Otherwise
    /// the normal attack and each of the four skills are evaluated, and at least one must remain
    /// usable. Even then the character must have HP above 0, the Action buff flag, and not be
    /// marked ReserveDead.
    /// </summary>
    public bool CheckCharAction(CBattleChr btChr)
    {
        if (AniState.Tired != btChr.MemState)
        {
            BattleChrStatus tempStatus = btChr.MemChrStatus;
            var tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(btChr.MemChrStatus.MemDataID);

            // All four skill slots are looked up. A null slot skips the checks below and keeps
            // CheckReserveSkill's result, which is false for missing skill data.
            CActSkillData[] tempSkillData = new CActSkillData[4];
            tempSkillData[0] = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[0]);
            tempSkillData[1] = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[1]);
            tempSkillData[2] = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[2]);
            tempSkillData[3] = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[3]);

            bool[] tempAction = new bool[4];
            bool tempNormalAttack = true;

            tempAction[0] = this.CheckReserveSkill(btChr.MemPkID, 1);
            tempAction[1] = this.CheckReserveSkill(btChr.MemPkID, 2);
            tempAction[2] = this.CheckReserveSkill(btChr.MemPkID, 3);
            tempAction[3] = this.CheckReserveSkill(btChr.MemPkID, 4);

            // Normal attack is blocked when NormalAtk is off, or when the character is not long
            // range and NearAtk is off.
            if (false == btChr.MemBuffSt.NormalAtk)
                tempNormalAttack = false;
            if (eDistance.Long != tempData.MemAttackType && false == btChr.MemBuffSt.NearAtk)
                tempNormalAttack = false;
            // SkillAttack off blocks all four skills, whatever CheckReserveSkill returned.
            if (false == btChr.MemBuffSt.SkillAttack)
            {
                tempAction[0] = false;
                tempAction[1] = false;
                tempAction[2] = false;
                tempAction[3] = false;
            }

            for (int i = 0; i < 4; ++i)
            {
                if (null != tempSkillData[i])
                {
                    // A skill is blocked while its cooldown is above 0, or when it is not long
                    // range and NearAtk is off.
                    if (0 < btChr.MemCoolDownTime[i].MemSkill)
                        tempAction[i] = false;
                    if (!btChr.MemBuffSt.NearAtk && eDistance.Long != tempSkillData[i].Distance)
                        tempAction[i] = false;

                    // The condition is then checked again against the grid with stricter rules.
                    // For example, Heal here needs someone whose MemHp / MemMaxHp is below 0.98,
                    // not just any missing HP.
                    if (true == tempAction[i])
                    {
                        if (eSkillEnployCondition.Heal == tempSkillData[i].SkillEmployCondition)
                        {
                            tempAction[i] = false;
                            for (int Row = 0; Row < 3; ++Row)
                            {
                                for (int Col = 0; Col < 3; ++Col)
                                {
                                    long tempID = CCharMngr.Get.MemFormationID[(int)btChr.MemBattleInfo.AllyType][Row, Col];
                                    if (0 < tempID)
                                    {
                                        float tempHealPer = CCharMngr.Get.MemCharData[tempID].MemChrStatus.MemHp / CCharMngr.Get.MemCharData[tempID].MemChrStatus.MemMaxHp;
                                        if (0.98f > tempHealPer)
                                        {
                                            tempAction[i] = true;
                                            // The inner break leaves the column loop; the check
                                            // after it leaves the row loop, so the scan stops at
                                            // the first match.
                                            break;
                                        }
                                    }
                                }
                                if (true == tempAction[i])
                                {
                                    break;
                                }
                            }
                        }
                        if (eSkillEnployCondition.Resurrection == tempSkillData[i].SkillEmployCondition)
                        {
                            tempAction[i] = false;
                            for (int Row = 0; Row < 3; ++Row)
                            {
                                for (int Col = 0; Col < 3; ++Col)
                                {
                                    long tempID = CCharMngr.Get.MemFormationID[(int)btChr.MemBattleInfo.AllyType][Row, Col];
                                    if (0 < tempID &&
                                        0 >= CCharMngr.Get.MemCharData[tempID].MemChrStatus.MemHp)
                                    {
                                        tempAction[i] = true;
                                        break;
                                    }
                                }
                                if (true == tempAction[i])
                                {
                                    break;
                                }
                            }
                        }
                        if (eSkillEnployCondition.DebuffDispel == tempSkillData[i].SkillEmployCondition)
                        {
                            tempAction[i] = false;
                            for (int Row = 0; Row < 3; ++Row)
                            {
                                for (int Col = 0; Col < 3; ++Col)
                                {
                                    long tempID = CCharMngr.Get.MemFormationID[(int)btChr.MemBattleInfo.AllyType][Row, Col];
                                    if (0 < tempID)
                                    {
                                        foreach (var item in CCharMngr.Get.MemCharData[tempID].MemBuffList)
                                        {
                                            var tempBuff = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(item.MemID);

                                            if (eBuffType.Debuff == tempBuff.BuffType)
                                            {
                                                tempAction[i] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (true == tempAction[i])
                                {
                                    break;
                                }
                            }
                        }
                        if (eSkillEnployCondition.BuffDispel == tempSkillData[i].SkillEmployCondition)
                        {
                            tempAction[i] = false;
                            for (int Row = 0; Row < 3; ++Row)
                            {
                                for (int Col = 0; Col < 3; ++Col)
                                {
                                    // BuffDispel looks at the opposing grid (AllyType XOR 1) for a
                                    // buff to remove, while DebuffDispel above looks at the
                                    // caster's own grid.
                                    long tempID = CCharMngr.Get.MemFormationID[((int)btChr.MemBattleInfo.AllyType ^ 1)][Row, Col];
                                    if (0 < tempID)
                                    {
                                        foreach (var item in CCharMngr.Get.MemCharData[tempID].MemBuffList)
                                        {
                                            var tempBuff = CSingleton<COtherXMLParser>.GetInst.GetBuffBaseData(item.MemID);

                                            if (eBuffType.Buff == tempBuff.BuffType)
                                            {
                                                tempAction[i] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (true == tempAction[i])
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (true == tempNormalAttack ||
                true == tempAction[0] ||
                true == tempAction[1] ||
                true == tempAction[2] ||
                true == tempAction[3])
            {
                // These checks apply even when an option is usable, so a dead or disabled
                // character is never queued.
                if (0 < tempStatus.MemHp && true == btChr.MemBuffSt.Action && false == btChr.MemBattleInfo.ReserveDead)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True when btChr has already acted this turn, found by a linear search of MemEndAttackID.
    /// </summary>
    public bool CheckEndAttack(CBattleChr btChr)
    {
        foreach (var item in Get.MemEndAttackID)
        {
            if (btChr.MemPkID == item)
                return true;
        }

        return false;
    }

    /// <summary>
    /// On an ally turn outside Warfare with the friend flag set, opens the friend UI and clears the
    /// flag. The friend is summoned only if a friend with a non-zero user PK is selected.
    /// </summary>
    public void StartAttack()
    {
        if (eTeamType.Ally == Get.MemNowTurnType &&
            eBattleType.Warfare != Get.MemBattleType && true == CSkillManager.Get.MemFriend)
        {
            CSingleton<CGUIBattleControl>.GetInst.GoBattleFriend();
            CSkillManager.Get.MemFriend = false;

            if (0 != CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK)
                FriendAttack();
        }
    }

    /// <summary>
    /// One automatic attack step. It returns true while blocked or waiting, and false once the
    /// ready list is empty and all first hits have landed, which ends the turn. The head attacker
    /// is handled only when first hits have settled, the enemy is not wiped out, no skill is staged
    /// and no effect camera is playing.
    /// </summary>
    public bool AttackUpdate()
    {
        if (true == MemWaveProc || true == MemLostProc || 0 < MemNextWave)
            return true;

        // If the list is empty but first hits are still pending, processing continues; the
        // attacker step below also needs CheckFirstHit, so index 0 is never read from an empty
        // list.
        if (0 >= CSkillManager.Get.MemManualReady.Count && true == CheckFirstHit())
            return false;

        if (null == CSkillManager.Get.MemReserveManual)
        {
            // During these two friend tutorial steps, with no manual command reserved, the step
            // waits and returns true.
            switch (CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                case BattleTutorial.eACTION_FRIEND:
                case BattleTutorial.eEND_FRIEND_TALK:
                    return true;
                default:
                    break;
            }
        }

        if (true == CheckFirstHit() && false == CheckEnemyALLDead() && null == MemDelayChr && false == CTriggerManager.Get.IsEffectCam())
        {
            long tempAtk = CSkillManager.Get.MemManualReady[0];
            // Only a character present in the table is removed from the list. A PK that is missing
            // stays at the head, and MemAttackIndex still advances.
            if (true == CCharMngr.Get.MemCharData.ContainsKey(tempAtk))
            {
                // Only living, non-tutorial mercenaries actually attack. Other characters fall
                // through, have their markers removed, and are marked as done without acting.
                if (0 < CCharMngr.Get.MemCharData[tempAtk].MemChrStatus.MemHp
                    && false == CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.TypeTutorial
                    && eTypeBattleObj.Mercenary == CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.TypeBattleObj)
                {
                    // A character already marked ReserveDead gets its reservation and the shared
                    // IDs cleared, and an error is logged instead of an attack.
                    if (true == CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.ReserveDead)
                    {
                        CCharMngr.Get.MemCharData[tempAtk].MemReserveSkill = -1;
                        MemAttackDelayTime = 0.0f;
                        CSkillManager.Get.MemReserveManual = null;
                        MemNowAtk = 0;
                        MemNowTargetID = 0;
                        CLog.LogError(CCharMngr.Get.MemCharData[tempAtk].MemChrStatus.MemDataID + ", NO ATK ReserveDead TRUE HP = " + CCharMngr.Get.MemCharData[tempAtk].MemChrStatus.MemHp); 
                    }
                    else if (true == CCharMngr.Get.MemCharData[tempAtk].MemBuffSt.Action)
                    {
                        var tempGlobalSkill = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;

                        // In the Warfare intro, during the first-attack tutorial step, the turn of
                        // the character with PK 5 triggers the tutorial's LastAttack.
                        if (true == Get.MemIntroBattle &&
                                CSingleton<CWarfareTutorialManager>.GetInst.TurorialState == Common.WarfareTutorial.eFRIST_ATTACK &&
                                tempAtk == 5)
                        {
                            CSingleton<CWarfareTutorialManager>.GetInst.LastAttack();
                        }

                        // The action is chosen automatically on enemy turns, when the AutoSkill
                        // preference is 1, or in Arena and Warfare scenes. AutoSkill runs when
                        // nothing is reserved, while the Warfare tutorial is still running, or
                        // during the Erega attack step, which then forces the tutorial NPC's first
                        // skill.
                        if (eTeamType.Enemy == Get.MemNowTurnType || 1 == PlayerPrefs.GetInt("AutoSkill") ||
                            tempGlobalSkill is CFrameArena || tempGlobalSkill is CFrameWarfare)
                        {
                            if (-1 == CCharMngr.Get.MemCharData[tempAtk].MemReserveSkill || Common.WarfareTutorial.eEND_TUTORIAL != CSingleton<CWarfareTutorialManager>.GetInst.TurorialState || CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
                            {
                                AutoSkill(tempAtk);
                            }
                            if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEREGA_ATTACK)
                                CCharMngr.Get.MemCharData[CSingleton<CBattleTutorialManager>.GetInst.MemTutorialNpcPK].MemReserveSkill = 1;
                        }

                        // A reservation of 0 means normal attack, 1 to 4 mean a skill slot, and -1
                        // means no action. It is reset to -1 afterwards in every case.
                        if (0 == CCharMngr.Get.MemCharData[tempAtk].MemReserveSkill)
                        {
                            this.Attack(tempAtk, eAttackPage.Normal);
                        }
                        else if (0 < CCharMngr.Get.MemCharData[tempAtk].MemReserveSkill)
                        {
                            Skill(tempAtk);
                        }
                        CCharMngr.Get.MemCharData[tempAtk].MemReserveSkill = -1;
                        MemAttackDelayTime = 0.0f;
                        CSkillManager.Get.MemReserveManual = null;

                        MemNowAtk = 0;
                        MemNowTargetID = 0;
                    }
                }
                // Removes the green and red markers that ManualAttack placed for this character,
                // whether or not it attacked.
                if (null != CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.ActionEffect)
                {
                    GameObject.Destroy(CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.ActionEffect);
                }

                if (null != CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.TargetEffect)
                {
                    GameObject.Destroy(CCharMngr.Get.MemCharData[tempAtk].MemBattleInfo.TargetEffect);
                }

                MemEndAttackID.Add(tempAtk);
                CSkillManager.Get.MemManualReady.Remove(tempAtk);
            }

            ++MemAttackIndex;
        }

        return true;
    }

    /// <summary>
    /// One step of player-driven attacking. It returns true only when the ready list is empty and
    /// nothing is animating; every other path returns false. While the friend flag is set, the only
    /// thing it does is summon the friend.
    /// </summary>
    public bool ManualAttack()
    {
        if (true == MemWaveProc || true == MemLostProc || 0 < MemNextWave)
            return false;

        if (true == CSkillManager.Get.MemFriend)
        {
            // The friend is summoned only while the field is idle. Afterwards the friend flag and
            // AtkFriend are both cleared in this same call.
            if (false == IsAction())
            {
                if (null != CSingleton<DungeonDataMgr>.GetInst.SelectFriend &&
                        0 != CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK && false == AtkFriend)
                {
                    FriendAttack();
                    CSingleton<CGUIBattleControl>.GetInst.GoBattleFriend();
                    AtkFriend = true;
                }

                if (true == AtkFriend)
                {
                    CSkillManager.Get.MemFriend = false;
                    AtkFriend = false;
                }
            }

            return false;
        }

        if (false == IsAction())
        {
            if (0 >= CSkillManager.Get.MemManualReady.Count)
                return true;

            // The head of the ready list becomes the selected character. Its skills are shown in
            // the Raid or regular battle UI, and auto targeting is turned off so the player
            // chooses targets.
            if (0 == MemNowAtk)
            {
                MemNowAtk = CSkillManager.Get.MemManualReady[0];
                switch (MemBattleType)
                {
                    case eBattleType.Raid:
                        CSingleton<CGUIRaidControl>.GetInst.SetSkillData(MemNowAtk);
                        break;
                    default:
                        CSingleton<CGUIBattleControl>.GetInst.SetSkillData(MemNowAtk);
                        break;
                }

                if (true == CCharMngr.Get.MemCharData.ContainsKey(MemNowAtk))
                {
                    CCharMngr.Get.MemCharData[MemNowAtk].SetAutoTargeting(false);
                }
            }
            // With no command yet, some battle tutorial steps take over: they script the next
            // attack or hold the step. In free attack, the guide timer is zeroed and the wave
            // advances automatically from turn 3 on.
            if (null == CSkillManager.Get.MemReserveManual)
            {
                switch (CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
                {
                    case BattleTutorial.eINTRO_TALK_START:
                        CSingleton<CBattleTutorialManager>.GetInst.NormalAttack();
                        return false;
                    case BattleTutorial.eNORMAL_ATTACK_END:
                        CSingleton<CBattleTutorialManager>.GetInst.SkillAttack();
                        return false;
                    case BattleTutorial.eSKILL_ATTACK_END:
                        return false;
                    case BattleTutorial.eFREE_ATTACK:
                        Get.MemTimeOpenGuide = 0.0f;
                        if (3 <= Get.MemNowTurn)
                        {
                            CSingleton<CBattleTutorialManager>.GetInst.NextWaveAuto();
                        }
                        break;
                    default:
                        break;
                }
            }

            if (null != CSkillManager.Get.MemReserveManual)
            {
                // A reserved command runs only once the selected character has at least one target
                // in any of its first three targeting slots. Until then, auto targeting is turned
                // off again and the command waits.
                if (0 < CCharMngr.Get.MemCharData[MemNowAtk].MemTargeting[0].Target.Count ||
                    0 < CCharMngr.Get.MemCharData[MemNowAtk].MemTargeting[1].Target.Count ||
                    0 < CCharMngr.Get.MemCharData[MemNowAtk].MemTargeting[2].Target.Count)
                {
                    var tempCmd = CSkillManager.Get.MemReserveManual;
                    var tempStatus = CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemChrStatus;
                    if (0 < tempStatus.MemHp && CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBuffSt.Action)
                    {
                        // Action 3 is a normal attack. It needs long range or NearAtk, and also
                        // NormalAtk; otherwise nothing is issued but the character is still
                        // consumed.
                        if (3 == tempCmd.Action)
                        {
                            var tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemChrStatus.MemDataID);
                            if (eDistance.Long == tempData.MemAttackType || true == CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBuffSt.NearAtk)
                            {
                                if (true == CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBuffSt.NormalAtk)
                                {
                                    if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eNORMAL_ATTACK)
                                    {
                                        CSingleton<CBattleTutorialManager>.GetInst.NormalAttackEnd();
                                        return false;
                                    }
                                    CBattleManager.Get.Attack(tempCmd.ChrPK, Common.eAttackPage.Normal);
                                }
                            }
                        }
                        else if (0 != tempCmd.Action)
                        {
                            // Other non-zero actions are skills. Skill is first tried with
                            // whatever slot the character already has reserved. If skills are
                            // blocked or nothing was reserved, the command's Action becomes the
                            // reservation and Skill is called with it. Action 0 issues nothing.
                            if (false == CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBuffSt.SkillAttack || false == Skill(tempCmd.ChrPK))
                            {
                                if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eSKILL_ATTACK)
                                {
                                    CSingleton<CBattleTutorialManager>.GetInst.SkillAttackEnd();
                                    return false;
                                }
                                CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemReserveSkill = tempCmd.Action;
                                CBattleManager.Get.Skill(tempCmd.ChrPK);
                            }
                        }

                        // Whatever was issued, the UI skill panel is cleared, the character is
                        // marked as done and removed from the queue, and the command and selected
                        // IDs are reset.
                        switch (MemBattleType)
                        {
                            case eBattleType.Raid:
                                CSingleton<CGUIRaidControl>.GetInst.SetSkillData(0);
                                break;
                            default:
                                CSingleton<CGUIBattleControl>.GetInst.SetSkillData(0);
                                break;
                        }
                        Get.MemEndAttackID.Add(tempCmd.ChrPK);
                        CSkillManager.Get.MemManualReady.Remove(tempCmd.ChrPK);
                        CSkillManager.Get.MemReserveManual = null;
                        MemNowAtk = 0;
                        MemNowTargetID = 0;
                    }
                    else
                    {
                        // A commanded character that is dead or lacks the Action flag is consumed
                        // the same way, without acting.
                        switch (MemBattleType)
                        {
                            case eBattleType.Raid:
                                CSingleton<CGUIRaidControl>.GetInst.SetSkillData(0);
                                break;
                            default:
                                CSingleton<CGUIBattleControl>.GetInst.SetSkillData(0);
                                break;
                        }
                        Get.MemEndAttackID.Add(tempCmd.ChrPK);
                        CSkillManager.Get.MemManualReady.Remove(tempCmd.ChrPK);
                        CSkillManager.Get.MemReserveManual = null;
                        MemNowAtk = 0;
                        MemNowTargetID = 0;
                    }
                    if (null != CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBattleInfo.ActionEffect)
                    {
                        GameObject.Destroy(CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBattleInfo.ActionEffect);
                    }

                    if (null != CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBattleInfo.TargetEffect)
                    {
                        GameObject.Destroy(CCharMngr.Get.MemCharData[tempCmd.ChrPK].MemBattleInfo.TargetEffect);
                    }
                }
                else
                {
                    if (true == CCharMngr.Get.MemCharData.ContainsKey(MemNowAtk))
                    {
                        CCharMngr.Get.MemCharData[MemNowAtk].SetAutoTargeting(false);
                    }
                }
            }
            else
            {
                // Before a command exists, the selected character gets a green marker, and a
                // random opposing target gets a red one. The row hint is FormationPos % 3; for
                // example, position 5 gives 2. Each marker is created only once, while the field
                // is empty.
                long tempStart = MemNowAtk;
                int tempRow = CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.FormationPos % 3;
                long tempEnd = CCharMngr.Get.MemCharData[tempStart].MemTargetAI.RandomTarget(CCharMngr.Get.MemFormationID[(int)CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.AllyType ^ 1], tempRow);

                if (null == CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect)
                {
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect = GameObject.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@targetgreen")) as GameObject;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect.transform.parent = CCharMngr.Get.MemCharData[tempStart].transform;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect.transform.localPosition = Vector3.zero;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect.transform.localRotation = Quaternion.identity;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.ActionEffect.transform.localScale = Vector3.one;
                }

                if (null == CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect && true == CCharMngr.Get.MemCharData.ContainsKey(tempEnd))
                {
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect = GameObject.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@targetred")) as GameObject;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect.transform.parent = CCharMngr.Get.MemCharData[tempEnd].transform;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect.transform.localPosition = Vector3.zero;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect.transform.localRotation = Quaternion.identity;
                    CCharMngr.Get.MemCharData[tempStart].MemBattleInfo.TargetEffect.transform.localScale = Vector3.one;
                }
            }

            // While idle, moves the first-battle tutorial from stage 7 to 8, and the friend-summon
            // tutorial stage 100 on with step 3.
            if (false == IsAction())
            {
                if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.Battle)
                {
                    switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber)
                    {
                        case 7:
                            CSingleton<CGUITutorialMgr>.GetInst.BattleFirstProcess(8);
                            break;
                        default:
                            break;
                    }
                }

                if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.Battle_FriendSummon)
                {
                    switch (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber)
                    {
                        case 100:
                            CSingleton<CGUITutorialMgr>.GetInst.FriendSummonBattleProcess(3);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Per-frame work. It ticks buffs, runs the attack-guide countdown, plays any skill staged by
    /// Skill, and advances the battle clock.
    /// </summary>
    public void Update()
    {
        CBuffManager.Get.Update();
        IFrameBattle tempGlobalSkill = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
        // The guide countdown only runs while the scene waits for attack input on an idle ally
        // turn; otherwise it restarts at 5 seconds.
        if (eBattleProc.ATTACK_Wait == tempGlobalSkill.MemLoadLv && eTeamType.Ally == Get.MemNowTurnType && false == Get.IsAction())
        {
            MemTimeOpenGuide -= RealTime.deltaTime;
        }
        else
        {
            MemTimeOpenGuide = 5.0f;
        }

        if (Input.GetMouseButtonDown(0) && 1 != PlayerPrefs.GetInt("AutoSkill"))
        {
            MemTimeOpenGuide = 5.0f;
        }
        if (0 < Input.touchCount && 1 != PlayerPrefs.GetInt("AutoSkill"))
        {
            MemTimeOpenGuide = 5.0f;
        }

        // The guide opens only in tutorial states from Nothing onward that are not the auto-attack
        // step; while time remains, it is kept closed.
        if (0 >= MemTimeOpenGuide)
        {
            if (BattleTutorial.Nothing <= CSingleton<CBattleTutorialManager>.GetInst.TutorialState &&
                BattleTutorial.eAUTO_ATTACK != CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(true);
            }
        }
        else
        {
            CSingleton<CGUIBattleControl>.GetInst.OpenGuideAttack(false);
        }

        // Skill sets the delay to 0, so a staged caster is handled on the next Update. MemDelayChr
        // is cleared at the end, so each Skill call plays once.
        if (null != MemDelayChr && 0.0f >= MemDelaySkill)
        {
            CBattleChr tempChar = MemDelayChr.GetComponent<CBattleChr>();
            MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(tempChar.MemChrStatus.MemDataID);
            // Time the scale tween takes before "ReserveSkill" fires: 0.58 seconds by default, or
            // 1.733 seconds when a cut-in plays, matching the cut-in's lifetime.
            float delayTime = 0.58f;

            // Characters with data IDs above 1000000 take the raid path. A cut-in plays for any
            // slot whose face image is set, and the caster tweens to scale 1. The fourth slot
            // (index 3) uses the second cut-in scene.
            if (1000000 < tempChar.MemChrStatus.MemDataID)
            {
                // The loop only does work when i equals the staged slot, so at most one cut-in is
                // created, and only for slots 0 to 3.
                for (int i = 0; i < 4; ++i)
                {
                    // The face image name must be non-null, non-empty and not the literal text
                    // "null" before the cut-in is built from it.
                    if (i == MemDelaySkillNum && null != tempData.MemFaceImgName && 0 < tempData.MemFaceImgName.Length && "null" != tempData.MemFaceImgName)
                    {
                        FModManager.GetInstance.PlaySoundEffect(6056u);
                        Transform startTran = GameObject.Find("UI Root/Camera_3/Anchor-Center").transform;
                        GameObject Obj = null;

                        if (MemDelaySkillNum == 3)
                        {
                            Obj = GameObject.Instantiate(Resources.Load("Effect/05. ui/jfx-raid@skill_scene_02")) as GameObject;
                        }
                        else
                        {
                            Obj = GameObject.Instantiate(Resources.Load("Effect/05. ui/jfx-raid@skill_scene_01")) as GameObject;
                        }

                        Obj.transform.parent = CBattleUIManager.GetInstance.MemAnchorCen.transform;
                        Obj.transform.FindChild("scene/skill_critical_scene/character").renderer.material.mainTexture = CLoadAssetTexture.GetInstance.Load(tempData.MemFaceImgName);
                        Obj.transform.localPosition = Vector3.zero;
                        Obj.transform.localRotation = Quaternion.identity;
                        Obj.transform.localScale = Vector3.one;
                        UILabel hitNum = Obj.transform.FindChild("scene/skill_critical_scene/name_text").GetComponent<UILabel>();
                        CActSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[MemDelaySkillNum]);
                        hitNum.text = SkillData.SkillName[(int)CStringManager.MemStringType];
                        GameObject.Destroy(Obj, 1.733f);
                        delayTime = 1.733f;
                    }
                }
                // When the tween finishes, iTween sends "ReserveSkill" to the caster with the
                // zero-based slot, and the skill fires then.
                iTween.ScaleTo(MemDelayChr, iTween.Hash(
                    "islocal", true,
                    "x", 1.0f,
                    "y", 1.0f,
                    "z", 1.0f,
                    "time", delayTime,
                    "oncomplete", "ReserveSkill",
                    "oncompletetarget", MemDelayChr,
                    "oncompleteparams", MemDelaySkillNum));
            }
            else
            {
                // Other characters get the critical cut-in only on the ally turn when MemCriDam
                // exceeds 100, and they tween to MemCharSize instead of 1.
                if (eTeamType.Ally == Get.MemNowTurnType && 100.0f < tempChar.MemCriDam)
                {
                    for (int i = 0; i < 4; ++i)
                    {
                        if (i == MemDelaySkillNum && null != tempData.MemFaceImgName && 0 < tempData.MemFaceImgName.Length && "null" != tempData.MemFaceImgName)
                        {
                            FModManager.GetInstance.PlaySoundEffect(6056u);
                            Transform startTran = GameObject.Find("UI Root/Camera_3/Anchor-Center").transform;
                            GameObject Obj = GameObject.Instantiate(Resources.Load("Effect/05. ui/jfx-skill@critical_scene")) as GameObject;
                            Obj.transform.parent = CBattleUIManager.GetInstance.MemAnchorCen.transform;
                            Obj.transform.FindChild("scene/skill_critical_scene/character").renderer.material.mainTexture = CLoadAssetTexture.GetInstance.Load(tempData.MemFaceImgName);
                            Obj.transform.localPosition = Vector3.zero;
                            Obj.transform.localRotation = Quaternion.identity;
                            Obj.transform.localScale = Vector3.one;
                            UILabel hitNum = Obj.transform.FindChild("scene/skill_critical_scene/name_text").GetComponent<UILabel>();
                            CActSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(tempData.MemActiveSkill[MemDelaySkillNum]);
                            hitNum.text = SkillData.SkillName[(int)CStringManager.MemStringType];
                            GameObject.Destroy(Obj, 1.733f);
                            delayTime = 1.733f;
                        }
                    }
                }
                iTween.ScaleTo(MemDelayChr, iTween.Hash(
                    "islocal", true,
                    "x", MemCharSize,
                    "y", MemCharSize,
                    "z", MemCharSize,
                    "time", delayTime,
                    "oncomplete", "ReserveSkill",
                    "oncompletetarget", MemDelayChr,
                    "oncompleteparams", MemDelaySkillNum));
            }
            // A highlight under the caster's "Dummy_SHADOW" child uses the enemy or the ally
            // variant. A mirrored parent (negative world x scale) is cancelled with a local x of
            // -1. The highlight is detached straight away so it stays in place, and it is
            // destroyed after 3 seconds.
            GameObject tempEffect = null;
            if (tempChar.MemBattleInfo.AllyType == eTeamType.Enemy)
            {
                tempEffect = GameObject.Instantiate(Resources.Load("Effect/03. Common/sfx-common@highlight_e")) as GameObject;
            }
            else
            {
                tempEffect = GameObject.Instantiate(Resources.Load("Effect/03. Common/sfx-common@highlight")) as GameObject;
            }
            tempEffect.transform.SetParent(tempChar.MemDummylst["Dummy_SHADOW"].transform, false);
            if (0.0f > tempEffect.transform.lossyScale.x)
            {
                tempEffect.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            }
            GameObject.Destroy(tempEffect, 3.0f);
            tempEffect.transform.parent = null;

            MemDelayChr = null;
        }

        // Counts down every frame, so the delay stays at or below 0 until Skill sets it again.
        MemDelaySkill -= Time.deltaTime;

        if (null != tempGlobalSkill)
        {
            if (BattleTutorial.eEND_TUTORIAL == CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
            {
                if (false == tempGlobalSkill.IsEndGame())
                {
                    // The clock only advances while game time runs, except in guild battles, which
                    // keep counting even when Time.timeScale is 0.
                    if (0 < Time.timeScale || eBattleType.GuildBattle == Get.MemBattleType)
                    {
                        MemSecond += RealTime.deltaTime;
                    }
                }
            }
            else
            {
                MemSecond = 0.0f;
            }
        }
    }

    public bool IsCounterAttack()
    {
        if (0 < MemCounterAtkList.Count)
            return true;

        return false;
    }

    // Battle Start Setting Part
    public void StartWaveEffect()
    {
        if (MemBossWave)
        {
            switch (MemBattleType)
            {
                case eBattleType.Warfare:
                    {

                    }
                    break;
                default:
                    MemBossAppear.Play();
                    break;
            }
        }
        else if (1 == MemNowWave)
        {
            MemBattleStart.PlayBattleStart();
        }
        else if (3 > MemNowWave || eBattleType.Normal != MemBattleType)
        {
            switch (MemBattleType)
            {
                case eBattleType.Warfare:
                    MemBattleStart.PlayNextWave();

                    // In Warfare, the character camera also zooms from 1.4 to 1.6 over 3 seconds
                    // through its ZoomUpdate callback.
                    iTween.ValueTo(CTriggerManager.Get.MemCamChr.gameObject, iTween.Hash(
                       "from", 1.4f,
                       "to", 1.6f,
                       "easetype", iTween.EaseType.linear,
                       "onupdate", "ZoomUpdate", "time", 3.0f));
                    MemGateRun = true;
                    break;
                default:
                    MemBattleStart.PlayNextWave();
                    break;
            }
        }
    }

    public void StartPriorityEffect(eTeamType team_)
    {
        MemPriority.Play(team_);
    }

    public bool IsPriorityEffect()
    {
        return MemPriority.IsPlaying();
    }

    /// <summary>
    /// Shows whose turn it is. Warfare always shows it; other battles skip the very first call
    /// after Init, when MemNowTurn is 0. MemNowTurn goes up on every call, so the second call plays
    /// the banner.
    /// </summary>
    public void StartTeamTurnEffect(eTeamType team_)
    {
        switch (MemBattleType)
        {
            case eBattleType.Warfare:
                switch (team_)
                {
                    case eTeamType.Ally:
                        MemBattleStart.PlayPlayerTurn();
                        break;
                    default:
                        MemBattleStart.PlayEnemyTurn();
                        break;
                }
                break;
            default:
                if (0 < MemNowTurn)
                {
                    switch (team_)
                    {
                        case eTeamType.Ally:
                            MemBattleStart.PlayPlayerTurn();
                            break;
                        default:
                            MemBattleStart.PlayEnemyTurn();
                            break;
                    }
                }
                break;
        }

        MemNowTurn += 1;
    }

    public bool IsTeamTurnEffect()
    {
        if (false == MemBattleStart.IsPlayEnemyTurn() && false == MemBattleStart.IsPlayPlayerTurn())
            return false;

        return true;
    }

    /// <summary>
    /// Also counts the siege start as a wave effect still playing.
    /// </summary>
    public bool IsWaveEffect()
    {
        if (false == MemBattleStart.IsPlayBattleStart() &&
            false == MemBattleStart.IsPlayNextWave() &&
            false == MemBattleStart.IsPlaySiegeStart())
        {
            return false;
        }

        return true;
    }

    public void StartLostEffect()
    {
        MemLostBattle.Play();
    }

    public bool IsLostEffect()
    {
        if (false == MemLostBattle.MemIsPlay)
            return false;

        return true;
    }

    public void StartWinEffect()
    {
        MemWinBattle.Play();
    }

    public bool IsWinEffect()
    {
        if (false == MemWinBattle.MemIsPlay)
            return false;

        return true;
    }

    public bool IsMemBossEffect()
    {
        return MemBossAppear.MemIsPlay;
    }

    /// <summary>
    /// Summons the friend's leader. The slot comes from the dungeon formation, or is forced to 3
    /// while the battle tutorial runs. The code reads the created character under key -1. Its
    /// first-hit flag is cleared and it is marked as moving, so the settle checks report busy until
    /// StartFriendMove runs after the 1.5 second walk.
    /// </summary>
    void FriendAttack()
    {
        int tempSlot = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(-1, eFormationSlot.Dungeon);
        if (BattleTutorial.eEND_TUTORIAL != CSingleton<CBattleTutorialManager>.GetInst.TutorialState)
        {
            tempSlot = 3;
        }

        CCharMngr.Get.Create(CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderCode,
                              -1,
                              tempSlot, true,
                              CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderLevel,
                              CSingleton<DungeonDataMgr>.GetInst.SelectFriend.LeaderEnchant,
                              0, 0, 0, CBattleManager.Get.MemNowWave);

        CCharMngr.Get.MemCharData[-1].MemFirstHit = false;
        CCharMngr.Get.MemCharData[-1].MemFriendMove = true;
        // The character's parent object is walked to its own parent's position, and the Move
        // animation is restarted at frame 0.
        iTween.MoveTo(CCharMngr.Get.MemCharData[-1].transform.parent.gameObject,
            iTween.Hash("position", CCharMngr.Get.MemCharData[-1].transform.parent.parent.position,
            "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "StartFriendMove",
            "oncompletetarget", CCharMngr.Get.MemCharData[-1].gameObject));
        CCharMngr.Get.MemCharData[-1].MemAnimator.Play("Move", 0, 0.0f);

        CSingleton<CGUIBattleControl>.GetInst.SetSkillData(0);
        MemNowAtk = 0;
    }

    /// <summary>
    /// Applies guild skills and battle-start buffs to every character in both grids (i = 0 and 1).
    /// In Warfare it also covers eight weapon slots per side. The StartBuff flag makes each
    /// character receive them only once across calls. It always returns true.
    /// </summary>
    public bool BuffBattle()
    {
        Define.BuffViewTime = MemAtkGlobalTime;
        for (int i = 0; i < 2; i++)
        {
            for (int Row = 0; Row < Get.MemFormationMax; Row++)
            {
                for (int Col = 0; Col < Get.MemFormationMax; Col++)
                {
                    long tempSoldier = CCharMngr.Get.MemFormationID[i][Row, Col];
                    if ((0 < tempSoldier) && (false == CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.StartBuff))
                    {
                        CBuffManager.Get.GuildSkill(tempSoldier);
                        CBuffManager.Get.BattleStartBuff(tempSoldier);
                        CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.StartBuff = true;
                    }
                }
            }
            if (eBattleType.Warfare == Get.MemBattleType)
            {
                for (int Col = 0; Col < 8; Col++)
                {
                    long tempSoldier = CCharMngr.Get.MemFormationWeapon[i, Col];
                    if ((0 < tempSoldier) && (false == CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.StartBuff))
                    {
                        CBuffManager.Get.GuildSkill(tempSoldier);
                        CBuffManager.Get.BattleStartBuff(tempSoldier);
                        CCharMngr.Get.MemCharData[tempSoldier].MemBattleInfo.StartBuff = true;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Lowers all four skill cooldowns of the acting team's mercenaries by one per call, with no
    /// lower bound. CheckCharAction only blocks a slot while its value is above 0, so a cooldown of
    /// 2 becomes usable after two calls.
    /// </summary>
    public void CalculationCoolDown()
    {
        foreach (var item in CCharMngr.Get.MemCharData)
        {
            if ((eTypeBattleObj.Mercenary == item.Value.MemBattleInfo.TypeBattleObj) &&
                item.Value.MemBattleInfo.AllyType == CBattleManager.Get.MemNowTurnType)
            {
                item.Value.MemCoolDownTime[0].MemSkill -= 1;
                item.Value.MemCoolDownTime[1].MemSkill -= 1;
                item.Value.MemCoolDownTime[2].MemSkill -= 1;
                item.Value.MemCoolDownTime[3].MemSkill -= 1;
            }
        }
    }

    /// <summary>
    /// Gives the first turn to the ally team.
    /// </summary>
    public void PreemptiveATB()
    {
        this.MemNowTurnType = eTeamType.Ally;
    }

    /// <summary>
    /// Stages the character's reserved skill (1-based) for Update. It stores the caster and the
    /// zero-based slot and lets the character pick skill targets. A reservation of 0 or -1 stages
    /// nothing and returns false. Only one skill can be staged; a second call before Update
    /// replaces the first.
    /// </summary>
    public bool Skill(long serID_)
    {
        int ReSkill = CCharMngr.Get.MemCharData[serID_].MemReserveSkill;
        if (0 < ReSkill)
        {
            MemDelayChr = CCharMngr.Get.MemCharData[serID_].gameObject;
            MemDelaySkill = 0.0f;
            MemDelaySkillNum = ReSkill - 1;

            CCharMngr.Get.MemCharData[serID_].SkillTarget(ReSkill - 1);
            return true;
        }
        return false;
    }

    #region New Attack Method
    /// <summary>
    /// One counterattack step. It returns false once the queue is empty and animations have
    /// settled, and true otherwise. The head is handled only after animations settle. A head in
    /// Miss or Damage state holds the queue. An eligible one attacks its counterID with the Count
    /// page. Any other head is dropped.
    /// </summary>
    public bool CounterAttack()
    {
        if (true == Get.MemWaveProc || true == Get.MemLostProc || 0 < Get.MemNextWave)
            return true;

        if (0 >= MemCounterAtkList.Count && true == Get.IsEndAtkAni())
        {
            Debug.Log("MemCounterAtkList.Count = " + MemCounterAtkList.Count);
            Debug.Log("IsEndAtkAni = " + IsEndAtkAni());
            return false;
        }

        if (true == Get.IsEndAtkAni())
        {
            CBattleChr tempBattleChr = MemCounterAtkList[0];

            if (eTypeBattleObj.Mercenary == tempBattleChr.MemBattleInfo.TypeBattleObj)
            {
                var tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(tempBattleChr.MemChrStatus.MemDataID);
                if (true == tempBattleChr.MemBuffSt.Action && true == tempBattleChr.MemBuffSt.NormalAtk)
                {
                    // Equivalent to long range or NearAtk, the same distance rule as the normal
                    // attack in CheckCharAction.
                    if (eDistance.Long == tempData.MemAttackType || eDistance.Long != tempData.MemAttackType && true == tempBattleChr.MemBuffSt.NearAtk)
                    {
                        if (tempBattleChr.MemState != AniState.Tired && 0 < tempBattleChr.MemChrStatus.MemHp)
                        {
                            if (AniState.Miss == tempBattleChr.MemState || AniState.Damage == tempBattleChr.MemState)
                            {
                                return true;
                            }
                            Get.MemCounterAtkList[0].MemTargeting[0].Target.Clear();
                            Get.MemCounterAtkList[0].MemTargeting[0].Target.Add(Get.MemCounterAtkList[0].MemBattleInfo.counterID);
                            Get.Attack(tempBattleChr.MemPkID, eAttackPage.Count);
                        }
                    }
                }
            }

            Get.MemCounterAtkList.Remove(tempBattleChr);
        }

        return true;
    }


    #region Attack Weapon
    /// <summary>
    /// Prepares a siege phase: it restarts the weapon index, makes the first AttackWeapon call fire
    /// immediately, and allows the weapon camera to play again.
    /// </summary>
    public void StartWeapon()
    {
        MemAtkWeaponIdx = 0;
        MemSiegeDelayTime = float.MaxValue;

        MemWeaponCamEffc = false;
    }

    /// <summary>
    /// Fires at most one weapon per call, and only after MemAtkGlobalTime has passed since the last
    /// shot. It returns true once Define.WarfaceWeapon for the acting team has been reached, and
    /// false while weapons remain. The slot is column MemAtkWeaponIdx + team_ in row team_; for
    /// example, team 1 with index 0 reads column 1.
    /// </summary>
    public bool AttackWeapon(int team_)
    {
        if (true == Get.MemWaveProc || true == Get.MemLostProc || 0 < Get.MemNextWave)
            return true;

        if (CBattleManager.MemAtkGlobalTime <= MemSiegeDelayTime)
        {
            if (Define.WarfaceWeapon[(int)Get.MemNowTurnType] > MemAtkWeaponIdx)
            {
                long tempID = CCharMngr.Get.MemFormationWeapon[team_, MemAtkWeaponIdx + team_];
                // A missing or non-weapon slot advances the index without resetting the delay, so
                // the next call moves on to the next slot straight away.
                if (true == CCharMngr.Get.MemCharData.ContainsKey(tempID))
                {
                    CCharMngr.Get.MemCharData[tempID].SetAutoWeaponTargeting();

                    if (eTypeBattleObj.Weapon == CCharMngr.Get.MemCharData[tempID].MemBattleInfo.TypeBattleObj)
                    {
                        if (true == Get.Attack(tempID, eAttackPage.Weapon) && false == MemWeaponCamEffc)
                        {
                            CWarfareFormation.Get.PlayWeaponCamera((int)Get.MemNowTurnType);
                            MemWeaponCamEffc = true;
                        }
                        // The delay restarts even if the attack was refused. The deltaTime added
                        // below then starts the next 0.1 second wait in this same call.
                        MemSiegeDelayTime = 0.0f;
                    }
                }

                MemAtkWeaponIdx++;
            }
            else
            {
                return true;
            }
        }

        MemSiegeDelayTime += Time.deltaTime;
        return false;
    }
    #endregion

    /// <summary>
    /// Marks the friend as having acted, using the friend's user PK as its ID.
    /// </summary>
    public void FriendMoveAtk()
    {
        MemEndAttackID.Add(CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK);
    }

    /// <summary>
    /// Hands the attack to the character and returns its result. A successful Next-page attack also
    /// counts a join attack, clears the character camera to black over a skybox, and disables the
    /// other trigger cameras.
    /// </summary>
    public bool Attack(long serID_, eAttackPage page_)
    {
        BattleChrStatus tempStat = CCharMngr.Get.MemCharData[serID_].MemChrStatus;

        if (CCharMngr.Get.MemCharData[serID_].Attack(page_))
        {
            if (eAttackPage.Next == page_)
            {
                MemJoinAtkCnt++;
                CTriggerManager.Get.MemCamChr.clearFlags = CameraClearFlags.Skybox;
                CTriggerManager.Get.MemCamChr.backgroundColor = Color.black;
                foreach (var cam in CTriggerManager.Get.MemCams)
                {
                    if (null != cam)
                    {
                        cam.enabled = false;
                    }
                }
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Goes up by one for each successful Next-page attack.
    /// </summary>
    public int MemJoinAtkCnt = 0;
    #endregion

    /// <summary>
    /// Chooses an action for serID_ from its targeting weights. Index 0 is the normal attack and
    /// indices 1 to 3 are skills. Auto targeting fills the weights first. On ally non-Arena turns,
    /// the auto mode adds 20000 to non-zero weights so they win the choice.
    /// </summary>
    public void AutoSkill(long serID_)
    {
        if (true == CCharMngr.Get.MemCharData.ContainsKey(serID_))
        {
            CCharMngr.Get.MemCharData[serID_].SetAutoTargeting(true);

            if (eTeamType.Ally == Get.MemNowTurnType && eBattleType.Arena != Get.MemBattleType)
            {
                switch (Get.MemAutoModeType)
                {
                    case 1:
                        if (0 != CCharMngr.Get.MemCharData[serID_].MemTargeting[0].Weight)
                        {
                            CCharMngr.Get.MemCharData[serID_].MemTargeting[0].Weight += 20000;
                        }
                        break;
                    case 2:
                        if (0 != CCharMngr.Get.MemCharData[serID_].MemTargeting[1].Weight)
                        {
                            CCharMngr.Get.MemCharData[serID_].MemTargeting[1].Weight += 20000;
                        }
                        if (0 != CCharMngr.Get.MemCharData[serID_].MemTargeting[2].Weight)
                        {
                            CCharMngr.Get.MemCharData[serID_].MemTargeting[2].Weight += 20000;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The choice is stored only after the Warfare tutorial has ended. Otherwise the
            // reservation set elsewhere is left alone.
            if (Common.WarfareTutorial.eEND_TUTORIAL == CSingleton<CWarfareTutorialManager>.GetInst.TurorialState)
            {
                CCharMngr.Get.MemCharData[serID_].MemReserveSkill = -1;

                int tempReserve = -1;
                int tempWeight = 0;
                // The highest weight above 0 wins, and on a tie the lower index wins. Weights
                // {100, 20150, 0, 300} give 1, the first skill. If no weight is above 0, the
                // result is -1 and the character does nothing. Raid characters never pick a normal
                // attack and pick skill 4 once the gauge reaches 100.
                if (1000000 < CCharMngr.Get.MemCharData[serID_].MemChrStatus.MemDataID)
                {
                    if (100 <= MemRaidGauge)
                    {
                        tempReserve = 4;
                        tempWeight = int.MaxValue;
                    }
                    else
                    {
                        for (int i = 1; i < 4; ++i)
                        {
                            if (tempWeight < CCharMngr.Get.MemCharData[serID_].MemTargeting[i].Weight)
                            {
                                tempReserve = i;
                                tempWeight = CCharMngr.Get.MemCharData[serID_].MemTargeting[i].Weight;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 4; ++i)
                    {
                        if (tempWeight < CCharMngr.Get.MemCharData[serID_].MemTargeting[i].Weight)
                        {
                            tempReserve = i;
                            tempWeight = CCharMngr.Get.MemCharData[serID_].MemTargeting[i].Weight;
                        }
                    }
                }
                CCharMngr.Get.MemCharData[serID_].MemReserveSkill = tempReserve;
            }
        }
    }
}
