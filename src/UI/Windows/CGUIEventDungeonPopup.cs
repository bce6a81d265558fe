using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Event dungeon popup: the event's goal (plays against the current reward goal, CGUIEventDunCollection),
/// and the event's dungeons (the dungeon table's event rows, up to four) with their clears, rewards and
/// enter buttons. An enter opens the ready window on the dungeon formation, as the lobby's return to
/// an event dungeon does.
/// </summary>
public class CGUIEventDungeonPopup : INGUIWin
{
    public int MemClearUpdateCount;

    private const int DungeonCount = 4;
    private CGUIEventDunCollection MemCollection = new CGUIEventDunCollection();
    private GameObject[] MemDungeon = new GameObject[DungeonCount];
    private UILabel[] MemClearTxt = new UILabel[DungeonCount];
    private CEventDunReward[] MemReward = new CEventDunReward[DungeonCount];
    private List<uint> MemDungeonID = new List<uint>();
    /// <summary>
    /// The goal panel looks up the current goal when it is made, so it is made at the first open.
    /// </summary>
    private bool MemInitCollection;

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Close").gameObject).onClick = CloseClick;
        for (int i = 0; i < DungeonCount; i++)
        {
            MemDungeon[i] = MemWin.transform.FindChild("Body/Grid/0" + i + "_Dungeon").gameObject;
            MemClearTxt[i] = MemDungeon[i].transform.FindChild("Count").GetComponent<UILabel>();
            MemReward[i] = new CEventDunReward();
            MemReward[i].SetObj(MemDungeon[i].transform.FindChild("Reward").gameObject, RewardClick);
            UIEventListener.Get(MemDungeon[i].transform.FindChild("Btn_Enter").gameObject).onClick = EnterClick;
        }
        INGUIWinFactory.Create<CGUIWeekDungeonRewardInfoPopup>("WeekDun_Reward_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        base.Init();
    }

    public override void Open()
    {
        MemDungeonID.Clear();
        foreach (DungeonBase data in CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData.Values)
        {
            if (data.Type == Common.eMapType.Event)
            {
                MemDungeonID.Add(data.DungeonID);
            }
        }
        MemDungeonID.Sort();
        for (int i = 0; i < DungeonCount; i++)
        {
            bool shown = i < MemDungeonID.Count;
            MemDungeon[i].SetActive(shown);
            if (!shown)
            {
                continue;
            }
            MemClearTxt[i].text = CSingleton<CEventManager>.GetInst.MemEventDungeon.DunClearCnt[i].ToString();
            MemReward[i].SetData(MemDungeonID[i]);
            UIEventListener.Get(MemDungeon[i].transform.FindChild("Btn_Enter").gameObject).parameter = MemDungeonID[i];
        }
        if (!MemInitCollection)
        {
            MemCollection.Init(MemWin.transform.FindChild("Body/Collection").gameObject);
            MemInitCollection = true;
        }
        MemCollection.DataUpdate();
        base.Open();
    }

    /// <summary>
    /// A goal's reward was taken: the goal panel shows the next goal.
    /// </summary>
    public void ClearInfoUpdate()
    {
        MemClearUpdateCount++;
        MemCollection.DataUpdate();
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventDungeonPopup");
    }

    private void RewardClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeonRewardInfoPopup", CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)data_));
    }

    private void EnterClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = (uint)data_;
        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(Common.eFormationSlot.Dungeon);
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventDungeonPopup");
    }
}
