/*
 * Runs the account-information page of the settings window. Init caches labels and buttons from
 * fixed child paths, wires them all to Btn and fills the captions, so it must run before Open or
 * UIRenew. Open refreshes the values and picks the login-type icon and link-button visibility from
 * FenvirioSDKListener.LoginType. Btn dispatches by the clicked object's name. Logout and
 * LogOutCancel serve as the OK and Cancel callbacks of the logout popup. The copy button writes
 * the code cached by UIRenew to a file.
 */
using UnityEngine;
using Fenvirio.FenvirioSDK;
using System.IO;
using System.Text;

public class CGUIGameSetting_Info
{
    private GameObject MemWin;

    /// <summary>
    /// Index i holds Button_0(i+3): index 0 is Button_03 (logout), 1 is Button_04, 2 is Button_05
    /// and 3 is Button_06.
    /// </summary>
    private UIButton[] MemBtn = new UIButton[4];
    private UILabel[] MemBtnText = new UILabel[4];

    /// <summary>
    /// Index i maps to Grid/0(i+1)_Bar: 0 version, 1 nickname, 2 level and experience, 3 account
    /// code, as filled by UIRenew.
    /// </summary>
    private UILabel[] MemNameText = new UILabel[4];
    private UILabel[] MemContentText = new UILabel[4];

    private UIButton MemCopyBtn;
    private UILabel MemCopyBtnText;

    private UITexture MemLoginType;

    /// <summary>
    /// Written by UIRenew and read by UniqueCreateFile, so the file holds the code from the last
    /// Open, or an empty string before any Open.
    /// </summary>
    private string MemUniqueCode = string.Empty;

    public CGUIGameSetting_Info()
    { }

    public void Init(GameObject obj_)
    {
        MemWin = obj_;

        // Btn
        for (int i = 0; i < MemBtn.Length; i++)
        {
            // Paths must match the prefab exactly, including the "Botton" folder; a missing child
            // makes FindChild return null and the GetComponent call throw, leaving Init half done.
            MemBtn[i] = MemWin.transform.FindChild("Botton/Button_0" + (i + 3)).GetComponent<UIButton>();
            MemBtnText[i] = MemBtn[i].transform.FindChild("Label").GetComponent<UILabel>();
            // Btn tells buttons apart by GameObject name, so renaming a child in the prefab breaks
            // its case.
            UIEventListener.Get(MemBtn[i].gameObject).onClick = Btn;
        }

        // Bar
        for (int i = 0; i < MemNameText.Length; i++)
        {
            MemNameText[i] = MemWin.transform.FindChild("Grid/0" + (i + 1) + "_Bar/Name_Text").GetComponent<UILabel>();
            MemContentText[i] = MemWin.transform.FindChild("Grid/0" + (i + 1) + "_Bar/Content_Text").GetComponent<UILabel>();
            // 복사
            if ((i + 1) == 4)
            {
                MemCopyBtn = MemWin.transform.FindChild("Grid/0" + (i + 1) + "_Bar/Button").GetComponent<UIButton>();
                MemCopyBtnText = MemWin.transform.FindChild("Grid/0" + (i + 1) + "_Bar/Button/Label").GetComponent<UILabel>();
                UIEventListener.Get(MemCopyBtn.gameObject).onClick = Btn;
            }
        }

        MemLoginType = MemWin.transform.FindChild("Grid/02_Bar/LoginType").GetComponent<UITexture>();

        // Applies the same visibility rule as Open, so the buttons are correct before the first
        // Open.
        if (FenvirioSDKListener.LoginType == 2)
        {
            // 연동, 로그아웃
            MemBtn[1].gameObject.SetActive(false);
            MemBtn[2].gameObject.SetActive(true);
        }
        else
        {
            // 로그아웃
            MemBtn[1].gameObject.SetActive(false);
            MemBtn[2].gameObject.SetActive(false);
        }

        MenuTextSetting();
    }

    public void Open()
    {
        UIRenew();

        // Login type 2 uses texture index 0 and shows Button_05, whose handler opens the
        // account-link login; every other type hides it.
        if (FenvirioSDKListener.LoginType == 2)
        {
            MemLoginType.sellectTextureNum = 0;
            // 연동, 로그아웃
            MemBtn[1].gameObject.SetActive(false);
            MemBtn[2].gameObject.SetActive(true);
        }
        else
        {
            // Types 1, 3 and 4 map to indices 157, 158 and 159; any other value falls back to 157,
            // like type 1.
            switch (FenvirioSDKListener.LoginType)
            {
                case 1: MemLoginType.sellectTextureNum = 157; break;
                case 3: MemLoginType.sellectTextureNum = 158; break;
                case 4: MemLoginType.sellectTextureNum = 159; break;
                default: MemLoginType.sellectTextureNum = 157; break;
            }

            // 연동, 로그아웃
            MemBtn[1].gameObject.SetActive(false);
            MemBtn[2].gameObject.SetActive(false);
        }
        MemWin.SetActive(true);
    }

    public void Close()
    {
        MemWin.SetActive(false);
    }

    public void MenuTextSetting()
    {
        MemNameText[0].text = CSingleton<CStringManager>.GetInst.GetLsmString(19);
        MemNameText[1].text = CSingleton<CStringManager>.GetInst.GetLsmString(20);
        MemNameText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(21);
        MemNameText[3].text = CSingleton<CStringManager>.GetInst.GetLsmString(22);


        // Follows MemBtn order, so index 1 (Button_04) gets string 27 and index 2 (Button_05) gets
        // 26.
        MemBtnText[0].text = CSingleton<CStringManager>.GetInst.GetLsmString(25);
        MemBtnText[1].text = CSingleton<CStringManager>.GetInst.GetLsmString(27);
        MemBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(26);
        MemBtnText[3].text = CSingleton<CStringManager>.GetInst.GetLsmString(1462);

        MemCopyBtnText.text = CSingleton<CStringManager>.GetInst.GetLsmString(41);
    }

    public void UIRenew()
    {
        MemContentText[0].text = CSingleton<CBuildSettingManger>.GetInst.GetGameVer();
        MemContentText[1].text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick;
        // Exp is the level's TotalLow value minus the stored experience, for example 1000 - 850 =
        // 150.
        int Exp = CSingleton<COtherXMLParser>.GetInst.GetTotalLowPlayerExpData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level) - CSingleton<CPlayerManager>.GetInst.MemPlayerData.Exp;
        // With a level requirement of 400, FixExp is 400 - 150 = 250, shown as "(250/400)"; being
        // a float, it is printed with float formatting.
        float FixExp = CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level) - Exp;
        // The bracketed hex codes are NGUI color tags giving the level and the progress text
        // different colors.
        MemContentText[2].text = "[B2764C]" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level.ToString() + " " +
            "[ECAB76](" + FixExp + "/" + CSingleton<COtherXMLParser>.GetInst.GetPlayerExpData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level).ToString() + ")";
        MemUniqueCode = CSingleton<ServerManager>.GetInst.GetAccountID();
        MemContentText[3].text = MemUniqueCode;
    }

    //####################################################################################################################
    // 로그아웃
    public static void Logout(GameObject go, object obj)
    {
        // Reset on every platform, including m_LogOutPopup, which Btn set when the popup opened.
        CSingleton<CPlayerManager>.GetInst.MemAskUserData = false;
        CSingleton<CPlayerManager>.GetInst.MemSetEndUserData = false;
        CSingleton<CPlayerManager>.GetInst.MemSetAttendanceData = false;
        CSingleton<ServerManager>.GetInst.m_LogOutPopup = false;

        // In the Windows or macOS editor the Google, stored-ID and SDK steps are skipped; only the
        // disconnect, scene change and clearing below run.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            CSingleton<CGooglePlayManager>.GetInst.GoogleLogOut();
            CSingleton<CPlayerManager>.GetInst.m_DoLogout = true;
            // The builder is shared, so it is cleared so that earlier text stays out of the key.
            CUtility.StringBuilderClear();
            // The PlayerPrefs key is userpk, Nick and "FenvirioID" joined with no separator; it
            // must be built the same way wherever the stored ID is read.
            CUtility.StrBuilder.Append(CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk);
            CUtility.StrBuilder.Append(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick);
            CUtility.StrBuilder.Append("FenvirioID");
            PlayerPrefs.SetString(CUtility.StrBuilder.ToString(), string.Empty);
            // User info is blanked with empty strings and zeros before Auth.logout ends the SDK
            // session.
            Core.setUserInfo(string.Empty, string.Empty, 0, 0);
            CSingleton<ServerManager>.GetInst.m_VerCheckReset = false;
            Auth.logout();
        }
        CSingleton<ServerManager>.GetInst.m_TryFenvirioLogout = true;
        // The socket is dropped before the title scene is loaded with the fade effect.
        CSingleton<ServerManager>.GetInst.MemServer.GetClient.SocketDisconnect();
        CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Title, false, Common.eSceneEffectType.FideInOut);
        // Cleared after the key above is built, since the key does not use FenvirioID but does use
        // Nick, which must still be present.
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.FenvirioID = string.Empty;
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    // 로그아웃(Cancel)
    private void LogOutCancel(GameObject go, object obj)
    {
        // Only undoes the flag Btn set before opening the confirmation.
        CSingleton<ServerManager>.GetInst.m_LogOutPopup = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    private void Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        switch (ptr_.name)
        {
            case "Button_01":
                Application.OpenURL("http://www.support.example/");
                Debug.Log("고객센터");
                break;
            case "Button_02":
                Debug.Log("공식카페");
                Application.OpenURL("http://www.support.example/");
                break;
            case "Button_03":
                Debug.Log("로그아웃");
                // Raised before the popup opens; Logout or LogOutCancel lowers it whichever the
                // player picks.
                CSingleton<ServerManager>.GetInst.m_LogOutPopup = true;
                CSingleton<CPopupManager>.GetInst.OpenPopup(
                    Common.ePopupBtnType.Type_OkCancle,
                    CSingleton<CStringManager>.GetInst.GetString(1301),
                    CSingleton<CStringManager>.GetInst.GetString(1302),
                    CSingleton<CStringManager>.GetInst.GetString(1303),
                    CSingleton<CStringManager>.GetInst.GetString(842),
                    string.Empty,
                    string.Empty,
                    Logout,
                    LogOutCancel);
                break;
            case "Button_04":
                Debug.Log("게임탈퇴");
                break;
            case "Button_05":
                // Linking runs only on a device; in the editor this button just plays the click
                // sound.
                if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
                {
                    CSingleton<CSDKInfoManager>.GetInst.MemAccountLink = true;
                    CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = true;
                    Auth.showLoginView();
                }
                break;
            case "Button_06":
                Debug.Log("언어설정");
                INGUIWinMgr.GetInst.OpenWindow("NGUILanguageSelect");
                break;
            case "Button":
                {
                    // 유니크 코드 복사
                    Debug.Log("복사하기");
                    // The notice opens before the file is written, so a failing write throws while
                    // the popup is already showing.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetLsmString(42), CSingleton<CStringManager>.GetInst.GetLsmString(43), CSingleton<CStringManager>.GetInst.GetLsmString(44));
                    UniqueCreateFile();
                }
                break;
        }
    }

    #region 유니크코드 .txt 파일생성.
    /// <summary>
    /// Writes MemUniqueCode plus a line break to UniqueCode.txt, replacing earlier contents.
    /// </summary>
    public void UniqueCreateFile()
    {
        // Fallback for unlisted platforms; like the Windows cases it is a relative path, resolved
        // against the working directory.
        string path = "UniqueCode";
        // 아이폰.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            path = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            path = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            path = "WindowsPlayer";
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            path = "UniqueCodeFile";
        }

        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        string filePath = path + "/UniqueCode.txt";

        // Both branches overwrite; the second passes Encoding.UTF8, which writes a byte-order
        // mark, while the one-argument constructor writes UTF-8 without one.
        if (!File.Exists(filePath))
        {
            using (StreamWriter fs = new StreamWriter(filePath))
            {
                fs.Write(MemUniqueCode);
                fs.WriteLine();
                fs.Close();
            }
        }
        else
        {
            using (StreamWriter fs = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                fs.Write(MemUniqueCode);
                fs.WriteLine();
                fs.Close();
            }
        }
    }
    #endregion
}
