/*
 * Shows the login choice window. Open(object) receives an eActozLoginButtonType packed as an int
 * and shows one or both buttons. Either button first marks a login attempt in progress on
 * ServerManager and on the current CFrameTitle scene, then hands off to the SDK's login or guest
 * login view. Init must run before Open, because Init looks up the two buttons that Open toggles.
 */
using UnityEngine;

public class CNGUIActozLogin : INGUIWin {
	private UISprite MemLoginBtn;
	private UISprite MemGuestBtn;
	private UnityEngine.GameObject MemText;
	private float MemHideTime = 0;

    #region Methods
	public override void Init()
	{
		base.Init ();

		MemLoginBtn = MemWin.transform.FindChild("LoginBtn").GetComponent<UISprite>();
		MemGuestBtn = MemWin.transform.FindChild("GuestLoginBtn").GetComponent<UISprite>();
		
		UIEventListener.Get(MemLoginBtn.gameObject).onClick = LoginBtnDelegate;
		UIEventListener.Get(MemGuestBtn.gameObject).onClick = GuestBtnDelegate;
	}

	public override void Open()
	{
		base.Open ();
    }

    public override void Open(object value_)
    {
        base.Open(value_);

        // The argument is unboxed as int, so callers must pass a boxed int (or the boxed enum
        // value); anything else makes the cast throw.
        eActozLoginButtonType type = (eActozLoginButtonType)(int)value_;

        switch (type)
        {
            case eActozLoginButtonType.JustNormalLogin:
                MemLoginBtn.gameObject.SetActive(true);
                MemGuestBtn.gameObject.SetActive(false);
                // When only one button is shown, it is moved to the window's local origin. The
                // Both case leaves both positions as they are.
                MemLoginBtn.transform.localPosition = Vector3.zero;
                break;
            case eActozLoginButtonType.JustGuestLogin:
                MemLoginBtn.gameObject.SetActive(false);
                MemGuestBtn.gameObject.SetActive(true);
                MemGuestBtn.transform.localPosition = Vector3.zero;
                break;
            case eActozLoginButtonType.Both:
                MemLoginBtn.gameObject.SetActive(true);
                MemGuestBtn.gameObject.SetActive(true);
                break;
        }
    }

	public override void Update()
	{
	}

	private void LoginBtnDelegate(GameObject obj_, object data_)
	{
        // Both flags are set before the SDK view opens. The as-cast assumes the title scene is
        // current; any other scene yields null and the assignment throws.
        CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = true;
		(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin = true;

		Actoz.ActozSDK.Auth.showLoginView();
    }

    private void GuestBtnDelegate(GameObject obj, object data)
    {
        CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin = true;
		(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin = true;

        Actoz.ActozSDK.Auth.showGuestLoginView();
	}

	public override void Close()
	{
		base.Close ();
	}
    #endregion

}
