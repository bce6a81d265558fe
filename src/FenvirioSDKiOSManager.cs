/*
 * Holds Inspector settings for core, sign-in and App Store purchases. Because Awake is empty, this
 * class never assigns its static instance field.
 */
using UnityEngine;


public class FenvirioSDKiOSManager : MonoBehaviour
{
	/**
	 * Core
	 */
	public string GAME_ID;
	public FenvirioCommon.GameOrientation fenvirioOrientation = FenvirioCommon.GameOrientation.portrait;
	public FenvirioCommon.GameLanguage fenvirioLanguage;
	public FenvirioCommon.GamePlatformId fenvirioPlatformId;
	public bool IS_DEBUG;
	public bool IS_LIVE;

	/**
	 * Auth
	 */
	public string FaceBookAppID;
	public string FaceBookDisplayName;
	public string GoogleClientID;
	public string GoogleBundleIdenifier;


	/**
	 * AppStore
	 */
	public string AppStoreAppleID;
	public bool AppStoreIsTestPay;
	public bool AppStoreIsSaveEnabled;
	public string AppStoreProducts;



	/**
	 * Singleton
	 */

	public static FenvirioSDKiOSManager instance = null;
	
	void Awake ()
	{
	}
}
