/*
 * Looks up the help entry for the Common.eHelpTextType held in MemData and writes its title, body
 * and font sizes in the current language. Init caches the labels and the scroll view, and Open and
 * LanguageSetting both refill the labels through TextSetting.
 */
using UnityEngine;

/// <summary>
/// Help popup: shows the help text (title and body, from the help text table) of the content it
/// is opened for, given as a Common.eHelpTextType.
/// </summary>
public class CGUIHelp : INGUIWin
{
    private UILabel MemTitle;
    private UILabel MemInfoTxt;
    private UIScrollView MemScroll;

    public override void Init()
    {
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemInfoTxt = MemWin.transform.FindChild("Body/InfoList/ScrollView/InfoSet/Label").GetComponent<UILabel>();
        MemScroll = MemWin.transform.FindChild("Body/InfoList/ScrollView").GetComponent<UIScrollView>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Close").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open(object value_)
    {
        base.Open(value_);
        TextSetting();
        // Runs after the text is set and puts the scroll view back at its start, so each opening
        // reads from the top.
        MemScroll.SetDragAmount(0.0f, 0.0f, false);
    }

    public override void LanguageSetting()
    {
        base.LanguageSetting();
        // TextSetting unboxes MemData to the enum, which throws on null, so the refill waits until
        // a type is held.
        if (MemData != null)
        {
            TextSetting();
        }
    }

    private void TextSetting()
    {
        CHelpTextData data = CSingleton<COtherXMLParser>.GetInst.GetHelpData((Common.eHelpTextType)MemData);
        // One language number indexes all four arrays: language 1 reads Title[1], Text[1],
        // TitleSize[1] and TextSize[1].
        int language = (int)CStringManager.MemStringType;
        MemTitle.text = data == null ? string.Empty : data.Title[language];
        MemInfoTxt.text = data == null ? string.Empty : data.Text[language];
        // With no entry for the type both labels go empty, and their font sizes stay as the last
        // entry left them.
        if (data != null)
        {
            MemTitle.fontSize = data.TitleSize[language];
            MemInfoTxt.fontSize = data.TextSize[language];
        }
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIHelp");
    }
}
