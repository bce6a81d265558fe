/*
 * Drives a guild puzzle board of sixteen pieces. Init caches widgets and sends the close, help and
 * draw buttons to BtnDelegate, keyed by a parameter string. Open and UpdateInfo render the board
 * from CGuildManager's puzzle state: drawn pieces are hidden, the cost text and button cover
 * depend on the draw count and the gallon balance, and a full board shows the clear effect. A draw
 * press sends one request and blocks further sends until EffectPlayStart receives the chosen
 * piece. That call starts a frame-driven state machine in Update, which spawns an effect over the
 * piece, rolls, reveals the piece sprite, hides the piece and then refreshes through UpdateInfo,
 * with the cover and the exit manager's close flag set throughout.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildPuzzle : INGUIWin
{
	// Buttons
	private GameObject MemCloseBtn;
	private GameObject MemHelpBtn;
	// Text
	private UILabel MemTitleText;
	private UILabel MemTextNameText;
	private UILabel MemText;

	private UILabel MemPieceSelectText;
	private UISprite MemSelectImg;


	private UILabel MemPuzzleText;
	/// <summary>
	/// Slot i maps to child "(i+1)_Remains", so piece numbers elsewhere are 1-based while this
	/// array is 0-based.
	/// </summary>
	private UISprite[] MemPuzzleImg = new UISprite[16];

	private UITexture MemRewardTex;
	/// <summary>
	/// -1 means no piece is chosen. Any other value is a 1-based piece number, which Update reads
	/// as MemPuzzleImg[MemSelectIndex - 1].
	/// </summary>
	private int MemSelectIndex = -1;
	// Building Img
	private UITexture MemBuilingImg;
	// Btn
	private GameObject MemBtn;
	private UISprite MemCostIcon;
	private UILabel MemCostText;
	private UILabel MemBtnText;
	// Btn Cover;
	private GameObject MemBtnCover;
	// Cover
	private GameObject MemCover;
	// Effect;
	private GameObject MemRollingEffect;
	private GameObject MemRollingEndEffect;
	private GameObject MemClearEffect;
	private UILabel MemRewardName;

	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}

	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		// BtnDelegate switches on these parameter strings, so the two must stay in sync.
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
		UIEventListener.Get(MemHelpBtn).parameter = "help";
		UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;

		MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		MemTextNameText = MemWin.transform.FindChild("Body/Info_1/Label").GetComponent<UILabel>();
		MemText = MemWin.transform.FindChild("Body/Info_1/Label_Info").GetComponent<UILabel>();

		MemPieceSelectText = MemWin.transform.FindChild("Body/Info_2/Label").GetComponent<UILabel>();
		MemSelectImg = MemWin.transform.FindChild("Body/Info_2/Remains").GetComponent<UISprite>();

		MemPuzzleText = MemWin.transform.FindChild("Body/Label_Ranking").GetComponent<UILabel>();
		for (int i = 0; i < MemPuzzleImg.Length; i++)
		{
			MemPuzzleImg[i] = MemWin.transform.FindChild("Body/Reward/Grid/" + (i + 1) + "_Remains").GetComponent<UISprite>();
		}
		MemRewardTex = MemWin.transform.FindChild("Body/Reward/Texture_Reward").GetComponent<UITexture>();

		MemBtn = MemWin.transform.FindChild("Body/Btn_Donation").gameObject;
		MemBtnText = MemWin.transform.FindChild("Body/Btn_Donation/Label").GetComponent<UILabel>();
		MemCostIcon = MemWin.transform.FindChild("Body/Btn_Donation/Gallon").GetComponent<UISprite>();
		MemCostText = MemWin.transform.FindChild("Body/Btn_Donation/Gallon/Label").GetComponent<UILabel>();
		MemBtnCover = MemWin.transform.FindChild("Body/Btn_Donation/Cover").gameObject;

		MemCover = MemWin.transform.FindChild("Body/Cover").gameObject;

		MemBuilingImg = MemWin.transform.FindChild("Body/Texture_Building").GetComponent<UITexture>();

		MemRollingEffect = MemWin.transform.FindChild("Body/Info_2/jfx-guild@rolling_plane").gameObject;
		MemRollingEndEffect = MemWin.transform.FindChild("Body/Info_2/jfx-guild@rolling_plane_stop").gameObject;
		MemClearEffect = MemWin.transform.FindChild("Body/Reward/jfx-guild@puzzle_item").gameObject;
		MemRewardName = MemWin.transform.FindChild("Body/Reward/Texture_Reward/Label").GetComponent<UILabel>();
		UIEventListener.Get(MemBtn).parameter = "btn";
		UIEventListener.Get(MemBtn).onClick = BtnDelegate;

		base.Init();
	}

	public override void Open()
	{
		base.Open();
		UpdateInfo();
		Debug.Log(CSingleton<CGuildManager>.GetInst.MemGuildPuzzle.MemRewardCode);
		// Building entry 5 supplies both the image and the description text. The reward texture
		// and name come from MemGuildPuzzleData at the current reward code, and the name is picked
		// by the language index MemStringType.
		MemBuilingImg.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[5].ImgName[0]);
		MemRewardTex.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildPuzzleData[(int)CSingleton<CGuildManager>.GetInst.MemGuildPuzzle.MemRewardCode].Texture);
		MemRewardName.text = CSingleton<COtherXMLParser>.GetInst.MemGuildPuzzleData[(int)CSingleton<CGuildManager>.GetInst.MemGuildPuzzle.MemRewardCode].Name[(int)CStringManager.MemStringType];
		MemText.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[5].Text[(int)CStringManager.MemStringType];
		Debug.Log("내가 몇번 뽑았냐 = " + CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPuzzleDrawCnt);
	}

	public override void Close()
	{
		base.Close();
	}

	private void BtnDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		switch (data_.ToString())
		{
			case "close":
				INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildPuzzle");
				break;
			case "help":
				INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", eHelpTextType.e32, 0);
				break;
			case "btn":
				// MemSendPaket stops repeated taps from sending several requests. Only
				// EffectPlayStart clears it.
				if (false == MemSendPaket)
				{
					CSingleton<ServerManager>.GetInst.SendGuildPuzzleSelect();
					MemSendPaket = true;
				}
				break;
		}
	}

	public void UpdateInfo()
	{
		// count tallies the pieces whose MemDraw entry is nonzero, that is, pieces already drawn.
		int count = 0;
		for (int i = 0; i < MemPuzzleImg.Length; i++)
		{
			if (CSingleton<CGuildManager>.GetInst.MemGuildPuzzle.MemDraw[i] != 0)
			{
				MemPuzzleImg[i].gameObject.SetActive(false);
				count++;
			}
			else
			{
				MemPuzzleImg[i].gameObject.SetActive(true);
			}
		}
		// With a positive draw count, the button shows entry 2863 as a gallon cost. For example,
		// if it parses to 50 and PlayerGallon is 40, the cover blocks the button. Otherwise entry
		// 2034 is shown and the cover is removed.
		if (0 < CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPuzzleDrawCnt)
		{
			// Entry 2863 must be numeric, or int.Parse throws.
			int gallon = int.Parse(CSingleton<CStringManager>.GetInst.GetString(2863));
			MemCostText.text = CSingleton<CStringManager>.GetInst.GetString(2863);
			MemCostText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2863);
			if (CSingleton<CPlayerManager>.GetInst.PlayerGallon >= gallon)
			{
				MemBtnCover.SetActive(false);
			}
			else
			{
				MemBtnCover.SetActive(true);
			}
		}
		else
		{
			MemCostText.text = CSingleton<CStringManager>.GetInst.GetString(2034);
			MemCostText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2034);
			MemBtnCover.SetActive(false);
		}
		// When all sixteen pieces are drawn, the cover is forced on, which overrides the cost
		// check above. This block must therefore stay after that check.
		if (count == MemPuzzleImg.Length)
		{
			MemClearEffect.SetActive(true);
			MemRewardTex.color = new Color(1, 1, 1, 1);
			MemBtnCover.SetActive(true);
		}
		else
		{
			MemClearEffect.SetActive(false);
			// A partly finished board shows the reward at 80% alpha.
			MemRewardTex.color = new Color(1, 1, 1, 0.8f);
		}
	}
	/// <summary>
	/// 선택되어진 조각판이 어떤 아이템인지 확인 
	/// </summary>
	/// <param name="index_"> 뽑은 인덱스 </param>
	public void EffectPlayStart(int index_)
	{
		// State 0 makes Update start by spawning the effect. Clearing MemSendPaket re-enables the
		// draw button, and the close flag stays set until the animation ends.
		MemSelectIndex = index_;
		MemEffectState = 0;
		MemEffectPlay = true;
		MemSendPaket = false;
		MemCover.SetActive(true);
		CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
	}

	private void SelectPuzzleImgSetting()
	{
		// -1 shows the "_0" sprite. Values with no case, such as 0 or anything above 16, leave the
		// sprite unchanged.
		switch (MemSelectIndex)
		{
			case -1:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_0";
				break;
			case 1:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_1";
				break;
			case 2:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_2";
				break;
			case 3:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_3";
				break;
			case 4:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_4";
				break;
			case 5:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_5";
				break;
			case 6:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_6";
				break;
			case 7:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_7";
				break;
			case 8:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_8";
				break;
			case 9:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_9";
				break;
			case 10:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_10";
				break;
			case 11:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_11";
				break;
			case 12:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_12";
				break;
			case 13:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_13";
				break;
			case 14:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_14";
				break;
			case 15:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_15";
				break;
			case 16:
				MemSelectImg.spriteName = "GuildTown_Remains_Puzzle_16";
				break;
		}
	}

	public override void LanguageSetting()
	{
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2024);
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2024);

		MemPuzzleText.text = CSingleton<CStringManager>.GetInst.GetString(1953);
		MemPuzzleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1953);

		MemTextNameText.text = CSingleton<CStringManager>.GetInst.GetString(1937);
		MemTextNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1937);

		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1952);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1952);

		MemPieceSelectText.text = CSingleton<CStringManager>.GetInst.GetString(1954);
		MemPieceSelectText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1954);
		// Only the font size is set here; UpdateInfo writes the text.
		MemCostText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2034);
		base.LanguageSetting();
	}
	/// <summary>
	/// MemEffectState steps from 0 to 4 inside Update, but only while MemEffectPlay is true.
	/// </summary>
	private int MemEffectState = 0;
	private bool MemEffectPlay = false;
	private bool MemSendPaket = false;

	private GameObject MemIndexEffect;

	/// <summary>
	/// MemDeltaTime accumulates frame time against the MemDelayTime target. In state 3,
	/// MemDelayTime2 is an earlier threshold checked against the same timer.
	/// </summary>
	private float MemDelayTime = 0f;
	private float MemDeltaTime = 0;
	private float MemDelayTime2 = 0f;

	private bool MemRollingSoundPlay = false;
	public override void Update()
	{
		if (true == MemEffectPlay)
		{
			switch (MemEffectState)
			{
				// In state 0, a chosen piece gets an effect spawned over it and the machine moves
				// to state 1. With -1, the sequence ends at once and releases the cover and the
				// close flag.
				case 0:
					MemCover.SetActive(true);
					if (MemSelectIndex != -1)
					{
						// GetIndexEffectName checks whether the piece is still visible, so it must
						// run before state 3 hides the piece.
						MemIndexEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/" + GetIndexEffectName(MemSelectIndex))) as GameObject;
						MemIndexEffect.transform.parent = MemWin.transform.FindChild("Body/Reward/Grid").transform;
						// The effect sits at the piece's x and y, with z set to -100.
						MemIndexEffect.transform.localPosition = new Vector3(MemPuzzleImg[MemSelectIndex - 1].transform.localPosition.x, MemPuzzleImg[MemSelectIndex - 1].transform.localPosition.y, -100);
						MemIndexEffect.transform.localScale = Vector3.one;
						// The effect stays inactive until the roll ends in state 2.
						MemIndexEffect.SetActive(false);

						// This searches only children and grandchildren for CUIEffectWidget_ui. It
						// gives each one the reward texture and SpriteAddQueue 10.
						for (int i = 0; i < MemIndexEffect.transform.childCount; i++)
						{
							if (null != MemIndexEffect.transform.GetChild(i).GetComponent<CUIEffectWidget_ui>())
							{
								MemIndexEffect.transform.GetChild(i).GetComponent<CUIEffectWidget_ui>().MemTexture = MemRewardTex;
								MemIndexEffect.transform.GetChild(i).GetComponent<CUIEffectWidget_ui>().SpriteAddQueue = 10;
							}
							if (0 < MemIndexEffect.transform.GetChild(i).childCount)
							{
								for (int a = 0; a < MemIndexEffect.transform.GetChild(i).childCount; a++)
								{
									if (null != MemIndexEffect.transform.GetChild(i).GetChild(a).GetComponent<CUIEffectWidget_ui>())
									{
										MemIndexEffect.transform.GetChild(i).GetChild(a).GetComponent<CUIEffectWidget_ui>().MemTexture = MemRewardTex;
										MemIndexEffect.transform.GetChild(i).GetChild(a).GetComponent<CUIEffectWidget_ui>().SpriteAddQueue = 10;
									}
								}
							}
						}
						MemEffectState = 1;
					}
					else
					{
						MemCover.SetActive(false);
						MemEffectPlay = false;
						MemEffectState = 0;
						CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
					}
					break;
				case 1:
					if (false == MemRollingSoundPlay)
					{
						MemRollingSoundPlay = true;
					}
					MemRollingEffect.SetActive(true);
					// State 1 lasts a single frame: it starts the rolling effect, hides the
					// selection sprite and sets a 2.3-second wait.
					MemEffectState = 2;
					MemDelayTime = 2.3f;
					MemSelectImg.gameObject.SetActive(false);
					break;
				case 2:
					MemDeltaTime += Time.deltaTime;
					// For example, at 60 fps about 138 frames pass before the roll stops.
					if (MemDeltaTime >= MemDelayTime)
					{
						MemDelayTime = 2f;
						MemDeltaTime = 0;
						// The timer restarts with a 2-second target. In state 3 the piece hides at
						// 0.7 s, and the effect ends at 2 s.
						MemEffectState = 3;
						SelectPuzzleImgSetting();
						MemRollingEffect.SetActive(false);
						MemRollingEndEffect.SetActive(true);
						MemIndexEffect.SetActive(true);
						MemSelectImg.gameObject.SetActive(true);
						MemDelayTime2 = 0.7f;
					}
					break;
				case 3:
					MemDeltaTime += Time.deltaTime;
					if (MemDeltaTime >= MemDelayTime)
					{
						MemPuzzleImg[MemSelectIndex - 1].gameObject.SetActive(false);
						MemIndexEffect.SetActive(false);
						MemEffectState = 4;
					}
					if (MemDeltaTime >= MemDelayTime2)
					{
						MemPuzzleImg[MemSelectIndex - 1].gameObject.SetActive(false);
					}
					break;
				case 4:
					// This destroys the spawned effect and resets the timers and flags so the next
					// EffectPlayStart starts clean. UpdateInfo then redraws the board from the new
					// puzzle state.
					UnityEngine.Object.DestroyImmediate(MemIndexEffect);
					MemCover.SetActive(false);
					MemDeltaTime = 0;
					MemDelayTime = 0;
					MemEffectPlay = false;
					MemEffectState = 0;
					MemRollingEndEffect.SetActive(false);
					UpdateInfo();
					MemDelayTime2 = 0;
					MemRollingSoundPlay = false;
					CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
					break;
			}
		}
	}

	private string GetIndexEffectName(int index_)
	{
		// A piece that is still showing gets the crack effect. Otherwise the effect is a numbered
		// one, padded to two digits: 7 gives "jfx-guild@remains_fail_07" and 12 gives
		// "jfx-guild@remains_fail_12".
		if (true == MemPuzzleImg[index_ - 1].gameObject.activeInHierarchy)
		{
			return "jfx-guild@crack";
		}
		string index = "";
		if (10 > index_)
		{
			index = "0" + index_;
		}
		else
		{
			index = index_.ToString();
		}
		return "jfx-guild@remains_fail_" + index;
	}
}
