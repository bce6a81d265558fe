using Common;

/// <summary>
/// 용병 진화 튜토리얼 (opened by clearing dungeon 1103005; tutorial bits 16384 begun, 32768 done).
/// Steps 2, 4 and 10 follow the talk before them; the others are reached from the upgrade,
/// evolution and result windows.
/// </summary>
public class CSoldierUpTutorialManager : CStepTutorialManager<CSoldierUpTutorialManager, SoldierUpTutorial>
{
    /// <summary> the soldier the tutorial's start brings (CGUISoldierUpgrade lists only it then) </summary>
    public const long TutorialSoldierPk = 9223372036854775797L;

    public CSoldierUpTutorialManager()
    {
        MemStartBit = 16384;
        MemEndBit = 32768;
        MemTalkBase = 3400;
        MemAutoSteps = new int[] { 2, 4, 10 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }
    public void Tuto5() { GoStep(5); }
    public void Tuto6() { GoStep(6); }
    public void Tuto7() { GoStep(7); }
    public void Tuto8() { GoStep(8); }
    public void Tuto9() { GoStep(9); }

    protected override void OnStep(int step_)
    {
        if (step_ == 2)
            OpenGuide<CGUISoldierUpTutorial>("Tutorial_SoldierUp", -1);
        else if (step_ == 3)
            CloseGuide<CGUISoldierUpTutorial>();
        else if (step_ >= 4 && step_ <= 8)
            OpenGuide<CGUISoldierEvolutionTutorial>("Tutorial_SoldierEvolution", step_ - 4);
        else if (step_ == 9)
            CloseGuide<CGUISoldierEvolutionTutorial>();
        // The evolution button sends nothing during the tutorial: its result shows the soldier the
        // tutorial's start brought (the one the upgrade window lists then).
        if (step_ == 7)
            CSingleton<CInventory_Packet>.GetInst.Tutorial_ReceiveGrowth(TutorialSoldierPk);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUISoldierUpTutorial>();
        CloseGuide<CGUISoldierEvolutionTutorial>();
    }
}
