/*
 * Shows a window for picking the game language from a list of toggles, and applies the pick
 * through CStringManager on OK. Init binds one entry per eLangauge value and hides all but four,
 * and Open reads the current language and marks it. m_SavedLangauge holds the language in force
 * and m_SelectedLangauge the pending pick from LanguageSelect. OkButton applies the pending pick
 * and clears chat when it differs from the saved language, while CloseButton discards the pick.
 */
using UnityEngine;

public class NGUILanguageSelect : INGUIWin
{
    UILabel m_Title;
    UILabel m_Button;

    UIGrid m_Grid;

    GameObject[] m_LanguageSet = new GameObject[(int)eLangauge.MAX];
    UIToggle[] m_LanguageToggle = new UIToggle[(int)eLangauge.MAX];
    UILabel[] m_LanguageLabel = new UILabel[(int)eLangauge.MAX];

    /// <summary>
    /// The values index the per-language arrays, from ko at 0 to Th at 9. MAX, 10, is the array
    /// length, and None, -1, marks no language.
    /// </summary>
    public enum eLangauge
    {
        None = -1,
        ko,
        en,
        fr,
        de,
        es,
        pt,
        it,
        ja,
        In,
        Th,
        MAX,
    }

    eLangauge m_SelectedLangauge = eLangauge.None;
    eLangauge m_SavedLangauge = eLangauge.None;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Btn_X").gameObject).onClick = CloseButton;
        UIEventListener.Get(MemWin.transform.FindChild("Button_ok").gameObject).onClick = OkButton;

        // Each path extends the previous one in the shared StrBuilder, so for i = 2 the lookups
        // are Grid/2_Language, Grid/2_Language/Toggle and Grid/2_Language/Toggle/Label. The
        // toggle's click parameter is the index i.
        for (int i = 0; i < (int)eLangauge.MAX; ++i)
        {
            CUtility.StringBuilderClear();
            CUtility.StrBuilder.Append("Grid/");
            CUtility.StrBuilder.Append(i);
            CUtility.StrBuilder.Append("_Language");
            m_LanguageSet[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).gameObject;

            CUtility.StrBuilder.Append("/Toggle");
            m_LanguageToggle[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UIToggle>();
            UIEventListener.Get(MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).gameObject).onClick = LanguageSelect;
            UIEventListener.Get(MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).gameObject).parameter = i;

            CUtility.StrBuilder.Append("/Label");
            m_LanguageLabel[i] = MemWin.transform.FindChild(CUtility.StrBuilder.ToString()).GetComponent<UILabel>();

            m_LanguageSet[i].SetActive(false);
        }

        m_Title = MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>();
        m_Button = MemWin.transform.FindChild("Button_ok/Label").GetComponent<UILabel>();
        m_Grid = MemWin.transform.FindChild("Grid").GetComponent<UIGrid>();


        // Only index 0, ko, passes i < en. Together with the three calls below, the visible
        // entries are ko, en, In and Th, and fr, de, es, pt, it and ja stay hidden.
        for (int i = 0; i < (int)eLangauge.MAX; ++i)
        {
            if (i < (int)eLangauge.en)
                m_LanguageSet[i].SetActive(true);
        }
        m_LanguageSet[(int)eLangauge.en].SetActive(true);
        m_LanguageSet[(int)eLangauge.Th].SetActive(true);
        m_LanguageSet[(int)eLangauge.In].SetActive(true);
    }

    public override void LanguageSetting()
    {
        m_Title.text = CSingleton<CStringManager>.GetInst.GetString(1463);
        m_Title.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1463);
        m_Button.text = CSingleton<CStringManager>.GetInst.GetString(318);
        m_Button.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
    }

    /// <summary>
    /// Drops the pending pick by copying the saved language back, then closes the window.
    /// </summary>
    void CloseButton(GameObject _go, object _parameter)
    {
        m_SelectedLangauge = m_SavedLangauge;
        Debug.Log("Bye :: " + m_SelectedLangauge);
        INGUIWinMgr.GetInst.ClouseWindow("NGUILanguageSelect");
    }

    void OkButton(GameObject _go, object _parameter)
    {
        Debug.Log("OK :: " + m_SelectedLangauge);

        // Each case maps to the matching Common.eStringType value. None matches no case, so in
        // that case no language is applied.
        switch (m_SelectedLangauge)
        {
            case eLangauge.ko:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.ko);
                break;

            case eLangauge.en:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.en);
                break;

            case eLangauge.fr:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.fr);
                break;

            case eLangauge.de:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.de);
                break;

            case eLangauge.es:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.es);
                break;

            case eLangauge.pt:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.pt);
                break;

            case eLangauge.it:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.it);
                break;

            case eLangauge.ja:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.ja);
                break;

            case eLangauge.In:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.In);
                break;
            case eLangauge.Th:
                CSingleton<CStringManager>.GetInst.SelectLanguage(Common.eStringType.Th);
                break;
        }

        // Chat is cleared only when the pick differs from the language that was in force.
        if (m_SavedLangauge != m_SelectedLangauge)
        {
            CSingleton<CChatManager>.GetInst.AllClearChat(false);
            (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).ClearChattingWindow();
        }

        m_SavedLangauge = m_SelectedLangauge;

        // Resets the pending pick, so a later OK without a new pick applies no language.
        m_SelectedLangauge = eLangauge.None;
        INGUIWinMgr.GetInst.ClouseWindow("NGUILanguageSelect");
    }

    /// <summary>
    /// Sets only the saved language and changes no label or toggle. Open later overwrites the value
    /// with CStringManager's setting.
    /// </summary>
    public void SetLanguage(eLangauge _langauge)
    {
        m_SavedLangauge = _langauge;
    }

    /// <summary>
    /// The parameter is the boxed index set in Init. Every label gets one colour and the picked
    /// label a second colour, the same pair that Open uses.
    /// </summary>
    void LanguageSelect(GameObject _go, object _parameter)
    {
        Debug.Log((eLangauge)_parameter);
        m_SelectedLangauge = (eLangauge)_parameter;

        for (int i = 0; i < m_LanguageToggle.Length; ++i )
            m_LanguageLabel[i].color = new Color(0.474f, 0.396f, 0.29f);

        m_LanguageLabel[(int)_parameter].color = new Color(0.92f, 0.764f, 0.556f);
    }

    /// <summary>
    /// The value is ignored.
    /// </summary>
    public override void Open(object value_)
    {
        Open();
    }

    /// <summary>
    /// Reads the language in force from CStringManager. When it is a real entry, every toggle is
    /// cleared and only that language's toggle is turned on, with its label in the second colour.
    /// The grid is then repositioned so the entries are laid out again.
    /// </summary>
    public override void Open()
    {
        base.Open();
        m_SavedLangauge = (eLangauge)CSingleton<CStringManager>.GetInst.GetLanguageSet();

        if (m_SavedLangauge != eLangauge.MAX && m_SavedLangauge != eLangauge.None)
        {
            #region 토글 다 false
            for (int i = 0; i < m_LanguageToggle.Length; ++i)
            {
                m_LanguageLabel[i].color = new Color(0.474f, 0.396f, 0.29f);
                m_LanguageToggle[i].value = false;
            }
            #endregion

            m_LanguageLabel[(int)m_SavedLangauge].color = new Color(0.92f, 0.764f, 0.556f);
            m_LanguageToggle[(int)m_SavedLangauge].value = true;
        }

        m_Grid.repositionNow = true;
        m_Grid.Reposition();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
    
    public override void Update()
    {

    }
}
