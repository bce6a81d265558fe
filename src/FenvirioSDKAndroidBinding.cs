/*
 * Wraps static calls into an Android plugin class and its nested Core, InGameSP, Pay, Auth and
 * Push classes through AndroidJavaClass, behind a lazily created singleton that survives scene
 * loads. Awake opens only the plugin and Core handles. initCore reads its settings from
 * FenvirioSDKAndroidManager.instance, starts the native core with the current activity, sends the
 * debug and live flags, and then opens the other four handles. initCore must therefore run before
 * any in-game, pay, auth or push call. OnDestroy disposes every handle it holds.
 */
using UnityEngine;

public class FenvirioSDKAndroidBinding : MonoBehaviour
{
	#region singleton

	//인스턴스
	private static FenvirioSDKAndroidBinding instance;

	private AndroidJavaClass mSDKClass;
	private AndroidJavaClass mCoreClass;
	/// <summary>
	/// These handles stay null until initCore runs. The in-game and pay wrappers check for null, so
	/// before initCore they quietly do nothing.
	/// </summary>
	private AndroidJavaClass mInGameClass;
	private AndroidJavaClass mPayClass;
	private AndroidJavaClass mAuthClass;
	private AndroidJavaClass mPushClass;

	private static string Tag = "[FenvirioSDKAndroidBinding]";
	/// <summary>
	/// Nested Java classes are reached by appending $Name, the binary-name form AndroidJavaClass
	/// needs for inner classes.
	/// </summary>
	private static string sdkClassName = "com.fenvirio.sdk.FenvirioSDKUnityPlugin";

	private static void logD(string msg)
	{
		Debug.Log(Tag + msg);
	}

	//인스턴스 반환
	public static FenvirioSDKAndroidBinding getInstance ()
	{
		// Awake runs inside AddComponent, so the Core handle already exists when the new instance
		// is returned. Awake does not set instance, so only an object created here is ever
		// returned.
		if ( instance == null )
		{
			//새로운 게임오브젝트를 만들고 FenvirioSDKAndroidBinding 스크립트 적용(유니티 메시지를 받을 게임 오브젝트)
			instance = new GameObject ("FenvirioSDKAndroidBinding").AddComponent<FenvirioSDKAndroidBinding>();
		}
		return instance;
	}
	
	//씬이 로드되어서 오브젝트가 생성될 때 
	void Awake ()
	{
		//씬이 변경되고 파괴되지 않게 설정
		DontDestroyOnLoad(this.gameObject);
		
		mSDKClass 	= new AndroidJavaClass (sdkClassName);
		mCoreClass 	= new AndroidJavaClass (sdkClassName + "$Core");
	}

	void OnDestroy()
	{
		// Each handle is disposed and set to null, so any null-checked wrapper called afterwards
		// does nothing.
		if(mSDKClass != null)
		{
			mSDKClass.Dispose();
			mSDKClass = null;
		}

		if(mCoreClass != null)
		{
			mCoreClass.Dispose();
			mCoreClass = null;
		}

		if(mInGameClass != null)
		{
			mInGameClass.Dispose();
			mInGameClass = null;
		}
		
		if(mPayClass != null)
		{
			mPayClass.Dispose();
			mPayClass = null;
		}
		
		if(mAuthClass != null)
		{
			mAuthClass.Dispose();
			mAuthClass = null;
		}

		if(mPushClass != null)
		{
			mPushClass.Dispose();
			mPushClass = null;
		}
	}

	#endregion

	#region core

	public void initCore()
	{
		logD ("[initCore]");
		// FenvirioSDKAndroidManager must have run its Awake first, or mgr is null here.
		FenvirioSDKAndroidManager mgr = FenvirioSDKAndroidManager.instance;
		// The using block disposes the UnityPlayer class handle once the call is done.
		// currentActivity is looked up again on every initCore call.
		using( AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			// Argument order and types must match the Java method. GAME_ID goes through int.Parse,
			// which throws if it is empty or not numeric. Enums are sent as ints, except the
			// language, which is sent as its enum name.
			mCoreClass.CallStatic("initCore", 
			                      unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"),
			                      int.Parse(mgr.GAME_ID),
			                      (int)mgr.fenvirioOrientation,
			                      mgr.fenvirioLanguage.ToString(),
			                      (int)mgr.fenvirioPlatformId,
			                      (int)mgr.MarketId,
			                      mgr.PUBLISH_ID
			);
			
			setDebug(mgr.IS_DEBUG);
			setLive(mgr.IS_LIVE);

			// Because of these null checks, calling initCore again reuses the existing handles,
			// although the native initCore is still invoked each time.
			if(mInGameClass == null)
			{
				mInGameClass= new AndroidJavaClass (sdkClassName+"$InGameSP");
			}

			if(mPayClass == null)
			{
				mPayClass	= new AndroidJavaClass (sdkClassName + "$Pay");
			}
			
			if(mAuthClass == null)
			{
				mAuthClass	= new AndroidJavaClass (sdkClassName + "$Auth");
			}
			
			if(mPushClass == null)
			{
				mPushClass	= new AndroidJavaClass (sdkClassName + "$Push");
			}
		}
	}

	public void setUserInfo(string userKey,string userId, int worldCode, int serverCode, long charKey)
	{
		logD ("[setUserInfo] userKey="+userKey+"userId="+userId+",worldCode=" + worldCode + ",serverCode=" + serverCode + ",charKey=" + charKey);

		if(mCoreClass != null)
		{
			// AndroidJavaClass builds the JNI signature from the argument types, so a long charKey
			// is sent as a Java long parameter.
			mCoreClass.CallStatic("setUserInfo",userKey,userId, worldCode,serverCode,charKey);
		}
	}

	// supports a string charKey
	public void setUserInfo(string userKey,string userId, int worldCode, int serverCode, string charKey)
	{
		logD ("[setUserInfo] userKey="+userKey+"userId="+userId+",worldCode=" + worldCode + ",serverCode=" + serverCode + ",charKey=" + charKey);

		if(mCoreClass != null)
		{
			// A string charKey is sent as a java.lang.String parameter instead, which needs a
			// matching Java overload.
			mCoreClass.CallStatic("setUserInfo",userKey,userId, worldCode,serverCode,charKey);
		}
	}

	public void setLanguage(string language)
    {
        logD("[setLanguage]language=" + language);
        if (mCoreClass != null)
        {
            mCoreClass.CallStatic("setLanguage", language);
        }
    }

    public void setDebug(bool isDebug)
	{
		logD ("[setDebug]isDebug=" + isDebug);
		
		if(mCoreClass != null)
		{
			mCoreClass.CallStatic("setDebug", isDebug);
		}
	}
	
	/// <summary>
	/// This is private, so the live flag is only ever sent by initCore, taken from IS_LIVE.
	/// </summary>
	private void setLive(bool isLive)
	{
		logD ("[setLive]isLive=" + isLive);
		
		if(mCoreClass != null)
		{
			mCoreClass.CallStatic("setLive", isLive);
		}
	}

	public string getStringPlayerPrefs(string group, string key)
	{
		logD("[getStringPlayerPrefs]group=" + group + ", key=" + key);
		// Returns an empty string rather than null when the Core handle is missing.
		string value = string.Empty;
		
		if(mCoreClass != null)
		{
		    value = mCoreClass.CallStatic<string>("getStringPlayerPrefs", group, key);
		}
		return value;
	}
	public void setNationCodeForTest(string nationCode)
	{
		logD("[setNationCodeForTest]nationCode=" + nationCode );
		if(mCoreClass != null)
		{
			// The Java method called is setNationCode.
			mCoreClass.CallStatic("setNationCode" , nationCode );
		}
	}

	public void requestPermissions(int requestCode, string[] permission, string description, string descriptionButton)
	{
		// The log reads permission[0] before the null check, so a null or empty array throws
		// before anything reaches Java.
		logD("[requestPermissions]resultCode=" + requestCode + ",permission=" + permission[0] + "...,description=" + description + ",descriptionButton=" + descriptionButton);
		
		if(mCoreClass != null)
		{
			mCoreClass.CallStatic("requestPermissions", requestCode, permission, description, descriptionButton);
		}
	}
	#endregion

	#region pay

	public void initPay()
	{
		FenvirioSDKAndroidManager mgr = FenvirioSDKAndroidManager.instance;
		if(mPayClass != null)
		{
			// These defaults are sent if payMarketId matches no case: the Google Play id, an empty
			// app code and key, test pay on, and saving off.
			FenvirioCommon.PayMarketId payMarketId = FenvirioCommon.PayMarketId.GOOGLE_PLAY;
			string appCode = string.Empty;
			string iapKey = string.Empty;
			bool isTestPay = true;
			bool isSaveEnabled = false;
			
			switch(mgr.payMarketId)
			{
			case FenvirioCommon.PayMarketId.GOOGLE_PLAY:
				payMarketId = FenvirioCommon.PayMarketId.GOOGLE_PLAY;
				appCode = mgr.GooglePlayAppCode;
				iapKey = mgr.GooglePlayApiPublicKey;
				isTestPay = mgr.GooglePlayIsTestPay;
				isSaveEnabled = mgr.GooglePlayIsSaveEnabled;
				break;
				
			case FenvirioCommon.PayMarketId.T_STORE:
				payMarketId = FenvirioCommon.PayMarketId.T_STORE;
				appCode = mgr.TStoreAppCode;
				iapKey = string.Empty;
				isTestPay = mgr.TStoreIsTestPay;
				isSaveEnabled = mgr.TStoreIsSaveEnabled;
				break;
				
			case FenvirioCommon.PayMarketId.N_STORE:
				payMarketId = FenvirioCommon.PayMarketId.N_STORE;
				appCode = mgr.NStoreAppCode;
				// N Store is the only market whose key depends on test mode. T Store and Amazon
				// send an empty key.
				iapKey = (mgr.NStoreIsTestPay ? mgr.NStoreTestIapKey : mgr.NStoreRealIapKey);
				isTestPay = mgr.NStoreIsTestPay;
				isSaveEnabled = mgr.NStoreIsSaveEnabled;
				break;
				
			case FenvirioCommon.PayMarketId.AMAZON_STORE:
				payMarketId = FenvirioCommon.PayMarketId.AMAZON_STORE;
				appCode = mgr.AmazonStoreAppCode;
				iapKey = string.Empty;
				isTestPay = mgr.AmazonStoreIsTestPay;
				isSaveEnabled = mgr.AmazonStoreIsSaveEnabled;
				break;
			}
			mPayClass.CallStatic("initPay", (int)payMarketId, appCode, iapKey, isTestPay , isSaveEnabled);
		}
	}
	
	public void pay(string productId, string productInfo, string option)
	{
		if(mPayClass != null)
		{
			mPayClass.CallStatic("pay", productId, productInfo, option);
		}
	}
	
	public void subscribe(string productId, string option)
	{
		if(mPayClass != null)
		{
			mPayClass.CallStatic("subscribe", productId, option);
		}
	}
	
	public void requestProductInfos(string[] productIds)
	{
		// Every request is sent with id 0.
		int requestId = 0;
		if(mPayClass != null)
		{
			mPayClass.CallStatic("requestProductInfos", requestId, productIds);
		}
	}
	
	public string getUnfinishedPayInfos(){
		
		if(mPayClass != null)
		{
			// Returns null rather than an empty string when the Pay handle is missing.
			return mPayClass.CallStatic<string>("getUnfinishedPayInfosForUnity");
		}
		return null;
	}	
	
	public void deletePayInfo(string orderId){
		
		Debug.Log("deletePayInfoForUnity");
		if(mPayClass != null)
		{
			mPayClass.CallStatic("deletePayInfoForUnity" , orderId);
		}
	}
	#endregion

	#region inGame

	public void showFullBanner(string bannerCode)
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showFullBanner", bannerCode);
		}
	}

	public bool closeFullBanner()
	{
		if(mInGameClass != null)
		{
			return mInGameClass.CallStatic<bool>("closeFullBanner");
		}
		// The caller cannot tell a missing in-game handle apart from Java returning false.
		return false;
	}

	public void initExitPopup()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("initExitPopup");
		}
	}
	
	public void requestExitPopupInfo()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("requestExitPopupInfo");
		}
	}

	public void showExitPopup()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showExitPopup");
		}
	}

	public void showWebView(string url)
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showWebView", url);
		}
	}

	public void showWebViewWithTitle(string url , string title)
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showWebViewWithTitle", url, title);
		}
	}

	public void showNoticeWebView()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showNoticeWebView");
		}
	}

	public void showCouponWebView()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showCouponWebView");
		}
	}

	public void showVipWebView()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showVipWebView");
		}
	}

	public void showAgreement()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showAgreement");
		}
	}

	public void sendLogForOfferWall(int runningTypeId)
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("sendLogForOfferWall", runningTypeId);
		}
	}

	public void showOfferWall()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showOfferWall");
		}
	}
	
	public void requestFloatingMenuInfo()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("requestFloatingMenuInfo");
		}
	}

	public void showFloatingMenu()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("showFloatingMenu");
		}
	}

	public void hideFloatingMenu()
	{
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("hideFloatingMenu");
		}
	}

	public void initFloatingMenu(int position, int yPercentage)
	{	
		if(mInGameClass != null)
		{
			mInGameClass.CallStatic("initFloatingMenu", position, yPercentage);
		}
	}
	#endregion

	#region auth

	public void initAuth()
	{
		// The auth methods have no null check. Before initCore, mAuthClass is null and each call
		// throws a NullReferenceException.
		mAuthClass.CallStatic("initAuth");
	}

	public void checkAutoLogin()
	{
		mAuthClass.CallStatic("checkAutoLogin");
	}

	public void showLoginView()
	{
		mAuthClass.CallStatic("showLoginView");
	}

	public void showGuestLoginView()
	{
		mAuthClass.CallStatic("showGuestLoginView");
	}

	public void showConvertMember()
	{
		mAuthClass.CallStatic("showConvertMember");
	}

	public void showMyInfoWebView()
	{
		mAuthClass.CallStatic("showMyInfoWebView");
	}
	
	public void logout()
	{
		mAuthClass.CallStatic("logout");
	}
	#endregion

	#region eventPush
	
	public void registerGCM(string projectNumber)
	{
		// The same applies to push: before initCore these calls throw, and getPushToken and
		// isPushEnable do not return a default value.
		mPushClass.CallStatic("registerGCM", projectNumber);
	}

	public void updateFenvirioPush(string pushToken, bool isGetPush)
	{
		mPushClass.CallStatic("updateFenvirioPush", pushToken, isGetPush);
	}

	public string getPushToken()
	{
		return mPushClass.CallStatic<string>("getPushToken");
	}

	public bool isPushEnable()
	{
		return mPushClass.CallStatic<bool>("isPushEnable");
	}
	#endregion
}
