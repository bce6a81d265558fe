using Common;
using UnityEngine;

/// <summary>
/// The lobby's own screen (not a registered window): the top bar with the player's status and
/// the main menu with the content buttons, both found in the lobby scene under "UI Root".
/// </summary>
public class CGUIMianLobbyWin : INGUIWin
{
    /// <summary>
    /// The lobby's bottom menu: content buttons, the map and their effects. The content buttons
    /// (and the top menu's) share one handler that picks the content by the button's parameter,
    /// as the tutorials' copies of these buttons pass it (1 soldier upgrade, 4 siege upgrade,
    /// 6 shop); each opens what the game's own code opens for it (the lobby's return cases, the
    /// navigation moves, the tutorial's lobby buttons).
    /// </summary>
    public class CGUIMainMenu
    {
        public GameObject MemMenu;
        private GameObject MemBottomRight;
        private GameObject MemMap;
        private GameObject MemEffect;
        private GameObject MemInvenNew;
        private GameObject MemShopSign;

        public void Init(GameObject menu_)
        {
            MemMenu = menu_;
            MemBottomRight = MemMenu.transform.FindChild("BottomRight").gameObject;
            MemMap = MemMenu.transform.FindChild("Map").gameObject;
            MemEffect = MemMenu.transform.FindChild("Effect").gameObject;
            MemInvenNew = MemMenu.transform.FindChild("BottomRight/InvenBtn/New").gameObject;
            MemShopSign = MemMenu.transform.FindChild("BottomRight/07_Shop/Sign").gameObject;
            MenuButton(MemMenu, "BottomRight/02_UpGrade", 1);
            MenuButton(MemMenu, "BottomRight/04_SiegeUpgrade", 4);
            MenuButton(MemMenu, "BottomRight/07_Shop", 6);
            MenuButton(MemMenu, "BottomRight/InvenBtn", 7);
            MenuButton(MemMenu, "Map", 8);
            MenuButton(MemMenu, "BattleMenu/DungeonEnterBtn", 9);
            MenuButton(MemMenu, "BattleMenu/HellDungeonBtn", 10);
            MenuButton(MemMenu, "BattleMenu/WeekDungeonBtn", 11);
            MenuButton(MemMenu, "BattleMenu/TowerEnterBtn", 12);
            MenuButton(MemMenu, "BattleMenu/TownEnterBtn", 13);
            MenuButton(MemMenu, "BattleMenu/BattleEnterBtn", 14);
            MenuButton(MemMenu, "BattleMenu/SiegeBtn", 15);
            MenuButton(MemMenu, "BattleMenu/RaidBtn", 16);
            MenuButton(MemMenu, "BottomRight/QuestBtn", 17);
            MenuButton(MemMenu, "BottomRight/AchievementBtn", 18);
            MenuButton(MemMenu, "BottomRight/CollectionBtn", 19);
            MenuButton(MemMenu, "BottomRight/GlobalSkillBtn", 20);
            MenuButton(MemMenu, "BottomRight/FriendBtn", 21);
            MenuButton(MemMenu, "BottomRight/GuildBtn", 22);
            MenuButton(MemMenu, "BattleMenu/PantherBtn", 27);
        }

        /// <summary>
        /// The top menu's buttons: events, settings, access-time rewards, and the cheat window's
        /// button, shown in the Test build only.
        /// </summary>
        public void TopButtons(GameObject top_)
        {
            MenuButton(top_, "EventBtn", 23);
            MenuButton(top_, "SettingBtn", 24);
            MenuButton(top_, "ConnectionRewardBtn", 25);
            MenuButton(top_, "CheatBtn", 26).SetActive(CSingleton<CBuildSettingManger>.GetInst.GetBuildType() == eBuildType.Test);
        }

        /// <summary>The events' windows (a sorted list: in the events' order).</summary>
        private static readonly System.Collections.Generic.SortedList<CContentOpenManager.eEventOpen, string> EventWindows = new System.Collections.Generic.SortedList<CContentOpenManager.eEventOpen, string>
        {
            { CContentOpenManager.eEventOpen.Evt_LunaPiece, "CGUIEventType1" },
            { CContentOpenManager.eEventOpen.Evt_Roulette, "CGUIEventUI_Roulette" },
            { CContentOpenManager.eEventOpen.Evt_LvAchieve, "CGUIEventType2" },
            { CContentOpenManager.eEventOpen.Evt_CumulativeCharge, "CGUIAccumulateBonusWin" },
            { CContentOpenManager.eEventOpen.Evt_EventDun, "CGUIEventDungeonPopup" },
            { CContentOpenManager.eEventOpen.Evt_GrowPackage, "CGUIEventType3" },
            { CContentOpenManager.eEventOpen.Attendance_ReturnUser, "CGUIEventType4" },
            { CContentOpenManager.eEventOpen.Attendance_NewUser, "CGUIEventType5" },
        };

        /// <summary>The events' window the event button opened last (its place in EventWindows).</summary>
        private int MemEventTurn = -1;

        private GameObject MenuButton(GameObject root_, string path_, int menu_)
        {
            GameObject button = root_.transform.FindChild(path_).gameObject;
            UIEventListener.Get(button).parameter = menu_;
            UIEventListener.Get(button).onClick = MenuOpen;
            return button;
        }

        private void MenuOpen(GameObject obj_, object data_)
        {
            switch ((int)data_)
            {
                case 1:
                    INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade");
                    break;
                case 4:
                    INGUIWinMgr.GetInst.OpenWindow("CGUISiegeUpgradeWin");
                    break;
                case 6:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 1);
                    break;
                case 7:
                    CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen();
                    break;
                case 8:
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIWorldMap");
                    break;
                case 9:
                    INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen");
                    break;
                case 10:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen");
                    break;
                case 11:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                    break;
                case 12:
                    INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
                    break;
                case 13:
                    CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Town>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f);
                    break;
                case 14:
                    // The opponent search's answer opens the arena window.
                    ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).SelectLobbyOpen(eReturnLobby.GoArena);
                    break;
                case 15:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMatchLobby");
                    break;
                case 16:
                    // The raid list's answer opens the raid window.
                    CSingleton<ServerManager>.GetInst.SendGetRaidBossList();
                    break;
                case 17:
                    ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).SelectLobbyOpen(eReturnLobby.GoQuest);
                    break;
                case 18:
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIAchievement");
                    break;
                case 19:
                    INGUIWinMgr.GetInst.OpenWindow("CGUICollection");
                    break;
                case 20:
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIGlobalSkillWin");
                    break;
                case 21:
                    ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).SelectLobbyOpen(eReturnLobby.GoFriend);
                    break;
                case 22:
                    INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildWin");
                    break;
                case 23:
                    // The running events' windows in turn: each click opens the next event switched on
                    // after the last one opened, in the events' order; with none, the timed key reward.
                    string window = "CGUITimeEventKeyReward";
                    for (int i = 1; i <= EventWindows.Count; i++)
                    {
                        int next = (MemEventTurn + i) % EventWindows.Count;
                        if (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(EventWindows.Keys[next]))
                        {
                            window = EventWindows.Values[next];
                            MemEventTurn = next;
                            break;
                        }
                    }
                    INGUIWinMgr.GetInst.OpenWindow(window);
                    break;
                case 24:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIGameSettingWin", 1);
                    break;
                case 25:
                    INGUIWinMgr.GetInst.OpenWindow("CGUIConnectionReward");
                    break;
                case 26:
                    INGUIWinMgr.GetInst.OpenWindow("CGUICheatManager");
                    break;
                case 27:
                    // The Panther's timed reward (eLOBBY_NAME.Panther), the window the lobby makes.
                    INGUIWinMgr.GetInst.OpenWindow("NGUIPanther");
                    break;
            }
        }

        /// <summary>
        /// The content buttons' handler (the tutorials' copies of the buttons call it).
        /// </summary>
        public UIEventListener.VoidDelegate GetMenuOpenDelegate()
        {
            return MenuOpen;
        }

        public void BottomRightHide(bool hide_)
        {
            MemBottomRight.SetActive(!hide_);
        }

        public void MainLobbyMapHide(bool hide_)
        {
            MemMap.SetActive(!hide_);
        }

        public void MainLobbyEffectHide(bool active_)
        {
            MemEffect.SetActive(active_);
        }

        public void MainLobbyHideEffectForQuest(bool active_)
        {
            MemEffect.SetActive(active_);
        }

        public void InvenNewIconOn()
        {
            MemInvenNew.SetActive(true);
        }

        public void SetShopSign(bool on_)
        {
            MemShopSign.SetActive(on_);
        }
    }

    /// <summary>
    /// The lobby's top: level, nickname, gold, carats, and the event button's mark; its TopBar
    /// child is the bar CTopBarManager keeps counting (keys, gold, carats, mail, chat) while the
    /// lobby is up, over the windows opened from it.
    /// </summary>
    public class CGUIMainTopMenu
    {
        public GameObject MemTop;
        private UILabel MemLevel;
        private UILabel MemNick;
        private UILabel MemGold;
        private UILabel MemCash;
        private GameObject MemEventNew;

        public void Init(GameObject top_)
        {
            MemTop = top_;
            MemLevel = MemTop.transform.FindChild("Level").GetComponent<UILabel>();
            MemNick = MemTop.transform.FindChild("Nick").GetComponent<UILabel>();
            MemGold = MemTop.transform.FindChild("Gold").GetComponent<UILabel>();
            MemCash = MemTop.transform.FindChild("Cash").GetComponent<UILabel>();
            MemEventNew = MemTop.transform.FindChild("EventBtn/New").gameObject;
        }

        public void StatusUpdate()
        {
            CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
            MemLevel.text = player.MemPlayerData.Level.ToString();
            MemNick.text = player.MemPlayerData.Nick;
            MemGold.text = string.Format("{0:N0}", player.PlayerGold);
            MemCash.text = string.Format("{0:N0}", player.PlayerCash);
        }

        public void EventNewStateUpadate()
        {
            MemEventNew.SetActive(true);
        }

        public void Hide(bool hide_)
        {
            MemTop.SetActive(!hide_);
        }

        public void OnDestroy()
        {
            MemTop = null;
        }
    }

    private CGUIMainMenu MemMainMenu = new CGUIMainMenu();
    private CGUIMainTopMenu MemMainTopMenu = new CGUIMainTopMenu();

    public CGUIMainMenu GetMainMenu()
    {
        return MemMainMenu;
    }

    public CGUIMainTopMenu GetMainTopMenu()
    {
        return MemMainTopMenu;
    }

    public override void Init()
    {
        MemWin = GameObject.Find("UI Root/Camera_3/Anchor-Center/MainLobby");
        MemMainMenu.Init(GameObject.Find("UI Root/Camera_3/Anchor-Bottom/MainMenu"));
        MemMainTopMenu.Init(GameObject.Find("UI Root/Camera_3/Anchor-Top/MainTopMenu"));
        MemMainMenu.TopButtons(MemMainTopMenu.MemTop);
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        CSingleton<CTopBarManager>.GetInst.SetTopBar(MemMainTopMenu.MemTop);
        MemMainTopMenu.StatusUpdate();
    }
}
