// Stand-in for the Actoz SDK's listener object: the engine object the SDK answers through. It keeps
// what the game reads (which login kinds are offered, the push token) and hands each answer on to
// the title, the player data and ServerManager as the game expects.
using UnityEngine;

public class ActozSDKListener : MonoBehaviour
{
	/// <summary>Guest login is offered.</summary>
	public static bool isGuest = false;

	/// <summary>Member (Actoz account) login is offered.</summary>
	public static bool isActoz = false;

	/// <summary>The push token; empty, as push is not registered anywhere.</summary>
	public static string pushToken = string.Empty;

	private static ActozSDKListener instance;

	public static ActozSDKListener GetInstance()
	{
		if (instance == null)
		{
			instance = new GameObject("ActozSDKListener").AddComponent<ActozSDKListener>();
			DontDestroyOnLoad(instance.gameObject);
		}
		return instance;
	}

	/// <summary>
	/// Answer to Auth.initAuth: the login kinds offered and, when a session is still open, its key.
	/// The SDK's own popups are over, so the title may go on.
	/// </summary>
	public void onInitAuth(bool guestOffered, bool memberOffered, bool signedIn, string userKey)
	{
		isGuest = guestOffered;
		isActoz = memberOffered;
		CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID = signedIn ? userKey : string.Empty;

		CFrameTitle title = CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle;
		if (title != null)
		{
			title.MemActozPopupEnd = true;
			if (!signedIn)
				title.TryLogin = false;
		}
		CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = false;
		CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
	}

	/// <summary>
	/// Answer to a login view: on success the account key becomes the game's login id and the
	/// login window closes; on failure the title stays where it is for another try.
	/// </summary>
	public void onLogin(bool success, string userKey)
	{
		CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = false;
		CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

		CFrameTitle title = CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle;
		if (!success)
		{
			Debug.Log("[ActozSDKListener] login failed: not signed in");
			if (title != null)
				title.TryLogin = false;
			return;
		}

		CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID = userKey;
		if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CNGUIActozLogin"))
			INGUIWinMgr.GetInst.ClouseWindow("CNGUIActozLogin");
	}

	/// <summary>
	/// Answer to Pay.pay: a paid purchase goes to the server for verification with its receipt;
	/// an unpaid one ends the purchase.
	/// </summary>
	public void onPay(bool success, string receipt)
	{
		if (success)
		{
			CSingleton<ServerManager>.GetInst.SendPayVerification(receipt);
			return;
		}
		Debug.Log("[ActozSDKListener] payment not made");
		CSingleton<ServerManager>.GetInst.m_TryBuyCash = false;
		CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
	}
}
