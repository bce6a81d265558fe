/*
 * Shows a loading screen and reports progress on it. CFrameLoad.Initialize picks one of ten
 * background textures at random, places the text labels listed for that pick, shows a random tip
 * and resets the progress bar to 0%. Subclasses move MemProgressValue between 0 and 1, and
 * CFrameLoad.Update copies it into the bar and the percent label. CFrameLoad_Lobby and
 * CFrameLoad_Town each step through a few frames and then ask the frame manager for the lobby or
 * town scene.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using UnityEngine;


class CFrameLoad : IFrameBase
{
    protected UILabel MemTipTxt;
    protected UIProgressBar MemProgressBar;
    protected UILabel MemPercentTxt;
    protected float MemProgressValue;
    protected UILabel MemLoadingTxt;
    protected float MemTime;
    protected UITexture MemBackGround;
    /// <summary>
    /// A value from 0 to 9, picked once per Initialize; it selects both the background texture and
    /// the label set.
    /// </summary>
    private int RandomvalueImg;
    protected GameObject MemBlackBG;
    protected UILabel MemTextureText;
    private GameObject FadeInOutObj;

    /// <summary>
    /// 일러스트 텍스트 담기
    /// </summary>
    private string[] MemTextureString = new string[]
    {
        "[F0DABA]요일던전의 [FB8856]힐디[F0DABA]는[F0DABA] [FB8856]동료 강화[F0DABA]에 사용하면 좋습니다!",
        "[F0DABA]던전에서 [FB8856]동료보석[F0DABA]을 획득하면\n       등급에 맞춰 동료를 [FB8856]진화[F0DABA]시킬 수 있습니다."
    };

    /// <summary>
    /// String IDs for the tips; Initialize shows one of these 13, chosen uniformly.
    /// </summary>
    private int[] MemTipIndex = new int[]{1535,1536,1537,1538,1539,1540,1541 ,1542,1610,1611,1582,1583,1652};

    #region IFSMState 구현

    public override void Initialize()
    {
        CSingleton<CObjectPool>.GetInst.PoolInLoadingBG();

        // Range with int bounds excludes the upper bound, giving 0-9. Adding 1 and formatting as
        // D2 gives the names LoadingBG_01 to LoadingBG_10; for example, 4 becomes LoadingBG_05.
        RandomvalueImg = UnityEngine.Random.Range(0, 10);

        MemBackGround = GameObject.Find("UI Load/Camera_6/Anchor-Center/MainBG").GetComponent<UITexture>();
        MemBackGround.gameObject.SetActive(false);
        MemBackGround.mainTexture = CLoadAssetTexture.GetInstance.Load("LoadingBG_" + (RandomvalueImg + 1).ToString("D2"));
        MemBackGround.gameObject.SetActive(true);

        
        MemBlackBG = GameObject.Find("UI Load/Camera_6/Anchor-Center/BlackBG").gameObject;

        /// 일러스트 텍스트
        MemTextureText = GameObject.Find("UI Load/Camera_6/Anchor-Center/Label").GetComponent<UILabel>();

        /// 겹치지 않게 index를 더 더해줌
        CreateLoadingText(RandomvalueImg + 1000);

        // Draws Camera_6, which holds the background and labels, once immediately, outside the
        // normal render loop.
        GameObject.Find("UI Load/Camera_6").GetComponent<Camera>().Render();


        MemTipTxt = GameObject.Find("UI Load/Camera_5/Anchor-Center/ProgressTxt").GetComponent<UILabel>();

        MemTipTxt.text = CSingleton<CStringManager>.GetInst.GetString(MemTipIndex[UnityEngine.Random.Range(0, MemTipIndex.Length)]);

        MemProgressBar = GameObject.Find("UI Load/Camera_5/Anchor-Center/Progress Bar").GetComponent<UIProgressBar>();

        MemPercentTxt = GameObject.Find("UI Load/Camera_5/Anchor-Center/Progress Bar/Label").GetComponent<UILabel>();

        MemProgressValue = 0.0f;

        MemProgressBar.value = MemProgressValue;

        // {0:0} rounds to a whole number, so 0.456 shows as 46%.
        MemPercentTxt.text = string.Format("{0:0}", (MemProgressValue * 100.0f)) + "%";

        MemTime = 0.0f;

        GameObject LoadingBackGround = null;

        LoadingBackGround = GameObject.Find("UI Load");
        CSingleton<CFrameManager>.GetInst.FixedSizeWindow(LoadingBackGround);


        // The fade object is looked up and resized only the first time this instance is
        // initialized; later Initialize calls reuse it.
        if (FadeInOutObj == null)
        {
            FadeInOutObj = GameObject.Find("FadeInOut");
            CSingleton<CFrameManager>.GetInst.FixedSizeWindow(FadeInOutObj);
        }
    }

    public override bool AfterLoad()
    {
        return true;
    }

    public override void FadeInEnd()
    {

    }

    public override void Update()
    {
        // Runs every frame, so any change to MemProgressValue shows on the bar and label at the
        // next Update.
        MemProgressBar.value = MemProgressValue;

        MemPercentTxt.text = string.Format("{0:0}", (MemProgressValue * 100.0f)) + "%";
    }

    public virtual void SelectProgressBar( float Value_ )
    {
        MemProgressValue = Value_;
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
        UnityEngine.Debug.Log("Destroy");
    }
    public override void LanguageSetting()
    {
    }
    #endregion
    //읽어온 index_값을 기반으로 string 데이터와 위치정보 등을 로드해서 저장 
    private void CreateLoadingText(int index_)
    {
        //분야별로 index로 접근해서 해당 데이터를 긁어온다.
        List<CWebToonTextData> tmp_data = CSingleton<COtherXMLParser>.GetInst.MemWebToonData[index_];
        //생성
        for (int i = 0; i < tmp_data.Count; i++)
        {
            // One WebToonText prefab is instantiated per entry; an empty list adds no labels.
            GameObject Label = UnityEngine.Object.Instantiate(Resources.Load("Prefab/WebToonText")) as GameObject;

            Label.GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(tmp_data[i].TextNum);
            Label.GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(tmp_data[i].TextNum);

            // LineUp values 1, 2 and 3 map to left, center and right; any other value keeps the
            // prefab's alignment.
            switch (tmp_data[i].LineUp)
            {
                case 1:
                    Label.GetComponent<UILabel>().alignment = NGUIText.Alignment.Left;
                    break;

                case 2:
                    Label.GetComponent<UILabel>().alignment = NGUIText.Alignment.Center;
                    break;

                case 3:
                    Label.GetComponent<UILabel>().alignment = NGUIText.Alignment.Right;
                    break;
            }
            //기본 정보에서 부모를 정해주고, Pos 변경(로컬)값을 더해준다.
            Label.transform.parent = MemBackGround.transform;
            // Assigning the parent keeps the world transform, which changes the local values. They
            // are reset so the label keeps its prefab scale and then sits at the data's x,y with z
            // 0.
            Label.transform.localPosition = Vector3.zero;
            Label.transform.localScale = Vector3.one;
            Label.transform.localPosition = new Vector3(tmp_data[i].Pos.x,
                                                        tmp_data[i].Pos.y, 0);
        }
 
    }
}

/// <summary>
/// Loading screen shown before the lobby: one frame at 0%, then 100% and a request for the lobby
/// scene.
/// </summary>
class CFrameLoad_Lobby : CFrameLoad
{
    int MemiLoadProgress;

    public override void Initialize()
    {
        MemiLoadProgress = 0;

        base.Initialize();
    }

    public override void FadeInEnd()
    {
    }

    public override void Update()
    {
        base.Update();

        // While the frame manager reports a scene change in progress, the step machine pauses; the
        // base Update above still refreshes the bar.
        if (CSingleton<CFrameManager>.GetInst.MemChangeScene)
        {
            return;
        }

        switch (MemiLoadProgress)
        {
            case 0:
                MemiLoadProgress++;
                break;

            // Step 1 does not advance, so the ambient light and the lobby request are repeated on
            // every frame while MemChangeScene stays false.
            case 1:
                MemProgressValue = 1;
                RenderSettings.ambientLight = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Lobby, true, Common.eSceneEffectType.FideInOut, 0.0f, 0.0f);
                break;
        }

        // Dividing the step by 1 leaves the step itself: 0 on the first frame, then 1 (100%).
        MemProgressValue = MemiLoadProgress / (float)1;

        SelectProgressBar(MemProgressValue);

        // This second base call pushes the value just set to the bar in the same frame.
        base.Update();
    }

    public override void SelectProgressBar(float Value_)
    {
        base.SelectProgressBar(Value_);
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
    }
}

/// <summary>
/// Loading screen shown before the town: it advances one step per frame and requests the
/// Frame_Town_0 scene on the fourth frame.
/// </summary>
class CFrameLoad_Town : CFrameLoad
{
    /// <summary>
    /// Starts at 0 as a field default; steps 0-3 each last one frame, and step 4 has no case.
    /// </summary>
    int MemLoadState;
    float MemTiem = 0f;
    float MemWhitTime = 10.0f;

    public override void Initialize()
    {
        MemWhitTime = 1.0f;
        MemTiem = 0f;

        base.Initialize();
    }

    public override void FadeInEnd()
    {

    }

    public override void Update()
    {
        MemTiem += Time.deltaTime * 1.0f;

        switch (MemLoadState)
        {
            case 0:
                MemLoadState++;
                break;
            case 1:
                MemLoadState++;
                break;
            case 2:
                MemLoadState++;
                break;
            case 3:
                // Requested only once, because the step then moves to 4, which no case handles.
                CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Town_0, true, Common.eSceneEffectType.FideInOut, 0.0f, 0.0f, 1);
                MemLoadState++;
                break;
        }

        // Progress is the step divided by 4: 0, 25, 50 and 75 percent, then 100 once the scene
        // request has been made.
        SelectProgressBar(MemLoadState / (float)4);

        base.Update();
    }

    public override void SelectProgressBar(float Value_)
    {
        base.SelectProgressBar(Value_);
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
    }
}
