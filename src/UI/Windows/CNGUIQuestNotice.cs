using UnityEngine;

/// <summary>
/// Quest notice popup (QuestManager.OpenQuestClearNaviPopup): a quest met and waiting for its reward,
/// the one QuestManager.JustCheckNavi picked. Its button marks the notices seen
/// (QuestManager.NaviDirectClear) and opens the quest window on that quest; its close button only marks
/// them seen.
/// </summary>
public class CNGUIQuestNotice : INGUIWin
{
    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("OkBtn").gameObject).onClick = delegate
        {
            Done();
            CSingleton<QuestManager>.GetInst.SetQuestTap();
            INGUIWinMgr.GetInst.OpenWindow("CNGUIQuest");
        };
        UIEventListener.Get(MemWin.transform.FindChild("CloseBtn").gameObject).onClick = delegate { Done(); };
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        QuestManager quests = CSingleton<QuestManager>.GetInst;
        uint id = quests.m_NoticeDirectQuestID;
        string[] title = quests.m_AcceptQuest.ContainsKey(id) ? quests.m_AcceptQuest[id].m_QuestTitle
            : quests.m_AcceptDailyQuest.ContainsKey(id) ? quests.m_AcceptDailyQuest[id].m_QuestTitle
            : quests.m_AcceptSpecialQuest.ContainsKey(id) ? quests.m_AcceptSpecialQuest[id].m_QuestTitle : null;
        MemWin.transform.FindChild("Label").GetComponent<UILabel>().text = title == null ? string.Empty : title[(int)CStringManager.MemStringType];
    }

    private void Done()
    {
        CSingleton<QuestManager>.GetInst.NaviDirectClear();
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIQuestNotice");
    }
}
