/*
 * Drives the guild feature from both ends: the client's guild windows and managers, fed decoded
 * server answers through World.Answer and NGUI clicks, and the server's GameState, fed serialized
 * requests through Handle. A client test first calls Start to build the scene. It then calls
 * Scroll or Scroll3 to set up the lists a window's prefab holds, and only after that creates or
 * opens the window. Results are read back through Rows, Text and PopupBody. Server tests log each
 * session in and create its user before any guild request, because the guild handlers work on the
 * session's account. The managers are CSingleton instances, so each test begins with Start or a
 * fresh server.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class GuildTests
{
    /// <summary>The first scene with the loading overlay the program's start makes, the player's pk and texts in English.</summary>
    internal static void Start(long userPk = 7, int port = 7700)
    {
        // The port is the one the client's socket later connects to, so a test that runs a
        // GameHost passes host.Port here; tests that only feed answers keep the default.
        World.Scene(port);
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        CSingleton<CStringManager>.GetInst.SelectLanguage(eStringType.en);
        // The member whose pk matches this value becomes the manager's MemMyInfo. With the default
        // 7, Member(7, "me") at position 0 gives eNone, and Member(7, "me", 1) gives eMaster, as
        // the tests assert.
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk = userPk;
        // Registers the popup window that confirmations and refusals open; without it PopupBody
        // would have no popup data to read.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
    }

    /// <summary>What the scene sets on a list in a window's prefab: its grid, row size, clip area and row template.</summary>
    internal static void Scroll(string prefab, string path, float cell = 100f)
    {
        // The settings are written onto the loaded prefab asset, so a window created from it
        // afterwards copies them; calling this after the window exists changes nothing that window
        // shows.
        Transform view = ((GameObject)Resources.Load("Prefab/" + prefab)).transform.Find(path);
        UIScrollView2 scroll = view.GetComponent<UIScrollView2>();
        scroll.Grid = view.Find("Grid").GetComponent<UIGrid>();
        // One cell value sets both grid sizes, so rows are square, 100 by 100 by default.
        scroll.Grid.cellHeight = cell;
        scroll.Grid.cellWidth = cell;
        scroll.panel.baseClipRegion = new Vector4(0, 0, 500, 500);
        // The row template's name is built from the prefab and the list path with slashes turned
        // to underscores: "GuildJoinUI" with "GuildJoinBG/BodyScroll/Scrollview" loads
        // "Prefab/Row_GuildJoinUI_GuildJoinBG_BodyScroll_Scrollview".
        scroll.TemplatePrefab = (GameObject)Resources.Load("Prefab/Row_" + prefab + "_" + path.Replace('/', '_'));
    }

    /// <summary>
    /// Same setup as Scroll for lists that use UIScrollView3, which takes its line count and cell
    /// sizes itself instead of through a UIGrid; the emblem picker passes 5 lines.
    /// </summary>
    internal static void Scroll3(string prefab, string path, int lines = 1, float cell = 100f)
    {
        Transform view = ((GameObject)Resources.Load("Prefab/" + prefab)).transform.Find(path);
        UIScrollView3 scroll = view.GetComponent<UIScrollView3>();
        scroll.LineCount = lines;
        scroll.CellWidth = cell;
        scroll.CellHeight = cell;
        scroll.panel.baseClipRegion = new Vector4(0, 0, 500, 500);
        scroll.TemplatePrefab = (GameObject)Resources.Load("Prefab/Row_" + prefab + "_" + path.Replace('/', '_'));
    }

    /// <summary>
    /// Searches inactive children too (the true argument), then keeps only those whose own
    /// GameObject is active, so rows a list has hidden are not counted. The check is activeSelf, so
    /// a row under an inactive parent still counts. Throws if the path is not found.
    /// </summary>
    internal static List<T> Rows<T>(INGUIWin win, string path) where T : Component
    {
        List<T> rows = new List<T>();
        foreach (T row in win.MemWin.transform.Find(path).GetComponentsInChildren<T>(true))
            if (row.gameObject.activeSelf) rows.Add(row);
        return rows;
    }

    /// <summary>
    /// Returns null while no popup is up, which lets callers wait on PopupBody() != null and lets
    /// an assertion on a body fail when the popup is gone.
    /// </summary>
    internal static string PopupBody()
    {
        CPopupData data = CSingleton<CPopupManager>.GetInst.GetPopupData();
        return data.MemDataOn ? data.MemBody : null;
    }

    /// <summary>
    /// Every guild is level 2 with room for 30, so the default three members show as "3/30" and
    /// Guild(6, "Bears", 29) as "29/30".
    /// </summary>
    static SGuildInfo Guild(long pk, string name, int members = 3) =>
        new SGuildInfo { guild_pk = pk, name = name, level = 2, member_count = members, max_member_count = 30, join_type = 1, text = "hello", notice = "war at 9" };

    /// <summary>
    /// Position 0 comes out as eNone and 1 as eMaster in the tests below; the level only fills the
    /// row.
    /// </summary>
    static SGuildMember Member(long pk, string nick, int position = 0, int level = 10) =>
        new SGuildMember { user_pk = pk, nickname = nick, level = level, position = position };

    /// <summary>
    /// The three lists must be configured before the window is created from the prefab. Opening it
    /// sets MemAskGuildFind and leaves MemOpen false until a find answer arrives; the instance is
    /// looked up by class name because OpenWindow does not return it.
    /// </summary>
    static CNGUIGuildWin OpenJoinWindow()
    {
        Scroll("GuildJoinUI", "GuildJoinBG/BodyScroll/Scrollview");
        Scroll("GuildJoinUI", "GuildJoinBG/BodyScroll/Scrollview_Request");
        Scroll3("GuildJoinUI", "GuildJoinBG/GuildMake/Guild_Emblem/Scroll", 5);
        // As the lobby registers it; it waits for the first search answer before it loads.
        INGUIWinFactory.Create<CNGUIGuildWin>("GuildJoinUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildWin");
        return (CNGUIGuildWin)INGUIWinMgr.GetInst.FindWindow("CNGUIGuildWin");
    }

    [Fact]
    public void SearchAnswerListsTheGuildsInTheJoinWindowAndJoiningFillsTheGuild()
    {
        Start();
        CNGUIGuildWin win = OpenJoinWindow();
        Assert.True(CSingleton<CGuildManager>.GetInst.MemAskGuildFind);
        Assert.False(win.MemOpen);

        // Two guilds in answer order, so row 0 is the first guild and row 1 the one with 29
        // members.
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK { GuildList = { Guild(5, "Wolves"), Guild(6, "Bears", 29) } });
        // One frame plus a window manager Update are what turn the received answer into an open
        // window with its rows.
        World.Frames(1);
        INGUIWinMgr.GetInst.Update();

        Assert.True(win.MemOpen);
        List<CNGUIGuildBar> rows = Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview/Grid");
        Assert.Equal(2, rows.Count);
        Assert.Equal("Wolves", rows[0].transform.Find("Label_Name").GetComponent<UILabel>().text);
        Assert.Equal("29/30", rows[1].transform.Find("Label_Number").GetComponent<UILabel>().text);

        // Join: the row's button asks to confirm, OK sends the request.
        UIEventListener.Click(rows[0].transform.Find("JoinBtn").gameObject);
        // The click only opens the confirmation; the test then answers the request directly, so
        // everything after this line comes from the ACK alone.
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1991), PopupBody());

        // Join true means the player is taken in at once. Member 7 is the player from Start, with
        // position 0, so MemMyInfo is eNone; the join window closes on this answer.
        World.Answer(PACKET.C2G_GUILD_REQUEST_ACK, new C2G_GUILD_REQUEST_ACK { GuildInfo = Guild(5, "Wolves", 2), Join = true, MemberList = { Member(3, "boss", 1), Member(7, "me") } });
        CGuildManager guild = CSingleton<CGuildManager>.GetInst;
        Assert.True(guild.HaveGuild());
        Assert.Equal("Wolves", guild.MemGuildInfo.MemName);
        Assert.Equal(eGuildPostion.eNone, guild.MemMyInfo.MemPosition);
        Assert.Equal(2, guild.MemGuildMemberList.Count);
        Assert.False(win.MemOpen);

        // Leaving clears it again.
        World.Answer(PACKET.C2G_GUILD_WITHDRAWAL_ACK, new C2G_GUILD_WITHDRAWAL_ACK());
        Assert.False(guild.HaveGuild());
        Assert.Empty(guild.MemGuildMemberList);
    }

    [Fact]
    public void RequestsWaitingForApprovalAreKeptAndLimitedToTen()
    {
        Start();
        CNGUIGuildWin win = OpenJoinWindow();
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK { GuildList = { Guild(5, "Wolves") } });
        // No frame is run here; a window manager Update alone fills the search list.
        INGUIWinMgr.GetInst.Update();

        // A guild that wants approval keeps the request: it leaves the search list for the request list.
        World.Answer(PACKET.C2G_GUILD_REQUEST_ACK, new C2G_GUILD_REQUEST_ACK { GuildInfo = Guild(5, "Wolves") });
        CGuildManager guild = CSingleton<CGuildManager>.GetInst;
        Assert.False(guild.HaveGuild());
        Assert.True(guild.CheckRequestGuild(5));
        Assert.Empty(Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview/Grid"));
        // Tab 1 shows the request list, which is filled from MemRequestGuildList.
        win.MoveTab(1);
        Assert.Single(Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview_Request/Grid"));

        // Cancelling removes it.
        World.Answer(PACKET.C2G_GUILD_REQUEST_CANCEL_ACK, new C2G_GUILD_REQUEST_CANCEL_ACK { guild_pk = 5 });
        Assert.False(guild.CheckRequestGuild(5));

        // The server's refusals have their own popups.
        World.Answer(PACKET.C2G_GUILD_REQUEST_ACK, new C2G_GUILD_REQUEST_ACK { Result = (int)ERR_CODE.GUILD_T_DATA_FULL });
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1992), PopupBody());

        // With ten requests waiting, a join is refused before any request goes out.
        for (int i = 0; i < 10; i++)
            World.Answer(PACKET.C2G_GUILD_REQUEST_ACK, new C2G_GUILD_REQUEST_ACK { GuildInfo = Guild(100 + i, "G" + i) });
        Assert.Equal(10, guild.MemRequestGuildList.Count);
        // A fresh search answer puts a joinable row on tab 0, which the test switches back to
        // before clicking.
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK { GuildList = { Guild(8, "Owls") } });
        win.MoveTab(0);
        // The click happens with ten requests already waiting; only the popup body is checked
        // afterwards.
        UIEventListener.Click(Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview/Grid")[0].transform.Find("JoinBtn").gameObject);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1986), PopupBody());
    }

    /// <summary>Changes to the frame as the frame manager does, and runs frames until the change is over.</summary>
    internal static void Enter(eSceneID scene)
    {
        // The chat window every frame makes.
        foreach (string list in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
            Scroll("ChatWin", list);
        // The evolve rows the town's soldier upgrade window reads as it loads.
        for (uint rank = 1; rank <= 6; rank++)
            CSingleton<COtherXMLParser>.GetInst.MemFriendEvolvData.Add(new CFriendEvolvData { Grade = rank, MaterialCode = 500 + (rank + 1) / 2, MaterialValue = 1 });
        // The list the town's friend info window (a guild member's visit) makes as it loads.
        Scroll3("FriendInventoryWin", "InvenBG/Soldier_Scroll_2/Scrollview");
        // The evolve rows set up above pair the ranks by integer division: MaterialCode is 501 for
        // ranks 1 and 2, 502 for 3 and 4, and 503 for 5 and 6.
        CFrameManager frames = CSingleton<CFrameManager>.GetInst;
        // Fade in and out with zero delays; the change only happens as UpdateFrame runs.
        frames.ChangeSceneID(scene, false, eSceneEffectType.FideInOut, 0f, 0f);
        // At most 300 frames, stopping once no change is in progress and the current scene is the
        // target. A scene that never arrives ends the loop, and the assertion below fails instead
        // of the test hanging.
        for (int i = 0; i < 300 && (frames.MemChangeScene || frames.GetNowSceneID() != scene); i++)
        {
            frames.UpdateFrame();
            World.Frames(1);
        }
        Assert.Equal(scene, frames.GetNowSceneID());
    }

    /// <summary>
    /// Reads a UILabel at a path under the window; throws if the path or label is not there.
    /// </summary>
    static string Text(INGUIWin win, string path) => win.MemWin.transform.Find(path).GetComponent<UILabel>().text;

    [Fact]
    public void TheTownsGuildInfoButtonShowsTheGuildAndItsTextsFollowTheAnswers()
    {
        Start();
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // The window reads the level table one row above the guild's level: a level-3 guild with
        // exp 120 shows "120/400", taken from row 4's Exp.
        tables.MemGuildLevelData[4] = new COther_GuildLevel { Level = 4, Exp = 400, Maxexp = 900 };
        World.Answer(PACKET.C2G_GUILD_INFO_ACK, new C2G_GUILD_INFO_ACK
        {
            GuildInfo = new SGuildInfo { guild_pk = 5, name = "Wolves", level = 3, exp = 120, join_type = 1, text = "hello", notice = "war at 9", member_count = 2, max_member_count = 30 },
            MemberList = { Member(7, "me", 1), Member(3, "other") },
        });
        // Answered before entering the town: Member(7, "me", 1) is the player at position 1, so
        // the player is master.
        Assert.Equal(eGuildPostion.eMaster, CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition);

        Enter(eSceneID.Frame_Town_0);
        // These lists belong to the town info window, so they are set after the town is entered
        // and before the button creates that window.
        Scroll("GuildTown_InfoUI", "GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Scroll");
        Scroll("GuildTown_InfoUI", "GuildTown_InfoUIBG/Guild_Search/BodyScroll/Scrollview");
        Scroll3("GuildTown_InfoUI", "GuildTown_InfoUIBG/Guild_Waiting/Scroll");

        // The status bar's guild button opens the info window once the join requests and the search have answered.
        UIEventListener.Click(GameObject.Find("UI Root/Camera_3/Anchor-TopLeft/Btn_GuildInfo"));
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildInfoWin");
        // The window exists after the click but stays closed until both the request list answer
        // and the find answer have come and two frames have run.
        Assert.False(win.MemOpen);
        World.Answer(PACKET.C2G_GUILD_REQUEST_LIST_ACK, new C2G_GUILD_REQUEST_LIST_ACK { UserList = { new SGuildRequestUser { user_pk = 9 } } });
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK { GuildList = { Guild(6, "Bears") } });
        World.Frames(2);
        Assert.True(win.MemOpen);

        Assert.Equal("war at 9", Text(win, "GuildTown_InfoUIBG/GuildInfo/Guild_Notice/Label_NickName"));
        Assert.Equal("hello", Text(win, "GuildTown_InfoUIBG/GuildInfo/Guild_Greeting/Label_NickName"));
        // member_count 2 over max_member_count 30.
        Assert.Equal("2/30", Text(win, "GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Label_Number"));
        Assert.Equal("120/400", Text(win, "GuildTown_InfoUIBG/GuildFlag/EXP_BG01/Text_Value"));
        Assert.Equal(2, Rows<CNGUIGuildFriendBar>(win, "GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Scroll/Grid").Count);

        // A changed notice (type 0) shows at once; a member put out leaves the list.
        World.Answer(PACKET.C2G_GUILD_TEXT_UPDATE_ACK, new C2G_GUILD_TEXT_UPDATE_ACK { Type = 0, Text = "rest today" });
        Assert.Equal("rest today", Text(win, "GuildTown_InfoUIBG/GuildInfo/Guild_Notice/Label_NickName"));
        // Putting out member 3 drops the count label from "2/30" to "1/30".
        World.Answer(PACKET.C2G_GUILD_OUT_ACK, new C2G_GUILD_OUT_ACK { user_pk = 3 });
        Assert.Equal("1/30", Text(win, "GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Label_Number"));

        // Disbanding closes the window and leaves the player without a guild.
        World.Answer(PACKET.C2G_GUILD_DISBAND_ACK, new C2G_GUILD_DISBAND_ACK());
        Assert.False(win.MemOpen);
        Assert.False(CSingleton<CGuildManager>.GetInst.HaveGuild());
    }

    [Fact]
    public void ARequestRowAcceptsOrRefusesTheAskingUser()
    {
        Start();
        // A level-2 guild from Guild() reads table row 3, the one above its level, as traced in
        // the test before.
        CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[3] = new COther_GuildLevel { Level = 3, Exp = 400, Maxexp = 900 };
        World.Answer(PACKET.C2G_GUILD_INFO_ACK, new C2G_GUILD_INFO_ACK { GuildInfo = Guild(5, "Wolves", 1), MemberList = { Member(7, "me", 1) } });
        Enter(eSceneID.Frame_Town_0);
        Scroll("GuildTown_InfoUI", "GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Scroll");
        Scroll("GuildTown_InfoUI", "GuildTown_InfoUIBG/Guild_Search/BodyScroll/Scrollview");
        Scroll3("GuildTown_InfoUI", "GuildTown_InfoUIBG/Guild_Waiting/Scroll");
        UIEventListener.Click(GameObject.Find("UI Root/Camera_3/Anchor-TopLeft/Btn_GuildInfo"));
        World.Answer(PACKET.C2G_GUILD_REQUEST_LIST_ACK, new C2G_GUILD_REQUEST_LIST_ACK { UserList = { new SGuildRequestUser { user_pk = 9, nickname = "bob" }, new SGuildRequestUser { user_pk = 10, nickname = "amy" } } });
        // An empty find answer still counts as the search answering, which the window waits for
        // before opening.
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK());
        World.Frames(2);
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildInfoWin");
        // Tap_2 shows the waiting requests; the two frames let its list build rows in answer
        // order.
        UIEventListener.Click(win.MemWin.transform.Find("GuildTown_InfoUIBG/Taps/Tap_2").gameObject);
        World.Frames(2);

        // A row shows its asker's nickname, which the visit button reads. Accept sends the first asker's pk, and the
        // answer's member joins the list as the row leaves.
        Transform row = Rows<CNGUIGuildRequestBar>(win, "GuildTown_InfoUIBG/Guild_Waiting/Scroll")[0].transform;
        Assert.Equal("bob", row.Find("Nick").GetComponent<UILabel>().text);
        // The visit button fills the friend manager's info with the row's user before any friend
        // data is asked for.
        UIEventListener.Click(row.Find("Btn/VisitBtn").gameObject);
        Assert.Equal("bob", CSingleton<CFriendManager>.GetInst.GetFriendInfoData.NicName);
        UIEventListener.Click(row.Find("Btn/JoinBtn").gameObject);
        C2G_GUILD_JOIN_REQ req = Lobby.Sent<C2G_GUILD_JOIN_REQ>(PACKET.C2G_GUILD_JOIN_REQ);
        // Both values are compared as longs in one array: the first asker's pk, 9, and Type 1 for
        // accept.
        Assert.Equal(new long[] { 9, 1 }, new long[] { req.UserPK, req.Type });
        // The answer's member joins a list that held only the player, so the count goes from 1 to
        // 2.
        World.Answer(PACKET.C2G_GUILD_JOIN_ACK, new C2G_GUILD_JOIN_ACK { Member = Member(9, "bob") });
        Assert.Equal(2, CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count);
        World.Frames(2);

        // Refuse sends the other's pk with type 2.
        UIEventListener.Click(Assert.Single(Rows<CNGUIGuildRequestBar>(win, "GuildTown_InfoUIBG/Guild_Waiting/Scroll")).transform.Find("Btn/DeleteBtn").gameObject);
        req = Lobby.Sent<C2G_GUILD_JOIN_REQ>(PACKET.C2G_GUILD_JOIN_REQ);
        Assert.Equal(new long[] { 10, 2 }, new long[] { req.UserPK, req.Type });
    }

    [Fact]
    public void GuildBattleTimeLightsTheTownsBattleButtonAndAnOccupyOutsideTheBattleIsConfirmed()
    {
        Start();
        // The server clock is set to 20:00 on the same day as the battle windows below.
        CSingleton<CTimeManager>.GetInst.SetServerTime(new DateTime(2024, 5, 1, 20, 0, 0).Ticks);
        Enter(eSceneID.Frame_Town_0);
        GameObject field = GameObject.Find("UI Root/Camera_3").transform.Find("Anchor-BottomLeft/Btn_BattleEnter/jfx-ui@battlefieldgogo").gameObject;

        // The battle runs 19:00 to 21:00 and 20:00 lies inside it, so after one frame update the
        // button's effect is active. The reset time is the last second of the battle's day.
        World.Answer(PACKET.C2G_GUILD_BATTLE_TIME_NTF, new C2G_GUILD_BATTLE_TIME_NTF { BattleTime = new DateTime(2024, 5, 1, 19, 0, 0), BattleEndTime = new DateTime(2024, 5, 1, 21, 0, 0) });
        CSingleton<CFrameManager>.GetInst.UpdateFrame();
        Assert.True(field.activeSelf);
        Assert.Equal(new DateTime(2024, 5, 1, 23, 59, 59), CSingleton<CGuildBattleManager>.GetInst.MemResetBattleTime);

        // This battle starts at 21:00, after the server's 20:00, so the same frame update turns
        // the effect off.
        World.Answer(PACKET.C2G_GUILD_BATTLE_TIME_NTF, new C2G_GUILD_BATTLE_TIME_NTF { BattleTime = new DateTime(2024, 5, 1, 21, 0, 0), BattleEndTime = new DateTime(2024, 5, 1, 22, 0, 0) });
        CSingleton<CFrameManager>.GetInst.UpdateFrame();
        Assert.False(field.activeSelf);

        // Occupying a spot from outside the battle scene: a confirmation, and 30 seconds before the next try.
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK, new C2G_GUILD_BATTLE_OCCUPY_ACK { OccupyPoint = 3 });
        Assert.Equal(30f, CSingleton<CGuildBattleManager>.GetInst.MemDelayTime);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2627), PopupBody());
        Assert.False(CSingleton<CGuildBattleManager>.GetInst.MemACKPacket);

        // The scores and occupy state are copied straight from the answer.
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_INFO_ACK { MyGuildScore = 40, EnemyGuildScore = 25, GuildOccupyInfo = 6 });
        Assert.Equal(40, CSingleton<CGuildBattleManager>.GetInst.MemAllyScore);
        Assert.Equal(25, CSingleton<CGuildBattleManager>.GetInst.MemEnemyScore);
        Assert.Equal(6, CSingleton<CGuildBattleManager>.GetInst.MemOccupyInfo);
    }

    internal static void Until(Func<bool> done)
    {
        // At most 300 tries of a 10 ms sleep plus one frame, about three seconds plus frame time.
        // It returns quietly on timeout, so callers assert afterwards. The sleep gives the
        // socket's received data time to arrive between frames.
        for (int i = 0; i < 300 && !done(); i++) { Thread.Sleep(10); World.Frames(1); }
    }

    /// <summary>The client connects to the stand-in server and logs in as "me", until done holds.</summary>
    internal static void LogIn(Func<bool> done)
    {
        // The connection goes through the CServerConverter on the ServerManager object; the
        // account request is only sent once the client reports connected.
        CServerConverter server = GameObject.Find("ServerManager").GetComponent<CServerConverter>();
        server.SocketConnect();
        Until(() => server.GetClient.IsConnect);
        CSingleton<ServerManager>.GetInst.SendAccountLoginReq("me", "");
        Until(done);
    }

    /// <summary>
    /// Serializes with the same ProtoLoader the handlers read, so Handle gets bytes as they would
    /// come off the wire.
    /// </summary>
    static byte[] Body<T>(T req) => ProtoLoader.SerializeProtoObject(req);

    [Fact]
    public void FoundingRefusesAnEmptyNameAndTooLittleGoldBeforeAskingTheServer()
    {
        Start();
        // Table row 7 gets an unlock level of 1 and the player is level 1, so the row's unlock
        // level is met.
        CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[7] = new CContantsLevel { Contants = 7, UnlockLevel = 1 };
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 1;
        CNGUIGuildWin win = OpenJoinWindow();
        World.Answer(PACKET.C2G_GUILD_FIND_ACK, new C2G_GUILD_FIND_ACK());
        World.Frames(1);
        INGUIWinMgr.GetInst.Update();
        // Tap_3 shows the founding page with its name, greeting and emblem fields.
        UIEventListener.Click(win.MemWin.transform.Find("GuildJoinBG/Taps/Tap_3").gameObject);
        GameObject make = win.MemWin.transform.Find("GuildJoinBG/GuildMake/Btn_Make").gameObject;

        // No name: refused with a notice only.
        UIEventListener.Click(make);
        // An Ok-only popup, unlike the founding confirmation that follows later.
        Assert.Equal(ePopupBtnType.Type_Ok, CSingleton<CPopupManager>.GetInst.GetPopupData().MemBtnType);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1996), PopupBody());
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        // A name and greeting, but less than the 100000 gold: the gold shop's offer.
        win.MemWin.transform.Find("GuildJoinBG/GuildMake/Guild_Name/BG").GetComponent<UIInput>().value = "Wolves";
        win.MemWin.transform.Find("GuildJoinBG/GuildMake/Guild_Greeting/Scroll/Label_NickName").GetComponent<UIInput>().value = "hi";
        // One gold short of the 100000 founding cost.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 99999;
        UIEventListener.Click(make);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(909), PopupBody());
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        // Neither refusal sent a build request.
        Assert.False(Lobby.WasSent(PACKET.C2G_GUILD_BUILD_REQ));

        // With the gold: confirmed, the request carries the name, greeting and emblem.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 100000;
        UIEventListener.Click(make);
        // Invoking the OK delegate directly stands for pressing OK; the null arguments are not
        // read on this path.
        CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);
        C2G_GUILD_BUILD_REQ req = Lobby.Sent<C2G_GUILD_BUILD_REQ>(PACKET.C2G_GUILD_BUILD_REQ);
        Assert.Equal(new[] { "Wolves", "hi" }, new[] { req.Name, req.Text });
        // No emblem was picked on the emblem scroll, and the request carries 1.
        Assert.Equal(1, req.Emblem);
    }

    /// <summary>A stand-in server on a free port that reads the shipped data tables.</summary>
    public static GameHost Server()
    {
        // The data folder is given to Resources through an environment variable before GameHost is
        // built. Port 0 leaves the choice of port to the system, and callers read host.Port.
        // Callers must Stop the host and clear the variable, as the tests below do in finally.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        GameHost host = new GameHost(0);
        Assert.True(host.Start());
        return host;
    }

    /// <summary>The player of the session founds a guild with the gold it costs, given by the cheat request.</summary>
    public static void Found(GameState state, Session session, string name)
    {
        // Money type 1 adds exactly GuildBuildGold, so the build request that follows can pay, and
        // the player's gold goes back to StartGold.
        state.Handle(session, PACKET.C2G_CHEAT_MONEY_REQ, ProtoLoader.SerializeProtoObject(new C2G_CHEAT_MONEY_REQ { MoneyType = 1, Money = GameState.GuildBuildGold }));
        state.Handle(session, PACKET.C2G_GUILD_BUILD_REQ, ProtoLoader.SerializeProtoObject(new C2G_GUILD_BUILD_REQ { Name = name, Text = "hi" }));
    }

    [Fact]
    public void JoiningAGuildTheStandInServerHolds()
    {
        GameHost host = Server();
        try
        {
            // Another player's guild, and the player's own account, made by the requests that make them.
            Session boss = new Session(), me = new Session();
            // Each session logs in and creates its user before anything else; the guild requests
            // work on that account.
            host.State.Handle(boss, PACKET.C2G_ACCOUNT_LOGIN_REQ, Body(new C2G_ACCOUNT_LOGIN_REQ { Account = "boss" }));
            host.State.Handle(boss, PACKET.C2G_USER_CREATE_REQ, Body(new C2G_USER_CREATE_REQ { NickName = "boss" }));
            Found(host.State, boss, "Wolves");
            host.State.Handle(me, PACKET.C2G_ACCOUNT_LOGIN_REQ, Body(new C2G_ACCOUNT_LOGIN_REQ { Account = "me" }));
            host.State.Handle(me, PACKET.C2G_USER_CREATE_REQ, Body(new C2G_USER_CREATE_REQ { NickName = "me" }));

            // The player pk is 0 here, so no pk is set by hand before the log in; the client
            // connects to this host's port.
            Start(0, host.Port);
            foreach (string list in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
                Scroll("ChatWin", list);
            // The chat window is created before the log in, from the chat lists set up just above.
            INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
            LogIn(() => CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick == "me");

            // The join window asks for the default list and shows the server's guilds.
            CNGUIGuildWin win = OpenJoinWindow();
            // The condition runs the window manager's Update on each try, since the window only
            // opens during an Update after the find answer arrives.
            Until(() => { INGUIWinMgr.GetInst.Update(); return win.MemOpen; });
            List<CNGUIGuildBar> rows = Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview/Grid");
            Assert.Single(rows);
            Assert.Equal("Wolves", rows[0].transform.Find("Label_Name").GetComponent<UILabel>().text);

            // The row shows the guild in the info popup with the members the server holds.
            Scroll("Popup_GuildInfo", "Body/Scroll");
            UIEventListener.Click(rows[0].gameObject);
            CNGUIGuildInfoPopup info = (CNGUIGuildInfoPopup)INGUIWinMgr.GetInst.FindWindow("CNGUIGuildInfoPopup");
            Until(() => { INGUIWinMgr.GetInst.Update(); return info.MemOpen; });
            Assert.Equal("hi", info.MemWin.transform.Find("Body/Label_Text").GetComponent<UILabel>().text);
            Assert.Equal("boss", Assert.Single(Rows<CNGUIGuildFriendBar>(info, "Body/Scroll/Grid")).transform.Find("Nick").GetComponent<UILabel>().text);
            // Looking at another guild's members fills the popup only; the player's own member
            // list stays empty.
            Assert.Empty(CSingleton<CGuildManager>.GetInst.MemGuildMemberList);
            UIEventListener.Click(info.MemWin.transform.Find("Body/Btn_Close").gameObject);

            // Join and confirm: the open guild takes the player at once.
            rows = Rows<CNGUIGuildBar>(win, "GuildJoinBG/BodyScroll/Scrollview/Grid");
            UIEventListener.Click(rows[0].transform.Find("JoinBtn").gameObject);
            CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);
            CGuildManager guild = CSingleton<CGuildManager>.GetInst;
            Until(() => guild.HaveGuild());
            Assert.Equal("Wolves", guild.MemGuildInfo.MemName);
            // The guild holds its founder and the player, so two members.
            Assert.Equal(2, guild.MemGuildMemberList.Count);
            Assert.False(win.MemOpen);

            // Leaving: the server lets the player go, and asking for the guild again finds none.
            CSingleton<ServerManager>.GetInst.SendGuildWithdrawal(guild.MemGuildInfo.MemGuild_pk);
            Until(() => !guild.HaveGuild());
            // After leaving, asking for the guild answers with a popup. The test waits for that
            // popup so it checks HaveGuild only after the answer has been handled.
            CSingleton<ServerManager>.GetInst.SendGetGuildInfo();
            Until(() => PopupBody() != null);
            Assert.False(guild.HaveGuild());
        }
        finally
        {
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }

    [Fact]
    public void TheGuildsThePlayerAskedToJoinComeBackWithTheLogIn()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            // Another player's guild that approves each request, asked by the player before this log in.
            Session boss = Player(host.State, "boss"), me = Player(host.State, "me");
            Found(host.State, boss, "Wolves");
            // Answer takes the first reply of the info request, which carries the founder's guild
            // pk.
            long wolves = Answer<C2G_GUILD_INFO_ACK>(host.State, boss, PACKET.C2G_GUILD_INFO_REQ, new C2G_GUILD_INFO_REQ()).GuildInfo.guild_pk;
            // Join type 2 makes the player's request below wait for approval instead of joining.
            Ask(host.State, boss, PACKET.C2G_GUILD_JOIN_TYPE_REQ, new C2G_GUILD_JOIN_TYPE_REQ { JoinType = 2, GuildPK = wolves });
            Ask(host.State, me, PACKET.C2G_GUILD_REQUEST_REQ, new C2G_GUILD_REQUEST_REQ { GuildPK = wolves });

            GrowthTests.Connect(host);
            // The waiting request is restored from the server by the log in itself, without any
            // guild window being opened.
            Assert.Equal("Wolves", Assert.Single(CSingleton<CGuildManager>.GetInst.MemRequestGuildList).MemName);
        }
        finally
        {
            host.Stop();
        }
    }

    /// <summary>
    /// Returns every reply of the request as packet and message pairs, in the order Handle gives
    /// them.
    /// </summary>
    static List<KeyValuePair<PACKET, object>> Ask<T>(GameState state, Session session, PACKET packet, T req) =>
        state.Handle(session, packet, ProtoLoader.SerializeProtoObject(req));

    /// <summary>
    /// Casts the first reply's message; throws if there is no reply or the first reply is of
    /// another type.
    /// </summary>
    static T Answer<T>(GameState state, Session session, PACKET packet, object req) =>
        (T)state.Handle(session, packet, ProtoLoader.SerializeProtoObject(req))[0].Value;

    /// <summary>
    /// Logs in and creates a user named after the account, so the session can make guild requests.
    /// </summary>
    static Session Player(GameState state, string name)
    {
        Session session = new Session();
        Ask(state, session, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = name });
        Ask(state, session, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = name });
        return session;
    }

    [Fact]
    public void TheStandInServerChargesTheFoundingTakesInOnTheMastersWordAndCarriesTheGuildChat()
    {
        // The variable is set only while GameState is constructed and cleared right after, so the
        // tables are read during construction and no host is started.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        GameState state = new GameState();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        Session boss = Player(state, "boss"), me = Player(state, "me"), other = Player(state, "other");

        // Founding costs the window's 100000 gold: refused with the starting gold, then paid.
        Assert.Equal((int)ERR_CODE.GUILD_CASH_FAIL, Answer<C2G_GUILD_BUILD_ACK>(state, boss, PACKET.C2G_GUILD_BUILD_REQ, new C2G_GUILD_BUILD_REQ { Name = "Wolves" }).Result);
        // Adds exactly the founding cost to the starting gold refused just above.
        Ask(state, boss, PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 1, Money = GameState.GuildBuildGold });
        C2G_GUILD_BUILD_ACK built = Answer<C2G_GUILD_BUILD_ACK>(state, boss, PACKET.C2G_GUILD_BUILD_REQ, new C2G_GUILD_BUILD_REQ { Name = "Wolves" });
        // Paying the cost leaves the gold back at StartGold.
        Assert.Equal(GameState.StartGold, built.Gold);
        Assert.Equal(1, built.GuildInfo.puzzle_reward); // the puzzle board's reward: the first GuildPuzzleData row
        long guild = built.GuildInfo.guild_pk;

        // A guild that approves each request: the requests wait, only the master answers them.
        Ask(state, boss, PACKET.C2G_GUILD_JOIN_TYPE_REQ, new C2G_GUILD_JOIN_TYPE_REQ { JoinType = 2, GuildPK = guild });
        // Join false: the request waits for the master's answer.
        Assert.False(Answer<C2G_GUILD_REQUEST_ACK>(state, me, PACKET.C2G_GUILD_REQUEST_REQ, new C2G_GUILD_REQUEST_REQ { GuildPK = guild }).Join);
        Ask(state, other, PACKET.C2G_GUILD_REQUEST_REQ, new C2G_GUILD_REQUEST_REQ { GuildPK = guild });
        List<SGuildRequestUser> asking = Answer<C2G_GUILD_REQUEST_LIST_ACK>(state, boss, PACKET.C2G_GUILD_REQUEST_LIST_REQ, new C2G_GUILD_REQUEST_LIST_REQ { GuildPK = guild }).UserList;
        // The asking list keeps request order, so index 0 is the "me" session and index 1 the
        // "other" session.
        long mePk = asking[0].user_pk, otherPk = asking[1].user_pk;
        C2G_GUILD_JOIN_ACK taken = Answer<C2G_GUILD_JOIN_ACK>(state, boss, PACKET.C2G_GUILD_JOIN_REQ, new C2G_GUILD_JOIN_REQ { UserPK = mePk, Type = 1 });
        Assert.Equal("me", taken.Member.nickname);
        // The "me" session is now a member but not master, so its accept is refused.
        Assert.Equal((int)ERR_CODE.GUILD_LEVEL_FAIL, Answer<C2G_GUILD_JOIN_ACK>(state, me, PACKET.C2G_GUILD_JOIN_REQ, new C2G_GUILD_JOIN_REQ { UserPK = otherPk, Type = 1 }).Result);
        // A refusal (Type 2) answers with a member that has no nickname.
        Assert.Null(Answer<C2G_GUILD_JOIN_ACK>(state, boss, PACKET.C2G_GUILD_JOIN_REQ, new C2G_GUILD_JOIN_REQ { UserPK = otherPk, Type = 2 }).Member.nickname);
        // The refused player can still read the member list, which has the founder and the
        // accepted member.
        Assert.Equal(2, Answer<C2G_GUILD_MEMBERINFO_ACK>(state, other, PACKET.C2G_GUILD_MEMBERINFO_REQ, new C2G_GUILD_MEMBERINFO_REQ { GuildPK = guild }).MemberList.Count);

        // The guild chat: a line reaches the members on line, and one asking later gets the lines past its last.
        List<KeyValuePair<PACKET, object>> pushed = new List<KeyValuePair<PACKET, object>>();
        // Both pushes land in one list, so the test can count how many sessions were reached.
        boss.Push = (packet, message) => pushed.Add(new KeyValuePair<PACKET, object>(packet, message));
        other.Push = boss.Push;
        // Join marks the two sessions as on line. Only the founder is a guild member, so the
        // single push below is the founder's.
        state.Join(boss);
        state.Join(other);
        C2G_GUILDCHAT_MESSAGE_ACK line = Answer<C2G_GUILDCHAT_MESSAGE_ACK>(state, me, PACKET.C2G_GUILDCHAT_MESSAGE_REQ, new C2G_GUILDCHAT_MESSAGE_REQ { ChatMsg = "hello" });
        // The answer's line is the sender's nickname, a carriage return and line feed, then the
        // text.
        Assert.Equal("me\r\nhello", line.ChatMsg);
        Assert.Equal(line, Assert.Single(pushed).Value);
        // Index 0 returns every line, and the stored message is the raw text without the nickname.
        Assert.Equal("hello", Assert.Single(Answer<C2G_REQUEST_GUILDMESSAGE_ACK>(state, boss, PACKET.C2G_REQUEST_GUILDMESSAGE_REQ, new C2G_REQUEST_GUILDMESSAGE_REQ { Index = 0 }).ChatMsg).chatmessage);
        // Asking from the newest sequence finds nothing after it.
        Assert.Equal((int)ERR_CODE.GUILD_MESSAGE_NOT_EXIST, Answer<C2G_REQUEST_GUILDMESSAGE_ACK>(state, boss, PACKET.C2G_REQUEST_GUILDMESSAGE_REQ, new C2G_REQUEST_GUILDMESSAGE_REQ { Index = line.NewSeq }).Result);
        // The user data request answers with several packets; the guild message part holds the
        // line with its sequence.
        C2G_USER_DATA_GUILDMESSAGE_ACK load = (C2G_USER_DATA_GUILDMESSAGE_ACK)Ask(state, boss, PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ()).Find(a => a.Key == PACKET.C2G_USER_DATA_GUILDMESSAGE_ACK).Value;
        Assert.Equal(line.NewSeq, Assert.Single(load.ChatMsg).seq);
        // A player in no guild cannot write to the guild chat.
        Assert.Equal((int)ERR_CODE.GUILD_INFO_FAIL, Answer<C2G_GUILDCHAT_MESSAGE_ACK>(state, other, PACKET.C2G_GUILDCHAT_MESSAGE_REQ, new C2G_GUILDCHAT_MESSAGE_REQ { ChatMsg = "hi" }).Result);

        // A sub-master writes the notice; the guild with a member can't be disbanded, handed over it is the new master's.
        Assert.Equal((int)ERR_CODE.GUILD_INFO_FAIL, Answer<C2G_GUILD_TEXT_UPDATE_ACK>(state, me, PACKET.C2G_GUILD_TEXT_UPDATE_REQ, new C2G_GUILD_TEXT_UPDATE_REQ { Type = 0, Text = "x" }).Result);
        // Type 2 makes the member a sub-master, position 2.
        Assert.Equal(2, Answer<C2G_GUILD_MASTER_ACK>(state, boss, PACKET.C2G_GUILD_MASTER_REQ, new C2G_GUILD_MASTER_REQ { Type = 2, UserPK = mePk }).Position);
        // Once a sub-master, the same member that was just refused can write the notice.
        Assert.Equal("war", Answer<C2G_GUILD_TEXT_UPDATE_ACK>(state, me, PACKET.C2G_GUILD_TEXT_UPDATE_REQ, new C2G_GUILD_TEXT_UPDATE_REQ { Type = 0, Text = "war" }).Text);
        // The founder cannot disband while another member remains.
        Assert.Equal((int)ERR_CODE.GUILD_LEVEL_FAIL, Answer<C2G_GUILD_DISBAND_ACK>(state, boss, PACKET.C2G_GUILD_DISBAND_REQ, new C2G_GUILD_DISBAND_REQ()).Result);
        // Type 1 hands the master role over, and the founder's own position becomes 0.
        Assert.Equal(0, Answer<C2G_GUILD_MASTER_ACK>(state, boss, PACKET.C2G_GUILD_MASTER_REQ, new C2G_GUILD_MASTER_REQ { Type = 1, UserPK = mePk }).my_position);
        // The former master can no longer promote.
        Assert.Equal((int)ERR_CODE.GUILD_LEVEL_FAIL, Answer<C2G_GUILD_MASTER_ACK>(state, boss, PACKET.C2G_GUILD_MASTER_REQ, new C2G_GUILD_MASTER_REQ { Type = 2, UserPK = mePk }).Result);
        // The former master leaves, so the new master is alone and may disband.
        Ask(state, boss, PACKET.C2G_GUILD_WITHDRAWAL_REQ, new C2G_GUILD_WITHDRAWAL_REQ { GuildPK = guild });
        // Result 0 is success.
        Assert.Equal(0, Answer<C2G_GUILD_DISBAND_ACK>(state, me, PACKET.C2G_GUILD_DISBAND_REQ, new C2G_GUILD_DISBAND_REQ()).Result);
        // Searching with the name "0" after the disband finds no guild.
        Assert.Empty(Answer<C2G_GUILD_FIND_ACK>(state, other, PACKET.C2G_GUILD_FIND_REQ, new C2G_GUILD_FIND_REQ { Name = "0" }).GuildList);
    }
}
