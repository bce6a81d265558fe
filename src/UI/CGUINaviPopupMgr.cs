/*
 * Central navigation singleton shared by popups, windows and scene changes. Shortage popups and
 * help cards both end in NaviState. In the lobby it opens a window by destination; from any other
 * scene it stores the destination, loads the lobby and waits for NaviStateLobby to replay it. The
 * help popup reads its cards from MemNaviData, which NaviPopupOpen rebuilds before opening that
 * window. The quest pointer is one reused prefab instance, moved under whichever target it points
 * at.
 */
using UnityEngine;
using Common;

/// <summary>
/// Navigation between contents: the "not enough gold / carats / keys, inventory full" popups
/// whose button leads to the shop or inventory, the help popup with shortcut cards
/// (CGUINaviPopupWin), the move to a window by eNaviPosType (from another scene it goes back to
/// the lobby first and moves on there), and the quest pointer shown over the button a quest
/// leads to.
/// </summary>
public class CGUINaviPopupMgr : CSingleton<CGUINaviPopupMgr>
{
    /// <summary>
    /// Placeholder data until NaviPopupOpen builds the real set; GetNaviData returns whatever was
    /// built last.
    /// </summary>
    private CNaviTextData MemNaviData = new CNaviTextData(eNaviWinType.eHonor, string.Empty, 0, 0, 0, 0,
        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

    /// <summary>
    /// Destination waiting for the lobby to load; eNone means nothing is pending.
    /// </summary>
    private eNaviPosType MemLobbyNaviPos = eNaviPosType.eNone;
    private uint MemLobbyNaviId;
    /// <summary>
    /// Created on the first SetQuestNaviOn and reparented on later calls; it is not destroyed here.
    /// </summary>
    private GameObject MemQuestNaviObj;

    public bool m_QuestNaviOn;
    public eQuestNaviType m_QuestNaviType;
    public bool m_MatchNaviFail;
    /// <summary>
    /// Where the town opens on when a battle goes back to it.
    /// </summary>
    public eReturnTown MemReturnTwon;

    public CNaviTextData GetNaviData()
    {
        return MemNaviData;
    }

    /// <summary>
    /// The cards each help type shows, in the order CGUINaviPopupWin binds their destinations.
    /// </summary>
    private static eNaviPosType[] NaviCards(eNaviWinType type_)
    {
        // No type gives more than four cards, which matches the four name slots in NaviPopupOpen.
        // Any type not listed falls to tower and daily dungeon.
        switch (type_)
        {
            case eNaviWinType.eHonor:
                return new[] { eNaviPosType.eArena_Window, eNaviPosType.eDestinyTower_Window };
            case eNaviWinType.eDefeat:
                return new[] { eNaviPosType.eSoldierGrow_Window, eNaviPosType.eInventory_Window_EquipTap, eNaviPosType.eDungeon_Window, eNaviPosType.eShop_Window_GachaTap };
            case eNaviWinType.eSoldierInven:
                return new[] { eNaviPosType.eSoldierGrow_Window, eNaviPosType.eInventory_Window };
            default:
                return new[] { eNaviPosType.eDestinyTower_Window, eNaviPosType.eDailyDungeon_Window };
        }
    }

    public void NaviPopupOpen(eNaviWinType type_)
    {
        eNaviPosType[] cards = NaviCards(type_);
        // Four slots, filled from the front; for eHonor the last two stay empty.
        string[] names = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty };
        for (int i = 0; i < cards.Length; ++i)
        {
            // Each card carries its destination's enum name, for example eArena_Window, paired
            // with the fixed indices 0 to 3 passed below.
            names[i] = cards[i].ToString();
        }
        MemNaviData = new CNaviTextData(type_, CSingleton<CStringManager>.GetInst.GetString(854), 0, 1, 2, 3,
                                        names[0], names[1], names[2], names[3],
                                        string.Empty, string.Empty, string.Empty, string.Empty);
        // The window opens only after the data has been replaced, so it reads the new cards.
        INGUIWinMgr.GetInst.OpenWindow("CGUINaviPopupWin");
    }

    /// <summary>
    /// A shortage popup; its OK button moves to where more can be had.
    /// </summary>
    public void PopupOpen(eNaviPopUpType type_, int value_ = 0)
    {
        int title, body;
        UIEventListener.VoidDelegate go;
        // Cash, Key and itemfull each have their own strings and target. Every other type uses the
        // gold shop strings and target.
        switch (type_)
        {
            case eNaviPopUpType.Cash:
                title = 906; body = 907; go = GoCaratShop;
                break;
            case eNaviPopUpType.Key:
                title = 910; body = 911; go = GoKeyShop;
                break;
            case eNaviPopUpType.itemfull:
                title = 854; body = 912; go = GoInventory;
                break;
            default:
                title = 908; body = 909; go = GoGoldShop;
                break;
        }
        // OK runs the chosen Go handler; Cancel only closes the popup.
        CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle,
                                                    CSingleton<CStringManager>.GetInst.GetString(title),
                                                    CSingleton<CStringManager>.GetInst.GetString(body),
                                                    CSingleton<CStringManager>.GetInst.GetString(836),
                                                    CSingleton<CStringManager>.GetInst.GetString(239),
                                                    string.Empty, string.Empty, go, ClosePopup);
    }

    private void ClosePopup(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    private void GoCaratShop(GameObject obj_, object data_)
    {
        // Closes the popup first, then moves to the carat tab; the other Go handlers follow the
        // same order.
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        NaviState(eNaviPosType.eShop_Window_CaratTap, 0u);
    }

    private void GoKeyShop(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        NaviState(eNaviPosType.eShop_Window_KeyTap, 0u);
    }

    private void GoGoldShop(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        NaviState(eNaviPosType.eShop_Window_GoldTap, 0u);
    }

    private void GoInventory(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        NaviState(eNaviPosType.eInventory_Window_EquipTap, 0u);
    }

    /// <summary>
    /// Moves to the content pos_ names. Outside the lobby the lobby is loaded first and the move
    /// happens there (NaviStateLobby).
    /// </summary>
    public void NaviState(eNaviPosType pos_, uint id_ = 0u)
    {
        // The help popup is closed on every call, even when the move is deferred.
        INGUIWinMgr.GetInst.ClouseWindow("CGUINaviPopupWin");

        // Outside the lobby nothing opens now. The destination and id are kept, the lobby return
        // is flagged as QuestNavi, and the lobby load scene starts; NaviStateLobby replays the
        // move later.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Lobby)
        {
            MemLobbyNaviPos = pos_;
            MemLobbyNaviId = id_;
            CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.QuestNavi;
            CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f);
            return;
        }

        switch (pos_)
        {
            // Shop tabs: gacha and plain shop 1, key 2, gold 3, carat 4.
            case eNaviPosType.eShop_Window:
            case eNaviPosType.eShop_Window_GachaTap:
                INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 1);
                break;
            case eNaviPosType.eShop_Window_KeyTap:
                INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 2);
                break;
            case eNaviPosType.eShop_Window_GoldTap:
                INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 3);
                break;
            case eNaviPosType.eShop_Window_CaratTap:
                INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 4);
                break;
            case eNaviPosType.eInventory_Window:
                CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen();
                break;
            case eNaviPosType.eInventory_Window_EquipTap:
                CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen(eInvenTap.Tap2);
                break;
            case eNaviPosType.SkillBook_Equip:
                CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen(eInvenTap.Tap3);
                break;
            case eNaviPosType.eSoldierGrow_Window:
            case eNaviPosType.eSoldierGrow_Window_EvolTap:
            case eNaviPosType.eSoldierGrow_Window_ComTap:
                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade");
                break;
            case eNaviPosType.eItem_Growth:
                INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen);
                break;
            case eNaviPosType.eDungeon_Window:
            case eNaviPosType.eDungeon_Chapter1_Window:
            case eNaviPosType.eDungeon_Chapter_2_Window:
            case eNaviPosType.Boss_Dungeon:
                INGUIWinMgr.GetInst.OpenWindow("CNGUIWorldMap");
                break;
            case eNaviPosType.eDailyDungeon_Window:
            case eNaviPosType.DailyDungeon_Left:
            case eNaviPosType.DailyDungeon_Right:
                INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                break;
            case eNaviPosType.eDestinyTower_Window:
                INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
                break;
            case eNaviPosType.eArena_Window:
            case eNaviPosType.Quest_Arena:
                // Arena and siege record the quest type before opening, so it is already set when
                // the window opens.
                m_QuestNaviType = eQuestNaviType.Arena;
                INGUIWinMgr.GetInst.OpenWindow("CGUIArenaMain");
                break;
            case eNaviPosType.eSiege_Window:
            case eNaviPosType.Quest_Siege:
                m_QuestNaviType = eQuestNaviType.Siege;
                INGUIWinMgr.GetInst.OpenWindow("CGUIMatchMain");
                break;
            case eNaviPosType.eLast_Battle_Ready_Window:
                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            default:
                // Destinations not listed only log.
                Debug.Log("NaviState: no move for " + pos_);
                break;
        }
    }

    /// <summary>
    /// The lobby opened from a navigation asked for in another scene: move on to it now.
    /// </summary>
    public void NaviStateLobby()
    {
        // The flag and the pending destination are both cleared before the move, so a second call
        // does nothing.
        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
        eNaviPosType pos = MemLobbyNaviPos;
        MemLobbyNaviPos = eNaviPosType.eNone;
        if (pos != eNaviPosType.eNone)
        {
            NaviState(pos, MemLobbyNaviId);
        }
    }

    /// <summary>
    /// Shows the quest pointer over target_.
    /// </summary>
    public void SetQuestNaviOn(GameObject target_, float delay_ = 0f)
    {
        // A null target changes nothing, m_QuestNaviOn included.
        if (target_ == null)
        {
            return;
        }
        m_QuestNaviOn = true;
        if (MemQuestNaviObj == null)
        {
            // The prefab is made once; later calls only reparent it.
            MemQuestNaviObj = INGUIWinMgr.MakeUnder("Prefab/QuestNavi", "QuestNavi", target_);
        }
        // Each call moves the pointer under the new target and centres it there.
        MemQuestNaviObj.transform.parent = target_.transform;
        MemQuestNaviObj.transform.localPosition = Vector3.zero;
        MemQuestNaviObj.SetActive(true);
    }

    /// <summary>
    /// Hides the pointer; the quest navigation stays on.
    /// </summary>
    public void QuestNaviOff()
    {
        if (MemQuestNaviObj != null)
        {
            MemQuestNaviObj.SetActive(false);
        }
    }

    /// <summary>
    /// Ends the quest navigation.
    /// </summary>
    public void QuestNaviClear()
    {
        QuestNaviOff();
        // Unlike QuestNaviOff, this also clears both quest flags.
        m_QuestNaviOn = false;
        m_MatchNaviFail = false;
    }
}
