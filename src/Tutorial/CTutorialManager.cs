using UnityEngine;
using Common;

/// <summary>
/// 네비게이션 튜토리얼 관리: runs one CTutorialBase step set at a time. StartTutorial with
/// Tutorial_End stops the running one; any other kind starts only when nothing runs and this
/// account has not played it yet (the mark is kept in PlayerPrefs under the account ID and the
/// kind's name, as CGUITutorialMgr keeps its own).
/// </summary>
public class CTutorialManager : CSingleton<CTutorialManager>
{
    /// <summary> true while a navigation tutorial is running </summary>
    public bool TutorialState = false;
    public eTutorialNavi TutorialNavi = eTutorialNavi.None;

    CTutorialBase MemTutorial = null;

    public void StartTutorial(eTutorialNavi navi_)
    {
        if (navi_ == eTutorialNavi.Tutorial_End || navi_ == eTutorialNavi.None)
        {
            EndTutorial();
            return;
        }

        if (TutorialState || IsTutorialPlayed(navi_))
            return;

        CTutorialBase tutorial = CreateTutorial(navi_);
        if (tutorial == null)
            return;

        MemTutorial = tutorial;
        TutorialNavi = navi_;
        TutorialState = true;
        MemTutorial.TutorialPrefabLoad(navi_.ToString());
        MemTutorial.TutorialStart();
    }

    CTutorialBase CreateTutorial(eTutorialNavi navi_)
    {
        switch (navi_)
        {
            case eTutorialNavi.Tutorial_Guild: return new CTutorial_Guild();
            case eTutorialNavi.Tutorial_DesintyTower: return new CTutorial_DestinyTower();
            case eTutorialNavi.Tutorial_DailyDungeon: return new CTutorial_DailyDungeon();
            case eTutorialNavi.Tutorial_FactoryInfo: return new CTutorial_FactoryInfo();
        }
        return null;
    }

    void EndTutorial()
    {
        // Cleared before TutorialEnd, which may itself ask to stop again.
        CTutorialBase tutorial = MemTutorial;
        MemTutorial = null;
        TutorialState = false;
        TutorialNavi = eTutorialNavi.None;
        if (tutorial != null)
        {
            tutorial.TutorialEnd();
        }
    }

    public void TutorialUpdate()
    {
        if (MemTutorial != null)
        {
            MemTutorial.TutorialUpdate();
        }
    }

    public void SaveTutorialPlay(eTutorialNavi navi_)
    {
        PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + navi_.ToString(), 1);
    }

    bool IsTutorialPlayed(eTutorialNavi navi_)
    {
        return PlayerPrefs.HasKey(CSingleton<ServerManager>.GetInst.GetAccountID() + navi_.ToString());
    }
}
