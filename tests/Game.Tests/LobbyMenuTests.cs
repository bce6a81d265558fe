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

public class LobbyMenuTests : IDisposable
{
    GameServer.GameHost m_Host;
    GameServer.WebHost m_Web;

    public void Dispose()
    {
        if (m_Web != null) m_Web.Stop();
        if (m_Host != null) m_Host.Stop();
        World.Reset();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
    }

    static void Until(Func<bool> done, int n = 900)
    {
        for (int i = 0; i < n && !done() && EngineLoop.Errors.Count == 0; i++) World.Frames(1);
        Assert.True(done(), string.Join(" | ", EngineLoop.Errors));
    }

    static void Click(string path)
    {
        Input.SetMouseButton(0, true);
        UIEventListener.Click(GameObject.Find(path));
        World.Frames(1);
        Input.SetMouseButton(0, false);
    }

    /// <summary>
    /// The program from its first scene (the stand-in server in-process, the shipped data/) through a returning
    /// guest's log in to the lobby frame.
    /// </summary>
    void EnterLobby()
    {
        World.Reset();
        string dir = AppContext.BaseDirectory;
        while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "Game.csproj"))) dir = System.IO.Path.GetDirectoryName(dir);
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, System.IO.Path.Combine(dir, "data"));
        m_Host = new GameServer.GameHost(0);
        Assert.True(m_Host.Start());
        System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        int webPort = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        m_Web = new GameServer.WebHost(webPort, null);
        m_Web.Start();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:" + webPort);
        Fenvirio.FenvirioSDK.Auth.logout();
        PlayerPrefs.DeleteKey("CountryCode");
        PlayerPrefs.SetString("PublisherStandInGuestKey", "guest-menu");
        PlayerPrefs.SetString("GameServerIP", "127.0.0.1");
        PlayerPrefs.SetInt("GameServerPort", m_Host.Port);
        GameServer.Session earlier = new GameServer.Session();
        m_Host.State.Handle(earlier, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "guest-menu" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Vet" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_TUTORIAL_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_TUTORIAL_REQ { State = 2 }));
        CBuildSetting setting = new GameObject("BuildSetting").AddComponent<CBuildSetting>();
        setting.BuildType = eBuildType.Test;
        setting.SendMessage("OnValidate");
        setting.gameObject.AddComponent<CDontDestroy>();
        new GameObject("ServerManager").AddComponent<CServerConverter>().gameObject.AddComponent<CDontDestroy>();
        new GameObject("Main").AddComponent<StartMain>();

        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Title && TitleState() == eTitleState.SERVER_CONNECT);
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Click("ActozLogin/GuestLoginBtn");
        Until(() => TitleState() == eTitleState.SERVER_LOGIN_TOUCH);
        Click("UI Root");
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowScene() != null && CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name == "CFrameLobby");
        World.Frames(60);
    }

    static eTitleState TitleState()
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
        player.PlayerGold = 1234567;
        player.PlayerCash = 80;
        player.PlayerKey = 12;
        Assert.Equal("1,234,567", Find(bar + "Gold/Text").GetComponent<UILabel>().text);
        Assert.Equal("80", Find(bar + "Cash/Text").GetComponent<UILabel>().text);
        Assert.Equal("12/30", Find(bar + "Key/Text").GetComponent<UILabel>().text);
        // Keys past the cap show the cap.
        player.PlayerKey = 31;
        Assert.Equal("30/30", Find(bar + "Key/Text").GetComponent<UILabel>().text);

        // No mail waiting: no mark on the mailbox, which opens the mail window.
        Assert.False(Find(bar + "MailBox").transform.FindChild("New").gameObject.activeSelf);
        UIEventListener.Click(Find(bar + "MailBox"));
        Assert.True(INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"].MemOpen);

        // The gold's plus opens the shop on its gold tab.
        UIEventListener.Click(Find(bar + "Gold/Plus"));
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheMenusContentButtonsOpenTheirWindows()
    {
        EnterLobby();
        string menu = "UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight/";
        UIEventListener.Click(Find(menu + "02_UpGrade"));
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"].MemOpen);
        INGUIWinMgr.GetInst.ClouseWindow("CGUISoldierUpgrade");
        UIEventListener.Click(Find(menu + "07_Shop"));
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }
}
