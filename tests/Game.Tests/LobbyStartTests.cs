// The way into the lobby: from the first scene (as the Player makes it, with the stand-in server in-process) through
// the title and a guest's log in to the lobby frame, on the data tables and view values the repository ships (data/).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class LobbyStartTests : IDisposable
{
    const string GuestKey = "PublisherStandInGuestKey";

    GameHost m_Host;
    WebHost m_Web;

    public void Dispose()
    {
        if (m_Web != null) m_Web.Stop();
        if (m_Host != null) m_Host.Stop();
        World.Reset();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
    }

    /// <summary>The repository's data folder (the project's assets: tables and view values).</summary>
    /// <summary>The stand-in server on free ports, the shipped data, and the first scene as the Player makes it.</summary>
    void StartProgram()
    {
        World.Reset();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        m_Host = new GameHost(0);
        Assert.True(m_Host.Start());
        int webPort = World.FreePort();
        m_Web = new WebHost(webPort, null);
        m_Web.Start();
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:" + webPort);
        PlayerPrefs.DeleteKey("CountryCode");
        Fenvirio.FenvirioSDK.Auth.logout();
        PlayerPrefs.DeleteKey(GuestKey);
        World.FirstScene(m_Host.Port);
    }

    static Common.eTitleState TitleState()
    {
        object title = CSingleton<CFrameManager>.GetInst.GetNowScene();
        return (Common.eTitleState)title.GetType().GetField("MemTitleState").GetValue(title);
    }

    static string NowFrame()
    {
        IFrameBase now = CSingleton<CFrameManager>.GetInst.GetNowScene();
        return now == null ? null : now.GetType().Name;
    }

    static void Until(Func<bool> done, int n = 900)
    {
        for (int i = 0; i < n && !done() && EngineLoop.Errors.Count == 0; i++) World.Frames(1);
        if (!done())
            Assert.Fail("not reached in " + n + " frames: frame " + NowFrame() + ", errors: " + string.Join(" | ", EngineLoop.Errors));
    }

    static void Click(string path)
    {
        Input.SetMouseButton(0, true);
        UIEventListener.Click(GameObject.Find(path));
        World.Frames(1);
        Input.SetMouseButton(0, false);
    }

    /// <summary>
    /// The program started with this device's guest already a user on the server, whose intro siege is done, until
    /// the title waits on its server list.
    /// </summary>
    void ReturningGuestAtTheTitle()
    {
        StartProgram();
        PlayerPrefs.SetString(GuestKey, "guest-lobby");
        Session earlier = new Session();
        m_Host.State.Handle(earlier, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "guest-lobby" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "Vet" }));
        m_Host.State.Handle(earlier, PACKET.C2G_USER_TUTORIAL_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_TUTORIAL_REQ { State = 2 }));
        Until(() => CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Title && TitleState() == Common.eTitleState.SERVER_CONNECT);
    }

    /// <summary>The server picked, the guest's log in, a touch: until the lobby frame runs.</summary>
    static void LogInToTheLobby()
    {
        Click("ServerSelect_PopupUI/ServerBtn");
        Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"].MemOpen);
        Click("ActozLogin/GuestLoginBtn");
        Until(() => TitleState() == Common.eTitleState.SERVER_LOGIN_TOUCH);
        Click("UI Root");
        Until(() => NowFrame() == "CFrameLobby");
    }

    /// <summary>From the lobby, 1-1 entered from the dungeon window with the auto formation: until the battle frame runs.</summary>
    internal static void EnterTheFirstStageWithTheAutoFormation()
    {
        Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/BattleMenu/DungeonEnterBtn");
        Until(() => INGUIWinMgr.GetInst.FindWindow("CGUINormalDungoen").MemOpen);
        Click("UI Root/Camera_3/Anchor-Center/PartMap/SelectDungeon0");
        Until(() => INGUIWinMgr.GetInst.FindWindow("CGUIDungeonPopup").MemOpen);
        Click("UI Root/Camera_3/Anchor-Center/DungeonEnterPopup/PopupBg/OkBtn");
        Until(() => INGUIWinMgr.GetInst.FindWindow("CGUIBattleReadyWin").MemOpen);
        Click("UI Root/Camera_3/Anchor-Center/BattleReadyWin_Dun/InvenBG/Soldier_Promotion/AutoFomationBtn");
        // The formation's models load before the start button takes a click.
        World.Frames(20);
        Click("UI Root/Camera_3/Anchor-Center/BattleReadyWin_Dun/InvenBG/Soldier_Promotion/Button_Re");
        Until(() => NowFrame() == "CFrameBattle");
    }

    [Fact]
    public void AReturningGuestLogsInAndReachesTheLobby()
    {
        ReturningGuestAtTheTitle();
        // The title loaded the shipped tables: the second line's first stage leads to the next.
        Assert.Equal(2101002u, CSingleton<COtherXMLParser>.GetInst.GetDungeonData(2101001)[0].MemNextID);
        LogInToTheLobby();
        World.Frames(60);
        Assert.Equal("Vet", (string)CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick);
        Assert.Equal(2101002u, (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum2);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheChatWindowWhoseObjectWentWithTheLobbyIsMadeAnewUnderTheBattlesAnchorAndShowsALineTypedThere()
    {
        ReturningGuestAtTheTitle();
        LogInToTheLobby();
        Until(() => !CSingleton<CFrameManager>.GetInst.MemChangeScene);
        CGUIChatting chat = (CGUIChatting)INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"];
        GameObject lobbys = chat.MemWin;

        EnterTheFirstStageWithTheAutoFormation();

        // The battle's replacing load dropped the lobby's UI Root with the chat window's object; the battle's
        // registration of the window made it anew under the battle's anchor.
        Assert.True(lobbys == null);
        Assert.Same(INGUIWinMgr.GetInst.GetAnchor(2, UIAnchor.Side.Center).transform, chat.MemWin.transform.parent);
        // The battle's chat button opens it once the server has given a channel; a line typed there shows in it.
        Click("UI Root/Camera_3/Anchor-TopRight/Battle_TopRight/TopBar/Chat");
        Until(() => chat.isopen);
        Assert.True(chat.MemWin.activeInHierarchy);
        chat.inputbtn.value = "hello";
        chat.inputbtn.Submit();
        Until(() => Lobby.Rows(chat.MemWin.transform.FindChild("Chatting/Scroll View/Grid"), typeof(CGUIChatItemList)).Exists(r => r.transform.FindChild("Text").GetComponent<UILabel>().text == "hello"));
        Assert.Empty(EngineLoop.Errors);
    }
}
