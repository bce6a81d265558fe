/*
 * Shows a promotion window that lists equipment at its enchant limit in a scroll view, lets the
 * player pick one item, shows the stone and gold that item needs, and sends the upgrade request.
 * The selection lives in m_SelectedPK, where 0 means none, and the slots receive it by ref. When
 * PromotionCompleteAct is called, EffectPlay sets the shared ItemUpgradeStart and m_PauseReconnect
 * flags. Update then runs a two-step effect and finally calls EffectComplete, which rebuilds the
 * list and opens the reward popup. While ItemUpgradeStart is set, the list, main-slot and promote
 * handlers return early.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using System;

/// <summary>
/// 아이템 승급 정보창
/// </summary>
public class NGUIItemPromotion : INGUIWin
{
	/// <summary>
	/// Update advances the state by adding 1 to its integer value, so Main must stay directly after
	/// Sub1.
	/// </summary>
	enum eEffectState
	{
		Sub1,
		Main,
	}
    /// <summary>
    /// Init fills index i from the child "Advancement/Material/Icon" + i, and UpdateInfo and
    /// ClearInfo give index i a fixed stone code.
    /// </summary>
    private UITexture[] m_PromotionMatIcon = new UITexture[4];
    private UILabel[] m_PromotionMatCount = new UILabel[4];
    private UILabel m_NeedGold     ;
    private UITexture m_MainSlot   ;
    private UILabel m_MainPlusText ;
    private UITexture m_SubSlot    ;
    private UILabel m_SubPlusText  ;
    private UISprite m_Star        ;
    private UISprite m_StarBack    ;
    private UITexture m_SlotEmpty  ;
    private UILabel m_MatName      ;
    private GameObject m_MatNameObject;
    public  UIScrollView3 m_Scrollview;
    /// <summary>
    /// A value of 0 means no item is selected; PromotionInit passes this field by ref to each slot.
    /// </summary>
    public long m_SelectedPK = 0;
    private GameObject m_Win;

    private GameObject m_MatEffect;
	/// <summary>
	/// Starts at Main, and EffectPlay resets it to Sub1 for each upgrade.
	/// </summary>
	eEffectState m_EffectState = eEffectState.Main;
	/// <summary>
	/// Stays true while the Sub1 effect timer runs, so Update only counts time and does not restart
	/// the effect.
	/// </summary>
	bool m_WaitForEffect = false;

	/// <summary>
	/// Holds the item key given to PromotionCompleteAct; EffectComplete uses it to look up the code
	/// shown in the reward popup.
	/// </summary>
	long m_Popupitempk;

	/// <summary>
	/// Seconds summed from RealTime.deltaTime during the Sub1 wait; it is reset to 0 each time the
	/// effect starts.
	/// </summary>
	float WaitTime;

    public override void Init()
	{
		base.Init();
        // Each path must match the window's hierarchy; a missing child makes FindChild return
        // null, and the following GetComponent then throws.
        m_NeedGold = MemWin.transform.FindChild("Advancement/Button/Gold_Text").GetComponent<UILabel>();
        m_MainSlot = MemWin.transform.FindChild("Advancement/Slot/Icon0").GetComponent<UITexture>();
        m_MainPlusText = MemWin.transform.FindChild("Advancement/Slot/Icon0/Enchant_Text").GetComponent<UILabel>();
		m_SubSlot = MemWin.transform.FindChild ("Advancement/Slot/Icon1/Item_Icon").GetComponent<UITexture> ();
		m_SubPlusText = MemWin.transform.FindChild ("Advancement/Slot/Icon1/Enchant_Text").GetComponent<UILabel> ();
        m_Star = MemWin.transform.FindChild("Advancement/Info/ProgressBar/Star_BG/Star6").GetComponent<UISprite>();
        m_StarBack = MemWin.transform.FindChild("Advancement/Info/ProgressBar/Star_BG").GetComponent<UISprite>();
		m_SlotEmpty = MemWin.transform.FindChild ("Advancement/Slot/Icon1").GetComponent<UITexture> ();
        m_Win = MemWin.transform.FindChild("Advancement").gameObject;

		// Creates the popup that EffectComplete later fetches from MemPopupList under
		// "CNGUIGetItemPopup".
		INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 1, UIAnchor.Side.Center);


		m_MatNameObject = MemWin.transform.FindChild("Advancement/Slot/Icon1/Tooltip").gameObject;
		m_MatName = MemWin.transform.FindChild("Advancement/Slot/Icon1/Tooltip/Sprite_BG/Label").GetComponent<UILabel>();
		
        UIEventListener.Get(m_MainSlot.gameObject).onClick = IconBtn;
        
        for(int i = 0; i < 4; ++i)
        {
            CUtility.StringBuilderClear();
            CUtility.StrBuilder.Append("Advancement/Material/Icon");
            CUtility.StrBuilder.Append(i);
            m_PromotionMatIcon[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UITexture>();
            // Reuses the builder that still holds the icon path, so for i = 0 the label path
            // becomes "Advancement/Material/Icon0/Text".
            CUtility.StrBuilder.Append("/Text");
            m_PromotionMatCount[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UILabel>();
        }

        // This effect object sits under the material slot and is switched on and off only by
        // Update and by Open/Close.
        m_MatEffect = MemWin.transform.FindChild("Advancement/Slot/Icon1/hui-armor-upgrade01").gameObject;


        UIEventListener.Get(MemWin.transform.FindChild("Advancement/Slot/Icon1").gameObject ).onClick = MatIconClick;
        UIEventListener.Get(MemWin.transform.FindChild("Advancement/Button").gameObject).onClick = PromotionButton;
        
        m_Scrollview = MemWin.transform.FindChild("InvenBG/Inven/EquipInfo/Scrollview_Promotion").GetComponent<UIScrollView3>();

    }
    public override void Open()
	{
        m_Scrollview.gameObject.SetActive(true);
        m_MatEffect.SetActive(false);

        PromotionInit();
        UpdateInfo();        

        // The row count is the larger of the item count and the inventory capacity, so rows beyond
        // the filtered list are drawn as empty slots. PromotionInit must bind the callback before
        // this call.
        m_Scrollview.ReSelectData(Mathf.Max(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount));//scrollview 출력
            m_Win.SetActive(true);
        // The four material icons get fixed texture numbers each time the window opens.
        m_PromotionMatIcon[0].sellectTextureNum = 214;
        m_PromotionMatIcon[1].sellectTextureNum = 215;
        m_PromotionMatIcon[2].sellectTextureNum = 216;
        m_PromotionMatIcon[3].sellectTextureNum = 217;

        

        // Opening the window moves the item evolution tutorial on from step 4.
        if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_4)
        {
            CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto5();
        }


	}
	public void ReFresh()
	{
        // Clears the selection before rebuilding, so no slot is drawn as selected after the
        // refresh.
        m_SelectedPK = 0;
        
        PromotionInit();

        m_Scrollview.ReSelectData(Mathf.Max(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount));//scrollview 출력

	}
	public override void Close()
	{
        m_Scrollview.gameObject.SetActive(false);
        m_Win.SetActive(false);
        ClearInfo();
        m_SelectedPK = 0;
        m_MatEffect.SetActive(false);

        // Closing mid-effect resets the flags so the buttons are not left locked and reconnecting
        // is not left paused.
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            CSingleton<ServerManager>.GetInst.m_PauseReconnect = false;
        }
        // The flag is cleared only after the reconnect check above, because that check reads it.
        CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart = false;
        m_WaitForEffect = false;

        // Closing at tutorial step 10 ends the tutorial.
        if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_10)
        {
            CSingleton<CItemEvolutionTutorialManager>.GetInst.EndTutorial();
        }
	}
	public override void Update()
	{
        // Nothing runs unless EffectPlay has set this flag, so a closed or idle window costs no
        // work here.
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
			if(m_WaitForEffect)
			{
				switch(m_EffectState)
				{
				case eEffectState.Sub1:
					WaitTime += RealTime.deltaTime;
					// After two seconds the state moves to Main. The next frame then takes the
					// else branch below and finishes the upgrade.
					if(WaitTime >= 2f)
					{
						m_EffectState = (eEffectState)((int)m_EffectState + 1);
						m_WaitForEffect = false;
                        m_MatEffect.SetActive(false);
					}
					break;
				}
			}
			else
			{
				switch(m_EffectState)
				{
				// This branch runs once per upgrade: it shows the effect, blanks the material
				// slot, and starts the timer.
				case eEffectState.Sub1:
                    m_MatEffect.SetActive(true);
					m_SubSlot.sellectTextureNum = 0;
                    m_SlotEmpty.sellectTextureNum = 1;
                    m_SubPlusText.text = null;
					
					WaitTime = 0f;
					m_WaitForEffect = true;
					break;
				// This branch finishes the upgrade and clears both flags, which lets the handlers
				// accept input again.
				case eEffectState.Main:
					WaitTime = 0f;
					m_WaitForEffect = false;
                    EffectComplete();
                    CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart = false;
                    CSingleton<ServerManager>.GetInst.m_PauseReconnect = false;
					break;
				}
			}
        }
	}
    void PromotionInit()
    {
		SortedDictionary<long ,List< long>> SortItemMap = new SortedDictionary<long ,List<long>>();
		// Items with a grade value above 5 are left out.
		int GradeFilter = 5;
        
        foreach (var item in CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList())
        {
            // Only accessories, armor and weapons can be listed.
            if(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem.Type == eItemType.eAccessory
                ||CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem.Type == eItemType.eArmor
                ||CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem.Type == eItemType.eWeapon)
            {
                // The item qualifies only when its level equals the LimitEnchant from the XML data
                // for its code, and its own base item has a nonzero LimitEnchant.
                if ((byte)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).Level == CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem.Code).LimitEnchant
					&& (uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem.Grade <= GradeFilter
					&& ((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(item.Key).BaseItem).LimitEnchant !=0)//최대 인챈 
                {
					// The sort key orders items by type ascending, then grade and level
					// descending, then code ascending. For example, type value 1, grade 3, level
					// 10 and code 20001 give 1,000,000,000 + 100,000,000 − 30,000,000 − 1,000,000
					// − 79,999 = 1,068,920,001.
					long uniqueNum = 1000000000+(int) item.Value.BaseItem .Type * 100000000
					-(uint) item.Value.BaseItem .Grade*10000000
					- (byte)item.Value.Level*100000
					- (100000-(uint)item.Value.BaseItem .Code);

					// Items with the same key share one list, so copies of the same code, grade
					// and level stay next to each other in inventory order.
					if(!SortItemMap.ContainsKey(uniqueNum))
					{
						SortItemMap[uniqueNum] = new List<long>();
					}

                    // Until the tutorial has ended, only the item with this one fixed key is
                    // listed. A key whose list stays empty adds no rows.
                    if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eEND_TUTORIAL || item.Key == 9223372036854775797)
                    {
                        SortItemMap[uniqueNum].Add(item.Key);
                    }
                }
            }
        }
        List<ItemUpgradeSlotInfo> sortItem = new List<ItemUpgradeSlotInfo>();

        // SortedDictionary enumerates keys in ascending order, so the flattened list follows the
        // order set by the key formula.
        foreach (var item in SortItemMap.Values)
        {
            foreach (var pk in item)
            {
                ItemUpgradeSlotInfo info = new ItemUpgradeSlotInfo();
                info.ItemPK = pk;
                info.EquipCharacterPK = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(pk).EquipPk;
                sortItem.Add(info);
            }
        }

        m_Scrollview.Init(Mathf.Max(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount),
                      (UIListItem item, int index) =>
                      {
                          NGUIItemUpgradeSlot slot = item.Target.GetComponent<NGUIItemUpgradeSlot>();

                          // An index past the filtered list gets an empty slot; this covers the
                          // extra rows from the capacity-based row count.
                          if (sortItem.Count <= index)
                          {
                              slot.SetEmptyData();
                              return;
                          }

                          // The slot gets the selection by ref and reports clicks through
                          // ScrollBarBtn.
                          slot.SetPromotionData(sortItem[index], ref m_SelectedPK, ScrollBarBtn);
                      });
    }
    public void SetSelected(long pk)
    {
        // Only the key is stored here; the panel is redrawn only when UpdateInfo runs later.
        m_SelectedPK = pk;
    }
    void ScrollBarBtn(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }

        if (obj_ == null)
        {
            CLog.LogError("ScrollBarBtn = " + obj_);
            return;
        }
        if(!(obj_ is NGUIItemUpgradeSlot))
        {
            CLog.LogError("obj_ is NGUIItemUpgradeSlot");
            return;
        }
        NGUIItemUpgradeSlot slot = obj_ as NGUIItemUpgradeSlot;
        if (null == slot)
        {
            return;
        }
        if (slot.m_SlotInfo == null)
            return;

        // Clicking the slot that is already selected deselects it.
        if (m_SelectedPK == slot.m_SlotInfo.ItemPK)
        {
            m_SelectedPK = 0;
        }
        else
        {
            // While another item is selected, clicking a different one only shows a message
            // (strings 1062/1069) and keeps the old selection. The player must deselect first,
            // here or through IconBtn.
            if (m_SelectedPK != 0)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup
                    (Common.ePopupBtnType.Type_Ok,
                        CSingleton<CStringManager>.GetInst.GetString(1062),
                        CSingleton<CStringManager>.GetInst.GetString(1069));
                return;
            }

            m_SelectedPK = slot.m_SlotInfo.ItemPK;

            // Selecting an item at tutorial step 5 moves the tutorial to step 6.
            if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_5)
            {
                CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto6();
            }
        }

        UpdateInfo();
        // Redraws the list while keeping the scroll position, so the selection mark updates in
        // place.
        m_Scrollview.ReSelectDataSavePos(Mathf.Max(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount));//scrollview 출력

    }
    void IconBtn(GameObject ptr_, object obj_)
    {
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);

        // Both the panel and the list are redrawn only when a selection was actually cleared.
        bool refresh = false;
        if (m_SelectedPK != 0)
        {
            m_SelectedPK = 0;
            refresh = true;
        }

        if (refresh)
        {
            UpdateInfo();
            m_Scrollview.ReSelectDataSavePos(Mathf.Max(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Count, CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount));//scrollview 출력
        }
    }
    public void SetRefresh(bool State_)
    {
        // Only a false argument redraws the panel; true does nothing.
        if(State_ == false)
            UpdateInfo();
    }
    void UpdateInfo()
    {
        if(m_SelectedPK != 0)
        {
            m_MainSlot.sellectTextureNum = CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem.IconNumber;

            // The main slot shows the icon and "+level" of the selected item.
            m_MainPlusText.text = "+" +CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).Level;
            
            // The material slot shows the icon of the stone named by UpGradeID.
            m_SubSlot.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetBaseItem((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID).IconNumber;
            
            CUtility.StringBuilderClear();

            // The NGUI color tag is white when enough stones are held and red when they are not.
            // For example, holding 3 of 5 gives "[FF0000]5".
            if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID) >= ((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeValue)
            {
                CUtility.StrBuilder.Append("[FFFFFF]");
            }
            else
            {
                CUtility.StrBuilder.Append("[FF0000]");
            }
            m_MatNameObject.SetActive(true);
           
			// The stone name is taken in the current language through MemStringType.
			m_MatName.text=CSingleton<COtherXMLParser>.GetInst.GetBaseItem((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID).Name[(int)CStringManager.MemStringType];


            CUtility.StrBuilder.Append(((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeValue);
            m_SubPlusText.text = CUtility.StrBuilder.ToString();

            // The star bar fills by (grade + 1) / 6, so grade 2 gives 0.5 and grade 5 fills the
            // bar.
            float grade = (((((uint)(CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem.Grade)) + 1)) / 6f);

            m_Star.fillAmount = grade;

            m_PromotionMatCount[0].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50001).ToString();
            m_PromotionMatCount[1].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50002).ToString();
            m_PromotionMatCount[2].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50003).ToString();
            m_PromotionMatCount[3].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50004).ToString();

            // The shared builder is cleared again because it still holds the material text.
            CUtility.StringBuilderClear();
            int price = (int)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeGold;

            // Until the tutorial has ended the shown price is 0; PromotionButton applies the same
            // rule.
            if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState != ItemEvolutionTutorial.eEND_TUTORIAL)
            {
                price = 0;
            }

            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold >= price)
            {
                CUtility.StrBuilder.Append("[D8A276]");
            }
            else
            {
                CUtility.StrBuilder.Append("[FF0000]");
            }
            CUtility.StrBuilder.Append(price);
            m_NeedGold.text = CUtility.StrBuilder.ToString();
        }
        else
        {
            ClearInfo();
        }
    }
	public void MatIconClick(GameObject _go,object _obj)
	{
        // Opens the navigation window only when an item is selected.
        if (m_SelectedPK != 0)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eItemGrow);
        }
	}
    public void PromotionButton(GameObject _go,object _obj)//진화 버튼
	{
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);

		// The checks run in order: no selection, no stone item, too few stones, too little gold.
		// Only when all pass does the code reach the request or tutorial step.
		if(m_SelectedPK ==0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup
				(Common.ePopupBtnType.Type_Ok,
				 CSingleton<CStringManager>.GetInst.GetString(1062),
				 CSingleton<CStringManager>.GetInst.GetString(1072));
		}
        else if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID) == null)//재료 정보 null
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eItemGrow);
        }
        else if (CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID) < ((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeValue)//재료 갯수 없으면
		{
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eItemGrow);
        }

        else if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold < (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState != ItemEvolutionTutorial.eEND_TUTORIAL ? 0 : (int)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeGold))//골드 부족
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
		}
		else
		{
            CItem stone = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem((uint)((CEquipItem)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_SelectedPK).BaseItem).UpGradeID);

            // At tutorial step 6 the click only advances the tutorial and sends no request.
            if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_6)
            {
                CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto7();
                return;
            }

            // Sends the selected item's key with the key of the stone item found above.
            CSingleton<ServerManager>.GetInst.SendItemUpGrade(m_SelectedPK, stone.ItemPk);

		}

	}
	/// <summary>
	/// The flags set by EffectPlay take effect on the next Update, so storing the key after
	/// starting the effect is still in time.
	/// </summary>
	public void PromotionCompleteAct(long itempk)
	{
        //이펙트 출력
        EffectPlay();

		m_Popupitempk = itempk;

	}
	void EffectComplete()
	{
        // Clears the selection and rebuilds the list from the current inventory before the panel
        // is redrawn empty.
        m_SelectedPK = 0;

        PromotionInit();
        // 강화 팝업
        UpdateInfo();

        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"] as CNGUIGetItemPopup).SetData(4, (uint)CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItem(m_Popupitempk).BaseItem.Code);
		INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup");


	}
	void EffectPlay()
	{
        // Setting this blocks the list, main-slot and promote handlers until Update or Close
        // clears it.
        CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart = true;
        CSingleton<ServerManager>.GetInst.m_PauseReconnect = true;
		// Sub1 with m_WaitForEffect false makes the next Update take the branch that starts the
		// effect.
		m_EffectState = eEffectState.Sub1;
		m_WaitForEffect = false;
	}
	public void ClearInfo()
	{
         m_MatNameObject.SetActive(false);
       m_MainSlot.sellectTextureNum = 1;

       m_MainPlusText.text = null;

        m_SubSlot.sellectTextureNum = 0;
        m_SlotEmpty.sellectTextureNum = 1;

        m_SubPlusText.text = null;

       m_Star.fillAmount = 0;

        // The stone counts are inventory totals, so they stay visible even with nothing selected.
        m_PromotionMatCount[0].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50001).ToString();
        m_PromotionMatCount[1].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50002).ToString();
        m_PromotionMatCount[2].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50003).ToString();
        m_PromotionMatCount[3].text = "x" + CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItemCount(50004).ToString();

        m_NeedGold.text = "[D8A276]" + 0.ToString();
    }
}
