// Town and siege (warfare): the opponent found, the start answer loading the siege battle, the battle
// running to its end (the time limit) and the result windows.
using Common;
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
    public void AStartRefusedForStaminaClosesTheFormationAndSaysSo()
    {
        Found();
        INGUIWinFactory.Create<CGUIMatchFormationAttack>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, false);
        World.Answer(PACKET.C2G_SIEGE_STARTBATTLE_ACK, new C2G_SIEGE_STARTBATTLE_ACK { Result = (int)ERR_CODE.MATCH_STAAMINA_FAIL });
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2190), GuildTests.PopupBody());
        Assert.False(CSingleton<CFrameManager>.GetInst.MemChangeScene);
    }
}
