/*
 * Static data records for mercenaries: base stats and display settings, per-rank bonus values,
 * enchant and evolution costs, experience rows per level and formation bonuses. Many numeric stats
 * use ObscuredUInt, ObscuredInt or ObscuredFloat from the Anti-Cheat Toolkit, which keep the value
 * encoded in memory and convert implicitly to and from the plain type, while other fields stay
 * plain. The classes hold no logic and do not reference each other; rows are linked only through
 * shared values such as rank and mercenary type.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
#region ObscuredTypes
using CodeStage.AntiCheat.ObscuredTypes;
#endregion

/// <summary>
/// Holds one mercenary's fixed data; other mercenaries and materials are referred to only by uint
/// codes such as MemNextCode and MemAwakeMatCode.
/// </summary>
public class MercenaryBase
{
    public uint MemCode;
	/// <summary>
	/// Obscured, so the rank is not held as a plain value in memory; reads and writes go through
	/// the implicit uint conversion.
	/// </summary>
	public ObscuredUInt MemRank;
	public uint MemMaxRank;
	public uint MemNextCode;
	public int MemVariation;
	public eMercenaryType MemType;
	public int MemTexture;
	public string MemEName;
	public float MemInvenScale;
	public float MemBattleReadyScale;
	public float MemCollectionScale;

	/// <summary>
	/// Ten-slot string arrays; every slot stays null until assigned.
	/// </summary>
	public string[] MemTitle	= new string[10];
	public string[] MemName		= new string[10];
	/// <summary>
	/// Starts empty, not null, so callers can Add or iterate at once.
	/// </summary>
	public List<eWeaponType> MemTarget	= new List<eWeaponType>();
	public string[] MemStory	= new string[10];
	/// <summary>
	/// Core combat stats are ObscuredUInt, so they are unsigned and cannot hold negative values;
	/// MemProtect below is the only obscured float in this class.
	/// </summary>
	public ObscuredUInt MemHp;
	public ObscuredUInt MemAttack;
	public ObscuredUInt MemDefence;
	public ObscuredUInt MemQuick;
	public ObscuredUInt MemEvasion;
	public ObscuredUInt MemHit;
	public ObscuredUInt MemCountAttack;
    public ObscuredUInt MemCriticalPercent;
    public ObscuredUInt MemCritical;
    public ObscuredUInt MemAttackSpeed;
	public ObscuredFloat MemProtect;
    public eDistance MemAttackType;
	public int MemResistance;
	public string MemRecommend;
	public uint MemPassiveSkill;
	/// <summary>
	/// Fixed at four skill code slots, each 0 until set.
	/// </summary>
	public uint[] MemActiveSkill = new uint[4];

	/// <summary>
	/// Six counters, each 0 until set.
	/// </summary>
	public int[] MemHitCounter	= new int[6];
	public int MemIsMatetial; //전용재료임
	public int MemCameraNormal; //도트캠시작
	public int MemCameraCritical;
	public int MemCameraSkill0;
	public int MemCameraSkill1;
	public int MemCameraCombo;
	public string MemCameraName1; //도트캠프리팹이름
	public string MemCameraName2;
	public string MemCameraName3;
	public string MemCameraName4;
	public string MemFaceImgName; //도트캠엔딩에서 출력될 용병 이름
	public int MemSoldierType;
	public int MemEnchantMax;
	public int MemMaterialValue; //용병인챈트와 소머니 계산용
	public string MemTextureName; // 도관용 용병 전투대기소 아이콘
	public int MemCameraShake;//쉐이크
	public int MemCameraRotate;//도트캠중 카메라를 똑바로 세울지 아닐지
	public float MemRotY;//y축 회전 값
	public int MemToolTipType;//용병 도감 방향
	public int MemBackFrame;//용병 도감 백프레임
	public int MemBoardNum;//샌드우인치 인덱스
	public uint MemAwakeMatCode;
}

/// <summary>
/// Bonus row keyed by rank and type, with separate level and enchant values for HP, attack and
/// defence.
/// </summary>
public class MercenaryBonusStatus
{
	/// <summary>
	/// Signed ObscuredInt here, while MercenaryBase.MemRank is ObscuredUInt, so comparing the two
	/// needs a cast between int and uint.
	/// </summary>
	public ObscuredInt MemRank;
	public eMercenaryType MemType;
	public ObscuredFloat MemLevelHp;
	public ObscuredFloat MemLevelAttack;
	public ObscuredFloat MemLevelDefence;
	public ObscuredFloat MemEnchantHp;
	public ObscuredFloat MemEnchantAtatck;
	public ObscuredFloat MemEnchantDefence;
};

/// <summary>
/// Rank and enchant step with two experience figures for that step.
/// </summary>
public class MercenaryEnchantCost
{
    public uint Rank;
    public int Enchant;
	public int Exp;
	public int ExpMax;
};

public class MercenaryEvolutionCost
{
	/// <summary>
	/// Starts as NONE with rank 0 until a row is filled in.
	/// </summary>
	public eMercenaryPlusStarKind MemKind	= eMercenaryPlusStarKind.NONE;
	public uint MemRank	= 0;
	public uint MemExpense;
};

/// <summary>
/// One experience row per level, holding both a per-level figure and a total figure.
/// </summary>
public class MercenaryExp
{
	public uint MemLevel;
	public uint MemExp;
	public uint MemTotalExp;
};

/// <summary>
/// Formation bonus per line type; Bonustype is a free string, not an enum.
/// </summary>
public class CFormationBonus
{
    public eFormationLineType	LineType;
    public float				Basicbonus;
    public float				Plusbonus;
    public string				Bonustype;
};

/// <summary>
/// Hidden formation bonus, adding a level field and a second value beside the plus bonus.
/// </summary>
public class CFormationHiddenBonus
{
    public eHiddenBonusLineType LineType;
    public float				Plusbonus;
    public int					Changebonuslevel;
    public float				Changebonusvalue;
    public string				Bonustype;
};
