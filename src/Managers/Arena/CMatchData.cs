using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol.Tcp;

/// <summary>
/// The siege (town match): the player's siege record and counts, the town sent out to gather
/// gold (state, end time, gold), the opponent found, the top ranking and the battle records,
/// filled from the user data and the siege answers.
/// </summary>
public class CMatchData : CSingleton<CMatchData>
{
	/// <summary>Match states: nothing sent, the lobby open, a town sent out.</summary>
	public static class eMatchState
	{
		public const int NONE = 0;
		public const int OPEN = 1;
		public const int SEND = 2;
	}

	public int GetMatchState = eMatchState.NONE;
	public DateTime GetEndMatchTime = DateTime.MinValue;
	public DateTime GetCancelStandbyTime = DateTime.MinValue;
	public int GetMinGold;
	private int MemMaxGold;
	private DateTime MemSendTime = DateTime.MinValue;

	public int MemRank;
	public int MemScore;
	public int MemWinCount;
	public int MemLoseCount;
	public int MatchAttCount;
	public int MatchBuffCount;
	public DateTime ReAttTime = DateTime.MinValue;
	public DateTime SerchTime = DateTime.MinValue;
	/// <summary>A search answer was taken over into GetDefensePlayerData.</summary>
	public bool SerchUserDataChack = false;
	public bool ChackRecord = false;

	public CMatchDataAll GetDefensePlayerData = new CMatchDataAll();
	private SiegeData MemServerDefence;
	public List<SMatchRecord> MemRecordData = new List<SMatchRecord>();
	public List<SiegeData> MemTopRankingList = new List<SiegeData>();

	public void UserDataLoad(C2G_USER_DATA_ACK data_)
	{
		SetMyData(data_.SiegeMyData);
	}

	public void MyDataUpdate(C2G_SIEGE_MYDATA_ACK ack)
	{
		SetMyData(ack.MyData);
	}

	private void SetMyData(SiegeMyData data_)
	{
		if (data_ == null)
		{
			return;
		}
		MemRank = data_.Rank;
		MemScore = data_.Score;
		MemWinCount = data_.WinCount;
		MemLoseCount = data_.LoseCount;
		MatchAttCount = data_.AtkCount;
		MatchBuffCount = data_.BuffCount;
		ReAttTime = data_.ReAttackTime;
		GetMatchState = data_.State;
		MemSendTime = data_.SendTime;
		GetEndMatchTime = data_.EndTime;
		GetMinGold = data_.MinGold;
		MemMaxGold = data_.MaxGold;
	}

	/// <summary>
	/// Shows the siege data: the lobby is redrawn when open, else the siege main window opens.
	/// </summary>
	public void OpenOrUpdate()
	{
		INGUIWin lobby;
		if (INGUIWinMgr.GetInst.MemWinList.TryGetValue("CGUIMatchLobby", out lobby) && lobby.MemOpen)
		{
			CGUIMatchLobby win = lobby as CGUIMatchLobby;
			if (GetMatchState == eMatchState.SEND)
			{
				win.SelectProgress();
			}
			else
			{
				win.SelectIdle();
			}
			return;
		}
		INGUIWin main;
		if (INGUIWinMgr.GetInst.MemWinList.TryGetValue("CGUIMatchMain", out main) && main.MemOpen)
		{
			(main as CGUIMatchMain).StringDataSetting();
		}
	}

	/// <summary>The town was sent out to gather gold.</summary>
	public void MatchSendStart(C2G_SIEGE_SEND_ACK ack)
	{
		GetMatchState = eMatchState.SEND;
		MemSendTime = CSingleton<CTimeManager>.GetInst.GetNowTime();
		GetEndMatchTime = ack.EndTime;
		GetMinGold = ack.MinGold;
		MemMaxGold = ack.MaxGold;
	}

	/// <summary>
	/// Gold gathered so far: from the least to the most as the time from sending to the end passes.
	/// </summary>
	public int SaveGoldValue()
	{
		if (GetMatchState != eMatchState.SEND)
		{
			return 0;
		}
		double total = (GetEndMatchTime - MemSendTime).TotalSeconds;
		double passed = (CSingleton<CTimeManager>.GetInst.GetNowTime() - MemSendTime).TotalSeconds;
		if (total <= 0 || passed >= total)
		{
			return MemMaxGold;
		}
		if (passed <= 0)
		{
			return GetMinGold;
		}
		return GetMinGold + (int)((MemMaxGold - GetMinGold) * (passed / total));
	}

	/// <summary>The sent town came back with its gold.</summary>
	public void ComplateMatchSend(C2G_SIEGE_COMPLETE_ACK ack)
	{
		GetMatchState = eMatchState.OPEN;
		GetEndMatchTime = DateTime.MinValue;
		CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.Gold;
		OpenOrUpdate();
	}

	/// <summary>The sent town was called back; a new send waits until the standby time.</summary>
	public void CancelSendMatch(C2G_SIEGE_CANCLE_ACK ack)
	{
		GetMatchState = eMatchState.OPEN;
		GetEndMatchTime = DateTime.MinValue;
		GetCancelStandbyTime = ack.StandbyTime;
		OpenOrUpdate();
	}

	/// <summary>The defence lineup the server saved.</summary>
	public void ReDefFormationSave(C2G_SIEGE_REPLCAE_ACK ack)
	{
		OpenOrUpdate();
	}

	/// <summary>
	/// Keeps the opponent the search found; ChangeServerDataToClient turns it into
	/// GetDefensePlayerData.
	/// </summary>
	public void SelectMatchConverter(SiegeData defence_)
	{
		MemServerDefence = defence_;
		SerchTime = CSingleton<CTimeManager>.GetInst.GetNowTime();
	}

	public void ChangeServerDataToClient()
	{
		GetDefensePlayerData = new CMatchDataAll();
		if (MemServerDefence == null)
		{
			return;
		}
		CMatchDataAll data = GetDefensePlayerData;
		data.DuelUserData.PK = MemServerDefence.User_PK;
		data.DuelUserData.NickName = MemServerDefence.User_Name;
		data.DuelUserData.Level = MemServerDefence.User_Level;
		data.DuelUserData.Gold = MemServerDefence.User_Gold;
		data.DuelUserData.Score = MemServerDefence.User_Score;
		data.DuelUserData.WinPoint = MemServerDefence.User_WinPoint;
		data.DuelUserData.FormationType = MemServerDefence.User_BoardType;
		data.DuelUserData.FormationLevel = MemServerDefence.User_BoardLevel;
		data.TownLevel[0] = MemServerDefence.TownLevel;

		CServerMatchSoldierData[] lineup = new CServerMatchSoldierData[Define.MAX_FORMATION];
		for (int i = 0; i < lineup.Length; ++i)
		{
			lineup[i] = data.DuelUserSoldier[0, i];
		}
		CSingleton<CArenaDataManager>.GetInst.MatchSoldierSetting(MemServerDefence.Soldier, lineup);

		if (MemServerDefence.Unit != null)
		{
			foreach (SiegeDefenceUnit unit in MemServerDefence.Unit)
			{
				if (unit.Place >= 0 && unit.Place < data.DuelUserUnit.Length)
				{
					data.DuelUserUnit[unit.Place].UnitCode = unit.Code;
					data.DuelUserUnit[unit.Place].Enchant = unit.Enchant;
				}
			}
		}
		SerchUserDataChack = true;
	}

	/// <summary>
	/// The siege can't start during the daily reset hour.
	/// </summary>
	public bool MatchInitTimeState()
	{
		return CSingleton<CTimeManager>.GetInst.GetNowTime().Hour < 1;
	}

	public void MatchTopRankingView(C2G_SIEGE_RANKING_ACK ack)
	{
		MemTopRankingList = ack.RankList ?? new List<SiegeData>();
		INGUIWinMgr.GetInst.OpenWindow("CGUIMatchRankPopup", null, 0);
	}

	/// <summary>The siege battle records, newest first.</summary>
	public void BattleRecordData(List<SMatchRecord> list_)
	{
		MemRecordData.Clear();
		if (list_ != null)
		{
			MemRecordData.AddRange(list_);
			MemRecordData.Sort((a, b) => b.battletime.CompareTo(a.battletime));
		}
		ChackRecord = false;
		INGUIWinMgr.GetInst.OpenWindow("CGUIMatchRecordPopup", null, 0);
	}
}
