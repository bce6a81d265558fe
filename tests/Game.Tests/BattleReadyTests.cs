// Tests of the battle ready (formation) window: the enter request it sends, placing soldiers, the helper
// popup, the soldier popup and the automatic re-entry.
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class BattleReadyTests
{
    /// <summary>
    /// The stage every test selects; the enter test checks that the request's MapID equals it, cast
    /// to int.
    /// </summary>
    const uint Stage = 1101002;

    /// <summary>The ready window open on the stage's dungeon formation (soldier 77 at cell 4, the helper's cell at 0).</summary>
    static CGUIBattleReadyWin Open()
    {
        // The scene and the stage's map are built before OpenOn looks the window up in that world,
        // so this order is needed.
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, Stage);
        // A key count of 10 lets the enter go through; NoKeyOrNoSoldierRefusesTheEnter sets it to
        // 0 to show the refusal.
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue = 10;
        // SelectDungeon is the value the enter request carries as MapID.
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = Stage;
        return OpenOn(eFormationSlot.Dungeon);
    }

    /// <summary>The ready window opened on that formation slot, once its load lets it open.</summary>
    static CGUIBattleReadyWin OpenOn(eFormationSlot slot)
    {
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();
        // The slot is set before OpenWindow, so the window lays out that slot's formation when it
        // opens.
        ready.SetFomationSlot(slot);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        // Steps one frame at a time, for at most 60 frames, until MemOpen turns true; the Assert
        // after it fails the test rather than letting it loop forever when the load never ends.
        for (int i = 0; i < 60 && !ready.MemOpen; i++) MapWorld.Step(1);
        Assert.True(ready.MemOpen);
        return ready;
    }

    /// <summary>
    /// Transform.Find returns null for a path that does not exist, so a wrong path fails here with
    /// a NullReferenceException on .gameObject.
    /// </summary>
    static GameObject Find(CGUIBattleReadyWin ready, string path)
    {
        return ready.MemWin.transform.Find(path).gameObject;
    }

    /// <summary>
    /// Walks the inventory grid's CGUIBattleReadyBar rows and returns the one holding that soldier
    /// key, or null when none does.
    /// </summary>
    static GameObject Bar(CGUIBattleReadyWin ready, long pk)
    {
        foreach (GameObject row in Lobby.Rows(Find(ready, "InvenBG/Soldier_Promotion/SoldierInven/Scrollview/Grid").transform, typeof(CGUIBattleReadyBar)))
            if (row.GetComponent<CGUIBattleReadyBar>().MemSoldierPK == pk) return row;
        return null;
    }

    /// <summary>
    /// Press and release come with no frame between them;
    /// HoldingASoldiersBarOpensItsPopupAndItsCloseButtonClosesIt steps 40 frames between the two,
    /// which opens the soldier popup instead.
    /// </summary>
    static void Tap(GameObject bar)
    {
        UIEventListener.Press(bar, true);
        UIEventListener.Press(bar, false);
    }

    /// <summary>
    /// Read fresh on every access and indexed by cell: the tests show 0 as an empty cell, -1 as the
    /// helper's cell and any other value as a soldier key.
    /// </summary>
    static long[] Formation
    {
        get { return CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.Dungeon]; }
    }

    [Fact]
    public void EnterSendsTheStageAndTheFormationsSoldiersOnceAndTheAnswerStartsTheBattleLoad()
    {
        CGUIBattleReadyWin ready = Open();

        // Button_Re is the enter button in every test of this class.
        UIEventListener.Click(Find(ready, "InvenBG/Soldier_Promotion/Button_Re"));
        C2G_DUNGEON_ENTER_REQ sent = Lobby.Sent<C2G_DUNGEON_ENTER_REQ>(PACKET.C2G_DUNGEON_ENTER_REQ);
        Assert.Equal((int)Stage, sent.MapID);
        // Only soldier 77 from cell 4 is listed; the helper's cell adds no key.
        Assert.Equal(new List<long> { 77 }, sent.SoldierPKList);
        // With no helper picked, FriendPK stays 0.
        Assert.Equal(0, sent.FriendPK);
        // Sending clears MemDunEnterSendable, and the "once" in this test's name rests on that
        // flag.
        Assert.False(CSingleton<ServerManager>.GetInst.MemDunEnterSendable);

        // The ack puts the window into its enter state, and 120 frames later the battle load is
        // the next scene.
        World.Answer(PACKET.C2G_DUNGEON_ENTER_ACK, new C2G_DUNGEON_ENTER_ACK { EnterInfo = new SDungeonEnterInfo { TotalMonsterDropGold = 80 } });
        Assert.True(ready.GetEnterState());
        MapWorld.Step(120);
        Assert.Equal("CFrameLoad_Battle", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
        Assert.Equal(eFormationSlot.Dungeon, CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheWindowMadeAtTheLobbysStartOpensForTheTowerFormation()
    {
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, Stage);
        // Five frames let the lobby's start make the window before any formation slot is chosen.
        MapWorld.Step(5);
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = Stage;
        // Soldier 77 goes on cell 4 of the tower formation, the same cell the dungeon formation
        // uses in Open.
        CSingleton<CSoldierDataManager>.GetInst.GetFormation(eFormationSlot.infiniteTower)[4] = 77;
        OpenOn(eFormationSlot.infiniteTower);
    }

    [Fact]
    public void TheWindowWhoseLoadBeganOnTheDungeonFormationOpensForTheHellFormationAsTheLobbysReturnOpensIt()
    {
        // Its load began at the lobby's start on the dungeon formation (two cells); the hell return sets the hell's (one).
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, Stage);
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = Stage;
        // As for the tower, the hell formation gets soldier 77 on cell 4 before the window opens
        // on that slot.
        CSingleton<CSoldierDataManager>.GetInst.GetFormation(eFormationSlot.HellDun)[4] = 77;
        OpenOn(eFormationSlot.HellDun);
    }

    [Fact]
    public void TheWindowWhoseLoadEndedOnTheDungeonFormationOpensForTheHellFormationWithoutTheHelpersSphere()
    {
        // Its load ended at the lobby's start on the dungeon formation (the helper's sphere made); the hell's stage opens it.
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, Stage);
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = Stage;
        // Thirty frames let the load finish, and that makes the Mokuza objects the next assert
        // looks for.
        MapWorld.Step(30);
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType(typeof(Mokuza)));
        OpenOn(eFormationSlot.HellDun);
        // After the window opens on the hell slot, no Mokuza object is left.
        Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(Mokuza)));
    }

    [Fact]
    public void NoKeyOrNoSoldierRefusesTheEnter()
    {
        CGUIBattleReadyWin ready = Open();
        // With no keys the click sends nothing.
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue = 0;
        UIEventListener.Click(Find(ready, "InvenBG/Soldier_Promotion/Button_Re"));
        Assert.False(Lobby.WasSent(PACKET.C2G_DUNGEON_ENTER_REQ));

        CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue = 10;
        // Tapping the bar of a soldier already placed takes it off its cell, which leaves cell 4
        // at 0 and the formation with no soldier.
        Tap(Bar(ready, 77));
        Assert.Equal(0, Formation[4]);
        UIEventListener.Click(Find(ready, "InvenBG/Soldier_Promotion/Button_Re"));
        Assert.False(Lobby.WasSent(PACKET.C2G_DUNGEON_ENTER_REQ));
        // The refusal shows string 848 as the popup body.
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(848), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
    }

    [Fact]
    public void APickedSoldierGoesOnTheTappedCellUpToFive()
    {
        CGUIBattleReadyWin ready = Open();
        string[] names = { "archer", "mage", "priest", "rogue", "lancer" };
        for (int i = 0; i < names.Length; i++)
        {
            // Registers five more soldiers, keys 78 to 82 with codes 5002 to 5006, each with a
            // character model made under its name.
            MapWorld.Character((uint)(5002 + i), names[i]);
            CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = 78 + i, soldier_code = 5002 + i, level = 1 });
        }
        // Closing and reopening makes the window list the soldiers added after it first opened.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        MapWorld.Step(5);

        // Soldiers 78 to 81 go on cells 1, 2, 3 and 5; with 77 already on cell 4, that fills five
        // cells.
        int[] cells = { 1, 2, 3, 5 };
        for (int i = 0; i < 4; i++)
        {
            Tap(Bar(ready, 78 + i));
            UIEventListener.Click(Find(ready, "CharPoint/Char" + cells[i] + "/Plane"));
            MapWorld.Step(30);
            Assert.Equal(78 + i, Formation[cells[i]]);
        }
        // A sixth soldier, 82, tapped onto cell 6 is refused: the cell stays 0 and string 849 is
        // shown.
        Tap(Bar(ready, 82));
        UIEventListener.Click(Find(ready, "CharPoint/Char6/Plane"));
        Assert.Equal(0, Formation[6]);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(849), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);

        UIEventListener.Click(Find(ready, "InvenBG/Soldier_Promotion/Button_Re"));
        // Keys are listed in cell order: cells 1, 2 and 3 give 78, 79 and 80, cell 4 gives 77 and
        // cell 5 gives 81.
        Assert.Equal(new List<long> { 78, 79, 80, 77, 81 }, Lobby.Sent<C2G_DUNGEON_ENTER_REQ>(PACKET.C2G_DUNGEON_ENTER_REQ).SoldierPKList);
    }

    [Fact]
    public void TheHelperCellOffersUnrentedFriendsAndThePickedHelperGoesWithTheEnter()
    {
        CGUIBattleReadyWin ready = Open();
        MapWorld.Character(6001, "ranger");
        CFriendManager friends = CSingleton<CFriendManager>.GetInst;
        friends.GetMyFriendList[501] = new CMyFriendData(new SFriendData { user_pk = 501, nickname = "Ann", level = 12, leader_code = 6001, leader_level = 9 });
        friends.GetMyFriendList[502] = new CMyFriendData(new SFriendData { user_pk = 502, nickname = "Bob", leader_code = 6001, rent = true });

        // The popup's move button takes the helper's cell to the next cell tapped.
        UIEventListener.Click(Find(ready, "CharPoint/Char0/Plane"));
        GameObject popup = Find(ready, "Popup/Popup_Friend");
        Assert.True(popup.activeSelf);
        UIEventListener.Click(popup.transform.Find("MoveBtn").gameObject);
        Assert.False(popup.activeSelf);
        UIEventListener.Click(Find(ready, "CharPoint/Char3/Plane"));
        // Cell 3 now holds -1, the helper's mark, and cell 0, where the helper sat, is emptied.
        Assert.Equal(-1, Formation[3]);
        Assert.Equal(0, Formation[0]);

        // Clicking the cell that now holds the helper opens the friend popup again.
        UIEventListener.Click(Find(ready, "CharPoint/Char3/Plane"));
        Assert.True(popup.activeSelf);
        List<GameObject> rows = Lobby.Rows(popup.transform.Find("Scroll View/Grid"), typeof(CGUIBattlereadyFrBar));
        // Two rows appear, a fixed first row and Ann; Bob is left out because his rent flag is
        // true.
        Assert.Equal(2, rows.Count);
        // The first row is not in the friend list; its label is built from level 40, string 1340
        // and the word Helper.
        Assert.Equal("Lv.40 " + CSingleton<CStringManager>.GetInst.GetString(1340) + " Helper", rows[0].transform.Find("UserName_Text").GetComponent<UILabel>().text);
        // A friend's row shows "Lv.", her level and her nickname.
        Assert.Equal("Lv.12 Ann", rows[1].transform.Find("UserName_Text").GetComponent<UILabel>().text);

        // The icon button on Ann's row picks her as helper and closes the popup.
        UIEventListener.Click(rows[1].transform.Find("Soldier_Icon/Btn").gameObject);
        Assert.False(popup.activeSelf);
        Assert.Equal(501, CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK);
        MapWorld.Step(3);

        UIEventListener.Click(Find(ready, "InvenBG/Soldier_Promotion/Button_Re"));
        // FriendPK carries the user key of the friend picked.
        Assert.Equal(501, Lobby.Sent<C2G_DUNGEON_ENTER_REQ>(PACKET.C2G_DUNGEON_ENTER_REQ).FriendPK);
    }

    [Fact]
    public void HoldingASoldiersBarOpensItsPopupAndItsCloseButtonClosesIt()
    {
        CGUIBattleReadyWin ready = Open();
        GameObject bar = Bar(ready, 77);
        // Pressing and then stepping 40 frames without a release counts as a hold and opens the
        // soldier popup.
        UIEventListener.Press(bar, true);
        MapWorld.Step(40);
        GameObject popup = Find(ready, "Popup/Popup_SoldierInfo");
        Assert.True(popup.activeSelf);
        Assert.Equal("knight", popup.transform.Find("Name").GetComponent<UILabel>().text);
        // Releasing after a hold leaves the soldier on its cell, unlike Tap: cell 4 still holds
        // 77.
        UIEventListener.Press(bar, false);
        Assert.Equal(77, Formation[4]);

        // Its first skill's icon shows the skill in the window's tooltip.
        CActSkillData skill = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(50011);
        // Sets the English name and text of skill 50011, so the tooltip labels can be compared
        // with known strings.
        skill.SkillName[(int)eStringType.en] = "Shield Bash";
        skill.SkillInfo[(int)eStringType.en] = "Stuns";
        UIEventListener.Click(popup.transform.Find("Skill/Skilltex0").gameObject);
        Assert.True(Find(ready, "ToolTip").activeSelf);
        Assert.Equal("Shield Bash", Find(ready, "ToolTip/Title").GetComponent<UILabel>().text);
        Assert.Equal("Stuns", Find(ready, "ToolTip/Info").GetComponent<UILabel>().text);

        UIEventListener.Click(popup.transform.Find("CloseBtn").gameObject);
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void RepeatBattleSendsTheEnterByItselfAfterASecond()
    {
        CGUIBattleReadyWin ready = Open();
        // Turns repeat battle on with one second left on its timer.
        ready.MemAutoBattle = true;
        ready.MemAutoTimer = 1f;
        // After 10 frames the timer has not run out, so nothing is sent yet.
        MapWorld.Step(10);
        Assert.False(Lobby.WasSent(PACKET.C2G_DUNGEON_ENTER_REQ));
        // By 70 frames the timer has run out and the enter is sent; the send also turns
        // MemAutoBattle off, so it does not fire again.
        MapWorld.Step(60);
        Assert.Equal((int)Stage, Lobby.Sent<C2G_DUNGEON_ENTER_REQ>(PACKET.C2G_DUNGEON_ENTER_REQ).MapID);
        Assert.False(ready.MemAutoBattle);
    }
}
