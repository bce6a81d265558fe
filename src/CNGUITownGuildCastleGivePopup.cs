/*
 * Lets the player donate gold to the guild. Update shows a hint label only while the amount input
 * is empty. The OK button rejects amounts under 1000 or above the player's current gold with a
 * message popup; otherwise it sends the donation request to the server. The input is cleared on
 * open, on close, on the close button and after a send.
 */
using UnityEngine;

public class CNGUITownGuildCastleGivePopup : INGUIWin
{
	GameObject	MemCloseBtn;
	UILabel		MemTItleText;
	UILabel		MemGoldText;
	UILabel		MemInputEmptyText;
	UIInput		MemInput;
	UISprite	MemGoldIcon;
	GameObject	MemBtn;
	UILabel		MemBtnText;
	
	public CNGUITownGuildCastleGivePopup()
	{}
	
	public override bool BeforeLoading()
	{	
		return base.BeforeLoading();
	}
	
	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = this.BtnDelegate;
		
		MemTItleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		MemInputEmptyText = MemWin.transform.FindChild("Body/Money/Label_Info").GetComponent<UILabel>();
		MemGoldText = MemWin.transform.FindChild("Body/Money/Label_Money").GetComponent<UILabel>();
		MemGoldIcon = MemWin.transform.FindChild("Body/Money/Label_Money/Gold").GetComponent<UISprite>();
		MemBtn = MemWin.transform.FindChild("Body/Btn_OK").gameObject;
		MemBtnText = MemWin.transform.FindChild("Body/Btn_OK/Label").GetComponent<UILabel>();
		
		UIEventListener.Get(MemBtn).parameter = "give";
		UIEventListener.Get(MemBtn).onClick = this.BtnDelegate;
		
		MemInput = MemWin.transform.FindChild("Body/Money/BG").GetComponent<UIInput>();
		
		base.Init();
	}
	
	public override void Open()
	{				
		// Clears any amount typed during a previous opening, so the hint label shows again.
		MemInput.value = string.Empty;
		base.Open();
	}
	
	public override void Close()
	{	
		MemInput.value = string.Empty;
		base.Close();
	}
	
	public override void Update()
	{	
		if(MemInput.value != string.Empty)
		{
			MemInputEmptyText.gameObject.SetActive(false);
		}
		else
		{
			MemInputEmptyText.gameObject.SetActive(true);
		}		
	}
	
	/// <summary>
	/// Plays the click sound, then dispatches on the parameter string set in Init for the close and
	/// OK buttons.
	/// </summary>
	void	BtnDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		switch(data_.ToString())
		{
		case "close":

			MemInput.value = string.Empty;
			INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
			break;		
		
		case "give":	

			// With an empty input, pressing OK does nothing.
			if(MemInput.value != string.Empty)
			{
				int p = int.Parse(MemInput.value);

				// The minimum is 1000: 999 is rejected with a popup, while 1000 goes on to the
				// gold check.
				if(p<1000)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2035),CSingleton<CStringManager>.GetInst.GetString(836));
					return;
				}
				
				// An amount equal to the player's gold passes; only a larger amount is rejected.
				if(CSingleton<CPlayerManager>.GetInst.PlayerGold < p)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2036),CSingleton<CStringManager>.GetInst.GetString(836));
					return;
				}

				CSingleton<ServerManager>.GetInst.SendGuildGiveGold(p);
				// Clears the input after sending; the popup itself stays open.
				MemInput.value = string.Empty;
			}
			break;
		}
	}

	public override void LanguageSetting()
	{
		MemTItleText.text = CSingleton<CStringManager>.GetInst.GetString(2029);
		MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2029);
		
		MemInputEmptyText.text = CSingleton<CStringManager>.GetInst.GetString(2030);
		MemInputEmptyText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2030);
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2031);
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2031);
		
		base.LanguageSetting();
	}
}
