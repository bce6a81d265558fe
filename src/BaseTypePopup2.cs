/*
 * Drives a single-button popup that shows a title, body text and one OK button, with the close
 * button wired to the same callback. Init caches the three layout roots, the OK button and its
 * label, the title and the first body label from the window hierarchy. Open(object) then routes by
 * the argument's runtime type name to a setter before showing the window. Each setter activates
 * one layout root and hides the other two, so only one layout is visible at a time.
 */
using Common;
using UnityEngine;

public class BaseTypePopup2 : INGUIWin
{
    public GameObject[] Type = new GameObject[3];

    public GameObject Button;
    public UILabel ButtonTxt;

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
        Type[1] = MemWin.transform.FindChild("PopupBg/Type_1").gameObject;
        Type[2] = MemWin.transform.FindChild("PopupBg/Type_2").gameObject;
        // The one button and its label are single references here, not arrays, since this popup
        // has no Cancel button.
        Button = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;

        ButtonTxt = MemWin.transform.FindChild("PopupBg/OkBtn/Label").GetComponent<UILabel>();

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

    public override void Open(object value_)
    {
        // Matching is by full type name string, so only the exact Common.SkillPopupType0Bt1 type
        // reaches SetType0; a null argument throws at GetType.
        switch (value_.GetType().ToString())
        {
            case "Common.SkillPopupType0Bt1":
                SetType0((SkillPopupType0Bt1)value_);
                break;
            case "Common.SkillPopupType1Bt1":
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

    public void SetType0(SkillPopupType0Bt1 Data_)
    {
        Type[0].SetActive(true);
        Type[1].SetActive(false);
        Type[2].SetActive(false);
        TitleTxt.text = Data_.TitleTxt;
        InfoTxt[0].text = Data_.InfoTxt;
        ButtonTxt.text = Data_.OKButtonBtTxt;
        // onClick is replaced, not combined, so each open leaves one handler on the button, taken
        // from the latest data.
        UIEventListener.Get(Button).onClick = Data_.OKButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.OKButton;
    }

    public void SetType1(SkillPopupType1Bt1 Data_)
    {
        Type[0].SetActive(false);
        Type[1].SetActive(true);
        Type[2].SetActive(false);

        TitleTxt.text = Data_.TitleTxt;
        InfoTxt[1].text = Data_.InfoTxt;
        Icon.sellectTextureNum = Data_.IconNumber;
        LevelTxt.text = Data_.LevelText;
        // The book line is hidden when SkillBook is false, and its icon keeps whatever index it
        // had before.
        SkillBookLine.gameObject.SetActive(Data_.SkillBook);

        if (Data_.SkillBook)
        {
            // Converts the one-based book type to a zero-based icon index; for example, type 2
            // picks icon 1.
            SkillBookLine.sellectIconNum = Data_.SkillBookType - 1;
        }

        // As in SetType0, MemXBtn is bound to the same handler as the OK button.
        ButtonTxt.text = Data_.OKButtonBtTxt;
        UIEventListener.Get(Button).onClick = Data_.OKButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.OKButton;
    }
}
