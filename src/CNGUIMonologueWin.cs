/*
 * Plays a full-screen effect in one of two modes, chosen by the value given to Open: 0 runs a
 * "screm" Animator that shows five labels and shakes, and 1 fades in a monologue panel. In mode 0,
 * Update polls the animator; near its end it sets MemAniEnd and starts the window fade, and the
 * fade's finish closes the window. In mode 1, the end of the monologue fade only sets MemAniEnd.
 * GetAniEnd exposes that flag, and StartWindowTween starts the same fade-and-close from outside.
 * Close resets both tweens and all flags.
 */
using UnityEngine;

public class CNGUIMonologueWin : INGUIWin
{
    GameObject MemMonologueObj;//독백연출모드
    GameObject MemScremObj;//스크림연출모드
    UILabel MemMonologueText;//독백텍스트
    UILabel[] MemScremText = new UILabel[5];//스크림텍스트

    Animator MemScremAni;//스크림

    TweenAlpha MemWindowTween;
    TweenAlpha MemMonologueTween;

    UIPanel MemScremPanel;

    bool MemAniEnd;//애니메이션 종료되었는가

    /// <summary>
    /// -1 means not running; Close sets it back to -1, which stops the polling in Update.
    /// </summary>
    int MemOpenState = -1;//0 스크림, 1 독백/일반

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }
    public override void Init()
    {
        MemMonologueObj = MemWin.transform.FindChild("Panel_LoadingAni").gameObject;
        MemScremObj = MemWin.transform.FindChild("Panel_ScremAni").gameObject;
        MemMonologueTween = MemWin.transform.FindChild("Panel_LoadingAni/Panel_Loading").GetComponent<TweenAlpha>();
        MemScremAni = MemWin.transform.FindChild("Panel_ScremAni").GetComponent<Animator>();
        MemScremPanel = MemWin.transform.FindChild("Panel_ScremAni/Panel_Screm").GetComponent<UIPanel>();

        MemMonologueText = MemWin.transform.FindChild("Panel_LoadingAni/Panel_Loading/Label").GetComponent<UILabel>();

        MemWindowTween = MemWin.GetComponent<TweenAlpha>();

        for (int i = 0; i < MemScremText.Length; ++i)
        {
            MemScremText[i] = MemWin.transform.FindChild("Panel_ScremAni/Panel_Screm/Label_" + (i+1)).GetComponent<UILabel>();
        }

        base.Init();
    }
    public override void Open()
    {
        base.Open();
    }
    //0이면 스크림, 1이면 독백 및 Normal
    public override void Open(object value_)
    {
        base.Open(value_);
        // value_ must be a boxed int. Any value other than 0 or 1 starts no animation and only
        // sets the clip region below.
        MemOpenState = (int)value_;
        if (MemOpenState == 0)
        {
            MemScremAni.enabled = true;
            for (int i = 0; i < MemScremText.Length; ++i)
            {
                // Turning each label off and back on makes Unity call its OnDisable and then its
                // OnEnable, so its components start again from their enabled state.
                MemScremText[i].gameObject.SetActive(false);
                MemScremText[i].gameObject.SetActive(true);
            }

            iTween.ShakePosition(MemScremObj, iTween.Hash("amount", new Vector3(0.1f, 0.1f, 0.1f), "time", 1.1f, "easetype", iTween.EaseType.linear));
        }
        else if(MemOpenState == 1)
        {
            MemMonologueTween.PlayForward();
            MemMonologueTween.AddOnFinished(EndLoadingTween);
        }

        // Applied in both modes: in NGUI the region is centre x -1300 and y 0, with a size of 1280
        // by 720.
        MemScremPanel.baseClipRegion = new Vector4(-1300, 0, 1280, 720);
    }

    public override void Close()
    {
        MemOpenState = -1;
        MemAniEnd = false;
        MemScremAni.enabled = false;
        MemMonologueTween.ResetToBeginning();
        MemWindowTween.ResetToBeginning();

        base.Close();
    }
    public override void Update()
    {
        if (MemOpenState == 0)
        {
            // A normalised time of 0.99 on layer 0 counts as the animation having finished.
            if (MemScremAni.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.99f)
            {
                MemAniEnd = true;
                MemWindowTween.PlayForward();
                MemWindowTween.AddOnFinished(EndWindowTween);
            }
        }
    }
    public override void LanguageSetting()
    {
        MemMonologueText.text = CSingleton<CStringManager>.GetInst.GetString(1662);
        MemMonologueText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1662);
        for(int i = 0; i < MemScremText.Length;++i)
        {
            // The scream labels take ids 1663 + i, so label 1 uses 1663 and label 5 uses 1667.
            MemScremText[i].text = CSingleton<CStringManager>.GetInst.GetString(1663 + i);
            MemScremText[i].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1663 + i);
        }

        base.LanguageSetting();
    }

    public bool GetAniEnd()
    {
        return MemAniEnd;
    }

    /// <summary>
    /// Finish callback of the monologue fade; it only raises the flag and does not close the
    /// window.
    /// </summary>
    void EndLoadingTween()
    {
        MemAniEnd = true;
    }

    /// <summary>
    /// Finish callback of the window fade, in both the Update path and the StartWindowTween path.
    /// </summary>
    void EndWindowTween()
    {
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIMonologueWin");
    }

    public void StartWindowTween()
    {
        MemWindowTween.PlayForward();
        MemWindowTween.AddOnFinished(EndWindowTween);
    }
}
