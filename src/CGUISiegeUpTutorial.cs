/*
 * Tutorial copy of the lobby's siege-upgrade menu button. Init gives its 04_SiegeUpgrade button
 * parameter 4 and the main menu's open delegate, so a click goes through the lobby menu's own
 * handler. LanguageSetting labels it with string 1577 and its size, and Open clears the main
 * menu's shop sign.
 */
using UnityEngine;

public class CGUISiegeUpTutorial : INGUIWin
{
	public CGUISiegeUpTutorial()
	{
		
	}
		
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{		
        GameObject _MenuBtn = MemWin.transform.FindChild("04_SiegeUpgrade").gameObject;
        UIEventListener.Get(_MenuBtn).parameter = 4;
        // The current scene is cast to CFrameLobby, so Init must run while the lobby is the active
        // scene or the cast throws.
        UIEventListener.VoidDelegate _clickBtn = ((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainMenu().GetMenuOpenDelegate();
        UIEventListener.Get(_MenuBtn).onClick = _clickBtn;

		base.Init();
	}
	public override void LanguageSetting()
	{
        GameObject _MenuBtn = MemWin.transform.FindChild("04_SiegeUpgrade").gameObject;
        _MenuBtn.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1577);
        _MenuBtn.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1577);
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
