/*
 * Keeps the client's achievement state. MemAchievementData is a table of AchievementData keyed by
 * achievement code, MemServerAchievement maps each server pk to a code and a state, and five
 * per-tab lists hold the entries the achievement window shows. Setting rebuilds the lists from a
 * server snapshot, routing each entry through AddAchievement by its MemTabType, while
 * AchievementUpDate and ResetDailyAchievement change progress in place. A reward claim runs
 * RequestResult, then the server reply, then ResultSetting, which applies the reward, drops or
 * chains the achievement and, during a receive-all batch, sends the next queued request. Every
 * code the server sends must already be in MemAchievementData, since lookups use the dictionary
 * indexer.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook;
using ServerNet.Protocol.Tcp;


/// <summary>
/// One entry per achievement code. The tab lists hold the same instances as MemAchievementData, so
/// a field changed through a list also changes the table entry.
/// </summary>
public class AchievementData
{
	/// <summary>
	/// Server key of the current instance of this code. AddAchievement and ResultSetting set it,
	/// RequestResult sends it, and CheckCompelete and AllReciveSetting use it to look up
	/// MemServerAchievement.
	/// </summary>
	public long pk;				//!고유 PK

	public uint MemCode;			//! 코드
	public uint MemCriterionType;  //! 달성 기준 타입
	/// <summary>
	/// Target count. Code that checks whether an achievement can be claimed compares MemNowValue
	/// &gt;= MemMaxValue, but Setting tests now_count for exact equality.
	/// </summary>
	public uint MemMaxValue;		//! 달성 카운트
	public int MemNowValue;		//! 현재 달성도

	public Common.eAchievementResultType MemResultType; //! 결과 타입
	public uint MemResultValue;    //! 결과 수치
	public string[] MemTitle = new string[10];     //! 타이틀 텍스트
	public string[] MemText = new string[10];     //! 텍스트
	/// <summary>
	/// A value of 0 ends the chain. ResultSetting then only removes the entry, and
	/// ChangeAchievement only flags it as claimed.
	/// </summary>
	public uint MemNextCode;		//! 다음 업적 코드
	public int MemIconCode;        //! 아이콘 코드
	public Common.eAchievementType MemTabType;    //! 탭 타입

	/// <summary>
	/// Set from the complete_ argument of the Add methods and by ChangeAchievement.
	/// ResetDailyAchievement sets it back to false.
	/// </summary>
	public bool MemGetResult;		//! 업적 결과를 포상 받았는지
	public bool MemIsPopupOpen;	//! 팝업을 띄워주었는지

	/// <summary>
	/// A nonzero value makes AddAchievement append it to MemClearDungeonID.
	/// </summary>
	public uint MemDungeonID;		// 던젼 아이디
	public uint MemStartTime;		//! 업적 시작시간
	public uint MemEndTime;		//! 업적 종료시간
}

/// <summary>
/// The server's view of one achievement instance, stored in MemServerAchievement under its pk. Its
/// state is compared with eAchievementResultState.Complete to decide whether a reward can still be
/// claimed.
/// </summary>
public class CServerAchievement
{
	public uint code;
	public int state;  // 0 : 진행중, 1 : 미완료, 2 : 받기 완료
}


public class AchievementMgr : CSingleton<AchievementMgr>
{
	/// <summary>
	/// Incremented once per RequestResult. MemRecvCount is incremented once per ResultSetting.
	/// ResultSetting sets both back to 0, but only after Card or SkillBook rewards.
	/// </summary>
	public int MemResultCount;
	public int MemRecvCount;

	/// <summary>
	/// Cached result of CheckComplete, recomputed after Setting, AchievementUpDate,
	/// ResetDailyAchievement and ResultSetting.
	/// </summary>
	public bool MemNewState;

	/// <summary>
	/// True while a receive-all batch is running. AllReciveSetting sets it and ResultSetting clears
	/// it after the last reply.
	/// </summary>
	public bool MemIsAllResult;

	/// <summary>
	/// Keyed by code and filled elsewhere. Every indexer lookup below throws KeyNotFoundException
	/// for a code that is not present.
	/// </summary>
	public Dictionary<uint, AchievementData> MemAchievementData = new Dictionary<uint, AchievementData>();
	/// <summary>
	/// Separate table read by CheckStartAhevement. AchievementUpDate also copies progress into it.
	/// </summary>
	public Dictionary<uint, AchievementData> MemStarAchievementData = new Dictionary<uint, AchievementData>();
	/// <summary>
	/// Keyed by server pk, not by code.
	/// </summary>
	public Dictionary<long, CServerAchievement> MemServerAchievement = new Dictionary<long, CServerAchievement>();

	/// <summary>
	/// Queue of codes for a receive-all batch. The head is the request in flight; ResultSetting
	/// removes it and then requests the new head.
	/// </summary>
	public List<uint> MemAllRecieveList = new List<uint>();

	/// <summary>
	/// Tab 0 in CheckCompelete and AllReciveSetting. Event achievements are also put here. Battle,
	/// card and item are tabs 1 to 3; the social list has no tab number there.
	/// </summary>
	public List<AchievementData> MemDailyAchievementList = new List<AchievementData>();
	public List<AchievementData> MemBattleAchievementList = new List<AchievementData>();
	public List<AchievementData> MemCardAchievementList = new List<AchievementData>();
	public List<AchievementData> MemItemAchievementList = new List<AchievementData>();
	public List<AchievementData> MemSocialAchievementList = new List<AchievementData>();

	private List<uint> MemClearDungeonID = new List<uint>();

	/// <summary>
	/// Totals gathered across a receive-all batch. ResultSetting hands them to the summary popup,
	/// sets the field to null, and creates a new one on the first reply of the next batch.
	/// </summary>
	public CAllResultData MemPopupData = new CAllResultData();

    /// <summary>
    /// 서버에 업적을 셋팅하는 부분
    /// </summary>
    /// <param name="list">업적 리스트</param>
	public void Setting(List<SAchievement> list)
	{
		// Clearing everything first makes the call a full replacement. A null list returns here,
		// leaving the lists empty without refreshing MemNewState or the window.
		MemServerAchievement.Clear();

		MemBattleAchievementList.Clear();
		MemItemAchievementList.Clear();
		MemCardAchievementList.Clear();
		MemDailyAchievementList.Clear();
		MemSocialAchievementList.Clear();

		if (null == list)
		{
			return;
		}

		foreach (SAchievement achievement in list)
		{
			// When pks repeat in the snapshot, only the first entry is kept.
			if (MemServerAchievement.ContainsKey(achievement.achievement_pk) == false)
			{
				CServerAchievement ach = new CServerAchievement();
				ach.code = (uint)achievement.achievement_code;
				ach.state = achievement.achievement_state;
				MemServerAchievement.Add(achievement.achievement_pk, ach);
				// A claimed non-daily achievement is still recorded in MemServerAchievement but is
				// not added to any tab list. A claimed daily one stays listed.
				if (achievement.achievement_state == (int)Common.eAchievementResultState.Complete && 
					MemAchievementData[(uint)achievement.achievement_code].MemTabType != Common.eAchievementType.Daily)
				{
					//현재는 한번의 획득에 한해서만 업적에서 사라지게함
					continue;
				}

				// Example: MemMaxValue 10 and now_count 10 with the state not Complete takes this
				// branch with popupopen true. now_count 12 or 3 goes to the else branch.
				if(achievement.achievement_state != (int)Common.eAchievementResultState.Complete && 
					achievement.now_count == MemAchievementData[(uint)achievement.achievement_code].MemMaxValue)
				{
					//이미 달성 완료하여 대기중인 업적
					AddAchievement(achievement.achievement_pk ,(uint)achievement.achievement_code, (int)achievement.now_count, false, true);
				}
				else
				{
					//달성 중이거나 획득 완료한 업적
					AddAchievement(achievement.achievement_pk, (uint)achievement.achievement_code, (int)achievement.now_count, false, false);
				}

			}
		}
		// The window is refreshed only when it is registered and open.
		MemNewState = CheckComplete();
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CNGUIAchievement") && 
			INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"].MemOpen == true)
		{
			(INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).ScrollSetting();
			(INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).NewUpDate();
		}
	}

    /// <summary>
    /// 업적 추가
    /// </summary>
    /// <param name="pk"></param>
    /// <param name="code_"></param>
    /// <param name="value"></param>
    /// <param name="complete_"></param>
    /// <param name="popupopen"></param>
    public void AddAchievement(long pk, uint code_, int value, bool complete_, bool popupopen)
	{
		// The pk is written onto the shared entry before routing, so RequestResult can send it
		// later. A tab type with no case here, such as None, adds the entry to no list, but its
		// dungeon ID is still recorded.
		MemAchievementData[code_].pk = pk;
		switch (MemAchievementData[code_].MemTabType)
		{
		case Common.eAchievementType.Event:
			AddEventAchievement(code_, value, complete_, popupopen);
			break;
		case Common.eAchievementType.Battle:
			AddBattleAchievemen(code_, value, complete_, popupopen);
			break;
		case Common.eAchievementType.Card:
			AddCardAchievement(code_, value, complete_, popupopen);
			break;
		case Common.eAchievementType.Item:
			AddItmeAchievement(code_, value, complete_, popupopen);
			break;
		case Common.eAchievementType.Social:
			AddSocialAchievement(code_, value, complete_, popupopen);
			break;
        case Common.eAchievementType.Daily:
            AddDailyAchievement(code_, value, complete_, popupopen);
            break;
		}
		if (0 < MemAchievementData[code_].MemDungeonID)
		{
			MemClearDungeonID.Add(MemAchievementData[code_].MemDungeonID);
		}
	}

    /// <summary>
    /// [이벤트 -> 데일리 업적]
    /// </summary>
    /// <param name="code_"></param>
    /// <param name="value"></param>
    /// <param name="complete_"></param>
    /// <param name="popupopen"></param>
	public void AddEventAchievement(uint code_, int value, bool complete_, bool popupopen)
	{
		// Contains compares references. A code that is already listed is skipped, and its progress
		// and flags are not overwritten. Event achievements share the daily list.
		if (false == MemDailyAchievementList.Contains(MemAchievementData[code_]))
		{
			MemDailyAchievementList.Add(MemAchievementData[code_]);
			// The entry just appended is the last element, so these writes land on the shared
			// table entry.
			MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemNowValue = value;
			MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemGetResult = complete_;
			MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemIsPopupOpen = popupopen;
		}
	}

    /// <summary>
    /// [전투 업적]
    /// </summary>
    /// <param name="code_"></param>
    /// <param name="value"></param>
    /// <param name="complete_"></param>
    /// <param name="popupopen"></param>
    public void AddBattleAchievemen(uint code_, int value, bool complete_, bool popupopen)
	{
		// Same pattern as AddEventAchievement, into the battle list.
		if (false == MemBattleAchievementList.Contains(MemAchievementData[code_]))
		{
			MemBattleAchievementList.Add(MemAchievementData[code_]);
			MemBattleAchievementList[MemBattleAchievementList.Count - 1].MemNowValue = value;
			MemBattleAchievementList[MemBattleAchievementList.Count - 1].MemGetResult = complete_;
			MemBattleAchievementList[MemBattleAchievementList.Count - 1].MemIsPopupOpen = popupopen;
		}
	}

    /// <summary>
    /// [카드 업적]
    /// </summary>
    /// <param name="code_"></param>
    /// <param name="value"></param>
    /// <param name="complete_"></param>
    /// <param name="popupopen"></param>
    public void AddCardAchievement(uint code_, int value, bool complete_, bool popupopen)
	{
		// Same pattern, into the card list.
		if (false == MemCardAchievementList.Contains(MemAchievementData[code_]))
		{
			MemCardAchievementList.Add(MemAchievementData[code_]);
			MemCardAchievementList[MemCardAchievementList.Count - 1].MemNowValue = value;
			MemCardAchievementList[MemCardAchievementList.Count - 1].MemGetResult = complete_;
			MemCardAchievementList[MemCardAchievementList.Count - 1].MemIsPopupOpen = popupopen;
		}
	}

    /// <summary>
    /// [아이템 업적]
    /// </summary>
    /// <param name="code_"></param>
    /// <param name="value"></param>
    /// <param name="complete_"></param>
    /// <param name="popupopen"></param>
    public void AddItmeAchievement(uint code_, int value, bool complete_, bool popupopen)
	{
		// Same pattern, into the item list.
		if (false == MemItemAchievementList.Contains(MemAchievementData[code_]))
		{
			MemItemAchievementList.Add(MemAchievementData[code_]);
			MemItemAchievementList[MemItemAchievementList.Count - 1].MemNowValue = value;
			MemItemAchievementList[MemItemAchievementList.Count - 1].MemGetResult = complete_;
			MemItemAchievementList[MemItemAchievementList.Count - 1].MemIsPopupOpen = popupopen;
		}
	}

	public void AddSocialAchievement(uint code_, int value, bool complete_, bool popupopen)
	{
		// Same pattern, into the social list.
		if (false == MemSocialAchievementList.Contains(MemAchievementData[code_]))
		{
			MemSocialAchievementList.Add(MemAchievementData[code_]);
			MemSocialAchievementList[MemSocialAchievementList.Count - 1].MemNowValue = value;
			MemSocialAchievementList[MemSocialAchievementList.Count - 1].MemGetResult = complete_;
			MemSocialAchievementList[MemSocialAchievementList.Count - 1].MemIsPopupOpen = popupopen;
		}
	}

    public void AddDailyAchievement(uint code_, int value, bool complete_, bool popupopen)
    {
        // Same pattern as AddEventAchievement, so daily and event codes end up in one list.
        if (false == MemDailyAchievementList.Contains(MemAchievementData[code_]))
        {
            MemDailyAchievementList.Add(MemAchievementData[code_]);
            MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemNowValue = value;
            MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemGetResult = complete_;
            MemDailyAchievementList[MemDailyAchievementList.Count - 1].MemIsPopupOpen = popupopen;
        }
    }

    /// <summary>
    /// 업적 교체
    /// </summary>
    /// <param name="type_"></param>
    /// <param name="oldcode_"></param>
    /// <param name="newcode_"></param>
	public void ChangeAchievement(Common.eAchievementType type_, uint oldcode_, uint newcode_)
	{
		// Stays -1 when the old code is not in the list, and then nothing is swapped.
		int index = -1;
		switch (type_)
		{
			// Daily achievements are never replaced; they are only flagged as claimed.
			case Common.eAchievementType.Daily:
				MemAchievementData[oldcode_].MemGetResult = true;
				break;
			case Common.eAchievementType.Battle:
				// newcode_ 0 means the chain has ended, so the old entry stays listed and is
				// flagged as claimed.
				if (newcode_ == 0)
				{
					MemAchievementData[oldcode_].MemGetResult = true;
				}
				else
				{
					// The loop does not break, so the last matching index wins.
					for (int i = 0; i < MemBattleAchievementList.Count; i++)
					{
						if (oldcode_ == MemBattleAchievementList[i].MemCode)
						{
							index = i;
						}
					}

					if (index != -1)
					{
						// The old entry is the shared table instance. Setting its tab type to None
						// makes a later AddAchievement for that code put it in no list.
						MemBattleAchievementList[index].MemTabType = Common.eAchievementType.None;
						MemBattleAchievementList.RemoveAt(index);
						// The next achievement starts from zero progress and is appended at the
						// end, so its position in the list changes.
						MemAchievementData[newcode_].MemNowValue = 0;
						MemAchievementData[newcode_].MemTabType = Common.eAchievementType.Battle;
						MemBattleAchievementList.Add(MemAchievementData[newcode_]);
					}
				}
				break;
			case Common.eAchievementType.Card:
				if (newcode_ == 0)
				{
					MemAchievementData[oldcode_].MemGetResult = true;
				}
				else
				{
					for (int i = 0; i < MemCardAchievementList.Count; i++)
					{
						if (oldcode_ == MemCardAchievementList[i].MemCode)
						{
							index = i;
						}
					}

					if (index != -1)
					{
						MemCardAchievementList[index].MemTabType = Common.eAchievementType.None;
						MemCardAchievementList.RemoveAt(index);
						MemAchievementData[newcode_].MemNowValue = 0;
						MemAchievementData[newcode_].MemTabType = Common.eAchievementType.Card;
						MemCardAchievementList.Add(MemAchievementData[newcode_]);
					}
				}
				break;
			case Common.eAchievementType.Item:
				if (newcode_ == 0)
				{
					MemAchievementData[oldcode_].MemGetResult = true;
				}
				else
				{
					for (int i = 0; i < MemItemAchievementList.Count; i++)
					{
						if (oldcode_ == MemItemAchievementList[i].MemCode)
						{
							index = i;
						}
					}
					if (index != -1)
					{
						// Unlike the other tabs, this branch clears MemGetResult and does not
						// touch MemTabType.
						MemItemAchievementList.RemoveAt(index);
						MemAchievementData[newcode_].MemNowValue = 0;
						MemAchievementData[newcode_].MemGetResult = false;
						MemItemAchievementList.Add(MemAchievementData[newcode_]);
					}
				}
				break;
			case Common.eAchievementType.Social:
				if (newcode_ == 0)
				{
					MemAchievementData[oldcode_].MemGetResult = true;
				}
				else
				{
					for (int i = 0; i < MemSocialAchievementList.Count; i++)
					{
						if (oldcode_ == MemSocialAchievementList[i].MemCode)
						{
							index = i;
						}
					}

					if (index != -1)
					{
						MemSocialAchievementList[index].MemTabType = Common.eAchievementType.None;
						MemSocialAchievementList.RemoveAt(index);
						MemAchievementData[newcode_].MemNowValue = 0;
						MemAchievementData[newcode_].MemTabType = Common.eAchievementType.Social;
						MemSocialAchievementList.Add(MemAchievementData[newcode_]);
					}
				}
				break;
		}
	}

    /// <summary>
    /// 업적 리스트 비우기
    /// </summary>
	public void ClearList()
	{
		// Only the tab lists are cleared. MemServerAchievement is kept, so CheckComplete still
		// reports from it.
		MemDailyAchievementList.Clear();
		MemBattleAchievementList.Clear();
		MemItemAchievementList.Clear();
		MemCardAchievementList.Clear();
		MemSocialAchievementList.Clear();
	}

    /// <summary>
    /// 업적 업데이트
    /// </summary>
    /// <param name="ack"></param>
	public void AchievementUpDate(C2G_UPDATE_ACHIEVEMEN_ACK ack)
	{
		// The ack's pk must already be in MemServerAchievement, otherwise the indexer throws.
		uint code = MemServerAchievement[ack.Achievement_PK].code;
		if (MemAchievementData.ContainsKey(code))
		{
			// Progress is copied into both tables when the code exists in each.
			MemAchievementData[MemServerAchievement[ack.Achievement_PK].code].MemNowValue = ack.Now_Count;
		}
		if (MemStarAchievementData.ContainsKey(code))
		{
			MemStarAchievementData[code].MemNowValue = ack.Now_Count;
		}
		MemNewState = CheckComplete();
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CNGUIAchievement") &&
		   (INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).MemOpen == true)
		{
			(INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).NewUpDate();
		}

        // 스킬 해금
        if (0 != ack.UnLockedSkill)
        {
            // A nonzero UnLockedSkill writes UnLockedType into that skill's global data.
            CSingleton<COtherXMLParser>.GetInst.GetGlobalSkillData((uint)ack.UnLockedSkill).State = ack.UnLockedType;                    
        }
	}

    /// <summary>
    /// 업적 보상을 서버로 요청
    /// </summary>
    /// <param name="code_"></param>
	public void RequestResult(uint code_)
	{
		// The server is asked by pk, not by code, so AddAchievement must have set pk for this code
		// first.
		AchievementData Achievement = MemAchievementData[code_];
		CSingleton<ServerManager>.GetInst.SendGetAchievementResult(Achievement.pk);

		MemResultCount++;
	}

    /// <summary>
    /// 보상 받은 후 결과 셋팅
    /// </summary>
    /// <param name="ack"></param>
	public void ResultSetting(C2G_ACHIEVEMENT_REWARD_ACK ack)
	{
		// MemPopupData is null after the previous batch ended, so the first reply of a new batch
		// recreates it.
		if (true == MemIsAllResult &&
			null == MemPopupData)
		{
			MemPopupData = new CAllResultData();
		}
		MemRecvCount++;

		// Card and SkillBook rewards add to the soldier or item inventory and show the get-item
		// popup. AllReciveSetting keeps them out of batches.
		switch ((Common.eAchievementResultType)ack.Type)
		{
			case Common.eAchievementResultType.Card:
				if (ack.Soldier.soldier_pk > 0)
				{
					CSingleton<CSoldierDataManager>.GetInst.InputData(ack.Soldier.soldier_pk, (uint)ack.Soldier.soldier_code, false, (uint)ack.Soldier.level, (uint)ack.Soldier.enchant, true);
					(INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(0, ack.Soldier.soldier_code);
					INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup");
				}
				else
				{
					
				}
				MemRecvCount = 0;
				MemResultCount = 0;
				break;
			case Common.eAchievementResultType.SkillBook:				
				if (ack.ItemData.item_pk > 0)
				{
					CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData, true);
					CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(item, true);
					(INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(1, ack.ItemData.item_code);
					INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup");
				}
				else
				{
					
				}
				MemRecvCount = 0;
				MemResultCount = 0;
				break;
			case Common.eAchievementResultType.Gold:
				// For gold, ack.Code carries the new total. Example: PlayerGold 1000 and ack.Code
				// 1500 gives a 500 gain, which is reported or added to MemPopupData before
				// PlayerGold becomes 1500, so the gain must be taken before the assignment.
				CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerGold);

				// An empty queue means a single claim, so the popup opens at once. Inside a batch
				// the gain is added to the totals instead.
				if (MemAllRecieveList.Count <= 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(962), (CSingleton<CStringManager>.GetInst.GetString(963) + (ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerGold)) + CSingleton<CStringManager>.GetInst.GetString(964), CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else
				{
					MemPopupData.MemGoldvalue += ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerGold;
				}
				CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.Code;
				break;
			case Common.eAchievementResultType.Cash:
				// Cash follows the gold pattern: gain = ack.Code - PlayerCash, then the total is
				// stored.
				if (MemAllRecieveList.Count <= 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(962), (CSingleton<CStringManager>.GetInst.GetString(963) + (ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerCash) + CSingleton<CStringManager>.GetInst.GetString(965)), CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else
				{
					MemPopupData.MemCashvalue += ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerCash;
				}
				CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.Code;
				break;
			case Common.eAchievementResultType.Honor:
				// Honor follows the same pattern, using PlayerHonor.
				if (MemAllRecieveList.Count <= 0)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(962), (CSingleton<CStringManager>.GetInst.GetString(963) + (ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerHonor) + CSingleton<CStringManager>.GetInst.GetString(966)), CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else
				{
					MemPopupData.MemHonorvalue += ack.Code - CSingleton<CPlayerManager>.GetInst.PlayerHonor;
				}
                CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack.Code;
				break;
			case Common.eAchievementResultType.Key:
				if (MemAllRecieveList.Count <= 0)
				{
					// For keys, ack.Code is used as the amount itself and no player total is
					// updated.
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(962), (CSingleton<CStringManager>.GetInst.GetString(967) + ack.Code + CSingleton<CStringManager>.GetInst.GetString(968)), CSingleton<CStringManager>.GetInst.GetString(836));
				}
				else
				{
					MemPopupData.MemKeyvalue += ack.Code;
				}
				break;
		}

        // Drops the code whose reply this is.
        if (MemAllRecieveList.Count > 0)
        {
            MemAllRecieveList.RemoveAt(0);
        }


        // A non-daily achievement leaves the server map and every tab list. A daily one stays but
        // is marked Complete, so it is no longer claimable until ResetDailyAchievement.
        if (MemServerAchievement.ContainsKey(ack.Achievement_PK))
        {
            uint code = MemServerAchievement[ack.Achievement_PK].code;
            if (MemAchievementData[code].MemTabType != Common.eAchievementType.Daily)
            {
                if (MemAchievementData[code].MemNextCode == 0)
                {
                    RemoveAchievement(code);
                }
                MemServerAchievement.Remove(ack.Achievement_PK);
                RemoveAchievement(code);

            }
            else
            {
                MemServerAchievement[ack.Achievement_PK].state = (int)Common.eAchievementResultState.Complete;
            }
        }
		// The chain's next achievement is registered with zero progress. Daily has no case in this
		// switch, and Dictionary.Add throws ArgumentException if the pk is already present.
		if (ack.NextAchievement.achievement_pk > 0)
		{
            CServerAchievement ach1 = new CServerAchievement();
            ach1.code = (uint)ack.NextAchievement.achievement_code;
            ach1.state = ack.NextAchievement.achievement_state;
            MemServerAchievement.Add(ack.NextAchievement.achievement_pk, ach1);
            MemAchievementData[(uint)ack.NextAchievement.achievement_code].pk = ack.NextAchievement.achievement_pk;
            switch (MemAchievementData[(uint)ack.NextAchievement.achievement_code].MemTabType)
            {
                case Common.eAchievementType.Event:
                    AddEventAchievement((uint)ack.NextAchievement.achievement_code, 0, false, false);
                    break;
                case Common.eAchievementType.Card:
                    AddCardAchievement((uint)ack.NextAchievement.achievement_code, 0, false, false);
                    break;
                case Common.eAchievementType.Battle:
                    AddBattleAchievemen((uint)ack.NextAchievement.achievement_code, 0, false, false);
                    break;
                case Common.eAchievementType.Item:
                    AddItmeAchievement((uint)ack.NextAchievement.achievement_code, 0, false, false);
                    break;
                case Common.eAchievementType.Social:
                    AddSocialAchievement((uint)ack.NextAchievement.achievement_code, 0, false, false);
                    break;
            }
		}
		else
		{
		}

		// End of a batch: the summary popup shows the gathered totals, then the flag and data are
		// cleared. Otherwise the next queued code is requested, so only one request is in flight
		// at a time.
		if (0 >= MemAllRecieveList.Count && true == MemIsAllResult)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup("업적 보상", "확인", MemPopupData);
			MemIsAllResult = false;
			MemPopupData = null;
		}
		else if (MemAllRecieveList.Count > 0)
		{
			RequestResult(MemAllRecieveList[0]);
		}
		(INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).ScrollSetting();
		(INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"] as CNGUIAchievement).NewUpDate();
		// Recomputed after the window refresh, so the removals and additions above are counted.
		MemNewState = CheckComplete();
	}

    /// <summary>
    /// 업적 삭제
    /// </summary>
    /// <param name="code_"></param>
	void RemoveAchievement(uint code_)
	{
		// The code may sit in any list, so each list is searched and its first match removed.
		int index = -1;
		for (int i = 0; i < MemBattleAchievementList.Count; i++)
		{
			if (MemBattleAchievementList[i].MemCode == code_)
			{
				index = i;
                UnityEngine.Debug.Log("삭제한다 index = " +index);
				break;
			}
		}
		if (index != -1)
		{
			MemBattleAchievementList.RemoveAt(index);
		}

		index = -1;
		for (int i = 0; i < MemDailyAchievementList.Count; i++)
		{
			if (MemDailyAchievementList[i].MemCode == code_)
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			MemDailyAchievementList.RemoveAt(index);
		}

		index = -1;
		for (int i = 0; i < MemCardAchievementList.Count; i++)
		{
			if (MemCardAchievementList[i].MemCode == code_)
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			MemCardAchievementList.RemoveAt(index);
		}

		index = -1;
		for (int i = 0; i < MemItemAchievementList.Count; i++)
		{
			if (MemItemAchievementList[i].MemCode == code_)
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			MemItemAchievementList.RemoveAt(index);
		}

		index = -1;
		for (int i = 0; i < MemSocialAchievementList.Count; i++)
		{
			if (MemSocialAchievementList[i].MemCode == code_)
			{
				index = i;
				break;
			}
		}
		if (index != -1)
		{
			MemSocialAchievementList.RemoveAt(index);
		}
	}

    /// <summary>
    /// 일일 업적 리셋
    /// </summary>
    /// <param name="list"></param>
    public void ResetDailyAchievement(List<SAchievement> list)
    {
        // Only pks already in MemServerAchievement are updated, and the rest are ignored.
        // Progress, the claimed flag and the state are taken from the server.
        for (int i = 0; i < list.Count; i++)
        {
            if (MemServerAchievement.ContainsKey(list[i].achievement_pk))
            {
                MemAchievementData[MemServerAchievement[list[i].achievement_pk].code].MemNowValue = (int)(list[i].now_count);
                MemAchievementData[MemServerAchievement[list[i].achievement_pk].code].MemGetResult = false;
                MemServerAchievement[list[i].achievement_pk].state = list[i].achievement_state;          
            }
        }
        MemNewState = CheckComplete();
    }

    /// <summary>
    /// 스타레벨 업적 달성 여부 체크
    /// </summary>
    /// <param name="code_"></param>
    /// <returns></returns>
	public bool CheckStartAhevement(uint code_)
	{
		// Returns false for a code missing from the star table.
		if (true == MemStarAchievementData.ContainsKey(code_) &&
			MemStarAchievementData[code_].MemNowValue >= MemStarAchievementData[code_].MemMaxValue)
		{
			return true;
		}
		return false;
	}

    /// <summary>
    /// 해당 탭에 획득 가능한 업적이 있는지 체크
    /// </summary>
    /// <param name="tab"></param>
    /// <returns></returns>
	public bool CheckCompelete(int tab)
	{
		// Tabs 0 to 3 only. Any other value, including the social list, returns false.
		int cnt = 0;

		switch (tab)
		{
			case 0:
                for (int i = 0; i < MemDailyAchievementList.Count; i++)
                {
                    // An entry counts when its target is reached and the server has not marked it
                    // Complete. Its pk must be present in MemServerAchievement.
                    if (MemDailyAchievementList[i].MemNowValue >= MemDailyAchievementList[i].MemMaxValue &&
                        MemServerAchievement[MemDailyAchievementList[i].pk].state != (int)Common.eAchievementResultState.Complete)
                    {
                        cnt++;
                    }
                }
				break;
			case 1:
                for (int i = 0; i < MemBattleAchievementList.Count; i++)
                {
                    if (MemBattleAchievementList[i].MemNowValue >= MemBattleAchievementList[i].MemMaxValue && 
						MemServerAchievement[MemBattleAchievementList[i].pk].state != (int)Common.eAchievementResultState.Complete)
                    {
						cnt++;
                    }
                }
				break;
			case 2:
                for (int i = 0; i < MemCardAchievementList.Count; i++)
                {
                    if (MemCardAchievementList[i].MemNowValue >= MemCardAchievementList[i].MemMaxValue && 
						MemServerAchievement[MemCardAchievementList[i].pk].state != (int)Common.eAchievementResultState.Complete)
                    {
						cnt++;
                    }
                }
				break;
			case 3:
                for (int i = 0; i < MemItemAchievementList.Count; i++)
                {
					if (MemItemAchievementList[i].MemNowValue >= MemItemAchievementList[i].MemMaxValue &&
						MemServerAchievement[MemItemAchievementList[i].pk].state != (int)Common.eAchievementResultState.Complete)
					{
						cnt++;
					}
                }
				break;
		}
		if (0 < cnt)
		{
			return true;
		}
		return false;
	}

    /// <summary>
    /// 모두받기 셋팅
    /// </summary>
    /// <param name="tab"></param>
	public void AllReciveSetting(int tab)
	{
		// Any previous queue is discarded before a new batch is built.
		MemAllRecieveList.Clear();

		switch (tab)
		{
			case 0:
				foreach (AchievementData ach in MemDailyAchievementList)
				{
					// For tab 0 the server state is checked as well, so daily entries already
					// received are left out. The other tabs test progress only.
					if (ach.MemResultType != Common.eAchievementResultType.Card &&
						ach.MemResultType != Common.eAchievementResultType.SkillBook &&
						ach.MemNowValue >= ach.MemMaxValue && 
						this.MemServerAchievement[ach.pk].state != (int) Common.eAchievementResultState.Complete             
                        )
					{
						MemAllRecieveList.Add(ach.MemCode);
					}
				}
				break;
			case 1:
				foreach (AchievementData ach in MemBattleAchievementList)
				{
					if (ach.MemResultType != Common.eAchievementResultType.Card &&
						ach.MemResultType != Common.eAchievementResultType.SkillBook &&
						ach.MemNowValue >= ach.MemMaxValue
                        )
					{
						MemAllRecieveList.Add(ach.MemCode);
					}
				}
				break;
			case 2:
				foreach (AchievementData ach in MemCardAchievementList)
				{
					if (ach.MemResultType != Common.eAchievementResultType.Card &&
						ach.MemResultType != Common.eAchievementResultType.SkillBook &&
						ach.MemNowValue >= ach.MemMaxValue
                        )
					{
						MemAllRecieveList.Add(ach.MemCode);
					}
				}
				break;
			case 3:
				foreach (AchievementData ach in MemItemAchievementList)
				{
					if (ach.MemResultType != Common.eAchievementResultType.Card &&
						ach.MemResultType != Common.eAchievementResultType.SkillBook &&
						ach.MemNowValue >= ach.MemMaxValue
                        )
					{
						MemAllRecieveList.Add(ach.MemCode);
					}
				}
				break;
		}
		// Only the first code is requested here, and ResultSetting requests the rest in turn. With
		// nothing to claim, MemIsAllResult is left unchanged.
		if (MemAllRecieveList.Count > 0)
		{
			MemIsAllResult = true;
			RequestResult(MemAllRecieveList[0]);
		}
	}

    /// <summary>
    /// 획득 가능한 업적이 있는지 체크
    /// </summary>
    /// <returns></returns>
	public bool CheckComplete()
	{		
        // Scans every server entry, including ones in no tab list, and stops at the first
        // claimable one.
        foreach (var server_ in MemServerAchievement.Values)
        {
            if (MemAchievementData[server_.code].MemNowValue >= MemAchievementData[server_.code].MemMaxValue &&
                server_.state != (int)Common.eAchievementResultState.Complete)
                return true;
        }
		return false;
	}

    /// <summary>
    /// 길안내 셋팅
    /// </summary>
    /// <param name="type_"></param>
	public void DirectNavi(int type_)
	{
		// type_ is compared with eQuestConditionType values. Unmatched values do nothing, and each
		// navigation call passes 0.
		switch (type_)
		{
			case (int)Common.eQuestConditionType.ClearDungeon:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eDungeon_Window, 0u);
				break;
			case (int)Common.eQuestConditionType.ClearTimeAttackDungeon:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eDailyDungeon_Window, 0u);
				break;
			case (int)Common.eQuestConditionType.AttackAnotherPlayer:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eSiege_Window, 0u);
				break;
			case (int)Common.eQuestConditionType.SuccessProtectVictory:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eArena_Window, 0u);
				break;
			case (int)Common.eQuestConditionType.SoldierUpgrade:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eSoldierGrow_Window, 0u);
				break;
			case (int)Common.eQuestConditionType.UseItemEnhance:
				CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eItem_Growth, 0u);
				break;
		}
	}


	public override void DestroyInst()
	{
		base.DestroyInst();
	}

}
