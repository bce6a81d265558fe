/*
 * Runs the destiny tower tutorial as steps 0 to 5, kept in MemProgressIndex. TutorialPrefabLoad
 * has to come first: it builds the prefab, the NPC view and, through TutorialInit, the four step
 * objects, overlays and handlers. TutorialStart then shows step 0. Touch handlers open the tower
 * window at 0, move 1 to 2, open the battle-ready window at 2 and move 3 to 4, while
 * TutorialUpdate polls those windows each frame to move 0 to 1, 2 to 3 and 4 to 5. TextPrint and
 * TextAniInit reveal NPC text one character or tag at a time.
 */
using UnityEngine;
using Common;


/// <summary>
/// 운명의 탑 튜토리얼
/// </summary>
public class CTutorial_DestinyTower : CTutorialBase 
{
	CTutorialNPCView MemNPC;
	UIButton MemBattleReadyOpen;
	UILabel MemBattleReadyOpenText;
	UILabel MemKeyText;
	/// <summary>
	/// One entry per child "Set1" to "Set4"; index i holds "Set" + (i + 1).
	/// </summary>
	GameObject[] MemSet = new GameObject[4];

	/// <summary>
	/// prefab 불러오기
	/// </summary>
	/// <param name="PrefabName_">prefab이름</param>
	public override void TutorialPrefabLoad(string PrefabName_)
	{
		// The prefab name is fixed here, whatever PrefabName_ holds.
		MemPrefabName = "Tutorial_DestinyTower";
		//튜토리얼 프리팹 불러와 셋팅	
		MemTutorialObj = INGUIWinMgr.GetInst.GetTutorialObj(MemPrefabName, 1, UIAnchor.Side.Center);
		MemNPC = new CTutorialNPCView();
		MemNPC.CreateNPCObj(1);
		TutorialInit();

		// NPC touches go to NPCTuoch, which only acts at step 1.
		UIEventListener.Get(MemNPC.TouchEventObj()).onClick = NPCTuoch;
	}

	/// <summary>
	/// 튜토리얼 시퀀스 부모 객체 셋팅 
	/// </summary>
	public override void TutorialInit()
	{
		for (int i = 0; i < MemSet.Length; i++)
		{
			MemSet[i] = MemTutorialObj.transform.FindChild("Set" + (i + 1).ToString()).gameObject;
			MemSet[i].SetActive(false);
		}

		MemBlack = MemTutorialObj.transform.FindChild("BlackBlock").gameObject;
		MemAlpa = MemTutorialObj.transform.FindChild("AlpaBlock").gameObject;

		// Both overlays share BlockTuoch, which does nothing, so touching them never advances a
		// step.
		UIEventListener.Get(MemAlpa).onClick = BlockTuoch;
		UIEventListener.Get(MemBlack).onClick = BlockTuoch;

		MemSet[0].transform.FindChild("tower/GameObject/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(60);
		MemSet[0].transform.FindChild("tower/GameObject/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(60);

		MemSet[1].transform.FindChild("Btn_Formation01/Button/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(293);
		MemSet[1].transform.FindChild("Btn_Formation01/Button/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(293);

		MemSet[2].transform.FindChild("Btn_Formation01/AutoFomationBtn/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(232);
		MemSet[2].transform.FindChild("Btn_Formation01/AutoFomationBtn/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);

		UIEventListener.Get(MemSet[0].transform.FindChild("tower/Btn").gameObject).onClick = NextTuoch;
		UIEventListener.Get(MemSet[1].transform.FindChild("Btn_Formation01/Button").gameObject).onClick = NextTuoch;
		UIEventListener.Get(MemSet[2].transform.FindChild("Btn_Formation01/AutoFomationBtn").gameObject).onClick = NextTuoch;

		MemBlack.SetActive(false);
		MemAlpa.SetActive(false);

		// The label under the battle-ready button reads "-0" when either event check passes and
		// "-1" otherwise.
		if (CSingleton<CEventManager>.GetInst.CheckEvent(EVENT_TYPE.GOTO_INFINITETOWER) == true ||
		   CSingleton<CEventManager>.GetInst.CheckEvent(EVENT_TYPE.COMPLETE_QUEST) == true)
		{
			MemSet[1].transform.FindChild("Btn_Formation01/Button/Texture/Label").GetComponent<UILabel>().text = "-0";
		}
		else
		{
			MemSet[1].transform.FindChild("Btn_Formation01/Button/Texture/Label").GetComponent<UILabel>().text = "-1";
		}
	}

	/// <summary>
	/// 튜토리얼 시작
	/// </summary>
	public override void TutorialStart()
	{
		MemProgressIndex = 0;
		TutorialNextSet(MemProgressIndex); 
	}

	/// <summary>
	/// 튜토리얼 동작
	/// </summary>
	public override void TutorialUpdate()
	{
		// npc 말 재생
		if (MemNPC != null)
		{ MemNPC.ProgressTxt(); }

		// 시퀀스별 튜토리얼 동작
		if (0 == MemProgressIndex)
		{
			// Step 0 waits here until the tower window reports MemRealOpen; if that window is not
			// registered under this name as this type, the as-cast gives null and this line
			// throws.
			if((INGUIWinMgr.GetInst.MemWinList["CNGUITowerWin"] as CNGUITowerWin).MemRealOpen ==true)
				TutorialNextSet(1);
		}
		
		if (2 == MemProgressIndex)
		{
			if (true == (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).MemOpen)
				TutorialNextSet(3);
		}

		if (4 == MemProgressIndex)
		{
			// Step 4 begins right after TutorialAutoFormation is requested and ends once the
			// battle-ready window's auto-formation state reads false.
			if (false == (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).GetAutoFormatinoState)
				TutorialNextSet(5);
		}
	}

	/// <summary>
	/// 튜토리얼 종료
	/// </summary>
	public override void TutorialEnd()
	{
		// MemNPC and MemSet are null after this, so the step methods and touch handlers must not
		// run on this instance again.
		MemNPC.DeleteNPC();
		MemNPC = null;

		for(int i =0 ; i < MemSet.Length ; i++ )
			MemSet[i] = null;

		MemSet = null;

		MemProgressIndex = 0;
		base.TutorialEnd();
	}

	/// <summary>
	/// 튜토리얼 넘기기
	/// </summary>
	/// <param name="ProgressNum_">튜토리얼 단계 번호</param>
	public override void TutorialNextSet(int ProgressNum_)
	{
		// Each case sets which of the black and alpha overlays show and swaps the visible set;
		// step 1 hides both overlays and the first set and shows the NPC instead. Numbers outside
		// 0 to 5 change nothing but are still stored as the step.
		switch (ProgressNum_)
		{
			case 0:
				MemBlack.SetActive(true);
				MemAlpa.SetActive(false);
				MemSet[0].SetActive(true);
				break;

			case 1:
				//대화창 생성, 대화창 터치시 다음
				MemBlack.SetActive(false);
				MemAlpa.SetActive(false);
				MemSet[0].SetActive(false);
				MemNPC.ViewNPC(CSingleton<COtherXMLParser>.GetInst.MemTutorialData[42].Text[(int)CStringManager.MemStringType]);
				MemNPC.HideNPC(true);

				MemNPC.NpcAniStart();
				break;

			case 2:
				//전투준비 버튼 터치 부분 이미지	
				MemBlack.SetActive(true);
				MemAlpa.SetActive(false);
				MemSet[1].SetActive(true);
				MemNPC.HideNPC(false);
				break;

			case 3:
				MemBlack.SetActive(false);
				MemAlpa.SetActive(true);
				MemSet[1].SetActive(false);
				MemSet[2].SetActive(true);
				break;

			case 4:
				MemBlack.SetActive(false);
				MemAlpa.SetActive(true);
				MemSet[2].SetActive(false);
				break;

			case 5:
				MemBlack.SetActive(false);
				MemAlpa.SetActive(false);
				MemSet[3].SetActive(true);
				break;
		}
		MemProgressIndex = ProgressNum_;
	}

	/// <summary>
	/// 튜토리얼 터치 이벤트 
	/// </summary>
	void NextTuoch(GameObject obj_, object data_)
	{
		switch (MemProgressIndex)
		{
			case 0:
				INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin", null, 0);
				MemSet[0].SetActive(false);
				break;

			case 2:
				// A fixed dungeon id and the tower formation slot are set before the battle-ready
				// window is opened.
				CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = 8100001u;
				(INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.infiniteTower);
				INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin", null, 0);
				break;

			case 3:
				(INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).TutorialAutoFormation();
				// Step 3 advances by touch here, because TutorialUpdate has no check for step 3.
				TutorialNextSet(4);
				break;

			case 5:
				break;

		}
	}

	/// <summary>
	/// NPC 터치 이벤트
	/// </summary>
	/// <param name="obj_">아무것도안넘어옴</param>
	/// <param name="data_">아무것도안넘어옴</param>
	void NPCTuoch(GameObject obj_, object data_)
	{
		switch (MemProgressIndex)
		{
			case 1:
				TutorialNextSet(2);
				break;
		}
	}

	/// <summary>
	/// 튜토리얼 터치 이벤트
	/// </summary>
	void BlockTuoch(GameObject obj_, object data_)
	{
	}

	#region TEXT AIN
	/// <summary>
	/// 텍스트 애니메이션 정상 출력이 되도록 한다.
	/// </summary>
	/// <returns>현재까지 출력된 텍스트</returns>
	public override string TextPrint()
	{
		// Once MemPrintTime has reached MemChatInterval, each call appends the next character, or
		// a whole "[...]" tag in one go, and returns everything appended so far. For "a[b]c",
		// successive calls return "a", "a[b]" and "a[b]c"; a '[' with no closing ']' appends the
		// rest of the text at once.
		if (MemTextStream)
		{
			MemPrintTime += Time.deltaTime;

			if (MemPrintTime >= MemChatInterval && MemAniTxt.Length != 0)
			{
				MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);

				// Same tag rule as the building explanation: '[' and the characters up to its
				// closing ']' are appended together.
				if (MemAniTxt[MemStreamIndex] == '[')
				{
					while (MemAniTxt[MemStreamIndex] != ']' && MemStreamIndex + 1 < MemAniTxt.Length)
					{
						++MemStreamIndex;
						MemStrBuilder.Append(MemAniTxt[MemStreamIndex]);
					}
				}
				++MemStreamIndex;

				if (MemStreamIndex >= MemAniTxt.Length)
				{
					MemTextStream = false;
				}
			}
		}

		return MemStrBuilder.ToString();
	}

	/// <summary>
	/// 텍스트 에니메이션 초기화
	/// </summary>
	/// <param name="Text_">출력할 텍스트</param>
	public override void TextAniInit(string Text_)
	{
		// Clears the builder and index so the new text starts from its first character.
		MemStrBuilder.Remove(0, MemStrBuilder.Length);
		MemStreamIndex = 0;

		MemAniTxt = Text_;
		MemTextStream = true;
	}
	#endregion
}
