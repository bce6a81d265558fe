namespace Common
{
    /// <summary>
    /// 전투 튜토리얼 단계. The steps before Nothing are the guided ones, during which the attack
    /// guide stays hidden (CBattleManager shows it only for Nothing and later, auto attack
    /// excepted). eEND_TUTORIAL is the state of every ordinary battle.
    /// </summary>
    public enum BattleTutorial
    {
        eNONE,
        eINTRO_CREATE,
        eINTRO_TALK_START,
        eNORMAL_ATTACK,
        eNORMAL_ATTACK_END,
        eSKILL_ATTACK,
        eSKILL_ATTACK_END,
        Nothing,
        eFREE_ATTACK,
        eFRIEND_ATTACK,
        eACTION_FRIEND,
        eEND_FRIEND_TALK,
        eAUTO_ATTACK,
        eAUTO_END,
        eFLORA_TALK,
        eEREGA_ATTACK,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 공성전 인트로 튜토리얼 단계, in the order CWarfareTutorialManager walks them.
    /// </summary>
    public enum WarfareTutorial
    {
        eNULL,
        eINTRO_TALK,
        ePREV_BATTLE,
        eOPEN_DOOR,
        eFRIST_ATTACK,
        eLAST_ATTACK,
        eEND_ATTACK,
        eEND_BATTLE,
        eEND_WHITE,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 던전 입장 튜토리얼: enter the part map, open the formation, place two soldiers (10/11 and
    /// 20/21 are pick and drop of each), then start the battle.
    /// </summary>
    public enum DungeonTutorial
    {
        eENTER_DUNGEON,
        eENTER_DUNGEON_FORMATION,
        eSET_FORMATION_10,
        eSET_FORMATION_11,
        eSET_FORMATION_20,
        eSET_FORMATION_21,
        eEND_SET_FORMATION,
        eBATTLE_START,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 용병 강화 튜토리얼 단계.
    /// </summary>
    public enum SoldierEnchantTutorial
    {
        eEND_BATTLE_EXIT,
        eOPEN_ENCHANT,
        eEnd_Explain,
        eSEL_ENCHANT_CHAR,
        eENCHANT_MATERIAL,
        eSTART_ENCHANT_EFC,
        eEND_ENCHANT_EFC,
        eEXIT_ENCHANT_WIN,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 장비 장착 튜토리얼 단계.
    /// </summary>
    public enum SetItemTutorial
    {
        eEQUIP_ITEM_POPUP,
        eEQUIP_ITEM,
        eEXIT_EQUIP_ITEM,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 스킬북 장착 튜토리얼 단계.
    /// </summary>
    public enum SkillBookTutorial
    {
        eEQUIP_SKILL_POPUP,
        eEQUIP_SKILL,
        eEXIT_EQUIP_SKILL,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// 상점 튜토리얼 단계.
    /// </summary>
    public enum ShopTutorial
    {
        eINTRO_TALK,
        eINTRO_SHOP,
        eINTRO_SHOP_BUY_VIEW,
        eINTRO_SHOP_BUY_VIEW_CLOSE,
        eEND_TUTORIAL,
    }

    /// <summary>
    /// The numbered tutorials below share one scheme: eTUTORIAL_INIT is set when the dungeon
    /// that unlocks them is cleared, and eTUTORIAL_n is the step reached by Tuto(n).
    /// </summary>
    public enum SoldierUpTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5,
        eTUTORIAL_6, eTUTORIAL_7, eTUTORIAL_8, eTUTORIAL_9, eTUTORIAL_10,
        eEND_TUTORIAL,
    }

    public enum SoldierCombineTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5,
        eTUTORIAL_6, eTUTORIAL_7, eTUTORIAL_8, eTUTORIAL_9, eTUTORIAL_10, eTUTORIAL_11,
        eEND_TUTORIAL,
    }

    public enum ItemEvolutionTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5,
        eTUTORIAL_6, eTUTORIAL_7, eTUTORIAL_8, eTUTORIAL_9, eTUTORIAL_10,
        eEND_TUTORIAL,
    }

    public enum SkillBookCombineTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5,
        eTUTORIAL_6, eTUTORIAL_7, eTUTORIAL_8, eTUTORIAL_9, eTUTORIAL_10,
        eEND_TUTORIAL,
    }

    public enum SiegeUpTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5,
        eTUTORIAL_6, eTUTORIAL_7, eTUTORIAL_8,
        eEND_TUTORIAL,
    }

    public enum ItemUpTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4,
        eEND_TUTORIAL,
    }

    public enum QuickDungeonTutorial
    {
        eTUTORIAL_INIT,
        eTUTORIAL_1, eTUTORIAL_2, eTUTORIAL_3, eTUTORIAL_4, eTUTORIAL_5, eTUTORIAL_6,
        eEND_TUTORIAL,
    }
}

/// <summary>
/// 로비 튜토리얼 진행 상태 (CGUITutorialMgr.LobbyTutorialStart starts a tutorial only from
/// NeedCheck or Reserved; the level-up window holds it at NoPlay while it is open).
/// </summary>
public enum eLobbyTutorialState
{
    NeedCheck,
    Reserved,
    Playing,
    NoPlay,
}
