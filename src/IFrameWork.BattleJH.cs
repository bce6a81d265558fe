/*
 * Runs a battle as a step machine: each TurnProc call handles the current MemLoadLv case, starting
 * effects on CBattleManager and CBuffManager and then polling their state or a timer before moving
 * on. The timers advance only by the Time.deltaTime added in each call. After the wave setup,
 * TEAM_TURN through COUNTERATTACK form a loop with no exit in this method, and each pass swaps the
 * active side. MemBattleDelayTime is shared by the aura, attack and counterattack waits and is
 * zeroed before each. MemBuffDelayTime carries the turn-buff delay into START_ATTACK.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Battle frame whose lifecycle overrides are empty; it holds the battle load step, win/loss flags
/// and delay timers for code that reads them, and the turn steps the arena and raid frames run.
/// </summary>
public class IFrameBattle : IFrameBase
{
    /// <summary>
    /// Current step of TurnProc; BATTLE_START runs the sequence from the wave start.
    /// </summary>
    public Common.eBattleProc MemLoadLv;
    public int MemLostProc;
    public int MemWinProc;


    protected float MemBuffDelayTime;
    protected float MemBattleDelayTime;
    protected bool MemSendBattleRewardReq = false;

    public override void Initialize()
    {

    }

    public override bool AfterLoad()
    {
        return true;
    }

    public override bool Create()
    {
        return true;
    }

    public override void Release()
    {

    }
    public override void Destroy()
    {


    }

    public override void FadeInEnd()
    {
    }

    public override void Update()
    {


    }

    public override void Render()
    {
    }
    /// <summary>
    /// Any nonzero value in either flag, positive or negative, counts as the game having ended;
    /// both at 0 means it is still running.
    /// </summary>
    public bool IsEndGame()
    {
        if (MemLostProc == 0 && MemWinProc == 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// One step of a battle's turns: the wave's start effects, the auras, the first strike, then
    /// each side's turn (the enemy's, and the allies' on auto, attack without input), the deaths
    /// checked at its end, and the counterattacks. auto_: the allies always attack on auto.
    /// </summary>
    protected void TurnProc(bool auto_)
    {
        switch (MemLoadLv)
        {
            case Common.eBattleProc.BATTLE_START:
                CBattleManager.Get.StartWaveEffect();
                MemLoadLv = Common.eBattleProc.START_EFFECT;
                break;
            case Common.eBattleProc.START_EFFECT:
                if (!CBattleManager.Get.IsWaveEffect())
                {
                    MemLoadLv = Common.eBattleProc.SET_AURA;
                }
                break;
            case Common.eBattleProc.SET_AURA:
                // Clears the wave and action state before the auras are applied; the delay timer
                // starts at 0 for AURA_EFFECT.
                CBattleManager.Get.MemWaveProc = false;
                CBattleManager.Get.MemIsAction = 0;
                CBattleManager.Get.BuffBattle();
                MemBattleDelayTime = 0.0f;
                MemLoadLv = Common.eBattleProc.AURA_EFFECT;
                break;
            case Common.eBattleProc.AURA_EFFECT:
                MemBattleDelayTime += Time.deltaTime;
                // Strictly greater: the aura step ends on the first call where the accumulated
                // time passes BuffViewTime.
                if (Common.Define.BuffViewTime < MemBattleDelayTime)
                {
                    MemLoadLv = Common.eBattleProc.START_PRIORITY;
                }
                break;
            case Common.eBattleProc.START_PRIORITY:
                CBattleManager.Get.PreemptiveATB();
                MemLoadLv = Common.eBattleProc.PRIORITY_EFFECT;
                break;
            case Common.eBattleProc.PRIORITY_EFFECT:
                if (!CBattleManager.Get.IsPriorityEffect())
                {
                    MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
                break;
            case Common.eBattleProc.TEAM_TURN:
                // The step is set before the calls; cooldowns are computed first, then the current
                // side's turn effect is started.
                MemLoadLv = Common.eBattleProc.TEAM_TURN_EFFECT;
                CBattleManager.Get.CalculationCoolDown();
                CBattleManager.Get.StartTeamTurnEffect(CBattleManager.Get.MemNowTurnType);
                break;
            case Common.eBattleProc.TEAM_TURN_EFFECT:
                if (!CBattleManager.Get.IsTeamTurnEffect())
                {
                    // The turn-start buffs report a duration, padded by 0.3 s, which START_ATTACK
                    // waits out; for example, 1.2 becomes a 1.5 s wait.
                    MemBuffDelayTime = CBuffManager.Get.StartTurnBuff(CBattleManager.Get.MemNowTurnType) + 0.3f;
                    CBattleManager.Get.InitAttack();
                    CBattleManager.Get.MemFirstATB = true;
                    // The enemy's turn, and the allies' on auto (auto skill on, or auto_), attack without input.
                    if (CBattleManager.Get.MemNowTurnType == Common.eTeamType.Enemy || PlayerPrefs.GetInt("AutoSkill") == 1 || auto_)
                    {
                        MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
                    }
                    else
                    {
                        MemLoadLv = Common.eBattleProc.ATTACK_Wait;
                    }
                }
                break;
            case Common.eBattleProc.BEFORE_ATTACK_BUFF:
                CBattleManager.Get.StartAttack();
                MemBattleDelayTime = 0.0f;
                MemLoadLv = Common.eBattleProc.START_ATTACK;
                break;
            case Common.eBattleProc.START_ATTACK:
                // The comparison runs before time is added, so it sees the time up to the previous
                // call; the move to ATTACK comes one call after the delay is exceeded.
                if (MemBuffDelayTime < MemBattleDelayTime)
                {
                    MemBuffDelayTime = 0.0f;
                    MemBattleDelayTime = 0.0f;
                    MemLoadLv = Common.eBattleProc.ATTACK;
                }
                MemBattleDelayTime += Time.deltaTime;
                break;
            case Common.eBattleProc.ATTACK:
                // An ally turn with auto off goes to ATTACK_Wait, so turning AutoSkill off during
                // an ally attack hands control back to the player here.
                if (CBattleManager.Get.MemNowTurnType == Common.eTeamType.Ally && 0 == PlayerPrefs.GetInt("AutoSkill") && !auto_)
                {
                    MemLoadLv = Common.eBattleProc.ATTACK_Wait;
                }
                else if (!CBattleManager.Get.AttackUpdate() && !CBattleManager.Get.IsAction())
                {
                    MemLoadLv = Common.eBattleProc.END_ATTACK;
                }
                break;
            case Common.eBattleProc.ATTACK_Wait:
                // Polled each call: turning AutoSkill on while waiting hands the turn to ATTACK. A
                // true ManualAttack goes straight to END_ATTACK, skipping the BEFORE_ATTACK_BUFF
                // and START_ATTACK steps.
                if (1 == PlayerPrefs.GetInt("AutoSkill"))
                {
                    MemLoadLv = Common.eBattleProc.ATTACK;
                }
                else if (CBattleManager.Get.ManualAttack())
                {
                    MemLoadLv = Common.eBattleProc.END_ATTACK;
                }
                break;
            case Common.eBattleProc.END_ATTACK:
                // Waits until CheckFirstHit holds, no action is running and IsPassRevival is
                // false. Then the turn-end buffs are applied once and the 0.5 s counter delay
                // starts.
                if (CBattleManager.Get.CheckFirstHit() && !CBattleManager.Get.IsAction() && !CBattleManager.Get.IsPassRevival())
                {
                    CBuffManager.Get.EndTurnBuff(CBattleManager.Get.MemNowTurnType);
                    MemLoadLv = Common.eBattleProc.COUNTERATTACK_TURN;
                    MemBattleDelayTime = 0.0f;
                    // Brings each ReserveDead flag in line with HP, calling CheckDie on every
                    // change: a flagged character with HP above 0 is cleared, and an unflagged one
                    // at 0 or below is flagged. The two tests exclude each other, so a character
                    // changes at most once; for example, HP 0 and unflagged becomes flagged.
                    foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
                    {
                        if (Char.Value.MemBattleInfo.ReserveDead && 0 < Char.Value.MemChrStatus.MemHp)
                        {
                            Char.Value.MemBattleInfo.ReserveDead = false;
                            Char.Value.CheckDie();
                        }
                        if (!Char.Value.MemBattleInfo.ReserveDead && 0 >= Char.Value.MemChrStatus.MemHp)
                        {
                            Char.Value.MemBattleInfo.ReserveDead = true;
                            Char.Value.CheckDie();
                        }
                    }
                }
                break;
            case Common.eBattleProc.COUNTERATTACK_TURN:
                MemBattleDelayTime += Time.deltaTime;
                if (0.5f < MemBattleDelayTime)
                {
                    // XOR with Enemy turns Enemy into the enum's zero value and the zero value
                    // into Enemy. The side is switched before IsCounterAttack is called, so the
                    // check applies to the new side.
                    CBattleManager.Get.MemNowTurnType = CBattleManager.Get.MemNowTurnType ^ Common.eTeamType.Enemy;
                    MemBattleDelayTime = 0.0f;
                    MemLoadLv = CBattleManager.Get.IsCounterAttack() ? Common.eBattleProc.COUNTERATTACK : Common.eBattleProc.TEAM_TURN;
                }
                break;
            case Common.eBattleProc.COUNTERATTACK:
                // Repeats CounterAttack each call until it returns false and no action is running;
                // then the new side takes its normal turn.
                if (!CBattleManager.Get.CounterAttack() && !CBattleManager.Get.IsAction())
                {
                    MemLoadLv = Common.eBattleProc.TEAM_TURN;
                }
                break;
        }
    }

    public enum eBattleState
    {
        Init,
        Create,
        Enter_Chr,
        Enter_Wait,
        Effect,
        Effect_Wait,
        Buff,
        Start,

        Play,
        Wait,
        End,
    }
    public override void LanguageSetting()
    {
    }
}
