using UnityEngine;

/// <summary>
/// Destiny tower window: the floor to climb next (the one above the highest floor the player
/// holds, as GetCenterFloor counts it) and the battle-ready button that opens the ready window
/// on the tower formation for that floor (the tutorial's "tower/Btn" and "Btn_Formation01/Button").
/// </summary>
public class CNGUITowerWin : INGUIWin
{
    /// <summary>
    /// True while the tower window is opened by the player (not only loaded behind a tutorial).
    /// </summary>
    public bool MemRealOpen;
    public bool MemIsGoEnter;
    /// <summary>
    /// The tower floor's dungeon id the ready button enters (0: every floor held).
    /// </summary>
    public uint MemNextFloorID;

    private GameObject MemReadyBtn;
    private UILabel MemFloorTxt;
    private UILabel MemKeyTxt;

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("TopBar/Btn_Close").gameObject).onClick = CloseClick;
        MemReadyBtn = MemWin.transform.FindChild("Btn_Formation01/Button").gameObject;
        UIEventListener.Get(MemReadyBtn).onClick = ReadyClick;
        MemKeyTxt = MemReadyBtn.transform.FindChild("Texture/Label").GetComponent<UILabel>();
        MemFloorTxt = MemWin.transform.FindChild("tower/Floor").GetComponent<UILabel>();
        base.Init();
    }

    public override void Open()
    {
        MemRealOpen = true;
        int floor = CSingleton<CPlayerManager>.GetInst.GetLastDestinyTowerFloor() + 1;
        MemNextFloorID = 0;
        foreach (DungeonBase data in CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData.Values)
        {
            if (data.Type == Common.eMapType.Tower && CSingleton<CPlayerManager>.GetInst.GetFloor(data.DungeonID) == floor)
            {
                MemNextFloorID = data.DungeonID;
            }
        }
        MemReadyBtn.SetActive(MemNextFloorID != 0);
        MemFloorTxt.text = MemNextFloorID != 0 ? floor.ToString() : (floor - 1).ToString();
        // The enter costs a key unless a tower or quest event is on, as the tower tutorial shows it.
        bool free = CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.GOTO_INFINITETOWER) || CSingleton<CEventManager>.GetInst.CheckEvent(Common.EVENT_TYPE.COMPLETE_QUEST);
        MemKeyTxt.text = free ? "-0" : "-1";
        base.Open();
    }

    public override void Open(object value_)
    {
        Open();
    }

    public override void Open(object value_, int Index_)
    {
        Open();
    }

    public override void Close()
    {
        MemRealOpen = false;
        base.Close();
    }

    public void ResetGoEnter()
    {
        MemIsGoEnter = false;
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUITowerWin");
    }

    /// <summary>
    /// Opens the ready window once on the tower formation for the next floor; the ready window
    /// clears the guard when it opens.
    /// </summary>
    private void ReadyClick(GameObject obj_, object data_)
    {
        if (MemIsGoEnter || MemNextFloorID == 0)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);
        MemIsGoEnter = true;
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = MemNextFloorID;
        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(Common.eFormationSlot.infiniteTower);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
    }
}
