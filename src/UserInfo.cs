/*
 * Records for player-side tables: VIP data and experience, mail rewards and titles, global skills
 * and the skill tree, player levels, navigation windows, help text, sell prices, missile hit
 * sounds, special quest groups, dungeon dialogue and banned words. Text arrays have ten slots, and
 * rows refer to each other only by codes and IDs.
 */
using System.Collections.Generic;
using System;
using Common;
using CodeStage.AntiCheat.ObscuredTypes;

public class CVipData
{
	public int Type;
	public int VipLevel;
	public int Value;
};

public class CMailRewardData
{
	public uint Code;
	public int Type;
	public int TypeValue;
	public int ItemCount;
	public int PurposeCode;
	public int IconNumber;
	public string[] Text	= new string[10];
};
public class CMailTitleData
{
    public uint Code;
    public string[] Text	= new string[10];
};

public class CGlobalSkillData
{
	public uint ID;
	/// <summary>
	/// Name here is one string, while CGlobalSkillTree.Name has ten slots.
	/// </summary>
	public string Name;
	public int Pos;
	public int Type;
	public uint Code;
	public uint Achievemanet;
	public int UnlockGlod;
	public int State;
};
public class CGlobalSkillTree
{
	public uint ID;
	public int Pos;
	public int Type;
	public int PassiveType;
	public int Tier;
	public int MaxLevel;
	public int level;

	public string[] Name	= new string[10];
	/// <summary>
	/// Starts empty, so callers can Add codes without a null check.
	/// </summary>
	public List<uint> SkillCode	= new List<uint>();
	public string[] Text	= new string[10];
};

public class CPlayerExp
{
	public int Level;
	public int Exp;
	public int TotalExp;
};

public class CVipExp
{
	public int Level;
	public int Point;
};

public class CNaviData
{
	public eNaviPosType Pos;
	public int Level;
};

public class CNaviWinData
{
	public eNaviWinType		WindowType;
	public string[]			Title		= new string[10];
	public eNaviPosType[]	PosType		= new eNaviPosType[4];
	/// <summary>
	/// First dimension has ten slots like Title; second has four, the same length as PosType and
	/// BottonIcon.
	/// </summary>
	public string[,]		BottonTitle	= new string[10 , 4];
	public int[]			BottonIcon	= new int[4];
	public string[,]		BottonText	= new string[10 , 4];
};

public class CNaviIndex
{
	public int Index;
	public string Name;
};

public class CHelpTextData
{
	public int			Type;
	public string[]		Title		= new string[10];
	/// <summary>
	/// TitleSize and TextSize match Title and Text at ten slots each.
	/// </summary>
	public int[]		TitleSize	= new int[10];
	public string[]		Text		= new string[10];
	public int[]		TextSize	= new int[10];
};

public class CSoldierSellData
{
	public uint Grade;
	public int Level;
	public int SellGold;
};

public class CMissileHitSound
{
    public uint SoundID;
    public float Vol;
};

/// <summary>
/// 아이템 갯수 던전 테이블 데이터
/// </summary>
public class CSpecialQuestGroup
{
    public uint QuestID;
    /// <summary>
    /// Four sub-quest IDs, each 0 until set.
    /// </summary>
    public uint[] S_QuestID	= new uint[4];
};

/// <summary>
/// 던전 이벤트 대사 데이터.
/// </summary>
public class CDungeonDialogue
{
    public uint DungeonID;
    public string TexName;
    public int PositionType;
    public int Order;
    public string[] NpcName	= new string[10];
    public string[] TalkText	= new string[10];
};

/// <summary>
/// 금칙어
/// </summary>
public class CBannedWord
{
    /// <summary>
    /// Word and ChangeWord form one pair of strings per row.
    /// </summary>
    public string Word;
    public string ChangeWord;
}
