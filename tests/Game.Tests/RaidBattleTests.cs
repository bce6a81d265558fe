// The raid: the room window (the boss, the party, entering and claiming the reward) and the raid battle
// from the start answer through the formation's march to its end and result.
using System;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class RaidBattleTests
{
    static IFrameBattle Battle { get { return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle; } }

    static SRaidRoomInfo Room(int hp, int seconds = 20, int state = 0, bool entered = false) => new SRaidRoomInfo
    {
        RoomPK = 41, BC = 1000001, LV = 5, HP = hp, MaxHP = 100000, EndTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(seconds),
        FindUserName = "Ann", FindUserLv = 30, JoinMaxFriend = 2, JoinMaxValue = 10, EnterKeyValue = 1, RoomState = state, EnterState = entered,
    };

    /// <summary>The lobby frame's part in a scene change: its windows go (as CFrameLobby.Release clears them).</summary>
    class LobbyFrame : IFrameBase
    {
        public override void Release() { INGUIWinMgr.GetInst.SceneWindowClear(); }
    }

    /// <summary>
    /// The battle's world in the lobby: the player (pk 7) leads with a knight in the raid formation and holds
    /// five keys; the lobby's raid room and raid formation windows are registered.
    /// </summary>
    static void Lobby7()
    {
        BattleWorld.Scene();
        BattleWorld.Character(5001, "Knight", 3000, 400);
        BattleWorld.Character(1000001, "Dragon", 100000, 10);
        BattleWorld.Soldier(77, 5001, 4);
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.RaidDun][4] = 77;
        CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID = 77;
        CSingleton<COtherXMLParser>.GetInst.MemRaidBaseData[1000001] = new CRaidBaseData { BossCode = 1000001, BossLv = 5 };
        CSingleton<CPlayerManager>.GetInst.PlayerKey = 5;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<LobbyFrame>(eSceneID.Frame_Lobby, false, eSceneEffectType.FideInOut, 0f, 0f);
        for (int i = 0; i < 300 && (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Lobby || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
            BattleWorld.Step(1);
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk = 7;
        Lobby.Scroll3("Raid_BattleReadyUI", "Body_Ready/Scroll", typeof(CGUIRaidFriend_Bar));
        INGUIWinFactory.Create<CGUIRaidBossBattleWin>("Raid_BattleReadyUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIRaidFormationAttack>("BattleReadyWin_Raid", 2, UIAnchor.Side.Center, eWinType.Window, true);
    }

    static SRaidRankInfo Rank(long pk, int count, int damage) => new SRaidRankInfo { UserPK = pk, AttCount = count, DamageValue = damage };

    [Fact]
    public void TheRoomWindowShowsTheBossAndLetsOnlyAPlaceInThePartyFight()
    {
        Lobby7();
        // A full party (two of two) the player is not in.
        World.Answer(PACKET.C2G_RAID_SEARCH_DETAIL_ACK, new C2G_RAID_SEARCH_DETAIL_ACK { RaidRoomInfo = Room(60000), RankList = { Rank(3, 2, 9000), Rank(4, 1, 500) } });
        INGUIWin room = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossBattleWin");
        Assert.True(room.MemOpen);
        Assert.Equal("60000", Lobby.Text(room, "RaidBossInfo/HPGauge/Text_Value_2"));
        Assert.Equal("/100000", Lobby.Text(room, "RaidBossInfo/HPGauge/Text_Value_1"));
        Assert.StartsWith("2/2 ", Lobby.Text(room, "Body_Ready/Label_UserList/Label_UserNumber"));
        Assert.Equal("0", Lobby.Text(room, "UserInfo/Label_Damage/Damage"));
        UIEventListener.Click(room.MemWin.transform.Find("Body_Ready/Btn_Ready").gameObject);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2182), GuildTests.PopupBody());
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CGUIRaidFormationAttack").MemOpen);

        // A party the player is in: the formation opens.
        World.Answer(PACKET.C2G_RAID_SEARCH_DETAIL_ACK, new C2G_RAID_SEARCH_DETAIL_ACK { RaidRoomInfo = Room(60000), RankList = { Rank(3, 2, 9000), Rank(7, 3, 1200) } });
        Assert.Equal("1200", Lobby.Text(room, "UserInfo/Label_Damage/Damage"));
        Assert.StartsWith("7/10", Lobby.Text(room, "UserInfo/Label_Number/Number"));
        UIEventListener.Click(room.MemWin.transform.Find("Body_Ready/Btn_Ready").gameObject);
        Assert.True(INGUIWinMgr.GetInst.FindWindow("CGUIRaidFormationAttack").MemOpen);

        // The room ended and the player fought in it: the reward is claimed and then blocked.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidFormationAttack");
        World.Answer(PACKET.C2G_RAID_SEARCH_DETAIL_ACK, new C2G_RAID_SEARCH_DETAIL_ACK { RaidRoomInfo = Room(0, state: 1, entered: true), RankList = { Rank(7, 3, 1200) } });
        GameObject claim = room.MemWin.transform.Find("Body_Ready/Btn_Reward").gameObject;
        Assert.True(claim.activeSelf);
        Assert.False(claim.transform.Find("Block").gameObject.activeSelf);
        UIEventListener.Click(claim);
        Assert.Equal(41, Lobby.Sent<C2G_RAID_REWARD_REQ>(PACKET.C2G_RAID_REWARD_REQ).RoomPK);
        CSingleton<CMailManager>.GetInst.MemSetMaillData = true;
        World.Answer(PACKET.C2G_RAID_REWARD_ACK, new C2G_RAID_REWARD_ACK());
        Assert.True(CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(41).RewardState);
        // The reward went to the mailbox: its next open asks for the mail.
        Assert.False(CSingleton<CMailManager>.GetInst.MemSetMaillData);
        Assert.True(claim.transform.Find("Block").gameObject.activeSelf);
    }

    /// <summary>The room answer, the formation's start, the start answer, then frames until the raid frame runs.</summary>
    static void StartRaid(int seconds)
    {
        World.Answer(PACKET.C2G_RAID_SEARCH_DETAIL_ACK, new C2G_RAID_SEARCH_DETAIL_ACK { RaidRoomInfo = Room(60000, seconds) });
        INGUIWin room = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossBattleWin");
        UIEventListener.Click(room.MemWin.transform.Find("Body_Ready/Btn_Ready").gameObject);
        INGUIWin formation = INGUIWinMgr.GetInst.FindWindow("CGUIRaidFormationAttack");
        UIEventListener.Click(formation.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject);
        Assert.Equal(41, Lobby.Sent<C2G_RAID_BATTLESTART_REQ>(PACKET.C2G_RAID_BATTLESTART_REQ).RoomPK);

        // The answer marches the formation off to the raid's loading frame and on into the raid.
        World.Answer(PACKET.C2G_RAID_BATTLESTART_ACK, new C2G_RAID_BATTLESTART_ACK());
        for (int i = 0; i < 300 && (Battle == null || Battle.MemLoadLv == eBattleProc.CREATE_OBJ || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
            BattleWorld.Step(1);
        Assert.Equal(eSceneID.Frame_Raid, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
    }

    [Fact]
    public void TheRaidRunsUntilTheRoomsTimeIsUpThenSendsTheDamageAndShowsTheLoss()
    {
        Lobby7();
        EngineLoop.Paced = false;
        try
        {
            StartRaid(20);
            // The knight faces the room's boss at the HP the room has left.
            CBattleChr boss = CCharMngr.Get.MemCharData[1000000];
            Assert.Equal(eTeamType.Enemy, boss.MemBattleInfo.AllyType);
            Assert.Equal(60000, (int)boss.MemChrStatus.MemHp);
            Assert.Equal(eTeamType.Ally, CCharMngr.Get.MemCharData[77].MemBattleInfo.AllyType);

            // The room closes 20 seconds on: the raid is over and the damage dealt goes to the server.
            CBattleManager.Get.MemRaidCumulateHP = 1234.5f;
            for (int i = 0; i < 900 && !Lobby.WasSent(PACKET.C2G_RAID_BATTLEEND_REQ); i++)
                BattleWorld.Step(1);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
        Assert.InRange(CBattleManager.Get.MemSecond, 20f, 22f);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(2206), GuildTests.PopupBody());
        Assert.Equal(1235, Lobby.Sent<C2G_RAID_BATTLEEND_REQ>(PACKET.C2G_RAID_BATTLEEND_REQ).Damage);

        World.Answer(PACKET.C2G_RAID_BATTLEEND_ACK, new C2G_RAID_BATTLEEND_ACK { Result = (int)ERR_CODE.RAID_BATTLE_LOSE_OUTTIME });
        BattleWorld.Step(1);
        INGUIWin lose = INGUIWinMgr.GetInst.FindWindow("CRaidLose");
        Assert.True(lose.MemOpen);
        Assert.Equal("1235", Lobby.Text(lose, "Body/Damage/Text"));

        UIEventListener.Click(lose.MemWin.transform.Find("Body/Btn_OK").gameObject);
        for (int i = 0; i < 100 && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Load; i++)
            BattleWorld.Step(1);
        Assert.Equal(eSceneID.Frame_Load, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
    }

    [Fact]
    public void TheBossFallingEndsTheRaidAndShowsTheVictory()
    {
        Lobby7();
        EngineLoop.Paced = false;
        try
        {
            StartRaid(300);
            // The last hit (the art's hit events are not there): the boss's HP gone, it falls.
            CBattleManager.Get.MemRaidCumulateHP = 60000f;
            CCharMngr.Get.MemCharData[1000000].MemChrStatus.MemHp = 0;
            for (int i = 0; i < 120 && !Lobby.WasSent(PACKET.C2G_RAID_BATTLEEND_REQ); i++)
                BattleWorld.Step(1);
            Assert.Equal(1, Battle.MemWinProc);
            Assert.Equal(60000, Lobby.Sent<C2G_RAID_BATTLEEND_REQ>(PACKET.C2G_RAID_BATTLEEND_REQ).Damage);

            World.Answer(PACKET.C2G_RAID_BATTLEEND_ACK, new C2G_RAID_BATTLEEND_ACK());
            BattleWorld.Step(1);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
        Assert.True(INGUIWinMgr.GetInst.FindWindow("CRaidVictory").MemOpen);
        Assert.False(INGUIWinMgr.GetInst.FindWindow("CRaidLose").MemOpen);
        Assert.Equal(3, Battle.MemWinProc);
    }
}
