using Common;

/// <summary>
/// 용병 강화 튜토리얼 (tutorial bit 8 begun, which the dungeon tutorial's end sets; 16 done).
/// It waits at eEND_BATTLE_EXIT until the lobby, points at the upgrade menu, and then follows
/// the upgrade window, the material choice and the enchant effect.
/// </summary>
public class CSoldierEnchantTutorialManager : CStepTutorialManager<CSoldierEnchantTutorialManager, SoldierEnchantTutorial>
{
    public CSoldierEnchantTutorialManager()
    {
        MemStartBit = 8;
        MemEndBit = 16;
        MemTalkBase = 3300;
        MemAutoSteps = new int[] { 1 };
    }

    public void InitTutorial()
    {
        TutorialState = SoldierEnchantTutorial.eEND_BATTLE_EXIT;
    }

    public void EnchantExplain() { GoStep((int)SoldierEnchantTutorial.eEnd_Explain); }
    public void SelectEnchantChar() { GoStep((int)SoldierEnchantTutorial.eSEL_ENCHANT_CHAR); }
    public void SelectEnchantMaterial() { GoStep((int)SoldierEnchantTutorial.eENCHANT_MATERIAL); }
    public void StartEnchant() { GoStep((int)SoldierEnchantTutorial.eSTART_ENCHANT_EFC); }
    public void EndEnchantEFC() { GoStep((int)SoldierEnchantTutorial.eEND_ENCHANT_EFC); }
    public void ExitEnchantWin() { GoStep((int)SoldierEnchantTutorial.eEXIT_ENCHANT_WIN); }

    protected override void OnStep(int step_)
    {
        if (step_ == (int)SoldierEnchantTutorial.eOPEN_ENCHANT)
            OpenGuide<CGUISoldierUpTutorial>("Tutorial_SoldierUp", -1);
        else
            CloseGuide<CGUISoldierUpTutorial>();
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUISoldierUpTutorial>();
    }
}
