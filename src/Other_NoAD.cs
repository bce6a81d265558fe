/*
 * Carat accrual and carat pack rows; both hold ten-slot title and text arrays plus a reward type
 * and code.
 */
using System;

public class CCaratAccrue
{
	public int Index;
	public string[] Title	= new string[10];
	public string[] Text	= new string[10];
	public int Cash;
	public int RewardType;
	public int RewardCode;
};

public class CCaratPack
{
	public int Index;
	public string[] Title	= new string[10];
	public string[] Text	= new string[10];
	public int BuyType;
	public int Cost;
	public int RewardType;
	public int RewardCode;
	public int Level;
};
