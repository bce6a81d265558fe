/*
 * Raid boss records keyed by an int BossCode: camera asset names, rage skills and buffs, reward
 * text and icons, damage-tier reward codes and challenge limits. The rows share BossCode but hold
 * no references to each other.
 */
using System;
public class CBossCameraData
{
	public int BossCode;
	public string Appearance;
	public string MyLose;
	public string MyWin;
	public string TextureName;
};

/// <summary>
/// Four separate skill fields rather than an array, so each is read by name.
/// </summary>
public class CBossRageData
{
	public int BossCode;
	public int Skill1;
	public int Skill2;
	public int Skill3;
	public int Skill4; 
	public int DefenceDown;
	public int BuffCode;
	public int Turn;
	public int Value;
};

/// <summary>
/// Three reward groups, each with its own ten-slot title and info arrays and one icon number.
/// </summary>
public class CRaidBaseData
{
    public int BossCode;
    public int BossLv;
    public string[] RewardTitle1	= new string[10];
    public string[] RewardInfo1	= new string[10];
	public int RewardIcon1;
    public string[] RewardTitle2	= new string[10];
    public string[] RewardInfo2	= new string[10];
	public int RewardIcon2;
    public string[] RewardTitle3	= new string[10];
    public string[] RewardInfo3	= new string[10];
	public int RewardIcon3;
    public string[] BossInfo	= new string[10];
};

public class CRaidRewardData
{
	public int BossCode;
	public int Reward_Damage1;
	public int Reward_Damage2;
	public int Reward_Damage3;
	public int Reward_Join;
	public int Reward_Find;
};

public class CRaidChanceLimitData
{
	public int Index;
	public int KeyValue;
	public int ChallengeCount;
	public string SoundEffectName;		//전투시 배경음
	public string MapName;				//배경맵
};
