/*
 * Holds the client-side arena state: remaining attacks, the daily reset time, opponent candidates
 * in three slots, the top-rank list and the battle history. Server acknowledgements arrive through
 * the Select…, …SaveData and cheat handlers. These copy protocol objects into CArenaMatchData or
 * CRecordData through ArenaMatchDataSetting and MatchSoldierSetting, then open or refresh arena
 * windows looked up by name in INGUIWinMgr. Item stats are summed into per-soldier float arrays,
 * indexed by stat type, by the SetItemState overloads. The slot lists exist only after a find or
 * cheat-battle ack has been handled, so RemoveMatchData and GetMatchList depend on that call
 * coming first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reached as CSingleton&lt;CArenaDataManager&gt;.GetInst, the same way it reaches the player,
/// soldier, parser, time and popup managers, so windows and network handlers share one instance of
/// this state.
/// </summary>
public class CArenaDataManager : CSingleton<CArenaDataManager>
{
   /// <summary>
   /// Attacks left for the player. Server acks overwrite it, ArenaBattleStart lowers it by one, and
   /// ChackResetTimeInit puts it back to 5. ChackBattle treats any nonzero value as able to attack.
   /// </summary>
   private int ChallengeCount;
   /// <summary>
   /// Written and read only through the SlotNumber property.
   /// </summary>
   private int MemBattleSlotNumber;
   public int MemArenaInitCount;
   /// <summary>
   /// Backing value for the ChackRecord property.
   /// </summary>
   private bool MemChackRecord;
   /// <summary>
   /// One opponent list per match slot (0, 1, 2). The array exists from construction, but its three
   /// lists stay null until SelectMatchUserData or CheatSelectMatchUserData first runs.
   /// </summary>
   private List<CArenaMatchData>[] MemMatchSaveData = new List<CArenaMatchData>[3];
   /// <summary>
   /// Filled by TopRankSaveData in the same order as the server's TopRankList.
   /// </summary>
   private List<CArenaMatchData> MemTopRankData = new List<CArenaMatchData>();
   /// <summary>
   /// Filled by BattleRecordSaveData in reverse server order, so the last record received sits at
   /// index 0.
   /// </summary>
   private List<CRecordData> MemBattleRecordData = new List<CRecordData>();
   /// <summary>
   /// Holds DateTime.MinValue until a find or cheat-battle ack copies the server's reset time in.
   /// ChackResetTimeInit compares it with the current time.
   /// </summary>
   public DateTime ReSetTime = DateTime.MinValue;
   public int MemArena1DayMaxCount = 5;

   /// <summary>
   /// Decides whether an attack may start. The reset window blocks it first; otherwise the player
   /// needs the level from constants entry 3 and a nonzero ChallengeCount.
   /// </summary>
   public bool ChackBattle()
   {
      // During the hour covered by ChackAreanInitTime, the result is false even when attacks
      // remain.
      if (this.ChackAreanInitTime())
      {
         return false;
      }
      else if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[3].UnlockLevel && this.ChallengeCount != 0)
      {
         return true;
      }
      return false;
   }

   /// <summary>
   /// True only for an unlocked player while the current hour is 0. For example, 00:30 gives Hour 0
   /// and true, while 01:00 gives Hour 1 and false. The Hour &gt;= 0 test always holds for
   /// DateTime.
   /// </summary>
   public bool ChackAreanInitTime()
   {
      return CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[3].UnlockLevel && CSingleton<CTimeManager>.GetInst.GetNowTime().Hour < 1 && CSingleton<CTimeManager>.GetInst.GetNowTime().Hour >= 0;
   }

   public bool ChackRecord
   {
      get
      {
         return this.MemChackRecord;
      }
      set
      {
         this.MemChackRecord = value;
      }
   }

   public int SlotNumber
   {
      get
      {
         return this.MemBattleSlotNumber;
      }
      set
      {
         this.MemBattleSlotNumber = value;
      }
   }

   /// <summary>
   /// Writable as well as readable. A set stores the value directly with no range check, and
   /// ChackBattle and ArenaBattleStart then act on it.
   /// </summary>
   public int GetChallengeCount
   {
      get
      {
         return this.ChallengeCount;
      }
      set
      {
         this.ChallengeCount = value;
      }
   }

   /// <summary>
   /// Returns the live list itself, not a copy. A caller holding it sees the Clear and refill from
   /// the next TopRankSaveData.
   /// </summary>
   public List<CArenaMatchData> GetRankData()
   {
      return this.MemTopRankData;
   }

   /// <summary>
   /// Returns the live record list, which BattleRecordSaveData clears and refills in place.
   /// </summary>
   public List<CRecordData> GetRecordData()
   {
      return this.MemBattleRecordData;
   }

   /// <summary>
   /// Moves each slot to its next candidate by dropping the head entry, but only if a further entry
   /// is left behind it. Returns true only when all three slots already had one entry or none, so
   /// nothing was removed. For example, counts [3,1,2] become [2,1,1] and the method returns false;
   /// counts [1,0,1] stay the same and it returns true.
   /// </summary>
   public bool RemoveMatchData()
   {
      int num = 0;
      // The three lists must already be allocated by a find or cheat-battle ack, because Count is
      // read without a null check.
      for (int index = 0; index < 3; ++index)
      {
         // A slot's last candidate is never removed, so GetMatchList keeps returning it.
         if (this.MemMatchSaveData[index].Count > 1)
            this.MemMatchSaveData[index].RemoveAt(0);
         else
            ++num;
      }
      // num counts the slots that could not advance, so only 3 means no slot advanced.
      if (num == 3)
         return true;
      return false;
   }

   /// <summary>
   /// Gives the current candidate for slot 0, 1 or 2: the head of that slot's list, or null when
   /// the list is empty.
   /// </summary>
   public CArenaMatchData GetMatchList(int Slot)
   {
      if (this.MemMatchSaveData[Slot].Count >= 1)
         return this.MemMatchSaveData[Slot][0];
      return null;
   }

   /// <summary>
   /// Handles the defence formation in two ways. If the defence formation window is open, it is
   /// closed through its own FormationWinClouse. Otherwise, unless the arena main window is open,
   /// up to five soldiers are placed in formation 2 and a server search is requested.
   /// </summary>
   public void SaveDefFormationServer()
   {
      if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationDefence"].MemOpen)
      {
         (INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationDefence"] as CGUIArenaFormationDefence).FormationWinClouse();
      }
      else
      {
         // With the main arena window open and the defence window closed, nothing is placed and no
         // search is sent.
         if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
            return;
         // Soldier names (MemEName) already placed. Only the first soldier with each name takes a
         // slot.
         List<string> stringList = new List<string>();
         stringList.Clear();
         int index1 = 0;
         // Walks the soldiers in the order MemSoldierData enumerates them. Indexing MemSoldierData
         // by keyValuePair.Key reads the same entry as keyValuePair.Value.
         foreach (KeyValuePair<long, CSoldierDataBase> keyValuePair in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
         {
            // index1 counts filled slots, not soldiers seen, so the loop stops after five distinct
            // names. If fewer exist, the slots past the last filled one keep their old values.
            if (index1 < 5)
            {
               bool flag = true;
               // Linear scan of the names already placed. For soldiers A, A, B in that order, slot
               // 0 gets the first A's server id and slot 1 gets B's.
               for (int index2 = 0; index2 < stringList.Count; ++index2)
               {
                  if (stringList[index2] == CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[keyValuePair.Key].MemMercenaryBase.MemEName)
                     flag = false;
               }
               if (flag)
               {
                  stringList.Add(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[keyValuePair.Key].MemMercenaryBase.MemEName);
                  // The formation slot stores the soldier's server id (MemServerId), not its
                  // dictionary key.
                  CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[2][index1] = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[keyValuePair.Key].MemServerId;
                  ++index1;
               }
            }
            else
               break;
         }
         // Sent after the formation is filled, so the search goes out with this defence line-up in
         // place.
         CSingleton<ServerManager>.GetInst.ArenaSerchUser();
      }
   }

   /// <summary>
   /// Takes the server's go-ahead for an attack and passes atk_ and atkUp_ on to the attack
   /// formation window.
   /// </summary>
   public void ArenaBattleStart(int atk_, int atkUp_)
   {
      // If the attack window has been closed, the reply is dropped and ChallengeCount is not
      // lowered.
      if (!INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationAttack"].MemOpen)
         return;
      // The spent attack is taken off here, on the server's reply, not when the player presses
      // attack.
      this.ChallengeCount = this.ChallengeCount - 1;
      Debug.Log("atk_ = " + atk_);
      Debug.Log("atkUp_ = " + atkUp_);
      (INGUIWinMgr.GetInst.MemWinList["CGUIArenaFormationAttack"] as CGUIArenaFormationAttack).BattleChackOK(atk_, atkUp_);
   }

   /// <summary>
   /// Undoes an attack attempt the server rejected. It closes the attack window, refreshes the
   /// opponent search on the main window and shows an OK popup.
   /// </summary>
   public void ArenaBattleError()
   {
      INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaFormationAttack");
      // The search is refreshed only if the main arena window is still open.
      if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
         (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).SerchArenaUser();
      // Title, body and button text come from the string table by id. The popup has an OK button
      // only and no callbacks.
      CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838), CSingleton<CStringManager>.GetInst.GetString(839), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
   }

   /// <summary>
   /// Rebuilds the top-rank list by pairing TopRankDefenceList[i] with TopRankList[i], then opens
   /// the rank popup.
   /// </summary>
   public void TopRankSaveData(ServerNet.Protocol.Tcp.C2G_ARENA_RANKING_ACK ack)
   {
      this.MemTopRankData.Clear();
      // The loop count comes from TopRankList, so the defence list must hold at least as many
      // entries.
      for (int index = 0; index < ack.TopRankList.Count; ++index)
         this.MemTopRankData.Add(this.ArenaMatchDataSetting(ack.TopRankDefenceList[index], ack.TopRankList[index]));
      // The popup opens after the list is filled, so it shows the new ranking.
      INGUIWinMgr.GetInst.OpenWindow("CGUIArenaRankPopup", null, 0);
   }

   /// <summary>
   /// Rebuilds the battle history from the server ack and opens the record popup in either branch.
   /// </summary>
   public void BattleRecordSaveData(ServerNet.Protocol.Tcp.C2G_ARENA_BATTLERECORD_ACK ack)
   {
      this.MemBattleRecordData.Clear();
      // With no record list, the popup still opens, this time over the just-cleared, empty
      // history.
      if (ack.RecordList == null)
      {
         INGUIWinMgr.GetInst.OpenWindow("CGUIArenaRecordPopup", null, 0);
      }
      else
      {
         // Iterates backwards, so server records [r0, r1, r2] are stored as [r2, r1, r0].
         for (int index = ack.RecordList.Count - 1; index >= 0; --index)
         {
            CRecordData CData = new CRecordData();
            CData.UserData.PlayerPK = ack.RecordList[index].user_pk;
            CData.UserData.PlayerName = ack.RecordList[index].username;
            CData.UserData.PlayerLevel = ack.RecordList[index].anotheruser_level;
            CData.UserData.PlayerWinCount = ack.RecordList[index].arena_atkwincount;
            CData.UserData.PlayerRank = ack.RecordList[index].userrank;
            CData.UserData.LeaderCode = ack.RecordList[index].AnotherUser_LeaderSoldier_Code;
            CData.UserData.LeaderLevel = ack.RecordList[index].AnotherUser_LeaderSoldier_Level;
            CData.UserData.LeaderEnchant = ack.RecordList[index].AnotherUser_LeaderSoldier_Enchant;
            CData.Type = ack.RecordList[index].battletype;
            CData.Reward = ack.RecordList[index].battlereward;
            CData.BattleTime = ack.RecordList[index].battletime;
            CData.RankGap = ack.RecordList[index].rankgap;
            // Fills the record's DuelUserSoldier array in place. The entries must already be
            // allocated by CRecordData, because MatchSoldierSetting writes to them without
            // creating any.
            this.MatchSoldierSetting(ack.RecordList[index].SoldierList, CData.UserData.DuelUserSoldier);
            this.MemBattleRecordData.Add(CData);
         }
         INGUIWinMgr.GetInst.OpenWindow("CGUIArenaRecordPopup", null, 0);
      }
   }

   /// <summary>
   /// Only the cash balance from the ack is applied here. No arena count or window is touched.
   /// </summary>
   public void SelectTimeInit(ServerNet.Protocol.Tcp.C2G_ARENA_COOLTIME_INITIALIZATION_ACK ack)
   {
      CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.Cash;
   }

   /// <summary>
   /// Takes attack and reset counts as sbyte. They widen to int when stored.
   /// </summary>
   public void ArenaResetCheat(sbyte _atkcount, sbyte _initializecount)
   {
      // The main window's text refreshes only if it is open, so it shows the new counts right
      // away.
      this.ChallengeCount = _atkcount;
      this.MemArenaInitCount = _initializecount;
      if (!INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
         return;
      (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).StringDataSetting();
   }

   /// <summary>
   /// Applies the counts and cash from an attack-count reset ack, then refreshes the main window's
   /// text if it is open.
   /// </summary>
   public void SelectCountInit(ServerNet.Protocol.Tcp.C2G_ARENA_ENTER_INITIALIZATION_ACK ack)
   {
      this.ChallengeCount = ack.Atk_Count;
      this.MemArenaInitCount = ack.Initializecount;
      CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.Cash;
      if (!INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
         return;
      (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).StringDataSetting();
   }

   /// <summary>
   /// Handles the cheat-battle ack. It updates the player's rank data, reset time and counts like
   /// SelectMatchUserData, but leaves slot 0 holding a single fixed opponent and slots 1 and 2
   /// empty, and does not touch any window.
   /// </summary>
   public void CheatSelectMatchUserData(ServerNet.Protocol.Tcp.C2G_CHEAT_ARENA_BATTLESTART_ACK ack)
   {
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.Rank = ack.MyData.Rank;
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank = ack.MyData.BestRank;
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.WinCount = ack.MyData.AtkWinCount;
      this.ReSetTime = ack.MyData.ResetTime;
      this.ChallengeCount = ack.MyData.AtkCount;
      this.MemArenaInitCount = ack.MyData.InitializeCount;
      // Only element 0 is checked because the three lists are always created together.
      if (this.MemMatchSaveData[0] == null)
      {
         this.MemMatchSaveData[0] = new List<CArenaMatchData>();
         this.MemMatchSaveData[1] = new List<CArenaMatchData>();
         this.MemMatchSaveData[2] = new List<CArenaMatchData>();
      }
      this.MemMatchSaveData[0].Clear();
      this.MemMatchSaveData[1].Clear();
      this.MemMatchSaveData[2].Clear();
      // Only slot 0 gets an entry, so RemoveMatchData can never advance it and returns true.
      this.MemMatchSaveData[0].Add(this.ArenaMatchDataSetting(ack.MatchUser, ack.MatchUserData));
   }

   /// <summary>
   /// Handles the find ack. It copies the player's own rank, best rank, win count, reset time and
   /// counts, then rebuilds the three opponent slots and shows them.
   /// </summary>
   public void SelectMatchUserData(ServerNet.Protocol.Tcp.C2G_ARENA_FIND_ACK ack)
   {
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.Rank = ack.MyData.Rank;
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank = ack.MyData.BestRank;
      CSingleton<CPlayerManager>.GetInst.MemPlayerData.WinCount = ack.MyData.AtkWinCount;
      this.ReSetTime = ack.MyData.ResetTime;
      this.ChallengeCount = ack.MyData.AtkCount;
      this.MemArenaInitCount = ack.MyData.InitializeCount;
      // Lists are allocated on the first ack and reused and cleared on later ones.
      if (this.MemMatchSaveData[0] == null)
      {
         this.MemMatchSaveData[0] = new List<CArenaMatchData>();
         this.MemMatchSaveData[1] = new List<CArenaMatchData>();
         this.MemMatchSaveData[2] = new List<CArenaMatchData>();
      }
      this.MemMatchSaveData[0].Clear();
      this.MemMatchSaveData[1].Clear();
      this.MemMatchSaveData[2].Clear();
      // Each slot pairs the user list with its data list by index, so the data list must be at
      // least as long. A null user list leaves that slot empty, and GetMatchList then returns null
      // for it.
      if (ack.First_MatchUserList != null)
      {
         for (int index = 0; index < ack.First_MatchUserList.Count; ++index)
            this.MemMatchSaveData[0].Add(this.ArenaMatchDataSetting(ack.First_MatchUserList[index], ack.First_MatchUserDataList[index]));
      }
      if (ack.Second_MatchUserList != null)
      {
         for (int index = 0; index < ack.Second_MatchUserList.Count; ++index)
            this.MemMatchSaveData[1].Add(this.ArenaMatchDataSetting(ack.Second_MatchUserList[index], ack.Second_MatchUserDataList[index]));
      }
      if (ack.Third_MatchUserList != null)
      {
         for (int index = 0; index < ack.Third_MatchUserList.Count; ++index)
            this.MemMatchSaveData[2].Add(this.ArenaMatchDataSetting(ack.Third_MatchUserList[index], ack.Third_MatchUserDataList[index]));
      }
      // An open main window only has its match display refreshed; otherwise the window is opened.
      if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
         (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).MatchUserDataSetting();
      else
         INGUIWinMgr.GetInst.OpenWindow("CGUIArenaMain", null, 0);
   }

   /// <summary>
   /// Builds one opponent entry from the defence line-up and ranking record. It copies identity and
   /// leader fields, maps the board type to a formation tab, and places each soldier and its items
   /// by slot.
   /// </summary>
   public CArenaMatchData ArenaMatchDataSetting(ServerNet.Protocol.Tcp.ArenaDefence Server_, ServerNet.Protocol.Tcp.ArenaData ServerData_)
   {
      CArenaMatchData CData = new CArenaMatchData();
      CData.PlayerPK = Server_.User_PK;
      CData.PlayerName = Server_.User_Name;
      CData.PlayerLevel = Server_.User_Level;
      CData.PlayerRank = ServerData_.Rank;
      CData.PlayerWinCount = ServerData_.AtkWinCount;
      CData.LeaderCode = ServerData_.LeaderSoldier_Code;
      CData.LeaderLevel = ServerData_.LeaderSoldier_Level;
      CData.LeaderEnchant = ServerData_.LeaderSoldier_Enchant;
      // Board type 0 maps to Attack, and any other value n becomes tab value n − 1. For example,
      // board type 3 gives tab value 2.
      if (Server_.User_BoardType == 0)
        CData.FormationTap = Common.eFormationTab.Attack;
      else
        CData.FormationTap = (Common.eFormationTab) (Server_.User_BoardType - 1);
      CData.FormationLevel = Server_.User_BoardLevel;
      // A board level of 0 from the server is stored as 1.
      if (CData.FormationLevel == 0)
         CData.FormationLevel = 1;
      // With a null or empty soldier list the loop body never runs, so no DuelUserSoldier entries
      // are created here.
      for (int index1 = 0; Server_.Soldier != null && index1 < Server_.Soldier.Count; ++index1)
      {
         // Every slot is allocated on the first soldier's pass, even slots that soldier does not
         // occupy. Later soldiers reuse them.
         for (int index2 = 0; index2 < CData.DuelUserSoldier.Length; ++index2)
         {
            if (CData.DuelUserSoldier[index2] == null)
               CData.DuelUserSoldier[index2] = new CServerMatchSoldierData();
            // A soldier lands in the slot equal to its Place. A Place outside the array's range is
            // skipped. If two soldiers share a Place, the later one overwrites the earlier.
            if (Server_.Soldier[index1].Place == index2)
            {
               CData.DuelUserSoldier[index2].SoldierPK = Server_.Soldier[index1].PK;
               CData.DuelUserSoldier[index2].SoldierCode = Server_.Soldier[index1].Code;
               CData.DuelUserSoldier[index2].Level = Server_.Soldier[index1].Level;
               CData.DuelUserSoldier[index2].Enchant = Server_.Soldier[index1].Enchant;
               CData.DuelUserSoldier[index2].FormationNum = index2;
               // The item lists are parallel and indexed by index3. Equip type, enchant, options
               // and values must each have at least as many entries as Item_Code.
               if (Server_.Soldier[index1].Item_Code != null)
               {
                  for (int index3 = 0; index3 < Server_.Soldier[index1].Item_Code.Count; ++index3)
                  {
                     // Equip types 1 to 5 fill ItemData[0] to [4]. Any other type is ignored.
                     switch (Server_.Soldier[index1].Item_Equiped_Type[index3])
                     {
                        // For types 1 to 3, the main option (with enchant) and both sub-options
                        // are also added to the soldier's ItemState totals.
                        case 1:
                           CData.DuelUserSoldier[index2].ItemData[0].ItemCode = Server_.Soldier[index1].Item_Code[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].ItemEnchant = Server_.Soldier[index1].Item_Enchant[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].OptionType = (Common.eItemStat) Server_.Soldier[index1].Item_Mainoption[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].OptionValue = Server_.Soldier[index1].Item_Mainvalue[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].PlusOptionType[0] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption1[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].PlusOptionValue[0] = Server_.Soldier[index1].Item_Suboption1value[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].PlusOptionType[1] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption2[index3];
                           CData.DuelUserSoldier[index2].ItemData[0].PlusOptionValue[1] = Server_.Soldier[index1].Item_Suboption2value[index3];
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Mainoption[index3], Server_.Soldier[index1].Item_Mainvalue[index3], Server_.Soldier[index1].Item_Enchant[index3], Server_.Soldier[index1].Item_Code[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption1[index3], Server_.Soldier[index1].Item_Suboption1value[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption2[index3], Server_.Soldier[index1].Item_Suboption2value[index3]);
                           break;
                        case 2:
                           CData.DuelUserSoldier[index2].ItemData[1].ItemCode = Server_.Soldier[index1].Item_Code[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].ItemEnchant = Server_.Soldier[index1].Item_Enchant[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].OptionType = (Common.eItemStat) Server_.Soldier[index1].Item_Mainoption[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].OptionValue = Server_.Soldier[index1].Item_Mainvalue[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].PlusOptionType[0] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption1[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].PlusOptionValue[0] = Server_.Soldier[index1].Item_Suboption1value[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].PlusOptionType[1] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption2[index3];
                           CData.DuelUserSoldier[index2].ItemData[1].PlusOptionValue[1] = Server_.Soldier[index1].Item_Suboption2value[index3];
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Mainoption[index3], Server_.Soldier[index1].Item_Mainvalue[index3], Server_.Soldier[index1].Item_Enchant[index3], Server_.Soldier[index1].Item_Code[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption1[index3], Server_.Soldier[index1].Item_Suboption1value[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption2[index3], Server_.Soldier[index1].Item_Suboption2value[index3]);
                           break;
                        case 3:
                           CData.DuelUserSoldier[index2].ItemData[2].ItemCode = Server_.Soldier[index1].Item_Code[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].ItemEnchant = Server_.Soldier[index1].Item_Enchant[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].OptionType = (Common.eItemStat) Server_.Soldier[index1].Item_Mainoption[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].OptionValue = Server_.Soldier[index1].Item_Mainvalue[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].PlusOptionType[0] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption1[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].PlusOptionValue[0] = Server_.Soldier[index1].Item_Suboption1value[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].PlusOptionType[1] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption2[index3];
                           CData.DuelUserSoldier[index2].ItemData[2].PlusOptionValue[1] = Server_.Soldier[index1].Item_Suboption2value[index3];
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Mainoption[index3], Server_.Soldier[index1].Item_Mainvalue[index3], Server_.Soldier[index1].Item_Enchant[index3], Server_.Soldier[index1].Item_Code[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption1[index3], Server_.Soldier[index1].Item_Suboption1value[index3]);
                           this.SetItemState(CData.DuelUserSoldier[index2].ItemState, Server_.Soldier[index1].Item_Suboption2[index3], Server_.Soldier[index1].Item_Suboption2value[index3]);
                           break;
                        // Types 4 and 5 add nothing to ItemState. Instead, they set passive-skill
                        // slot 0 or 1 from the item table's StatValue3.
                        case 4:
                           CData.DuelUserSoldier[index2].ItemData[3].ItemCode = Server_.Soldier[index1].Item_Code[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].ItemEnchant = Server_.Soldier[index1].Item_Enchant[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].OptionType = (Common.eItemStat) Server_.Soldier[index1].Item_Mainoption[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].OptionValue = Server_.Soldier[index1].Item_Mainvalue[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].PlusOptionType[0] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption1[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].PlusOptionValue[0] = Server_.Soldier[index1].Item_Suboption1value[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].PlusOptionType[1] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption2[index3];
                           CData.DuelUserSoldier[index2].ItemData[3].PlusOptionValue[1] = Server_.Soldier[index1].Item_Suboption2value[index3];
                           // An empty item code (0) clears the passive slot and skips the item
                           // table lookup.
                           if (Server_.Soldier[index1].Item_Code[index3] != 0)
                           {
                              CData.DuelUserSoldier[index2].ItemPasSkillCode[0] = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) Server_.Soldier[index1].Item_Code[index3]).StatValue3;
                              break;
                           }
                           CData.DuelUserSoldier[index2].ItemPasSkillCode[0] = 0U;
                           break;
                        // Same as type 4, but for ItemData[4] and passive slot 1.
                        case 5:
                           CData.DuelUserSoldier[index2].ItemData[4].ItemCode = Server_.Soldier[index1].Item_Code[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].ItemEnchant = Server_.Soldier[index1].Item_Enchant[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].OptionType = (Common.eItemStat) Server_.Soldier[index1].Item_Mainoption[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].OptionValue = Server_.Soldier[index1].Item_Mainvalue[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].PlusOptionType[0] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption1[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].PlusOptionValue[0] = Server_.Soldier[index1].Item_Suboption1value[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].PlusOptionType[1] = (Common.eItemStat) Server_.Soldier[index1].Item_Suboption2[index3];
                           CData.DuelUserSoldier[index2].ItemData[4].PlusOptionValue[1] = Server_.Soldier[index1].Item_Suboption2value[index3];
                           if (Server_.Soldier[index1].Item_Code[index3] != 0)
                           {
                              CData.DuelUserSoldier[index2].ItemPasSkillCode[1] = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) Server_.Soldier[index1].Item_Code[index3]).StatValue3;
                              break;
                           }
                           CData.DuelUserSoldier[index2].ItemPasSkillCode[1] = 0U;
                           break;
                     }
                  }
               }
            }
         }
      }
      return CData;
   }

   /// <summary>
   /// Copies soldiers and items into an existing slot array. Unlike ArenaMatchDataSetting, it
   /// creates no entries, so every element of SaveData_ must already be allocated.
   /// </summary>
   public void MatchSoldierSetting(List<ServerNet.Protocol.Tcp.Defence_SoldierData> SoldierData_, CServerMatchSoldierData[] SaveData_)
   {
      // A null soldier list leaves SaveData_ exactly as it was, FormationNum included.
      if (SoldierData_ == null)
      {
         return;
      }

      // Slot matching, item handling and the type 4 and 5 passive rules follow
      // ArenaMatchDataSetting.
      for (int index1 = 0; index1 < SoldierData_.Count; ++index1)
      {
         for (int index2 = 0; index2 < SaveData_.Length; ++index2)
         {
            // Place picks the slot. A soldier whose Place matches no index writes nothing.
            if (SoldierData_[index1].Place == index2)
            {
               SaveData_[index2].SoldierPK = SoldierData_[index1].PK;
               SaveData_[index2].SoldierCode = SoldierData_[index1].Code;
               SaveData_[index2].Level = SoldierData_[index1].Level;
               SaveData_[index2].Enchant = SoldierData_[index1].Enchant;
               // Item lists are parallel by index3 and must be at least as long as Item_Code.
               if (SoldierData_[index1].Item_Code != null)
               {
                  for (int index3 = 0; index3 < SoldierData_[index1].Item_Code.Count; ++index3)
                  {
                     switch (SoldierData_[index1].Item_Equiped_Type[index3])
                     {
                        case 1:
                           SaveData_[index2].ItemData[0].ItemCode = SoldierData_[index1].Item_Code[index3];
                           SaveData_[index2].ItemData[0].ItemEnchant = SoldierData_[index1].Item_Enchant[index3];
                           SaveData_[index2].ItemData[0].OptionType = (Common.eItemStat) SoldierData_[index1].Item_Mainoption[index3];
                           SaveData_[index2].ItemData[0].OptionValue = SoldierData_[index1].Item_Mainvalue[index3];
                           SaveData_[index2].ItemData[0].PlusOptionType[0] = (Common.eItemStat) SoldierData_[index1].Item_Suboption1[index3];
                           SaveData_[index2].ItemData[0].PlusOptionValue[0] = SoldierData_[index1].Item_Suboption1value[index3];
                           SaveData_[index2].ItemData[0].PlusOptionType[1] = (Common.eItemStat) SoldierData_[index1].Item_Suboption2[index3];
                           SaveData_[index2].ItemData[0].PlusOptionValue[1] = SoldierData_[index1].Item_Suboption2value[index3];
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Mainoption[index3], SoldierData_[index1].Item_Mainvalue[index3], SoldierData_[index1].Item_Enchant[index3], SoldierData_[index1].Item_Code[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption1[index3], SoldierData_[index1].Item_Suboption1value[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption2[index3], SoldierData_[index1].Item_Suboption2value[index3]);
                           break;
                        case 2:
                           SaveData_[index2].ItemData[1].ItemCode = SoldierData_[index1].Item_Code[index3];
                           SaveData_[index2].ItemData[1].ItemEnchant = SoldierData_[index1].Item_Enchant[index3];
                           SaveData_[index2].ItemData[1].OptionType = (Common.eItemStat) SoldierData_[index1].Item_Mainoption[index3];
                           SaveData_[index2].ItemData[1].OptionValue = SoldierData_[index1].Item_Mainvalue[index3];
                           SaveData_[index2].ItemData[1].PlusOptionType[0] = (Common.eItemStat) SoldierData_[index1].Item_Suboption1[index3];
                           SaveData_[index2].ItemData[1].PlusOptionValue[0] = SoldierData_[index1].Item_Suboption1value[index3];
                           SaveData_[index2].ItemData[1].PlusOptionType[1] = (Common.eItemStat) SoldierData_[index1].Item_Suboption2[index3];
                           SaveData_[index2].ItemData[1].PlusOptionValue[1] = SoldierData_[index1].Item_Suboption2value[index3];
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Mainoption[index3], SoldierData_[index1].Item_Mainvalue[index3], SoldierData_[index1].Item_Enchant[index3], SoldierData_[index1].Item_Code[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption1[index3], SoldierData_[index1].Item_Suboption1value[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption2[index3], SoldierData_[index1].Item_Suboption2value[index3]);
                           break;
                        case 3:
                           SaveData_[index2].ItemData[2].ItemCode = SoldierData_[index1].Item_Code[index3];
                           SaveData_[index2].ItemData[2].ItemEnchant = SoldierData_[index1].Item_Enchant[index3];
                           SaveData_[index2].ItemData[2].OptionType = (Common.eItemStat) SoldierData_[index1].Item_Mainoption[index3];
                           SaveData_[index2].ItemData[2].OptionValue = SoldierData_[index1].Item_Mainvalue[index3];
                           SaveData_[index2].ItemData[2].PlusOptionType[0] = (Common.eItemStat) SoldierData_[index1].Item_Suboption1[index3];
                           SaveData_[index2].ItemData[2].PlusOptionValue[0] = SoldierData_[index1].Item_Suboption1value[index3];
                           SaveData_[index2].ItemData[2].PlusOptionType[1] = (Common.eItemStat) SoldierData_[index1].Item_Suboption2[index3];
                           SaveData_[index2].ItemData[2].PlusOptionValue[1] = SoldierData_[index1].Item_Suboption2value[index3];
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Mainoption[index3], SoldierData_[index1].Item_Mainvalue[index3], SoldierData_[index1].Item_Enchant[index3], SoldierData_[index1].Item_Code[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption1[index3], SoldierData_[index1].Item_Suboption1value[index3]);
                           this.SetItemState(SaveData_[index2].ItemState, SoldierData_[index1].Item_Suboption2[index3], SoldierData_[index1].Item_Suboption2value[index3]);
                           break;
                        // Type 4 sets passive slot 0 from StatValue3 and, like type 5, adds
                        // nothing to ItemState.
                        case 4:
                           SaveData_[index2].ItemData[3].ItemCode = SoldierData_[index1].Item_Code[index3];
                           SaveData_[index2].ItemData[3].ItemEnchant = SoldierData_[index1].Item_Enchant[index3];
                           SaveData_[index2].ItemData[3].OptionType = (Common.eItemStat) SoldierData_[index1].Item_Mainoption[index3];
                           SaveData_[index2].ItemData[3].OptionValue = SoldierData_[index1].Item_Mainvalue[index3];
                           SaveData_[index2].ItemData[3].PlusOptionType[0] = (Common.eItemStat) SoldierData_[index1].Item_Suboption1[index3];
                           SaveData_[index2].ItemData[3].PlusOptionValue[0] = SoldierData_[index1].Item_Suboption1value[index3];
                           SaveData_[index2].ItemData[3].PlusOptionType[1] = (Common.eItemStat) SoldierData_[index1].Item_Suboption2[index3];
                           SaveData_[index2].ItemData[3].PlusOptionValue[1] = SoldierData_[index1].Item_Suboption2value[index3];
                           if (SoldierData_[index1].Item_Code[index3] != 0)
                           {
                              SaveData_[index2].ItemPasSkillCode[0] = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) SoldierData_[index1].Item_Code[index3]).StatValue3;
                              break;
                           }

                           SaveData_[index2].ItemPasSkillCode[0] = 0U;
                           break;
                        case 5:
                           SaveData_[index2].ItemData[4].ItemCode = SoldierData_[index1].Item_Code[index3];
                           SaveData_[index2].ItemData[4].ItemEnchant = SoldierData_[index1].Item_Enchant[index3];
                           SaveData_[index2].ItemData[4].OptionType = (Common.eItemStat) SoldierData_[index1].Item_Mainoption[index3];
                           SaveData_[index2].ItemData[4].OptionValue = SoldierData_[index1].Item_Mainvalue[index3];
                           SaveData_[index2].ItemData[4].PlusOptionType[0] = (Common.eItemStat) SoldierData_[index1].Item_Suboption1[index3];
                           SaveData_[index2].ItemData[4].PlusOptionValue[0] = SoldierData_[index1].Item_Suboption1value[index3];
                           SaveData_[index2].ItemData[4].PlusOptionType[1] = (Common.eItemStat) SoldierData_[index1].Item_Suboption2[index3];
                           SaveData_[index2].ItemData[4].PlusOptionValue[1] = SoldierData_[index1].Item_Suboption2value[index3];
                           if (SoldierData_[index1].Item_Code[index3] != 0)
                           {
                              SaveData_[index2].ItemPasSkillCode[1] = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) SoldierData_[index1].Item_Code[index3]).StatValue3;
                              break;
                           }

                           SaveData_[index2].ItemPasSkillCode[1] = 0U;
                           break;
                     }
                  }
               }
            }

            // Runs for every slot on every soldier's pass, so FormationNum ends equal to its slot
            // index, including slots with no soldier.
            SaveData_[index2].FormationNum = index2;
         }
      }
   }

   /// <summary>
   /// Adds an item's main option to State_[OptionType_]: enchant × the option's EnchatPlusValue +
   /// value_. The option is looked up from the item's StatValue1 and the option type. For example,
   /// enchant 3, plus value 2.5 and value 10 add 17.5.
   /// </summary>
   public void SetItemState(float[] State_, int OptionType_, float value_, int Inchat_, int ItemCode_)
   {
      // An empty slot (code 0) adds nothing, not even value_.
      if (ItemCode_ == 0)
         return;
      CItemOpData itemOption = CSingleton<COtherXMLParser>.GetInst.GetItemOption(CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) ItemCode_).StatValue1, (Common.eItemStat) OptionType_);
      // OptionType_ is used directly as the array index, so it must be within State_'s length.
      // Sums build up across every item of the soldier.
      State_[OptionType_] += (float) Inchat_ * itemOption.EnchatPlusValue + value_;
   }

   /// <summary>
   /// Used for sub-options. Adds value_ to State_[OptionType_] with no item lookup and no zero-code
   /// check.
   /// </summary>
   public void SetItemState(float[] State_, int OptionType_, float value_)
   {
      State_[OptionType_] += value_;
   }

   /// <summary>
   /// Returns the same enchant-adjusted value as the first overload without changing any array. For
   /// code 0 it returns value_ unchanged.
   /// </summary>
   public float SetItemState(int OptionType_, float value_, int Inchat_, int ItemCode_)
   {
      if (ItemCode_ == 0)
         return value_;
      return CSingleton<COtherXMLParser>.GetInst.GetItemOption(CSingleton<COtherXMLParser>.GetInst.GetItemData((uint) ItemCode_).StatValue1, (Common.eItemStat) OptionType_).EnchatPlusValue * (float) Inchat_ + value_;
   }

   /// <summary>
   /// Rebuilds the player's own arena defence formation from the server copy. Every slot is
   /// cleared, then each slot gets the PK of the soldier whose Place matches it, and the formation
   /// tab is set.
   /// </summary>
   public void MyDefFormationServerLoad(ServerNet.Protocol.Tcp.ArenaDefence LoadFormation)
   {
      // Each slot is set to 0 first, so a slot no soldier occupies ends up 0 and does not keep an
      // old PK.
      for (int index = 0; index < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef).Length; ++index)
         CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef)[index] = 0L;
      for (int index1 = 0; index1 < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef).Length; ++index1)
      {
         // With a null soldier list the method returns here, leaving every slot 0 and the
         // formation tab unchanged.
         if (LoadFormation.Soldier == null)
            return;
         for (int index2 = 0; index2 < LoadFormation.Soldier.Count; ++index2)
         {
            // If two soldiers share a Place, the later one's PK wins.
            if (LoadFormation.Soldier[index2].Place == index1)
               CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaDef)[index1] = LoadFormation.Soldier[index2].PK;
         }
      }
      // As for opponents, board type 0 maps to Attack and any other value is shifted down by one,
      // so board type 1 gives tab value 0.
      CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.ArenaDef, LoadFormation.User_BoardType == 0 ? Common.eFormationTab.Attack : (Common.eFormationTab) (LoadFormation.User_BoardType - 1));
   }

   /// <summary>
   /// Starts a new arena day once the stored reset time has passed. The reset time moves ahead one
   /// day, ChallengeCount goes back to 5, and the main window's text refreshes if it is open.
   /// </summary>
   public void ChackResetTimeInit()
   {
      // The comparison is strict, so nothing happens when the reset time equals the current time.
      if (!(this.ReSetTime < CSingleton<CTimeManager>.GetInst.GetNowTime()))
         return;
      // Moves the reset time only one day per call. If it was two days behind, it is still in the
      // past afterwards, and the next call advances it again. From the initial MinValue, one call
      // gives MinValue plus one day.
      this.ReSetTime = this.ReSetTime.AddDays(1.0);
      // Puts the attack count back to 5 directly. MemArena1DayMaxCount is not read here.
      this.ChallengeCount = 5;
      // With the main window closed, the new count shows only when the window next reads it.
      if (!INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
         return;
      (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).StringDataSetting();
   }
}
