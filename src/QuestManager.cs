/*
 * Keeps the client's accepted quests in three categories, story, daily and special, each with a
 * progress state in one shared table, and applies the server's quest acks to them. AddQuest builds
 * entries from COtherXMLParser templates and restores per-user one-time notice flags from
 * PlayerPrefs; QuestSlotPush and NaviDirectClear write those flags. QuestUpdate applies progress
 * acks, and QuestClear applies completion acks and opens a reward popup through QuestClearPopup.
 * While that popup is open, update acks are queued and the completion ack is kept. Whichever of
 * the four release handlers closes the popup then adds the follow-up quests and replays the queue
 * in arrival order. QuestCompleteReq sends one completion request at a time, and listeners learn
 * of changes through two events.
 */
using ServerNet.Protocol.Tcp;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// There is one shared instance, reached elsewhere through GetInst. All collections below are keyed
/// by quest id. AddQuest places an id in the first category whose parser table holds it, checking
/// story, then daily, then special.
/// </summary>
public class QuestManager : CSingleton<QuestManager>
{
    /// <summary>
    /// Accepted story quests. Each holds the template object from COtherXMLParser, with the
    /// completion data and talk chains that AddQuest attaches.
    /// </summary>
    public Dictionary<uint, QuestData> m_AcceptQuest = new Dictionary<uint, QuestData>();
    public Dictionary<uint, DailyQuestData> m_AcceptDailyQuest = new Dictionary<uint, DailyQuestData>();
    public Dictionary<uint, SpecialQuestData> m_AcceptSpecialQuest = new Dictionary<uint, SpecialQuestData>();
    /// <summary>
    /// Progress state for every accepted quest of all three categories, keyed by the same id. Each
    /// AddQuest branch adds here together with its category dictionary, and QuestClear removes from
    /// both, so the key sets stay matched. IsExistClearQuest, IsNeedToOpenNaviPopup, SetQuestTap
    /// and JustCheckNavi scan only this table.
    /// </summary>
    public Dictionary<uint, QuestState> m_AcceptQuestState = new Dictionary<uint, QuestState>();

    /// <summary>
    /// Display order of accepted ids per category, handed out by GetAcceptQuestList. Story ids are
    /// re-sorted with m_Mysorting3 on every add and remove, and special ids with m_Mysorting. Daily
    /// ids are appended in arrival order and are re-sorted with m_Mysorting only when one is
    /// removed.
    /// </summary>
    List<uint> m_SortedQuest = new List<uint>();
    List<uint> m_SortedDailyQuest = new List<uint>();
    List<uint> m_SortedSpecialQuest = new List<uint>();
    QuestSorting m_Mysorting = new QuestSorting();
    QuestSorting2 m_Mysorting2 = new QuestSorting2();
    QuestSorting3 m_Mysorting3 = new QuestSorting3();
    /// <summary>
    /// Set from the moment QuestClearPopup opens a reward popup until one of the release handlers
    /// closes it. While it is set, QuestUpdate queues acks instead of applying them, and
    /// QuestSlotPush does nothing.
    /// </summary>
    [NonSerialized]
    public bool m_QuestRewardPopupOpen = false;

    /// <summary>
    /// Both events pass an object. RefreshQuestInfo gets the int given to SetQuestRefresh, boxed,
    /// and LobbyQuestNewCheck always gets null.
    /// </summary>
    public delegate void QuestChangeInfo(object ob);
    public event QuestChangeInfo RefreshQuestInfo;
    public event QuestChangeInfo LobbyQuestNewCheck;

    Queue<C2G_QUEST_UPDATE_ACK> m_ReserveUpdateAck = new Queue<C2G_QUEST_UPDATE_ACK>(); //보상받는 팝업 켜져있을 때 진행될 ack 임시저장
    C2G_QUEST_COMPLETE_ACK m_ReserveCompleteAck = new C2G_QUEST_COMPLETE_ACK(); //보상받는 팝업 켜져있을 때 진행될 ack 임시저장
    /// <summary>
    /// These flags are set together with the queue and the stored completion ack. The release
    /// handlers check them to learn whether anything was held back while the popup was open.
    /// </summary>
    public bool m_isReserveUpdateAck = false;
    public bool m_isReserveCompleteAck = false;

    /// <summary>
    /// Result of the latest JustCheckNavi call, refreshed after every successful AddQuest and every
    /// applied QuestUpdate.
    /// </summary>
    public bool m_QuestDirectReserved = false;
    /// <summary>
    /// Only ever replaced by an id whose GetQuestWeight is lower than its own. Nothing in this
    /// class resets it, ClearAllQuest included.
    /// </summary>
    public uint m_NoticeDirectQuestID = 20; //튜토리얼 퀘스트 다이렉트 띄울때 사용될 퀘스트 id
    /// <summary>
    /// QuestCompleteReq clears this after sending a request, and ClearAllQuest sets it again.
    /// </summary>
    public bool m_CanSendQuestClear = true;

    #region  INIT 및 공용 함수, JUST Data 기본 셋팅
    /// <summary>
    /// Appends the talk entry for _id, then recursively each entry reached through m_NextID,
    /// stopping at the first entry whose m_NextID is 0. Example: 10 -&gt; 11 -&gt; 0 appends
    /// entries 10 and 11 in that order. Every id in the chain must exist in MemQuestTalkDirect or
    /// the indexer throws KeyNotFoundException, and the chain must end in 0 for the recursion to
    /// stop.
    /// </summary>
    public void QuestTalkQueue(ref List<QuestTalkDirect> _direct, uint _id)
    {
        _direct.Add(COtherXMLParser.GetInst.MemQuestTalkDirect[_id]);
        if(COtherXMLParser.GetInst.MemQuestTalkDirect[_id].m_NextID != 0)
            QuestTalkQueue(ref _direct, COtherXMLParser.GetInst.MemQuestTalkDirect[_id].m_NextID);
    }

    /// <summary>
    /// Empties every collection and pending-ack holder and allows completion requests again.
    /// m_QuestRewardPopupOpen, m_QuestDirectReserved and m_NoticeDirectQuestID keep their values.
    /// </summary>
    public void ClearAllQuest()
    {
        m_AcceptQuest.Clear();
        m_AcceptDailyQuest.Clear();
        m_AcceptSpecialQuest.Clear();
        m_AcceptQuestState.Clear();
        m_SortedQuest.Clear();
        m_SortedDailyQuest.Clear();
        m_SortedSpecialQuest.Clear();

        // Pending update acks are dropped here, not replayed.
        m_ReserveUpdateAck.Clear();
        m_isReserveUpdateAck = false;

        // Only the stored ack's follow-up list is dropped; the ack object itself stays in place.
        m_ReserveCompleteAck.NextQuestDataList = null;
        m_isReserveCompleteAck = false;

        m_CanSendQuestClear = true;
    }

    /// <summary>
    /// Priority used by JustCheckNavi, where the lower value wins. Story and special quests give
    /// their template's m_SortType, every daily quest gives 5, and an id not accepted in any
    /// category gives 15. Example: with m_NoticeDirectQuestID still 20 and quest 20 not accepted,
    /// its weight is 15, so an accepted daily quest (weight 5) replaces it.
    /// </summary>
    public int GetQuestWeight(uint id)
    {
        if (m_AcceptQuest.ContainsKey(id))
            return m_AcceptQuest[id].m_SortType;
        else if (m_AcceptDailyQuest.ContainsKey(id))
            return 5;
        else if (m_AcceptSpecialQuest.ContainsKey(id))
            return m_AcceptSpecialQuest[id].m_SortType;
        else return 15;
    }


    /// <summary>
    /// Accepts a quest locally and returns true only when it is newly added. It returns false when
    /// the id is already accepted in its category or is in none of the parser's three tables.
    /// _currquestprogress becomes the progress count. A SatisfyCondition state marks the quest
    /// cleared at once, and any other state leaves it in progress.
    /// </summary>
    public bool AddQuest(uint _questid, int _currquestprogress = 0, eQuestState _State = eQuestState.InProgress)
    {
        if(COtherXMLParser.GetInst.QuestDataExist(_questid) == true)
        {
            if(!m_AcceptQuest.ContainsKey(_questid))
            {
                // The template object from the parser gets its completion data and both talk
                // chains attached here before it is stored.
                QuestData TmpQestData = COtherXMLParser.GetInst.GetQuestData(_questid);

                QuestCompleteData TmpQuestCompleteData = COtherXMLParser.GetInst.MemQuestCompleteData[TmpQestData.m_CompleteID];
                TmpQestData.m_Complete = TmpQuestCompleteData;

                // One list collects the accept chain and is passed to SetAcceptDirect. It is then
                // emptied and refilled with the completion chain.
                List<QuestTalkDirect> TmpDirectList = new List<QuestTalkDirect>();
                QuestTalkQueue(ref TmpDirectList, TmpQestData.m_AcceptTextID);
                
                TmpQestData.SetAcceptDirect(TmpDirectList);

                TmpDirectList.Clear();

                QuestTalkQueue(ref TmpDirectList, TmpQestData.m_CompleteTextID);
                TmpQestData.SetCompleteDirect(TmpDirectList);

                m_AcceptQuest.Add(_questid, TmpQestData);
                // Each accepted quest gets a fresh state. Dictionary.Add throws if a state for
                // this id already exists, even one from another category.
                m_AcceptQuestState.Add(_questid, new QuestState(_questid));
                m_AcceptQuestState[_questid].SetAccept();

                // The PlayerPrefs key is the user's pk, then the nickname, then a tag, then the
                // quest id, so each user and quest has its own entry. QuestSlotPush writes 444
                // under the QuestFirstAccept key once the accept notice is consumed. Finding 444
                // here turns the first-accept flag off, so the notice is not raised again when the
                // quest is accepted later.
                CUtility.StringBuilderClear();
                CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                CUtility.StrBuilder.Append("QuestFirstAccept");
                CUtility.StrBuilder.Append(_questid);
                if(PlayerPrefs.GetInt(CUtility.StrBuilder.ToString(), 0) == 444)
                    m_AcceptQuestState[_questid].SetFirstAccept(false);

                m_AcceptQuestState[_questid].m_CurNumberCondition = _currquestprogress;
                
                // Only a quest that arrives already satisfied gets the first-clear and navi
                // checks. Their keys are written by QuestSlotPush and NaviDirectClear.
                if (_State == eQuestState.SatisfyCondition)
                {
                    m_AcceptQuestState[_questid].SetClear();

                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("QuestFirstClear");
                    CUtility.StrBuilder.Append(_questid);
                    if (PlayerPrefs.GetInt(CUtility.StrBuilder.ToString(), 0) == 444)
                        m_AcceptQuestState[_questid].SetFirstClear(false);

                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("FirstQuestNavi");
                    CUtility.StrBuilder.Append(_questid);
                    if (PlayerPrefs.GetInt(CUtility.StrBuilder.ToString(), 0) == 444)
                        m_AcceptQuestState[_questid].SetFirstQuestNavi(false);
                }
                    

                // JustCheckNavi also lowers m_NoticeDirectQuestID when a flagged quest has a
                // smaller weight.
                m_SortedQuest.Add(_questid);
                m_SortedQuest.Sort(m_Mysorting3);
                m_QuestDirectReserved = JustCheckNavi();
                return true;
            }
            return false;
        }
        else if(COtherXMLParser.GetInst.MemDailyQuestData.ContainsKey(_questid))
        {
            // Daily quests skip the talk chains and the first-accept and first-clear PlayerPrefs
            // checks. Only the navi flag is restored from PlayerPrefs.
            if(!m_AcceptDailyQuest.ContainsKey(_questid))
            {
                DailyQuestData TmpQestData = COtherXMLParser.GetInst.GetDailyQuestData(_questid);

                QuestCompleteData TmpQuestCompleteData = COtherXMLParser.GetInst.MemQuestCompleteData[TmpQestData.m_CompleteID];
                TmpQestData.m_Complete = TmpQuestCompleteData;
                
                m_AcceptDailyQuest.Add(_questid, TmpQestData);
                m_AcceptQuestState.Add(_questid, new QuestState(_questid));
                m_AcceptQuestState[_questid].SetDailyAccept();
                m_AcceptQuestState[_questid].m_CurNumberCondition = _currquestprogress;

                if (_State == eQuestState.SatisfyCondition)
                {
                    m_AcceptQuestState[_questid].SetClear();

                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("FirstQuestNavi");
                    CUtility.StrBuilder.Append(_questid);
                    if (PlayerPrefs.GetInt(CUtility.StrBuilder.ToString(), 0) == 444)
                        m_AcceptQuestState[_questid].SetFirstQuestNavi(false);
                }

                // Daily ids are appended without sorting.
                m_SortedDailyQuest.Add(_questid);
                m_QuestDirectReserved = JustCheckNavi();
                return true;
            }
            return false;
        }
        else if(COtherXMLParser.GetInst.MemSpecialQuestData.ContainsKey(_questid))
        {
            // Special quests are set up the same way as daily quests. They are kept in their own
            // dictionary and list, and that list is sorted with m_Mysorting.
            if(!m_AcceptSpecialQuest.ContainsKey(_questid))
            {
                SpecialQuestData TmpQestData = COtherXMLParser.GetInst.GetSpecialQuestData(_questid);

                QuestCompleteData TmpQuestCompleteData = COtherXMLParser.GetInst.MemQuestCompleteData[TmpQestData.m_CompleteID];
                TmpQestData.m_Complete = TmpQuestCompleteData;

                m_AcceptSpecialQuest.Add(_questid, TmpQestData);
                m_AcceptQuestState.Add(_questid, new QuestState(_questid));
                m_AcceptQuestState[_questid].SetDailyAccept();
                m_AcceptQuestState[_questid].m_CurNumberCondition = _currquestprogress;

                if (_State == eQuestState.SatisfyCondition)
                {
                    m_AcceptQuestState[_questid].SetClear();

                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("FirstQuestNavi");
                    CUtility.StrBuilder.Append(_questid);
                    if (PlayerPrefs.GetInt(CUtility.StrBuilder.ToString(), 0) == 444)
                        m_AcceptQuestState[_questid].SetFirstQuestNavi(false);
                }

                m_SortedSpecialQuest.Add(_questid);
                m_SortedSpecialQuest.Sort(m_Mysorting);
                m_QuestDirectReserved = JustCheckNavi();
                return true;
            }
            return false;
        }

        return false;
    }

    /// <summary>
    /// True when the parser has a special-quest group keyed by this id. QuestClear uses this to
    /// swap in that group's special quests when such a story quest is cleared.
    /// </summary>
    public bool ThisQuestHasSpecialQuest(uint _id)
    {
        return COtherXMLParser.GetInst.MemSpecialQuestGroup.ContainsKey(_id);
    }

    /// <summary>
    /// Raises RefreshQuestInfo with the boxed int; without listeners nothing happens.
    /// </summary>
    public void SetQuestRefresh(int _num = -1)
    {
        if(RefreshQuestInfo != null)
        {
            RefreshQuestInfo(_num);
        }
    }

    /// <summary>
    /// Raises LobbyQuestNewCheck with a null argument; without listeners nothing happens.
    /// </summary>
    public void SetLobbyQuestNewCheck()
    {
        if(LobbyQuestNewCheck != null)
        {
            LobbyQuestNewCheck(null);
        }
    }

    /// <summary>
    /// Consumes a quest's one-time accept or clear notice. Nothing happens unless the quest window
    /// is open, no reward popup is open and no scene change is running. The accept notice takes
    /// precedence: a story quest with both flags has only the accept notice consumed in this call,
    /// and the clear notice waits for the next one. m_AcceptQuestState[_id] must exist or the
    /// indexer throws.
    /// </summary>
    public void QuestSlotPush(eQuestType _type, uint _id)
    {
        if ((INGUIWinMgr.GetInst.MemWinList["CNGUIQuest"] as CNGUIQuest).MemOpen == false || m_QuestRewardPopupOpen || CFrameManager.GetInst.MemChangeScene)
            return;

        switch (_type)
        {
            case eQuestType.StoryQuest:
                // For a story quest, the flag is cleared and 444 is written under the per-user
                // QuestFirstAccept key, so AddQuest keeps it off later. The accept talk chain
                // opens only when the accept text id is non-zero.
                if(m_AcceptQuestState[_id].m_FirstAccept)
                {
                    m_AcceptQuestState[_id].SetFirstAccept(false);
                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("QuestFirstAccept");
                    CUtility.StrBuilder.Append(_id);
                    PlayerPrefs.SetInt(CUtility.StrBuilder.ToString(), 444);

                    if (m_AcceptQuest[_id].m_AcceptTextID != 0)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("CNGUIQuestDirect");
                        ((CNGUIQuestDirect)INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"]).SettingQueue(m_AcceptQuest[_id].m_AcceptDirect, false);
                    }
                    
                    SetLobbyQuestNewCheck();
                }
                else if(m_AcceptQuestState[_id].m_FirstClear)
                {
                    m_AcceptQuestState[_id].SetFirstClear(false);
                    CUtility.StringBuilderClear();
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                    CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                    CUtility.StrBuilder.Append("QuestFirstClear");
                    CUtility.StrBuilder.Append(_id);
                    PlayerPrefs.SetInt(CUtility.StrBuilder.ToString(), 444);

                    if (m_AcceptQuest[_id].m_CompleteTextID != 0)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("CNGUIQuestDirect");
                        ((CNGUIQuestDirect)INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"]).SettingQueue(m_AcceptQuest[_id].m_CompleteDirect, true);
                    }

                    SetLobbyQuestNewCheck();
                }
                break;
            // Daily and special quests only have the flags cleared in memory. Nothing is written
            // to PlayerPrefs and no talk popup opens.
            case eQuestType.DailyQuest:
            case eQuestType.SpecialQuest:
                if(m_AcceptQuestState[_id].m_FirstAccept)
                {
                    m_AcceptQuestState[_id].SetFirstAccept(false);
                }
                else if(m_AcceptQuestState[_id].m_FirstClear)
                {
                    m_AcceptQuestState[_id].SetFirstClear(false);
                }
                break;
        }
    }

    /// <summary>
    /// Assigns the class's own sorted list to the caller's variable rather than a copy, so the
    /// caller sees later adds, removals and sorts. For any other quest type the caller's list is
    /// left unchanged.
    /// </summary>
    public void GetAcceptQuestList(eQuestType _type, ref List<uint> _list)
    {
        switch (_type)
        {
            case eQuestType.StoryQuest:
                _list = m_SortedQuest;
                break;
            case eQuestType.DailyQuest:
                _list = m_SortedDailyQuest;
                break;
            case eQuestType.SpecialQuest:
                _list = m_SortedSpecialQuest;
                break;
        }
    }
    #endregion

    #region  NAVI 관련 ( ~~~~~ )
    /// <summary>
    /// True when any accepted quest of any category is marked cleared; false for an empty state
    /// table.
    /// </summary>
    public bool IsExistClearQuest()
    {
        foreach (QuestState TmpState in m_AcceptQuestState.Values)
        {
            if (TmpState.m_ClearQuest)
                return true;
        }

        return false;
    }
    /// <summary>
    /// True when any accepted quest still carries its navi flag; false for an empty state table.
    /// </summary>
    public bool IsNeedToOpenNaviPopup()
    {
        foreach(QuestState TmpState in m_AcceptQuestState.Values)
        {
            if(TmpState.m_FirstQuestNavi)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Picks the cleared quest to focus in the quest window and stores its id and type in
    /// INGUIWinMgr. The search starts from id 0. A cleared quest replaces the current pick only
    /// when the parser's weight for the pick is strictly greater than its own, so on a tie the
    /// earlier pick in enumeration order stays. With no cleared quest, the stored id is 0 and the
    /// tab is StoryQuest.
    /// </summary>
    public void SetQuestTap()
    {
        eQuestType TmpQuestType = eQuestType.StoryQuest;
        uint TmpMaxQuestRank = 0;
        foreach(QuestState TmpState in m_AcceptQuestState.Values)
        {
            if(TmpState.m_ClearQuest == true)
            {
                if(CSingleton<COtherXMLParser>.GetInst.GetQuestWeight(TmpMaxQuestRank) > CSingleton<COtherXMLParser>.GetInst.GetQuestWeight(TmpState.m_QuestID))
                {
                    TmpQuestType = CSingleton<COtherXMLParser>.GetInst.GetQuestDataType(TmpState.m_QuestID);
                    TmpMaxQuestRank = TmpState.m_QuestID;
                }
            }
        }

        INGUIWinMgr.GetInst.m_PushQuestId = TmpMaxQuestRank;
        INGUIWinMgr.GetInst.m_QuestTabState = TmpQuestType;
    }

    /// <summary>
    /// Returns whether any accepted quest carries the navi flag, and on the way moves
    /// m_NoticeDirectQuestID to a flagged quest with a lower GetQuestWeight. The current notice id
    /// is re-weighed at each step, so the result is the lowest-weight flagged quest. If none is
    /// lower, the old id stays, and on equal weights the earlier holder stays.
    /// </summary>
    public bool JustCheckNavi()
    {
        bool TmpIsNavi = false;
        foreach (QuestState TmpState in m_AcceptQuestState.Values)
        {
            if (TmpState.m_FirstQuestNavi)
            {
                TmpIsNavi = true;
                if (GetQuestWeight(TmpState.m_QuestID) < GetQuestWeight(m_NoticeDirectQuestID))
                    m_NoticeDirectQuestID = TmpState.m_QuestID;
            }
        }
        return TmpIsNavi;
    }

    /// <summary>
    /// Clears every navi flag and stores 444 under each quest's FirstQuestNavi key. AddQuest then
    /// keeps the flag off when the quest is accepted again as satisfied.
    /// </summary>
    public void NaviDirectClear()
    {
        foreach (QuestState TmpState in m_AcceptQuestState.Values)
        {
            if (TmpState.m_FirstQuestNavi)
            {
                TmpState.m_FirstQuestNavi = false;

                CUtility.StringBuilderClear();
                CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.userpk);
                CUtility.StrBuilder.Append(CPlayerManager.GetInst.MemPlayerData.Nick);
                CUtility.StrBuilder.Append("FirstQuestNavi");
                CUtility.StrBuilder.Append(TmpState.m_QuestID);
                PlayerPrefs.SetInt(CUtility.StrBuilder.ToString(), 444);
            }
        }
    }

    /// <summary>
    /// Opens the notice window. If the window is missing from MemPopupList afterwards, only an
    /// error is logged; when it is present, nothing more happens.
    /// </summary>
    public void OpenQuestClearNaviPopup()
    {
        INGUIWinMgr.GetInst.OpenWindow("CNGUIQuestNotice");
        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIQuestNotice"))
        {
        }
        else CLog.LogErrC("CNGUIQuestNotice WinList가 없어요 ! ");
    }
    #endregion

    /// <summary>
    /// Returns the cleared flag of an accepted quest in any category, and false for an id that is
    /// not accepted.
    /// </summary>
    public bool GetQuestIsClear(eQuestType _type, uint _questid)
    {
        if (m_AcceptQuestState.ContainsKey(_questid))
            return m_AcceptQuestState[_questid].m_ClearQuest;

        return false;
    }

    /// <summary>
    /// Applies a completion ack from the server. It shows the reward popup, removes the quest from
    /// its category, and copies the new currencies, level, experience, skill points and reward
    /// items into the player managers. For story and special quests the ack is kept, so the
    /// follow-up quests in its NextQuestDataList are added only when a release handler closes the
    /// popup. The player updates at the end run even when the id matches no accepted quest.
    /// </summary>
    public void QuestClear(C2G_QUEST_COMPLETE_ACK ack)
    {
        eQuestType TmpQuestType = CSingleton<COtherXMLParser>.GetInst.GetQuestDataType((uint)ack.CompleteQuestData.quest_id);

        if (m_AcceptQuest.ContainsKey((uint)ack.CompleteQuestData.quest_id))
        {
            // The ack is kept for the release handlers. QuestClearPopup then sets
            // m_QuestRewardPopupOpen, so update acks that arrive in between are queued.
            m_ReserveCompleteAck = ack;
            m_isReserveCompleteAck = true;

            // The popup reads the reward list from m_AcceptQuest, so it must run before the quest
            // is removed.
            QuestClearPopup(ack.CompleteQuestData.quest_id, TmpQuestType);

            m_AcceptQuest.Remove(ack.CompleteQuestData.quest_id);
            
            // Clearing a story quest that owns a special group replaces all accepted special
            // quests. Their states, dictionary entries and sorted ids are dropped, then each id in
            // the group's S_QuestID array is added with zero progress.
            if(ThisQuestHasSpecialQuest(ack.CompleteQuestData.quest_id) == true)
            {
                foreach(SpecialQuestData Temp in m_AcceptSpecialQuest.Values)
                {
                    m_AcceptQuestState.Remove(Temp.m_ID);
                }

                m_AcceptSpecialQuest.Clear();
                m_SortedSpecialQuest.Clear();

                if (COtherXMLParser.GetInst.MemSpecialQuestGroup.ContainsKey(ack.CompleteQuestData.quest_id))
                {
                    uint[] TmpArr = COtherXMLParser.GetInst.MemSpecialQuestGroup[ack.CompleteQuestData.quest_id].S_QuestID;
                    for (int i = 0; i < TmpArr.Length; ++i)
                    {
                        AddQuest(TmpArr[i]);
                    }
                }
            }

            // The story quest's own state is removed after the special swap. List.Remove keeps the
            // order, and the list is re-sorted with the same comparer AddQuest uses.
            m_AcceptQuestState.Remove(ack.CompleteQuestData.quest_id);
            m_SortedQuest.Remove(ack.CompleteQuestData.quest_id);
            m_SortedQuest.Sort(m_Mysorting3);
        }
        else if (m_AcceptDailyQuest.ContainsKey(ack.CompleteQuestData.quest_id))
        {
            // Daily completions are not kept in m_ReserveCompleteAck, so when their popup closes
            // there is nothing from this ack to add.
            QuestClearPopup(ack.CompleteQuestData.quest_id, TmpQuestType);

            m_AcceptDailyQuest.Remove(ack.CompleteQuestData.quest_id);
            m_AcceptQuestState.Remove(ack.CompleteQuestData.quest_id);
            m_SortedDailyQuest.Remove(ack.CompleteQuestData.quest_id);
            m_SortedDailyQuest.Sort(m_Mysorting);
        }
        else if (m_AcceptSpecialQuest.ContainsKey(ack.CompleteQuestData.quest_id))
        {
            m_ReserveCompleteAck = ack;
            m_isReserveCompleteAck = true;

            QuestClearPopup(ack.CompleteQuestData.quest_id, TmpQuestType);

            m_AcceptSpecialQuest.Remove(ack.CompleteQuestData.quest_id);
            m_AcceptQuestState.Remove(ack.CompleteQuestData.quest_id);
            m_SortedSpecialQuest.Remove(ack.CompleteQuestData.quest_id);
            m_SortedSpecialQuest.Sort(m_Mysorting);
        }

        // UpdateReaderBorad gets the new gold total minus the gold currently held, so this call
        // must run before PlayerGold is overwritten. Example: 1500 in the ack with 1000 held sends
        // 500.
        CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), (ack.ChangeGold - CSingleton<CPlayerManager>.GetInst.PlayerGold));
        
        // Currency, level, experience and skill points are overwritten with the server's values,
        // not added to.
        CSingleton<CPlayerManager>.GetInst.PlayerCash = ack.ChangeCash;
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeGold;
        CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack.ChangeHonor;

        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = ack.UserLevel;
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp = ack.UserExp;

        CSingleton<CGlobalSkillManager>.GetInst.MemSkillPoint = ack.GlobalSkillPoint;

        // Reward items and materials go to the inventory manager after the stats are set.
        CSingleton<CItemInventoryDataMgr>.GetInst.AddItemList(ack.Reward_ItemDataList, true);
        CSingleton<CItemInventoryDataMgr>.GetInst.AddMaterialItemList(ack.Reward_MaterialItemDataList);
    }

    /// <summary>
    /// Builds one colored text from the quest's reward list and opens a reward popup, closing any
    /// open popup first. A mail reward or an equipment-type item reward ends the loop early and
    /// opens a popup whose second callback goes to the mailbox or the inventory. Otherwise an OK
    /// popup opens after every reward is listed. Every path sets m_QuestRewardPopupOpen before
    /// opening, and the quest must still be in the dictionary matching _type or the indexer throws.
    /// </summary>
    public void QuestClearPopup(uint _questid, eQuestType _type)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        // A _type matching none of the cases leaves the reward array empty, so the popup opens
        // with empty text.
        eQuestRewardType TmpQuestType = eQuestRewardType.NULL;
        QuestReward[] TmpQuestReward = new QuestReward[0];
        int i;

        switch(_type)
        {
            case eQuestType.StoryQuest:
                QuestData TmpMainQuestData = m_AcceptQuest[_questid];
                TmpQuestReward = TmpMainQuestData.m_Complete.m_Reward;
                break;
            case eQuestType.DailyQuest:
                DailyQuestData TmpDailyQuestData = m_AcceptDailyQuest[_questid];
                TmpQuestReward = TmpDailyQuestData.m_Complete.m_Reward;
                break;
            case eQuestType.SpecialQuest:
                SpecialQuestData TmpSpecialQuestData = m_AcceptSpecialQuest[_questid];
                TmpQuestReward = TmpSpecialQuestData.m_Complete.m_Reward;
                break;
        }

        // Gold, honor, carat, experience and key rewards are appended one after another with no
        // separator, and reward types not handled below add nothing. The bracketed codes are NGUI
        // inline color tags. Example: Gold 100 then Exp 50 gives a color tag, 100 and string 700,
        // then a color tag, 50 and string 703.
        CUtility.StringBuilderClear();
        for (i = 0; i < TmpQuestReward.Length; ++i)
        {
            TmpQuestType = (eQuestRewardType)TmpQuestReward[i].m_Type;

            switch(TmpQuestType)
            {
                case eQuestRewardType.Gold:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(TmpQuestReward[i].m_Valume);
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(700)); //골드
                    break;
                case eQuestRewardType.Honor:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(TmpQuestReward[i].m_Valume);
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(701)); //명예
                    break;
                case eQuestRewardType.Carat:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(TmpQuestReward[i].m_Valume);
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(702)); //캐럿
                    break;
                case eQuestRewardType.Exp:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(TmpQuestReward[i].m_Valume);
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(703)); //명성도
                    break;
                // A mail reward opens the mailbox popup at once and returns. Its text holds only
                // the rewards listed before it, and later rewards are not shown.
                case eQuestRewardType.MailReward:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(CSingleton<COtherXMLParser>.GetInst.GetMailRewardData(TmpQuestReward[i].m_RewardID).Text[(int)CStringManager.MemStringType]);
                    CUtility.StrBuilder.Append("[FEDBA5]");
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(719)); //1개를 획득하셨습니다.

                    m_QuestRewardPopupOpen = true;

                    CLog.LogD("QuestClear Popup 1111 :: " + CUtility.StrBuilder.ToString());
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OKGoMail, CSingleton<CStringManager>.GetInst.GetString(706), CUtility.StrBuilder.ToString(), CSingleton<CStringManager>.GetInst.GetString(707), string.Empty, string.Empty, string.Empty, RewardOkButtonDelegate, GoMailBox, false, true, false);
                    CLog.LogD("QuestClear Popup 2222 :: " + CUtility.StrBuilder.ToString());
                    return;
                // Item rewards append the item name in the current language. Only weapon, armor,
                // accessory and skill book items end the loop with the inventory popup; other item
                // types go on to the next reward.
                case eQuestRewardType.Item1:
                case eQuestRewardType.Item2:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(CSingleton<COtherXMLParser>.GetInst.GetItemData(TmpQuestReward[i].m_RewardID).ItemName[(int)CStringManager.MemStringType]);
                    CUtility.StrBuilder.Append("[FEDBA5]");
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(719)); //1개를 획득하셨습니다.

                    switch (CSingleton<COtherXMLParser>.GetInst.GetItemData(TmpQuestReward[i].m_RewardID).ItemType)
                    {
                        case Common.eItemType.eWeapon:
                        case Common.eItemType.eArmor:
                        case Common.eItemType.eAccessory:
                        case Common.eItemType.eSkillBook:
                            m_QuestRewardPopupOpen = true;
                            CLog.LogD("QuestClear Popup 1111 :: " + CUtility.StrBuilder.ToString());
                            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OKGoInvenItem, CSingleton<CStringManager>.GetInst.GetString(706), CUtility.StrBuilder.ToString(),
                                                                        CSingleton<CStringManager>.GetInst.GetString(707), string.Empty, string.Empty, string.Empty, RewardOkButtonDelegate, GoInventory, false, true, false);
                            CLog.LogD("QuestClear Popup 2222 :: " + CUtility.StrBuilder.ToString());
                            return;
                    }
                    break;
                // For keys, the label string comes before the amount, unlike the other reward
                // types.
                case eQuestRewardType.Key:
                    CUtility.StrBuilder.Append("[FF7D42]");
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(728)); //열쇠
                    CUtility.StrBuilder.Append(TmpQuestReward[i].m_Valume);
                    CUtility.StrBuilder.Append(CSingleton<CStringManager>.GetInst.GetString(729)); //개
                    break;
            }
        }

        // Reached when no reward returned early. Both callbacks of this popup are
        // RewardOkButtonDelegate.
        m_QuestRewardPopupOpen = true;
        CLog.LogD("QuestClear Popup 1111 :: " + CUtility.StrBuilder.ToString());
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(706), CUtility.StrBuilder.ToString(), CSingleton<CStringManager>.GetInst.GetString(707), string.Empty, string.Empty, string.Empty, RewardOkButtonDelegate, RewardOkButtonDelegate, true, true, false);
        CLog.LogD("QuestClear Popup 2222 :: " + CUtility.StrBuilder.ToString());
    }

    /// <summary>
    /// Closes the reward popup and releases what was held back while it was open. The open flag is
    /// cleared first so that QuestUpdate applies the replayed acks instead of queueing them back
    /// into the queue being drained. Follow-up quests from the stored completion ack are added with
    /// their progress and state, then queued update acks are replayed in arrival order. A refresh
    /// is raised here only when nothing was replayed, since QuestUpdate raises its own.
    /// </summary>
    public void PopupCancle()
    {
        m_QuestRewardPopupOpen = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        if(m_isReserveCompleteAck == true)
        {
            if (m_ReserveCompleteAck.NextQuestDataList != null)
            {
                for (int i = 0; i < m_ReserveCompleteAck.NextQuestDataList.Count; ++i)
                {
                    AddQuest(m_ReserveCompleteAck.NextQuestDataList[i].quest_id, m_ReserveCompleteAck.NextQuestDataList[i].progress_count, (eQuestState)m_ReserveCompleteAck.NextQuestDataList[i].progress_state);
                }
            }
            // The list is dropped after use so the same follow-up quests are not added twice.
            m_ReserveCompleteAck.NextQuestDataList = null;
            m_isReserveCompleteAck = false;
        }
        
        if(m_isReserveUpdateAck == true)
        {
            if(m_ReserveUpdateAck != null)
            {
                while(m_ReserveUpdateAck.Count > 0)
                {
                    QuestUpdate(m_ReserveUpdateAck.Dequeue());
                }
            }
            m_ReserveUpdateAck.Clear();
            m_isReserveUpdateAck = false;
        }
        else
        {
            SetQuestRefresh();
        }
        SetLobbyQuestNewCheck();
    }

    /// <summary>
    /// Runs the same release steps as PopupCancle, then closes all windows and popups and opens the
    /// mailbox window. If the mailbox window instance already exists, it is switched to tab 1
    /// before opening.
    /// </summary>
    public void GoMailBox(GameObject _go, object _data)
    {
        m_QuestRewardPopupOpen = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        if (m_isReserveCompleteAck == true)
        {
            if (m_ReserveCompleteAck.NextQuestDataList != null)
            {
                for (int i = 0; i < m_ReserveCompleteAck.NextQuestDataList.Count; ++i)
                {
                    AddQuest(m_ReserveCompleteAck.NextQuestDataList[i].quest_id, m_ReserveCompleteAck.NextQuestDataList[i].progress_count, (eQuestState)m_ReserveCompleteAck.NextQuestDataList[i].progress_state);
                }
            }
            m_ReserveCompleteAck.NextQuestDataList = null;
            m_isReserveCompleteAck = false;
        }

        if (m_isReserveUpdateAck == true)
        {
            if (m_ReserveUpdateAck != null)
            {
                while (m_ReserveUpdateAck.Count > 0)
                {
                    QuestUpdate(m_ReserveUpdateAck.Dequeue());
                }
            }
            m_ReserveUpdateAck.Clear();
            m_isReserveUpdateAck = false;
        }
        else
        {
            SetQuestRefresh();
        }

        SetLobbyQuestNewCheck();

        INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
        INGUIWinMgr.GetInst.ClouseWindow("WindowAllClose");

        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIMailBoxWin"))
        {
            CNGUIMailBoxWin cmpMailBox = (CNGUIMailBoxWin)INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"];
            cmpMailBox.SetMailBoxTab(1);
        }
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin");
    }

    /// <summary>
    /// Runs the same release steps as PopupCancle, then navigates to the equipment tab of the
    /// inventory window.
    /// </summary>
    public void GoInventory(GameObject _go, object _data)
    {
        m_QuestRewardPopupOpen = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        if (m_isReserveCompleteAck == true)
        {
            if (m_ReserveCompleteAck.NextQuestDataList != null)
            {
                for (int i = 0; i < m_ReserveCompleteAck.NextQuestDataList.Count; ++i)
                {
                    AddQuest(m_ReserveCompleteAck.NextQuestDataList[i].quest_id, m_ReserveCompleteAck.NextQuestDataList[i].progress_count, (eQuestState)m_ReserveCompleteAck.NextQuestDataList[i].progress_state);
                }
            }
            m_ReserveCompleteAck.NextQuestDataList = null;
            m_isReserveCompleteAck = false;
        }

        if (m_isReserveUpdateAck == true)
        {
            if (m_ReserveUpdateAck != null)
            {
                while (m_ReserveUpdateAck.Count > 0)
                {
                    QuestUpdate(m_ReserveUpdateAck.Dequeue());
                }
            }
            m_ReserveUpdateAck.Clear();
            m_isReserveUpdateAck = false;
        }
        else
        {
            SetQuestRefresh();
        }
        SetLobbyQuestNewCheck();

        CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(Common.eNaviPosType.eInventory_Window_EquipTap);
    }

    /// <summary>
    /// The first callback in every OpenPopup call of QuestClearPopup, and both callbacks of the
    /// plain OK popup. It runs the release steps described at PopupCancle without any navigation.
    /// </summary>
    public void RewardOkButtonDelegate(GameObject _go, object _data)
    {
        m_QuestRewardPopupOpen = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        if (m_isReserveCompleteAck == true)
        {
            if(m_ReserveCompleteAck.NextQuestDataList != null)
            {
                for(int i = 0; i < m_ReserveCompleteAck.NextQuestDataList.Count; ++i)
                {
                    AddQuest(m_ReserveCompleteAck.NextQuestDataList[i].quest_id, m_ReserveCompleteAck.NextQuestDataList[i].progress_count, (eQuestState)m_ReserveCompleteAck.NextQuestDataList[i].progress_state);
                }
            }
            m_ReserveCompleteAck.NextQuestDataList = null;
            m_isReserveCompleteAck = false;
        }

        if(m_isReserveUpdateAck == true)
        {
            if(m_ReserveUpdateAck != null)
            {
                while(m_ReserveUpdateAck.Count > 0)
                {
                    QuestUpdate(m_ReserveUpdateAck.Dequeue());
                }
            }
            m_ReserveUpdateAck.Clear();
            m_isReserveUpdateAck = false;
        }
        else
        {
            SetQuestRefresh();
        }
        SetLobbyQuestNewCheck();
    }

    /// <summary>
    /// Applies a progress ack. While a reward popup is open, the ack is only queued, and the
    /// release handlers replay it later. Otherwise each listed quest not yet accepted is added with
    /// its progress count and the default InProgress state, then its state is updated from
    /// progress_state. Afterwards listeners are refreshed with _num and the navi flags are checked
    /// again.
    /// </summary>
    public void QuestUpdate(C2G_QUEST_UPDATE_ACK ack, int _num = -1)
    {
        if (m_QuestRewardPopupOpen)
        {
            m_ReserveUpdateAck.Enqueue(ack);
            m_isReserveUpdateAck = true;
            return;
        }

        eQuestType TmpQuestType = eQuestType.Max;
        for (int i = 0; i < ack.UpdateQuestDataList.Count; ++i)
        {
            // Quest types outside the three categories skip the add step but still reach the state
            // switch.
            TmpQuestType = CSingleton<COtherXMLParser>.GetInst.GetQuestDataType(ack.UpdateQuestDataList[i].quest_id);
            switch (TmpQuestType)
            {
                case eQuestType.StoryQuest:
                    if (!m_AcceptQuest.ContainsKey(ack.UpdateQuestDataList[i].quest_id))
                        AddQuest(ack.UpdateQuestDataList[i].quest_id, ack.UpdateQuestDataList[i].progress_count);
                    break;
                case eQuestType.DailyQuest:
                    if (!m_AcceptDailyQuest.ContainsKey(ack.UpdateQuestDataList[i].quest_id))
                        AddQuest(ack.UpdateQuestDataList[i].quest_id, ack.UpdateQuestDataList[i].progress_count);
                    break;
                case eQuestType.SpecialQuest:
                    if (!m_AcceptSpecialQuest.ContainsKey(ack.UpdateQuestDataList[i].quest_id))
                        AddQuest(ack.UpdateQuestDataList[i].quest_id, ack.UpdateQuestDataList[i].progress_count);
                    break;
            }

            // m_AcceptQuestState must hold the id by now. If the id was neither accepted nor
            // addable, the indexer throws KeyNotFoundException.
            switch ((eQuestState)ack.UpdateQuestDataList[i].progress_state)
            {
                case eQuestState.InProgress:
                    m_AcceptQuestState[ack.UpdateQuestDataList[i].quest_id].m_CurNumberCondition = ack.UpdateQuestDataList[i].progress_count;
                    break;
                // SetClear is called only on the change to cleared, so a repeated SatisfyCondition
                // ack only updates the count.
                case eQuestState.SatisfyCondition:
                    m_AcceptQuestState[ack.UpdateQuestDataList[i].quest_id].m_CurNumberCondition = ack.UpdateQuestDataList[i].progress_count;
                    if (!m_AcceptQuestState[ack.UpdateQuestDataList[i].quest_id].m_ClearQuest)
                        m_AcceptQuestState[ack.UpdateQuestDataList[i].quest_id].SetClear();
                    break;
                // A RewardComplete state is only logged. The quest is not removed here, because
                // only QuestClear and ClearAllQuest remove accepted quests.
                case eQuestState.RewardComplete:
                    NGUIDebug.Log("Warring !! ...? Why they send reward complete Ack.");
                    break;
            }
        }
        SetQuestRefresh(_num);
        m_QuestDirectReserved = JustCheckNavi();
    }

    /// <summary>
    /// Sends at most one completion request at a time. m_CanSendQuestClear stays false until the
    /// server's answer (or ClearAllQuest) resets it, so later calls do nothing until then.
    /// </summary>
    public void QuestCompleteReq(uint _questid)
    {
        // Before sending, each item reward of weapon, armor, accessory or skill book type is
        // checked against inventory space. If one more item would exceed ItemInvenCount, the
        // item-full popup opens and nothing is sent. Example: capacity 100 with 100 items gives
        // 101 > 100 and blocks, while 99 items gives 100 and passes. Each reward is checked
        // against the same single extra slot, and an id accepted in no category sends nothing.
        if(m_CanSendQuestClear == true)
        {
            if (m_AcceptQuest.ContainsKey(_questid))
            {
                for (int i = 0; i < m_AcceptQuest[_questid].m_Complete.m_Reward.Length; ++i)
                {
                    if (m_AcceptQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item1 || m_AcceptQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item2)
                    {
                        switch (CSingleton<COtherXMLParser>.GetInst.GetItemData(m_AcceptQuest[_questid].m_Complete.m_Reward[i].m_RewardID).ItemType)
                        {
                            case Common.eItemType.eWeapon:
                            case Common.eItemType.eArmor:
                            case Common.eItemType.eAccessory:
                            case Common.eItemType.eSkillBook:
                                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 1 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                                {
                                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
                                    return;
                                }
                                break;
                        }
                    }
                       
                }
                // The flag drops only once the request is sent. The early return above leaves it
                // true, so the request can be tried again after space is freed.
                CSingleton<ServerManager>.GetInst.SendQuestComplete(_questid);
                m_CanSendQuestClear = false;
            }
            else if (m_AcceptDailyQuest.ContainsKey(_questid))
            {
                for (int i = 0; i < m_AcceptDailyQuest[_questid].m_Complete.m_Reward.Length; ++i)
                {
                    if (m_AcceptDailyQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item1 || m_AcceptDailyQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item2)
                    {
                        switch (CSingleton<COtherXMLParser>.GetInst.GetItemData(m_AcceptDailyQuest[_questid].m_Complete.m_Reward[i].m_RewardID).ItemType)
                        {
                            case Common.eItemType.eWeapon:
                            case Common.eItemType.eArmor:
                            case Common.eItemType.eAccessory:
                            case Common.eItemType.eSkillBook:
                                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 1 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                                {
                                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
                                    return;
                                }
                                break;
                        }
                    }
                }
                CSingleton<ServerManager>.GetInst.SendQuestComplete(_questid);
                m_CanSendQuestClear = false;
            }
            else if (m_AcceptSpecialQuest.ContainsKey(_questid))
            {
                for (int i = 0; i < m_AcceptSpecialQuest[_questid].m_Complete.m_Reward.Length; ++i)
                {
                    if (m_AcceptSpecialQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item1 || m_AcceptSpecialQuest[_questid].m_Complete.m_Reward[i].m_Type == (int)eQuestRewardType.Item2)
                    {
                        switch (CSingleton<COtherXMLParser>.GetInst.GetItemData(m_AcceptSpecialQuest[_questid].m_Complete.m_Reward[i].m_RewardID).ItemType)
                        {
                            case Common.eItemType.eWeapon:
                            case Common.eItemType.eArmor:
                            case Common.eItemType.eAccessory:
                            case Common.eItemType.eSkillBook:
                                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 1 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                                {
                                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
                                    return;
                                }
                                break;
                        }
                    }
                }
                CSingleton<ServerManager>.GetInst.SendQuestComplete(_questid);
                m_CanSendQuestClear = false;
            }
        }
    }

    /// <summary>
    /// Like GetQuestWeight, but it reads m_SortType only for story and special quests. Daily and
    /// unaccepted ids both give 0 here, where GetQuestWeight gives 5 and 15.
    /// </summary>
    public int GetSortWeight(uint _questid)
    {
        if(m_AcceptQuest.ContainsKey(_questid))
        {
            return m_AcceptQuest[_questid].m_SortType;
        }
        else if(m_AcceptSpecialQuest.ContainsKey(_questid))
        {
            return m_AcceptSpecialQuest[_questid].m_SortType;
        }
        return 0;
    }
}
