/*
 * Wraps a lobby menu under a given GameObject for tutorial use. Init caches seven buttons and
 * their labels by child path and fills the labels from the string manager, so it must run before
 * any other call. The caller shares one click handler across the buttons, telling them apart by an
 * int parameter stored on each button's event listener, and UIRenew shows or hides each button for
 * the current step. Open and Close only toggle the root object, and Update does nothing.
 */
using UnityEngine;

public class CGUITutoria_LobbyWin 
{
	private GameObject		MemWin;
	
	private UIButton		MemDungeonBtn;
	private UIButton		MemTwonBtn;
	private UIButton		MemBattleBtn;
	private UIButton		MemTowerBtn;
	private UIButton		MemSoldierUpGradeBtn;
	private UIButton		MemInventoryBtn;
	private UIButton		MemWeekDunBtn;
	
	private UILabel			MemDungeonBtnText;
	private UILabel			MemTwonBtnText;
	private UILabel			MemBattleBtnText;
	private UILabel			MemTowerBtnText;
	private UILabel			MemSoldierUpGradeBtnText;
	private UILabel			MemInventoryBtnText;
	private UILabel			MemWeekDunBtnText;

	public void Init(GameObject  obj_)
	{
		// Close checks this reference for null and so can be called before Init; Open does not
		// check it.
		MemWin 				= obj_;

		// Paths are relative to obj_: the dungeon, town, battle, tower and week dungeon buttons
		// sit under BattleMenu, while upgrade and inventory sit under MainMenu.
		MemDungeonBtn 		= MemWin.transform.FindChild( "BattleMenu/DungeonEnterBtn"  ).GetComponent<UIButton>();
		MemTwonBtn    		= MemWin.transform.FindChild( "BattleMenu/TownEnterBtn"  	).GetComponent<UIButton>();
		MemBattleBtn  		= MemWin.transform.FindChild( "BattleMenu/BattleEnterBtn"   ).GetComponent<UIButton>();
		MemTowerBtn   		= MemWin.transform.FindChild( "BattleMenu/TowerEnterBtn"  	).GetComponent<UIButton>();
		
		// Each label is a child named Label under its button, so hiding a button in UIRenew hides
		// its label too.
		MemDungeonBtnText 	= MemWin.transform.FindChild( "BattleMenu/DungeonEnterBtn/Label"  ).GetComponent<UILabel>();
		MemTwonBtnText    	= MemWin.transform.FindChild( "BattleMenu/TownEnterBtn/Label"  	).GetComponent<UILabel>();
		MemBattleBtnText  	= MemWin.transform.FindChild( "BattleMenu/BattleEnterBtn/Label"   ).GetComponent<UILabel>();
		MemTowerBtnText   	= MemWin.transform.FindChild( "BattleMenu/TowerEnterBtn/Label"  	).GetComponent<UILabel>();
		
		MemSoldierUpGradeBtn  	= MemWin.transform.FindChild( "MainMenu/UpGrade"       ).GetComponent<UIButton>();
		MemInventoryBtn   		= MemWin.transform.FindChild( "MainMenu/Inven"       	).GetComponent<UIButton>();
		MemWeekDunBtn			= MemWin.transform.FindChild( "BattleMenu/WeekDungeonBtn"  ).GetComponent<UIButton>();
		
		MemSoldierUpGradeBtnText  	= MemWin.transform.FindChild( "MainMenu/UpGrade/Label"       	   ).GetComponent<UILabel>();
		MemInventoryBtnText   		= MemWin.transform.FindChild( "MainMenu/Inven/Label"       	  	   ).GetComponent<UILabel>();
		MemWeekDunBtnText			= MemWin.transform.FindChild( "BattleMenu/WeekDungeonBtn/Label"    ).GetComponent<UILabel>();

		TextSetting();
	}

	public void Open()
	{
		MemWin.SetActive(true);			
	}
	
	public void Close()
	{
		if( null != MemWin )
			MemWin.SetActive(false);
	}

	public void Update()
	{
		
	}

	/// <summary>
	/// The labels take string ids 57 to 63 in the order dungeon, town, battle, tower, soldier
	/// upgrade, inventory, week dungeon.
	/// </summary>
	private void TextSetting()
	{
		MemDungeonBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(57);
		MemTwonBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(58);
		MemBattleBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(59);
		MemTowerBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(60);
		MemSoldierUpGradeBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(61);
		MemInventoryBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(62);
		MemWeekDunBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(63);
	}

	/// <summary>
	/// All five battle menu buttons get the same handler, and the int stored on each listener lets
	/// it tell them apart; e.g. with dungeonbtn_ 1 and towerbtn_ 4 it can branch on 1 or 4.
	/// Assigning onClick replaces any handler set earlier on these buttons.
	/// </summary>
	public void ObjectBtnSetting( UIEventListener.VoidDelegate btn_,  int dungeonbtn_, int twonbtn_, int battlebtn_, int towerbtn_, int weekdunbtn_  )
	{
		UIEventListener.Get(MemDungeonBtn.gameObject).parameter 	= dungeonbtn_;
		UIEventListener.Get(MemTwonBtn.gameObject).parameter  		= twonbtn_;
		UIEventListener.Get(MemBattleBtn.gameObject).parameter  	    = battlebtn_;
		UIEventListener.Get(MemTowerBtn.gameObject).parameter  		= towerbtn_;
		UIEventListener.Get(MemWeekDunBtn.gameObject).parameter		= weekdunbtn_;
		
		UIEventListener.Get(MemDungeonBtn.gameObject).onClick   	   = btn_;
		UIEventListener.Get(MemTwonBtn.gameObject).onClick    	       = btn_;
		UIEventListener.Get(MemBattleBtn.gameObject).onClick    	   = btn_;
		UIEventListener.Get(MemTowerBtn.gameObject).onClick    		   = btn_;
		UIEventListener.Get(MemWeekDunBtn.gameObject).onClick    	   = btn_;
	}

	/// <summary>
	/// Works like ObjectBtnSetting for the two main menu buttons, again replacing any earlier
	/// onClick.
	/// </summary>
	public void MenuBtnSerring( UIEventListener.VoidDelegate btn_, int soldierupgrade_, int inventory_ )
	{


		UIEventListener.Get(MemSoldierUpGradeBtn.gameObject).parameter 	= soldierupgrade_;
		UIEventListener.Get(MemInventoryBtn.gameObject).parameter  		= inventory_;

		UIEventListener.Get(MemSoldierUpGradeBtn.gameObject).onClick   	   = btn_;
		UIEventListener.Get(MemInventoryBtn.gameObject).onClick    	       = btn_;
	}

	/// <summary>
	/// Each flag sets one button's active state, so every call decides all seven buttons at once; a
	/// caller that wants to change one button must still pass the current state of the other six.
	/// </summary>
	public void UIRenew( bool dungeonbtn_, bool twonbtn_, bool battlebtn_, bool towerbtn_, bool soldierbtn_, bool invenbtn_, bool weekdunbtn_ )
	{
		MemDungeonBtn.gameObject.SetActive( dungeonbtn_ );
		MemTwonBtn.gameObject.SetActive( twonbtn_ );
		MemBattleBtn.gameObject.SetActive( battlebtn_ );
		MemTowerBtn.gameObject.SetActive( towerbtn_ );
		MemSoldierUpGradeBtn.gameObject.SetActive( soldierbtn_ );
		MemInventoryBtn.gameObject.SetActive( invenbtn_ );
		MemWeekDunBtn.gameObject.SetActive( weekdunbtn_ );
		
		
	}


}
