/*
 * Shows the item rewards of one dungeon in a popup. Open takes a DungeonBase and joins the
 * current-language text of each of its reward items into one label, and Close empties that label
 * again. The X and OK buttons both close the window through the same handler, and LanguageSetting
 * fills in the fixed title, info and button texts.
 */
using UnityEngine;

public class CGUIWeekDungeonRewardInfoPopup : INGUIWin
{
    GameObject MemCloseBtn;
    GameObject MemBtn;
    UILabel MemBtnText;
    UILabel MemTitleText;
    UILabel MemRewardText;
    UILabel MemRewardInfoText;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        MemBtn = MemWin.transform.FindChild("Body/Btn_Ok").gameObject;
        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemRewardText = MemWin.transform.FindChild("Body/Label_Reward").GetComponent<UILabel>();
        MemRewardInfoText = MemWin.transform.FindChild("Body/Label_Info").GetComponent<UILabel>();
        MemBtnText = MemWin.transform.FindChild("Body/Btn_Ok/Label").GetComponent<UILabel>();

        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
        UIEventListener.Get(MemBtn).onClick = CloseDelegate;

        base.Init();
    }

    public override void Open(object value_)
    {
        // value_ must be a DungeonBase. Each reward id in MemItemReward is looked up in
        // MemDungeonItemRewardInfo, and its text at the current string type index is taken. Every
        // item adds one line ending in a newline, so two items give two lines; an empty reward
        // list leaves the label empty.
        DungeonBase dungeon_ = value_ as DungeonBase;
        string rewardInfo = string.Empty;
        for (int i = 0; i < dungeon_.MemItemReward.Count; ++i)
        {
            rewardInfo += CSingleton<COtherXMLParser>.GetInst.MemDungeonItemRewardInfo[dungeon_.MemItemReward[i]].Text[(int)CStringManager.MemStringType];
            rewardInfo += "\n";
        }
        MemRewardText.text = rewardInfo;

        base.Open(value_);
    }

    public override void Close()
    {
        MemRewardText.text = string.Empty;
        base.Close();
    }

    public override void LanguageSetting()
    {
        MemTitleText.text = CStringManager.GetInst.GetString(1831);
        MemTitleText.fontSize = CStringManager.GetInst.GetStringSize(1831);
        MemRewardInfoText.text = CStringManager.GetInst.GetString(1832);
        MemRewardInfoText.fontSize = CStringManager.GetInst.GetStringSize(1832);
        MemBtnText.text = CStringManager.GetInst.GetString(335);
        MemBtnText.fontSize = CStringManager.GetInst.GetStringSize(335);
        base.LanguageSetting();
    }

    void CloseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonRewardInfoPopup");
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Update()
    {
    }
}
