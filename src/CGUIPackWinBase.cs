/*
 * Base for pack windows. Init looks up the top bar, help button, info label with its shadow, NPC
 * texture and scroll view under fixed child paths, and stores them in protected fields for
 * subclasses. All other overrides forward to the base window unchanged, and Update does nothing.
 */
using UnityEngine;

public class CGUIPackWinBase : INGUIWin
{


    protected GameObject MemXBtn;
    protected UILabel MemWinName;
    protected GameObject MemHelpBt;
    /// <summary>
    /// Index 0 is the info label and index 1 its shadow child, found under index 0's transform, so
    /// index 0 must be set first.
    /// </summary>
    protected UILabel[] MemWinInfoTxt = new UILabel[2];

    protected UITexture MemNPCTexture;



    protected UIScrollView3 MemScroll;
    public CGUIPackWinBase()
    {
        
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        // childUI Controll Init //
        MemXBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
        MemWinName = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
        MemHelpBt = MemWin.transform.FindChild("GuildJoinBG/HelpBtn").gameObject;
        MemWinInfoTxt[0] = MemWin.transform.FindChild("GuildJoinBG/Info/Label_Info").GetComponent<UILabel>();
        MemWinInfoTxt[1] = MemWinInfoTxt[0].transform.FindChild("Label_Shadow").GetComponent<UILabel>();
        MemNPCTexture = MemWin.transform.FindChild("GuildJoinBG/Texture_NPC").GetComponent<UITexture>();


        // The scroll is the UIScrollView3 component on Body/Scroll. If that path is missing, Init
        // throws on the null lookup.
        MemScroll = MemWin.transform.FindChild("Body/Scroll").GetComponent<UIScrollView3>();

        base.Init();
    }

    public override void LanguageSetting()
    {
        base.LanguageSetting();
    }

    public override void Open()
    {
        base.Open();
    }


    public override void Open(object value_)
    {
        base.Open(value_);
    }

    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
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
}
