using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Loading screen before a battle-type frame: shows the loading screen one frame, fills the bar
/// and asks for the battle scene. The scene is loaded additively so the loading screen stays up
/// until the battle frame removes "UI Load" at the end of its fade-in.
/// </summary>
abstract class CFrameLoad_BattleBase : CFrameLoad
{
    int MemiLoadProgress;

    protected abstract Common.eSceneID TargetScene { get; }

    /// <summary>
    /// Runs once, right before the battle scene is asked for.
    /// </summary>
    protected virtual void BeforeChange()
    {
    }

    /// <summary>
    /// Called each frame before the battle scene is asked for, until it reports everything the
    /// battle makes is loaded.
    /// </summary>
    protected virtual bool LoadAssets()
    {
        return true;
    }

    /// <summary>
    /// Loads each code's character (MercenaryData's name) not loaded yet; true once all are.
    /// </summary>
    protected static bool LoadChrs(CLoadAssetbundle_Chr loader_, List<long> codes_)
    {
        bool loaded = true;
        foreach (long code in codes_)
        {
            MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code);
            if (mBase != null && !CCharMngr.Get.MemChrAsset.ContainsKey(mBase.MemEName)
                && loader_.Load(mBase.MemEName, "Charactor", mBase.MemVariation, false) < 1f)
            {
                loaded = false;
            }
        }
        return loaded;
    }

    public override void Initialize()
    {
        MemiLoadProgress = 0;

        base.Initialize();
    }

    public override void Update()
    {
        base.Update();

        if (CSingleton<CFrameManager>.GetInst.MemChangeScene)
        {
            return;
        }

        switch (MemiLoadProgress)
        {
            case 0:
                MemiLoadProgress++;
                break;

            case 1:
                if (!LoadAssets())
                {
                    break;
                }
                BeforeChange();
                MemiLoadProgress++;
                CSingleton<CFrameManager>.GetInst.ChangeSceneID(TargetScene, true, Common.eSceneEffectType.FideInOut, 0.0f, 0.0f);
                break;
        }

        SelectProgressBar(MemiLoadProgress / 2.0f);

        base.Update();
    }
}

/// <summary>
/// Dungeon battle: loads the dungeon's map (CBattleManager.MemMapObj) and the characters the battle
/// makes (the dungeon's monsters, the formation's soldiers, the friend's leader, the guided
/// battle's party), then the battle scene for the dungeon DungeonDataMgr holds.
/// </summary>
class CFrameLoad_Battle : CFrameLoad_BattleBase
{
    CLoadAssetbundle_Chr MemChrLoader = new CLoadAssetbundle_Chr();

    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Battle; } }

    protected override bool LoadAssets()
    {
        DungeonDataMgr dungeon = CSingleton<DungeonDataMgr>.GetInst;
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;

        if (CBattleManager.Get.MemMapObj == null)
        {
            string map = parser.GetDungeonBaseData(dungeon.SelectDungeon).ResourceName[0];
            if (CSingleton<CLoadAssetbundle_Dungeon>.GetInst.Load(map, "Dungeon") < 1f)
            {
                return false;
            }
            CBattleManager.Get.MemMapObj = UnityEngine.Object.Instantiate(CSingleton<CLoadAssetbundle_Dungeon>.GetInst.MemDungeonObj[map]) as GameObject;
        }

        List<long> codes = new List<long>();
        List<int> monsters = parser.GetDungeonMonster(dungeon.SelectDungeon);
        if (monsters != null)
        {
            foreach (int code in monsters)
            {
                codes.Add(code);
            }
        }
        foreach (long pk in CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)dungeon.FormationSlot])
        {
            if (0 < pk && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(pk))
            {
                codes.Add(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk].MemMercenaryBase.MemCode);
            }
        }
        if (dungeon.SelectFriend != null && 0 != dungeon.SelectFriend.FriendUserPK)
        {
            codes.Add(dungeon.SelectFriend.LeaderCode);
        }
        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
        {
            foreach (uint code in CSingleton<CBattleTutorialManager>.GetInst.MemFormation)
            {
                codes.Add(code);
            }
        }

        return LoadChrs(MemChrLoader, codes);
    }
}

/// <summary>
/// Arena match against the opponent the arena data holds: loads the characters of the attack
/// formation and of the opponent's defence.
/// </summary>
class CFrameLoad_Arena : CFrameLoad_BattleBase
{
    CLoadAssetbundle_Chr MemChrLoader = new CLoadAssetbundle_Chr();

    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Arena; } }

    protected override bool LoadAssets()
    {
        List<long> codes = new List<long>();
        foreach (long pk in CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.ArenaAtt))
        {
            if (0 < pk && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(pk))
            {
                codes.Add(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk].MemMercenaryBase.MemCode);
            }
        }
        foreach (CServerMatchSoldierData soldier in CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber).DuelUserSoldier)
        {
            if (soldier != null && 0 < soldier.SoldierPK)
            {
                codes.Add(soldier.SoldierCode);
            }
        }
        return LoadChrs(MemChrLoader, codes);
    }
}

/// <summary>
/// Siege of another player's town: loads the characters the warfare frame makes (the siege
/// formation's soldiers, the defender's two lines) and the siege weapons on both sides.
/// </summary>
class CFrameLoad_Warfare : CFrameLoad_BattleBase
{
    CLoadAssetbundle_Chr MemChrLoader = new CLoadAssetbundle_Chr();

    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Warfare; } }

    protected override bool LoadAssets()
    {
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;
        CMatchDataAll defence = CSingleton<CMatchData>.GetInst.GetDefensePlayerData;
        bool loaded = true;

        foreach (long pk in CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.TownAtt])
        {
            if (0 < pk && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(pk))
            {
                loaded &= LoadChr(parser.GetMercenaryData(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk].MemMercenaryBase.MemCode));
            }
        }
        foreach (CServerMatchSoldierData soldier in defence.DuelUserSoldier)
        {
            if (0 < soldier.SoldierCode)
            {
                loaded &= LoadChr(parser.GetMercenaryData(soldier.SoldierCode));
            }
        }

        List<uint> weapons = new List<uint>();
        foreach (int slot in CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot)
        {
            weapons.Add(CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(slot).UnitID);
        }
        foreach (CServerMatchUnitData unit in defence.DuelUserUnit)
        {
            weapons.Add(unit.UnitCode);
        }
        foreach (uint weapon in weapons)
        {
            loaded &= LoadWeapon(weapon);
        }
        return loaded;
    }

    protected bool LoadWeapon(uint weapon)
    {
        return 0 == weapon || CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(weapon) == null || CCharMngr.Get.MemChrAsset.ContainsKey(weapon.ToString())
            || CCharMngr.Get.LoadWeaponOBJ(weapon) >= 1f;
    }

    protected bool LoadChr(MercenaryBase mBase_)
    {
        return mBase_ == null || CCharMngr.Get.MemChrAsset.ContainsKey(mBase_.MemEName)
            || MemChrLoader.Load(mBase_.MemEName, "Charactor", mBase_.MemVariation, false) >= 1f;
    }

    protected override void BeforeChange()
    {
        CBattleManager.Get.MemIntroBattle = false;
    }
}

/// <summary>
/// The first siege a new account plays, the story intro: loads the intro's fixed line-up
/// (CTESTWarfare), then the warfare frame runs its intro mode.
/// </summary>
class CFrameLoad_IntroWarfare : CFrameLoad_Warfare
{
    protected override bool LoadAssets()
    {
        CTESTWarfare lineUp = CSingleton<CTESTWarfare>.GetInst;
        bool loaded = true;
        foreach (uint code in lineUp.MemAtkFormation.Concat(lineUp.MemDefFormation).Concat(lineUp.MemDefFormation2))
        {
            if (0 < code)
            {
                loaded &= LoadChr(CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code));
            }
        }
        foreach (uint weapon in lineUp.MemAtkWeapon.Concat(lineUp.MemDefWeapon))
        {
            loaded &= LoadWeapon(weapon);
        }
        return loaded;
    }

    protected override void BeforeChange()
    {
        CBattleManager.Get.MemIntroBattle = true;
    }
}

/// <summary>
/// Raid boss battle: loads the raid formation's soldiers and the boss of the room being fought.
/// </summary>
class CFrameLoad_Raid : CFrameLoad_BattleBase
{
    CLoadAssetbundle_Chr MemChrLoader = new CLoadAssetbundle_Chr();

    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Raid; } }

    protected override bool LoadAssets()
    {
        List<long> codes = new List<long>();
        foreach (long pk in CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.RaidDun])
        {
            if (0 < pk && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(pk))
            {
                codes.Add(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk].MemMercenaryBase.MemCode);
            }
        }
        RaidBossData room = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(CSingleton<CRaidDataManager>.GetInst.RoomPK);
        if (room != null)
        {
            codes.Add(room.BossCode);
        }

        return LoadChrs(MemChrLoader, codes);
    }
}

/// <summary>
/// Guild battle for an occupied area: loads the spot's map (the dungeon 6000100 + spot * 100, as the
/// battle reads it) and the characters of the attack formation and of the spot's defenders.
/// </summary>
class CFrameLoad_GuildBattle : CFrameLoad_BattleBase
{
    CLoadAssetbundle_Chr MemChrLoader = new CLoadAssetbundle_Chr();

    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_GuildBattle; } }

    protected override bool LoadAssets()
    {
        COtherXMLParser parser = CSingleton<COtherXMLParser>.GetInst;

        if (CBattleManager.Get.MemMapObj == null)
        {
            string map = parser.GetDungeonBaseData((uint)(6000100 + CSingleton<CGuildBattleManager>.GetInst.MemMapIdx * 100)).ResourceName[0];
            if (CSingleton<CLoadAssetbundle_Dungeon>.GetInst.Load(map, "Dungeon") < 1f)
            {
                return false;
            }
            CBattleManager.Get.MemMapObj = UnityEngine.Object.Instantiate(CSingleton<CLoadAssetbundle_Dungeon>.GetInst.MemDungeonObj[map]) as GameObject;
        }

        List<long> codes = new List<long>();
        foreach (long pk in CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.GuildBattleAtt])
        {
            if (0 < pk && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(pk))
            {
                codes.Add(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pk].MemMercenaryBase.MemCode);
            }
        }
        foreach (CGuildBattleSoldierInfo soldier in CSingleton<CGuildBattleManager>.GetInst.MemDefenceInfo.Soldier)
        {
            codes.Add(soldier.Code);
        }

        return LoadChrs(MemChrLoader, codes);
    }
}
