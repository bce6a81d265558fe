/*
 * Plain data holders for quests: QuestData, DailyQuestData and SpecialQuestData each carry ids,
 * string arrays of quest text, an icon number, a navigation number and a QuestCompleteData, which
 * in turn holds up to two QuestReward values. QuestData also keeps two queues of QuestTalkDirect
 * dialogue steps, filled through SetAcceptDirect and SetCompleteDirect. QuestState is the one
 * class here and holds accept and clear flags for a single quest id. Because the quest types are
 * structs, copies are independent except for the arrays and queues they share by reference.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#region [Sub(Struct) Class]
public struct QuestData
{
    public uint m_ID;
    public uint m_CompleteID;
    public uint[] m_NextQuestID;
    public int m_SortType;
    public string[] m_QuestTitle;
    public string[] m_QuestPurpose;
    public string[] m_QuestContentText;
    public int m_QuestIconNumber;
    public uint m_AcceptTextID;//수락대사
    public uint m_CompleteTextID;//완료대사
    public int m_Navi;
    public uint m_DungoenID;
    public QuestCompleteData m_Complete;
    public Queue<QuestTalkDirect> m_AcceptDirect;
    public Queue<QuestTalkDirect> m_CompleteDirect;

    public QuestData(uint _id, uint _completeid, uint[] _nextquestid, int _sorttype, string[] _questname, string[] _questpurpose, string[] _questcontenttext, int _questiconnumber, uint _accepttextid, uint _completetextid, 
                     int _navi, uint _dunid, QuestCompleteData _questcomplete)
    {
        m_ID = _id;
        m_CompleteID = _completeid;
        // Next-quest ids are copied into a fresh four-slot array, so a source of two ids leaves
        // slots 2 and 3 at zero, more than four throws ArgumentException, and a null array throws
        // ArgumentNullException.
        m_NextQuestID = new uint[4];
        System.Array.Copy(_nextquestid, m_NextQuestID, _nextquestid.Length);
        m_QuestTitle = new string[10];
        m_QuestPurpose = new string[10];
		m_QuestContentText = new string[10];
        m_SortType = _sorttype;
        // The three text fields end up holding the caller's arrays themselves, not copies, so
        // later edits to those arrays are seen through this quest.
        m_QuestTitle = _questname;
        m_QuestPurpose = _questpurpose;
		m_QuestContentText = _questcontenttext;
        m_QuestIconNumber = _questiconnumber;
        m_AcceptTextID = _accepttextid;
        m_CompleteTextID = _completetextid;
        m_Complete = _questcomplete;
        m_Navi = _navi;
        m_DungoenID = _dunid;
        // Both dialogue queues start empty; the Set*Direct methods append to them.
        m_AcceptDirect = new Queue<QuestTalkDirect>();
        m_CompleteDirect = new Queue<QuestTalkDirect>();
    }

    /// <summary>
    /// QuestData is a struct, so calling this on a copy taken out of a collection changes only that
    /// copy; the copy must be written back for the change to stick.
    /// </summary>
    public void SetCompleteData(QuestCompleteData _complete)
    {
        m_Complete = new QuestCompleteData();
        m_Complete = _complete;
    }

    /// <summary>
    /// Appends each step in list order after anything already queued, creating the queue first when
    /// it is null, as it is in a default QuestData. An empty list leaves the queue untouched, still
    /// null if it was; a null list throws NullReferenceException.
    /// </summary>
    public void SetAcceptDirect(List<QuestTalkDirect> _direct)
    {
        for(int i=0; i<_direct.Count; i++)
        {
            if(m_AcceptDirect==null)
                m_AcceptDirect = new Queue<QuestTalkDirect>();
            m_AcceptDirect.Enqueue(_direct[i]);
        }
    }

    /// <summary>
    /// Same as SetAcceptDirect but for the completion dialogue queue.
    /// </summary>
    public void SetCompleteDirect(List<QuestTalkDirect> _direct)
    {
        for(int i=0; i<_direct.Count; i++)
        {
            if(m_CompleteDirect==null)
                m_CompleteDirect = new Queue<QuestTalkDirect>();
            m_CompleteDirect.Enqueue(_direct[i]);
        }
    }
}

/// <summary>
/// Like QuestData but without next-quest ids, sort type, dungeon id, dialogue text ids or dialogue
/// queues.
/// </summary>
public struct DailyQuestData
{
    public uint m_ID;
    public uint m_CompleteID;
    public string[] m_QuestTitle;
    public string[] m_QuestPurpose;
    public string[] m_QuestContentText;
    public int m_QuestIconNumber;
    public int m_Navi;
    public QuestCompleteData m_Complete;

    public DailyQuestData(uint _id, uint _completeid, string[] _questname, string[] _questpurpose, string[] _questcontenttext, int _questicon, int _navi, QuestCompleteData _questcomplete)
    {
        m_QuestTitle = new string[10];
        m_QuestPurpose = new string[10];
		m_QuestContentText = new string[10];
        m_ID = _id;
        m_CompleteID = _completeid;
        m_QuestTitle = _questname;
        m_QuestPurpose = _questpurpose;
        m_QuestContentText = _questcontenttext;
        m_QuestIconNumber = _questicon;
        m_Complete = _questcomplete;
        m_Navi = _navi;
    }

    public void SetCompleteData(QuestCompleteData _complete)
    {
        m_Complete = new QuestCompleteData();
        m_Complete = _complete;
    }
}

/// <summary>
/// Like QuestData without dialogue; here m_NextQuestID has only two slots, so a source array longer
/// than two throws in the constructor.
/// </summary>
public struct SpecialQuestData
{
    public uint m_ID;
    public uint m_CompleteID;
    public uint[] m_NextQuestID;
    public int m_SortType;
    public string[] m_QuestTitle;
    public string[] m_QuestPurpose;
    public string[] m_QuestContentText;
    public int m_QuestIconNumber;
    public int m_Navi;
    public uint m_DungoenID;
    public QuestCompleteData m_Complete;

    public SpecialQuestData(uint _id, uint _completeid, uint[] _nextquestid, int _sorttype, string[] _questname, string[] _questpurpose, string[] _questcontenttext, int _questiconnumber, int _navi, uint _dunid, QuestCompleteData _questcomplete)
    {
        m_ID = _id;
        m_CompleteID = _completeid;
        m_NextQuestID = new uint[2];
        System.Array.Copy(_nextquestid, m_NextQuestID, _nextquestid.Length);
        m_QuestTitle = new string[10];
        m_QuestPurpose = new string[10];
        m_QuestContentText = new string[10];
        m_SortType = _sorttype;
        m_QuestTitle = _questname;
        m_QuestPurpose = _questpurpose;
        m_QuestContentText = _questcontenttext;
        m_QuestIconNumber = _questiconnumber;
        m_Complete = _questcomplete;
        m_Navi = _navi;
        m_DungoenID = _dunid;
    }

    public void SetCompleteData(QuestCompleteData _complete)
    {
        m_Complete = new QuestCompleteData();
        m_Complete = _complete;
    }
}

/// <summary>
/// A reference type, unlike the structs above, so a change made through any holder of a QuestState
/// is seen by all of them.
/// </summary>
public class QuestState
{
    public uint m_QuestID;
    public bool m_FirstAccept;
    public bool m_FirstClear;
    public bool m_ClearQuest;
    public int m_CurNumberCondition;
    public bool m_FirstQuestNavi;

    public QuestState(uint _id)
    {
        m_QuestID = _id;
    }

    /// <summary>
    /// Marks the quest cleared; m_FirstAccept and m_CurNumberCondition keep their values.
    /// </summary>
    public void SetClear()
    {
        m_FirstClear = true;
        m_ClearQuest = true;
        m_FirstQuestNavi = true;
    }

    /// <summary>
    /// Sets the accept flag and clears the clear and navi flags, so accepting again after a clear
    /// resets those three.
    /// </summary>
    public void SetAccept()
    {
        m_FirstAccept = true;
        m_FirstClear = false;
        m_ClearQuest = false;
        m_FirstQuestNavi = false;
    }

    /// <summary>
    /// Clears all four flags, including m_FirstAccept, unlike SetAccept.
    /// </summary>
    public void SetDailyAccept()
    {
        m_FirstAccept = false;
        m_FirstClear = false;
        m_ClearQuest = false;
        m_FirstQuestNavi = false;
    }

    public void SetFirstAccept(bool _value)
    {
        m_FirstAccept = _value;
    }

    public void SetFirstClear(bool _value)
    {
        m_FirstClear = _value;
    }

    public void SetFirstQuestNavi(bool _value)
    {
        m_FirstQuestNavi = _value;
    }
}

#endregion

#region [대화 데이터]
public struct QuestTalkDirect
{
    public uint m_ID;
    public string m_PortraitResourceName;
    public string[] m_PortraitName;
    public string[] m_ContentText;
    public Common.eQuestPortraitPos m_PortraitPos;
    public uint m_NextID;

    /// <summary>
    /// This constructor keeps the caller's name and content arrays by reference.
    /// </summary>
    public QuestTalkDirect(uint _id, string _resourcename, string[] _name, string[] _content, Common.eQuestPortraitPos _pos, uint _nextid)
    {
        m_PortraitName = new string[10];
        m_ContentText = new string[10];
        m_ID = _id;
        m_PortraitResourceName = _resourcename;
        m_PortraitName = _name;
        m_ContentText = _content;
        m_PortraitPos = _pos;
        m_NextID = _nextid;
    }

    /// <summary>
    /// Builds ten-slot arrays and fills only the slot at index CStringManager.MemStringType; the
    /// other nine stay null, and an index outside 0 to 9 throws IndexOutOfRangeException.
    /// </summary>
    public QuestTalkDirect(uint _id, string _resourcename, string _name, string _content, Common.eQuestPortraitPos _pos, uint _nextid)
    {
        m_PortraitName = new string[10];
        m_ContentText = new string[10];
        m_ID = _id;
        m_PortraitResourceName = _resourcename;
        m_PortraitName[(int)CStringManager.MemStringType] = _name;
        m_ContentText[(int)CStringManager.MemStringType] = _content;
        m_PortraitPos = _pos;
        m_NextID = _nextid;
    }
}
#endregion

public struct QuestCompleteData
{
    public uint m_ID;
    public int m_ConditionType;
    public uint m_ConditionID;
    public int m_NumberCondition;
    public QuestReward[] m_Reward;

    public QuestCompleteData(uint _id, int _conditiontype, uint _conditionid, int _numbercondition, QuestReward[] _reward)
    {
        m_ID = _id;
        m_ConditionType = _conditiontype;
        m_ConditionID = _conditionid;
        m_NumberCondition = _numbercondition;
        // Rewards are copied element by element into a two-slot array; QuestReward is a struct, so
        // this is a real copy. One reward leaves slot 1 with every field zero, and three or more
        // throws ArgumentException.
        m_Reward = new QuestReward[2];
        System.Array.Copy(_reward, m_Reward, _reward.Length);
    }

    /// <summary>
    /// Replaces the rewards with a fresh two-slot copy, with the same limits as the constructor.
    /// </summary>
    public void SetRewardData(QuestReward[] _reward)
    {
        m_Reward = new QuestReward[2];
        System.Array.Copy(_reward, m_Reward, _reward.Length);
    }
}

public struct QuestReward
{
    public int m_Type;
    public uint m_RewardID;
    public int m_Valume;
    public int m_IconNumber;

    public QuestReward(int _type, uint _rewardid, int _valume, int _iconnumber)
    {
        m_Type = _type;
        m_RewardID = _rewardid;
        m_Valume = _valume;
        m_IconNumber = _iconnumber;
    }
}
