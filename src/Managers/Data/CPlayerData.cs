using System;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

/// <summary>
/// The signed-in player's data, filled from the user data answers (CPlayerManager) and updated
/// by the server's answers.
/// </summary>
public class CPlayerData
{
	public long userpk;
	public long accountpk;
	public string Nick = string.Empty;
	public string ActozID = string.Empty;
	public string FenvirioID = string.Empty;
	public string UniqueCode = string.Empty;
	public string ReferCode = string.Empty;
	public bool FaceBookEmail;
	public int InviteCount;
	public int InviteRewardSt;

	private int m_Level;
	/// <summary>
	/// A level gained after the user data set the first one is shown by the lobby's level-up window.
	/// </summary>
	public int Level
	{
		get { return m_Level; }
		set
		{
			if (m_Level > 0 && value > m_Level)
			{
				CSingleton<INGUIEventStack>.GetInst.AddEventStack(Common.eEventStack.PlayerLevelUp);
			}
			m_Level = value;
		}
	}
	public int Exp;
	public int VipLevel;
	public int VipExp;
	public long Tutorial;

	public int Gold;
	public int Cash;
	public int CashSavePoint;
	public int CaratReward;
	public int Honor;
	public int Gallon;

	public int KeyValue;
	public long KeyPKNum;
	public DateTime KeyMaxTime;
	public int SiegeKeyValue;
	public DateTime SiegeKeyMaxTime;

	public int NowPremiumCode;
	public int Premiumcode;
	public DateTime MonthPaymentDay;
	public int ExpPackageMaxCnt;
	/// <summary>Free shop buys: shop index, time the next free buy opens.</summary>
	public Dictionary<uint, DateTime> MemShopFreeTime = new Dictionary<uint, DateTime>();

	public DateTime LastAccessTime;
	public DateTime LastLogoutTime;
	public long ReturnNewState;
	public DateTime ReturnNewEndTime;
	public DateTime MemOneDayInitTime;

	public int Rank;
	public int BestRank;
	public int WinCount;

	public List<SDestinyTower> MemDestinyTowerList = new List<SDestinyTower>();
	public Dictionary<int, Common.SClearDungoen> MemClearDungoenData = new Dictionary<int, Common.SClearDungoen>();
}
