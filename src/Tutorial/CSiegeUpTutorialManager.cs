using Common;

/// <summary>
/// 마법공학 강화 튜토리얼 (opened by a siege battle's result; tutorial bits 1048576 begun,
/// 2097152 done). The lobby guide points at the siege upgrade menu, then the enchant guide
/// shows its three panels.
/// </summary>
public class CSiegeUpTutorialManager : CStepTutorialManager<CSiegeUpTutorialManager, SiegeUpTutorial>
{
    public CSiegeUpTutorialManager()
    {
        MemStartBit = 1048576;
        MemEndBit = 2097152;
        MemTalkBase = 3800;
        MemAutoSteps = new int[] { 2, 4, 6, 7, 8 };
    }

    public void Tuto1() { GoStep(1); }
    public void Tuto3() { GoStep(3); }
    public void Tuto5() { GoStep(5); }

    protected override void OnStep(int step_)
    {
        switch (step_)
        {
            case 2:
                OpenGuide<CGUISiegeUpTutorial>("Tutorial_SiegeUp", -1);
                break;
            case 3:
                CloseGuide<CGUISiegeUpTutorial>();
                OpenGuide<GUISiegeEnchantTutorial>("Tutorial_SiegeEnchant", 0);
                break;
            case 5:
                OpenGuide<GUISiegeEnchantTutorial>("Tutorial_SiegeEnchant", 1);
                break;
            case 6:
                OpenGuide<GUISiegeEnchantTutorial>("Tutorial_SiegeEnchant", 2);
                break;
            case 8:
                CloseGuide<GUISiegeEnchantTutorial>();
                break;
        }
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUISiegeUpTutorial>();
        CloseGuide<GUISiegeEnchantTutorial>();
    }
}
