/*
 * Drives the startup splash screen. Initialize applies the saved settings, sets a 1280-wide
 * full-screen resolution, prepares the two logo panels and starts the platform and popup services.
 * Update then runs a step machine keyed by MemiLoadProgress, moving at most one step per frame.
 * Step 0 reads the country code from PlayerPrefs, or fetches it over HTTP and caches it if none is
 * saved. Step 1 polls the version load until it reports at least 1, and step 3 waits out the logo
 * time before asking the frame manager for the title scene, or for Frame_Path when CVersion lists
 * path files. LogoTime is reset in Initialize and grows in Update, so the 1.5 s logo wait counts
 * from Initialize.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using SimpleJSON;

class CFrameIntro : IFrameBase
{
    /// <summary>
    /// Two logo overlays under Logo_Camera: index 0 is Start_Logo and index 1 is Start_Logo2.
    /// Initialize leaves only index 1 active.
    /// </summary>
    private GameObject[] LogoPanel = new GameObject[2];
    private GameObject LogoCamera;

    /// <summary>
    /// Current step of the Update machine. It is set to 0 by Initialize and Destroy, and to 6 once
    /// a scene change is requested; no case handles 6, so Update then only advances LogoTime.
    /// </summary>
    int MemiLoadProgress;

    CDownloadAsscet MemDownAsset = new CDownloadAsscet();

    /// <summary>
    /// Seconds since Initialize, grown each Update and compared with LogoViewTime (set to 1.5 in
    /// Initialize) before the scene change.
    /// </summary>
    float LogoTime = 0f;
    float LogoViewTime = 0f;
    /// <summary>
    /// The country-code request in flight. Null means none has started, or the last one failed or
    /// was consumed, so step 0 starts a new one.
    /// </summary>
    WWW MemIpInfo = null;

    private WWW[] MemOBB = new WWW[10];

    public override void Initialize()
    {
        PlayerPrefs.SetInt("GameEffectSetting", 1);
        // Height that keeps the screen's aspect ratio at a width of 1280: 1280 divided by
        // width/height. For example, 1920x1080 gives 1280 / 1.777 = 720, so the resolution becomes
        // 1280x720; the int cast drops any fraction.
        float SizeRatio = 1280.0f / (Screen.width / (float)Screen.height);

        Screen.SetResolution(1280, (int)SizeRatio, true);

        CSingleton<CGameSettingMgr>.GetInst.GameBgSoundSetting();
        CSingleton<CGameSettingMgr>.GetInst.GameEftSoundSetting();
        CSingleton<CGameSettingMgr>.GetInst.EventPushSetting();
        CSingleton<CGameSettingMgr>.GetInst.GameDisplaySetting();
        CSingleton<CGameSettingMgr>.GetInst.GameGraohicSetting();
        CSingleton<CGameSettingMgr>.GetInst.FrameFPSSetting();

		// Keeps the device screen from dimming or sleeping while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // GameObject.Find returns null when no Logo_Camera exists in the scene, and reading
        // .gameObject from it would then throw.
        LogoCamera = GameObject.Find("Logo_Camera").gameObject;



        LogoPanel[0] = LogoCamera.transform.FindChild("Start_Logo").gameObject;
        LogoPanel[1] = LogoCamera.transform.FindChild("Start_Logo2").gameObject;

        MemiLoadProgress = 0;

        LogoPanel[0].SetActive(true);
        LogoPanel[1].SetActive(false);

        LogoTime = 0f;
        LogoViewTime = 1.5f;


        // Both overlays get the same inset: full screen height, and a width scaled from the screen
        // width by a fixed factor, starting at offset 0,0.
        LogoPanel[0].GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width * 1.1252748f, Screen.height);
        LogoPanel[1].GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width * 1.1252748f, Screen.height);

        CSingleton<CGooglePlayManager>.GetInst.Init();

        CSingleton<CGameSettingMgr>.GetInst.StartGameSetting();
        CSingleton<CAndroidManager>.GetInst.LoadAlramID();
        CSingleton<CAndroidManager>.GetInst.CancelAlram();

        CPopup MemPopup = INGUIWinFactory.Create<CPopup>("CGUIPopup", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        CSingleton<CBuildSettingManger>.GetInst.Init();

        // The switch from the first logo to the second happens at the end of this same call, so by
        // the time Initialize returns only Start_Logo2 is active.
        LogoPanel[0].SetActive(false);
        LogoPanel[1].SetActive(true);
    }

    public override bool AfterLoad()
    {

        return true;
    }

    public override void FadeInEnd()
    {
        // Only in the Windows editor, the Windows player and the macOS editor: when the build
        // settings report their data as loaded, version data is set up here.
        if (Application.platform == RuntimePlatform.WindowsEditor ||
            Application.platform == RuntimePlatform.WindowsPlayer ||
            Application.platform == RuntimePlatform.OSXEditor
            )
        {
            if (CSingleton<CBuildSettingManger>.GetInst.GetDataLoadState())
            {
                CVersion.GetInstance.InitVersion();
            }
        }

        // Runs on Android only; it reports app activation to the Facebook event logger through
        // the Android Java bridge.
        if (Application.platform == RuntimePlatform.Android)
        {
            using (var androidJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var jo = new AndroidJavaClass("com.facebook.AppEventsLogger"))
                {
                    jo.CallStatic("activateApp", androidJc.GetStatic<AndroidJavaObject>("currentActivity"));
                }
            }
        }
    }

    public void DoMyWindow(int id)
    {
    }

    public override void Update()
    {
        // Multiplying by 1.0 leaves deltaTime unchanged, so LogoTime counts seconds scaled by
        // Time.timeScale.
        LogoTime += Time.deltaTime * 1.0f;

        switch (MemiLoadProgress)
        {
            case 0:

                // With a null default, a key that was never saved yields null, which the check
                // below covers; an empty saved string also counts as missing.
                CSingleton<ServerManager>.GetInst.MemCountryCode = PlayerPrefs.GetString("CountryCode", null);

                if (CSingleton<ServerManager>.GetInst.MemCountryCode != null && 0 < CSingleton<ServerManager>.GetInst.MemCountryCode.Length)
                {
                    MemiLoadProgress = 100;
                }
                else
                {
                    // With no MNC the request is made without a query, and the next check finds
                    // MemIpInfo already set and skips. So each request uses only one of the two
                    // URLs.
                    if (CSingleton<ServerManager>.GetInst.MemMNC == null || CSingleton<ServerManager>.GetInst.MemMNC.Length == 0)
                    {
                        if ( MemIpInfo == null )
                            MemIpInfo = new WWW("http://api.mobile.example/api/MyCountryCode");
                    }
                    if (MemIpInfo == null)
                    {
                        // When an MNC is available, it is sent as the mcnc query parameter.
                        MemIpInfo = new WWW("http://api.mobile.example/api/MyCountryCode?mcnc=" + CSingleton<ServerManager>.GetInst.MemMNC);
                    }

                    if (MemIpInfo != null)
                    {
                        // Polled each frame; until the request finishes, step 0 stays where it is.
                        if (MemIpInfo.isDone == true)
                        {
                            // On a network error an OK popup built from strings 1446-1448 is shown
                            // and the request is dropped. Because MemIpInfo is then null, the next
                            // Update starts a new request, so each failure brings its own popup.
                            if (MemIpInfo.error != null)
                            {
                                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                                                                            CSingleton<CStringManager>.GetInst.GetString(1446),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1447),
                                                                            CSingleton<CStringManager>.GetInst.GetString(1448),
                                                                            string.Empty, string.Empty, string.Empty, null, null,
                                                                            false, false, false);
                                MemIpInfo.Dispose();
                                MemIpInfo = null;
                            }
                            else
                            {
                                // The response is read as JSON, and its CountryCode field is
                                // stored on ServerManager and in PlayerPrefs, so later launches
                                // take the cached path above and skip the request.
                                JSONNode IpJsonData = JSON.Parse(MemIpInfo.text);
                                
                                string icl = IpJsonData["CountryCode"].Value;
                                CSingleton<ServerManager>.GetInst.MemCountryCode = icl;
                                PlayerPrefs.SetString("CountryCode", CSingleton<ServerManager>.GetInst.MemCountryCode);

                                MemIpInfo = null;
                                MemiLoadProgress = 100;

                            }
                        }
                    }
                }
                break;

            // A pass-through step: the machine reaches step 1 one frame later.
            case 100:
                MemiLoadProgress = 1;
                break;


            case 1:
                    // LoadVer is called again each frame until CVersion.Load returns 1 or more;
                    // until then the machine stays at step 1.
                    if (LoadVer() == false)
                    {
                        break;
                    }
                MemiLoadProgress = 2;
                    break;

            case 2:
                MemiLoadProgress = 3;
                break;

            case 3:
                // Waits until 1.5 s have passed since Initialize. If loading took longer than
                // that, the change is requested on the first frame that step 3 is reached.
                if (LogoTime >= LogoViewTime)
                {
                    // An empty MemPathFile list leads to the title scene with 0.1 s fades; a
                    // non-empty list leads to Frame_Path with zero-length fades.
                    if (CVersion.GetInstance.MemPathFile.Count == 0)
                    {
                        CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Title, false, Common.eSceneEffectType.FideInOut, 0.1f ,0.1f);
                    }
                    else
                    {
                        CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Path, false, Common.eSceneEffectType.FideInOut, 0f ,0f);
                    }
                    MemiLoadProgress = 6;
                }

                break;
            case 4:
                // Waits for the loading manager's fade-out to complete, then shows the second
                // logo, starts a 0.5 s fade-in and restarts the logo timer.
                if (CSingleton<CSceneLoadingManager>.GetInst.GetFadeState == Common.eFadeID.FI_FadeOutComplate)
                {
                    LogoPanel[0].SetActive(false);
                    LogoPanel[1].SetActive(true);
                    CSingleton<CSceneLoadingManager>.GetInst.FadeInStart(Common.eSceneEffectType.FideInOut, 0.5f);
                    MemiLoadProgress = 400;
                    LogoTime = 0f;
                }
                break;
            case 400:

                MemiLoadProgress = 5;
                break;

            // Once the fade-in completes, a press of mouse button 0, or the logo time running out,
            // requests the same scene choice as step 3. The increment then moves the step to 6.
            case 5:
                if (CSingleton<CSceneLoadingManager>.GetInst.GetFadeState == Common.eFadeID.FI_FadeInComplate)
                {
                    if (Input.GetMouseButtonDown(0) == true)
                    {
                        if (CVersion.GetInstance.MemPathFile.Count == 0)
                        {
                            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Title, false, Common.eSceneEffectType.FideInOut, 0.1f ,0.1f);
                        }
                        else
                        {
                            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Path, false, Common.eSceneEffectType.FideInOut, 0f,0f);
                        }
                        MemiLoadProgress++;
                    }
                    else if (LogoTime >= LogoViewTime)
                    {
                        if (CVersion.GetInstance.MemPathFile.Count == 0)
                        {
                            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Title, false, Common.eSceneEffectType.FideInOut, 0.1f ,0.1f);
                        }
                        else
                        {
                            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Path, false, Common.eSceneEffectType.FideInOut, 0f,0f);
                        }
                        MemiLoadProgress++;
                    }
                }
                break;
        }
    }

    private void TESTApps()
    {
        Dictionary<string, string> eventValue = new Dictionary<string, string>();
        eventValue.Add("af_level", "14");
        AppsFlyer.trackRichEvent("af_level_achieved", eventValue);

        Dictionary<string, string> eventValue1 = new Dictionary<string, string>();
        eventValue1.Add("af_success", "true");
        eventValue1.Add("af_content_id", "9999");
        AppsFlyer.trackRichEvent("af_tutorial_completion", eventValue1);
    }

    public override void Render()
    {
    }

    public override void Release()
    {
    }

    public override bool Create()
    {
        return true;
    }

    public override void Destroy()
    {
        // Puts the machine back at the country-code step; Initialize sets the same value.
        MemiLoadProgress = 0;
    }

    private float LoadPathList()
    {
        return CPath.GetInstance.Load();
    }
    
    /// <summary>
    /// True once CVersion.Load reports at least 1; any smaller value, such as 0.4, keeps step 1
    /// waiting.
    /// </summary>
    private bool LoadVer()
    {
		float strVer = CVersion.GetInstance.Load();
		if (1f > strVer)
        {
            return false;
        }
        return true;
    }

    private bool LoadPortraitVer()
    {
        float strPortraitVer = 0; 

        if (!PortraitStepPass) {
            strPortraitVer = CPortraitLoader.GetInstance.Load();
        } else {
            strPortraitVer = 1;

        }
        if (1f > strPortraitVer)
        {
            return false;
        }

        PortraitStepPass = true;

        if(CPortraitLoader.GetInstance.m_DownloadComplete)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    bool PortraitStepPass = false;

    public override void LanguageSetting()
    {
    }
}
