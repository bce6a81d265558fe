/*
 * Drives a two-button popup window. Init looks up the title, the first body label, the Cancel and
 * OK buttons and the close button under the window root. Open(object) then picks a layout from the
 * runtime type of its argument before calling the base Open. Each SetType method fills the shared
 * title and button labels from its data object and attaches the data's callbacks as NGUI click
 * handlers. The close button always gets the left callback, so closing with X acts like pressing
 * Cancel. Init must run before any SetType call, because the setters use the references it caches.
 */
using Common;
using UnityEngine;

public class BaseTypePopup : INGUIWin
{
    /// <summary>
    /// Layout roots indexed by popup variant; SetType1 and SetType2 each show their own entry and
    /// hide the other two.
    /// </summary>
    public GameObject[] Type = new GameObject[3];
    /// <summary>
    /// Index 0 is the left (Cancel) button and index 1 the right (OK) button; ButtonTxt uses the
    /// same order.
    /// </summary>
    public GameObject[] Button = new GameObject[2];

    public UILabel[] ButtonTxt = new UILabel[2];

    public UILabel TitleTxt;

    public UILabel[] InfoTxt = new UILabel[3];

    public UITexture Icon;
    public UILabel LevelTxt;
    public UIImagesIcon SkillBookLine;
    public UIImagesIcon MoneyIcon;
    public UILabel MoneyTxt;

    public UITexture SkillIcon;
    public UILabel SkillLevelTxt;
    public UIImagesIcon SkillBook;

    public GameObject MemXBtn;

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        Type[0] = MemWin.transform.FindChild("PopupBg/Type_0").gameObject;
        Button[0] = MemWin.transform.FindChild("PopupBg/CancelBtn").gameObject;
        Button[1] = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;

        ButtonTxt[0] = MemWin.transform.FindChild("PopupBg/CancelBtn/Label").GetComponent<UILabel>();
        ButtonTxt[1] = MemWin.transform.FindChild("PopupBg/OkBtn/Label").GetComponent<UILabel>();

        TitleTxt = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();

        InfoTxt[0] = MemWin.transform.FindChild("PopupBg/Type_0/Boby_text").GetComponent<UILabel>();

        MemXBtn = MemWin.transform.FindChild("PopupBg/Button_X").gameObject;

        base.Init();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Open()
    {
        base.Open();
    }

    /// <summary>
    /// Dispatch compares the full type name as a string. The data classes must therefore be these
    /// exact types in the Common namespace; a subclass matches no case. A null argument throws at
    /// GetType before anything is shown.
    /// </summary>
    public override void Open(object value_)
    {
        switch (value_.GetType().ToString())
        {
            case "Common.SkillPopupType0":
                SetType0((SkillPopupType0)value_);
                break;
            case "Common.SkillPopupType1":
                break;
            case "Common.SkillPopupType2":
                break;
        }

        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public void SetType0(SkillPopupType0 Data_)
    {
        Type[0].SetActive(true);
        TitleTxt.text = Data_.TitleTxt;
        InfoTxt[0].text = Data_.InfoTxt;
        ButtonTxt[0].text = Data_.LeftBtTxt;
        ButtonTxt[1].text = Data_.RightBtTxt;
        // Assigning onClick replaces the previous delegate rather than adding to it, so reopening
        // the popup with new data leaves only the latest callbacks attached.
        UIEventListener.Get(Button[0]).onClick = Data_.LeftButton;
        UIEventListener.Get(Button[1]).onClick = Data_.RightButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.LeftButton;
    }

    public void SetType1(SkillPopupType1 Data_)
    {
        Type[0].SetActive(false);
        Type[1].SetActive(true);
        Type[2].SetActive(false);

        TitleTxt.text = Data_.TitleTxt;
        InfoTxt[1].text = Data_.InfoTxt;
        Icon.sellectTextureNum = Data_.IconNumber;
        LevelTxt.text = Data_.LevelText;
        SkillBookLine.gameObject.SetActive(Data_.SkillBook);

        if (Data_.SkillBook)
        {
            // SkillBookType counts from one while the icon index counts from zero: type 1 selects
            // icon 0 and type 3 selects icon 2. The index is only set when the book line is shown.
            SkillBookLine.sellectIconNum = Data_.SkillBookType - 1;
        }

        ButtonTxt[0].text = Data_.LeftBtTxt;
        ButtonTxt[1].text = Data_.RightBtTxt;
        UIEventListener.Get(Button[0]).onClick = Data_.LeftButton;
        UIEventListener.Get(Button[1]).onClick = Data_.RightButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.LeftButton;
    }

    public void SetType2(SkillPopupType2 Data_)
    {
        Type[0].SetActive(false);
        Type[1].SetActive(false);
        Type[2].SetActive(true);
        TitleTxt.text = Data_.TitleTxt;
        InfoTxt[2].text = Data_.InfoTxt;
        SkillIcon.sellectTextureNum = Data_.IconNumber;
        SkillLevelTxt.text = Data_.LevelText;
        SkillBook.gameObject.SetActive(Data_.SkillBook);
        if (Data_.SkillBook)
        {
            SkillBook.sellectIconNum = Data_.SkillBookType - 1;
        }

        MoneyIcon.sellectIconNum = Data_.MoneyIconNumber;
        // N0 formats with group separators and no decimals in the current culture; for example,
        // 1234567 shows as 1,234,567 under an English culture.
        MoneyTxt.text = $"{Data_.MoneyTxt:N0}";
        ButtonTxt[0].text = Data_.LeftBtTxt;
        ButtonTxt[1].text = Data_.RightBtTxt;
        UIEventListener.Get(Button[0]).onClick = Data_.LeftButton;
        UIEventListener.Get(Button[1]).onClick = Data_.RightButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.LeftButton;
    }
}
