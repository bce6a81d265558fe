using Common;

/// <summary>
/// 장비 돌파 튜토리얼 (opened by clearing dungeon 1104010; tutorial bits 262144 begun, 524288
/// done). Steps 2, 4 and 10 follow the talk before them; the others are reached from the item
/// upgrade, promotion and reward windows.
/// </summary>
public class CItemEvolutionTutorialManager : CStepTutorialManager<CItemEvolutionTutorialManager, ItemEvolutionTutorial>
{
    public CItemEvolutionTutorialManager()
    {
        MemStartBit = 262144;
        MemEndBit = 524288;
        MemTalkBase = 3600;
        MemAutoSteps = new int[] { 2, 4, 10 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }
    public void Tuto5() { GoStep(5); }
    public void Tuto6() { GoStep(6); }
    public void Tuto7() { GoStep(7); }
    public void Tuto8() { GoStep(8); }
    public void Tuto9() { GoStep(9); }

    /// <summary>
    /// Step 2 points at the lobby's inventory, where the item upgrade window opens (step 3).
    /// </summary>
    protected override void OnStep(int step_)
    {
        LobbyGuideStep(step_, 2, 7);
        // The promotion button sends nothing during the tutorial: its result shows the item the
        // tutorial's start brought (the one the promotion list shows then).
        NGUIItemUpgrade win = INGUIWinMgr.GetInst.FindWindow("NGUIItemUpgrade") as NGUIItemUpgrade;
        if (step_ == 7 && win != null)
            win.CompleteAck(eItemUpgradeTab.Promotion, 9223372036854775797L);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
    }
}
