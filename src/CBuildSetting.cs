/*
 * Holds the configuration for each build on a scene component. OnValidate picks an asset bundle
 * base URL from the inspector BuildType. Awake reloads the game server IP and port from
 * PlayerPrefs. Start joins the URL with a platform folder for CAssetbundleUtil, passes the Log
 * flag to CLog, and shows or hides an "ErrorTest" object depending on whether the build is Live.
 * CBuildSettingManger reads these fields at runtime.
 */
using System;
using System.Text;

using UnityEngine;
using Common;

public class CBuildSetting : MonoBehaviour
{
    public eBuildType BuildType;

    /// <summary>
    /// NonSerialized so the values come from Start and PlayerPrefs and not from saved scene data.
    /// Path is saved with the component: OnValidate sets it in the editor.
    /// </summary>
    [NonSerialized]
    private ePlatformType PlatformType = ePlatformType.Window;
    /// <summary>
    /// Path is serialized, so the URL that OnValidate picks in the editor is the one Start reads in
    /// a player. A BuildType with no case in OnValidate keeps the last stored URL.
    /// </summary>
    public string Path = string.Empty;
    [NonSerialized]
    public int Port = 0;
    [NonSerialized]
    public string IP = string.Empty;
    [NonSerialized]
    private string[] platform = { "Android", "iPhone", "Windows", "Windows64" };

    public bool DataLoad = false;
    public bool Log = false;

    [NonSerialized]
    public string GameVer = "V 0.3.7";

    void Awake()
    {
        // If these keys were never saved, IP is a single space and Port is 0.
        IP = PlayerPrefs.GetString("GameServerIP", " ");
        Port = PlayerPrefs.GetInt("GameServerPort", 0);
    }

    void OnValidate()
    {
        IP = PlayerPrefs.GetString("GameServerIP", " ");
        Port = PlayerPrefs.GetInt("GameServerPort", 0);

        switch( BuildType )
        {
            // 테스트
            case eBuildType.Test: { Path = "http://edge.cdn.example/LunaChronicles/lunac/Luna_G_Test0323"; }break;
            // 스테이지
            case eBuildType.Stage: { Path = "http://edge.cdn.example/LunaChronicles/lunac/Luna_G_Stage0511"; }break;
            // 라이브
            case eBuildType.Live: { Path = "http://cdn-live.example/Luna%20Chronicles/Luna_0513"; }break;

            // ios 스테이지
            case eBuildType.I_Stage: { Path = "http://edge.cdn.example/LunaChronicles/lunac/Luna_G_IStage0303"; }break;
            // ios 라이브
            case eBuildType.I_Live: { Path = "http://edge.cdn.example/LunaChronicles/lunac/Luna_G_ILive0303"; }break;

			//개발
			case eBuildType.Develop: { Path = "http://192.168.0.140:80/LOG_Develop"; }break;
			// GS 스테이지
			case eBuildType.G_Stage: { Path = "http://luna.cdn-stage.example/E_Luna_Stage0126"; }break;


        }
    }

    // Use this for initialization
    void Start()
    {
        // Only these four runtime platforms set PlatformType. Any other platform keeps the Window
        // initializer and loads that entry's folder.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                {
                    PlatformType = ePlatformType.Android;
                }
                break;
            case RuntimePlatform.IPhonePlayer:
                {
                    PlatformType = ePlatformType.IPhone;
                }
                break;
            case RuntimePlatform.WindowsPlayer:
                {
                    PlatformType = ePlatformType.Window;
                }
                break;
            case RuntimePlatform.WindowsEditor:
                {
                    PlatformType = ePlatformType.Window;
                }
                break;
            default:
                break;
        }

        // For example, a Path of X and a platform entry of Android give X/Android/. The trailing
        // slash lets asset names be appended directly.
        CAssetbundleUtil.GetInstance.SetPath(Path + "/" + platform[(int)PlatformType] + "/");

        // CLog receives the Log value from the inspector here. The Live check below changes only
        // this component's field afterwards, not CLog.m_LogWrite.
        CLog.m_LogWrite = Log;

        if (GameVer == string.Empty)
        {
            GameVer = "V 0.4.2";
        }
    
		GameObject errorTest =  GameObject.Find( "ErrorTest" );
		// A Live build hides the optional ErrorTest object and clears Log. Every other build type
		// shows the object and sets Log.
		if( BuildType == eBuildType.Live )
		{
			if( errorTest != null )
				errorTest.SetActive( false );

            Log = false;
		}
		else
		{
			if( errorTest != null )
				errorTest.SetActive( true );

            Log = true;
		}
    }

    // Update is called once per frame
    void Update()
    {

    }
}
