/*
 * Tests the dungeon flow at three levels. DungeonTests feed answers straight into the client world
 * that BattleWorld builds and check the client state. DungeonFromTheLobbyTests run a local game
 * host and web host, set GAME_WEB_HOST so WWW's http requests go to that web host, log a guest in
 * through the title screens, and click through the world map and ready window into battles.
 * DungeonServerTests call the server's State.Handle directly and read the list of answers it
 * returns, in order. Hosts are stopped and environment variables restored in each class's Dispose.
 */
using System;
using Common;
using UnityEngine;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using Xunit;

public class DungeonTests
{
    [Fact]
    public void EnterAnswerLoadsTheBattleWithTheDungeonsMonstersAndTheFormation()
    {
        BattleWorld.Scene();
        BattleWorld.Character(1, "Goblin", 100, 10);
        BattleWorld.Character(5001, "Knight", 300, 40);
        BattleWorld.Soldier(77, 5001, 4);
        BattleWorld.NormalDungeon(1);

        // Feeds the enter answer and steps until the battle frame has placed its units.
        BattleWorld.EnterBattle();

        Common.sBattleReward reward = CSingleton<DungeonDataMgr>.GetInst.MemRewardData;
        Assert.Equal(150, reward.MemGainGold);
        Assert.Equal(300, reward.MemRewardGold);
        Assert.Equal(Common.eSceneID.Frame_Battle, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
        Assert.Equal("CFrameBattle", CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name);
        Assert.Equal(Common.eBattleType.Normal, CBattleManager.Get.MemBattleType);
        Assert.NotNull(CBattleManager.Get.MemMapObj);
        // The monster (key 1000000) is on the enemy side and soldier 77 on the ally side, and no
        // other characters exist.
        Assert.Equal(Common.eTeamType.Enemy, CCharMngr.Get.MemCharData[1000000].MemBattleInfo.AllyType);
        Assert.Equal(Common.eTeamType.Ally, CCharMngr.Get.MemCharData[77].MemBattleInfo.AllyType);
        Assert.Equal(2, CCharMngr.Get.MemCharData.Count);
    }

    [Fact]
    public void FailedEnterAnswerReloadsTheLobbyAndAllowsAnotherTry()
    {
        BattleWorld.Scene();
        // Marks an enter request as in flight; the failed answer must make sending possible again
        // and queue the lobby load.
        CSingleton<ServerManager>.GetInst.MemDunEnterSendable = false;
        World.Answer(PACKET.C2G_DUNGEON_ENTER_ACK, new C2G_DUNGEON_ENTER_ACK { Result = (int)ERR_CODE.NO_DATA, EnterInfo = new SDungeonEnterInfo() });
        Assert.True(CSingleton<ServerManager>.GetInst.MemDunEnterSendable);
        Assert.Equal("CFrameLoad_Lobby", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
    }

    [Fact]
    public void ClearAnswerTakesGoldLevelExpDailyCountsAndTheClearRecord()
    {
        BattleWorld.Scene();
        BattleWorld.NormalDungeon(1);
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        // Gold starts at 1200, and after the answer it equals RewardGold (1500), so the answer
        // sets gold rather than adding to it.
        player.Gold = 1200;
        player.Level = 3;
        World.Answer(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, BattleWorld.ClearAnswer(1500, 4, 35));
        Assert.Equal(1500, (int)player.Gold);
        Assert.Equal(4, (int)player.Level);
        Assert.Equal(35, (int)player.Exp);
        Assert.Equal(new[] { 2, 1 }, CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt);
        Assert.True(player.MemClearDungoenData.ContainsKey((int)BattleWorld.Dungeon));
        // The next stage comes from the dungeon row's MemNextID, Dungeon + 1.
        Assert.Equal(BattleWorld.Dungeon + 1, (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum);
    }

    [Fact]
    public void AClearOfAStageTheDungeonTableLacksKeepsTheNextStageOfTheClearsBefore()
    {
        BattleWorld.Scene();
        BattleWorld.NormalDungeon(1);
        // A first clear sets the next stage to 1101002; the later cheat clear of 1100002 adds a
        // second record but changes neither LastDungeon nor the next stage.
        World.Answer(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, BattleWorld.ClearAnswer(1500, 4, 35));
        // The cheat window's dungeon field clears any number typed in it, here a stage the table has no row for.
        World.Answer(PACKET.C2G_CHEAT_DUNGEON_ACK, new C2G_CHEAT_DUNGEON_ACK { DungeonData = new SClearDungoenData { dungeon_pk = 10, mapid = 1100002, star = 3, clearcount = 1 } });
        Assert.Equal(2, CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.Count);
        Assert.Equal(BattleWorld.Dungeon, (uint)CSingleton<DungeonDataMgr>.GetInst.LastDungeon);
        Assert.Equal(BattleWorld.Dungeon + 1, (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum);
    }

    [Fact]
    public void HellResetAnswerClearsOnlyTheHellMapsCountsAndTakesTheCash()
    {
        BattleWorld.Scene();
        // The hell dungeon window is created open, so the reset answer has a window to update.
        INGUIWinFactory.Create<CGUIHellDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, Common.eWinType.Window, true);
        Dictionary<int, Common.SClearDungoen> clears = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData;
        // 5001 belongs to hell part map 1101 from Scene, and 1101001 does not; both start with a
        // clear count of 2.
        clears[5001] = new Common.SClearDungoen(1, 7, 5001, 3, 2, 0, new System.DateTime());
        clears[1101001] = new Common.SClearDungoen(1, 8, 1101001, 3, 2, 0, new System.DateTime());

        World.Answer(PACKET.C2G_HELL_DUNGEON_INIT_ACK, new C2G_HELL_DUNGEON_INIT_ACK { ChangeCash = 50, NextSpendCash = 100, HallInitCount = 1 });

        Assert.Equal(0, (int)clears[5001].Clearcount);
        Assert.Equal(2, (int)clears[1101001].Clearcount);
        // Cash is set to ChangeCash (50), and the next reset's price (100) and count (1) are
        // stored.
        Assert.Equal(50, (int)CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Assert.Equal(100, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);
        Assert.Equal(1, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount);
    }

    [Fact]
    public void DestinyTowerClearAnswerKeepsTheFloorAndAFailureGoesBackToTheLobby()
    {
        BattleWorld.Scene();
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        // The tower list starts empty; a successful clear adds the floor and queues no scene,
        // while the failed answer queues the lobby load.
        player.MemDestinyTowerList = new List<SDestinyTower>();
        World.Answer(PACKET.C2G_DESTINYTOWER_CLEAR_ACK, new C2G_DESTINYTOWER_CLEAR_ACK
        {
            UserLevel = 5, DastinyTowerData = new SDestinyTower { mapid = 8000001 },
            SoldierData = new SSoldierData(), ItemData = new SItemData(), MaterialItem = new SMaterialItemData(),
        });
        Assert.Equal(8000001, player.MemDestinyTowerList[0].mapid);
        Assert.Null(CSingleton<CFrameManager>.GetInst.GetNextSceneClass());

        World.Answer(PACKET.C2G_DESTINYTOWER_CLEAR_ACK, new C2G_DESTINYTOWER_CLEAR_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.Equal("CFrameLoad_Lobby", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
    }

    [Fact]
    public void TheWinsNextAndRetryReturnToTheTowerWeekDungeonsHellStageOrEventDungeonByTheBattlesType()
    {
        BattleWorld.Scene();
        // The result window is created once; it is reopened for each case below.
        INGUIWinFactory.Create<CBattleReward>("ResultWin", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        // Table rows that make 1101011 a hell map and 9000001 an event map, so a normal battle's
        // return depends on its map's type.
        CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[1101011] = new DungeonBase { DungeonID = 1101011, Type = eMapType.Hell };
        CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[9000001] = new DungeonBase { DungeonID = 9000001, Type = eMapType.Event };
        // Each case gives battle type, selected map, button and expected return. The tower and
        // week cases use map 0, and the tower's Lobby button returns to the plain lobby.
        foreach (var (type, map, button, back) in new[] { (Common.eBattleType.DestinyTower, 0u, "Btn_Next", Common.eReturnLobby.DestinyTower),
            (Common.eBattleType.Week, 0u, "Btn_Retry", Common.eReturnLobby.GoWeek), (Common.eBattleType.DestinyTower, 0u, "Btn_Lobby", Common.eReturnLobby.GoLobby),
            (Common.eBattleType.Normal, 1101011u, "Btn_Next", Common.eReturnLobby.HellNowStage), (Common.eBattleType.Normal, 9000001u, "Btn_Retry", Common.eReturnLobby.EventDun) })
        {
            CBattleManager.Get.MemBattleType = type;
            CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = map;
            INGUIWinMgr.GetInst.OpenWindow("CBattleReward");
            UIEventListener.Click(INGUIWinMgr.GetInst.FindWindow("CBattleReward").MemWin.transform.Find("Body/" + button).gameObject);
            Assert.Equal(back, CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn);
        }
    }
}

/// <summary>
/// A dungeon played from the lobby's buttons to its result, as a user does it: the program from its first
/// scene on the stand-in server and the shipped data/, a returning guest whose server state holds two
/// soldiers (the first leading).
/// </summary>
public class DungeonFromTheLobbyTests : IDisposable
{
    /// <summary>
    /// Session state the tests change and read directly, such as its user's soldiers, dungeons and
    /// keys.
    /// </summary>
    GameServer.GameHost m_Host;
    GameServer.WebHost m_Web;
    GameServer.Session m_Me = new GameServer.Session();

    public void Dispose()
    {
        // Stops the web host before the game host, then resets the world.
        if (m_Web != null) m_Web.Stop();
        if (m_Host != null) m_Host.Stop();
        World.Reset();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        Environment.SetEnvironmentVariable(GameServer.GameState.OpenVariable, null);
    }

    /// <summary>
    /// Both helpers pass on to LobbyMenuTests; Until waits up to 900 frames unless told otherwise.
    /// </summary>
    static void Until(Func<bool> done, int n = 900) { LobbyMenuTests.Until(done, n); }

    static void Click(string path) { LobbyMenuTests.Click(path); }

    static T Win<T>() where T : INGUIWin
    {
        // Windows are registered under their class name.
        return (T)INGUIWinMgr.GetInst.FindWindow(typeof(T).Name);
    }

    /// <summary>The log in of a guest of that account (each test its own, as the device keeps its formations).</summary>
    internal void EnterLobby(string account)
    {
        // The world is reset and the asset folder set before the server starts.
        World.Reset();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        m_Host = DungeonMapTests.Server();
        // The web host gets a free port, and GAME_WEB_HOST points WWW at it with path and query
        // kept.
        int webPort = World.FreePort();
        m_Web = new GameServer.WebHost(webPort, null);
        m_Web.Start();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:" + webPort);
        // The guest key is the account name, so each test logs in as its own guest.
        Fenvirio.FenvirioSDK.Auth.logout();
        PlayerPrefs.SetString("PublisherStandInGuestKey", account);
        // Login, user creation and tutorial state 2 are handled on the server for session m_Me
        // before the client starts; then two soldiers are added, with pk 1 as leader.
        m_Host.State.Handle(m_Me, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = account }));
        m_Host.State.Handle(m_Me, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Delver" }));
        m_Host.State.Handle(m_Me, PACKET.C2G_USER_TUTORIAL_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_TUTORIAL_REQ { State = 2 }));
        m_Me.User.Soldiers.Add(new SSoldierData { soldier_pk = 1, soldier_code = 1001, level = 1 });
        m_Me.User.Soldiers.Add(new SSoldierData { soldier_pk = 2, soldier_code = 1002, level = 1 });
        m_Me.User.Data.leadersoldier_pk = 1;
        PlayerPrefs.DeleteKey("CountryCode");
        // Starts the client's first scene against the game host's port.
        World.FirstScene(m_Host.Port);
        // The models as their prefabs hold them (the soldiers', the sample helpers', the monsters'): the dummy
        // with the name and shadow points.
        foreach (string name in new[] { "1001", "1002", "1063", "1093", "1103", "1123", "1173", "1183", "1193", "20001" })
        {
            // Each model's dummy points are looked up, both under its named dummy and at the top
            // level; the results are not kept.
            Transform model = (Resources.Load("Charactor/" + name) as GameObject).transform;
            model.Find("Dummy_" + name + "/Dummy_ID");
            model.Find("Dummy_" + name + "/Bip01/Dummy_SHADOW");
            foreach (string dummy in new[] { "Dummy_R", "Dummy_SHADOW", "Dummy_ID", "Dummy_DAMAGE" })
                model.Find(dummy);
        }
        // Title flow: the server button, the login window, guest login, a touch on the screen,
        // then the lobby and 60 more frames.
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Title && LobbyMenuTests.TitleState() == eTitleState.SERVER_CONNECT);
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Click("ActozLogin/GuestLoginBtn");
        Until(() => LobbyMenuTests.TitleState() == eTitleState.SERVER_LOGIN_TOUCH);
        Click("UI Root");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() != null && CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLobby");
        World.Frames(60);
    }

    [Fact]
    public void ANormalStagePickedOnTheWorldMapIsWonAndItsGoldAndExpCredited()
    {
        EnterLobby("guest-dungeon");
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        int gold = player.PlayerGold;

        EnterFirstStage();
        // The first stage costs 5 keys, the same cost the server test checks.
        Assert.Equal(GameServer.GameState.StartKeys - 5, player.MemPlayerData.KeyValue);
        // Monster 20001 is among the battle's characters.
        Assert.Contains(CCharMngr.Get.MemCharData.Values, c => c.MemChrStatus.MemDataID == 20001);

        // Fought on auto until the monster's side falls: the battle sends the win, the result shows the stage's
        // gold (its monster's drop and its reward) and exp, and its lobby button goes back to the lobby.
        World.Frames(150);
        Click("UI Root/Camera_3/Anchor-TopRight/Battle_TopRight/Grid/1Auto");
        // Waits up to 1200 frames for the result window once auto is on.
        Until(() => INGUIWinMgr.GetInst.FindWindow("CBattleReward").MemOpen, 1200);
        Assert.True(CBattleManager.Get.CheckEnemyALLDead());
        // Gold gains 100 and exp reaches 10, the same figures the server test gets for a win of
        // 1101001.
        Assert.Equal(gold + 100, player.PlayerGold);
        Assert.Equal(10, (int)player.MemPlayerData.Exp);
        // The server recorded the win with 3 stars.
        Assert.Equal(3, m_Me.User.Dungeons[1101001].star);
        Click(INGUIWinMgr.GetInst.FindWindow("CBattleReward").MemWin.name + "/Body/Btn_Lobby");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() != null && CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLobby");
        Assert.Equal(gold + 100, player.PlayerGold);
        // After going back to the lobby, the next stage is 1101002.
        Assert.Equal("1101002", CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum.ToString());
    }

    [Fact]
    public void TheBattlesTimeLimitEndsItAsALossThatCreditsNothing()
    {
        EnterLobby("guest-loss");
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        int gold = player.PlayerGold;
        EnterFirstStage();
        World.Frames(150);

        // Nobody fights (auto off): the clock runs out, the loss shows its screen and the server pays nothing.
        CBattleManager.Get.MemSecond = Common.Define.BattleEndTIME - 1;
        Until(() => CBattleManager.Get.IsLostEffect() && (CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle).MemWinProc != 0, 300);
        Assert.False(CBattleManager.Get.CheckEnemyALLDead());
        Click("BMLose(Clone)/Ani/Battle_Grid/1Btn_Lobby");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() != null && CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLobby");
        Assert.Equal(gold, player.PlayerGold);
        Assert.Equal(0, (int)player.MemPlayerData.Exp);
        // The server kept no record of the lost stage.
        Assert.False(m_Me.User.Dungeons.ContainsKey(1101001));
    }

    /// <summary>
    /// The world map's first part (its locked second stage tells to clear the one before), its first stage,
    /// the stage popup's OK, then the battle.
    /// </summary>
    static void EnterFirstStage()
    {
        Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/Map");
        Until(() => Win<CNGUIWorldMap>().MemOpen);
        Click("UI Root/Camera_3/Anchor-Center/WorldMap/SelectMap/1");
        Until(() => Win<CGUINormalDungoen>().MemOpen);
        Click("UI Root/Camera_3/Anchor-Center/PartMap/SelectDungeon1");
        // SelectDungeon1 is locked: the popup shows string 1681 and no dungeon popup opens; its OK
        // closes it before stage 0 is picked.
        INGUIWin popup = INGUIWinMgr.GetInst.FindWindow("CPopup");
        Until(() => popup.MemOpen);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1681), popup.MemWin.transform.FindChild("PopupBg/Type_0/Boby_text").GetComponent<UILabel>().text);
        Assert.DoesNotContain("CGUIDungeonPopup", INGUIWinMgr.GetInst.MemOpenPopupList);
        Click(popup.MemWin.name + "/PopupBg/OkBtn");
        Click("UI Root/Camera_3/Anchor-Center/PartMap/SelectDungeon0");
        Until(() => Win<CGUIDungeonPopup>().MemOpen);
        Click(Win<CGUIDungeonPopup>().MemWin.name + "/PopupBg/OkBtn");
        EnterBattle(Win<CGUIBattleReadyWin>());
    }

    /// <summary>
    /// Both soldiers picked onto the open ready window's formation and the day's sample helper into its cell,
    /// then the enter, until the battle frame runs.
    /// </summary>
    static void EnterBattle(CGUIBattleReadyWin ready)
    {
        Until(() => ready.MemOpen);
        // Soldier 1 goes to cell 4 and soldier 2 to cell 1; a tap on cell 0 is followed by a tap
        // on the first helper row's button.
        Place(ready, 1, 4);
        Place(ready, 2, 1);
        UIEventListener.Click(ready.MemWin.transform.Find("CharPoint/Char0/Plane").gameObject);
        Transform helpers = ready.MemWin.transform.Find("Popup/Popup_Friend/Scroll View/Grid");
        UIEventListener.Click(Lobby.Rows(helpers, typeof(CGUIBattlereadyFrBar))[0].transform.Find("Soldier_Icon/Btn").gameObject);
        World.Frames(30);
        // The enter button the stage shows (the plain one for an event dungeon).
        Transform enter = ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button_Re");
        // Button_Re when it is active, otherwise the plain Button.
        UIEventListener.Click((enter.gameObject.activeSelf ? enter : ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button")).gameObject);
        // Waits for the load scene, looks up the camera, then waits until a battle frame is
        // current.
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Load);
        // The battle scene's camera as the scene holds it.
        GameObject.Find("CamRoot/CameraGroup/Main Camera");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() is IFrameBattle);
    }

    [Fact]
    public void TheEventButtonOpensTheEventDungeonsWhoseWinIsCountedOnTheirGoal()
    {
        // The event dungeons are the running event (every content on, of the events only theirs).
        Environment.SetEnvironmentVariable(GameServer.GameState.OpenVariable, string.Join(",", Enum.GetNames(typeof(CContentOpenManager.eContentOpen))) + ",Evt_EventDun");
        EnterLobby("guest-event");
        Click("UI Root/Camera_3/Anchor-Top/MainTopMenu/EventBtn");
        CGUIEventDungeonPopup popup = Win<CGUIEventDungeonPopup>();
        Until(() => popup.MemOpen);
        // The event's goal gauge reads 0 of 1 before any play.
        Assert.Equal("0/1", popup.MemWin.transform.Find("Body/Collection/Gage_BG01/Text_Value").GetComponent<UILabel>().text);
        Click(popup.MemWin.name + "/Body/Grid/00_Dungeon/Btn_Enter");
        EnterBattle(Win<CGUIBattleReadyWin>());
        Assert.Contains(CCharMngr.Get.MemCharData.Values, c => c.MemChrStatus.MemDataID == 20001);

        // Sends the clear for event dungeon 9000001 with soldiers 1 and 2, without playing the
        // battle out.
        CSingleton<ServerManager>.GetInst.DungeonClearReward(9000001, 3, 30, 0, new List<long> { 1, 2 }, true);
        Until(() => INGUIWinMgr.GetInst.FindWindow("CBattleReward").MemOpen);
        // One play and one clear of the first event dungeon are counted.
        Assert.Equal(1, CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt);
        Assert.Equal(1, CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[0]);
    }

    /// <summary>A tap on the soldier's bar in the ready window's list, then on the formation's cell.</summary>
    static void Place(CGUIBattleReadyWin ready, long pk, int cell)
    {
        foreach (GameObject row in Lobby.Rows(ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/SoldierInven/Scrollview/Grid"), typeof(CGUIBattleReadyBar)))
        {
            // A press down and up on the matching bar selects the soldier; the cell tap then
            // places it, and the formation slot is checked after 30 frames.
            if (row.GetComponent<CGUIBattleReadyBar>().MemSoldierPK == pk)
            {
                UIEventListener.Press(row, true);
                UIEventListener.Press(row, false);
            }
        }
        UIEventListener.Click(ready.MemWin.transform.Find("CharPoint/Char" + cell + "/Plane").gameObject);
        World.Frames(30);
        Assert.Equal(pk, CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.Dungeon][cell]);
    }
}

/// <summary>The stand-in server's dungeon rules on the shipped tables: what is open, the keys, the stars and the goals.</summary>
public class DungeonServerTests : IDisposable
{
    /// <summary>
    /// Each test gets its own host and session, and the constructor logs the account in and creates
    /// its user.
    /// </summary>
    GameServer.GameHost m_Host = DungeonMapTests.Server();
    GameServer.Session m_Me = new GameServer.Session();

    public DungeonServerTests()
    {
        Ask(PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "me" });
        Ask(PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "me" });
    }

    public void Dispose()
    {
        m_Host.Stop();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
    }

    List<KeyValuePair<PACKET, object>> Ask<T>(PACKET packet, T body)
    {
        // Returns every answer the server produced, in the order it produced them.
        return m_Host.State.Handle(m_Me, packet, ProtoLoader.SerializeProtoObject(body));
    }

    int Enter(int map)
    {
        List<KeyValuePair<PACKET, object>> answers = Ask(PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = map });
        // The enter answer is the last one; a key update may come before it.
        return ((C2G_DUNGEON_ENTER_ACK)answers[answers.Count - 1].Value).Result;
    }

    [Fact]
    public void OnlyOpenStagesAreEnteredEachForItsKeysAndAWinOpensTheNext()
    {
        // A stage a cleared one leads to, a hell stage, a week level above the first: not open yet.
        Assert.Equal((int)ERR_CODE.NO_DATA, Enter(1101002));
        Assert.Equal((int)ERR_CODE.NO_DATA, Enter(1101011));
        Assert.Equal((int)ERR_CODE.NO_DATA, Enter(7000121));
        // Refused entries take no keys.
        Assert.Equal(GameServer.GameState.StartKeys, m_Me.User.Key.key_count);

        // The line's first stage: its row's 5 keys, pushed before the answer; a loss pays nothing and opens nothing.
        List<KeyValuePair<PACKET, object>> answers = Ask(PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        // The first answer is the key update (25 left after 5 taken), and the second is the enter
        // answer with 50 drop gold.
        Assert.Equal(25, ((C2G_KEY_LOAD_ACK)answers[0].Value).KeyData.key_count);
        Assert.Equal(50, ((C2G_DUNGEON_ENTER_ACK)answers[1].Value).EnterInfo.TotalMonsterDropGold);
        // A loss leaves gold at its start value and 1101002 closed.
        Ask(PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = false });
        Assert.Equal(GameServer.GameState.StartGold, m_Me.User.Data.gold);
        Assert.Equal((int)ERR_CODE.NO_DATA, Enter(1101002));

        // Won: the next stage opens; the third opens the part's hell stage.
        C2G_REWARD_DUNGEON_CLEAR_ACK won = DungeonMapTests.Win(m_Host, m_Me, 1101001);
        // RewardGold is the new total, StartGold + 100, and exp reaches 10.
        Assert.Equal(GameServer.GameState.StartGold + 100, won.RewardGold);
        Assert.Equal(10, won.UserExp);
        DungeonMapTests.Win(m_Host, m_Me, 1101002);
        // Two wins still leave the hell stage closed; after the third, exp totals 60 and
        // Star_Count 9, and the hell stage opens.
        Assert.Equal((int)ERR_CODE.NO_DATA, Enter(1101011));
        C2G_REWARD_DUNGEON_CLEAR_ACK third = DungeonMapTests.Win(m_Host, m_Me, 1101003);
        Assert.Equal(60, third.UserExp);
        Assert.Equal(9, third.Star_Count);
        Assert.Equal(0, Enter(1101011));

        // Keys run out: 5 runs took 25, a sixth empties them and a seventh is refused.
        Assert.Equal(0, Enter(7000111));
        Assert.Equal(0, m_Me.User.Key.key_count);
        // With 0 keys the entry is refused for lack of stamina.
        Assert.Equal((int)ERR_CODE.MATCH_STAAMINA_FAIL, Enter(1101001));
    }

    [Fact]
    public void KeysComeBackOneAPeriodUpToTheCap()
    {
        // A run from full starts the period the top bar's timer counts to the next key.
        Assert.Equal(0, Enter(1101001));
        // The next key's time lies between KeyMinutes - 1 and KeyMinutes from now.
        Assert.InRange(m_Me.User.Key.key_Max_time, DateTime.Now.AddMinutes(GameServer.GameState.KeyMinutes - 1), DateTime.Now.AddMinutes(GameServer.GameState.KeyMinutes));

        // Two periods later (the next key's time a period and a minute past), the user data brings two keys back.
        m_Me.User.Key.key_Max_time = DateTime.Now.AddMinutes(-GameServer.GameState.KeyMinutes - 1);
        SKeyData keys = ((C2G_USER_DATA_ACK1)m_Host.State.Handle(m_Me, PACKET.C2G_USER_DATA_REQ, new byte[0])[0].Value).KeyDataList[0];
        Assert.Equal(27, keys.key_count);
        Assert.True(keys.key_Max_time > DateTime.Now);

        // A day later the keys stop at the cap (30, VipData), and the next entry takes its keys from there.
        m_Me.User.Key.key_Max_time = DateTime.Now.AddDays(-1);
        List<KeyValuePair<PACKET, object>> answers = Ask(PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        Assert.Equal(25, ((C2G_KEY_LOAD_ACK)answers[0].Value).KeyData.key_count);
    }

    [Fact]
    public void StarAndEventGoalsArePaidOnceWhenReached()
    {
        C2G_STAR_REWARD_REQ goal = new C2G_STAR_REWARD_REQ { Code = 1 };
        // Star goal 1 is refused before any win; after one win it pays once as a mail with reward
        // code 1, and a second claim is refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, ((C2G_STAR_REWARD_ACK)Ask(PACKET.C2G_STAR_REWARD_REQ, goal)[0].Value).Result);
        DungeonMapTests.Win(m_Host, m_Me, 1101001);
        Assert.Equal(1, ((C2G_STAR_REWARD_ACK)Ask(PACKET.C2G_STAR_REWARD_REQ, goal)[0].Value).Code);
        Assert.Equal(1, m_Me.User.Mails[0].reward_code);
        Assert.Equal((int)ERR_CODE.NO_DATA, ((C2G_STAR_REWARD_ACK)Ask(PACKET.C2G_STAR_REWARD_REQ, goal)[0].Value).Result);

        // The event goal: refused before a play; an event dungeon's win is counted and pushed, then the goal pays.
        C2G_PLAY_EVENT_DUNGEON_REWARD_REQ eventGoal = new C2G_PLAY_EVENT_DUNGEON_REWARD_REQ { Code = 5 };
        Assert.Equal((int)ERR_CODE.NO_DATA, ((C2G_PLAY_EVENT_DUNGEON_REWARD_ACK)Ask(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ, eventGoal)[0].Value).Result);
        Assert.Equal(0, Enter(9000002));
        // The second answer is the event update; 9000002's win counts in dungeon2 and playcount.
        List<KeyValuePair<PACKET, object>> answers = Ask(PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 9000002, Win = true, Star = 3 });
        SPlayEventDungeon plays = ((C2G_PLAY_EVENT_UPDATE_DUNGEON_ACK)answers[1].Value).Dungeon;
        Assert.Equal(new[] { 0, 1, 1 }, new[] { plays.dungeon1, plays.dungeon2, plays.playcount });
        Assert.Equal(5, ((C2G_PLAY_EVENT_DUNGEON_REWARD_ACK)Ask(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ, eventGoal)[0].Value).Check);
        // The event goal's pay is the second mail; claiming again is refused.
        Assert.Equal(2, m_Me.User.Mails.Count);
        Assert.Equal((int)ERR_CODE.NO_DATA, ((C2G_PLAY_EVENT_DUNGEON_REWARD_ACK)Ask(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ, eventGoal)[0].Value).Result);
    }
}
