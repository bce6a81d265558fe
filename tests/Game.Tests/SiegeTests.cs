/*
 * Exercises the siege features from two ends. On the client side, canned answers are fed through
 * World.Answer into the siege upgrade window and the town unit manager. On the server side,
 * sessions made by ServerWorld send requests to a GameServer.GameState and the tests check the
 * answers and the state it keeps. The client test calls GuildTests.Start and then Weapons, so the
 * weapon rows exist before any server row is resolved against them. Each server test builds its
 * own GameState and sends its requests in a fixed order: lineup, dispatch, search, battle start,
 * battle end. Each step relies on what the step before left in that state.
 */
using System.Collections.Generic;
using Common;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class SiegeTests
{
    /// <summary>Two siege weapons (codes 9010 and 9020, ranks 1 and 2 each) as the parser reads the soldier table.</summary>
    static void Weapons()
    {
        // The parser is a process-wide singleton, so these rows are added to whatever its tables
        // already hold.
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Each code's last digit is its rank and the rest names the weapon: 9011 and 9012 are
        // ranks 1 and 2 of weapon 9010, and 9021 and 9022 are ranks 1 and 2 of weapon 9020.
        foreach (uint code in new uint[] { 9011, 9012, 9021, 9022 })
        {
            MercenaryBase weapon = new MercenaryBase { MemCode = code, MemType = eMercenaryType.Siege, MemEnchantMax = 10 };
            // The rank is the last digit, for example 9012 % 10 = 2.
            weapon.MemRank = code % 10;
            weapon.MemAttack = 100; weapon.MemDefence = 50; weapon.MemHp = 1000;
            tables.MemMerCenaryBaseData.Add(weapon);
            // Integer division drops the rank digit (9012 / 10 = 901, times 10 = 9010), so both
            // ranks map to one base code. The Contains check keeps the second rank from listing
            // that base code a second time.
            if (!CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Contains(code / 10 * 10))
                CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Add(code / 10 * 10);
        }
        // One grade row and one siege bonus row per rank. Rank r costs 800 * r gold, so rank 1
        // costs 800 and rank 2 costs 1600. The 800 is what the enhance button later shows for the
        // rank 1 weapon.
        for (int rank = 1; rank <= 2; rank++)
        {
            tables.MemWeaponData[rank] = new CWeaponData { Grade = rank, Gold = 800 * rank };
            MercenaryBonusStatus bonus = new MercenaryBonusStatus { MemType = eMercenaryType.Siege };
            bonus.MemRank = rank; bonus.MemEnchantAtatck = 10f; bonus.MemEnchantDefence = 10f; bonus.MemEnchantHp = 10f;
            tables.MemMerCenaryBonusStatusData.Add(bonus);
        }
    }

    [Fact]
    public void EnchantAnswerRaisesTheWeaponInTheUpgradeWindow()
    {
        GuildTests.Start();
        Weapons();
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        player.PlayerGold = 5000;
        CTownUnitManager units = CSingleton<CTownUnitManager>.GetInst;
        // The server row names weapon code 1 at enchant 2 and advance 1. The assertion expects the
        // manager to resolve it to table row 9011, the rank 1 row of the first weapon, which only
        // works because Weapons has already run.
        units.SetAttUnitList(new List<CTblSiegeAtkWeapon> { new CTblSiegeAtkWeapon { siegeatkweapon_pk = 77, siegeatkweapon_code = 1, enchant = 2, advance = 1 } });
        Assert.Equal(9011u, units.GetAttUnitData(1).UnitID);

        // GuildTests.Scroll3 prepares the two scroll views, named by path inside the
        // SiegeUpgradeUI prefab, before the window is created from that prefab.
        GuildTests.Scroll3("SiegeUpgradeUI", "InvenBG/Inven/SiegeInfo/Scrollview");
        GuildTests.Scroll3("SiegeUpgradeUI", "InvenBG/Inven/SiegeInfo/Scrollview_1");
        CGUISiegeUpgradeWin win = INGUIWinFactory.Create<CGUISiegeUpgradeWin>("SiegeUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        win.SetOpenState(0, 0);
        INGUIWinMgr.GetInst.OpenWindow("CGUISiegeUpgradeWin");
        Assert.True(win.MemOpen);
        // After two frames the enhance panel shows enchant 2, the value from the server row.
        World.Frames(2);
        Assert.Equal("2", win.MemWin.transform.Find("Enhance/Info/Grid1/0/Value").GetComponent<UILabel>().text);

        Assert.Equal("[FFE098]800", win.MemWin.transform.Find("Enhance/Button/Gold_Text").GetComponent<UILabel>().text);
        // The weapon's bar button shows it in the enhance panel.
        UILabel enchant = win.MemWin.transform.Find("Enhance/Info/Grid1/0/Value").GetComponent<UILabel>();
        // The label is blanked first, so the next assertion proves that the bar click rewrote it
        // rather than leaving the earlier text in place.
        enchant.text = "";
        // The first bar of the attack scroll view belongs to the only attack weapon held. Its
        // Button child carries the click listener.
        UIEventListener.Click(GuildTests.Rows<CGUISiegeUpgradeBar>(win, "InvenBG/Inven/SiegeInfo/Scrollview")[0].transform.Find("Button").gameObject);
        Assert.Equal("2", enchant.text);

        // The enchant button sends the request and blocks the window until the answer.
        UIEventListener.Click(win.MemWin.transform.Find("Enhance/Button").gameObject);
        Assert.True(win.MemWin.transform.Find("Block_Panel").gameObject.activeSelf);

        // The answer carries the weapon's new row (enchant 3) and the player's gold after paying,
        // 5000 - 800 = 4200. Handling it must update the unit manager, the player's gold and the
        // label, and hide the block panel again.
        World.Answer(PACKET.C2G_SIEGE_ATTACK_ENCHANT_ACK, new C2G_SIEGE_ATTACK_ENCHANT_ACK { Weapon = new CTblSiegeAtkWeapon { siegeatkweapon_pk = 77, siegeatkweapon_code = 1, enchant = 3, advance = 1 }, Gold = 4200 });
        Assert.Equal(3, units.GetAttUnitData(1).Enchant);
        Assert.Equal(4200, (int)player.PlayerGold);
        Assert.Equal("3", win.MemWin.transform.Find("Enhance/Info/Grid1/0/Value").GetComponent<UILabel>().text);
        Assert.False(win.MemWin.transform.Find("Block_Panel").gameObject.activeSelf);

        // An upgrade moves the weapon a rank up.
        World.Answer(PACKET.C2G_SIEGE_ATTACK_ADVANCE_ACK, new C2G_SIEGE_ATTACK_ADVANCE_ACK { Weapon = new CTblSiegeAtkWeapon { siegeatkweapon_pk = 77, siegeatkweapon_code = 1, enchant = 0, advance = 2 }, Gold = 3000 });
        // After the advance answer, the weapon looked up by its base code 9010 must resolve to the
        // rank 2 row, 9012.
        Assert.Equal(9012u, units.GetTownUnitData(9010).UnitID);
    }

    [Fact]
    public void TheStandInServerEnchantsAWeaponForItsRanksGoldAndRefusesAShortPurseOrMissingStones()
    {
        GameServer.GameState state = ServerWorld.State();
        GameServer.Session me = ServerWorld.User(state, "Smith");
        CTblSiegeAtkWeapon atk = me.User.SiegeAtk[0];
        CTblSiegeDefWeapon def = me.User.SiegeDef[0];
        // The starting gold and the rank 1 enchant price are read before any request so the
        // expected amounts can be worked out. After one attack enchant and one defence enchant,
        // the gold is gold - 2 * cost.
        int gold = me.User.Data.gold, cost = state.Tables.GetWeaponPlusData(1).Gold;

        // The attack weapon is named by its pk. A success answers Result 0, enchant 1 and the gold
        // left.
        C2G_SIEGE_ATTACK_ENCHANT_ACK up = ServerWorld.Ack<C2G_SIEGE_ATTACK_ENCHANT_ACK>(state, me, PACKET.C2G_SIEGE_ATTACK_ENCHANT_REQ, new C2G_SIEGE_ATTACK_ENCHANT_REQ { UnitPK = atk.siegeatkweapon_pk });
        Assert.Equal(new[] { 0, 1, gold - cost }, new[] { up.Result, (int)up.Weapon.enchant, up.Gold });
        // The defence weapon is named by its pk narrowed to a byte, as the client sends it.
        C2G_SIEGE_DEFENCE_ENCHANT_ACK down = ServerWorld.Ack<C2G_SIEGE_DEFENCE_ENCHANT_ACK>(state, me, PACKET.C2G_SIEGE_DEFENCE_ENCHANT_REQ, new C2G_SIEGE_DEFENCE_ENCHANT_REQ { UnitNumber = (sbyte)def.siegedefweapon_pk });
        Assert.Equal(new[] { 0, 1, gold - 2 * cost }, new[] { down.Result, (int)down.Weapon.enchant, down.Gold });

        // One gold short of the price, so the next enchant must be refused.
        me.User.Data.gold = cost - 1;
        up = ServerWorld.Ack<C2G_SIEGE_ATTACK_ENCHANT_ACK>(state, me, PACKET.C2G_SIEGE_ATTACK_ENCHANT_REQ, new C2G_SIEGE_ATTACK_ENCHANT_REQ { UnitPK = atk.siegeatkweapon_pk });
        // atk is the session's own server record, so this checks the server's state itself:
        // enchant still 1, and the answer reports the untouched gold, cost - 1.
        Assert.Equal(new[] { (int)ERR_CODE.ZEN_NOT_ENOUGH, 1, cost - 1 }, new[] { up.Result, (int)atk.enchant, up.Gold });

        // A rank up takes its recipe's stones: none held, refused.
        me.User.Data.gold = 100000;
        // With gold to spare, the only thing left to refuse on is the stones. The answer is
        // NO_DATA, advance stays 1 and the gold is still 100000.
        C2G_SIEGE_ATTACK_ADVANCE_ACK rank = ServerWorld.Ack<C2G_SIEGE_ATTACK_ADVANCE_ACK>(state, me, PACKET.C2G_SIEGE_ATTACK_ADVANCE_REQ, new C2G_SIEGE_ATTACK_ADVANCE_REQ { UnitPK = atk.siegeatkweapon_pk });
        Assert.Equal(new[] { (int)ERR_CODE.NO_DATA, 1, 100000 }, new[] { rank.Result, (int)atk.advance, me.User.Data.gold });
    }

    [Fact]
    public void ATownGoesOutForTheChosenHoursAndWinsBringTheStonesThatRankTheWeaponUp()
    {
        GameServer.GameState state = ServerWorld.State();
        GameServer.Session ann = ServerWorld.User(state, "Ann"), bob = ServerWorld.User(state, "Bob");
        // The defending user first saves a defence lineup, its leader soldier in wave 1. The next
        // test shows that a dispatch without a saved lineup is refused.
        ServerWorld.Ask(state, bob, PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { Wave1 = { bob.User.Data.leadersoldier_pk } });
        // The first choice, "2-hour Dispatch", sends type 2.
        C2G_SIEGE_SEND_ACK sent = ServerWorld.Ack<C2G_SIEGE_SEND_ACK>(state, bob, PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = 2 });
        // EndTime minus now, rounded to whole hours, must be 2. Rounding absorbs the time that
        // passes between the server reading the clock and this line reading it.
        Assert.Equal(2, (int)System.Math.Round((sent.EndTime - System.DateTime.Now).TotalHours));

        List<int> stones = new List<int>();
        // Two wins in a row. Each pass finds the dispatched defender, starts the battle, and ends
        // it as a victory at full hp, collecting the material item the win pays.
        for (int win = 0; win < 2; win++)
        {
            // The defender's pk comes from the match answer, because the end request has to name
            // it.
            long defender = ServerWorld.Ack<C2G_SIEGE_FINDBATTLE_ACK>(state, ann, PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ()).MatchUser_Defence.User_PK;
            ServerWorld.Ask(state, ann, PACKET.C2G_SIEGE_STARTBATTLE_REQ, new C2G_SIEGE_STARTBATTLE_REQ());
            stones.Add(ServerWorld.Ack<C2G_SIEGE_ENDBATTLE_ACK>(state, ann, PACKET.C2G_SIEGE_ENDBATTLE_REQ, new C2G_SIEGE_ENDBATTLE_REQ { DefenceUserPK = defender, Victory = true, PerHp = 100 }).ChangeMaterialItem.item_code);
        }
        // Rank 1's recipe: one 15001 and one 15002.
        Assert.Equal(new[] { 15001, 15002 }, stones);
        // Holding both stones of the rank 1 recipe, the attacker's first weapon ranks up: Result 0
        // and advance 2.
        C2G_SIEGE_ATTACK_ADVANCE_ACK rank = ServerWorld.Ack<C2G_SIEGE_ATTACK_ADVANCE_ACK>(state, ann, PACKET.C2G_SIEGE_ATTACK_ADVANCE_REQ, new C2G_SIEGE_ATTACK_ADVANCE_REQ { UnitPK = ann.User.SiegeAtk[0].siegeatkweapon_pk });
        Assert.Equal(new[] { 0, 2 }, new[] { rank.Result, (int)rank.Weapon.advance });
    }

    [Fact]
    public void TheStandInServerMatchesTwoTownsOutAndAWonSiegeIsRecordedRankedAndPaidAStone()
    {
        GameServer.GameState state = ServerWorld.State();
        GameServer.Session ann = ServerWorld.User(state, "Ann"), bob = ServerWorld.User(state, "Bob");
        // Both users go through the same dispatch steps, so either one can be found by the other's
        // search.
        foreach (GameServer.Session s in new[] { ann, bob })
        {
            // No lineup saved: the dispatch is refused; with the lineup the formation window saves, it goes out.
            Assert.Equal((int)ERR_CODE.MATCH_M_SOLDIER_FAIL, ServerWorld.Ack<C2G_SIEGE_SEND_ACK>(state, s, PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = 2 }).Result);
            // The lineup request saves the user's leader soldier as wave 1. The match detail and
            // the visit below expect to see it again.
            ServerWorld.Ask(state, s, PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { Wave1 = { s.User.Data.leadersoldier_pk } });
            Assert.Equal(0, ServerWorld.Ack<C2G_SIEGE_SEND_ACK>(state, s, PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = 2 }).Result);
        }
        Assert.Equal(0, ServerWorld.Ack<C2G_SIEGE_REPLCAE_ACK>(state, ann, PACKET.C2G_SIEGE_REPLCAE_REQ, new C2G_SIEGE_REPLCAE_REQ { Type = 1 }).Result);

        // A search takes the user level's search gold (SiegeInfo): refused when short.
        int cost = state.Tables.GetSiegeInfo(1).ReSerchGold;
        ann.User.Data.gold = cost - 1;
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_SIEGE_FINDBATTLE_ACK>(state, ann, PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ()).Result);
        ann.User.Data.gold = cost;
        SiegeData found = ServerWorld.Ack<C2G_SIEGE_FINDBATTLE_ACK>(state, ann, PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ()).MatchUser_Defence;
        Assert.Equal(0, ann.User.Data.gold);
        // The match must be the other dispatched user, with its saved leader as its first defence
        // soldier.
        Assert.Equal(new object[] { "Bob", bob.User.Data.leadersoldier_pk }, new object[] { found.User_Name, found.Soldier[0].PK });
        ServerWorld.Ask(state, ann, PACKET.C2G_SIEGE_STARTBATTLE_REQ, new C2G_SIEGE_STARTBATTLE_REQ());
        // A victory at full hp with three stars. The answer's score change is WinScore, and it
        // pays one 15001 stone.
        C2G_SIEGE_ENDBATTLE_ACK end = ServerWorld.Ack<C2G_SIEGE_ENDBATTLE_ACK>(state, ann, PACKET.C2G_SIEGE_ENDBATTLE_REQ, new C2G_SIEGE_ENDBATTLE_REQ { DefenceUserPK = found.User_PK, Victory = true, PerHp = 100, Star = 3 });
        Assert.Equal(new[] { GameServer.GameState.WinScore, 15001, 1 }, new[] { end.ChangeScore, end.ChangeMaterialItem.item_code, end.ChangeMaterialItem.itemcount });

        // Both sides keep the battle; the ranking puts the winner first, and its visit shows the loser's defence.
        SMatchRecord attack = ServerWorld.Ack<C2G_SIEGE_BATTLERECORD_ACK>(state, ann, PACKET.C2G_SIEGE_BATTLERECORD_REQ, new C2G_SIEGE_BATTLERECORD_REQ()).SiegeBattleRecordDataList[0];
        // Each user reads its own record list. The attacker's record has battletype 1 and the
        // defender's 0. The defender's getgold is the negative of the attacker's, so what the
        // winner gains the loser loses.
        SMatchRecord defence = ServerWorld.Ack<C2G_SIEGE_BATTLERECORD_ACK>(state, bob, PACKET.C2G_SIEGE_BATTLERECORD_REQ, new C2G_SIEGE_BATTLERECORD_REQ()).SiegeBattleRecordDataList[0];
        // The record bar reads battlereward 0 as a win and 1 as a loss.
        Assert.Equal(new object[] { "Bob", (sbyte)1, (sbyte)0, "Ann", (sbyte)0, (sbyte)1, -attack.getgold }, new object[] { attack.username, attack.battletype, attack.battlereward, defence.username, defence.battletype, defence.battlereward, defence.getgold });
        // The ranking is read by the losing user, and it must still list the winner first at rank
        // 1.
        List<SiegeData> ranks = ServerWorld.Ack<C2G_SIEGE_RANKING_ACK>(state, bob, PACKET.C2G_SIEGE_RANKING_REQ, new C2G_SIEGE_RANKING_REQ()).RankList;
        Assert.Equal(new object[] { "Ann", 1, "Bob", 2 }, new object[] { ranks[0].Name, ranks[0].Rank, ranks[1].Name, ranks[1].Rank });
        // Visiting the second-ranked user by its UserPK returns that user's saved defence, which
        // is a single soldier, its leader.
        C2G_SIEGE_SEARCH_DETAIL_ACK detail = ServerWorld.Ack<C2G_SIEGE_SEARCH_DETAIL_ACK>(state, ann, PACKET.C2G_SIEGE_SEARCH_DETAIL_REQ, new C2G_SIEGE_SEARCH_DETAIL_REQ { UserPK = ranks[1].UserPK });
        Assert.Equal(bob.User.Data.leadersoldier_pk, Assert.Single(detail.SoldierList).soldier_pk);

        // The used siege key comes back for cash: refused when short.
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_SIEGEKEY_RESET_ACK>(state, ann, PACKET.C2G_SIEGEKEY_RESET_REQ, new C2G_SIEGEKEY_RESET_REQ()).Result);
        // The first reset request is refused because the attacker's cash is short. Setting cash to
        // exactly SiegeKeyCash lets the second one pass, leaving UpdateCash 0 and the key count
        // back at SiegeKeys.
        ann.User.Data.cash = GameServer.GameState.SiegeKeyCash;
        C2G_SIEGEKEY_RESET_ACK keys = ServerWorld.Ack<C2G_SIEGEKEY_RESET_ACK>(state, ann, PACKET.C2G_SIEGEKEY_RESET_REQ, new C2G_SIEGEKEY_RESET_REQ());
        Assert.Equal(new[] { 0, GameServer.GameState.SiegeKeys }, new[] { keys.UpdateCash, keys.KeyData.siege_key_count });
    }

    [Fact]
    public void ASiegeOrARaidStartSendsTheKeysLeftBeforeItsAnswerAndTheBarsReadThem()
    {
        GameServer.GameState state = ServerWorld.State();
        GameServer.Session ann = ServerWorld.User(state, "Ann"), bob = ServerWorld.User(state, "Bob");
        ServerWorld.Ask(state, bob, PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { Wave1 = { bob.User.Data.leadersoldier_pk } });
        ServerWorld.Ask(state, bob, PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = 2 });
        ServerWorld.Ask(state, ann, PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ());
        // The siege start's answers are kept as a whole list, so their order can be checked below.
        List<KeyValuePair<PACKET, object>> siege = ServerWorld.Ask(state, ann, PACKET.C2G_SIEGE_STARTBATTLE_REQ, new C2G_SIEGE_STARTBATTLE_REQ());
        // A boss Ann's won run (5 keys) found: its start takes its entry keys.
        ServerWorld.Ask(state, ann, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
        // A won clear answers with a raid find notice, and its room pk is what the raid start
        // request names.
        SRaidRoomInfo boss = ServerWorld.Ack<C2G_RAID_FIND_NTF>(state, ann, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = true, Star = 3 }).RaidRoomInfo;
        List<KeyValuePair<PACKET, object>> raid = ServerWorld.Ask(state, ann, PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = boss.RoomPK });
        // Each start answers with a keys load first and its own start answer second. A client that
        // handles the answers in order therefore has the new counts before the battle begins.
        Assert.Equal(new[] { PACKET.C2G_KEY_LOAD_ACK, PACKET.C2G_SIEGE_STARTBATTLE_ACK, PACKET.C2G_KEY_LOAD_ACK, PACKET.C2G_RAID_BATTLESTART_ACK }, new[] { siege[0].Key, siege[1].Key, raid[0].Key, raid[1].Key });

        // The client's bars (the key cap 50 by the VIP row) read the counts the keys answers carry.
        GuildTests.Start();
        // One VIP row whose last int, 50, is the cap the key bar shows after the slash.
        CSingleton<COtherXMLParser>.GetInst.LoadVipData(InvenWorld.Rows(1, (w, i) => { w.Write((int)eVipContents.eKeyMax + 1); w.Write(0); w.Write(50); }));
        CSingleton<CTopBarManager>.GetInst.SetTopBar(GameObject.Find("MainTopMenu"));
        World.Answer(PACKET.C2G_KEY_LOAD_ACK, (C2G_KEY_LOAD_ACK)siege[0].Value);
        // The siege start leaves 9 battle keys, shown over a cap of 10.
        Assert.Equal("9/10", GameObject.Find("MainTopMenu/TopBar/BattleKey/Text").GetComponent<UILabel>().text);
        World.Answer(PACKET.C2G_KEY_LOAD_ACK, (C2G_KEY_LOAD_ACK)raid[0].Value);
        // The raid key bar expects StartKeys less the 5 keys the won run spent and less the boss's
        // entry keys. With an EnterKeyValue of 3, for example, it would read StartKeys - 8 over
        // 50.
        Assert.Equal((GameServer.GameState.StartKeys - 5 - boss.EnterKeyValue) + "/50", GameObject.Find("MainTopMenu/TopBar/Key/Text").GetComponent<UILabel>().text);
    }
}
