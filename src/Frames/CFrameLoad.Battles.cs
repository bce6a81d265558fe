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
/// Dungeon battle: loads the battle scene for the dungeon DungeonDataMgr holds.
/// </summary>
class CFrameLoad_Battle : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Battle; } }
}

/// <summary>
/// Arena match against the opponent the arena data holds.
/// </summary>
class CFrameLoad_Arena : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Arena; } }
}

/// <summary>
/// Siege of another player's town.
/// </summary>
class CFrameLoad_Warfare : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Warfare; } }

    protected override void BeforeChange()
    {
        CBattleManager.Get.MemIntroBattle = false;
    }
}

/// <summary>
/// The first siege a new account plays, the story intro: the warfare frame runs its intro mode.
/// </summary>
class CFrameLoad_IntroWarfare : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Warfare; } }

    protected override void BeforeChange()
    {
        CBattleManager.Get.MemIntroBattle = true;
    }
}

/// <summary>
/// Raid boss battle.
/// </summary>
class CFrameLoad_Raid : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_Raid; } }
}

/// <summary>
/// Guild battle for an occupied area.
/// </summary>
class CFrameLoad_GuildBattle : CFrameLoad_BattleBase
{
    protected override Common.eSceneID TargetScene { get { return Common.eSceneID.Frame_GuildBattle; } }
}
