/*
 * Keeps the client's star goal data from the server: a counter for each star type, each goal's
 * state keyed by its code, and the current goal ID for each type. ServerDataSetting loads a full
 * snapshot and then calls NowIDSetting. NowIDSetting picks, for each type, the lowest-coded goal
 * whose state is below 2, and falls back to the last ID from the XML parser. ReciveSetting marks a
 * rewarded goal with state 2, moves that type's current ID on to the parsed NextID, refreshes any
 * open window for the type and opens the item popup. Update, called repeatedly, clears the Warfare
 * and Collection counters and states once the stored reset time is reached.
 */
using System;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;
using Common;


public class CStarDataManager : CSingleton<CStarDataManager>
{
    /// <summary>
    /// Indexed by star type minus one, so type values start at 1; ServerDataSetting writes only the
    /// first four slots.
    /// </summary>
    int[] MemStarCnt = new int[ 6 ];
    Dictionary<uint, CServerStarData> MemServerData = new Dictionary<uint, CServerStarData>();
    /// <summary>
    /// int.MaxValue is the sentinel for a type with no open goal yet; NowIDSetting replaces any
    /// slot still holding it.
    /// </summary>
    uint[] MemNowID = new uint[] {int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue};
    /// <summary>
    /// MaxValue keeps Update from resetting anything before ServerDataSetting stores a real time.
    /// </summary>
    DateTime MemResetTime = DateTime.MaxValue;

    public CStarDataManager()
    {
    }

    public void SetSatrCnt( eStarType type_, int cnt_ )
    {
        MemStarCnt[ (int)type_ - 1 ] = cnt_;
    }

    public int GetStarCnt( eStarType type_ )
    {
        return MemStarCnt[ (int)type_ - 1];
    }

    public uint GetNowID( eStarType type_ )
    {
        return MemNowID[ (int)type_ - 1 ];
    }

    public void ServerDataSetting( SStar starcnt_, List<SStarCondition> starlist_, DateTime time_ )
    {
        // Sentinels are restored first so NowIDSetting's minimum search starts fresh rather than
        // keeping IDs from the previous snapshot.
        MemNowID = new uint[] { int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue };
        MemStarCnt[0] = starcnt_.dungeon_count;
        MemStarCnt[1] = starcnt_.arena_count;
        MemStarCnt[2] = starcnt_.townbattle_count;
        MemStarCnt[3] = starcnt_.soldier_collection;


        // On a null list the counters above are already updated, but stored states and reset time
        // are left as they are, and current IDs stay at the sentinel.
        if (starlist_ == null)
        {
            UnityEngine.Debug.Log("starlist null!!!!!!!!!!!!!!!");
            return;
        }

        MemServerData.Clear();
        for (int i = 0; i < starlist_.Count; ++i)
        {
            CServerStarData tempdata = new CServerStarData();
            tempdata.MemCode = starlist_[i].code;
            tempdata.MemType = starlist_[i].type;
            tempdata.MemState = starlist_[i].state;
            // Assigning by index rather than Add means a duplicate code keeps the later entry.
            this.MemServerData[(uint)tempdata.MemCode] = tempdata;
        }

        this.MemResetTime = time_;
        NowIDSetting();
    }

    public void ReciveSetting( C2G_STAR_REWARD_ACK ack_ )
    {
        CServerStarData newdata = null;

        if (MemServerData.ContainsKey((uint)ack_.Code))
        {
            // State 2 is the value NowIDSetting skips, so this goal no longer counts as current.
            MemServerData[(uint)ack_.Code].MemState = 2;
            newdata = MemServerData[(uint)ack_.Code];
        }

        if (newdata == null)
        {
            UnityEngine.Debug.Log( "맞는 코드가 없음 = " + ack_.Code );
            return;
        }

        CStarData conditiondata = CSingleton<COtherXMLParser>.GetInst.GetStarData( (uint)newdata.MemCode );

        // A NextID of 0 leaves the current ID unchanged.
        if (conditiondata != null && conditiondata.NextID != 0)
        {
            MemNowID[newdata.MemType - 1] = CSingleton<COtherXMLParser>.GetInst.GetStarData( (uint)newdata.MemCode ).NextID;
        }

        else if (conditiondata == null)
        {
            UnityEngine.Debug.LogError( "데이터 없음 = " + newdata.MemCode );
        }


        switch ((eStarType)newdata.MemType)
        {
            case eStarType.Dungeon:
                if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUINormalDungoen") && INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"] as CGUINormalDungoen).StarDataUpdate();
                    
                }
                break;

            case eStarType.Arena:
                if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIArenaMain") && INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).StarDataUpdate();
                }
                break;

            case eStarType.Warfare:
                if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIMatchLobby") && INGUIWinMgr.GetInst.MemWinList["CGUIMatchLobby"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemWinList["CGUIMatchLobby"] as CGUIMatchLobby).StarDataUpdate();
                }
                break;

            case eStarType.Collection:
                if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUICollection") && INGUIWinMgr.GetInst.MemWinList["CGUICollection"].MemOpen)
                {
                    (INGUIWinMgr.GetInst.MemWinList["CGUICollection"] as CGUICollection).StarDataUpdate();
                }
                break;
        }
        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(6, (uint)ack_.Code);
        INGUIWinMgr.GetInst.OpenWindow( "CNGUIGetItemPopup", null, 0 );
    }

    public void NowIDSetting()
    {
        foreach (CServerStarData starlist in MemServerData.Values)
        {
            if (starlist.MemState >= 2) continue;
            // Example: Dungeon codes 101 (state 2), 103 (state 1) and 105 (state 0) give 103,
            // since 101 is skipped and 103 is the smallest remaining.
            if (MemNowID[starlist.MemType-1] > starlist.MemCode)
            {
                MemNowID[starlist.MemType - 1] = (uint)starlist.MemCode;
            }
        }
        // A type with no open goal gets the last ID from the parser's list for that type.
        if (MemNowID[(int)eStarType.Dungeon - 1] == int.MaxValue)
        {
            MemNowID[(int)eStarType.Dungeon - 1] = GetLastStarID( eStarType.Dungeon );
        }
        if (MemNowID[(int)eStarType.Arena - 1] == int.MaxValue)
        {
            MemNowID[(int)eStarType.Arena - 1] = GetLastStarID( eStarType.Arena );
        }
        if (MemNowID[(int)eStarType.Collection - 1] == int.MaxValue)
        {
            MemNowID[(int)eStarType.Collection - 1] = GetLastStarID( eStarType.Collection );
        }
        if (MemNowID[(int)eStarType.Warfare - 1] == int.MaxValue)
        {
            MemNowID[(int)eStarType.Warfare - 1] = GetLastStarID( eStarType.Warfare );
        }
    }

    uint GetLastStarID(eStarType type_)
    {
        List<CStarData> temp = CSingleton<COtherXMLParser>.GetInst.GetStarDataList( type_ );

        // Takes the final entry of the list; an empty list would throw here.
        return temp[temp.Count - 1].ID;
    }

    public int GetStarDataState( uint code_ )
    {
        if (this.MemServerData.ContainsKey( code_ ))
        {
            return this.MemServerData[code_].MemState;
        }

        // -1 marks a code absent from the server snapshot.
        return -1;
    }

    public void Update()
    {
        // MemResetTime is not changed here, so once it has passed, the reset repeats on every call
        // until ServerDataSetting stores a new time; current IDs are not recomputed.
        if (CSingleton<CTimeManager>.GetInst.GetNowTime() >= this.MemResetTime)
        {
            MemStarCnt[(int)eStarType.Warfare - 1] = 0;
            MemStarCnt[(int)eStarType.Collection - 1] = 0;

            foreach (CServerStarData TempStarData in this.MemServerData.Values)
            {
                // Only types 3 and 4 have their states cleared, matching the two counters zeroed
                // above, so those are the recurring goals.
                if (TempStarData.MemType == (int)eStarType.Warfare || TempStarData.MemType == (int)eStarType.Collection)
                {
                    TempStarData.MemState = 0;
                }
            }
        }
    }
}
