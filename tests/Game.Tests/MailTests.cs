/*
 * Tests the mailbox on the client and on the server. Client tests build the mail window with its
 * four scroll lists, inject server answers with World.Answer and read back requests with
 * Lobby.Sent: tab counts, claiming one mail, claiming all one at a time, the requested tab and
 * load results. Server tests drive a GameState directly through ServerUser, without a network, to
 * check that attendance mail and access-time rewards are given once.
 */
using System;
using System.Collections.Generic;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class MailTests
{
    /// <summary>
    /// Each mail's reward_code selects a row here, which gives the item type and amount the window
    /// shows.
    /// </summary>
    static void Reward(uint code, eMailItemType type, int value)
    {
        CMailRewardData row = new CMailRewardData { Code = code, Type = (int)type, TypeValue = value, PurposeCode = 1, IconNumber = 3 };
        CSingleton<COtherXMLParser>.GetInst.MemMailRewared.Add(code, row);
    }

    static CNGUIMailBoxWin MailBox()
    {
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // The four scroll lists, each with CNGUIMailBoxBar rows, are registered for the MailUI
        // prefab before the window itself is created.
        for (int i = 0; i < 4; i++) Lobby.Scroll2("MailUI", "MailList/ScrollView_" + i, typeof(CNGUIMailBoxBar));
        return INGUIWinFactory.Create<CNGUIMailBoxWin>("MailUI", 1, UIAnchor.Side.Center, eWinType.Popup, false);
    }

    static SMailBox Mail(long pk, int code)
    {
        // The limit time lies two days ahead of now, so the mail's time limit has not passed.
        return new SMailBox { mail_pk = pk, send_name = "Ann", reward_code = code, limit_time = DateTime.Now.AddDays(2) };
    }

    [Fact]
    public void LoadedMailShowsByTabAndItsReceiveButtonClaimsIt()
    {
        Lobby.Start();
        Reward(10, eMailItemType.Gold, 150);
        Reward(11, eMailItemType.Key, 5);
        Reward(12, eMailItemType.Gold, 70);
        CNGUIMailBoxWin win = MailBox();
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 500;

        // Codes 10 and 12 are gold and code 11 is keys, so the Etc tab counts 2, the Key tab 1 and
        // the Gacha tab has no mark.
        World.Answer(PACKET.C2G_MAILBOX_LOAD_ACK, new C2G_MAILBOX_LOAD_ACK { Mail = { Mail(1, 10), Mail(2, 11), Mail(3, 12) }, ServerTime = DateTime.Now });
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);
        World.Frames(1);

        Assert.True(CSingleton<CMailManager>.GetInst.MemSetMaillData);
        Assert.Equal("2", Lobby.Text(win, "Tap_Etc/New/Label"));
        Assert.Equal("1", Lobby.Text(win, "Tap_Key/New/Label"));
        Assert.False(win.MemWin.transform.FindChild("Tap_Gacha/New").gameObject.activeSelf);
        List<GameObject> rows = Lobby.Rows(win.MemWin.transform.FindChild("MailList/ScrollView_0/Grid"), typeof(CNGUIMailBoxBar));
        Assert.Equal(2, rows.Count);
        // The first gold row shows 150, the amount from the reward table row for code 10.
        Assert.StartsWith("150", rows[0].transform.FindChild("Item_Icon/value").GetComponent<UILabel>().text);

        UIEventListener.Click(rows[0].transform.FindChild("Receive/Button").gameObject);
        // Receiving the first row sends its mail pk, 1.
        Assert.Equal(1, Lobby.Sent<C2G_MAILBOX_REWARDGET_REQ>(PACKET.C2G_MAILBOX_REWARDGET_REQ).Mailbox_pk);

        // Value 650 is the new gold total, 500 + 150, and gold is set to it. The popup quotes the
        // row's 150, and one mail is gone from both the count and the Etc tab.
        World.Answer(PACKET.C2G_MAILBOX_REWARDGET_ACK, new C2G_MAILBOX_REWARDGET_ACK { Mailbox_pk = 1, Type = (int)eMailItemType.Gold, Value = 650 });
        Assert.Equal(650, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Contains("150", CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.Equal(2, CSingleton<CMailManager>.GetInst.GetMailCnt());
        Assert.Equal("1", Lobby.Text(win, "Tap_Etc/New/Label"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheTabAskedForBeforeOpeningIsTheOneShown()
    {
        Lobby.Start();
        Reward(10, eMailItemType.Gold, 150);
        Reward(13, eMailItemType.SoldierGacha, 1);
        CNGUIMailBoxWin win = MailBox();
        World.Answer(PACKET.C2G_MAILBOX_LOAD_ACK, new C2G_MAILBOX_LOAD_ACK { Mail = { Mail(1, 10), Mail(2, 13) }, ServerTime = DateTime.Now });

        // A quest reward's "go to mailbox" asks for the gacha tab, though the first tab also has mail.
        win.SetMailBoxTab(1);
        // SetMailBoxTab(1) is called before opening, and opening then keeps that tab: list 1 shows
        // while list 0, which also has mail, stays hidden.
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);
        World.Frames(1);

        Assert.True(win.MemWin.transform.FindChild("MailList/ScrollView_1").gameObject.activeSelf);
        Assert.False(win.MemWin.transform.FindChild("MailList/ScrollView_0").gameObject.activeSelf);
        Assert.Empty(EngineLoop.Errors);
    }
}

public class MailClaimAllTests
{
    [Fact]
    public void ClaimAllSendsOneMailAtATimeAndShowsOneSummary()
    {
        Lobby.Start();
        // Two gold rows worth 150 and 70.
        CSingleton<COtherXMLParser>.GetInst.MemMailRewared.Add(10, new CMailRewardData { Code = 10, Type = (int)eMailItemType.Gold, TypeValue = 150, PurposeCode = 1 });
        CSingleton<COtherXMLParser>.GetInst.MemMailRewared.Add(12, new CMailRewardData { Code = 12, Type = (int)eMailItemType.Gold, TypeValue = 70, PurposeCode = 1 });
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        for (int i = 0; i < 4; i++) Lobby.Scroll2("MailUI", "MailList/ScrollView_" + i, typeof(CNGUIMailBoxBar));
        CNGUIMailBoxWin win = INGUIWinFactory.Create<CNGUIMailBoxWin>("MailUI", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        World.Answer(PACKET.C2G_MAILBOX_LOAD_ACK, new C2G_MAILBOX_LOAD_ACK { Mail = { new SMailBox { mail_pk = 1, reward_code = 10 }, new SMailBox { mail_pk = 3, reward_code = 12 } }, ServerTime = DateTime.Now });
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);

        // The claim-all button sends only the first request; the second waits for the first answer
        // and then for time to pass.
        UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_AllReceive").gameObject);
        long first = Lobby.Sent<C2G_MAILBOX_REWARDGET_REQ>(PACKET.C2G_MAILBOX_REWARDGET_REQ).Mailbox_pk;
        World.Answer(PACKET.C2G_MAILBOX_REWARDGET_ACK, new C2G_MAILBOX_REWARDGET_ACK { Mailbox_pk = first, Type = (int)eMailItemType.Gold, Value = 150 });
        // Right after the first answer there is no second request yet, and no popup is shown.
        Assert.False(Lobby.WasSent(PACKET.C2G_MAILBOX_REWARDGET_REQ));
        Assert.False(CSingleton<CPopupManager>.GetInst.GetPopupData().MemDataOn);

        // The next claim waits 0.2 s of frame time (the frame manager updates the mail manager each frame).
        for (int i = 0; i < 10; i++) { CSingleton<CMailManager>.GetInst.Update(); World.Frames(1); }
        long second = Lobby.Sent<C2G_MAILBOX_REWARDGET_REQ>(PACKET.C2G_MAILBOX_REWARDGET_REQ).Mailbox_pk;
        Assert.NotEqual(first, second);
        World.Answer(PACKET.C2G_MAILBOX_REWARDGET_ACK, new C2G_MAILBOX_REWARDGET_ACK { Mailbox_pk = second, Type = (int)eMailItemType.Gold, Value = 220 });

        CPopupData popup = CSingleton<CPopupManager>.GetInst.GetPopupData();
        Assert.Equal(ePopupOpenType.OpenAllReciveResult, popup.MemOpenType);
        // The summary's gold is 220: the sum of the two rows' 150 and 70, and also the Value of
        // the last answer.
        Assert.Equal(220, popup.MemResultData.MemGoldvalue);
        Assert.Equal(0, CSingleton<CMailManager>.GetInst.GetMailCnt());
        // When the last mail is claimed the mailbox is empty and the claim-all flag is cleared.
        Assert.False(CSingleton<CMailManager>.GetInst.MemIsAllRecive);
    }

    [Fact]
    public void AnEmptyMailboxIsNoErrorButAFailedLoadShowsOne()
    {
        Lobby.Start();
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);

        // MAIL_NONE counts as an empty mailbox: the data is marked as set and no popup shows.
        World.Answer(PACKET.C2G_MAILBOX_LOAD_ACK, new C2G_MAILBOX_LOAD_ACK { Result = (int)ERR_CODE.MAIL_NONE });
        Assert.True(CSingleton<CMailManager>.GetInst.MemSetMaillData);
        Assert.False(CSingleton<CPopupManager>.GetInst.GetPopupData().MemDataOn);

        World.Answer(PACKET.C2G_MAILBOX_LOAD_ACK, new C2G_MAILBOX_LOAD_ACK { Result = (int)ERR_CODE.NO_DATA });
        // Any other failure code opens the popup with the code's name as its body.
        Assert.True(CSingleton<CPopupManager>.GetInst.GetPopupData().MemDataOn);
        Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
    }
}

/// <summary>A user of the stand-in server made over the shipped tables, and its answers to requests.</summary>
public class ServerUser
{
    /// <summary>
    /// Built with the data-folder variable set, which is cleared right after construction.
    /// </summary>
    public GameState Server;
    /// <summary>
    /// One session carries all calls, so after the login and create in the constructor every
    /// request acts on this user.
    /// </summary>
    public Session Me = new Session();

    public ServerUser(string nick = "mailer")
    {
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        Server = new GameState();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        Ask(PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = nick });
        Ask(PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = nick });
    }

    /// <summary>
    /// Returns every reply the server produced, as packet and body pairs.
    /// </summary>
    public List<KeyValuePair<PACKET, object>> Ask<T>(PACKET request, T body)
    {
        return Server.Handle(Me, request, ProtoLoader.SerializeProtoObject(body));
    }

    public A Answer<A>(PACKET request, object body)
    {
        // Takes the first reply whose body is an A. When there is none, Find yields a default pair
        // and the result is null.
        return (A)Server.Handle(Me, request, ProtoLoader.SerializeProtoObject(body)).Find(a => a.Value is A).Value;
    }

    public C2G_USER_DATA_ACK1 UserData() { return Answer<C2G_USER_DATA_ACK1>(PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ()); }
}

public class MailServerTests
{
    [Fact]
    public void TheDaysAttendanceRewardArrivesAsMailOnceAndTakingItCreditsItsGold()
    {
        ServerUser user = new ServerUser();
        List<SMailBox> mails = user.UserData().MailBoxDataList;
        // A new user has exactly one mail, with reward code 1, and asking for user data again does
        // not add a second one.
        Assert.Single(mails);
        Assert.Equal(1, mails[0].reward_code);
        Assert.Single(user.UserData().MailBoxDataList);

        C2G_MAILBOX_REWARDGET_ACK taken = user.Answer<C2G_MAILBOX_REWARDGET_ACK>(PACKET.C2G_MAILBOX_REWARDGET_REQ, new C2G_MAILBOX_REWARDGET_REQ { Mailbox_pk = mails[0].mail_pk });
        Assert.Equal((int)eMailItemType.Gold, taken.Type);
        // The answer's Value is the new total, StartGold + 1000.
        Assert.Equal(GameServer.GameState.StartGold + 1000, taken.Value);
        taken = user.Answer<C2G_MAILBOX_REWARDGET_ACK>(PACKET.C2G_MAILBOX_REWARDGET_REQ, new C2G_MAILBOX_REWARDGET_REQ { Mailbox_pk = mails[0].mail_pk });
        // Taking the same mail again answers MAIL_NONE, and the mailbox is then empty.
        Assert.Equal((int)ERR_CODE.MAIL_NONE, taken.Result);
        Assert.Empty(user.UserData().MailBoxDataList);
    }

    [Fact]
    public void AnAccessTimeRewardIsGivenOnceAndNotBeforeItsTime()
    {
        ServerUser user = new ServerUser();
        C2G_TR_ACCESSTIME_REWARD_ACK first = user.Answer<C2G_TR_ACCESSTIME_REWARD_ACK>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, new C2G_TR_ACCESSTIME_REWARD_REQ { Index = 1 });
        // Reward 1 adds 100 to StartGold, and the step count becomes 1.
        Assert.Equal(GameServer.GameState.StartGold + 100, first.Item1_Value);
        Assert.Equal(1, first.TR_AccessTime.process_count);
        // Reward 1 a second time is refused. Reward 2 is also refused, because a new user has not
        // yet played long enough for it.
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_TR_ACCESSTIME_REWARD_ACK>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, new C2G_TR_ACCESSTIME_REWARD_REQ { Index = 1 }).Result);
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_TR_ACCESSTIME_REWARD_ACK>(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, new C2G_TR_ACCESSTIME_REWARD_REQ { Index = 2 }).Result);
    }
}
