// Stand-in for the Actoz SDK's Android settings object (normally placed in the first scene): made
// on first use when no scene placed one.
using UnityEngine;

public class ActozSDKAndroidManager : MonoBehaviour
{
	public ActozCommon.GameMarketId MarketId = ActozCommon.GameMarketId.GOOGLE_PLAY;

	private static ActozSDKAndroidManager s_Instance;

	public static ActozSDKAndroidManager instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new GameObject("ActozSDKAndroidManager").AddComponent<ActozSDKAndroidManager>();
				DontDestroyOnLoad(s_Instance.gameObject);
			}
			return s_Instance;
		}
	}
}
