using System;
using UnityEngine;

/// <summary>
/// 로비 단계 튜토리얼 공통: the lobby tutorials walk their step enum in order, step n being
/// the enum value n and the last value (eEND_TUTORIAL) meaning "not running". Each step starts
/// its talk (talk number MemTalkBase + n, when the dialogue table holds one) and shows its guide
/// window; a step that no window of the game triggers follows by itself once the talk before it
/// is read. The tutorial bits are the user's Tutorial flags on the server: the start bit keeps a
/// begun tutorial resuming at each lobby entry, the end bit closes it for good.
/// </summary>
public class CStepTutorialManager<T, E> : CSingleton<T>
    where T : class, new()
    where E : struct, Enum
{
    public E TutorialState = (E)Enum.ToObject(typeof(E), EndIndex);

    protected long MemStartBit = 0;
    protected long MemEndBit = 0;
    protected int MemTalkBase = 0;
    /// <summary> steps that follow the one before by themselves </summary>
    protected int[] MemAutoSteps = new int[0];

    bool MemWaitLobby = false;
    bool MemTalking = false;

    static int EndIndex
    {
        get { return Enum.GetValues(typeof(E)).Length - 1; }
    }

    protected int Step
    {
        get { return Convert.ToInt32(TutorialState); }
    }

    public void SetTutorialState(E state_)
    {
        TutorialState = state_;
    }

    /// <summary>
    /// The dungeon or battle that opens this tutorial was played: it starts back in the lobby.
    /// </summary>
    public void StartTutorial()
    {
        if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & MemEndBit) != 0)
            return;
        if (Step != EndIndex)
            return;
        TutorialState = (E)Enum.ToObject(typeof(E), 0);
        MemWaitLobby = true;
    }

    /// <summary>
    /// The battle was lost: the tutorial waits for the next clear.
    /// </summary>
    public void EndBattle()
    {
        MemWaitLobby = false;
        TutorialState = (E)Enum.ToObject(typeof(E), EndIndex);
    }

    public virtual void EndTutorial()
    {
        MemWaitLobby = false;
        MemTalking = false;
        OnEnd();
        if (MemEndBit != 0)
        {
            CSingleton<ServerManager>.GetInst.SendTutorial(MemEndBit);
        }
        TutorialState = (E)Enum.ToObject(typeof(E), EndIndex);
    }

    /// <summary>
    /// Every lobby frame.
    /// </summary>
    public void Update()
    {
        if (MemWaitLobby)
        {
            MemWaitLobby = false;
            if (MemStartBit != 0)
            {
                CSingleton<ServerManager>.GetInst.SendTutorial(MemStartBit);
            }
            GoStep(1);
            return;
        }

        int step = Step;
        if (step >= EndIndex)
            return;

        if (MemTalking)
        {
            if (CSingleton<CTalkTutorialManager>.GetInst.IsTalk() == false)
                return;
            MemTalking = false;
        }

        if (Array.IndexOf(MemAutoSteps, step + 1) >= 0)
        {
            GoStep(step + 1);
        }
    }

    protected void GoStep(int step_)
    {
        MemWaitLobby = false;
        if (step_ >= EndIndex)
        {
            EndTutorial();
            return;
        }
        TutorialState = (E)Enum.ToObject(typeof(E), step_);
        MemTalking = true;
        CSingleton<CTalkTutorialManager>.GetInst.StartTalk(MemTalkBase + step_);
        OnStep(step_);
    }

    /// <summary>
    /// Shows the guide of a step.
    /// </summary>
    protected virtual void OnStep(int step_)
    {
    }

    /// <summary>
    /// Takes the guides away when the tutorial ends.
    /// </summary>
    protected virtual void OnEnd()
    {
    }

    /// <summary>
    /// Opens the guide window W (made from its prefab on first use) at panel set_, or with no
    /// panel when set_ is below 0.
    /// </summary>
    protected void OpenGuide<W>(string prefab_, int set_) where W : INGUIWin, new()
    {
        string name = typeof(W).Name;
        if (INGUIWinMgr.GetInst.FindWindow(name) == null)
        {
            INGUIWinFactory.Create<W>(prefab_, 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        }
        if (set_ < 0)
            INGUIWinMgr.GetInst.OpenWindow(name);
        else
            INGUIWinMgr.GetInst.OpenWindow(name, set_);
    }

    /// <summary>
    /// Opens the lobby guide (the tutorial window's copy of the lobby's buttons) showing only the
    /// lobby button button_ (CGUITutorialWin.MainLobby_Tutorial: 1 dungeon, 7 inventory, ...).
    /// </summary>
    protected void LobbyGuide(int button_)
    {
        CGUITutorialWin win = INGUIWinMgr.GetInst.FindWindow("CGUITutorialWin") as CGUITutorialWin;
        if (win == null)
            return;
        INGUIWinMgr.GetInst.OpenWindow("CGUITutorialWin");
        win.MainLobby_Tutorial(button_);
        win.LobbyWinOpen();
    }

    /// <summary>
    /// The lobby guide to button button_ at step guide_, taken away at the step after it (reached
    /// from the window that button opens).
    /// </summary>
    protected void LobbyGuideStep(int step_, int guide_, int button_)
    {
        if (step_ == guide_)
            LobbyGuide(button_);
        else if (step_ == guide_ + 1)
            CloseGuide<CGUITutorialWin>();
    }

    protected void CloseGuide<W>() where W : INGUIWin
    {
        string name = typeof(W).Name;
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow(name);
        if (win != null && win.MemOpen)
        {
            INGUIWinMgr.GetInst.ClouseWindow(name);
        }
    }
}
