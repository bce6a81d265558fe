/*
 * Routes scene fade requests by effect type to one of two effect objects, a fade and a cut change,
 * and wraps a loading indicator. The type given to the last start call is kept in MemType, so
 * later SetFadeState and GetFadeState calls reach the same effect. A type that matches neither
 * effect starts nothing and reads back as FI_Init. CreatePanel has to run before the helpers are
 * used, since it hands them the shared panel, and Update ticks all three helpers each frame.
 */
using UnityEngine;

public class CSceneLoadingManager : CSingleton<CSceneLoadingManager> {
    private GameObject MemCreatPanel = null;
    private Common.eSceneEffectType MemType;
    public CFadeInOut MemFadeInOut = new CFadeInOut();
    public CCutChange MemCutChange = new CCutChange();
    public GameObject MemLoadPrefab = null;
    CUIServerLoading MemRunLoading = new CUIServerLoading();
    public void CreatePanel()
    {
        // Runs only once. It finds the object named "FadeInOut", moves it to a fixed local
        // position, gives it to the three helpers, and marks it DontDestroyOnLoad so it survives
        // the level loads CFrameManager starts.
        if (MemCreatPanel == null)
        {
            MemLoadPrefab = GameObject.Find("FadeInOut");
            MemCreatPanel = MemLoadPrefab;
            
            MemCreatPanel.transform.localPosition = new Vector3(1000, 1000, 0);
            MemFadeInOut.CreatePanel(MemCreatPanel);
            MemCutChange.CreatePanel(MemCreatPanel);
            // The loading helper gets the anchor under the panel's camera rather than the panel
            // root.
            MemRunLoading.Init(MemCreatPanel.transform.Find("Camera/Anchor-SingletonCenter").gameObject);

            GameObject.DontDestroyOnLoad(MemCreatPanel);

        }
    }


    public void FadeInStart(Common.eSceneEffectType TypeID_, float Speed_)
    {
        // Overwriting MemType here also decides which effect later state calls reach.
        MemType = TypeID_;
        if (MemType == Common.eSceneEffectType.FideInOut)
        {
            MemFadeInOut.FadeInStart(Speed_);
        }
        else if (MemType == Common.eSceneEffectType.CutChange)
        {
            MemCutChange.FadeInStart(Speed_);
        }
    }


    public void FadeOutStart(Common.eSceneEffectType TypeID_, float Speed_)
    {
        MemType = TypeID_;

        if (MemType == Common.eSceneEffectType.FideInOut)
        {
            MemFadeInOut.FadeOutStart(Speed_);
        }
        else if (MemType == Common.eSceneEffectType.CutChange)
        {
            MemCutChange.FadeOutStart(Speed_);
        }
    }

	public void FadeInStart_W(Common.eSceneEffectType TypeID_, float Speed_)
	{
		MemType = TypeID_;
		if (MemType == Common.eSceneEffectType.FideInOut)
		{
			MemFadeInOut.FadeInStart_W(Speed_);
		}
		else if (MemType == Common.eSceneEffectType.CutChange)
		{
			MemCutChange.FadeOutStart(Speed_);
		}
	}
	public void FadeOutStart_W(Common.eSceneEffectType TypeID_, float Speed_)
	{
		MemType = TypeID_;
		
		if (MemType == Common.eSceneEffectType.FideInOut)
		{
			MemFadeInOut.FadeOutStart_W(Speed_);
		}
		else if (MemType == Common.eSceneEffectType.CutChange)
		{
			MemCutChange.FadeOutStart(Speed_);
		}
	}

    /// <summary>
    /// Update
    /// </summary>
    public void Update()
    {
        // Both effects are ticked every frame, whichever type is current.
        MemFadeInOut.Update();
        MemCutChange.Update();
        MemRunLoading.Update();
    }

    /// <summary>
    /// State값을 전환해준다
    /// FI_Init, FI_FadeIn, FI_FadeOut, FI_End
    /// </summary>
    /// <param name="State_">State_값</param>
    public void SetFadeState(Common.eFadeID State_)
    {
        if (MemType == Common.eSceneEffectType.FideInOut)
        {
            MemFadeInOut.SetFadeState(State_);
        }
        else if (MemType == Common.eSceneEffectType.CutChange)
        {
            MemCutChange.SetFadeState(State_);
        }
    }

    /// <summary>
    /// State값을 반환해준다.
    /// FI_Init, FI_FadeIn, FI_FadeOut, FI_End
    /// </summary>
    /// <returns>State_ Get</returns>
    public Common.eFadeID GetFadeState
    {
        get
        {
            Common.eFadeID TempFade = Common.eFadeID.FI_Init;
            if (MemType == Common.eSceneEffectType.FideInOut)
            {
                TempFade = MemFadeInOut.GetFadeState();
            }
            else if (MemType == Common.eSceneEffectType.CutChange)
            {
                TempFade = MemCutChange.GetFadeState();
            }
            return TempFade;
        }
    }

    /// <summary>
    /// Queries the named effect without changing MemType.
    /// </summary>
    public Common.eFadeID GetFadeStateType(Common.eSceneEffectType Type_)
    {
        Common.eFadeID TempFade = Common.eFadeID.FI_Init;
        if (Type_ == Common.eSceneEffectType.FideInOut)
        {
            TempFade = MemFadeInOut.GetFadeState();
        }
        else if (Type_ == Common.eSceneEffectType.CutChange)
        {
            TempFade = MemCutChange.GetFadeState();
        }
        return TempFade;
    }

    public Common.eSceneEffectType GetSceneChangeType
    {
        get { return MemType; }
        set { MemType = value; }

    }

    public void OpenServerLoding()
    {
        // If the server loading display is not already up, it is opened; otherwise its timer is
        // reset.
        if (!MemRunLoading.m_ServerLoadingCheck)
        {
            MemRunLoading.ServerLoading();
        }
        else
        {
            MemRunLoading.ResetTimeCheck();
        }   
    }

    public void OpenRunLoading( int index_)
    {
        MemRunLoading.OpenBackBlack (index_);
    }

    public void OpenRunLoading ()
    {
        MemRunLoading.OpenBackBlack();
    }

    public void OpenBackLoading()
    {
        MemRunLoading.OpenBackLoading();
    }

    public void CloseRunLoading()
    {
        MemRunLoading.Close();
    }

    public bool IsLoadingOpen()
    {
        return MemRunLoading.IsOpenLoading();
    }
}
