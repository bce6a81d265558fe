/*
 * Runs a window with four upgrade tab panels that share one scrolling soldier list. Each Open*
 * method shows one panel, hides the other three, filters and orders the soldiers from
 * CSoldierDataManager for that tab, and rebinds the scroll list so row clicks reach the active
 * panel through ScrollBarBtn. MemTabState records the open tab and is also the index into
 * MemTabWindows, so it must be None before an Open* call that needs to rebuild the list. For the
 * upgrade effect, ViewClear stages an inactive effect object and the soldier codes, and
 * StartEffect stores the result code and success flag. Update builds the character scene once
 * assets load, UpdateChrEffect animates it over time, and StartSucEffect plays the result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CGUISoldierUpgrade : INGUIWin
{
	/// <summary>
	/// Panels are read both by literal index and by casting eSoldierUpgradeState values, so the
	/// order filled in Init must match those enum values: Reinforcement 0, Evolution 1, Combine 2,
	/// Transcendence 3.
	/// </summary>
	private ISoldierUpgradeLeftWin[] MemTabWindows = new ISoldierUpgradeLeftWin[4];
	/// <summary>
	/// Open tab, or None. Only non-negative values are used as indexes into MemTabWindows; Update
	/// and ViewClear check the sign first.
	/// </summary>
	private Common.eSoldierUpgradeState MemTabState = Common.eSoldierUpgradeState.None;
	/// <summary>
	/// Tab buttons in the same order as MemTabWindows. Each Open* sets sellectIconNum 0 on the
	/// chosen tab and 1 on the others.
	/// </summary>
	private UIImagesIcon[] MemTaps = new UIImagesIcon[4];
	public UIScrollView3 MemScrl;
	
	private UnityEngine.Object MemStairPrefab;
	
	/// <summary>
	/// Names of the anchor effect objects that StartSucEffect spawns. The end popup's type value is
	/// the index, so valid types are 0 to 4.
	/// </summary>
	private string[] MemEnchantEfc = new string[5];
	/// <summary>
	/// Spawned result effect; StartSucEffect schedules it for destruction 2.5 seconds after
	/// creation.
	/// </summary>
	private GameObject MemEnchantEfcObj = null;
	
	private GameObject MemBluckPanel = null;
	
	private UILabel MemTItleTxt = null;
	/// <summary>
	/// Stair scene root. While it exists but is inactive, Update keeps trying to build the
	/// character scene; activating it ends those attempts.
	/// </summary>
	private GameObject MemEffectObj = null;
	private string MemEffectName = string.Empty;
	/// <summary>
	/// Slot 0 holds the upgraded soldier's code, slot 1 a second soldier shown beside it (0 when
	/// there is none), and slot 2 the result code passed to StartEffect (0 when there is none).
	/// </summary>
	private uint[] MemEffectcode = new uint[3];
	/// <summary>
	/// Compared with 1 to choose the success or failure sound and animation in StartSucEffect.
	/// </summary>
	private int MemEffectSuc = 1;
	
	/// <summary>
	/// Characters in the stair scene: slot 0 is the main soldier, slot 1 the second soldier, and
	/// slot 2 the result soldier, which stays hidden until the three-second mark.
	/// </summary>
	private GameObject[] MemUpChrObj = new GameObject[3];
	
	/// <summary>
	/// Created at most once, by the first UpdateChrEffect frame past three seconds.
	/// </summary>
	private GameObject MemAuraEffect = null;
	
	/// <summary>
	/// Seconds since the character scene was built. Update resets it to 0, and UpdateChrEffect
	/// advances it while any character in MemUpChrObj exists.
	/// </summary>
	private float MemEfcTime = 0f;
	
	public CGUISoldierUpgrade()
	{
	}
	
	public override bool BeforeLoading()
	{
		return true;
	}
	
	public override void Init()
	{
		// Slots are filled in a fixed order that does not follow the numbers in the names, so each
		// slot's popup type maps to the name placed there.
		MemEnchantEfc[0] = "hui-enchant-text01";
		MemEnchantEfc[1] = "hui-enchant-text04";
		MemEnchantEfc[2] = "hui-enchant-text02";
		MemEnchantEfc[3] = "hui-enchant-text03";
		MemEnchantEfc[4] = "hui-enchant-text05";
		
		MemEnchantEfcObj = null;
		
		// Each panel gets its MemWin below, before its own Init runs.
		MemTabWindows[0] = new CGUIReinforcement();
		MemTabWindows[1] = new CGUIEvolution();
		MemTabWindows[2] = new CGUICombine();
		MemTabWindows[3] = new CGUITranscendence2();
		
		MemTaps[0] = MemWin.transform.FindChild("Tap/Tap0").GetComponent<UIImagesIcon>();
		MemTaps[1] = MemWin.transform.FindChild("Tap/Tap1").GetComponent<UIImagesIcon>();
		MemTaps[2] = MemWin.transform.FindChild("Tap/Tap2").GetComponent<UIImagesIcon>();
		MemTaps[3] = MemWin.transform.FindChild("Tap/Tap3").GetComponent<UIImagesIcon>();

		GameObject Child = MemWin.transform.FindChild("Help_Btn").gameObject;
		UIEventListener.Get(Child).onClick = HelpDelegate;

		UIEventListener.Get(MemTaps[0].gameObject).onClick = Tap0_Delegate;
		UIEventListener.Get(MemTaps[1].gameObject).onClick = Tap1_Delegate;
		UIEventListener.Get(MemTaps[2].gameObject).onClick = Tap2_Delegate;
		UIEventListener.Get(MemTaps[3].gameObject).onClick = Tap3_Delegate;
		
		MemTabWindows[0].MemWin = MemWin.transform.FindChild("Reinforcement").gameObject;
		MemTabWindows[1].MemWin = MemWin.transform.FindChild("Evolution").gameObject;
		MemTabWindows[2].MemWin = MemWin.transform.FindChild("Combine").gameObject;
		MemTabWindows[3].MemWin = MemWin.transform.FindChild("Transcendence2").gameObject;
		
		MemTabWindows[0].Init();
		MemTabWindows[1].Init();
		MemTabWindows[2].Init();
		MemTabWindows[3].Init();
		
		MemTItleTxt = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		GameObject CloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		UIEventListener.Get(CloseBtn).onClick = CloseDelegate;
		
		MemScrl = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview").GetComponent<UIScrollView3>();
		
		MemStairPrefab = Resources.Load("Effect/SoldierUp/Stair");
		
		MemBluckPanel = MemWin.transform.FindChild("Bluck_Panel").gameObject;
		
		// Registers the result popup. Update and StartSucEffect look it up by class name in
		// MemPopupList.
		INGUIWinFactory.Create<CNGUISoldierUpreadeEndPopup>("SoldierUpgradeEndPopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
		
		// The base Init runs last, after every child reference and panel is ready.
		base.Init();
	}
	
	/// <summary>
	/// Applies the localized title and the four tab labels with their font sizes, then asks each
	/// panel to localize itself.
	/// </summary>
	public override void LanguageSetting()
	{
		MemTItleTxt.text = CSingleton<CStringManager>.GetInst.GetString(449);
		MemTItleTxt.fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize(449);
		
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(396);
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(397);
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(398);
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(399);
		
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize(396);
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize(397);
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize(398);
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize(399);
		
		MemTabWindows[0].LanguageSetting();
		MemTabWindows[1].LanguageSetting();
		MemTabWindows[2].LanguageSetting();
		MemTabWindows[3].LanguageSetting();
	}

	public override void Open()
	{
		// Resets the tab state so the Open* call below does not take its early return and skip
		// rebuilding the list.
		MemTabState = Common.eSoldierUpgradeState.None;
		
		base.Open();
		
		// The tab to open comes from DungeonDataMgr.SoldierState. Any value other than Combine or
		// Evolution opens Reinforcement. Transcendence is only reachable here through the default
		// branch, which opens Reinforcement.
		switch(CSingleton<DungeonDataMgr>.GetInst.SoldierState)
		{
		default: 
			OpenReinforcement(); 
			break;
		case Common.eSoldierUpgradeState.Combine	  : 
			OpenCombine(); 
			break;
		case Common.eSoldierUpgradeState.Evolution	  : 
			OpenEvolution(); 
			break;
		}
		// Clears the requested state after use, so a later open without a new request falls back
		// to Reinforcement.
		CSingleton<DungeonDataMgr>.GetInst.SoldierState = Common.eSoldierUpgradeState.None;
		
		CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess(3);
		// Hands the Evolution tab handler and the close handler to the tutorial window.
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_TapBtnSetting(Tutorial_Tap1_Delegate, 1);
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_CloseBtnSetting(Tutorial_CloseDelegate);
		
		// Hides the blocking panel on each open, in case an earlier step left it visible.
		SetBluckPanel(false);
		
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		
		if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_2)
		{
			CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto3();
		}
		
		if(CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_2)
		{
			CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto3();
		}
		
		// In the town scene, town objects are shown again while this window is up; Close hides
		// them when it leaves.
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
		{
			(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTown).GetBuildBase().TownObjHide(false);
		}
	}
	
	/// <summary>
	/// Opens with a CSoldierUpgradeOpenType payload that names a tab and a soldier key. Evolution
	/// and Transcendence are handled explicitly; any other type opens Reinforcement. The chosen
	/// panel gets the key as its selection and refreshes, then the list redraws to show the
	/// selection.
	/// </summary>
	public override void Open(object value_)
	{
		MemTabState = Common.eSoldierUpgradeState.None;
		
		base.Open(value_);
		
		// The as cast gives null for any other payload type, and type.type is read without a
		// check, so callers must pass this type.
		CSoldierUpgradeOpenType type = value_ as CSoldierUpgradeOpenType;
		
		switch(type.type)
		{
		case Common.eSoldierUpgradeState.Evolution:       OpenEvolution();       (MemTabWindows[1] as CGUIEvolution).SelectPK = type.pk;	 (MemTabWindows[1] as CGUIEvolution).UpdateInfo();		 MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);  break;
		case Common.eSoldierUpgradeState.Transcendence:   OpenTranscendence();   (MemTabWindows[3] as CGUITranscendence2).SelectPK = type.pk;(MemTabWindows[3] as CGUITranscendence2).UpdateInfo();MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);  break;
		default:                          				  OpenReinforcement();    (MemTabWindows[0] as CGUIReinforcement).SelectPK = type.pk;(MemTabWindows[0] as CGUIReinforcement).UpdateInfo();MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);  break;
		}
		
		// Same reset as in Open(), so a stale request does not affect the next parameterless open.
		CSingleton<DungeonDataMgr>.GetInst.SoldierState = Common.eSoldierUpgradeState.None;
		
		CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess(3);
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_TapBtnSetting(Tutorial_Tap1_Delegate, 1);
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_CloseBtnSetting(Tutorial_CloseDelegate);
		
		SetBluckPanel(false);
		
		CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
		{
			(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTown).GetBuildBase().TownObjHide(false);
		}
	}
	
	/// <summary>
	/// Stages the upgrade effect for the open tab. It creates the stair prefab under the centre
	/// anchor, turned by -80 degrees and left inactive, records the soldier codes and the effect
	/// name for that tab, and clears the panel's icons. Update notices the inactive object and
	/// builds the scene, so this must run before the selections are cleared elsewhere.
	/// </summary>
	public void ViewClear()
	{
		// Skips all staging when no tab is open, since MemTabState would not be a valid index.
		if(-1 < (int)MemTabState)
		{
			if(CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eENCHANT_MATERIAL)
			{
				CSingleton<CSoldierEnchantTutorialManager>.GetInst.StartEnchant();
			}
			
			MemEffectObj = UnityEngine.Object.Instantiate(MemStairPrefab) as GameObject;
			MemEffectObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[1]["Anchor-Center"].transform;
			MemEffectObj.transform.localRotation = Quaternion.Euler(0, -80, 0);
			MemEffectObj.SetActive(false);
			
			switch(MemTabState)
			{
			case Common.eSoldierUpgradeState.Reinforcement:
				
				// Reinforcement shows only the selected soldier, so the second code is 0 and
				// Update takes its single-character layout.
				CSoldierDataBase BounsTrg = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUIReinforcement).SelectPK];
				
				MemEffectcode[0] = BounsTrg.MemMercenaryBase.MemCode;
				MemEffectcode[1] = 0;
				MemEffectName = "hui-character-enchant01";
				break;
			case Common.eSoldierUpgradeState.Evolution:
				
				CSoldierDataBase EvlTrg = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUIEvolution).SelectPK];
				// A positive material key switches to the enchant03 effect name. The second code
				// stays 0 either way, so evolution always uses the single-character layout.
				long MatPk = (MemTabWindows[(int)MemTabState] as CGUIEvolution).SelectMatPK;
				MemEffectcode[0] = EvlTrg.MemMercenaryBase.MemCode;
				MemEffectcode[1] = 0;
				MemEffectName = "hui-character-enchant02";
				if(0 < MatPk)
				{
					MemEffectName = "hui-character-enchant03";
					MemEffectcode[1] = 0;
				}
				break;
			case Common.eSoldierUpgradeState.Combine:
				
				// Combine reads two selections: key 0 is the soldier being combined and key 1 the
				// material. Both codes are stored, so Update uses the two-character layout.
				CSoldierDataBase CmbTrg = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUICombine).SelectPK[0]];
				CSoldierDataBase MatTrg = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUICombine).SelectPK[1]];
				MemEffectcode[0] = CmbTrg.MemMercenaryBase.MemCode;
				MemEffectcode[1] = MatTrg.MemMercenaryBase.MemCode;
				MemEffectName = "hui-character-enchant04";
				break;
			case Common.eSoldierUpgradeState.Transcendence:
				
				// Transcendence also stores a material soldier code, so it uses the two-character
				// layout as well.
				CSoldierDataBase TransTrg = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUITranscendence2).SelectPK];
				CSoldierDataBase TransMat = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[(MemTabWindows[(int)MemTabState] as CGUITranscendence2).SelectMatPK];
				MemEffectcode[0] = TransTrg.MemMercenaryBase.MemCode;
				MemEffectcode[1] = TransMat.MemMercenaryBase.MemCode;
				MemEffectName = "hui-character-enchant05";
				break;
			}
			// Clears the panel's selection icons only after the codes above have been read from
			// the selections.
			MemTabWindows[(int)MemTabState].ClearIcon();
		}
	}
	
	/// <summary>
	/// Sets the tab state to None and then calls the matching Open* method, so the list is rebuilt
	/// from the changed soldier data. It then stores the result code in slot 2 for Update's result
	/// character, stores the success flag, and plays a UI sound.
	/// </summary>
	public void StartEffect(int code_, int suc_)
	{
		switch(MemTabState)
		{
		case Common.eSoldierUpgradeState.Reinforcement:
			MemTabState = Common.eSoldierUpgradeState.None;
			OpenReinforcement();
			break;
		case Common.eSoldierUpgradeState.Evolution:
			MemTabState = Common.eSoldierUpgradeState.None;
			OpenEvolution();
			break;
		case Common.eSoldierUpgradeState.Combine:
			MemTabState = Common.eSoldierUpgradeState.None;
			OpenCombine();
			break;
		case Common.eSoldierUpgradeState.Transcendence:
			MemTabState = Common.eSoldierUpgradeState.None;
			OpenTranscendence();
			break;
		}

		MemEffectcode[2] = (uint)code_;
		MemEffectSuc = suc_;
		
		FModManager.GetInstance.PlaySoundUI(6017);
	}
	
	/// <summary>
	/// The tab icons are set before the early return, so clicking the tab that is already open
	/// still refreshes its icons.
	/// </summary>
	public void OpenReinforcement()
	{
		MemTaps[0].sellectIconNum = 0;
		MemTaps[1].sellectIconNum = 1;
		MemTaps[2].sellectIconNum = 1;
		MemTaps[3].sellectIconNum = 1;
		
		if ((int)Common.eSoldierUpgradeState.Reinforcement == MemTabState)
		{
			return;
		}
		
		// Opens the chosen panel with the shared scroll view and closes the other three. The other
		// three Open* methods follow the same pattern.
		MemTabWindows[(int)Common.eSoldierUpgradeState.Reinforcement].Open(MemScrl);
		MemTabWindows[(int)Common.eSoldierUpgradeState.Evolution].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Combine].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Transcendence].Close();
		
		// The active tab's label gets a warm colour and the rest turn gray. The active tab's
		// position tween plays forward and the others play in reverse.
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().color = new Color32(255, 220, 165, 255);
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		
		MemTaps[0].GetComponent<TweenPosition>().PlayForward();
		MemTaps[1].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[2].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[3].GetComponent<TweenPosition>().PlayReverse();
		
		// Keys are combined sort numbers in ascending order, and each value lists the soldier keys
		// that share that number, so ties keep their insertion order.
		SortedDictionary<long, List<long> > SortMng = new SortedDictionary<long, List<long> >();
		
		foreach(KeyValuePair<long, CSoldierDataBase> obj in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
		{
			// Lower keys come first: highest rank, then highest level, then highest enchant, then
			// lowest code/10. This holds while each lower term stays under the step of the term
			// above it. Example: two soldiers of equal rank and level with enchant 3 and 5 differ
			// by 2×10000 in the enchant term, so the enchant-5 soldier gets the smaller key and is
			// listed first.
			long SortNum = ((int)Common.eSoldierRank.Rairity_Max - obj.Value.MemMercenaryBase.MemRank) * 100000000 +
				(Common.Define.LevelMax - obj.Value.MemLevel) * 1000000 + 
					(Common.Define.CreateEnchantMax - obj.Value.MemEnchant) * 10000 +
					(10000u - obj.Value.MemMercenaryBase.MemCode / 10u);
			
			if(false == SortMng.ContainsKey(SortNum))
			{
				SortMng[SortNum] = new List<long>();
			}
			SortMng[SortNum].Add(obj.Key);
		}
		
		List<CSoldierUpgradeBarInfo> SortItem = new List<CSoldierUpgradeBarInfo>();
		
		foreach(KeyValuePair<long, List<long> > obj in SortMng)
		{
			foreach(long j in obj.Value)
			{
				CSoldierUpgradeBarInfo BarInfo = new CSoldierUpgradeBarInfo();
				BarInfo.SerPK = j;
				SortItem.Add(BarInfo);
			}
		}
		
		// The list always has MemMaxSoldierCount rows. Rows past the sorted soldiers show empty
		// data. The delegate captures this call's SortItem, so the rows only change when a tab
		// rebuilds the list.
		MemScrl.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount, 
		delegate(UIListItem item, int index)
		{
			CNGUISoldierUpgrade_Bar bar = item.Target.GetComponent<CNGUISoldierUpgrade_Bar>();
			
			if(SortItem.Count <= index)
			{
				bar.SetEmptyData();
			}
			else
			{
				bar.SetReinforcementData(SortItem[index], MemTabWindows[(int)Common.eSoldierUpgradeState.Reinforcement] as CGUIReinforcement, ScrollBarBtn);
			}
		});
		
		// The state is set only after the list is bound, so the early return above fires from then
		// on until the state is reset.
		MemTabState = Common.eSoldierUpgradeState.Reinforcement;
		// Redraws the rows so the panel's current selection is highlighted.
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
		
		if(CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eOPEN_ENCHANT)
		{
			CSingleton<CSoldierEnchantTutorialManager>.GetInst.EnchantExplain();
		}
	}
	
	public void OpenEvolution()
	{
		MemTaps[0].sellectIconNum = 1;
		MemTaps[1].sellectIconNum = 0;
		MemTaps[2].sellectIconNum = 1;
		MemTaps[3].sellectIconNum = 1;
		
		if (Common.eSoldierUpgradeState.Evolution == MemTabState)
		{
			return;
		}
		
		MemTabWindows[(int)Common.eSoldierUpgradeState.Reinforcement].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Evolution].Open(MemScrl);
		MemTabWindows[(int)Common.eSoldierUpgradeState.Combine].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Transcendence].Close();
		
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().color = new Color32(255, 220, 165, 255);
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		
		MemTaps[0].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[1].GetComponent<TweenPosition>().PlayForward();
		MemTaps[2].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[3].GetComponent<TweenPosition>().PlayReverse();
		
		SortedDictionary<long, List<long> > SortMng = new SortedDictionary<long, List<long> >();
		
		// Chooses which rank value is excluded from the evolution list. The choice depends on
		// whether the Arousal content is open: Rairity_Transcendence is excluded when it is
		// closed, and Rairity_Mastery when it is open.
		int OpenTransRank = 0;
		
		if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.Arousal) == false)
		{
			OpenTransRank = (int)Common.eSoldierRank.Rairity_Transcendence;
		}
		else
		{
			OpenTransRank = (int)Common.eSoldierRank.Rairity_Mastery;
		}
		
		foreach(KeyValuePair<long, CSoldierDataBase> obj in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
		{
			// Skips any soldier whose enchant is below its maximum or whose level is below
			// CharacterLevelMax. It also skips soldiers with no next code at rank
			// Rairity_Awakening or lower, and soldiers at the excluded rank. Only fully raised
			// soldiers with an evolution path remain.
			if(obj.Value.MemMercenaryBase.MemEnchantMax > obj.Value.MemEnchant || Common.Define.CharacterLevelMax > obj.Value.MemLevel || (0 == obj.Value.MemMercenaryBase.MemNextCode && (int)Common.eSoldierRank.Rairity_Awakening >= (int)obj.Value.MemMercenaryBase.MemRank) || OpenTransRank == (int)obj.Value.MemMercenaryBase.MemRank) continue;
			
			// Higher rank subtracts more, so it sorts first, followed by higher level and then
			// higher enchant. Example: rank 2 against rank 3 gives a gap of 100000 in the key,
			// larger than the level and enchant terms below it as long as those stay under 100000.
			long SortNum = 100000000 -
				(int)obj.Value.MemMercenaryBase.MemRank * 100000 +
					(Common.Define.LevelMax - obj.Value.MemLevel) * 1000 +
					(1000 - obj.Value.MemEnchant);
			
			if(false == SortMng.ContainsKey(SortNum))
			{
				SortMng[SortNum] = new List<long>();
			}
			
			// While this tutorial is unfinished, only the one fixed key is listed. The sort bucket
			// was already created above, so skipped soldiers leave empty lists that add no rows.
			if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL && obj.Key != 9223372036854775797L)
			{
				continue;
			}
			
			SortMng[SortNum].Add(obj.Key);
		}
		
		List<CSoldierUpgradeBarInfo> SortItem = new List<CSoldierUpgradeBarInfo>();
		
		foreach(KeyValuePair<long, List<long> > obj in SortMng)
		{
			foreach(long j in obj.Value)
			{
				CSoldierUpgradeBarInfo BarInfo = new CSoldierUpgradeBarInfo();
				BarInfo.SerPK = j;
				SortItem.Add(BarInfo);
			}
		}
		
		// The scroll view is looked up again from the same child path before it is bound;
		// OpenCombine and OpenTranscendence do the same.
		MemScrl = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview").GetComponent<UIScrollView3>();
		MemScrl.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount, 
		delegate(UIListItem item, int index)
		{
			CNGUISoldierUpgrade_Bar bar = item.Target.GetComponent<CNGUISoldierUpgrade_Bar>();
			
			if(SortItem.Count <= index)
			{
				bar.SetEmptyData();
			}
			else
			{
				bar.SetEvolutionData(SortItem[index], MemTabWindows[(int)Common.eSoldierUpgradeState.Evolution] as CGUIEvolution, ScrollBarBtn);
			}
		});
		
		MemTabState = Common.eSoldierUpgradeState.Evolution;
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void OpenCombine()
	{
		MemTaps[0].sellectIconNum = 1;
		MemTaps[1].sellectIconNum = 1;
		MemTaps[2].sellectIconNum = 0;
		MemTaps[3].sellectIconNum = 1;
		
		if (Common.eSoldierUpgradeState.Combine == MemTabState)
		{
			return;
		}
		
		MemTabWindows[(int)Common.eSoldierUpgradeState.Reinforcement].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Evolution].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Combine].Open(MemScrl);
		MemTabWindows[(int)Common.eSoldierUpgradeState.Transcendence].Close();
		
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().color = new Color32(255, 220, 165, 255);
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		
		MemTaps[0].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[1].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[2].GetComponent<TweenPosition>().PlayForward();
		MemTaps[3].GetComponent<TweenPosition>().PlayReverse();
		
		SortedDictionary<long, List<long> > SortMng = new SortedDictionary<long, List<long> >();
		
		foreach(KeyValuePair<long, CSoldierDataBase> obj in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
		{
			// Combine keeps only soldiers below Rairity_Transcendence rank that have reached
			// CharacterLevelMax and their enchant maximum, and for which CheckTransSoldier returns
			// false for their server id.
			if(
				(int)Common.eSoldierRank.Rairity_Transcendence <= (int)obj.Value.MemMercenaryBase.MemRank || 
				Common.Define.CharacterLevelMax > obj.Value.MemLevel ||
				obj.Value.MemEnchant < obj.Value.MemMercenaryBase.MemEnchantMax ||
				true == CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj.Value.MemServerId)
			) continue;
			
			// Uses the same ordering formula as OpenEvolution: higher rank, then higher level,
			// then higher enchant come first.
			long SortNum = 100000000 -
				(int)obj.Value.MemMercenaryBase.MemRank * 100000 +
					(Common.Define.LevelMax - obj.Value.MemLevel) * 1000 +
					(1000 - obj.Value.MemEnchant);
			
			if(false == SortMng.ContainsKey(SortNum))
			{
				SortMng[SortNum] = new List<long>();
			}
			
			// During the combine tutorial, only the two fixed keys are listed.
			if(CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState != Common.SoldierCombineTutorial.eEND_TUTORIAL && 
			   obj.Key != 9223372036854775797L && 
			   obj.Key != 9223372036854775796L) continue;
			
			SortMng[SortNum].Add(obj.Key);
		}
		
		List<CSoldierUpgradeBarInfo> SortItem = new List<CSoldierUpgradeBarInfo>();
		
		foreach(KeyValuePair<long, List<long> > obj in SortMng)
		{
			foreach(long j in obj.Value)
			{
				CSoldierUpgradeBarInfo BarInfo = new CSoldierUpgradeBarInfo();
				BarInfo.SerPK = j;
				SortItem.Add(BarInfo);
			}
		}
		
		MemScrl = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview").GetComponent<UIScrollView3>();
		MemScrl.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount, 
		delegate(UIListItem item, int index)
		{
			CNGUISoldierUpgrade_Bar bar = item.Target.GetComponent<CNGUISoldierUpgrade_Bar>();
			
			if(SortItem.Count <= index)
			{
				bar.SetEmptyData();
			}
			else
			{
				bar.SetCombineData(SortItem[index], MemTabWindows[(int)Common.eSoldierUpgradeState.Combine] as CGUICombine, ScrollBarBtn);
			}
		});
		
		MemTabState = Common.eSoldierUpgradeState.Combine;
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void OpenTranscendence()
	{
		MemTaps[0].sellectIconNum = 1;
		MemTaps[1].sellectIconNum = 1;
		MemTaps[2].sellectIconNum = 1;
		MemTaps[3].sellectIconNum = 0;
		
		if (Common.eSoldierUpgradeState.Transcendence == MemTabState)
		{
			return;
		}
		
		MemTabWindows[(int)Common.eSoldierUpgradeState.Reinforcement].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Evolution].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Combine].Close();
		MemTabWindows[(int)Common.eSoldierUpgradeState.Transcendence].Open(MemScrl);
		
		MemTaps[0].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[1].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[2].transform.FindChild("Text").GetComponent<UILabel>().color = Color.gray;
		MemTaps[3].transform.FindChild("Text").GetComponent<UILabel>().color = new Color32(255, 220, 165, 255);
		
		MemTaps[0].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[1].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[2].GetComponent<TweenPosition>().PlayReverse();
		MemTaps[3].GetComponent<TweenPosition>().PlayForward();
		
		// Transcendence does not sort. Rows follow the order of MemSoldierData.Values, and each
		// soldier is followed by the entries of its GetTransList result.
		List<CSoldierUpgradeBarInfo> SortItem = new List<CSoldierUpgradeBarInfo>();
		
		bool GrowSort = CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldierRank((uint)Common.eSoldierRank.Rairity_Mutation);
		bool RarisySort = CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldierRank((uint)Common.eSoldierRank.Rairity_Awakening);
		bool TransSort = CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldierRank((uint)Common.eSoldierRank.Rairity_Transcendence);
		
		List<long> TransSerial = new List<long>();
		
		foreach(CSoldierDataBase Serial in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
		{
			// Soldiers whose MemTranscend has reached the Rairity_Awakening value are left out as
			// sources, though one can still be added as another soldier's list entry.
			if(Serial.MemTranscend >= (int)Common.eSoldierRank.Rairity_Awakening)
			{
				continue;
			}
			
			List<long> tmpSerial = CSingleton<CSoldierDataManager>.GetInst.GetTransList(Serial.MemServerId);
			
			// A soldier is listed only if GetTransList returns at least one key. The Contains
			// checks stop a soldier from appearing twice when it is both a source and a list
			// entry.
			if(0 < tmpSerial.Count)
			{
				if(false == TransSerial.Contains(Serial.MemServerId))
				{
					TransSerial.Add(Serial.MemServerId);
				}
				
				for(int i = 0; i < tmpSerial.Count; ++i)
				{
					if(false == TransSerial.Contains(tmpSerial[i]))
					{
						TransSerial.Add(tmpSerial[i]);
					}
				}
			}
		}
		
		for(int i = 0; i < TransSerial.Count; ++i)
		{
			CSoldierUpgradeBarInfo BarInfo = new CSoldierUpgradeBarInfo();
			BarInfo.SerPK = TransSerial[i];
			SortItem.Add(BarInfo);
		}
		
		MemScrl = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview").GetComponent<UIScrollView3>();
		MemScrl.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount, 
		delegate(UIListItem item, int index)
		{
			CNGUISoldierUpgrade_Bar bar = item.Target.GetComponent<CNGUISoldierUpgrade_Bar>();
			
			if(SortItem.Count <= index)
			{
				bar.SetEmptyData();
			}
			else
			{
				bar.SetTranscendenceData(SortItem[index], MemTabWindows[(int)Common.eSoldierUpgradeState.Transcendence] as CGUITranscendence2, ScrollBarBtn);
			}
		});
		
		MemTabState = Common.eSoldierUpgradeState.Transcendence;
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
		
		// On the tutorial's first visit to this tab, records save point 1 and moves the tutorial
		// into its transcendence flow.
		if(CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck("SoldierTranscendence") == true)
		{
			CSingleton<CGUITutorialMgr>.GetInst.TutorialSavePoint("SoldierTranscendence", 1);
			CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = Common.eTutorial.SoldierTranscendence;
			CSingleton<CGUITutorialMgr>.GetInst.SoldierTranscendenceProcess(1);
		}
	}
	
	/// <summary>
	/// Hides town objects again before the base close, then ends each tutorial that is waiting in
	/// its exit state for this window to close.
	/// </summary>
	public override void Close()
	{
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
		{
			(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTown).GetBuildBase().TownObjHide(true);
		}
		
		base.Close();
		
		if(CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eEXIT_ENCHANT_WIN)
		{
			CSingleton<CSoldierEnchantTutorialManager>.GetInst.EndTutorial();
		}
		
		if(CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == Common.SoldierUpTutorial.eTUTORIAL_10)
		{
			CSingleton<CSoldierUpTutorialManager>.GetInst.EndTutorial();
		}
		
		if(CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == Common.SoldierCombineTutorial.eTUTORIAL_11)
		{
			CSingleton<CSoldierCombineTutorialManager>.GetInst.EndTutorial();
		}
	}
	
	public override void Destroy()
	{
		base.Destroy();
	}
	
	/// <summary>
	/// Close handler passed to the tutorial window. It closes the window like CloseDelegate and
	/// also advances the battle upgrade tutorial to step 10 when that tutorial is active.
	/// </summary>
	private void Tutorial_CloseDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		INGUIWinMgr.GetInst.ClouseWindow("CGUISoldierUpgrade");
		
		if(CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_SoldierUpGrade)
		{
			CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess(10);
		}
	}

	private void CloseDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		INGUIWinMgr.GetInst.ClouseWindow("CGUISoldierUpgrade");
	}
	
	/// <summary>
	/// Each frame it updates the open panel, builds the pending upgrade scene once its character
	/// assets are loaded, and then runs the character timeline.
	/// </summary>
	public override void Update()
	{
		if(0 <= (int)MemTabState)
		{
			MemTabWindows[(int)MemTabState].Update();
		}
		
		// Runs only while a ViewClear stage exists but is inactive. The scene is built on the
		// first frame when every needed character asset reports a load value of at least 1.0.
		// Until then the block retries on each frame, calling SetCloseFlag(true) each time.
		if(null != MemEffectObj && false == MemEffectObj.activeSelf)
		{
			CSingleton<CExitManager>.GetInst.SetCloseFlag(true);
			MercenaryBase Mer = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[0]);
			MercenaryBase Prac = null;
			// Codes of 0 mean that character is not needed, and a null entry skips its load check
			// below.
			if(0 < MemEffectcode[1])
			{
				Prac = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[1]);
			}
			MercenaryBase Target = null;
			if(0 < MemEffectcode[2])
			{
				Target = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[2]);
			}
			
			if(1.0f <= CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Mer.MemEName, "Charactor", Mer.MemVariation, true))
			{
				if(null == Prac || 1.0f <= CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Prac.MemEName, "Charactor", Prac.MemVariation, true))
				{
					if(null == Target || 1.0f <= CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Target.MemEName, "Charactor", Target.MemVariation, true))
					{
						// Two-character layout: the main soldier stands at x 1.5 facing -x and the
						// second at x -1.5 facing +x, with the effect 1.5 above the middle.
						// UpdateChrEffect then slides them towards the centre.
						if(null != Prac)
						{
							MemUpChrObj[0] = CCharMngr.Get.LobbyCharCreate(Mer.MemCode);
							MemUpChrObj[0].transform.parent = MemEffectObj.transform;
							MemUpChrObj[0].transform.localPosition = new Vector3(1.5f, 0.5f, 0);
							MemUpChrObj[0].transform.localRotation = Quaternion.Euler(0, 90, 0);
							MemUpChrObj[0].transform.localScale = Vector3.one;
							
							MemUpChrObj[1] = CCharMngr.Get.LobbyCharCreate(Prac.MemCode);
							MemUpChrObj[1].transform.parent = MemEffectObj.transform;
							MemUpChrObj[1].transform.localPosition = new Vector3(-1.5f, 0.5f, 0);
							MemUpChrObj[1].transform.localRotation = Quaternion.Euler(0, -90, 0);
							MemUpChrObj[1].transform.localScale = Vector3.one;
							
							// Activating the stage ends the retry loop, so the scene is built once
							// for each ViewClear.
							MemEffectObj.SetActive(true);
							
							GameObject Prefab = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/" + MemEffectName)) as GameObject;
							Prefab.transform.parent = MemEffectObj.transform;
							Prefab.transform.localPosition = new Vector3(0, 1.5f, 0);
							Prefab.transform.localRotation = Quaternion.identity;
						}
						else
						{
							// Single-character layout: the soldier stands in the centre and the
							// effect is parented to its Bip01 bone, found under "Dummy_" plus the
							// soldier's MemEName.
							MemUpChrObj[0] = CCharMngr.Get.LobbyCharCreate(Mer.MemCode);
							MemUpChrObj[0].transform.parent = MemEffectObj.transform;
							MemUpChrObj[0].transform.localPosition = new Vector3(0, 0.5f, 0);
							MemUpChrObj[0].transform.localScale = Vector3.one;
							MemEffectObj.SetActive(true);
							
							GameObject Prefab = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/" + MemEffectName)) as GameObject;
							Transform trans = MemUpChrObj[0].transform.FindChild("Dummy_" + Mer.MemEName + "/Bip01");
							Prefab.transform.parent = trans;
							Prefab.transform.localPosition = new Vector3(0, 0, 0.25f);
							Prefab.transform.localRotation = Quaternion.identity;
							
							// A positive MemRotY in the data turns the character by that value
							// plus 100 degrees; otherwise its rotation is reset to zero.
							if(0.0f < Mer.MemRotY)
							{
								MemUpChrObj[0].transform.Rotate(new Vector3(0, Mer.MemRotY + 100, 0));
							}
							else
							{
								MemUpChrObj[0].transform.localRotation = Quaternion.Euler(0, 0, 0);
							}
						}
						
						// The result character is placed in the centre but stays hidden until
						// UpdateChrEffect reveals it at three seconds.
						if(0 < MemEffectcode[2])
						{
							MemUpChrObj[2] = CCharMngr.Get.LobbyCharCreate(Target.MemCode);
							MemUpChrObj[2].transform.parent = MemEffectObj.transform;
							MemUpChrObj[2].transform.localPosition = new Vector3(0, 0.5f, 0);
							MemUpChrObj[2].transform.localScale = Vector3.one;
							MemUpChrObj[2].SetActive(false);
							
							if(0.0f < Target.MemRotY)
							{
								MemUpChrObj[2].transform.Rotate(new Vector3(0, Target.MemRotY + 100, 0));
							}
							else
							{
								MemUpChrObj[2].transform.localRotation = Quaternion.Euler(0, 0, 0);
							}
						}
						
						// The stage is passed to the end popup before the popup opens. If the
						// popup is not registered, it is skipped.
						if(true == INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
						{
							(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetEffectObj(MemEffectObj);
							INGUIWinMgr.GetInst.OpenWindow("CNGUISoldierUpreadeEndPopup", null, 0);
						}
						
						// Restarts the timeline UpdateChrEffect follows for this scene.
						MemEfcTime = 0.0f;
					}
				}
			}
		}
		
		UpdateChrEffect();
	}

	/// <summary>
	/// Drives the character timeline from MemEfcTime. From 0 to 3 seconds it fades the rim light
	/// and slides two-character scenes inward; from 3 seconds on it applies the finishing step for
	/// the effect name that ViewClear chose.
	/// </summary>
	private void UpdateChrEffect()
	{
		if(null != MemUpChrObj[0])
		{
			// After a Destroy, Unity's overloaded null check treats the object as null from the
			// next frame. So the cases that destroy slot 0 run this block once, while enchant01
			// and enchant05 reapply it every frame. The aura null check keeps the aura to one
			// instance in every case.
			if(3.0f <= MemEfcTime)
			{
				switch(MemEffectName)
				{
				case "hui-character-enchant01":
				{
					Color OutEfc = new Color(0.196f, 0.196f, 0.392f);
					
					// Reinforcement keeps the soldier and sets a fixed bluish rim light on it.
					Material Mat = MemUpChrObj[0].GetComponentInChildren<SkinnedMeshRenderer>().material;
					Mat.SetFloat("_RimPower", 8.0f);
					Mat.SetColor("_RimColor", OutEfc);
				
					if(null == MemAuraEffect)
					{
						MemAuraEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-stair_success_enhance")) as GameObject;
						MemAuraEffect.transform.parent = MemEffectObj.transform;
						MemAuraEffect.transform.localPosition = Vector3.zero;
						MemAuraEffect.transform.localRotation = Quaternion.identity;
					}
					break;
				}
				case "hui-character-enchant02":
				{
					// Evolution swaps the soldier for the result character created hidden in
					// Update. Slot 2 exists only when a nonzero result code was given to
					// StartEffect.
					UnityEngine.Object.Destroy(MemUpChrObj[0]);
				
					MemUpChrObj[2].SetActive(true);
				
					if(null == MemAuraEffect)
					{
						MemAuraEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-stair_success_enhance")) as GameObject;
						MemAuraEffect.transform.parent = MemEffectObj.transform;
						MemAuraEffect.transform.localPosition = Vector3.zero;
						MemAuraEffect.transform.localRotation = Quaternion.identity;
					}
					break;
				}
				case "hui-character-enchant03":
				{
					UnityEngine.Object.Destroy(MemUpChrObj[0]);
				
					MemUpChrObj[2].SetActive(true);
				
					if(null == MemAuraEffect)
					{
						MemAuraEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-stair_success_enhance")) as GameObject;
						MemAuraEffect.transform.parent = MemEffectObj.transform;
						MemAuraEffect.transform.localPosition = Vector3.zero;
						MemAuraEffect.transform.localRotation = Quaternion.identity;
					}
					break;
				}
				case "hui-character-enchant04":
				{
					// Combine removes both source characters and shows the result character.
					UnityEngine.Object.Destroy(MemUpChrObj[0]);
					UnityEngine.Object.Destroy(MemUpChrObj[1]);
				
					MemUpChrObj[2].SetActive(true);
				
					if(null == MemAuraEffect)
					{
						MemAuraEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-stair_success_combine")) as GameObject;
						MemAuraEffect.transform.parent = MemEffectObj.transform;
						MemAuraEffect.transform.localPosition = Vector3.zero;
						MemAuraEffect.transform.localRotation = Quaternion.identity;
					}
					break;
				}
				case "hui-character-enchant05":
				{
					// Transcendence removes the material character. It recentres the main soldier
					// and turns it to its data rotation plus 180 degrees, since it was placed
					// facing sideways in the two-character layout.
					UnityEngine.Object.Destroy(MemUpChrObj[1]);
					
					Color OutEfc = new Color(0.196f, 0.196f, 0.392f);
					
					Material Mat = MemUpChrObj[0].GetComponentInChildren<SkinnedMeshRenderer>().material;
					Mat.SetFloat("_RimPower", 8.0f);
					Mat.SetColor("_RimColor", OutEfc);
					
					MemUpChrObj[0].transform.localPosition = new Vector3(0, 0.5f, 0);
					MercenaryBase Mer = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[0]);
					MemUpChrObj[0].transform.localRotation = Quaternion.Euler(0, Mer.MemRotY + 180, 0);
					MemUpChrObj[0].transform.localScale = Vector3.one;
					
					if(null == MemAuraEffect)
					{
						MemAuraEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-stair_success_transcend")) as GameObject;
						MemAuraEffect.transform.parent = MemEffectObj.transform;
						MemAuraEffect.transform.localPosition = Vector3.zero;
						MemAuraEffect.transform.localRotation = Quaternion.identity;
					}
					break;
				}
				}
			}
			else if(0.0f <= MemEfcTime)
			{
				for(int i = 0; i < 2; ++i)
				{
					if(null != MemUpChrObj[i])
					{
						Material Mat = MemUpChrObj[i].GetComponentInChildren<SkinnedMeshRenderer>().material;
						// The rim power falls from 4 to 0 over 2.8 seconds. Example: at 1.4
						// seconds the ratio is 0.5, so the power is 2.0. Lerp clamps the ratio, so
						// the power stays 0 from 2.8 to 3 seconds.
						float Ratio = (1.0f / 2.8f) * MemEfcTime;
						float Num = Mathf.Lerp(4.0f, 0.0f, Ratio);
						Mat.SetFloat("_RimPower", Num);
						Color Val = new Color(1.0f, 1.0f, 1.0f);
						Mat.SetColor("_RimColor", Val);
					}
				}
				
				if(null != MemUpChrObj[0] && null != MemUpChrObj[1])
				{
					// The ratio is 0.4 per second, so the slide ends at 2.5 seconds. Example: at
					// 1.25 seconds the ratio is 0.5 and the characters stand at x 0.825 and
					// -0.825, finishing at ±0.15.
					float Ratio = (3.2f / 8.0f) * MemEfcTime;
					
					float Num = Mathf.Lerp(1.5f, 0.15f, Ratio);
					MemUpChrObj[0].transform.localPosition = new Vector3(Num, MemUpChrObj[0].transform.localPosition.y, MemUpChrObj[0].transform.localPosition.z);
					
					
					float Num2 = Mathf.Lerp(-1.5f, -0.15f, Ratio);
					MemUpChrObj[1].transform.localPosition = new Vector3(Num2, MemUpChrObj[1].transform.localPosition.y, MemUpChrObj[1].transform.localPosition.z);
				}
			}
		}
		
		// The clock runs only while at least one character exists.
		if(null != MemUpChrObj[0] || null != MemUpChrObj[1] || null != MemUpChrObj[2])
		{
			MemEfcTime += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Plays the result feedback. It spawns the result effect chosen by the popup's type and sets
	/// it from the popup's rank and enchant value and the stored success flag. It then plays the
	/// success or failure sound and animation and starts the popup's tween.
	/// </summary>
	public void StartSucEffect()
	{
		int PopupType = 0;
		int EnthRank = 0;
		int EnthVal = 0;
		
		// Without the registered popup, type, rank and value stay 0, so effect slot 0 is used.
		if(true == INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
		{
			PopupType = (INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).GetPopupType();
			EnthRank = (INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).GetResultRank();
			EnthVal = (INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).GetEnchantValue();
		}
		
		MemEnchantEfcObj = INGUIWinMgr.GetInst.GetAnchorObject(MemEnchantEfc[PopupType], 0);
		MemEnchantEfcObj.GetComponent<CGUISoldierEnchantEffect>().Init();
		MemEnchantEfcObj.GetComponent<CGUISoldierEnchantEffect>().SetEffect(PopupType, EnthRank, EnthVal, MemEffectSuc);
		UnityEngine.Object.Destroy(MemEnchantEfcObj, 2.5f);
		
		if(1 == MemEffectSuc)
		{
			FModManager.GetInstance.PlaySoundUI(6018);
		}
		else
		{
			FModManager.GetInstance.PlaySoundUI(6003);
		}
		
		// The animation goes to the main soldier if it still exists, otherwise to the result
		// character. The cases that destroy the main soldier at three seconds fall back to the
		// result character.
		if(1 == MemEffectSuc)
		{
			if(null != MemUpChrObj[0])
			{
				
				MemUpChrObj[0].GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
				MemUpChrObj[0].GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0f);
			}
			else if(null != MemUpChrObj[2])
			{
				MemUpChrObj[2].GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
				MemUpChrObj[2].GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0f);
			}
		}
		else
		{
			if(null != MemUpChrObj[0])
			{
				MemUpChrObj[0].GetComponent<LobbyChr>().SetAnimationState(AniState.Tired);
				MemUpChrObj[0].GetComponent<LobbyChr>().MemAnimator.Play("Tired", 0, 0f);
			}
			else if(null != MemUpChrObj[2])
			{
				MemUpChrObj[2].GetComponent<LobbyChr>().SetAnimationState(AniState.Tired);
				MemUpChrObj[2].GetComponent<LobbyChr>().MemAnimator.Play("Tired", 0, 0f);
			}
		}
		
		(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).StartTween();
	}
	
	/// <summary>
	/// Tab handler given to the tutorial window. It opens the Evolution tab and then advances the
	/// evolution tutorial to step 5.
	/// </summary>
	void Tutorial_Tap1_Delegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		OpenEvolution();
		
		CSingleton<CGUITutorialMgr>.GetInst.SoldierEvolutionProcess(5);
	}

	void HelpDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eSoldierGrow, 0);
	}

	void Tap0_Delegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		OpenReinforcement();
	}
	
	void Tap1_Delegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		OpenEvolution();
	}
	
	void Tap2_Delegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		OpenCombine();
	}
	
	void Tap3_Delegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		OpenTranscendence();
	}
	
	/// <summary>
	/// Shared click handler for list rows. It ignores anything that is not a row and rows with no
	/// data. Otherwise it passes the row to the open panel and redraws while keeping the scroll
	/// position, so the list does not jump back to the top.
	/// </summary>
	void ScrollBarBtn(GameObject ptr_, object obj_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		
		CNGUISoldierUpgrade_Bar bar = obj_ as CNGUISoldierUpgrade_Bar;
		
		if(null == bar) return;
		
		if(bar.MemData == null) return;
		
		// Indexes by MemTabState without a sign check, so a row click is handled only while a tab
		// is open.
		MemTabWindows[(int)MemTabState].ScrollBarBtn(bar);
		
		MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void SetBluckPanel(bool state)
	{
		MemBluckPanel.SetActive(state);
	}
	
	/// <summary>
	/// Sets the Reinforcement panel's selection from outside and redraws the list. It does not
	/// switch tabs, and SetSelectPk_Evol and SetSelectPk_Trans work the same way for their panels.
	/// </summary>
	public void SetSelectPk_Enchant(long pk_)
	{
		(MemTabWindows[0] as CGUIReinforcement).SelectPK = pk_;
		(MemTabWindows[0] as CGUIReinforcement).UpdateInfo();
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void SetSelectPk_Evol(long pk_)
	{
		(MemTabWindows[1] as CGUIEvolution).SelectPK = pk_;
		(MemTabWindows[1] as CGUIEvolution).UpdateInfo();
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void SetSelectPk_Trans(long pk_)
	{
		(MemTabWindows[3] as CGUITranscendence2).SelectPK = pk_;
		(MemTabWindows[3] as CGUITranscendence2).UpdateInfo();
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	public void SetUpdateScroll()
	{
		MemScrl.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	
	/// <summary>
	/// When the window is shown again, it refreshes the panel named by DungeonDataMgr.SoldierState
	/// before the base handling. Combine and Evolution pick their own panels and any other state
	/// refreshes Reinforcement, whichever tab is actually open.
	/// </summary>
	public override void HideWindow(bool State_)
	{
		if(false == State_)
		{
			switch(CSingleton<DungeonDataMgr>.GetInst.SoldierState)
			{
			default: 
				{
					MemTabWindows[0].UpdateInfo();
					break;
				}
			case Common.eSoldierUpgradeState.Combine      : 
				{
					MemTabWindows[2].UpdateInfo();
					break;
				}
			case Common.eSoldierUpgradeState.Evolution	  : 
				{
					MemTabWindows[1].UpdateInfo();
					break;
				}
			}
		}
		base.HideWindow(State_);
	}
	
	/// <summary>
	/// Sets the tab state directly without opening a panel or rebuilding the list. Setting None
	/// makes the next Open* call rebuild even for the tab already shown.
	/// </summary>
	public void SetTapState(Common.eSoldierUpgradeState state_)
	{
		MemTabState = state_;
	}
}
