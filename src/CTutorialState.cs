using UnityEngine;

/// <summary>
/// 전체 튜토리얼 함수 
/// </summary>
public abstract class CTutorialState
{
    /// <summary> 타운, 로비 윈도우</summary>
    public CGUITutorialWin MemTutorialWin;
    /// <summary> 배틀 윈도우</summary>
    public CGUIBattleTutorialWin MemBattleTutorialWin;
    /// <summary> 타운 윈도우</summary>
    public CGUITowntutorialWin MemTownTutorialWin;
    /// <summary> 진행도 저장 </summary>
    public int MemProcessNumber;

    /// <summary>
    /// 튜토리얼 시작 시점
    /// </summary>
    public abstract void TutorialStart();

    /// <summary>
    /// 튜토리얼 종료 시점
    /// </summary>
    public abstract void TutorialEnd();

    /// <summary>
    /// 튜토리얼 OBJ, 트리거 갱신
    /// </summary>
    /// <param name="number_">튜토리얼 단계 번호</param>
    public abstract void TutorialRenew(int number_);

    /// <summary>
    /// 로비 튜토리얼 창 끄기
    /// </summary>
    public void TutorialWinClose()
    {
        // Hides every lobby sub-window and the main background but leaves the tutorial root
        // active, so a new step starts from a blank overlay.
        if (MemTutorialWin != null)
        {
            MemTutorialWin.NpcWinClose();
            MemTutorialWin.LobbyWinClose();
            MemTutorialWin.DungeonStageWinClose();
            MemTutorialWin.BattleReadyWinClose();
            MemTutorialWin.SoldierUpGradeWinClose();
            MemTutorialWin.BattleSoldierUpGradeClose();
            MemTutorialWin.InvenWinClose();
            MemTutorialWin.QuestWinClose();
            MemTutorialWin.ItemUpgradeWinClose();

            MemTutorialWin.MainBgActive(false);
            MemTutorialWin.MemWin.SetActive(true);
        }
    }

    /// <summary>
    /// 배틀 튜토리얼 창 끄기
    /// </summary>
    public void BattleTutorialWinClose()
    {
        // Each close is skipped when the matching window was never assigned.
        if (MemBattleTutorialWin != null)
        {
            MemBattleTutorialWin.BattleIconClose();
            MemBattleTutorialWin.NpcWinClose();
            MemBattleTutorialWin.BattleReadyClose();
            MemBattleTutorialWin.AutoBattleClose();
            MemBattleTutorialWin.FingerActive(false);
            MemBattleTutorialWin.InvisibleBgActive(false);
            MemBattleTutorialWin.TopBtn_BlockActive(false, false, false);
        }
    }

    /// <summary>
    /// 타운 튜토리얼 창 끄기 
    /// </summary>
    public void TownTutorialWinClose()
    {
        if (MemTownTutorialWin != null)
        {
            MemTownTutorialWin.NpcWinClose();
            MemTownTutorialWin.ButtonWinClose();
            MemTownTutorialWin.SiegeBtnActive(false);
            MemTownTutorialWin.TouchBgtActive(false);
        }
    }
}
