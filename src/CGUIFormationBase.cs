/*
 * Caches the shared controls of a formation screen by fixed child path in Init. These are a title
 * and close button, three tab buttons, the selected formation's name, upgrade button and two buff
 * rows, and a scrollable soldier grid. The rest are a bottom button, nine character slots with
 * their effect, anchor and panel objects, a remove button, six hidden-bonus labels and two outline
 * effects. Init must run before anything touches these protected fields. Open(object) ignores its
 * argument, and the lifecycle overrides only forward to the base window, so this class fills
 * nothing but the captions in LanguageSetting.
 */
using UnityEngine;

public class CGUIFormationBase : INGUIWin {

    protected UILabel MemTitle;
    protected GameObject MemXBtn;

    /// <summary>
    /// Tabs Btn_Tap0 to Btn_Tap2; each mark is the sprite on the same tab object.
    /// </summary>
    protected GameObject[] MemTapBtn = new GameObject[3];
    protected UISprite[] MemTapMark = new UISprite[3];

    protected UILabel MemFormationName;
    protected GameObject MemFormationUpgradeBtn;
    protected UILabel MemFormationTitle;
    protected UIGrid MemFormationGrid;

    /// <summary>
    /// Two buff rows; the state name and value labels are children of the row label at the same
    /// index.
    /// </summary>
    protected UILabel[] MemFormationPosName = new UILabel[2];
    protected UILabel[] MemFormationStateName = new UILabel[2];
    protected UILabel[] MemformationStateValue = new UILabel[2];

    protected UIScrollView2 MemScroll;
    protected UIGrid MemGrid;

    protected GameObject MemDownBtn;
    protected UILabel MemDownBtnTxt;

    /// <summary>
    /// Nine slots, Char0 to Char8, each with its ground effect, character anchor and plane sprite
    /// at the same index.
    /// </summary>
    protected GameObject[] MemSlotSet = new GameObject[9];
    protected GameObject[] MemSlotEffect = new GameObject[9];
    protected GameObject[] MemSlotCharPos = new GameObject[9];
    protected UISprite[] MemSlotPanel = new UISprite[9];
    protected GameObject MemSlotOutBt;
    protected UILabel MemSlotOutTxt;

    /// <summary>
    /// Indices 0 to 2 hold BonusV_Text0 to BonusV_Text2, and indices 3 to 5 hold BonusH_Text0 to
    /// BonusH_Text2.
    /// </summary>
    protected UILabel[] MemHiddenBonusText = new UILabel[6];

    protected GameObject[] MemBingoEffect = new GameObject[2];

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
 
        MemTitle = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;

        // Each mark is the sprite component on the tab object itself, so mark and button always
        // share an index.
        for (int i = 0; i < MemTapBtn.Length; i++)
        {
            MemTapBtn[i] = MemWin.transform.FindChild("InvenBG/Formationselect/Btn_Tap" + i.ToString()).gameObject;
            MemTapMark[i] = MemTapBtn[i].GetComponent<UISprite>();
        }

        MemFormationName = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Name").GetComponent<UILabel>();
        MemFormationUpgradeBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Btn_Upgrade").gameObject;
        MemFormationTitle = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Info_Normal_Text/Info_Text").GetComponent<UILabel>();
        MemFormationGrid = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Grid").GetComponent<UIGrid>();
        MemFormationPosName[0] = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Grid/Info_Buff_Text0").GetComponent<UILabel>();
        MemFormationPosName[1] = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Data/Grid/Info_Buff_Text1").GetComponent<UILabel>();
        // These are found under the row labels, so the rows are resolved first.
        MemFormationStateName[0] = MemFormationPosName[0].transform.FindChild("Info_Text").GetComponent<UILabel>();
        MemFormationStateName[1] = MemFormationPosName[1].transform.FindChild("Info_Text").GetComponent<UILabel>();
        MemformationStateValue[0] = MemFormationPosName[0].transform.FindChild("Value").GetComponent<UILabel>();
        MemformationStateValue[1] = MemFormationPosName[1].transform.FindChild("Value").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/SoldierInven/Scrollview").GetComponent<UIScrollView2>();
        // The grid is a child of the scroll view and is found after it.
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        MemDownBtn = MemWin.transform.FindChild("InvenBG/Soldier_Promotion/Button").gameObject;
        MemDownBtnTxt  = MemDownBtn.transform.FindChild("Upgrade_Text").GetComponent<UILabel>();


        // Every slot looks up three named children, so each CharN object needs all three.
        for (int i = 0; i < MemSlotSet.Length; i++)
        {
            MemSlotSet[i] = MemWin.transform.FindChild("CharPoint/Char" + i.ToString()).gameObject;
            MemSlotEffect[i] = MemSlotSet[i].transform.FindChild("hui-character-ground01").gameObject;
            MemSlotCharPos[i] = MemSlotSet[i].transform.FindChild("CharPos").gameObject;
            MemSlotPanel[i] = MemSlotSet[i].transform.FindChild("Plane").GetComponent<UISprite>();
        }

        MemSlotOutBt = MemWin.transform.FindChild("CharPoint/RemoveBtn").gameObject;
        MemSlotOutTxt = MemSlotOutBt.transform.FindChild("Label").GetComponent<UILabel>();

        MemHiddenBonusText[0] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text0").GetComponent<UILabel>();
        MemHiddenBonusText[1] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text1").GetComponent<UILabel>();
        MemHiddenBonusText[2] = MemWin.transform.FindChild("HiddenBonus/BonusV_Text2").GetComponent<UILabel>();
        MemHiddenBonusText[3] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text0").GetComponent<UILabel>();
        MemHiddenBonusText[4] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text1").GetComponent<UILabel>();
        MemHiddenBonusText[5] = MemWin.transform.FindChild("HiddenBonus/BonusH_Text2").GetComponent<UILabel>();

        MemBingoEffect[0] = MemWin.transform.FindChild("CharPoint/hui-outline01").gameObject;
        MemBingoEffect[1] = MemWin.transform.FindChild("CharPoint/hui-outline02").gameObject;
        // base.Init runs only after every lookup is done.
        base.Init();
    }
    public override void Open()
    {
        base.Open();
    }
    public override void Open(object value_)
    {
        // The argument is dropped, so opening with a value behaves like Open().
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

    public override void LanguageSetting()
    {
        // Only the buff row captions and the remove button label are localized here, each taking
        // the text and font size for the same string id.
        MemFormationPosName[0].text = CStringManager.GetInst.GetString(188);
        MemFormationPosName[1].text = CStringManager.GetInst.GetString(189);
        MemFormationPosName[0].fontSize = CStringManager.GetInst.GetStringSize(188);
        MemFormationPosName[1].fontSize = CStringManager.GetInst.GetStringSize(189);

        MemSlotOutTxt.text = CStringManager.GetInst.GetString(238);
        MemSlotOutTxt.fontSize = CStringManager.GetInst.GetStringSize(238);
    }
}
