using UnityEngine;

/// <summary>
/// Quest talk popup: the NPC lines of a quest, one after another.
/// </summary>
public class CNGUIQuestDirect : INGUIWin
{
    private System.Collections.Generic.Queue<QuestTalkDirect> MemTalks = new System.Collections.Generic.Queue<QuestTalkDirect>();
    public bool MemAfterTalk;

    /// <summary>
    /// The talk lines to show, in order; afterTalk_ marks the talk after the quest is done.
    /// </summary>
    public void SettingQueue(System.Collections.Generic.Queue<QuestTalkDirect> talks_, bool afterTalk_)
    {
        MemTalks = new System.Collections.Generic.Queue<QuestTalkDirect>(talks_);
        MemAfterTalk = afterTalk_;
    }
}
