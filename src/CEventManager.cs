/*
 * Keeps the client's copy of timed events and per-event progress from the server, and answers
 * whether an event is running or has something to claim. SettingServerData replaces the event list
 * with server time windows, and GetEventData, CheckEvent and GetNowEventList filter that list
 * against CTimeManager's current time. EventDataLoad fills the per-event state in bulk.
 * EventDataUpdate, EventDungeonDataUpdate and the reward acknowledgements patch that state
 * afterwards and refresh any open popup. The *NewChack methods and CheckGrowPackageReward compare
 * the state with COtherXMLParser data and the player's data to decide whether a notice should
 * show.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol.Tcp;

public class CEventManager : CSingleton<CEventManager>
{
    /// <summary>
    /// Current key-reward step from the server. It is used as the key into MemKeyRewardData, and
    /// minus one as a zero-based position in SetKeyGetTimeState.
    /// </summary>
    private int MemProgressCount;
    public int ProgressCount
    {
        get
        {
            return this.MemProgressCount;
        }
    }

    /// <summary>
    /// Timed events from the last SettingServerData, plus any test entries. Lookups scan in list
    /// order and return the first active match.
    /// </summary>
    public List<CEventData> MemEventList = new List<CEventData>();
    public CEventType1 MemEventType1 = new CEventType1();
    public List<CEventType2> MemEventType2 = new List<CEventType2>();
    public CeventType3 MemEventType3 = new CeventType3();
    public CEventRoultteType MemEventRoultte = new CEventRoultteType();
    public CEventDungeon MemEventDungeon = new CEventDungeon();
    /// <summary>
    /// Indices into the XML MemEventType1 and MemEventType2 lists. EventType1Ack and EventType2Ack
    /// read them to pick the icon and text, so they have to hold the chosen entry before the
    /// acknowledgement arrives.
    /// </summary>
    public int SelectEventType1Index;
    public int SelectEventType2Index;
    /// <summary>
    /// Holds the moment the next key reward becomes available: the last reward time, or now, plus
    /// the current step's delay from XML.
    /// </summary>
    private DateTime MemKeyRewardLastTime;
    public DateTime GetKeyRewardTime
    {
        get
        {
            return this.MemKeyRewardLastTime;
        }
        set
        {
            this.MemKeyRewardLastTime = value;
        }
    }

    public void SettingServerData(C2G_PROCESS_EVENT_ACK ack_)
    {
        // Clearing first makes the list reflect only the latest response, so an empty response
        // leaves no events at all.
        this.MemEventList.Clear();

        for (int i = 0; i < ack_.Process_Event.Count; i++)
        {
            CEventData _data = new CEventData();

            _data.Type = (EVENT_TYPE)ack_.Process_Event[i].eventtype;

            _data.EventValue = ack_.Process_Event[i].value;

            // Start and end both take their date from starttime and have seconds set to zero, so
            // the window lies on that one calendar day. For example, start 10:30 and end 18:00
            // give that day 10:30:00 to 18:00:00.
            _data.StartTime = new DateTime(ack_.Process_Event[i].starttime.Year, ack_.Process_Event[i].starttime.Month, ack_.Process_Event[i].starttime.Day, ack_.Process_Event[i].start_hour, ack_.Process_Event[i].start_min, 0);

            _data.EndTime = new DateTime(ack_.Process_Event[i].starttime.Year, ack_.Process_Event[i].starttime.Month, ack_.Process_Event[i].starttime.Day, ack_.Process_Event[i].end_hour, ack_.Process_Event[i].end_min, 0);

            this.MemEventList.Add(_data);
        }
    }

    /// <summary>
    /// Returns the first event of this type whose window contains now, with the start inclusive and
    /// the end exclusive. It returns null when no event matches, including when the type exists but
    /// now falls outside its window.
    /// </summary>
    public CEventData GetEventData(EVENT_TYPE type_)
    {
        for (int i = 0; i < this.MemEventList.Count; i++)
        {
            if (this.MemEventList[i].Type == type_ && this.MemEventList[i].StartTime <= CSingleton<CTimeManager>.GetInst.GetNowTime() && CSingleton<CTimeManager>.GetInst.GetNowTime() < this.MemEventList[i].EndTime)
            {
                return this.MemEventList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// True when GetEventData finds an active event of the type. The time is read again here, with
    /// an inclusive end bound.
    /// </summary>
    public bool CheckEvent(EVENT_TYPE type_)
    {
        CEventData _data = this.GetEventData(type_);

        if (_data == null)
        {
            return false;
        }

        if (_data.EndTime >= CSingleton<CTimeManager>.GetInst.GetNowTime() && _data.StartTime <= CSingleton<CTimeManager>.GetInst.GetNowTime())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Appends three events, each with value 50, starting ten seconds and ending three minutes from
    /// the local clock, and sets the player's MonthPaymentDay three days ahead. It uses
    /// DateTime.Now rather than CTimeManager and keeps existing entries.
    /// </summary>
    public void TestEventSetting()
    {
        CEventData _data = new CEventData();

        _data.Type = EVENT_TYPE.LUNA_BUY_EXCHANGE;

        _data.EventValue = 50;

        _data.StartTime = DateTime.Now.AddSeconds(10);

        _data.EndTime = DateTime.Now.AddMinutes(3);

        this.MemEventList.Add(_data);

        _data = new CEventData();

        _data.Type = EVENT_TYPE.LV_EXCHANGE;

        _data.EventValue = 50;

        _data.StartTime = DateTime.Now.AddSeconds(10);

        _data.EndTime = DateTime.Now.AddMinutes(3);

        this.MemEventList.Add(_data);

        _data = new CEventData();

        _data.Type = EVENT_TYPE.CASH_NIGHT_EVENT;

        _data.EventValue = 50;

        _data.StartTime = DateTime.Now.AddSeconds(10);

        _data.EndTime = DateTime.Now.AddMinutes(3);

        this.MemEventList.Add(_data);

        CSingleton<CPlayerManager>.GetInst.MemPlayerData.MonthPaymentDay = DateTime.Now.AddDays(3);
    }
    #region 도전 Key 보상
    /// <summary>
    /// If XML defines the new step, the next-available time becomes lastrewardtime plus that step's
    /// Time in seconds. For example, 12:00:00 with Time 600 gives 12:10:00. With no entry for the
    /// step, the previous time is kept.
    /// </summary>
    public void SetServerDataSelect(STR_KeyReward Data_)
    {
        //카운트를받아옴
        this.MemProgressCount = Data_.process_count;
        //xml에서 시간을 더함
        if (COtherXMLParser.GetInst.MemKeyRewardData.ContainsKey(this.MemProgressCount))
        {
            this.MemKeyRewardLastTime = Data_.lastrewardtime.AddSeconds(COtherXMLParser.GetInst.MemKeyRewardData[this.MemProgressCount].Time);
        }
    }
    /// <summary>
    /// Restarts at step 1 and, when XML defines step 1, sets the next-available time to now plus
    /// step 1's delay.
    /// </summary>
    public void SetKeyRewardInit()
    {
        this.MemProgressCount = 1;
        //xml에서 시간을 더함
        if (COtherXMLParser.GetInst.MemKeyRewardData.ContainsKey(this.MemProgressCount))
        {
            this.MemKeyRewardLastTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(COtherXMLParser.GetInst.MemKeyRewardData[this.MemProgressCount].Time);
        }
    }
    #endregion
    #region 던전 이벤트
    public void EventDunInit()
    {
        // Replaces the array with four zeroed slots, one per dungeon field written in
        // EventDataLoad and EventDungeonDataUpdate.
        this.MemEventDungeon.DunClearCnt = new int[4];
    }
    #endregion

    /// <summary>
    /// True when XML has a key equal to the current step and the stored next-available time is
    /// already past. The key and the step are both reduced by one before comparing, so this is a
    /// plain key match. When no key matches, the result is false.
    /// </summary>
    public bool SetKeyGetTimeState()
    {
        bool _bool = false;

        int _arryPos = this.MemProgressCount - 1;

        foreach (var data in COtherXMLParser.GetInst.MemKeyRewardData)
        {
            int _num = data.Key - 1;

            if (_num == _arryPos)
            {
                if (CSingleton<CEventManager>.GetInst.GetKeyRewardTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
                {
                    _bool = true;
                }
            }
        }

        return _bool;
    }

    /// <summary>
    /// Collects every event whose window contains now, using the same bounds as GetEventData. It
    /// returns an empty list, not null, when none is active.
    /// </summary>
    public List<CEventData> GetNowEventList()
    {
        List<CEventData> _EventData = new List<CEventData>();

        for (int i = 0; i < this.MemEventList.Count; i++)
        {
            if (this.MemEventList[i].StartTime <= CSingleton<CTimeManager>.GetInst.GetNowTime() && CSingleton<CTimeManager>.GetInst.GetNowTime() < this.MemEventList[i].EndTime)
            {
                _EventData.Add(this.MemEventList[i]);
            }
        }

        return _EventData;
    }

    /// <summary>
    /// Overwrites all per-event state from one load response: Luna exchange counters, level
    /// rewards, roulette counts, dungeon counts and dungeon reward rows. The level and reward lists
    /// are cleared and rebuilt, and a null rewardInfo leaves the reward rows empty.
    /// </summary>
    public void EventDataLoad(C2G_PLAY_EVENT_LOAD_ACK Data_)
    {
        //루나 교환
        this.MemEventType1.ListCount = (int)Data_.LunaPiece.buy_count;
        this.MemEventType1.CostValue = Data_.LunaPiece.count;
        //레벨보상
        this.MemEventType2.Clear();
        // One row per level entry, in server order. EventType2NewChack pairs these rows with the
        // XML list by position.
        for (int i = 0; i < Data_.LevelUp.Info.Count; i++)
        {
            CEventType2 _type2 = new CEventType2();
            _type2.Value = Data_.LevelUp.Info[i].level;
            _type2.State = Data_.LevelUp.Info[i].state;
            this.MemEventType2.Add(_type2);
        }
        //룰렛
        this.MemEventRoultte.count = Data_.Roulette.count;
        this.MemEventRoultte.BuyCnt = Data_.Roulette.buy_count;
        //던전 이벤트
        this.MemEventDungeon.DunClearCnt[0] = Data_.Dungeon.dungeon1;
        this.MemEventDungeon.DunClearCnt[1] = Data_.Dungeon.dungeon2;
        this.MemEventDungeon.DunClearCnt[2] = Data_.Dungeon.dungeon3;
        this.MemEventDungeon.DunClearCnt[3] = Data_.Dungeon.dungeon4;
        this.MemEventDungeon.DunPlayCnt = Data_.Dungeon.playcount;
        this.MemEventDungeon.RewardInfo.Clear();
        if (Data_.Dungeon.rewardInfo!=null)
        {
            for (int i = 0; i < Data_.Dungeon.rewardInfo.Count; i++)
            {
                CServerStarData _server = new CServerStarData();
                _server.MemCode = Data_.Dungeon.rewardInfo[i].index;
                _server.MemState = Data_.Dungeon.rewardInfo[i].state;
                _server.MemType = 5;
                this.MemEventDungeon.RewardInfo.Add(_server);
            }
        }
    }

    public void EventDataUpdate(C2G_PLAY_EVENT_UPDATE_ACK Data_)
    {
        // The type code picks which state to patch: 1 sets the Luna exchange cost value, 2 the
        // roulette count, and 4 one level reward's state. Other codes are only logged. The lobby
        // menu refresh below still runs for every code, including unknown ones.
        switch (Data_.type)
        {
            case 1:
                this.EventType1DataUpdate(Data_.value);
                // The popup is refreshed only when it is both registered and open.
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUIEventType1") && INGUIWinMgr.GetInst.MemPopupList["CGUIEventType1"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CGUIEventType1"] as CGUIEventType1).EventDataUpdate();
                }
                break;
            case 2:
                this.MemEventRoultte.count = Data_.value;
                break;
            case 4:
                this.EventType2DataUpdate(Data_.level_event_type, Data_.level_event_state);
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUIEventType2") && INGUIWinMgr.GetInst.MemPopupList["CGUIEventType2"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CGUIEventType2"] as CGUIEventType2).EventDataUpdate();
                }
                break;
            default:
                UnityEngine.Debug.LogError("등록된 이벤트 타입이 없다! = " + Data_.type);
                break;
        }

        // The main top menu's new-event state is refreshed only while the lobby scene is current.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Lobby)
        {
            (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainTopMenu().EventNewStateUpadate();
        }
    }

    /// <summary>
    /// Merges instead of rebuilding: counts are overwritten, while reward rows are matched by code,
    /// so rows missing from this response keep their current state.
    /// </summary>
    public void EventDungeonDataUpdate(C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK ack_)
    {
        UnityEngine.Debug.Log("C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK");

        this.MemEventDungeon.DunClearCnt[0] = ack_.Dungeon.dungeon1;
        this.MemEventDungeon.DunClearCnt[1] = ack_.Dungeon.dungeon2;
        this.MemEventDungeon.DunClearCnt[2] = ack_.Dungeon.dungeon3;
        this.MemEventDungeon.DunClearCnt[3] = ack_.Dungeon.dungeon4;
        this.MemEventDungeon.DunPlayCnt = ack_.Dungeon.playcount;

        if (ack_.Dungeon.rewardInfo != null)
        {
            for (int i = 0; i < ack_.Dungeon.rewardInfo.Count; i++)
            {
                CServerStarData _server = new CServerStarData();
                _server.MemCode = ack_.Dungeon.rewardInfo[i].index;
                _server.MemState = ack_.Dungeon.rewardInfo[i].state;
                _server.MemType = 5;

                // A code not yet in the list is added as a new row; otherwise the existing row's
                // state is updated.
                CServerStarData _row = this.GetEventDunRewardState(_server.MemCode);
                if (_row == null)
                {
                    this.MemEventDungeon.RewardInfo.Add(_server);
                }
                else
                {
                    _row.MemState = _server.MemState;
                }
            }
        }
    }

    public void EventType1DataUpdate(int Count_)
    {
        this.MemEventType1.CostValue = Count_;
    }

    /// <summary>
    /// Sets the state on every row whose level equals Type_. When none matches, nothing changes and
    /// no row is added.
    /// </summary>
    public void EventType2DataUpdate(int Type_, byte State_)
    {
        for (int i = 0; i < this.MemEventType2.Count; i++)
        {
            if (this.MemEventType2[i].Value == Type_)
            {
                this.MemEventType2[i].State = State_;
            }
        }
    }

    /// <summary>
    /// Builds the reward popup from the XML entry chosen by SelectEventType1Index, taking the
    /// reward text for the current string type.
    /// </summary>
    public void EventType1Ack(C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK Data_)
    {
        UnityEngine.Debug.Log("루나조각 잘 바꿨어요!");

        INGUIWinMgr.GetInst.OpenWindow(typeof(CNGUIGetItemPopup).Name, 
            new GoMailRewardData(CSingleton<CStringManager>.GetInst.GetString(1826), COtherXMLParser.GetInst.MemEventType1[this.SelectEventType1Index].RewardIcon
                , COtherXMLParser.GetInst.MemEventType1[this.SelectEventType1Index].RewardText[(int)CStringManager.MemStringType], CSingleton<CStringManager>.GetInst.GetString(1828))
                );
    }

    /// <summary>
    /// Builds the reward popup from the XML entry chosen by SelectEventType2Index, taking the
    /// reward text for the current string type.
    /// </summary>
    public void EventType2Ack(C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK Data_)
    {
        UnityEngine.Debug.Log("레벨보상 잘 받았어요!");

        INGUIWinMgr.GetInst.OpenWindow(typeof(CNGUIGetItemPopup).Name,
            new GoMailRewardData(CSingleton<CStringManager>.GetInst.GetString(1826), COtherXMLParser.GetInst.MemEventType2[this.SelectEventType2Index].Icon,
                COtherXMLParser.GetInst.MemEventType2[this.SelectEventType2Index].RewardText[(int)CStringManager.MemStringType], CSingleton<CStringManager>.GetInst.GetString(1828))
                );
    }

    /// <summary>
    /// Check carries the claimed reward code; zero or negative means there is nothing to apply.
    /// </summary>
    public void EventDunRewardAck(C2G_PLAY_EVENT_DUNGEON_REWARD_ACK ack_)
    {
        if (ack_.Check <= 0)
        {
            return;
        }

        CServerStarData _data = null;

        // This comes back null when no stored row matches the code. State 2 marks the reward as
        // claimed.
        if (this.GetEventDunRewardState(ack_.Check) != null)
        {
            this.GetEventDunRewardState(ack_.Check).MemState = 2;
            _data = this.GetEventDunRewardState(ack_.Check);
        }

        if (_data == null)
        {
            UnityEngine.Debug.Log("맞는 코드가 없음 = " + ack_.Check);
            return;
        }

        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey(eWindowTitle.CGUIEventDungeonPopup.ToString()) && INGUIWinMgr.GetInst.MemPopupList[eWindowTitle.CGUIEventDungeonPopup.ToString()].MemOpen)
        {
            (INGUIWinMgr.GetInst.MemPopupList[eWindowTitle.CGUIEventDungeonPopup.ToString()] as CGUIEventDungeonPopup).ClearInfoUpdate();
        }

        CStarData _stardata = COtherXMLParser.GetInst.GetStarData(ack_.Check);

        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(6, (uint)ack_.Check);
        // The item popup is primed with SetData before it opens. It is fetched from MemPopupList
        // without a key check, so it has to be registered there already.
        INGUIWinMgr.GetInst.OpenWindow(typeof(CNGUIGetItemPopup).Name, null);
    }

    /// <summary>
    /// Fills the six grow-package slots. Slot 0 is set to 1 whatever Result holds, and slots 1 to 5
    /// take the server states for levels 5, 10, 20, 30 and 40.
    /// </summary>
    public void SetGrowPackageState(C2G_GROW_PACKAGE_LOAD_ACK ack_)
    {
        if (ack_.Result != 0)
        {
            this.MemEventType3.State[0] = 1;
        }
        else
        {
            this.MemEventType3.State[0] = 1;
        }

        this.MemEventType3.State[1] = ack_.level5_state;

        this.MemEventType3.State[2] = ack_.level10_state;

        this.MemEventType3.State[3] = ack_.level20_state;

        this.MemEventType3.State[4] = ack_.level30_state;

        this.MemEventType3.State[5] = ack_.level40_state;
    }

    public void GetGrowPackageReward(C2G_GROW_PACKAGE_REWARD_ACK ack_)
    {
        UnityEngine.Debug.Log(ack_.Level);
        UnityEngine.Debug.Log(ack_.State);
        uint _rewardCode = 0;
        // Maps the claimed level to its slot and XML row, with row equal to slot plus one: level 5
        // is slot 1 and row 2, up to level 40 as slot 5 and row 6. Any other level changes no slot
        // and leaves the code at 0, but the popup still opens.
        switch (ack_.Level)
        {
            case 5:
                this.MemEventType3.State[1] = 1;
                _rewardCode = (uint)COtherXMLParser.GetInst.MemGrowPackageData[2].RewardCode;
                break;
            case 10:
                this.MemEventType3.State[2] = 1;
                _rewardCode = (uint)COtherXMLParser.GetInst.MemGrowPackageData[3].RewardCode;
                break;
            case 20:
                this.MemEventType3.State[3] = 1;
                _rewardCode = (uint)COtherXMLParser.GetInst.MemGrowPackageData[4].RewardCode;
                break;
            case 30:
                this.MemEventType3.State[4] = 1;
                _rewardCode = (uint)COtherXMLParser.GetInst.MemGrowPackageData[5].RewardCode;
                break;
            case 40:
                this.MemEventType3.State[5] = 1;
                _rewardCode = (uint)COtherXMLParser.GetInst.MemGrowPackageData[6].RewardCode;
                break;
        }

        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey(eWindowTitle.CGUIEventType3.ToString()) && INGUIWinMgr.GetInst.MemPopupList[eWindowTitle.CGUIEventType3.ToString()].MemOpen)
        {
            (INGUIWinMgr.GetInst.MemPopupList[eWindowTitle.CGUIEventType3.ToString()] as CGUIEventType3).EventDataUpdate();
        }

        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(9, _rewardCode);
        INGUIWinMgr.GetInst.OpenWindow(typeof(CNGUIGetItemPopup).Name, null);
    }

    /// <summary>
    /// True when some unclaimed accrual tier is already reached. CaratReward is a bit mask, and a
    /// tier is unclaimed when its Index shares no bit with it. For example, Index 4 against mask 5
    /// gives 4, so it is claimed, while against mask 3 it gives 0. An unclaimed tier qualifies when
    /// CashSavePoint is at least its Cash.
    /// </summary>
    public bool AccumulateBonusNewChack()
    {
        for (int i = 0; i < COtherXMLParser.GetInst.MemCaratAccrueIndexList.Count; i++)
        {
            int _reward = (int)CSingleton<CPlayerManager>.GetInst.MemPlayerData.CaratReward;
            int _code = COtherXMLParser.GetInst.MemCaratAccrueData[COtherXMLParser.GetInst.MemCaratAccrueIndexList[i]][0].Index;

            if ((_code & _reward) == 0)                                                     //만약 보상을 이전에 받았다면 넘어간다.
            {
                if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.CashSavePoint >= COtherXMLParser.GetInst.MemCaratAccrueData[COtherXMLParser.GetInst.MemCaratAccrueIndexList[i]][0].Cash)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True when any pack's first entry has a Level the player has reached and a Cost the player's
    /// Cash covers.
    /// </summary>
    public bool CaratPurchaseNewChack()
    {
        for (int i = 0; i < COtherXMLParser.GetInst.MemCaratPackIndexList.Count; i++)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= COtherXMLParser.GetInst.MemCaratPackData[COtherXMLParser.GetInst.MemCaratPackIndexList[i]][0].Level)
            {
                if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash >= COtherXMLParser.GetInst.MemCaratPackData[COtherXMLParser.GetInst.MemCaratPackIndexList[i]][0].Cost)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// True when the stored exchange value covers the Price of at least one XML exchange entry.
    /// </summary>
    public bool EventType1NewChack()
    {
        for (int i = 0; i < COtherXMLParser.GetInst.MemEventType1.Count; i++)
        {
            if (COtherXMLParser.GetInst.MemEventType1[i].Price <= CSingleton<CEventManager>.GetInst.MemEventType1.CostValue)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Pairs XML entries with server rows by position and skips XML entries past the server list's
    /// length. Returns true when any paired row is in state 1.
    /// </summary>
    public bool EventType2NewChack()
    {
        for (int i = 0; i < COtherXMLParser.GetInst.MemEventType2.Count; i++)
        {
            if ((i < CSingleton<CEventManager>.GetInst.MemEventType2.Count))
            {
                if (CSingleton<CEventManager>.GetInst.MemEventType2[i].State == 1)//보상 받을 수 있는 상태라면
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Available when count minus MinusCount is zero or more and buys remain below MaxValue. For
    /// example, count 3, MinusCount 3, MaxValue 5 and BuyCnt 4 give 0 and 1, so true. BuyCnt 5
    /// leaves 0 buys, so false.
    /// </summary>
    public bool CheckEventRoulette()
    {
        CRouletteInfo _roulette = COtherXMLParser.GetInst.GetRouletteInfo();

        int _totalcount = CSingleton<CEventManager>.GetInst.MemEventRoultte.count - _roulette.MinusCount;
        int _buycount = (int)_roulette.MaxValue - CSingleton<CEventManager>.GetInst.MemEventRoultte.BuyCnt;

        if (0 > _totalcount || 0 >= _buycount)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the code of the first reward row in state 0 or 1. When no row is in either state, it
    /// falls back to the last row's code.
    /// </summary>
    public int GetNowEventDunPlayRewardCode()
    {
        for (int i = 0; i < CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo.Count; i++)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[i].MemState == 0 || CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[i].MemState == 1)
            {
                return CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[i].MemCode;
            }
        }

        return CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo.Count - 1].MemCode;
    }

    /// <summary>
    /// Linear search by code that returns the stored row itself, so a caller that writes MemState
    /// changes the list entry.
    /// </summary>
    public CServerStarData GetEventDunRewardState(int index_)
    {
        for (int i = 0; i < CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo.Count; i++)
        {
            if (CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[i].MemCode == index_)
            {
                return CSingleton<CEventManager>.GetInst.MemEventDungeon.RewardInfo[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Applies only when that index is in the premium purchase list. Then it is true if any slot is
    /// still 0 and the XML row at slot plus one has a Level the player has reached: slot 0 checks
    /// row 1, and slot 5 checks row 6.
    /// </summary>
    public bool CheckGrowPackageReward()
    {
        if (CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(10000051))
        {
            for (int i = 0; i < this.MemEventType3.State.Length; i++)
            {
                if (this.MemEventType3.State[i] == 0)
                {
                    if (COtherXMLParser.GetInst.MemGrowPackageData[(i + 1)].Level <= CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level)
                    {
                        return true;
                    }
                }
            }
        }
        else
        {
            return false;
        }

        return false;
    }
}
