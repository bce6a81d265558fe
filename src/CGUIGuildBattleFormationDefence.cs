/*
 * Drives a guild battle defence formation editor over a nine-slot grid, treated as three rows of
 * three, whose contents live in the soldier manager's formation array at index 17 and are edited
 * in place. Slot taps, soldier-list taps, tab taps and buttons change that array or the two
 * selection ids. They then call SlotEffect(false) to clear the selection and recount complete rows
 * and columns, and set MemCharLoading to false so Update rebuilds the slot models through
 * FormationCharLoad once every needed asset reports loaded. Open and HideWindow(false) snapshot
 * the array so the close button and HideWindow(true) can restore it, while only the save button
 * sends it to the server. Holding a list entry for one second opens a soldier info popup instead
 * of selecting it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGUIGuildBattleFormationDefence : CGUIFormationBase
{
	/// <summary>
	/// Selected formation tab, cast to Common.eFormationTab wherever it is used and also used
	/// directly as the index into MemSoldierFormationLevel in TapBonusText.
	/// </summary>
	private int TapNumber;

	/// <summary>
	/// Seconds a list entry has been held, added up in Update while MemIsScrollPress is set;
	/// reaching 1 opens the info popup.
	/// </summary>
	private float MemScrollPressTime;

	private bool MemIsScrollPress;

	/// <summary>
	/// Set once a press turns into a drag or a long press, so the release that follows in
	/// ScrollDelegate is not treated as a tap.
	/// </summary>
	private bool MemIsScrollDrag;

	/// <summary>
	/// Server id of the soldier picked from the list, or 0 when none; every SlotEffect(false)
	/// clears it together with MemSlotTouchSavePK.
	/// </summary>
	private long MemScrollTouchSavePK;

	/// <summary>
	/// Id of the soldier in the slot picked first for a swap, or 0 when none; MemFirstSlotIndex
	/// only means something while this is nonzero.
	/// </summary>
	private long MemSlotTouchSavePK;

	private int MemFirstSlotIndex;

	/// <summary>
	/// False means the slot models are out of date; Update keeps calling FormationCharLoad until it
	/// returns true.
	/// </summary>
	private bool MemCharLoading;

	/// <summary>
	/// Soldier id captured on press, used by the long-press popup even when the press never becomes
	/// a selection.
	/// </summary>
	private long MemSelectCharInfoPK;

	private GameObject MemAutoFormationBtn;

	private UILabel MemAutoFormationTxt;

	private List<CSoldierDataBase> MemScrollData = new List<CSoldierDataBase>();

	private Common.GuildBattleDefSoldier_Sort MemSort = new Common.GuildBattleDefSoldier_Sort();

	/// <summary>
	/// Copy of the formation taken on Open and on HideWindow(false), written back by the close
	/// button and by HideWindow(true).
	/// </summary>
	private long[] MemOriginalFormation = new long[9];

	/// <summary>
	/// One spawned character model per slot, null where the slot is empty or its asset was not
	/// ready yet.
	/// </summary>
	private GameObject[] MemCharObj = new GameObject[9];

	/// <summary>
	/// Filled-slot counters rebuilt by SlotEffect(false): entries 0 to 2 count rows (slot / 3),
	/// entries 3 to 5 count columns (slot % 3), and a value of 3 marks a complete line.
	/// </summary>
	private int[] MemHiddenBonusChack = new int[6];

	public bool CharLoading
	{
		get
		{
			return this.MemCharLoading;
		}
	}

	/// <summary>
	/// Reports whether the character asset of every soldier in the formation is loaded, counting
	/// only slots whose id is still in MemSoldierData. A slot whose id is missing is cleared to 0
	/// as a side effect. An empty formation gives 0 == 0 and returns true.
	/// </summary>
	public override bool BeforeLoading()
	{
		int num = 0;
		int num2 = 0;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
		{
			long num3 = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i];
			if (num3 != 0L)
			{
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(num3))
				{
					num++;
					CSoldierDataBase cSoldierDataBase = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num3];
					// Load is compared against 1f, so any lower progress value leaves this soldier
					// uncounted and makes the method return false.
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(cSoldierDataBase.MemMercenaryBase.MemEName, "Charactor", cSoldierDataBase.MemMercenaryBase.MemVariation, true) == 1f)
					{
						num2++;
					}
				}
				else
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = 0L;
				}
			}
		}
		return num == num2;
	}

	public override void Init()
	{
		base.Init();
		// These buttons share ButtonDelegate and are told apart by the string in parameter; tab
		// and slot buttons instead carry their array index, which TapDelegate and FormationSlot
		// cast back to int.
		UIEventListener.Get(this.MemXBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
		UIEventListener.Get(this.MemXBtn).parameter = "XBtn";
		UIEventListener.Get(this.MemWin).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
		UIEventListener.Get(this.MemWin).parameter = "BackTouch";
		for (int i = 0; i < this.MemTapBtn.Length; i++)
		{
			UIEventListener.Get(this.MemTapBtn[i]).onClick = new UIEventListener.VoidDelegate(this.TapDelegate);
			UIEventListener.Get(this.MemTapBtn[i]).parameter = i;
		}
		for (int j = 0; j < this.MemSlotSet.Length; j++)
		{
			this.MemSlotEffect[j].SetActive(false);
			UIEventListener.Get(this.MemSlotSet[j]).onClick = new UIEventListener.VoidDelegate(this.FormationSlot);
			UIEventListener.Get(this.MemSlotSet[j]).parameter = j;
		}
		// Each list row is bound to MemScrollData at its index, with presses and releases routed
		// to ScrollDelegate; the list itself is filled later by ScrollSoldierListSetting.
		this.MemScroll.Init(this.MemScrollData.Count, delegate(UIListItem item, int Index)
		{
			CGUIBattleReadyBar component = item.Target.GetComponent<CGUIBattleReadyBar>();
			component.ArenaSetData(this.MemScrollData[Index], new UIEventListener.BoolDelegate(this.ScrollDelegate), Common.eFormationSlot.GuildBattleDef);
		});
		this.MemScrollTouchSavePK = 0L;
		this.MemSlotTouchSavePK = 0L;
		UIEventListener.Get(this.MemDownBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
		UIEventListener.Get(this.MemDownBtn).parameter = "SaveFormation";
		UIEventListener.Get(this.MemFormationUpgradeBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
		UIEventListener.Get(this.MemFormationUpgradeBtn).parameter = "PlusFormation";
		UIEventListener.Get(this.MemSlotOutBt).onClick = new UIEventListener.VoidDelegate(this.SlotOutDelegate);
		// The auto-formation button is found by its path under the window, so if that hierarchy
		// changes FindChild returns null and this line throws.
		this.MemAutoFormationBtn = this.MemWin.transform.FindChild("InvenBG/Soldier_Promotion/AutoFomationBtn").gameObject;
		UIEventListener.Get(this.MemAutoFormationBtn).parameter = "AutoFormation";
		UIEventListener.Get(this.MemAutoFormationBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
		this.MemAutoFormationTxt = this.MemAutoFormationBtn.transform.FindChild("Label").GetComponent<UILabel>();
	}

	public override void Open()
	{
		// Snapshots each slot before any change; in tutorial state the live formation is then
		// emptied while the snapshot keeps the old contents. Every slot panel starts dimmed until
		// CreateChar brightens the filled ones.
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
		{
			this.MemOriginalFormation[i] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i];
			if (CSingleton<CTutorialManager>.GetInst.TutorialState)
			{
				CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = 0L;
			}
			this.MemSlotPanel[i].alpha = 0.39215687f;
		}
		this.TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.GuildBattleDef);
		this.TapSelectAni();
		this.TapBonusText();
		this.ScrollSoldierListSetting();
		// SlotEffect(false) clears the selection and recomputes line bonuses; resetting
		// MemCharLoading afterwards makes the next Update rebuild the models from the refreshed
		// formation.
		this.SlotEffect(false);
		this.MemScrollTouchSavePK = 0L;
		this.MemSlotTouchSavePK = 0L;
		this.MemCharLoading = false;
		base.Open();
	}

	public override void Open(object value_)
	{
		this.Open();
	}

	/// <summary>
	/// Classifies the current selection for slot highlighting and slot taps. A chosen slot with no
	/// list soldier gives SlotChange. With a list soldier chosen, a filled slot holding a soldier
	/// with the same MemName entry (picked by CStringManager.MemStringType) gives ChangeType;
	/// otherwise it gives MaxSelect at five or more filled slots, or Select below five. No
	/// selection gives None. Example: four filled slots and a list soldier whose name matches none
	/// gives Select; with five filled slots it gives MaxSelect.
	/// </summary>
	public Common.eFormationState ChackState()
	{
		if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.GuildBattleDef) >= 5)
		{
			if (this.MemSlotTouchSavePK != 0L && this.MemScrollTouchSavePK == 0L)
			{
				return Common.eFormationState.SlotChange;
			}
			if (this.MemScrollTouchSavePK != 0L)
			{
				string a = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				string value = string.Empty;
				for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] != 0L)
					{
						value = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						if (string.Equals(a, value))
						{
							return Common.eFormationState.ChangeType;
						}
					}
				}
				return Common.eFormationState.MaxSelect;
			}
		}
		else if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(Common.eFormationSlot.GuildBattleDef) < 5)
		{
			if (this.MemSlotTouchSavePK != 0L && this.MemScrollTouchSavePK == 0L)
			{
				return Common.eFormationState.SlotChange;
			}
			if (this.MemScrollTouchSavePK != 0L)
			{
				string a2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				string value2 = string.Empty;
				for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; j++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][j] != 0L)
					{
						value2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][j]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						if (string.Equals(a2, value2))
						{
							return Common.eFormationState.ChangeType;
						}
					}
				}
				return Common.eFormationState.Select;
			}
		}
		return Common.eFormationState.None;
	}

	/// <summary>
	/// With true, lights the slots a tap may target in the state ChackState reports. With false,
	/// clears all highlights and selections, recounts complete rows and columns to show the line
	/// bonus labels and effects, and repositions the formation grid.
	/// </summary>
	public void SlotEffect(bool State_)
	{
		if (State_)
		{
			switch (this.ChackState())
			{
			case Common.eFormationState.Select:
			case Common.eFormationState.SlotChange:
				// Select and SlotChange allow any slot as a target. When a slot is the source of a
				// swap, the remove button is placed over that slot at z -300.
				for (int i = 0; i < this.MemSlotEffect.Length; i++)
				{
					this.MemSlotEffect[i].SetActive(true);
					if (this.MemSlotTouchSavePK != 0L)
					{
						this.MemSlotOutBt.SetActive(true);
						this.MemSlotOutBt.transform.localPosition = new Vector3(this.MemSlotSet[this.MemFirstSlotIndex].transform.localPosition.x, this.MemSlotSet[this.MemFirstSlotIndex].transform.localPosition.y, -300f);
					}
				}
				break;
			// Past the five-soldier limit only filled slots light up, because a new soldier can
			// only replace one.
			case Common.eFormationState.MaxSelect:
				for (int j = 0; j < this.MemSlotEffect.Length; j++)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][j] != 0L)
					{
						this.MemSlotEffect[j].SetActive(true);
					}
				}
				break;
			// Only slots holding a same-name soldier light up; each effect is switched off first
			// so no other slot stays lit.
			case Common.eFormationState.ChangeType:
			{
				string a = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
				string b = string.Empty;
				for (int k = 0; k < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; k++)
				{
					this.MemSlotEffect[k].SetActive(false);
					if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][k] != 0L)
					{
						b = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][k]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
						if (string.Equals(a, b))
						{
							this.MemSlotEffect[k].SetActive(true);
						}
					}
				}
				break;
			}
			}
		}
		else
		{
			this.MemSlotOutBt.SetActive(false);
			this.MemFormationPosName[0].gameObject.SetActive(false);
			this.MemFormationPosName[1].gameObject.SetActive(false);
			// Counters are zeroed before the recount so completions from an earlier layout do not
			// linger.
			for (int l = 0; l < this.MemHiddenBonusChack.Length; l++)
			{
				this.MemHiddenBonusChack[l] = 0;
				this.MemHiddenBonusText[l].gameObject.SetActive(false);
			}
			for (int m = 0; m < this.MemBingoEffect.Length; m++)
			{
				this.MemBingoEffect[m].SetActive(false);
			}
			for (int n = 0; n < this.MemSlotEffect.Length; n++)
			{
				this.MemSlotEffect[n].SetActive(false);
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][n] != 0L)
				{
					// For slot n, row counter n / 3 and column counter 3 + n % 3 go up. Example:
					// filled slots 3, 4 and 5 bring MemHiddenBonusChack[1] to 3, which shows
					// MemHiddenBonusText[1] and moves bingo effect 0 to slot 4, the middle of that
					// row. Filled slots 2, 5 and 8 bring entry 5 to 3 and move effect 1 to slot 5,
					// the middle of that column.
					for (int i2 = 0; i2 < 3; i2++)
					{
						if (n / 3 == i2)
						{
							this.MemHiddenBonusChack[i2]++;
						}
						// The check runs for every i2 on each later slot as well, so a finished
						// line is seen again and SetHiddenBonusInfo may run several times. There
						// is one effect object per direction, so with two complete rows it ends on
						// the last one checked.
						if (this.MemHiddenBonusChack[i2] == 3)
						{
							this.SetHiddenBonusInfo();
							this.MemHiddenBonusText[i2].gameObject.SetActive(true);
							this.MemBingoEffect[0].transform.localPosition = new Vector3(this.MemSlotSet[i2 * 3 + 1].transform.localPosition.x, this.MemSlotSet[i2 * 3 + 1].transform.localPosition.y, 1300f);
							this.MemBingoEffect[0].SetActive(true);
							this.MemFormationPosName[0].gameObject.SetActive(true);
						}
						if (n % 3 == i2)
						{
							this.MemHiddenBonusChack[i2 + 3]++;
						}
						if (this.MemHiddenBonusChack[i2 + 3] == 3)
						{
							this.SetHiddenBonusInfo();
							this.MemHiddenBonusText[i2 + 3].gameObject.SetActive(true);
							this.MemBingoEffect[1].transform.localPosition = new Vector3(this.MemSlotSet[i2 + 3].transform.localPosition.x, this.MemSlotSet[i2 + 3].transform.localPosition.y, 1300f);
							this.MemBingoEffect[1].SetActive(true);
							this.MemFormationPosName[1].gameObject.SetActive(true);
						}
					}
				}
			}
			// Both selections are dropped here, so every caller of SlotEffect(false) also cancels
			// any pending pick.
			this.MemSlotTouchSavePK = 0L;
			this.MemScrollTouchSavePK = 0L;
			this.MemFormationGrid.enabled = true;
			this.MemFormationGrid.repositionNow = true;
			this.MemFormationGrid.Reposition();
		}
	}

	public override void Update()
	{
		// A rebuild stays pending until FormationCharLoad reports every asset loaded, and it is
		// retried each frame until then.
		if (!this.MemCharLoading)
		{
			this.MemCharLoading = this.FormationCharLoad();
		}
		if (this.MemIsScrollPress)
		{
			// RealTime.deltaTime is added while the press lasts. At 1 second the info popup opens
			// for MemSelectCharInfoPK and the drag flag is set so the coming release does nothing.
			this.MemScrollPressTime += RealTime.deltaTime;
			if (this.MemScrollPressTime >= 1f)
			{
				Debug.Log("캐릭터 팝업 ! 띄울 자리!");
				INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", this.MemSelectCharInfoPK, 0);
				this.MemIsScrollPress = false;
				this.MemScrollPressTime = 0f;
				this.MemIsScrollDrag = true;
				// A slot picked for a swap had its model enlarged, so it goes back to normal size
				// before the selection is cleared.
				if (this.MemSlotTouchSavePK != 0L)
				{
					this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
				}
				this.SlotEffect(false);
			}
			// Dragging the list cancels the press in the same way, without opening the popup.
			if (this.MemScroll.isDragging)
			{
				this.MemIsScrollPress = false;
				this.MemScrollPressTime = 0f;
				this.MemIsScrollDrag = true;
			}
		}
	}

	/// <summary>
	/// Showing the window again (false) re-snapshots the formation and repeats the refresh done by
	/// Open. Hiding it (true) writes the snapshot back, dropping edits that were not saved. The
	/// models and an open formation-upgrade popup are toggled along with the window.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		for (int i = 0; i < this.MemCharObj.Length; i++)
		{
			if (this.MemCharObj[i] != null)
			{
				this.MemCharObj[i].SetActive(!State_);
			}
		}
		if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIFromationUpPopup"))
		{
			INGUIWinMgr.GetInst.MemPopupList["CGUIFromationUpPopup"].MemWin.SetActive(!State_);
		}
		if (!State_)
		{
			for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; j++)
			{
				this.MemOriginalFormation[j] = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][j];
				if (CSingleton<CTutorialManager>.GetInst.TutorialState)
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][j] = 0L;
				}
				this.MemSlotPanel[j].alpha = 0.39215687f;
			}
			this.TapNumber = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.GuildBattleDef);
			this.TapSelectAni();
			this.TapBonusText();
			this.ScrollSoldierListSetting();
			this.SlotEffect(false);
			this.MemScrollTouchSavePK = 0L;
			this.MemSlotTouchSavePK = 0L;
			this.MemCharLoading = false;
		}
		else
		{
			for (int k = 0; k < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; k++)
			{
				CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][k] = this.MemOriginalFormation[k];
			}
		}
		base.HideWindow(State_);
	}

	/// <summary>
	/// Destroys all slot models before the base class closes the window.
	/// </summary>
	public override void Close()
	{
		for (int i = 0; i < this.MemCharObj.Length; i++)
		{
			if (this.MemCharObj != null)
			{
				UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
				this.MemCharObj[i] = null;
			}
		}
		base.Close();
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	/// <summary>
	/// Handles a tap on slot data_. With a list soldier chosen, it places or replaces according to
	/// ChackState. Otherwise a first tap on a filled slot selects it and enlarges its model. A
	/// second tap on another slot swaps the two entries, and a second tap on the same slot cancels.
	/// </summary>
	public void FormationSlot(GameObject obj_, object data_)
	{
		if (this.MemScrollTouchSavePK != 0L)
		{
			switch (this.ChackState())
			{
			// Below five soldiers any slot takes the list soldier, overwriting whatever it held.
			case Common.eFormationState.Select:
				CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] = this.MemScrollTouchSavePK;
				FModManager.GetInstance.PlaySoundUI(6015u);
				this.MemCharLoading = false;
				this.SlotEffect(false);
				break;
			// At the limit only a filled slot can be replaced; tapping an empty one just cancels
			// the pick.
			case Common.eFormationState.MaxSelect:
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] != 0L)
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] = this.MemScrollTouchSavePK;
					FModManager.GetInstance.PlaySoundUI(6015u);
					this.MemCharLoading = false;
					this.SlotEffect(false);
				}
				else
				{
					this.SlotEffect(false);
				}
				break;
			// When a same-name soldier is already placed, only a slot holding that name accepts
			// the new soldier, so a list pick never adds a second soldier with a name already
			// present.
			case Common.eFormationState.ChangeType:
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] != 0L)
				{
					string a = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[this.MemScrollTouchSavePK].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
					string b = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_]].MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
					if (string.Equals(a, b))
					{
						FModManager.GetInstance.PlaySoundUI(6015u);
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] = this.MemScrollTouchSavePK;
						this.MemCharLoading = false;
						this.SlotEffect(false);
					}
					else
					{
						this.SlotEffect(false);
					}
				}
				else
				{
					this.SlotEffect(false);
				}
				break;
			}
		}
		else if (this.MemScrollTouchSavePK == 0L)
		{
			if (this.MemSlotTouchSavePK == 0L)
			{
				// Tapping an empty slot with nothing chosen does nothing.
				if (CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] != 0L)
				{
					FModManager.GetInstance.PlaySoundUI(6022u);
					this.MemSlotTouchSavePK = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_];
					this.MemFirstSlotIndex = (int)data_;
					this.MemCharObj[(int)data_].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
					this.SlotEffect(true);
				}
			}
			else if (this.MemSlotTouchSavePK != 0L)
			{
				Common.eFormationState eFormationState = this.ChackState();
				if (eFormationState == Common.eFormationState.SlotChange)
				{
					// The second slot's id, possibly 0, moves to the first slot and the held id
					// moves to the second, so tapping an empty slot moves the soldier there.
					// Example: slot 0 holds A and slot 4 is empty; after the swap slot 0 is 0 and
					// slot 4 holds A.
					if (this.MemFirstSlotIndex != (int)data_)
					{
						FModManager.GetInstance.PlaySoundUI(6015u);
						long memFormation = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_];
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][this.MemFirstSlotIndex] = memFormation;
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][(int)data_] = this.MemSlotTouchSavePK;
						this.MemCharLoading = false;
						this.SlotEffect(false);
					}
					else
					{
						this.MemCharObj[(int)data_].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						this.SlotEffect(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Press and release handler for list rows. A press records the soldier and starts the
	/// long-press timer. A release that was neither dragged nor held for a second counts as a tap.
	/// </summary>
	public void ScrollDelegate(GameObject obj, bool state)
	{
		if (state)
		{
			this.MemSelectCharInfoPK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
			this.MemIsScrollPress = true;
		}
		else
		{
			if (this.MemIsScrollPress && !this.MemIsScrollDrag)
			{
				this.MemIsScrollPress = false;
				if (this.MemScrollPressTime < 1f)
				{
					// First tap: a soldier already in the formation is removed from its slot and
					// the handler returns at once; otherwise the soldier becomes the pick and the
					// target slots light up.
					if (this.MemScrollTouchSavePK == 0L)
					{
						this.MemScrollTouchSavePK = obj.GetComponent<CGUIBattleReadyBar>().MemSoldierData.MemServerId;
						for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
						{
							if (this.MemScrollTouchSavePK == CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i])
							{
								FModManager.GetInstance.PlaySoundUI(6016u);
								CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = 0L;
								this.MemCharLoading = false;
								this.SlotEffect(false);
								this.MemScrollPressTime = 0f;
								this.MemIsScrollDrag = false;
								return;
							}
						}
						// If a slot was already chosen, SlotEffect(false) clears both picks, so
						// tapping the list during a slot swap cancels the swap rather than placing
						// the soldier.
						if (this.MemScrollTouchSavePK != 0L)
						{
							if (this.MemSlotTouchSavePK == 0L)
							{
								FModManager.GetInstance.PlaySoundUI(6022u);
								this.SlotEffect(true);
							}
							else if (this.MemSlotTouchSavePK != 0L)
							{
								this.SlotEffect(false);
							}
						}
					}
					else if (this.MemScrollTouchSavePK != 0L)
					{
						// A tap while a list pick is already held cancels that pick.
						this.SlotEffect(false);
					}
				}
			}
			// Reset on every release so the next press starts fresh.
			this.MemScrollPressTime = 0f;
			this.MemIsScrollDrag = false;
		}
	}

	/// <summary>
	/// Brings the models in line with the formation. A filled slot's existing model is always
	/// destroyed and then recreated, so each rebuild respawns every placed character, and a slot
	/// whose id is no longer in MemSoldierData is cleared. New models go to the slot's anchor, are
	/// scaled by MemCharRate, and brighten the panel; empty slots lose any model and are dimmed.
	/// </summary>
	public void CreateChar()
	{
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
		{
			long num = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i];
			if (num != 0L)
			{
				if (this.MemCharObj[i] != null)
				{
					if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(num))
					{
						UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
						this.MemCharObj[i] = null;
						this.MemSlotPanel[i].alpha = 0.39215687f;
					}
					else
					{
						UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
						this.MemCharObj[i] = null;
						CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = 0L;
						this.MemSlotPanel[i].alpha = 0.39215687f;
					}
				}
				if (this.MemCharObj[i] == null && CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(num))
				{
					CSoldierDataBase cSoldierDataBase2 = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num];
					// If the asset is not fully loaded the slot stays without a model;
					// FormationCharLoad only calls this method once every load reports 1.
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(cSoldierDataBase2.MemMercenaryBase.MemEName, "Charactor", cSoldierDataBase2.MemMercenaryBase.MemVariation, true) == 1f)
					{
						this.MemCharObj[i] = CCharMngr.Get.LobbyCharCreate(cSoldierDataBase2.MemMercenaryBase.MemCode, 0);
						this.MemCharObj[i].transform.position = this.MemSlotCharPos[i].transform.position;
						this.MemCharObj[i].transform.rotation = this.MemSlotCharPos[i].transform.rotation;
						this.MemCharObj[i].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
						this.MemSlotPanel[i].alpha = 0.78431374f;
					}
				}
			}
			else if (num == 0L && this.MemCharObj[i] != null)
			{
				UnityEngine.Object.DestroyImmediate(this.MemCharObj[i]);
				this.MemCharObj[i] = null;
				this.MemSlotPanel[i].alpha = 0.39215687f;
			}
		}
	}

	/// <summary>
	/// Runs the same asset check as BeforeLoading, also clearing slots with unknown ids. When all
	/// loads are complete it builds the models, closes the small loading indicator, re-sorts the
	/// list, refreshes it while keeping the scroll position, and returns true. Otherwise it returns
	/// false and Update calls it again next frame, asking for the loading indicator again each
	/// time.
	/// </summary>
	public bool FormationCharLoad()
	{
		INGUIWinMgr.GetInst.OpenSmallLoading();
		int num = 0;
		int num2 = 0;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
		{
			long num3 = CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i];
			if (num3 != 0L)
			{
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(num3))
				{
					num++;
					CSoldierDataBase cSoldierDataBase = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[num3];
					if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(cSoldierDataBase.MemMercenaryBase.MemEName, "Charactor", cSoldierDataBase.MemMercenaryBase.MemVariation, true) == 1f)
					{
						num2++;
					}
				}
				else
				{
					CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = 0L;
				}
			}
		}
		if (num == num2)
		{
			this.CreateChar();
			INGUIWinMgr.GetInst.CloseSmallLoding();
			this.MemScrollData.Sort(this.MemSort);
			this.MemScroll.ReSelectDataSavePos(this.MemScrollData.Count);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Refills the list from every owned soldier, sorts it with MemSort, and resets the scroll view
	/// to the new count.
	/// </summary>
	public void ScrollSoldierListSetting()
	{
		this.MemScrollData.Clear();
		foreach (CSoldierDataBase current in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
		{
			this.MemScrollData.Add(current);
		}
		this.MemScrollData.Sort(this.MemSort);
		this.MemScroll.ReSelectData(this.MemScrollData.Count);
	}

	/// <summary>
	/// Marks the chosen tab white and the others gray.
	/// </summary>
	public void TapSelectAni()
	{
		for (int i = 0; i < this.MemTapBtn.Length; i++)
		{
			if (this.TapNumber == i)
			{
				this.MemTapMark[i].color = Color.white;
			}
			else
			{
				this.MemTapMark[i].color = Color.gray;
			}
		}
	}

	/// <summary>
	/// Removes the soldier from the slot chosen first; the button is only shown while a slot is
	/// chosen, so MemFirstSlotIndex is current.
	/// </summary>
	private void SlotOutDelegate(GameObject obj_, object data_)
	{
		CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][this.MemFirstSlotIndex] = 0L;
		FModManager.GetInstance.PlaySoundUI(6016u);
		this.MemCharLoading = false;
		this.SlotEffect(false);
	}

	private void ButtonDelegate(GameObject obj_, object data_)
	{
		// A slot picked for a swap is shrunk back before any action, because SlotEffect(false) at
		// the end clears the pick.
		if (this.MemSlotTouchSavePK != 0L)
		{
			this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}
		switch ((string)data_)
		{
		case "XBtn":
		{
			// Closing discards edits by restoring the snapshot taken on Open.
			for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17].Length; i++)
			{
				CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[17][i] = this.MemOriginalFormation[i];
			}
			INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleFormationDefence");
			FModManager.GetInstance.PlaySoundUI(6022u);
			break;
		}
		case "SaveFormation":
		{
			// Counts the filled slots. None shows one message, one to four show another, and only
			// five or more store the tab and send the formation to the server.
			int num2 = 0;
			for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleDef).Length; j++)
			{
				if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleDef)[j] != 0L)
				{
					num2++;
				}
			}
			if (num2 == 0)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838), CSingleton<CStringManager>.GetInst.GetString(840), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			else if (5 > num2)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838), CSingleton<CStringManager>.GetInst.GetString(2654), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
			}
			else
			{
				CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.GuildBattleDef, (Common.eFormationTab)this.TapNumber);
				CSingleton<ServerManager>.GetInst.SendGuildBattleDefFormationSave();
			}
			FModManager.GetInstance.PlaySoundUI(6022u);
			break;
		}
		case "BackTouch":
			break;
		case "PlusFormation":
			INGUIWinMgr.GetInst.OpenWindow("CGUIFromationUpPopup", (Common.eFormationTab)this.TapNumber, 0);
			FModManager.GetInstance.PlaySoundUI(6022u);
			break;
		// The auto result replaces the formation; the loading indicator opened here is closed by
		// FormationCharLoad once the new models are built.
		case "AutoFormation":
			INGUIWinMgr.GetInst.OpenSmallLoading();
			CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.GuildBattleDef, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(this.MemScrollData));
			this.MemCharLoading = false;
			FModManager.GetInstance.PlaySoundUI(6022u);
			break;
		}
		this.SlotEffect(false);
	}

	/// <summary>
	/// Works like the save button, except that any nonzero number of soldiers is sent and only an
	/// empty formation is refused.
	/// </summary>
	public void TutorialFormationSave()
	{
		int num = 0;
		for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleDef).Length; i++)
		{
			if (CSingleton<CSoldierDataManager>.GetInst.GetFormation(Common.eFormationSlot.GuildBattleDef)[i] != 0L)
			{
				num++;
			}
		}
		if (num == 0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(838), CSingleton<CStringManager>.GetInst.GetString(840), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
		}
		else
		{
			CSingleton<CSoldierDataManager>.GetInst.SetFormationTap(Common.eFormationSlot.GuildBattleDef, (Common.eFormationTab)this.TapNumber);
			CSingleton<ServerManager>.GetInst.SendGuildBattleDefFormationSave();
		}
		FModManager.GetInstance.PlaySoundUI(6022u);
	}

	/// <summary>
	/// Works like the auto-formation button, for the tutorial.
	/// </summary>
	public void TutorialAutoSelect()
	{
		INGUIWinMgr.GetInst.OpenSmallLoading();
		CSingleton<CSoldierDataManager>.GetInst.SetFormation(Common.eFormationSlot.GuildBattleDef, CSingleton<CAutoFomationMgr>.GetInst.FomationSetting(this.MemScrollData));
		this.MemCharLoading = false;
		FModManager.GetInstance.PlaySoundUI(6022u);
		this.SlotEffect(false);
	}

	public void FormationWinClouse()
	{
		Debug.Log("저장하기 타냐?");
		INGUIWinMgr.GetInst.ClouseWindow("CGUIGuildBattleFormationDefence");
	}

	/// <summary>
	/// Every tab tap cancels the selection. Tapping the current tab again stops there; any other
	/// tab updates its texts. The tab is kept locally and only stored in the manager on save.
	/// </summary>
	private void TapDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		if (this.MemSlotTouchSavePK != 0L)
		{
			this.MemCharObj[this.MemFirstSlotIndex].transform.localScale = new Vector3(0.25f, 0.25f, 0.25f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
		}
		this.SlotEffect(false);
		if (this.TapNumber == (int)data_)
		{
			return;
		}
		this.TapNumber = (int)data_;
		this.TapSelectAni();
		this.TapBonusText();
		this.SetHiddenBonusInfo();
	}

	public void TapUpdate()
	{
		this.TapSelectAni();
		this.TapBonusText();
		this.SetHiddenBonusInfo();
	}

	/// <summary>
	/// Sets the tab name with the level of its formation, and the main bonus line. The bonus value
	/// is Basicbonus plus Plusbonus for each level above 1; for example Basicbonus 10, Plusbonus 2
	/// and level 3 give 10 + 2 * 2 = 14.
	/// </summary>
	public void TapBonusText()
	{
		Common.eFormationTab eFormationTab = (Common.eFormationTab)this.TapNumber;
		if (eFormationTab != Common.eFormationTab.Attack)
		{
			if (eFormationTab != Common.eFormationTab.Defence)
			{
				if (eFormationTab == Common.eFormationTab.Average)
				{
					this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(205);
					this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
				}
			}
			else
			{
				this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(204);
				this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
			}
		}
		else
		{
			this.MemFormationName.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0].ToString() + " " + CSingleton<CStringManager>.GetInst.GetString(203);
			this.MemFormationName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(203);
		}
		CFormationBonus formationBonus = CSingleton<COtherXMLParser>.GetInst.GetFormationBonus(this.TapNumber);
		this.MemFormationTitle.text = string.Concat(new string[]
		{
			CSingleton<CStringManager>.GetInst.GetString(288),
			this.GetOptionName(formationBonus.Bonustype),
			" ",
			(formationBonus.Basicbonus + formationBonus.Plusbonus * ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[this.TapNumber] - 1)).ToString(),
			CSingleton<CStringManager>.GetInst.GetString(289)
		});
		this.MemFormationTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(288);
	}

	/// <summary>
	/// Fills the line bonus labels for the current tab from its H and V table entries. Each value
	/// is Plusbonus plus (level - 1) / Changebonuslevel times Changebonusvalue; for example
	/// Plusbonus 5, level 7, Changebonuslevel 3 and Changebonusvalue 2 give 5 + 6 / 3 * 2 = 9. Row
	/// labels 0 to 2 show the V entry and column labels 3 to 5 the H entry, matching the row and
	/// column counters in SlotEffect.
	/// </summary>
	private void SetHiddenBonusInfo()
	{
		float num = 0f;
		float num2 = 0f;
		string text = string.Empty;
		string text2 = string.Empty;
		Common.eFormationTab eFormationTab = (Common.eFormationTab)this.TapNumber;
		if (eFormationTab != Common.eFormationTab.Attack)
		{
			if (eFormationTab != Common.eFormationTab.Defence)
			{
				if (eFormationTab == Common.eFormationTab.Average)
				{
					CFormationHiddenBonus formationHiddenBonus = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceH];
					CFormationHiddenBonus formationHiddenBonus2 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.BalanceV];
					num = formationHiddenBonus.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / formationHiddenBonus.Changebonuslevel * formationHiddenBonus.Changebonusvalue;
					num2 = formationHiddenBonus2.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] - 1) / formationHiddenBonus2.Changebonuslevel * formationHiddenBonus2.Changebonusvalue;
					text = this.GetOptionName(formationHiddenBonus.Bonustype);
					text2 = this.GetOptionName(formationHiddenBonus2.Bonustype);
				}
			}
			else
			{
				CFormationHiddenBonus formationHiddenBonus3 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveH];
				CFormationHiddenBonus formationHiddenBonus4 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.DeffensiveV];
				num = formationHiddenBonus3.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / formationHiddenBonus3.Changebonuslevel * formationHiddenBonus3.Changebonusvalue;
				num2 = formationHiddenBonus4.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] - 1) / formationHiddenBonus4.Changebonuslevel * formationHiddenBonus4.Changebonusvalue;
				text = this.GetOptionName(formationHiddenBonus3.Bonustype);
				text2 = this.GetOptionName(formationHiddenBonus4.Bonustype);
			}
		}
		else
		{
			CFormationHiddenBonus formationHiddenBonus5 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveH];
			CFormationHiddenBonus formationHiddenBonus6 = CSingleton<COtherXMLParser>.GetInst.MemFormationHiddenBonusData[eHiddenBonusLineType.OffensiveV];
			num = formationHiddenBonus5.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / formationHiddenBonus5.Changebonuslevel * formationHiddenBonus5.Changebonusvalue;
			num2 = formationHiddenBonus6.Plusbonus + ((int)CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] - 1) / formationHiddenBonus6.Changebonuslevel * formationHiddenBonus6.Changebonusvalue;
			text = this.GetOptionName(formationHiddenBonus5.Bonustype);
			text2 = this.GetOptionName(formationHiddenBonus6.Bonustype);
		}
		// State labels list the V entry first and then H. A tab other than the three known ones
		// leaves the names empty and the values 0.
		this.MemFormationStateName[0].text = text2;
		this.MemFormationStateName[1].text = text;
		this.MemformationStateValue[0].text = num2 + " %";
		this.MemformationStateValue[1].text = num + " %";
		this.MemHiddenBonusText[0].text = "▲\n " + text2 + " +" + num2 + "%";
		this.MemHiddenBonusText[1].text = "▲\n " + text2 + " +" + num2 + "%";
		this.MemHiddenBonusText[2].text = "▲\n " + text2 + " +" + num2 + "%";
		this.MemHiddenBonusText[3].text = "◀  " + text + " +" + num + "%";
		this.MemHiddenBonusText[4].text = "◀  " + text + " +" + num + "%";
		this.MemHiddenBonusText[5].text = "◀  " + text + " +" + num + "%";
		this.MemHiddenBonusText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		this.MemHiddenBonusText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		this.MemHiddenBonusText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		this.MemHiddenBonusText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		this.MemHiddenBonusText[4].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
		this.MemHiddenBonusText[5].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(221);
	}

	/// <summary>
	/// Maps a bonus type key from the parsed table to its localized label; an unknown key gives an
	/// empty string.
	/// </summary>
	private string GetOptionName(string type)
	{
		string result = string.Empty;
		switch (type)
		{
		case "Counterprob":
			result = CSingleton<CStringManager>.GetInst.GetString(195);
			break;
		case "As":
			result = CSingleton<CStringManager>.GetInst.GetString(196);
			break;
		case "Att":
			result = CSingleton<CStringManager>.GetInst.GetString(197);
			break;
		case "Def":
			result = CSingleton<CStringManager>.GetInst.GetString(198);
			break;
		case "Flee":
			result = CSingleton<CStringManager>.GetInst.GetString(199);
			break;
		case "Hp":
			result = CSingleton<CStringManager>.GetInst.GetString(200);
			break;
		case "Sc":
			result = CSingleton<CStringManager>.GetInst.GetString(201);
			break;
		case "Cri":
			result = CSingleton<CStringManager>.GetInst.GetString(202);
			break;
		case "AttDef":
			result = CSingleton<CStringManager>.GetInst.GetString(554);
			break;
		case "Acc":
			result = CSingleton<CStringManager>.GetInst.GetString(555);
			break;
		case "Resist":
			result = CSingleton<CStringManager>.GetInst.GetString(556);
			break;
		}
		return result;
	}

	/// <summary>
	/// Refreshes the fixed labels and the tab texts, which embed localized strings, after a
	/// language change.
	/// </summary>
	public override void LanguageSetting()
	{
		this.MemDownBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(2266);
		this.MemDownBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2266);
		this.MemAutoFormationTxt.text = CSingleton<CStringManager>.GetInst.GetString(232);
		this.MemAutoFormationTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(232);
		this.MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2297);
		this.MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2297);
		this.TapUpdate();
		base.LanguageSetting();
	}
}
