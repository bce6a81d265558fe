// Start (intro, title) and log in (connect, version, account, nickname, user data), through the first scene's
// scripts with the stand-in server (game and web side) started in-process on free ports.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class StartAndLoginTests : IDisposable
{
    const string GuestKey = "PublisherStandInGuestKey";

    GameHost m_Host;
    WebHost m_Web;
    readonly Common.eStringType m_Language = CStringManager.MemStringType;

    public void Dispose()
    {
        if (m_Web != null) m_Web.Stop();
        if (m_Host != null) m_Host.Stop();
        World.Reset();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        Environment.SetEnvironmentVariable(GameState.OpenVariable, null);
        CStringManager.MemStringType = m_Language;
    }

    /// <summary>The stand-in server on free ports, and the first scene as the Player makes it.</summary>
    void StartProgram(int gamePort = 0, string webRoot = null, string assetPath = null, string signedInGuest = null)
    {
        World.Reset();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        m_Host = new GameHost(0);
        Assert.True(m_Host.Start());
        int webPort = World.FreePort();
        m_Web = new WebHost(webPort, webRoot);
        m_Web.Start();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:" + webPort);

        PlayerPrefs.DeleteKey("CountryCode");
        // A fresh device: no SDK session and no guest key left from an earlier run.
        Fenvirio.FenvirioSDK.Auth.logout();
        PlayerPrefs.DeleteKey(GuestKey);
        if (signedInGuest != null)
        {
            // The SDK keeps a guest's sign-in on the device: the key and its open session.
            PlayerPrefs.SetString(GuestKey, signedInGuest);
            PlayerPrefs.SetInt("PublisherStandInLoginType", PublisherStandIn.LoginTypeGuest);
        }
        CBuildSetting setting = World.FirstScene(gamePort != 0 ? gamePort : m_Host.Port);
        if (assetPath != null)
            setting.Path = assetPath;
    }

    static Common.eTitleState TitleState()
    {
        object title = CSingleton<CFrameManager>.GetInst.GetNowScene();
        return (Common.eTitleState)title.GetType().GetField("MemTitleState").GetValue(title);
    }

    /// <summary>The class of the frame the frame manager is changing to.</summary>
    static string NextFrame()
    {
        IFrameBase next = CSingleton<CFrameManager>.GetInst.GetNextSceneClass();
        return next == null ? null : next.GetType().Name;
    }

    /// <summary>Runs frames until the condition holds (at most n frames).</summary>
    static void Until(Func<bool> done, int n = 600)
    {
        for (int i = 0; i < n && !done(); i++) World.Frames(1);
        if (!done())
            Assert.Fail("not reached in " + n + " frames: frame " + CSingleton<CFrameManager>.GetInst.GetNowSceneID() + ", errors: " + string.Join(" | ", EngineLoop.Errors));
    }

    /// <summary>The body text of the open popup window.</summary>
    static string PopupBody()
    {
        INGUIWin popup = INGUIWinMgr.GetInst.FindWindow("CPopup");
        Assert.True(popup.MemOpen);
        return popup.MemWin.transform.FindChild("PopupBg/Type_0/Boby_text").GetComponent<UILabel>().text;
    }

    static void Click(string path)
    {
        Input.SetMouseButton(0, true);
        UIEventListener.Click(GameObject.Find(path));
        World.Frames(1);
        Input.SetMouseButton(0, false);
    }

    [Fact]
    public void StartMainGoesFromTheIntroToTheTitleAndItsServerList()
    {
        StartProgram();
        World.Frames(1);
        Assert.Equal(Common.eSceneID.Frame_Intro, CSingleton<CFrameManager>.GetInst.GetNowSceneID());

        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title);
        // The intro saved the web side's country answer; the title's version file passed.
        Assert.Equal("", PlayerPrefs.GetString("CountryCode", null));
        Until(() => TitleState() == Common.eTitleState.SERVER_CONNECT);
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUIServerSelect_PopupUI"].MemOpen);
        Assert.Equal("Test", GameObject.Find("ServerSelect_PopupUI/ServerBtn/Label").GetComponent<UILabel>().text);
        Assert.Empty(EngineLoop.Errors);
    }

    /// <summary>
    /// The rows of the game's data tables that the user data reads for a new user (the data bundle is not
    /// there): the second line's first stage and the sample friend's leaders.
    /// </summary>
    static void TableRows()
    {
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        tables.MemServerDungeonData[2101001] = new System.Collections.Generic.List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101001, MemWave = 1, MemNextID = 2101002 } };
        foreach (uint code in new uint[] { 1063, 1093, 1103, 1123, 1173, 1183, 1193 })
        {
            MercenaryBase leader = new MercenaryBase { MemCode = code };
            leader.MemName[(int)CStringManager.MemStringType] = "Leader" + code;
            tables.MemMerCenaryBaseData.Add(leader);
        }
        for (int picture = 1000; picture < 1010; picture++)
            tables.MemWebToonData[picture] = new System.Collections.Generic.List<CWebToonTextData>();
        uint id = 1;
        foreach (Common.eStarType type in new[] { Common.eStarType.Dungeon, Common.eStarType.Arena, Common.eStarType.Collection, Common.eStarType.Warfare })
        {
            tables.MemStarData[id] = new CStarData { ID = id, Type = type, MaxValue = 1 };
            id++;
        }
    }

    /// <summary>The title up to its server list, then the server picked: connected and the version passed.</summary>
    void ToLogin(string signedInGuest = null)
    {
        StartProgram(0, null, null, signedInGuest);
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title && TitleState() == Common.eTitleState.SERVER_CONNECT);
        TableRows();
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => TitleState() == Common.eTitleState.SERVER_LOGIN);
    }

    [Fact]
    public void TheVersionListSendsANewPatchToThePatchFrameAndAKnownOneToTheTitle()
    {
        // The asset server lists version 1.0.2 with two files; the device has none.
        string root = Path.Combine(Path.GetTempPath(), "start-tests-web-" + Environment.ProcessId);
        Directory.CreateDirectory(Path.Combine(root, "assets", "Windows"));
        File.WriteAllText(Path.Combine(root, "assets", "Windows", "VerDir.dat"), "1.0.2,patch102,2,a.dat,b.dat");
        foreach (string ver in new[] { "Ver0", "Ver1", "Ver2" }) PlayerPrefs.SetInt(ver, 0);

        StartProgram(0, root, "http://assets.test/assets");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Path);
        CPortraitLoader.PathFileData patch = Assert.Single(CVersion.GetInstance.MemPathFile);
        Assert.Equal(new[] { 1, 0, 2 }, patch.Ver);
        Assert.Equal(new[] { "a.dat", "b.dat" }, patch.DataName);
        m_Web.Stop();
        m_Host.Stop();

        // A device already on 1.0.2 goes straight to the title (its prefs set after the start's fresh device).
        StartProgram(0, root, "http://assets.test/assets");
        PlayerPrefs.SetInt("Ver0", 1);
        PlayerPrefs.SetInt("Ver2", 2);
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title);
        Assert.Empty(CVersion.GetInstance.MemPathFile);
        foreach (string ver in new[] { "Ver0", "Ver1", "Ver2" }) PlayerPrefs.SetInt(ver, 0);
        Directory.Delete(root, true);
    }

    [Fact]
    public void AGuestLogsInCreatesAUserAndItsDataReachesTheManagers()
    {
        ToLogin();
        // Not signed in: the title offers the SDK's login window with its guest button.
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Assert.True(GameObject.Find("ActozLogin/GuestLoginBtn").activeSelf);
        Assert.Equal(string.Empty, (string)CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID);
        // The member login answers not signed in: the title keeps waiting with the window open.
        Click("ActozLogin/LoginBtn");
        World.Frames(5);
        Assert.Equal(Common.eTitleState.SERVER_LOGIN, TitleState());
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Assert.Equal(string.Empty, (string)CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID);

        Click("ActozLogin/GuestLoginBtn");
        Until(() => TitleState() == Common.eTitleState.SERVER_LOGIN_TOUCH);
        Click("UI Root");
        // A new account has no user: the nickname popup opens.
        Until(() => INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);

        UIInput nick = GameObject.Find("NickNamePopup/NickInput").GetComponent<UIInput>();
        nick.value = "Hero";
        nick.Submit();
        Until(() => CSingleton<CPlayerManager>.GetInst.MemSetEndUserData);

        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        Assert.Equal("Hero", (string)player.Nick);
        Assert.Equal(1, (int)player.Level);
        Assert.Equal(GameState.StartGold, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.True(player.userpk > 0);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);
        // The log in brought the contents and events the game has switched on: all, with no setting.
        Assert.True(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.AppsFlyer));
        Assert.True(CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Special_Shop));

        // With the day's attendance the title sends a new user (no tutorial done) to the intro siege.
        Until(() => NextFrame() == "CFrameLoad_IntroWarfare");
        Assert.Equal(1, CSingleton<CPlayerManager>.GetInst.Attendance);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AReturningPlayerSkipsTheNicknameAndGoesToTheLobby()
    {
        // This device's guest already has a user on the server, whose intro siege is done, and is still signed in.
        // The server's setting switches on the shop's first tab and the roulette only.
        Environment.SetEnvironmentVariable(GameState.OpenVariable, "ShopTap1, Evt_Roulette");
        ToLogin("guest-returning");
        Session earlier = new Session();
        m_Host.State.Handle(earlier, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "guest-returning" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Vet" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_TUTORIAL_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_TUTORIAL_REQ { State = 2 }));

        // No login window: a touch logs the kept guest in.
        Until(() => TitleState() == Common.eTitleState.SERVER_LOGIN_TOUCH);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CNGUIActozLogin").MemOpen);
        Click("UI Root");
        Until(() => NextFrame() == "CFrameLoad_Lobby" || CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLoad_Lobby");
        Assert.Equal("Vet", (string)CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick);
        CContentOpenManager open = CSingleton<CContentOpenManager>.GetInst;
        Assert.True(open.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap1));
        Assert.False(open.CheckContentOpen(CContentOpenManager.eContentOpen.ShopTap2));
        Assert.True(open.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_Roulette));
        Assert.False(open.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_LunaPiece));
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ThePickedServerGetsTheVersionCheckAndItsFaultsKeepTheTitleWaiting()
    {
        // Nothing listens on the build setting's port: the connection fails, the title shows its server
        // error and opens the server list again.
        int fakePort = World.FreePort();
        StartProgram(fakePort);
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title && TitleState() == Common.eTitleState.SERVER_CONNECT);
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => TitleState() == Common.eTitleState.SERVER_LIST);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1887), PopupBody());
        Until(() => TitleState() == Common.eTitleState.SERVER_CONNECT && INGUIWinMgr.GetInst.MemWinList["CGUIServerSelect_PopupUI"].MemOpen);

        // A server that takes the connection: the client sends its version (V 0.3.7); an answer that the
        // client is too old shows the store popup and the title stays; a passing one moves it to the login.
        TcpListener fake = new TcpListener(IPAddress.Loopback, fakePort);
        fake.Start();
        Click("ServerSelect_PopupUI/ServerBtn");
        using (TcpClient server = fake.AcceptTcpClient())
        {
            byte[] frame = new byte[64];
            int n = server.GetStream().Read(frame, 0, frame.Length);
            Assert.Equal((int)PACKET.C2G_SERVER_VERSION_REQ, BitConverter.ToInt32(frame, 0));
            C2G_SERVER_VERSION_REQ req = ProtoLoader.DeserializeProtoObject<C2G_SERVER_VERSION_REQ>(frame.AsSpan(8, n - 8).ToArray());
            Assert.Equal(new[] { 0, 3, 7 }, new[] { req.Ver1, req.Ver2, req.Ver3 });

            World.Answer(PACKET.C2G_SERVER_VERSION_ACK, new C2G_SERVER_VERSION_ACK { Result = (int)ERR_CODE.CLIENT_VERSION_HIGH_ERROR });
            World.Frames(5);
            Assert.Equal(Common.eTitleState.SERVER_CONNECT, TitleState());
            Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1445), PopupBody());

            World.Answer(PACKET.C2G_SERVER_VERSION_ACK, new C2G_SERVER_VERSION_ACK { Result = (int)ERR_CODE.SUCCESS });
            World.Frames(2);
            Assert.Equal(Common.eTitleState.SERVER_LOGIN, TitleState());
        }
        fake.Stop();
    }

    [Fact]
    public void AServerOfANewerVersionSendsTheClientToTheStore()
    {
        StartProgram();
        m_Host.State.Version = "V 0.4.0";
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title && TitleState() == Common.eTitleState.SERVER_CONNECT);
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => INGUIWinMgr.GetInst.FindWindow("CPopup") != null && INGUIWinMgr.GetInst.FindWindow("CPopup").MemOpen);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1445), PopupBody());
        World.Frames(10);
        Assert.Equal(Common.eTitleState.SERVER_CONNECT, TitleState());
    }

    [Fact]
    public void ACharArrayAppendedToAMessageIsReadBackWholeAndTheNextFieldAfterIt()
    {
        ServerNet.Message.CNewMessage message = new ServerNet.Message.CNewMessage();
        message = message + PACKET.C2G_USER_DATA_REQ;
        message = message + "Hero".ToCharArray();
        message = message + 77;
        Assert.Equal("Hero", new string(ServerNet.Message.CNewMessage.ParserFromUnicode(message.m_buffer, ref message.m_suboffset)));
        Assert.Equal(77, message - 0);
        Assert.True(message.GetEnd());
    }

    [Fact]
    public void TheLanguagePickedInTheSettingsChangesTheTextsTheWindowsShow()
    {
        SettingWindow();
        CStringManager strings = CSingleton<CStringManager>.GetInst;
        // The windows as the title and the lobby register them.
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        INGUIWinFactory.Create<NGUILanguageSelect>("Popup_LanguageSet", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinMgr.GetInst.OpenWindow("CGUIGameSettingWin", 1);
        World.Frames(1);
        UILabel settingTitle = GameObject.Find("SetUI/Title/Label").GetComponent<UILabel>();
        Assert.Equal("[FFDCA5]Background Settings", settingTitle.text);

        Click("SetUI/Body/Type_Info/Botton/Button_06");
        World.Frames(1);
        UILabel languageTitle = GameObject.Find("Popup_LanguageSet/Title/Label").GetComponent<UILabel>();
        Assert.Equal("Language Settings", languageTitle.text);

        // A pick closed with X changes nothing.
        Click("Popup_LanguageSet/Grid/0_Language/Toggle");
        Click("Popup_LanguageSet/Btn_X");
        Assert.Equal(Common.eStringType.en, strings.GetLanguageSet());

        INGUIWinMgr.GetInst.OpenWindow("NGUILanguageSelect");
        World.Frames(1);
        Click("Popup_LanguageSet/Grid/0_Language/Toggle");
        Click("Popup_LanguageSet/Button_ok");
        Assert.Equal(Common.eStringType.ko, strings.GetLanguageSet());
        Assert.Equal((int)Common.eStringType.ko, PlayerPrefs.GetInt("Language"));
        Assert.Equal("[FFDCA5]환경 설정", settingTitle.text);
        Assert.Equal("언어 설정", languageTitle.text);
        INGUIWin language = INGUIWinMgr.GetInst.MemPopupList["NGUILanguageSelect"];
        Assert.False(language.MemOpen);
        Assert.Equal("확 인", language.MemWin.transform.FindChild("Button_ok/Label").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ARefusedLoginOrNicknameShowsItsErrorAndTheTitleWaits()
    {
        ToLogin();
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Click("ActozLogin/GuestLoginBtn");
        Until(() => TitleState() == Common.eTitleState.SERVER_LOGIN_TOUCH);

        // A login the server refuses: its error popup, and the title stays for another try.
        World.Answer(PACKET.C2G_ACCOUNT_LOGIN_ACK, new C2G_ACCOUNT_LOGIN_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.Equal("NO_DATA", PopupBody());
        Assert.Equal(Common.eTitleState.SERVER_LOGIN_TOUCH, TitleState());

        Click("UI Root");
        Until(() => INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);

        // Another account already holds the name "Hero".
        Session other = new Session();
        m_Host.State.Handle(other, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "other" }));
        m_Host.State.Handle(other, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Hero" }));

        UIInput nick = GameObject.Find("NickNamePopup/NickInput").GetComponent<UIInput>();
        // Too long a name is refused before anything is sent.
        nick.value = "Heroesofold";
        nick.Submit();
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(851), PopupBody());
        // A name taken: the server's error with the game's text for it, the popup stays open for another name.
        nick.value = "Hero";
        nick.Submit();
        Until(() => PopupBody() == CSingleton<CStringManager>.GetInst.GetString(1106));
        World.Frames(5);
        Assert.True(INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);
        Assert.Equal(Common.eTitleState.SERVER_LOGIN_WAIT, TitleState());

        nick.value = "Hero2";
        nick.Submit();
        Until(() => TitleState() == Common.eTitleState.DATA_LOAD);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CNGUICreateNick").MemOpen);
    }

    /// <summary>The lobby's settings window, its list laid out as its prefab sets it (one column, room for every row).</summary>
    static void SettingWindow()
    {
        World.Scene();
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.en);
        UIScrollView3 list = ((GameObject)Resources.Load("Prefab/SetUI")).transform.FindChild("Body/Type_Set/Scroll").GetComponent<UIScrollView3>();
        list.LineCount = 1;
        list.CellHeight = 100f;
        list.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 600f, 1000f);
        INGUIWinFactory.Create<CGUIGameSettingWin>("SetUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
    }

    [Fact]
    public void ASettingPickedIsSavedShownAndApplied()
    {
        foreach (Common.eGameSettingType type in Enum.GetValues(typeof(Common.eGameSettingType)))
            PlayerPrefs.DeleteKey(type.ToString());
        SettingWindow();
        // The intro applies the settings; a fresh device gets the defaults saved (on, 50 frames a second).
        CSingleton<CGameSettingMgr>.GetInst.StartGameSetting();
        Assert.Equal(50, Application.targetFrameRate);
        INGUIWinMgr.GetInst.OpenWindow("CGUIGameSettingWin", 1);
        World.Frames(1);
        Click("SetUI/Tap_Set");

        Assert.Equal("[FFDA78]Med", Label(Common.eGameSettingType.eFPS, "Type_B/Btn_02"));
        Assert.Equal("[FFDA78]On", Label(Common.eGameSettingType.eBgSound, "Type_A/Btn_01"));

        Click(Common.eGameSettingType.eFPS, "Type_B/Btn_03");
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Equal("[FFDA78]Low", Label(Common.eGameSettingType.eFPS, "Type_B/Btn_03"));
        Click(Common.eGameSettingType.eFPS, "Type_B/Btn_01");
        Assert.Equal(60, Application.targetFrameRate);

        // Music off, then on again.
        Click(Common.eGameSettingType.eBgSound, "Type_A/Btn_02");
        Assert.Equal((int)Common.eGameSettingValue.Off, CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eBgSound));
        Assert.Equal("[FFDA78]Off", Label(Common.eGameSettingType.eBgSound, "Type_A/Btn_02"));
        Click(Common.eGameSettingType.eBgSound, "Type_A/Btn_01");
        Assert.Equal((int)Common.eGameSettingValue.On, CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eBgSound));
        Assert.Equal("[FFDA78]On", Label(Common.eGameSettingType.eBgSound, "Type_A/Btn_01"));
    }

    /// <summary>The part of the settings list's row for that setting.</summary>
    static Transform RowPart(Common.eGameSettingType type, string part)
    {
        foreach (CGUIGameSetting_ScrollBar row in GameObject.Find("SetUI/Body/Type_Set/Scroll").GetComponentsInChildren<CGUIGameSetting_ScrollBar>())
        {
            if (row.MemData != null && row.MemData.SettingType == type)
                return row.transform.FindChild(part);
        }
        return null;
    }

    static string Label(Common.eGameSettingType type, string button)
    {
        return RowPart(type, button + "/Label").GetComponent<UILabel>().text;
    }

    static void Click(Common.eGameSettingType type, string button)
    {
        UIEventListener.Click(RowPart(type, button).gameObject);
    }
}
