using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stats of one battle unit for the current battle: set by CCharMngr when the unit is made and
/// changed by hits, heals and buffs.
/// </summary>
public class BattleChrStatus
{
    public uint MemDataID;
    public int MemLV;
    public float MemExp;
    public float MemHp;
    public float MemMaxHp;
    public float MemOldHp;
    public float MemAtk;
    public float MemDef;
    public float MemAtkPenetrate;
    /// <summary>Damage already rolled for hits that have not landed yet.</summary>
    public float MemReserveDamage;
    public uint MemDropType;
    public uint MemMoney;
    public uint MemHonor;
    public bool MemEventPiece;
    /// <summary>Total damage this unit dealt and the number of hits, for the result screen.</summary>
    public float MemMaxDamage;
    public int MemMaxDamCnt;
}

/// <summary>
/// One target slot of an attack: the target's object, the rolled damage and the hit flags.
/// </summary>
public class TargetInfo
{
    public GameObject ID;
    public float Damage;
    public bool Evasion;
    public bool bHit;
    public int HitCnt;
}

/// <summary>
/// The attack in progress: who struck this unit last and the slots of the targets it hits.
/// </summary>
public class AttackInfo
{
    public const int MAX_TARGET = 18;

    public long AttackPk;
    public TargetInfo[] Target = new TargetInfo[MAX_TARGET];
}

/// <summary>
/// Side, place and kind of a battle unit, and its per-battle flags.
/// </summary>
public class BattleInfo
{
    public Common.eTeamType AllyType;
    public Common.eTypeBattleObj TypeBattleObj;
    public int FormationPos;
    public bool ReserveDead;
    public bool StartBuff;
    public bool TypeTutorial;
    public Common.eAttackPage AttackPage;
    public long Attacker;
    public long counterID;
    public GameObject ActionEffect;
    public GameObject TargetEffect;
}

/// <summary>
/// One choice of the auto-battle AI (normal attack or a skill): the targets, the grid cells they
/// cover ([row, column], -1 free), the side they are on (Area: 1 enemy, 0 own) and its weight.
/// </summary>
public class AtkTargetInfo
{
    public List<long> Target = new List<long>();
    public int[,] Select = new int[3, 3];
    public int Area = -1;
    public int Weight;

    public AtkTargetInfo()
    {
        for (int i = 0; i < 3; ++i)
            for (int j = 0; j < 3; ++j)
                Select[i, j] = -1;
    }
}

/// <summary>
/// Cool-down of one skill in turns: MemSkill is what is left, MemMaxSkill the full length.
/// </summary>
public class CoolDown
{
    public float MemSkill;
    public float MemMaxSkill;
}

/// <summary>
/// The HP bar of a unit as CBattleUIManager.CreateHP builds it.
/// </summary>
public class HPInfo
{
    public UISprite MemHp;
    public UISprite MemShield;
    public GameObject MemShieldBack;
}

/// <summary>
/// Buff totals of a unit (or of a side's aura). Flat values start at 0 and the *Per values at 1,
/// as CBuffManager.InitBuffSt resets them; the action flags start allowed.
/// </summary>
public class BuffStat
{
    /// <summary>Effect objects of the buffs on the unit, by buff id.</summary>
    public const int MAX_BUFF_ID = 256;

    public float Atk;
    public float AtkPer = 1.0f;
    public float Def;
    public float DefPer = 1.0f;
    public float As;
    public float Flee;
    public float FleePer = 1.0f;
    public float Cri;
    public float CriPer = 1.0f;
    public float CriDam;
    public float Sc = 1.0f;
    public float Acc;
    public float AccPer = 1.0f;
    public float Hp;
    public float HpPer = 1.0f;
    public float Heal = 1.0f;
    public float Healed = 1.0f;
    public float Resist;
    public float ResistPer = 1.0f;
    public float Counter;
    public float CounterPer = 1.0f;
    public float nearDefPer;
    public float farDefPer;
    public float Protect;
    public float SpearPer;
    public float FixDefDropPer;
    public float DefSpear;
    public float ResiBleed;
    public float ResiPoison;
    public float ResiStun;
    public float ResiBind;
    public float ResiSilence;
    public float ResiFear;
    public float ResiBurn;
    public float ResiFrostbite;
    public float ResiBlind;
    public float Shield;
    public float MaxShield;
    public int ImmuneShield;
    public int Revival;
    public bool Immune;
    public bool Action = true;
    public bool NormalAtk = true;
    public bool SkillAttack = true;
    public bool NearAtk = true;
    public GameObject[] DebuffEfc = new GameObject[MAX_BUFF_ID];
}

/// <summary>
/// Skill button parameter: which unit and which of its skills (1 or 2).
/// </summary>
public class SkillInput
{
    public long CharCode;
    public int SkillCode;

    public SkillInput(long charCode_, int skillCode_)
    {
        CharCode = charCode_;
        SkillCode = skillCode_;
    }
}

/// <summary>
/// One defending soldier of a guild battle, as the guild battle info lists it.
/// </summary>
public class CGuildBattleSoldierInfo
{
    public long PK;
    public uint Code;
    public int Pos;
    public int Level;
    /// <summary>HP left in percent.</summary>
    public float Hp = 100.0f;
    /// <summary>Passive skill codes of the soldier's items (0 for none).</summary>
    public uint[] ItemPasSkillCode = new uint[3];
    /// <summary>Stat values the items add.</summary>
    public float[] ItemState = new float[64];
}

/// <summary>
/// Widgets of the raid boss panel that CGUIRaidControl fills.
/// </summary>
public class RaidBossUI
{
    public UILabel Dam;
    public UILabel DamTitle;
    public UISprite FuryBar;
    public GameObject FuryEfc;
    public UISprite HpBar;
    public UILabel Hptxt;
    public UITexture ImgIcon;
    public UILabel Lv;
}

/// <summary>
/// What an effect object plays (CBattleEffect.MemAction).
/// </summary>
public class AniAction
{
    public AniState MemState;
    public string MemName;
}

/// <summary>
/// A countdown timer of a trigger cue: Start sets it, Update runs it down by the frame time.
/// </summary>
public class CTimer
{
    public float MemTime;

    public void Start(float time_)
    {
        MemTime = time_;
    }

    public bool Update()
    {
        if (0f < MemTime)
            MemTime -= Time.deltaTime;
        return 0f >= MemTime;
    }
}
