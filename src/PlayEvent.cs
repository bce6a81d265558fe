/*
 * Event reward rows and roulette data; RewardText and RewardTextSize both have ten slots, so one
 * index pairs a text with its size.
 */
using System;

public class CEventType1Data
{
	public int Index;
	public int RewardCode;
	public int Price;
	public string PriceIcon;
	public string[] RewardText	= new string[10];
	public int[] RewardTextSize	= new int[10];
	public int RewardIcon;
};

public class CEventType2Data
{
	public int Index;
	public int Level;
	public int RewardCode;
	public string[] RewardText	= new string[10];
	public int[] RewardTextSize	= new int[10];
	public int Icon;
};

public class CRouletteRewardData
{
	public int Index;
	public int RewardCode;
	public int Percent;
};

/// <summary>
/// Roulette settings with no key field of its own.
/// </summary>
public class CRouletteInfo
{

	public int IconNum;
	public int MaxValue;
	public int MinusCount;
};
