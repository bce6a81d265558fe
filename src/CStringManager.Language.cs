/*
 * Switches the active language and serves localized strings with their font sizes. SelectLanguage
 * stores the choice in the static MemStringType, calls Init, saves the choice to PlayerPrefs under
 * "Language" and passes a language name to the Actoz SDK. Init either runs the per-language setup
 * method or copies that language's cached entries from MemStringSave into MemStrings. It then asks
 * the current scene and the window manager to refresh. GetString and GetStringSize read from
 * MemStrings.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CStringManager : CSingleton<CStringManager>
{
    /// <summary>
    /// Has one slot per eStringType value below Max, indexed by the enum's integer value. A null
    /// slot makes Init run the per-language setup instead of copying.
    /// </summary>
    public Dictionary<int, _stStringValue>[] MemStringSave = new Dictionary<int, _stStringValue>[(int)Common.eStringType.Max];
    public static Common.eStringType MemStringType = Common.eStringType.ko;

    public void SelectLanguage(Common.eStringType Type_)
    {
        // Must be set before Init is called, because Init picks its table and setup method from
        // this field.
        MemStringType = Type_;
        Init();

        PlayerPrefs.SetInt("Language", (int)Type_);

        // Matching is done by enum name. The SDK gets this language only if one of GameLanguage
        // values 0 to 12 has the same name; otherwise it gets en.
        bool found = false;
        for (int i = 0; i <= 12; ++i)
        {
            if (MemStringType.ToString() == ((ActozCommon.GameLanguage)(i)).ToString())
            {
                Actoz.ActozSDK.Core.setLanguage(MemStringType.ToString());
                found = true;
                break;
            }
        }

        if (!found)
        {
            Actoz.ActozSDK.Core.setLanguage(ActozCommon.GameLanguage.en.ToString());
        }

        Actoz.ActozSDK.InGameSP.hideFloatingMenu();
        Actoz.ActozSDK.InGameSP.requestFloatingMenuInfo();               
    }

    public Common.eStringType GetLanguageSet()
    {
        return MemStringType;
    }

    public void Init()
    {
        if (MemStringSave[(int)MemStringType]== null)
        {
            switch (MemStringType)
            {
                case Common.eStringType.ko:
                    StringSettingKo();
                    break;
                case Common.eStringType.en:
                    StringSettingEn();
                    break;
                case Common.eStringType.fr:
                    StringSettingFr();
                    break;
                case Common.eStringType.de:
                    StringSettingDe();
                    break;
                case Common.eStringType.es:
                    StringSettingEs();
                    break;
                case Common.eStringType.pt:
                    StringSettingPt();
                    break;
                case Common.eStringType.it:
                    StringSettingIt();
                    break;
                case Common.eStringType.ja:
                    StringSettingJa();
                    break;
                case Common.eStringType.In:
                    StringSettingIn();
                    break;
                case Common.eStringType.Th:
                    StringSettingTh();
                    break;
            }
        }
        else
        {
            foreach (var item in MemStringSave[(int)MemStringType])
            {
                // An entry whose text is the literal "null" becomes an empty string but keeps its
                // font size.
                if (string.Equals(item.Value.String , "null"))
                {
                    MemStrings[item.Key] = new _stStringValue(string.Empty, item.Value.FontSize);
                }
                else
                {
                    MemStrings[item.Key] = item.Value;
                }                   
            }
        }

        // The scene refresh is skipped when there is no current scene. The window manager is told
        // of the change either way.
        if (CSingleton<CFrameManager>.GetInst.GetNowScene() != null)
        {
            CSingleton<CFrameManager>.GetInst.GetNowScene().LanguageSetting();
        }

        INGUIWinMgr.GetInst.LanguageChange();
    }

    public string GetLsmString(int index)
    {
        return MemStrings[index].String;
    }

    public string GetString(int index)
    {
        // With Max selected, returns a placeholder built from the index instead of reading
        // MemStrings.
        if (MemStringType == Common.eStringType.Max)
        {
            return "번호 = " + index.ToString();
        }

        // An index at or past the entry count returns an empty string, and GetStringSize returns 0
        // in the same case.
        if (index >= MemStrings.Count)
        {
            return string.Empty;
        }
        return MemStrings[index].String;
    }

    public int GetStringSize(int index)
    {
        if (index >= MemStrings.Count)
        {
            return 0;
        }
        return MemStrings[index].FontSize;
    }
}
