using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class ArenaTests
{
    /// <summary>
    /// The client shows this defence's name as "Lv.&lt;level&gt; &lt;name&gt;", so Rival(31, "Ann",
    /// 15) becomes "Lv.15 Ann".
    /// </summary>
    static ArenaDefence Rival(long pk, string name, int level) => new ArenaDefence { User_PK = pk, User_Name = name, User_Level = level, User_BoardType = 2, User_BoardLevel = 3 };

    /// <summary>
    /// Rank is the rival's rank, and leader is the soldier code drawn on the rival's icon. The
    /// enchant of 2 shows as "+2".
    /// </summary>
    static ArenaData Rank(int rank, int leader) => new ArenaData { Rank = rank, AtkWinCount = 4, LeaderSoldier_Code = leader, LeaderSoldier_Level = 20, LeaderSoldier_Enchant = 2 };

    [Fact]
    public void FindAnswerOpensTheArenaWithTheOpponentsFound()
    {
        GuildTests.Start();
        // Adds a mercenary base entry for code 1101, the leader code that the Rank entries below
        // use.
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(new MercenaryBase { MemCode = 1101, MemTexture = 12 });
        // The star goals the user data names (none reached yet).
        CSingleton<COtherXMLParser>.GetInst.MemStarData[int.MaxValue] = new CStarData { ID = int.MaxValue, MaxValue = 10 };
        // As the lobby registers it.
        CGUIArenaMain win = INGUIWinFactory.Create<CGUIArenaMain>("Arena_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        // The window is made closed, and only the find answer opens it.
        Assert.False(win.MemOpen);

        World.Answer(PACKET.C2G_ARENA_FIND_ACK, new C2G_ARENA_FIND_ACK
        {
            MyData = new ArenaMyData { Rank = 120, BestRank = 80, AtkWinCount = 9, AtkCount = 3, ResetTime = System.DateTime.Now.AddHours(5) },
            First_MatchUserList = { Rival(31, "Ann", 15) }, First_MatchUserDataList = { Rank(100, 1101) },
            Second_MatchUserList = { Rival(32, "Bob", 17) }, Second_MatchUserDataList = { Rank(90, 1101) },
        });

        Assert.True(win.MemOpen);
        // MyData's rank and best rank go into the player data.
        Assert.Equal(120, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Rank);
        Assert.Equal(80, CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank);
        // The challenge count follows AtkCount (3), not AtkWinCount (9).
        Assert.Equal(3, CSingleton<CArenaDataManager>.GetInst.GetChallengeCount);
        Transform right = win.MemWin.transform.Find("RightBG");
        Assert.Equal("Lv.15 Ann", right.Find("Battle_User0/Name_Text").GetComponent<UILabel>().text);
        Assert.Equal("Lv.17 Bob", right.Find("Battle_User1/Name_Text").GetComponent<UILabel>().text);
        // The rank text starts with Bob's rank, 90, followed by a space.
        Assert.StartsWith("90 ", right.Find("Battle_User1/Rank_Text").GetComponent<UILabel>().text);
        Assert.Equal("+2", right.Find("Battle_User0/Char_Icon/Enchant_Text").GetComponent<UILabel>().text);
        // With no third match list filled in, the third opponent slot stays hidden.
        Assert.False(right.Find("Battle_User2").gameObject.activeSelf);
        // The second opponent's (index 1) match data is set to the defence formation tab.
        Assert.Equal(FormationTabOf(CSingleton<CArenaDataManager>.GetInst.GetMatchList(1)), eFormationTab.Defence);
    }

    static eFormationTab FormationTabOf(CArenaMatchData data) => data.FormationTap;

    [Fact]
    public void TheArenaWindowOpenedFromTheLobbyClosesBackToTheLobbysTopMenuBottomRightMenuAndMap()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            // A new user's lobby: past the intro and the first battle, the shop tutorial talking.
            lobby.EnterLobby(1 | 2);
            // The three lobby objects are taken before the window opens, so the test can check
            // after the close that they are shown again.
            GameObject[] shown = { GameObject.Find("UI Root/Camera_3/Anchor-Top/MainTopMenu"), GameObject.Find("UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight"), GameObject.Find("UI Root/Camera_3/Anchor-Bottom/MainMenu/Map") };
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/BattleMenu/BattleEnterBtn");
            // Opening goes through the server's answer, so the test waits for it rather than
            // asserting at once.
            LobbyMenuTests.Until(() => INGUIWinMgr.GetInst.FindWindow("CGUIArenaMain").MemOpen);

            // The window's close shows the lobby's top, bottom-right menu and map again.
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/Arena_Ready/TopBar/Btn_Close");
            Assert.False(INGUIWinMgr.GetInst.FindWindow("CGUIArenaMain").MemOpen);
            // Each failure message carries the object's name, so a failing object can be told
            // apart.
            Assert.All(shown, o => Assert.True(o.activeInHierarchy, o.name));
            Assert.Empty(EngineLoop.Errors);
        }
    }

    [Fact]
    public void BattleEndAnswerShowsTheNewRankInTheResult()
    {
        GuildTests.Start();
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(new MercenaryBase { MemCode = 1101, MemTexture = 12 });
        CSingleton<COtherXMLParser>.GetInst.MemStarData[int.MaxValue] = new CStarData { ID = int.MaxValue, MaxValue = 10 };
        // Same setup as the first test, with only the first opponent filled in.
        INGUIWinFactory.Create<CGUIArenaMain>("Arena_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        World.Answer(PACKET.C2G_ARENA_FIND_ACK, new C2G_ARENA_FIND_ACK
        {
            MyData = new ArenaMyData { Rank = 120, BestRank = 80, AtkCount = 3 },
            First_MatchUserList = { Rival(31, "Ann", 15) }, First_MatchUserDataList = { Rank(100, 1101) },
        });

        // The battle screen's auto and speed buttons hold their images as first children.
        Transform topRight = ((GameObject)Resources.Load("Prefab/Battle_TopRight")).transform;
        // These Find calls are made only for their side effect: where the loaded prefab is a
        // placeholder, Find makes the missing objects of the path, so the battle screen later
        // finds them.
        topRight.Find("Grid/1Auto/img/Sprite");
        topRight.Find("Grid/2ToFast/img/Sprite");
        GuildTests.Enter(eSceneID.Frame_Arena);
        World.Answer(PACKET.C2G_ARENA_BATTLEEND_ACK, new C2G_ARENA_BATTLEEND_ACK { AfterRank = 60, ChangeCash = 350, Star_Count = 2 });
        World.Frames(2);

        INGUIWin result = INGUIWinMgr.GetInst.FindWindow("CArenaReward");
        Assert.True(result.MemOpen);
        Assert.Equal(350, (int)CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Transform grid = result.MemWin.transform.Find("Ani/Board/Body/User_Info/Grid");
        // 0Text shows the best rank before the battle (80).
        Assert.Equal("80", grid.Find("0Text").GetComponent<UILabel>().text);
        // The gain is measured from the best rank, not the current 120: 80 − 60 = 20 shows as a
        // green ▲20 between the color tags.
        Assert.Equal("[FFF5E6]60([B5FF62]▲20[FFF5E6])", grid.Find("1Text").GetComponent<UILabel>().text);
        // From best rank 80 to 60: the result shows the cash row with the cash won.
        Assert.True(grid.Find("2Cash").gameObject.activeInHierarchy);
        Assert.True(grid.Find("2Name").gameObject.activeInHierarchy);
        Assert.Equal("350", grid.Find("2Cash/2Text").GetComponent<UILabel>().text);
    }

    [Fact]
    public void TheStandInServerMatchesTheOtherDefencesAndAWinTakesTheBetterRank()
    {
        GameServer.GameHost host = GrowthTests.Host();
        try
        {
            // A rival saves the first defence the lobby asks for (rank 1); the client logs in, saves its own (rank 2) and searches.
            GameServer.GameState state = host.State;
            // Makes the rival's session and summons one soldier of code 1001 for it, keeping that
            // soldier's pk.
            GameServer.Session rival = ServerWorld.User(state, "Ann");
            long rivalPk = ServerWorld.Summon(state, rival, 1001)[0];
            // A board naming a pk the rival does not own (its soldier's pk + 999) is refused.
            Assert.Equal((int)ERR_CODE.MATCH_M_SOLDIER_FAIL, ServerWorld.Ack<C2G_ARENA_BOARDCHANGE_ACK>(state, rival, PACKET.C2G_ARENA_BOARDCHANGE_REQ, new C2G_ARENA_BOARDCHANGE_REQ { SoldierPKList = { rivalPk + 999 } }).Result);
            // Init = true saves the rival's defence without naming soldiers.
            ServerWorld.Ask(state, rival, PACKET.C2G_ARENA_BOARDCHANGE_REQ, new C2G_ARENA_BOARDCHANGE_REQ { Init = true });
            GameServer.Session me;
            System.Collections.Generic.List<long> pks = GrowthTests.LogIn(host, out me, 1001);
            // A search before the user has saved a defence fails with E_SOLDIER_BOARD_NOT_EXIST.
            Assert.Equal((int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST, ServerWorld.Ack<C2G_ARENA_FIND_ACK>(state, me, PACKET.C2G_ARENA_FIND_REQ, new C2G_ARENA_FIND_REQ()).Result);
            ServerWorld.Ask(state, me, PACKET.C2G_ARENA_BOARDCHANGE_REQ, new C2G_ARENA_BOARDCHANGE_REQ { SoldierPKList = { pks[0] } });
            CGUIArenaMain win = INGUIWinFactory.Create<CGUIArenaMain>("Arena_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
            // The search goes through the client's ServerManager, and the window opens when the
            // answer comes back.
            CSingleton<ServerManager>.GetInst.ArenaSerchUser();
            GrowthTests.Until(() => win.MemOpen);
            Assert.Equal(2, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Rank);
            // A fresh user gets the server's ArenaChallenges as its challenge count.
            Assert.Equal(GameServer.GameState.ArenaChallenges, CSingleton<CArenaDataManager>.GetInst.GetChallengeCount);
            CArenaMatchData found = CSingleton<CArenaDataManager>.GetInst.GetMatchList(0);
            Assert.Equal(rival.User.Data.user_pk, found.PlayerPK);
            Assert.Equal(1, found.PlayerRank);

            // The challenges are full: a refill is refused. A won battle swaps the ranks, pays, and both keep a record.
            Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_ARENA_ENTER_INITIALIZATION_ACK>(state, me, PACKET.C2G_ARENA_ENTER_INITIALIZATION_REQ, new C2G_ARENA_ENTER_INITIALIZATION_REQ()).Result);
            // A battle end with no battle started is refused with NO_DATA.
            Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_ARENA_BATTLEEND_ACK>(state, me, PACKET.C2G_ARENA_BATTLEEND_REQ, new C2G_ARENA_BATTLEEND_REQ { DefenceUserPK = rival.User.Data.user_pk, Reward = 1 }).Result);
            Assert.Equal(GameServer.GameState.ArenaAttack, ServerWorld.Ack<C2G_ARENA_BATTLESTART_ACK>(state, me, PACKET.C2G_ARENA_BATTLESTART_REQ, new C2G_ARENA_BATTLESTART_REQ()).attack);
            int cash = me.User.Data.cash;
            C2G_ARENA_BATTLEEND_ACK end = ServerWorld.Ack<C2G_ARENA_BATTLEEND_ACK>(state, me, PACKET.C2G_ARENA_BATTLEEND_REQ, new C2G_ARENA_BATTLEEND_REQ { DefenceUserPK = rival.User.Data.user_pk, Reward = 1, Star = 3 });
            // The win takes the rival's rank 1. ChangeCash is the new total, not the gain, and the
            // three stars are echoed back.
            Assert.Equal(new[] { 1, cash + GameServer.GameState.ArenaWinCash, 3 }, new[] { end.AfterRank, end.ChangeCash, end.Star_Count });
            // The ranking's second entry holds rank 2.
            Assert.Equal(2, ServerWorld.Ack<C2G_ARENA_RANKING_ACK>(state, me, PACKET.C2G_ARENA_RANKING_REQ, new C2G_ARENA_RANKING_REQ()).TopRankList[1].Rank);
            ArenaBattleRecord defended = ServerWorld.Ack<C2G_ARENA_BATTLERECORD_ACK>(state, rival, PACKET.C2G_ARENA_BATTLERECORD_REQ, new C2G_ARENA_BATTLERECORD_REQ()).RecordList[0];
            // The rival's record of the defence holds a rank gap of 1, from rank 1 down to rank 2.
            Assert.Equal(new[] { 0, 0, 1 }, new[] { (int)defended.battletype, (int)defended.battlereward, defended.rankgap });
            // The next battle waits the cool time, which cash clears.
            Assert.Equal((int)ERR_CODE.MATCH_STAAMINA_FAIL, ServerWorld.Ack<C2G_ARENA_BATTLESTART_ACK>(state, me, PACKET.C2G_ARENA_BATTLESTART_REQ, new C2G_ARENA_BATTLESTART_REQ()).Result);
        }
        finally
        {
            // The host is stopped even when an assertion fails, so its state does not carry into
            // later tests.
            host.Stop();
        }
    }

    /// <summary>
    /// Gives null while the current scene is not a battle frame, which the load loop below relies
    /// on.
    /// </summary>
    static IFrameBattle Battle { get { return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle; } }

    /// <summary>
    /// A minimal frame used as the lobby. Leaving it clears the scene's windows.
    /// </summary>
    class LobbyFrame : IFrameBase
    {
        public override void Release() { INGUIWinMgr.GetInst.SceneWindowClear(); }
    }

    [Fact]
    public void AChallengeFromTheArenaWindowIsFoughtUntilItsEndAndItsResultShown()
    {
        // The player (a knight, pk 77, in the arena attack formation) in the lobby with the arena's windows.
        BattleWorld.Scene();
        BattleWorld.Character(5001, "Knight", 3000, 400);
        BattleWorld.Character(5002, "Archer", 2000, 300);
        BattleWorld.Soldier(77, 5001, 4);
        // The knight (pk 77) goes in slot 4 of the arena attack formation and is also the leader.
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.ArenaAtt][4] = 77;
        CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID = 77;
        CSingleton<COtherXMLParser>.GetInst.MemStarData[int.MaxValue] = new CStarData { ID = int.MaxValue, MaxValue = 10 };
        CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[3] = new CContantsLevel { Contants = 3, UnlockLevel = 10 };
        // (A lobby stand-in whose id is not the lobby's: the arena window hides the real lobby's menus.)
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<LobbyFrame>(eSceneID.Frame_Town_0, false, eSceneEffectType.FideInOut, 0f, 0f);
        // Steps at most 300 frames until the lobby frame is current and no change is running, so a
        // stuck change cannot hang the test.
        for (int i = 0; i < 300 && (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != eSceneID.Frame_Town_0 || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
            BattleWorld.Step(1);
        INGUIWin main = INGUIWinFactory.Create<CGUIArenaMain>("Arena_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIArenaUserInfoPopup>("Arena_Char_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWin formation = INGUIWinFactory.Create<CGUIArenaFormationAttack>("BattleReadyWin_Arena", 2, UIAnchor.Side.Center, eWinType.Window, true);
        ArenaDefence ann = Rival(31, "Ann", 15);
        // Ann defends with one soldier, pk 88 of code 5002, which becomes the enemy in the battle.
        ann.Soldier.Add(new Defence_SoldierData { Place = 1, PK = 88, Code = 5002, Level = 3 });
        World.Answer(PACKET.C2G_ARENA_FIND_ACK, new C2G_ARENA_FIND_ACK
        {
            MyData = new ArenaMyData { Rank = 120, BestRank = 80, AtkCount = 3 },
            First_MatchUserList = { ann }, First_MatchUserDataList = { Rank(100, 5002) },
        });

        // Ann's icon, the popup's challenge, the formation's start: the start goes to the server.
        UIEventListener.Click(main.MemWin.transform.Find("RightBG/Battle_User0/Char_Icon").gameObject);
        UIEventListener.Click(INGUIWinMgr.GetInst.FindWindow("CGUIArenaUserInfoPopup").MemWin.transform.Find("Body/Btn_BattleList").gameObject);
        Assert.True(formation.MemOpen);
        UIEventListener.Click(formation.MemWin.transform.Find("InvenBG/Soldier_Promotion/Button").gameObject);
        // If the start was not sent, the failure message lists the logged errors.
        Assert.True(Lobby.WasSent(PACKET.C2G_ARENA_BATTLESTART_REQ), string.Join(" | ", EngineLoop.Errors.ConvertAll(e => e.ToString())));
        // Pacing is turned off for the battle and turned back on in finally, so later tests run
        // with it on.
        EngineLoop.Paced = false;
        try
        {
            // The answer marches the formation off to the arena's loading frame and on into the arena.
            World.Answer(PACKET.C2G_ARENA_BATTLESTART_ACK, new C2G_ARENA_BATTLESTART_ACK { attack = 100, attackup = 10 });
            // Steps at most 300 frames until a battle frame exists, has passed object creation,
            // and no scene change is running.
            for (int i = 0; i < 300 && (Battle == null || Battle.MemLoadLv == eBattleProc.CREATE_OBJ || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
            {
                GameObject.Find("CamRoot/CameraGroup/Main Camera");  // the battle scene's camera, as each load leaves it
                BattleWorld.Step(1);
            }
            Assert.Equal(eSceneID.Frame_Arena, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
            Assert.Equal(eTeamType.Ally, CCharMngr.Get.MemCharData[77].MemBattleInfo.AllyType);
            Assert.Equal(eTeamType.Enemy, CCharMngr.Get.MemCharData[88].MemBattleInfo.AllyType);

            // The turns run on auto; the clock runs out (the battle control marks the battle lost): the loss goes
            // to the server once, with no stars.
            for (int i = 0; i < 200; i++)
                BattleWorld.Step(1);
            // Two hundred frames on auto do not end the battle by themselves.
            Assert.False(Lobby.WasSent(PACKET.C2G_ARENA_BATTLEEND_REQ));
            // Setting MemLostProc ends the battle as lost, and two more frames send the end
            // request.
            CBattleManager.Get.MemLostProc = true;
            BattleWorld.Step(2);
            C2G_ARENA_BATTLEEND_REQ end = Lobby.Sent<C2G_ARENA_BATTLEEND_REQ>(PACKET.C2G_ARENA_BATTLEEND_REQ);
            // The request names Ann's pk (31) and SR_LOSE, with no run-away and no stars. The ints
            // are widened to long so that one array can hold all four.
            Assert.Equal(new[] { 31L, (long)eServerResult.SR_LOSE, 0, 0 }, new[] { end.DefenceUserPK, end.Reward, end.RunAway, end.Star });

            // The answer leaves the rank at 120.
            World.Answer(PACKET.C2G_ARENA_BATTLEEND_ACK, new C2G_ARENA_BATTLEEND_ACK { AfterRank = 120, ChangeCash = 0 });
            BattleWorld.Step(1);
        }
        finally
        {
            EngineLoop.Paced = true;
        }
        INGUIWin result = INGUIWinMgr.GetInst.FindWindow("CArenaReward");
        Assert.True(result.MemOpen);
        // With no gain over the best rank, the new rank text is only the colored number, with no ▲
        // part.
        Assert.Equal("[FFF5E6]120", Lobby.Text(result, "Ani/Board/Body/User_Info/Grid/1Text"));
    }
}
