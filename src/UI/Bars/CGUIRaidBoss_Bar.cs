using UnityEngine;

/// <summary>
/// A raid boss in the raid list: the room at the bar's place in the list (boss level, who found
/// it, HP left); a click asks the server for the room's details, which open the room window.
/// </summary>
public class CGUIRaidBoss_Bar : cUIScrollListBase
{
    public long MemRoomPK;

    public void SetData()
    {
        gameObject.SetActive(true);
        MemRoomPK = CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData[ListItem.Index];
        RaidBossData data = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(MemRoomPK);
        transform.FindChild("Label_Lv").GetComponent<UILabel>().text = "Lv." + data.BossLv;
        transform.FindChild("Label_Name").GetComponent<UILabel>().text = data.FindUserName;
        transform.FindChild("HP/Label").GetComponent<UILabel>().text = data.BossHP + "/" + data.BossMaxHp;
        transform.FindChild("HP").GetComponent<UIProgressBar>().value = data.BossMaxHp == 0 ? 0f : (float)data.BossHP / data.BossMaxHp;
        UIEventListener.Get(gameObject).onClick = RoomDelegate;
    }

    private void RoomDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGetRaidBossRoomInfo(MemRoomPK);
    }
}
