/*
 * Runs the title screen as a per-frame state machine. Initialize builds the popup, login, chat and
 * server-select windows and resets version and login flags. AfterLoad polls the two asset loaders.
 * Update then walks MemTitleState from INIT, which downloads and compares GameVer.txt, through SDK
 * login, server selection and account login to DATA_LOAD. SetText picks the progress label from
 * ServerManager's login state beside it. DataLoading is its own numbered step sequence that ends
 * by choosing the next scene from the player's tutorial value, and SERVER_CONNECT and
 * SERVER_LOGIN_WAIT have no exit here, so they hold until the public MemTitleState is changed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
using Actoz.ActozSDK;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Title Scene
/// </summary>
internal class CFrameTitle : IFrameBase
{
    //Unity Object
    GameObject
        MemText;
    float
        MemHideTime = 0.0f;

    bool
        IsSoketConnect = false;

    /// <summary>
    /// Set to true on device builds when SDK_LOGIN starts authentication; this class only writes
    /// it.
    /// </summary>
    public bool
        TryLogin = false;

    /// <summary>
    /// Gate checked in SERVER_LIST. On platforms other than Android and iPhone that state sets it
    /// true every frame; on those two nothing in this class sets it, so it must be set through the
    /// public field.
    /// </summary>
    public bool
        MemActozPopupEnd = false;
    
    public CTitleLoading
        MemTitleLoading = new CTitleLoading();

    /// <summary>
    /// Polled by AfterLoad before the language bundle; Load returns a progress fraction that
    /// reaches 1.0 when loading is complete.
    /// </summary>
    CLoadAssetbundle_XLS
        MemAssetData = new CLoadAssetbundle_XLS();
    CLoadAssetbundle_Global
        MemLanguageData = new CLoadAssetbundle_Global();

    float
        MemLoginDelay = 4.0f;

    //LoadObject
    WWW
        MemWWW;

    /// <summary>
    /// Set once CheckVer has shown the download-error popup; while true, later failed requests are
    /// dropped without a new popup, and a later success closes the popup.
    /// </summary>
    bool
        m_PopupOpen = false;

    IEnumerator
        m_ReconnectServer;

    /// <summary>
    /// Latched when the server reports a newer version; from then on Update returns at once and
    /// ParsingFileVerList refuses, so the screen stays behind the update popup.
    /// </summary>
    bool
        m_VerPopup = false;

    GameObject
        MemTitleAniSet;
    UITexture
        MemTitleBI;
    /// <summary>
    /// MemDeltatime and MemDatDelay time the dots on the loading label; MemDelayTime is reused by
    /// DataLoading as the countdown of its timed wait step.
    /// </summary>
    float
        MemDeltatime,
        MemDatDelay = 0.5f,
        MemDelayTime = 2.0f;
    /// <summary>
    /// Number of dots appended to the loading label, cycling 0, 1, 2.
    /// </summary>
    int
        DotIdx = 0;
    public bool
        MemNickOpen = false;
    /// <summary>
    /// Current step of the title state machine, read and advanced by Update; public, so it can also
    /// be set from outside this class.
    /// </summary>
    public Common.eTitleState
            MemTitleState;
    bool MemEditorLoginWin = false;
    /// <summary>
    /// Step of DataLoading, running 0, 1, 2, 3, 300, 4, 5 and stopping at 6, which no case handles.
    /// </summary>
    int
        MemDataLoadIdx = 0;

    /// <summary>
    /// Seconds since the touch prompt last toggled in SetText.
    /// </summary>
    float
        MemTouchTime = 0.0f;
    /// <summary>
    /// Constructor
    /// </summary>
    public CFrameTitle() { }

    /// <summary>
    /// Init
    /// </summary>
    public override void Initialize()
    {
        CLog.LogA("CFrameTitle Initialize");
        //Setting
        MemTitleState = Common.eTitleState.INIT;

        // Clears windows left by the previous scene before this scene's windows are created below.
        INGUIWinMgr.GetInst.SceneWindowClear();

        //Battle Intro Flag On
        CBattleManager.Get.MemIntroBattle = false;

        CSingleton<CGUITutorialMgr>.GetInst.Init();

        CSingleton<CItemInventoryDataMgr>.GetInst.Init();


        //Create
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, true); //Popup
        // The login windows are created up front because SERVER_LIST looks them up by name in
        // MemWinList and casts them to read MemOpen.
        INGUIWinFactory.Create<CNGUILogin>("Login", 4, UIAnchor.Side.Center, Common.eWinType.Window, true);
        INGUIWinFactory.Create<CNGUIActozLogin>("ActozLogin", 4, UIAnchor.Side.Center, Common.eWinType.Window, true);
        INGUIWinFactory.Create<CNGUICreateNick>("NickNamePopup", 4, UIAnchor.Side.Center, Common.eWinType.Popup, true); //Popup

        //Debug
        MemText = GameObject.Find("UI Root/Camera_5/Anchor-Center/ProgressTxt").gameObject;

        //Set
        CSingleton<ServerManager>.GetInst.m_CheckVer = false;
        // Both version flags start false; ParsingFileVerList sets m_CheckVer only once the
        // installed version is found current.
        CSingleton<ServerManager>.GetInst.m_ReadyCheckVer = false;

        // The label shows the same build version string that ParsingFileVerList later parses.
        GameObject.Find("UI Root/Camera_6/Anchor-Center/LoginBg/Label").GetComponent<UILabel>().text = CSingleton<CBuildSettingManger>.GetInst.GetGameVer();

        MemTitleBI = GameObject.Find("UI Root/Camera_6/Anchor-Center/LoginBg/TitleAni/Title").GetComponent<UITexture>();
        MemTitleAniSet = GameObject.Find("UI Root/Camera_6/Anchor-Center/LoginBg/TitleAni").gameObject;
        // The title animation stays hidden until SERVER_LIST activates it; its Animator progress
        // then gates both the server-select window and the touch prompt in SetText.
        MemTitleAniSet.SetActive(false);
        // This texture is unloaded again in Release.
        MemTitleBI.mainTexture = Resources.Load("Textures/BI/Luna_BI_en") as Texture;



        //Set
        CSingleton<ServerManager>.GetInst.MemLoginState = Common.eLoginState.Login_Ready;

        MemHideTime = 0.0f;


        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Main, 0.0f, 0.7f);
        // Created as a singleton window; DataLoading step 1 looks it up in MemSingletonWinList and
        // opens it.
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);


        CSingleton<COtherXMLParser>.GetInst.AllDataClear();
        CSingleton<ServerManager>.GetInst.m_VerCheckReset = true;


        // Created now but only opened from SERVER_LIST after the title animation finishes.
        INGUIWinFactory.Create<CGUIServerSelect_PopupUI>("ServerSelect_PopupUI", 4, UIAnchor.Side.Center, Common.eWinType.Window, false);

        Debug.Log("MemFloating = " + CSingleton<CGameSettingMgr>.GetInst.MemFloating);
        // SDK setup below runs only outside the Windows and macOS editors; the floating menu
        // starts only when MemFloating is 0.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        { 
            if(CSingleton<CGameSettingMgr>.GetInst.MemFloating == 0)
                InGameSP.initFloatingMenu(1, 70);

            // Compares the current string type's name with each GameLanguage value 0 to 12. A
            // match sets that language and stops, and each mismatch before it sets en, so the last
            // call wins: the matched name, or en when none of the 13 match.
            for (int i = 0; i <= 12; i++)
            {
                if (CStringManager.MemStringType.ToString() == ((ActozCommon.GameLanguage)i).ToString())
                {
                    Core.setLanguage(CStringManager.MemStringType.ToString());
                    break;
                }
                else
                    Core.setLanguage(ActozCommon.GameLanguage.en.ToString());
            }

            Pay.initPay();
        }

        CLog.LogA("CFrameTitle Initialize END");
    }

    public void AfterLogin()
    {
        //GcmInfo
        Push.registerGCM("YOUR_GCM_SENDER_ID");

        InGameSP.sendLogForOfferWall(1);
        InGameSP.requestExitPopupInfo();
    }


    /// <summary>
    /// Load Resource
    /// </summary>
    public override bool AfterLoad()
    {
        // Called repeatedly until it returns true. The language bundle is polled only once the
        // asset data reports 1.0, and CStringManager is initialised only after both are complete.
        float LoadRate = MemAssetData.Load();
        if (LoadRate >= 1.0f)
        {
            float LanguageLoadRate = MemLanguageData.Load();
            if (LanguageLoadRate >= 1.0f)
            {
                CSingleton<CStringManager>.GetInst.Init();

                return true;

            }
        }
        return false;
    }

    /// <summary>
    /// Fade In End
    /// </summary>
    public override void FadeInEnd()
    {
    }

    /// <summary>
    /// Check NewVersion
    /// </summary>
    /// <returns>Progress Rate (If -1 has Error)</returns>
    public float CheckVer()
    {
        // The request is created lazily and reused across frames; setting MemWWW to null is what
        // makes the next call start a fresh download.
        if (MemWWW == null)
            MemWWW = new WWW(CAssetbundleUtil.GetPath() + "GameVer.txt");

        // Once the error popup is showing, a request that has failed is dropped so the next frame
        // starts a new download, giving a retry on every Update tick while in INIT.
        if (MemWWW.error != null && m_PopupOpen)
        {
            MemWWW = null;
            return -1.0f;
        }

        if (!MemWWW.isDone)
        {
            float OverProgress = MemWWW.progress;
            // Progress is capped at 0.9 so that 1.0 is returned only after the file is parsed and
            // accepted; a raw progress of 0.97 still reports 0.9.
            if (0.9f < OverProgress)
                OverProgress = 0.9f;


            return OverProgress;
        }

        if (MemWWW.error != null)
        {
            // The first failure shows the error popup; later failures take the silent branch above
            // while m_PopupOpen holds.
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1446), CSingleton<CStringManager>.GetInst.GetString(1447), CSingleton<CStringManager>.GetInst.GetString(1448),
                        string.Empty, string.Empty, string.Empty);

            m_PopupOpen = true;
            MemWWW = null;
            return -1.0f;
        }

        //정상적으로 파일을 받아왔다면 팝업이 열려 있을 수 있으니 팝업 닫기
        if (m_PopupOpen)
        {
            INGUIWinMgr.GetInst.ClouseWindow("CPopup");
            m_PopupOpen = false;
        }

        // Returns 1.0 only when the file parses and the installed version is current; anything
        // else gives -1 and INIT keeps polling.
        if (ParsingFileVerList(MemWWW.text))
            return 1.0f;


        return -1.0f;
    }

    /// <summary>
    /// Version check
    /// </summary>
    bool ParsingFileVerList(string text_)
    {
        // Once the update popup has been shown, this check never passes again.
        if (m_VerPopup)
        {
            return false;
        }

        //게임에 있는 버젼
        string[] GameVerSplit = CSingleton<CBuildSettingManger>.GetInst.GetGameVer().Split(' ', '.');
        // The build version is split on spaces and dots, and tokens 1 to 3 are used, so token 0 is
        // skipped: a value like "v 1.2.3" gives {1, 2, 3}. Fewer than four tokens or a non-numeric
        // token throws.
        int[] GameVer = new int[3];
        GameVer[0] = int.Parse(GameVerSplit[1]);
        GameVer[1] = int.Parse(GameVerSplit[2]);
        GameVer[2] = int.Parse(GameVerSplit[3]);


        //서버 콤마 파싱
        int[] loginVer = new int[3];
        // The server file is comma separated. Field 0 holds the latest version, again read from
        // dot tokens 1 to 3, and an optional field 1 is an integer stored as MemFloating;
        // "x.1.2.4,0" gives {1, 2, 4} and MemFloating 0.
        string[] loginVerSplit = text_.Split(',');

        //최신 버전
        string[] loginVerDotSplit = loginVerSplit[0].Split('.');
        loginVer[0] = Convert.ToInt32(loginVerDotSplit[1]);
        loginVer[1] = Convert.ToInt32(loginVerDotSplit[2]);
        loginVer[2] = Convert.ToInt32(loginVerDotSplit[3]);

        //기능 제어
        if (1 < loginVerSplit.Length)
            CSingleton<CGameSettingMgr>.GetInst.MemFloating = int.Parse(loginVerSplit[1]);

        // Compares major, then minor, then patch. Installed {1, 2, 3} against server {1, 2, 4}
        // meets the third clause and opens the update popup, while installed {1, 3, 0} passes. The
        // major-only clause is not applied in the Windows editor.
        if ((Application.platform != RuntimePlatform.WindowsEditor && GameVer[0] < loginVer[0]) || (GameVer[0] == loginVer[0] && GameVer[1] < loginVer[1]) || (GameVer[0] == loginVer[0] && GameVer[1] == loginVer[1] && GameVer[2] < loginVer[2]))
        {
            // The last two arguments hand ServerManager's store URL to the popup.
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1444), CSingleton<CStringManager>.GetInst.GetString(1445), string.Empty,
                       string.Empty, string.Empty, string.Empty, CSingleton<ServerManager>.GetInst.PlaystoreURL, CSingleton<ServerManager>.GetInst.PlaystoreURL);

            CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

            m_VerPopup = true;
            return false;    //구글마켓으로
        }

        CSingleton<ServerManager>.GetInst.m_CheckVer = true;
        return true;
    }

    public override void Update()
    {
        // Quit is checked first, so it still applies while the version popup blocks everything
        // else.
        if (CSingleton<ServerManager>.GetInst.m_QuitReserved)
            Application.Quit();

        //버전 체크할때는 모두 차단.
        if (m_VerPopup)
        {
            return;
        }

        // While the SDK info popup is open, both the label update and the state machine pause.
        if (CSingleton<CSDKInfoManager>.GetInst.MemPopupOpen)
            return;

        // In DATA_LOAD the label belongs to DataLoading, so SetText is skipped to keep it from
        // being overwritten.
        if (MemTitleState != Common.eTitleState.DATA_LOAD)
            SetText();

        switch (MemTitleState)
        {
            case Common.eTitleState.INIT:
                {
                    // INIT polls CheckVer every frame. Progress values and -1 both leave the state
                    // unchanged, so a failed download retries until it succeeds or the update
                    // popup latches.
                    float VerCheckRate = CheckVer();
                    if (VerCheckRate >= 1.0f)
                    {
                        MemTitleState = Common.eTitleState.SDK_LOGIN;
                    }

                    MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1451);
                    MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1451);
                    break;
                }
            case Common.eTitleState.SDK_LOGIN:
                MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(255);
                MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(255);
                //Actoz

                if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
                {
                    // On device builds authentication starts here and the server loading indicator
                    // replaces the run loading; editor builds go straight to the server list.
                    CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    Auth.initAuth();
                    CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();

                    CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = true;
                    (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin = true;
                }

                MemEditorLoginWin = false;

                // SDK_LOGIN always lasts exactly one frame.
                MemTitleState = Common.eTitleState.SERVER_LIST;
                break;

            case Common.eTitleState.SERVER_LIST:
                {
                    MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(256);
                    MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(256);

                    //인증창이 가려짐
                    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        // On Android and iPhone the SDK login window is closed once an ID has
                        // arrived.
                        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID != string.Empty && INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CNGUIActozLogin"))
                        {
                            INGUIWinMgr.GetInst.ClouseWindow("CNGUIActozLogin");
                        }
                    }
                    else
                        MemActozPopupEnd = true;

                    // Both login windows must be closed before the title animation plays; while
                    // either is open, the label is hidden.
                    if (
                        ((INGUIWinMgr.GetInst.MemWinList["CNGUILogin"] as CNGUILogin).MemOpen == false
                        && (INGUIWinMgr.GetInst.MemWinList["CNGUIActozLogin"] as CNGUIActozLogin).MemOpen == false))
                    {
                        if (MemActozPopupEnd)
                        {
                            if (MemTitleAniSet.activeSelf == false)
                                MemTitleAniSet.SetActive(true);



                            // A normalizedTime of at least 0.99 means the current state on layer 0
                            // has nearly played through; the server-select window then opens and
                            // the state moves on.
                            if (MemTitleAniSet.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f)
                            {
                                int OldPort = PlayerPrefs.GetInt("GameServerPort", 0);
                                INGUIWinMgr.GetInst.OpenWindow("CGUIServerSelect_PopupUI");

                                MemTitleState = Common.eTitleState.SERVER_CONNECT;
                            }
                        }
                    }
                    else
                    {
                        MemText.SetActive(false);
                    }

                    break;
                }
            // No branch here leaves SERVER_CONNECT; it only keeps the label text.
            case Common.eTitleState.SERVER_CONNECT:
                MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(256);
                MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(256);
                break;
            case Common.eTitleState.SERVER_ERR:
                // Shows the error popup once and returns to SERVER_LIST. The animation there has
                // already finished, so server selection reopens as soon as the login windows are
                // closed.
                CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(1887), CSingleton<CStringManager>.GetInst.GetString(1844),
                         string.Empty, string.Empty, string.Empty);
                MemTitleState = Common.eTitleState.SERVER_LIST;
                break;
            case Common.eTitleState.SERVER_LOGIN:
                MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(257);
                MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(257);

                if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
                {
                    // With an ID the player only needs to touch. Without one, the login window
                    // variant depends on the SDK guest and account flags, and the state stays
                    // SERVER_LOGIN so the check repeats next frame.
                    if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID != string.Empty)
                    {
                        CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                        MemTitleState = Common.eTitleState.SERVER_LOGIN_TOUCH;
                    }
                    else if (ActozSDKListener.isGuest && ActozSDKListener.isActoz)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("CNGUIActozLogin", eActozLoginButtonType.Both);
                        CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    }
                    else if (ActozSDKListener.isGuest)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("CNGUIActozLogin", eActozLoginButtonType.JustGuestLogin);
                        CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    }
                    else if (ActozSDKListener.isActoz)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("CNGUIActozLogin", eActozLoginButtonType.JustNormalLogin);
                        CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    }
                }
                else
                {
                    // Editor builds use the plain login window and then wait.
                    CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    INGUIWinMgr.GetInst.OpenWindow("CNGUILogin");
                    MemTitleState = Common.eTitleState.SERVER_LOGIN_WAIT;
                }


                break;
            case Common.eTitleState.SERVER_LOGIN_TOUCH:
                // Any primary mouse press or touch sends the account login with the stored ID and
                // an empty second argument.
                if (Input.GetMouseButtonDown(0))
                {
                    CSingleton<ServerManager>.GetInst.SendAccountLoginReq(CSingleton<CPlayerManager>.GetInst.MemPlayerData.ActozID, string.Empty);
                    MemTitleState = Common.eTitleState.SERVER_LOGIN_WAIT;
                }
                break;
            // No branch here leaves SERVER_LOGIN_WAIT.
            case Common.eTitleState.SERVER_LOGIN_WAIT:
                break;
            case Common.eTitleState.DATA_SETTING:
                MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(258);
                MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(258);
                // AfterLogin runs once, because the state moves on in the same frame.
                AfterLogin();
                MemTitleState = Common.eTitleState.DATA_LOAD;
                break;
            case Common.eTitleState.DATA_LOAD:
                DataLoading();
                break;
        }

    }

    public void DataLoading()
    {
        // Each case performs one step and advances MemDataLoadIdx, spreading the sequence over
        // frames; waiting steps just break until their condition holds.
        switch (MemDataLoadIdx)
        {
            case 0:
                {
                    CFormationData.GetInst.SetFormation();
                    CSingleton<CSoldierDataManager>.GetInst.LoadFormationData();
                    MemDataLoadIdx = 1;

                    MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(254);
                    Debug.Log(CSingleton<CStringManager>.GetInst.GetString(254));
                    MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(254);
                }
                break;
            case 1://채팅창 띄우기
                {
                    (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemData = 1;
                    // MemData is set on the chat window before it is opened.
                    INGUIWinMgr.GetInst.OpenWindow("CGUIChatting");
                    MemDataLoadIdx = 2;
                }
                break;
            case 2:
                // Waits until MemAskUserData is false, then sends the user-data request once.
                if (CSingleton<CPlayerManager>.GetInst.MemAskUserData == false)
                {
                    CSingleton<ServerManager>.GetInst.SendUserDataReq();
                    MemDataLoadIdx = 3;
                }
                break;
            case 3:
                // Requests SKU details for every store ID key in MemStoreID.
                foreach (KeyValuePair<string, uint> pair in CSingleton<COtherXMLParser>.GetInst.MemStoreID)
                {
                    CSingleton<CAndroidManager>.GetInst.LoadSkuDetails(pair.Key);
                }

                // Step 300 is a timed wait, and step 4 follows it.
                MemDataLoadIdx = 300;
                MemDelayTime = 2.5f;
                break;
            case 300:
                // The check runs before the decrement, so the step advances on the frame after the
                // countdown drops below zero; 2.5 seconds at 60 frames per second is about 151
                // frames.
                if (0.0f > MemDelayTime)
                {
                    MemDataLoadIdx = 4;
                }
                MemDelayTime -= Time.deltaTime;
                break;
            case 4:
                // Waits until both the end-user data and the attendance data flags are set.
                if (CSingleton<CPlayerManager>.GetInst.MemSetEndUserData && CSingleton<CPlayerManager>.GetInst.MemSetAttendanceData)
                {
                    if (!MemText.gameObject.activeInHierarchy)
                    {
                        MemText.SetActive(true);
                    }


                    MemDataLoadIdx = 5;
                }
                break;
            //튜토리얼 값 체크
            case 5:
                {
                    CSingleton<INGUIEventStack>.GetInst.FristPowerON = true;
                    // When tutorial bit 2 is clear and the device has no more memory than
                    // MIN_MEMORY, SendTutorial(3) is sent; the next test also holds on such a
                    // device, so the lobby load follows.
                    if (((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 2L) != 2L) && Common.Define.MIN_MEMORY >= SystemInfo.systemMemorySize)
                    {//튜토리얼을 스킵하고 저사양이면 IntroDialog 강제비트키;
                        CSingleton<ServerManager>.GetInst.SendTutorial(3L);
                    }

                    // With bit 2 set, or low memory, the lobby is loaded. Otherwise a value of 0
                    // loads the intro warfare and any other value loads a battle with the battle
                    // tutorial: Tutorial 6 has bit 2 and goes to the lobby, while Tutorial 1 on a
                    // larger device goes to the battle load.
                    if (((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 2L) == 2L) || Common.Define.MIN_MEMORY >= SystemInfo.systemMemorySize)
                    {//인트로 전투 종료
                        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(Common.eSceneID.Frame_Load, true, Common.eSceneEffectType.FideInOut, 0.1f, 0.0f);
                    }
                    else if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial == 0L)
                    {//만약 튜토리얼 값이 0이면 인트로 전투
                        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_IntroWarfare>(Common.eSceneID.Frame_Load, true, Common.eSceneEffectType.FideInOut, 0.1f, 0.0f);
                        CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = Common.WarfareTutorial.eNULL;
                    }
                    else
                    {//그 이외 튜토리얼 값을 통해 다음 전투 로딩
                        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Battle>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0.0f);
                        CSingleton<CBattleTutorialManager>.GetInst.Init();
                    }


                    // Appends DotIdx copies of "  ." to the base text each time MemDatDelay
                    // elapses, then advances DotIdx modulo 3.
                    MemDeltatime += Time.deltaTime;
                    if (MemDeltatime >= MemDatDelay)
                    {
                        MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(254);
                        for (int i = 0; i < DotIdx; i++)
                            MemText.GetComponent<UILabel>().text += "  .";
                        ++DotIdx;
                        if (DotIdx >= 3)
                            DotIdx = 0;
                        MemDeltatime = 0.0f;
                    }                    

                    // Update has no END case and this switch has no case 6, so nothing further
                    // runs from these state machines.
                    MemTitleState = Common.eTitleState.END;
                    MemDataLoadIdx = 6;


                }
                break;
        }

    }

    public void SetText()
    {
        // Chooses the label from ServerManager.MemLoginState; Update calls this every frame
        // outside DATA_LOAD.
        switch (CSingleton<ServerManager>.GetInst.MemLoginState)
        {
            case Common.eLoginState.None: break;
            case Common.eLoginState.Login_Ready:
                {
                    if (CSingleton<ServerManager>.GetInst.MemServer.GetClient.IsConnect)
                    {
                        if (MemTitleAniSet.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f)
                        {
                            // Blinks the prompt: it stays visible for about 0.85 seconds, then the
                            // timer restarts at 0.1 while hidden, so it stays hidden for about
                            // 0.75 seconds.
                            if (0.85f < MemTouchTime)
                            {
                                MemText.SetActive(!MemText.activeSelf);
                                MemTouchTime = 0.0f;
                                if (!MemText.activeSelf)
                                    MemTouchTime += 0.1f;
                            }
                            MemTouchTime += Time.deltaTime;
                            MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(497);
                            MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(497);
                        }
                        else
                        {
                            // Until the title animation finishes, the label stays empty.
                            MemText.GetComponent<UILabel>().text = string.Empty;
                        }
                    }
                    break;
                }
            case Common.eLoginState.Login_ing:
                {
                    MemText.SetActive(true);
                    MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(498);
                    MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(498);
                    break;
                }
            case Common.eLoginState.Login_End:
                {
                    if (CSingleton<ServerManager>.GetInst.MemServer.GetClient.IsConnect)
                    {
                        MemText.SetActive(true);
                        MemText.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(496);
                        MemText.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(496);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Rendering
    /// </summary>
    public override void Render()
    {
    }

    /// <summary>
    /// Release
    /// </summary>
    public override void Release()
    {
        // The texture loaded in Initialize is unloaded before its reference is dropped. Then the
        // whole UI root is destroyed immediately and unused assets are released.
        Resources.UnloadAsset(MemTitleBI.mainTexture);
        MemTitleBI.mainTexture = null;
        MemTitleBI = null;

        UnityEngine.Object.DestroyImmediate(GameObject.Find("UI Root"));
        INGUIWinMgr.GetInst.SceneWindowClear();

        Resources.UnloadUnusedAssets();
    }

    public override bool Create()
    {
        return true;
    }

    public override void Destroy()
    {
        INGUIWinMgr.GetInst.SceneWindowClear();
    }

    void SaveAccountFile()
    {
        //자신이 로그인한 정보 저장
        string AssetBundlePath = "";

        // Devices use the persistent data path; the Windows player and editor use a relative
        // folder name instead.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            AssetBundlePath = Application.persistentDataPath;
        else if (Application.platform == RuntimePlatform.Android)
            AssetBundlePath = Application.persistentDataPath;
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
            AssetBundlePath = "WindowsPlayer";
        else if (Application.platform == RuntimePlatform.WindowsEditor)
            AssetBundlePath = "WindowsEditor";
        else
            AssetBundlePath = Application.persistentDataPath;

        if (Directory.Exists(AssetBundlePath) == false)
            Directory.CreateDirectory(AssetBundlePath);

        string path = AssetBundlePath + "/AccountData.dat";
        if (File.Exists(path) == false)
        {
            // Both branches overwrite the file with three lines: the account ID, an empty line and
            // 1. Only the existing-file branch names UTF-8 explicitly.
            using (StreamWriter w = new StreamWriter(path, false))
            {
                w.WriteLine(CSingleton<ServerManager>.GetInst.GetAccountID());
                w.WriteLine(string.Empty);
                w.WriteLine(1);
                w.Close();
            }
        }
        else
        {
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
            {
                w.WriteLine(CSingleton<ServerManager>.GetInst.GetAccountID());
                w.WriteLine(string.Empty);
                w.WriteLine(1);
                w.Close();
            }
        }
    }


    public override void LanguageSetting()
    {

    }
}
