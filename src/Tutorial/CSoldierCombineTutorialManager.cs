using Common;

/// <summary>
/// 용병 조합 튜토리얼 (opened by clearing dungeon 1102008; tutorial bits 65536 begun, 131072
/// done). Steps 2, 5 and 11 follow the talk before them; the combine window steps back from 6 to
/// 5 and from 7 to 6 when a chosen material is taken out again.
/// </summary>
public class CSoldierCombineTutorialManager : CStepTutorialManager<CSoldierCombineTutorialManager, SoldierCombineTutorial>
{
    public CSoldierCombineTutorialManager()
    {
        MemStartBit = 65536;
        MemEndBit = 131072;
        MemTalkBase = 3500;
        MemAutoSteps = new int[] { 2, 5, 11 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }
    public void Tuto4() { GoStep(4); }
    public void Tuto6() { GoStep(6); }
    public void Tuto7() { GoStep(7); }
    public void Tuto8() { GoStep(8); }
    public void Tuto9() { GoStep(9); }
    public void Tuto10() { GoStep(10); }

    protected override void OnStep(int step_)
    {
        if (step_ == 2)
            OpenGuide<CGUISoldierUpTutorial>("Tutorial_SoldierUp", -1);
        else if (step_ == 3)
            CloseGuide<CGUISoldierUpTutorial>();
        else if (step_ >= 4 && step_ <= 9)
            OpenGuide<CGUISoldierCombineTutorial>("Tutorial_SoldierCombine", step_ - 4);
        else if (step_ == 10)
            CloseGuide<CGUISoldierCombineTutorial>();
        // The combine button sends nothing during the tutorial: its result shows the pair chosen.
        if (step_ == 8)
            CSingleton<CInventory_Packet>.GetInst.Tutorial_ReceiveGrowth(CSoldierUpTutorialManager.TutorialSoldierPk);
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUISoldierUpTutorial>();
        CloseGuide<CGUISoldierCombineTutorial>();
    }
}
