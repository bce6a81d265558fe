/*
 * Holds the player's owned soldiers in a dictionary keyed by server id. It also holds nineteen
 * nine-slot formation rows, indexed by the numeric value of an eFormationSlot or eFormationTab,
 * and a per-slot tab choice. Soldiers arrive from server records through SelectServerSoldier,
 * InputData_First or InputData; entries with unknown codes and grand or monster types are dropped.
 * Formation rows are edited with FormationChange and read back by slot, where 0 means empty and -1
 * marks the dungeon help position. LoadFormationData and SaveFormationData keep most rows, the
 * town attack unit slots and the tab choices in per-account files whose line order must match
 * between save and load. The stat and bonus methods combine master data from COtherXMLParser with
 * level, enchant and formation board level.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Single shared instance reached through CSingleton&lt;CSoldierDataManager&gt;.GetInst; the
/// formation bonus methods below also read board levels through that accessor rather than through
/// this.
/// </summary>
public class CSoldierDataManager : CSingleton<CSoldierDataManager>
{
	//병사 데이터
	public readonly Dictionary<long, CSoldierDataBase> MemSoldierData = new Dictionary<long, CSoldierDataBase>();
	
	//최대 보유 가능 개수
	public ObscuredInt MemMaxSoldierCount = 30;
	/// <summary>
	/// Level cap that splits the stat formulas into a base range and an extended range. It is also
	/// the minimum level a soldier needs to count as an arousal material.
	/// </summary>
	private const int MemBaseMaxLevel = 30;
	/// <summary>
	/// Read by callers through the maxenchant property.
	/// </summary>
	private const int MemMaxEnchant = 5;

	///////////////

	public long MemLeaderServerID;
	/// <summary>
	/// Set by InputData only when a soldier is really inserted. Cleared together with every
	/// soldier's MemNew flag by DeleteNewMark.
	/// </summary>
	public bool MemAnyoneNew = false;
	private int MemInvenSortAll = 0;
	private int MemInvenSortUpDown = 0;
	/// <summary>
	/// Three board entries searched by FindFomationbyPK and FindBoradNum. The index where a pk is
	/// found is the board number they return, and unset entries hold 0.
	/// </summary>
	public long[] MemSoldierFormationPK = new long[3];
	/// <summary>
	/// Board levels for the Attack, Defence and Average tabs at indices 0, 1 and 2.
	/// FomationLevelUpDate writes them with BoardType-1, and the hidden bonus formulas subtract 1,
	/// so level 1 gives zero bonus steps.
	/// </summary>
	public ObscuredInt[] MemSoldierFormationLevel = new ObscuredInt[3] { 1, 1, 1 };

	///////////////

	//포메이션
	public long[][] MemFormation_Normal = new long[19][];

	//포메이션 슬롯 저장
	private Common.eFormationTab[] MemFormationTab = new Common.eFormationTab[19];
	///////////////

	public CSoldierDataManager()
	{
        // Every row gets nine slots so all index loops below can assume length 9. Row 0 starts
        // with -1 at index 0, the position HelpAdd also uses for -1.
        MemFormation_Normal[0] = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
        MemFormation_Normal[1] = new long[9];
        MemFormation_Normal[2] = new long[9];
        MemFormation_Normal[3] = new long[9];
        MemFormation_Normal[4] = new long[9];
        MemFormation_Normal[5] = new long[9];
        MemFormation_Normal[6] = new long[9];
        MemFormation_Normal[7] = new long[9];
        MemFormation_Normal[8] = new long[9];
        MemFormation_Normal[9] = new long[9];
        MemFormation_Normal[10] = new long[9];
        MemFormation_Normal[11] = new long[9];
        MemFormation_Normal[12] = new long[9];
        MemFormation_Normal[13] = new long[9];
        MemFormation_Normal[14] = new long[9];
        MemFormation_Normal[15] = new long[9];
        MemFormation_Normal[16] = new long[9];
        MemFormation_Normal[17] = new long[9];
        MemFormation_Normal[18] = new long[9];
    }

	/// <summary>
	/// Replaces row 0 with a fresh array. Any array a caller got earlier from GetFormation keeps
	/// its old contents.
	/// </summary>
	public void Dungeon_SoldierFormation_Init()
	{
        MemFormation_Normal[0] = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
	}

	public void Tutorial_SoldierFormation_Two()
	{
		// Fixed tutorial layout that puts server ids 1 and 2 at positions 1 and 4, keeping -1 at
		// index 0.
		MemFormation_Normal[0] = new long[9] { -1, 1, 0, 0, 2, 0, 0, 0, 0 };
	}

	public void Tutorial_SoldierFormation_Three()
	{
		// Same as the two-soldier layout with id 3 added at position 7.
		// FirstSettingDungeonFormation uses the same three positions.
		MemFormation_Normal[0] = new long[9] { -1, 1, 0, 0, 2, 0, 0, 3, 0 };
	}

	/// <summary>
	/// Trims row 0 so that only the first two nonzero entries stay. The -1 marker at index 0 counts
	/// as one of them.
	/// </summary>
	public void FriendSummon_SoldierFormation_Init()
	{
		// Example: {-1,1,0,0,2,0,0,3,0} counts 1 at index 0 and 2 at index 1. The count reaches 3
		// at index 4, so index 4 and every later index become 0, leaving {-1,1,0,0,0,0,0,0,0}.
		int cnt = 0;
		for(int i=0;i<MemFormation_Normal[0].Length;i++)
		{
			if (MemFormation_Normal[0][i] != 0)
				cnt++;
			// Once cnt reaches 3 it never drops, so the slot that hit the limit and every slot
			// after it are cleared, whatever they hold.
			if(cnt>=3)
				MemFormation_Normal[0][i] = 0;
		}
	}

	public void SetFormationTap(Common.eFormationSlot FormationType_, Common.eFormationTab Value_)
	{
		// The enum's numeric value is the array index, so it must be below 19.
		MemFormationTab[(int)FormationType_] = Value_;
	}

	public Common.eFormationTab GetFormationTap(Common.eFormationSlot FormationType_)
	{
		return MemFormationTab[(int)FormationType_];
	}

	public int basemaxlevel
	{
		get
		{
			// Exposes the level cap used by the stat formulas and the arousal material filter.
			return MemBaseMaxLevel;
		}
	}

	public int maxenchant
	{
		get
		{
			return MemMaxEnchant;
		}
	}

	//삭제
	public override void DestroyInst()
	{
		// Releases the singleton through the base class only. Soldier and formation data are not
		// cleared here.
		base.DestroyInst();

	}

	//병사 추가
	public void InputData(long cardpk_, uint code_, bool leader_, uint level_, uint enchant_, bool isnew_)
	{
		// Master data lookup by soldier code. When it returns null the record is dropped without
		// changing any state.
		MercenaryBase MyInfo = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code_);

		if (MyInfo == null)
			return;

		// Grand and monster types are never stored, so lookups and formation checks below only see
		// other soldier types.
		if (MyInfo.MemSoldierType == (uint)Common.eSoldierType.grand || MyInfo.MemSoldierType == (uint)Common.eSoldierType.monster)
			return;

		CSoldierDataBase NewNode = new CSoldierDataBase();

		NewNode.MemMercenaryBase = MyInfo;
		NewNode.MemLevel = (int)level_;
		NewNode.MemServerId = cardpk_;
		// The enchant value is narrowed to a byte, so values above 255 wrap.
		NewNode.MemEnchant = (byte)enchant_;
		NewNode.MemNew = isnew_;

		// The leader is updated before the duplicate check, so it changes even when the pk is
		// already stored.
		if (leader_)
			MemLeaderServerID = cardpk_;

		// On a duplicate pk the stored entry stays and the new node is dropped. MemAnyoneNew is
		// raised only on a real insert.
		if(!MemSoldierData.ContainsKey(cardpk_))
		{
			MemSoldierData.Add(cardpk_, NewNode);

			MemAnyoneNew = true;
		}
	}

	/// <summary>
	/// Builds a full entry from a server record, copying enchant exp, exp and transcend too, and
	/// never marks it new. It uses the same null and type filters as InputData.
	/// </summary>
	public void InputData_First(SSoldierData data_)
	{
		MercenaryBase MyInfo = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data_.soldier_code);

		if (MyInfo == null)
			return;

		if (MyInfo.MemSoldierType == (uint)Common.eSoldierType.grand || MyInfo.MemSoldierType == (uint)Common.eSoldierType.monster)
			return;

		CSoldierDataBase NewNode = new CSoldierDataBase();

		NewNode.MemMercenaryBase = MyInfo;
		NewNode.MemServerId = data_.soldier_pk;
		NewNode.MemEnchant = (byte)data_.enchant;
		NewNode.MemEnchantExp = data_.enchantexp;
		NewNode.MemLevel = data_.level;
		NewNode.MemExp = (uint)data_.exp;
		NewNode.MemTranscend = data_.transcend;
		NewNode.MemNew = false;

		// LeaderYtoN compares against the current MemLeaderServerID, so the leader id must be set
		// before the list is loaded. The assignment then writes back the same value.
		if (LeaderYtoN(data_.soldier_pk))
			MemLeaderServerID = data_.soldier_pk;

		// A duplicate pk keeps the existing entry.
		if (!MemSoldierData.ContainsKey(data_.soldier_pk))
		{
			MemSoldierData.Add(data_.soldier_pk, NewNode);
		}
	}

	//삭제
	public void Delete(long cardpk_)
	{
		// Removing an absent key does nothing. Formation rows still holding this pk are not
		// touched here.
		MemSoldierData.Remove(cardpk_);
	}

	//병사 조회
	public CSoldierDataBase FindSoldierPKData(long pk_)
	{
		// Returns null for an unknown pk instead of throwing, unlike the indexer lookups used
		// elsewhere in this class.
		if (!MemSoldierData.ContainsKey(pk_))
		{
			return null;
		}
		else //병사 pk(유일해야함)로 병사 조회
		{
			return MemSoldierData[pk_];
		}
	}

	public bool FindSoldierData(long pk_)
	{
		return MemSoldierData.ContainsKey(pk_);
	}

	/// <summary>
	/// Lists arousal materials for a soldier: other owned soldiers with the same code, at level 30
	/// or above, with enchant at the soldier's own MemEnchantMax or higher. Example: with
	/// MemEnchantMax 5, a copy at level 30 and enchant 5 qualifies, but one at level 29 does not.
	/// The soldier pk_ itself is always left out.
	/// </summary>
	public List<CSoldierDataBase> GetArousalMatSoldierList(uint code_, long pk_)
	{
		List<CSoldierDataBase> list = new List<CSoldierDataBase>();

		foreach (CSoldierDataBase data in MemSoldierData.Values)
		{
			//재료는 레벨 조건이 있음.
			if (data.MemMercenaryBase.MemCode == code_ && data.MemServerId != pk_ && data.MemLevel >= MemBaseMaxLevel && data.MemEnchant >= data.MemMercenaryBase.MemEnchantMax)
			{
				list.Add(data);
			}
		}

		return list;
	}

	public bool CheckMaxCount()
	{
		// Example: with the default cap of 30, a count of 30 or more returns true, meaning no room
		// is left.
		if (MemSoldierData.Count >= MemMaxSoldierCount)
			return true;
		else
			return false;
	}

	public void ChangeLeader(long pk_)
	{
		MemLeaderServerID = pk_;
	}

	public void MainInvenChangeLeader(long pk_)
	{
		// Besides storing the new leader id, this refreshes the leader display of the main
		// inventory window.
		MemLeaderServerID = pk_;
		CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SoliderLeaderRrenew();
	}

	//병사 보유 정보 변경(pk, data)
	public void ChangeSoldier(long pk_, CSoldierDataBase data_)
	{
		// The indexer setter adds the entry when pk_ is new and replaces it otherwise. No type
		// filter or MemAnyoneNew update is applied.
		MemSoldierData[pk_] = data_;
	}

	//초월 정보 변경(pk, 초월값)
	public void ChangeTranscend(long pk_, int value_)
	{
		// The pk must already be a key. The dictionary indexer throws for absent keys, and the
		// null test only covers a stored null value.
		if (MemSoldierData[pk_] != null)
			MemSoldierData[pk_].MemTranscend = value_;
	}

	public void ChangeLevel(long pk_, int level_)
	{
		// Same rule as ChangeTranscend: pk_ must already be stored.
		if(MemSoldierData[pk_] != null)
			MemSoldierData[pk_].MemLevel = level_;
	}

	public bool DeleteNewMark()
	{
		// Returns true only when something was flagged new. The loop then clears every soldier's
		// MemNew and the global flag together.
		bool newbool = false;

		if (MemAnyoneNew)
		{
			foreach (CSoldierDataBase data in MemSoldierData.Values)
			{
				data.MemNew = false;
			}

			MemAnyoneNew = false;

			newbool = true;
		}

		return newbool;
	}

	/// <summary>
	/// Converts a server record into an entry marked new without storing it. There is no null or
	/// type filter here, so MemMercenaryBase is whatever the lookup returns for the code.
	/// </summary>
	public CSoldierDataBase ServerSoldierDataPasing(SSoldierData data_)
	{
		CSoldierDataBase NewNode = new CSoldierDataBase();

		NewNode.MemMercenaryBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data_.soldier_code);
		NewNode.MemServerId = data_.soldier_pk;
		NewNode.MemEnchant = (byte)data_.enchant;
		NewNode.MemEnchantExp = data_.enchantexp;
		NewNode.MemLevel = data_.level;
		NewNode.MemExp = (uint)data_.exp;
		NewNode.MemTranscend = data_.transcend;
		NewNode.MemNew = true;
		

		return NewNode;
	}

	/// <summary>
	/// Same conversion as the one-argument overload, with the new flag chosen by the caller.
	/// </summary>
	public CSoldierDataBase ServerSoldierDataPasing(SSoldierData data_, bool isnew)
	{
		CSoldierDataBase NewNode = new CSoldierDataBase();

		NewNode.MemMercenaryBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data_.soldier_code);
		NewNode.MemServerId = data_.soldier_pk;
		NewNode.MemEnchant = (byte)data_.enchant;
		NewNode.MemEnchantExp = data_.enchantexp;
		NewNode.MemLevel = data_.level;
		NewNode.MemExp = (uint)data_.exp;
		NewNode.MemTranscend = data_.transcend;
		NewNode.MemNew = isnew;

		return NewNode;
	}

	public void HelpAdd()
	{
		// pk -1 is never a dictionary key, so FormationChange takes its non-owned branch. That
		// moves any existing -1 in the Dungeon row to 0 and writes -1 into slot 0.
		long pk = -1;

		FormationChange(pk, 0 /*도움*/, Common.eFormationSlot.Dungeon);
	}

	//출전 저장
	public void FormationChange(long pk_, int slot_, Common.eFormationSlot tabvalue_)
	{
		//중복 확인 후 중복 수정.
		int MyFromation = 0;

		// Moves a pk to slot_ in the row for tabvalue_. Its old position is first set to 0, so a
		// pk appears at most once through this path. Example: pk 77 at index 2, then
		// FormationChange(77, 5, slot) leaves index 2 as 0 and index 5 as 77. Whatever was already
		// at slot_ is overwritten, not moved. An owned pk whose stored value is null changes
		// nothing.
		if (MemSoldierData.ContainsKey(pk_))
		{
			if (MemSoldierData[pk_] != null)
			{
				//구축 번호
				MyFromation = GetFormationNum(pk_, tabvalue_);

				if (MyFromation != -1)
					MemFormation_Normal[(int)tabvalue_][MyFromation] = 0;

				// slot_ -1 only removes the pk from the row.
				if (slot_ != -1)
					MemFormation_Normal[(int)tabvalue_][slot_] = pk_;
			}
		}	
		else //도움
		{
			//구축 번호
			MyFromation = GetFormationNum(pk_, tabvalue_);

			if (MyFromation != -1)
				MemFormation_Normal[(int)tabvalue_][MyFromation] = 0;

			if (slot_ != -1)
				MemFormation_Normal[(int)tabvalue_][slot_] = pk_;
		}
	}

	//출전 가져오기
	public long[] GetFormation(Common.eFormationSlot type_)
	{
		// Returns the live row. Changes the caller makes to it change this manager's state
		// directly.
		return MemFormation_Normal[(int)type_];
	}

	public void SetFormation(Common.eFormationSlot type_, long[] formation_)
	{
		// Stores the caller's array itself, so later edits through either reference are shared. It
		// should have length 9 for the index loops elsewhere.
		MemFormation_Normal[(int)type_] = formation_;
	}

	//출전 체크
	public bool FindFormation(long pk_, Common.eFormationTab type_)
	{
		bool isFind = false;

		// The row is chosen by the numeric value of the eFormationTab argument. The result is true
		// on the first slot equal to pk_.
		for (int i = 0; i < MemFormation_Normal[(int)type_].Length; ++i)
		{
			if (MemFormation_Normal[(int)type_][i] == pk_)
			{
				isFind = true;
				break;
			}
		}

		return isFind;
	}

	public int GetFormationNum(long pk_, Common.eFormationSlot type_)
	{
		// Returns the first index holding pk_, or -1. Searching for 0 therefore gives the first
		// empty slot.
		int isFind = -1;

		for (int i = 0; i < MemFormation_Normal[(int)type_].Length; ++i)
		{
			if (MemFormation_Normal[(int)type_][i] == pk_)
			{
				return i;
			}
		}

		return isFind;
	}

	/// <summary>
	/// Counts every nonzero slot, including the -1 marker. Example: {-1,5,0,0,9,0,0,0,0} gives 3.
	/// </summary>
	public int GetFormationCount(Common.eFormationSlot type_)
	{
		int count = 0;

		for (int i = 0; i < MemFormation_Normal[(int)type_].Length; ++i)
		{
			if (MemFormation_Normal[(int)type_][i] != 0)
			{
				count++;
			}
		}

		return count;
	}

	/// <summary>
	/// Like GetFormationCount but skips -1 as well. The same example row gives 2.
	/// </summary>
	public int GetFormationCount2(Common.eFormationSlot type_)
	{
		int count = 0;

		for (int i = 0; i < MemFormation_Normal[(int)type_].Length; ++i)
		{
			if (MemFormation_Normal[(int)type_][i] != 0 && MemFormation_Normal[(int)type_][i] != -1)
			{
				count++;
			}
		}

		return count;
	}

	/// <summary>
	/// Starts from the values 1 to 9 and removes the value i for each occupied slot i. It returns
	/// the smallest value left. Example: slots 1 and 2 occupied gives 3. Value 9 is never removed
	/// because i stops at 8, so the list is never empty. An occupied slot 0 removes nothing.
	/// </summary>
	public int GetNextFormationNum(Common.eFormationSlot type_)
	{
		int Num = 0;

		List<int> NumList = new List<int>();

		NumList.Add(1);
		NumList.Add(2);
		NumList.Add(3);
		NumList.Add(4);
		NumList.Add(5);
		NumList.Add(6);
		NumList.Add(7);
		NumList.Add(8);
		NumList.Add(9);

		for (int i = 0; i < MemFormation_Normal[(uint)type_].Length; ++i)
		{
			if (MemFormation_Normal[(int)type_][i] != 0)
				NumList.Remove(i);
		}

		Num = NumList[0];

		return Num;
	}

	/// <summary>
	/// Returns the soldier at position num_ of the row chosen by the tab's numeric value. Both 0
	/// and -1 give null. Any other pk must exist in MemSoldierData, since the indexer throws for a
	/// missing key.
	/// </summary>
	public CSoldierDataBase FindFormationNum(Common.eFormationTab type_, int num_)
	{
		long pk = 0;
		pk = MemFormation_Normal[(int)type_][num_];

		CSoldierDataBase result = null;

		if (pk != 0 && pk != -1)
			result = MemSoldierData[pk];

		return result;
	}

    
	//이 함수는.. 사용 용도가 의심됩니다...
	public int FindAlreadyEquipFormation(string name_, Common.eFormationSlot tab)
	{
		int Num = -1;

		// Returns the first slot whose soldier name, in the current language index
		// CStringManager.MemStringType, equals name_, or -1. Every positive or non-marker pk in
		// the row must be an owned key for the lookup to succeed.
		for (int i = 0; i < MemFormation_Normal[(int)tab].Length; ++i)
		{
			if (MemFormation_Normal[(int)tab][i] != 0 && MemFormation_Normal[(int)tab][i] != -1)
			{
				if (name_ == MemSoldierData[MemFormation_Normal[(int)tab][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType])
				{
					Num = i;
					break;
				}
			}
		}

		return Num;
	}

	public void SelectServerSoldier(List<SSoldierData> Data_)
	{
		// Feeds each server record through InputData_First in list order, with the same filters
		// and duplicate rules.
		for (int i = 0; i < Data_.Count; i++)
		{
			InputData_First(Data_[i]);
		}
	}

	/// <summary>
	/// True only when PkNum_ equals the stored leader id.
	/// </summary>
	public bool LeaderYtoN(long PkNum_)
	{
		//리더로 선택된 놈이다.
		if (PkNum_ == MemLeaderServerID)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Returns the first board index holding pk_, or -1. Since unset entries are 0, searching for 0
	/// can match them.
	/// </summary>
	private int FindFomationbyPK(long pk_)
	{
		int temp = -1;

		for(int i = 0; i< MemSoldierFormationPK.Length; i++)
		{
			if(pk_ == MemSoldierFormationPK[i])
			{
				temp = i;
				break;
			}
		}

		return temp;
	}

	/// <summary>
	/// Applies a board level-up reply. BoardType is 1-based, so type 1 updates the Attack level at
	/// index 0. Gold and the top bar are refreshed before any window reacts. Each open formation
	/// window then redraws itself.
	/// </summary>
	public void FomationLevelUpDate(C2G_BOARD_LEVELUP_ACK ack)
	{
		MemSoldierFormationLevel[ack.BoardType-1] = ack.BoardLevel;
		CSingleton<CPlayerManager>.GetInst.SetGold(ack.ChangeMoney);
		CSingleton<CTopBarManager>.GetInst.GoldUpdate();

		// 전투 전 진형선택
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIBattleReadyWin") &&
			((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemOpen)
		{
			((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).UpdateFormation();
		}

		// 아레나 진형전
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIArenaFormationAttack") &&
			((CGUIArenaFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationAttack"]).MemOpen)
		{
			((CGUIArenaFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationAttack"]).TapUpdate();
			// The arena, guild, town and raid windows also close the level-up popup after
			// refreshing. The battle-ready window only redraws its formation.
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIArenaFormationDefence") &&
			((CGUIArenaFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationDefence"]).MemOpen)
		{
			((CGUIArenaFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationDefence"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		// 길드전
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIGuildBattleFormationDefence") &&
			((CGUIGuildBattleFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationDefence"]).MemOpen)
		{
			((CGUIGuildBattleFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationDefence"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIGuildBattleFormationAttack") &&
			((CGUIGuildBattleFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationAttack"]).MemOpen)
		{
			((CGUIGuildBattleFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIGuildBattleFormationAttack"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		// 마을진형전
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIMatchFormationAttack") &&
			((CGUIMatchFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"]).MemOpen)
		{
			((CGUIMatchFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIMatchFormationDefence") &&
			((CGUIMatchFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"]).MemOpen)
		{
			((CGUIMatchFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}

		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIRaidFormationAttack") &&
			((CGUIRaidFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIRaidFormationAttack"]).MemOpen)
		{
			((CGUIRaidFormationAttack)INGUIWinMgr.GetInst.MemWinList["CGUIRaidFormationAttack"]).TapUpdate();
			CSingleton<INGUIWinMgr>.GetInst.ClouseWindow("CGUIFromationUpPopup");
		}
	}

	/// <summary>
	/// Returns the last board index holding pk_, not the first, because the loop has no break. The
	/// result is -1 when pk_ is absent.
	/// </summary>
	public int FindBoradNum(long pk_)
	{
		int num = -1;

		for(int i = 0; i < MemSoldierFormationPK.Length; i++)
		{
			if(pk_ == MemSoldierFormationPK[i])
				num = i;
		}

		return num;
	}

	//서버에 출전을 하고 있는지 확인 후 버튼을 활성화 시키기 위함..
	public bool CheckSoldierPk(Common.eFormationSlot slot_, long pk_)
	{
		// True when pk_ sits in any slot of the given row. Passing 0 reports whether the row has
		// an empty slot.
		for(int i = 0; i < MemFormation_Normal[(int)slot_].Length; i++)
		{
			if(pk_ == MemFormation_Normal[(int)slot_][i])
			{
				return true;
			}
		}

		return false;
	}

	//길드와 마을.. 모드를 체크..
	public bool[] CheckDefencePKCheck(long pk_)
	{
		// Element 0 is set from the TownDef1Wave row, element 1 from the ArenaDef row and element
		// 2 from row 5. Each element stays false when the pk is missing from that row.
		bool[] result = new bool[3];

		for (int j = 0; j < MemFormation_Normal[(int)Common.eFormationSlot.TownDef1Wave].Length; j++)
		{
			if (pk_ == MemFormation_Normal[(int)Common.eFormationSlot.TownDef1Wave][j])
			{
				result[0] = true;
				break;
			}
		}

		for (int j = 0; j < MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef].Length; j++)
		{
			if (pk_ == MemFormation_Normal[(int)Common.eFormationSlot.ArenaDef][j])
			{
				result[1] = true;
				break;
			}
		}

		for (int j = 0; j < MemFormation_Normal[5].Length; j++)
		{
			if (pk_ == MemFormation_Normal[5][j])
			{
				result[2] = true;
				break;
			}
		}

		return result;
	}

	public List<CSoldierDataBase> GetTypeSoldierList(eMercenaryType type_)
	{
		// Filters all owned soldiers by master-data type. The order follows the dictionary's
		// enumeration.
		List<CSoldierDataBase> list = new List<CSoldierDataBase>();

		foreach (CSoldierDataBase data in MemSoldierData.Values)
		{
			if (type_ == data.MemMercenaryBase.MemType)
			{
				list.Add(data);
			}
		}

		return list;
	}

	public List<CSoldierDataBase> GetRankSoldierList(int rank_, List<CSoldierDataBase> list_)
	{
		// Filters a list the caller supplies, such as one from GetTypeSoldierList, by rank.
		// Entries with other ranks are left out.
		List<CSoldierDataBase> list = new List<CSoldierDataBase>();

		foreach(CSoldierDataBase data in list_)
		{
			if(rank_ == data.MemMercenaryBase.MemRank)
			{
				list.Add(data);
			}
		}

		return list;
	}

	public void FirstSettingDungeonFormation()
	{
		// Runs once per account: the PlayerPrefs key is written afterwards whether or not any
		// soldier matched, so later calls skip the whole block.
		if (!PlayerPrefs.HasKey("SetFirstFormation_" + CSingleton<ServerManager>.GetInst.GetAccountID()))
		{
            // Row 0 is reset first, so only the matched soldiers and the -1 marker remain.
            MemFormation_Normal[0] = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };

			foreach(CSoldierDataBase data in MemSoldierData.Values)
			{
				// Soldiers are placed by English name into positions 1, 4 and 7. If two owned
				// soldiers share a name, the one enumerated last keeps the position.
				switch(data.MemMercenaryBase.MemEName)
				{
					case "cloud":
						MemFormation_Normal[0][1] = data.MemServerId;
						break;
					case "yubin":
						MemFormation_Normal[0][4] = data.MemServerId;
						break;
					case "flora":
						MemFormation_Normal[0][7] = data.MemServerId;
						break;
				}
			}

			PlayerPrefs.SetString("SetFirstFormation_" + CSingleton<ServerManager>.GetInst.GetAccountID(), "true");
		}
	}

	public float[] GetMainFormationBonus(Common.eFormationTab tab_, int level_)
	{
		// Returns an 11-entry bonus array indexed by GetFormationBonusindex, with only the entry
		// for the table's Bonustype filled. tab_ must be Attack, Defence or Average, because
		// bonusdata is read without a null check below.
		float[] list = new float[11];

		CFormationBonus bonusdata = null;
		int level = level_;

		switch (tab_)
		{
			case Common.eFormationTab.Attack:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(0);
				break;
			case Common.eFormationTab.Defence:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(1);
				break;
			case Common.eFormationTab.Average:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(2);
				break;
		}
        		
		// Example: Basicbonus 2, Plusbonus 0.5 and level 3 give 2 + 0.5 * 2 = 3. That value goes
		// at the index of the table's Bonustype, so "Att" places it at 2.
		list[GetFormationBonusindex(bonusdata.Bonustype)] = bonusdata.Basicbonus + (bonusdata.Plusbonus * (level - 1));

		return list;
	}

	/// <summary>
	/// Builds the vertical-line hidden bonus array. The board level comes from the stored
	/// MemSoldierFormationLevel for the tab, not from level_.
	/// </summary>
	public float[] GetFormationVBonus(Common.eFormationTab tab_, int level_)
	{
		float[] list = new float[11];
		CFormationHiddenBonus bonusdata = null;
		int level = level_;
		float count = 0.0f;

		//먼저 공격 보드의 레벨을 체크
		switch (tab_)
		{
			case Common.eFormationTab.Attack:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
				// Example: Plusbonus 1, Changebonuslevel 3, Changebonusvalue 0.5 and an Attack
				// board level of 7 give (7 - 1) / 3 = 2 steps. The result is 1 + 2 * 0.5 = 2.
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
			case Common.eFormationTab.Defence:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
			case Common.eFormationTab.Average:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
		}

		// As in the main bonus, only Attack, Defence and Average set bonusdata, and only the entry
		// for its Bonustype becomes nonzero.
		list[GetFormationBonusindex(bonusdata.Bonustype)] = count;

		return list;
	}

	/// <summary>
	/// Horizontal-line counterpart of GetFormationVBonus. It reads the H table entries and uses the
	/// same stored board level formula.
	/// </summary>
	public float[] GetFormationHBonus(Common.eFormationTab tab_, int level_)
	{
		float[] list = new float[11];

		int level = level_;
		float count = 0.0f;
		CFormationHiddenBonus bonusdata = null;

		switch (tab_)
		{
			case Common.eFormationTab.Attack:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
			case Common.eFormationTab.Defence:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
			case Common.eFormationTab.Average:
				bonusdata = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
				count = bonusdata.Plusbonus + (((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / bonusdata.Changebonuslevel) * bonusdata.Changebonusvalue;
				break;
		}
        
		list[GetFormationBonusindex(bonusdata.Bonustype)] = count;

		return list;
	}

	/// <summary>
	/// Maps a bonus type string to its slot in the 11-entry arrays. An unknown string falls back to
	/// 0, the same slot as "Counterprob".
	/// </summary>
	private int GetFormationBonusindex(string type_)
	{
		int Bonusindex = 0;

		switch (type_)
		{
			case "Counterprob":
				Bonusindex = 0;
				break;
			case "As":
				Bonusindex = 1;
				break;
			case "Att":
				Bonusindex = 2;
				break;
			case "Def":
				Bonusindex = 3;
				break;
			case "Flee":
				Bonusindex = 4;
				break;
			case "Hp":
				Bonusindex = 5;
				break;
			case "Sc":
				Bonusindex = 6;
				break;
			case "Cri":
				Bonusindex = 7;
				break;
			case "AttDef":
				Bonusindex = 8;
				break;
			case "Acc":
				Bonusindex = 9;
				break;
			case "Resist":
				Bonusindex = 10;
				break;
		}

		return Bonusindex;
	}

	public bool CheckSameSoldier(uint code_, long pk_)
	{
		// True when another owned soldier, not pk_ itself, has the same master code.
		foreach (CSoldierDataBase data in MemSoldierData.Values)
		{
			if (data.MemMercenaryBase.MemCode == code_ && data.MemServerId != pk_)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Makes one row valid in two passes. The first pass removes repeated positive pks and keeps
	/// the lowest index of each. The second pass drops one soldier if more than five positive ids
	/// remain. The 0 and -1 values are ignored in both passes.
	/// </summary>
	public void CheckFormation(Common.eFormationSlot slot_)
	{
		for (int i = 0; i < MemFormation_Normal[(int)slot_].Length; i++)
		{
			//몬스터가 아닌... 포메이션 데이터를 추가했을 경우에만 작동함...
			if (MemFormation_Normal[(int)slot_][i] > 0)
			{
				for (int j = 0; j < MemFormation_Normal[(int)slot_].Length; j++)
				{
					if (i == j)
						continue;

					//i값의 PK랑 i~8번째 index를 전부 비교
					if (MemFormation_Normal[(int)slot_][i] == MemFormation_Normal[(int)slot_][j])
					{
						//중복을 체크했을 경우.. i값에 있는 index가 j랑 겹치니까
						//j의 인덱스에 있다고 판단.. 
						//i에 중복이 들어있는 경우 i의 인덱스를 초기화
						if (i > j)
							MemFormation_Normal[(int)slot_][i] = 0;

						//만약 j의 인덱스에 중복이 발견되었다면, j는 이미 들어있는 인덱스이므로
						//중복된 j인덱스를 초기화
						else if (i < j)
							MemFormation_Normal[(int)slot_][j] = 0;
					}
				}
			}
		}

		//이와 같이 만들어서 i,j의 값이 같다면.. j를 초기화 하는 방식으로 구축하고


		//다음 5명이상 있는지를 체크..
		int count = 0;

		//여기서 전부 카운트해서... 혹시 5명 이상있는지를 체크해준다..
		for (int i = 0; i < MemFormation_Normal[(int)slot_].Length; i++)
		{
			//몬스터가 아닌 포메이션이 들어간 경우
			if (MemFormation_Normal[(int)slot_][i] > 0)
			{
				count += 1;
			}
		}

		//만약 5명을 넘어간다면
		if (count > 5)
		{
			//현재 슬롯 배열의 길이.. 9개
			//여기서는 1명 삭제를 시키는 부분으로
			//거의 발생되질 않는 부분이다.. 공격과 수비의 형태가 전부 만들어 주는 것 전부 9개로 통일시키는 작업임..
			for (int i = MemFormation_Normal[(int)slot_].Length - 1; i > 0; i--)
			{
				if (MemFormation_Normal[(int)slot_][i] > 0)
				{
					MemFormation_Normal[(int)slot_][i] = 0;
					break;
				}
			}
		}
	}
    
	//초월을 위한 재료..병사 검증
	public bool CheckTransSoldier(long pk_)
	{
		// True only for an owned pk whose master code is one of the three listed. Unknown pks
		// return false.
		if (MemSoldierData.ContainsKey(pk_))
		{
			CSoldierDataBase temp = MemSoldierData[pk_];

			if (temp.MemMercenaryBase.MemCode == 5041 || temp.MemMercenaryBase.MemCode == 5042 || temp.MemMercenaryBase.MemCode == 5043)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}

	//내가 초월해야하는 병사가 있는지 확인
	public bool CheckTransSoldierRank(uint rank_)
	{
		// A rank 7 request is matched against rank 6 materials. Example: rank_ 7 looks for listed
		// material soldiers of rank 6.
		if (rank_ == 7)
		{
			rank_ -= 1;
		}

		// Any one owned material of the adjusted rank is enough to return true.
		foreach (CSoldierDataBase data in MemSoldierData.Values)
		{
			//재료 대상이고, 등급이 같으면
			if(CheckTransSoldier(data.MemServerId) && rank_ == data.MemMercenaryBase.MemRank)
			{
				return true;
			}
		}

		return false;
	}

	public bool CheckSoldierEquipItem(long pk_)
	{
		// True when an owned soldier has an equipment entry whose non-null items include one with
		// Grade at Epic or above. Unowned pks and empty slots give false.
		if (MemSoldierData.ContainsKey(pk_))
		{
			if (CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList().ContainsKey(pk_))
			{
				CItem[] temp = CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList()[pk_];

				for (int i = 0; i < temp.Length; i++)
				{
					if (temp[i] != null)
					{
						//아이템 rank (0 부터 9까지, Common.itemrank 설정
						if (temp[i].BaseItem.Grade >= (uint)Common.itemrank.Epic)
						{
							return true;
						}
					}

				}
			}
		}

		return false;
	}

	public List<long> GetTransList(long pk)
	{
		// Lists transcend materials for soldier pk, which must be owned since it is read through
		// the indexer. For each soldier the first matching branch decides inclusion.
		List<long> list = new List<long>();

		foreach (CSoldierDataBase data in MemSoldierData.Values)
		{
			//재료 대상이고, 등급이 같으면
			if (CheckTransSoldier(data.MemServerId) && data.MemMercenaryBase.MemRank == MemSoldierData[pk].MemMercenaryBase.MemRank)
			{
				list.Add(data.MemServerId);
			}
			//재료는 재료인데 전설용 전설의 재료는 기사이다.
			else if(CheckTransSoldier(data.MemServerId) && data.MemMercenaryBase.MemRank == 6 && MemSoldierData[pk].MemMercenaryBase.MemRank == 7)
			{
				list.Add(data.MemServerId);
			}
			else if (MemSoldierData[pk].MemMercenaryBase.MemRank >= 6 && MemSoldierData[pk].MemMercenaryBase.MemSoldierType == (uint)Common.eSoldierType.normal)
			{
				//같은 병사이고 4~7등급, 단 5초월 된 병사는 재료가 되지 못한다
				if (data.MemServerId != pk && data.MemMercenaryBase.MemEName == MemSoldierData[pk].MemMercenaryBase.MemEName && data.MemMercenaryBase.MemRank <= 7 && data.MemMercenaryBase.MemRank >= 4 && data.MemTranscend < 5)
				{
					list.Add(data.MemServerId);
				}
			}
			//같은 병사, 같은 등급이면 재료
			//단 5초월 된 친구는 재료가 되지 못한다
			else if (data.MemServerId != pk && data.MemMercenaryBase.MemEName == MemSoldierData[pk].MemMercenaryBase.MemEName && data.MemMercenaryBase.MemRank == MemSoldierData[pk].MemMercenaryBase.MemRank && data.MemTranscend < 5)
			{
				list.Add(data.MemServerId);
			}
			//7등급 대상은 같은 병사의 6등급 이상이 재료
			else if (data.MemServerId != pk && data.MemMercenaryBase.MemEName == MemSoldierData[pk].MemMercenaryBase.MemEName && MemSoldierData[pk].MemMercenaryBase.MemRank == 7 && data.MemMercenaryBase.MemRank >= 6 && data.MemTranscend < 5)
			{
				list.Add(data.MemServerId);
			}
		}
        
		return list;
	}
	#region SaveLoadStart

	/// <summary>
	/// Reads the formation rows and town unit slots before the tab choices. Save writes them in the
	/// same pair order.
	/// </summary>
	public void LoadFormationData()
	{
		LoadDungeonFormation();
		LoadFormationSlot();
	}

	public void SaveFormationData()
	{
		SaveDungeonFormation();
		SaveFormationSlot();
	}

	/// <summary>
	/// Writes one comma-separated line per row in this order: rows 0, 1, 3, 6 to 16, the town
	/// attack unit slots, row 18, then row 17. The load path reads the lines back by this exact
	/// position, so the order must not change.
	/// </summary>
	private void SaveDungeonFormation()
	{
		//세이브
		string PathName = string.Empty;

		// Mobile and other platforms use Application.persistentDataPath. The Windows player and
		// editor use a folder name relative to the working directory.
		if (Application.platform == RuntimePlatform.Android)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			PathName = "WindowsPlayer";
		}
		else if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			PathName = "WindowsEditor";
		}
		else
		{
			PathName = Application.persistentDataPath;
		}

		// The folder is created when missing, so the writers below do not fail for a new install.
		if (!Directory.Exists(PathName))
		{
			Directory.CreateDirectory(PathName);
		}

		// One file per account id, so accounts on the same device keep separate formations.
		string Filename = PathName + "/FormationD" + CSingleton<ServerManager>.GetInst.GetAccountID() + ".dat";

		string text = string.Empty;

        // Example: row 0 {-1,12,0,0,0,0,0,0,0} is written as "-1,12,0,0,0,0,0,0,0" followed by a
        // newline.
        for (int i = 0; i < MemFormation_Normal[0].Length; i++)
			{
				text += MemFormation_Normal[0][i];

				if (i == MemFormation_Normal[0].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[1].Length; i++)
			{
				text += MemFormation_Normal[1][i];

				if (i == MemFormation_Normal[1].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[3].Length; i++)
			{
				text += MemFormation_Normal[3][i];

				if (i == MemFormation_Normal[3].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[6].Length; i++)
			{
				text += MemFormation_Normal[6][i];

				if (i == MemFormation_Normal[6].Length - 1)
					text += "\n";

				else
					text += ",";
			}
            
			for (int i = 0; i < MemFormation_Normal[7].Length; i++)
			{
				text += MemFormation_Normal[7][i];

				if (i == MemFormation_Normal[7].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[8].Length; i++)
			{
				text += MemFormation_Normal[8][i];

				if (i == MemFormation_Normal[8].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[9].Length; i++)
			{
				text += MemFormation_Normal[9][i];

				if (i == MemFormation_Normal[9].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[10].Length; i++)
			{
				text += MemFormation_Normal[10][i];

				if (i == MemFormation_Normal[10].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[11].Length; i++)
			{
				text += MemFormation_Normal[11][i];

				if (i == MemFormation_Normal[11].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[12].Length; i++)
			{
				text += MemFormation_Normal[12][i];

				if (i == MemFormation_Normal[12].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[13].Length; i++)
			{
				text += MemFormation_Normal[13][i];

				if (i == MemFormation_Normal[13].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[14].Length; i++)
			{
				text += MemFormation_Normal[14][i];

				if (i == MemFormation_Normal[14].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[15].Length; i++)
			{
				text += MemFormation_Normal[15][i];

				if (i == MemFormation_Normal[15].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[16].Length; i++)
			{
				text += MemFormation_Normal[16][i];

				if (i == MemFormation_Normal[16].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			// The fifteenth line holds the town attack unit slots, not a formation row. The load
			// path parses it with TownAttUnitParsing.
			for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; i++)
			{
				text += CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i];

				if (i == CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[18].Length; i++)
			{
				text += MemFormation_Normal[18][i];

				if (i == MemFormation_Normal[18].Length - 1)
					text += "\n";

				else
					text += ",";
			}

			for (int i = 0; i < MemFormation_Normal[17].Length; i++)
			{
				text += MemFormation_Normal[17][i];

				if (i == MemFormation_Normal[17].Length - 1)
					text += "\n";

				else
					text += ",";
			}
        // Both branches overwrite the whole file. The default StreamWriter writes UTF-8 without a
        // byte order mark, while the one given Encoding.UTF8 writes one. StreamReader detects the
        // mark when reading.
        if (!File.Exists(Filename))
        {
            using (StreamWriter sw = new StreamWriter(Filename))
            {
                sw.Write(text);

                sw.Close();
            }
        }
        else
        {
            using (StreamWriter sw = new StreamWriter(Filename, false, System.Text.Encoding.UTF8))
            {
                sw.Write(text);

                sw.Close();
            }
        }
	}

	/// <summary>
	/// Writes the tab choice of 16 rows as integers, one per line, in the same row order as the
	/// formation file. Rows 2, 4 and 5 are not stored.
	/// </summary>
	private void SaveFormationSlot()
	{
		//세이브
		string PathName = string.Empty;

		if (Application.platform == RuntimePlatform.Android)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			PathName = "WindowsPlayer";
		}
		else if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			PathName = "WindowsEditor";
		}
		else
		{
			PathName = Application.persistentDataPath;
		}

		if (!Directory.Exists(PathName))
		{
			Directory.CreateDirectory(PathName);
		}

		// Per-account file, reread line by line in LoadFormationSlot.
		string Filename = PathName + "/FormationSlot" + CSingleton<ServerManager>.GetInst.GetAccountID() + ".txt";

		if (!File.Exists(Filename))
		{
			using (StreamWriter sw = new StreamWriter(Filename))
			{
				// The line order here must match the fixed indices used in LoadFormationSlot.
				sw.WriteLine((int)MemFormationTab[0]);
				sw.WriteLine((int)MemFormationTab[1]);
				sw.WriteLine((int)MemFormationTab[3]);
				sw.WriteLine((int)MemFormationTab[6]);
				sw.WriteLine((int)MemFormationTab[7]);
				sw.WriteLine((int)MemFormationTab[8]);
				sw.WriteLine((int)MemFormationTab[9]);
				sw.WriteLine((int)MemFormationTab[10]);
				sw.WriteLine((int)MemFormationTab[11]);
				sw.WriteLine((int)MemFormationTab[12]);
				sw.WriteLine((int)MemFormationTab[13]);
				sw.WriteLine((int)MemFormationTab[14]);
				sw.WriteLine((int)MemFormationTab[15]);
				sw.WriteLine((int)MemFormationTab[16]);
				sw.WriteLine((int)MemFormationTab[18]);
				sw.WriteLine((int)MemFormationTab[17]);
				sw.Close();
			}
		}
		else
		{
			using (StreamWriter sw = new StreamWriter(Filename, false, System.Text.Encoding.UTF8))
			{
				sw.WriteLine((int)MemFormationTab[0]);
				sw.WriteLine((int)MemFormationTab[1]);
				sw.WriteLine((int)MemFormationTab[3]);
				sw.WriteLine((int)MemFormationTab[6]);
				sw.WriteLine((int)MemFormationTab[7]);
				sw.WriteLine((int)MemFormationTab[8]);
				sw.WriteLine((int)MemFormationTab[9]);
				sw.WriteLine((int)MemFormationTab[10]);
				sw.WriteLine((int)MemFormationTab[11]);
				sw.WriteLine((int)MemFormationTab[12]);
				sw.WriteLine((int)MemFormationTab[13]);
				sw.WriteLine((int)MemFormationTab[14]);
				sw.WriteLine((int)MemFormationTab[15]);
				sw.WriteLine((int)MemFormationTab[16]);
				sw.WriteLine((int)MemFormationTab[18]);
				sw.WriteLine((int)MemFormationTab[17]);
				sw.Close();
			}
		}
	}

	/// <summary>
	/// Prefers the .dat file. If that is missing it reads a .txt file with one value per line. If
	/// both are missing it resets the stored rows to defaults.
	/// </summary>
	private void LoadDungeonFormation()
	{
		string PathName = string.Empty;

		if (Application.platform == RuntimePlatform.Android)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			PathName = "WindowsPlayer";
		}
		else if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			PathName = "WindowsEditor";
		}
		else
		{
			PathName = Application.persistentDataPath;
		}

		if (!Directory.Exists(PathName))
		{
			Directory.CreateDirectory(PathName);
		}

		string Filename = PathName + "/FormationD" + CSingleton<ServerManager>.GetInst.GetAccountID() + ".txt";

		string Filename2 = PathName + "/FormationD" + CSingleton<ServerManager>.GetInst.GetAccountID() + ".dat";

		if (!File.Exists(Filename2))
		{
			if (!File.Exists(Filename))
			{
                // Default rows: every stored row empty, the Dungeon row with -1 at index 0, and
                // the town unit slots zeroed in place.
                long[] temp00 = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
                MemFormation_Normal[0] = temp00;

				long[] temp01 = new long[9];
				MemFormation_Normal[1] = temp01;
				long[] temp02 = new long[9];
				MemFormation_Normal[3] = temp02;
				long[] temp03 = new long[9];
				MemFormation_Normal[6] = temp03;
				long[] temp04 = new long[9];
				MemFormation_Normal[7] = temp04;
				long[] temp05 = new long[9];
				MemFormation_Normal[8] = temp05;
				long[] temp06 = new long[9];
				MemFormation_Normal[9] = temp06;
				long[] temp07 = new long[9];
				MemFormation_Normal[10] = temp07;
				long[] temp08 = new long[9];
				MemFormation_Normal[11] = temp08;
				long[] temp09 = new long[9];
				MemFormation_Normal[12] = temp09;
				long[] temp10 = new long[9];
				MemFormation_Normal[13] = temp10;
				long[] temp11 = new long[9];
				MemFormation_Normal[14] = temp11;

				for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; i++)
				{
					CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = 0;
				}

				long[] temp12 = new long[9];
				MemFormation_Normal[15] = temp12;
				long[] temp13 = new long[9];
				MemFormation_Normal[16] = temp13;
				long[] temp14 = new long[9];
				MemFormation_Normal[18] = temp14;
				long[] temp15 = new long[9];
				MemFormation_Normal[17] = temp15;
				
			}
			else
			{
				// In the .txt file each row takes nine consecutive lines, and the town unit slots
				// take as many lines as that array is long. After each row the read stops if no
				// lines remain, so rows further on keep their current values.
				StreamReader SR = new StreamReader(Filename);

				List<string> FileValue = new List<string>();

				while (!SR.EndOfStream)
				{
					FileValue.Add(SR.ReadLine());
				}

				int paringicnt = 0;

				for (int i = 0; i < MemFormation_Normal[0].Length; i++)
				{
					// Example: a file of 18 lines fills rows 0 and 1 and returns before row 3. A
					// non-numeric line makes long.Parse throw, and a file ending partway through a
					// row makes the list indexer throw.
					MemFormation_Normal[0][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				//마을 공격 편성 파일이 없는 경우 다음 파일이 없으므로 return
				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[1].Length; i++)
				{
					MemFormation_Normal[1][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[3].Length; i++)
				{
					MemFormation_Normal[3][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[6].Length; i++)
				{
					MemFormation_Normal[6][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[7].Length; i++)
				{
					MemFormation_Normal[7][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[8].Length; i++)
				{
					MemFormation_Normal[8][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[9].Length; i++)
				{
					MemFormation_Normal[9][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[10].Length; i++)
				{
					MemFormation_Normal[10][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[11].Length; i++)
				{
					MemFormation_Normal[11][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[12].Length; i++)
				{
					MemFormation_Normal[12][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[13].Length; i++)
				{
					MemFormation_Normal[13][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[14].Length; i++)
				{
					MemFormation_Normal[14][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; i++)
				{
					// The town unit slots are written into the existing array in place, using
					// int.Parse.
					CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = int.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[15].Length; i++)
				{
					MemFormation_Normal[15][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[16].Length; i++)
				{
					MemFormation_Normal[16][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[18].Length; i++)
				{
					MemFormation_Normal[18][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}

				if (paringicnt >= FileValue.Count)
				{
					return;
				}

				for (int i = 0; i < MemFormation_Normal[17].Length; i++)
				{
					MemFormation_Normal[17][i] = long.Parse(FileValue[paringicnt]);
					paringicnt += 1;
				}
                
				SR.Close();

				// The .txt file is deleted only after a complete read. Its values then exist only
				// in memory until SaveDungeonFormation writes the .dat file.
				File.Delete(Filename);
			}
		}
		else
		{
			// Line k of the .dat file maps to a fixed row in the save order. A missing line gives
			// that row its default, so a shorter file still loads.
			StreamReader SR = new StreamReader(Filename2);

			List<string> FileValue = new List<string>();

			while (!SR.EndOfStream)
			{
				FileValue.Add(SR.ReadLine());
			}

			SR.Close();

			if (FileValue.Count >= 1)
			{
                // The Dungeon slot makes FomamtionParsing use the -1-led default when the line is
                // empty.
                MemFormation_Normal[0] = FomamtionParsing(FileValue[0], Common.eFormationSlot.Dungeon);
			}
			else
			{
                MemFormation_Normal[0] = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
			}

			if (FileValue.Count >= 2)
			{
				MemFormation_Normal[1] = FomamtionParsing(FileValue[1], Common.eFormationSlot.infiniteTower);
			}
			else
			{
				MemFormation_Normal[1] = new long[9];
			}

			if (FileValue.Count >= 3)
			{
				MemFormation_Normal[3] = FomamtionParsing(FileValue[2], Common.eFormationSlot.ArenaAtt);
			}
			else
			{
				MemFormation_Normal[3] = new long[9];
			}

			if (FileValue.Count >= 4)
			{
				MemFormation_Normal[6] = FomamtionParsing(FileValue[3], Common.eFormationSlot.TownAtt);
			}
			else
			{
				MemFormation_Normal[6] = new long[9];
			}

			if (FileValue.Count >= 5)
			{
				MemFormation_Normal[7] = FomamtionParsing(FileValue[4], Common.eFormationSlot.WeekDun1_1);
			}
			else
			{
				MemFormation_Normal[7] = new long[9];
			}

			if (FileValue.Count >= 6)
			{
				MemFormation_Normal[8] = FomamtionParsing(FileValue[5], Common.eFormationSlot.WeekDun1_2);
			}
			else
			{
				MemFormation_Normal[8] = new long[9];
			}

			if (FileValue.Count >= 7)
			{
				MemFormation_Normal[9] = FomamtionParsing(FileValue[6], Common.eFormationSlot.WeekDun1_3);
			}
			else
			{
				MemFormation_Normal[9] = new long[9];
			}

			if (FileValue.Count >= 8)
			{
				MemFormation_Normal[10] = FomamtionParsing(FileValue[7], Common.eFormationSlot.WeekDun1_4);
			}
			else
			{
				MemFormation_Normal[10] = new long[9];
			}

			if (FileValue.Count >= 9)
			{
				MemFormation_Normal[11] = FomamtionParsing(FileValue[8], Common.eFormationSlot.WeekDun2_1);
			}
			else
			{
				MemFormation_Normal[11] = new long[9];
			}

			if (FileValue.Count >= 10)
			{
				MemFormation_Normal[12] = FomamtionParsing(FileValue[9], Common.eFormationSlot.WeekDun2_2);
			}
			else
			{
				MemFormation_Normal[12] = new long[9];
			}

			if (FileValue.Count >= 11)
			{
				MemFormation_Normal[13] = FomamtionParsing(FileValue[10], Common.eFormationSlot.WeekDun2_3);
			}
			else
			{
				MemFormation_Normal[13] = new long[9];
			}

			if (FileValue.Count >= 12)
			{
				MemFormation_Normal[14] = FomamtionParsing(FileValue[11], Common.eFormationSlot.WeekDun2_4);
			}
			else
			{
				MemFormation_Normal[14] = new long[9];
			}

			if (FileValue.Count >= 13)
			{
				MemFormation_Normal[15] = FomamtionParsing(FileValue[12], Common.eFormationSlot.HellDun);
			}
			else
			{
				MemFormation_Normal[15] = new long[9];
			}

			if (FileValue.Count >= 14)
			{
				MemFormation_Normal[16] = FomamtionParsing(FileValue[13], Common.eFormationSlot.RaidDun);
			}
			else
			{
				MemFormation_Normal[16] = new long[9];
			}

			if (FileValue.Count >= 15)
			{
				// Replaces the town attack unit slot array with a new four-element array, rather
				// than writing into the old one.
				CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot = TownAttUnitParsing(FileValue[14]);
			}
			else
			{
				CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot = new int[4];
			}

			if (FileValue.Count >= 16)
			{
				MemFormation_Normal[18] = FomamtionParsing(FileValue[15], Common.eFormationSlot.GuildBattleAtt);
			}
			else
			{
				MemFormation_Normal[18] = new long[9];
			}

			if (FileValue.Count >= 17)
			{
				MemFormation_Normal[17] = FomamtionParsing(FileValue[16], Common.eFormationSlot.GuildBattleDef);
			}
			else
			{
				MemFormation_Normal[17] = new long[9];
			}
		}
	}

	/// <summary>
	/// Loads the tab choice per row. With no file, rows 0, 1, 3, 6 to 13, 15 and 16 become Attack,
	/// while rows 14, 17 and 18 keep their current values.
	/// </summary>
	private void LoadFormationSlot()
	{
		string PathName = string.Empty;

		if (Application.platform == RuntimePlatform.Android)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			PathName = Application.persistentDataPath;
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			PathName = "WindowsPlayer";
		}
		else if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			PathName = "WindowsEditor";
		}
		else
		{
			PathName = Application.persistentDataPath;
		}

		if (!Directory.Exists(PathName))
		{
			Directory.CreateDirectory(PathName);
		}

		string Filename = PathName + "/FormationSlot" + CSingleton<ServerManager>.GetInst.GetAccountID() + ".txt";

		if (!File.Exists(Filename))
		{
			MemFormationTab[0] = Common.eFormationTab.Attack;
			MemFormationTab[1] = Common.eFormationTab.Attack;
			MemFormationTab[3] = Common.eFormationTab.Attack;
			MemFormationTab[6] = Common.eFormationTab.Attack;
			MemFormationTab[7] = Common.eFormationTab.Attack;
			MemFormationTab[8] = Common.eFormationTab.Attack;
			MemFormationTab[9] = Common.eFormationTab.Attack;
			MemFormationTab[10] = Common.eFormationTab.Attack;
			MemFormationTab[11] = Common.eFormationTab.Attack;
			MemFormationTab[12] = Common.eFormationTab.Attack;
			MemFormationTab[13] = Common.eFormationTab.Attack;
			MemFormationTab[15] = Common.eFormationTab.Attack;
			MemFormationTab[16] = Common.eFormationTab.Attack;
		}
		else
		{
			StreamReader SR = new StreamReader(Filename);

			List<string> FileValue = new List<string>();

			while (!SR.EndOfStream)
			{
				FileValue.Add(SR.ReadLine());
			}

			MemFormationTab[0] = (Common.eFormationTab)int.Parse(FileValue[0]);
			MemFormationTab[1] = (Common.eFormationTab)int.Parse(FileValue[1]);
			MemFormationTab[3] = (Common.eFormationTab)int.Parse(FileValue[2]);
			MemFormationTab[6] = (Common.eFormationTab)int.Parse(FileValue[3]);
			MemFormationTab[7] = (Common.eFormationTab)int.Parse(FileValue[4]);
			MemFormationTab[8] = (Common.eFormationTab)int.Parse(FileValue[5]);
			MemFormationTab[9] = (Common.eFormationTab)int.Parse(FileValue[6]);
			MemFormationTab[10] = (Common.eFormationTab)int.Parse(FileValue[7]);
			MemFormationTab[11] = (Common.eFormationTab)int.Parse(FileValue[8]);
			MemFormationTab[12] = (Common.eFormationTab)int.Parse(FileValue[9]);
			MemFormationTab[13] = (Common.eFormationTab)int.Parse(FileValue[10]);
			MemFormationTab[14] = (Common.eFormationTab)int.Parse(FileValue[11]);
			//추가한 건데....어차피 레이드 수비임.. 재료 없애기에 12로 넣은 것일뿐..
			if (FileValue.Count > 12)
				MemFormationTab[15] = (Common.eFormationTab)int.Parse(FileValue[12]);
			//추가한 건데....어차피 길드 공격임.. 재료 없애기에 12로 넣은 것일뿐..
			if (FileValue.Count > 13)
				MemFormationTab[16] = (Common.eFormationTab)int.Parse(FileValue[13]);
			//추가한 건데....어차피 길드 공격임.. 재료 없애기에 14로 넣은 것일뿐..
			if (FileValue.Count > 14)
				MemFormationTab[18] = (Common.eFormationTab)int.Parse(FileValue[14]);
			//추가한 건데....어차피 길드 수비임.. 재료 없애기에 15로 넣은 것일뿐..
			if (FileValue.Count > 15)
				MemFormationTab[17] = (Common.eFormationTab)int.Parse(FileValue[15]);

			SR.Close();
		}
	}
	#endregion

	/// <summary>
	/// Attack from owned soldier data: base attack plus a percentage per level above 1 plus a
	/// percentage per enchant. Past level 30 each extra level adds both tables' rates. Example:
	/// attack 100, level rate 5, enchant rate 3, enchant 2, level 10 gives 100 + 45 + 6 = 151.
	/// Level 35 with a second-table rate of 2 gives 251 + 35 = 286. serPK_ must be owned, and rank_
	/// comes from the caller.
	/// </summary>
	public float GetSoldierAttack(long serPK_, int lv_, uint rank_, int enchant_)
	{
		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		if (lv_ <= MemBaseMaxLevel)
			return MemSoldierData[serPK_].MemMercenaryBase.MemAttack + ((lv_ - 1) * bonusdata.MemLevelAttack * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemAttack) + ((enchant_) * bonusdata.MemEnchantAtatck * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemAttack);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		float basevalue = MemSoldierData[serPK_].MemMercenaryBase.MemAttack + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelAttack * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemAttack) + ((enchant_) * bonusdata.MemEnchantAtatck * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemAttack);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelAttack + bonusdata2.MemLevelAttack) * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemAttack);

		return basevalue + plusvalue;
	}

	/// <summary>
	/// Defence counterpart of GetSoldierAttack with the same two-range formula, using the defence
	/// rates.
	/// </summary>
	public float GetSoldierDefence(long serPK_, int lv_, uint rank_, int enchant_)
	{
		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		if (lv_ <= MemBaseMaxLevel)
			return MemSoldierData[serPK_].MemMercenaryBase.MemDefence + ((lv_ - 1) * bonusdata.MemLevelDefence * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemDefence) + ((enchant_) * bonusdata.MemEnchantDefence * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemDefence);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		float basevalue = MemSoldierData[serPK_].MemMercenaryBase.MemDefence + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelDefence * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemDefence) + ((enchant_) * bonusdata.MemEnchantDefence * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemDefence);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelDefence + bonusdata2.MemLevelDefence) * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemDefence);

		return basevalue + plusvalue;
	}

	/// <summary>
	/// Max HP counterpart with the same two-range formula, using the HP rates.
	/// </summary>
	public float GetSoldierMaxHp(long serPK_, int lv_, uint rank_, int enchant_)
	{
		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		if (lv_ <= MemBaseMaxLevel)
			return MemSoldierData[serPK_].MemMercenaryBase.MemHp + ((lv_ - 1) * bonusdata.MemLevelHp * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemHp) + ((enchant_) * bonusdata.MemEnchantHp * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemHp);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(rank_, MemSoldierData[serPK_].MemMercenaryBase.MemType);

		float basevalue = MemSoldierData[serPK_].MemMercenaryBase.MemHp + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelHp * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemHp) + ((enchant_) * bonusdata.MemEnchantHp * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemHp);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelHp + bonusdata2.MemLevelHp) * 0.01f * MemSoldierData[serPK_].MemMercenaryBase.MemHp);

		return basevalue + plusvalue;
	}

	/// <summary>
	/// Same attack formula from master data directly, using its own rank. Mons_ true keeps the
	/// single-range formula at every level, so the second table is never read.
	/// </summary>
	public float GetSoldierAttack(MercenaryBase Data_, int lv_, int enchant_, bool Mons_ = false)
	{
		int isSoldiertype = Data_.MemSoldierType;

		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(Data_.MemRank, Data_.MemType);

		if (lv_ <= MemBaseMaxLevel || Mons_)
			return Data_.MemAttack + ((lv_ - 1) * bonusdata.MemLevelAttack * 0.01f * Data_.MemAttack) + ((enchant_) * bonusdata.MemEnchantAtatck * 0.01f * Data_.MemAttack);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(Data_.MemRank, Data_.MemType);

		float basevalue = Data_.MemAttack + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelAttack * 0.01f * Data_.MemAttack) + ((enchant_) * bonusdata.MemEnchantAtatck * 0.01f * Data_.MemAttack);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelAttack + bonusdata2.MemLevelAttack) * 0.01f * Data_.MemAttack);

		return basevalue + plusvalue;
	}

	/// <summary>
	/// Defence from master data. As with attack, Mons_ keeps the single-range formula at any level.
	/// </summary>
	public float GetSoldierDefence(MercenaryBase Data_, int lv_, int enchant_, bool Mons_ = false)
	{
		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(Data_.MemRank, Data_.MemType);

		if (lv_ <= MemBaseMaxLevel || Mons_)
			return Data_.MemDefence + ((lv_ - 1) * bonusdata.MemLevelDefence * 0.01f * Data_.MemDefence) + ((enchant_) * bonusdata.MemEnchantDefence * 0.01f * Data_.MemDefence);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(Data_.MemRank, Data_.MemType);

		float basevalue = Data_.MemDefence + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelDefence * 0.01f * Data_.MemDefence) + ((enchant_) * bonusdata.MemEnchantDefence * 0.01f * Data_.MemDefence);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelDefence + bonusdata2.MemLevelDefence) * 0.01f * Data_.MemDefence);

		return basevalue + plusvalue;
	}

	/// <summary>
	/// Max HP from master data, following the same rules as the attack and defence overloads.
	/// </summary>
	public float GetSoldierMaxHp(MercenaryBase Data_, int lv_, int enchant_, bool Mons_ = false)
	{
		MercenaryBonusStatus bonusdata = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus(Data_.MemRank, Data_.MemType);

		if (lv_ <= MemBaseMaxLevel || Mons_)
			return Data_.MemHp + ((lv_ - 1) * bonusdata.MemLevelHp * 0.01f * Data_.MemHp) + ((enchant_) * bonusdata.MemEnchantHp * 0.01f * Data_.MemHp);

		MercenaryBonusStatus2 bonusdata2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus2(Data_.MemRank, Data_.MemType);

		float basevalue = Data_.MemHp + ((MemBaseMaxLevel - 1) * bonusdata.MemLevelHp * 0.01f * Data_.MemHp) + ((enchant_) * bonusdata.MemEnchantHp * 0.01f * Data_.MemHp);
		float plusvalue = ((lv_ - MemBaseMaxLevel) * (bonusdata.MemLevelHp + bonusdata2.MemLevelHp) * 0.01f * Data_.MemHp);

		return basevalue + plusvalue;
	}

	public void SaveTownDefFormationServer()
	{
		// If the town defence formation window is open it is closed through FormationWinClouse.
		// Otherwise the town match main window is opened. The window key must already be
		// registered, because the indexer throws for a missing key.
		if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
		{
			((CGUIMatchFormationDefence)INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"]).FormationWinClouse();
		}
		else
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIMatchMain");
		}
	}

	//파싱
	private long[] FomamtionParsing(string s, Common.eFormationSlot slot_)
	{
		// An empty line yields the default row for the slot: the -1-led row for Dungeon and zeros
		// for every other slot.
		if (s == string.Empty)
		{
			//던전 제외 나머지 9명.
			if (slot_ == Common.eFormationSlot.Dungeon)
			{
                return new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
			}
			else
			{
				return new long[9];
			}
		}
		else
		{
			char[] delimeter = new char[] { ',' };

			string[] tempvalue = s.Split(delimeter);
			long[] paringresult;

			//던전 제외 나머지 9명.
			if (slot_ == Common.eFormationSlot.Dungeon)
			{
				paringresult = new long[9] { -1, 0, 0, 0, 0, 0, 0, 0, 0 };
			}
			else
			{
				paringresult = new long[9];
			}

			// At most nine fields are parsed. Missing fields keep the defaults and extra fields
			// are ignored. Example: "-1,4,0" gives {-1,4,0,0,0,0,0,0,0}. A non-numeric field makes
			// long.Parse throw.
			for (int i = 0; i < paringresult.Length; i++)
			{
				if (i >= tempvalue.Length)
				{
					break;
				}

				paringresult[i] = long.Parse(tempvalue[i]);
			}

			return paringresult;
		}
	}

	/// <summary>
	/// Always returns four unit slots. An empty line gives zeros, a short line leaves the tail at 0
	/// and extra fields are ignored.
	/// </summary>
	private int[] TownAttUnitParsing(string s)
	{
		if (s == string.Empty)
		{
			return new int[4];
		}

		char[] delimeter = new char[] { ',' };
		string[] tempvalue = s.Split(delimeter);
		int[] paringresult = new int[4];

		for (int i = 0; i < paringresult.Length; i++)
		{
			if (i >= tempvalue.Length)
			{
				break;
			}

			paringresult[i] = int.Parse(tempvalue[i]);
		}

		return paringresult;
	}
}
