/*
 * Holds shared dungeon state as one singleton: the selected dungeon, the last cleared dungeon and
 * next stage for two lines of IDs (leading digit '1' or '2'), difficulty, part map counts, quest
 * navigation reserve flags and the pending battle reward. ClearDungeonSetting rebuilds the last
 * and next dungeons and the difficulty from the player's clear list and the dungeon tables. Most
 * other calculators read SelectDungeon or the IDs that method produces. Server enter replies go
 * through SetDungeonRewardData or SetDestinyTowerEnterData, which fill MemRewardData and then hand
 * over to the battle ready window or a scene change. Dungeon IDs are decoded by their decimal
 * digits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ServerNet.Protocol.Tcp;
using CodeStage.AntiCheat.ObscuredTypes;



public class DungeonDataMgr : CSingleton<DungeonDataMgr>
{

    public CLoadAssetbundle_Map MemLoadPartMap = new CLoadAssetbundle_Map();
    public Dictionary<string, GameObject> MemPartMapAsset = new Dictionary<string, GameObject>();

    /// <summary>
    /// This is the highest map digit seen so far for line '1' Normal or Boss dungeons. Only
    /// DungeonMaxCountSelect raises it, and DungeonDataManagerInit sets it back to zero.
    /// </summary>
    private int MemMaxPartMapCount;
    /// <summary>
    /// This is the same running maximum for line '2' dungeons. DungeonDataManagerInit does not
    /// reset this one.
    /// </summary>
    private int MemMaxPartMapCount2;
    private ObscuredUInt SelectDungeonNum = 1101001;
    private Common.eSoldierUpgradeState UpgradeState = Common.eSoldierUpgradeState.None;

    public ObscuredUInt MemLastDungeon = 1101001;
    public ObscuredUInt MemLastDungeon2 = 2101001;

    private int MemHellDungeonInitMoney;
    private int MemHellDungeonInitCount;
    ObscuredUInt MemOpenHellDungeonID = 0;
    public bool MemHellOpen;

    /// <summary>
    /// These hold the next stage to play on each line. ClearDungeonSetting falls back to these same
    /// starting IDs when a line has no clear recorded.
    /// </summary>
    public ObscuredUInt MemNextStageNum = 1101001;
    public ObscuredUInt MemNextStageNum2 = 2101001;

    public Common.sBattleReward MemRewardData = new Common.sBattleReward();
    bool MemDungeonClear = false;

    #region 던전 로드 시 필요한 함수들

    public DungeonDataMgr()
    {

    }

    public int HellDungeonInitCount
    {
        get
        {
            return MemHellDungeonInitCount;
        }
        set
        {
            MemHellDungeonInitCount = value;
        }
    }

    public int HellDungeonInitMoney
    {
        get
        {
            return MemHellDungeonInitMoney;
        }
        set
        {
            MemHellDungeonInitMoney = value;
        }
    }

    public int GetMaxPartMapCount
    {
        get
        {
            return MemMaxPartMapCount;
        }
    }

    public int GetMaxPartMapCount2
    {
        get
        {
            return MemMaxPartMapCount2;
        }
    }

    /// <summary>
    /// Takes the hundred-thousands digit minus one. For example, 1201005 / 100000 = 12, then % 10 =
    /// 2, and minus 1 gives 1. Zero returns early, because the formula would give -1 for it.
    /// </summary>
    public int GetDungoenLevel(uint DungeonNum_)
    {
        if(DungeonNum_ == 0)
        {
            return 0;
        }

        int num = (int)DungeonNum_ / 100000 % 10;
        num -= 1;
        return num;
    }

    /// <summary>
    /// Takes the thousands digit only. For example, 1203001 % 10000 = 3001, and / 1000 = 3. Because
    /// one digit is kept, the result is always between 0 and 9 for non-negative IDs.
    /// </summary>
    public int GetDungeonMapNum(uint DungeonNum_)
    {
        return (int)DungeonNum_ % 10000 / 1000;
    }
	
    /// <summary>
    /// These overloads use the same digit rules as the ones above, applied to SelectDungeon.
    /// </summary>
    public int GetDungoenLevel()
    {
        int num = (int)SelectDungeon / 100000 % 10;
        num -= 1;
        return num;
    }

    public int GetDungeonMapNum()
    {
        return (int)SelectDungeon % 10000 / 1000;
    }

    public void DungeonDataManagerInit()
    {
        MemMaxPartMapCount = 0;
    }

    /// <summary>
    /// Keeps a running maximum of map digits for each line. Calls for types other than Normal and
    /// Boss change nothing. For example, 2103001 gives 3001 / 1000 = 3, and because it starts with
    /// '2', MemMaxPartMapCount2 becomes 3 if it was lower.
    /// </summary>
    public void DungeonMaxCountSelect(uint DungeonNum_, Common.eMapType Type_)
    {
        if (Type_ == Common.eMapType.Normal || Type_ == Common.eMapType.Boss)
        {
            int MemMax = (int)DungeonNum_ % 10000 / 1000;
            string MemDungeonN = DungeonNum_.ToString();

            
            // The first character of the decimal ID picks the line. IDs starting with any other
            // digit are ignored here.
            if (MemDungeonN[0] == '1')
            {
                if (MemMax > MemMaxPartMapCount)
                {
                    MemMaxPartMapCount = MemMax;
                }
            }
            else if (MemDungeonN[0] == '2')
            {
                if (MemMax > MemMaxPartMapCount2)
                {
                    MemMaxPartMapCount2 = MemMax;
                }
            }
        }
    }
    
    bool MemReservedQuestNavi = false;

    public bool ReserveQuestNavi
    {
        get
        {
            return MemReservedQuestNavi;
        }
        set
        {
            MemReservedQuestNavi = value;
        }
    }

    uint MemReservedQuestNaviId;
    public uint ReserveQuestNaviId
    {
        get
        {
            return MemReservedQuestNaviId;
        }
        set
        {
            MemReservedQuestNaviId = value;
        }
    }

    bool MemReservedQuestNaviBoss = false;
    public bool ReserveQuestNaviBoss
    {
        get
        {
            return MemReservedQuestNaviBoss;
        }
        set
        {
            MemReservedQuestNaviBoss = value;
        }
    }

    uint MemClearCount = 0;
    public uint ClearCount
    {
        get
        {
            return MemClearCount;
        }
        set
        {
            MemClearCount = value;
        }
    }

    int MemMaxStage;
    public int MaxStage
    {
        get
        {
            return MemMaxStage;
        }
        set
        {
            MemMaxStage = value;
        }
    }

    uint NowMapNum;
    public uint NowMapNumber
    {
        get
        {
            return NowMapNum;
        }
        set
        {
            NowMapNum = value;
        }
    }
    #endregion

    #region 병영 연동 시 쓰이는 코드
    public uint SelectDungeon
    {
        get
        {
            return (uint)SelectDungeonNum;
        }
        set
        {
            SelectDungeonNum = value;
        }
    }

    /// <summary>
    /// Returns the largest table key that is at or below MemNextStageNum and has at least one entry
    /// with MemHell == 1. It returns 0 when none match. For example, with hell entries under keys
    /// 1102011 and 1105011 and a next stage of 1104001, the result is 1102011.
    /// </summary>
    public uint HellDungeonMapID()
    {
        uint ResultID = 0;

        foreach(KeyValuePair<uint,List<ServerDungeonData>> obj in COtherXMLParser.GetInst.MemServerDungeonData)
        {
            if(MemNextStageNum >= obj.Key)
            {
                for(int i = 0; i < obj.Value.Count; ++i)
                {
                    if(obj.Value[i].MemHell == 1)
                    {
                        if(ResultID < obj.Key)
                        {
                            ResultID = obj.Key;
                        }
                    }
                }
            }
        }

        return ResultID;
    }

    public Common.eReturnLobby SelectLobbyReturn
    {
        set
        {
            ReturnID = value;
        }
        get
        {
            return ReturnID;
        }
    }

    public Common.eSoldierUpgradeState SoldierState
    {
        get
        {
            return UpgradeState;
        }
        set
        {
            UpgradeState = value;
        }
    }

    #endregion

    #region 병영 해금 단계

    Common.eReturnLobby ReturnID;

    public ObscuredUInt LastDungeon
    {
        set
        {
            MemLastDungeon = value;
        } 
        get
        {
            return MemLastDungeon;
        }
    }
    public ObscuredUInt LastDungeon2
    {
        set
        {
            MemLastDungeon2 = value;
        }
        get
        {
            return MemLastDungeon2;
        }
    }

    public ObscuredUInt OpenHellDungeonID
    {
        set
        {
            MemOpenHellDungeonID = value;
        }
        get
        {
            return MemOpenHellDungeonID;
        }
    }

    CFriendData SelectFriendData;
    public CFriendData SelectFriend
    {
        set
        {
            SelectFriendData = value;
        }
        get
        {
            return SelectFriendData;
        }
    }

    byte MemBattle = 0;
    public byte BattleEnd
    {
        get
        {
            return MemBattle;
        }
        set
        {
            MemBattle = value;
        }
    }
    #endregion

    #region 난이도 구분

    Common.eFormationSlot MemFormationSlot = 0;
    public Common.eFormationSlot FormationSlot
    {
        get
        {
            return MemFormationSlot;
        }
        set
        {
            MemFormationSlot = value;
        }
    }

    Common.eDifficultType MemeDifficultType = Common.eDifficultType.Easy;
    Common.eDifficultType MemeDifficultType2 = Common.eDifficultType.Easy;

    public int SeverDifficultType = 0;
    public int SeverDifficultType2 = 0;

    /// <summary>
    /// Uses the last six digits to set both the enum and its server number. For example, 1201005 %
    /// 1000000 = 201005 falls in the second range, which gives Normal and 1. A value on a range
    /// boundary, or outside every range, leaves both fields unchanged.
    /// </summary>
    public void DifficultTypeSetting()
    {
        int MemDungoenTypeID = (int)SelectDungeon % 1000000;

        if (MemDungoenTypeID > 100000 && MemDungoenTypeID < 200000)
        {
            MemeDifficultType = Common.eDifficultType.Easy;
            SeverDifficultType = 0;
        }

        if (MemDungoenTypeID > 200000 && MemDungoenTypeID < 300000)
        {
            MemeDifficultType = Common.eDifficultType.Normal;
            SeverDifficultType = 1;
        }

        if (MemDungoenTypeID > 300000 && MemDungoenTypeID < 400000)
        {
            MemeDifficultType = Common.eDifficultType.Hard;
            SeverDifficultType = 2;
        }
    }

    /// <summary>
    /// Rebuilds progress from the player's clear list in two passes. First it scans all entries,
    /// raising week dungeon clear levels and each line's last dungeon and difficulty. Then it reads
    /// the dungeon table for each line's last dungeon to find the next stage.
    /// </summary>
    public void ClearDungeonSetting()
    {
        LastDungeon = 0;
        SeverDifficultType = 0;

        foreach (KeyValuePair<int, Common.SClearDungoen> clearCheck in CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData)
        {
            // Map IDs from 3000000 up to but not including 8000000 are handled as CWeekDungeonMngr
            // entries, not as line dungeons.
            int DifficultNum = 3000000;
            int DifficultNum2 = 8000000;
            if (DifficultNum <= clearCheck.Value.MapID && DifficultNum2 > clearCheck.Value.MapID)
            {
                // For example, 3000320 / 100 = 30003, and % 10 - 1 gives index 2. Then 3000320 /
                // 10 = 300032, and % 10 gives level 2. MemClearLv[2] is raised to 2 if it was
                // lower, so it keeps the highest level per index.
                int index = clearCheck.Value.MapID / 100 % 10 - 1;
                int WeekDungoenType2 = clearCheck.Value.MapID / 10 % 10;

                if (WeekDungoenType2 >= CSingleton<CWeekDungeonMngr>.GetInst.MemClearLv[index])
                {
                    CSingleton<CWeekDungeonMngr>.GetInst.MemClearLv[index] = WeekDungoenType2;
                }
            }

            else
            {
                // This is the difficulty index from the hundred-thousands digit, as in
                // GetDungoenLevel. For example, 1301002 gives 2.
                int temp = clearCheck.Value.MapID / 100000 % 10 - 1;
                DungeonBase clear = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)clearCheck.Value.MapID);
                if (clear != null)
                {
                    // Each line is compared against its own last dungeon, so an entry is only
                    // taken when its ID is above the current result for that line. Hell maps
                    // never count.
                    if (clear.Type != Common.eMapType.Hell)
                    {
                        if (clear.DungeonID.ToString()[0] == '1' && (uint)LastDungeon < clearCheck.Value.MapID)
                        {
                            LastDungeon = (uint)clearCheck.Value.MapID;

                            if (SeverDifficultType < temp)
                            {
                                SeverDifficultType = temp;
                                MemeDifficultType = (Common.eDifficultType)SeverDifficultType;
                            }
                        }
                        else if (clear.DungeonID.ToString()[0] == '2' && (uint)LastDungeon2 < clearCheck.Value.MapID)
                        {
                            LastDungeon2 = (uint)clearCheck.Value.MapID;

                            if (SeverDifficultType2 < temp)
                            {
                                SeverDifficultType2 = temp;
                                MemeDifficultType2 = (Common.eDifficultType)SeverDifficultType2;
                            }
                        }
                    }
                }
                else
                {
                    // A clear entry whose ID is not found in the dungeon table is skipped, so the
                    // progress taken from the other entries stays.
                    continue;
                }
                
            }
        }

        CLog.LogD("마지막 던전 번호 = " + LastDungeon);
        
        // Every table entry for the last dungeon with a nonzero MemNextID overwrites the next
        // stage, so the last such entry in the list wins. If no entry has one, the previous
        // MemNextStageNum stays.
        if(0 < (uint)LastDungeon)
        {
            List<ServerDungeonData> Data = COtherXMLParser.GetInst.GetDungeonData((uint)LastDungeon);

            foreach(ServerDungeonData Idt in Data)
            {
                uint NumTmp = Idt.MemNextID;

                if(0 < NumTmp)
                {
                    MemNextStageNum = NumTmp;
                }
            }
        }
        else
        {
            MemNextStageNum = 1101001;
        }

        if(0 < (uint)LastDungeon2)
        {

            List<ServerDungeonData> Data = COtherXMLParser.GetInst.GetDungeonData((uint)LastDungeon2);

            foreach(ServerDungeonData Idt in Data)
            {
                uint NumTmp = Idt.MemNextID;

                if(0 < NumTmp)
                {
                    MemNextStageNum2 = NumTmp;
                }
            }
        }
        else
        {
            MemNextStageNum2 = 2101001;
        }
    }

    /// <summary>
    /// Returns 1 when the last cleared line '1' dungeon is the one selected, for Easy, Normal and
    /// Hard. Any other difficulty value gives 0.
    /// </summary>
    public byte DungeonClearEffectStart()
    {
        byte Result = 0;

        switch (MemeDifficultType)
        {
            case Common.eDifficultType.Easy:
                if ((uint)LastDungeon == SelectDungeon)
                {
                    Result = 1;
                }
                break;
            case Common.eDifficultType.Normal:
                if ((uint)LastDungeon == SelectDungeon)
                {
                    Result = 1;
                }
                break;
            case Common.eDifficultType.Hard:
                if ((uint)LastDungeon == SelectDungeon)
                {
                    Result = 1;
                }
                break;
        }

        return Result;
    }

    /// <summary>
    /// Moves the server difficulty up one step, from 0 to 1 or from 1 to 2, only when the clear
    /// count equals MemMaxStage - 2. For example, with MaxStage 10, it happens at ClearCount 8. A
    /// value of 2 or higher is left as is.
    /// </summary>
    public void DifficultUnLock()
    {
        // The uint count is widened to long so that it can be compared with the int expression.
        // The MemMaxStage - 2 side is also widened to long for the comparison.
        if ((long)(ulong)MemClearCount == MemMaxStage - 2)
        {
            switch (SeverDifficultType)
            {
                case 0:
                    SeverDifficultType = 1;
                    break;
                case 1:
                    SeverDifficultType = 2;
                    break;
            }
        }
    }

    public Common.eDifficultType DifficultType
    {
        get
        {
            return MemeDifficultType;
        }
        set
        {
            MemeDifficultType = value;
        }
    }
    #endregion

    #region 바로 입장

    /// <summary>
    /// Copies the enter reply into MemRewardData, then starts the battle. If the ready window is
    /// open, it starts entry through the window. Otherwise it changes to the load frame scene with
    /// CFrameLoad_Battle.
    /// </summary>
    public void SetDungeonRewardData(C2G_DUNGEON_ENTER_ACK DungeonData_)
    {
        MemRewardData.MemLunaPiece = DungeonData_.EnterInfo.LunaPiece;
        MemRewardData.MemGainGold = DungeonData_.EnterInfo.TotalMonsterDropGold;
        MemRewardData.MemRewardType = DungeonData_.EnterInfo.RewardType;
        MemRewardData.MemDropMonsterPos = DungeonData_.EnterInfo.DropMonsterPos;
        MemRewardData.MemDropInfo = DungeonData_.EnterInfo.DropGoldInfo;

        // Type 0 stores RewardValue as gold with no code. For SkillBook, RewardCount goes into the
        // gold field and RewardValue becomes the code. Every other type keeps RewardValue as the
        // code and sets gold to 0.
        if (MemRewardData.MemRewardType == 0)
        {
            MemRewardData.MemRewardGold = DungeonData_.EnterInfo.RewardValue;
            MemRewardData.MemRewardCode = 0;
        }
        else if(MemRewardData.MemRewardType == (int)Common.eRewardType.SkillBook)
        {
            MemRewardData.MemRewardGold = DungeonData_.EnterInfo.RewardCount;
            MemRewardData.MemRewardCode = (uint)DungeonData_.EnterInfo.RewardValue;
        }
        else
        {
            MemRewardData.MemRewardCode = (uint)DungeonData_.EnterInfo.RewardValue;
            MemRewardData.MemRewardGold = 0;
        }

        // When the ready window was never registered, only a log line is written and no battle
        // starts.
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIBattleReadyWin"))
        {
            if ((INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).MemOpen)
            {
                (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).StartDungeonEnter();
            }
            else
            {
                Debug.Log("바로입장이면 이쪽으로 들어옴");
                Debug.Log("MemFormationSlot" + MemFormationSlot);
                CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Battle>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0.0f);
            }

        }
        else
        {
            Debug.Log("이러면 안됨");
        }
    }

    /// <summary>
    /// Unlike SetDungeonRewardData, this sets only the gain gold, reward type, drop position and
    /// drop info fields. It does that only when the ready window is registered, and after the
    /// window call. A closed window is switched to the infiniteTower formation slot before
    /// EndDungeonEnter.
    /// </summary>
    public void SetDestinyTowerEnterData(C2G_DESINTY_TOWER_ENTER_ACK ack_)
    {
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIBattleReadyWin"))
        {
            if ((INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).MemOpen)
            {
                (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).StartDungeonEnter();
            }
            else
            {
                (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.infiniteTower);
                (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).EndDungeonEnter();
            }

            MemRewardData.MemGainGold = ack_.Info.TotalMonsterDropGold;
            MemRewardData.MemRewardType = ack_.Info.RewardType;
            MemRewardData.MemDropMonsterPos = ack_.Info.DropMonsterPos;
            MemRewardData.MemDropInfo = ack_.Info.DropGoldInfo;
        }
    }
    #endregion

    #region 소울 소환으로 인한 결과값

    /// <summary>
    /// Code, type, level and exp are always stored. The value goes to the gold, cash or honor field
    /// by type, and SkillBook counts also go into the gold field. Any other type drops the value.
    /// </summary>
    public void SetRewardSoldierCode(uint code_, int type, int value, int level , float exp)
    {
        MemRewardData.MemRewardCode = code_;
        MemRewardData.MemRewardType = type;
        MemRewardData.MemLastLevel = level;
        MemRewardData.MemLastExp = exp;


        if (type == (int)Common.eRewardType.Gold)
        {
            MemRewardData.MemRewardGold = value;
        }
        else if (type == (int)Common.eRewardType.Cache)
        {
            MemRewardData.MemRewardCash = value;
        }
        else if (type == (int)Common.eRewardType.Honor)
        {
            MemRewardData.MemRewardHonor = value;
        }
        else if (type == (int)Common.eRewardType.SkillBook)
        {
            MemRewardData.MemRewardGold = value;
        }

    }

    #endregion

    #region 던전 클리어 시 필요한 작업

    /// <summary>
    /// Converts the server record, field by field, into the Common.SClearDungoen type that
    /// ClearDungeonSetting reads from the player's clear list.
    /// </summary>
    public Common.SClearDungoen DungeonClearListParsing(SClearDungoenData data_)
    {
        Common.SClearDungoen data;
        data = new Common.SClearDungoen(data_.user_pk, data_.dungeon_pk, data_.mapid, data_.star, data_.clearcount, data_.cleartimetick, data_.cleartime);

        return data;
    }

    bool HellDungoenEffect = false;

    public bool HellDungeonEffectOpenChack
    {
        get
        {
            return HellDungoenEffect;
        }
        set
        {
            HellDungoenEffect = value;
        }
    }

    /// <summary>
    /// Starts the hell dungeon tutorial only when the newest reachable hell map equals the listed
    /// ID. It then opens the effect window and records that map ID in OpenHellDungeonID.
    /// HellDungeonMapID is evaluated twice, each time against the current MemNextStageNum.
    /// </summary>
    public void HellDungeonOpenEffect()
    {
        if(HellDungeonMapID() == 1102011)
        {
            CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_HellDungeon);
        }

        INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungeonOpenEftWin");
        OpenHellDungeonID = HellDungeonMapID();
    }
    #endregion


    /// <summary>
    /// Builds a clear record for one map with fixed values: user_pk 1, three stars, zero clear
    /// count and tick, and DateTime's default value, which is DateTime.MinValue.
    /// </summary>
    public SClearDungoenData ClearDungoenDataSetting(long pk_, int id_)
    {
        SClearDungoenData data_;
        data_ = new SClearDungoenData();
        data_.user_pk = 1;
        data_.dungeon_pk = pk_;
        data_.mapid = id_;
        data_.clearcount = 0;
        data_.cleartimetick = 0;
        data_.star = 3;
        data_.cleartime = new DateTime();

        return data_;
    }

    #region 패키지 뛰우기

    /// <summary>
    /// Sets the clear flag when the selected dungeon has premium data and no PlayerPrefs key exists
    /// for this dungeon and player nick. The flag stays set until ReSetDungeonClear, because this
    /// method never clears it.
    /// </summary>
    public void CheckPackeagePoup()
    {
        if (CSingleton<COtherXMLParser>.GetInst.CheckPremiumData(SelectDungeon) && !PlayerPrefs.HasKey("DungeonClear_" + SelectDungeon + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick))
        {
            MemDungeonClear = true;
        }
    }

    public bool GetDungeonClear()
    {
        return MemDungeonClear;
    }

    public void ReSetDungeonClear()
    {
        MemDungeonClear = false;
    }

    #endregion
    /// <summary>
    /// Each group of three dungeon IDs maps to one DunClearCnt slot, from 0 to 3. Entry is refused
    /// once that slot reaches 3 clears. Any dungeon outside the four groups always returns true.
    /// </summary>
    public bool CheckEventDunCnt()
    {
        if (SelectDungeon == 5000111 || SelectDungeon == 5000112 || SelectDungeon == 5000113)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[0] >= 3)
                return false;
        }
        else if (SelectDungeon == 5000121 || SelectDungeon == 5000122 || SelectDungeon == 5000123)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[1] >= 3)
                return false;
            
        }
        else if (SelectDungeon == 5000131 || SelectDungeon == 5000132 || SelectDungeon == 5000133)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[2] >= 3)
                return false;
            
        }
        else if (SelectDungeon == 5000141 || SelectDungeon == 5000142 || SelectDungeon == 5000143)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[3] >= 3)
                return false;
        }
        return true;
    }
}
