/*
 * Shows a friend's mercenaries in one window: a scrolling list of them, the selected one's stats,
 * skills and equipped items, and a 3D model that can be turned by dragging. Open builds
 * MemFriendSoldierList from the keys of CFriendManager's friend soldier dictionary, sorts it,
 * selects the first key and fills every panel. A scroll touch later changes SelectPKNumber and
 * refills the panels the same way. Most panel methods look the soldier up by SelectPKNumber, so it
 * must be a key of that dictionary before they run. Model creation is deferred: a selection sets
 * MemCharacterLoadState to ON and opens a small loading indicator, and Update polls the asset
 * loader each frame until the model can be built.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

public class CGUIFriendInven : INGUIWin {
	private UILabel			MemWindowTitle;
	private GameObject		MemXBtn;
	
	private UILabel			MmCharName;
	private UISprite MemStarBG;
	private UISprite MemStarPlus;
	private UISprite MemStar;
	
	private GameObject		MemModelTouch;
	private GameObject		MemModelPos;												// 모델 출력 위치
	
	/// <summary>
	/// Index 0 is the detail view with the name, stars, model and a one-row scroll. Index 1 is the
	/// list view with the sort toggles. ViewTapSelect keeps exactly one of them active, chosen by
	/// MemTapSelect.
	/// </summary>
	private GameObject[]		MemViewType				= new GameObject[2];			// 뷰모드 타입
	/// <summary>
	/// Each view's switch button. Its click parameter names the other view, so pressing it toggles
	/// between the two views.
	/// </summary>
	private GameObject[]		MemViewTypeBt			= new GameObject[2];			// 뷰모드 타입
	
	/// <summary>
	/// Scroll of view 0, its grid, and the scroll of view 1. ScrollInit binds both scrolls to the
	/// same slot filler and the same slot count, MemMaxCount.
	/// </summary>
	private UIScrollView2	MemScrollType1;
	private UIGrid			MemGridType1;
	private UIScrollView3	MemScrollType2;
	
	/// <summary>
	/// Sort toggles of view 1. The index equals MemSortTap, which SortTapListUpdate maps to rarity,
	/// level and role order.
	/// </summary>
	private UIToggle[]		MemSortBt				= new UIToggle[3];
	private UILabel[]		MemSortTxt				= new UILabel[3];
	
	// 왼쪽 정보
	private GameObject		MemCharInfoSet;			// 오른쪽 세트
	
	private UITexture		MemIcon;				// 캐릭터 아이콘
	private UILabel 		MemEnchant;				// 캐릭터 인첸트
	private	UISprite		MemLeaderBox;			// 대장 박스
	private UIImagesIcon	MemJobIcon;				// 캐릭터 직업 그림
	private UILabel 		MemJobName;				// 캐릭터 직업 이름
	private UILabel 		MemCharName;			// 캐릭터 이름
	private UILabel 		MemLevel;				// 캐릭터 레벨
	private UILabel 		MemMaxLevel;			// 캐릭터 최대 레벨
	private UISprite 		MemExpBar;				// 경험치 바
	private UILabel 		MemExpValue;			// 경험치 수치
	private UILabel 		MemExpPercent;			// 경험치 퍼센트
	
	private UILabel 		MemAtkTxt;				// 공격력 텍스트
	private UILabel 		MemDefTxt;				// 방어력 텍스트
	private UILabel 		MemHpTxt;				// 인내력 텍스트
	private UILabel 		MemSpTxt;				// 기력 텍스트
	
	private UILabel 		MemActiveSkillTxt;		// 기술 텍스트
	private UILabel 		MemPassiveSkillTxt;		// 특성 텍스트
	
	private UILabel 		MemAtkValue;			// 공격력 수치
	private UILabel 		MemAtkPlusValue;		// 공격력 장비수치
	private UILabel 		MemDefValue;			// 방어력 수치
	private UILabel 		MemDefPlusValue;		// 방어력 장비수치
	private UILabel 		MemHpValue;				// 인내력 수치
	private UILabel 		MemHpPlusValue;			// 인내력 장비수치
	private UILabel 		MemSpValue;				// 기력 수치
	private UILabel 		MemSpPlusValue;			// 기력 장비수치
	
	private CGUIToolTip		MemTootip;				// 툴팁
	
	private UITexture[]		MemActiveSkillIcon		= new UITexture[2];				// 사용기 스킬
	private GameObject[]	MemActSkillPos			= new GameObject[2];				// 툴팁 위치
	
	private UITexture[]		MemPassiveSkillIcon		= new UITexture[2];				// 특성 스킬
	private GameObject[]	MemPassSkillPos			= new GameObject[2];				// 툴팁 위치
	
	// 장비 세트
	private GameObject 		MemSlotSet;												// 슬롯 모음박스
	private UITexture[]		MemEquipPart			= new UITexture[5];				// 장비 이미지
	private UILabel[] 		MemLevelText			= new UILabel[5];				// 장비창 강화 수치 
	/// <summary>
	/// Highlight shown only over the equipment slot whose item popup is open. ItemInfoOpen sets it,
	/// and ClouseItemInfoPopup and CharItemInfo clear it.
	/// </summary>
	private UISprite[]		MemCover				= new UISprite[5];
	private UISprite[]			MemPromotionCover		= new UISprite[5];			// 장비창 승급 커버 이미지
	private UISprite[]			MemEquipCover			= new UISprite[5];				// 장비창 착용중 이미지
	
	/// <summary>
	/// Keys into the friend soldier dictionary, in display order. SoldierDataSetting rebuilds it
	/// and SortTapListUpdate reorders it in place. Scroll slot i shows entry i.
	/// </summary>
	private List<long>		MemFriendSoldierList	= new List<long>();				// 용병 번호
	
	private CGUITopItemPopup			MemItemInfoPopup			= new CGUITopItemPopup();
	
	/// <summary>
	/// Number of scroll slots. It is never below 50, otherwise it equals the soldier count. Slots
	/// past the end of the list are hidden.
	/// </summary>
	private	int				MemMaxCount;												// 원소 카운터
	/// <summary>
	/// Active view: 0 for the detail view, 1 for the list view. It also decides which scroll is
	/// redrawn and whether the model is visible.
	/// </summary>
	private	int				MemTapSelect;												// 탭 선택
	
	/// <summary>
	/// Dictionary key of the soldier shown in the info panels. ScrollTouch ignores a tapped key of
	/// 0.
	/// </summary>
	private long 			SelectPKNumber;												// 캐릭터 선택 번호
	
	/// <summary>
	/// Current sort index. SortBtns compares against it so that pressing the active toggle again
	/// does nothing.
	/// </summary>
	private	int				MemSortTap;													// 정렬창 탭 선택
	
	private GameObject		MemModelObj;												// 모델 오브젝트
	/// <summary>
	/// ON while a model waits for its assets. ModelUpDate switches it to LOAD once the model is
	/// created, which stops further polling.
	/// </summary>
	private Common.eCharacterLoadState	MemCharacterLoadState;									// 캐릭터 로딩 스키마
	private	float			ModelRotSpeed			= 30.0f;							// 캐릭터 회전
	/// <summary>
	/// Pointer x from the previous press or drag frame. The difference to the current x gives each
	/// rotation step.
	/// </summary>
	private float			startposition_1;											// 캐릭터 모델 로테이션
	private float			startposition_2;											// 캐릭터 모델 로테이션
	
	/// <summary>
	/// Comparers over soldier keys, passed to List.Sort for the three sort toggles.
	/// </summary>
	private FriendSoldierRankDownSort		MemRankSorting			= new FriendSoldierRankDownSort();		// 희귀도
	private FriendSoldierLevelDownSort		MemLevelSort			= new FriendSoldierLevelDownSort();		// 레벨순
	private FriendSoldierJobDownSort		MemJobSort				= new FriendSoldierJobDownSort();		// 역할순
	
	private UILabel			MemSoldierBtnText;
		
	public override bool BeforeLoading()
	{
		return true;
	}
	
	public override void Init()
	{
		// Every widget is resolved by its hierarchy path under MemWin. If a child is renamed or
		// moved, FindChild returns null and the chained GetComponent call throws, so these paths
		// must match the prefab.
		MemWindowTitle		= MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
		MemXBtn				= MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
		UIEventListener.Get(MemXBtn).onClick = this.ClouseDelegate;
		
		///////////////////////////////////////////////////////////////////////
		// 리스트셋
		MemViewType[0]		= MemWin.transform.FindChild("InvenBG/Soldier_Scroll_1").gameObject;						// 보드
		MemViewType[1]		= MemWin.transform.FindChild("InvenBG/Soldier_Scroll_2").gameObject;						// 보드
		
		MemViewTypeBt[0]	= MemViewType[0].transform.FindChild("ScrollChange_Btn").gameObject;						// 버튼				
		MemViewTypeBt[1]	= MemViewType[1].transform.FindChild("ScrollChange_Btn").gameObject;						// 버튼
		
		UIEventListener.Get(MemViewTypeBt[0]).onClick = this.ViewTypeBt;
		UIEventListener.Get(MemViewTypeBt[1]).onClick = this.ViewTypeBt;
		
		// The parameters are crossed on purpose. The button inside view 0 carries 1 and the one
		// inside view 1 carries 0, so ViewTypeBt always switches to the view that is not shown.
		UIEventListener.Get(MemViewTypeBt[0]).parameter = 1;
		UIEventListener.Get(MemViewTypeBt[1]).parameter = 0;
		
		MemScrollType1 = MemViewType[0].transform.FindChild("Soldier_Scroll/Scrollview").GetComponent<UIScrollView2>();
		MemGridType1 = MemScrollType1.transform.FindChild("Grid").GetComponent<UIGrid>();
		
		MemScrollType2 = MemViewType[1].transform.FindChild("Scrollview").GetComponent<UIScrollView3>();
		
		MmCharName			= MemViewType[0].transform.FindChild("CharName/Name").GetComponent<UILabel>();
		MemStarBG			= MemViewType[0].transform.FindChild("CharName/StarBG").GetComponent<UISprite>();
		MemStarPlus			= MemViewType[0].transform.FindChild("CharName/StarPlus").GetComponent<UISprite>();
		MemStar				= MemViewType[0].transform.FindChild("CharName/Star").GetComponent<UISprite>();
		
		// 툴팁 테스트
		MemTootip			= INGUIWinFactory.CreateToolTip(MemWin);
		// 왼쪽 정보
		MemCharInfoSet		= MemWin.transform.FindChild("InvenBG/Info/CharInfo").gameObject;										// 캐릭터 정보 세트
		
		// 캐릭터 정보
		MemIcon				= MemCharInfoSet.transform.FindChild("Data/Char_Icon").GetComponent<UITexture>();						// 캐릭터 아이콘
		MemLeaderBox		= MemIcon.transform.FindChild("Sprite").GetComponent<UISprite>();										// 대장 박스
		MemEnchant			= MemIcon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();									// 인첸트
		MemJobIcon			= MemCharInfoSet.transform.FindChild("Data/JobMark").GetComponent<UIImagesIcon>();						// 직업 그림
		MemJobName			= MemCharInfoSet.transform.FindChild("Data/Text_JobType").GetComponent<UILabel>();						// 직업 이름
		MemCharName			= MemCharInfoSet.transform.FindChild("Data/Name").GetComponent<UILabel>();								// 캐릭터 이름
		MemLevel			= MemCharInfoSet.transform.FindChild("Data/Level").GetComponent<UILabel>();								// 캐릭터 레벨
		MemMaxLevel			= MemCharInfoSet.transform.FindChild("Data/LevelMax").GetComponent<UILabel>();							// 최대로 오를 수 있는 레벨
		
		MemExpBar			= MemCharInfoSet.transform.FindChild("Data/EXP_BG01/Bar").GetComponent<UISprite>();						// 경험치 바
		MemExpValue			= MemCharInfoSet.transform.FindChild("Data/EXP_BG01/Text_Value").GetComponent<UILabel>();				// 경험치 수치
		MemExpPercent		= MemCharInfoSet.transform.FindChild("Data/EXP_BG01/Text_Percent").GetComponent<UILabel>();				// 다음레벨 남은 퍼센트
		
		// 능력치 설정 값
		MemAtkValue			= MemCharInfoSet.transform.FindChild("Data/Info_Atk_Text/Atk_Value").GetComponent<UILabel>();			// 공격력
		MemAtkPlusValue		= MemCharInfoSet.transform.FindChild("Data/Info_Atk_Text/Atk_PlusValue").GetComponent<UILabel>();		// 공격력 장비장착 수치
		MemDefValue			= MemCharInfoSet.transform.FindChild("Data/Info_Def_Text/Def_Value").GetComponent<UILabel>();			// 방어력
		MemDefPlusValue		= MemCharInfoSet.transform.FindChild("Data/Info_Def_Text/Def_PlusValue").GetComponent<UILabel>();		// 방어력 장비장착 수치
		MemHpValue			= MemCharInfoSet.transform.FindChild("Data/Info_Hp_Text/Hp_Value").GetComponent<UILabel>();				// 인내력
		MemHpPlusValue		= MemCharInfoSet.transform.FindChild("Data/Info_Hp_Text/Hp_PlusValue").GetComponent<UILabel>();			// 인내력  장비장착 수치
		MemSpValue			= MemCharInfoSet.transform.FindChild("Data/Info_Sp_Text/Sp_Value").GetComponent<UILabel>();				// 기력
		MemSpPlusValue		= MemCharInfoSet.transform.FindChild("Data/Info_Sp_Text/Sp_PlusValue").GetComponent<UILabel>();			// 기력  장비장착 수치
		
		// 능력치 리스트 설정 값
		MemAtkTxt			= MemCharInfoSet.transform.FindChild("Data/Info_Atk_Text").GetComponent<UILabel>();						// 공격력
		MemDefTxt			= MemCharInfoSet.transform.FindChild("Data/Info_Def_Text").GetComponent<UILabel>();						// 방어력
		MemHpTxt			= MemCharInfoSet.transform.FindChild("Data/Info_Hp_Text").GetComponent<UILabel>();						// 인내력
		MemSpTxt			= MemCharInfoSet.transform.FindChild("Data/Info_Sp_Text").GetComponent<UILabel>();						// 기력
		
		MemActiveSkillTxt	= MemCharInfoSet.transform.FindChild("Skill/Active_Text").GetComponent<UILabel>();						// 기술
		MemPassiveSkillTxt	= MemCharInfoSet.transform.FindChild("Skill/Passive_Text").GetComponent<UILabel>();						// 특성
		
		for (int i = 0; i < MemActiveSkillIcon.Length; i++)
		{
			// Children are named Img01 and Img02. ActSkillBtn and PassSkillBtn branch on those
			// exact names, so the names here and there must stay in step.
			MemActiveSkillIcon[i]			= MemCharInfoSet.transform.FindChild("Skill/Active_Text/Img0"+(i+1)).GetComponent<UITexture>();		// 스킬
			UIEventListener.Get(MemActiveSkillIcon[i].gameObject).onClick = this.ActSkillBtn;
			MemActSkillPos[i]				= MemActiveSkillIcon[i].transform.FindChild("ToolTip_Pos").gameObject;
		}
		
		for (int i = 0; i < MemPassiveSkillIcon.Length; i++)
		{
			MemPassiveSkillIcon[i]			= MemCharInfoSet.transform.FindChild("Skill/Passive_Text/Img0"+(i+1)).GetComponent<UITexture>();		// 스킬
			UIEventListener.Get(MemPassiveSkillIcon[i].gameObject).onClick = this.PassSkillBtn;
			MemPassSkillPos[i]				= MemPassiveSkillIcon[i].transform.FindChild("ToolTip_Pos").gameObject;
		}

		// 장비순서 세트
		MemSlotSet			= MemWin.transform.FindChild("InvenBG/Info/EquipPart").gameObject;							// 장비설정 세트
		for (int i = 0; i < MemEquipPart.Length; i++)
		{
			// Slot i uses the children Equip_i and Cover_i. The click parameter i is the index
			// into the soldier's ItemSlot array that ItemInfoOpen reads.
			MemEquipPart[i]				= MemSlotSet.transform.FindChild("Equip_"+i).GetComponent<UITexture>();			// 장비창
			MemLevelText[i] 			= MemEquipPart[i].transform.FindChild("Text").GetComponent<UILabel>(); 			// 장비창 강화 수치 
			MemCover[i]					= MemSlotSet.transform.FindChild("Cover_"+i).GetComponent<UISprite>();
			MemPromotionCover[i]		= MemEquipPart[i].transform.FindChild("Cover_2").GetComponent<UISprite>(); 		// 장비창 승급 커버 이미지
			MemPromotionCover[i].gameObject.SetActive(false);
			MemEquipCover[i]			= MemEquipPart[i].transform.FindChild("EuipCover").GetComponent<UISprite>(); 	// 장비창 착용중 이미지
			MemEquipCover[i].gameObject.SetActive(false);
			
			UIEventListener.Get(MemEquipPart[i].gameObject).onClick = this.ItemInfoOpen;		// 아이템 열어 보기
			UIEventListener.Get(MemEquipPart[i].gameObject).parameter = i;
		}
		
		// The popup's close callback also clears the slot highlights when it closes the popup.
		MemItemInfoPopup.TopInit(MemWin.transform.FindChild("InvenBG/ItemPopups/EquipPopup_0").gameObject, this.ClouseItemInfoPopup);
		
		///////////////////////////////////////////////////////////////////////
		// 모델
		ModelRotSpeed				= 30.0f;
		MemModelPos					= MemWin.transform.FindChild("InvenBG/Soldier_Scroll_1/Model_Pos").gameObject;							// 모델 출력 위치
		MemModelTouch				= MemViewType[0].transform.FindChild("ModelTouch").gameObject ;
		// A press records the start x, and a drag rotates by the movement since that point. A
		// plain click plays the victory animation.
		UIEventListener.Get(MemModelTouch).onClick		= this.ModelTouchBtn;
		UIEventListener.Get(MemModelTouch).onPress		= this.ModelRotDelegateOne;
		UIEventListener.Get(MemModelTouch).onDrag		= this.ModelRotDelegateTwo;
		
		///////////////////////////////////////////////////////////////////////
		// 정렬 설정
		for (int i = 0; i < MemSortBt.Length; i++)
		{
			MemSortBt[i]					= MemViewType[1].transform.FindChild("Sort/SortBtn_"+i).GetComponent<UIToggle>();
			MemSortTxt[i]					= MemSortBt[i].transform.FindChild("Text").GetComponent<UILabel>();
			UIEventListener.Get(MemSortBt[i].gameObject).onClick = this.SortBtns;
			UIEventListener.Get(MemSortBt[i].gameObject).parameter = i;
		}
	
		// Marks the rarity toggle as the starting one, matching the MemSortTap of 0 that Open
		// sets.
		MemSortBt[0].startsActive = true;
		
		///////////////////////////////////////////////////////////////////////
		// 데이타 셋팅과 스크롤
		SoldierDataSetting();
		// Needs MemMaxCount from the SoldierDataSetting call just above, because both scrolls are
		// sized with it.
		ScrollInit();
		
		MemSoldierBtnText		= MemWin.transform.FindChild("InvenBG/Btn_Soldier/Text").GetComponent<UILabel>();
		base.Init();
	}
	
	//----------------------------------------------------------------------------------
	private void SortBtns(GameObject ptr_ , object obj_)
	{
		// obj_ is the toggle index set in Init. The list is sorted in place, then the list view is
		// redrawn for MemMaxCount slots while keeping its scroll position.
		if((int)obj_ == MemSortTap)
			return;
		
		MemSortTap = (int)obj_;
		SortTapListUpdate();
		MemScrollType2.ReSelectDataSavePos(MemMaxCount);
	}
	
	private void ClouseItemInfoPopup(GameObject obj_, object data_)
	{
		MemItemInfoPopup.PopupClouse();
		
		// Clears every highlight, since the open popup may belong to any slot.
		for (int i = 0; i < MemEquipPart.Length; i++)
		{
			MemCover[i].gameObject.SetActive(false);
		}
	}
	
	// 장비 팝업 
	private void ItemInfoOpen(GameObject obj_, object data_)
	{
		// data_ is the slot index. An empty slot holds item id 0 and opens nothing. A filled
		// slot's id is a key of the friend item dictionary.
		CFriendSoldierData	SoldierData	= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		if(SoldierData.ItemSlot[(int)data_] == 0)
			return;
		
		CSoldierItem	Item			= CSingleton<CFriendManager>.GetInst.GetMyFriendItemList[SoldierData.ItemSlot[(int)data_]];
		
		// Exactly one slot, the clicked one, ends up highlighted, and the popup opens once, for
		// that slot.
		for (int i = 0; i < MemEquipPart.Length; i++)
		{
			if((int)data_ == i)
			{
				MemCover[i].gameObject.SetActive(true);
				MemItemInfoPopup.Open(Item, this.ClouseItemInfoPopup);
			}
			else
				MemCover[i].gameObject.SetActive(false);
		}
	}
	
	// 선택시
	private void ScrollTouch(GameObject obj_, object data_ )
	{
		// data_ is the soldier key carried by the tapped bar. A key of 0 is ignored. Tapping the
		// soldier already selected is also ignored, so the same model is not reloaded.
		if((long)data_ == 0)
			return;
		
		if((long)data_ == SelectPKNumber)
			return;
		
		SelectPKNumber = (long)data_;
		// Panels are filled before SelectCharInfo redraws the scroll with the new selection.
		// Setting ON makes Update build the new model once its assets load, and ModelUpDate then
		// closes the loading indicator opened here.
		CharInfo();											// 캐릭터 정보
		CharItemInfo();										// 장착 아이템 정보
		SelectCharInfo();
		INGUIWinMgr.GetInst.OpenSmallLoading();
		MemCharacterLoadState					= Common.eCharacterLoadState.ON;
	}
	
	// 선택시
	public void SelectCharInfo()
	{
		CFriendSoldierData	SoldierData	= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		MercenaryBase		TableXml	= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(SoldierData.SoldierCode);
		MmCharName.text					= TableXml.MemName[(int)CStringManager.MemStringType];
		// 영웅 용병일때만 설정
		if((uint)TableXml.MemRank != 7)
		{
			// Any rank other than 7 shows the partial star bar. Rank 7 takes the else branch,
			// which hides that bar and shows the plus sprite instead.
			MemStar.gameObject.SetActive(true);
			MemStarPlus.gameObject.SetActive(false);
			
			// The bar fills about rank/6: rank 3 gives 0.50 and rank 5 gives 0.83. A rank outside
			// 1 to 6 leaves the previous fill in place.
			switch((uint)TableXml.MemRank)
			{
				case 1 :
						MemStar.fillAmount = 0.16f;
						break;
				case 2 :
						MemStar.fillAmount = 0.33f;
						break;
				case 3 :
						MemStar.fillAmount = 0.50f;
						break;
				case 4 :
						MemStar.fillAmount = 0.66f;
						break;
				case 5 :
						MemStar.fillAmount = 0.83f;
						break;
				case 6 :
						MemStar.fillAmount = 1.00f;
						break;
			}
			
			// The background bar maps the maximum rank the same way, with 7 counted as full like
			// 6. The gap between the two bars shows the current rank against the maximum.
			switch(TableXml.MemMaxRank)
			{
				case 1 :
						MemStarBG.fillAmount = 0.16f;
						break;
				case 2 :
						MemStarBG.fillAmount = 0.33f;
						break;
				case 3 :
						MemStarBG.fillAmount = 0.50f;
						break;
				case 4 :
						MemStarBG.fillAmount = 0.66f;
						break;
				case 5 :
						MemStarBG.fillAmount = 0.83f;
						break;
				case 6 :
				case 7 :
						MemStarBG.fillAmount = 1.00f;
						break;
			}
		}
		else
		{
			MemStar.gameObject.SetActive(false);
			MemStarPlus.gameObject.SetActive(true);
		}
				
		// Redraws only the active view's scroll, keeping its position, so the bars are refreshed
		// with the new SelectPKNumber.
		switch(MemTapSelect)
		{
			case 0 : MemScrollType1.ReSelectDataSavePos(MemMaxCount); break;
			case 1 : MemScrollType2.ReSelectDataSavePos(MemMaxCount); break;
		}
	}
	
	public void ScrollInit()
	{
		// Each slot callback receives a slot index. An index below the soldier count shows the key
		// at that index of MemFriendSoldierList and passes SelectPKNumber along. Any other index
		// hides the bar but still gives it the touch callback. For example, 12 soldiers and 50
		// slots hide slots 12 to 49.
		MemScrollType1.Init(	MemMaxCount, (item, index) => {
						CNGUIInvenSoldier_Bar SoldierObj		= item.Target.GetComponent<CNGUIInvenSoldier_Bar>();
						if(index >= 0 && index < CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList.Count)
							SoldierObj.SetFriendSoldierData(MemFriendSoldierList[index],
																					this.ScrollTouch, SelectPKNumber);
						else
							SoldierObj.HideIcon(this.ScrollTouch);
					});
		
		// The view 0 grid is repositioned after its scroll has laid out the items.
		MemScrollType1.UpdatePosition();
		MemGridType1.Reposition ();
		MemScrollType2.Init(	MemMaxCount, (item, index) => {
						CNGUIInvenSoldier_Bar SoldierObj		= item.Target.GetComponent<CNGUIInvenSoldier_Bar>();
						if(index >= 0 && index < CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList.Count)
							SoldierObj.SetFriendSoldierData(MemFriendSoldierList[index],
																					this.ScrollTouch, SelectPKNumber);
						else
							SoldierObj.HideIcon(this.ScrollTouch);
					});
	}
	
	// 캐릭터 CharNum값을 가져온다.
	public void SoldierDataSetting()
	{
		// Keys are copied in dictionary enumeration order. Open sorts them afterwards.
		MemFriendSoldierList.Clear();
		
		foreach( KeyValuePair<long, CFriendSoldierData> Data in CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList)
		{
			MemFriendSoldierList.Add(Data.Key);
		}
		
		// Pads the slot count up to 50: 12 soldiers give 50 slots, while 70 soldiers give 70.
		if(MemFriendSoldierList.Count <= 50)
			MemMaxCount			= 50;
		else
			MemMaxCount			= MemFriendSoldierList.Count;
	}
	
	// 정렬
	public void SortTapListUpdate()
	{
		// Sorts only the key list. The scrolls show the new order after their next ReSelectData
		// call.
		switch(MemSortTap)
		{
			case 0 : MemFriendSoldierList.Sort(MemRankSorting); break;				// 희귀도
			case 1 : MemFriendSoldierList.Sort(MemLevelSort); break;				// 레벨
			case 2 : MemFriendSoldierList.Sort(MemJobSort); break;					// 역할
		}
	}
		
	
	//----------------------------------------------------------------------------------
	// 뷰 모드
	private void ClouseDelegate(GameObject obj_, object data_)
	{
		// Plays a UI sound, then asks the window manager to close this window by its class name.
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("CGUIFriendInven");
	}
	
	// 뷰 모드
	private void ViewTypeBt(GameObject obj_, object data_)
	{
		if(MemTapSelect == (int)data_)
			return;
		
		MemTapSelect = (int)data_;
		ViewTapSelect();
	}
	
	public void ViewTapSelect()
	{
		// The model belongs to view 0 only. It is hidden in view 1 and shown again on return, and
		// ReSelectData redraws the scroll that was just shown.
		switch(MemTapSelect)
		{
			case 0 :
					MemViewType[0].SetActive(true);
					MemViewType[1].SetActive(false);
					MemScrollType1.ReSelectData(MemMaxCount);
				if(MemModelObj != null)	MemModelObj.SetActive(true);
				break;
			case 1 :
					MemViewType[0].SetActive(false);
					MemViewType[1].SetActive(true);
					MemScrollType2.ReSelectData(MemMaxCount);
					
					// Sets the toggle states from MemSortTap so that the lit toggle matches the
					// current order.
					for (int i = 0; i < MemSortBt.Length; i++)
					{
						if(MemSortTap == i)
							MemSortBt[i].value = true;
						else
							MemSortBt[i].value = false;
					}
				if(MemModelObj != null)	MemModelObj.SetActive(false);						
				break;
		}
	}
	
	//----------------------------------------------------------------------------------
	public override void Destroy()
	{
		base.Destroy();
	}
	
	// 윈도우 호출
	public override void Open()
	{
		// In the lobby scene, calls HideLobbyObj(false) before the window shows; Close makes the
		// same call.
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		
		// Every open starts in the detail view, sorted by rarity, whatever state the previous
		// visit left.
		MemTapSelect 		=	0;
		
		MemWindowTitle.text	= CSingleton<CFriendManager>.GetInst.GetFriendInfoData.NicName + " " + CSingleton<CStringManager>.GetInst.GetString(273);
		MemWindowTitle.fontSize	= CSingleton<CStringManager>.GetInst.GetStringSize(273);
		
		SoldierDataSetting();
		MemSortTap = 0;
		SortTapListUpdate();
		// Selects the first soldier after sorting. The friend must own at least one soldier,
		// because index 0 is read directly.
		SelectPKNumber		= MemFriendSoldierList[0];
		CharInfo();											// 캐릭터 정보
		CharItemInfo();										// 장착 아이템 정보

		// Panels are filled before the view is shown, so no stale data appears. The model is then
		// requested through the ON state.
		SelectCharInfo();
		ViewTapSelect();
		
		INGUIWinMgr.GetInst.OpenSmallLoading();
		MemCharacterLoadState					= Common.eCharacterLoadState.ON;
		// Closes any equipment popup left over from an earlier visit.
		MemItemInfoPopup.PopupClouse();
		
		base.Open();
	}
	
	// 윈도우 호출
	public override void Open(object value_)
	{
			Open();
	}
	
	// 프레임
	public override void Update()
	{
		// Runs every frame, but only does work while a model load is pending.
		ModelUpDate();
	}
	
	// 인터페이스 화면 연출바꿀때
	public override void HideWindow(bool State_)
	{		
		base.HideWindow(State_);
	}
	
	// 윈도우 종료
	public override void Close()
	{
		// The model is destroyed first, so it does not stay in the scene after the window closes.
		ModelDestroy();
		
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
		
		base.Close();
	}
	
	//----------------------------------------------------------------------------------
	// 스킬 버튼
	private void ActSkillBtn(GameObject ptr_ , object obj_)
	{
		CActSkillData					ActSkill		= obj_ as CActSkillData;
		
		CFriendSoldierData			SoldierData		= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		MercenaryBase				TableXml		= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(SoldierData.SoldierCode);
		// The clicked icon's name picks the skill. Img01 shows the first active skill with the
		// arrow at bottom left, and Img02 shows the second with the arrow at bottom right. A skill
		// missing from the table opens no tooltip.
		switch(ptr_.name)
		{
			case "Img01" :
				CActSkillData		TableSkill		= CSingleton<COtherXMLParser>.GetInst.GetActSkillData(TableXml.MemActiveSkill[0]);
				if(TableSkill == null)
					return;
				
				string	FirstInfo	= CSingleton<COtherConverter>.GetInst.GetActSkillInfo(TableXml.MemActiveSkill[0], (uint)TableXml.MemRank);
				// The title is the skill name followed, in parentheses, by a label, the cooldown
				// and a unit text. The body text comes from the converter, using the mercenary's
				// rank.
				MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft, MemActiveSkillIcon[0].gameObject,
								TableSkill.SkillName[(int)CStringManager.MemStringType]+
								" ("+CSingleton<CStringManager>.GetInst.GetString(91)+" : "+TableSkill.SkillCooldownTime+
								" "+CSingleton<CStringManager>.GetInst.GetString(92)+")",
								FirstInfo);
				break;
			case "Img02" :
				CActSkillData		TableSkill2		= CSingleton<COtherXMLParser>.GetInst.GetActSkillData(TableXml.MemActiveSkill[1]);
				if(TableSkill2 == null)
					return;
				
				string	SeconInfo	= CSingleton<COtherConverter>.GetInst.GetActSkillInfo(TableXml.MemActiveSkill[1], (uint)TableXml.MemRank);
				MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, MemActiveSkillIcon[1].gameObject,
								TableSkill2.SkillName[(int)CStringManager.MemStringType]+
								" ("+CSingleton<CStringManager>.GetInst.GetString(91)+" : "+TableSkill2.SkillCooldownTime+
								" "+CSingleton<CStringManager>.GetInst.GetString(92)+")",
								SeconInfo);
				break;
		}
	}
	
	private void PassSkillBtn(GameObject ptr_ , object obj_)
	{
		CFriendSoldierData			SoldierData		= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		MercenaryBase				TableXml		= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(SoldierData.SoldierCode);
		// Only the first passive icon responds here, and CharInfo hides the second one.
		switch(ptr_.name)
		{
			case "Img01" :
				CPasSkillData			TableSkill		= CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(TableXml.MemPassiveSkill);
				if(TableSkill == null)
					return;
				
				string	FirstInfo	= CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(TableSkill.SkillCode);
				MemTootip.OpenToolTip(Common.eToolTipArrowType.eBottomRight, MemPassiveSkillIcon[0].gameObject,
								TableSkill.SkillName[(int)CStringManager.MemStringType], FirstInfo);
				break;
		}
	}
	
	//----------------------------------------------------------------------------------
	// 데이타 설정
	// 장착중인 아이템 표시
	public void CharItemInfo()
	{
		// Every slot is first reset to a fixed empty-slot texture number, then filled slots take
		// their item's icon. This keeps a slot emptied since the last selection from showing an
		// old icon.
		CFriendSoldierData	SoldierData	= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		
		// 이팩처 이미지를 지움
		MemEquipPart[0].sellectTextureNum = 3;
		MemEquipPart[1].sellectTextureNum = 4;
		MemEquipPart[2].sellectTextureNum = 5;
		MemEquipPart[3].sellectTextureNum = 6;
		MemEquipPart[4].sellectTextureNum = 2;
		
		for (int i = 0; i < MemEquipPart.Length; i++)
		{
			MemCover[i].gameObject.SetActive(false);
			MemLevelText[i].text = string.Empty;
			
			// Item id 0 means an empty slot. The enchant label stays empty at enchant 0; otherwise
			// it shows the number, such as 5.
			if(SoldierData.ItemSlot[i] != 0)
			{
				CSoldierItem	NowItem		= CSingleton<CFriendManager>.GetInst.GetMyFriendItemList[SoldierData.ItemSlot[i]];
				MemEquipPart[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)NowItem.ItemCode).IconNumber;
				if(NowItem.Enchant != 0)					MemLevelText[i].text = NowItem.Enchant.ToString();
			}
		}
	}
	
	// 캐릭터 기초 정보
	public void CharInfo()
	{
		CFriendSoldierData		SoldierData	= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		MercenaryBase			TableXml	= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(SoldierData.SoldierCode);
		
		// Stat captions are set again on every call. The fourth caption gets no text, only its
		// font size.
		MemAtkTxt.text					= CSingleton<CStringManager>.GetInst.GetString(116);
		MemAtkTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(116);
		MemDefTxt.text					= CSingleton<CStringManager>.GetInst.GetString(117);
		MemDefTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(117);
		MemHpTxt.text					= CSingleton<CStringManager>.GetInst.GetString(118);
		MemHpTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(118);
		MemSpTxt.text					= string.Empty;
		MemSpTxt.fontSize				= CSingleton<CStringManager>.GetInst.GetStringSize(119);
		
		// The null branch blanks every value, resets icons to texture 0 and hides the first
		// passive icon.
		if(SoldierData == null)
		{
			MemIcon.sellectTextureNum					= 0;
			MemCharName.text							= string.Empty;
			MemJobName.text								= string.Empty;
			MemEnchant.text								= string.Empty;
			MemLevel.text								= string.Empty;
			MemMaxLevel.text							= string.Empty;
			MemJobIcon.sellectIconNum					= 0;
			MemExpBar.fillAmount						= 0;
			MemActiveSkillIcon[0].sellectTextureNum		= 0;
			MemActiveSkillIcon[1].sellectTextureNum		= 0;
			MemPassiveSkillIcon[1].sellectTextureNum	= 0;
			MemPassiveSkillIcon[0].gameObject.SetActive(false);
			MemExpValue.text							= "0 / 0";
			MemExpPercent.text							= "0%";
			MemAtkValue.text							= string.Empty;
			MemAtkPlusValue.text						= string.Empty;
			MemDefValue.text							= string.Empty;
			MemDefPlusValue.text						= string.Empty;
			MemHpValue.text								= string.Empty;
			MemHpPlusValue.text							= string.Empty;
			MemSpValue.text								= string.Empty;
			MemSpPlusValue.text							= string.Empty;
		}
		else
		{
			// 용병 초상화
			MemIcon.sellectTextureNum					= TableXml.MemTexture;
				
			// 대장 박스 유무
			MemLeaderBox.gameObject.SetActive(false);
			
			// 강화 수치가 있을때
			if(SoldierData.SoldierEnchant != 0)
			{
				// A nonzero enchant is shown with a plus sign, so 3 becomes +3.
				MemEnchant.text							= "+"+SoldierData.SoldierEnchant;
			}
			else
			{
				MemEnchant.text							= string.Empty;
			}
				
			// 캐릭터 이름
			MemCharName.text							= TableXml.MemName[(int)CStringManager.MemStringType];
			// 캐릭터 레벨
			MemLevel.text								= CSingleton<CStringManager>.GetInst.GetString(155)+SoldierData.SoldierLevel+"/";
			// The level text above ends with a slash, and the next label holds the maximum level:
			// CharacterLevelMax plus 2 per transcend step. With 3 steps, that is CharacterLevelMax
			// + 6.
			MemLevel.fontSize							= CSingleton<CStringManager>.GetInst.GetStringSize(155);
			// 최대 레벨
			MemMaxLevel.text							= (Common.Define.CharacterLevelMax+(SoldierData.SoldierTranscend*2)).ToString();
			
			// 직업 이름
			MemJobName.text								= JobNameSetting(TableXml.MemType);
			
			// 직업 아이콘
			MemJobIcon.sellectIconNum					= (int)TableXml.MemType;
				
			// 캐릭터 경험치 설정
			uint			TotalExpData	= 0;
			uint			myExpData		= 0;
			uint			NextExpData		= 0;
			
			// 경험치 바 값 불러오기
			for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemMerCenaryExpData.Count; i++)
			{
				// Uses the exp table row for the current level. If no row matches, the exp labels
				// keep their previous text.
				if(CSingleton<COtherXMLParser>.GetInst.MemMerCenaryExpData[i].MemLevel == SoldierData.SoldierLevel)
				{
					uint		temp_exp		= 0;
					TotalExpData				= CSingleton<COtherXMLParser>.GetInst.MemMerCenaryExpData[i].MemTotalExp;				// 총 경험치
					NextExpData					= CSingleton<COtherXMLParser>.GetInst.MemMerCenaryExpData[i].MemExp;					// 다음 레벨업에 필요한 경험치
					// DB에서 빼줌
					if(SoldierData.SoldierExp != 0)
					{
						// Worked example: total 500, next 200 and SoldierExp 400 give myExpData
						// 100 and temp_exp 100, shown as "100 / 200" and "50%". With SoldierExp 0,
						// temp_exp stays 0. Both subtractions are unsigned.
						myExpData					= TotalExpData - (uint)SoldierData.SoldierExp;
						temp_exp					= NextExpData - myExpData;
					}
					
					// At the level cap the bar is full and the label shows Max instead of numbers.
					if(SoldierData.SoldierLevel == (Common.Define.CharacterLevelMax+(SoldierData.SoldierTranscend*2)))
					{
						MemExpValue.text			= "Max";
						MemExpPercent.text			= string.Empty;
						MemExpBar.fillAmount		= 1.0f;
					}
					else
					{
						MemExpValue.text			= temp_exp+" / "+NextExpData;
						MemExpPercent.text			= ExpValue(temp_exp, NextExpData).ToString("0")+"%";
						MemExpBar.fillAmount		= ExpValue(temp_exp, NextExpData)*0.01f;
					}
					break;
				}
			}
			
			// 용병 설정 값
			MemAtkValue.text						= CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(TableXml, SoldierData.SoldierLevel,
																					SoldierData.SoldierEnchant, false).ToString("##");
			// The base values use the "##" format, which rounds to a whole number and prints
			// nothing for zero, so 123.6 shows as 124. Each plus label holds the equipped-item sum
			// for the same stat.
			MemAtkPlusValue.text					= EquipItemOptionValue(Common.eItemStat.eAttack);
			MemDefValue.text						= CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(TableXml, SoldierData.SoldierLevel,
																					SoldierData.SoldierEnchant, false).ToString("##");
			MemDefPlusValue.text					= EquipItemOptionValue(Common.eItemStat.eDefance);
			MemHpValue.text							= CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(TableXml, SoldierData.SoldierLevel,
																					SoldierData.SoldierEnchant, false).ToString("##");
			MemHpPlusValue.text						= EquipItemOptionValue(Common.eItemStat.eHeath);
			MemSpValue.text							= string.Empty;
			MemSpPlusValue.text						= string.Empty;
			
			// 스킬 설정
			CActSkillData	ActSkillData			= CSingleton<COtherXMLParser>.GetInst.GetActSkillData(TableXml.MemActiveSkill[0]);
			// Icons come from the skill tables. MemPassiveSkill is a single code, so only the
			// first passive icon is used and the second is hidden.
			MemActiveSkillIcon[0].sellectTextureNum	= ActSkillData.SkillIcon;
			ActSkillData							= CSingleton<COtherXMLParser>.GetInst.GetActSkillData(TableXml.MemActiveSkill[1]);
			MemActiveSkillIcon[1].sellectTextureNum	= ActSkillData.SkillIcon;
			
			CPasSkillData	PassSkillData			= CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(TableXml.MemPassiveSkill);
			MemPassiveSkillIcon[0].sellectTextureNum= PassSkillData.SkillIcon;
			MemPassiveSkillIcon[1].gameObject.SetActive(false);
		}
	}
	
	// 직업 타입 이름으로 변환
	private string JobNameSetting(eMercenaryType type_)
	{
		// The four listed types map to their own strings. Any other type falls back to one shared
		// string.
		switch(type_)
		{
			case eMercenaryType.Dealer : 	return CSingleton<CStringManager>.GetInst.GetString(111);
			case eMercenaryType.Tanker : 	return CSingleton<CStringManager>.GetInst.GetString(112);
			case eMercenaryType.Supporter : 	return CSingleton<CStringManager>.GetInst.GetString(113);
			case eMercenaryType.Balance : 	return CSingleton<CStringManager>.GetInst.GetString(114);
		}
		
		return CSingleton<CStringManager>.GetInst.GetString(115);
	}
	
	// 경험치 값을 계산해줌
	private float ExpValue(long myexp_, long nextexp_)
	{
		float		myexp		= 0;
		// Returns myexp_ as a percentage of nextexp_, so 30 of 120 gives 25. A myexp_ of zero
		// returns 0 without dividing. The result is not clamped.
		if(myexp_ != 0)
			myexp = (myexp_ / (float)nextexp_) * 100.0f;
		
		return myexp;
	}
	
	// 장비로 올라가는 옵션
	private string EquipItemOptionValue(Common.eItemStat stat_)
	{
		CFriendSoldierData	SoldierData	= CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber];
		string	StrInfo		= string.Empty;
		float	value		= 0.0f;
		
		// Over every filled slot, adds the option values whose option id equals the stat. For
		// example, attack options of 10 and 5.5 give "+15.5". With no match, or a sum of zero, it
		// returns an empty string.
		for (int i = 0; i < SoldierData.ItemSlot.Length; i++)
		{
			if(SoldierData.ItemSlot[i] != 0)
			{
				CSoldierItem	NowItem		= CSingleton<CFriendManager>.GetInst.GetMyFriendItemList[SoldierData.ItemSlot[i]];
				// 옵션
				for (int j = 0; j < NowItem.Option.Length; j++)
				{
					if((int)stat_ == NowItem.Option[j])							value += NowItem.OptionValue[j];
				}
			}
		}
		
		if(value != 0.0f)
			StrInfo = "+"+value;
		
		return	StrInfo;
	}
	
	//----------------------------------------------------------------------------------
	// 캐릭터 모델 업데이트
	private void ModelUpDate()
	{
		switch(MemCharacterLoadState)
		{
			case Common.eCharacterLoadState.ON :
			{
				// While the state is ON, the name and variation are read from the mercenary table
				// each frame and the load call is polled. The model is built only once that call
				// returns 1.0.
				string	modelEName		= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber].SoldierCode).MemEName.ToLower();
				int		modelVariation	= CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber].SoldierCode).MemVariation;
				

				// 에셋이 다 로드 되었다면 모델링을 보여줌
				if(CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(modelEName, "Charactor", modelVariation, true) == 1.0f)
				{
					// Removes the previous soldier's model before creating the new one, so only
					// one model exists.
					if(null != MemModelObj)
					{
						UnityEngine.Object.Destroy(MemModelObj);
						MemModelObj				= null;
					}
					
					MemModelObj				= CCharMngr.Get.LobbyCharCreate(CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber].SoldierCode, 0);

					 
					// Applies the table's Y rotation, places the model at the Model_Pos marker,
					// and multiplies its scale by the table's inventory scale and the frame
					// manager's character rate.
					MemModelObj.transform.Rotate(new Vector3(0.0f, CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber].SoldierCode).MemRotY, 0.0f));
					MemModelObj.transform.position			= new Vector3(MemModelPos.transform.position.x, MemModelPos.transform.position.y, MemModelPos.transform.position.z);
					MemModelObj.transform.localScale			= (MemModelObj.transform.localScale
																* CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[SelectPKNumber].SoldierCode).MemInvenScale
																* CSingleton<CFrameManager>.GetInst.MemCharRate);
					
					// If the load finishes while view 1 is shown, the model stays hidden until
					// view 0 is selected.
					switch(MemTapSelect)
					{
						case 0 :	MemModelObj.SetActive(true); break;
						case 1 :	MemModelObj.SetActive(false); break;
					}
					
					INGUIWinMgr.GetInst.CloseSmallLoding();
					// LOAD ends the polling; nothing more runs until a new selection sets ON
					// again.
					MemCharacterLoadState			= Common.eCharacterLoadState.LOAD;
				}
			}
				break;
		}
	}
	
	// 캐릭터 회전에 관하여...
	// 한손가락
	private void ModelRotDelegateOne(GameObject ptr_, bool obj_)
	{
		// Press handler. The press flag is ignored, so both press and release record the start x.
		CharModelRotState(Common.eModelRotStart.OnePonit, Common.eModelRotStart.OnePonit, MemModelObj);
	}
	
	// 두손가락
	private void ModelRotDelegateTwo(GameObject ptr_, Vector2 delta)
	{
		// Drag handler. Each drag event rotates the model by the x movement since the previous
		// event.
		CharModelRotState(Common.eModelRotStart.TwoPonit, Common.eModelRotStart.OnePonit, MemModelObj);
	}
	
	private void ModelRotDelegateThree(GameObject ptr_, object obj_)
	{
		CharModelRotState(Common.eModelRotStart.EndPonit, Common.eModelRotStart.OnePonit, MemModelObj);
	}
	
	private void ModelTouchBtn(GameObject ptr_ , object obj_)
	{
		if(MemModelObj == null)
			return;
		
		// Switches the character to the Victory state and restarts the Victory clip from time 0 on
		// layer 0.
		MemModelObj.GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
		MemModelObj.GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0);
	}
	
	// 모델 회전 값을 설정하는 곳
	private void CharModelRotState(Common.eModelRotStart state_, Common.eModelRotStart modelstate_, GameObject obj_)
	{
		// Input is ignored while no model exists, for example during loading.
		if(null == obj_)
			return;
		
		switch(state_)
		{
			case Common.eModelRotStart.OnePonit :
					modelstate_	= Common.eModelRotStart.TwoPonit;
					// With more than one touch, the first touch's x is used; otherwise the mouse x
					// is used while the left button is held.
					if(Input.touchCount > 1)				startposition_1 = Input.touches[0].position.x;
					else if(Input.GetMouseButton(0))		startposition_1 = Input.mousePosition.x;
				break;
			case Common.eModelRotStart.TwoPonit :
					if(Input.touchCount > 1)
					{
						startposition_2	= Input.touches[0].position.x;	
						// Step = (previous x − current x) × ModelRotSpeed × frame time. Moving
						// from x 400 to 410 at speed 30 and 0.016 s turns the model −4.8 degrees
						// about the up axis.
						obj_.transform.Rotate(Vector3.up, (startposition_1 - startposition_2)*ModelRotSpeed*Time.deltaTime);
						// Storing the current x makes the next step relative to this frame, not to
						// the press point.
						startposition_1	= startposition_2;
					}
					else if(Input.GetMouseButton(0))
					{
						startposition_2	= Input.mousePosition.x;	
						obj_.transform.Rotate(Vector3.up, (startposition_1 - startposition_2)*ModelRotSpeed*Time.deltaTime);
						startposition_1	= startposition_2;
					}
					
				break;
			case Common.eModelRotStart.EndPonit :
					modelstate_	= Common.eModelRotStart.OnePonit;
				break;
		}
	}
	
	// 캐릭터 프리팹 파괴
	public void ModelDestroy()
	{
		// Does nothing when no model exists. Clearing the field lets the null checks in the
		// rotation and touch handlers see that no model is present.
		if(null != MemModelObj)
		{
			UnityEngine.Object.Destroy(MemModelObj);
			MemModelObj = null;
		}
	}
	
	public override void LanguageSetting()
	{
		// Sets localized text, with a matching font size, for the soldier button, the two skill
		// headers and the three sort labels.
		MemSoldierBtnText.text = CSingleton<CStringManager>.GetInst.GetString(109);
		MemSoldierBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(109);
		
		MemActiveSkillTxt.text		= CSingleton<CStringManager>.GetInst.GetString(120);
		MemActiveSkillTxt.fontSize	= CSingleton<CStringManager>.GetInst.GetStringSize(120);
		MemPassiveSkillTxt.text		= CSingleton<CStringManager>.GetInst.GetString(121);
		MemPassiveSkillTxt.fontSize	= CSingleton<CStringManager>.GetInst.GetStringSize(121);
		
		MemSortTxt[0].text 	= CSingleton<CStringManager>.GetInst.GetString(151);
		MemSortTxt[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(151);
		MemSortTxt[1].text 	= CSingleton<CStringManager>.GetInst.GetString(152);
		MemSortTxt[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(152);
		MemSortTxt[2].text 	= CSingleton<CStringManager>.GetInst.GetString(154);
		MemSortTxt[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(154);
	}
}
