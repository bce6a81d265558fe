/// <summary>
/// 아레나 튜토리얼
/// </summary>
public class CTutorial_Arena : CTutorialState
{
	/// <summary>
	/// 튜토리얼 클래스 초기화
	/// </summary>
	public CTutorial_Arena()
	{
		// The window must be registered under "CGUITutorialWin" as a CGUITutorialWin; otherwise
		// the as-cast yields null and the next line throws.
		MemTutorialWin = INGUIWinMgr.GetInst.MemPopupList["CGUITutorialWin"] as CGUITutorialWin;
		// Assigning onClick replaces the NPC background's handler, so its touches now drive this
		// tutorial's NpcBtn.
		UIEventListener.Get(MemTutorialWin.GetNpcWin().GetBgBtn().gameObject).onClick = NpcBtn;
	}

	/// <summary>
	/// 튜토리얼 시작 설정
	/// </summary>
	public override void TutorialStart()
	{
		TutorialWinClose();
		MemProcessNumber = CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber;
		TutorialRenew(MemProcessNumber);
	}

	/// <summary>
	/// 튜토리얼 종료 설정
	/// </summary>
	public override void TutorialEnd()
	{
		MemProcessNumber = 0;
		CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
		INGUIWinMgr.GetInst.ClouseWindow("CGUITutorialWin");

		// The is-test is false when the entry is null or of another type, and then the arena
		// effect and the manager reset are skipped.
		if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] is CGUIArenaMain)
		{
			(INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"] as CGUIArenaMain).TutorialEftOn();
			CSingleton<CGUITutorialMgr>.GetInst.SetTutorial_Arena(null);
		}
	}

	/// <summary>
	/// 튜토리얼 다시 그리기
	/// </summary>
	/// <param name="number_">튜토리얼 단계 번호</param>
	public override void TutorialRenew(int number_)
	{
		// Stages run 1, 2, 3. Stage 3 ends the tutorial from inside this call, and
		// MemProcessNumber is still set to 3 afterwards.
		switch (number_)
		{
			// 로비- 아레나 튜토리얼
			case 1: // 아레나 설명
				MemTutorialWin.MainBgPos(true);
				MemTutorialWin.MainBgActive(true);
				MemTutorialWin.NpcMainWin_TextUIRenew(string.Empty);
				MemTutorialWin.NpcWinClose();
				MemTutorialWin.MainLobby_Tutorial(3);
				MemTutorialWin.LobbyWinOpen();
				break;
			case 2: // npc 창 설정
				MemTutorialWin.LobbyWinClose();
				MemTutorialWin.NpcMainWin_TextUIRenew(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[43].Text[(int)CStringManager.MemStringType]);
				MemTutorialWin.NpcWinOpen(0);
				MemTutorialWin.MainBgPos(true);
				MemTutorialWin.MainBgActive(true);
				CSingleton<CGUITutorialMgr>.GetInst.MemArenaEft = true;
				break;
			case 3: // 아레나 튜토리얼 끝
				TutorialEnd();
				break;
		}
		MemProcessNumber = number_;
	}

	private void NpcBtn(UnityEngine.GameObject ptr_, object obj_)
	{
		// At stage 3 a touch ends the tutorial without the text-skip check below.
		if (MemProcessNumber == 3)
		{
			TutorialEnd();
			return;
		}

		if (MemTutorialWin.GetNpcWin().TextPrintSkip())
			return;
		MemProcessNumber++;
		// Saving the stage in the manager lets TutorialStart resume from it.
		CSingleton<CGUITutorialMgr>.GetInst.MemTutorialStageNumber = MemProcessNumber;
		TutorialRenew(MemProcessNumber);
	}
}
