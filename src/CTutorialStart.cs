using UnityEngine;

/// <summary>
/// 튜토리얼 통합 시작
/// </summary>
public class CTutorialStart : CTutorialState
{
    /// <summary>
    /// 튜토리얼 스크립트 초기화　
    /// </summary>
    public CTutorialStart()
    {
        MemTutorialWin = INGUIWinMgr.GetInst.MemPopupList["CGUITutorialWin"] as CGUITutorialWin;
        UIEventListener.Get(MemTutorialWin.GetNpcWin().GetBgBtn().gameObject).onClick = NpcBtn;
    }

    /// <summary>
    /// 튜토리얼 시작
    /// </summary>
    public override void TutorialStart()
    {
        TutorialWinClose();
        // Unlike the arena, steps taken here are not written back to the manager.
        MemProcessNumber =  CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber;
        TutorialRenew(MemProcessNumber);
    }

    /// <summary>
    /// 튜토리얼 종료
    /// </summary>
    public override void TutorialEnd()
    {
        MemProcessNumber = 0;
        CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.End;
        INGUIWinMgr.GetInst.ClouseWindow("CGUITutorialWin");
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// 튜토리얼 다시 그리기
    /// </summary>
    /// <param name="number_"> 튜토리얼 다음 단계으로 넘기기</param>
    public override void TutorialRenew(int number_)
    {
        switch (number_)
        {
            // 튜토리얼 시작
            case 1:
                // Step 1 draws nothing; the first NPC tap moves to step 2.
                break;
            // 대화창 출력
            case 2:
                CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTuotrialWin_OpenEftStart = true;
                CSingleton<CSoldierDataManager>.GetInst.Dungeon_SoldierFormation_Init();
                MemTutorialWin.MainBgActive(true);
                string Text = CSingleton<COtherXMLParser>.GetInst.MemTutorialData[1].Text[(int)CStringManager.MemStringType];
                MemTutorialWin.NpcMainWin_TextUIRenew(Text);
                MemTutorialWin.NpcWinOpen(0);
                break;
			// 로비- 던전
			case 3:
				MemTutorialWin.NpcMainWin_TextUIRenew(string.Empty);
				MemTutorialWin.NpcWinClose();
				MemTutorialWin.MainLobby_Tutorial(1);
				// Hands control to the dungeon stage tutorial, ending this state's steps at 3.
				CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.DungeonStage;
				MemTutorialWin.LobbyWinOpen();
				break;
		}
        MemProcessNumber = number_;
    }

    /// <summary>
    /// 튜토리얼 메인대화창 터치시 다음단계로
    /// </summary>
	void NpcBtn(GameObject ptr_,object obj_)
    {
        // 텍스트 출력이되면 리턴
        if (MemTutorialWin.GetNpcWin().TextPrintSkip())
            return;
        // Taps beyond step 3 still increase the number, but no case draws anything for it.
        MemProcessNumber++;
        TutorialRenew(MemProcessNumber);
    }
}
