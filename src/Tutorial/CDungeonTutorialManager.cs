using Common;

/// <summary>
/// 던전 입장 튜토리얼, after the shop tutorial: enter the part map, open the formation, place
/// the two soldiers (the battle ready window moves 10/11 and 20/21 back and forth as a soldier
/// is picked up and dropped), start the battle. Its end marks tutorial bit 4 and begins the
/// soldier enchant tutorial (bit 8).
/// </summary>
public class CDungeonTutorialManager : CStepTutorialManager<CDungeonTutorialManager, DungeonTutorial>
{
    public CDungeonTutorialManager()
    {
        MemEndBit = 4 | 8;
        MemTalkBase = 3200;
        // The placed formation's talk read, the battle start step follows: the ready window's
        // auto formation, the other way there, is blocked at that talk.
        MemAutoSteps = new int[] { (int)DungeonTutorial.eBATTLE_START };
    }

    /// <summary>
    /// The shop tutorial's end: the lobby guide on the dungeon button.
    /// </summary>
    public void StartEnterDungeon() { GoStep((int)DungeonTutorial.eENTER_DUNGEON); }
    public void EnterPartMapDungeon() { GoStep((int)DungeonTutorial.eENTER_DUNGEON_FORMATION); }
    public void BattleFormationTalk() { GoStep((int)DungeonTutorial.eSET_FORMATION_10); }
    public void SetFormation10() { TutorialState = DungeonTutorial.eSET_FORMATION_10; }
    public void SetFormation11() { TutorialState = DungeonTutorial.eSET_FORMATION_11; }
    public void SetFormation20() { TutorialState = DungeonTutorial.eSET_FORMATION_20; }
    public void SetFormation21() { TutorialState = DungeonTutorial.eSET_FORMATION_21; }
    public void SetFormationTalk() { GoStep((int)DungeonTutorial.eEND_SET_FORMATION); }
    public void EndSetFormation() { GoStep((int)DungeonTutorial.eBATTLE_START); }

    protected override void OnStep(int step_)
    {
        LobbyGuideStep(step_, (int)DungeonTutorial.eENTER_DUNGEON, 1);
        switch (step_)
        {
            case (int)DungeonTutorial.eENTER_DUNGEON_FORMATION:
                OpenGuide<CGUIPartmapEnterTutorial>("Tutorial_PartmapEnter", -1);
                break;
            case (int)DungeonTutorial.eSET_FORMATION_10:
                CloseGuide<CGUIPartmapEnterTutorial>();
                OpenGuide<GUISetFormationPosTutorial>("Tutorial_SetFormationPos", -1);
                break;
            case (int)DungeonTutorial.eBATTLE_START:
                CloseGuide<GUISetFormationPosTutorial>();
                break;
        }
    }

    protected override void OnEnd()
    {
        CloseGuide<CGUITutorialWin>();
        CloseGuide<CGUIPartmapEnterTutorial>();
        CloseGuide<GUISetFormationPosTutorial>();
    }
}
