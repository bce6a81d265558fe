/*
 * Drives the five tab buttons of the main shop window. Init finds Tap_1 to Tap_5 under the given
 * object, binds each to Btn and fills their labels. A click either shows a locked-content popup or
 * switches the shop's list to that tab, and btnState keeps at most one tab raised and coloured.
 * Init must run before Open, because Open calls into the shop window that Init looks up.
 */
using UnityEngine;

public class CGUIShopTapBtn
{
    #region 변수

    GameObject MemWin;

    /// <summary>
    /// Six slots so that the array index equals the tab number 1 to 5; index 0 stays null.
    /// </summary>
    UIImagesIcon[] MemTapBtn = new UIImagesIcon[6];
    UILabel[] MemTabBtnText = new UILabel[6];

    #endregion

    CGUIMainShopWin MemMainShopWin;

    #region 위치정보

    public void Init(GameObject obj_)
    {
        // The shop window is taken from the window manager's list by name, so it must already be
        // registered there when Init runs.
        MemMainShopWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;

        MemWin = obj_;

        for (int i = 1; i < MemTapBtn.Length; i++)
        {
            MemTapBtn[i] = MemWin.transform.FindChild("Tap_" + i).GetComponent<UIImagesIcon>();
            MemTabBtnText[i] = MemTapBtn[i].transform.FindChild("Label").GetComponent<UILabel>();
            UIEventListener.Get(MemTapBtn[i].gameObject).onClick = Btn;
        }
        TextSetting();
    }
    #endregion

    #region GUI_상태
    public void Open()
    {
        // Passing 0 selects no tab. btnState loops from 1, so every tab is drawn in its off state
        // when the shop opens.
        MemMainShopWin.TapClickState(0);
        btnState(0);
        MemWin.SetActive(true);
    }

    public void Close()
    {
        MemWin.SetActive(false);
    }

    public void UpDate()
    {

    }
    #endregion

    #region 기타 function
    public void TextSetting()
    {
        // Labels come from the LSM string table; tab 4 uses string 78 and tab 5 uses string 77.
        MemTabBtnText[1].text = CSingleton<CStringManager>.GetInst.GetLsmString(74);
        MemTabBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(75);
        MemTabBtnText[3].text = CSingleton<CStringManager>.GetInst.GetLsmString(76);
        MemTabBtnText[4].text = CSingleton<CStringManager>.GetInst.GetLsmString(78);
        MemTabBtnText[5].text = CSingleton<CStringManager>.GetInst.GetLsmString(77);
    }
    #endregion

    #region 버튼 

    /// <summary>
    /// Tap_n checks MemContentsOpenState[n-1]. A closed tab shows an OK popup whose message is
    /// string 2080 + (n-1). An open tab closes the premium popup, opens the scroll, highlights
    /// itself and tells the shop window which tab is active.
    /// </summary>
    void Btn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        switch (ptr_.name)
        {
            case "Tap_1":
                if (!MemMainShopWin.MemContentsOpenState[0])
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2080), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    MemMainShopWin.PremumPopUpClose();
                    MemMainShopWin.ScrollOpen();
                    btnState(1);
                    MemMainShopWin.TapClickState(1);
                }                
                break;

            case "Tap_2":
                if (!MemMainShopWin.MemContentsOpenState[1])
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2081), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    MemMainShopWin.PremumPopUpClose();
                    MemMainShopWin.ScrollOpen();
                    btnState(2);
                    MemMainShopWin.TapClickState(2);
                }
                break;

            case "Tap_3":
                if (!MemMainShopWin.MemContentsOpenState[2])
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2082), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    MemMainShopWin.PremumPopUpClose();
                    MemMainShopWin.ScrollOpen();
                    btnState(3);
                    MemMainShopWin.TapClickState(3);
                }
                break;

            case "Tap_4":
                if (!MemMainShopWin.MemContentsOpenState[3])
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2083), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    MemMainShopWin.PremumPopUpClose();
                    MemMainShopWin.ScrollOpen();
                    btnState(4);
                    MemMainShopWin.TapClickState(4);
                }
                break;

            case "Tap_5":
                if (!MemMainShopWin.MemContentsOpenState[4])
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2084), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
                }
                else
                {
                    MemMainShopWin.PremumPopUpClose();
                    MemMainShopWin.ScrollOpen();
                    btnState(5);
                    MemMainShopWin.TapClickState(5);
                }
                break;

        }

        // These run after every click, including clicks on locked tabs, so any pending navigation
        // target and its scroll finger are cleared.
        MemMainShopWin.SetNaviState(Common.eShopNavi.eNone);
        MemMainShopWin.HidScrollFinger();
    }

    /// <summary>
    /// The selected tab gets frame 0, the on colour and y = 0. All others get frame 1, the off
    /// colour and drop to y = -16, keeping their x and z. A type_ outside 1 to 5 leaves every tab
    /// off.
    /// </summary>
    public void btnState(byte type_)
    {
        for (int i = 1; i < MemTapBtn.Length; i++)
        {
            if (i == type_)
            {
                MemTapBtn[i].sellectIconNum = 0;
                MemTabBtnText[i].color = Common.Define.toggleBtnOnColor;
                MemTapBtn[i].transform.localPosition = new Vector3(MemTapBtn[i].transform.localPosition.x, 0, MemTapBtn[i].transform.localPosition.z);
            }
            else
            {
                MemTapBtn[i].sellectIconNum = 1;
                MemTabBtnText[i].color = Common.Define.toggleBtnOffColor;
                MemTapBtn[i].transform.localPosition = new Vector3(MemTapBtn[i].transform.localPosition.x, -16, MemTapBtn[i].transform.localPosition.z);
            }
        }
    }
    #endregion
}
