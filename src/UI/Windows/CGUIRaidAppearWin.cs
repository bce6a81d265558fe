using UnityEngine;

/// <summary>
/// Raid boss appearance window, one of the lobby's queued events (a boss found after a clear): it
/// shows the last boss found and who found it; its go button asks for the raid list (whose close
/// closes this window too), its close button closes it. Closing ends the queued event.
/// </summary>
public class CGUIRaidAppearWin : INGUIWin
{
    private UILabel MemBossName;
    private UILabel MemFinder;

    public override void Init()
    {
        MemBossName = MemWin.transform.FindChild("Label_Name").GetComponent<UILabel>();
        MemFinder = MemWin.transform.FindChild("Label_User").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Btn_Go").gameObject).onClick = GoClick;
        UIEventListener.Get(MemWin.transform.FindChild("Btn_Close").gameObject).onClick = CloseClick;
        base.Init();
    }

    public override void Open()
    {
        CRaidDataManager raid = CSingleton<CRaidDataManager>.GetInst;
        RaidBossData data = raid.RaidRoomPKData.Count == 0 ? null : raid.GetRaidBossRoomData(raid.RaidRoomPKData[raid.RaidRoomPKData.Count - 1]);
        MercenaryBase boss = data == null ? null : CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data.BossCode);
        MemBossName.text = boss == null ? string.Empty : "Lv." + data.BossLv + " " + boss.MemName[(int)CStringManager.MemStringType];
        MemFinder.text = data == null ? string.Empty : "Lv." + data.FindUserLv + " " + data.FindUserName;
        base.Open();
    }

    public override void Close()
    {
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.RaidBoss);
        base.Close();
    }

    private void GoClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.SendGetRaidBossList();
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidAppearWin");
    }
}
