/*
 * Shows the rules window. On every open it fills the title and a scrolling body from fixed
 * string-table entries, then scrolls back to the top. The close button plays a sound and asks the
 * window manager to close this window by name.
 */
using UnityEngine;
using System.Text;

public class CGUIMatchRule : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;
    UILabel MemInfoTxt;
    UIScrollView MemScroll;
    StringBuilder InfoScrollTxt;

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = ButtonDelegate;

        MemInfoTxt = MemWin.transform.FindChild("Body/InfoList/ScrollView/InfoSet/Label").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("Body/InfoList/ScrollView").GetComponent<UIScrollView>();

        base.Init();
    }

    public override void Open()
    {
        base.Open();

        StringSetting();
        // Reset after the text is set, so the view starts at the top of the new content.
        MemScroll.SetDragAmount(0.0f, 0.0f, false);
    }

    /// <summary>
    /// The argument is ignored; both overloads behave the same.
    /// </summary>
    public override void Open(object value_)
    {
        Open();
    }

    public override void Update()
    {

    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    void ButtonDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchRule");
    }

    public void StringSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(460);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(460);

        // A fresh builder each time keeps repeated opens from appending the text twice.
        InfoScrollTxt = new StringBuilder();

        // Joins the twelve entries 461 to 472 in order, with no separator between them.
        for (int i = 0; i < 12; i++)
        {
            InfoScrollTxt.Append(CSingleton<CStringManager>.GetInst.GetString(461 + i));
        }

        MemInfoTxt.text = InfoScrollTxt.ToString();

        // Keeps the label's collider matching the size of the new text.
        MemInfoTxt.autoResizeBoxCollider = true;
        MemInfoTxt.GetComponent<UIWidget>().ResizeCollider();
    }
}
