/*
 * Builds a small battle world inside the test process and drives it frame by frame.
 * BattleWorld.Scene prepares the first scene, the chat lists and a few parser table rows.
 * Character and Soldier add unit rows and a formation slot, NormalDungeon adds a one-wave dungeon,
 * and EnterBattle feeds the server's enter answer, then steps frames until the battle has placed
 * its units. Step takes the place of the disabled Main object's loop: it updates loading, frames
 * and windows, advances the engine one frame, then renders. BattleTests call Scene, the rows, the
 * dungeon and the enter in that order, then read battle phase, stats, buffs, time scale and
 * windows back through the singletons.
 */
using System;
using System.Collections.Generic;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle's world for the dungeon and battle tests: the first scene's objects, the "Main" object
/// whose loop the test runs itself, the battle scene's cameras, the chat window's lists, and small
/// table rows filled into the parser's own structures as the parser fills them.
/// </summary>
static class BattleWorld
{
    /// <summary>
    /// The map id used as the dungeon table key, as the server row's map and as the clear record's
    /// mapid; its next stage is Dungeon + 1, which is 1101002.
    /// </summary>
    public const uint Dungeon = 1101001;

    public static void Scene()
    {
        World.Scene();
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        // StartMain is disabled so the engine never runs its per-frame work on its own; Step makes
        // the same calls in a fixed order instead.
        new GameObject("Main").AddComponent<StartMain>().enabled = false;
        GameObject.Find("CamRoot/CameraGroup/Main Camera");
        // Each of the three chat lists gets its grid and row template through ScrollList before
        // the chat window can fill it.
        foreach (string list in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
            ScrollList("Prefab/ChatWin", list);
        CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.en);
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        // Hell part map 1101 lists dungeon 5001, so the hell reset test expects 5001's clear count
        // to drop to 0 while 1101001, outside this part map, keeps its count.
        PartMapData hell = new PartMapData { PartMapID = 1101 };
        hell.PartMapInDungeonID.Add(5001);
        parser.MemHellPartMapData[1101] = hell;
        // Ten empty webtoon lists, for ids 1000 through 1009.
        for (int i = 1000; i < 1010; i++) parser.MemWebToonData[i] = new List<CWebToonTextData>();
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial = 3;
        for (int i = 0; i < 2; i++) parser.MemDungeonDialogueData[i] = new Dictionary<uint, List<CDungeonDialogue>>();
        // One "Att" formation bonus row for every eFormationLineType value, so a lookup for any
        // line finds a row.
        foreach (eFormationLineType line in Enum.GetValues(typeof(eFormationLineType)))
            parser.MemMerCenaryFormationVData.Add(new CFormationBonus { LineType = line, Bonustype = "Att" });
        // Keyed by line type, one hidden bonus row per eHiddenBonusLineType value.
        foreach (eHiddenBonusLineType line in Enum.GetValues(typeof(eHiddenBonusLineType)))
            parser.MemFormationHiddenBonusData[line] = new CFormationHiddenBonus { LineType = line, Bonustype = "Att", Changebonuslevel = 1 };
        parser.MemMerCenaryBonusStatusData.Add(new MercenaryBonusStatus { MemRank = 1, MemType = eMercenaryType.Dealer, MemLevelHp = 10, MemLevelAttack = 10, MemLevelDefence = 10 });
    }

    /// <summary>A soldier of the player's as the user data answer gives it, placed in the dungeon formation at that slot.</summary>
    public static void Soldier(long pk, uint code, int slot)
    {
        // Example: Soldier(77, 5001, 4) adds soldier 77 of code 5001 at level 1 and writes pk 77
        // into cell 4 of the dungeon formation.
        CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = pk, soldier_code = code, level = 1 });
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.Dungeon][slot] = pk;
        // Switches the formation slot in use to the dungeon slot written above.
        CSingleton<DungeonDataMgr>.GetInst.FormationSlot = Common.eFormationSlot.Dungeon;
    }

    /// <summary>
    /// The enter answer for the dungeon with the ready window registered (closed and not loaded, as after a quick
    /// entry), then frames until the battle frame has placed its units.
    /// </summary>
    public static void EnterBattle()
    {
        // The last argument false leaves the ready window closed and not loaded, so the enter
        // answer finds the window registered but not showing.
        INGUIWinFactory.Create<CGUIBattleReadyWin>("BattleReadyWin_Dun", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        // DungeonTests reads TotalMonsterDropGold 150 back as MemGainGold and RewardValue 300 as
        // MemRewardGold.
        World.Answer(PACKET.C2G_DUNGEON_ENTER_ACK, new C2G_DUNGEON_ENTER_ACK { EnterInfo = new SDungeonEnterInfo { TotalMonsterDropGold = 150, RewardValue = 300 } });
        Step(60);
    }

    /// <summary>The request the client sent last of that kind (ServerManager keeps it until its answer comes).</summary>
    public static T Sent<T>(PACKET packet)
    {
        // The kept request frame holds a 4-byte body length at offset 4 and the body from offset
        // 8; a length of 12 copies frame bytes 8 through 19.
        byte[] frame = CSingleton<ServerManager>.GetInst.MemDisconnectCheck[packet];
        byte[] body = new byte[BitConverter.ToInt32(frame, 4)];
        Array.Copy(frame, 8, body, 0, body.Length);
        // Decodes the copied body as the requested message type T.
        return ProtoLoader.DeserializeProtoObject<T>(body);
    }

    /// <summary>What StartMain does each frame, then the engine's frame.</summary>
    public static void Step(int n)
    {
        // Each frame, in order: the scene loader, the frame logic, the window manager, one engine
        // frame, then rendering.
        for (int i = 0; i < n; i++)
        {
            CSingleton<CSceneLoadingManager>.GetInst.Update();
            CSingleton<CFrameManager>.GetInst.UpdateFrame();
            INGUIWinMgr.GetInst.Update();
            World.Frames(1);
            CSingleton<CFrameManager>.GetInst.Render();
        }
    }

    /// <summary>A scroll list in a prefab, its grid and row template set as the scene sets them.</summary>
    public static void ScrollList(string prefab, string path)
    {
        Transform view = (Resources.Load(prefab) as GameObject).transform.Find(path);
        UIScrollView2 list = view.GetComponent<UIScrollView2>();
        // The grid is the view's "Grid" child, and the row template comes from the prefab's name
        // plus "_Row", as in "Prefab/ChatWin_Row".
        list.Grid = view.Find("Grid").GetComponent<UIGrid>();
        list.TemplatePrefab = Resources.Load(prefab + "_Row") as GameObject;
    }

    /// <summary>A character row and its model as the art has it, with the dummy points the battle hangs things on.</summary>
    public static MercenaryBase Character(uint code, string name, uint hp, uint attack)
    {
        // Defence is 1 for every character, which is why the stat test expects MemDef 1 next to
        // the given hp and attack.
        MercenaryBase m = new MercenaryBase { MemCode = code, MemEName = name, MemHp = hp, MemAttack = attack, MemDefence = 1, MemHit = 100, MemAttackSpeed = 100, MemRank = 1 };
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(m);
        for (uint i = 0; i < 2; i++)
        {
            // Skill codes are code*10+1 and code*10+2, so the Knight (5001) gets 50011 and 50012,
            // the codes the auto test accepts.
            m.MemActiveSkill[i] = code * 10 + i + 1;
            // Each skill gets a table row with a cooldown of 5 and a rank-1 row with BaseEffect
            // 100.
            CSingleton<COtherXMLParser>.GetInst.MemActSkillData[m.MemActiveSkill[i]] = new CActSkillData { Code = m.MemActiveSkill[i], SkillIndex = m.MemActiveSkill[i], SkillType = 1, SkillCooldownTime = 5 };
            CSingleton<COtherXMLParser>.GetInst.MemAcRankData.Add(new CAcRank { SkillIndex = m.MemActiveSkill[i], MercenaryRank = 1, BaseEffect = 100 });
        }
        // The model's four dummy points are looked up once; the results are not kept.
        Transform model = (Resources.Load("Charactor/" + name) as GameObject).transform;
        foreach (string dummy in new[] { "Dummy_R", "Dummy_SHADOW", "Dummy_ID", "Dummy_DAMAGE" })
            model.Find(dummy);
        return m;
    }

    /// <summary>The clear answer the server gives for the dungeon: gold, the player's new level and exp, the soldiers' results.</summary>
    public static C2G_REWARD_DUNGEON_CLEAR_ACK ClearAnswer(int gold, int level, int exp, params SSoldierData[] soldiers)
    {
        C2G_REWARD_DUNGEON_CLEAR_ACK ack = new C2G_REWARD_DUNGEON_CLEAR_ACK
        {
            RewardGold = gold, UserLevel = level, UserExp = exp,
            DailyDungeon = new ServerNet.MsSql.CTblDailyDungeon { A_dungeon_clearcount = 2, B_dungeon_clearcount = 1 },
            ClearDungeon = new SClearDungoenData { dungeon_pk = 9, mapid = (int)Dungeon, star = 3, clearcount = 1 },
            Soldier = new SSoldierData(), ItemData = new SItemData(), MaterialItem = new SMaterialItemData(),
        };
        // Each soldier's result is appended; the ack's own Soldier field stays empty.
        ack.EnterSoldierList.AddRange(soldiers);
        return ack;
    }

    /// <summary>A normal dungeon of one wave with one monster at position 1, and the formations read from it.</summary>
    public static void NormalDungeon(uint monster)
    {
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        DungeonBase db = new DungeonBase { DungeonID = Dungeon, Type = Common.eMapType.Normal };
        db.ResourceName[0] = "Map_DG_Forest";
        parser.MemDungeonBaseData[Dungeon] = db;
        // One row: wave 1, position 1, the given monster, and next id Dungeon + 1, the next stage
        // the clear tests expect.
        parser.MemServerDungeonData[Dungeon] = new List<ServerDungeonData> {
            new ServerDungeonData { MemMapId = Dungeon, MemWave = 1, MemMonsterPosition = 1, MemMonsterCode = (int)monster, MemMonsterLevel = 1, MemNextID = Dungeon + 1 } };
        parser.MemServerDungeonData[2101001] = new List<ServerDungeonData> { new ServerDungeonData { MemMapId = 2101001, MemWave = 1, MemMonsterPosition = 1, MemMonsterCode = (int)monster, MemNextID = 2101002 } };
        // Rebuilds the formations only after the dungeon rows above are in place.
        CFormationData.GetInst.SetFormation();
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = Dungeon;
    }
}

public class BattleTests
{
    /// <summary>
    /// Null when the current scene is not a battle frame.
    /// </summary>
    static IFrameBattle Battle { get { return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle; } }

    static GameObject TopRightButton(string name)
    {
        // Finds a child of the top-right HUD's Grid by name, such as "1Auto" or "0Pause".
        return CSingleton<CGUIBattleControl>.GetInst.PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.Find("Grid/" + name).gameObject;
    }

    static void StartBattle()
    {
        // A Goblin with 10 hp against a 300-hp, 40-attack Knight as soldier 77 in cell 4.
        BattleWorld.Scene();
        BattleWorld.Character(1, "Goblin", 10, 10);
        BattleWorld.Character(5001, "Knight", 300, 40);
        BattleWorld.Soldier(77, 5001, 4);
        BattleWorld.NormalDungeon(1);
        BattleWorld.EnterBattle();
    }

    /// <summary>As StartBattle with auto off, until the battle waits for the player's command.</summary>
    static void StartBattleUntilTheManualTurn()
    {
        StartBattle();
        // With AutoSkill at 0 the battle stops at ATTACK_Wait for a command; the loop below allows
        // it up to 100 frames to get there.
        PlayerPrefs.SetInt("AutoSkill", 0);
        for (int i = 0; i < 100 && Battle.MemLoadLv != Common.eBattleProc.ATTACK_Wait; i++)
            BattleWorld.Step(1);
        Assert.Equal(Common.eBattleProc.ATTACK_Wait, Battle.MemLoadLv);
    }

    [Fact]
    public void AutoModeTakesTheSoldiersTurnAndPicksOneOfItsSkills()
    {
        StartBattleUntilTheManualTurn();

        // The Auto button toggles the AutoSkill setting: this click sets it to 1, the second click
        // below sets it back to 0.
        UIEventListener.Click(TopRightButton("1Auto"));
        Assert.Equal(1, PlayerPrefs.GetInt("AutoSkill"));

        CBattleChr knight = CCharMngr.Get.MemCharData[77];
        // Waits up to 60 frames for the auto logic to give the knight a skill.
        for (int i = 0; i < 60 && knight.MemSkill_ID == 0; i++)
            BattleWorld.Step(1);
        Assert.Equal(Common.eBattleProc.ATTACK, Battle.MemLoadLv);
        Assert.Contains(knight.MemSkill_ID, new[] { 50011u, 50012u });
        // No errors were logged by the engine loop while auto ran.
        Assert.Equal(0, EngineLoop.Errors.Count);

        UIEventListener.Click(TopRightButton("1Auto"));
        Assert.Equal(0, PlayerPrefs.GetInt("AutoSkill"));
    }

    [Fact]
    public void TheSoldierFightsADungeonWithItsTablesHpAttackAndDefence()
    {
        StartBattle();

        BattleChrStatus knight = CCharMngr.Get.MemCharData[77].MemChrStatus;
        Assert.Equal(300f, knight.MemMaxHp);
        Assert.Equal(300f, knight.MemHp);
        Assert.Equal(40f, knight.MemAtk);
        Assert.Equal(1f, knight.MemDef);
    }

    [Fact]
    public void ASoldierThatDiedBeforeItsCommandRanEndsTheManualTurn()
    {
        StartBattleUntilTheManualTurn();

        // The player picks the normal attack; the knight dies before the command runs.
        CSkillManager.Get.MemReserveManual = new CSkillManager.ReserveManual { ChrPK = 77, Action = (int)Common.eSkillType.NormalAtk };
        // The knight's hp is set to 0 after the command is reserved and before it runs; the loop
        // then waits up to 60 frames for the battle to leave ATTACK_Wait.
        CCharMngr.Get.MemCharData[77].MemChrStatus.MemHp = 0;
        for (int i = 0; i < 60 && Battle.MemLoadLv == Common.eBattleProc.ATTACK_Wait; i++)
            BattleWorld.Step(1);
        Assert.NotEqual(Common.eBattleProc.ATTACK_Wait, Battle.MemLoadLv);
    }

    [Fact]
    public void ClearAnswerInBattleWinsAndOpensTheResultWithTheNewLevels()
    {
        StartBattle();
        // Levels 1 to 5 each need 100 exp, with a TotalExp of lv*100.
        for (int lv = 1; lv <= 5; lv++)
            CSingleton<COtherXMLParser>.GetInst.MemPlayerExpData[lv] = new CPlayerExp { Level = lv, Exp = 100, TotalExp = lv * 100 };
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        player.Level = 3;
        player.Exp = 250;

        // The answer brings player level 4 with exp 320 and the knight's new level 2 and exp 5.
        World.Answer(PACKET.C2G_REWARD_DUNGEON_CLEAR_ACK, BattleWorld.ClearAnswer(1500, 4, 320, new SSoldierData { soldier_pk = 77, soldier_code = 5001, level = 2, exp = 5 }));
        // MemWinProc is 1 at once after the answer; after 90 frames it is 3 and the result window
        // is open.
        Assert.Equal(1, Battle.MemWinProc);
        CSoldierDataBase knight = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[77];
        Assert.Equal(2, (int)knight.MemLevel);
        Assert.Equal(5u, (uint)knight.MemExp);

        BattleWorld.Step(90);
        CBattleReward result = INGUIWinMgr.GetInst.FindWindow("CBattleReward") as CBattleReward;
        Assert.Equal(3, Battle.MemWinProc);
        Assert.True(result.MemOpen);
        Common.sBattleReward shown = (Common.sBattleReward)result.MemData;
        Assert.Equal(4, shown.MemLastLevel);
        // 320 lies 20 past level 3's TotalExp of 300 in a 100-exp level, which matches the 0.2
        // shown.
        Assert.Equal(0.2f, shown.MemLastExp, 3);
        Assert.Equal(320, shown.MemGainExp);
    }

    [Fact]
    public void SkillBuffLandsOnTheTargetAndWearsOffAfterItsTurns()
    {
        StartBattle();
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        CBuffBase bind = new CBuffBase { BuffCode = (uint)Common.eBuffList.BUFF_BIND, BuffType = Common.eBuffType.Debuff, HitColor = "ff4040", ContiueColor = "ff4040", EffectName = "sfx-bind", CreatePostion = "Dummy_R" };
        // All ten display-name slots of the buff are filled.
        for (int i = 0; i < 10; i++) bind.BuffRealName[i] = "Bind";
        parser.MemBuffBaseData.Add(bind);
        // The table row of skill 50011 at rank 1 is changed in place so that this skill carries
        // the bind for 2 turns.
        CAcRank rank = parser.GetAcRankData(50011, 1);
        rank.BuffBase1 = bind.BuffCode;
        rank.BuffPercent1 = 10000;
        rank.TotalBuffTime = 2;

        // 1000000 is the key of the dungeon's one monster.
        CBattleChr goblin = CCharMngr.Get.MemCharData[1000000];
        // Applies skill 50011's buffs from soldier 77 onto the goblin.
        CBuffManager.Get.AddBuff(1000000, 50011, 77, null, false);
        Assert.Single(goblin.MemBuffList);
        Assert.Equal(bind.BuffCode, goblin.MemBuffList[0].MemID);
        Assert.Equal(2, goblin.MemBuffList[0].MemTurn);
        BattleWorld.Step(1);
        // One frame later the bound goblin can no longer attack at close range.
        Assert.False(goblin.MemBuffSt.NearAtk);

        // Ending the allies' turn leaves the enemy's buff at 2 turns; two enemy turn ends remove
        // it and restore NearAtk.
        CBuffManager.Get.EndTurnBuff(Common.eTeamType.Ally);
        Assert.Equal(2, goblin.MemBuffList[0].MemTurn);
        CBuffManager.Get.EndTurnBuff(Common.eTeamType.Enemy);
        Assert.Single(goblin.MemBuffList);
        CBuffManager.Get.EndTurnBuff(Common.eTeamType.Enemy);
        Assert.Empty(goblin.MemBuffList);
        Assert.True(goblin.MemBuffSt.NearAtk);
    }

    [Fact]
    public void PauseStopsTheBattleClockUntilContinue()
    {
        StartBattle();
        // Pause opens the stop window and sets the time scale to 0.
        UIEventListener.Click(TopRightButton("0Pause"));
        CGUIBattleStopWin stop = INGUIWinMgr.GetInst.FindWindow("CGUIBattleStopWin") as CGUIBattleStopWin;
        Assert.True(stop.MemOpen);
        Assert.Equal(0f, Time.timeScale);

        UIEventListener.Click(stop.MemWin.transform.Find("Btns/Continue_Btn").gameObject);
        Assert.False(stop.MemOpen);
        // Continue restores the time scale to the product of the three battle speed factors.
        Assert.Equal(CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed, Time.timeScale);
        Assert.True(Time.timeScale > 0f);
    }

    [Fact]
    public void TheBattleLeftForTheLobbyTakesItsUIWithIt()
    {
        // The battle frame has loaded its chat window, a singleton window, under the battle's UI Root; the pause
        // window's Exit goes to the lobby's loading scene, whose load drops that UI Root with the HUD under it.
        StartBattle();
        // The HUD is kept before leaving; the check at the end uses ==, under which a destroyed
        // engine object counts as null.
        GameObject hud = CSingleton<CGUIBattleControl>.GetInst.PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopLeft];
        UIEventListener.Click(TopRightButton("0Pause"));
        UIEventListener.Click(INGUIWinMgr.GetInst.FindWindow("CGUIBattleStopWin").MemWin.transform.Find("Btns/Exit_Btn").gameObject);
        // Waits up to 300 frames until the load scene is current and no scene change is pending.
        for (int i = 0; i < 300 && (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Load || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
            BattleWorld.Step(1);
        Assert.Equal(Common.eSceneID.Frame_Load, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
        Assert.True(hud == null);
    }
}
