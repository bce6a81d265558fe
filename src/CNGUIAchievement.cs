/*
 * Drives the four-tab achievement window. Init looks up the four tabs, their scroll views and
 * grids under MemWin by child path and wires their click handlers. MemTabState picks which list is
 * shown; it is set by SetState or a tab click, and reset to Daily on close. Open and TabDelegate
 * run the same chain: SettingTab lays out the tabs, ScrollSetting sorts the matching
 * AchievementMgr list and fills its scroll view, NewUpDate recounts claimable entries per tab, and
 * AllRecieveBtnSetting toggles the receive-all button. A tab's scroll view is built with Init only
 * the first time; later calls refresh it by count.
 */
using System;
using UnityEngine;

public class CNGUIAchievement : INGUIWin
{
	/// <summary>
	/// Tab values double as array indexes: Daily is 0 and the others follow in order. So
	/// (int)MemTabState indexes MemTabs, MemScroll, MemGrid and the badge arrays, and the same
	/// integer is passed to AchievementMgr.
	/// </summary>
	public enum eTabs
	{
		Daily=0,
		Battle,
		Card,
		Item
	}
	/// <summary>
	/// Starts at Daily and is set back to Daily in CloseDelegate, so a reopened window shows Daily
	/// unless SetState runs before Open.
	/// </summary>
	private eTabs MemTabState = eTabs.Daily;
	private GameObject MemCloseBtn;
	private GameObject MemAllRecieveBtn;
	private GameObject MemGrayBtn;

	private UILabel MemTitleText;

	/// <summary>
	/// These four-element arrays are parallel and indexed by eTabs; Init fills every slot, and the
	/// rest of the class reads them without null checks.
	/// </summary>
	private UISprite[] MemNew = new UISprite[4];
	private UILabel[] MemNewCnt = new UILabel[4];
	private UIImagesIcon[] MemTabs= new UIImagesIcon[4];
	private UILabel[] MemTabText = new UILabel[4];
	private UIScrollView2[] MemScroll = new UIScrollView2[4];
	private UIGrid[] MemGrid = new UIGrid[4];

	/// <summary>
	/// MemSort orders the Battle, Card and Item lists; MemSort2 is used only for the Daily list.
	/// </summary>
	private Common.AchievementSort MemSort = new Common.AchievementSort();
	private Common.AchievementSort2 MemSort2 = new Common.AchievementSort2();

	public CNGUIAchievement() : base()
	{
	}
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}

	/// <summary>
	/// Each flag records whether ScrollSetting has already built that tab's scroll view with Init;
	/// EventInit guards the Daily tab.
	/// </summary>
	bool EventInit=false;
	bool BattleInit=false;
	bool ItemInit=false;
	bool CardInit=false;
	bool SocialInit = false;
	public override void Init ()
	{
		// Child paths must match the window prefab; if FindChild finds nothing it returns null,
		// and the following GetComponent or gameObject access throws.
		MemCloseBtn = MemWin.transform.FindChild ("Body/Btn_X").gameObject;
		MemTitleText = MemWin.transform.FindChild ("Body/Title/Label").GetComponent<UILabel>();
		
		MemTabs [0] = MemWin.transform.FindChild("Tap_Daily").GetComponent<UIImagesIcon>();
		MemTabs [1] = MemWin.transform.FindChild("Tap_Battle").GetComponent<UIImagesIcon>();
		MemTabs [2] = MemWin.transform.FindChild("Tap_Soldier").GetComponent<UIImagesIcon>();
		MemTabs [3] = MemWin.transform.FindChild("Tap_SkillBook").GetComponent<UIImagesIcon>();
		// Each tab carries its own New badge, badge count label and caption label, found relative
		// to the tab rather than the window.
		for (int i = 0; i < MemNew.Length; i++)
		{
			MemNew [i] = MemTabs [i].transform.FindChild ("New").GetComponent<UISprite>();
			MemNewCnt [i] = MemNew [i].transform.FindChild ("Label").GetComponent<UILabel>();
			MemTabText [i] = MemTabs [i].transform.FindChild ("Label").GetComponent<UILabel>();
		}

		MemScroll [0] = MemWin.transform.FindChild("QuestList/ScrollView_0").GetComponent<UIScrollView2> ();
		MemGrid [0] = MemScroll [0].transform.FindChild ("Grid").GetComponent<UIGrid> ();
		MemScroll [1] = MemWin.transform.FindChild("QuestList/ScrollView_1").GetComponent<UIScrollView2> ();
		MemGrid [1] = MemScroll [1].transform.FindChild ("Grid").GetComponent<UIGrid> ();
		MemScroll [2] = MemWin.transform.FindChild("QuestList/ScrollView_2").GetComponent<UIScrollView2> ();
		MemGrid [2] = MemScroll [2].transform.FindChild ("Grid").GetComponent<UIGrid> ();
		MemScroll [3] = MemWin.transform.FindChild("QuestList/ScrollView_3").GetComponent<UIScrollView2> ();
		MemGrid [3] = MemScroll [3].transform.FindChild ("Grid").GetComponent<UIGrid> ();

		MemAllRecieveBtn = MemWin.transform.FindChild ("Body/Btn_AllReceive").gameObject;
		MemGrayBtn = MemWin.transform.FindChild ("Body/Btn_Gray").gameObject;

		UIEventListener.Get (MemCloseBtn.gameObject).onClick = CloseDelegate;

		// Each tab's enum value is stored as its listener parameter, so the single TabDelegate can
		// serve all four tabs and learn which one was clicked.
		UIEventListener.Get (MemTabs [0].gameObject).parameter = eTabs.Daily;
		UIEventListener.Get (MemTabs [0].gameObject).onClick = TabDelegate;

		UIEventListener.Get (MemTabs [1].gameObject).parameter = eTabs.Battle;
		UIEventListener.Get (MemTabs [1].gameObject).onClick = TabDelegate;

		UIEventListener.Get (MemTabs [2].gameObject).parameter = eTabs.Card;
		UIEventListener.Get (MemTabs [2].gameObject).onClick = TabDelegate;

		UIEventListener.Get (MemTabs [3].gameObject).parameter = eTabs.Item;
		UIEventListener.Get (MemTabs [3].gameObject).onClick = TabDelegate;

		UIEventListener.Get (MemAllRecieveBtn.gameObject).onClick = AllRecieveDelegate;
		// Builds only the list for the current tab (Daily unless SetState ran earlier) and sets
		// its flag; the other tabs are built on first selection.
		ScrollSetting ();
		INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
		base.Init ();
	}
	/// <summary>
	/// Only records the tab; nothing is redrawn until Open or a tab click runs SettingTab and
	/// ScrollSetting.
	/// </summary>
	public void SetState(eTabs tab_)
	{
		MemTabState = tab_;
	}
	public override void Open()
	{
		// base.Open runs first, then the same refresh chain as a tab click, so the list, badges
		// and receive-all button match the manager's data at open time.
		base.Open ();
		SettingTab ();
		ScrollSetting();
		NewUpDate();
		AllRecieveBtnSetting();
	}
	void TabDelegate (GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// data_ is the boxed eTabs value stored as the listener parameter in Init.
		MemTabState = (eTabs)(int)data_;
		SettingTab ();
		
		ScrollSetting();
		NewUpDate();
		AllRecieveBtnSetting();
	}
	void AllRecieveBtnSetting()
	{
		// Exactly one of the active receive-all button and its gray counterpart is visible, chosen
		// by CheckCompelete for the current tab index.
		if (CSingleton<AchievementMgr>.GetInst.CheckCompelete((int)MemTabState))
		{
			MemAllRecieveBtn.gameObject.SetActive(true);
			MemGrayBtn.gameObject.SetActive(false);
		}
		else
		{
			MemAllRecieveBtn.gameObject.SetActive(false);
			MemGrayBtn.gameObject.SetActive(true);
		}
	}
	void AllRecieveDelegate (GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// Hands the current tab index to the manager; nothing on screen is refreshed here, so
		// badges and rows change only when NewUpDate, ScrollUpdate or a tab change runs.
		CSingleton<AchievementMgr>.GetInst.AllReciveSetting((int)MemTabState);
	}
	void SettingTab()
	{
		// The selected tab sits at y -326 and the others at -344, so the active tab is raised by
		// 18 units, keeping its x and setting z to 0. sellectIconNum 1 or 0 switches the tab
		// image, and only the selected tab's scroll view stays active.
		for (int i = 0; i < MemTabs.Length; i++)
		{
			if (i == (int)MemTabState)
			{
				MemTabs [i].transform.localPosition = new Vector3 (MemTabs [i].transform.localPosition.x, -326f, 0);
				MemTabs [i].sellectIconNum = 1;
				MemTabText [i].color = Common.Define.TabBasicColor;
				MemScroll [i].gameObject.SetActive (true);
			}
			else
			{
				MemTabs [i].transform.localPosition = new Vector3 (MemTabs [i].transform.localPosition.x, -344f, 0);
				MemTabs [i].sellectIconNum = 0;
				MemTabText [i].color = Common.Define.TabGrayColor;
				MemScroll [i].gameObject.SetActive (false);
			}
		}
		ScrollSetting ();
	}
	//Setting
	public void ScrollSetting()
	{
		// Each case sorts the shared manager list in place before binding, so row indexes refer to
		// the sorted order. On first show the view is cleared and initialised with the list count
		// and a row callback, the grid is repositioned and the drag amount is reset to 0,0. Later
		// calls pass only the new count to ReSelectData, then re-enable and reposition the grid.
		switch (MemTabState)
		{
			
			case eTabs.Daily:
			{
				CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList.Sort(MemSort2);
				if(!EventInit)
				{
					MemScroll [0].RemoveAll();
					MemScroll [0].Init (CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList.Count, (item, index) =>
					                                                                            {
						// The callback reads the manager list by index when a row is filled, not
						// from a snapshot; Daily rows use CNGUIAchievementBar_Daily while the
						// other tabs use CNGUIAchievementBar.
						CNGUIAchievementBar_Daily slot = item.Target.GetComponent<CNGUIAchievementBar_Daily> ();
						slot.SetData (CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList [index]);
					});
					MemGrid [0].Reposition ();
					MemScroll [0].UpdatePosition ();
					MemScroll [0].SetDragAmount (0, 0, false);
					EventInit=true;
				}
				else
				{
					MemScroll [0].ReSelectData (CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList.Count);
					MemGrid [0].enabled = true;
					MemGrid [0].Reposition();
				}
			}
			break;
			case eTabs.Battle:
			{
				CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList.Sort(MemSort);
				if(!BattleInit)
				{
					MemScroll [1].RemoveAll();
					MemScroll [1].Init (CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList.Count, (item, index) =>
                    {
						CNGUIAchievementBar slot = item.Target.GetComponent<CNGUIAchievementBar> ();
						slot.SetData (CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList [index]);
					});
					MemGrid [1].Reposition ();
					MemScroll [1].UpdatePosition ();
					MemScroll [1].SetDragAmount (0, 0, false);
					BattleInit=true;
				}
				else
				{
					MemScroll [1].ReSelectData (CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList.Count);
					MemGrid [1].enabled = true;
					MemGrid [1].Reposition();
				}
			}
			break;
			case eTabs.Card:
			{
				CSingleton<AchievementMgr>.GetInst.MemCardAchievementList.Sort(MemSort);
				if(!CardInit)
				{
					MemScroll [2].RemoveAll();
					MemScroll [2].Init (CSingleton<AchievementMgr>.GetInst.MemCardAchievementList.Count, (item, index) =>
                    {
						CNGUIAchievementBar slot = item.Target.GetComponent<CNGUIAchievementBar> ();
						slot.SetData (CSingleton<AchievementMgr>.GetInst.MemCardAchievementList [index]);
					});
					MemGrid [2].Reposition ();
					MemScroll [2].UpdatePosition ();
					MemScroll [2].SetDragAmount (0, 0, false);
					CardInit=true;
				}
				else
				{
					MemScroll [2].ReSelectData (CSingleton<AchievementMgr>.GetInst.MemCardAchievementList.Count);
					MemGrid [2].enabled = true;
					MemGrid [2].Reposition();
				}
			}
			break;
			case eTabs.Item:
			{
				CSingleton<AchievementMgr>.GetInst.MemItemAchievementList.Sort(MemSort);
				if(!ItemInit)
				{
					MemScroll [3].RemoveAll();
					MemScroll [3].Init (CSingleton<AchievementMgr>.GetInst.MemItemAchievementList.Count, (item, index) =>
                    {
						CNGUIAchievementBar slot = item.Target.GetComponent<CNGUIAchievementBar> ();
						slot.SetData (CSingleton<AchievementMgr>.GetInst.MemItemAchievementList [index]);
					});
					MemGrid [3].Reposition ();
					MemScroll [3].UpdatePosition ();
					MemScroll [3].SetDragAmount (0, 0, false);
					ItemInit=true;
				}
				else
				{
					MemScroll [3].ReSelectData (CSingleton<AchievementMgr>.GetInst.MemItemAchievementList.Count);
					MemGrid [3].enabled = true;
					MemGrid [3].Reposition();
				}
			}
			break;
		}
	}

	public void NewUpDate()
	{
		// All four badges are hidden first, so a tab whose count stays zero ends with its badge
		// hidden, though its count label is still set to 0.
		foreach (UISprite item in MemNew)
		{
			item.gameObject.SetActive (false);
		}
		int cnt = 0;
		
		
		foreach (AchievementData item in CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList)
		{
			// An entry counts when MemNowValue has reached MemMaxValue, MemGetResult is false and
			// its MemServerAchievement state is not 2. For example, two such Battle entries show
			// badge 1 with the text 2.
			if (item.MemMaxValue <= item.MemNowValue)
			{
				if (!item.MemGetResult&&CSingleton<AchievementMgr>.GetInst.MemServerAchievement [item.pk].state != 2)
				{
					MemNew [0].gameObject.SetActive (true);
					cnt++;
				}
			}
		}
		MemNewCnt[0].text = cnt.ToString ();
		cnt = 0;


		foreach (AchievementData item in CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList)
		{
			if (item.MemMaxValue <= item.MemNowValue)
			{
				if (!item.MemGetResult&&CSingleton<AchievementMgr>.GetInst.MemServerAchievement [item.pk].state != 2)
				{
					MemNew [1].gameObject.SetActive (true);
					cnt++;
				}
			}
		}
		MemNewCnt[1].text = cnt.ToString ();
		cnt = 0;
		foreach (AchievementData item in CSingleton<AchievementMgr>.GetInst.MemCardAchievementList)
		{
			if (item.MemMaxValue <= item.MemNowValue)
			{
				if (!item.MemGetResult&&CSingleton<AchievementMgr>.GetInst.MemServerAchievement [item.pk].state != 2)
				{
					MemNew [2].gameObject.SetActive (true);
					cnt++;
				}
			}
		}
		MemNewCnt[2].text = cnt.ToString ();
		cnt = 0;
		foreach (AchievementData item in CSingleton<AchievementMgr>.GetInst.MemItemAchievementList)
		{
			if (item.MemMaxValue <= item.MemNowValue)
			{
				if (!item.MemGetResult&&CSingleton<AchievementMgr>.GetInst.MemServerAchievement [item.pk].state != 2)
				{
					MemNew [3].gameObject.SetActive (true);
					cnt++;
				}
			}
		}
		MemNewCnt[3].text = cnt.ToString ();
		cnt = 0;

		// The receive-all button is recomputed after the counts, so every caller of NewUpDate also
		// gets an updated button.
		AllRecieveBtnSetting();
	}

	#region Delegate
	void CloseDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// Resetting to Daily and running SettingTab before the close means the next Open starts on
		// Daily; SettingTab also rebuilds the Daily list here.
		MemTabState = eTabs.Daily;
		SettingTab ();
		INGUIWinMgr.GetInst.ClouseWindow ("CNGUIAchievement");
	}
	#endregion Delegate

	public override void Close()
	{
		base.Close();
	}
	public override void Update ()
	{
	}
	public override void HideWindow (bool State_)
	{
		base.HideWindow (State_);
		
		// The current tab's list is re-sorted and refreshed only when State_ is false, after
		// base.HideWindow has run.
		if(!State_)
		{
			ScrollUpdate();
		}
	}
	public override void LanguageSetting ()
	{
		// Text and font size both come from the string manager by id; the gray button and the
		// receive-all button share id 613.
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString (612);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (612);
		MemGrayBtn.transform.FindChild("Label").GetComponent<UILabel> ().text = CSingleton<CStringManager>.GetInst.GetString(613);
		MemGrayBtn.transform.FindChild("Label").GetComponent<UILabel> ().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(613);

		// The tab caption labels are looked up again from the same child path used in Init,
		// replacing the stored references before they are relabelled.
		MemTabText[((int)eTabs.Daily)] = MemTabs [((int)eTabs.Daily)].transform.FindChild ("Label").GetComponent<UILabel> ();
		MemTabText[((int)eTabs.Daily)].text = CSingleton<CStringManager>.GetInst.GetString (617);
		MemTabText[((int)eTabs.Daily)].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (617);
		MemTabText[((int)eTabs.Battle)] = MemTabs [(((int)eTabs.Battle))].transform.FindChild ("Label").GetComponent<UILabel> ();
		MemTabText[((int)eTabs.Battle)].text = CSingleton<CStringManager>.GetInst.GetString (614);
		MemTabText[((int)eTabs.Battle)].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (614);
		MemTabText[((int)eTabs.Card)] = MemTabs [(((int)eTabs.Card))].transform.FindChild ("Label").GetComponent<UILabel> ();
		MemTabText[((int)eTabs.Card)].text = CSingleton<CStringManager>.GetInst.GetString (615);
		MemTabText[((int)eTabs.Card)].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (615);
		MemTabText[((int)eTabs.Item)] = MemTabs [(((int)eTabs.Item))].transform.FindChild ("Label").GetComponent<UILabel> ();
		MemTabText[((int)eTabs.Item)].text = CSingleton<CStringManager>.GetInst.GetString (616);
		MemTabText[((int)eTabs.Item)].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (616);

		MemAllRecieveBtn.transform.FindChild("Label").GetComponent<UILabel> ().text = CSingleton<CStringManager>.GetInst.GetString(613);
		MemAllRecieveBtn.transform.FindChild("Label").GetComponent<UILabel> ().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(613);

		// Lists refresh only while the window object is active; a hidden window gets its lists
		// refreshed by a later Open, tab click or HideWindow(false).
		if (MemWin.activeSelf)
		{
			ScrollUpdate();
		}
	}
	public void ScrollUpdate()
	{
		// Re-sorts the current tab's list and calls ReSelectDataSavePos2 with its count, leaving
		// the init flags and grid untouched. It never calls Init, so it relies on ScrollSetting
		// having built that view first.
		switch (MemTabState)
		{
		
		case eTabs.Daily:
		{
			CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList.Sort(MemSort2);
			MemScroll [0].ReSelectDataSavePos2 (CSingleton<AchievementMgr>.GetInst.MemDailyAchievementList.Count);
		}
			break;
		case eTabs.Battle:
		{
			CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList.Sort(MemSort);
			MemScroll [1].ReSelectDataSavePos2 (CSingleton<AchievementMgr>.GetInst.MemBattleAchievementList.Count);
		}
			break;
		case eTabs.Card:
		{
			CSingleton<AchievementMgr>.GetInst.MemCardAchievementList.Sort(MemSort);
			MemScroll [2].ReSelectDataSavePos2 (CSingleton<AchievementMgr>.GetInst.MemCardAchievementList.Count);
		}
			break;
		case eTabs.Item:
		{
			CSingleton<AchievementMgr>.GetInst.MemItemAchievementList.Sort(MemSort);
			MemScroll [3].ReSelectDataSavePos2 (CSingleton<AchievementMgr>.GetInst.MemItemAchievementList.Count);
		}
			break;
		}
	}
}
