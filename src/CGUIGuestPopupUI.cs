/*
 * Shows a popup with a close button, a buy button and an account-link button, with label text and
 * font sizes taken from the string table. Open(object) records a shop index. The buy button later
 * passes that index to the summon manager, sends it to the server and then closes the popup.
 * Outside the editor, the account-link button raises two login flags and shows the SDK login view,
 * and in every case it closes the popup.
 */
using UnityEngine;

public class CGUIGuestPopupUI : INGUIWin
{
    /// <summary>
    /// Shop index unboxed from the value passed to Open(object); Open() leaves it unchanged, so it
    /// keeps the last value set or its default of 0.
    /// </summary>
    public int ShopIdx;

    public CGUIGuestPopupUI()
    {

    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        GameObject Obj = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        // The delegate signature selects the two-argument Close overload below, which asks the
        // window manager to close this window by name instead of calling Close() directly.
        UIEventListener.Get(Obj).onClick = Close;

        GameObject ObjBtn01 = MemWin.transform.FindChild("Body/Btn_01").gameObject;
        UIEventListener.Get(ObjBtn01).onClick = BuyBtn;

        GameObject ObjBtn02 = MemWin.transform.FindChild("Body/Btn_02").gameObject;
        UIEventListener.Get(ObjBtn02).onClick = AccLinkBtn;

        base.Init();
    }

    public override void LanguageSetting()
    {
        UILabel Lbl = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        Lbl.text = CSingleton<CStringManager>.GetInst.GetString(2115);
        Lbl.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2115);

        UILabel Lbl2 = MemWin.transform.FindChild("Body/User_Name/Label_UserName").GetComponent<UILabel>();
        Lbl2.text = CSingleton<CStringManager>.GetInst.GetString(2111);
        Lbl2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2111);

        UILabel Lbl3 = MemWin.transform.FindChild("Body/User_Name/Label_Time").GetComponent<UILabel>();
        Lbl3.text = CSingleton<CStringManager>.GetInst.GetString(2112);
        Lbl3.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2112);

        UILabel Lbl4 = MemWin.transform.FindChild("Body/Btn_01/Label").GetComponent<UILabel>();
        Lbl4.text = CSingleton<CStringManager>.GetInst.GetString(2113);
        Lbl4.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2113);

        UILabel Lbl5 = MemWin.transform.FindChild("Body/Btn_02/Label").GetComponent<UILabel>();
        Lbl5.text = CSingleton<CStringManager>.GetInst.GetString(2114);
        Lbl5.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2114);

        base.LanguageSetting();
    }

    public override void Open()
    {
        base.Open();
    }

    public override void Open(object value_)
    {
        // The unboxing cast requires value_ to be a boxed int; any other type throws
        // InvalidCastException before the base Open runs.
        ShopIdx = (int)value_;
        base.Open(value_);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Update()
    {
    }

    void Close(GameObject go, object obj)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIGuestPopupUI");
    }

    void AccLinkBtn(GameObject go, object obj)
    {
        // In the Windows or macOS editor the flags and login view are skipped, and the button only
        // closes the popup.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            CSingleton<CSDKInfoManager>.GetInst.MemAccountLink = true;
            CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = true;
            Fenvirio.FenvirioSDK.Auth.showLoginView();
        }
        INGUIWinMgr.GetInst.ClouseWindow("CGUIGuestPopupUI");
    }


    void BuyBtn(GameObject go, object obj)
    {
        // The same shop index goes both to the summon manager's StoreIndex and to the
        // SendGetPayload request.
        CSingleton<CGUISummonMgr>.GetInst.StoreIndex = ShopIdx;
        CSingleton<ServerManager>.GetInst.SendGetPayload(ShopIdx);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIGuestPopupUI");
    }
}
