/*
 * Tests soldier growth on both sides. On the client side, answers are fed through World.Answer
 * into the soldier, item, player and collection managers and the lobby windows. On the server
 * side, a GameServer.GameState handles requests over its shipped tables. InvenWorld.Open must run
 * first: it sets up the scene, loads the table rows every soldier needs and creates the windows,
 * after which SoldierRow, ItemRows and Soldier add the rows and soldiers a test uses. ServerWorld
 * makes a fresh GameState, creates users and summons soldiers, and its Ask and Ack send a request
 * and pick out the answers. The last test joins both through a host, driving the real windows
 * against server state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameServer;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>
/// The lobby's soldier, item and shop windows as CFrameLobby registers them, over the rows of the data tables
/// these tests need, filled the way COtherXMLParser fills them. The scroll views get the cell layout and row
/// template that the scene would give them.
/// </summary>
public static class InvenWorld
{
    /// <summary>
    /// Table rows are written in the binary layout COtherXMLParser reads and passed through its own
    /// loaders, so the loaders' parsing runs too. Everything lands in singletons that keep it for
    /// the rest of the test.
    /// </summary>
    public static void Open()
    {
        World.Scene();
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        CSingleton<CStringManager>.GetInst.SelectLanguage(eStringType.en);
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Each Rows callback writes one row's fields in order. Row i gets the key i + 1, so the
        // keys run from 1 to 6.
        tables.LoadFriendEvolData(Rows(6, (w, i) => { w.Write((uint)i + 1); w.Write(90001u); w.Write(1); }));
        // Sixty rows: row i writes i + 1, then 100, then 100 * (i + 1). Row 1 therefore ends with
        // 100 and row 60 with 6000.
        tables.MercenaryExpData(Rows(60, (w, i) => { w.Write((uint)i + 1); w.Write(100u); w.Write(100u * (uint)(i + 1)); }));
        // Both bonus tables get a row for every rank from 1 to 6, the ranks up to the MemMaxRank
        // of 6 that SoldierRow gives every soldier.
        for (int rank = 1; rank <= 6; rank++)
        {
            tables.MemMerCenaryBonusStatusData.Add(new MercenaryBonusStatus { MemRank = rank, MemLevelAttack = 2, MemLevelDefence = 2, MemLevelHp = 2, MemEnchantAtatck = 1, MemEnchantDefence = 1, MemEnchantHp = 1 });
            tables.MemMerCenaryBonusStatusData2.Add(new MercenaryBonusStatus2 { MemRank = (uint)rank });
        }
        tables.MemActSkillData[0] = new CActSkillData();
        tables.MemPasSkillData[0] = new CPasSkillData();
        // One VIP row whose last int, 50, is the key cap that the top bar shows.
        tables.LoadVipData(Rows(1, (w, i) => { w.Write((int)eVipContents.eKeyMax + 1); w.Write(0); w.Write(50); }));
        // Each scroll view in the prefabs these windows use gets its cell layout and row template
        // before any window is created from the prefab. Scroll3 and Scroll2 handle the two scroll
        // view kinds.
        Scroll3("InvenSoldierSell_Popup", "Body/Scroll");
        Scroll3("InvenSoldierSell_Popup", "Body/Scroll_item");
        Scroll3("InventoryWin", "InvenBG/Soldier_Scroll_2/Scrollview");
        Scroll2("InventoryWin", "InvenBG/Soldier_Scroll_1/Soldier_Scroll/Scrollview");
        Scroll3("BMEventUI_CaratPurchase", "Body/Scroll");
        Scroll3("SoldierUpgradeUI", "InvenBG/Inven/EquipInfo/Scrollview");
        Scroll2("ShopWin", "ShopBG/BodyScroll/Scrollview");
        Scroll3("ItemUpgradeUI", "InvenBG/Inven/EquipInfo/Scrollview_Promotion");

        // The popup window comes first. The tests read failure messages back through PopupBody.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMainInventoryWin>("InventoryWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUISummonWin>("SummonWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMainShopWin>("ShopWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<NGUIItemUpgrade>("ItemUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUICaratPurchaseWin>("BMEventUI_CaratPurchase", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        // A frame is stepped so the new windows have been through the engine loop once before a
        // test touches them.
        World.Frames(1);
    }

    /// <summary>A table file: version, row count, then the rows.</summary>
    public static BinaryReader Rows(int count, System.Action<BinaryWriter, int> row)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter w = new BinaryWriter(stream);
        w.Write(1);
        w.Write(count);
        for (int i = 0; i < count; i++) row(w, i);
        // Rewinding lets the loader start at the version field. Without it the reader would begin
        // at the end of the stream and find no rows.
        stream.Position = 0;
        return new BinaryReader(stream);
    }

    /// <summary>A soldier row of the mercenary table (COtherXMLParser.MercenaryData keeps each as a MercenaryBase).</summary>
    public static void SoldierRow(uint code, uint rank, uint nextCode = 0, int enchantMax = 10)
    {
        MercenaryBase row = new MercenaryBase();
        row.MemCode = code;
        row.MemRank = rank;
        // Every row gets max rank 6, matching the six bonus rows Open adds.
        row.MemMaxRank = 6;
        row.MemNextCode = nextCode;
        row.MemEnchantMax = enchantMax;
        row.MemSoldierType = (int)eSoldierType.normal;
        // All ten name slots hold the same text, so the name is the same whichever slot is read.
        for (int i = 0; i < 10; i++) row.MemName[i] = "Soldier" + code;
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryBaseData.Add(row);
    }

    /// <summary>Rows of the item table, read by COtherXMLParser.LoadItemData.</summary>
    public static void ItemRows(params (uint code, eItemType type, long materialExp, int sellGold)[] items)
    {
        CSingleton<COtherXMLParser>.GetInst.LoadItemData(Rows(items.Length, (w, i) =>
        {
            // Fields are written in the loader's order. Only the code, type, material exp and sell
            // gold come from the caller; every other field has the same fixed value in every row.
            w.Write(items[i].code); w.Write("tex"); w.Write(0); w.Write((int)items[i].type); w.Write(1u);
            w.Write(10); w.Write(5); w.Write(0); w.Write(10);
            w.Write(items[i].materialExp); w.Write(100L); w.Write(100);
            w.Write(0u); w.Write(0); w.Write(0); w.Write(items[i].sellGold); w.Write(0);
            // Ten name strings, filled the same way as the soldier rows.
            for (int j = 0; j < 10; j++) w.Write("Item" + items[i].code);
        }));
    }

    /// <summary>
    /// Stores the soldier in the client's soldier manager and returns a second SSoldierData built
    /// from the same values. The returned object is a different instance from the one passed in, so
    /// changing it does not affect what the manager was given.
    /// </summary>
    public static SSoldierData Soldier(long pk, long code, int level = 1, int enchant = 0)
    {
        CSingleton<CSoldierDataManager>.GetInst.InputData_First(new SSoldierData { soldier_pk = pk, soldier_code = code, level = level, enchant = enchant });
        return new SSoldierData { soldier_pk = pk, soldier_code = code, level = level, enchant = enchant };
    }

    /// <summary>The body of the last request of that kind the client sent (kept for its reply watchdog).</summary>
    public static T Sent<T>(PACKET packet)
    {
        // The store keeps the last whole frame sent for each packet kind. The body starts after
        // the first 8 bytes, so a 20-byte frame yields a 12-byte body for the deserializer.
        byte[] frame = CSingleton<ServerManager>.GetInst.MemDisconnectCheck[packet];
        byte[] body = new byte[frame.Length - 8];
        System.Array.Copy(frame, 8, body, 0, body.Length);
        return ProtoLoader.DeserializeProtoObject<T>(body);
    }

    /// <summary>
    /// The body text of the popup the popup manager currently holds, which is where a failed
    /// answer's error is shown.
    /// </summary>
    public static string PopupBody
    {
        get { return CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody; }
    }

    /// <summary>
    /// Sets up the UIScrollView3 at path inside the loaded prefab asset: one line, 100 by 100
    /// cells, and the prefab named prefab + "_Row" as its row template. Windows created from that
    /// asset afterwards get this layout.
    /// </summary>
    static void Scroll3(string prefab, string path)
    {
        UIScrollView3 scroll = ((GameObject)Resources.Load("Prefab/" + prefab)).transform.FindChild(path).GetComponent<UIScrollView3>();
        scroll.LineCount = 1;
        scroll.CellWidth = 100;
        scroll.CellHeight = 100;
        scroll.TemplatePrefab = (GameObject)Resources.Load("Prefab/" + prefab + "_Row");
    }

    /// <summary>
    /// Same for a UIScrollView2, whose cell size lives on the UIGrid child named Grid. That grid is
    /// assigned to the scroll view before its size is set.
    /// </summary>
    static void Scroll2(string prefab, string path)
    {
        UIScrollView2 scroll = ((GameObject)Resources.Load("Prefab/" + prefab)).transform.FindChild(path).GetComponent<UIScrollView2>();
        scroll.Grid = scroll.transform.FindChild("Grid").GetComponent<UIGrid>();
        scroll.Grid.cellWidth = 100;
        scroll.Grid.cellHeight = 100;
        scroll.TemplatePrefab = (GameObject)Resources.Load("Prefab/" + prefab + "_Row");
    }
}

/// <summary>
/// The stand-in server's state over the shipped tables (data/), and users who log in, create and get soldiers
/// by the server's own requests: a shop row of the test's (the shop's rows are the test's to change) brings
/// eleven soldiers of one code a buy.
/// </summary>
public static class ServerWorld
{
    /// <summary>
    /// Summon overwrites this shop row on every call, so it always holds the latest summon's code.
    /// </summary>
    public const int TestShopRow = 99;

    /// <summary>
    /// GameState reads its tables from the folder named by Resources.AssetsVariable. The variable
    /// points at World.DataFolder only while the constructor runs, and the finally block clears it
    /// even when construction throws.
    /// </summary>
    public static GameState State()
    {
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        try { return new GameState(); }
        finally { Environment.SetEnvironmentVariable(Resources.AssetsVariable, null); }
    }

    /// <summary>
    /// Serializes the body and hands it to GameState.Handle. Every answer comes back as a packet
    /// and body pair, in the order Handle gives them, because one request can answer with several
    /// packets.
    /// </summary>
    public static List<KeyValuePair<PACKET, object>> Ask<T>(GameState state, Session session, PACKET packet, T body)
    {
        return state.Handle(session, packet, ProtoLoader.SerializeProtoObject(body));
    }

    /// <summary>The answer of that type among a request's answers.</summary>
    public static TAck Ack<TAck>(GameState state, Session session, PACKET packet, object body) where TAck : class
    {
        // Find returns the first answer whose body is a TAck. When there is none it returns the
        // default pair, whose Value is null, so the cast yields null instead of throwing.
        return (TAck)Ask(state, session, packet, body).Find(a => a.Value is TAck).Value;
    }

    /// <summary>
    /// A fresh Session logs in with the nick as its account, then creates a user with the same
    /// nick, in that order on the same session.
    /// </summary>
    public static Session User(GameState state, string nick)
    {
        Session session = new Session();
        Ask(state, session, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = nick });
        Ask(state, session, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = nick });
        return session;
    }

    /// <summary>Eleven new soldiers of that code from the shop; their pks.</summary>
    public static List<long> Summon(GameState state, Session session, int code)
    {
        // The row costs 0 and lists only this code, so summons leave the user's gold as it was;
        // the gold assertions in the growth test rely on that.
        state.ShopRows[TestShopRow] = new ShopRow { CostType = 2, Cost = 0, ItemType = 2, Codes = new[] { code } };
        C2G_SHOP_BUY_ACK ack = Ack<C2G_SHOP_BUY_ACK>(state, session, PACKET.C2G_SHOP_BUY_REQ, new C2G_SHOP_BUY_REQ { ShopIndex = TestShopRow });
        // Only the pks are kept, in the answer's order. Tests use index 0 as the main soldier and
        // the rest as materials.
        return ack.SoldierDataList.ConvertAll(s => s.soldier_pk);
    }
}

public class SoldierTests
{
    static CSoldierDataManager Soldiers { get { return CSingleton<CSoldierDataManager>.GetInst; } }

    [Fact]
    public void EnchantAnswerReplacesTheSoldierAndRemovesTheMaterialsWithTheirGear()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10));
        // Soldier 10 at level 5 is the one enchanted, while 11 and 12 are materials; 11 also wears
        // item 900.
        InvenWorld.Soldier(10, 1001, 5, 0);
        InvenWorld.Soldier(11, 1001);
        InvenWorld.Soldier(12, 1001);
        CItemInventoryDataMgr items = CSingleton<CItemInventoryDataMgr>.GetInst;
        items.AddItemList(new List<SItemData> { new SItemData { item_pk = 900, item_code = 501, equiped_soldier = 11, equiped_type = 1 } });
        Assert.NotNull(items.GetEquipItemData(900, 11));

        // The answer holds soldier 10's new row, the deleted soldiers with the gear each wore, and
        // the gold after paying. Handling it must replace 10's enchant values, remove 11, 12 and
        // item 900, and set the gold to 700.
        C2G_SOLDIER_ENCHANT_ACK ack = new C2G_SOLDIER_ENCHANT_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1001, level = 5, enchant = 2, enchantexp = 40 }, ChangeMoney = 700 };
        ack.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11, DeleteEquipItemPK = { 900 } });
        ack.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 12 });
        World.Answer(PACKET.C2G_SOLDIER_ENCHANT_ACK, ack);

        Assert.Equal(2, (int)Soldiers.FindSoldierPKData(10).MemEnchant);
        Assert.Equal(40, (int)Soldiers.FindSoldierPKData(10).MemEnchantExp);
        Assert.False(Soldiers.FindSoldierData(11));
        Assert.False(Soldiers.FindSoldierData(12));
        Assert.Null(items.GetAllItem(900));
        Assert.Equal(700, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void EvolutionAwakeningAndCombineTurnTheSoldierIntoTheAnsweredOne()
    {
        InvenWorld.Open();
        // Codes 1001, 1002 and 1003 form a line through nextCode, at ranks 1, 2 and 3.
        InvenWorld.SoldierRow(1001, 1, 1002);
        InvenWorld.SoldierRow(1002, 2, 1003);
        InvenWorld.SoldierRow(1003, 3);
        InvenWorld.Soldier(10, 1001, 30, 10);
        InvenWorld.Soldier(11, 1002);

        // Evolution answers soldier 10 under code 1002 at level 1. The client must switch its
        // table row to 1002 and take the level from the answer, dropping the level 30 it had.
        World.Answer(PACKET.C2G_SOLDIER_EVOLUTION_ACK, new C2G_SOLDIER_EVOLUTION_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1002, level = 1 }, ChangeMoney = 500 });
        Assert.Equal(1002u, Soldiers.FindSoldierPKData(10).MemMercenaryBase.MemCode);
        Assert.Equal(1, Soldiers.FindSoldierPKData(10).MemLevel);
        Assert.Equal(500, CSingleton<CPlayerManager>.GetInst.PlayerGold);

        // The wake-up answer lists its material in SendDeleteSoldierDataList, not in
        // DeleteSoldierDataList as the other answers do.
        C2G_SOLDIER_WAKEUP_ACK wake = new C2G_SOLDIER_WAKEUP_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1003, level = 1 }, ChangeMoney = 300 };
        wake.SendDeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11 });
        World.Answer(PACKET.C2G_SOLDIER_WAKEUP_ACK, wake);
        Assert.Equal(1003u, Soldiers.FindSoldierPKData(10).MemMercenaryBase.MemCode);
        Assert.False(Soldiers.FindSoldierData(11));

        InvenWorld.Soldier(12, 1003);
        // The combine answer raises transcend to 1 and consumes soldier 12, the 1003 added just
        // before.
        C2G_SOLDIER_COMBINE_ACK combine = new C2G_SOLDIER_COMBINE_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1003, level = 1, transcend = 1 }, ChangeMoney = 100 };
        combine.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 12 });
        World.Answer(PACKET.C2G_SOLDIER_COMBINE_ACK, combine);
        Assert.Equal(1, Soldiers.FindSoldierPKData(10).MemTranscend);
        Assert.False(Soldiers.FindSoldierData(12));
        Assert.Equal(100, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void TranscendAnswersRaiseTranscendAndUseTheMaterials()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1005, 5);
        InvenWorld.Soldier(10, 1005, 60, 10);
        InvenWorld.Soldier(11, 1005);
        InvenWorld.Soldier(12, 1005);

        // Both transcend answers set transcend to the answered value and remove their listed
        // material; the second only differs in its packet and type.
        C2G_SOLDIER_TRANSCEND_ACK first = new C2G_SOLDIER_TRANSCEND_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1005, level = 60, enchant = 10, transcend = 1 }, ChangeMoney = 900 };
        first.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11 });
        World.Answer(PACKET.C2G_SOLDIER_TRANSCEND_ACK, first);
        Assert.Equal(1, Soldiers.FindSoldierPKData(10).MemTranscend);
        Assert.False(Soldiers.FindSoldierData(11));

        C2G_SOLDIER_TRANSCEND_TYPE2_ACK second = new C2G_SOLDIER_TRANSCEND_TYPE2_ACK { SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1005, level = 60, enchant = 10, transcend = 2 }, ChangeMoney = 800 };
        second.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 12 });
        World.Answer(PACKET.C2G_SOLDIER_TRANSCEND_TYPE2_ACK, second);
        Assert.Equal(2, Soldiers.FindSoldierPKData(10).MemTranscend);
        Assert.False(Soldiers.FindSoldierData(12));
        // ChangeMoney is a new total, not an amount to subtract: after answers of 900 and then
        // 800, the gold is 800.
        Assert.Equal(800, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void AFailedGrowthShowsTheErrorKeepsTheSoldiersAndFreesTheUpgradeWindow()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.Soldier(10, 1001, 5, 1);
        InvenWorld.Soldier(11, 1001);
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        // The upgrade window's block panel is shown as if a request were still waiting.
        GameObject block = INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"].MemWin.transform.FindChild("Bluck_Panel").gameObject;
        block.SetActive(true);

        // The failed answer still lists a soldier to delete and a ChangeMoney of 0. With an error
        // Result the client must ignore both, so soldier 11, enchant 1 and gold 1000 all stay.
        C2G_SOLDIER_ENCHANT_ACK ack = new C2G_SOLDIER_ENCHANT_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, ChangeMoney = 0 };
        ack.DeleteSoldierDataList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11 });
        World.Answer(PACKET.C2G_SOLDIER_ENCHANT_ACK, ack);

        Assert.Equal("ZEN_NOT_ENOUGH", InvenWorld.PopupBody);
        Assert.False(block.activeSelf);
        Assert.True(Soldiers.FindSoldierData(11));
        Assert.Equal(1, (int)Soldiers.FindSoldierPKData(10).MemEnchant);
        Assert.Equal(1000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void RandomLevelUpClickSendsTheSoldierAndItsAnswerSetsTheCaratsAndTheLevel()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.Soldier(10, 1001, 3);
        CSingleton<CPlayerManager>.GetInst.PlayerCash = 500;
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");
        // The popup is opened with the soldier's pk, 10, as its argument; the click then sends
        // that pk.
        INGUIWinMgr.GetInst.OpenWindow("CNGUIRandomLevelupPopup", 10L);
        GameObject levelUp = INGUIWinMgr.GetInst.MemPopupList["CNGUIRandomLevelupPopup"].MemWin.transform.FindChild("PopupBg/Btn_RandomLvup").gameObject;

        UIEventListener.Click(levelUp);
        // Sent reads the request back from the client's store of sent frames.
        Assert.Equal(10, InvenWorld.Sent<C2G_SOLDIER_RANDOMLEVELUP_REQ>(PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ).SoldierPK);

        World.Answer(PACKET.C2G_SOLDIER_RANDOMLEVELUP_ACK, new C2G_SOLDIER_RANDOMLEVELUP_ACK { ChangeCash = 490, SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1001, level = 9 } });
        // Three frames pass before checking that the popup has closed after the successful answer.
        World.Frames(3);
        Assert.Equal(490, CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Assert.Equal(9, Soldiers.FindSoldierPKData(10).MemLevel);
        Assert.False(INGUIWinMgr.GetInst.MemPopupList["CNGUIRandomLevelupPopup"].MemOpen);

        // A failed answer carrying level 20 must change neither the cash nor the level, and it
        // shows the error.
        World.Answer(PACKET.C2G_SOLDIER_RANDOMLEVELUP_ACK, new C2G_SOLDIER_RANDOMLEVELUP_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH, SoldierData = new SSoldierData { soldier_pk = 10, soldier_code = 1001, level = 20 } });
        Assert.Equal(490, CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Assert.Equal(9, Soldiers.FindSoldierPKData(10).MemLevel);
        Assert.Equal("ZEN_NOT_ENOUGH", InvenWorld.PopupBody);
    }

    [Fact]
    public void SaleAnswerRemovesTheSoldiersAndTheirGearAndSetsTheGold()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eArmor, 0, 10));
        InvenWorld.Soldier(10, 1001);
        InvenWorld.Soldier(11, 1001);
        InvenWorld.Soldier(12, 1001);
        CItemInventoryDataMgr items = CSingleton<CItemInventoryDataMgr>.GetInst;
        items.AddItemList(new List<SItemData> { new SItemData { item_pk = 900, item_code = 501, equiped_soldier = 11, equiped_type = 2 } });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 100;
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");

        // The gold goes from 100 to 350, so ChangeMoney is the new total.
        C2G_SOLDIER_SALE_ACK ack = new C2G_SOLDIER_SALE_ACK { ChangeMoney = 350 };
        ack.SaleSoldierList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11, DeleteEquipItemPK = { 900 } });
        ack.SaleSoldierList.Add(new SDeleteSoldierData { DeleteSoldierPK = 12 });
        World.Answer(PACKET.C2G_SOLDIER_SALE_ACK, ack);

        Assert.True(Soldiers.FindSoldierData(10));
        Assert.False(Soldiers.FindSoldierData(11));
        Assert.False(Soldiers.FindSoldierData(12));
        Assert.Null(items.GetAllItem(900));
        Assert.Equal(350, CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    [Fact]
    public void BoardLeaderAndCollectionAnswersUpdateTheirRecords()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.Soldier(10, 1001);
        InvenWorld.Soldier(11, 1001);
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");

        // BoardType 2 lands in MemSoldierFormationLevel[1]: board types count from 1 while the
        // array counts from 0. Board 1 keeps level 1.
        World.Answer(PACKET.C2G_BOARD_LEVELUP_ACK, new C2G_BOARD_LEVELUP_ACK { BoardType = 2, BoardLevel = 4, ChangeMoney = 250 });
        Assert.Equal(4, (int)Soldiers.MemSoldierFormationLevel[1]);
        Assert.Equal(1, (int)Soldiers.MemSoldierFormationLevel[0]);
        Assert.Equal(250, CSingleton<CPlayerManager>.GetInst.PlayerGold);

        World.Answer(PACKET.C2G_SOLDIER_CHANGELEADER_ACK, new C2G_SOLDIER_CHANGELEADER_ACK { SoldierPK = 11 });
        Assert.Equal(11, Soldiers.MemLeaderServerID);

        // One collected code with pk 70. The collection must mark 1001 as held, keep its pk, and
        // raise the new flag.
        C2G_SOLDIER_COLLECTION_ACK collection = new C2G_SOLDIER_COLLECTION_ACK { Count = 3 };
        collection.SoldierCodeList.Add(new SSoldierCollection { collection_pk = 70, soldiercode = 1001 });
        World.Answer(PACKET.C2G_SOLDIER_COLLECTION_ACK, collection);
        Assert.True(CSingleton<CCollectionManager>.GetInst.CheckSoldier(1001));
        Assert.Equal(70, CSingleton<CCollectionManager>.GetInst.GetSoldierCollection(1001).CollectionPk);
        Assert.True(CSingleton<CCollectionManager>.GetInst.MemCollectionNewState);
    }

    static TAck Ask<TAck>(GameState state, Session session, PACKET packet, object body) where TAck : class
    {
        return ServerWorld.Ack<TAck>(state, session, packet, body);
    }

    /// <summary>
    /// The type picks the currency. The tests use 1 before gold is needed and 3 before carats are
    /// needed.
    /// </summary>
    static void Cheat(GameState state, Session session, int type, int money)
    {
        ServerWorld.Ask(state, session, PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = type, Money = money });
    }

    /// <summary>Random level-ups until the soldier stands at level 30 (each ten carats, never past the cap).</summary>
    static void LevelTo30(GameState state, Session me, long pk)
    {
        // cash tracks the carats expected. Each pass checks the answer's ChangeCash against cash -
        // RandomLevelUpCash, then subtracts that price. The loop stops when the server's own
        // record of the soldier reaches SoldierLevelMax.
        for (int cash = me.User.Data.cash; me.User.Soldiers.Find(s => s.soldier_pk == pk).level < GameState.SoldierLevelMax; cash -= GameState.RandomLevelUpCash)
        {
            C2G_SOLDIER_RANDOMLEVELUP_ACK up = Ask<C2G_SOLDIER_RANDOMLEVELUP_ACK>(state, me, PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, new C2G_SOLDIER_RANDOMLEVELUP_REQ { SoldierPK = pk });
            Assert.Equal(cash - GameState.RandomLevelUpCash, up.ChangeCash);
            // One random level-up lands anywhere from 2 up to the cap, never above it.
            Assert.InRange(up.SoldierData.level, 2, GameState.SoldierLevelMax);
        }
        // At the cap a further level-up is refused with NO_DATA.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_SOLDIER_RANDOMLEVELUP_ACK>(state, me, PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, new C2G_SOLDIER_RANDOMLEVELUP_REQ { SoldierPK = pk }).Result);
    }

    /// <summary>
    /// One enchant request with the main soldier and its materials, in the order given.
    /// </summary>
    static C2G_SOLDIER_ENCHANT_ACK Enchant(GameState state, Session me, long main, params long[] subs)
    {
        return Ask<C2G_SOLDIER_ENCHANT_ACK>(state, me, PACKET.C2G_SOLDIER_ENCHANT_REQ, new C2G_SOLDIER_ENCHANT_REQ { MainSoldierPK = main, SubSoldierPKList = new List<long>(subs) });
    }

    [Fact]
    public void TheServerGrowsSoldiersByTheTablesAndRefusesWhatTheyDoNotAllow()
    {
        GameState state = ServerWorld.State();
        Session me = ServerWorld.User(state, "me");
        List<long> ones = ServerWorld.Summon(state, me, 1001);
        long main = ones[0];

        // Enchant: rank 1 materials are worth 100 exp, a step of the enchant table, for 100 gold each.
        C2G_SOLDIER_ENCHANT_ACK enchant = Enchant(state, me, main, ones[1], ones[2], ones[3], ones[4], ones[5]);
        // Five materials at 100 exp each take enchant from 0 to 5, for 5 * 100 = 500 gold.
        Assert.Equal(5, enchant.SoldierData.enchant);
        Assert.Equal(GameState.StartGold - 500, enchant.ChangeMoney);
        Assert.Equal(new[] { ones[1], ones[2], ones[3], ones[4], ones[5] }, enchant.DeleteSoldierDataList.ConvertAll(d => d.DeleteSoldierPK));
        Assert.Equal(1 + 6, me.User.Soldiers.Count); // the starting leader, and eleven summoned less the five used
        // The main soldier cannot be its own material. ones[1] was already used up as a material.
        // Both requests answer NO_DATA.
        Assert.Equal((int)ERR_CODE.NO_DATA, Enchant(state, me, main, main).Result);
        Assert.Equal((int)ERR_CODE.NO_DATA, Enchant(state, me, main, ones[1]).Result);
        // Five more materials bring enchant to 10. After that even a fresh material, more[0], is
        // refused, so the refusal comes from the main soldier.
        Assert.Equal(10, Enchant(state, me, main, ones[6], ones[7], ones[8], ones[9], ones[10]).SoldierData.enchant);
        List<long> more = ServerWorld.Summon(state, me, 1001);
        Assert.Equal((int)ERR_CODE.NO_DATA, Enchant(state, me, main, more[0]).Result);
        // Ten materials at 100 gold each: StartGold - 1000.
        Assert.Equal(GameState.StartGold - 1000, me.User.Data.gold);

        // Carats for LevelTo30, which brings the main soldier to the level cap before it evolves.
        Cheat(state, me, 3, 1000);
        LevelTo30(state, me, main);

        // Evolution: the line's next soldier from level 1, for rank 1's 500 gold; its new code joins the collection.
        List<KeyValuePair<PACKET, object>> answers = ServerWorld.Ask(state, me, PACKET.C2G_SOLDIER_EVOLUTION_REQ, new C2G_SOLDIER_EVOLUTION_REQ { MainSoldierPK = main });
        C2G_SOLDIER_EVOLUTION_ACK evolved = (C2G_SOLDIER_EVOLUTION_ACK)answers[0].Value;
        Assert.Equal(1002, evolved.SoldierData.soldier_code);
        Assert.Equal(1, evolved.SoldierData.level);
        Assert.Equal(0, evolved.SoldierData.enchant);
        // 8500 is the gold left after paying rank 1's 500.
        Assert.Equal(8500, evolved.ChangeMoney);
        C2G_SOLDIER_COLLECTION_ACK collected = (C2G_SOLDIER_COLLECTION_ACK)answers[1].Value;
        Assert.Equal(1002, collected.SoldierCodeList[0].soldiercode);
        Assert.Equal(2, collected.Count);
        // Four more evolutions take the line from 1002 to 1006, with no level-ups between them.
        // 8500 - 1500 = 7000 is spent on the four.
        for (int rank = 2; rank <= 5; rank++)
            Ask<C2G_SOLDIER_EVOLUTION_ACK>(state, me, PACKET.C2G_SOLDIER_EVOLUTION_REQ, new C2G_SOLDIER_EVOLUTION_REQ { MainSoldierPK = main });
        Assert.Equal(1006, me.User.Soldiers.Find(s => s.soldier_pk == main).soldier_code);
        Assert.Equal(1500, me.User.Data.gold);
        // Evolving 1006 any further is refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_SOLDIER_EVOLUTION_ACK>(state, me, PACKET.C2G_SOLDIER_EVOLUTION_REQ, new C2G_SOLDIER_EVOLUTION_REQ { MainSoldierPK = main }).Result);

        // Awakening takes a soldier of the row's awakening material (1006) and 6000 gold.
        List<long> sixes = ServerWorld.Summon(state, me, 1006);
        C2G_SOLDIER_WAKEUP_REQ wake = new C2G_SOLDIER_WAKEUP_REQ { MainSoldierPK = main, SubSoldierPK = more[1] };
        // more[1] is a 1001, not the row's awakening material, so the request is refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_SOLDIER_WAKEUP_ACK>(state, me, PACKET.C2G_SOLDIER_WAKEUP_REQ, wake).Result);
        wake.SubSoldierPK = sixes[0];
        // 1500 gold is short of 6000. The refusal returns the untouched gold and keeps the 1006
        // material.
        C2G_SOLDIER_WAKEUP_ACK poor = Ask<C2G_SOLDIER_WAKEUP_ACK>(state, me, PACKET.C2G_SOLDIER_WAKEUP_REQ, wake);
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, poor.Result);
        Assert.Equal(1500, poor.ChangeMoney);
        Assert.NotNull(me.User.Soldiers.Find(s => s.soldier_pk == sixes[0]));
        // The 5500 after awakening shows that the cheat adds to the 1500: 1500 + 10000 - 6000 =
        // 5500.
        Cheat(state, me, 1, 10000);
        C2G_SOLDIER_WAKEUP_ACK awake = Ask<C2G_SOLDIER_WAKEUP_ACK>(state, me, PACKET.C2G_SOLDIER_WAKEUP_REQ, wake);
        Assert.Equal(1007, awake.SoldierData.soldier_code);
        Assert.Equal(sixes[0], awake.SendDeleteSoldierDataList[0].DeleteSoldierPK);
        Assert.Equal(5500, awake.ChangeMoney);

        // Transcendence: a rank 7 soldier takes a rank 6 one (rank 7's 3500 gold); another rank takes the
        // transcendence table's row of the material's rank (500 gold for rank 1).
        C2G_SOLDIER_TRANSCEND_ACK trans = Ask<C2G_SOLDIER_TRANSCEND_ACK>(state, me, PACKET.C2G_SOLDIER_TRANSCEND_REQ, new C2G_SOLDIER_TRANSCEND_REQ { MainSoldierPK = main, SubSoldierPK = sixes[1] });
        Assert.Equal(1, trans.SoldierData.transcend);
        // 5500 - 3500 = 2000.
        Assert.Equal(2000, trans.ChangeMoney);
        // The same request with a rank 1 material is refused. Rank 1 goes through the second
        // transcend request, for 500 gold: 2000 - 500 = 1500.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_SOLDIER_TRANSCEND_ACK>(state, me, PACKET.C2G_SOLDIER_TRANSCEND_REQ, new C2G_SOLDIER_TRANSCEND_REQ { MainSoldierPK = main, SubSoldierPK = more[1] }).Result);
        C2G_SOLDIER_TRANSCEND_TYPE2_ACK trans2 = Ask<C2G_SOLDIER_TRANSCEND_TYPE2_ACK>(state, me, PACKET.C2G_SOLDIER_TRANSCEND_TYPE2_REQ, new C2G_SOLDIER_TRANSCEND_TYPE2_REQ { MainSoldierPK = main, SubSoldierPK = more[1] });
        Assert.Equal(2, trans2.SoldierData.transcend);
        Assert.Equal(1500, trans2.ChangeMoney);

        // Combine: two rank 1 soldiers only at their level and enchant maximum (a rank 6 material is worth 600 exp).
        C2G_SOLDIER_COMBINE_REQ combine = new C2G_SOLDIER_COMBINE_REQ { MainSoldierPK = more[2], SubSoldierPK = more[3] };
        // Fresh soldiers at level 1 and enchant 0 are refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_SOLDIER_COMBINE_ACK>(state, me, PACKET.C2G_SOLDIER_COMBINE_REQ, combine).Result);
        // Two rank 6 materials worth 600 exp each are enough to take each soldier to enchant 10.
        Assert.Equal(10, Enchant(state, me, more[2], sixes[2], sixes[3]).SoldierData.enchant);
        Assert.Equal(10, Enchant(state, me, more[3], sixes[4], sixes[5]).SoldierData.enchant);
        LevelTo30(state, me, more[2]);
        LevelTo30(state, me, more[3]);
        C2G_SOLDIER_COMBINE_ACK combined = Ask<C2G_SOLDIER_COMBINE_ACK>(state, me, PACKET.C2G_SOLDIER_COMBINE_REQ, combine);
        Assert.Equal(1002, combined.SoldierData.soldier_code);
        // The sub soldier more[3] is consumed, and more[2] becomes the line's next code, 1002.
        Assert.Equal(more[3], combined.DeleteSoldierDataList[0].DeleteSoldierPK);
        // 1500, less 400 for the four enchant materials at 100 each, less the 300 of the combine.
        Assert.Equal(1500 - 400 - 300, combined.ChangeMoney);
    }

    [Fact]
    public void TheServerSellsBoardsAndCollectsForEachUser()
    {
        GameState state = ServerWorld.State();
        Session me = ServerWorld.User(state, "me");
        Session other = ServerWorld.User(state, "other");
        List<long> pks = ServerWorld.Summon(state, me, 1001);

        // The leader is not for sale; two others sell at the sale table's price (rank 1, level 1: 100).
        ServerWorld.Ask(state, me, PACKET.C2G_SOLDIER_CHANGELEADER_REQ, new C2G_SOLDIER_CHANGELEADER_REQ { SoldierPK = pks[0] });
        // One leader in the list refuses the whole sale: all twelve soldiers remain.
        C2G_SOLDIER_SALE_ACK refused = Ask<C2G_SOLDIER_SALE_ACK>(state, me, PACKET.C2G_SOLDIER_SALE_REQ, new C2G_SOLDIER_SALE_REQ { SoldierPKList = { pks[0], pks[1] } });
        Assert.Equal((int)ERR_CODE.NO_DATA, refused.Result);
        Assert.Equal(1 + 11, me.User.Soldiers.Count);
        C2G_SOLDIER_SALE_ACK sold = Ask<C2G_SOLDIER_SALE_ACK>(state, me, PACKET.C2G_SOLDIER_SALE_REQ, new C2G_SOLDIER_SALE_REQ { SoldierPKList = { pks[1], pks[2] } });
        // Two soldiers at 100 each: StartGold + 200.
        Assert.Equal(GameState.StartGold + 200, sold.ChangeMoney);
        Assert.Equal(1 + 9, me.User.Soldiers.Count);

        // The formation board's level at the popup's price; the soldier inventory for carats.
        C2G_BOARD_LEVELUP_ACK board = Ask<C2G_BOARD_LEVELUP_ACK>(state, me, PACKET.C2G_BOARD_LEVELUP_REQ, new C2G_BOARD_LEVELUP_REQ { BoardType = 1 });
        Assert.Equal(2, board.BoardType);
        Assert.Equal(2, board.BoardLevel);
        // The board costs 250 out of the gold left after the sale.
        Assert.Equal(GameState.StartGold + 200 - 250, board.ChangeMoney);
        // With no carats the inventory upgrade is refused. After the cheat adds SoldierInvenCash,
        // the inventory grows from 30 by SoldierInvenStep.
        Assert.Equal((int)ERR_CODE.ZEN_NOT_ENOUGH, Ask<C2G_USER_SOLDIERINVEN_UPGRADE_ACK>(state, me, PACKET.C2G_USER_SOLDIERINVEN_UPGRADE_REQ, new C2G_USER_SOLDIERINVEN_UPGRADE_REQ()).Result);
        Cheat(state, me, 3, GameState.SoldierInvenCash);
        Assert.Equal(30 + GameState.SoldierInvenStep, Ask<C2G_USER_SOLDIERINVEN_UPGRADE_ACK>(state, me, PACKET.C2G_USER_SOLDIERINVEN_UPGRADE_REQ, new C2G_USER_SOLDIERINVEN_UPGRADE_REQ()).ChangeSoldierInven);

        // The user data carries each user's own collection.
        Assert.Equal(1001, Ask<C2G_USER_DATA_ACK1>(state, me, PACKET.C2G_USER_DATA_REQ, null).SoldierCollectionList[0].soldiercode);
        // The other user only holds its starting soldier, so its collection has exactly that one
        // code.
        Assert.Equal(GameState.StartSoldier, Assert.Single(Ask<C2G_USER_DATA_ACK1>(state, other, PACKET.C2G_USER_DATA_REQ, null).SoldierCollectionList).soldiercode);

        // A soldier's board: one line a user, read by another, liked once, gone when its writer deletes it.
        Assert.Equal((int)ERR_CODE.E_SOLDIER_BOARD_NOT_EXIST, Ask<C2G_WRITE_SOLDIER_VISITORBOOK_ACK>(state, me, PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_REQ, new C2G_WRITE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 42, Text = "hi" }).Result);
        Assert.Equal("hello", Ask<C2G_WRITE_SOLDIER_VISITORBOOK_ACK>(state, me, PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_REQ, new C2G_WRITE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, Text = "hello" }).Board.Comment);
        // A second line from the same user on the same board is refused.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_WRITE_SOLDIER_VISITORBOOK_ACK>(state, me, PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_REQ, new C2G_WRITE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, Text = "again" }).Result);
        C2G_REQUEST_SOLDIER_VISITORBOOK_ACK page = Ask<C2G_REQUEST_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_REQ, new C2G_REQUEST_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, Type = 1 });
        Assert.Equal("me", page.BoardList[0].Nick);
        // The single line fits on the page, so there is no more to fetch.
        Assert.False(page.IsMore);
        C2G_LIKE_SOLDIER_VISITORBOOK_REQ like = new C2G_LIKE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, NickName = "me" };
        // The first like counts as 1; a second like from the same user is refused.
        Assert.Equal(1, Ask<C2G_LIKE_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_LIKE_SOLDIER_VISITORBOOK_REQ, like).LikeCount);
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_LIKE_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_LIKE_SOLDIER_VISITORBOOK_REQ, like).Result);
        // The report answers with the writer's nick, and the next page read shows the line as
        // reported.
        Assert.Equal("me", Ask<C2G_REPORT_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_REPORT_SOLDIER_VISITORBOOK_REQ, new C2G_REPORT_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, NickName = "me" }).Nick);
        Assert.True(Ask<C2G_REQUEST_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_REQ, new C2G_REQUEST_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, Type = 1 }).BoardList[0].Reported);
        // Only the writer can delete: the other user's delete is NO_DATA, the writer's is SUCCESS,
        // and after that the board reads empty.
        Assert.Equal((int)ERR_CODE.NO_DATA, Ask<C2G_DELETE_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_DELETE_SOLDIER_VISITORBOOK_REQ, new C2G_DELETE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001 }).Result);
        Assert.Equal((int)ERR_CODE.SUCCESS, Ask<C2G_DELETE_SOLDIER_VISITORBOOK_ACK>(state, me, PACKET.C2G_DELETE_SOLDIER_VISITORBOOK_REQ, new C2G_DELETE_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001 }).Result);
        Assert.Empty(Ask<C2G_REQUEST_SOLDIER_VISITORBOOK_ACK>(state, other, PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_REQ, new C2G_REQUEST_SOLDIER_VISITORBOOK_REQ { SoldierCode = 1001, Type = 1 }).BoardList);
    }

    /// <summary>
    /// The text of the UILabel that Clicks.Find finds under that window and path.
    /// </summary>
    static string Label(string win, string path) => Clicks.Find(win, path).GetComponent<UILabel>().text;

    static List<long> Listed(CGUIMainInventoryWin inventory) => inventory.MemSoldierDataList.ConvertAll(d => d.MemServerId);

    [Fact]
    public void TheInventoryListsTheServersSoldiersShowsOneAndSellsOtherThanTheLeader()
    {
        // The host serves the state the test prepares through ServerWorld before
        // GrowthTests.Connect, so the client's first load already sees all of it.
        GameHost host = GrowthTests.Host();
        try
        {
            // "me" holds its starting soldier, eleven soldiers of rank 1, the first the leader, one of them raised a level, and eleven of rank 3.
            Session setup = ServerWorld.User(host.State, "me");
            // Eleven soldiers of 1001 followed by eleven of 1003. pks[0] becomes the leader and
            // pks[5] gets the one random level-up.
            List<long> pks = ServerWorld.Summon(host.State, setup, 1001);
            pks.AddRange(ServerWorld.Summon(host.State, setup, 1003));
            ServerWorld.Ask(host.State, setup, PACKET.C2G_SOLDIER_CHANGELEADER_REQ, new C2G_SOLDIER_CHANGELEADER_REQ { SoldierPK = pks[0] });
            // Carats for exactly one random level-up.
            Cheat(host.State, setup, 3, GameState.RandomLevelUpCash);
            ServerWorld.Ask(host.State, setup, PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, new C2G_SOLDIER_RANDOMLEVELUP_REQ { SoldierPK = pks[5] });
            GrowthTests.Connect(host);
            const string Inven = "CGUIMainInventoryWin";
            CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen();
            CGUIMainInventoryWin inventory = (CGUIMainInventoryWin)INGUIWinMgr.GetInst.MemWinList[Inven];
            // 23 is the starting soldier plus 11 plus 11. It is shown over 30, the inventory size
            // the upgrade test starts from.
            Assert.Equal(23, inventory.MemSoldierDataList.Count);
            Assert.Equal("Team 23/30", Label(Inven, "TopBar/NameTex/Text"));
            // The leader's info: the row of its table's soldier.
            Assert.Equal("1001", Label(Inven, "InvenBG/Info/CharInfo/Data/Name"));
            Assert.Equal("100", Label(Inven, "InvenBG/Info/CharInfo/Data/Info_Hp_Text/Hp_Value"));

            // The grade order puts the rank 3 soldiers first.
            Assert.Equal(1003u, inventory.MemSoldierDataList[0].MemMercenaryBase.MemCode);
            // After this button click, the bars are looked up in Soldier_Scroll_2.
            Clicks.Click(Clicks.Find(Inven, "InvenBG/Soldier_Scroll_1/CharName/ScrollChange_Btn"));

            // A rank 3 soldier picked from the list shows in the info and in the detail popup.
            GameObject row = Clicks.Row(Clicks.Find(Inven, "InvenBG/Soldier_Scroll_2/Scrollview"), p => p is CNGUIInvenSoldier_Bar && ((CNGUIInvenSoldier_Bar)p).MemSoldierData != null && ((CNGUIInvenSoldier_Bar)p).MemSoldierData.MemMercenaryBase.MemCode == 1003);
            long sold = ((CNGUIInvenSoldier_Bar)row.GetComponent<UIEventListener>().parameter).MemSoldierData.MemServerId;
            Clicks.Click(row);
            // Any engine error logged while handling the click fails the test, with the errors
            // joined into the message.
            Assert.True(EngineLoop.Errors.Count == 0, string.Join(" | ", EngineLoop.Errors.ConvertAll(e => e.ToString())));
            Assert.Equal("1003", Label(Inven, "InvenBG/Info/CharInfo/Data/Name"));
            Assert.Equal("300", Label(Inven, "InvenBG/Info/CharInfo/Data/Info_Hp_Text/Hp_Value"));
            Clicks.Click(Clicks.Find(Inven, "InvenBG/Info/CharInfo/Btn_Detail"));
            Assert.True(INGUIWinMgr.GetInst.MemPopupList["CGUICharDetailPopup"].MemOpen);
            Assert.Equal("1003", Label("CGUICharDetailPopup", "PopupBg/Name"));
            Assert.Equal("300", Label("CGUICharDetailPopup", "PopupBg/Stat/Hp"));
            INGUIWinMgr.GetInst.ClouseWindow("CGUICharDetailPopup");

            // Its sale pays the sale table's price (rank 3, level 1: 300).
            Clicks.Click(Clicks.Find(Inven, "InvenBG/Info/CharInfo/Btn_Sell"));
            // The sale asks for confirmation, and calling the popup's OK delegate directly
            // confirms it.
            CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);
            // The sale goes over the connection, so the test waits until the client's manager no
            // longer holds the soldier.
            GrowthTests.Until(() => !CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(sold));
            Assert.Equal(GameState.StartGold + 300, CSingleton<CPlayerManager>.GetInst.PlayerGold);
            // 22 left on the server after one of 23 was sold.
            Assert.Equal(22, setup.User.Soldiers.Count);

            // The level order puts the soldier raised a level first.
            Clicks.Click(Clicks.Find(Inven, "InvenBG/Soldier_Scroll_2/Sort/SortBtn_2"));
            // Only pks[5] was raised above level 1, so it heads the level order.
            Assert.Equal(pks[5], inventory.MemSoldierDataList[0].MemServerId);

            // The leader is not for sale.
            Assert.Equal(pks[0], inventory.ModelData.MemServerId);
            Clicks.Click(Clicks.Find(Inven, "InvenBG/Info/CharInfo/Btn_Sell"));
            // On the leader, the sell button shows string 877 instead of the sale confirmation.
            Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(877), InvenWorld.PopupBody);
            Assert.True(EngineLoop.Errors.Count == 0, string.Join(" | ", EngineLoop.Errors.ConvertAll(e => e.ToString())));
        }
        finally
        {
            // The host is stopped in finally, so a failed assertion does not leave it running.
            host.Stop();
        }
    }
}
