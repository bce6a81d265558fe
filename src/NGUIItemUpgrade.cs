/*
 * Hosts the item upgrade window: four tabbed sub-panels (strengthen, promotion, material
 * combination and skill book crafting) share the window's root object. Init finds the tab buttons
 * and labels, gives MemWin to every sub-panel, initializes each one, and then fills all texts.
 * Opening with a tab value resets the shared CPlayerManager ItemUpgradeStart flag and shows only
 * that tab's panel, and Update and HideWindow are passed only to the selected panel. While
 * ItemUpgradeStart is true, a block panel is shown and the tab, help and close handlers return
 * early, so no tab can be switched or closed during an effect. Server completions come in through
 * CompleteAck, which sends each one to the matching panel by tab.
 */
using UnityEngine;
using Common;
using System.Text;
using System.Linq;

public class NGUIItemUpgrade : INGUIWin
{
	private UILabel m_Title;
	private UILabel m_ReinforceTitle;
	private UILabel m_ReinForceButton;
	private UILabel m_CombineTitle;
	private UILabel m_CombineButton;
	private UILabel m_CombineText;
	private UILabel m_PromotionTitle;
	private UILabel m_PromotionButton;
	private UILabel m_PromotionText;
	private UILabel m_SkillBookTitle;			//스킬북 제작 라벨
	private UILabel m_SkillBookButton;			//스킬북 제작 라벨
	private UILabel m_SkillBookText;			//스킬북 제작 라벨

	
	/// <summary>
	/// Selects which panel receives Update and HideWindow calls. Open(object) and TabDelegate set
	/// it, and its int value is also the index into the tab arrays.
	/// </summary>
	public eItemUpgradeTab m_SelectedTab;
	
	/// <summary>
	/// Fixed at four entries, which Init fills from "Tap/Tap0" to "Tap/Tap3". SetTabSetting indexes
	/// these arrays by the eItemUpgradeTab value.
	/// </summary>
	private UILabel[] m_TabLabel = new UILabel[4];
	private UIImagesIcon[] m_TabIcon = new UIImagesIcon[4];
	
	/// <summary>
	/// Init gives each sub-panel this window's MemWin before that sub-panel's own Init runs.
	/// </summary>
	public NGUICombinationMaterial m_Combination = new NGUICombinationMaterial();
	public NGUIItemStrengthen m_Strengthen = new NGUIItemStrengthen();
	public NGUIItemPromotion m_Promotion = new NGUIItemPromotion();
	public NGUIItemCraftSkillBook m_SkillBook = new NGUIItemCraftSkillBook();		//스킬북제작
	
	
	/// <summary>
	/// Overlay that is active exactly while ItemUpgradeStart is true. Update keeps it in step every
	/// frame.
	/// </summary>
	private GameObject m_Block;
	/// <summary>
	/// Label color for the selected tab. MemDownStateColor is applied to all the other tabs.
	/// </summary>
	private Color32 MemUpStateColor = Define.toggleBtnOnColor;
	private Color32 MemDownStateColor = Define.toggleBtnOffColor;

	/// <summary>
	/// 아이템 연출중인지 체크후 연출중이면 블록 patch
	/// </summary>
	public override void Update()
    {
		// The current active state is checked first, so SetActive is called only when the state
		// has to change.
		if(CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart == true)
		{
			if(m_Block.activeSelf == false)
				m_Block.SetActive(true);
		}
		else
		{
			if(m_Block.activeSelf == true)
				m_Block.SetActive(false);
		}

		// Only the visible panel is ticked. The other three get no Update while they are hidden.
		switch(m_SelectedTab)
		{
		case eItemUpgradeTab.Strengthen:
			m_Strengthen.Update();
			break;
			
		case eItemUpgradeTab.Promotion:
			m_Promotion.Update();
			break;
			
		case eItemUpgradeTab.CombinationMat:
			m_Combination.Update();
			break;
		case eItemUpgradeTab.CraftSkillBook:
			m_SkillBook.Update();
			break;
		}
    }
	
	/// <summary>
	/// 다른 윈도우를 오픈하여 아이템 강화창을 숨길때 사용된다.
	/// </summary>
	/// <param name="State_">윈도우 상태</param>
	public override void HideWindow( bool State_ )
	{
		base.HideWindow(State_);
		
		// The hide state reaches only the selected panel, through its SetRefresh.
		switch(m_SelectedTab)
		{
		case eItemUpgradeTab.Strengthen:
			m_Strengthen.SetRefresh(State_);
			break;
			
		case eItemUpgradeTab.Promotion:
			m_Promotion.SetRefresh(State_);
			break;
			
		case eItemUpgradeTab.CombinationMat:
			m_Combination.SetRefresh(State_);
			break;
		case eItemUpgradeTab.CraftSkillBook:
			m_SkillBook.SetRefresh(State_);
			break;
		}
	}
	
	#region input boutton delegate
	private void HelpDelegate(GameObject obj_, object data_)
	{
        // Ignored while an upgrade effect is running, the same check the tab and close handlers
        // use.
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart == true)
			return;
		
		FModManager.GetInstance.PlaySoundUI(6022);
		
		INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", eHelpTextType.eItemGrow, 0);
	}
	#endregion
	
	#region NGUIWin override function
	public override void Init()
	{
		base.Init();
		
		//탭 버튼.
		m_TabIcon[0] = MemWin.transform.FindChild("Tap/Tap0").GetComponent<UIImagesIcon>();
		// For i = 2 the builder gives "Tap/Tap2" for the icon, and after the append it gives
		// "Tap/Tap2/Text" for the label. The value i is stored as the click parameter so
		// TabDelegate can cast it back to the tab enum.
		for(int i = 0; i < 4 ; ++i)
		{
			CUtility.StringBuilderClear();
			CUtility.StrBuilder.Append("Tap/Tap");
			CUtility.StrBuilder.Append(i);
			
			m_TabIcon[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UIImagesIcon>();
			
			CUtility.StrBuilder.Append("/Text");
			
			m_TabLabel[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UILabel>();
			UIEventListener.Get(m_TabIcon[i].gameObject).parameter = i;
			UIEventListener.Get(m_TabIcon[i].gameObject).onClick = TabDelegate;
		}
		
		
		//Block_Panel, 특수한 연출이 시작되면 여기 체크하여 모든 탭의 기능 블록
		m_Block = MemWin.transform.FindChild("Block_Panel").gameObject;
		
		//윈도우 닫기
		UIEventListener.Get(MemWin.transform.FindChild("TopBar/Btn_Close").gameObject).onClick = CloseBtn;
		
		//오른쪽위 도움말 버튼
		UIEventListener.Get(MemWin.transform.FindChild("Tap/Help_Btn").gameObject).onClick = HelpDelegate;
		
		//아이템 강화, 승급, 융합 제목
		m_Title = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		
		//아이템 강화 라벨
		m_ReinforceTitle = MemWin.transform.FindChild("Reinforcement/Title/Label").GetComponent<UILabel>();
		m_ReinForceButton = MemWin.transform.FindChild("Reinforcement/Button/Upgrade_Text").GetComponent<UILabel>();
		
		//아이템 융합 라벨
		m_CombineTitle = MemWin.transform.FindChild("Synthesis/Title/Label").GetComponent<UILabel>();
		m_CombineButton = MemWin.transform.FindChild("Synthesis/Button/Upgrade_Text").GetComponent<UILabel>();
		m_CombineText = MemWin.transform.FindChild("Synthesis/Info/Combine_Text").GetComponent<UILabel>();
		
		//아이템 승급 라벨
		m_PromotionTitle = MemWin.transform.FindChild("Advancement/Title/Label").GetComponent<UILabel>();
		m_PromotionButton = MemWin.transform.FindChild("Advancement/Button/Upgrade_Text").GetComponent<UILabel>();
		m_PromotionText = MemWin.transform.FindChild("Advancement/Info/Evolution_Text").GetComponent<UILabel>();
		
		//스킬북 제작 라벨
		m_SkillBookTitle = MemWin.transform.FindChild("CraftSkillBook/Title/Label").GetComponent<UILabel>();
		m_SkillBookButton = MemWin.transform.FindChild("CraftSkillBook/Button/Upgrade_Text").GetComponent<UILabel>();
		m_SkillBookText = MemWin.transform.FindChild("CraftSkillBook/Info/Evolution_Text").GetComponent<UILabel>();
			
		
		// MemWin is assigned before the sub-panel Init calls below, which look up their widgets
		// under it.
		m_Combination.MemWin = MemWin;
		m_Strengthen.MemWin = MemWin;
		m_Promotion.MemWin = MemWin;
		m_SkillBook.MemWin = MemWin;
		
		m_Combination.Init();
		m_Strengthen.Init();
		m_Promotion.Init();
		m_SkillBook.Init();
		
		// Runs last because it writes into the labels found above and calls each sub-panel's
		// LanguageSetting.
		TextSetting();
	}
	
	private void TextSetting()
	{
		// Each label takes both its text and its font size from the same string id, so changing
		// one id means changing both calls.
		m_TabLabel[0].text =CSingleton<CStringManager>.GetInst.GetString(1338);
		m_TabLabel[0].fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1338);
		m_TabLabel[1].text =CSingleton<CStringManager>.GetInst.GetString(1089);
		m_TabLabel[1].fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1089);
		m_TabLabel[2].text =CSingleton<CStringManager>.GetInst.GetString(1090);
		m_TabLabel[2].fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1090);
		m_TabLabel[3].text =CSingleton<CStringManager>.GetInst.GetString(661);
		m_TabLabel[3].fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(661);
		m_Title.text =CSingleton<CStringManager>.GetInst.GetString(1091);
		m_Title.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1091);
		m_ReinforceTitle.text =CSingleton<CStringManager>.GetInst.GetString(1092);
		m_ReinforceTitle.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1092);
		m_ReinForceButton.text =CSingleton<CStringManager>.GetInst.GetString(1093);
		m_ReinForceButton.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1093);
		m_CombineTitle.text =CSingleton<CStringManager>.GetInst.GetString(1099);
		m_CombineTitle.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1099);
		m_CombineButton.text =CSingleton<CStringManager>.GetInst.GetString(1097);
		m_CombineButton.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1097);
		m_CombineText.text =CSingleton<CStringManager>.GetInst.GetString(1098);
		m_CombineText.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1098);
		m_PromotionTitle.text =CSingleton<CStringManager>.GetInst.GetString(1095);
		m_PromotionTitle.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1095);
		m_PromotionButton.text =CSingleton<CStringManager>.GetInst.GetString(1096);
		m_PromotionButton.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1096);
		m_PromotionText.text =CSingleton<CStringManager>.GetInst.GetString(1094);
		m_PromotionText.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1094);
		m_SkillBookTitle.text =CSingleton<CStringManager>.GetInst.GetString(1466);
		m_SkillBookTitle.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1466);
		m_SkillBookButton.text =CSingleton<CStringManager>.GetInst.GetString(1468);
		m_SkillBookButton.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1468);
		m_SkillBookText.text =CSingleton<CStringManager>.GetInst.GetString(1467);
		m_SkillBookText.fontSize =CSingleton<CStringManager>.GetInst.GetStringSize(1467);
		
		m_Combination.LanguageSetting();
		m_Strengthen.LanguageSetting();
		m_Promotion.LanguageSetting();
		m_SkillBook.LanguageSetting();
	}
	

	
	public void SetRefresh()
	{
	}
	
	/// <summary>
	/// 강화, 승급, 융합, 스킬북 제작 완료 후
	/// </summary>
	public void CompleteAck(eItemUpgradeTab tab, long _itemcode = 0) {
        // Strengthen is the only tab that does not receive _itemcode. The other three receive it,
        // and it defaults to 0 when the caller leaves it out.
        switch (tab)
		{
		case eItemUpgradeTab.Strengthen:			// 강화
			m_Strengthen.StrengthenCompleteAck();
			break;
			
		case eItemUpgradeTab.Promotion:				// 승급
			m_Promotion.PromotionCompleteAct(_itemcode);
			break;
			
		case eItemUpgradeTab.CombinationMat:		// 융합
			m_Combination.CombinationCompleteAck(_itemcode);
			break;
			
		case eItemUpgradeTab.CraftSkillBook:	//스킬북 제작
			m_SkillBook.PromotionCompleteAct(_itemcode);
			break;
        }
	}
	
	/// <summary>
	/// All four panels are refreshed, whichever tab is selected.
	/// </summary>
	public void ReconnectRefresh()
	{
		m_Promotion.ReFresh();
		m_Combination.ReFresh();
		m_Strengthen.ReFresh();
		m_SkillBook.ReFresh();
	}
	
    #endregion NGUIWin override function

	//UI 함수들
	/// <summary>
	/// 탭 클릭시 처리
	/// </summary>
	public void TabDelegate(GameObject obj_, object data_)
	{
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart == true)
			return;
		
        // data_ is the boxed int stored as the listener parameter in Init, so it is unboxed to int
        // before the enum cast.
        m_SelectedTab = (eItemUpgradeTab)(int)data_;
		// The click sound plays only after the effect check passes.
		FModManager.GetInstance.PlaySoundUI(6022);
		
		SetTabSetting(m_SelectedTab);
	}
	
	/// <summary>
	/// 창 열기
	/// </summary>
	public override void Open()
	{
		base.Open();
		
		// Any tutorial manager at its second step moves to the third as soon as the window opens.
		// The three checks are independent, so more than one tutorial can advance.
		if(CSingleton<CSkillBookCombineTutorialManager>.GetInst.TutorialState == SkillBookCombineTutorial.eTUTORIAL_2)
		{
			CSingleton<CSkillBookCombineTutorialManager>.GetInst.Tuto3();
		}
		
		if(CSingleton<CItemUpTutorialManager>.GetInst.TutorialState == ItemUpTutorial.eTUTORIAL_2)
		{
			CSingleton<CItemUpTutorialManager>.GetInst.Tuto3();
		}
		
		if(CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_2)
		{
			CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto3();
		}
	}
	
	/// <summary>
	/// 강화창 열기전 아이템정보 보내줌
	/// </summary>
	public void SetStrengthenItemSelect(CItem _data)
	{
		// Only the item's PK is passed on. _data is read directly, so a null argument throws.
		m_Strengthen.SetSelected(_data.ItemPk);
	}
	
	public void SetPromotionItemSelect(CItem _data)
	{
		m_Promotion.SetSelected(_data.ItemPk);
	}
	
	
	public void SetTabSetting(eItemUpgradeTab _tab)
	{
		// Every tab is first reset to the unselected look (reversed tween, icon 1, off color), so
		// that only the chosen tab is raised afterwards.
		for(int i = 0; i < 4 ; ++i)
		{
			m_TabIcon[i].GetComponent<TweenPosition>().PlayReverse();
			m_TabIcon[i].sellectIconNum = 1;
			m_TabLabel[i].color = MemDownStateColor;
		}
		
		// Each case closes the other three panels and opens the chosen one.
		switch(_tab)
		{
		case eItemUpgradeTab.Strengthen:
			m_Promotion.Close();
			m_Combination.Close();
			m_Strengthen.Open();
			m_SkillBook.Close();
			break;
			
		case eItemUpgradeTab.Promotion:
			m_Strengthen.Close();
			m_Combination.Close();
			m_Promotion.Open();
			m_SkillBook.Close();
			break;
			
		case eItemUpgradeTab.CombinationMat:
			m_Strengthen.Close();
			m_Combination.Open();
			m_Promotion.Close();
			m_SkillBook.Close();
				
			// If the ItemMix tutorial is in progress, opening the combination tab saves point 1
			// for it, marks it as the current tutorial and runs its step 1.
			if(CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck("ItemMix"))
			{
				CSingleton<CGUITutorialMgr>.GetInst.TutorialSavePoint("ItemMix", 1);
				CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState = eTutorial.ItemMix;
				CSingleton<CGUITutorialMgr>.GetInst.ItemMixProcess(1);
			}
			break;
		case eItemUpgradeTab.CraftSkillBook:
			m_Strengthen.Close();
			m_Combination.Close();
			m_Promotion.Close();
			m_SkillBook.Open();
			break;
		}
		
		// The enum value is cast straight to an index, so it must be between 0 and 3 to match the
		// four tab arrays.
		m_TabIcon[(int)_tab].GetComponent<TweenPosition>().PlayForward();
		m_TabIcon[(int)_tab].sellectIconNum = 0;
		m_TabLabel[(int)_tab].color = MemUpStateColor;
	}
	
	public override void Open(object value_)
	{
		base.Open(value_);
		
		// value_ must be a boxed int. Any other boxed type throws when it is unboxed.
		eItemUpgradeTab temp = (eItemUpgradeTab)(int)value_;
		
		m_SelectedTab = temp;
		// Clears a flag that may have been left set, so the block panel goes away and tab clicks
		// work again.
		CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart = false;
		SetTabSetting(temp);
	}
	
	public override void Open (object value_, int Index_)
	{
		base.Open (value_, Index_);
	}
	
	public override void Destroy()
	{
		base.Destroy();
	}
	
	public override void Close()
	{
		// Every panel is closed, whichever tab is selected. The shared upgrade and reconnect-pause
		// flags are then cleared before the base close.
		m_Strengthen.Close();
		m_Combination.Close();
		m_Promotion.Close();
		m_SkillBook.Close();
		
		CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart = false;
		CSingleton<ServerManager>.GetInst.m_PauseReconnect = false;
		
		base.Close();
	}
	
	
	private void CloseBtn(GameObject ptr_,object obj_)
	{
		// The sound plays even when the close is refused during an upgrade effect.
		FModManager.GetInstance.PlaySoundUI(6022);

        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart == true)
			return;
		
		m_Strengthen.Close();
		m_Combination.Close();
		m_Promotion.Close();
		m_SkillBook.Close();
		
		// Only the sub-panels are closed here. The window manager then closes this window by name.
		INGUIWinMgr.GetInst.ClouseWindow("NGUIItemUpgrade");
	}
	
	/// <summary>
	/// Applies every label's text and font size again for the current language, including the
	/// sub-panels' labels.
	/// </summary>
	public override void LanguageSetting ()
	{
		TextSetting();
	}
}
