// Tests of the lobby's screen (its top bar and content menu) and the lobby's reward and notice windows:
// access-time rewards, the help popup, the timed key reward's value popup, the luna scrap and level
// attainment event windows.
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit creates a fresh instance for each test and calls Dispose after it. Each test therefore
/// starts with no hosts running and ends with whatever EnterLobby started stopped again.
/// </summary>
public class LobbyMenuTests : IDisposable
{
    /// <summary>
    /// Set only by EnterLobby. Tests that begin with Lobby.Start leave both hosts null, which is
    /// why Dispose checks each one before stopping it.
    /// </summary>
    internal GameServer.GameHost m_Host;
    GameServer.WebHost m_Web;

    public void Dispose()
    {
        // Undoes EnterLobby in reverse: the web host it started last stops first, then the game
        // host, then the world is reset. The two environment variables are moved off the stopped
        // host's port and the data folder, so a later test does not reach either.
        if (m_Web != null) m_Web.Stop();
        if (m_Host != null) m_Host.Stop();
        World.Reset();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
    }

    /// <summary>
    /// Runs the world one frame at a time, for at most n frames, until done() holds; the loop also
    /// stops early once the engine loop has recorded an error. done() is checked once more in the
    /// assertion, whose message is the errors joined by " | ". A timeout and an engine error both
    /// end as this one failed check.
    /// </summary>
    internal static void Until(Func<bool> done, int n = 900)
    {
        for (int i = 0; i < n && !done() && EngineLoop.Errors.Count == 0; i++) World.Frames(1);
        Assert.True(done(), string.Join(" | ", EngineLoop.Errors));
    }

    /// <summary>
    /// Looks the object up by its scene path at the moment of the click, so the button has to be
    /// active and present in the hierarchy then.
    /// </summary>
    internal static void Click(string path)
    {
        Click(GameObject.Find(path));
    }

    static void Click(GameObject button)
    {
        // Mouse button 0 is held down through the click and the frame after it, then released.
        // Code that reads input while handling the click sees a pressed button.
        Input.SetMouseButton(0, true);
        UIEventListener.Click(button);
        World.Frames(1);
        Input.SetMouseButton(0, false);
    }

    /// <summary>
    /// The program from its first scene (the stand-in server in-process, the shipped data/) through a returning
    /// guest's log in to the lobby frame.
    /// </summary>
    internal void EnterLobby(long tutorial = 2 | 4)
    {
        // Resource loading is pointed at the data folder before the game host is made, so the host
        // and the first scene read the same tables.
        World.Reset();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        // The port passed in is 0; the scene later connects to m_Host.Port, so the actual port is
        // read back after Start.
        m_Host = new GameServer.GameHost(0);
        Assert.True(m_Host.Start());
        // The web host gets a free port, and GAME_WEB_HOST is set to it so the client's web
        // requests reach this host instead of the address Dispose leaves behind.
        int webPort = World.FreePort();
        m_Web = new GameServer.WebHost(webPort, null);
        m_Web.Start();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:" + webPort);
        // Logging out and clearing the stored country code make the title scene start from no
        // login. The guest key equals the account the server session logs in with just below, so
        // the client's guest login lands on the user made here.
        Fenvirio.FenvirioSDK.Auth.logout();
        PlayerPrefs.DeleteKey("CountryCode");
        PlayerPrefs.SetString("PublisherStandInGuestKey", "guest-menu");
        // This session acts on the server directly before the client connects. The account, its
        // user and its tutorial state already exist, so the client logs in as a returning user.
        GameServer.Session earlier = new GameServer.Session();
        m_Host.State.Handle(earlier, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "guest-menu" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Vet" }));
        // Past the intro siege and the shop tutorial (the shops' contents are open, so the lobby would start it).
        m_Host.State.Handle(earlier, PACKET.C2G_USER_TUTORIAL_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_TUTORIAL_REQ { State = tutorial }));
        // A soldier of the first table row leads (the dungeon windows show the leader).
        earlier.User.Soldiers.Add(new SSoldierData { soldier_pk = 1, soldier_code = 1001, level = 1 });
        // The leader's pk matches the soldier just added; a leader pk with no matching soldier
        // would leave the dungeon windows without a leader to show.
        earlier.User.Data.leadersoldier_pk = 1;
        World.FirstScene(m_Host.Port);
        // The leader's model as its prefab holds it: the dummy with the name and shadow points.
        Transform model = (Resources.Load("Charactor/1001") as GameObject).transform;
        model.Find("Dummy_1001/Dummy_ID");
        model.Find("Dummy_1001/Bip01/Dummy_SHADOW");

        // Walks the title scene: wait for the server-connect state, press the server button, wait
        // for the login window, press guest login, wait for the touch state, then touch the UI
        // root. Each wait checks the state the next click needs.
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Title && TitleState() == eTitleState.SERVER_CONNECT);
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Click("ActozLogin/GuestLoginBtn");
        Until(() => TitleState() == eTitleState.SERVER_LOGIN_TOUCH);
        Click("UI Root");
        // The lobby is recognised by its scene's type name. Sixty more frames then let its windows
        // finish opening before the test reads them.
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() != null && CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLobby");
        World.Frames(60);
    }

    /// <summary>
    /// Reads MemTitleState by reflection from whatever scene is current. GetField(string) finds
    /// only public fields, and on any scene without that field it returns null, so this works only
    /// while the title scene is current.
    /// </summary>
    internal static eTitleState TitleState()
    {
        object title = CSingleton<CFrameManager>.GetInst.GetNowScene();
        return (eTitleState)title.GetType().GetField("MemTitleState").GetValue(title);
    }

    static GameObject Find(string path)
    {
        return GameObject.Find(path);
    }

    [Fact]
    public void TheLobbysTopBarCountsTheMoneyAndKeysAndItsButtonsOpenTheMailAndShop()
    {
        EnterLobby();
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        string bar = "UI Root/Camera_3/Anchor-Top/MainTopMenu/TopBar/";
        // The new user's gold is shown with thousands separators.
        Assert.Equal("10,000", Find(bar + "Gold/Text").GetComponent<UILabel>().text);

        // An access-time reward taken from the lobby's reward window: the server's new gold shows on the bar.
        CAccessTimeReward first = new CAccessTimeReward { Index = 1, Time = 0 };
        // Time 0 makes row 1 due at once; only the item type is set here. The bar later shows
        // 10,100 because the client displays the total the server returns, and the server adds 100
        // from its own table to the 10,000.
        first.ItemType[0] = TimeRewardType.Gold;
        CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData[1] = first;
        INGUIWinMgr.GetInst.OpenWindow("CGUIConnectionReward");
        INGUIWin reward = INGUIWinMgr.GetInst.MemWinList["CGUIConnectionReward"];
        UIEventListener.Click(Child(reward, "Body/Grid/1_Reward/Btn_Get").gameObject);
        // Asked with 0 for the row whose Index is 1.
        Until(() => CSingleton<CAsscessTimeManager>.GetInst.GetGetReward(0));
        Assert.Equal("10,100", Find(bar + "Gold/Text").GetComponent<UILabel>().text);
        // After the server's answer the row shows its taken mark, and the window is then closed so
        // the rest of the test reads the bar alone.
        Assert.True(Child(reward, "Body/Grid/1_Reward/Check").gameObject.activeSelf);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIConnectionReward");

        // The labels are checked straight after the setters, with no frame between them, so
        // setting these values redraws the bar immediately.
        player.PlayerGold = 1234567;
        player.PlayerCash = 80;
        player.PlayerKey = 12;
        Assert.Equal("1,234,567", Find(bar + "Gold/Text").GetComponent<UILabel>().text);
        Assert.Equal("80", Find(bar + "Cash/Text").GetComponent<UILabel>().text);
        // Keys show as count over 30.
        Assert.Equal("12/30", Find(bar + "Key/Text").GetComponent<UILabel>().text);
        // Keys past the cap show the cap.
        player.PlayerKey = 31;
        // With 31 keys the count is capped: it reads 30/30, not 31/30.
        Assert.Equal("30/30", Find(bar + "Key/Text").GetComponent<UILabel>().text);

        // The day's attendance mail waits: a mark on the mailbox, which opens the mail window.
        Assert.True(Find(bar + "MailBox").transform.FindChild("New").gameObject.activeSelf);
        // The mark is there because the server mails the day's attendance reward to every new
        // user, as MailServerTests shows.
        UIEventListener.Click(Find(bar + "MailBox"));
        Assert.True(INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"].MemOpen);

        // The gold's plus opens the shop on its gold tab.
        UIEventListener.Click(Find(bar + "Gold/Plus"));
        // The shop's tab is not checked here, only that the shop window opened.
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheLobbysButtonsOpenEachContent()
    {
        EnterLobby();
        // Paths are relative to the scene root and found with GameObject.Find, so every button
        // below must be active when it is clicked.
        string menu = "UI Root/Camera_3/Anchor-Bottom/MainMenu/";
        // The cheat button's visibility must equal whether the build type is Test, in either
        // direction.
        string top = "UI Root/Camera_3/Anchor-Top/MainTopMenu/";
        // The hell part map shows only while the hell dungeon window is open.
        Assert.False(INGUIWinMgr.GetInst.GetAnchor(2, UIAnchor.Side.Center).transform.FindChild("HellPartMap").gameObject.activeSelf);
        // The cheat window's button is for the Test build only.
        Assert.Equal(CSingleton<CBuildSettingManger>.GetInst.GetBuildType() == eBuildType.Test, Find(top + "CheatBtn").activeSelf);

        // Each window opens over the lobby and closes back to it.
        string[,] opens =
        {
            { menu + "Map", "CNGUIWorldMap" },
            { menu + "BattleMenu/DungeonEnterBtn", "CGUINormalDungoen" },
            { menu + "BattleMenu/WeekDungeonBtn", "CGUIWeekDungeon" },
            { menu + "BattleMenu/TowerEnterBtn", "CNGUITowerWin" },
            { menu + "BattleMenu/HellDungeonBtn", "CGUIHellDungoen" },
            { menu + "BattleMenu/SiegeBtn", "CGUIMatchLobby" },
            { menu + "BattleMenu/RaidBtn", "CGUIRaidBossListWin" },
            { menu + "BottomRight/FriendBtn", "CGUIFriendWindow" },
            { menu + "BottomRight/02_UpGrade", "CGUISoldierUpgrade" },
            { menu + "BottomRight/04_SiegeUpgrade", "CGUISiegeUpgradeWin" },
            { menu + "BottomRight/07_Shop", "CGUIMainShopWin" },
            { menu + "BottomRight/InvenBtn", "CGUIMainInventoryWin" },
            { menu + "BottomRight/QuestBtn", "CNGUIQuest" },
            { menu + "BottomRight/AchievementBtn", "CNGUIAchievement" },
            { menu + "BottomRight/CollectionBtn", "CGUICollection" },
            { menu + "BottomRight/GuildBtn", "CNGUIGuildWin" },
            { top + "EventBtn", "CGUIEventType1" },
            { top + "SettingBtn", "CGUIGameSettingWin" },
            { top + "ConnectionRewardBtn", "CGUIConnectionReward" },
        };
        // For each pair: click the button, wait until the named window opens, close it, then give
        // two frames so the close settles before the next button is looked up.
        for (int i = 0; i < opens.GetLength(0); i++)
        {
            string win = opens[i, 1];
            Click(opens[i, 0]);
            Until(() => INGUIWinMgr.GetInst.FindWindow(win).MemOpen);
            INGUIWinMgr.GetInst.ClouseWindow(win);
            World.Frames(2);
        }

        // The lobby tutorial's copy of the town button goes where the lobby's own goes: to the town.
        CGUITutorialWin tutorial = (CGUITutorialWin)INGUIWinMgr.GetInst.FindWindow("CGUITutorialWin");
        INGUIWinMgr.GetInst.OpenWindow("CGUITutorialWin");
        tutorial.LobbyWinOpen();
        Click(tutorial.MemWin.transform.FindChild("LobbyWin/BattleMenu/TownEnterBtn").gameObject);
        // The copy hides after only the one frame Click runs. The scene change to the town takes
        // longer, so that is waited for with Until.
        Assert.False(tutorial.MemWin.transform.FindChild("LobbyWin").gameObject.activeSelf);
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Town_0);
        Assert.Empty(EngineLoop.Errors);
    }

    /// <summary>
    /// Paths are relative to the window's own root object, not to the scene root.
    /// </summary>
    static Transform Child(INGUIWin win, string path)
    {
        return win.MemWin.transform.FindChild(path);
    }

    static string[] Texts(string text)
    {
        // Ten entries, all the same text, so whichever index the window reads for a title or text
        // it gets this string.
        string[] texts = new string[10];
        for (int i = 0; i < texts.Length; i++) texts[i] = text;
        return texts;
    }

    [Fact]
    public void TheAccessTimeRewardWindowOffersEachRewardWhenDueAndMarksItTaken()
    {
        Lobby.Start();
        // The shared popup window is made before the window under test, as the mail tests also do.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        for (int i = 1; i <= 5; i++)
        {
            // Five gold rows due at 60, 120, 180, 240 and 300 seconds, worth 100 to 500 gold.
            CAccessTimeReward reward = new CAccessTimeReward { Index = i, Time = i * 60 };
            reward.ItemType[0] = TimeRewardType.Gold;
            reward.ItemValue[0] = i * 100;
            CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData[i] = reward;
        }
        CAsscessTimeManager access = CSingleton<CAsscessTimeManager>.GetInst;
        // 90 seconds played: row 1 (60 s) is due, and row 2 (120 s) has 120 − 90 = 30 seconds
        // left, shown as "00:30".
        access.SetAcessTime(90);
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        CGUIConnectionReward win = INGUIWinFactory.Create<CGUIConnectionReward>("ConnectionReward", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIConnectionReward");

        // A minute and a half played: the first reward is due, the second has half a minute to go.
        Assert.Equal("x100", Child(win, "Body/Grid/1_Reward/Item_0/Text").GetComponent<UILabel>().text);
        Assert.True(Child(win, "Body/Grid/1_Reward/Btn_Get").gameObject.activeSelf);
        Assert.False(Child(win, "Body/Grid/2_Reward/Btn_Get").gameObject.activeSelf);
        Assert.Equal("00:30", Child(win, "Body/Grid/2_Reward/Time_Text").GetComponent<UILabel>().text);

        UIEventListener.Click(Child(win, "Body/Grid/1_Reward/Btn_Get").gameObject);
        // The request carries the row's table Index, here 1.
        Assert.Equal(1, Lobby.Sent<C2G_TR_ACCESSTIME_REWARD_REQ>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ).Index);
        // Item1_Value is the new total, 1000 + 100 = 1100. The client sets gold to it rather than
        // adding, which is why gold reads 1100 and not 2100. process_count 1 marks row 1 as taken.
        World.Answer(PACKET.C2G_TR_ACCESSTIME_REWARD_ACK, new C2G_TR_ACCESSTIME_REWARD_ACK { Item1_Type = (int)TimeRewardType.Gold, Item1_Value = 1100, TR_AccessTime = new STR_AccessTime { process_count = 1 } });
        Assert.Equal(1100, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.True(Child(win, "Body/Grid/1_Reward/Check").gameObject.activeSelf);
        Assert.False(Child(win, "Body/Grid/1_Reward/Btn_Get").gameObject.activeSelf);

        // Play time counts on while the window is open, and the second comes due in place.
        for (int i = 0; i < 3000 && access.GetAsscessTime() < 120; i++) { access.Update(); World.Frames(1); }
        INGUIWinMgr.GetInst.Update();
        Assert.True(Child(win, "Body/Grid/2_Reward/Btn_Get").gameObject.activeSelf);
        Assert.Equal(string.Empty, Child(win, "Body/Grid/2_Reward/Time_Text").GetComponent<UILabel>().text);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheHelpPopupShowsItsContentsTextAndTheKeyRewardShowsTheKeysGiven()
    {
        Lobby.Start();
        // The eVip row is added after the chat row, so the window has to pick its row by type
        // rather than by position.
        CHelpTextData help = new CHelpTextData { Type = (int)eHelpTextType.eVip, Title = Texts("VIP"), Text = Texts("VIP levels") };
        CSingleton<COtherXMLParser>.GetInst.MemHelpTextData.Add(new CHelpTextData { Type = (int)eHelpTextType.eChet, Title = Texts("Chat"), Text = Texts("Chat rules") });
        CSingleton<COtherXMLParser>.GetInst.MemHelpTextData.Add(help);
        CGUIHelp win = INGUIWinFactory.Create<CGUIHelp>("Help_Popup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // The window is opened with the help type it should show.
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", eHelpTextType.eVip, 0);
        Assert.Equal("VIP", Lobby.Text(win, "Body/Title/Name_Text"));
        Assert.Equal("VIP levels", Lobby.Text(win, "Body/InfoList/ScrollView/InfoSet/Label"));
        UIEventListener.Click(Child(win, "Body/Btn_Close").gameObject);
        // The close button closes the window without any further frames.
        Assert.False(win.MemOpen);

        // The timed key reward: the answer shows the step's keys, then moves to the next step.
        CSingleton<COtherXMLParser>.GetInst.MemKeyRewardData[1] = new CKeyReward { Index = 1, Key = 5, Time = 600 };
        // Two steps: 5 keys after 600 seconds, then 10 keys after 1200 seconds.
        CSingleton<COtherXMLParser>.GetInst.MemKeyRewardData[2] = new CKeyReward { Index = 2, Key = 10, Time = 1200 };
        CGUIOneBtValuePopup popup = INGUIWinFactory.Create<CGUIOneBtValuePopup>("ItemOneBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        // The key-reward state is initialised before the answer arrives.
        CSingleton<CEventManager>.GetInst.SetKeyRewardInit();
        DateTime last = new DateTime(2026, 1, 1, 12, 0, 0);
        // With process_count 2 the popup shows step 1's 5 keys, the step just given. The next
        // reward time is lastrewardtime plus step 2's 1200 seconds.
        World.Answer(PACKET.C2G_TR_KEYREWARD_REWARD_ACK, new C2G_TR_KEYREWARD_REWARD_ACK { TR_KeyReward = new STR_KeyReward { process_count = 2, lastrewardtime = last } });
        Assert.True(popup.MemOpen);
        Assert.Equal("x5", Lobby.Text(popup, "PopupBg/Type_3/Value_text"));
        Assert.Equal(2, CSingleton<CEventManager>.GetInst.ProgressCount);
        Assert.Equal(last.AddSeconds(1200), CSingleton<CEventManager>.GetInst.GetKeyRewardTime);
        // The single centre button closes the value popup.
        UIEventListener.Click(Child(popup, "PopupBg/CenterBtn").gameObject);
        Assert.False(popup.MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheEventWindowsOfferWhatThePiecesAndLevelsAllowAndSendThePick()
    {
        Lobby.Start();
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Luna rows cost 20 and 50 pieces; the level rows below are reached at levels 10, 20 and
        // 30.
        tables.MemEventType1.Add(new CEventType1Data { Index = 11, Price = 20, RewardText = Texts("Key x5") });
        tables.MemEventType1.Add(new CEventType1Data { Index = 12, Price = 50, RewardText = Texts("Carats x30") });
        tables.MemEventType2.Add(new CEventType2Data { Index = 21, Level = 10, RewardText = Texts("Gold") });
        tables.MemEventType2.Add(new CEventType2Data { Index = 22, Level = 20, RewardText = Texts("Carats") });
        tables.MemEventType2.Add(new CEventType2Data { Index = 23, Level = 30, RewardText = Texts("Soldier") });
        CGUIEventType1 luna = INGUIWinFactory.Create<CGUIEventType1>("EventUI_LunaScrap", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        CGUIEventType2 levels = INGUIWinFactory.Create<CGUIEventType2>("EventUI_LevelAttainment", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        // The event manager is initialised before the load answer it stores.
        CSingleton<CEventManager>.GetInst.EventDunInit();
        // Level states 2, 1 and 0 are drawn below as taken, ready and not reached. The roulette
        // and dungeon parts are sent empty so the answer carries every part.
        World.Answer(PACKET.C2G_PLAY_EVENT_LOAD_ACK, new C2G_PLAY_EVENT_LOAD_ACK
        {
            LunaPiece = new SPlayEventCount { count = 30 },
            LevelUp = new SPlayEventLevelUp { Info = { new SPlayEventLevelUpInfo { level = 10, state = 2 }, new SPlayEventLevelUpInfo { level = 20, state = 1 }, new SPlayEventLevelUpInfo { level = 30, state = 0 } } },
            Roulette = new SPlayEventCount(),
            Dungeon = new SPlayEventDungeon(),
        });

        // 30 pieces buy the first row, not the second.
        INGUIWinMgr.GetInst.OpenWindow("CGUIEventType1");
        // 30 pieces cover row 1's price of 20 but not row 2's 50, so only row 1 has a buy button.
        Assert.Equal("30", Lobby.Text(luna, "Body/Piece_Text"));
        Assert.Equal("Key x5", Lobby.Text(luna, "Body/Grid/1_Item/Name_Text"));
        Assert.True(Child(luna, "Body/Grid/1_Item/Btn_Buy").gameObject.activeSelf);
        Assert.False(Child(luna, "Body/Grid/2_Item/Btn_Buy").gameObject.activeSelf);
        UIEventListener.Click(Child(luna, "Body/Grid/1_Item/Btn_Buy").gameObject);
        // The request carries the table Index 11, not the row's position in the grid.
        Assert.Equal(11, Lobby.Sent<C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ).Index);
        Assert.Equal(0, CSingleton<CEventManager>.GetInst.SelectEventType1Index);
        // The pieces spent come back as an update: the open window redraws.
        World.Answer(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, new C2G_PLAY_EVENT_UPDATE_ACK { type = 1, value = 10 });
        // A type 1 update sets the piece count to 10, that is 30 − 20. The open window redraws,
        // and 10 no longer covers row 1's 20.
        Assert.Equal("10", Lobby.Text(luna, "Body/Piece_Text"));
        Assert.False(Child(luna, "Body/Grid/1_Item/Btn_Buy").gameObject.activeSelf);

        // Level rewards: taken, ready, not reached.
        INGUIWinMgr.GetInst.OpenWindow("CGUIEventType2");
        // Row 1 (state 2) shows the check, row 2 (state 1) the get button, and row 3 (state 0)
        // only the gray button.
        Assert.True(Child(levels, "Body/Grid/1_Item/Check").gameObject.activeSelf);
        Assert.True(Child(levels, "Body/Grid/2_Item/Btn_Get").gameObject.activeSelf);
        Assert.True(Child(levels, "Body/Grid/3_Item/Btn_Gray").gameObject.activeSelf);
        Assert.False(Child(levels, "Body/Grid/3_Item/Btn_Get").gameObject.activeSelf);
        UIEventListener.Click(Child(levels, "Body/Grid/2_Item/Btn_Get").gameObject);
        Assert.Equal(22, Lobby.Sent<C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ>(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ).Index);
        // A type 4 update sets level 20's state to 2, and row 2 switches from its get button to
        // its check.
        World.Answer(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, new C2G_PLAY_EVENT_UPDATE_ACK { type = 4, level_event_type = 20, level_event_state = 2 });
        Assert.True(Child(levels, "Body/Grid/2_Item/Check").gameObject.activeSelf);
        Assert.False(Child(levels, "Body/Grid/2_Item/Btn_Get").gameObject.activeSelf);
        Assert.Empty(EngineLoop.Errors);
    }
}
