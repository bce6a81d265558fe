/*
 * Covers the events from four sides. EventTests feeds event answers into the client's
 * CEventManager and reward popup. EventServerTests sends requests through a ServerUser and reads
 * the answers back. EventFromTheLobbyTests opens one running event from the lobby's event button,
 * reusing DungeonFromTheLobbyTests for login and cleanup. AccumulateBonusTests builds carat
 * accrual rows and checks which rows show as due, gray or taken.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class EventTests
{
    [Fact]
    public void EventStateLoadsUpdatesAndALevelRewardShowsWhatWasGiven()
    {
        Lobby.Start();
        // The level 20 row gets a reward text in all ten slots, so the popup's name ends with it
        // whatever slot is read. A level 10 row is added ahead of it at index 0.
        CEventType2Data row = new CEventType2Data { Index = 1, Level = 20, Icon = 9 };
        for (int i = 0; i < 10; i++) row.RewardText[i] = "Carats x50";
        CSingleton<COtherXMLParser>.GetInst.MemEventType2.Add(new CEventType2Data { Index = 0, Level = 10 });
        CSingleton<COtherXMLParser>.GetInst.MemEventType2.Add(row);
        CNGUIGetItemPopup popup = INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        CEventManager events = CSingleton<CEventManager>.GetInst;

        World.Answer(PACKET.C2G_PLAY_EVENT_LOAD_ACK, new C2G_PLAY_EVENT_LOAD_ACK
        {
            LunaPiece = new SPlayEventCount { count = 30, buy_count = 2 },
            LevelUp = new SPlayEventLevelUp { Info = { new SPlayEventLevelUpInfo { level = 10, state = 2 }, new SPlayEventLevelUpInfo { level = 20, state = 0 } } },
            Roulette = new SPlayEventCount { count = 3, buy_count = 1 },
            Dungeon = new SPlayEventDungeon { dungeon1 = 4, playcount = 6 },
        });
        // Luna piece count and buy count land in CostValue and ListCount. The two level entries
        // map in order to rows 0 and 1.
        Assert.Equal(30, events.MemEventType1.CostValue);
        Assert.Equal(2, events.MemEventType1.ListCount);
        Assert.Equal(new[] { 10, 20 }, events.MemEventType2.ConvertAll(e => e.Value));
        Assert.Equal(3, events.MemEventRoultte.count);
        // The event dungeon's dungeon1 count becomes the first clear count, 4.
        Assert.Equal(4, events.MemEventDungeon.DunClearCnt[0]);

        // Level 20 reached: the server marks its reward claimable; a roulette update changes its count only.
        World.Answer(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, new C2G_PLAY_EVENT_UPDATE_ACK { type = 4, level_event_type = 20, level_event_state = 1 });
        // The type 4 update changes only the row with level 20, to state 1. Row 0 keeps the state
        // 2 it loaded with.
        Assert.Equal(1, events.MemEventType2[1].State);
        Assert.Equal(2, events.MemEventType2[0].State);
        World.Answer(PACKET.C2G_PLAY_EVENT_UPDATE_ACK, new C2G_PLAY_EVENT_UPDATE_ACK { type = 2, value = 5 });
        Assert.Equal(5, events.MemEventRoultte.count);

        // The reward the player picked is shown once the server gives it; a refusal shows the error instead.
        events.SelectEventType2Index = 1;
        World.Answer(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.False(popup.MemOpen);
        // On refusal the popup stays closed, and the error popup's body is the error code's name.
        Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        // An answer with no fields set counts as success and opens the popup.
        World.Answer(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK());
        Assert.True(popup.MemOpen);
        Assert.EndsWith("Carats x50", Lobby.Text(popup, "PopupBg/Type_6/Name_text"));
        // Fails if any handler logged an engine error during the test.
        Assert.Empty(EngineLoop.Errors);
    }
}

public class EventServerTests
{
    [Fact]
    public void LunaPiecesBuyAnExchangeWhoseRewardIsMailedAndRefuseOneTheyNoLongerCover()
    {
        ServerUser user = new ServerUser();
        // UserData is requested first so the user is loaded before the exchange.
        user.UserData();
        List<KeyValuePair<PACKET, object>> answers = user.Ask(PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ, new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ { Index = 3 });
        // The progress push comes first with 0 pieces left, then the exchange's success. Index 3's
        // reward arrives as mail.
        Assert.Equal(0, ((C2G_PLAY_EVENT_UPDATE_ACK)answers[0].Value).value);
        Assert.Equal((int)ERR_CODE.SUCCESS, ((C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK)answers[1].Value).Result);
        Assert.Contains(user.UserData().MailBoxDataList, m => m.reward_code == 3);
        // With the pieces spent, exchange 1 is refused with ZEN_NOT_ENOUGH.
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, user.Answer<C2G_PLAY_EVENT_LUNA_PIECE_REWARD_ACK>(PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ, new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ { Index = 1 }).Result);
    }

    [Fact]
    public void RouletteSpinsRunOutAndALevelRewardWaitsForItsLevel()
    {
        ServerUser user = new ServerUser();
        // Every one of the StartSpins spins lands on a place from 1 to 4. The spin after them is
        // refused.
        for (int i = 0; i < GameServer.GameState.StartSpins; i++)
            Assert.InRange(user.Answer<C2G_PLAY_EVENT_SPIN_ROLLETE_ACK>(PACKET.C2G_PLAY_EVENT_SPIN_ROLLETE_REQ, new C2G_PLAY_EVENT_SPIN_ROLLETE_REQ()).Index, 1, 4);
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, user.Answer<C2G_PLAY_EVENT_SPIN_ROLLETE_ACK>(PACKET.C2G_PLAY_EVENT_SPIN_ROLLETE_REQ, new C2G_PLAY_EVENT_SPIN_ROLLETE_REQ()).Result);
        // The level reward is refused while its level is not reached.
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK>(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ { Index = 1 }).Result);

        // A won battle that reaches level 2 tells its reward due with the battle's answers; taken once.
        user.UserData();
        // Exp is preset to 5 so that this win carries the user to level 2, per the comment above.
        user.Me.User.Data.exp = 5;
        user.Ask(PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        C2G_PLAY_EVENT_UPDATE_ACK due = (C2G_PLAY_EVENT_UPDATE_ACK)user.Ask(PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = true, Star = 3 }).Find(a => a.Value is C2G_PLAY_EVENT_UPDATE_ACK).Value;
        // The win's answers include the level event push: type 4, level 2, state 1.
        Assert.Equal(new[] { 4, 2, 1 }, new[] { due.type, due.level_event_type, due.level_event_state });
        Assert.Equal((int)ERR_CODE.SUCCESS, user.Answer<C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK>(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ { Index = 1 }).Result);
        // A second claim of the same reward is refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_PLAY_EVENT_LEVEL_UP_REWARD_ACK>(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ { Index = 1 }).Result);
    }
}

/// <summary>The lobby's event button, from the first scene on the stand-in server and the shipped data/, with one event running.</summary>
public class EventFromTheLobbyTests : IDisposable
{
    /// <summary>
    /// Supplies the lobby login and the hosts. Disposing it stops them and restores the
    /// environment.
    /// </summary>
    DungeonFromTheLobbyTests m_Lobby = new DungeonFromTheLobbyTests();

    public void Dispose()
    {
        m_Lobby.Dispose();
    }

    /// <summary>The window the event button opens with every content and, of the events, only that one running.</summary>
    T OpenEvent<T>(string eventName, string account) where T : INGUIWin
    {
        // Every content is opened, but of the events only the named one. The variable is set
        // before EnterLobby so the server starts with it.
        Environment.SetEnvironmentVariable(GameServer.GameState.OpenVariable, string.Join(",", Enum.GetNames(typeof(CContentOpenManager.eContentOpen))) + "," + eventName);
        m_Lobby.EnterLobby(account);
        LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Top/MainTopMenu/EventBtn");
        T win = (T)INGUIWinMgr.GetInst.FindWindow(typeof(T).Name);
        LobbyMenuTests.Until(() => win.MemOpen);
        return win;
    }

    [Fact]
    public void TheRunningRouletteSpinsOnTheServerAndNamesThePlaceItStoppedOn()
    {
        CGUIEventUI_Roulette roulette = OpenEvent<CGUIEventUI_Roulette>("Evt_Roulette", "guest-roulette");
        Assert.Equal(GameServer.GameState.StartSpins.ToString(), Lobby.Text(roulette, "Body/Count_Text"));
        LobbyMenuTests.Click(roulette.MemWin.name + "/Body/Btn_Spin");
        // The count label starts at StartSpins. Once the result text is filled, the server has
        // answered and the count drops by one.
        LobbyMenuTests.Until(() => Lobby.Text(roulette, "Body/Result_Text") != string.Empty);
        Assert.Equal((GameServer.GameState.StartSpins - 1).ToString(), Lobby.Text(roulette, "Body/Count_Text"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void WithNoEventRunningTheTimedKeyRewardComesDueAsTheGamesClockRuns()
    {
        CGUITimeEventKeyReward keys = OpenEvent<CGUITimeEventKeyReward>("Reward_Key", "guest-keys");
        // Before the step's time, the get button is hidden.
        Assert.False(keys.MemWin.transform.Find("Body/Btn_Get").gameObject.activeSelf);
        // The step's time one second after the game's clock now (the shipped step waits a minute).
        CSingleton<CEventManager>.GetInst.GetKeyRewardTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(1);
        // Runs two seconds' worth of frames, so the game clock passes the new reward time. The
        // window is then reopened so the button is checked afresh.
        World.Frames((int)(2 / EngineLoop.FrameSeconds));
        keys.Open();
        Assert.True(keys.MemWin.transform.Find("Body/Btn_Get").gameObject.activeSelf);
    }

    [Fact]
    public void TheNewUsersAttendanceEventGivesItsFirstDayOnceADay()
    {
        CGUIEventType5 days = OpenEvent<CGUIEventType5>("Attendance_NewUser", "guest-newuser");
        Transform first = days.MemWin.transform.Find("Body/Grid/1_Item");
        // Day 1 is claimable; day 2 is not.
        Assert.False(days.MemWin.transform.Find("Body/Grid/2_Item/Btn_Get").gameObject.activeSelf);
        LobbyMenuTests.Click(days.MemWin.name + "/Body/Grid/1_Item/Btn_Get");
        LobbyMenuTests.Until(() => first.Find("Check").gameObject.activeSelf);
        // After day 1's check appears, day 2 stays hidden the same day. NewUserRewardNum becomes
        // 1.
        Assert.False(days.MemWin.transform.Find("Body/Grid/2_Item/Btn_Get").gameObject.activeSelf);
        Assert.Equal(1, CSingleton<CPlayerManager>.GetInst.NewUserRewardNum);
        Assert.Empty(EngineLoop.Errors);
    }
}

public class AccumulateBonusTests
{
    [Fact]
    public void ABonusIsDueOnceItsCaratsAreBoughtAndMarkedWhenItsBitIsTaken()
    {
        Lobby.Start();
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Indexes 1, 2 and 4 cost 100, 200 and 400. Grid rows are named by position, so index 4 is
        // row 3.
        foreach (int index in new[] { 1, 2, 4 })
        {
            tables.MemCaratAccrueIndexList.Add(index);
            tables.MemCaratAccrueData[index] = new List<CCaratAccrue> { new CCaratAccrue { Index = index, Cash = index * 100 } };
        }
        CGUIAccumulateBonusWin win = INGUIWinFactory.Create<CGUIAccumulateBonusWin>("BMEventUI_AccumulateBonus", 2, UIAnchor.Side.Center, eWinType.Window, true);
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        // 200 bought covers rows 1 and 2 (100 and 200) but not row 3 (400), which shows gray.
        player.CashSavePoint = 200;
        INGUIWinMgr.GetInst.OpenWindow("CGUIAccumulateBonusWin");
        Func<int, string, bool> shown = (row, part) => win.MemWin.transform.Find("Body/Grid/" + row + "_Item/" + part).gameObject.activeSelf;
        Assert.True(shown(1, "Btn_Get") && shown(2, "Btn_Get") && shown(3, "Btn_Gray"));

        UIEventListener.Click(win.MemWin.transform.Find("Body/Grid/2_Item/Btn_Get").gameObject);
        // Clicking row 2 sends its index, 2.
        Assert.Equal(2, Lobby.Sent<C2G_CARAT_ACCRUE_REWARD_REQ>(PACKET.C2G_CARAT_ACCRUE_REWARD_REQ).Index);
        World.Answer(PACKET.C2G_CARAT_ACCRUE_REWARD_ACK, new C2G_CARAT_ACCRUE_REWARD_ACK { Index = 2 });
        // The answer for index 2 marks row 2 checked and hides its button, while row 1 stays due.
        Assert.True(shown(1, "Btn_Get") && shown(2, "Check") && !shown(2, "Btn_Get"));
        Assert.Empty(EngineLoop.Errors);
    }
}
