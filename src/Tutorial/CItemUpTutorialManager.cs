using Common;

/// <summary>
/// 장비 강화 튜토리얼 (opened by clearing dungeon 1102005; tutorial bits 4096 begun, 8192 done).
/// Step 3 comes from the item upgrade window; the rest follows the talks.
/// </summary>
public class CItemUpTutorialManager : CStepTutorialManager<CItemUpTutorialManager, ItemUpTutorial>
{
    public CItemUpTutorialManager()
    {
        MemStartBit = 4096;
        MemEndBit = 8192;
        MemTalkBase = 3900;
        MemAutoSteps = new int[] { 2, 4, 5 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }

    /// <summary>
    /// Step 2 points at the lobby's inventory, where the item upgrade window opens (step 3).
    /// </summary>
    protected override void OnStep(int step_)
    {
        LobbyGuideStep(step_, 2, 7);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
    }
}
