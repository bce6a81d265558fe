/*
 * Siege unit recipes, weapon grades, arena rewards, friend evolution costs and item collection
 * rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CSiegeUnitRacipe
{
    public int RankNumber;
    /// <summary>
    /// Both arrays have two slots, so index i gives one material's code and amount.
    /// </summary>
    public uint[] MaterialCode	= new uint[2];
    public int[] MaterialValue	= new int[2];
    public int GoldValue;
};

public class CTowerRacipeData
{
    public int Type;
    /// <summary>
    /// Starts empty; each entry carries its own RankNumber.
    /// </summary>
    public List<CSiegeUnitRacipe> Racipe	= new List<CSiegeUnitRacipe>();
};
public class CWeaponData
{
    public int Grade;
    public int Hp;
    public int Atk;
    public int Def;
    public int Gold;
	/// <summary>
	/// Time is long while the other fields are int.
	/// </summary>
	public long Time;
};
public class CArenaData
{
	public int	Rank	= 0;
	public int	Cash	= 0;
	public int	Gold	= 0;
	public int	Honor	= 0;
};

public class CFriendEvolvData
{
	public uint Grade;
	public uint MaterialCode;
	public int MaterialValue;
};

public class CItemCollectionData
{
	public int TabType;
	public int Star;
	public int index;
	public uint ItemCode;
};
