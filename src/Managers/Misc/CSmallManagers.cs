using UnityEngine;

/// <summary>
/// The platform SDK's state the title and settings windows share: whether the account was linked
/// and whether the SDK's popup is open.
/// </summary>
public class CSDKInfoManager : CSingleton<CSDKInfoManager>
{
	public bool MemAccountLink = false;
	public bool MemPopupOpen = false;
}

/// <summary>
/// Test cheats: invincible allies, item and soldier names shown as codes, and the cheat requests
/// sent through the server connection.
/// </summary>
public class CCheatManager : CSingleton<CCheatManager>
{
	public bool MemInvincible = false;
	public bool MemName_NotCode = false;

	public CServerConverter MemServer
	{
		get { return CSingleton<ServerManager>.GetInst.MemServer; }
	}

	public void SendInitRoulette_Cheat()
	{
		MemServer.GetClient.SendInitRoulette_Cheat();
	}
}

/// <summary>
/// The help window's pages.
/// </summary>
public class CHelpSystemManager : CSingleton<CHelpSystemManager>
{
	public enum eHelpType
	{
		MercenaryBoard,
	}
}
