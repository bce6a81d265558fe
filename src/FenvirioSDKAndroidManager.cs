/*
 * Supplies the values the binding reads. The core fields feed initCore, and payMarketId chooses
 * which store's block initPay sends. Awake keeps the first instance across scene loads and
 * attaches FenvirioSDKEventListener to it. Any later copy is destroyed.
 */
using UnityEngine;

/// <summary>
/// Inspector settings read by FenvirioSDKAndroidBinding.initCore and initPay. Only one instance
/// survives.
/// </summary>
public class FenvirioSDKAndroidManager : MonoBehaviour
{
	/**
	 * Core
	 */
	public string GAME_ID;
	/// <summary>
	/// Enum values are cast to int before being sent to Java.
	/// </summary>
	public FenvirioCommon.GameOrientation fenvirioOrientation = FenvirioCommon.GameOrientation.portrait;
	public FenvirioCommon.GameLanguage fenvirioLanguage;
	public FenvirioCommon.GamePlatformId fenvirioPlatformId;
	public FenvirioCommon.GameMarketId MarketId = FenvirioCommon.GameMarketId.GOOGLE_PLAY;
	public bool IS_DEBUG;
	public bool IS_LIVE;
	public int PUBLISH_ID;
	
	/**
	 * Pay
	 */
	public FenvirioCommon.PayMarketId payMarketId = FenvirioCommon.PayMarketId.GOOGLE_PLAY;

	//GooglePlay
	public string GooglePlayAppCode;
	public string GooglePlayApiPublicKey;
	public bool GooglePlayIsTestPay;
	public bool GooglePlayIsSaveEnabled;
	public string GooglePlayProducts;
	
	//T Store
	public string TStoreAppCode;
	public bool TStoreIsTestPay;
	public bool TStoreIsSaveEnabled;
	public string TStoreProducts;
	
	//N Store
	public string NStoreAppCode;
	/// <summary>
	/// initPay sends NStoreTestIapKey when NStoreIsTestPay is true, and NStoreRealIapKey otherwise.
	/// </summary>
	public string NStoreTestIapKey;
	public string NStoreRealIapKey;
	public bool NStoreIsTestPay;
	public bool NStoreIsSaveEnabled;
	public string NStoreProducts;
	
	//Amazon
	public string AmazonStoreAppCode;
	public bool AmazonStoreIsTestPay;
	public bool AmazonStoreIsSaveEnabled;
	public string AmazonStoreProducts;
	/**
	 * Singleton
	 */
	public static FenvirioSDKAndroidManager instance = null;

	void Awake ()
	{
		if(instance != null)
		{
			// The whole GameObject of a duplicate is destroyed, not just this component, so other
			// components on that object are lost too.
			Destroy(gameObject);
		}
		else
		{
			instance = this;
			// The listener is added only to the surviving instance, so exactly one is attached.
			gameObject.AddComponent<FenvirioSDKEventListener>();
			DontDestroyOnLoad(gameObject);
		}
	}
}
