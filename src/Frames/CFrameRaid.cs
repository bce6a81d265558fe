using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Raid frame: the player's formation against a raid boss. The boss's death marks the win
/// (CBattleChr sets MemWinProc to 1); the server's raid battle-end answer then calls
/// StartBattleReward or StartBattleLose, and the result goes back to the lobby.
/// </summary>
class CFrameRaid : IFrameBattle
{
    /// <summary>
    /// 0: the room or the time was lost, 1: any other end of the raid.
    /// </summary>
    public int MemLoseType;

    public override void Initialize()
    {
        CSkillManager.Get.MemFriend = false;
        CBattleManager.Get.MemFriendUserPK = 0;
        CEffectManager.GetInstance.MemLastDropItem.Clear();
        RenderSettings.ambientLight = CBattleManager.Get.MemAmbientLight;

        CBattleManager.Get.MemGameSpeed = 1.0f;
        CBattleManager.Get.MemTimeScale = 1.0f;
        CBattleManager.Get.MemAniKeySpeed = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        CBattleManager.Get.Init(Common.eBattleType.Raid);

        CSingleton<CGUIBattleControl>.GetInst.Start();
        CSkillManager.Get.Init();

        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Battle();
        CTriggerManager.Get.Init();
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIHelp>("Help_Popup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            DestroyImmediate(Char.Value.gameObject, true);
        }
        CBattleUIManager.GetInstance.Release();
        CCharMngr.Get.MemCharData.Clear();
        CCharMngr.Get.Init();
        CBuffManager.Get.Init();

        MemWinProc = 0;
        MemLostProc = 0;
        MemLoadLv = Common.eBattleProc.CREATE_OBJ;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 0.2f, 0.7f);
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }

    public override void Update()
    {
        if (MemLoadLv == Common.eBattleProc.CREATE_OBJ)
        {
            MemLoadLv = Common.eBattleProc.BATTLE_START;
        }
        else
        {
            CBattleManager.Get.Update();
            CBattleManager.Get.EffectUpdate();
        }
        CBattleUIManager.GetInstance.Update();
        CSingleton<CGUIBattleControl>.GetInst.Update();
        CSkillManager.Get.Update();
        CTriggerManager.Get.Update();

        if (CBattleManager.Get.MemLostProc && MemLostProc == 0)
        {
            MemLostProc = 1;
        }

        // A result shown (win or loss) goes back to the lobby, once.
        if (MemWinProc == 2 || MemLostProc == 2)
        {
            MemWinProc = MemWinProc == 2 ? 3 : MemWinProc;
            MemLostProc = MemLostProc == 2 ? 3 : MemLostProc;
            CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0.0f);
        }
    }

    public void StartBattleReward()
    {
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        MemWinProc = 2;
    }

    public void StartBattleLose(int loseType_)
    {
        MemLoseType = loseType_;
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        MemLostProc = 2;
    }

    public override void Release()
    {
        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
        CSingleton<CGUIBattleControl>.GetInst.Release();
        CBattleUIManager.GetInstance.Release();
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            Destroy(Char.Value.gameObject);
        }
        CCharMngr.Get.MemCharData.Clear();
        CEffectManager.GetInstance.ALLDestroyAsset();
        Time.timeScale = 1.0f;
    }
}
