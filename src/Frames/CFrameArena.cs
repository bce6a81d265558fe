using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Arena frame: the player's formation against the opponent picked in the arena window. Runs the
/// battle managers like the other battle frames; the server's battle-end answer calls
/// StartBattleReward, which opens the result window, and its exit goes back to the lobby.
/// </summary>
class CFrameArena : IFrameBattle
{
    public int MemAfterRank;
    public int MemChangeCash;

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
        CBattleManager.Get.Init(Common.eBattleType.Arena);

        CSingleton<CGUIBattleControl>.GetInst.Start();
        CSkillManager.Get.Init();

        INGUIWinFactory.Create<CArenaReward>("ArenaResultWin", 1, UIAnchor.Side.Center, Common.eWinType.Window, false);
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

        // The loss is known here; the win comes from the server's battle-end answer.
        if (CBattleManager.Get.MemLostProc && MemLostProc == 0)
        {
            MemLostProc = 1;
        }

        if (MemWinProc == 2 || MemLostProc == 2)
        {
            INGUIWinMgr.GetInst.OpenWindow("CArenaReward", MemWinProc == 2 ? 3 : 0);
            MemWinProc = MemWinProc == 2 ? 3 : MemWinProc;
            MemLostProc = MemLostProc == 2 ? 3 : MemLostProc;
        }
    }

    /// <summary>
    /// The server's answer to the battle end: the rank after the match and the cash now held.
    /// </summary>
    public void StartBattleReward(int afterRank_, int changeCash_)
    {
        MemAfterRank = afterRank_;
        MemChangeCash = changeCash_;
        // The result window reads the new rank and the cash from the battle manager.
        CBattleManager.Get.MemAreaNextRank = afterRank_;
        CBattleManager.Get.MemAreaCash = changeCash_;
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;

        if (MemLostProc == 0)
        {
            MemWinProc = 2;
        }
        else
        {
            MemLostProc = 2;
        }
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
