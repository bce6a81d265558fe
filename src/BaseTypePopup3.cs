/*
 * Shows a one-button popup whose layout is chosen by the type of the data passed to Open. Init
 * finds the three layout roots, the OK button, its label, the title and the first body label by
 * path under the window root. A setter then fills the texts, shows one layout and binds the data's
 * OKButton callback to both the OK button and the close button. Open(object) calls base.Open after
 * the setter, so the window becomes visible with its content already filled.
 */
using Common;
using UnityEngine;

public class BaseTypePopup3 : INGUIWin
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
        // The OK button path is shared with the label lookup below; both must exist under PopupBg
        // or FindChild returns null.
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
        // Compares the runtime type name as text, so a subclass of SkillPopupType0Bt1 falls
        // through every case and the window opens with its previous content.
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
        // Assigning onClick drops any handler from an earlier open, so the close button and OK
        // button always call the current data's OKButton.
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
        SkillBookLine.gameObject.SetActive(Data_.SkillBook);

        if (Data_.SkillBook)
        {
            // SkillBookType counts from 1, so type 1 maps to icon index 0; the index is left
            // unchanged when no book is shown.
            SkillBookLine.sellectIconNum = Data_.SkillBookType - 1;
        }

        ButtonTxt.text = Data_.OKButtonBtTxt;
        UIEventListener.Get(Button).onClick = Data_.OKButton;
        UIEventListener.Get(MemXBtn).onClick = Data_.OKButton;
    }
}
