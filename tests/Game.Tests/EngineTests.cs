// Tests of the stand-in engine's parts that the jobs rest on, through the game's own code: the art's animation
// events (data/AnimationEvents.txt) that land a battle's hits and close its actions.
using System;
using UnityEngine;
using Xunit;

public class EngineTests : IDisposable
{
    public void Dispose()
    {
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        World.Reset();
    }

    static IFrameBattle Battle { get { return CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle; } }

    [Fact]
    public void InAnAutoDungeonBattleTheHitsLandUntilTheMonstersSideFalls()
    {
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        BattleWorld.Scene();
        BattleWorld.Character(1, "Goblin", 10, 10);
        BattleWorld.Character(5001, "Knight", 300, 40);
        // Every blow finds its mark once (the tables' hit rate out of 10000 and hit counts), and each skill tints its targets.
        foreach (MercenaryBase unit in CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData)
        {
            unit.MemHit = 10000;
            for (int h = 0; h < unit.MemHitCounter.Length; h++) unit.MemHitCounter[h] = 1;
        }
        foreach (uint skill in new uint[] { 11, 12, 50011, 50012 })
            CSingleton<COtherXMLParser>.GetInst.MemActSkillData[skill].HitColor = "FFFFFF";
        BattleWorld.Soldier(77, 5001, 4);
        BattleWorld.NormalDungeon(1);
        BattleWorld.EnterBattle();
        PlayerPrefs.SetInt("AutoSkill", 0);
        for (int i = 0; i < 100 && Battle.MemLoadLv != Common.eBattleProc.ATTACK_Wait; i++)
            BattleWorld.Step(1);
        UIEventListener.Click(CSingleton<CGUIBattleControl>.GetInst.PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.Find("Grid/1Auto").gameObject);

        CBattleChr goblin = CCharMngr.Get.MemCharData[1000000];
        for (int i = 0; i < 900 && goblin.MemState != AniState.Dead; i++)
            BattleWorld.Step(1);
        Assert.Equal(AniState.Dead, goblin.MemState);
        Assert.True(0f >= (float)goblin.MemChrStatus.MemHp);
        Assert.True(CBattleManager.Get.CheckEnemyALLDead());
        Assert.True(0f < (float)CCharMngr.Get.MemCharData[77].MemChrStatus.MemHp);
        Assert.Empty(EngineLoop.Errors);
    }
}
