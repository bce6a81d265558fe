using Common;

/// <summary>
/// 상점 튜토리얼: the first lobby tutorial, after the battle tutorial (tutorial bit 2) and until
/// the dungeon tutorial that follows it is done (bit 4). Talk, the shop menu guide, the buy
/// guide in the shop, the exit guide; leaving the shop hands over to the dungeon tutorial.
/// </summary>
public class CShopTutorialManager : CStepTutorialManager<CShopTutorialManager, ShopTutorial>
{
    public CShopTutorialManager()
    {
        MemTalkBase = 3100;
        MemAutoSteps = new int[] { 1 };
    }

    /// <summary>
    /// At each lobby entry. A shop tutorial begun before a battle starts again from its talk:
    /// its guides went with the last scene.
    /// </summary>
    public void StartShopTalk()
    {
        long tutorial = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial;
        if ((tutorial & 2) == 0 || (tutorial & 4) != 0)
            return;
        if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState != DungeonTutorial.eEND_TUTORIAL)
            return;
        GoStep((int)ShopTutorial.eINTRO_TALK);
    }

    public void EndterShop() { GoStep((int)ShopTutorial.eINTRO_SHOP_BUY_VIEW); }

    /// <summary>
    /// The summon window of the tutorial's purchase was closed.
    /// </summary>
    public void CloseBuyView() { GoStep((int)ShopTutorial.eINTRO_SHOP_BUY_VIEW_CLOSE); }

    public void ExitShop()
    {
        EndTutorial();
        CSingleton<CDungeonTutorialManager>.GetInst.StartEnterDungeon();
    }

    protected override void OnStep(int step_)
    {
        switch (step_)
        {
            case (int)ShopTutorial.eINTRO_SHOP:
                OpenGuide<CGUIShopTutorial>("Tutorial_Shop", -1);
                break;
            case (int)ShopTutorial.eINTRO_SHOP_BUY_VIEW:
                CloseGuide<CGUIShopTutorial>();
                OpenGuide<CGUIShopBuyTutorial>("Tutorial_ShopBuy", -1);
                break;
            case (int)ShopTutorial.eINTRO_SHOP_BUY_VIEW_CLOSE:
                CloseGuide<CGUIShopBuyTutorial>();
                OpenGuide<CGUIShopExitTutorial>("Tutorial_ShopExit", -1);
                break;
        }
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUIShopTutorial>();
        CloseGuide<CGUIShopBuyTutorial>();
        CloseGuide<CGUIShopExitTutorial>();
    }
}
