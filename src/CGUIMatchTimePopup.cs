/*
 * Shows a popup with three choices. The three choice buttons and the close button share one click
 * handler and are told apart by a string parameter set in Init. Choosing a button opens
 * CGUIMatchFormationDefence with a value two greater than the button's index, then closes this
 * popup; the close button only closes it. LanguageSetting fills the title, the three captions and
 * an info line from string entries 1509 to 1513 in order.
 */
using UnityEngine;

public class CGUIMatchTimePopup : INGUIWin
{
    GameObject MemXBtn;

    UILabel MemTitle;

    /// <summary>
    /// Index i is the clickable BG under Body/Grid/i_Leve, and MemTimeTxt[i] is the label under the
    /// same parent.
    /// </summary>
    GameObject[] MemTimeBtn = new GameObject[3];

    UILabel[] MemTimeTxt = new UILabel[3];

    UILabel MemPopupInfoTxt;

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;
        UIEventListener.Get(MemXBtn).parameter = "XBtn";

        for (int i = 0; i < MemTimeBtn.Length; i++)
        {
            MemTimeBtn[i] = MemWin.transform.FindChild("Body/Grid/" + i.ToString() + "_Leve/BG").gameObject;
            MemTimeTxt[i] = MemWin.transform.FindChild("Body/Grid/" + i.ToString() + "_Leve/Label").GetComponent<UILabel>();
            UIEventListener.Get(MemTimeBtn[i]).onClick = ButtonDelegate;
            // ButtonDelegate switches on this index-as-string, so these values must match its case
            // labels.
            UIEventListener.Get(MemTimeBtn[i]).parameter = i.ToString();
        }

        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();

        MemPopupInfoTxt = MemWin.transform.FindChild("Body/Label").GetComponent<UILabel>();

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(1509);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1509);

        MemTimeTxt[0].text = CSingleton<CStringManager>.GetInst.GetString(1510);
        MemTimeTxt[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1510);

        MemTimeTxt[1].text = CSingleton<CStringManager>.GetInst.GetString(1511);
        MemTimeTxt[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1511);

        MemTimeTxt[2].text = CSingleton<CStringManager>.GetInst.GetString(1512);
        MemTimeTxt[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1512);

        MemPopupInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(1513);
        MemPopupInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1513);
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
        Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Update()
    {

    }

    void ButtonDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Every parameter set in Init is a string, so this cast holds; an unknown value matches no
        // case and leaves the popup open.
        switch ((string)data_)
        {
            case "XBtn":
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchTimePopup");
                break;
            case "0":
                // Button 0 passes 2, button 1 passes 3 and button 2 passes 4, and the target
                // window is opened before this popup is closed.
                INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence", 2);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchTimePopup");
                break;
            case "1":
                INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence", 3);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchTimePopup");
                break;
            case "2":
                INGUIWinMgr.GetInst.OpenWindow("CGUIMatchFormationDefence", 4);
                INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchTimePopup");
                break;
        }
    }
}
