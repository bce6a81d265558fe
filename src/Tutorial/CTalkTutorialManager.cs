using UnityEngine;

/// <summary>
/// 튜토리얼 연출 대화: plays the scripted talks of the tutorials from the tutorial dialogue
/// table. A talk is the line StartTalk names and the lines after it whose Order goes on
/// counting up; each tap on the NPC shows the rest of a line still typing, or the next line.
/// IsTalk answers true once the talk has been read to its end (the battle and lobby
/// tutorials hold their step until it does), and it types the running line on each call.
/// </summary>
public class CTalkTutorialManager : CSingleton<CTalkTutorialManager>
{
    CTutorialNPCView MemNPC = null;
    int MemTalkIndex = 0;
    bool MemTalkEnd = true;
    System.Action MemOnEnd = null;

    public void StartTalk(int index_)
    {
        StartTalk(index_, null);
    }

    /// <summary>
    /// As StartTalk, and end_ runs once the talk has been read (at once for a talk the table
    /// does not hold).
    /// </summary>
    public void StartTalk(int index_, System.Action end_)
    {
        // A new talk ends the one still running.
        CloseTalk();
        if (!MemTalkEnd)
            EndTalk();
        MemOnEnd = end_;

        CTutorialDialogue talk = CSingleton<COtherXMLParser>.GetInst.GetTutorialTalk(index_);
        if (talk == null)
        {
            // A talk the table does not hold is over at once.
            EndTalk();
            return;
        }

        MemTalkEnd = false;
        MemNPC = new CTutorialNPCView();
        MemNPC.CreateNPCObj(1);
        UIEventListener.Get(MemNPC.TouchEventObj()).onClick = TalkTouch;
        ShowLine(talk);
        MemNPC.HideNPC(true);
        MemNPC.NpcAniStart();
    }

    public bool IsTalk()
    {
        if (MemNPC != null)
        {
            MemNPC.ProgressTxt();
        }
        return MemTalkEnd;
    }

    void ShowLine(CTutorialDialogue talk_)
    {
        MemTalkIndex = talk_.Index;
        int lang = (int)CStringManager.MemStringType;
        MemNPC.SetSpeaker(talk_.NpcName[lang], talk_.TexName);
        MemNPC.ViewNPC(talk_.Talk[lang]);
    }

    void TalkTouch(GameObject obj_, object data_)
    {
        if (MemNPC == null || MemNPC.CanNext() == false)
            return;

        CTutorialDialogue now = CSingleton<COtherXMLParser>.GetInst.GetTutorialTalk(MemTalkIndex);
        CTutorialDialogue next = CSingleton<COtherXMLParser>.GetInst.GetTutorialTalk(MemTalkIndex + 1);
        if (now != null && next != null && next.Order > now.Order)
        {
            ShowLine(next);
            return;
        }

        CloseTalk();
        EndTalk();
    }

    void EndTalk()
    {
        MemTalkEnd = true;
        System.Action end = MemOnEnd;
        MemOnEnd = null;
        if (end != null)
            end();
    }

    void CloseTalk()
    {
        if (MemNPC != null)
        {
            MemNPC.DeleteNPC();
            MemNPC = null;
        }
    }
}
