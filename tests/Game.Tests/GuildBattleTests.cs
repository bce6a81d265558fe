using System;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class GuildBattleTests
{
    static INGUIWin Win(string name) => INGUIWinMgr.GetInst.FindWindow(name);

    static GameObject Part(string window, string path) => Win(window).MemWin.transform.Find(path).gameObject;

    static string Text(string window, string path) => Part(window, path).GetComponent<UILabel>().text;

    static bool Asked(PACKET request) => CSingleton<ServerManager>.GetInst.MemDisconnectCheck.ContainsKey(request);

    /// <summary>The town at 20:00 on a battle day (19:00 to 21:00), the player in a guild of two.</summary>
    static void Town(bool battle = false)
    {
        if (battle)
        {
            // The battle's world (its cameras and tables), then what the program's start adds.
            BattleWorld.Scene();
            CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk = 7;
            INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        }
        else
            GuildTests.Start();
        CSingleton<CTimeManager>.GetInst.SetServerTime(new DateTime(2024, 5, 1, 20, 0, 0).Ticks);
        World.Answer(PACKET.C2G_GUILD_INFO_ACK, new C2G_GUILD_INFO_ACK
        {
            GuildInfo = new SGuildInfo { guild_pk = 5, name = "Wolves", level = 1, member_count = 2, max_member_count = 30 },
            MemberList = { new SGuildMember { user_pk = 7, nickname = "me", position = 1 }, new SGuildMember { user_pk = 3, nickname = "other" } },
        });
        // The server's content flags open the guild battle, whose button the town shows.
        World.Answer(PACKET.C2G_CLIENT_OPEN_FLAGS, new C2G_CLIENT_OPEN_FLAGS { ContentsFlags = 1L << (CContentOpenManager.eContentOpen.GuildBattle - CContentOpenManager.eContentOpen.Arousal) });
        World.Answer(PACKET.C2G_GUILD_BATTLE_TIME_NTF, new C2G_GUILD_BATTLE_TIME_NTF { BattleTime = new DateTime(2024, 5, 1, 19, 0, 0), BattleEndTime = new DateTime(2024, 5, 1, 21, 0, 0) });
        // The formation tables' rows the formation windows read.
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        foreach (eFormationLineType line in Enum.GetValues(typeof(eFormationLineType)))
            parser.MemMerCenaryFormationVData.Add(new CFormationBonus { LineType = line, Bonustype = "Att" });
        foreach (eHiddenBonusLineType line in Enum.GetValues(typeof(eHiddenBonusLineType)))
            parser.MemFormationHiddenBonusData[line] = new CFormationHiddenBonus { LineType = line, Bonustype = "Att", Changebonuslevel = 1 };
        GuildTests.Enter(eSceneID.Frame_Town_0);
        GuildTests.Scroll("BattleReadyWin_GuildBattle", "InvenBG/Soldier_Promotion/SoldierInven/Scrollview");
    }

    /// <summary>The battle map as the occupy info answer opens it: the player's guild holds spots 1 and 2.</summary>
    static void Map()
    {
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_INFO_ACK { MyGuildScore = 40, EnemyGuildScore = 25, GuildOccupyInfo = 6 });
    }

    static SGuildBattleDefence Defence(params int[] hp)
    {
        SGuildBattleDefence defence = new SGuildBattleDefence { User_Name = "rival", User_Level = 20, board_type = 2, board_Level = 3 };
        for (int i = 0; i < hp.Length; i++)
        {
            defence.Soldier.Add(new Defence_SoldierData { Place = 3 + i, PK = 900 + i, Code = 5001, Level = 12 });
            defence.Hp.Add(hp[i]);
        }
        return defence;
    }

    [Fact]
    public void TheBattleButtonLeadsThroughTheReadyWindowAndTheMapToASpotsDefenceAndTheAttack()
    {
        Town();

        // The status bar's battle button asks for the guild battle info; its answer opens the ready window.
        UIEventListener.Click(GameObject.Find("UI Root/Camera_3").transform.Find("Anchor-BottomLeft/Btn_BattleEnter").gameObject);
        Assert.True(Asked(PACKET.C2G_GUILD_BATTLE_INFO_REQ));
        World.Answer(PACKET.C2G_GUILD_BATTLE_INFO_ACK, new C2G_GUILD_BATTLE_INFO_ACK { GuildBattleInfo = 1, GuildBattleJoinMember = 1 });
        Assert.True(Win("CNGUIGuildBattleReadyUI").MemOpen);
        Assert.Equal("19:00 ~ 21:00", Text("CNGUIGuildBattleReadyUI", "Body/Time/Value_Text"));
        Assert.Equal("1/2", Text("CNGUIGuildBattleReadyUI", "Body/Member/Value_Text"));
        Assert.True(Part("CNGUIGuildBattleReadyUI", "Body/Member/Join_Mark").activeSelf);

        // Rank: asked, and shown by its answer.
        UIEventListener.Click(Part("CNGUIGuildBattleReadyUI", "Body/Btn/Btn_Ranking"));
        Assert.True(Asked(PACKET.C2G_GUILD_BATTLE_RANK_REQ));
        World.Answer(PACKET.C2G_GUILD_BATTLE_RANK_ACK, new C2G_GUILD_BATTLE_RANK_ACK { GuildBattleRank = 4 });
        Assert.True(Win("CGUIGuildBattleRankPopup").MemOpen);
        Assert.Equal("4", Text("CGUIGuildBattleRankPopup", "Body/Rank_Text"));
        Assert.Equal("Wolves", Text("CGUIGuildBattleRankPopup", "Body/Name_Text"));
        UIEventListener.Click(Part("CGUIGuildBattleRankPopup", "Body/Btn_Close"));

        // Enter: the occupy info answer opens the map over the ready window, with the scores and the spots held.
        UIEventListener.Click(Part("CNGUIGuildBattleReadyUI", "Body/Btn/Btn_Enter"));
        Assert.True(Asked(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_REQ));
        Map();
        Assert.True(Win("CNGUIGuildBattleEnterUI").MemOpen);
        Assert.False(Win("CNGUIGuildBattleReadyUI").MemWin.activeSelf);
        Assert.Equal("40", Text("CNGUIGuildBattleEnterUI", "Score/Ally_Text"));
        Assert.Equal("25", Text("CNGUIGuildBattleEnterUI", "Score/Enemy_Text"));
        Assert.True(Part("CNGUIGuildBattleEnterUI", "Map/Point1/Ally").activeSelf);
        Assert.True(Part("CNGUIGuildBattleEnterUI", "Map/Point3/Enemy").activeSelf);

        // Another occupy shows on the open map.
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_NTF, new C2G_GUILD_BATTLE_OCCUPY_NTF { GuildOccupyInfo = 14 });
        INGUIWinMgr.GetInst.Update();
        Assert.True(Part("CNGUIGuildBattleEnterUI", "Map/Point3/Ally").activeSelf);

        // A spot asks for its defence; the answer's defenders become the enemy of the battle.
        UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point4"));
        Assert.Equal(4, BattleWorld.Sent<C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ>(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ).Pos);
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = Defence(40, 100) });
        Assert.True(Win("CGUIGuildBattleEnterUI_Popup").MemOpen);
        Assert.Equal("Lv.20 rival", Text("CGUIGuildBattleEnterUI_Popup", "Body/Name/Name_Text"));
        Assert.Equal("40%", Text("CGUIGuildBattleEnterUI_Popup", "Body/Char_Icon3/Hp_Text"));
        CGuildBattleManager.CDefenceInfo defence = CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo;
        Assert.Equal(new long[] { 900, 901 }, defence.Soldier.ConvertAll(s => s.PK).ToArray());
        Assert.Equal(40f, defence.Soldier[0].Hp);
        Assert.Equal(4, defence.Soldier[1].Pos);
        Assert.Equal(2, defence.board_type);
        Assert.Equal(3, defence.board_Level);

        // The battle button opens the attack formation in its place.
        UIEventListener.Click(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle"));
        Assert.False(Win("CGUIGuildBattleEnterUI_Popup").MemOpen);
        Assert.True(Win("CGUIGuildBattleFormationAttack").MemOpen);
    }

    [Fact]
    public void AnUndefendedSpotIsOccupiedAtOnceThenTheWaitRefusesTheNextTryAndTheOwnSpotsOfferNoBattle()
    {
        Town();
        Map();
        UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point5"));
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = Defence() });

        // No defender left: the button occupies without a battle.
        UIEventListener.Click(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle"));
        C2G_GUILD_BATTLE_OCCUPY_REQ sent = BattleWorld.Sent<C2G_GUILD_BATTLE_OCCUPY_REQ>(PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ);
        Assert.Equal(5, sent.Pos);
        Assert.Equal(CGUIGuildBattleEnterUI_Popup.OccupyEmpty, sent.Type);
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK, new C2G_GUILD_BATTLE_OCCUPY_ACK { OccupyPoint = 5 });
        Assert.False(Win("CGUIGuildBattleEnterUI_Popup").MemOpen);
        Assert.False(Win("CGUIGuildBattleFormationAttack").MemOpen);

        // Within the 30 seconds after it, a try only shows the time left.
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point6"));
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = Defence(100) });
        UIEventListener.Click(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle"));
        Assert.Equal("00:30", GuildTests.PopupBody());
        Assert.False(Asked(PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ));
        Assert.False(Win("CGUIGuildBattleFormationAttack").MemOpen);

        // A spot the guild holds shows its defence without the battle button.
        UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point2"));
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = Defence(100) });
        Assert.False(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle").activeSelf);

        // A refused map answer shows its error and leaves the map as it was.
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildBattleEnterUI");
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_INFO_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL, MyGuildScore = 99 });
        Assert.False(Win("CNGUIGuildBattleEnterUI").MemOpen);
        Assert.Equal(40, CSingleton<CGuildBattleManager>.GetInst.MemAllyScore);
        Assert.NotNull(GuildTests.PopupBody());
    }

    [Fact]
    public void TheDefenceIsSavedWithFiveSoldiersAndItsTabAndTheAnswerShowsThePlayerJoined()
    {
        Town(true);
        BattleWorld.Character(5001, "Knight", 300, 40);
        long[] defence = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.GuildBattleDef];
        for (int i = 0; i < 5; i++)
        {
            CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = 11 + i, soldier_code = 5001, level = 1 });
            defence[i] = i < 4 ? 11 + i : 0;
        }
        World.Answer(PACKET.C2G_GUILD_BATTLE_INFO_ACK, new C2G_GUILD_BATTLE_INFO_ACK { GuildBattleJoinMember = 0 });
        Assert.False(Part("CNGUIGuildBattleReadyUI", "Body/Member/Join_Mark").activeSelf);
        UIEventListener.Click(Part("CNGUIGuildBattleReadyUI", "Body/Btn/Btn_Formation"));
        for (int i = 0; i < 100 && !Win("CGUIGuildBattleFormationDefence").MemOpen; i++)
            BattleWorld.Step(1);

        // Four soldiers are refused before anything is sent.
        UIEventListener.Click(Part("CGUIGuildBattleFormationDefence", "InvenBG/Soldier_Promotion/Button"));
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2654), GuildTests.PopupBody());
        Assert.False(Asked(PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ));
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        // Five, on the defence tab: the lineup and the tab go out.
        defence[4] = 15;
        UIEventListener.Click(Part("CGUIGuildBattleFormationDefence", "InvenBG/Formationselect/Btn_Tap1"));
        UIEventListener.Click(Part("CGUIGuildBattleFormationDefence", "InvenBG/Soldier_Promotion/Button"));
        C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ sent = BattleWorld.Sent<C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ>(PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ);
        Assert.Equal(new long[] { 11, 12, 13, 14, 15 }, sent.SoldierPKList.FindAll(pk => pk != 0).ToArray());
        Assert.Equal((int)eFormationTab.Defence, sent.Tab);

        // The answer closes the formation and asks for the info again, whose answer shows the player in.
        World.Answer(PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK, new C2G_GUILD_BATTLE_DEFENCE_SETTING_ACK());
        Assert.False(Win("CGUIGuildBattleFormationDefence").MemOpen);
        Assert.True(Asked(PACKET.C2G_GUILD_BATTLE_INFO_REQ));
        World.Answer(PACKET.C2G_GUILD_BATTLE_INFO_ACK, new C2G_GUILD_BATTLE_INFO_ACK { GuildBattleInfo = 1, GuildBattleJoinMember = 1 });
        Assert.True(Part("CNGUIGuildBattleReadyUI", "Body/Member/Join_Mark").activeSelf);
        Assert.Equal("1/2", Text("CNGUIGuildBattleReadyUI", "Body/Member/Value_Text"));
    }

    /// <summary>From the town to the battle on spot 4 against one defender at 40% HP, the player's soldier 77 attacking.</summary>
    static void GuildBattle()
    {
        Town(true);
        // The knight's blows land (hit of 10000, one hit a blow, long skills), at the guild battle's damage rates.
        MercenaryBase knight = BattleWorld.Character(5001, "Knight", 300, 40);
        knight.MemHit = 10000;
        for (int i = 0; i < knight.MemHitCounter.Length; i++)
            knight.MemHitCounter[i] = 1;
        foreach (uint skill in knight.MemActiveSkill)
        {
            if (skill == 0) continue;
            CActSkillData data = CSingleton<COtherXMLParser>.GetInst.MemActSkillData[skill];
            data.HitColor = "FFFFFF";
            data.Distance = eDistance.Long;
        }
        Lobby.Strings((2657, "100"), (2658, "100"));
        CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = 77, soldier_code = 5001, level = 1 });
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.GuildBattleAtt][4] = 77;
        // The dungeon last chosen (whose rows the battle's formation positions and boss sizes come from), and spot 4's map, the dungeon 6000500.
        BattleWorld.NormalDungeon(1);
        DungeonBase map = new DungeonBase { DungeonID = 6000500, Type = eMapType.Normal };
        map.ResourceName[0] = "Map_DG_Forest";
        CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[6000500] = map;
        CSingleton<COtherXMLParser>.GetInst.MemBuffBaseData.Add(new CBuffBase { BuffCode = 9, EffectName = "Buff_Def", CreatePostion = "Dummy_R" });  // spot 4's buff

        Map();
        UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point4"));
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_ACK { GuildBattleDefence = Defence(40) });
        UIEventListener.Click(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle"));

        // The formation's start button asks to start on spot 4; the answer marches the party out to the battle.
        UIEventListener.Click(Part("CGUIGuildBattleFormationAttack", "InvenBG/Soldier_Promotion/Button"));
        Assert.Equal(4, BattleWorld.Sent<C2G_GUILD_BATTLE_START_REQ>(PACKET.C2G_GUILD_BATTLE_START_REQ).Pos);
        World.Answer(PACKET.C2G_GUILD_BATTLE_START_ACK, new C2G_GUILD_BATTLE_START_ACK());
        CFrameManager frames = CSingleton<CFrameManager>.GetInst;
        for (int i = 0; i < 400 && (frames.MemChangeScene || frames.GetNowSceneID() != eSceneID.Frame_GuildBattle || !CCharMngr.Get.MemCharData.ContainsKey(77)); i++)
        {
            GameObject.Find("CamRoot/CameraGroup/Main Camera");  // the battle scene's camera, as each load leaves it
            BattleWorld.Step(1);
        }
        Assert.Equal(eSceneID.Frame_GuildBattle, frames.GetNowSceneID());
    }

    [Fact]
    public void TheAttackStartsTheGuildBattleOnTheSpotsMapAndALostBattleReportsTheDefendersHpAndShowsTheLoss()
    {
        GuildBattle();
        Assert.Equal("Map_DG_Forest", CBattleManager.Get.MemMapObj.name.Split('(')[0]);
        CBattleChr defender = CCharMngr.Get.MemCharData[900];
        Assert.Equal(Common.eTeamType.Enemy, defender.MemBattleInfo.AllyType);
        Assert.Equal(defender.MemChrStatus.MemMaxHp * 0.4f, (float)defender.MemChrStatus.MemHp, 3);

        // Lost: the defenders' HP left goes to the server, and the loss shows once the occupy answer and notice are in.
        CBattleManager.Get.MemLostProc = true;
        BattleWorld.Step(1);
        C2G_GUILD_BATTLE_OCCUPY_REQ report = BattleWorld.Sent<C2G_GUILD_BATTLE_OCCUPY_REQ>(PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ);
        Assert.Equal(new[] { 4, 4 }, new[] { report.Pos, report.Type });
        Assert.Equal(new[] { 40 }, report.HpList.ToArray());
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_ACK, new C2G_GUILD_BATTLE_OCCUPY_ACK());
        BattleWorld.Step(1);
        Assert.False(Win("CGuildBattleLose").MemOpen);
        World.Answer(PACKET.C2G_GUILD_BATTLE_OCCUPY_NTF, new C2G_GUILD_BATTLE_OCCUPY_NTF { GuildOccupyInfo = 6 });
        BattleWorld.Step(1);
        Assert.True(Win("CGuildBattleLose").MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheGuildBattleGoesFromTheMarchToItsTurnsAndTheBlowsLand()
    {
        // The art's animation events play the blows out.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        try
        {
            GuildBattle();
            CBattleChr defender = CCharMngr.Get.MemCharData[900];
            float hp = defender.MemChrStatus.MemHp;
            PlayerPrefs.SetInt("AutoSkill", 0);  // the auto button turns it on (it toggles what an earlier battle left)
            UIEventListener.Click(GameObject.Find("UI Root/Camera_3/Anchor-TopRight/Battle_TopRight/Grid/1Auto"));
            // No one has to walk to a slot: the battle goes on to its turns at once (it stood still before them).
            for (int i = 0; i < 300 && defender.MemChrStatus.MemHp >= hp; i++)
                BattleWorld.Step(1);
            Assert.True(defender.MemChrStatus.MemHp < hp);
            Assert.Empty(EngineLoop.Errors);
        }
        finally
        {
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }

    [Fact]
    public void TheDailyResetMovesTheBattleTimeToTheNextDayOnce()
    {
        GuildTests.Start();
        CTimeManager clock = CSingleton<CTimeManager>.GetInst;
        CGuildBattleManager battle = CSingleton<CGuildBattleManager>.GetInst;
        clock.SetServerTime(new DateTime(2024, 5, 1, 23, 59, 50).Ticks);
        World.Answer(PACKET.C2G_GUILD_BATTLE_TIME_NTF, new C2G_GUILD_BATTLE_TIME_NTF { BattleTime = new DateTime(2024, 5, 1, 19, 0, 0), BattleEndTime = new DateTime(2024, 5, 1, 21, 0, 0) });
        clock.Update();
        Assert.Equal(new DateTime(2024, 5, 1, 19, 0, 0), battle.MemBattleTime.BattleTime);

        clock.SetServerTime(new DateTime(2024, 5, 2, 0, 0, 5).Ticks);
        clock.Update();
        clock.Update();
        Assert.Equal(new DateTime(2024, 5, 2, 19, 0, 0), battle.MemBattleTime.BattleTime);
        Assert.Equal(new DateTime(2024, 5, 2, 21, 0, 0), battle.MemBattleTime.BattleEndTime);
        Assert.Equal(new DateTime(2024, 5, 2, 23, 59, 59), battle.MemResetBattleTime);
    }

    [Fact]
    public void LeavingTheBattleMidwayGoesBackToTheTownsBattleMap()
    {
        GuildBattle();
        GameObject pause = CSingleton<CGUIBattleControl>.GetInst.PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.Find("Grid/0Pause").gameObject;
        for (int i = 0; i < 200 && !pause.activeInHierarchy; i++)
            BattleWorld.Step(1);
        UIEventListener.Click(pause);
        UIEventListener.Click(Win("CGUIBattleStopWin").MemWin.transform.Find("Btns/Exit_Btn").gameObject);
        for (int i = 0; i < 300 && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Town_0; i++)
            BattleWorld.Step(1);
        Assert.Equal(eSceneID.Frame_Town_0, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
        Assert.True(Asked(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_REQ));
        Assert.False(Asked(PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ));
        Assert.Equal(eReturnTown.None, CSingleton<CGUINaviPopupMgr>.GetInst.MemReturnTwon);
    }

    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++) { System.Threading.Thread.Sleep(10); World.Frames(1); INGUIWinMgr.GetInst.Update(); }
    }

    static byte[] Body<T>(T req) => ProtoLoader.SerializeProtoObject(req);

    [Fact]
    public void TheStandInServerKeepsTheSpotsTheGuildsTake()
    {
        GameHost host = GuildTests.Server();
        try
        {
            // Two guilds, paired by the server; the other guild takes spot 3.
            Session boss = new Session(), me = new Session();
            host.State.Handle(boss, PACKET.C2G_ACCOUNT_LOGIN_REQ, Body(new C2G_ACCOUNT_LOGIN_REQ { Account = "boss" }));
            host.State.Handle(boss, PACKET.C2G_USER_CREATE_REQ, Body(new C2G_USER_CREATE_REQ { NickName = "boss" }));
            GuildTests.Found(host.State, boss, "Wolves");
            host.State.Handle(boss, PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ, Body(new C2G_GUILD_BATTLE_OCCUPY_REQ { Pos = 3, Type = CGUIGuildBattleEnterUI_Popup.OccupyEmpty }));
            host.State.Handle(me, PACKET.C2G_ACCOUNT_LOGIN_REQ, Body(new C2G_ACCOUNT_LOGIN_REQ { Account = "me" }));
            host.State.Handle(me, PACKET.C2G_USER_CREATE_REQ, Body(new C2G_USER_CREATE_REQ { NickName = "me" }));
            GuildTests.Found(host.State, me, "Bears");

            // The player logs in; the windows are registered as the town registers them.
            GuildTests.Start(0, host.Port);
            INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
            INGUIWinFactory.Create<CNGUIGuildBattleReadyUI>("GuildBattle_ReadyUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
            INGUIWinFactory.Create<CNGUIGuildBattleEnterUI>("GuildBattle_EnterUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
            INGUIWinFactory.Create<CGUIGuildBattleEnterUI_Popup>("GuildBattle_EnterUI_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
            INGUIWinFactory.Create<CGUIGuildBattleRankPopup>("GuildBattle_RankPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
            GuildTests.LogIn(() => CSingleton<CGuildManager>.GetInst.HaveGuild());

            // Info: the server's battle hours, the player's defence not in yet; the map: spot 3 is the other guild's, with its 10 points.
            CSingleton<ServerManager>.GetInst.SendGuildBattleInfo();
            Until(() => Win("CNGUIGuildBattleReadyUI").MemOpen);
            Assert.False(Part("CNGUIGuildBattleReadyUI", "Body/Member/Join_Mark").activeSelf);
            Assert.Equal("20:00 ~ 22:00", Text("CNGUIGuildBattleReadyUI", "Body/Time/Value_Text"));
            UIEventListener.Click(Part("CNGUIGuildBattleReadyUI", "Body/Btn/Btn_Enter"));
            Until(() => Win("CNGUIGuildBattleEnterUI").MemOpen);
            Assert.Equal("10", Text("CNGUIGuildBattleEnterUI", "Score/Enemy_Text"));
            Assert.True(Part("CNGUIGuildBattleEnterUI", "Map/Point3/Enemy").activeSelf);

            // Spot 3 holds no defender: the player takes it, and the map shows it as the guild's.
            UIEventListener.Click(Part("CNGUIGuildBattleEnterUI", "Map/Point3"));
            Until(() => Win("CGUIGuildBattleEnterUI_Popup").MemOpen);
            Assert.Equal("Lv.1 boss", Text("CGUIGuildBattleEnterUI_Popup", "Body/Name/Name_Text"));
            UIEventListener.Click(Part("CGUIGuildBattleEnterUI_Popup", "Body/Btn_Battle"));
            Until(() => Part("CNGUIGuildBattleEnterUI", "Map/Point3/Ally").activeSelf);
            Assert.True(Part("CNGUIGuildBattleEnterUI", "Map/Point3/Ally").activeSelf);
            Assert.False(Win("CGUIGuildBattleEnterUI_Popup").MemOpen);
            Assert.Equal(8, CSingleton<CGuildBattleManager>.GetInst.MemOccupyInfo);

            // Both guilds have 10 points now: the player's guild shares the first rank.
            CSingleton<ServerManager>.GetInst.SendGuildBattleRank();
            Until(() => Win("CGUIGuildBattleRankPopup").MemOpen);
            Assert.Equal("1", Text("CGUIGuildBattleRankPopup", "Body/Rank_Text"));
        }
        finally
        {
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }
}
