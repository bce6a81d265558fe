using UnityEngine;

public partial class ServerManager
{
	/// <summary>
	/// OK of the kick-out popups: the account was thrown out (or the server goes down), so the
	/// game closes.
	/// </summary>
	public void KickOutDelegate(GameObject obj_, object data_)
	{
		CSingleton<CPopupManager>.GetInst.ClosePopup();
		Application.Quit();
	}

	/// <summary>
	/// OK of the update-required popups: opens the game's store page to update, and closes the game.
	/// </summary>
	public void PlaystoreURL(GameObject obj_, object data_)
	{
		Application.OpenURL(CSingleton<CStringManager>.GetInst.GetString(2814));
		Application.Quit();
	}
}
