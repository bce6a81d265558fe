/*
 * Tests the chat window on the client and the chat routing in GameServer. ChatWindow gives each of
 * the three scroll views a CGUIChatItemList row, creates the chat as a singleton window and opens
 * it with MemData 1; Lines reads back the chat records in the main view's grid. The first two
 * tests drive the client with channel-setting and message acks through World.Answer and check what
 * Lobby records as sent. The third test calls GameServer.GameState directly, using sessions whose
 * Push collects, for each user, the lines pushed to that user.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class ChatTests
{
    internal static CGUIChatting ChatWindow()
    {
        // "Main" holds a StartMain that is disabled, so its script does not run in these tests.
        new GameObject("Main").AddComponent<StartMain>().enabled = false;
        // Each scroll view gets a row template before the window is created, which needs them.
        foreach (string view in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
            Lobby.Scroll2("ChatWin", view, typeof(CGUIChatItemList));
        // The title makes the chat window, which lives on through the scenes, and opens it off screen.
        CGUIChatting win = INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
        win.MemData = 1;
        INGUIWinMgr.GetInst.OpenWindow("CGUIChatting");
        return win;
    }

    static List<Common.sChatting> Lines(CGUIChatting win)
    {
        var lines = new List<Common.sChatting>();
        // Only the main "Scroll View" grid is read, not the Normal or Guild views.
        foreach (GameObject row in Lobby.Rows(win.MemWin.transform.FindChild("Chatting/Scroll View/Grid"), typeof(CGUIChatItemList)))
            lines.Add(row.GetComponent<CGUIChatItemList>().MemChat);
        return lines;
    }

    [Fact]
    public void ChannelChatShowsInTheLobbyAndTypedTextIsSentFiltered()
    {
        Lobby.Start();
        CGUIChatting win = ChatWindow();
        // Maps the banned word "darn" to "****" for the filter checked below.
        CSingleton<COtherXMLParser>.GetInst.MemBannedWord.Add("darn", "****");
        World.Answer(PACKET.C2G_CHAT_CHANNEL_SETTING_ACK, new C2G_CHAT_CHANNEL_SETTING_ACK { Channel = 3 });
        // The channel ack marks a channel as selected before the chat page opens.
        Assert.True(CSingleton<CChatManager>.GetInst.MemIsSelectChannel);
        win.MemData = eChatPanel.ChatPage;
        INGUIWinMgr.GetInst.OpenWindow("CGUIChatting", null, 0);
        Assert.True(win.isopen);

        // Outside the scenes that show chat a message is dropped.
        World.Answer(PACKET.C2G_CHAT_MESSAGE_ACK, new C2G_CHAT_MESSAGE_ACK { MessageType = 1, ChatMsg = "Ann\r\nhello" });
        Assert.DoesNotContain(Lines(win), l => l.MemText == "hello");

        // Once the lobby scene is entered, the same message is kept and shown.
        Frames.Enter(eSceneID.Frame_Lobby);
        // ChatMsg holds the sender and the text joined by CRLF, so "Ann\r\nhello" gives the name
        // Ann and the text hello.
        World.Answer(PACKET.C2G_CHAT_MESSAGE_ACK, new C2G_CHAT_MESSAGE_ACK { MessageType = 1, ChatMsg = "Ann\r\nhello" });
        Common.sChatting line = Lines(win).Find(l => l.MemText == "hello");
        Assert.Equal("Ann", line.MemName);
        Assert.Contains(Lobby.Rows(win.MemWin.transform.FindChild("Chatting/Scroll View/Grid"), typeof(CGUIChatItemList)), r => r.transform.FindChild("Text").GetComponent<UILabel>().text == "hello");

        UIInput input = win.MemWin.transform.FindChild("Inputbtn").GetComponent<UIInput>();
        // The sent text is lowercased, the banned word is replaced and the result is cut to 40
        // characters, which ends it at "tha".
        input.value = "Well DARN it, this message is longer than forty letters";
        input.Submit();
        string sent = Lobby.Sent<CHAT_MESSAGE_REQ>(PACKET.C2G_CHAT_MESSAGE_REQ).ChatMsg;
        Assert.Equal("well **** it, this message is longer tha", sent);
        // The input field is emptied after it is submitted.
        Assert.Equal(string.Empty, input.value);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ChatOpenedBeforeTheChannelAndClosedStaysClosedOnceTheChannelComes()
    {
        Lobby.Start();
        CGUIChatting win = ChatWindow();
        // Opened before the server named a channel, the chat waits for it; the player closes it.
        win.MemData = eChatPanel.ChatPage;
        INGUIWinMgr.GetInst.OpenWindow("CGUIChatting", null, 0);
        // The window is closed while the client is still waiting for a channel.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIChatting");

        World.Answer(PACKET.C2G_CHAT_CHANNEL_SETTING_ACK, new C2G_CHAT_CHANNEL_SETTING_ACK { Channel = 3 });
        // One update of the window manager runs after the channel arrives, and the chat must stay
        // closed through it.
        INGUIWinMgr.GetInst.Update();
        Assert.False(win.isopen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheStandInServerSendsALineToTheUsersOfItsChannel()
    {
        // The asset variable points at the test data folder so the host can load its tables;
        // finally clears it so later tests do not see it.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        try
        {
            // The host's game state is called directly, with no network between the test and it.
            GameServer.GameState state = new GameServer.GameHost(0).State;
            var got = new Dictionary<string, List<string>>();
            // Each user joins, logs in and creates a user with its name as nickname; Push records
            // the ChatMsg of every packet pushed to that user.
            GameServer.Session User(string name)
            {
                var session = new GameServer.Session();
                got[name] = new List<string>();
                session.Push = (packet, body) => got[name].Add(((C2G_CHAT_MESSAGE_ACK)body).ChatMsg);
                state.Join(session);
                state.Handle(session, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = name }));
                state.Handle(session, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = name }));
                return session;
            }
            // Say and Channel return the value of the first reply that Handle gives back.
            C2G_CHAT_MESSAGE_ACK Say(GameServer.Session session, string text) => (C2G_CHAT_MESSAGE_ACK)state.Handle(session, PACKET.C2G_CHAT_MESSAGE_REQ, ProtoLoader.SerializeProtoObject(new CHAT_MESSAGE_REQ { ChatMsg = text }))[0].Value;
            int Channel(GameServer.Session session, int channel) => ((C2G_CHAT_CHANNEL_SETTING_ACK)state.Handle(session, PACKET.C2G_CHAT_CHANNEL_SETTING_REQ, ProtoLoader.SerializeProtoObject(new C2G_CHAT_CHANNEL_SETTING_REQ { Channel = channel }))[0].Value).Channel;

            GameServer.Session ann = User("Ann"), bob = User("Bob"), cid = User("Cid");
            // No channel yet: refused. Asking for any channel gives the first.
            Assert.Equal((int)ERR_CODE.NO_DATA, Say(ann, "hi").Result);
            // Asking for channel 0 gives channel 1; Bob asks for channel 1 and Cid for channel 2.
            Assert.Equal(1, Channel(ann, 0));
            Assert.Equal(1, Channel(bob, 1));
            Assert.Equal(2, Channel(cid, 2));
            // The sender's own reply carries its name joined to the line; only Bob, who shares
            // Ann's channel, gets the push, while Ann gets none and Cid is on channel 2.
            Assert.Equal("Ann\r\nhello", Say(ann, "hello").ChatMsg);
            Assert.Equal(new[] { "Ann\r\nhello" }, got["Bob"]);
            Assert.Empty(got["Ann"]);
            Assert.Empty(got["Cid"]);
            // Bob moves to channel 2: Ann's next line reaches no one.
            Channel(bob, 2);
            Say(ann, "again");
            Assert.Single(got["Bob"]);
        }
        finally
        {
            // Clears the variable even when an assert fails.
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }
}
