using UnityEngine;

/// <summary>
/// Dungeon entry popup for the selected stage (opened from the normal and hell part maps): the
/// dungeon's name, story, exp and stars, and the enter button that opens the battle-ready window
/// for it, as the hell dungeon popup does.
/// </summary>
public class CGUIDungeonPopup : INGUIWin
{
    /// <summary>
    /// True once the player pressed enter; the battle-ready screen clears it when it opens.
    /// </summary>
    public bool MemIsGoEnter;

    private UILabel MemTitleTxt;
    private UILabel MemStoryTxt;
    private UILabel MemExpTxt;
    private GameObject[] MemStar = new GameObject[3];
    private GameObject MemEnterBt;

    public override void Init()
    {
        MemEnterBt = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;
        UIEventListener.Get(MemEnterBt).onClick = EnterClick;
        UIEventListener.Get(MemWin.transform.FindChild("PopupBg/CancelBtn").gameObject).onClick = CloseClick;
        MemTitleTxt = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
        MemStoryTxt = MemWin.transform.FindChild("PopupBg/StoryPanel/Story_text").GetComponent<UILabel>();
        MemExpTxt = MemWin.transform.FindChild("PopupBg/DungeonInfo/DungeonExp_Txt").GetComponent<UILabel>();
        for (int i = 0; i < MemStar.Length; i++)
        {
            MemStar[i] = MemWin.transform.FindChild("PopupBg/Star/" + i).gameObject;
        }
        base.Init();
    }

    /// <summary>
    /// value_ is the dungeon id (a boxed uint).
    /// </summary>
    public override void Open(object value_)
    {
        uint code = (uint)value_;
        DungeonBase data = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(code);
        MemTitleTxt.text = data.DungeonName[(int)CStringManager.MemStringType];
        MemStoryTxt.text = data.Story[(int)CStringManager.MemStringType];
        DungeonInfo info;
        MemExpTxt.text = CSingleton<COtherXMLParser>.GetInst.MemDungeonInfoData.TryGetValue(code, out info) ? info.EXP.ToString() : string.Empty;
        int star = 0;
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)code))
        {
            star = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)code].Star;
        }
        for (int i = 0; i < MemStar.Length; i++)
        {
            MemStar[i].SetActive(i < star);
        }
        UIEventListener.Get(MemEnterBt).parameter = code;
        base.Open(value_);
    }

    public override void Open(object value_, int Index_)
    {
        Open(value_);
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIDungeonPopup");
    }

    /// <summary>
    /// data_ is the dungeon id Open set on the button. The ready window takes the hell formation
    /// for a hell dungeon and the dungeon formation otherwise.
    /// </summary>
    private void EnterClick(GameObject obj_, object data_)
    {
        if (MemIsGoEnter)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        MemIsGoEnter = true;
        uint code = (uint)data_;
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = code;
        bool hell = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(code).Type == Common.eMapType.Hell;
        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(hell ? Common.eFormationSlot.HellDun : Common.eFormationSlot.Dungeon);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
    }
}
