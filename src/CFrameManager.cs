/*
 * Drives the switch from one game scene to the next as a seven-step sequence, and otherwise
 * updates and renders the current scene. A request through ChangeSceneID or ChangeSceneClass
 * records the target, sets MemChangeScene, clears the step flags in MemProcess and shows a
 * blocking panel. While MemChangeScene is set, UpdateFrame calls SceneChangeProgress once per
 * frame instead of updating the scene. The steps fade out, release the old scene and load Unity
 * levels, resize the UI, set up the new scene object, wait for its AfterLoad, fade in, and let the
 * new scene run three frames before the panel hides and normal updates resume. The ID-based path
 * picks the scene class in ClassChange; the generic path hands over an instance made up front.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CFrameManager : CSingleton<CFrameManager> {
    /// <summary>
    /// Active scene object. Step 1 sets it to null when it releases the old scene, and step 3
    /// replaces it.
    /// </summary>
    private IFrameBase MemScene = null;
    /// <summary>
    /// ID of the scene now running. It is copied from MemISceneID only in step 3, so it lags behind
    /// the request during a change.
    /// </summary>
    private Common.eSceneID MemNowSceneID;

    /// <summary>
    /// True requests an additive level load that keeps what is already loaded; false replaces the
    /// loaded level.
    /// </summary>
    private bool MemState;
    /// <summary>
    /// True from a request until the end of step 6. While it is set, UpdateFrame runs the change
    /// steps and Render draws nothing.
    /// </summary>
    public bool MemChangeScene;
    private IFrameBase MemNextScene = null;
    /// <summary>
    /// Last requested target ID. It starts at Frame_Max, so the first request is never rejected as
    /// a repeat.
    /// </summary>
    private Common.eSceneID MemISceneID = Common.eSceneID.Frame_Max;
    /// <summary>
    /// Index of the step SceneChangeProgress is on, from 0 to 6.
    /// </summary>
    private int MemProcessCount = 0;
    /// <summary>
    /// Selects how step 3 gets the new scene: true takes the instance in MemNextScene, false builds
    /// one from MemISceneID.
    /// </summary>
    private bool MemClassChange = false;
    private Common.eSceneEffectType MemChangeType;
    /// <summary>
    /// Index 0 holds the fade-out value and index 1 the fade-in value. Each is passed to its fade
    /// and is also the number of seconds that steps 1 and 5 wait on MemTimeSce.
    /// </summary>
    private float[] MemFadeSpeed = new float[2];
    /// <summary>
    /// One done flag per step. Once a step's flag is true, the next frame moves on to the following
    /// step.
    /// </summary>
    private bool[] MemProcess = new bool[7];
    /// <summary>
    /// Extra levels still to load; ChangeScene counts it down.
    /// </summary>
    private int MemSplitCnt = 0;
    private GameObject FadeInOutObj;
    /// <summary>
    /// Time accumulated since the current step began; it is reset each time MemProcessCount
    /// advances.
    /// </summary>
    private float MemTimeSce = 0.0f;
    private GameObject MemBlockPanel;
    /// <summary>
    /// Frames the new scene has run in step 6.
    /// </summary>
    private int FrameCount = 0;
    /// <summary>
    /// Offset added to MemISceneID for the next part load.
    /// </summary>
    private int MemNextSceneCnt = 0;
    /// <summary>
    /// Load in progress. Step 0 clears it, so the next ChangeScene call starts the first load.
    /// </summary>
    public AsyncOperation MemAsyncOpt;
    public float MemCharRate
    {
        get
        {
            // Multiplies this fixed factor by the x scale of the object named "UI Root", which is
            // looked up on every read.
            float AssetRate = 359.99997f;
            GameObject UI_Root = GameObject.Find ("UI Root");
            return UI_Root.transform.localScale.x * AssetRate;
        }
    }
    /// <summary>
    /// Orthographic size last chosen by FixedSizeWindow; it is static, so it is shared rather than
    /// per instance.
    /// </summary>
    public static float MemChangepercent = 0.998f;
    public IFrameBase GetNextSceneClass()
    {
        return MemNextScene;
    }

    public Common.eSceneID GetNowSceneID()
    {
        return MemNowSceneID;
    }

    public IFrameBase GetNowScene()
    {
        return MemScene;
    }

    public void ChangeSceneID(Common.eSceneID SceneID_, bool State_, Common.eSceneEffectType SceneEffect_, float FadeOutSpeed_ = 0.1f, float FadeInSpeed_ = 0.0f)
    {
        ChangeSceneID(SceneID_, State_, SceneEffect_, FadeOutSpeed_, FadeInSpeed_, 0);
    }

    /// <summary>
    /// splitCnt_ is how many scene indices from SceneID_ on get loaded in order, one at a time; 0
    /// and 1 both load SceneID_ alone.
    /// </summary>
    public void ChangeSceneID(Common.eSceneID SceneID_, bool State_, Common.eSceneEffectType SceneEffect_, float FadeOutSpeed_, float FadeInSpeed_, int splitCnt_)
    {
        MemNextSceneCnt = 0;
        MemSplitCnt = splitCnt_;
        // A repeat of the last requested ID is ignored, even after that change has finished.
        if (SceneID_ == MemISceneID)
            return;
        // While a change runs, a new request is refused unless ChackChange reports no pending step
        // or the running change has reached step 6. An accepted request restarts the sequence from
        // step 0.
        if (MemChangeScene)
        {
            if (ChackChange())
                if (MemProcessCount != 6)
                    return;
        }
        MemChangeType = SceneEffect_;
        MemISceneID = SceneID_;
        MemState = State_;
        MemChangeScene = true;
        MemFadeSpeed[0] = FadeOutSpeed_;
        MemFadeSpeed[1] = FadeInSpeed_;
        MemProcessCount = 0;
        for (int i = 0; i < MemProcess.Length; i++)
        {
            MemProcess[i] = false;
        }
        MemClassChange = false;
        if (MemBlockPanel == null)
        {
            // The panel is looked up once and cached, and it stays active until the end of step 6.
            MemBlockPanel = GameObject.Find("FadeInOut/Camera/CutScene/Block").gameObject;
        }
        MemBlockPanel.SetActive(true);
    }
    public void ChangeSceneClass<T>(Common.eSceneID SceneID_, bool State_ = false, Common.eSceneEffectType SceneEffect_ = Common.eSceneEffectType.FideInOut, float FadeOutSpeed_ = 0.1f, float FadeInSpeed_ = 0.0f) where T : IFrameBase, new()
    {
        // The time scale is set back to 1 before the checks below, so this happens even when the
        // request is refused.
        Time.timeScale = 1.0f;
        MemNextSceneCnt = 0;
        MemSplitCnt = 0;
        // The instance is created before the checks so its type can be compared with the running
        // scene; a refused request discards it.
        T NextScene_ = new T();
        if (MemScene != null)
        {
            // Asking for the class already running does nothing. Unlike ChangeSceneID, a running
            // change here refuses the request at any step that ChackChange reports unfinished.
            if (MemScene.GetType() == NextScene_.GetType())
            {
                return;
            }
            if (MemChangeScene)
                if (ChackChange())
                    return;
        }
        MemChangeType = SceneEffect_;
        MemISceneID = SceneID_;
        MemState = State_;
        MemChangeScene = true;
        MemFadeSpeed[0] = FadeOutSpeed_;
        MemFadeSpeed[1] = FadeInSpeed_;
        MemProcessCount = 0;
        for (int i = 0; i < MemProcess.Length; i++)
        {
            MemProcess[i] = false;
        }
        // Step 3 will take MemNextScene as the new scene instead of building one from the ID, but
        // step 1 still loads the level for that ID.
        MemClassChange = true;
        MemNextScene = NextScene_;

        if (MemBlockPanel == null)
        {
            MemBlockPanel = GameObject.Find("FadeInOut/Camera/CutScene/Block").gameObject;
        }
        MemBlockPanel.SetActive(true);
    }
    /// <summary>
    /// Finds the first unfinished step. If that step is 5, the change is treated as done: the flag
    /// is set, the counter is reset, MemChangeScene is cleared and the result is false. Any other
    /// unfinished step keeps the change running and returns true. With no unfinished step, it
    /// clears MemChangeScene and returns false.
    /// </summary>
    private bool ChackChange()
    {
        for (int i = 0; i < MemProcess.Length; i++)
        {
            if (MemProcess[i] == false)
            {
                if (i == 5)
                {
                    Debug.Log("MemChangeScene");
                    MemChangeScene = false;
                    MemProcess[i] = true;
                    MemProcessCount = 0;
                    return false;
                }
                else
                {
                    MemChangeScene = true;
                    return true;
                }
            }
        }
        Debug.Log("MemChangeScene");
        MemChangeScene = false;
        return false;
    }

    private void ChackProcessInit()
    {
        for (int i = 0; i < MemProcess.Length; i++)
        {
            if (MemProcess[i] == false)
            {
                Debug.Log("MemChangeScene");
                MemProcess[i] = true;
                MemChangeScene = false;
                MemProcess[MemProcessCount] = true;
                MemProcessCount = 0;
            }
        }
    }

    public void UpdateFrame()
    {
        // During a change, neither the current scene nor the manager singletons below are updated;
        // step 6 updates the new scene itself.
        if (MemChangeScene)
        {
            SceneChangeProgress();
        }
        else
        {
            MemScene.Update();
            CSingleton<CExitManager>.GetInst.UpDate();
            CSingleton<CMailManager>.GetInst.Update();
            CSingleton<CStarDataManager>.GetInst.Update();
            CSingleton<CAsscessTimeManager>.GetInst.Update();
        }
    }

    public void Render()
    {
        if (!MemChangeScene)
        {
            MemScene.Render();
        }
    }

    public void ClassChange()
    {
        // Builds the scene object for the ID recorded by the request; Frame_Town_0 maps to
        // CFrameTown. Initialize runs before LanguageSetting.
        switch (MemISceneID)
        {
            case Common.eSceneID.Frame_Intro:
                MemScene = new CFrameIntro();
                break;
            case Common.eSceneID.Frame_Path:
                MemScene = new CFramePath();
                break;
            case Common.eSceneID.Frame_Title:
                MemScene = new CFrameTitle();
                break;
            case Common.eSceneID.Frame_Lobby:
                MemScene = new CFrameLobby();
                break;
            case Common.eSceneID.Frame_Load:
                MemScene = new CFrameLoad();
                break;
            case Common.eSceneID.Frame_Battle:
                MemScene = new CFrameBattle();
                break;
            case Common.eSceneID.Frame_Warfare:
                MemScene = new CFrameWarfare();
                break;
            case Common.eSceneID.Frame_Town_0:
                MemScene = new CFrameTown();
                break;
            case Common.eSceneID.Frame_Arena:
                MemScene = new CFrameArena();
                break;
            case Common.eSceneID.Frame_Raid:
                MemScene = new CFrameRaid();
                break;
            case Common.eSceneID.Frame_GuildBattle:
                MemScene = new CFrameGuildBattle();
                break;
        }
        MemScene.Initialize();
        MemScene.LanguageSetting();
    }

    public bool ChangeScene()
    {
        // Called every frame in step 1 until it returns true. The first call starts the load;
        // later calls wait on MemAsyncOpt and queue the next part while MemSplitCnt is positive.
        // Example with splitCnt 0: the first call loads the base index and leaves MemSplitCnt at
        // -1, so the next call that finds the load done returns true.
        if (MemAsyncOpt != null)
        {
            if (MemAsyncOpt.isDone)
            {
                if (0 >= MemSplitCnt)
                {
                    return true;
                }
                else
                {
                    // Parts are consecutive scene indices: base ID plus 0, 1, 2 and so on. For a
                    // base of 5 with splitCnt 2, indices 5 and 6 load.
                    MemAsyncOpt = Application.LoadLevelAdditiveAsync((int)MemISceneID + MemNextSceneCnt);
                    MemSplitCnt--;
                    MemNextSceneCnt++;
                    return false;
                }
            }
            else return false;
        }
        else
        {
            // The old scene is released and its replacement's load is started on the same call.
            if (MemScene != null)
            {
                MemScene.Release();
                MemScene = null;
                if (MemState)
                {
                    // The part count goes down and the offset goes up, so later parts start one
                    // index after this one.
                    MemAsyncOpt = Application.LoadLevelAdditiveAsync((int)MemISceneID);
                    MemSplitCnt--;
                }
                else if (!MemState)
                {
                    MemAsyncOpt = Application.LoadLevelAsync((int)MemISceneID);
                    MemSplitCnt--;
                 }
                MemNextSceneCnt++;
                // Both the battle time scale and Unity's time scale are reset to 1 when a load
                // starts and when there is no scene.
                CBattleManager.Get.MemTimeScale = 1.0f;
                Time.timeScale = CBattleManager.Get.MemTimeScale;
            }
            else 
            {
                // With no current scene there is nothing to release and no level is loaded, so the
                // step finishes at once.
                CBattleManager.Get.MemTimeScale = 1.0f;
                Time.timeScale = CBattleManager.Get.MemTimeScale;
                return true;
            }
        }
        return false;
    }

    public void ClassChangToClass()
    {
        // Takes over the instance built by ChangeSceneClass and clears the pending reference.
        MemScene = MemNextScene;
        MemNextScene = null;
        MemScene.Initialize();
        MemScene.LanguageSetting();
    }

    public void SceneChangeProgress()
    {
        MemTimeSce += RealTime.deltaTime * 1.0f;
        // A finished step costs one extra frame: this frame only advances the counter and resets
        // the timers, and the next step runs on the following frame.
        if (MemProcess[MemProcessCount])
        {
            FrameCount = 0;
            MemTimeSce = 0.0f;
            MemProcessCount++;
        }
        else if(!MemProcess[MemProcessCount])
        {
            switch (MemProcessCount)
            {
                case 0:
                    // Clearing MemAsyncOpt here makes ChangeScene begin a fresh load in step 1.
                    CSingleton<CSceneLoadingManager>.GetInst.FadeOutStart(MemChangeType, MemFadeSpeed[0]);
                    MemProcess[MemProcessCount] = true;
                    MemAsyncOpt = null;
                    break;
                case 1:
                    // Waits until the fade-out time has passed. After that, FModManager.Release is
                    // called on every frame of the wait, whether or not loading has finished; all
                    // sounds are stopped once ChangeScene reports done.
                    if (MemTimeSce >= MemFadeSpeed[0])
                    {
                        if (ChangeScene())
                        {
                            FModManager.GetInstance.AllSoundStop();
                            MemProcess[MemProcessCount] = true;
                        }
                        FModManager.GetInstance.Release();
                    }
                    break;
                case 2:
                    // Waits for Unity to finish loading the level. Then it resizes the UI root on
                    // every change, but the FadeInOut object only on its first lookup, and frees
                    // unused assets.
                    if (Application.isLoadingLevel)
                    {
                    }
                    else if (!Application.isLoadingLevel)
                    {
                        GameObject Obj_ = null;
                        Obj_ = GameObject.Find ("UI Root");
                        FixedSizeWindow(Obj_);
                        if (FadeInOutObj == null)
                        {
                            FadeInOutObj = GameObject.Find("FadeInOut");
                            FixedSizeWindow(FadeInOutObj);
                        }
                        MemProcess[MemProcessCount] = true;
                        Resources.UnloadUnusedAssets();
                        System.GC.Collect();
                    }
                    break;
                case 3:
                    // The running ID becomes the requested one here, before the new scene object
                    // exists.
                    MemNowSceneID = MemISceneID;
                    if (!MemClassChange)
                    {
                        ClassChange();
                    }
                    else if (MemClassChange)
                    {
                        ClassChangToClass();
                    }
                    MemProcess[MemProcessCount] = true;
                    break;
                case 4:
                    MemClassChange = false;
                    // AfterLoad is polled every frame until it returns true; only then does the
                    // fade-in start and the lobby tutorial check get flagged.
                    bool IsCheck = MemScene.AfterLoad();
                    if (IsCheck)
                    {
                        MemProcess[MemProcessCount] = true;
                        // For Frame_FriendTown, the fade state is left unchanged before the
                        // fade-in starts.
                        if (MemNowSceneID != Common.eSceneID.Frame_FriendTown)
                        {
                            CSingleton<CSceneLoadingManager>.GetInst.SetFadeState(Common.eFadeID.FI_FadeIn);
                        }
                        CSingleton<CSceneLoadingManager>.GetInst.FadeInStart(MemChangeType, MemFadeSpeed[1]);
                        CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialStart = true;
                        CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
                    }
                    break;
                case 5:
                    // With the default fade-in value of 0, this check passes on the first frame of
                    // the step.
                    if (MemTimeSce >= MemFadeSpeed[1])
                    {
                        MemScene.FadeInEnd();
                        MemProcess[MemProcessCount] = true;
                        CSingleton<CSceneLoadingManager>.GetInst.SetFadeState(Common.eFadeID.FI_Init);
                        FrameCount = 0;
                    }
                    break;
                case 6:
                    MemScene.Update();
                    FrameCount++;
                    // FrameCount reaches 3 on the third frame of this step, which ends the change
                    // and hides the block panel. The counter returns to 0, but the flags stay set
                    // until the next request clears them.
                    if (FrameCount >= 3)
                    {
                        MemChangeScene = false;
                        MemProcess[MemProcessCount] = true;
                        MemProcessCount = 0;
                        MemBlockPanel.SetActive(false);
                    }
                    break;
            }
        }
    }

    public void FixedSizeWindow( GameObject obj_)
    {
        if (obj_ == null)
            return;
        List<Camera> allCameras = new List<Camera>();
        // The larger of the two ratios wins. Example: at 1920 by 1080, 1280 / 1923 is about 0.6656
        // and 720 / 1083 about 0.6648, so 0.6656 is used.
        float percent = 1280.0f / (Screen.width + 3.0f);
        float percent1 = 720.0f / (Screen.height + 3.0f);
        MemChangepercent = percent > percent1 ? percent : percent1;
        obj_.GetComponent<UIRoot>().manualHeight = UnityEngine.Screen.height;
        // Only direct children are checked. Children without a Camera add null entries, which the
        // next loop skips.
        for (int i = 0; i < obj_.transform.childCount; i++)
        {
            Transform objPanelCamera = obj_.transform.GetChild(i);
            allCameras.Add(objPanelCamera.GetComponent<Camera>());
        }

        for (int i = 0; i < allCameras.Count; i++)
        {
            if (null != allCameras[i])
            {
                allCameras[i].orthographicSize = MemChangepercent;
            }
        }
    }

    public override void DestroyInst()
    {
        // Cleans loaded textures and releases and destroys the running scene, then tears down the
        // other singletons and sound before calling the base class.
        if (MemScene != null)
        {
            CLoadAssetTexture.GetInstance.CleanALL ();
            MemScene.Release();
            MemScene.Destroy();
            MemScene = null;
        }
        CSingleton<COtherXMLParser>.GetInst.DestroyInst();
        CSingleton<CObjectPool>.GetInst.DestroyInst();
        CSingleton<CTownUnitManager>.GetInst.DestroyInst();
        FModManager.GetInstance.Release();
        base.DestroyInst();
    }
}
