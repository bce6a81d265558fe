/*
 * Shows a popup announcing something the player got, with content picked by a type code and a
 * payload stored beforehand through SetData. Open() switches on that code to choose one of three
 * icon textures, fill the title, name and info labels from string tables and XML data, and decide
 * which buttons show and where the move button leads. Open(object) instead fills everything from a
 * GoMailRewardData. Init must run first because it finds the child widgets and camera anchors that
 * every other method uses. While the mailbox popup is open, the window is moved under the first
 * camera's centre anchor, and Close always puts it back under the second.
 */
using UnityEngine;
using Common;

public class CNGUIGetItemPopup : INGUIWin
{
    UILabel         MemTitleText            = null;       //타이틀텍스트
    GameObject      MemCloseBtn             = null;       //닫기버튼
    GameObject      MemOkBtn                = null;       //확인버튼
    GameObject      MemMoveBtn              = null;       //가기버튼
    GameObject      MemOneOkBtn             = null;       //가운데 확인버튼
    UITexture       MemItemTex              = null;       //아이템 아이콘
    UITexture       MemSoldierTex           = null;
    UITexture       MemOtherTex             = null;
    UILabel         MemGetInfoText          = null;       //얻는 파츠,아이템에 대한 정보
    UILabel         MemItemNameText         = null;       //아이템이름
    UILabel         MemMoveBtnText          = null;       //가기버튼에들어가는텍스트
    UILabel         MemOkBtnText            = null;       //확인버튼에들어가는텍스트
    UILabel         MemCenterText           = null;
    
    /// <summary>
    /// Case code read by Open() and InvenMove and set only by SetData. Codes 0 to 9 have branches.
    /// Any other code changes no content, so labels and icons from the previous opening stay on
    /// screen.
    /// </summary>
    int             MemType                 = 0;
    /// <summary>
    /// The boxed type of this payload must match the cast in the chosen branch: int for codes 0 to
    /// 3, 7 and 8, and uint for 4, 5, 6 and 9. It starts as a boxed int 0.
    /// </summary>
    object          MemValue                = 0;

    /// <summary>
    /// Parent anchor used while the mailbox popup is open. It is captured once in Init from the
    /// manager's first anchor set.
    /// </summary>
    GameObject      CarmeraOneCenter        = null;
    /// <summary>
    /// Home parent anchor from the second anchor set, which Close always restores.
    /// </summary>
    GameObject      CarmeraTwoCenter        = null;

    /// <summary>
    /// Flare effect shown for codes 0 to 6 and 9 and hidden for the dungeon codes 7 and 8.
    /// </summary>
    GameObject      MemEffectObj            = null;
	
    public CNGUIGetItemPopup()
    {
    }

    //초기화
	public override void Init()
	{
		// Every path below is a fixed string into the popup prefab. If a child is missing,
		// FindChild returns null and the chained call throws, so a renamed prefab child must be
		// renamed here too.
		MemTitleText = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
		
		MemCloseBtn = MemWin.transform.FindChild("PopupBg/Button_X").gameObject;
		// The close, OK and centre buttons all share CloseDelegate. Only the move button gets a
		// different handler.
		UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
		
		MemOkBtn = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;
		UIEventListener.Get(MemOkBtn).onClick = CloseDelegate;
		
		MemMoveBtn = MemWin.transform.FindChild("PopupBg/MoveBtn").gameObject;
		// This is only the starting handler. Open() reassigns the move button for each case,
		// because cases 6 and 9 and Open(object) point it elsewhere and a reused window would
		// otherwise keep the last handler.
		UIEventListener.Get(MemMoveBtn).onClick = InvenMove;
		
		MemOneOkBtn = MemWin.transform.FindChild("PopupBg/CenterBtn").gameObject;
		UIEventListener.Get(MemOneOkBtn).onClick = CloseDelegate;
		
		MemOkBtnText		= MemOkBtn.transform.FindChild("Label").GetComponent<UILabel>();
		MemMoveBtnText   	= MemMoveBtn.transform.FindChild("Label").GetComponent<UILabel>();
		
		MemItemTex		 = MemWin.transform.FindChild("PopupBg/Type_6/Item_icon").GetComponent<UITexture>();
        MemSoldierTex = MemWin.transform.FindChild("PopupBg/Type_6/Soldier_icon").GetComponent<UITexture>();
        MemOtherTex = MemWin.transform.FindChild("PopupBg/Type_6/Other_icon").GetComponent<UITexture>();
		MemGetInfoText   = MemWin.transform.FindChild("PopupBg/Type_6/Boby_text").GetComponent<UILabel>();
		MemItemNameText   = MemWin.transform.FindChild("PopupBg/Type_6/Name_text").GetComponent<UILabel>();
		
		MemCenterText		= MemWin.transform.FindChild("PopupBg/CenterBtn/Label").GetComponent<UILabel>();
		
		// Needs the window manager's anchors for indexes 0 and 1, each with an "Anchor-Center"
		// key, before this popup is initialised.
		CarmeraOneCenter = INGUIWinMgr.GetInst.MemAnchor[0]["Anchor-Center"].gameObject;
		CarmeraTwoCenter = INGUIWinMgr.GetInst.MemAnchor[1]["Anchor-Center"].gameObject;
		
		MemEffectObj = MemWin.transform.FindChild("hui-flare01").gameObject;
		
		// Runs only after all lookups, so the base class sees a fully wired window.
		base.Init();
	}

    //호출될때
    public override void Open()
    {
        // Codes 0 to 4, 6 and 9 show the OK and move buttons. Codes 5, 7 and 8 show only the
        // centre confirm button. Codes 0 and 2 show a soldier, codes 1, 3 and 4 an item on the
        // item texture, and the rest use the "other" texture.
        switch( MemType )
        {
            //캐릭터
            case 0:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    // SoldierOpen sets the soldier icon, the name, the title and the move button
                    // label from the mercenary data.
                    SoldierOpen((int)MemValue);

                    // Cleared because the window is reused and an earlier opening may have left
                    // info text behind.
                    MemGetInfoText.text = string.Empty;
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;
            //아이템
            case 1:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    // The payload is a boxed int, so it is unboxed as int and then converted.
                    // Unboxing straight to uint would throw on a boxed int.
                    ItemOpen((uint)(int)MemValue);

                    MemGetInfoText.text = string.Empty;
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;
            
            //캐릭터 분해시
            case 2:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    SoldierOpen((int)MemValue);

                    // Same display as code 0 plus the dismantle message, string 536, with its own
                    // font size.
                    MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(536);
					MemGetInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(536);
                    
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;
            //파츠 분해시
            case 3:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    ItemOpen((uint)(int)MemValue);

                    MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(536);
					MemGetInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(536);
                    
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;

            //파츠 판매시
            case 4:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    // The payload here must be a boxed uint. ItemOpen2 differs from ItemOpen only
                    // in the title string it sets.
                    ItemOpen2((uint)MemValue);

                    MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(891);
                    MemGetInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(536);
                    
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;

            //장착되지 않은 파츠 판매시
            case 5:
                {
                    // Only the centre confirm button is visible, and OtherOpen puts the item icon
                    // on the "other" texture instead of the item texture.
                    MemOneOkBtn.SetActive(true);
                    MemOkBtn.SetActive(false);
                    MemMoveBtn.SetActive(false);

                    OtherOpen((uint)MemValue);

                    MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(891);
                    MemGetInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(536);
                    
                    UIEventListener.Get(MemMoveBtn).onClick = InvenMove;

                    MemEffectObj.SetActive(true);
                }
                break;
			//스타 리워드 이벤트
			case 6:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

                    // StarRewardOpen sets the info text itself, so this branch does not. The move
                    // button here opens the mailbox instead of the inventory.
                    StarRewardOpen((uint)MemValue);

                    UIEventListener.Get(MemMoveBtn).onClick = MailboxMove;

                    MemEffectObj.SetActive(true);
                }
                break;
			//던전 완료 아이템 보기
			case 7:
                {
                    MemOneOkBtn.SetActive(true);
                    MemOkBtn.SetActive(false);
                    MemMoveBtn.SetActive(false);

					// Codes 7 and 8 share this loader, which clears the info text. Code 8 then
					// overwrites it with string 2118. Neither code shows the flare or plays the
					// open sound.
					SetDungeonItemInfo((int)MemValue);

                    MemEffectObj.SetActive(false);
                }
                break;
			//던전 완료 아이템 보기 집계
			case 8:
                {
                    MemOneOkBtn.SetActive(true);
                    MemOkBtn.SetActive(false);
                    MemMoveBtn.SetActive(false);

					SetDungeonItemInfo((int)MemValue);

					MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(2118);
					MemGetInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2118);

                    MemEffectObj.SetActive(false);
                }
                break;
			//메일 수령 보상 파츠 보기
			case 9:
                {
                    MemOneOkBtn.SetActive(false);
                    MemOkBtn.SetActive(true);
                    MemMoveBtn.SetActive(true);

					// SetMailRewardOpen changes nothing when no reward data is found. The icon,
					// name and title then keep their earlier content, but the info text on the
					// next line is still set.
					SetMailRewardOpen((uint)MemValue);

					MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(1595);
                    UIEventListener.Get(MemMoveBtn).onClick = MailboxMove;

                    MemEffectObj.SetActive(true);
                }
                break;
        }
		
		// Skips the open sound for the dungeon codes, which suits the "view" popups 7 and 8.
		if( MemType != 7 && MemType != 8 )
			FModManager.GetInstance.PlaySoundUI(6012);

        // ContainsKey is checked first so the indexer cannot throw when the mailbox window was
        // never registered.
        if( INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIMailBoxWin") == true
            && INGUIWinMgr.GetInst.MemPopupList["CNGUIMailBoxWin"].MemOpen == true )
        {
            //메일함이 열려 있으면 첫번째 카메라로 이동
            MemWin.transform.parent = CarmeraOneCenter.transform;
            //가운데로 보내기
            MemWin.transform.localPosition = Vector3.zero;
            // Assigning a parent keeps the world transform, so local position and scale are reset
            // to sit centred at unit scale under the new anchor.
            MemWin.transform.localScale = Vector3.one;
        }

		// Called after the content is filled. The tutorial checks that follow move skill-book
		// combine from step 8 to 9 and item evolution from step 7 to 8 when those states are
		// active.
		base.Open();
		
		//튜토리얼
		if( CSingleton<CSkillBookCombineTutorialManager>.GetInst.TutorialState == SkillBookCombineTutorial.eTUTORIAL_8 )
			CSingleton<CSkillBookCombineTutorialManager>.GetInst.Tuto9();
        
		//튜토리얼
		if( CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_7 )
			CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto8();
    }

    //데이터를 넘겨서 오픈할때
    public override void Open( object value_ )
    {
        // A direct cast, so any payload other than GoMailRewardData throws here. This path ignores
        // MemType and SetData and never moves the window to the first camera.
        GoMailRewardData data = ( GoMailRewardData )value_;

		FModManager.GetInstance.PlaySoundUI( 6012 );
		
        MemTitleText.GetComponent<UILabel>().text = data.TitleTxt;
        
        MemItemTex.gameObject.SetActive( false );
        MemSoldierTex.gameObject.SetActive( false );
        MemOtherTex.gameObject.SetActive( true );

        // The mail reward icon always goes on the "other" texture, and the other two textures are
        // hidden.
        MemOtherTex.sellectTextureNum = data.IconNumber;

        // The name is string 1379 followed by the item name, with no colour tag, unlike the switch
        // cases.
        MemItemNameText.text = CSingleton<CStringManager>.GetInst.GetString(1379) + data.ItemName;
        MemGetInfoText.text = data.InfoTxt;

        MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(383);
        // Replaces the move handler with the variant that opens the mailbox and closes by the
        // "PopupAllClose" name. Open() resets it on the next typed opening.
        UIEventListener.Get(MemMoveBtn).onClick = MailboxMoveAllClouse;

        MemOneOkBtn.SetActive(false);
        MemOkBtn.SetActive(true);
        MemMoveBtn.SetActive(true);

        base.Open();
    }
	
	//솔져 획득_분해시 창
	void SoldierOpen( int code_ )
	{
		// Looks up the mercenary by code. The name below is indexed by
		// CStringManager.MemStringType to pick the current language's entry.
		MercenaryBase data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code_);
		
		MemSoldierTex.sellectTextureNum = data.MemTexture;
		
		MemSoldierTex.gameObject.SetActive(true);
        MemItemTex.gameObject.SetActive(false);
        MemOtherTex.gameObject.SetActive(false);
		
		// "[FF7D42]" is an NGUI colour tag that tints the name orange.
		MemItemNameText.text = "[FF7D42]" +  data.MemName[(int)CStringManager.MemStringType];
		
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(538);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(538);

		MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1034);
		MemMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1034);
	}
	
	//아이템
	void ItemOpen( uint code_ )
	{
		// Unlike SoldierOpen, the item name is indexed by MemLanguageType rather than
		// CStringManager.MemStringType.
		CItemData	data = CSingleton<COtherXMLParser>.GetInst.GetItemData( code_ );
		
        
        MemItemTex.sellectTextureNum = data.IconNumber;
        
        MemSoldierTex.gameObject.SetActive(false);
        MemOtherTex.gameObject.SetActive(false);
        MemItemTex.gameObject.SetActive(true);

        MemItemNameText.text = "[FF7D42]" + data.ItemName[(int)MemLanguageType];
		
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(537);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(537);

		MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1034);
		MemMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1034);
	}

    //아이템 판매시
    void ItemOpen2(uint code_)
    {
        CItemData data = CSingleton<COtherXMLParser>.GetInst.GetItemData(code_);


        MemItemTex.sellectTextureNum = data.IconNumber;

        MemSoldierTex.gameObject.SetActive(false);
        MemOtherTex.gameObject.SetActive(false);
        MemItemTex.gameObject.SetActive(true);

        MemItemNameText.text = "[FF7D42]" + data.ItemName[(int)MemLanguageType];

        MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1062);
        // Sets the sale title, string 1062. Everything else matches ItemOpen.
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(537);
        
        MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1034);
        MemMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1034);
    }
	
	/// <summary>
	/// Same as ItemOpen2 except that the icon goes on the "other" texture and the title is string
	/// 1065. Used for code 5.
	/// </summary>
	void OtherOpen( uint code_ )
	{
		CItemData	data = CSingleton<COtherXMLParser>.GetInst.GetItemData( code_ );
		
        MemOtherTex.sellectTextureNum = data.IconNumber;
        
        MemSoldierTex.gameObject.SetActive(false);
        MemOtherTex.gameObject.SetActive(true);
        MemItemTex.gameObject.SetActive(false);

        MemItemNameText.text = "[FF7D42]" + data.ItemName[(int)MemLanguageType];
		
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1065);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(537);

		MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1034);
		MemMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1034);
	}
	
	//스타 리워드 이벤트
	void StarRewardOpen( uint code_ )
	{
		// Fills the star reward view. It also sets the info text (1595) and the move label (383),
		// so the caller does not set them.
		CStarData data = CSingleton<COtherXMLParser>.GetInst.GetStarData( code_ );
		
		MemOtherTex.sellectTextureNum = data.IconNumber;

        MemOtherTex.gameObject.SetActive(true);
        MemItemTex.gameObject.SetActive(false);
        MemSoldierTex.gameObject.SetActive(false);

        MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1594);
		MemGetInfoText.text = CSingleton<CStringManager>.GetInst.GetString(1595);
        MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(383);
        MemItemNameText.text = "[FF7D42]" +  data.Text[(int)CStringManager.MemStringType];
	}
	
	//던전보상에
	void SetDungeonItemInfo( int code_ )
	{
		// Reads the reward table directly by code, with no null check. The code must already exist
		// in that table.
		CDungeonItemRewardInfo data = CSingleton<COtherXMLParser>.GetInst.MemDungeonItemRewardInfo[code_];
		
        MemOtherTex.gameObject.SetActive(true);
		MemItemTex.gameObject.SetActive(false);
        MemSoldierTex.gameObject.SetActive(false);
		
		MemOtherTex.sellectTextureNum = data.Icon;
		
        // No colour tag here, unlike the soldier and item names.
        MemItemNameText.text = data.Text[(int)CStringManager.MemStringType];

        MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1594);
		MemGetInfoText.text = string.Empty;
	}
	
	//메일수령에
	void SetMailRewardOpen( uint code_ )
	{
		// The only loader here that checks for a null result. Without data it leaves every widget
		// as it was.
		CMailRewardData data = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData(code_);
		
		if(data != null)
		{
			MemOtherTex.gameObject.SetActive(true);
			MemItemTex.gameObject.SetActive(false);
			MemSoldierTex.gameObject.SetActive(false);
			
			MemOtherTex.sellectTextureNum = data.IconNumber;
			
			MemItemNameText.text = data.Text[(int)CStringManager.MemStringType];

			MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1449);
	        MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(383);
			MemGetInfoText.text = string.Empty;
		}
	}

	/// <summary>
	/// Closes this popup through the window manager by its registered name. It then moves the
	/// skill-book tutorial from step 9 to 10 if that state is active.
	/// </summary>
	void CloseDelegate( GameObject obj_, object data_ )
    {
		FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIGetItemPopup");
		
		//튜토리얼
		if( CSingleton<CSkillBookCombineTutorialManager>.GetInst.TutorialState == SkillBookCombineTutorial.eTUTORIAL_9 )
		    CSingleton<CSkillBookCombineTutorialManager>.GetInst.Tuto10();
    }

    //가기 버튼
    void InvenMove( GameObject obj_, object data_ )
    {
        //캐릭터일때
        if( MemType == 0 || MemType == 2 )
        {
            // Codes 0 and 2 (soldiers) go to the inventory window, and codes 1, 3, 4 and 5 go to
            // its equipment tab. For any other code, only the click sound plays.
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviState(eNaviPosType.eInventory_Window, 0);
        }
        //아이템일 때
        else if( MemType == 1 || MemType == 3 || MemType == 4 || MemType == 5 )
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.NaviState( eNaviPosType.eInventory_Window_EquipTap , 0 );
        }

		FModManager.GetInstance.PlaySoundUI(6022);
    }

    //메일
    void MailboxMove( GameObject obj_, object data_ )
    {
        // Opens the mailbox before closing this popup. Close then moves this window back under the
        // second camera anchor.
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIGetItemPopup");
        FModManager.GetInstance.PlaySoundUI(6022);
    }

    void MailboxMoveAllClouse( GameObject obj_, object data_ )
    {
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);
        // Closes by the "PopupAllClose" name rather than this popup's own name.
        INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
        FModManager.GetInstance.PlaySoundUI(6022);
    }
	
	//데이터를 보낼때
	public void SetData( int type_, object data_ )
	{
		// Must be called before the parameterless Open(). The values persist, so a later Open()
		// without SetData shows the same content again.
		MemType = type_;
		MemValue = data_;
	}
	
	public override void Close()
	{
		// After base.Close, the window always goes back under the second camera's centre anchor,
		// undoing the move Open() makes while the mailbox is open. The item-evolution tutorial
		// then advances from step 8 to 9.
		base.Close();
		
		//UI원상복귀
		MemWin.transform.parent = CarmeraTwoCenter.transform;
		//가운데로 보내기
		MemWin.transform.localPosition = Vector3.zero;
		MemWin.transform.localScale = Vector3.one;
		
		//튜토리얼
		if( CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_8 )
			CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto9();
	}

    public override void Update()
    {
    }
    
	//언어 설정
    public override void LanguageSetting()
    {
        // The OK and centre buttons share string 1033. The move label set here is overwritten by
        // several Open paths with their own text.
        MemOkBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1033);
        MemOkBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1033);
        MemMoveBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1034);
        MemMoveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1034);
        MemCenterText.text = CSingleton<CStringManager>.GetInst.GetString(1033);
        MemCenterText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1033);
    }
}
