using Common;

/// <summary>
/// 스킬북 조합 튜토리얼 (opened by clearing dungeon 1101010; tutorial bits 1024 begun, 2048
/// done). The combine guide walks its six panels from step 3 to 8; the reward popup gives steps
/// 9 and 10, and the tutorial ends once the last talk is read.
/// </summary>
public class CSkillBookCombineTutorialManager : CStepTutorialManager<CSkillBookCombineTutorialManager, SkillBookCombineTutorial>
{
    public CSkillBookCombineTutorialManager()
    {
        MemStartBit = 1024;
        MemEndBit = 2048;
        MemTalkBase = 3700;
        MemAutoSteps = new int[] { 2, 4, 5, 6, 7, 8, 11 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }
    public void Tuto9() { GoStep(9); }
    public void Tuto10() { GoStep(10); }

    /// <summary>
    /// Step 2 points at the lobby's inventory, where the item upgrade window opens (step 3).
    /// </summary>
    protected override void OnStep(int step_)
    {
        LobbyGuideStep(step_, 2, 7);
        if (step_ >= 3 && step_ <= 8)
            OpenGuide<CGUISkillCombineTutorial>("Tutorial_SkillCombine", step_ - 3);
        else if (step_ == 9)
            CloseGuide<CGUISkillCombineTutorial>();
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
        CloseGuide<CGUISkillCombineTutorial>();
    }
}
