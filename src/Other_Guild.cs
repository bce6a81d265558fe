/*
 * Guild table rows: level experience, agit upgrade cost, attendance rewards, gallon levels, skill
 * entries, market items, puzzle rewards, images and member caps. Most rows carry an index or level
 * as their key, and name or text fields are ten-slot string arrays.
 */
using System;

public class COther_GuildLevel
{
	public int Level;
	public int Exp;
	public int Maxexp;
};

public class COther_GuildAgitUpgrade
{
	public int Buildinglevel;
	public int Upcost;
};

public class COther_GuildAddAttedanceReward
{
	public int Cnt;
	public int RewardCode;
};

public class COther_GuildAddGallon
{
	public int Level;
	public int MaxExp;
	public int Addper;
};

public class COther_GuildSkillLevel
{
	public int Index;
	public string[] Name	= new string[10];
	public int Code;
	/// <summary>
	/// Two position integers, each 0 until set.
	/// </summary>
	public int[] Pos	= new int[2];
	public int UnlockLevel;
	public int Type;
	public int Per;
};
public class COther_GuildMarket
{
	public int ShopIndex;
	public string[] Name	= new string[10];
	public string[] Text	= new string[10];
	public int CostType;
	public int CostValue;
	public int Type;
	public int Value;
	public int ItemValue;
	public int UnlockLevel;
	public int IconNum;
};

public class COther_PuzzleReward
{
	public int Index;
	public string[] Name	= new string[10];
	public int RewardCode;
	public string Texture;
};

public class COther_GuildImage
{
	public int Index;
	public int Type;
	/// <summary>
	/// Unlike Text, ImgName has no initializer and stays null until a new array is assigned.
	/// </summary>
	public string[] ImgName;
	public string[] Text	= new string[10];
};

public class COther_GuildMaxMember
{
	/// <summary>
	/// Field name is lower-case level, unlike Level in the other guild rows.
	/// </summary>
	public int level;
	public int MaxMember;
};
