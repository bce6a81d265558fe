// Stand-in for the Fenvirio SDK's listeners: FenvirioSDKListener takes the SDK's answers and keeps
// the login type the game reads; FenvirioSDKEventListener is the engine object the SDK settings
// object adds for the SDK's messages, which the stand-in sends through SdkAnswerDispatcher instead.
using UnityEngine;

public static class FenvirioSDKListener
{
	/// <summary>0 when nobody is signed in, 2 for a guest (as the game reads it).</summary>
	public static int LoginType
	{
		get { return PublisherStandIn.LoginType; }
	}

	/// <summary>
	/// Answer to the login view. A login made to link a guest account sends the link to the
	/// server; otherwise the new id becomes the player's. A failure ends the attempt.
	/// </summary>
	public static void onLogin(bool success, string userKey)
	{
		CSDKInfoManager sdkInfo = CSingleton<CSDKInfoManager>.GetInst;
		bool accountLink = sdkInfo.MemAccountLink;
		sdkInfo.MemAccountLink = false;
		if (!success)
		{
			Debug.Log("[FenvirioSDKListener] login failed: not signed in");
			CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = false;
			return;
		}

		CSingleton<CPlayerManager>.GetInst.MemPlayerData.FenvirioID = userKey;
		if (accountLink)
			CSingleton<ServerManager>.GetInst.SendAccountLink(userKey);
		else
			CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = false;
	}

	public static void onLogout()
	{
		Debug.Log("[FenvirioSDKListener] logged out");
	}
}

public class FenvirioSDKEventListener : MonoBehaviour
{
}
