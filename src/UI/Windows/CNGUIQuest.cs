using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Quest window: a tab for each quest list (story, daily, special), the accepted quests of the tab one
/// row each (title, purpose, progress against the count its complete data asks, the reward), and a
/// claim button on each met quest, which asks the server for the reward (QuestManager.QuestCompleteReq).
/// It opens on the tab and quest QuestManager.SetQuestTap picked and follows the manager's refreshes; the
/// first row's quest plays its talk once (QuestManager.QuestSlotPush). A language change shows the texts again.
/// </summary>
public class CNGUIQuest : INGUIWin
{
    private static readonly string[] MemTabNames = { "Tap_Story", "Tap_Daily", "Tap_Special" };
    private eQuestType MemTab = eQuestType.StoryQuest;
    private Transform MemGrid;

    public override void Init()
    {
        MemGrid = MemWin.transform.FindChild("QuestList/Grid");
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = delegate { INGUIWinMgr.GetInst.ClouseWindow("CNGUIQuest"); };
        for (int i = 0; i < MemTabNames.Length; i++)
        {
            UIEventListener tab = UIEventListener.Get(MemWin.transform.FindChild(MemTabNames[i]).gameObject);
            tab.parameter = (eQuestType)i;
            tab.onClick = delegate(GameObject go_, object data_) { MemTab = (eQuestType)data_; QuestGUIRefresh(); };
        }
        CSingleton<QuestManager>.GetInst.RefreshQuestInfo += delegate { if (MemOpen && MemWin != null) QuestGUIRefresh(); };
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        if (INGUIWinMgr.GetInst.m_QuestTabState != eQuestType.Max)
            MemTab = INGUIWinMgr.GetInst.m_QuestTabState;
        QuestGUIRefresh();
    }

    /// <summary>The quests' texts are the tables' ones of the language: an open window shows them again.</summary>
    public override void LanguageSetting()
    {
        if (MemOpen && MemWin != null)
            QuestGUIRefresh();
    }

    public void QuestGUIRefresh()
    {
        QuestManager quests = CSingleton<QuestManager>.GetInst;
        for (int i = 0; i < MemTabNames.Length; i++)
        {
            List<uint> tabList = new List<uint>();
            quests.GetAcceptQuestList((eQuestType)i, ref tabList);
            Transform tab = MemWin.transform.FindChild(MemTabNames[i]);
            tab.GetComponent<UIImagesIcon>().sellectIconNum = i == (int)MemTab ? 1 : 0;
            tab.FindChild("New").gameObject.SetActive(tabList.Exists(id => quests.GetQuestIsClear((eQuestType)i, id)));
        }
        List<uint> list = new List<uint>();
        quests.GetAcceptQuestList(MemTab, ref list);
        for (int i = 0; i < list.Count; i++)
            SetSlot(MemGrid.FindChild("Slot_" + i), list[i]);
        for (int i = 0; i < MemGrid.childCount; i++)
            MemGrid.GetChild(i).gameObject.SetActive(i < list.Count);
        if (list.Count > 0)
            quests.QuestSlotPush(MemTab, list.Contains(INGUIWinMgr.GetInst.m_PushQuestId) ? INGUIWinMgr.GetInst.m_PushQuestId : list[0]);
    }

    private void SetSlot(Transform slot_, uint id_)
    {
        QuestManager quests = CSingleton<QuestManager>.GetInst;
        string[] title, purpose;
        QuestCompleteData complete;
        switch (MemTab)
        {
            case eQuestType.StoryQuest:
                title = quests.m_AcceptQuest[id_].m_QuestTitle;
                purpose = quests.m_AcceptQuest[id_].m_QuestPurpose;
                complete = quests.m_AcceptQuest[id_].m_Complete;
                break;
            case eQuestType.DailyQuest:
                title = quests.m_AcceptDailyQuest[id_].m_QuestTitle;
                purpose = quests.m_AcceptDailyQuest[id_].m_QuestPurpose;
                complete = quests.m_AcceptDailyQuest[id_].m_Complete;
                break;
            default:
                title = quests.m_AcceptSpecialQuest[id_].m_QuestTitle;
                purpose = quests.m_AcceptSpecialQuest[id_].m_QuestPurpose;
                complete = quests.m_AcceptSpecialQuest[id_].m_Complete;
                break;
        }
        bool clear = quests.GetQuestIsClear(MemTab, id_);
        int lang = (int)CStringManager.MemStringType;
        slot_.gameObject.SetActive(true);
        slot_.FindChild("Title").GetComponent<UILabel>().text = title[lang];
        slot_.FindChild("Purpose").GetComponent<UILabel>().text = purpose[lang];
        int now = Mathf.Min(quests.m_AcceptQuestState[id_].m_CurNumberCondition, complete.m_NumberCondition);
        slot_.FindChild("Progress").GetComponent<UILabel>().text = (clear ? complete.m_NumberCondition : now) + "/" + complete.m_NumberCondition;
        slot_.FindChild("Reward").GetComponent<UILabel>().text = "x" + complete.m_Reward[0].m_Valume;
        GameObject claim = slot_.FindChild("ClaimBtn").gameObject;
        claim.SetActive(clear);
        slot_.FindChild("GrayBtn").gameObject.SetActive(!clear);
        UIEventListener.Get(claim).onClick = delegate { quests.QuestCompleteReq(id_); };
    }
}
