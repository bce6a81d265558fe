/*
 * A popup that shows a chat participant's name as its title, four labelled option sprites and an
 * OK button that closes it. Init must run first: it finds every widget under "PopupBg" by path,
 * wires the OK click and fills each label's text and font size from the same string-table id. Open
 * then reads the chat entry passed in as window data and puts its name in the title. Nothing in
 * this class reacts to the four option sprites; they only get their labels here.
 */
using Common;
using UnityEngine;

public class CChatNamePopup : INGUIWin
{
    private UIButton MemOkBtn;

    private UILabel MemTitle;

    private UISprite MemInfo;

    private UISprite MemAdd;

    private UISprite MemBlock;

    private UISprite MemReport;

    /// <summary>
    /// Copy of the chat entry passed as window data on the last Open; only its name is read here.
    /// </summary>
    private Common.sChatting MemInputData = default(Common.sChatting);

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        base.Init();
        // Each path is resolved from the window root, so renaming a child in the prefab makes
        // FindChild return null and the chained GetComponent call throw.
        this.MemOkBtn = this.MemWin.transform.FindChild("PopupBg/OkBtn").GetComponent<UIButton>();
        UIEventListener.Get(this.MemOkBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OkDelegate);
        this.MemTitle = this.MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
        this.MemInfo = this.MemWin.transform.FindChild("PopupBg/Info").GetComponent<UISprite>();
        this.MemAdd = this.MemWin.transform.FindChild("PopupBg/Add").GetComponent<UISprite>();
        this.MemBlock = this.MemWin.transform.FindChild("PopupBg/Block").GetComponent<UISprite>();
        this.MemReport = this.MemWin.transform.FindChild("PopupBg/Report").GetComponent<UISprite>();
        // Text and font size come from the same string id, so a label's size always matches the
        // text it shows.
        this.MemOkBtn.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(229);
        this.MemOkBtn.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(229);
        this.MemInfo.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(312);
        this.MemInfo.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(312);
        this.MemAdd.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(313);
        this.MemAdd.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(313);
        this.MemBlock.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(314);
        this.MemBlock.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(314);
        this.MemReport.transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(315);
        this.MemReport.transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(315);
    }

    public override void LanguageSetting()
    {
        // Only the title's font size is set here; the title text is the sender's name, set in
        // Open, and not a table string.
        this.MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(307);
    }

    public override void Open()
    {
        base.Open();
        // MemData must hold a boxed sChatting: any other type throws InvalidCastException, and
        // null throws NullReferenceException on unboxing.
        this.MemInputData = (Common.sChatting)this.MemData;
        this.MemTitle.text = this.MemInputData.MemName;
    }

    public override void Close()
    {
        base.Close();
    }

    private void OkDelegate(GameObject obj_, object data_)
    {
        // The window is closed by name, so this string must match the name the window is
        // registered under.
        INGUIWinMgr.GetInst.ClouseWindow("CChatNamePopup");
    }

    public override void Update()
    {
    }
}
