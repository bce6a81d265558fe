/*
 * Exercises the friend features from both ends. The client tests build the friend window over a
 * started lobby with FriendWindow and load the manager's friend and request lists. They click rows
 * and popup buttons, then check the packet the lobby sent and how a scripted World.Answer changes
 * the lists and labels. The server tests skip the client: one ServerUser and a second raw session
 * share one game server, whose Handle is called directly, so requests from either user act on one
 * shared state.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class FriendTests
{
    /// <summary>
    /// Builds the friend window the way the lobby would. The string table, a leader row, the popups
    /// at depths 0 and 1 and a row prototype for each tab's scroll all exist before the window at
    /// depth 2 is made. FriendLimitTests reuses it, so a change here affects both classes.
    /// </summary>
    internal static CGUIFriendWindow FriendWindow()
    {
        // The invite milestones and their icons come from the downloaded string table.
        Lobby.Strings((2763, "1"), (2764, "3"), (2765, "5"), (2766, "10"), (2767, "20"), (2768, "30"),
            (2725, "1"), (2726, "2"), (2727, "3"), (2728, "4"), (2729, "5"), (2730, "6"));
        // Code 101 is the leader_code that every test friend carries.
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(new MercenaryBase { MemCode = 101, MemTexture = 5 });
        new GameObject("Main").AddComponent<StartMain>().enabled = false;
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<BaseTypePopup>("SkillBookPopups", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        // Friend list, search list and waiting-request list, each with its own row type.
        Lobby.Scroll3("FriendUI", "Body/Info_Friend/Scroll", typeof(CGUIFriendBar));
        Lobby.Scroll3("FriendUI", "Body/Info_Bear/Scroll", typeof(CGUIFriendSerchBar));
        Lobby.Scroll3("FriendUI", "Body/Info_Wait/Scroll", typeof(CGUIfriendChackBar));
        return INGUIWinFactory.Create<CGUIFriendWindow>("FriendUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
    }

    static SFriendData Friend(long pk, string nick)
    {
        // Only pk and nickname vary; level, leader and a logout two hours ago are fixed.
        return new SFriendData { user_pk = pk, nickname = nick, level = 7, leader_code = 101, logout_time = DateTime.Now.AddHours(-2) };
    }

    [Fact]
    public void AcceptingARequestMovesTheUserToTheFriends()
    {
        Lobby.Start();
        // The two requests are loaded before the window exists, so opening it already counts them:
        // 2 of a limit of 30.
        CSingleton<CFriendManager>.GetInst.RequestFriendListServerDataSetting(new List<SFriendData> { Friend(7, "Bob"), Friend(8, "Cid") });
        CGUIFriendWindow win = FriendWindow();
        INGUIWinMgr.GetInst.OpenWindow("CGUIFriendWindow", (int)eFriendTapType.ChackFriend);
        Assert.Equal("2/30", Lobby.Text(win, "Body/Info_Wait/Friend_Text/Number_Text"));

        // Row 0 is the request with pk 7, as the popup text and the sent pk below confirm.
        List<GameObject> rows = Lobby.Rows(win.MemWin.transform.FindChild("Body/Info_Wait/Scroll"), typeof(CGUIfriendChackBar));
        Assert.Equal(2, rows.Count);
        // The icon only opens a confirmation popup naming the requester; the accept request goes
        // out on its OkBtn.
        UIEventListener.Click(rows[0].transform.FindChild("Grid/01_Icon").gameObject);
        INGUIWin popup = INGUIWinMgr.GetInst.MemPopupList["BaseTypePopup"];
        Assert.Contains("Bob", Lobby.Text(popup, "PopupBg/Type_0/Boby_text"));
        UIEventListener.Click(popup.MemWin.transform.FindChild("PopupBg/OkBtn").gameObject);
        Assert.Equal(7, Lobby.Sent<C2G_FRIEND_ACCEPT_REQ>(PACKET.C2G_FRIEND_ACCEPT_REQ).OtherUserPK);

        // The ack alone completes the move: pk 7 enters the friend list, only pk 8 stays
        // requested, the counter reads 1/30 and the friend tab's New mark shows.
        World.Answer(PACKET.C2G_FRIEND_ACCEPT_ACK, new C2G_FRIEND_ACCEPT_ACK { AcceptFriend = Friend(7, "Bob") });
        Assert.True(CSingleton<CFriendManager>.GetInst.GetMyFriendList.ContainsKey(7));
        Assert.Equal(new long[] { 8 }, CSingleton<CFriendManager>.GetInst.GetRequestFriendList.Keys);
        Assert.Equal("1/30", Lobby.Text(win, "Body/Info_Wait/Friend_Text/Number_Text"));
        Assert.True(win.MemWin.transform.FindChild("Tap_Friend/Background/New").gameObject.activeSelf);
        Assert.Empty(EngineLoop.Errors);
    }
}

public class FriendLimitTests
{
    /// <summary>
    /// With pks 100 to 129 the friend list is full, so accepting pk 7 stops in the client: no
    /// request goes out, only the string 858 popup. A search ack with NO_DATA, arriving without any
    /// search having been sent, is enough to pop string 981 and leave the search list empty.
    /// </summary>
    [Fact]
    public void AcceptIsRefusedAtThirtyFriendsAndAFailedSearchSaysNotFound()
    {
        Lobby.Start();
        var friends = new List<SFriendData>();
        for (int i = 0; i < 30; i++) friends.Add(new SFriendData { user_pk = 100 + i, nickname = "F" + i, leader_code = 101 });
        CSingleton<CFriendManager>.GetInst.MyFriendListServerDataSetting(friends);
        CSingleton<CFriendManager>.GetInst.RequestFriendListServerDataSetting(new List<SFriendData> { new SFriendData { user_pk = 7, nickname = "Bob", leader_code = 101 } });
        CGUIFriendWindow win = FriendTests.FriendWindow();
        INGUIWinMgr.GetInst.OpenWindow("CGUIFriendWindow", (int)eFriendTapType.ChackFriend);

        UIEventListener.Click(Lobby.Rows(win.MemWin.transform.FindChild("Body/Info_Wait/Scroll"), typeof(CGUIfriendChackBar))[0].transform.FindChild("Grid/01_Icon").gameObject);
        UIEventListener.Click(INGUIWinMgr.GetInst.MemPopupList["BaseTypePopup"].MemWin.transform.FindChild("PopupBg/OkBtn").gameObject);
        Assert.False(Lobby.WasSent(PACKET.C2G_FRIEND_ACCEPT_REQ));
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(858), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);

        World.Answer(PACKET.C2G_FRIEND_SEARCH_ACK, new C2G_FRIEND_SEARCH_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(981), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.Empty(CSingleton<CFriendManager>.GetInst.GetSerchFriendList);
    }
}

public class FriendServerTests
{
    [Fact]
    public void FriendshipPointsGoToBothOnceADayAndOnlyToAFriend()
    {
        ServerUser ann = new ServerUser("ann");
        GameServer.Session bob = new GameServer.Session();
        // The second user is logged in and created through ann's server, so both users live in one
        // game state.
        ann.Server.Handle(bob, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "bob" }));
        ann.Server.Handle(bob, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "bob" }));
        long bobPk = ann.Answer<C2G_FRIEND_SEARCH_ACK>(PACKET.C2G_FRIEND_SEARCH_REQ, new C2G_FRIEND_SEARCH_REQ { NickName = "bob" }).RecommendFriend.user_pk;
        // Honor to a user who is not yet a friend is refused with NO_DATA.
        Assert.Equal((int)ERR_CODE.NO_DATA, ann.Answer<C2G_FRIEND_HONOR_TYPE2_ACK>(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, new C2G_FRIEND_HONOR_TYPE2_REQ { OtherUserPK = bobPk }).Result);

        ann.Ask(PACKET.C2G_FRIEND_REQUEST_REQ, new C2G_FRIEND_REQUEST_REQ { OtherUserPK = bobPk });
        long annPk = ann.UserData().UserData.user_pk;
        // The second session accepts the first user's request, which makes the two users friends.
        ann.Server.Handle(bob, PACKET.C2G_FRIEND_ACCEPT_REQ, ProtoLoader.SerializeProtoObject(new C2G_FRIEND_ACCEPT_REQ { OtherUserPK = annPk }));
        C2G_FRIEND_HONOR_TYPE2_ACK sent = ann.Answer<C2G_FRIEND_HONOR_TYPE2_ACK>(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, new C2G_FRIEND_HONOR_TYPE2_REQ { OtherUserPK = bobPk });
        Assert.Equal(GameServer.GameState.FriendHonorPoints, sent.ChangeMyHonor);
        // The next allowed time is the coming midnight, and a second honor on the same day is
        // refused.
        Assert.Equal(DateTime.Today.AddDays(1), sent.NextTime);
        Assert.Equal((int)ERR_CODE.NO_DATA, ann.Answer<C2G_FRIEND_HONOR_TYPE2_ACK>(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, new C2G_FRIEND_HONOR_TYPE2_REQ { OtherUserPK = bobPk }).Result);
    }

    [Fact]
    public void AnInviteCodeCountsOnceForItsOwnerWhoseMilestoneRewardIsMailedOnce()
    {
        ServerUser ann = new ServerUser("ann");
        GameServer.Session bob = new GameServer.Session();
        ann.Server.Handle(bob, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "bob" }));
        ann.Server.Handle(bob, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "bob" }));
        // Handle returns the replies; the first one's Value is the insert ack.
        Func<string, int> insert = code => ((C2G_FRIEND_REFER_CODE_INSERT_ACK)ann.Server.Handle(bob, PACKET.C2G_FRIEND_REFER_CODE_INSERT_REQ, ProtoLoader.SerializeProtoObject(new C2G_FRIEND_REFER_CODE_INSERT_REQ { Code = code }))[0].Value).Result;
        // A user's own code is refused, and so is a milestone reward claimed before anyone has
        // used the code.
        Assert.Equal((int)ERR_CODE.NO_DATA, insert("bob"));
        Assert.Equal((int)ERR_CODE.NO_DATA, ann.Answer<C2G_FRIEND_REFER_REWARD_ACK>(PACKET.C2G_FRIEND_REFER_REWARD_REQ, new C2G_FRIEND_REFER_REWARD_REQ { Index = 1 }).Result);

        // 'Ann' is taken as the code 'ann' and counts once; the same user entering it again is
        // refused.
        Assert.Equal((int)ERR_CODE.SUCCESS, insert("Ann"));
        Assert.Equal((int)ERR_CODE.NO_DATA, insert("ann"));
        C2G_FRIEND_REFER_INFO_ACK info = ann.Answer<C2G_FRIEND_REFER_INFO_ACK>(PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ());
        Assert.Equal("ann", info.unique_code);
        Assert.Equal(1, info.count);

        // Claiming milestone 1 mails ReferRewardCode from the sender 'Invite'. A second claim of
        // it is refused, and so is milestone 2 with only one invite.
        Assert.Equal(1, ann.Answer<C2G_FRIEND_REFER_REWARD_ACK>(PACKET.C2G_FRIEND_REFER_REWARD_REQ, new C2G_FRIEND_REFER_REWARD_REQ { Index = 1 }).rewardstate);
        Assert.Contains(ann.UserData().MailBoxDataList, m => m.reward_code == GameServer.GameState.ReferRewardCode && m.send_name == "Invite");
        Assert.Equal((int)ERR_CODE.NO_DATA, ann.Answer<C2G_FRIEND_REFER_REWARD_ACK>(PACKET.C2G_FRIEND_REFER_REWARD_REQ, new C2G_FRIEND_REFER_REWARD_REQ { Index = 1 }).Result);
        Assert.Equal((int)ERR_CODE.NO_DATA, ann.Answer<C2G_FRIEND_REFER_REWARD_ACK>(PACKET.C2G_FRIEND_REFER_REWARD_REQ, new C2G_FRIEND_REFER_REWARD_REQ { Index = 2 }).Result);
    }
}
