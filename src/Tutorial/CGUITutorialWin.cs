/*
 * Builds the lobby tutorial overlay and hands it to the tutorial steps. Init registers the window
 * with CGUITutorialMgr, wraps the NPC and lobby-guide children in their helper objects, and caches
 * every sub-window and copied button by child path. Open hides all of them, then asks the manager
 * to redraw the active tutorial state, which calls back into the show, hide and binding methods
 * here. The binding methods only attach a handler and a click parameter to a cached copy. Every
 * hide and bind checks its cached object first, so calls on an instance whose Init has not run
 * return without effect.
 */
using UnityEngine;

/// <summary>
/// 로비 튜토리얼 창 (prefab "TutorialWin", made by the lobby): the NPC talk, the lobby menu
/// guide, and the copies of the buttons that the lobby tutorials let through (battle ready
/// cells and start, soldier upgrade tabs, inventory). Windows bind their own handlers to these
/// copies when they load; before this window has loaded, CGUITutorialMgr holds a blank one and
/// the bindings are skipped, as in the battle tutorial window.
/// </summary>
public class CGUITutorialWin : INGUIWin
{
    /// <summary>
    /// Helper objects built in Init; Update drives the NPC one every frame.
    /// </summary>
    private CGUITutorial_NPCWin MemNpcWin;
    private CGUITutoria_LobbyWin MemLobbyWin;

    private UISprite MemMainBg;
    /// <summary>
    /// Home position of the background, captured in Init; MainBgPos either restores it or offsets
    /// from it.
    /// </summary>
    private Vector3 MemMainBgPos;

    private GameObject MemDungeonStageWin;
    private GameObject MemBattleReadyWin;
    /// <summary>
    /// Nine battle-ready cell copies, Char0 to Char8 under CharPoint, so the index passed to
    /// BattleReabyWin_CharPointBtnSetting must be 0 to 8.
    /// </summary>
    private GameObject[] MemCharPoint = new GameObject[9];
    private GameObject MemBattleStartBtn;
    private GameObject MemSoldierUpGradeWin;
    private GameObject MemBattleSoldierUpGradeWin;
    /// <summary>
    /// Three upgrade tab copies: index 0 holds Tap1, so callers pass tab numbers 1 to 3.
    /// </summary>
    private GameObject[] MemUpGradeTap = new GameObject[3];
    private GameObject MemUpGradeCloseBtn;
    private GameObject MemUpGradeBtn;
    private UILabel MemUpGradeBtnText;
    private GameObject MemInvenWin;
    private GameObject MemInvenEquipTapBtn;
    private GameObject MemInvenCloseBtn;
    private GameObject MemInvenItemEquipBtn;
    private GameObject MemQuestWin;
    private GameObject MemItemUpgradeWin;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        // Registers this instance with the manager first, looked up by its popup name, so the
        // steps can reach it through the manager. Any child path below that is missing throws,
        // because each FindChild result is dereferenced directly.
        CSingleton<CGUITutorialMgr>.GetInst.SetTutorialWin(INGUIWinMgr.GetInst.MemPopupList["CGUITutorialWin"] as CGUITutorialWin);

        MemNpcWin = new CGUITutorial_NPCWin();
        MemNpcWin.Init(MemWin.transform.FindChild("NPCWin").gameObject);
        MemLobbyWin = new CGUITutoria_LobbyWin();
        MemLobbyWin.Init(MemWin.transform.FindChild("LobbyWin").gameObject);
        // Lobby buttons 1 to 5 and menu buttons 6 and 7 all route to LobbyBtn, which casts its
        // click parameter to int and indexes its menu table with it.
        MemLobbyWin.ObjectBtnSetting(LobbyBtn, 1, 2, 3, 4, 5);
        MemLobbyWin.MenuBtnSerring(LobbyBtn, 6, 7);

        MemMainBg = MemWin.transform.FindChild("BG").GetComponent<UISprite>();
        // Taken before any MainBgPos call can move the sprite, so it is the resting position.
        MemMainBgPos = MemMainBg.transform.localPosition;

        MemDungeonStageWin = MemWin.transform.FindChild("DungeonStageWin").gameObject;
        MemBattleReadyWin = MemWin.transform.FindChild("BattleReadyWin").gameObject;
        for (int i = 0; i < MemCharPoint.Length; i++)
        {
            // Children are named from 0, matching the array index.
            MemCharPoint[i] = MemBattleReadyWin.transform.FindChild("CharPoint/Char" + i).gameObject;
        }
        MemBattleStartBtn = MemBattleReadyWin.transform.FindChild("BattleStartBtn").gameObject;

        MemSoldierUpGradeWin = MemWin.transform.FindChild("SoldierUpGradeWin").gameObject;
        MemBattleSoldierUpGradeWin = MemWin.transform.FindChild("BattleSoldierUpGradeWin").gameObject;
        for (int i = 0; i < MemUpGradeTap.Length; i++)
        {
            // Tab children are named from 1, so slot i holds Tap(i+1).
            MemUpGradeTap[i] = MemBattleSoldierUpGradeWin.transform.FindChild("Tap" + (i + 1)).gameObject;
        }
        MemUpGradeCloseBtn = MemBattleSoldierUpGradeWin.transform.FindChild("CloseBtn").gameObject;
        MemUpGradeBtn = MemBattleSoldierUpGradeWin.transform.FindChild("UpGradeBtn").gameObject;
        MemUpGradeBtnText = MemUpGradeBtn.transform.FindChild("Label").GetComponent<UILabel>();

        MemInvenWin = MemWin.transform.FindChild("InvenWin").gameObject;
        MemInvenEquipTapBtn = MemInvenWin.transform.FindChild("EquipTapBtn").gameObject;
        MemInvenCloseBtn = MemInvenWin.transform.FindChild("CloseBtn").gameObject;
        MemInvenItemEquipBtn = MemInvenWin.transform.FindChild("ItemEquipBtn").gameObject;

        MemQuestWin = MemWin.transform.FindChild("QuestWin").gameObject;
        MemItemUpgradeWin = MemWin.transform.FindChild("ItemUpgradeWin").gameObject;

        base.Init();
    }

    /// <summary>
    /// Every part starts hidden, then the current tutorial step draws itself.
    /// </summary>
    public override void Open()
    {
        // base.Open runs first; then every part is hidden, so nothing from the previous step stays
        // on screen.
        base.Open();
        NpcWinClose();
        LobbyWinClose();
        DungeonStageWinClose();
        BattleReadyWinClose();
        SoldierUpGradeWinClose();
        BattleSoldierUpGradeClose();
        InvenWinClose();
        QuestWinClose();
        ItemUpgradeWinClose();
        MainBgActive(false);

        // None and End mean no tutorial is running, so the window stays blank. Otherwise the
        // manager redraws the current state at its stored stage number, which re-enters the
        // methods below.
        Common.eTutorial state = CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState;
        if (state != Common.eTutorial.None && state != Common.eTutorial.End)
            CSingleton<CGUITutorialMgr>.GetInst.TutorialWindowProcessState(state, CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Update()
    {
        // Null until Init has run.
        if (MemNpcWin != null)
            MemNpcWin.Update();
    }

    #region NPC
    public CGUITutorial_NPCWin GetNpcWin()
    {
        return MemNpcWin;
    }
    public void NpcWinOpen(byte type_)
    {
        MemNpcWin.Open(type_);
    }
    public void NpcWinClose()
    {
        if (MemNpcWin != null)
            MemNpcWin.Close();
    }
    public void NpcMainWin_TextUIRenew(string text_)
    {
        MemNpcWin.TextUIRenew(text_);
    }
    #endregion

    #region BG
    public void MainBgActive(bool state_)
    {
        if (MemMainBg != null)
            MemMainBg.gameObject.SetActive(state_);
    }

    /// <summary>
    /// true puts the dark background in its place over the lobby; false moves it off the
    /// screen, so the NPC talks over a lobby that can be seen whole.
    /// </summary>
    public void MainBgPos(bool state_)
    {
        if (MemMainBg != null)
            MemMainBg.transform.localPosition = state_ ? MemMainBgPos : MemMainBgPos + new Vector3(0f, 2000f, 0f);
    }
    #endregion

    #region LOBBY
    public void LobbyWinOpen()
    {
        MemLobbyWin.Open();
    }
    public void LobbyWinClose()
    {
        if (MemLobbyWin != null)
            MemLobbyWin.Close();
    }

    /// <summary>
    /// Shows only the lobby button of the step: 1 dungeon, 2 town, 3 battle (arena), 4 tower,
    /// 5 week dungeon, 6 soldier upgrade, 7 inventory.
    /// </summary>
    public void MainLobby_Tutorial(int number_)
    {
        // UIRenew gets one flag per button, true only for the step's number. The arguments go in
        // the order 1, 2, 3, 4, 6, 7, 5, so week dungeon comes last. Any number outside 1 to 7
        // hides every button.
        MemLobbyWin.UIRenew(number_ == 1, number_ == 2, number_ == 3, number_ == 4, number_ == 6, number_ == 7, number_ == 5);
    }

    /// <summary>
    /// A lobby button let through by the guide opens what the lobby's own button opens: its step
    /// number (1 dungeon, 2 town, 3 arena, 4 tower, 5 week dungeon, 6 soldier upgrade, 7 inventory)
    /// goes to the lobby menu's handler as that button's parameter.
    /// </summary>
    private void LobbyBtn(GameObject ptr_, object obj_)
    {
        // The guide and its background go away before the lobby's own handler opens the content.
        LobbyWinClose();
        MainBgActive(false);
        // Indexed by step number; slot 0 is not used by the buttons bound in Init. Step 1 sends 9
        // to the menu handler, step 6 sends 1 and step 7 sends 7. A parameter above 7 throws
        // IndexOutOfRangeException. The current scene is cast to CFrameLobby, so this works only
        // while the lobby scene is loaded.
        int[] menu = { 0, 9, 13, 14, 12, 11, 1, 7 };
        ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainMenu().GetMenuOpenDelegate()(ptr_, menu[(int)obj_]);
    }
    #endregion

    #region SUB WINDOWS
    /// <summary>
    /// Each hide checks its cached object, so Open can call all of them even on an instance whose
    /// Init has not run.
    /// </summary>
    public void DungeonStageWinClose()
    {
        if (MemDungeonStageWin != null)
            MemDungeonStageWin.SetActive(false);
    }
    public void BattleReadyWinClose()
    {
        if (MemBattleReadyWin != null)
            MemBattleReadyWin.SetActive(false);
    }
    public void SoldierUpGradeWinClose()
    {
        if (MemSoldierUpGradeWin != null)
            MemSoldierUpGradeWin.SetActive(false);
    }
    public void BattleSoldierUpGradeClose()
    {
        if (MemBattleSoldierUpGradeWin != null)
            MemBattleSoldierUpGradeWin.SetActive(false);
    }
    public void InvenWinClose()
    {
        if (MemInvenWin != null)
            MemInvenWin.SetActive(false);
    }
    public void QuestWinClose()
    {
        if (MemQuestWin != null)
            MemQuestWin.SetActive(false);
    }
    public void ItemUpgradeWinClose()
    {
        if (MemItemUpgradeWin != null)
            MemItemUpgradeWin.SetActive(false);
    }
    #endregion

    #region BUTTON COPIES
    public void BattleReabyWin_CharPointBtnSetting(UIEventListener.VoidDelegate btn_, int number_, object parameter_)
    {
        // The guard checks the window, not the cell, so number_ must still be 0 to 8. The
        // parameter is stored with the handler, so the handler receives parameter_ as obj_ when
        // the cell is tapped.
        if (MemBattleReadyWin == null)
            return;
        UIEventListener.Get(MemCharPoint[number_]).parameter = parameter_;
        UIEventListener.Get(MemCharPoint[number_]).onClick = btn_;
    }
    public void BattleReabyWin_BattleStartBtnSetting(UIEventListener.VoidDelegate btn_, object parameter_)
    {
        if (MemBattleStartBtn == null)
            return;
        UIEventListener.Get(MemBattleStartBtn).parameter = parameter_;
        UIEventListener.Get(MemBattleStartBtn).onClick = btn_;
    }
    public void BattleStartBtnActive(bool state_)
    {
        if (MemBattleStartBtn != null)
            MemBattleStartBtn.SetActive(state_);
    }

    public void BattleSoldierUpGrade_TapBtnSetting(UIEventListener.VoidDelegate btn_, int number_)
    {
        if (MemBattleSoldierUpGradeWin == null)
            return;
        // number_ is the tab number 1 to 3. It picks slot number_-1 and also becomes the click
        // parameter, so the handler learns which tab was tapped.
        UIEventListener.Get(MemUpGradeTap[number_ - 1]).parameter = number_;
        UIEventListener.Get(MemUpGradeTap[number_ - 1]).onClick = btn_;
    }
    public void BattleSoldierUpGrade_CloseBtnSetting(UIEventListener.VoidDelegate btn_)
    {
        // No parameter is set here, so the handler receives whatever parameter the listener
        // already holds.
        if (MemUpGradeCloseBtn != null)
            UIEventListener.Get(MemUpGradeCloseBtn).onClick = btn_;
    }
    public void BattleSoldierUpGrade_UpGradeBtnSetting(UIEventListener.VoidDelegate btn_, object parameter_)
    {
        if (MemUpGradeBtn == null)
            return;
        UIEventListener.Get(MemUpGradeBtn).parameter = parameter_;
        UIEventListener.Get(MemUpGradeBtn).onClick = btn_;
    }
    public void BattleSoldierUpGrade_UpGradeBtnText(string text_)
    {
        if (MemUpGradeBtnText != null)
            MemUpGradeBtnText.text = text_;
    }

    public void InvenWin_EuipTapBtnSetting(UIEventListener.VoidDelegate btn_)
    {
        if (MemInvenEquipTapBtn != null)
            UIEventListener.Get(MemInvenEquipTapBtn).onClick = btn_;
    }
    public void InvenWin_CloseWinBtn(UIEventListener.VoidDelegate btn_)
    {
        if (MemInvenCloseBtn != null)
            UIEventListener.Get(MemInvenCloseBtn).onClick = btn_;
    }
    public void InvenWin_ItemEquipBtnSetting(UIEventListener.VoidDelegate btn_, object parameter_)
    {
        if (MemInvenItemEquipBtn == null)
            return;
        UIEventListener.Get(MemInvenItemEquipBtn).parameter = parameter_;
        UIEventListener.Get(MemInvenItemEquipBtn).onClick = btn_;
    }
    #endregion
}
