using System;
using Common;

/// <summary>
/// One soldier of an opponent's lineup: code, level, enchant, slot, the items it wears and the
/// stats those items add (ItemState, indexed by eItemStat).
/// </summary>
public class CServerMatchSoldierData
{
	/// <summary>An item on the soldier: code, enchant, main option and two sub options.</summary>
	public class CItemInfo
	{
		public int ItemCode;
		public int ItemEnchant;
		public eItemStat OptionType;
		public int OptionValue;
		public eItemStat[] PlusOptionType = new eItemStat[2];
		public int[] PlusOptionValue = new int[2];
	}

	public long SoldierPK;
	public uint SoldierCode;
	public int Level;
	public int Enchant;
	public int FormationNum;
	public CItemInfo[] ItemData = new CItemInfo[5];
	public float[] ItemState = new float[(int)eItemStat.eEnd];
	/// <summary>Passive skills of the two skill book slots (0: none).</summary>
	public uint[] ItemPasSkillCode = new uint[2];

	public CServerMatchSoldierData()
	{
		for (int i = 0; i < ItemData.Length; ++i)
		{
			ItemData[i] = new CItemInfo();
		}
	}
}

/// <summary>
/// A siege weapon in an opponent's town defence.
/// </summary>
public class CServerMatchUnitData
{
	public uint UnitCode;
	public int Enchant;
	public int FormationNum;
}

/// <summary>
/// An arena opponent: the player's data, leader soldier, formation and lineup.
/// </summary>
public class CArenaMatchData
{
	public long PlayerPK;
	public string PlayerName = string.Empty;
	public int PlayerLevel;
	public int PlayerRank;
	public int PlayerWinCount;
	public int LeaderCode;
	public int LeaderLevel;
	public int LeaderEnchant;
	public eFormationTab FormationTap;
	public int FormationLevel;
	public CServerMatchSoldierData[] DuelUserSoldier = new CServerMatchSoldierData[Define.MAX_FORMATION];
}

/// <summary>
/// One arena battle record: the opponent (with every lineup slot made), attack or defence, the
/// reward, the time and the rank change.
/// </summary>
public class CRecordData
{
	public CArenaMatchData UserData = new CArenaMatchData();
	public int Type;
	public int Reward;
	public DateTime BattleTime;
	public int RankGap;

	public CRecordData()
	{
		for (int i = 0; i < UserData.DuelUserSoldier.Length; ++i)
		{
			UserData.DuelUserSoldier[i] = new CServerMatchSoldierData();
		}
	}
}

/// <summary>
/// What the arena user info popup shows: the player, its button's text and action, and whether
/// the button is blocked.
/// </summary>
public class CArenaPopupData
{
	public CArenaMatchData SelectData;
	public UIEventListener.VoidDelegate ButtonDelegate;
	public string ButtonTxt;
	public bool BlockState;

	public CArenaPopupData(CArenaMatchData data_, UIEventListener.VoidDelegate delegate_, string text_, bool block_)
	{
		SelectData = data_;
		ButtonDelegate = delegate_;
		ButtonTxt = text_;
		BlockState = block_;
	}
}

/// <summary>
/// The siege opponent's (or the player's own) user data.
/// </summary>
public class CMatchUserData
{
	public long PK;
	public string NickName = string.Empty;
	public int Level;
	public int Gold;
	public int Score;
	public int WinPoint;
	public int FormationType;
	public int FormationLevel;
}

/// <summary>
/// A siege opponent: user data, town level, soldier lineups (row 0 attack, row 1 defence) and
/// the siege weapons defending the town.
/// </summary>
public class CMatchDataAll
{
	public const int LINEUP_COUNT = 2;
	public const int UNIT_COUNT = 4;

	public CMatchUserData DuelUserData = new CMatchUserData();
	/// <summary>The town's building levels; [0] is the castle.</summary>
	public int[] TownLevel = new int[1];
	public CServerMatchSoldierData[,] DuelUserSoldier = new CServerMatchSoldierData[LINEUP_COUNT, Define.MAX_FORMATION];
	public CServerMatchUnitData[] DuelUserUnit = new CServerMatchUnitData[UNIT_COUNT];

	public CMatchDataAll()
	{
		for (int i = 0; i < LINEUP_COUNT; ++i)
		{
			for (int j = 0; j < Define.MAX_FORMATION; ++j)
			{
				DuelUserSoldier[i, j] = new CServerMatchSoldierData();
				DuelUserSoldier[i, j].FormationNum = j;
			}
		}
		for (int i = 0; i < UNIT_COUNT; ++i)
		{
			DuelUserUnit[i] = new CServerMatchUnitData();
			DuelUserUnit[i].FormationNum = i;
		}
	}
}
