/*
 * Tutorial copy of the lobby's shop menu button. Init gives its 07_Shop button parameter 6 and the
 * main menu's own open delegate, so a click runs the same handler the lobby menu uses.
 * LanguageSetting labels the button with string 606 and its size, and Open clears the main menu's
 * shop sign.
 */
using UnityEngine;

public class CGUIShopTutorial : INGUIWin
{
	public CGUIShopTutorial()
	{
		
	}
		
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{
        GameObject _MenuBtn = MemWin.transform.FindChild("07_Shop").gameObject;
        UIEventListener.Get(_MenuBtn).parameter = 6;
        // The current scene is cast to CFrameLobby, so Init must run while the lobby scene is
        // active or the cast throws.
        UIEventListener.VoidDelegate _clickBtn = ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainMenu().GetMenuOpenDelegate();
        UIEventListener.Get(_MenuBtn).onClick = _clickBtn;

		base.Init();
	}
	public override void LanguageSetting()
	{
        GameObject _MenuBtn = MemWin.transform.FindChild("07_Shop").gameObject;
        _MenuBtn.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(606);
        _MenuBtn.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(606);
	}
	public override void Open()
	{
        ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainMenu().SetShopSign(false);

		base.Open();
	}
	public override void Close()
	{
		base.Close();
	}
	public override void Destroy()
	{
		base.Destroy();
	}
	public override void Update()
	{
	
	}
}
