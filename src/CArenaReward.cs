/*
 * Shows the result screen after an arena battle and returns the player to the lobby when it is
 * closed. Init looks up the window's labels, the star objects and the exit button once. Open then
 * fills them from the current battle and player state: the opponent's name, the elapsed time, the
 * earned stars and a rank comparison that shows or hides the cash reward. LanguageSetting writes
 * the localized captions. Some of those caption labels are the same objects that Open rewrites.
 * The exit button hands control to CloseDelegate, which starts the lobby scene load.
 */
using UnityEngine;

public class CArenaReward : INGUIWin
{
	private UILabel MemNameText, MemTimeText, MemRankText, MemMaxRankText, MemCashText;
	/// <summary>
	/// Element 0 is the "2Name" caption, which is also LocalTxtSet[2], and element 1 is the cash
	/// group; Open always shows or hides the two together.
	/// </summary>
	private GameObject[] MemCashObj = new GameObject[2];
	/// <summary>
	/// Element 0 is the "1Name" caption, which is also LocalTxtSet[1], so Open overwrites the text
	/// LanguageSetting gives it; element 1 is the max-rank text.
	/// </summary>
	private GameObject[] MemBastObj = new GameObject[2];
	private UILabel[] LocalTxtSet = new UILabel[5];
	/// <summary>
	/// Each star slot 1 to 3 has a main sprite, a second sprite and a particle system, stored in
	/// these three arrays at the same index; Open indexes them by the star count.
	/// </summary>
	private GameObject[] MemStar = new GameObject[3];
	private GameObject[] MemStar2 = new GameObject[3];
	private GameObject[] MemStar3 = new GameObject[3];

	public override bool BeforeLoading()
	{
		return true;
	}

	// Use this for initialization
	public override void Init()
	{
		base.Init();
		UIButton ExitBtn = MemWin.transform.Find("Ani/Arena_Grid/0Btn_Exit").GetComponent<UIButton>();
		UIEventListener.Get(ExitBtn.gameObject).onClick = CloseDelegate;
		MemNameText = MemWin.transform.Find("Ani/Board/Body/DG_Info/Name_Text").GetComponent<UILabel>();
		MemTimeText = MemWin.transform.Find("Ani/Board/Body/DG_Info/Grid/1Time_Text").GetComponent<UILabel>();
		LocalTxtSet[0] = MemWin.transform.Find("Ani/Board/Body/DG_Info/Grid/0Text").GetComponent<UILabel>();
		LocalTxtSet[1] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/0Name").GetComponent<UILabel>();
		LocalTxtSet[2] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/1Name").GetComponent<UILabel>();
		LocalTxtSet[3] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/2Name").GetComponent<UILabel>();
		LocalTxtSet[4] = MemWin.transform.Find("Ani/Arena_Grid/0Btn_Exit/Label").GetComponent<UILabel>();
		MemRankText = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/0Text").GetComponent<UILabel>();
		MemMaxRankText = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/1Text").GetComponent<UILabel>();
		MemCashText = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/2Cash/2Text").GetComponent<UILabel>();
		MemCashObj[0] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/2Name").gameObject;
		MemCashObj[1] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/2Cash").gameObject;
		MemBastObj[0] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/1Name").gameObject;
		MemBastObj[1] = MemWin.transform.Find("Ani/Board/Body/User_Info/Grid/1Text").gameObject;
        MemWin.transform.localPosition = new Vector3(0f, 0f, 1500f);
		for (int i = 0; i < 3; ++i)
		{
			// Builds paths such as "Ani/Star/Star1/Star", so every slot must have all three
			// children or Find returns null.
			MemStar[i] = MemWin.transform.Find("Ani/Star/Star" + (i + 1) + "/Star").gameObject;
			MemStar2[i] = MemWin.transform.Find("Ani/Star/Star" + (i + 1) + "/Star02").gameObject;
			MemStar3[i] = MemWin.transform.Find("Ani/Star/Star" + (i + 1) + "/Particle System").gameObject;
		}
		// Week battles hide the whole star group; Open still toggles the star components under the
		// hidden parent.
		if (CBattleManager.Get.MemBattleType == Common.eBattleType.Week)
		{
			MemWin.transform.Find("Ani/Star").gameObject.SetActive(false);
		}
	}

	public override void Open(object value_)
	{
		// Shows the player name from the match list entry at the slot the arena data manager
		// currently holds.
		MemNameText.text = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber).PlayerName;

        // Splits MemSecond into whole minutes (ss) and leftover seconds (mm): 125.4 seconds gives
        // ss = 2 and mm = 5, because the cast truncates before the modulo.
        int ss = (int)(CBattleManager.Get.MemSecond / 60f);

        int mm = (int)CBattleManager.Get.MemSecond % 60;

        // The "00" format pads to at least two digits, giving "02" and "05" in the example; 100
        // minutes or more prints three digits.
        string setss = string.Format("{0:00}", ss);

        string setmm = string.Format("{0:00}", mm);

        MemTimeText.text = setss + CSingleton<CStringManager>.GetInst.GetString(1399) + " " + setmm + CSingleton<CStringManager>.GetInst.GetString(1400);
		
		MemTimeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1399);

		// value_ is the star count. With 2, slots 0 and 1 are lit and slot 2 is dimmed with its
		// particle emission stopped; emission is only ever switched off here.
		for (int i = 0; i < (int)value_; ++i)
		{
			MemStar[i].GetComponent<UISprite>().enabled = true;
			MemStar2[i].GetComponent<UISprite>().enabled = true;
		}

		for (int i = (int)value_; i < 3; ++i)
		{
			MemStar[i].GetComponent<UISprite>().enabled = false;
			MemStar2[i].GetComponent<UISprite>().enabled = false;
			MemStar3[i].GetComponent<ParticleSystem>().enableEmission = false;
		}

		// A lower number is the better rank. When the stored best rank is already below the new
		// rank there is no gain: the cash row is hidden and the caption becomes string 1402.
		if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank < CBattleManager.Get.MemAreaNextRank)
		{
			MemRankText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank.ToString();
			MemMaxRankText.text = "[FFF5E6]" + CBattleManager.Get.MemAreaNextRank;
			MemCashObj[0].SetActive(false);
			MemCashObj[1].SetActive(false);
			MemBastObj[0].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1402);
		}
		else
		{
			MemCashObj[0].SetActive(true);
			MemCashObj[1].SetActive(true);
			MemBastObj[0].SetActive(true);
			MemBastObj[1].SetActive(true);
			MemRankText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank.ToString();
			// With best rank 50 and new rank 30 this reads "30(▲20)", coloured by NGUI colour
			// tags. Equal ranks also land in this branch and show ▲0.
			MemMaxRankText.text = "[FFF5E6]" + CBattleManager.Get.MemAreaNextRank + "([B5FF62]▲" + (CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank - CBattleManager.Get.MemAreaNextRank) + "[FFF5E6])";
			MemCashText.text = CBattleManager.Get.MemAreaCash.ToString();
			MemBastObj[0].GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1396);
		}

		// Closes the chat windows by name before the result window is shown.
		INGUIWinMgr.GetInst.ClouseWindow("CGUIChatting");
		
		INGUIWinMgr.GetInst.ClouseWindow("CChatNamePopup");
		
		Open();
	}

	public override void Close()
	{
		base.Close();
	}

	private void CloseDelegate(GameObject obj_, object data_)
	{
        // Points the lobby loader back to the arena and starts the faded scene change. It sets the
        // time scale to 1 before Time.timeScale copies it, then requests the mailbox and the event
        // list.
        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = Common.eReturnLobby.GoArena;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0f);
		CBattleManager.Get.MemTimeScale =1f ;
		Time.timeScale = CBattleManager.Get.MemTimeScale;
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	// Update is called once per frame
	public override void Update()
	{

	}

	/// <summary>
	/// LocalTxtSet[1] and [2] share objects with MemBastObj[0] and MemCashObj[0], so whichever of
	/// this method and Open runs later decides their text.
	/// </summary>
	public override void LanguageSetting()
	{
		LocalTxtSet[0].text = CSingleton<CStringManager>.GetInst.GetString(1394);
		LocalTxtSet[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1394);
		LocalTxtSet[1].text = CSingleton<CStringManager>.GetInst.GetString(1395);
		LocalTxtSet[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1395);
		LocalTxtSet[2].text = CSingleton<CStringManager>.GetInst.GetString(1396);
		LocalTxtSet[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1396);
		LocalTxtSet[3].text = CSingleton<CStringManager>.GetInst.GetString(1397);
		LocalTxtSet[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1397);
		LocalTxtSet[4].text = CSingleton<CStringManager>.GetInst.GetString(1398);
		LocalTxtSet[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1398);
	}
}
