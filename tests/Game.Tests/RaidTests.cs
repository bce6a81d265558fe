/*
 * Tests raid bosses from the client list window and from the server state. The client test answers
 * raid searches and reads the rows of Raid_BattleListUI. The server test follows one room through
 * its whole life: a won clear finds it, and only the finder and the finder's friend see it. Two
 * battles bring it down, and the fallen room's rewards are then mailed to the finder once. It uses
 * three users in one ServerWorld state; Ann and Bob are made friends and Cid is left a stranger.
 */
using System;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class RaidTests
{
    /// <summary>
    /// Fixed boss code and a MaxHP of 1000, ending two hours ahead; only the pk, level, finder and
    /// hp differ, so rows can be told apart, e.g. HP 600 shows as "600/1000".
    /// </summary>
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

        // Two rooms come in answer order: Ann's room 41 at level 5 and Bob's room 42 at level 8.
        World.Answer(PACKET.C2G_RAID_SEARCH_ACK, new C2G_RAID_SEARCH_ACK { RoomInfoList = { Room(41, 5, "Ann", 600), Room(42, 8, "Bob", 1000) } });

        INGUIWin win = INGUIWinMgr.GetInst.FindWindow("CGUIRaidBossListWin");
        Assert.True(win.MemOpen);
        // Label_BG stays hidden while the list has rows.
        Assert.False(win.MemWin.transform.Find("Body_List/Label_BG").gameObject.activeSelf);
        var rows = GuildTests.Rows<CGUIRaidBoss_Bar>(win, "Body_List/Scroll");
        Assert.Equal(2, rows.Count);
        Assert.Equal(41, rows[0].MemRoomPK);
        Assert.Equal("Ann", rows[0].transform.Find("Label_Name").GetComponent<UILabel>().text);
        Assert.Equal("600/1000", rows[0].transform.Find("HP/Label").GetComponent<UILabel>().text);
        Assert.Equal("Lv.8", rows[1].transform.Find("Label_Lv").GetComponent<UILabel>().text);

        // A new search that finds nothing empties the list and says so.
        World.Answer(PACKET.C2G_RAID_SEARCH_ACK, new C2G_RAID_SEARCH_ACK());
        // An empty answer replaces the earlier rooms instead of keeping them, and the empty-list
        // label comes back.
        Assert.Empty(CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData);
        Assert.True(win.MemWin.transform.Find("Body_List/Label_BG").gameObject.activeSelf);
        Assert.Empty(GuildTests.Rows<CGUIRaidBoss_Bar>(win, "Body_List/Scroll"));
    }

    [Fact]
    public void AClearFindsABossThatTheFindersFriendFightsAndTheFallenBossesRewardsAreMailedOnce()
    {
        GameServer.GameState state = ServerWorld.State();
        GameServer.Session ann = ServerWorld.User(state, "Ann"), bob = ServerWorld.User(state, "Bob"), cid = ServerWorld.User(state, "Cid");
        long annPk = ann.User.Data.user_pk, bobPk = bob.User.Data.user_pk;
        // A request by Ann and an accept by Bob make the two friends; Cid stays a stranger to
        // both.
        ServerWorld.Ask(state, ann, PACKET.C2G_FRIEND_REQUEST_REQ, new C2G_FRIEND_REQUEST_REQ { OtherUserPK = bobPk });
        ServerWorld.Ask(state, bob, PACKET.C2G_FRIEND_ACCEPT_REQ, new C2G_FRIEND_ACCEPT_REQ { OtherUserPK = annPk });

        // A lost run finds nothing; a won one finds the table's boss, once while it is up.
        ServerWorld.Ask(state, ann, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        // A lost run answers with no C2G_RAID_FIND_NTF at all.
        Assert.Null(ServerWorld.Ack<C2G_RAID_FIND_NTF>(state, ann, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = false }));
        ServerWorld.Ask(state, ann, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        SRaidRoomInfo found = ServerWorld.Ack<C2G_RAID_FIND_NTF>(state, ann, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = true, Star = 3 }).RaidRoomInfo;
        // The found room has boss code 1000001, Ann as finder and room state 0 while the boss is
        // up.
        Assert.Equal(new object[] { 1000001, "Ann", 0 }, new object[] { found.BC, found.FindUserName, found.RoomState });
        ServerWorld.Ask(state, ann, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        Assert.Null(ServerWorld.Ack<C2G_RAID_FIND_NTF>(state, ann, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = true, Star = 3 }));

        // The friend sees the room; a stranger neither sees nor enters it.
        Assert.Single(ServerWorld.Ack<C2G_RAID_SEARCH_ACK>(state, bob, PACKET.C2G_RAID_SEARCH_REQ, new C2G_RAID_SEARCH_REQ()).RoomInfoList);
        Assert.Empty(ServerWorld.Ack<C2G_RAID_SEARCH_ACK>(state, cid, PACKET.C2G_RAID_SEARCH_REQ, new C2G_RAID_SEARCH_REQ()).RoomInfoList);
        // A stranger can't start a battle even with the room's pk.
        Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_RAID_BATTLESTART_ACK>(state, cid, PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = found.RoomPK }).Result);

        // Ann's battle takes the entry keys and some hp; Bob's takes the rest and the boss falls.
        int keys = ann.User.Key.key_count;
        Assert.Equal(0, ServerWorld.Ack<C2G_RAID_BATTLESTART_ACK>(state, ann, PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = found.RoomPK }).Result);
        // Starting a battle costs the room's EnterKeyValue in keys.
        Assert.Equal(keys - found.EnterKeyValue, ann.User.Key.key_count);
        // Rewards are refused while the boss is still up.
        Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_RAID_REWARD_ACK>(state, ann, PACKET.C2G_RAID_REWARD_REQ, new C2G_RAID_REWARD_REQ { RoomPK = found.RoomPK }).Result);
        // A battle that leaves the boss up is a loss (not SUCCESS) that keeps its damage.
        Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_RAID_BATTLEEND_ACK>(state, ann, PACKET.C2G_RAID_BATTLEEND_REQ, new C2G_RAID_BATTLEEND_REQ { Damage = 10 }).Result);
        ServerWorld.Ask(state, bob, PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = found.RoomPK });
        // Bob deals a full MaxHP, which is more than the MaxHP − 10 left, so the boss falls and
        // the battle counts as a SUCCESS.
        Assert.Equal(0, ServerWorld.Ack<C2G_RAID_BATTLEEND_ACK>(state, bob, PACKET.C2G_RAID_BATTLEEND_REQ, new C2G_RAID_BATTLEEND_REQ { Damage = found.MaxHP }).Result);
        C2G_RAID_SEARCH_DETAIL_ACK detail = ServerWorld.Ack<C2G_RAID_SEARCH_DETAIL_ACK>(state, ann, PACKET.C2G_RAID_SEARCH_DETAIL_REQ, new C2G_RAID_SEARCH_DETAIL_REQ { RoomPK = found.RoomPK });
        // HP is 0 and state is 1; Bob's damage is recorded as only the MaxHP − 10 that remained,
        // so the two entries add up to MaxHP.
        Assert.Equal(new[] { 0, 1, 10, found.MaxHP - 10 }, new[] { detail.RaidRoomInfo.HP, detail.RaidRoomInfo.RoomState, detail.RankList[0].DamageValue, detail.RankList[1].DamageValue });
        Assert.True(detail.RaidRoomInfo.EndTime > DateTime.Now);
        // A fallen room refuses further battles with its own error code.
        Assert.Equal((int)ERR_CODE.RAID_BATTLE_LOSE_ROOM, ServerWorld.Ack<C2G_RAID_BATTLESTART_ACK>(state, ann, PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = found.RoomPK }).Result);

        // Ann, the finder in second place, gets the join, second place and finder's rewards as mails, once.
        CRaidRewardData reward = state.Tables.MemRaidRewardData[1000001];
        int mails = ann.User.Mails.Count;
        C2G_RAID_REWARD_ACK got = ServerWorld.Ack<C2G_RAID_REWARD_ACK>(state, ann, PACKET.C2G_RAID_REWARD_REQ, new C2G_RAID_REWARD_REQ { RoomPK = found.RoomPK });
        Assert.Equal(new[] { reward.Reward_Join, reward.Reward_Damage2, reward.Reward_Find }, new[] { got.RewardCode_Join, got.RewardCode_Damage, got.RewardCode_Search });
        // Each of the three rewards arrives as its own mail.
        Assert.Equal(mails + 3, ann.User.Mails.Count);
        Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_RAID_REWARD_ACK>(state, ann, PACKET.C2G_RAID_REWARD_REQ, new C2G_RAID_REWARD_REQ { RoomPK = found.RoomPK }).Result);
        // Once its rewards are claimed, the room drops out of Ann's search.
        Assert.Empty(ServerWorld.Ack<C2G_RAID_SEARCH_ACK>(state, ann, PACKET.C2G_RAID_SEARCH_REQ, new C2G_RAID_SEARCH_REQ()).RoomInfoList);
    }
}
