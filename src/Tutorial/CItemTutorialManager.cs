using Common;

/// <summary>
/// 장비 장착 튜토리얼 (tutorial bit 64 begun; 128 done, sent with 256 that begins the skill book
/// tutorial): open an item, equip it, close the inventory.
/// </summary>
public class CItemTutorialManager : CStepTutorialManager<CItemTutorialManager, SetItemTutorial>
{
    public CItemTutorialManager()
    {
        MemStartBit = 64;
        MemEndBit = 128 | 256;
        MemTalkBase = 4100;
    }

    public void InitTutorial() { GoStep((int)SetItemTutorial.eEQUIP_ITEM_POPUP); }
    public void NewStart_Lobby() { GoStep((int)SetItemTutorial.eEQUIP_ITEM_POPUP); }
    public void EquipItem() { GoStep((int)SetItemTutorial.eEQUIP_ITEM); }
    public void ExitItem() { GoStep((int)SetItemTutorial.eEXIT_EQUIP_ITEM); }

    /// <summary>
    /// The first step points at the lobby's inventory, where the item is equipped.
    /// </summary>
    protected override void OnStep(int step_)
    {
        if (step_ == (int)SetItemTutorial.eEQUIP_ITEM_POPUP)
            LobbyGuide(7);
        else
            CloseGuide<CGUITutorialWin>();
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
    }
}
