/*
 * Tests the cheats: the hotkeys StartMain reads, the answers to the money, level and daily-dungeon
 * cheats, and the gold field of the cheat window. Start sets the build type on the BuildSetting
 * object before it adds StartMain, so the script sees that type on its first frame. Press holds a
 * key down for one frame and releases it for one, so that the polling script sees a single press.
 * Answers come in through World.Answer, and requests are checked through Lobby.
 */
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class CheatTests
{
    /// <summary>The first scene with its "Main" script running, in a build of the type given.</summary>
    static void Start(eBuildType build)
    {
        Lobby.Start();
        GameObject.Find("BuildSetting").GetComponent<CBuildSetting>().BuildType = build;
        new GameObject("Main").AddComponent<StartMain>();
        // One frame lets the newly added StartMain start.
        World.Frames(1);
    }

    static void Press(KeyCode key)
    {
        Input.PressKey(key);
        World.Frames(1);
        Input.ReleaseKey(key);
        World.Frames(1);
    }

    [Fact]
    public void DeveloperHotkeysWorkOutsideLiveBuilds()
    {
        Start(eBuildType.Develop);
        float speed = CBattleManager.Get.NORMAL_SPEED;
        Press(KeyCode.KeypadPlus);
        // KeypadPlus adds 0.1 to NORMAL_SPEED; the check runs to three decimal places because of
        // float rounding.
        Assert.Equal(speed + 0.1f, CBattleManager.Get.NORMAL_SPEED, 3);
        Press(KeyCode.F10);
        Assert.True(Lobby.WasSent(PACKET.C2G_CHEAT_PLAY_EVENT_REQ));

        // F12 clears every dungeon after the last one cleared, following the table's next ids.
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // The table chains 2101001 to 2101002 to 2101003, and a next id of 0 ends the chain.
        tables.MemServerDungeonData[2101001] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101001, MemNextID = 2101002 } };
        tables.MemServerDungeonData[2101002] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101002, MemNextID = 2101003 } };
        tables.MemServerDungeonData[2101003] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101003, MemNextID = 0 } };
        // With 2101001 as the last dungeon cleared, the request checked carries the id that
        // follows it, 2101002.
        CSingleton<DungeonDataMgr>.GetInst.LastDungeon2 = 2101001;
        Press(KeyCode.F12);
        Assert.Equal(2101002, Lobby.Sent<C2G_CHEAT_DUNGEON_REQ>(PACKET.C2G_CHEAT_DUNGEON_REQ).MapID);
    }

    [Fact]
    public void LiveBuildsIgnoreTheHotkeys()
    {
        Start(eBuildType.Live);
        float speed = CBattleManager.Get.NORMAL_SPEED;
        Press(KeyCode.KeypadPlus);
        Press(KeyCode.F10);
        // In a live build neither key has any effect: the speed is unchanged and no request is
        // sent.
        Assert.Equal(speed, CBattleManager.Get.NORMAL_SPEED);
        Assert.False(Lobby.WasSent(PACKET.C2G_CHEAT_PLAY_EVENT_REQ));
    }

    [Fact]
    public void MoneyCheatsAskByTheAnswersTypeAndTheAnswerSetsThatMoney()
    {
        Lobby.Start();
        // The ack echoes the request's MoneyType, so the test gets the cash type without writing
        // its number; only Cash becomes 500.
        CSingleton<ServerManager>.GetInst.SendShowMeTheCash(500);
        C2G_CHEAT_MONEY_REQ sent = Lobby.Sent<C2G_CHEAT_MONEY_REQ>(PACKET.C2G_CHEAT_MONEY_REQ);
        World.Answer(PACKET.C2G_CHEAT_MONEY_ACK, new C2G_CHEAT_MONEY_ACK { MoneyType = sent.MoneyType, Money = 500 });
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        Assert.Equal(500, player.Cash);
        Assert.Equal(0, player.Gold);

        // Types 1, 2 and 4 set Gold, Honor and KeyValue in turn, and Cash keeps its 500.
        World.Answer(PACKET.C2G_CHEAT_MONEY_ACK, new C2G_CHEAT_MONEY_ACK { MoneyType = 1, Money = 70000 });
        World.Answer(PACKET.C2G_CHEAT_MONEY_ACK, new C2G_CHEAT_MONEY_ACK { MoneyType = 2, Money = 300 });
        World.Answer(PACKET.C2G_CHEAT_MONEY_ACK, new C2G_CHEAT_MONEY_ACK { MoneyType = 4, Money = 99 });
        Assert.Equal(70000, player.Gold);
        Assert.Equal(300, player.Honor);
        Assert.Equal(99, player.KeyValue);
        Assert.Equal(500, player.Cash);

        // The level ack sets Level and Exp straight from its fields.
        World.Answer(PACKET.C2G_CHEAT_LEVEL_ACK, new C2G_CHEAT_LEVEL_ACK { Level = 30, Exp = 12 });
        Assert.Equal(30, player.Level);
        Assert.Equal(12, player.Exp);
    }

    [Fact]
    public void DailyDungeonCheatResetsAndTogglesTheWeekDungeons()
    {
        Lobby.Start();
        CWeekDungeonMngr week = CSingleton<CWeekDungeonMngr>.GetInst;
        week.MemClearCnt[0] = 2;
        week.MemClearCnt[1] = 1;
        // Cheat 1 sets both clear counts to 0, cheat 2 sets MemWeekDunCheat and cheat 3 clears it.
        World.Answer(PACKET.C2G_CHEAT_DAILY_DUNGEON_ACK, new C2G_CHEAT_DAILY_DUNGEON_ACK { Cheat = 1 });
        Assert.Equal(0, (int)week.MemClearCnt[0]);
        Assert.Equal(0, (int)week.MemClearCnt[1]);
        World.Answer(PACKET.C2G_CHEAT_DAILY_DUNGEON_ACK, new C2G_CHEAT_DAILY_DUNGEON_ACK { Cheat = 2 });
        Assert.True(week.MemWeekDunCheat);
        World.Answer(PACKET.C2G_CHEAT_DAILY_DUNGEON_ACK, new C2G_CHEAT_DAILY_DUNGEON_ACK { Cheat = 3 });
        Assert.False(week.MemWeekDunCheat);

        // An error answer shows its popup and changes nothing.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        World.Answer(PACKET.C2G_CHEAT_DAILY_DUNGEON_ACK, new C2G_CHEAT_DAILY_DUNGEON_ACK { Cheat = 2, Result = (int)ERR_CODE.NO_DATA });
        Assert.False(week.MemWeekDunCheat);
        Assert.True(CSingleton<CPopupManager>.GetInst.popupopen);
    }

    [Fact]
    public void TheCheatWindowAsksForTheGoldTyped()
    {
        Start(eBuildType.Develop);
        CGUICheatManager win = INGUIWinFactory.Create<CGUICheatManager>("GUICheatWin", 1, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinMgr.GetInst.OpenWindow("CGUICheatManager");
        UIInput gold = win.MemWin.transform.FindChild("Gold").GetComponent<UIInput>();
        // Text that is not a number sends no request.
        gold.value = "lots";
        gold.Submit();
        Assert.False(Lobby.WasSent(PACKET.C2G_CHEAT_MONEY_REQ));
        // "5000" sends MoneyType 1, the type that sets Gold in the money test, with 5000 as the
        // amount.
        gold.value = "5000";
        gold.Submit();
        C2G_CHEAT_MONEY_REQ req = Lobby.Sent<C2G_CHEAT_MONEY_REQ>(PACKET.C2G_CHEAT_MONEY_REQ);
        Assert.Equal(1, req.MoneyType);
        Assert.Equal(5000, req.Money);
    }
}
