using System;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

/// <summary>
/// One raid boss room: the boss, its HP and end time, who found it, the room's limits and the
/// player's reward/entry state.
/// </summary>
public class RaidBossData
{
	public long RoomPK;
	public int BossCode;
	public int BossLv;
	public int BossHP;
	public int BossMaxHp;
	public DateTime BossEndTime;
	public string FindUserName = string.Empty;
	public int FindUserLv;
	/// <summary>0 while the boss can be fought, 1 once the room has ended.</summary>
	public int RoomState;
	/// <summary>The player has taken this room's reward.</summary>
	public bool RewardState;
	/// <summary>The player fought in this room, so a reward waits once it ends.</summary>
	public bool EnterState;
	public int JoinMaxFriend;
	public int JoinMaxValue;
	public int EnterKeyValue;
}

/// <summary>
/// A player fighting a raid boss: attempts used and damage dealt.
/// </summary>
public class RaidRankData
{
	public long UserPK;
	public int AttCount;
	public int DamageValue;
}

/// <summary>
/// Raid bosses: the rooms the player can see (from the user data, searches and finds), the
/// party of the room being looked at, the room being fought or claimed, and the boss the last
/// dungeon made appear.
/// </summary>
public class CRaidDataManager : CSingleton<CRaidDataManager>
{
	private readonly Dictionary<long, RaidBossData> MemRoomData = new Dictionary<long, RaidBossData>();

	/// <summary>The rooms in the raid list, in the server's order.</summary>
	public List<long> RaidRoomPKData = new List<long>();
	/// <summary>The party of the room last looked at.</summary>
	public List<RaidRankData> RaidRewardUserList = new List<RaidRankData>();
	/// <summary>The room being fought, and the room whose reward is being claimed.</summary>
	public long RoomPK;
	public long RewardPK;
	/// <summary>The boss (code, level) the last dungeon clear made appear; 0 for none.</summary>
	public int GetRaidBossID;
	public int GetRaidBossLevel;

	public RaidBossData GetRaidBossRoomData(long pk_)
	{
		RaidBossData data;
		MemRoomData.TryGetValue(pk_, out data);
		return data;
	}

	public void UpdateRoomInfo(SRaidRoomInfo info_)
	{
		if (info_ == null)
		{
			return;
		}
		RaidBossData data = GetRaidBossRoomData(info_.RoomPK);
		if (data == null)
		{
			data = new RaidBossData();
			data.RoomPK = info_.RoomPK;
			MemRoomData[info_.RoomPK] = data;
		}
		data.BossCode = info_.BC;
		data.BossLv = info_.LV;
		data.BossHP = info_.HP;
		data.BossMaxHp = info_.MaxHP;
		data.BossEndTime = info_.EndTime;
		data.FindUserName = info_.FindUserName ?? string.Empty;
		data.FindUserLv = info_.FindUserLv;
		data.RoomState = info_.RoomState;
		data.RewardState = info_.RewardState;
		data.EnterState = info_.EnterState;
		data.JoinMaxFriend = info_.JoinMaxFriend;
		data.JoinMaxValue = info_.JoinMaxValue;
		data.EnterKeyValue = info_.EnterKeyValue;
		if (!RaidRoomPKData.Contains(info_.RoomPK))
		{
			RaidRoomPKData.Add(info_.RoomPK);
		}
	}

	/// <summary>
	/// A boss was found (by the player or a friend): its room joins the open list, and the lobby's
	/// queue shows the boss's appearance.
	/// </summary>
	public void UpdateRoomInfoUI(SRaidRoomInfo info_)
	{
		UpdateRoomInfo(info_);
		UpdateListWin();
		CSingleton<INGUIEventStack>.GetInst.AddEventStack(Common.eEventStack.RaidBoss);
	}

	/// <summary>A search answer: the raid list is the rooms it names.</summary>
	public void RaidBossListUpdate(C2G_RAID_SEARCH_ACK ack_)
	{
		RaidRoomPKData.Clear();
		if (ack_.RoomInfoList != null)
		{
			foreach (SRaidRoomInfo info in ack_.RoomInfoList)
			{
				UpdateRoomInfo(info);
			}
		}
		INGUIWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossListWin");
		if (win != null && win.MemOpen)
		{
			UpdateListWin();
		}
		else
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIRaidBossListWin");
		}
	}

	/// <summary>A room's details and party: the room window opens on it.</summary>
	public void RaidBossRoomInfo(C2G_RAID_SEARCH_DETAIL_ACK ack_)
	{
		if (ack_.RaidRoomInfo == null)
		{
			return;
		}
		UpdateRoomInfo(ack_.RaidRoomInfo);
		RaidRewardUserList.Clear();
		if (ack_.RankList != null)
		{
			foreach (SRaidRankInfo rank in ack_.RankList)
			{
				RaidRankData data = new RaidRankData();
				data.UserPK = rank.UserPK;
				data.AttCount = rank.AttCount;
				data.DamageValue = rank.DamageValue;
				RaidRewardUserList.Add(data);
			}
		}

		CGUIRaidBossBattleWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossBattleWin") as CGUIRaidBossBattleWin;
		if (win != null && win.MemOpen)
		{
			win.ServerDataSetting();
		}
		else
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIRaidBossBattleWin", ack_.RaidRoomInfo.RoomPK);
		}
	}

	/// <summary>The room's battle is over (boss beaten or time out) at endTime_.</summary>
	public void SetRaidRewardBossRoomData(long roomPk_, DateTime endTime_)
	{
		RaidBossData data = GetRaidBossRoomData(roomPk_);
		if (data == null)
		{
			return;
		}
		data.RoomState = 1;
		data.BossEndTime = endTime_;
	}

	/// <summary>The reward of the room RewardPK was taken: it went to the mailbox, which asks for its mail anew at its next open.</summary>
	public void RaidRewardGet(C2G_RAID_REWARD_ACK ack_)
	{
		CSingleton<CMailManager>.GetInst.AskMailAnew();
		RaidBossData data = GetRaidBossRoomData(RewardPK);
		if (data != null)
		{
			data.RewardState = true;
		}
		CGUIRaidBossBattleWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossBattleWin") as CGUIRaidBossBattleWin;
		if (win != null && win.MemOpen)
		{
			win.ServerDataSetting();
		}
	}

	/// <summary>The server let the party in: the formation window marches off to the raid.</summary>
	public void RaidBattleStart()
	{
		CGUIRaidFormationAttack win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidFormationAttack") as CGUIRaidFormationAttack;
		if (win != null && win.MemOpen)
		{
			win.BattleChackOK();
		}
	}

	public RaidRankData GetMyRankData()
	{
		long myPk = CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk;
		foreach (RaidRankData data in RaidRewardUserList)
		{
			if (data.UserPK == myPk)
			{
				return data;
			}
		}
		return null;
	}

	public bool MyRankYtoN()
	{
		return GetMyRankData() != null;
	}

	/// <summary>The boss's place in the raid boss table (0-based), or -1 for a boss not in it.</summary>
	public int ReturnBossIndex(int bossCode_)
	{
		int index = 0;
		foreach (int code in CSingleton<COtherXMLParser>.GetInst.MemRaidBaseData.Keys)
		{
			if (code == bossCode_)
			{
				return index;
			}
			index++;
		}
		return -1;
	}

	private static void UpdateListWin()
	{
		CGUIRaidBossListWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossListWin") as CGUIRaidBossListWin;
		if (win != null && win.MemOpen)
		{
			win.UpdateServerData();
		}
	}
}
