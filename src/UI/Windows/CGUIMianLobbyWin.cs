using UnityEngine;

/// <summary>
/// The lobby's own screen (not a registered window): the top bar with the player's status and
/// the main menu with the content buttons, both found in the lobby scene under "UI Root".
/// </summary>
public class CGUIMianLobbyWin : INGUIWin
{
    /// <summary>
    /// The lobby's bottom menu: content buttons, the map and their effects. The content buttons
    /// share one handler that picks the content by the button's parameter, as the tutorials'
    /// copies of these buttons pass it (1 soldier upgrade, 4 siege upgrade, 6 shop).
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
            MenuButton("BottomRight/02_UpGrade", 1);
            MenuButton("BottomRight/04_SiegeUpgrade", 4);
            MenuButton("BottomRight/07_Shop", 6);
        }

        private void MenuButton(string path_, int menu_)
        {
            GameObject button = MemMenu.transform.FindChild(path_).gameObject;
            UIEventListener.Get(button).parameter = menu_;
            UIEventListener.Get(button).onClick = MenuOpen;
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
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        CSingleton<CTopBarManager>.GetInst.SetTopBar(MemMainTopMenu.MemTop);
        MemMainTopMenu.StatusUpdate();
    }
}
