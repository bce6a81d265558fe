/*
 * Shared base for tutorials that move through numbered NPC lines. The constructor picks one of
 * three tutorial windows by name and binds the NPC tap to NpcBtn. TutorialRenew shows the line for
 * a stage, records that stage in CGUITutorialMgr, and hands over to Finish once the number passes
 * the last stage. Finish runs TutorialEnd, which saves and closes at most once, then resets the
 * manager if it still points at this kind.
 */
using UnityEngine;

/// <summary>
/// 단계형 튜토리얼 공통 (the CTutorial_* steps that CGUITutorialMgr creates): each stage shows
/// the NPC with its line from the tutorial text table (MemTextBase + stage); a tap on the NPC
/// goes to the next stage, and the game's windows move it on through CGUITutorialMgr's Process
/// calls. Past the last stage the tutorial ends: its save point is written, its window closes
/// and CGUITutorialMgr goes back to no tutorial.
/// </summary>
public abstract class CTutorialNpcStep : CTutorialState
{
    protected Common.eTutorial MemKind;
    protected int MemLastStage;
    protected uint MemTextBase;
    string MemWinName;
    bool MemEnd = false;

    protected CTutorialNpcStep(Common.eTutorial kind_, int laststage_, string winname_)
    {
        MemKind = kind_;
        MemLastStage = laststage_;
        // Text keys are kind times 100 plus stage. A kind whose value is 3 reads stage 2 from key
        // 302, so a stage number of 100 or more reads a key of the next kind.
        MemTextBase = (uint)kind_ * 100;
        MemWinName = winname_;

        // Only the window field for winname_ is set, and ShowNpc tests them in order. Any unknown
        // name falls to the lobby tutorial window.
        switch (winname_)
        {
            case "CGUIBattleTutorialWin":
                MemBattleTutorialWin = CSingleton<CGUITutorialMgr>.GetInst.GetBattleTutorialWin();
                MemBattleTutorialWin.NpcBgBtnSetting(NpcBtn);
                break;
            case "CGUITowntutorialWin":
                MemTownTutorialWin = CSingleton<CGUITutorialMgr>.GetInst.GetTownTutorialWin();
                MemTownTutorialWin.NpcBgBtnSetting(NpcBtn);
                break;
            default:
                MemTutorialWin = INGUIWinMgr.GetInst.MemPopupList["CGUITutorialWin"] as CGUITutorialWin;
                UIEventListener.Get(MemTutorialWin.GetNpcWin().GetBgBtn().gameObject).onClick = NpcBtn;
                break;
        }
    }

    public override void TutorialStart()
    {
        // All three windows are closed first; the renew below reopens only this tutorial's NPC.
        TutorialWinClose();
        BattleTutorialWinClose();
        TownTutorialWinClose();
        // Starts from the stage the manager holds, so a restarted tutorial resumes where it
        // stopped.
        TutorialRenew(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
    }

    public override void TutorialRenew(int number_)
    {
        // After the end no stage is shown, even if a late tap or Process call arrives.
        if (MemEnd)
            return;
        if (number_ > MemLastStage)
        {
            Finish();
            return;
        }

        MemProcessNumber = number_;
        // Stored in the manager so that reopening the window redraws this stage.
        CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = number_;

        CTutorialData data;
        string text = string.Empty;
        // A missing key leaves the text empty, which hides the NPC and its background for that
        // stage. Found text is picked by the current language index.
        if (CSingleton<COtherXMLParser>.GetInst.MemTutorialData.TryGetValue(MemTextBase + (uint)number_, out data))
        {
            text = data.Text[(int)CStringManager.MemStringType];
        }
        ShowNpc(text);
    }

    void ShowNpc(string text_)
    {
        bool show = !string.IsNullOrEmpty(text_);
        if (MemTutorialWin != null)
        {
            MemTutorialWin.MainBgActive(show);
            if (show) { MemTutorialWin.NpcMainWin_TextUIRenew(text_); MemTutorialWin.NpcWinOpen(0); }
            else MemTutorialWin.NpcWinClose();
        }
        else if (MemBattleTutorialWin != null)
        {
            MemBattleTutorialWin.InvisibleBgActive(show);
            if (show) { MemBattleTutorialWin.NpcMainWin_TextUIRenew(text_); MemBattleTutorialWin.NpcWinOpen(0); }
            else MemBattleTutorialWin.NpcWinClose();
        }
        else if (MemTownTutorialWin != null)
        {
            if (show) { MemTownTutorialWin.NpcMainWin_TextUIRenew(text_); MemTownTutorialWin.NpcWinOpen(0); }
            else MemTownTutorialWin.NpcWinClose();
        }
    }

    public override void TutorialEnd()
    {
        if (MemEnd)
            return;
        MemEnd = true;
        MemProcessNumber = 0;
        // The save key is the kind's enum name, saved with the value 1.
        CSingleton<CGUITutorialMgr>.GetInst.TutorialSavePoint(MemKind.ToString(), 1);
        INGUIWinMgr.GetInst.ClouseWindow(MemWinName);
    }

    void Finish()
    {
        TutorialEnd();
        // Reset only if the manager still names this kind, so a tutorial already started in its
        // place keeps its state.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == MemKind)
        {
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.None;
            CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = 0;
        }
    }

    CGUITutorial_NPCWin GetNpcWin()
    {
        if (MemTutorialWin != null) return MemTutorialWin.GetNpcWin();
        if (MemBattleTutorialWin != null) return MemBattleTutorialWin.GetNpcWin();
        // The town window has no NPC lookup here, so in town every tap moves straight to the next
        // stage.
        return null;
    }

    void NpcBtn(GameObject ptr_, object obj_)
    {
        CGUITutorial_NPCWin npc = GetNpcWin();
        // If TextPrintSkip returns true, the tap is used up and the stage does not change;
        // otherwise the next stage is shown.
        if (npc != null && npc.TextPrintSkip())
            return;
        TutorialRenew(MemProcessNumber + 1);
    }
}
