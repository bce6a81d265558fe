using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using Xunit;

public class DungeonTests
{
    [Fact]
    public void EnterAnswerLoadsTheBattleWithTheDungeonsMonstersAndTheFormation()
    {
        BattleWorld.Scene();
        BattleWorld.Character(1, "Goblin", 100, 10);
        BattleWorld.Character(5001, "Knight", 300, 40);
        BattleWorld.Soldier(77, 5001, 4);
        BattleWorld.NormalDungeon(1);

        BattleWorld.EnterBattle();

        Common.sBattleReward reward = CSingleton<DungeonDataMgr>.GetInst.MemRewardData;
        Assert.Equal(150, reward.MemGainGold);
        Assert.Equal(300, reward.MemRewardGold);
        Assert.Equal(Common.eSceneID.Frame_Battle, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
        Assert.Equal("CFrameBattle", CSingleton<CFrameManager>.GetInst.GetNowScene().GetType().Name);
        Assert.Equal(Common.eBattleType.Normal, CBattleManager.Get.MemBattleType);
        Assert.NotNull(CBattleManager.Get.MemMapObj);
        Assert.Equal(Common.eTeamType.Enemy, CCharMngr.Get.MemCharData[1000000].MemBattleInfo.AllyType);
        Assert.Equal(Common.eTeamType.Ally, CCharMngr.Get.MemCharData[77].MemBattleInfo.AllyType);
        Assert.Equal(2, CCharMngr.Get.MemCharData.Count);
    }

    [Fact]
    public void FailedEnterAnswerReloadsTheLobbyAndAllowsAnotherTry()
    {
        BattleWorld.Scene();
        CSingleton<ServerManager>.GetInst.MemDunEnterSendable = false;
        World.Answer(PACKET.C2G_DUNGEON_ENTER_ACK, new C2G_DUNGEON_ENTER_ACK { Result = (int)ERR_CODE.NO_DATA, EnterInfo = new SDungeonEnterInfo() });
        Assert.True(CSingleton<ServerManager>.GetInst.MemDunEnterSendable);
        Assert.Equal("CFrameLoad_Lobby", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
    }

    [Fact]
    public void ClearAnswerTakesGoldLevelExpDailyCountsAndTheClearRecord()
    {
        BattleWorld.Scene();
        BattleWorld.NormalDungeon(1);
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        player.Gold = 1200;
        player.Level = 3;
        World.Answer(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, BattleWorld.ClearAnswer(1500, 4, 35));
        Assert.Equal(1500, (int)player.Gold);
        Assert.Equal(4, (int)player.Level);
        Assert.Equal(35, (int)player.Exp);
        Assert.Equal(new[] { 2, 1 }, CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt);
        Assert.True(player.MemClearDungoenData.ContainsKey((int)BattleWorld.Dungeon));
        Assert.Equal(BattleWorld.Dungeon + 1, (uint)CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum);
    }

    [Fact]
    public void HellResetAnswerClearsOnlyTheHellMapsCountsAndTakesTheCash()
    {
        BattleWorld.Scene();
        INGUIWinFactory.Create<CGUIHellDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, Common.eWinType.Window, true);
        Dictionary<int, Common.SClearDungoen> clears = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData;
        clears[5001] = new Common.SClearDungoen(1, 7, 5001, 3, 2, 0, new System.DateTime());
        clears[1101001] = new Common.SClearDungoen(1, 8, 1101001, 3, 2, 0, new System.DateTime());

        World.Answer(PACKET.C2G_HELL_DUNGEON_INIT_ACK, new C2G_HELL_DUNGEON_INIT_ACK { ChangeCash = 50, NextSpendCash = 100, HallInitCount = 1 });

        Assert.Equal(0, (int)clears[5001].Clearcount);
        Assert.Equal(2, (int)clears[1101001].Clearcount);
        Assert.Equal(50, (int)CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Assert.Equal(100, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);
        Assert.Equal(1, CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount);
    }

    [Fact]
    public void DestinyTowerClearAnswerKeepsTheFloorAndAFailureGoesBackToTheLobby()
    {
        BattleWorld.Scene();
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        player.MemDestinyTowerList = new List<SDestinyTower>();
        World.Answer(PACKET.C2G_DESTINYTOWER_CLEAR_ACK, new C2G_DESTINYTOWER_CLEAR_ACK
        {
            UserLevel = 5, DastinyTowerData = new SDestinyTower { mapid = 8000001 },
            SoldierData = new SSoldierData(), ItemData = new SItemData(), MaterialItem = new SMaterialItemData(),
        });
        Assert.Equal(8000001, player.MemDestinyTowerList[0].mapid);
        Assert.Null(CSingleton<CFrameManager>.GetInst.GetNextSceneClass());

        World.Answer(PACKET.C2G_DESTINYTOWER_CLEAR_ACK, new C2G_DESTINYTOWER_CLEAR_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.Equal("CFrameLoad_Lobby", CSingleton<CFrameManager>.GetInst.GetNextSceneClass().GetType().Name);
    }
}
