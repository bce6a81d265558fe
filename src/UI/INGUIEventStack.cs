using System.Collections.Generic;
using Common;

/// <summary>
/// The lobby's queue of things to show one after another once the lobby is up (attendance,
/// packages, content-open notices and their tutorials). Each is shown when nothing else is open;
/// its window or tutorial reports the end through ProgressEndEventStack and the next one follows.
/// </summary>
public class INGUIEventStack : CSingleton<INGUIEventStack>
{
    private List<eEventStack> MemStack = new List<eEventStack>();
    private eEventStack MemNowEvent;
    private bool MemFadeEnd;

    /// <summary>
    /// True from the first log-in until the lobby has queued the first-connection events.
    /// </summary>
    public bool FristPowerON;

    /// <summary>
    /// True while a queued event is on screen.
    /// </summary>
    public bool EventStackState;

    public void AddEventStack(eEventStack event_)
    {
        if (!MemStack.Contains(event_) && !(EventStackState && MemNowEvent == event_))
        {
            MemStack.Add(event_);
        }
    }

    /// <summary>
    /// The lobby opened: the first one after log-in queues the attendance and the first-connection
    /// package.
    /// </summary>
    public void ChackLobbyOpenStack()
    {
        MemFadeEnd = false;
        EventStackState = false;
        if (FristPowerON)
        {
            FristPowerON = false;
            AddEventStack(eEventStack.Attendance);
            AddEventStack(eEventStack.Packeage_FirstConnent);
        }
    }

    /// <summary>
    /// The lobby's fade-in ended: the queue may start.
    /// </summary>
    public void FadeEndStack()
    {
        MemFadeEnd = true;
    }

    /// <summary>
    /// A lost battle offers the level package on the way back to the lobby.
    /// </summary>
    public void LosePackView()
    {
        AddEventStack(eEventStack.Packeage_UserLevel);
    }

    public void ProgressEndEventStack(eEventStack event_)
    {
        MemStack.Remove(event_);
        if (EventStackState && MemNowEvent == event_)
        {
            EventStackState = false;
        }
    }

    public void Update()
    {
        if (!MemFadeEnd || EventStackState || MemStack.Count == 0)
        {
            return;
        }
        if (INGUIWinMgr.GetInst.MemOpenLoadList.Count != 0 || INGUIWinMgr.GetInst.MemOpenWindowList.Count != 0 || INGUIWinMgr.GetInst.MemOpenPopupList.Count != 0)
        {
            return;
        }

        MemNowEvent = MemStack[0];
        MemStack.RemoveAt(0);
        EventStackState = true;

        switch (MemNowEvent)
        {
            case eEventStack.Attendance:
                INGUIWinMgr.GetInst.OpenWindow("CGUIAttendanceCheck");
                break;
            case eEventStack.PlayerLevelUp:
                INGUIWinMgr.GetInst.OpenWindow("CGUIPlayerLevelUpWin");
                break;
            case eEventStack.Packeage_FirstConnent:
                INGUIWinMgr.GetInst.OpenWindow("CGUIPackagePopup", 0);
                break;
            case eEventStack.Packeage_UserLevel:
                INGUIWinMgr.GetInst.OpenWindow("CGUIPackagePopup", 1);
                break;
            case eEventStack.ArenaDefencInfo:
                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_ArenaDefense);
                break;
            case eEventStack.DestinyTower:
                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_DesintyTower);
                break;
            case eEventStack.HellDungeon:
                INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungeonOpenEftWin");
                break;
            case eEventStack.DailyDungeon:
                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_DailyDungeon);
                break;
            case eEventStack.Guild:
                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_Guild);
                break;
            case eEventStack.RaidBoss:
                INGUIWinMgr.GetInst.OpenWindow("CGUIRaidAppearWin");
                break;
        }
    }
}
