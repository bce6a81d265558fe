/*
 * Checks how the client applies item answers to the item manager and the player's money, and how
 * the game server rules on the same requests. Some tests inject answers with World.Answer and read
 * the item manager directly. Others start a host with GrowthTests.Host, edit a user's state
 * through ServerWorld.User and send requests with ServerWorld.Ack, which return the server's
 * answer. Where the client is connected with GrowthTests.Connect, GrowthTests.Until waits for the
 * real answer to arrive. Every host test stops its host in finally, so a failed assertion does not
 * leave it running.
 */
using System.Collections.Generic;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using Xunit;

public class ItemTests
{
    static CItemInventoryDataMgr Items { get { return CSingleton<CItemInventoryDataMgr>.GetInst; } }

    static void Bag(long pk, int code, int enchant = 0)
    {
        // Without a soldier given, the item is placed in the bag.
        Items.AddItemList(new List<SItemData> { new SItemData { item_pk = pk, item_code = code, enchant = enchant } });
    }

    static void Stone(long pk, int code, int count)
    {
        // The count given is the stack size of one material entry with its own pk.
        Items.AddMaterialItemList(new List<SMaterialItemData> { new SMaterialItemData { item_pk = pk, item_code = code, itemcount = count } });
    }

    [Fact]
    public void EquipAnswersMoveTheItemBetweenTheBagAndTheSoldier()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10), (502, eItemType.eWeapon, 0, 10));
        InvenWorld.Soldier(10, 1001);
        Bag(900, 501);
        Bag(901, 502);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");

        // ResultType 1 moves 900 from the bag onto soldier 10. GetItem no longer finds it, and the
        // soldier's first equip slot holds it with EquipPk 10.
        World.Answer(PACKET.C2G_ITEM_EQUIP_ACK, new C2G_ITEM_EQUIP_ACK { ResultType = 1, ChangeItemPK = 900, SoldierPK = 10, EquipType = 1 });
        Assert.Null(Items.GetItem(900));
        Assert.Equal(900, Items.GetEquipDataList()[10][0].ItemPk);
        Assert.Equal(10L, (long)Items.GetEquipDataList()[10][0].EquipPk);

        // ResultType 2 swaps items. 901 takes the slot and leaves the bag, and the replaced 900
        // named in DeleteItemPK is removed from every list.
        World.Answer(PACKET.C2G_ITEM_EQUIP_ACK, new C2G_ITEM_EQUIP_ACK { ResultType = 2, ChangeItemPK = 901, SoldierPK = 10, EquipType = 1, DeleteItemPK = 900 });
        Assert.Equal(901, Items.GetEquipDataList()[10][0].ItemPk);
        Assert.Null(Items.GetItem(901));
        Assert.Null(Items.GetAllItem(900));

        CSingleton<CPlayerManager>.GetInst.PlayerCash = 100;
        // ResultType 0 takes 901 off. It returns to the bag with EquipPk 0 and has no equip entry.
        // The cash is set to ChangeCash (100 becomes 90) rather than reduced by it.
        World.Answer(PACKET.C2G_ITEM_EQUIP_ACK, new C2G_ITEM_EQUIP_ACK { ResultType = 0, ChangeItemPK = 901, SoldierPK = 10, EquipType = 1, ChangeCash = 90 });
        Assert.Equal(0L, (long)Items.GetItem(901).EquipPk);
        Assert.Null(Items.GetEquipItemData(901, 10));
        Assert.Equal(90, CSingleton<CPlayerManager>.GetInst.PlayerCash);
    }

    [Fact]
    public void TakingAnItemOffThroughTheServerCostsItsCaratsAndIsRefusedWithFewer()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            Session me = ServerWorld.User(host.State, "me");
            long soldier = me.User.Soldiers[0].soldier_pk;
            // Equips item 9001 straight into the user's server state on the first soldier, with
            // equip type 1.
            me.User.Items.Add(new SItemData { item_pk = 9001, item_code = 10001, equiped_soldier = soldier, equiped_type = 1 });
            C2G_ITEM_EQUIP_REQ off = new C2G_ITEM_EQUIP_REQ { SoldierPK = soldier, ItemPK = 9001 };
            // An equip request with no equip type asks to take the item off. Here it is refused
            // with ZEN_NOT_ENOUGH before the user is given cash.
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_ITEM_EQUIP_ACK>(host.State, me, PACKET.C2G_ITEM_EQUIP_REQ, off).Result);
            me.User.Data.cash = 10;
            GrowthTests.Connect(host);
            INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");

            CSingleton<ServerManager>.GetInst.SendItemEquip(soldier, 9001, 0);
            // Waits until the server's answer has put 9001 back in the bag. The cash then shows
            // exactly one UnEquipCash taken from 10.
            GrowthTests.Until(() => Items.GetItem(9001) != null);
            Assert.Equal(10 - GameState.UnEquipCash, CSingleton<CPlayerManager>.GetInst.PlayerCash);
        }
        finally
        {
            host.Stop();
        }
    }

    [Fact]
    public void EnchantAnswerUsesTheMaterialsAndReplacesTheItem()
    {
        InvenWorld.Open();
        // Defines the weapon 501 and the armour 502 used as the enchant target and its materials.
        InvenWorld.ItemRows((501, eItemType.eWeapon, 30, 10), (502, eItemType.eArmor, 20, 10));
        Bag(900, 501, 1);
        Bag(901, 502);
        Bag(902, 502);
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;

        // The answer's item data replaces 900's level and exp, both materials are deleted and the
        // gold is set to 800.
        C2G_ITEM_ENCHANT_ACK ack = new C2G_ITEM_ENCHANT_ACK { ItemData = new SItemData { item_pk = 900, item_code = 501, enchant = 2, enchant_exp = 40 }, ChangeMoney = 800 };
        ack.DeleteItemPKList.AddRange(new long[] { 901, 902 });
        World.Answer(PACKET.C2G_ITEM_ENCHANT_ACK, ack);

        Assert.Equal(2, (int)Items.GetItem(900).Level);
        Assert.Equal(40, (int)Items.GetItem(900).Expvalue);
        Assert.Null(Items.GetAllItem(901));
        Assert.Null(Items.GetAllItem(902));
        Assert.Equal(800, CSingleton<CPlayerManager>.GetInst.PlayerGold);

        // A failed answer only shows the error name in a popup. Its item data (enchant 9) and its
        // default money are not applied, so the level and gold stay at 2 and 800.
        World.Answer(PACKET.C2G_ITEM_ENCHANT_ACK, new C2G_ITEM_ENCHANT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ItemData = new SItemData { item_pk = 900, item_code = 501, enchant = 9 } });
        Assert.Equal("ZEN_NOT_ENOUGH", InvenWorld.PopupBody);
        Assert.Equal(2, (int)Items.GetItem(900).Level);
        Assert.Equal(800, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void PromotionAnswerChangesTheItemAndUsesTheStones()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10), (511, eItemType.eWeapon, 0, 10), (521, eItemType.eWeapon, 0, 10), (80001, eItemType.eEquipmentstone, 0, 0));
        InvenWorld.Soldier(10, 1001);
        Bag(900, 501);
        Items.AddItemList(new List<SItemData> { new SItemData { item_pk = 905, item_code = 501, equiped_soldier = 10, equiped_type = 2 } });
        Stone(950, 80001, 5);

        // MaterialItemCount is the stack's new size, not the amount used, so 5 becomes 2. The gold
        // is set to 600.
        World.Answer(PACKET.C2G_ITEM_ADVANCE_ACK, new C2G_ITEM_ADVANCE_ACK { ChangeItem = new SItemData { item_pk = 900, item_code = 511 }, MaterialItemPK = 950, MaterialItemCount = 2, ChangeMoney = 600 });
        Assert.Equal(511u, (uint)Items.GetItem(900).BaseItem.Code);
        Assert.Equal(2, (int)Items.GetStoneItem(950L).ItemCount);
        Assert.Equal(600, CSingleton<CPlayerManager>.GetInst.PlayerGold);

        // An equipped item is changed in place in soldier 10's second slot (equip type 2). It
        // never appears in the bag, and a count of 0 removes the stone stack.
        World.Answer(PACKET.C2G_ITEM_ADVANCE_ACK, new C2G_ITEM_ADVANCE_ACK { ChangeItem = new SItemData { item_pk = 905, item_code = 521, equiped_soldier = 10, equiped_type = 2 }, MaterialItemPK = 950, MaterialItemCount = 0, ChangeMoney = 500 });
        Assert.Equal(521u, (uint)Items.GetEquipDataList()[10][1].BaseItem.Code);
        Assert.Null(Items.GetItem(905));
        Assert.Null(Items.GetStoneItem(950L));
    }

    [Fact]
    public void SaleAnswerRemovesTheItemAndSetsTheGold()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10));
        InvenWorld.Soldier(10, 1001);
        Bag(900, 501);
        Bag(901, 501);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");

        // Only the sold pk is removed, and the gold is set to ChangeMoney.
        World.Answer(PACKET.C2G_ITEM_SALE_ACK, new C2G_ITEM_SALE_ACK { SaleItemPK = 900, ChangeMoney = 210 });
        Assert.Null(Items.GetAllItem(900));
        Assert.NotNull(Items.GetItem(901));
        Assert.Equal(210, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void CraftAnswersAddTheNewItemAndUseTheMaterials()
    {
        InvenWorld.Open();
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10), (601, eItemType.eSkillBook, 0, 10), (80001, eItemType.eEquipmentstone, 0, 0), (80002, eItemType.eEquipmentstone, 0, 0));
        Bag(900, 501);
        Stone(950, 80001, 5);
        Stone(951, 80002, 1);

        // The made item is added and flagged new, and the consumed item 900 is deleted. Each
        // material stack is set to its given count, 5 becomes 3 and 1 becomes 0, and the stack at
        // 0 is removed.
        C2G_ITEM_PRODUCE_ACK produce = new C2G_ITEM_PRODUCE_ACK { NewItem = new SItemData { item_pk = 910, item_code = 601 }, ChangeMoney = 400, MaterialItemPK = 950, MaterialItemCount = 3, MaterialItemPK2 = 951, MaterialItemCount2 = 0 };
        produce.DeleteItemDataList.Add(900);
        World.Answer(PACKET.C2G_ITEM_PRODUCE_ACK, produce);
        Assert.Equal(601u, (uint)Items.GetItem(910).BaseItem.Code);
        Assert.True(Items.GetItem(910).NewItem);
        Assert.Null(Items.GetAllItem(900));
        Assert.Equal(3, (int)Items.GetStoneItem(950L).ItemCount);
        Assert.Null(Items.GetStoneItem(951L));
        Assert.Equal(400, CSingleton<CPlayerManager>.GetInst.PlayerGold);

        // Each entry sets a stack. 950 is set to 1, and 952 is a new stack of 80002 that did not
        // exist before.
        C2G_MATERIALITEM_COMBINE_ACK combine = new C2G_MATERIALITEM_COMBINE_ACK { ChangeMoney = 300 };
        combine.MaterialItemDataList.Add(new SMaterialItemData { item_pk = 950, item_code = 80001, itemcount = 1 });
        combine.MaterialItemDataList.Add(new SMaterialItemData { item_pk = 952, item_code = 80002, itemcount = 1 });
        World.Answer(PACKET.C2G_MATERIALITEM_COMBINE_ACK, combine);
        Assert.Equal(1, (int)Items.GetStoneItem(950L).ItemCount);
        Assert.Equal(80002u, (uint)Items.GetStoneItem(952L).BaseItem.Code);
        Assert.Equal(300, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void TheServerEnchantsAnItemWithAnotherAdvancesItWithStonesAndRefusesWhatThePlayerCannotPay()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            // "me" holds two weapons 10001 (material exp 100, 100 exp a level, 100 gold a material; advancing into
            // 10002 takes one stone 14001 and 500 gold) and one stone.
            Session me = ServerWorld.User(host.State, "me");
            me.User.Items.Add(new SItemData { item_pk = 9001, item_code = 10001 });
            me.User.Items.Add(new SItemData { item_pk = 9002, item_code = 10001 });
            me.User.Materials.Add(new SMaterialItemData { item_pk = 9003, item_code = 14001, itemcount = 1 });
            GrowthTests.Connect(host);

            // One material worth 100 exp lifts 9001 to level 1 and costs 100 gold.
            CSingleton<ServerManager>.GetInst.SendItemEnchant(9001, new List<long> { 9002 });
            GrowthTests.Until(() => Items.GetItem(9002) == null);
            Assert.Equal(1, (int)Items.GetItem(9001).Level);
            Assert.Equal(GameState.StartGold - 100, CSingleton<CPlayerManager>.GetInst.PlayerGold);

            // Advancing uses the only stone 9003, so its stack disappears. The 500 gold makes the
            // total spent 600.
            CSingleton<ServerManager>.GetInst.MemServer.GetClient.SendItemUpGrade(9001, 9003);
            GrowthTests.Until(() => Items.GetStoneItem(9003L) == null);
            Assert.Equal(10002u, (uint)Items.GetItem(9001).BaseItem.Code);
            Assert.Equal(GameState.StartGold - 600, CSingleton<CPlayerManager>.GetInst.PlayerGold);

            // Without the gold or the stones the server refuses and keeps the items; the item inventory grows for carats.
            me.User.Items.Add(new SItemData { item_pk = 9004, item_code = 10001 });
            me.User.Items.Add(new SItemData { item_pk = 9005, item_code = 10001 });
            me.User.Data.gold = 50;
            // With 50 gold the enchant is refused and nothing is used. The user keeps 9001, 9004
            // and 9005, which is three items.
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_ITEM_ENCHANT_ACK>(host.State, me, PACKET.C2G_ITEM_ENCHANT_REQ, new C2G_ITEM_ENCHANT_REQ { ItemPK = 9004, MaterialItemPKList = { 9005 } }).Result);
            Assert.Equal(3, me.User.Items.Count);
            // Stone 9003 was used up by the advance above, so the request finds no stone and
            // answers NO_DATA.
            Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_ITEM_ADVANCE_ACK>(host.State, me, PACKET.C2G_ITEM_ADVANCE_REQ, new C2G_ITEM_ADVANCE_REQ { ItemPK = 9004, MaterialItemPK = 9003 }).Result);
            // Three stones 14001 and 100 gold make one 14002.
            me.User.Materials.Add(new SMaterialItemData { item_pk = 9006, item_code = 14001, itemcount = 3 });
            C2G_MATERIALITEM_COMBINE_REQ combine = new C2G_MATERIALITEM_COMBINE_REQ { ItemCode = 14001 };
            // Still at 50 gold, the combine is refused. With exactly 100 it succeeds, leaving the
            // 14001 stack at 0 and a new 14002 stack of 1. A third try has no stones left and
            // answers NO_DATA.
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_MATERIALITEM_COMBINE_ACK>(host.State, me, PACKET.C2G_MATERIALITEM_COMBINE_REQ, combine).Result);
            me.User.Data.gold = 100;
            C2G_MATERIALITEM_COMBINE_ACK made = ServerWorld.Ack<C2G_MATERIALITEM_COMBINE_ACK>(host.State, me, PACKET.C2G_MATERIALITEM_COMBINE_REQ, combine);
            Assert.Equal(0, made.MaterialItemDataList[0].itemcount);
            Assert.Equal(14002, made.MaterialItemDataList[1].item_code);
            Assert.Equal(1, made.MaterialItemDataList[1].itemcount);
            Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_MATERIALITEM_COMBINE_ACK>(host.State, me, PACKET.C2G_MATERIALITEM_COMBINE_REQ, combine).Result);
            // The second dungeon star goal (3 stars) mails four stones 14001, which the mail's receipt adds to the stack.
            me.User.Dungeons[1101001] = new SClearDungoenData { mapid = 1101001, star = 3 };
            // Three stars on dungeon 1101001 qualify for star goal 6, which the answer echoes
            // back.
            Assert.Equal(6, ServerWorld.Ack<C2G_STAR_REWARD_ACK>(host.State, me, PACKET.C2G_STAR_REWARD_REQ, new C2G_STAR_REWARD_REQ { Code = 6 }).Code);
            // The mail found by reward_code 4 pays out a 14001 stack of four. A second claim of
            // the same mail answers MAIL_NONE.
            C2G_MAILBOX_REWARDGET_REQ mail = new C2G_MAILBOX_REWARDGET_REQ { Mailbox_pk = me.User.Mails.Find(m => m.reward_code == 4).mail_pk };
            SMaterialItemData stones = ServerWorld.Ack<C2G_MAILBOX_REWARDGET_ACK>(host.State, me, PACKET.C2G_MAILBOX_REWARDGET_REQ, mail).MaterialItemData;
            Assert.Equal(14001, stones.item_code);
            Assert.Equal(4, stones.itemcount);
            Assert.Equal((int)ERR_CODE.MAIL_NONE, ServerWorld.Ack<C2G_MAILBOX_REWARDGET_ACK>(host.State, me, PACKET.C2G_MAILBOX_REWARDGET_REQ, mail).Result);
            // With cash equal to ItemInvenCash, one upgrade adds ItemInvenStep places. The second
            // is refused because that cash has been spent.
            me.User.Data.cash = GameState.ItemInvenCash;
            int places = me.User.Data.item_inven;
            Assert.Equal(places + GameState.ItemInvenStep, ServerWorld.Ack<C2G_USER_ITEMINVEN_UPGRADE_ACK>(host.State, me, PACKET.C2G_USER_ITEMINVEN_UPGRADE_REQ, new C2G_USER_ITEMINVEN_UPGRADE_REQ()).ChangeItemInven);
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_USER_ITEMINVEN_UPGRADE_ACK>(host.State, me, PACKET.C2G_USER_ITEMINVEN_UPGRADE_REQ, new C2G_USER_ITEMINVEN_UPGRADE_REQ()).Result);
        }
        finally
        {
            host.Stop();
        }
    }

    [Fact]
    public void ElevenItemsFromTheShopMakeASkillBookInTheCraftTabAndFillTheCollection()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            // The shop's eleven-item summon (7000, 5000 gold) brings eleven of the grade-1 equipment and skill books, each at random;
            // for the craft below the first four are made skill books 13002 and the fifth a weapon.
            Session me = ServerWorld.User(host.State, "me");
            // Every item code in the answer must come from the shop row's code list.
            C2G_SHOP_BUY_ACK bought = ServerWorld.Ack<C2G_SHOP_BUY_ACK>(host.State, me, PACKET.C2G_SHOP_BUY_REQ, new C2G_SHOP_BUY_REQ { ShopIndex = 7000 });
            Assert.Equal(11, bought.ItemDataList.Count);
            Assert.All(bought.ItemDataList, i => Assert.Contains(i.item_code, host.State.ShopRows[7000].Codes));
            // Rewrites the codes of the first five items in the answer, so the craft has four
            // books and one weapon with known codes.
            for (int i = 0; i < 5; i++)
                bought.ItemDataList[i].item_code = i < 4 ? 13002 : 10001;
            List<long> books = bought.ItemDataList.GetRange(0, 4).ConvertAll(i => i.item_pk);
            GrowthTests.Connect(host);
            // Loads the crafting table from the data folder's bytes file before the craft tab is
            // used.
            CSingleton<COtherXMLParser>.GetInst.LoadItemMakeData(new System.IO.BinaryReader(System.IO.File.OpenRead(System.IO.Path.Combine(World.DataFolder(), "Resources", "XLS", "ItemMakeData.bytes"))));
            Assert.NotNull(CSingleton<CCollectionManager>.GetInst.CheckItemCollection(13002));

            // The upgrade window's craft tab: two grade-1 books picked (a third is not taken), the button makes a grade-2 book.
            const string scroll = "InvenBG/Inven/EquipInfo/Scrollview_SkillBook";
            Clicks.Scroll3(Clicks.Win("NGUIItemUpgrade"), scroll);
            Clicks.Scroll3(Clicks.Win("NGUIItemUpgrade"), "InvenBG/Inven/EquipInfo/Scrollview_Reinforcement");
            INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen);
            NGUIItemUpgrade upgrade = INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade;
            Clicks.Click(Clicks.Find("NGUIItemUpgrade", "Tap/Tap3"));
            // Three books are clicked, but only the first two are taken as materials, as the next
            // assert shows.
            foreach (long pk in books.GetRange(0, 3))
                Clicks.Click(Clicks.Row(Clicks.Find("NGUIItemUpgrade", scroll), p => p is CItem && ((CItem)p).ItemPk == pk));
            Assert.Equal(books.GetRange(0, 2), upgrade.m_SkillBook.MemMaterialPKs);
            Assert.Equal("1000", Clicks.Find("NGUIItemUpgrade", "CraftSkillBook/Button/Gold_Text").GetComponent<UILabel>().text);
            Clicks.Click(Clicks.Find("NGUIItemUpgrade", "CraftSkillBook/Button"));
            GrowthTests.Until(() => Items.GetItem(books[0]) == null);
            Assert.Null(Items.GetItem(books[1]));
            Assert.Equal(13003u, (uint)Items.GetItem(upgrade.m_SkillBook.MemLastItem).BaseItem.Code);
            // The shop's 5000 plus the craft's 1000 shown on the button make the 6000 spent.
            Assert.Equal(GameState.StartGold - 6000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
            // Waits for the collection to register the new 13003 book.
            GrowthTests.Until(() => CSingleton<CCollectionManager>.GetInst.CheckItemCollection(13003) != null);
            Assert.NotNull(CSingleton<CCollectionManager>.GetInst.CheckItemCollection(13003));

            // Refused: a weapon is no skill book's material, and the gold must cover the make.
            C2G_ITEM_PRODUCE_REQ make = new C2G_ITEM_PRODUCE_REQ { ProduceType = (int)eRareItemType.eSkillBook_2, MaterialItemPK1 = books[2], MaterialItemPK2 = bought.ItemDataList[4].item_pk };
            // A weapon as the second material is refused with NO_DATA.
            Assert.Equal((int)ERR_CODE.NO_DATA, ServerWorld.Ack<C2G_ITEM_PRODUCE_ACK>(host.State, me, PACKET.C2G_ITEM_PRODUCE_REQ, make).Result);
            make.MaterialItemPK2 = books[3];
            me.User.Data.gold = 999;
            // With two valid books but 999 gold, below the craft's 1000, the craft is refused. The
            // count confirms nothing was used: 11 bought, minus 2 books, plus 1 crafted, is 10.
            Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, ServerWorld.Ack<C2G_ITEM_PRODUCE_ACK>(host.State, me, PACKET.C2G_ITEM_PRODUCE_REQ, make).Result);
            Assert.Equal(10, me.User.Items.Count);
        }
        finally
        {
            host.Stop();
        }
    }

    [Fact]
    public void ThePantherGivesItsSlotsInTurnOnceDueAndBeforeOnlyForHonor()
    {
        GameHost host = GrowthTests.Host();
        try
        {
            Session me = ServerWorld.User(host.State, "me");
            GrowthTests.Connect(host);
            // The panther window is created from its prefab, then opened by type name.
            NGUIPanther panther = INGUIWinFactory.Create<NGUIPanther>("PantherUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
            INGUIWinMgr.GetInst.OpenWindow("NGUIPanther");
            Assert.Equal(PantherManager.Phase.eCanGetIt, CSingleton<PantherManager>.GetInst.m_NowPhase);

            // Due from the start: the first slot (a grade-1 weapon) comes.
            Clicks.Click(Clicks.Find("NGUIPanther", "Body/GetBtn"));
            // The first get is due, so MemGetNumber becomes 0. A grade-1 weapon joins the bag,
            // slot 0's Get marker shows and the phase moves to eStanByGet.
            GrowthTests.Until(() => panther.MemGetNumber == 0);
            Assert.Contains(Items.GetItemDataList().Values, i => i.BaseItem.Type == eItemType.eWeapon && i.BaseItem.Grade == 1);
            Assert.True(Clicks.Find("NGUIPanther", "Body/Slot_0/Get").activeSelf);
            Assert.Equal(PantherManager.Phase.eStanByGet, CSingleton<PantherManager>.GetInst.m_NowPhase);

            // Before its time the next slot takes 500 honor: refused without them, then the skill book comes.
            Clicks.Click(Clicks.Find("NGUIPanther", "Body/GetBtn"));
            // Before the next slot is due, a get needs honor. Without it the error name is shown.
            GrowthTests.Until(() => InvenWorld.PopupBody == "ZEN_NOT_ENOUGH");
            Assert.Equal("ZEN_NOT_ENOUGH", InvenWorld.PopupBody);
            // Honor is set to exactly the instant cost, so after the second get it reads 0 and
            // MemGetNumber is 1.
            me.User.Data.honor = Define.PantherinstantlyHonor;
            Clicks.Click(Clicks.Find("NGUIPanther", "Body/GetBtn"));
            GrowthTests.Until(() => panther.MemGetNumber == 1);
            Assert.Equal(0, CSingleton<CPlayerManager>.GetInst.PlayerHonor);
            Assert.Contains(me.User.Items, i => i.item_code == 13001 || i.item_code == 13002);
        }
        finally
        {
            host.Stop();
        }
    }
}
