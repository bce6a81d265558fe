using System;
using System.Collections.Generic;

/// <summary>
/// The guild battle: the spot being attacked (MemMapIdx), the defenders of that spot, the
/// battle's time window and daily reset, the wait between occupy attempts, and the guild's
/// standing (battle info, members joined, rank, both guilds' scores, spots occupied) as the
/// server's guild battle answers give them.
/// </summary>
public class CGuildBattleManager : CSingleton<CGuildBattleManager>
{
	/// <summary>When today's battle opens and closes (server clock).</summary>
	public class CBattleTime
	{
		public DateTime BattleTime;
		public DateTime BattleEndTime;
	}

	/// <summary>The defenders of the attacked spot and their formation board.</summary>
	public class CDefenceInfo
	{
		public List<CGuildBattleSoldierInfo> Soldier = new List<CGuildBattleSoldierInfo>();
		public int board_type;
		public int board_Level;
	}

	public int MemMapIdx;
	public CDefenceInfo MemDefenceInfo = new CDefenceInfo();
	public CBattleTime MemBattleTime = new CBattleTime();
	/// <summary>End of the last battle whose end the guild battle scene has handled.</summary>
	public DateTime MemEndBattleTime;
	public DateTime MemResetBattleTime;
	/// <summary>Seconds left before the next occupy attempt.</summary>
	public float MemDelayTime;
	/// <summary>An occupy answer came in the guild battle scene; its notification starts the reward.</summary>
	public bool MemACKPacket;

	public int MemGuildBattleInfo;
	public int MemJoinMember;
	public int MemRank;
	public int MemEnemyScore;
	public int MemAllyScore;
	public int MemOccupyInfo;

	public void SetGuildBattleInfo(int info_, int joinMember_)
	{
		MemGuildBattleInfo = info_;
		MemJoinMember = joinMember_;
	}

	public void SetRankInfo(int rank_)
	{
		MemRank = rank_;
	}

	public void SetEnemyScore(int score_)
	{
		MemEnemyScore = score_;
	}

	public void SetAllyScore(int score_)
	{
		MemAllyScore = score_;
	}

	public void SetOccupy(int occupy_)
	{
		MemOccupyInfo = occupy_;
	}
}
