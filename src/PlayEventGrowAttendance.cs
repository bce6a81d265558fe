/*
 * Growth package rows by level and attendance rows by day; attendance text and text sizes share
 * ten slots.
 */
using System;
public class CGrowPackageData
{
	public int Index;
	public int Level;
	public int RewardCode;
};

public class CPlayEventAttendanceBase
{
	public int Index;
	public int Type;
	public int Day;
	public int RewardCode;
	public string[] RewardText	= new string[10];
	public int[] RewardTextSize	= new int[10];
	public int IconNumber;
}
