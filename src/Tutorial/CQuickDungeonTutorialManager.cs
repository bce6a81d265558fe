using Common;

/// <summary>
/// 빠른 전투 튜토리얼 (tutorial bit 16 begun, which the soldier enchant tutorial's end sets; 32
/// done, sent with 64 that begins the item equip tutorial). Step 5 comes when the dungeon
/// window opens; leaving the battle ready window before step 6 has ended takes it back to 4.
/// </summary>
public class CQuickDungeonTutorialManager : CStepTutorialManager<CQuickDungeonTutorialManager, QuickDungeonTutorial>
{
    public CQuickDungeonTutorialManager()
    {
        MemStartBit = 16;
        MemEndBit = 32 | 64;
        MemTalkBase = 4000;
        MemAutoSteps = new int[] { 2, 3, 4, 6 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto5() { GoStep(5); }

    public void CloseTutorial()
    {
        if (TutorialState == QuickDungeonTutorial.eTUTORIAL_5 || TutorialState == QuickDungeonTutorial.eTUTORIAL_6)
        {
            TutorialState = QuickDungeonTutorial.eTUTORIAL_4;
        }
    }

    /// <summary>
    /// Step 4 points at the lobby's dungeon button, whose window brings step 5.
    /// </summary>
    protected override void OnStep(int step_)
    {
        LobbyGuideStep(step_, 4, 1);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
    }
}
