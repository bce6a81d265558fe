// Town and siege (warfare): the opponent found, the start answer loading the siege battle, the battle
// running to its end (the time limit) and the result windows.
using System;
using System.Threading;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class WarfareTests
{
    static IFrameBattle Battle { get { return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle; } }

    /// <summary>
    /// The battle's world with the player's knight (pk 77) in the siege attack formation, the siege table
    /// for level 3 and the lobby's duel window; the search answer finds Ann (level 3) defending with a goblin.
    /// </summary>
    static void Found()
    {
        BattleWorld.Scene();
        // The downloaded table's siege damage rates (percent), which the battle reads as numbers.
        Lobby.Strings((2655, "100"), (2656, "100"), (2657, "100"), (2658, "100"));
        BattleWorld.Character(5001, "Knight", 3000, 400);
        BattleWorld.Character(1, "Goblin", 10, 1);
        BattleWorld.Soldier(77, 5001, 4);
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownAtt][4] = 77;
        // A catapult (weapon 1, code 9011) in the first siege weapon slot.
        BattleWorld.Character(9011, "Catapult", 500, 50).MemType = eMercenaryType.Siege;
        CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Add(9010);
        CSingleton<CTownUnitManager>.GetInst.SetAttUnitList(new System.Collections.Generic.List<ServerNet.MsSql.CTblSiegeAtkWeapon> { new ServerNet.MsSql.CTblSiegeAtkWeapon { siegeatkweapon_pk = 66, siegeatkweapon_code = 1, enchant = 1, advance = 1 } });
        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[0] = 1;
        // Siege weapons' models go by their code.
        Transform catapult = (Resources.Load("Charactor/9011") as GameObject).transform;
        foreach (string dummy in new[] { "Dummy_R", "Dummy_SHADOW", "Dummy_ID", "Dummy_DAMAGE" })
            catapult.Find(dummy);
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 3;
        CSingleton<COtherXMLParser>.GetInst.MemSiegeInfoData[3] = new CSiegeInfoData { UserLevel = 3, GateHp = 100, GateDef = 1, ReSerchGold = 300 };
        // As the lobby registers it.
        INGUIWinFactory.Create<CGUIMatchDuelInfo>("Match_DuelInfo", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        World.Answer(PACKET.C2G_SIEGE_FINDBATTLE_ACK, new C2G_SIEGE_FINDBATTLE_ACK
        {
            MatchUser_Defence = new SiegeData { User_PK = 90, User_Name = "Ann", User_Level = 3, User_Score = 1500, User_Gold = 4000, Soldier = { new Defence_SoldierData { Place = 4, PK = 501, Code = 1, Level = 1 } } },
        });
    }

    [Fact]
    public void TheFoundTownsBattleRunsOutOfTimeAndShowsTheLoss()
    {
        Found();
        INGUIWin duel = INGUIWinMgr.GetInst.FindWindow("CGUIMatchDuelInfo");
        Assert.True(duel.MemOpen);
        Assert.Equal("Lv.3 Ann", Lobby.Text(duel, "Body/UserInfo/Name"));
        Assert.Equal("1,500", Lobby.Text(duel, "Body/UserInfo/Grid_Info/0_Info/Label"));
        Assert.Equal("100", Lobby.Text(duel, "Body/UserInfo/Grid_Info/1_Info/Label"));

        // The start answer loads the siege: the knight, the defender's goblin and the gate stand in it.
        World.Answer(PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK());
        EngineLoop.Paced = false;
        try
        {
            for (int i = 0; i < 200 && (Battle == null || Battle.MemLoadLv != eBattleProc.ATTACK); i++)
                BattleWorld.Step(1);
            Assert.Equal(eSceneID.Frame_Warfare, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
            Assert.Equal(eTeamType.Ally, CCharMngr.Get.MemCharData[77].MemBattleInfo.AllyType);
            Assert.Equal(eTeamType.Enemy, CCharMngr.Get.MemCharData[501].MemBattleInfo.AllyType);
            Assert.Contains(CCharMngr.Get.MemCharData.Values, c => c.MemBattleInfo.TypeBattleObj == eTypeBattleObj.Wall && c.MemChrStatus.MemMaxHp == 100);
            Assert.Contains(CCharMngr.Get.MemCharData.Values, c => c.MemBattleInfo.TypeBattleObj == eTypeBattleObj.Weapon && c.MemBattleInfo.AllyType == eTeamType.Ally);

            // The battle lasts Define.WarfareEndTIME seconds: then it is lost and the result asked for.
            for (int i = 0; i < 6000 && !Lobby.WasSent(PACKET.C2G_SIEGE_ENDBATTLE_REQ); i++)
                BattleWorld.Step(1);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
        Assert.True(CBattleManager.Get.MemSecond >= Define.WarfareEndTIME);
        C2G_SIEGE_ENDBATTLE_REQ req = Lobby.Sent<C2G_SIEGE_ENDBATTLE_REQ>(PACKET.C2G_SIEGE_ENDBATTLE_REQ);
        Assert.False(req.Victory);
        Assert.Equal(90, req.DefenceUserPK);

        World.Answer(PACKET.C2G_SIEGE_ENDBATTLE_ACK, new C2G_SIEGE_ENDBATTLE_ACK { ChangeGold = 1200, ChangeScore = 950, ChangeMaterialItem = new SMaterialItemData() });
        BattleWorld.Step(2);
        INGUIWin lose = INGUIWinMgr.GetInst.FindWindow("CWarfareLose");
        Assert.True(lose.MemOpen);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CWarfareReward").MemOpen);
        Assert.Equal("1200", Lobby.Text(lose, "Body/Gold/Text"));
        Assert.Equal("950", Lobby.Text(lose, "Body/Score/Text"));
        Assert.Equal(1200, (int)CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Equal(950, CSingleton<CMatchData>.GetInst.MemScore);

        // OK goes back through the lobby's loading frame.
        UIEventListener.Click(lose.MemWin.transform.Find("Body/Btn_OK").gameObject);
        for (int i = 0; i < 100 && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Load; i++)
            BattleWorld.Step(1);
        Assert.Equal(eSceneID.Frame_Load, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
    }

    [Fact]
    public void TheGateFallingWinsTheSiegeAndTheRewardShowsItsStars()
    {
        Found();
        World.Answer(PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK());
        EngineLoop.Paced = false;
        try
        {
            for (int i = 0; i < 200 && (Battle == null || Battle.MemLoadLv != eBattleProc.ATTACK); i++)
                BattleWorld.Step(1);
            // The gate's last hit (the art's hit events are not there): its HP gone, it falls.
            CBattleChr gate = null;
            foreach (CBattleChr chr in CCharMngr.Get.MemCharData.Values)
                if (chr.MemBattleInfo.TypeBattleObj == eTypeBattleObj.Wall) gate = chr;
            gate.MemChrStatus.MemHp = 0;
            gate.CheckDie();
            Assert.Equal(4, CBattleManager.Get.MemNextWave);
            BattleWorld.Step(1);

            // No soldier of the player's fell: three stars.
            C2G_SIEGE_ENDBATTLE_REQ req = Lobby.Sent<C2G_SIEGE_ENDBATTLE_REQ>(PACKET.C2G_SIEGE_ENDBATTLE_REQ);
            Assert.True(req.Victory);
            Assert.Equal(3, req.Star);

            World.Answer(PACKET.C2G_SIEGE_ENDBATTLE_ACK, new C2G_SIEGE_ENDBATTLE_ACK { ChangeGold = 5200, ChangeScore = 1100, Star = 3, ChangeMaterialItem = new SMaterialItemData() });
            INGUIWin reward = INGUIWinMgr.GetInst.FindWindow("CWarfareReward");
            // The fade out, the allies' victory view, then the reward.
            for (int i = 0; i < 300 && !reward.MemOpen; i++)
                BattleWorld.Step(1);
            Assert.True(reward.MemOpen);
            Assert.Equal(6, Battle.MemWinProc);
            Assert.Equal("5200", Lobby.Text(reward, "Body/Gold/Text"));
            Assert.Equal("1100", Lobby.Text(reward, "Body/Score/Text"));
            Assert.True(reward.MemWin.transform.Find("Body/Star/Star2").gameObject.activeSelf);
            Assert.False(INGUIWinMgr.GetInst.FindWindow("CWarfareLose").MemOpen);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
    }

    [Fact]
    public void ADefenderBehindTheSiegeWeaponAndTheGateHealsByItsDeathBuffWhenTheKnightFalls()
    {
        Found();
        World.Answer(PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK());
        for (int i = 0; i < 200 && !CCharMngr.Get.MemCharData.ContainsKey(501); i++)
            BattleWorld.Step(1);

        // The siege weapon and the gate stand between the knight and the defender's goblin, whose
        // death buff gives back half its HP when a soldier of the other side falls.
        CBattleChr goblin = CCharMngr.Get.MemCharData[501];
        goblin.MemBuffList.Add(new BuffBase { MemID = (uint)eBuffList.BUFF_DEATH, BuffValue = 5000, MemTurn = 2 });
        goblin.MemChrStatus.MemHp = 1f;
        CCharMngr.Get.MemCharData[77].MemChrStatus.MemHp = 0f;
        CBuffManager.Get.EndDamageBuff(77);
        // Half of its 10 HP back.
        Assert.Equal(6f, goblin.MemChrStatus.MemHp);
    }

    [Fact]
    public void TheMatchLobbySearchesOnlyWithAKeyATownSentOutAndTheGoldForIt()
    {
        GuildTests.Start();
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        player.MemPlayerData.Level = 3;
        CSingleton<COtherXMLParser>.GetInst.MemSiegeInfoData[3] = new CSiegeInfoData { UserLevel = 3, GateHp = 100, GateDef = 1, ReSerchGold = 300 };
        CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Add(new CSiegeRank_Degred { Index = 1, MinValue = 0, MaxValue = 5000, Name = { [(int)eStringType.en] = "Bronze" } });
        // The star goals the user data names (none reached yet).
        CSingleton<COtherXMLParser>.GetInst.MemStarData[int.MaxValue] = new CStarData { ID = int.MaxValue, MaxValue = 10 };
        // As the lobby registers it; no file names its opener, so it is opened as the siege data shows it (idle).
        INGUIWinFactory.Create<CGUIMatchLobby>("Match_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchLobby", 0);
        INGUIWin lobby = INGUIWinMgr.GetInst.FindWindow("CGUIMatchLobby");
        Assert.True(lobby.MemOpen);
        Assert.Equal("Bronze", Lobby.Text(lobby, "RightView/RightSerch/SiegeInfo/RankMark/Label"));
        GameObject search = lobby.MemWin.transform.Find("RightView/RightSerch/Name_Serch/Img_Serch").gameObject;

        // No siege key; then no town sent out: refused.
        UIEventListener.Click(search);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1779), GuildTests.PopupBody());
        player.MemPlayerData.SiegeKeyValue = 1;
        UIEventListener.Click(search);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1778), GuildTests.PopupBody());

        // The town is sent out: the lobby shows it in progress.
        World.Answer(PACKET.C2G_SIEGE_SEND_ACK, new C2G_SIEGE_SEND_ACK { EndTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddHours(1), MinGold = 100, MaxGold = 900 });
        Assert.Equal(CMatchData.eMatchState.SEND, CSingleton<CMatchData>.GetInst.GetMatchState);
        Assert.True(lobby.MemWin.transform.Find("LeftView/LeftProgress").gameObject.activeSelf);

        // A search costs 300 gold: with 100 nothing goes out, with 500 the search is sent.
        player.PlayerGold = 100;
        UIEventListener.Click(search);
        Assert.False(Lobby.WasSent(PACKET.C2G_SIEGE_FINDBATTLE_REQ));
        player.PlayerGold = 500;
        UIEventListener.Click(search);
        Assert.True(Lobby.WasSent(PACKET.C2G_SIEGE_FINDBATTLE_REQ));
    }

    [Fact]
    public void TheSentTownComesBackWithItsGoldOrIsCalledBackToAWait()
    {
        GuildTests.Start();
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 3;
        CSingleton<COtherXMLParser>.GetInst.MemSiegeInfoData[3] = new CSiegeInfoData { UserLevel = 3, ReSerchGold = 300 };
        CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Add(new CSiegeRank_Degred { Index = 1, MinValue = 0, MaxValue = 5000 });
        CSingleton<COtherXMLParser>.GetInst.MemStarData[int.MaxValue] = new CStarData { ID = int.MaxValue, MaxValue = 10 };
        // As the lobby registers them.
        INGUIWinFactory.Create<CGUIMatchLobby>("Match_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMatchCompletePopup>("MatchCompletePopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        CMatchData match = CSingleton<CMatchData>.GetInst;
        World.Answer(PACKET.C2G_SIEGE_SEND_ACK, new C2G_SIEGE_SEND_ACK { EndTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddHours(1), MinGold = 100, MaxGold = 900 });
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchLobby", 1);
        INGUIWin lobby = INGUIWinMgr.GetInst.FindWindow("CGUIMatchLobby");
        Assert.True(lobby.MemWin.transform.Find("LeftView/LeftProgress").gameObject.activeSelf);

        // Back with its gold: the gold is the player's, the lobby idle again and the completion shown.
        World.Answer(PACKET.C2G_SIEGE_COMPLETE_ACK, new C2G_SIEGE_COMPLETE_ACK { Gold = 7300 });
        Assert.Equal(7300, (int)CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Equal(CMatchData.eMatchState.NONE, match.GetMatchState);
        Assert.True(INGUIWinMgr.GetInst.FindWindow("CGUIMatchCompletePopup").MemOpen);
        Assert.True(lobby.MemWin.transform.Find("LeftView/RightIdle").gameObject.activeSelf);
        Assert.Equal(0, match.SaveGoldValue());

        // Sent again and called back: a new send-out waits until the standby time.
        World.Answer(PACKET.C2G_SIEGE_SEND_ACK, new C2G_SIEGE_SEND_ACK { EndTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddHours(1), MinGold = 100, MaxGold = 900 });
        World.Answer(PACKET.C2G_SIEGE_CANCLE_ACK, new C2G_SIEGE_CANCLE_ACK { StandbyTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddMinutes(30) });
        INGUIWinMgr.GetInst.Update();
        Transform idle = lobby.MemWin.transform.Find("LeftView/RightIdle");
        Assert.True(idle.Find("ReDispatch_Text").gameObject.activeSelf);
        Assert.False(idle.Find("Dispatch_Text").gameObject.activeSelf);
        UIEventListener.Click(idle.Find("Img_Serch").gameObject);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1596), GuildTests.PopupBody());
    }

    [Fact]
    public void TheSiegeMainSearchesOnlyWithADefenceAndAHundredGold()
    {
        GuildTests.Start();
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        CSingleton<CMatchData>.GetInst.MatchAttCount = 1;
        // The VIP table's siege count row (three a day at VIP 0).
        CSingleton<COtherXMLParser>.GetInst.MemVipData[(int)eVipContents.eSigeCount] = new[] { new CVipData { Type = (int)eVipContents.eSigeCount, Value = 3 } };
        CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Add(new CSiegeRank_Degred { Index = 1, MinValue = 0, MaxValue = 5000 });
        // As the lobby registers it; the quest navigation and the town tutorial open it by name.
        INGUIWinFactory.Create<CGUIMatchMain>("Siege_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchMain");
        INGUIWin main = INGUIWinMgr.GetInst.FindWindow("CGUIMatchMain");
        Assert.True(main.MemOpen);
        // Attacks left of the day's three.
        Assert.Equal("2/3", Lobby.Text(main, "RightBG/Name/Number_Text"));
        // No opponent searched yet: the search panel shows.
        Assert.True(main.MemWin.transform.Find("RightBG/UserSerch").gameObject.activeSelf);
        GameObject search = main.MemWin.transform.Find("RightBG/UserSerch/Sprite").gameObject;

        // No soldier defends the town: refused.
        UIEventListener.Click(search);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(943), GuildTests.PopupBody());

        // With a defender, a search needs 100 gold.
        CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = 77, soldier_code = 5001, level = 1 });
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 77;
        player.PlayerGold = 99;
        UIEventListener.Click(search);
        Assert.False(Lobby.WasSent(PACKET.C2G_SIEGE_FINDBATTLE_REQ));
        player.PlayerGold = 100;
        UIEventListener.Click(search);
        Assert.True(Lobby.WasSent(PACKET.C2G_SIEGE_FINDBATTLE_REQ));
    }

    [Fact]
    public void TheSiegeMainStartsNoAttackOnceTheDaysAttacksAreUsed()
    {
        Found();
        // A found town waits on the screen, and all three of the day's attacks are used (VIP 0).
        CSingleton<CMatchData>.GetInst.SerchTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddMinutes(10);
        CSingleton<CMatchData>.GetInst.MatchAttCount = 3;
        CSingleton<COtherXMLParser>.GetInst.MemVipData[(int)eVipContents.eSigeCount] = new[] { new CVipData { Type = (int)eVipContents.eSigeCount, Value = 3 } };
        CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Add(new CSiegeRank_Degred { Index = 1, MinValue = 0, MaxValue = 5000 });
        // Found's soldier also defends the town.
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 77;
        // As the lobby registers them.
        INGUIWinFactory.Create<CGUIMatchMain>("Siege_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMatchFormationAttack>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchMain");
        INGUIWin main = INGUIWinMgr.GetInst.FindWindow("CGUIMatchMain");
        Assert.Equal("0/3", Lobby.Text(main, "RightBG/Name/Number_Text"));

        UIEventListener.Click(main.MemWin.transform.Find("RightBG/Battle_User/Btn").gameObject);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CGUIMatchFormationAttack").MemOpen);
        // One attack left: the attack formation opens.
        CSingleton<CMatchData>.GetInst.MatchAttCount = 2;
        UIEventListener.Click(main.MemWin.transform.Find("RightBG/Battle_User/Btn").gameObject);
        Assert.True(INGUIWinMgr.GetInst.FindWindow("CGUIMatchFormationAttack").MemOpen);
    }

    [Fact]
    public void TheDefenceFormationSendsTheTownOutOnlyWithSoldiersAndAWeaponAndTheAnswerClosesIt()
    {
        // The battle's world holds the formation bonus rows the window reads.
        BattleWorld.Scene();
        CSingleton<CStringManager>.GetInst.SelectLanguage(eStringType.en);
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // As the lobby registers it; the send-out time popup opens it with its choice (2 to 4).
        INGUIWinFactory.Create<CGUIMatchFormationDefence>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence", 3);
        INGUIWin defence = INGUIWinMgr.GetInst.FindWindow("CGUIMatchFormationDefence");
        Assert.True(defence.MemOpen);
        GameObject save = defence.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject;

        UIEventListener.Click(save);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(950), GuildTests.PopupBody());
        CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = 77, soldier_code = 5001, level = 1 });
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 77;
        UIEventListener.Click(save);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(953), GuildTests.PopupBody());
        Assert.False(Lobby.WasSent(PACKET.C2G_SIEGE_SEND_REQ));

        CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[0] = 1;
        UIEventListener.Click(save);
        Assert.Equal(3, Lobby.Sent<C2G_SIEGE_SEND_REQ>(PACKET.C2G_SIEGE_SEND_REQ).SendType);

        World.Answer(PACKET.C2G_SIEGE_SEND_ACK, new C2G_SIEGE_SEND_ACK { EndTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddHours(8), MinGold = 100, MaxGold = 900 });
        Assert.False(defence.MemOpen);
        Assert.Equal(CMatchData.eMatchState.SEND, CSingleton<CMatchData>.GetInst.GetMatchState);
        Assert.Equal(100, CSingleton<CMatchData>.GetInst.SaveGoldValue());
    }

    [Fact]
    public void TheAttackFormationStartsTheSiegeOnlyWithAKeySoldiersAndASiegeWeapon()
    {
        Found();
        CSingleton<CTimeManager>.GetInst.SetServerTime(new System.DateTime(2024, 5, 1, 12, 0, 0).Ticks);
        // As the lobby registers it.
        INGUIWinFactory.Create<CGUIMatchFormationAttack>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWin duel = INGUIWinMgr.GetInst.FindWindow("CGUIMatchDuelInfo");
        UIEventListener.Click(duel.MemWin.transform.Find("Body/Button_Attack").gameObject);
        INGUIWin formation = INGUIWinMgr.GetInst.FindWindow("CGUIMatchFormationAttack");
        Assert.True(formation.MemOpen);
        Assert.False(duel.MemOpen);
        GameObject start = formation.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject;
        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[0] = 0;

        UIEventListener.Click(start);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(1779), GuildTests.PopupBody());
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue = 1;
        UIEventListener.Click(start);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(952), GuildTests.PopupBody());
        Assert.False(Lobby.WasSent(PACKET.C2G_SIEGE_STARTBATTLE_REQ));

        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[0] = 1;
        UIEventListener.Click(start);
        Assert.True(Lobby.WasSent(PACKET.C2G_SIEGE_STARTBATTLE_REQ));
    }

    [Fact]
    public void AStartRefusedForStaminaClosesTheFormationAndSaysSo()
    {
        Found();
        INGUIWinFactory.Create<CGUIMatchFormationAttack>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationAttack", null);
        World.Answer(PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK { Result = (int)ERR_CODE.MATCH_STAAMINA_FAIL });
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CGUIMatchFormationAttack").MemOpen);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2190), GuildTests.PopupBody());
        Assert.False(CSingleton<CFrameManager>.GetInst.MemChangeScene);
    }

    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++) { Thread.Sleep(10); World.Frames(1); }
    }

    static void Request<T>(GameHost host, Session session, PACKET packet, T body) =>
        host.State.Handle(session, packet, ProtoLoader.SerializeProtoObject(body));

    [Fact]
    public void TheStandInServerFindsATownSentOutAndPaysTheSiegesWin()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            // Ann leaves her defence and sends her town out; the player has an account.
            Session ann = new Session(), me = new Session();
            Request(host, ann, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "ann" });
            Request(host, ann, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "ann" });
            Request(host, ann, PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { First = true, Wave1 = { 0, 0, 0, 0, 555 } });
            Request(host, ann, PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = 2 });
            Request(host, me, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "me" });
            Request(host, me, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "me" });

            GuildTests.Start(0, host.Port);
            foreach (string list in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
                GuildTests.Scroll("ChatWin", list);
            INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
            CSingleton<COtherXMLParser>.GetInst.MemSiegeInfoData[1] = new CSiegeInfoData { UserLevel = 1, GateHp = 100, ReSerchGold = 300 };
            // The win's siege stone, as the client's item table has it.
            InvenWorld.ItemRows((15001, eItemType.eSiegestone, 0, 10));
            INGUIWinFactory.Create<CGUIMatchDuelInfo>("Match_DuelInfo", 2, UIAnchor.Side.Center, eWinType.Popup, true);
            CServerConverter server = GameObject.Find("ServerManager").GetComponent<CServerConverter>();
            server.SocketConnect();
            Until(() => server.GetClient.IsConnect);
            CSingleton<ServerManager>.GetInst.SendAccountLoginReq("me", "");
            Until(() => CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick == "me");

            // The search finds Ann's town, out for two hours (the first SiegeTime row) from 100 gold.
            CSingleton<ServerManager>.GetInst.SendMatchSerch();
            INGUIWin duel = INGUIWinMgr.GetInst.FindWindow("CGUIMatchDuelInfo");
            Until(() => duel.MemOpen);
            Assert.Equal("Lv.1 ann", Lobby.Text(duel, "Body/UserInfo/Name"));
            Assert.Equal(100, CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.Gold);

            // The battle starts (the loading frame is asked for) and its win takes the gold Ann gathered; the search took its gold.
            CSingleton<ServerManager>.GetInst.MatchStart();
            Until(() => CSingleton<CFrameManager>.GetInst.MemChangeScene);
            Assert.True(CSingleton<CFrameManager>.GetInst.MemChangeScene);
            CSingleton<ServerManager>.GetInst.SendWarfareRewardReq(true, 100f, 0, 0, 3);
            Until(() => CSingleton<CMatchData>.GetInst.MemScore == GameState.WinScore);
            Assert.Equal(GameState.WinScore, CSingleton<CMatchData>.GetInst.MemScore);
            Assert.Equal(GameState.StartGold - host.State.Tables.GetSiegeInfo(1).ReSerchGold + 100, (int)CSingleton<CPlayerManager>.GetInst.PlayerGold);

            // Ann's town was robbed of that gold: a second search shows it with nothing left to take.
            CSingleton<ServerManager>.GetInst.SendMatchSerch();
            Until(() => CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.Gold == 0);
            Assert.Equal(0, CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.Gold);
        }
        finally
        {
            host.Stop();
        }
    }

    [Fact]
    public void TheIntroSiegeBuildsItsLineUpAndItsTalkStepsFindEveryUnit()
    {
        BattleWorld.Scene();
        Lobby.Strings((2655, "100"), (2656, "100"), (2657, "100"), (2658, "100"));
        foreach (uint code in new uint[] { 1063, 1093, 1103, 1123, 1173, 1183, 1193 })
            BattleWorld.Character(code, "S" + code, 100, 10);
        BattleWorld.Character(9021, "Garrison", 100, 1).MemType = eMercenaryType.Garrison;
        Transform garrison = (Resources.Load("Charactor/9021") as GameObject).transform;
        foreach (string dummy in new[] { "Dummy_R", "Dummy_SHADOW", "Dummy_ID", "Dummy_DAMAGE" })
            garrison.Find(dummy);
        CSingleton<COtherXMLParser>.GetInst.MemSiegeInfoData[5] = new CSiegeInfoData { UserLevel = 5, GateHp = 1 };
        // The intro's soldiers are of level 40, past the first bonus table's 30.
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBonusStatusData2.Add(new MercenaryBonusStatus2 { MemRank = 1, MemType = eMercenaryType.Dealer });
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial = 0;
        CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = WarfareTutorial.eNULL;

        // As the title sends a new user: the intro's load, then its siege.
        Type introLoad = typeof(CFrameManager).Assembly.GetType("CFrameLoad_IntroWarfare");
        typeof(CFrameManager).GetMethod("ChangeSceneClass").MakeGenericMethod(introLoad).Invoke(CSingleton<CFrameManager>.GetInst, new object[] { eSceneID.Frame_Load, true, eSceneEffectType.FideInOut, 0.1f, 0f });
        EngineLoop.Paced = false;
        try
        {
            for (int i = 0; i < 600 && CSingleton<CWarfareTutorialManager>.GetInst.TurorialState != WarfareTutorial.ePREV_BATTLE; i++)
                BattleWorld.Step(1);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
        Assert.Equal(WarfareTutorial.ePREV_BATTLE, CSingleton<CWarfareTutorialManager>.GetInst.TurorialState);
        Assert.True(CBattleManager.Get.MemIntroBattle);
        foreach (long ally in new long[] { 1, 2, 3, 4, 5 })
            Assert.Equal(eTeamType.Ally, CCharMngr.Get.MemCharData[ally].MemBattleInfo.AllyType);
        foreach (long enemy in new long[] { 201, 202, 203, 204 })
            Assert.Equal(eTeamType.Enemy, CCharMngr.Get.MemCharData[enemy].MemBattleInfo.AllyType);
        Assert.Equal(eTypeBattleObj.Weapon, CCharMngr.Get.MemCharData[303].MemBattleInfo.TypeBattleObj);
        // The talk step before the battle leaves the first garrison one hit from falling.
        Assert.Equal(1f, (float)CCharMngr.Get.MemCharData[304].MemChrStatus.MemHp);
        Assert.Empty(EngineLoop.Errors);
    }
}
