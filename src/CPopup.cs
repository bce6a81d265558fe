/*
 * Shows one shared modal popup window whose content and buttons are rebuilt on every opening. Init
 * caches child widgets once by their hierarchy paths. Open then reads the pending CPopupData from
 * CPopupManager and sends it, by MemOpenType, to one of seven SetData overloads. Each overload
 * switches the Type_N content panels on or off, fills labels and places the OK button. It also
 * reassigns the click handlers of the OK, cancel, go-inventory and top X buttons. Because those
 * listeners and panel states persist between openings, Close and each SetData reset what they
 * depend on, and the CPopupManager.popupopen flag tracks whether the popup is showing.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One window instance serves every popup, so any field or listener left unset by the current
/// layout keeps whatever the previous popup or Close assigned.
/// </summary>
public class CPopup : INGUIWin
{
	/// <summary>
	/// Title label shared by all layouts. Each overload writes it, except that the all-result
	/// overload always uses a fixed string.
	/// </summary>
	private UILabel					MemTitle;
	private UIButton				MemOkBtn;
	/// <summary>
	/// Bottom cancel button shared by layouts 0 to 6. It is hidden whenever only OK, or OK plus the
	/// go-inventory button, is shown.
	/// </summary>
	private UIButton				MemCancleBtn;
	/// <summary>
	/// Second bottom button. Depending on the layout it navigates to a soldier or item inventory,
	/// runs the caller's cancel delegate, or shows string 383 as its label in the mail layout.
	/// </summary>
	private UIButton 				MemGoInvenBtn;
	private UILabel					MemGoInvenBtnLabel;
	private UILabel					MemOkText;
	private UILabel					MemCancleText;
	private UILabel					MemGoInventoryText;
	/// <summary>
	/// Top X button. Open may bind it to a caller's close delegate, and Close rebinds it to
	/// CloseDelegate_2 so that delegate does not carry into the next popup.
	/// </summary>
	private UIButton				MemTopCancleBtn;
	
	/// <summary>
	/// Content panels. SetData overloads choose a layout by activating some of these and
	/// deactivating the rest.
	/// </summary>
	private GameObject				MemType0;	
	private UILabel					MemBobyText_Type0;

	private GameObject				MemType1;
	private UILabel					MemBobyText_Type1;
	private UITexture				MemTexture_Type1;
	private UILabel					MemLevel_Type1;

	private GameObject				MemType2;
	private UILabel					MemBobyText_Type2;
	private UITexture				MemTexture_Type2;
	private UILabel					MemLevel_Type2;
	private UIImagesIcon			MemCostIcon_Type2;
	private UILabel					MemCost_Type2;
	
	private GameObject				MemType3;
	
	private GameObject				MemType4;

	private GameObject				MemType5;
	
	/// <summary>
	/// Receives the reward text that the all-result overload concatenates. The scroll view holding
	/// it is cached alongside.
	/// </summary>
	private UILabel					MemAllResultText;
	private UIScrollView			MemAllResultScroll;

	/// <summary>
	/// Item panel. The item overload enables only its item icon and disables the skill, soldier and
	/// upgrade children.
	/// </summary>
	private GameObject				MemType6;
	private UITexture				MemItemTexture_Type6;
	private UITexture				MemSkillTexture_Type6;
	private UITexture				MemCharTexture_Type6;
	private UILabel					MemItemLevel_Type6;
	private UILabel					MemBobyOneText_Type6;
	private UILabel					MemBobyTwoText_Type6;
	private UILabel					MemEnchantText_Type6;

	/// <summary>
	/// Type_8 has its own OK and cancel buttons. Only the color-button overload uses them, and it
	/// hides the shared pair.
	/// </summary>
	private GameObject				MemType8;
	private UIButton				MemType8_OkBtn;
	private UILabel					MemType8_OkBtnText;
	private UIButton				MemType8_CaneclBtn;
	private UILabel					MemType8_CaneclBtnText;
	/// <summary>
	/// Effect object found under the window root rather than PopupBg. It is shown for flare quest
	/// popups and all-result popups, and hidden by the other overloads.
	/// </summary>
	private GameObject 				MemQuestFlare;

	/// <summary>
	/// Reports true with no preparation work before loading.
	/// </summary>
	public	override bool			BeforeLoading() 
    {
		return true; 
	}

	/// <summary>
	/// Caches every child component by path under MemWin. Each path must match the prefab
	/// hierarchy: FindChild returns null for a missing path, and the chained GetComponent or
	/// .gameObject would then throw.
	/// </summary>
	public	override void			Init()
    {
		// Runs the base setup before any lookup through MemWin.
		base.Init();

		MemTitle				= MemWin.transform.FindChild( "PopupBg/Title/Title_text" ).GetComponent<UILabel>();

		MemOkBtn				= MemWin.transform.FindChild( "PopupBg/OkBtn" ).GetComponent<UIButton>();
		MemCancleBtn	  		= MemWin.transform.FindChild( "PopupBg/CancelBtn" ).GetComponent<UIButton>();
		MemGoInvenBtn	  		= MemWin.transform.FindChild( "PopupBg/GoInvenBtn" ).GetComponent<UIButton>();
		// This label and MemGoInventoryText below resolve to the same component, so text written
		// through either field appears on the go-inventory button.
		MemGoInvenBtnLabel		= MemWin.transform.FindChild( "PopupBg/GoInvenBtn/Label" ).GetComponent<UILabel>();
		MemOkText				= MemWin.transform.FindChild( "PopupBg/OkBtn/Label" ).GetComponent<UILabel>();
		MemCancleText			= MemWin.transform.FindChild( "PopupBg/CancelBtn/Label" ).GetComponent<UILabel>();
		MemGoInventoryText		= MemWin.transform.FindChild( "PopupBg/GoInvenBtn/Label" ).GetComponent<UILabel>();
		MemTopCancleBtn			= MemWin.transform.FindChild( "PopupBg/Button_X" ).GetComponent<UIButton>();

		// Sets the go-inventory label once here. Open writes string 1016 again each time because
		// the mail layout replaces it with string 383.
		MemGoInventoryText.text		= CSingleton< CStringManager >.GetInst.GetString( 1016 );
		MemGoInventoryText.fontSize	= CSingleton< CStringManager >.GetInst.GetStringSize( 1016 );

		MemType0				= MemWin.transform.FindChild("PopupBg/Type_0").gameObject;
		MemBobyText_Type0		= MemWin.transform.FindChild("PopupBg/Type_0/Boby_text")   .GetComponent<UILabel>();

		MemType1				= MemWin.transform.FindChild("PopupBg/Type_1").gameObject;
		MemBobyText_Type1 		= MemWin.transform.FindChild("PopupBg/Type_1/Boby_text")   .GetComponent<UILabel>();
		MemTexture_Type1		= MemWin.transform.FindChild("PopupBg/Type_1/Skill_icon")  .GetComponent<UITexture>();
		MemLevel_Type1  		= MemWin.transform.FindChild("PopupBg/Type_1/Skill_icon/LevelTxt").GetComponent<UILabel>();

		MemType2			 	= MemWin.transform.FindChild("PopupBg/Type_2").gameObject;

		MemType3			 	= MemWin.transform.FindChild("PopupBg/Type_3").gameObject;

		MemType4			 	= MemWin.transform.FindChild("PopupBg/Type_4").gameObject;
		// The Type_4 body text is fixed and set only here. The level-up overload just toggles this
		// panel on.
		MemWin.transform.FindChild("PopupBg/Type_4/Boby_text").GetComponent<UILabel>().text = CSingleton< CStringManager >.GetInst.GetString( 311 );
		MemWin.transform.FindChild("PopupBg/Type_4/Boby_text").GetComponent<UILabel>().fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 311 );

		MemType5				= MemWin.transform.FindChild("PopupBg/Type_5").gameObject;
		// Type_5 and Type_6 children are looked up relative to their panel object instead of from
		// MemWin.
		MemAllResultScroll		= MemType5.transform.FindChild( "Scroll" ).GetComponent<UIScrollView>();
		MemAllResultText 		= MemType5.transform.FindChild("Scroll/text") .GetComponent<UILabel>();

		MemType6				= MemWin.transform.FindChild("PopupBg/Type_6").gameObject;
		MemItemTexture_Type6 	= MemType6.transform.FindChild( "Item_icon")  .GetComponent<UITexture>();
		MemSkillTexture_Type6	= MemType6.transform.FindChild( "Skill_icon") .GetComponent<UITexture>();
		MemCharTexture_Type6	= MemType6.transform.FindChild( "Soldier_icon").GetComponent<UITexture>();
		MemItemLevel_Type6	 	= MemType6.transform.FindChild( "LevelTxt")   .GetComponent<UILabel>();
		MemBobyOneText_Type6 	= MemType6.transform.FindChild( "Name_text")  .GetComponent<UILabel>();
		MemBobyTwoText_Type6 	= MemType6.transform.FindChild( "Boby_text")  .GetComponent<UILabel>();
		MemEnchantText_Type6    = MemType6.transform.FindChild( "UpgradeTxt") .GetComponent<UILabel>();

		MemType8				= MemWin.transform.FindChild("PopupBg/Type_8").gameObject;
		MemType8_OkBtn			= MemType8.transform.FindChild("OkBtn")    .GetComponent<UIButton>();
		// The Type_8 button labels are found under their own buttons, so they are separate from
		// MemOkText and MemCancleText.
		MemType8_OkBtnText		= MemType8_OkBtn.transform.FindChild("Label")    .GetComponent<UILabel>();
		MemType8_CaneclBtn	    = MemType8.transform.FindChild("CancelBtn").GetComponent<UIButton>();
		MemType8_CaneclBtnText	= MemType8_CaneclBtn.transform.FindChild("Label").GetComponent<UILabel>();
		// The flare lives at the window root, outside PopupBg.
		MemQuestFlare 			= MemWin.transform.FindChild("QuestFlare").gameObject;
	}

	/// <summary>
	/// Builds the popup from whatever CPopupManager currently holds. If MemDataOn is false it logs
	/// the flag and returns before base.Open, so nothing is shown or changed.
	/// </summary>
	public	override void			Open()
    {
		CPopupData popupdata = CSingleton<CPopupManager>.GetInst.GetPopupData();
		if ( !popupdata.MemDataOn ) 
        {
			CLog.LogD("popupdata.MemDataOn :: " + popupdata.MemDataOn);
			return;
		}

		base.Open();

		// Marks the popup as open for other code that reads CPopupManager. Close sets it back to
		// false.
		CSingleton<CPopupManager>.GetInst.popupopen = true;
		// Puts OK at x = -95 before dispatch. Layouts that show OK alone move it to x = 0
		// themselves.
		MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
		// Restores the go-inventory label in case the last popup was a mail layout that set string
		// 383.
		MemGoInvenBtnLabel.text = CSingleton< CStringManager >.GetInst.GetString( 1016 );
		// One if per open type. They are not chained with else, but MemOpenType holds a single
		// value, so at most one SetData runs. A type not listed here leaves the panels and
		// listeners exactly as the previous popup left them.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenText )
        {
			// Plain text layout. It is not a quest popup and has no flare, and MemCloseX decides
			// whether the X button is hidden.
			SetData( popupdata.MemBtnType, 
			         popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
			         popupdata.MemOkimg,
			         popupdata.MemCancleimg,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate,
					 false,
					 false,
					 popupdata.MemCloseX);
		}
		// Icon-with-level layout using MemImgnum and MemLevel.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenImg)
		{
			SetData( popupdata.MemBtnType, 
			         popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
			         popupdata.MemImgnum,
			         popupdata.MemLevel,
			         popupdata.MemOkimg,
			         popupdata.MemCancleimg,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate);
		}
		// Same as the image layout, plus MemGold as a formatted cost.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenImgCost )
		{
			SetData( popupdata.MemBtnType, 
			         popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
			         popupdata.MemImgnum,
			         popupdata.MemLevel
					,popupdata.MemGold,
			         popupdata.MemOkimg,
			         popupdata.MemCancleimg,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate);
		}
		// Uses the fixed panel 3 and passes no OK delegate, so OK falls back to CloseDelegate.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenUpgradeError )
		{
			SetData( popupdata.MemBtnType,
					 popupdata.MemTitle, 
					 3,
					 null );
		}
		// Uses the fixed panel 4 with the caller's OK delegate. Its cancel button always just
		// closes.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenRandomLevelup )
		{
			SetData( popupdata.MemBtnType,
			         popupdata.MemTitle, 
			         4,
			         popupdata.MemOkdelegate );
		}
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenAllReciveResult )
		{
			// Forces Type_Ok. The overload ignores the button type anyway and always shows a
			// single centered OK.
			SetData( Common.ePopupBtnType.Type_Ok,
			         popupdata.MemResultData,
			         popupdata.MemOkdelegate );
		}
		// Item layout. MemItemData may be null, in which case only the texts are filled.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenItemGet )
		{
			SetData( popupdata.MemBtnType,
					 popupdata.MemTitle, 
					 popupdata.MemBody, 
					 popupdata.MemItemData,
					 popupdata.MemOkdelegate );
		}
		// Uses the Type_8 button pair instead of the shared OK and cancel buttons.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenColorBtn )
		{
			SetData( popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate);
		}
		// Quest layout: _isquestpopup is true and there is no flare, so the bottom cancel button
		// is hidden and X only closes.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenQuest )
		{
			SetData( popupdata.MemBtnType, 
			         popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
			         popupdata.MemOkimg,
			         popupdata.MemCancleimg,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate,
					 true ,false,false);
		}
		// Quest layout with flare, which shows MemQuestFlare and plays sound 6012u.
		if( popupdata.MemOpenType == Common.ePopupOpenType.OpenQuestFlare )
		{
			SetData( popupdata.MemBtnType, 
			         popupdata.MemTitle, 
			         popupdata.MemBody, 
			         popupdata.MemOktext,
			         popupdata.MemCancletext,
			         popupdata.MemOkimg,
			         popupdata.MemCancleimg,
					 popupdata.MemOkdelegate,
					 popupdata.MemCancledelegate,
					 true ,true,false);
		}
		// Bound after SetData because every overload assigns the X handler itself, which would
		// overwrite a binding made earlier.
		if( popupdata.MemClosedelegate != null )
		{
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = popupdata.MemClosedelegate;
		}
	}

	/// <summary>
	/// Hides the window and clears shared state so the next Open starts clean. The X button is
	/// reset to CloseDelegate_2 and the OK button's parameter is cleared through OkbtnReset.
	/// </summary>
	public	override void			Close()
    { 
		base.Close(); 

		CLog.LogD("Close Popup:: ");
		CSingleton<CPopupManager>.GetInst.popupopen = false;

		UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate_2;

		OkbtnReset();
	}

	/// <summary>
	/// Text layout on Type_0. X is assigned several times, and the last assignment wins. For
	/// example, with Type_OKGoMail and a cancel delegate D, X is first set to D and then to
	/// CloseDelegate, while the go-inventory button ends up running D. The image name arguments are
	/// accepted but not read here.
	/// </summary>
	public void					SetData( Common.ePopupBtnType btntype_, string title_,  string body_, string oktext_, string cancletext_ ,string okimg_, string cancleimg_, 
	                                        UIEventListener.VoidDelegate okdelegate_, UIEventListener.VoidDelegate cancledelegate_, bool _isquestpopup=false, bool _flare = false, bool closeX_ = false )
	{
		MemType0.SetActive(true);
		MemType1.SetActive(false);
		MemType2.SetActive(false);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(false);
		MemType6.SetActive(false);
		MemType8.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);
		MemTitle.text  = title_;
		MemBobyText_Type0.text = body_;
		// Provisional X binding. The cancel-delegate check and the button-type branches below may
		// replace it.
		UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
		// Only string.Empty selects default string 836. A null oktext_ takes the else branch and
		// is assigned as given. The font size comes from string 836 in both branches.
		if(oktext_ == string.Empty )
		{
			MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		else
		{
			MemOkText.text = oktext_;
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		
		if( okdelegate_ == null )
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = okdelegate_;
		}

		// Provisional binding for cancel and X. Later branches override X for most button types.
		if( cancledelegate_ == null )
		{
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			UIEventListener.Get(MemCancleBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = cancledelegate_;
			UIEventListener.Get(MemCancleBtn.gameObject).onClick = cancledelegate_;
		}
		// X is shown by default and hidden when closeX_ is set. The Type_Ok branch hides it
		// regardless of closeX_.
		MemTopCancleBtn.gameObject.SetActive(true);
		if(closeX_)
			MemTopCancleBtn.gameObject.SetActive(false);

		// Single centered OK. Cancel, go-inventory and X are all hidden.
		if( btntype_ == Common.ePopupBtnType.Type_Ok )
		{
			MemOkBtn.transform.localPosition = new Vector3( 0.0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(false);
			MemTopCancleBtn.gameObject.SetActive(false);
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenSoldier )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);

			if(_flare)
			{
				UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = cancledelegate_;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
			else
				UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = SoldierInvenDelegate;
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenItem )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			if(_flare)
			{
				UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = cancledelegate_;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
			else
				UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = ItemInvenDelegate;
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoMail )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = cancledelegate_;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			MemGoInvenBtnLabel.text = CSingleton< CStringManager >.GetInst.GetString( 383 );
		}
		else if( btntype_ == Common.ePopupBtnType.Type_TopBottom )
		{
			MemCancleBtn.gameObject.SetActive(true);
			MemGoInvenBtn.gameObject.SetActive(false);
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			// As with OK, only string.Empty selects default string 842, and the font size always
			// comes from string 842.
			if(cancletext_ == string.Empty)
			{
				MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			else
			{
				MemCancleText.text = cancletext_;
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
		 	UIEventListener.Get(MemCancleBtn.gameObject).onClick = cancledelegate_;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			MemCancleBtn.gameObject.SetActive(true);
			MemGoInvenBtn.gameObject.SetActive(false);
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			if(cancletext_ == string.Empty)
			{
				MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			else
			{
				MemCancleText.text = cancletext_;
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}

			// X ends at CloseDelegate in both cases, so only the bottom cancel button runs a
			// custom cancel delegate.
			if( cancledelegate_ == null )
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = CloseDelegate;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
			else
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = cancledelegate_;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
		}


		// Flare popups play UI sound 6012u and show the flare effect. Any other call hides the
		// effect.
		if(_flare)
			FModManager.GetInstance.PlaySoundUI(6012u);

		MemQuestFlare.SetActive(_flare); 
		Debug.Log(_flare);
		if(MemQuestFlare != null)
		{
			// Quest popups hide the bottom cancel button and bind X to CloseDelegate, replacing
			// whatever the button-type branch chose.
			if(_isquestpopup == true)
			{
				MemCancleBtn.gameObject.SetActive(false);
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
		}
	}

	/// <summary>
	/// Icon layout on Type_1. sellectTextureNum selects the icon by number, and the level reads as
	/// "Lv." plus the number, so level_ 7 gives "Lv.7". Cancel is hidden first and shown again only
	/// in the default branch. Outside that branch, X keeps its previous handler and visibility.
	/// </summary>
	public void					SetData( Common.ePopupBtnType btntype_, string title_, string body_, string oktext_, string cancletext_ , int imgnum_, int level_, 
	                                     string okimg_, string cancleimg_, UIEventListener.VoidDelegate okdelegate_, UIEventListener.VoidDelegate cancledelegate_ )
	{
		MemType0.SetActive(false);
		MemType1.SetActive(true);
		MemType2.SetActive(false);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(false);
		MemType6.SetActive(false);
		MemType8.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);
		MemTitle.text  = title_;
		MemBobyText_Type1.text = body_;
		MemTexture_Type1.sellectTextureNum = imgnum_;
		MemLevel_Type1.text = "Lv." + level_.ToString();
		// Hidden here so that only the default branch below, which shows it again, ends with a
		// visible cancel button.
		MemCancleBtn.gameObject.SetActive(false);
		if(oktext_ == string.Empty )
		{
			MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		else
		{
			MemOkText.text = oktext_;
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		
		if( okdelegate_ == null )
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = okdelegate_;
		}
		
		// Type_Ok centers OK. The two go-inventory types pair OK with a navigating second button,
		// and any other type shows OK plus cancel.
		if( btntype_ == Common.ePopupBtnType.Type_Ok )
		{
			MemOkBtn.transform.localPosition = new Vector3( 0.0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(false);
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenSoldier )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = SoldierInvenDelegate;
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenItem )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = ItemInvenDelegate;
		}
		else
		{
			MemCancleBtn.gameObject.SetActive(true);
			MemGoInvenBtn.gameObject.SetActive(false);
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			if(cancletext_ == string.Empty)
			{
				MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			else
			{
				MemCancleText.text = cancletext_;
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			
			// Cancel falls back to CloseDelegate when no delegate is given. X closes in both
			// cases.
			if( cancledelegate_ == null )
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = CloseDelegate;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
			else
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = cancledelegate_;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
		}

		MemQuestFlare.SetActive(false); 
	}	
	
	/// <summary>
	/// Cost layout on Type_2. It matches the icon overload, except that gold_ is written with the
	/// "{0:N0}" format: digit grouping and no decimals under the current culture, so 12500 becomes
	/// "12,500" under an English culture.
	/// </summary>
	public void					SetData( Common.ePopupBtnType btntype_, string title_,  string body_, string oktext_, string cancletext_ ,int imgnum_, int level_, int gold_, 
	                                     string okimg_, string cancleimg_, UIEventListener.VoidDelegate okdelegate_, UIEventListener.VoidDelegate cancledelegate_ )
	{
		MemType0.SetActive(false);
		MemType1.SetActive(false);
		MemType2.SetActive(true);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(false);
		MemType6.SetActive(false);
		MemType8.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);
		MemTitle.text  = title_;
		MemBobyText_Type2.text = body_;
		MemTexture_Type2.sellectTextureNum = imgnum_;
		MemLevel_Type2.text = "Lv." + level_.ToString();
		// Whole-number format with group separators, so no fraction is ever shown.
		MemCost_Type2.text = string.Format("{0:N0}",gold_ );
		MemCancleBtn.gameObject.SetActive(false);
		if(oktext_ == string.Empty )
		{
			MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		else
		{
			MemOkText.text = oktext_;
			MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}
		
		if( okdelegate_ == null )
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick = okdelegate_;
		}
		
		// Button handling is the same as in the icon overload. X is rebound only in the default
		// branch.
		if( btntype_ == Common.ePopupBtnType.Type_Ok )
		{
			MemOkBtn.transform.localPosition = new Vector3( 0.0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(false);
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenSoldier )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = SoldierInvenDelegate;
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenItem )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = ItemInvenDelegate;
		}
		else
		{
			MemCancleBtn.gameObject.SetActive(true);
			MemGoInvenBtn.gameObject.SetActive(false);
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			if(cancletext_ == string.Empty)
			{
				MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			else
			{
				MemCancleText.text = cancletext_;
				MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
			}
			
			if( cancledelegate_ == null )
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = CloseDelegate;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
			else
			{
				UIEventListener.Get(MemCancleBtn.gameObject).onClick = cancledelegate_;
				UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
			}
		}

		MemQuestFlare.SetActive(false); 
	}	
	
	/// <summary>
	/// Fixed-panel layout selected by type_. With 3, Type_3 shows with a single centered OK. With
	/// 4, Type_4 shows OK plus a cancel button that closes. Any other value leaves both panels as
	/// they were. btntype_ is not read, and OK always shows string 836.
	/// </summary>
	public void					SetData( Common.ePopupBtnType btntype_, string title_, int type_,UIEventListener.VoidDelegate okdelegate_)
    {
		MemType0.SetActive(false);
		MemType1.SetActive(false);
		MemType2.SetActive(false);
		MemType6.SetActive(false);
		MemType8.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);
		// Type_3 hides cancel after the line above showed it, leaving OK alone at x = 0.
		if(type_ == 3)
		{
			MemType3.SetActive(true);
			MemType4.SetActive(false);
			MemCancleBtn.gameObject.SetActive(false);
			MemOkBtn.transform.localPosition = new Vector3( 0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
		}
		// Type_4 shows cancel with the default text, always bound to CloseDelegate, and moves OK
		// back to -95 beside it.
		if(type_ == 4)
		{
			MemType3.SetActive(false);
			MemType4.SetActive(true);
			MemCancleBtn.gameObject.SetActive(true);
			MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
			MemCancleText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );

			UIEventListener.Get(MemCancleBtn.gameObject).onClick = CloseDelegate;
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			
		}
		MemType5.SetActive(false); 
		MemTitle.text  = title_;
		MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
		MemOkText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 836 );

		// Whether or not an OK delegate is given, X always closes.
		if( okdelegate_ == null )
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick		= CloseDelegate;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick		= okdelegate_;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick	= CloseDelegate;
		}
		MemQuestFlare.SetActive(false); 
	}

	/// <summary>
	/// Reward summary on Type_5. Each resource with an amount above zero adds one segment: string
	/// 1379, then the amount, then a resource-specific suffix string. For example, gold 500 with
	/// every other amount 0 produces string 1379, then "500", then string 1380. Zero or negative
	/// amounts add nothing, and MemItemCnt must not be null because its Count is read.
	/// </summary>
	public void					SetData( Common.ePopupBtnType btntype_, CAllResultData data_ , UIEventListener.VoidDelegate okdelegate_ )
	{
		MemType0.SetActive(false);
		MemType1.SetActive(false);
		MemType2.SetActive(false);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(true);
		MemType6.SetActive(false);
		MemType8.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);

		// Starts empty, so if nothing qualifies the label is cleared rather than keeping the
		// previous summary.
		string contentvalue = string.Empty;
		if( 0 < data_.MemGoldvalue )
		{
			contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + data_.MemGoldvalue + CSingleton<CStringManager>.GetInst.GetString( 1380 );
		}
		
		if( 0 < data_.MemCashvalue )
		{
			contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + data_.MemCashvalue + CSingleton<CStringManager>.GetInst.GetString( 1381 );
		}
		
		if( 0 < data_.MemHonorvalue )
		{
			contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + data_.MemHonorvalue + CSingleton<CStringManager>.GetInst.GetString( 1382 );
		}
		
		if( 0 < data_.MemKeyvalue )
		{
			// Key rewards put an extra string, 1383, before the amount that the other resources
			// lack.
			contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + CSingleton<CStringManager>.GetInst.GetString( 1383 ) + data_.MemKeyvalue + CSingleton<CStringManager>.GetInst.GetString( 1384 );
		}

		if( 0 < data_.MemGallonvalue )
		{
			contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + data_.MemGallonvalue + CSingleton<CStringManager>.GetInst.GetString( 2172 );
		}

		// Adds one segment per entry, in the collection's enumeration order. Each segment holds
		// the key, a space, the count and string 1247, so an entry ("Potion", 3) yields "Potion 3"
		// between strings 1379 and 1247.
		if(0 < data_.MemItemCnt.Count) 
		{
			foreach( KeyValuePair< string, int > value in data_.MemItemCnt ) 
			{
				contentvalue += CSingleton<CStringManager>.GetInst.GetString( 1379 ) + value.Key + " " + value.Value + CSingleton<CStringManager>.GetInst.GetString( 1247 );
			}
		}
		
		MemAllResultText.text = contentvalue;

		// Single centered OK, a fixed title and no go-inventory button. btntype_ is not read.
		MemCancleBtn.gameObject.SetActive(false);

		MemOkBtn.transform.localPosition = new Vector3( 0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );

		MemTitle.text  = CSingleton<CStringManager>.GetInst.GetString( 1010 );
		MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
		// The flare and sound 6012u are always used for this layout, not only on request.
		MemQuestFlare.SetActive(true); 
		MemGoInvenBtn.gameObject.SetActive(false);


		// X always closes. OK runs the caller's delegate when one is given.
		if( okdelegate_ != null )
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick		= okdelegate_;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject).onClick		= CloseDelegate;
			UIEventListener.Get(MemTopCancleBtn.gameObject).onClick	= CloseDelegate;
		}

		FModManager.GetInstance.PlaySoundUI(6012u);
	}

	/// <summary>
	/// Item layout on Type_6. It shows the item icon, an optional "+N" level, the item name colored
	/// by grade, and the body text. The CItem is also stored as the OK listener's parameter next to
	/// the OK delegate. Close, OkbtnReset and CloseDelegate_2 clear that parameter.
	/// </summary>
	public void					SetData(Common.ePopupBtnType btntype_, string title_,  string body_, CItem data_, UIEventListener.VoidDelegate okdelegate_ )
	{
		MemType0.SetActive(false);
		MemType1.SetActive(false);
		MemType2.SetActive(false);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(false);
		MemType6.SetActive(true);
		MemType8.SetActive(false);

		MemCharTexture_Type6 .gameObject.SetActive(false);	
		MemEnchantText_Type6 .gameObject.SetActive(false);
		MemItemTexture_Type6 .gameObject.SetActive(true);
		MemSkillTexture_Type6.gameObject.SetActive(false);

		MemOkBtn.gameObject.SetActive(true);
		MemCancleBtn.gameObject.SetActive(true);

		// With no item, only the texts are filled and the method returns. Button positions, the
		// go-inventory button and every listener keep their previous state.
		if( data_ == null )
		{
			MemTitle.text  = title_;
			MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
			MemBobyTwoText_Type6.text = body_;

			return;
		}

		// Weapons, armor and accessories show "+" and the level, so level 3 shows "+3" and level 0
		// shows nothing. Skill books clear the label. Any other item type leaves the label as the
		// last popup set it.
		switch( data_.BaseItem.Type )
		{
		case Common.eItemType.eWeapon:
		case Common.eItemType.eArmor:
		case Common.eItemType.eAccessory:
			if( 0 != (byte)data_.Level )
			{
				MemItemLevel_Type6.text = "+" + data_.Level.ToString();
			}
			else
			{
				MemItemLevel_Type6.text = string.Empty;
			}
			break;
		case Common.eItemType.eSkillBook:
			MemItemLevel_Type6.text = string.Empty;
			break;
		}
		
		// The icon is chosen by the item's IconNumber.
		MemItemTexture_Type6. sellectTextureNum = data_.BaseItem.IconNumber;

		// Single centered OK. The cancel text is also cleared in this branch.
		if( btntype_ == Common.ePopupBtnType.Type_Ok )
		{
			MemOkText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemCancleText.text = string.Empty;
			MemOkBtn.transform.localPosition = new Vector3( 0.0f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(false);
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenSoldier )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = SoldierInvenDelegate;
		}
		else if( btntype_ == Common.ePopupBtnType.Type_OKGoInvenItem )
		{
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(false);
			MemGoInvenBtn.gameObject.SetActive(true);
			UIEventListener.Get(MemGoInvenBtn.gameObject).onClick = ItemInvenDelegate;
		}
		else 
		{
			MemOkText.text     = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemCancleText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
			MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
			MemCancleBtn.gameObject.SetActive(true);
			MemGoInvenBtn.gameObject.SetActive(false);
		}

		MemTitle.text  = title_;

		// The square-bracket prefix is an NGUI color tag. Scroll-box grades get one color and
		// every other grade gets the other. The name is picked from BaseItem.Name by the current
		// MemStringType.
		if( data_.BaseItem.Grade != (uint)Common.eGradeType.eScrollBox )
		{
			MemBobyOneText_Type6.text = "[FFCE81]" + data_.BaseItem.Name[(int)CStringManager.MemStringType];
		}
		else
		{
			MemBobyOneText_Type6.text = "[4FB5E9]" + data_.BaseItem.Name[(int)CStringManager.MemStringType];
		}

	
		MemBobyTwoText_Type6.text = body_;

		// Without an OK delegate, OK uses CloseDelegate_2 and the parameter is cleared, so no item
		// from an earlier popup stays attached.
		if( okdelegate_ != null )
		{
			UIEventListener.Get(MemOkBtn.gameObject)	  .onClick = okdelegate_;
			UIEventListener.Get(MemOkBtn.gameObject)	  .parameter = data_;
		}
		else
		{
			UIEventListener.Get(MemOkBtn.gameObject)	  .onClick = CloseDelegate_2;
			UIEventListener.Get(MemOkBtn.gameObject)	  .parameter = null;
		}
		// Cancel and X both use CloseDelegate_2, which also clears the OK parameter when the popup
		// closes.
		UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate_2;
		UIEventListener.Get(MemCancleBtn.gameObject)  .onClick = CloseDelegate_2;
		MemQuestFlare.SetActive(false); 
	}

	/// <summary>
	/// Two-button layout with the body on Type_0 and the buttons from Type_8. The shared OK, cancel
	/// and go-inventory buttons are all hidden, so only the Type_8 pair and X respond.
	/// </summary>
	public void					SetData( string title_,  string body_, string oktext_, string cancletext_, UIEventListener.VoidDelegate okdelegate_, UIEventListener.VoidDelegate cancledelegate_ )
	{
		
		MemType0.SetActive(true);
		MemType1.SetActive(false);
		MemType2.SetActive(false);
		MemType3.SetActive(false);
		MemType4.SetActive(false);
		MemType5.SetActive(false);
		MemType6.SetActive(false);
		MemType8.SetActive(true);
		
		// These Type_6 children change while Type_6 itself is inactive, so nothing visible changes
		// here. The item overload sets them again when it runs.
		MemCharTexture_Type6 .gameObject.SetActive(false);	
		MemEnchantText_Type6 .gameObject.SetActive(false);
		MemItemTexture_Type6 .gameObject.SetActive(true);
		MemSkillTexture_Type6.gameObject.SetActive(false);
		
		MemOkBtn.transform.localPosition = new Vector3( -95f, MemOkBtn.transform.localPosition.y,  MemOkBtn.transform.localPosition.z );
		MemCancleBtn.gameObject.SetActive(true);
		// Both shared bottom buttons end hidden. Only the Type_8 pair is used.
		MemOkBtn.gameObject.SetActive(false);
		MemCancleBtn.gameObject.SetActive(false);

		MemBobyText_Type0.text  = body_;
		MemTitle.text = title_;
		MemGoInvenBtn.gameObject.SetActive(false);

		// Only string.Empty selects default string 836. A custom text keeps the label's current
		// font size, since fontSize is written only in the default branch.
		if( oktext_ != string.Empty )
		{
			MemType8_OkBtnText.text    = oktext_;
		}
		else
		{
			MemType8_OkBtnText.text = CSingleton<CStringManager>.GetInst.GetString( 836 );
			MemType8_OkBtnText.fontSize= CSingleton< CStringManager >.GetInst.GetStringSize( 836 );
		}

		if( cancletext_ != string.Empty )
		{
			MemType8_CaneclBtnText.text = cancletext_;
		}
		else
		{
			MemType8_CaneclBtnText.text = CSingleton<CStringManager>.GetInst.GetString( 842 );
			MemType8_CaneclBtnText.fontSize = CSingleton< CStringManager >.GetInst.GetStringSize( 842 );
		}

		// A missing delegate on either Type_8 button falls back to CloseDelegate.
		if( okdelegate_ != null )
		{
			UIEventListener.Get(MemType8_OkBtn.gameObject).onClick = okdelegate_;
		}
		else
		{
			UIEventListener.Get(MemType8_OkBtn.gameObject).onClick = CloseDelegate;
		}
		
		if( cancledelegate_ != null )
		{
			UIEventListener.Get(MemType8_CaneclBtn.gameObject).onClick	= cancledelegate_;
		}
		else
		{
			UIEventListener.Get(MemType8_CaneclBtn.gameObject).onClick	= CloseDelegate;
		}

		// X always closes in this layout, whatever cancel delegate is given.
		UIEventListener.Get(MemTopCancleBtn.gameObject).onClick = CloseDelegate;
		MemQuestFlare.SetActive(false); 
	}

	/// <summary>
	/// Clears the parameter on the OK button's listener so a stored object such as an item does not
	/// reach the next popup's OK handler. It returns quietly if the button or its object is
	/// unavailable.
	/// </summary>
	public void					OkbtnReset()
	{
		if( null == MemOkBtn )
		{
			return ;
		}
		if( null == MemOkBtn.gameObject )
		{
			return ;
		}
		UIEventListener.Get(MemOkBtn.gameObject).parameter = null;


	}

	/// <summary>
	/// Closes the window by its registered name and plays close sound 6022u outside two scenes. It
	/// then clears the OK parameter, which the item layout and Close rely on.
	/// </summary>
	void CloseDelegate_2(GameObject obj_, object data_)
	{
		INGUIWinMgr.GetInst.ClouseWindow("CPopup");
		// No close sound plays in the Path and Intro scenes.
		if( CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Path && 
		    CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Intro)
			FModManager.GetInstance.PlaySoundUI(6022u);

		// Cleared after the window closes, so the same handler can serve both cancel and OK in the
		// item layout.
		UIEventListener.Get(MemOkBtn.gameObject).parameter = null;
	}

	/// <summary>
	/// Same close and sound rule as CloseDelegate_2, but it leaves the OK button's parameter
	/// untouched. It is the default fallback handler in most layouts.
	/// </summary>
	void CloseDelegate(GameObject obj_, object data_)
	{

		INGUIWinMgr.GetInst.ClouseWindow("CPopup");
		if( CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Path && 
		    CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Intro)
			FModManager.GetInstance.PlaySoundUI(6022u);
	}

	/// <summary>
	/// Navigates to the inventory window position with argument 0. It does not call the window
	/// close itself.
	/// </summary>
	void SoldierInvenDelegate(GameObject obj_, object data_)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.NaviState( Common.eNaviPosType.eInventory_Window, 0 );
	}

	/// <summary>
	/// Same navigation call, targeting the inventory's equipment tab.
	/// </summary>
	void ItemInvenDelegate(GameObject obj_, object data_)
	{
		CSingleton<CGUINaviPopupMgr>.GetInst.NaviState( Common.eNaviPosType.eInventory_Window_EquipTap, 0 );
	}

	/// <summary>
	/// No per-frame work. All state changes happen in Open, Close, SetData and the click handlers.
	/// </summary>
	public	override void			Update()
    {
	}
}
