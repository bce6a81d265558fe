using UnityEngine;

/// <summary>
/// Nickname popup shown to a new account (the login answer says it has no user yet). The nickname
/// typed is sent with ServerManager.SendUserCreateReq, from the OK button or by submitting the input;
/// one that is empty, longer than 8 characters or holds a banned word gets the nickname popup
/// instead. The create answer closes this popup and moves the title on.
/// </summary>
public class CNGUICreateNick : INGUIWin
{
    private const int NICK_MAX_LENGTH = 8;

    private UIInput MemNickInput;
    private UILabel MemTitleText;
    private UISprite MemOkBtn;

    public override void Init()
    {
        base.Init();

        MemTitleText = MemWin.transform.FindChild("Title").GetComponent<UILabel>();
        MemNickInput = MemWin.transform.FindChild("NickInput").GetComponent<UIInput>();
        MemOkBtn = MemWin.transform.FindChild("OkBtn").GetComponent<UISprite>();

        UIEventListener.Get(MemOkBtn.gameObject).onClick = OkBtnDelegate;
        EventDelegate.Add(MemNickInput.onSubmit, SendNick);
    }

    public override void Open()
    {
        base.Open();

        MemNickInput.value = string.Empty;
    }

    private void OkBtnDelegate(GameObject obj_, object data_)
    {
        SendNick();
    }

    private void SendNick()
    {
        string nick = MemNickInput.value.Trim();
        if (nick == string.Empty || nick.Length > NICK_MAX_LENGTH || CSingleton<COtherConverter>.GetInst.CheckBannedWord(nick) == false)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(850), CSingleton<CStringManager>.GetInst.GetString(851),
                                                        CSingleton<CStringManager>.GetInst.GetString(836));
            return;
        }

        CSingleton<ServerManager>.GetInst.SendUserCreateReq(nick);
    }

    public override void LanguageSetting()
    {
        base.LanguageSetting();

        MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1244);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1244);
        MemNickInput.defaultText = CSingleton<CStringManager>.GetInst.GetString(1245);
    }
}
