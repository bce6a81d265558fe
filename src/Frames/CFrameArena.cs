using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Arena frame: the arena attack formation against the defence of the opponent picked in the arena
/// window (CArenaDataManager's match in SlotNumber), fought in turns on auto. When either side
/// falls (or the time runs out) the result goes to the server once; its battle-end answer calls
/// StartBattleReward, which opens the result window, and its exit goes back to the arena.
/// </summary>
class CFrameArena : IFrameBattle
{
    public int MemAfterRank;
    public int MemChangeCash;
    int MemStar;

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
        MemSendBattleRewardReq = false;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;
        // The arena scene's map (the raid's scene holds its RaidObj the same way).
        CBattleManager.Get.MemMapObj = GameObject.Find("ArenaObj");

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Arena, 0.2f, 0.7f);
    }

    /// <summary>
    /// The attack formation's soldiers and the opponent's defence soldiers, each on its slot.
    /// </summary>
    void LoadBattle()
    {
        CSoldierDataManager soldiers = CSingleton<CSoldierDataManager>.GetInst;
        long[] formation = soldiers.GetFormation(Common.eFormationSlot.ArenaAtt);
        for (int i = 0; i < formation.Length; ++i)
        {
            if (0 < formation[i] && soldiers.MemSoldierData.ContainsKey(formation[i]))
            {
                CSoldierDataBase soldier = soldiers.MemSoldierData[formation[i]];
                CCharMngr.Get.Create(soldier.MemMercenaryBase.MemCode, formation[i], i, true, soldier.MemLevel, soldier.MemEnchant, 0, 0, soldier.MemExp, 1);
            }
        }
        CArenaMatchData match = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
        foreach (CServerMatchSoldierData soldier in match.DuelUserSoldier)
        {
            if (soldier != null && 0 < soldier.SoldierPK)
            {
                CCharMngr.Get.Create(soldier.SoldierCode, soldier.SoldierPK, soldier.FormationNum, false, soldier.Level, soldier.Enchant, 0, 0, 0, 1);
            }
        }
        CBattleManager.Get.MemNowWave = 1;
    }

    /// <summary>
    /// The result, sent once: a win when the opponent's side fell (its victory pose played), with
    /// 3 stars less one for each fallen soldier of ours (at least 1); a loss when ours fell or the
    /// time ran out.
    /// </summary>
    void EndProc()
    {
        CArenaMatchData match = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);
        if (MemSendBattleRewardReq || match == null)
        {
            return;
        }
        bool won = CBattleManager.Get.MemNextWave > CBattleManager.Get.MemNowWave && 0 < CBattleManager.Get.MemNowWave
            && (Common.eEndBattleEffect.ViectoryPose == CTriggerManager.Get.MemEndBattle || Common.eEndBattleEffect.Reward == CTriggerManager.Get.MemEndBattle);
        if (!won && !CBattleManager.Get.MemLostProc)
        {
            return;
        }
        int fallen = 0;
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            if (Common.eTeamType.Ally == Char.Value.MemBattleInfo.AllyType && 0 >= Char.Value.MemChrStatus.MemHp)
            {
                fallen++;
            }
        }
        MemStar = won ? Mathf.Max(1, 3 - fallen) : 0;
        MemSendBattleRewardReq = true;
        CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
        CSingleton<ServerManager>.GetInst.SendArenaBattleEnd(match.PlayerPK,
            (sbyte)(won ? 1 : (int)Common.eServerResult.SR_LOSE), 0, MemStar);
        if (won)
        {
            MemWinProc = 1;
        }
        else
        {
            MemLostProc = 1;
        }
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }

    public override void Update()
    {
        if (MemLoadLv == Common.eBattleProc.CREATE_OBJ)
        {
            LoadBattle();
            MemLoadLv = Common.eBattleProc.BATTLE_START;
        }
        else
        {
            CBattleManager.Get.Update();
            CBattleManager.Get.EffectUpdate();
        }
        // The arena fights on auto.
        TurnProc(true);
        CBattleUIManager.GetInstance.Update();
        CSingleton<CGUIBattleControl>.GetInst.Update();
        CSkillManager.Get.Update();
        CTriggerManager.Get.Update();
        EndProc();

        if (MemWinProc == 2 || MemLostProc == 2)
        {
            INGUIWinMgr.GetInst.OpenWindow("CArenaReward", MemStar);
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

        if (MemWinProc == 1)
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
