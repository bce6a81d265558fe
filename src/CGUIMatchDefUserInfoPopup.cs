/*
 * Shows a popup with the level and name of the other user in one stored match record. Init looks
 * up its labels and icon textures under MemWin and hooks the close button. Open(object) then takes
 * a record index, writes the name line and opens the window, so Init has to have run before it.
 * The close button plays the cancel sound and asks the window manager to close this window by its
 * class name.
 */
using UnityEngine;

public class CGUIMatchDefUserInfoPopup : INGUIWin
{
	UILabel MemTitle;
	GameObject MemXBtn;

	UILabel MemUserName;

	UITexture[,] MemSoldierIcon = new UITexture[2,5];
	UILabel[,] MemSoldierEnchant = new UILabel[2,5];
	UILabel[,] MemSoldierLevel = new UILabel[2,5];

	UITexture[] MemUnitIcon = new UITexture[4];
	UILabel[] MemUnitEnchant = new UILabel[4];
	
	int MemTouchIndex;

	public CGUIMatchDefUserInfoPopup()
	{

	}
	
	public override bool BeforeLoading ()
	{
		return true;
	}
	
	public override void Init ()
	{
		MemTitle =  MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
		MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;

		MemUserName = MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();

		UIEventListener.Get(MemXBtn).onClick = ClouseBtn;
		
		// The outer index picks the Char_ group, numbered from 1, and the inner one the icon,
		// numbered from 0, so i = 0, j = 2 finds Body/Char_1/Char_Icon2.
		for(int i = 0; i < MemSoldierIcon.GetLength(0); ++i)
		{
			for(int j = 0; j < MemSoldierIcon.GetLength(1); ++j)
			{
				MemSoldierIcon[i,j] = MemWin.transform.FindChild("Body/Char_"+ (i + 1) +"/Char_Icon"+ j).GetComponent<UITexture>();

				MemSoldierEnchant[i,j] = MemSoldierIcon[i,j].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
				MemSoldierLevel[i,j] = MemSoldierIcon[i,j].transform.FindChild("Level_Text").GetComponent<UILabel>();
			}
		}
		
		for(int i = 0; i < MemUnitIcon.Length; ++i)
		{
			MemUnitIcon[i] = MemWin.transform.FindChild("Body/Siege/Siege_Icon"+ i ).GetComponent<UITexture>();
			MemUnitEnchant[i]  = MemUnitIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
		}
		
		
		base.Init ();
	}
	
	public override void LanguageSetting ()
	{
		MemTitle.text 					= CSingleton<CStringManager>.GetInst.GetString(479);
		MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(479);
	}
	
	public override void Open ()
	{
		base.Open ();
	}
	
	public override void Open (object value_)
	{
		// The caller passes the index of a record in CMatchData's MemRecordData as a boxed int;
		// anything else makes the cast throw before the window opens.
		MemTouchIndex 	= (int) value_;
		SelectSoldierData();
		
		Open();
	}
	
	void SelectSoldierData()
	{
		SMatchRecord record = CSingleton<CMatchData>.GetInst.MemRecordData[MemTouchIndex];
		
		MemUserName.text =	"Lv."+ record.AnotherUser_Level +" "+  record.username;
	}
	
	public override void Update ()
	{
	
	}
	
	public override void HideWindow (bool State_)
	{
		base.HideWindow (State_);
	}
	
	public override void Close ()
	{
		base.Close ();
	}
	
	public override void Destroy ()
	{
		base.Destroy ();
	}
	
	void ClouseBtn(GameObject ptr_, object obj_)
	{
		FModManager.GetInstance.PlaySoundUI((uint)Common.eSoundUI.BTN_CANCLE);
		INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchDefUserInfoPopup");
	}
}
