// Tests of the dungeon map jobs: the world's part maps (normal and hell) with their stage buttons and the
// entry popup, the week and event dungeons, the destiny tower and the level-up window.
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>
/// The lobby's dungeon windows registered as the lobby frame registers them, and small dungeon tables. Model
/// names are lower case, as the dungeon window loads its leader's model by the lower-cased name.
/// </summary>
static class MapWorld
{
    /// <summary>
    /// Builds the lobby scene the map tests share on top of the battle scene. It adds the leader,
    /// the weekday helpers, the star goal and the second world's start. It then creates the windows
    /// on the anchors that Anchor and Win read. The ready window's two scroll lists are set on its
    /// prefab before any window is created from that prefab.
    /// </summary>
    public static void Scene()
    {
        BattleWorld.Scene();
        // Model names are lower case. "knight" is both the resource loaded and the English name
        // the row ends up with.
        Character(5001, "knight");
        // Soldier 77 is of character 5001. The leader id set on the next line points at this
        // soldier, so the leader resolves to the knight.
        BattleWorld.Soldier(77, 5001, 4);
        CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID = 77;
        // The day's sample helper the ready window offers (one leader a weekday).
        foreach (uint code in new uint[] { 1063, 1093, 1103, 1123, 1173, 1183, 1193 })
        {
            // Each helper is a rank-1 row whose English name is "helper" plus its code. MemName is
            // filled in every language slot so that any language shows "Helper".
            MercenaryBase helper = new MercenaryBase { MemCode = code, MemEName = "helper" + code, MemRank = 1 };
            for (int i = 0; i < helper.MemName.Length; i++) helper.MemName[i] = "Helper";
            // The rows are appended, not keyed, so calling Scene twice in one process adds the
            // helpers twice.
            CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(helper);
        }
        // The dungeon star goal the window's star bar shows.
        uint star = CSingleton<CStarDataManager>.GetInst.GetNowID(eStarType.Dungeon);
        // The star goal is keyed by whatever id the star manager reports as current for dungeons.
        // The window's lookup by that id therefore finds this row with a goal of 30.
        CSingleton<COtherXMLParser>.GetInst.MemStarData[star] = new CStarData { ID = star, Type = eStarType.Dungeon, MaxValue = 30 };
        // The second world's first stage, where its progress starts.
        CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[2101001] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101001, MemNextID = 2101002 } };
        // The ready window's soldier list and helper list as its prefab holds them.
        ScrollList("BattleReadyWin_Dun", "InvenBG/Soldier_Promotion/SoldierInven/Scrollview", typeof(CGUIBattleReadyBar));
        ScrollList("BattleReadyWin_Dun", "Popup/Popup_Friend/Scroll View", typeof(CGUIBattlereadyFrBar));
        // The general popup sits on anchor 0. The dungeon windows all sit on anchor 2 at the
        // centre, which is the anchor MapWorld.Anchor searches.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIBattleReadyWin>("BattleReadyWin_Dun", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIDungeonPopup>("DungeonEnterPopup", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        // The normal dungeon window uses the "DungeonEnter" prefab. The hell test later creates
        // its own window from the same prefab.
        INGUIWinFactory.Create<CGUINormalDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, eWinType.Window, true);
    }

    /// <summary>
    /// A character row and its model, whose first dummy holds the name and shadow points the lobby's
    /// models follow, before the battle's dummy points.
    /// </summary>
    public static MercenaryBase Character(uint code, string name)
    {
        // The cast uses "as", so a model missing from Resources gives null and the .transform
        // access throws NullReferenceException.
        Transform model = (Resources.Load("Charactor/" + name) as GameObject).transform;
        model.Find("Dummy_" + name + "/Dummy_ID");
        model.Find("Dummy_" + name + "/Bip01/Dummy_SHADOW");
        // The battle table row is made first. Its English name is then overwritten with the
        // lower-case model name.
        MercenaryBase m = BattleWorld.Character(code, name, 300, 40);
        m.MemName[(int)eStringType.en] = name;
        return m;
    }

    /// <summary>A prefab's scroll list with its grid, row template and a clip that shows ten rows, as the prefab holds them.</summary>
    public static void ScrollList(string prefab, string path, Type row)
    {
        Lobby.Scroll2(prefab, path, row);
        // The clip is widened after the list is built, on the same prefab object that Lobby.Prefab
        // returns.
        Lobby.Prefab(prefab).transform.Find(path).GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 1000f, 1000f);
    }

    /// <summary>A part map of the world's stages, each stage leading to the next.</summary>
    public static void PartMap(uint partMap, params uint[] stages)
    {
        // Writes the part map, its stages and their server rows straight into the parser's
        // dictionaries. A second call with the same ids replaces the earlier rows.
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        PartMapData map = new PartMapData { PartMapID = partMap, ResourceName = "PartMap_" + partMap };
        // Every language slot gets "Forest", so the window's title reads "1. Forest" whatever
        // language is chosen.
        for (int i = 0; i < map.PartMapName.Length; i++) map.PartMapName[i] = "Forest";
        map.PartMapInDungeonID.AddRange(stages);
        parser.MemPartMapData[partMap] = map;
        for (int i = 0; i < stages.Length; i++)
        {
            // Stage i is placed at x = 100·i, y = 50. For PartMap(1101, 1101001, 1101002, 1101003)
            // the buttons sit at x = 0, 100 and 200.
            DungeonBase db = new DungeonBase { DungeonID = stages[i], Type = eMapType.Normal, StagePos = new Vector3(100 * i, 50, 0) };
            for (int l = 0; l < db.DungeonName.Length; l++) { db.DungeonName[l] = "Stage " + stages[i]; db.Story[l] = "Story"; }
            parser.MemDungeonBaseData[stages[i]] = db;
            // Each stage's next id is its own id plus one, at a cost of 1. The last stage's next
            // is therefore an id no table holds, for example 1101004 after 1101003, unless the
            // caller overwrites it.
            parser.MemServerDungeonData[stages[i]] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = stages[i], MemNextID = stages[i] + 1, KeyValue = 1 } };
        }
    }

    /// <summary>
    /// Records a clear in the player data, keyed by the stage id as an int, with the given star
    /// count and play count. A later call for the same stage replaces the entry.
    /// </summary>
    public static void Cleared(uint stage, int star, int count = 1)
    {
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)stage] = new SClearDungoen(1, stage, (int)stage, star, count, 0, new DateTime());
    }

    /// <summary>The window manager's and the engine's frames, with no game frame running (the lobby's windows alone).</summary>
    public static void Step(int n)
    {
        // One step is one window manager update followed by one engine frame, in that order.
        // Windows that wait for a load become open only after enough steps.
        for (int i = 0; i < n; i++)
        {
            INGUIWinMgr.GetInst.Update();
            World.Frames(1);
        }
    }

    public static Transform Anchor(string path)
    {
        // Searches under anchor 2 at the centre. Part map objects such as "PartMap" and
        // "HellPartMap" are found there, not under the window's own object.
        return INGUIWinMgr.GetInst.GetAnchor(2, UIAnchor.Side.Center).transform.Find(path);
    }

    public static T Win<T>() where T : INGUIWin
    {
        // Windows are registered under their type name. The direct cast throws
        // InvalidCastException if the window found under that name is of another type.
        return (T)INGUIWinMgr.GetInst.FindWindow(typeof(T).Name);
    }
}

public class DungeonMapTests
{
    /// <summary>
    /// Stage 1101001 is cleared with 2 stars, so 1101002 is the next stage and 1101003 is still
    /// locked.
    /// </summary>
    [Fact]
    public void PartMapShowsTheAreasStagesAndAnOpenStageLeadsThroughItsPopupToTheReadyWindow()
    {
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, 1101002, 1101003);
        MapWorld.Cleared(1101001, 2);
        // Progress is reset after the clear is recorded, and the locks and stars checked below
        // follow that clear.
        CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();

        INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen");
        MapWorld.Step(10);

        CGUINormalDungoen map = MapWorld.Win<CGUINormalDungoen>();
        Assert.True(map.MemOpen);
        Assert.Equal("1. Forest", map.MemWin.transform.Find("MainWindow/DunName/PartMapName").GetComponent<UILabel>().text);
        Transform partMap = MapWorld.Anchor("PartMap");
        // With 2 stars on the first stage, "Star/1" is active and "Star/2" is not.
        Assert.True(partMap.Find("SelectDungeon0/Star/1").gameObject.activeSelf);
        Assert.False(partMap.Find("SelectDungeon0/Star/2").gameObject.activeSelf);
        Assert.False(partMap.Find("SelectDungeon1/LockIcon").gameObject.activeSelf);
        Assert.True(partMap.Find("SelectDungeon2/LockIcon").gameObject.activeSelf);
        // The map has only three stages, so the fourth button slot stays hidden.
        Assert.False(partMap.Find("SelectDungeon3").gameObject.activeSelf);

        // A click on the locked stage opens no entry popup.
        UIEventListener.Click(partMap.Find("SelectDungeon2").gameObject);
        Assert.False(MapWorld.Win<CGUIDungeonPopup>().MemOpen);

        UIEventListener.Click(partMap.Find("SelectDungeon1").gameObject);
        CGUIDungeonPopup popup = MapWorld.Win<CGUIDungeonPopup>();
        Assert.True(popup.MemOpen);
        // The popup title is the stage's name as PartMap wrote it.
        Assert.Equal("Stage 1101002", popup.MemWin.transform.Find("PopupBg/Title/Title_text").GetComponent<UILabel>().text);

        UIEventListener.Click(popup.MemWin.transform.Find("PopupBg/OkBtn").gameObject);
        // The OK button only starts the change. The ready window is open only after a few steps.
        MapWorld.Step(5);
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();
        Assert.True(ready.MemOpen);
        // The chosen stage is kept in DungeonDataMgr, and the ready window is set to the dungeon
        // formation.
        Assert.Equal(1101002u, CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
        Assert.Equal(eFormationSlot.Dungeon, ready.GetFomationSlot());
        Assert.Equal(0, EngineLoop.Errors.Count);
    }

    [Fact]
    public void ThePartMapShowsOnlyWhileItsWindowIsOpen()
    {
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, 1101002);
        // Steps run before the window is opened, so the part map starts hidden, not merely not yet
        // built.
        MapWorld.Step(10);
        GameObject partMap = MapWorld.Anchor("PartMap").gameObject;
        Assert.False(partMap.activeSelf);

        INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen");
        MapWorld.Step(10);
        Assert.True(partMap.activeSelf);

        INGUIWinMgr.GetInst.ClouseWindow("CGUINormalDungoen");
        // One step is enough for the part map to hide after the window closes.
        MapWorld.Step(1);
        Assert.False(partMap.activeSelf);
    }

    [Fact]
    public void TheReadyWindowAskedForAfterTheDungeonWindowWaitingForItsLoadShowsOverIt()
    {
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, 1101002);
        CGUINormalDungoen map = MapWorld.Win<CGUINormalDungoen>();
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();

        // As the lobby's return to a stage opens them.
        INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", 1101001u);
        ready.SetFomationSlot(eFormationSlot.Dungeon);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        // Right after the two requests the map window is not yet open, because it is still waiting
        // for its load.
        Assert.False(map.MemOpen);
        MapWorld.Step(10);

        // After loading, both windows are in the open list in the order they were requested. Only
        // the ready window's object is shown, and the map's object stays hidden under it.
        Assert.Equal(new List<string> { "CGUINormalDungoen", "CGUIBattleReadyWin" }, INGUIWinMgr.GetInst.MemOpenWindowList);
        Assert.True(ready.MemWin.activeSelf);
        Assert.False(map.MemWin.activeSelf);
    }

    [Fact]
    public void TowerWindowOffersTheFloorAboveTheHighestHeldAndItsEnterSendsTheTowerRequest()
    {
        MapWorld.Scene();
        INGUIWinFactory.Create<CNGUITowerWin>("TowerWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        // Three tower floors, each costing 1 to enter, which is the "-1" the enter button shows.
        for (uint id = 8100001; id <= 8100003; id++)
        {
            parser.MemDungeonBaseData[id] = new DungeonBase { DungeonID = id, Type = eMapType.Tower };
            parser.MemServerDungeonData[id] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = id, KeyValue = 1 } };
        }
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        // The player holds floor 8100001, so the window offers 8100002, shown as floor "2".
        player.MemDestinyTowerList = new List<SDestinyTower> { new SDestinyTower { mapid = 8100001, tower_pk = 3 } };
        player.KeyValue = 10;
        // The tower formation holds as many as the dungeon formation the lobby's ready window counted when made.
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.infiniteTower] = (long[])CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.Dungeon].Clone();

        INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
        CNGUITowerWin tower = MapWorld.Win<CNGUITowerWin>();
        Assert.True(tower.MemRealOpen);
        Assert.Equal("2", tower.MemWin.transform.Find("tower/Floor").GetComponent<UILabel>().text);
        Assert.Equal("-1", tower.MemWin.transform.Find("Btn_Formation01/Button/Texture/Label").GetComponent<UILabel>().text);

        UIEventListener.Click(tower.MemWin.transform.Find("Btn_Formation01/Button").gameObject);
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();
        // Waits up to 60 steps for the ready window's load, and stops as soon as it is open.
        for (int i = 0; i < 60 && !ready.MemOpen; i++) MapWorld.Step(1);
        Assert.True(ready.MemOpen);
        Assert.Equal(eFormationSlot.infiniteTower, ready.GetFomationSlot());
        // Going from the tower to the ready window leaves the tower's own enter flag unset.
        Assert.False(tower.MemIsGoEnter);

        UIEventListener.Click(ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject);
        // The ready window's enter button sends the tower's request for the next floor, not the
        // normal dungeon request.
        Assert.Equal(8100002, Lobby.Sent<C2G_DESINTY_TOWER_ENTER_REQ>(PACKET.C2G_DESINTY_TOWER_ENTER_REQ).TowerID);
        Assert.False(Lobby.WasSent(PACKET.C2G_DUNGEON_ENTER_REQ));

        // The answer's drop gold goes into the reward data, and the ready window's enter state
        // turns on.
        World.Answer(PACKET.C2G_DESINTY_TOWER_ENTER_ACK, new C2G_DESINTY_TOWER_ENTER_ACK { Info = new SDungeonEnterInfo { TotalMonsterDropGold = 90 } });
        Assert.True(ready.GetEnterState());
        Assert.Equal(90, CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemGainGold);
        MapWorld.Step(120);
        Assert.Equal("CFrameLoad_Battle", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
        // After the load frames the next scene is the battle load, and the tower slot is kept as
        // the formation for the battle.
        Assert.Equal(eFormationSlot.infiniteTower, CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
    }

    static List<KeyValuePair<PACKET, object>> Request<T>(GameServer.GameHost host, GameServer.Session session, PACKET packet, T body)
    {
        // Serializes the body and passes it to the host's handler directly, bypassing the socket.
        // The same session object carries one player across calls. Each result pair holds the
        // packet id and the answer object for one reply.
        return host.State.Handle(session, packet, ProtoLoader.SerializeProtoObject(body));
    }

    /// <summary>The stand-in server on the game's tables in data/ (the test's finally clears the setting).</summary>
    public static GameServer.GameHost Server()
    {
        // Points the asset folder variable at the test data before the host starts, so the host
        // reads the game's tables from there. The caller's finally sets the variable back to null.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        GameServer.GameHost host = new GameServer.GameHost(0);
        // A host that fails to start fails the test here, before any request is made.
        Assert.True(host.Start());
        return host;
    }

    /// <summary>An enter and a won clear of the map with three stars, as the server answers them.</summary>
    public static C2G_REWARD_DUNGEON_CLEAR_ACK Win(GameServer.GameHost host, GameServer.Session me, uint map)
    {
        // The enter answer is thrown away. The first answer to the clear request is cast to the
        // clear reply, and the cast throws if the handler answers with something else first.
        Request(host, me, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = (int)map });
        return (C2G_REWARD_DUNGEON_CLEAR_ACK)Request(host, me, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = (int)map, Win = true, Star = 3 })[0].Value;
    }

    static void Until(Func<bool> done)
    {
        // Makes up to 300 tries of 10 ms sleep plus one step, about three seconds in all. It
        // returns without failing when time runs out, so callers assert the same condition
        // afterwards.
        for (int i = 0; i < 300 && !done(); i++) { System.Threading.Thread.Sleep(10); MapWorld.Step(1); }
    }

    /// <summary>
    /// The lobby's dungeon windows with the tables the user data reads (the first stages, the star goals)
    /// and the caller's own, then the log in to the stand-in server as "me" until the user data is in.
    /// </summary>
    static void LogIn(GameServer.GameHost host, Action tables)
    {
        MapWorld.Scene();
        ChatTests.ChatWindow();
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        // The first stage's server row links it to 1101002, so the user data has a starting point.
        parser.MemServerDungeonData[1101001] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 1101001, MemNextID = 1101002 } };
        uint star = 1;
        // The index is read before the initializer runs. The first pass stores key 1 with ID 1 and
        // then increments star to 2, so the four types get ids 1 to 4 with matching keys and a
        // goal of 1 each.
        foreach (eStarType type in new[] { eStarType.Dungeon, eStarType.Arena, eStarType.Collection, eStarType.Warfare })
            parser.MemStarData[star] = new CStarData { ID = star++, Type = type, MaxValue = 1 };
        // The achievements the user data names: the shipped table the server reads.
        using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(((TextAsset)Resources.Load("XLS/AchievementData", typeof(TextAsset))).bytes)))
            parser.AchievementDataLoad(br);
        // The caller's tables are added after the defaults, so they can overwrite any of them, and
        // before the connection starts.
        tables();
        // The client is pointed at the port the host reports before the socket connects.
        GameObject.Find("BuildSetting").GetComponent<CBuildSetting>().Port = host.Port;
        CServerConverter server = GameObject.Find("ServerManager").GetComponent<CServerConverter>();
        server.SocketConnect();
        Until(() => server.GetClient.IsConnect);
        CSingleton<ServerManager>.GetInst.SendAccountLoginReq("me", "");
        // Login waits until the player manager marks the user data as fully set. If that never
        // happens, the assert message lists the engine errors collected so far.
        Until(() => CSingleton<CPlayerManager>.GetInst.MemSetEndUserData);
        Assert.True(CSingleton<CPlayerManager>.GetInst.MemSetEndUserData, string.Join(" | ", EngineLoop.Errors));
    }

    [Fact]
    public void HellMapRefusesAStageWhoseTriesAreUsedAndItsPaidResetGivesThemBackThroughTheServer()
    {
        // The id of the hell stage that winning the first part opens.
        const uint Hell = 1101011;
        GameServer.GameHost host = Server();
        try
        {
            // The player has 120 carats, has won the first part (which opens its hell stage) and played the hell stage once.
            GameServer.Session me = new GameServer.Session();
            Request(host, me, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "me" });
            Request(host, me, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "me" });
            // Gives the account 120 of money type 3, which is what the later reset is paid from.
            Request(host, me, PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 3, Money = 120 });
            // Wins the three normal stages first and then the hell stage once, so the hell stage's
            // single try for the day is used up.
            foreach (uint stage in new uint[] { 1101001, 1101002, 1101003, Hell })
                Win(host, me, stage);

            LogIn(host, () =>
            {
                COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
                // Overwrites the loaded hell part map for 1101 so that its first slot is this hell
                // stage and its English name is "Fire".
                parser.MemHellPartMapData[1101].PartMapInDungeonID[0] = Hell;
                parser.MemHellPartMapData[1101].PartMapName[(int)eStringType.en] = "Fire";
                parser.MemHellPartMapData[1101].ResourceName = "HellPartMap_1101";
                parser.MemDungeonBaseData[Hell] = new DungeonBase { DungeonID = Hell, Type = eMapType.Hell };
                parser.MemServerDungeonData[Hell] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = Hell, MemHell = 1 } };
                // One hell try a day at VIP level 0.
                parser.MemVipData[(int)eVipContents.eHellDungeonTry] = new CVipData[11];
                parser.MemVipData[(int)eVipContents.eHellDungeonTry][0] = new CVipData { VipLevel = 0, Value = 1 };
                // The hell window is created from the same "DungeonEnter" prefab as the normal
                // one.
                INGUIWinFactory.Create<CGUIHellDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, eWinType.Window, true);
            });
            Assert.Equal(1, CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)Hell].Clearcount);
            // The client's reset price comes from the server and matches the server's constant.
            Assert.Equal(GameServer.GameState.HellResetCash, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);

            INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen");
            CGUIHellDungoen map = MapWorld.Win<CGUIHellDungoen>();
            Until(() => map.MemOpen);
            Assert.True(map.MemOpen);
            Assert.Equal("1. Fire", map.MemWin.transform.Find("MainWindow/DunName/PartMapName").GetComponent<UILabel>().text);
            Transform partMap = MapWorld.Anchor("HellPartMap");
            Assert.True(partMap.Find("SelectDungeon0/ClearTxt").gameObject.activeSelf);

            UIEventListener.Click(partMap.Find("SelectDungeon0").gameObject);
            Assert.False(MapWorld.Win<CGUIDungeonPopup>().MemOpen);
            // A click on the used-up stage opens no entry popup. It shows message 1677 in the
            // general popup instead.
            Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1677), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);

            UIEventListener.Click(partMap.Find("Btn_Re/Button").gameObject);
            // The reset button first asks for confirmation, and the OK in the general popup sends
            // the reset.
            UIEventListener.Click(MapWorld.Win<CPopup>().MemWin.transform.Find("PopupBg/OkBtn").gameObject);
            Until(() => CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)Hell].Clearcount == 0);
            Assert.Equal(0, CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)Hell].Clearcount);
            // After one paid reset, 70 of the 120 is left. The price shown is now twice the
            // server's base price.
            Assert.Equal(70, (int)CSingleton<CPlayerManager>.GetInst.PlayerCash);
            Assert.Equal(2 * GameServer.GameState.HellResetCash, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);
            Assert.False(partMap.Find("SelectDungeon0/ClearTxt").gameObject.activeSelf);

            // The stage opens its entry popup again; the hell formation goes to the ready window.
            UIEventListener.Click(partMap.Find("SelectDungeon0").gameObject);
            CGUIDungeonPopup popup = MapWorld.Win<CGUIDungeonPopup>();
            Assert.True(popup.MemOpen);
            UIEventListener.Click(popup.MemWin.transform.Find("PopupBg/OkBtn").gameObject);
            Assert.Equal(eFormationSlot.HellDun, MapWorld.Win<CGUIBattleReadyWin>().GetFomationSlot());

            // A second reset now costs more than the carats left.
            C2G_HELL_DUNGEON_INIT_ACK again = (C2G_HELL_DUNGEON_INIT_ACK)host.State.Handle(me, PACKET.C2G_HELL_DUNGEON_INIT_REQ, new byte[0])[0].Value;
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, again.Result);
        }
        finally
        {
            // Runs whether the test passes or fails, so the host stops and the asset variable is
            // cleared before the next test.
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }

    [Fact]
    public void WeekDungeonOffersTodaysDungeonAndOnlyItsUnlockedLevelsOpenTheReadyWindow()
    {
        MapWorld.Scene();
        INGUIWinFactory.Create<CGUIWeekDungeon>("WeekDunWin", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIWeekDungeonPopup>("WeekDun_Popup", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        // Each level's two dungeons of both week dungeons.
        for (uint level = 0; level < 4; level++)
            for (uint id = 7000111 + level * 10; id <= 7000212 + level * 10; id += 100)
                for (uint pick = 0; pick < 2; pick++)
                {
                    parser.MemDungeonBaseData[id + pick] = new DungeonBase { DungeonID = id + pick, Type = eMapType.Dailly };
                    parser.MemServerDungeonData[id + pick] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = id + pick, KeyValue = 2 } };
                }
        // Today's week dungeon is worked out from the real date, so the test checks both branches
        // through it.
        Define.eWeekDun today = CGUIWeekDungeon.TodayDungeon();
        CWeekDungeonMngr week = CWeekDungeonMngr.GetInst;
        // Today's dungeon is at cleared level 1 with a count of 2, so the second level on the grid
        // stays locked.
        week.MemClearLv[(int)today] = 1;
        week.MemClearCnt[(int)today] = 2;

        INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
        CGUIWeekDungeon win = MapWorld.Win<CGUIWeekDungeon>();
        // The button is numbered from today's index plus one. With index 0 today's button is
        // "Btn_Formation01" and "Btn_Formation02", from 2 − 0, is the other one, which stays
        // hidden.
        GameObject button = win.MemWin.transform.Find("Btn_Formation0" + ((int)today + 1)).gameObject;
        Assert.True(button.activeSelf);
        Assert.False(win.MemWin.transform.Find("Btn_Formation0" + (2 - (int)today)).gameObject.activeSelf);
        Assert.Equal("3/5", button.transform.Find("Count").GetComponent<UILabel>().text);

        UIEventListener.Click(button);
        CGUIWeekDungeonPopup popup = MapWorld.Win<CGUIWeekDungeonPopup>();
        Assert.True(popup.MemOpen);
        Assert.Equal(today, week.MemDunType);
        // The first level shows the cost of 2 as "-2".
        Assert.Equal("-2", popup.MemWin.transform.Find("Body/Grid/1_DunLeve/Key/Label").GetComponent<UILabel>().text);
        Assert.True(popup.MemWin.transform.Find("Body/Grid/2_DunLeve/Lock").gameObject.activeSelf);

        UIEventListener.Click(popup.MemWin.transform.Find("Body/Grid/2_DunLeve/Lock").gameObject);
        // A click on the lock shows message 961 and does not open the ready window.
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(961), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);

        // The same formation count as the dungeon formation the ready window counted when made.
        eFormationSlot slot = today == Define.eWeekDun.Dun01 ? eFormationSlot.WeekDun1_2 : eFormationSlot.WeekDun2_2;
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)slot] = (long[])CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.Dungeon].Clone();
        UIEventListener.Click(popup.MemWin.transform.Find("Body/Grid/1_DunLeve/BG").gameObject);
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();
        for (int i = 0; i < 60 && !ready.MemOpen; i++) MapWorld.Step(1);
        Assert.True(ready.MemOpen);
        Assert.False(popup.MemOpen);
        Assert.Equal(slot, ready.GetFomationSlot());
        // The chosen dungeon is one of the two picks of level 1 for today's dungeon. Either pick
        // is accepted.
        Assert.Contains(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon, today == Define.eWeekDun.Dun01 ? new uint[] { 7000121, 7000122 } : new uint[] { 7000221, 7000222 });
    }

    [Fact]
    public void EventPopupShowsTheEventsGoalAndDungeonsTakesTheGoalsRewardAndEntersADungeon()
    {
        MapWorld.Scene();
        INGUIWinFactory.Create<CGUIEventDungeonPopup>("EventDun_TypeAUI", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        // Two event dungeons, each costing 1 to enter.
        for (uint id = 9100001; id <= 9100002; id++)
        {
            parser.MemDungeonBaseData[id] = new DungeonBase { DungeonID = id, Type = eMapType.Event };
            parser.MemServerDungeonData[id] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = id, KeyValue = 1 } };
        }
        // Two goals: five plays, then ten.
        foreach (uint goal in new uint[] { 900, 901 })
        {
            // Goal 900 needs 5 plays and goal 901 needs 10.
            CStarData star = new CStarData { ID = goal, Type = eStarType.Dungeon, MaxValue = goal == 900 ? 5 : 10 };
            for (int l = 0; l < star.Title.Length; l++) { star.Title[l] = "Goal " + goal; star.Text[l] = "Play"; }
            parser.MemStarData[goal] = star;
        }
        CEventManager events = CSingleton<CEventManager>.GetInst;
        // Resets the event state before the test fills in play and clear counts.
        events.EventDunInit();
        events.MemEventDungeon.DunPlayCnt = 5;
        // Only index 1 has clears. The grid's first row shows that count of 2, and its enter
        // button picks 9100002.
        events.MemEventDungeon.DunClearCnt[1] = 2;
        events.MemEventDungeon.RewardInfo.Add(new CServerStarData { MemCode = 900, MemType = 5 });
        events.MemEventDungeon.RewardInfo.Add(new CServerStarData { MemCode = 901, MemType = 5 });

        INGUIWinMgr.GetInst.OpenWindow("CGUIEventDungeonPopup");
        CGUIEventDungeonPopup popup = MapWorld.Win<CGUIEventDungeonPopup>();
        Transform body = popup.MemWin.transform.Find("Body");
        Assert.True(popup.MemOpen);
        // With 5 plays the first goal is full, so its reward button can be taken.
        Assert.Equal("5/5", body.Find("Collection/Gage_BG01/Text_Value").GetComponent<UILabel>().text);
        Assert.Equal("2", body.Find("Grid/01_Dungeon/Count").GetComponent<UILabel>().text);
        Assert.False(body.Find("Grid/02_Dungeon").gameObject.activeSelf);

        UIEventListener.Click(body.Find("Collection/Btn_Reward").gameObject);
        Assert.Equal(900u, Lobby.Sent<C2G_PLAY_EVENT_DUNGEON_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ).Code);
        // The answer naming goal 900 moves the gauge to the next goal, now at 5 of 10, and counts
        // one update on the popup.
        World.Answer(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_ACK, new C2G_PLAY_EVENT_DUNGEON_REWARD_ACK { Check = 900 });
        Assert.Equal(1, popup.MemClearUpdateCount);
        Assert.Equal("5/10", body.Find("Collection/Gage_BG01/Text_Value").GetComponent<UILabel>().text);
        Assert.Equal("Goal 901", body.Find("Collection/Label_Name").GetComponent<UILabel>().text);

        UIEventListener.Click(body.Find("Grid/01_Dungeon/Btn_Enter").gameObject);
        CGUIBattleReadyWin ready = MapWorld.Win<CGUIBattleReadyWin>();
        for (int i = 0; i < 60 && !ready.MemOpen; i++) MapWorld.Step(1);
        Assert.True(ready.MemOpen);
        // Entering closes the event popup once the ready window opens.
        Assert.False(popup.MemOpen);
        Assert.Equal(9100002u, CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
        // An event dungeon has the plain enter button, and no repeat.
        Assert.True(ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject.activeSelf);
        Assert.False(ready.MemWin.transform.Find("InvenBG/Soldier_Promotion/RE_Check").gameObject.activeSelf);
    }

    [Fact]
    public void ALevelGainedInBattleIsShownByTheLevelUpWindowWhenTheLobbyIsFreeAndItsTapEndsIt()
    {
        MapWorld.Scene();
        // Sets up a normal dungeon so that its clear answer can raise the player's level.
        BattleWorld.NormalDungeon(1);
        INGUIWinFactory.Create<CGUIPlayerLevelUpWin>("PlayerLevelUpWin", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIEventStack stack = CSingleton<INGUIEventStack>.GetInst;
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 3;
        // Before any clear answer arrives, running the event stack shows no level-up window.
        stack.FadeEndStack();
        stack.Update();
        Assert.False(MapWorld.Win<CGUIPlayerLevelUpWin>().MemOpen);

        // The clear answer is taken in, but the level-up is held back while a window is open.
        World.Answer(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, BattleWorld.ClearAnswer(1500, 4, 35));
        // Nothing shows while a window is open.
        INGUIWinMgr.GetInst.OpenWindow("CGUIDungeonPopup", BattleWorld.Dungeon);
        stack.Update();
        CGUIPlayerLevelUpWin win = MapWorld.Win<CGUIPlayerLevelUpWin>();
        Assert.False(win.MemOpen);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIDungeonPopup");
        // The window shows on the first stack update after the popup closes, and the stack's state
        // turns on while it shows.
        stack.Update();
        Assert.True(win.MemOpen);
        Assert.True(stack.EventStackState);
        UILabel text = win.MemWin.transform.Find("Text_Bg/Label_Contents").GetComponent<UILabel>();
        string message = CSingleton<CStringManager>.GetInst.GetLsmString(46);
        // The message appears letter by letter. After 4 steps only part of it is shown, and it is
        // complete within 300 more steps.
        MapWorld.Step(4);
        Assert.True(text.text.Length > 0 && text.text.Length < message.Length);
        for (int i = 0; i < 300 && text.text != message; i++) MapWorld.Step(1);
        Assert.Equal(message, text.text);

        // A tap on the text background closes the window and turns the stack's state off.
        UIEventListener.Click(win.MemWin.transform.Find("Text_Bg").gameObject);
        Assert.False(win.MemOpen);
        Assert.False(stack.EventStackState);
    }

    [Fact]
    public void DungeonWindowOpensOnTheNextStagesAreaAndItsArrowsAndDifficultyKeepToTheProgress()
    {
        MapWorld.Scene();
        MapWorld.PartMap(1101, 1101001, 1101002, 1101003);
        MapWorld.PartMap(1102, 1102001, 1102002);
        // Links the last stage of part 1101 to the first of 1102, replacing the default next id
        // 1101004.
        CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[1101003][0].MemNextID = 1102001;
        CSingleton<COtherXMLParser>.GetInst.MemPartMapData[1102].PartMapName[(int)eStringType.en] = "Swamp";
        // All three stages of part 1101 are cleared with 3 stars, so progress stands at 1102001.
        for (uint stage = 1101001; stage <= 1101003; stage++) MapWorld.Cleared(stage, 3);
        CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();

        INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen");
        MapWorld.Step(10);
        CGUINormalDungoen map = MapWorld.Win<CGUINormalDungoen>();
        Transform main = map.MemWin.transform.Find("MainWindow");
        UILabel name = main.Find("DunName/PartMapName").GetComponent<UILabel>();
        // The window opens on the part that holds the next stage. There is nothing beyond it, so
        // only the left arrow shows.
        Assert.Equal("2. Swamp", name.text);
        Assert.True(main.Find("LeftButton").gameObject.activeSelf);
        Assert.False(main.Find("RightButton").gameObject.activeSelf);
        Transform partMap = MapWorld.Anchor("PartMap");
        Assert.False(partMap.Find("SelectDungeon0/LockIcon").gameObject.activeSelf);
        Assert.True(partMap.Find("SelectDungeon1/LockIcon").gameObject.activeSelf);

        UIEventListener.Click(main.Find("LeftButton").gameObject);
        Assert.Equal("1. Forest", name.text);
        Assert.False(main.Find("LeftButton").gameObject.activeSelf);
        Assert.True(main.Find("RightButton").gameObject.activeSelf);
        // The third stage of the first part shows its third star mark, "Star/2".
        Assert.True(partMap.Find("SelectDungeon2/Star/2").gameObject.activeSelf);

        // The normal difficulty is refused while the next stage is still an easy one.
        UIEventListener.Click(main.Find("dif_btn_part/Button_s").gameObject);
        UIEventListener.Click(main.Find("dif_btn_part/Button_n").gameObject);
        // The normal difficulty is refused with message 852. The part shown and the easy
        // difficulty both stay as they were.
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(852), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.Equal("1. Forest", name.text);
        Assert.Equal(eDifficultType.Easy, CSingleton<DungeonDataMgr>.GetInst.DifficultType);
    }

    [Fact]
    public void WorldMapShowsThePartsReachedAndAPickedPartBecomesTheMapNumber()
    {
        MapWorld.Scene();
        INGUIWinFactory.Create<CNGUIWorldMap>("WorldMap", 2, UIAnchor.Side.Center, eWinType.Window, false);
        // With the last dungeon at 1103005, parts 1 to 3 are shown on the world map and part 4 is
        // hidden.
        CSingleton<DungeonDataMgr>.GetInst.LastDungeon = 1103005;

        INGUIWinMgr.GetInst.OpenWindow("CNGUIWorldMap");
        CNGUIWorldMap world = MapWorld.Win<CNGUIWorldMap>();
        Assert.True(world.MemWin.transform.Find("SelectMap/3").gameObject.activeSelf);
        Assert.False(world.MemWin.transform.Find("SelectMap/4").gameObject.activeSelf);

        UIEventListener.Click(world.MemWin.transform.Find("SelectMap/3").gameObject);
        // Picking part 3 sets the map number to 103 and closes the world map.
        Assert.Equal(103u, CSingleton<DungeonDataMgr>.GetInst.NowMapNumber);
        Assert.False(world.MemOpen);
    }

    [Fact]
    public void TowerFloorsAreEnteredOneAboveTheHighestHeldAndAWonFloorIsKeptThroughTheServer()
    {
        GameServer.GameHost host = Server();
        try
        {
            GameServer.Session me = new GameServer.Session();
            Request(host, me, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "me" });
            Request(host, me, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "me" });
            LogIn(host, () =>
            {
                INGUIWinFactory.Create<CNGUITowerWin>("TowerWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
                // Tower floors exist only in the client tables here. The server reads its own
                // floors from the data folder.
                for (uint id = 8000001; id <= 8000003; id++)
                    CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[id] = new DungeonBase { DungeonID = id, Type = eMapType.Tower };
            });
            ServerManager server = CSingleton<ServerManager>.GetInst;
            CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
            // The gold before the floor is won, compared once the clear is kept.
            int gold = player.Gold;

            // A floor above the next one is refused.
            server.SendDestinyTowerEnter(8000002);
            Until(() => CSingleton<CPopupManager>.GetInst.popupopen);
            Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
            Assert.Null(CSingleton<CFrameManager>.GetInst.GetNextSceneClass());

            // The first floor is entered (the battle load is asked for) and won.
            server.SendDestinyTowerEnter(8000001);
            // The first floor is accepted, which shows as the battle load being asked for.
            Until(() => CSingleton<CFrameManager>.GetInst.GetNextSceneClass() != null);
            Assert.Equal("CFrameLoad_Battle", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
            Assert.Equal(eFormationSlot.infiniteTower, CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
            // The clear is sent straight through the server manager, without running a battle.
            server.SendClearDestinyTower(1, new List<long>(), 40);
            // Waits until the server's answer adds the won floor to the player's tower list.
            Until(() => player.MemDestinyTowerList.Count == 1);
            Assert.Equal(8000001, player.MemDestinyTowerList[0].mapid);
            Assert.True(player.Gold > gold);

            // The tower window now offers the second floor.
            INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
            CNGUITowerWin tower = MapWorld.Win<CNGUITowerWin>();
            // With floor 8000001 held, the window's next floor is 8000002, shown as "2".
            Assert.Equal(8000002u, tower.MemNextFloorID);
            Assert.Equal("2", tower.MemWin.transform.Find("tower/Floor").GetComponent<UILabel>().text);
        }
        finally
        {
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }
}
