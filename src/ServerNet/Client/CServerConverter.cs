using UnityEngine;

/// <summary>
/// Sits on the scene object "ServerManager": connects to the game server named by the build
/// setting (PlayerPrefs "GameServerIP"/"GameServerPort") and, each frame, hands the frames the
/// socket received to ServerManager.RecivePacket on the game's thread.
/// </summary>
public class CServerConverter : MonoBehaviour
{
	private CServerClient MemClient = new CServerClient();

	public CServerClient GetClient
	{
		get { return MemClient; }
	}

	void Awake()
	{
		// ServerManager sends through the converter of the scene it runs in.
		CSingleton<ServerManager>.GetInst.SerchServerObj();
	}

	public void SocketConnect()
	{
		CSingleton<CBuildSettingManger>.GetInst.Init();
		string ip = CSingleton<CBuildSettingManger>.GetInst.GetIP();
		int port = CSingleton<CBuildSettingManger>.GetInst.GetPort();
		Debug.Log("Connect " + ip + ":" + port);
		MemClient.Connect(ip, port);
	}

	void Update()
	{
		byte[] frame;
		while ((frame = MemClient.PopReceived()) != null)
		{
			CSingleton<ServerManager>.GetInst.RecivePacket(frame);
		}
	}

	void OnDestroy()
	{
		MemClient.SocketDisconnect();
	}
}
