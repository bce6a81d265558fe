using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Quest talk popup: the NPC lines of a quest (or a battle's talk), one after another. Each line shows
/// its speaker, text and portrait on its side; the next button (or the talk box) goes to the next line,
/// and the popup closes after the last one or at its close button. The lines may be handed in before the
/// popup is loaded; it starts on them when it is.
/// </summary>
public class CNGUIQuestDirect : INGUIWin
{
    private Queue<QuestTalkDirect> MemTalks = new Queue<QuestTalkDirect>();
    public bool MemAfterTalk;
    private UILabel MemName;
    private UILabel MemText;
    private UISprite[] MemPortraits = new UISprite[2];

    public override void Init()
    {
        MemName = MemWin.transform.FindChild("TalkBox/Name").GetComponent<UILabel>();
        MemText = MemWin.transform.FindChild("TalkBox/Label").GetComponent<UILabel>();
        MemPortraits[0] = MemWin.transform.FindChild("Portrait_Left").GetComponent<UISprite>();
        MemPortraits[1] = MemWin.transform.FindChild("Portrait_Right").GetComponent<UISprite>();
        UIEventListener.Get(MemWin.transform.FindChild("TalkBox").gameObject).onClick = delegate { NextTalk(); };
        UIEventListener.Get(MemWin.transform.FindChild("NextBtn").gameObject).onClick = delegate { NextTalk(); };
        UIEventListener.Get(MemWin.transform.FindChild("CloseBtn").gameObject).onClick = delegate { MemTalks.Clear(); NextTalk(); };
        base.Init();
        if (MemTalks.Count > 0)
            NextTalk();
    }

    /// <summary>
    /// The talk lines to show, in order; afterTalk_ marks the talk after the quest is done.
    /// </summary>
    public void SettingQueue(Queue<QuestTalkDirect> talks_, bool afterTalk_)
    {
        MemTalks = new Queue<QuestTalkDirect>(talks_);
        MemAfterTalk = afterTalk_;
        if (MemInit)
            NextTalk();
    }

    /// <summary>Shows the next line, or closes the popup when none is left.</summary>
    public void NextTalk()
    {
        if (MemTalks.Count == 0)
        {
            if (MemOpen)
                INGUIWinMgr.GetInst.ClouseWindow("CNGUIQuestDirect");
            return;
        }
        QuestTalkDirect talk = MemTalks.Dequeue();
        int lang = (int)CStringManager.MemStringType;
        MemName.text = talk.m_PortraitName[lang];
        MemText.text = talk.m_ContentText[lang];
        for (int i = 0; i < MemPortraits.Length; i++)
        {
            MemPortraits[i].gameObject.SetActive(talk.m_PortraitPos == (i == 0 ? Common.eQuestPortraitPos.Left : Common.eQuestPortraitPos.Right));
            MemPortraits[i].spriteName = talk.m_PortraitResourceName;
        }
    }
}
