using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Raid frame: the raid formation's soldiers against the boss of the room being fought
/// (CRaidDataManager.RoomPK), under the raid battle screen (CGUIRaidControl). The fight ends when
/// the boss dies (its death asks for the next wave, or CBattleChr sets MemWinProc to 1) or when the battle is lost (the raid time runs
/// out or the party falls); the damage dealt is then sent, and the server's raid battle-end answer
/// calls StartBattleReward or StartBattleLose, which open the result. Its OK goes back to the lobby.
/// </summary>
class CFrameRaid : IFrameBattle
{
    /// <summary>
    /// 0: the room or the time was lost, 1: any other end of the raid.
    /// </summary>
    public int MemLoseType;

    /// <summary>The boss's key in the battle (monster keys start here).</summary>
    const long BOSS_PK = 1000000;

    bool MemEndSent;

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

        CSingleton<CGUIRaidControl>.GetInst.Start();
        CSkillManager.Get.Init();

        INGUIWinFactory.Create<CRaidVictory>("RaidVictory", 1, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CRaidLose>("RaidLose", 1, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Battle();
        CTriggerManager.Get.Init();
        CSingleton<CGUIRaidControl>.GetInst.CreateBattleStopBtn(BattleStopTouch);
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
        MemEndSent = false;
        MemLoadLv = Common.eBattleProc.CREATE_OBJ;
        CBattleManager.Get.MemNowWave = 0;
        CBattleManager.Get.MemNextWave = 0;
        CBattleManager.Get.MemRaidCumulateHP = 0.0f;
        CBattleManager.Get.MemRaidGauge = 0;

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Dungeon, 0.2f, 0.7f);
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }

    /// <summary>
    /// The raid formation's soldiers and the room's boss, at the HP the room has left.
    /// </summary>
    void LoadBattle()
    {
        long[] formation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)Common.eFormationSlot.RaidDun];
        for (int i = 0; i < formation.Length; ++i)
        {
            if (0 < formation[i] && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(formation[i]))
            {
                CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[formation[i]];
                CCharMngr.Get.Create(soldier.MemMercenaryBase.MemCode, formation[i], i, true, soldier.MemLevel, soldier.MemEnchant, 0, 0, soldier.MemExp, 1);
                CSingleton<CGUIRaidControl>.GetInst.SetSkillData(formation[i]);
            }
        }

        RaidBossData room = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(CSingleton<CRaidDataManager>.GetInst.RoomPK);
        CBattleChr boss = CCharMngr.Get.Create((uint)room.BossCode, BOSS_PK, 0, false, room.BossLv, 0, 0, 0, 0, 1, false, room.BossHP);
        if (null != boss)
        {
            boss.MemChrStatus.MemMaxHp = room.BossMaxHp;
        }
        CBattleManager.Get.MemNowWave = 1;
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
        TurnProc(false);
        CBattleUIManager.GetInstance.Update();
        CSingleton<CGUIRaidControl>.GetInst.Update();
        CSkillManager.Get.Update();
        CTriggerManager.Get.Update();
        EndProc();
    }

    /// <summary>
    /// The boss down (MemWinProc 1) or the battle lost: the damage dealt goes to the server once.
    /// The answer moves a step to 2, and the result window opens (3).
    /// </summary>
    void EndProc()
    {
        // The boss's death asks for the next wave; the raid has only the one.
        if (CBattleManager.Get.MemNextWave > CBattleManager.Get.MemNowWave && MemWinProc == 0 && MemLostProc == 0)
        {
            MemWinProc = 1;
        }
        if (CBattleManager.Get.MemLostProc && MemLostProc == 0 && MemWinProc == 0)
        {
            MemLostProc = 1;
        }
        if (!MemEndSent && (MemWinProc == 1 || MemLostProc == 1))
        {
            MemEndSent = true;
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
            CSingleton<ServerManager>.GetInst.SendRaidBattleEnd(Mathf.CeilToInt(CBattleManager.Get.MemRaidCumulateHP));
        }
        if (MemWinProc == 2)
        {
            MemWinProc = 3;
            CSingleton<CGUIRaidControl>.GetInst.OpenReward(true, 0);
        }
        if (MemLostProc == 2)
        {
            MemLostProc = 3;
            CSingleton<CGUIRaidControl>.GetInst.OpenReward(false, 0);
        }
    }

    public void StartBattleReward()
    {
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        MemWinProc = 2;
        MemLostProc = 0;
    }

    public void StartBattleLose(int loseType_)
    {
        MemLoseType = loseType_;
        CBattleManager.Get.MemTimeScale = 1.0f;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        MemLostProc = 2;
    }

    /// <summary>
    /// The stop button: the skill phase ends at once and the attack goes on.
    /// </summary>
    public void BattleStopTouch(GameObject obj_, object data_)
    {
        MemLoadLv = Common.eBattleProc.BEFORE_ATTACK_BUFF;
        CSingleton<CGUIRaidControl>.GetInst.MemAttackStopBtn.SetActive(false);
    }

    public override void Release()
    {
        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
        CSingleton<CGUIRaidControl>.GetInst.Release();
        CBattleUIManager.GetInstance.Release();
        foreach (KeyValuePair<long, CBattleChr> Char in CCharMngr.Get.MemCharData)
        {
            Destroy(Char.Value.gameObject);
        }
        CCharMngr.Get.MemCharData.Clear();
        CEffectManager.GetInstance.ALLDestroyAsset();
        INGUIWinMgr.GetInst.SceneWindowClear();
        Time.timeScale = 1.0f;
    }
}
