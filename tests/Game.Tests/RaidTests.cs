using System;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class RaidTests
{
    static SRaidRoomInfo Room(long pk, int level, string finder, int hp) =>
        new SRaidRoomInfo { RoomPK = pk, BC = 7001, LV = level, HP = hp, MaxHP = 1000, EndTime = DateTime.Now.AddHours(2), FindUserName = finder, FindUserLv = 30, JoinMaxFriend = 3, JoinMaxValue = 10, EnterKeyValue = 1 };

    [Fact]
    public void SearchAnswerListsTheRaidRooms()
    {
        GuildTests.Start();
        GuildTests.Scroll3("Raid_BattleListUI", "Body_List/Scroll");
        // The list's row prefab carries the bar script.
        ((GameObject)Resources.Load("Prefab/Row_Raid_BattleListUI_Body_List_Scroll")).AddComponent<CGUIRaidBoss_Bar>();
        // As the lobby registers it.
        INGUIWinFactory.Create<CGUIRaidBossListWin>("Raid_BattleListUI", 2, UIAnchor.Side.Center, eWinType.Window, false);

        World.Answer(PACKET.C2G_RAID_SEARCH_ACK, new C2G_RAID_SEARCH_ACK { RoomInfoList = { Room(41, 5, "Ann", 600), Room(42, 8, "Bob", 1000) } });

        INGUIWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossListWin");
        Assert.True(win.MemOpen);
        Assert.False(win.MemWin.transform.Find("Body_List/Label_BG").gameObject.activeSelf);
        var rows = GuildTests.Rows<CGUIRaidBoss_Bar>(win, "Body_List/Scroll");
        Assert.Equal(2, rows.Count);
        Assert.Equal(41, rows[0].MemRoomPK);
        Assert.Equal("Ann", rows[0].transform.Find("Label_Name").GetComponent<UILabel>().text);
        Assert.Equal("600/1000", rows[0].transform.Find("HP/Label").GetComponent<UILabel>().text);
        Assert.Equal("Lv.8", rows[1].transform.Find("Label_Lv").GetComponent<UILabel>().text);

        // A new search that finds nothing empties the list and says so.
        World.Answer(PACKET.C2G_RAID_SEARCH_ACK, new C2G_RAID_SEARCH_ACK());
        Assert.Empty(CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData);
        Assert.True(win.MemWin.transform.Find("Body_List/Label_BG").gameObject.activeSelf);
        Assert.Empty(GuildTests.Rows<CGUIRaidBoss_Bar>(win, "Body_List/Scroll"));
    }
}
