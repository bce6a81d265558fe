/*
 * Drives the inventory screens end to end and checks what they show and send. Each test builds
 * table rows, soldiers and bag items through InvenWorld and the item manager, then opens windows
 * through the window manager. Buttons are pressed through their UIEventListener. Server answers
 * are injected with World.Answer, and the resulting labels, window states and outgoing packets are
 * asserted. Clicks finds a list row by the parameter its listener carries, so a test reaches the
 * row for a given item pk wherever the scroll view placed it. A scroll view is laid out with
 * Scroll3 before its window opens, because the rows are built when the window opens.
 */
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>Clicks through the inventory's windows: rows of the scene's scroll views found by what they hold.</summary>
public static class Clicks
{
    /// <summary>The cell layout and row template the scene gives a scroll view of a window's object.</summary>
    public static void Scroll3(GameObject win, string path)
    {
        // The template is loaded by a name built from the window and the path, with slashes turned
        // into underscores. For example, window "NGUIItemUpgrade" and path
        // "InvenBG/Inven/EquipInfo/Scrollview_Reinforcement" load
        // "Prefab/NGUIItemUpgrade_InvenBG_Inven_EquipInfo_Scrollview_Reinforcement".
        UIScrollView3 scroll = win.transform.FindChild(path).GetComponent<UIScrollView3>();
        scroll.LineCount = 1;
        scroll.CellWidth = 100;
        scroll.CellHeight = 100;
        // The clip region is 1000 high and the cells are 100 high in one column, so ten rows are
        // visible and a test with fewer rows sees all of them.
        scroll.panel.baseClipRegion = new Vector4(0, 0, 100, 1000);
        scroll.TemplatePrefab = (GameObject)Resources.Load("Prefab/" + win.name + "_" + path.Replace("/", "_"));
    }

    public static GameObject Win(string name)
    {
        // Looks in the windows first and then in the popups. A name found in neither throws from
        // the popup dictionary, so a mistyped window name fails the test at once.
        return INGUIWinMgr.GetInst.MemWinList.ContainsKey(name) ? INGUIWinMgr.GetInst.MemWinList[name].MemWin : INGUIWinMgr.GetInst.MemPopupList[name].MemWin;
    }

    public static GameObject Find(string win, string path)
    {
        // FindChild returns null for a path that does not exist, so a wrong path fails here with a
        // null reference rather than later on.
        return Win(win).transform.FindChild(path).gameObject;
    }

    /// <summary>The object under root whose press hands on a parameter the test picks.</summary>
    public static GameObject Row(GameObject root, System.Func<object, bool> match)
    {
        // This is a depth-first search. Each child is tested before its own subtree, and its
        // subtree before the next sibling, so the first matching row in that order wins. Returning
        // null is what lets a test assert that a row has gone.
        foreach (Transform child in root.transform)
        {
            UIEventListener listener = child.GetComponent<UIEventListener>();
            // Only listeners that have both a click handler and a parameter count. This skips
            // labels and containers and any row the scroll view has not bound to data.
            if (listener != null && listener.onClick != null && listener.parameter != null && match(listener.parameter)) return child.gameObject;
            GameObject below = Row(child.gameObject, match);
            if (below != null) return below;
        }
        return null;
    }

    public static void Click(GameObject go)
    {
        UIEventListener.Click(go);
    }

    /// <summary>Frames with the window updated, as StartMain has the window manager do each frame.</summary>
    public static void Frames(INGUIWin win, int n)
    {
        // The window is updated only while it is open, but the world still advances every frame.
        // Once the window closes partway through the loop, the remaining frames only move time on.
        for (int i = 0; i < n; i++)
        {
            if (win.MemOpen) win.Update();
            World.Frames(1);
        }
    }
}

public class InventoryTests
{
    static CItemInventoryDataMgr Items { get { return CSingleton<CItemInventoryDataMgr>.GetInst; } }

    static void Bag(long pk, int code, int enchant = 0)
    {
        // Adds one item with no soldier given, so it lands in the bag list that GetItem reads.
        Items.AddItemList(new List<SItemData> { new SItemData { item_pk = pk, item_code = code, enchant = enchant } });
    }

    /// <summary>The option table's row for the item's main stat, as LoadItemOpData reads it.</summary>
    static void OptionRow(long pk)
    {
        // The item must already be known and be a CEquipItem, or the cast below throws. The row is
        // keyed by the item's own main stat value and option, so the option lookup for this item
        // finds it. Values are written as 32-bit ints in the order LoadItemOpData reads them.
        CItem item = Items.GetAllItem(pk);
        CSingleton<COtherXMLParser>.GetInst.LoadItemOpData(InvenWorld.Rows(1, (w, i) =>
        {
            w.Write((int)((CEquipItem)item.BaseItem).StatValue1); w.Write((int)(uint)item.OptionOne); w.Write(1); w.Write(5); w.Write(1);
        }));
    }

    static CGUIMainInventoryWin OpenInventory()
    {
        // The scroll view is laid out before OpenWindow, because opening is what fills it with
        // rows.
        Clicks.Scroll3(Clicks.Win("CGUIMainInventoryWin"), "InvenBG/Info/EqiupInfo/Scrollview");
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");
        return INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin;
    }

    static GameObject ItemRow(string win, string scroll, long pk)
    {
        // Matches a row whose listener parameter is the CItem with this pk.
        return Clicks.Row(Clicks.Find(win, scroll), p => p is CItem && ((CItem)p).ItemPk == pk);
    }

    [Fact]
    public void TheEquipmentTabListsTheBagAndAnItemsPopupEquipsIt()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10), (601, eItemType.eArmor, 0, 10));
        InvenWorld.Soldier(10, 1001);
        Bag(900, 501);
        Bag(901, 601);
        OptionRow(901);
        // Sets the denominator of the count label. Two bag items against 30 places reads "2/30".
        Items.ItemInvenCount = 30;
        OpenInventory();

        Clicks.Click(Clicks.Find("CGUIMainInventoryWin", "InvenBG/Btn_Equip"));
        const string scroll = "InvenBG/Info/EqiupInfo/Scrollview";
        Assert.True(Clicks.Find("CGUIMainInventoryWin", "InvenBG/Info/EqiupInfo").activeSelf);
        Assert.Equal("2/30", Clicks.Find("CGUIMainInventoryWin", "InvenBG/Info/EqiupInfo/Count/Text").GetComponent<UILabel>().text);
        Assert.NotNull(ItemRow("CGUIMainInventoryWin", scroll, 900));
        // Only the armour, 901, has an option row. Its row is the one pressed to open the popup.
        GameObject armor = ItemRow("CGUIMainInventoryWin", scroll, 901);

        Clicks.Click(armor);
        GameObject popup = Clicks.Find("CGUIMainInventoryWin", "InvenBG/ItemPopups/EquipPopup_1");
        Assert.True(popup.activeSelf);
        Assert.Equal("[FFCE81] Item601", popup.transform.FindChild("Name_Text").GetComponent<UILabel>().text);

        Clicks.Click(popup.transform.FindChild("Btn_Equip").gameObject);
        // The equip request carries the soldier set up above (10), the clicked armour (901) and
        // equip type 2.
        C2G_ITEM_EQUIP_REQ sent = InvenWorld.Sent<C2G_ITEM_EQUIP_REQ>(PACKET.C2G_ITEM_EQUIP_REQ);
        Assert.Equal(10, sent.SoldierPK);
        Assert.Equal(901, sent.ItemPK);
        Assert.Equal(2, sent.EquipType);

        // The answer moves the armour onto the soldier: the list and the count lose it, the popup closes.
        World.Answer(PACKET.C2G_ITEM_EQUIP_ACK, new C2G_ITEM_EQUIP_ACK { ResultType = 1, ChangeItemPK = 901, SoldierPK = 10, EquipType = 2 });
        // After the answer the popup is closed, the armour row is gone, the weapon row stays and
        // the count drops to "1/30".
        Assert.False(popup.activeSelf);
        Assert.Null(ItemRow("CGUIMainInventoryWin", scroll, 901));
        Assert.NotNull(ItemRow("CGUIMainInventoryWin", scroll, 900));
        Assert.Equal("1/30", Clicks.Find("CGUIMainInventoryWin", "InvenBG/Info/EqiupInfo/Count/Text").GetComponent<UILabel>().text);
    }

    /// <summary>An equipment row of the item table (LoadItemData) that promotes with stone upgradeId.</summary>
    static void WeaponRow(uint code, uint upgradeId, int upgradeValue, int upgradeGold)
    {
        // Two rows are written. Row 0 is the weapon with the given code and type eWeapon. Row 1 is
        // the stone upgradeId with type eEquipmentstone. Both rows name the same stone, promotion
        // value and gold, and carry ten copies of "Item" plus code as their names.
        CSingleton<COtherXMLParser>.GetInst.LoadItemData(InvenWorld.Rows(2, (w, i) =>
        {
            w.Write(i == 0 ? code : upgradeId); w.Write("tex"); w.Write(0); w.Write((int)(i == 0 ? eItemType.eWeapon : eItemType.eEquipmentstone)); w.Write(1u);
            w.Write(10); w.Write(5); w.Write(0); w.Write(10);
            w.Write(100L); w.Write(100L); w.Write(100);
            w.Write(upgradeId); w.Write(upgradeValue); w.Write(upgradeGold); w.Write(10); w.Write(0);
            for (int j = 0; j < 10; j++) w.Write("Item" + code);
        }));
    }

    [Fact]
    public void TheUpgradeButtonsSendTheEnchantWithItsMaterialsAndThePromotionWithItsStone()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        WeaponRow(501, 80001, 2, 100);
        InvenWorld.Soldier(10, 1001);
        Bag(900, 501);
        Bag(901, 501);
        // 902 is created at enchant 10 so that it is listed on the promotion tab, while 900 at
        // enchant 0 goes to the strengthen tab.
        Bag(902, 501, 10);
        OptionRow(900);
        // Puts a stack of three stones with pk 950 in the bag. The promotion request below names
        // this stack.
        Items.AddMaterialItemList(new List<SMaterialItemData> { new SMaterialItemData { item_pk = 950, item_code = 80001, itemcount = 3 } });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        // Both upgrade lists are laid out before the popup's upgrade button opens the window.
        Clicks.Scroll3(Clicks.Win("NGUIItemUpgrade"), "InvenBG/Inven/EquipInfo/Scrollview_Reinforcement");
        Clicks.Scroll3(Clicks.Win("NGUIItemUpgrade"), "InvenBG/Inven/EquipInfo/Scrollview_Promotion");
        OpenInventory();
        Clicks.Click(Clicks.Find("CGUIMainInventoryWin", "InvenBG/Btn_Equip"));
        Clicks.Click(ItemRow("CGUIMainInventoryWin", "InvenBG/Info/EqiupInfo/Scrollview", 900));

        // Below its enchant limit the item goes to the strengthen tab, picked; a bag item is added as material.
        Clicks.Click(Clicks.Find("CGUIMainInventoryWin", "InvenBG/ItemPopups/EquipPopup_1/Btn_Upgrade"));
        NGUIItemUpgrade upgrade = INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade;
        Assert.True(upgrade.MemOpen);
        Assert.Equal(eItemUpgradeTab.Strengthen, upgrade.m_SelectedTab);
        const string strengthenScroll = "InvenBG/Inven/EquipInfo/Scrollview_Reinforcement";
        // Clicking a bag row on the strengthen tab adds it to the materials, and the enchant
        // request lists exactly that pk.
        Clicks.Click(ItemRow("NGUIItemUpgrade", strengthenScroll, 901));
        Clicks.Click(Clicks.Find("NGUIItemUpgrade", "Reinforcement/Button"));
        C2G_ITEM_ENCHANT_REQ enchant = InvenWorld.Sent<C2G_ITEM_ENCHANT_REQ>(PACKET.C2G_ITEM_ENCHANT_REQ);
        Assert.Equal(900, enchant.ItemPK);
        Assert.Equal(new List<long> { 901 }, enchant.MaterialItemPKList);

        // The answer raises 900 to enchant 1, sets the gold to 900 and deletes the material 901.
        // The row for 901 then disappears and the picked materials are cleared.
        C2G_ITEM_ENCHANT_ACK ack = new C2G_ITEM_ENCHANT_ACK { ItemData = new SItemData { item_pk = 900, item_code = 501, enchant = 1 }, ChangeMoney = 900 };
        ack.DeleteItemPKList.Add(901);
        World.Answer(PACKET.C2G_ITEM_ENCHANT_ACK, ack);
        Assert.Null(ItemRow("NGUIItemUpgrade", strengthenScroll, 901));
        Assert.Empty(upgrade.m_Strengthen.MemMaterialPKs);

        // The promotion tab lists the item at its limit; picked, its button sends it with the stone stack.
        Clicks.Click(Clicks.Find("NGUIItemUpgrade", "Tap/Tap1"));
        // Promotion rows carry an NGUIItemUpgradeSlot rather than a CItem, so the row is matched
        // through its slot's ItemPK.
        GameObject row = Clicks.Row(Clicks.Find("NGUIItemUpgrade", "InvenBG/Inven/EquipInfo/Scrollview_Promotion"), p => p is NGUIItemUpgradeSlot && ((NGUIItemUpgradeSlot)p).m_SlotInfo.ItemPK == 902);
        Clicks.Click(row);
        Assert.Equal(902, upgrade.m_Promotion.m_SelectedPK);
        Clicks.Click(Clicks.Find("NGUIItemUpgrade", "Advancement/Button"));
        // The advance request names the picked item, 902, and the stone stack 950 set up earlier.
        C2G_ITEM_ADVANCE_REQ advance = InvenWorld.Sent<C2G_ITEM_ADVANCE_REQ>(PACKET.C2G_ITEM_ADVANCE_REQ);
        Assert.Equal(902, advance.ItemPK);
        Assert.Equal(950, advance.MaterialItemPK);
    }

    static GameObject SellRow(string scroll, long id)
    {
        // Sell rows carry a SellPopupInfo whose SerID is a soldier pk on the soldier list and an
        // item pk on the item list.
        return Clicks.Row(Clicks.Find("CInvenSoldierSell_Popup", scroll), p => p is SellPopupInfo && ((SellPopupInfo)p).SerID == id);
    }

    static bool Sent(PACKET packet)
    {
        // A request counts as sent while ServerManager keeps its packet in MemDisconnectCheck.
        // False therefore means no such request is outstanding.
        return CSingleton<ServerManager>.GetInst.MemDisconnectCheck.ContainsKey(packet);
    }

    [Fact]
    public void TheSellPopupMarksRowsAndSendsOneSaleEveryHalfSecond()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        // The 40 in this row is what the gold label shows once item 900 is marked.
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 40));
        for (long pk = 10; pk <= 13; pk++) InvenWorld.Soldier(pk, 1001);
        // Soldier 10 is made leader and soldier 13 is put in the first town defence wave. These
        // are the two soldiers the popup must leave out.
        CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID = 10;
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 13;
        // Each grade-1, level-1 soldier sells for 300, so marking 11 and 12 totals 600.
        CSingleton<COtherXMLParser>.GetInst.MemSoldierSellData.Add(new CSoldierSellData { Grade = 1, Level = 1, SellGold = 300 });
        Bag(900, 501);
        foreach (string path in new[] { "Body/Scroll", "Body/Scroll_item" })
        {
            // The scene's clip area, ten rows high; the popup built its rows before, so they are laid out again.
            UIScrollView3 scroll = Clicks.Find("CInvenSoldierSell_Popup", path).GetComponent<UIScrollView3>();
            scroll.panel.baseClipRegion = new Vector4(0, 0, 100, 1000);
            // Redoes the layout of rows that were built before the clip region was set.
            scroll.ReSelectDateItemList(0);
        }
        OpenInventory();
        Clicks.Click(Clicks.Find("CGUIMainInventoryWin", "InvenBG/Info/CharInfo/Btn_SellPlus"));
        UILabel gold = Clicks.Find("CInvenSoldierSell_Popup", "Body/Gold/Img_Gold/Label_Gold").GetComponent<UILabel>();
        INGUIWin sell = INGUIWinMgr.GetInst.MemPopupList["CInvenSoldierSell_Popup"];

        // The equipment tab marks items by their sell price; going back to the soldiers drops the marks.
        Clicks.Click(Clicks.Find("CInvenSoldierSell_Popup", "Body/Tap/Tap_equip"));
        Clicks.Click(SellRow("Body/Scroll_item", 900));
        Assert.Equal("40", gold.text);
        Clicks.Click(Clicks.Find("CInvenSoldierSell_Popup", "Body/Tap/Tap_Soldier"));
        Assert.Equal("0", gold.text);

        // The leader and a defence soldier are not offered; marking and unmarking keeps the total.
        Assert.Null(SellRow("Body/Scroll", 10));
        Assert.Null(SellRow("Body/Scroll", 13));
        // Mark 11 gives 300 and mark 12 gives 600. Unmarking 12 drops the total to 300, and
        // marking it again restores 600, which is the total the confirm popup then quotes.
        Clicks.Click(SellRow("Body/Scroll", 11));
        Clicks.Click(SellRow("Body/Scroll", 12));
        Assert.Equal("600", gold.text);
        Clicks.Click(SellRow("Body/Scroll", 12));
        Assert.Equal("300", gold.text);
        Clicks.Click(SellRow("Body/Scroll", 12));
        Clicks.Click(Clicks.Find("CInvenSoldierSell_Popup", "Body/Btn_Ok"));
        Assert.Contains("600", InvenWorld.PopupBody);
        // Confirming starts the timed sales, one soldier per request.
        Clicks.Click(Clicks.Find("CPopup", "PopupBg/OkBtn"));

        // One sale goes out per half second (15 frames of 1/30 s), the next after the first is answered.
        Clicks.Frames(sell, 10);
        Assert.False(Sent(PACKET.C2G_SOLDIER_SALE_REQ));
        Clicks.Frames(sell, 8);
        Assert.Equal(new List<long> { 11 }, InvenWorld.Sent<C2G_SOLDIER_SALE_REQ>(PACKET.C2G_SOLDIER_SALE_REQ).SoldierPKList);
        C2G_SOLDIER_SALE_ACK ack = new C2G_SOLDIER_SALE_ACK { ChangeMoney = 300 };
        ack.SaleSoldierList.Add(new SDeleteSoldierData { DeleteSoldierPK = 11 });
        World.Answer(PACKET.C2G_SOLDIER_SALE_ACK, ack);
        // After the answer for 11, the same 10-then-8 frames send the second sale (12).
        Clicks.Frames(sell, 10);
        Assert.False(Sent(PACKET.C2G_SOLDIER_SALE_REQ));
        Clicks.Frames(sell, 8);
        Assert.Equal(new List<long> { 12 }, InvenWorld.Sent<C2G_SOLDIER_SALE_REQ>(PACKET.C2G_SOLDIER_SALE_REQ).SoldierPKList);
        // Once the last marked soldier's sale has gone out, the popup closes on the next frame.
        Clicks.Frames(sell, 1);
        Assert.False(sell.MemOpen);
    }

    /// <summary>A premium shop row list (COtherXMLParser.MemShopPremiumData) of a store product.</summary>
    static void Pack(uint index, int entries)
    {
        // Builds entries rows for one store index, ordered 1 to entries, all paid with one store
        // product id. Every language slot of a row's texts is filled. Assigning to the index
        // replaces any earlier list.
        List<CPremiumData> list = new List<CPremiumData>();
        for (int j = 0; j < entries; j++)
        {
            CPremiumData row = new CPremiumData { StoreIndex = index, CostType = ShopCostType.Pay, ImageName = "5", Order = j + 1, UserLevel = 1, CostText = "$1", AppleStoreID = "pack_" + index, GoogleStoreID = "pack_" + index, AmountText = "1000000" };
            for (int k = 0; k < 10; k++) { row.ItemName[k] = "Pack" + index; row.Iteminfo[k] = "Reward" + j; row.Text[k] = "Info"; }
            list.Add(row);
        }
        CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[index] = list;
    }

    static void Buy(string win, string button, int index)
    {
        // After the press, the last premium buy request must carry this index and no cash shop buy
        // may have been sent. Each package is checked with the server before anything else
        // happens.
        Clicks.Click(Clicks.Find(win, button));
        Assert.Equal(index, InvenWorld.Sent<C2G_PREMIUM_BUY_REQ>(PACKET.C2G_PREMIUM_BUY_REQ).ShopIndex);
        Assert.False(Sent(PACKET.C2G_SHOP_CASH_BUY_REQ));
    }

    [Fact]
    public void APackageBuyGoesThroughTheStoreWhichAnswersUnpaidSoNothingIsGranted()
    {
        InvenWorld.Open();
        // A member's device: no guest signed in (an earlier test's guest stays signed in on the device).
        Fenvirio.FenvirioSDK.Auth.logout();
        Pack(90000001, 1);
        foreach (uint index in new uint[] { 10000011, 10000012, 10000013 }) Pack(index, 4);
        Pack(10000021, 2);
        Pack(10000022, 2);
        Pack(10000041, 3);
        // Creates each package window from its prefab, so OpenWindow below can find it by type
        // name.
        INGUIWinFactory.Create<CGUIPackagePopup>("PackeagePopupUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIStarterPackPopup>("BMEventUI_StarterPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUILevelUpPackPopup>("BMEventUI_LevelUpPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIExpPackagePopup>("BMEventUI_Type1Package", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIPremumPopup>("PremumPopupUI", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        // The cash is compared at the end to show that no purchase was granted.
        CSingleton<CPlayerManager>.GetInst.PlayerCash = 50;

        // Each buy button asks the server to check the product first (on a device, not in the editor).
        INGUIWinMgr.GetInst.OpenWindow("CGUIPackagePopup", 0);
        Buy("CGUIPackagePopup", "Body/Premium/Btn", 90000001);
        // A NO_DATA answer ends each check without going on to the store, so the next popup can be
        // tried on its own.
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = 90000001 });
        INGUIWinMgr.GetInst.OpenWindow("CGUIStarterPackPopup");
        Buy("CGUIStarterPackPopup", "Reward_2/Btn_OK", 10000012);
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = 10000012 });
        INGUIWinMgr.GetInst.OpenWindow("CGUILevelUpPackPopup", 0);
        Buy("CGUILevelUpPackPopup", "Reward_2/Btn_OK", 10000022);
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = 10000022 });
        INGUIWinMgr.GetInst.OpenWindow("CGUIPremumPopup");
        Buy("CGUIPremumPopup", "Body/Premium/Btn", 10000011);
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = 10000011 });
        INGUIWinMgr.GetInst.OpenWindow("CGUIExpPackagePopup");
        Buy("CGUIExpPackagePopup", "Btn_OK", 10000041);

        // Checked, the product is paid at the store: the stand-in answers unpaid, so nothing is verified or granted.
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { ShopIndex = 10000041 });
        Assert.True(Sent(PACKET.C2G_PAY_LOAD_REQ));
        World.Answer(PACKET.C2G_PAY_LOAD_PUBLISH_ACK, new C2G_PAY_LOAD_PUBLISH_ACK { payload = "load-1" });
        World.Frames(2);
        // Two frames after the payload is published, the purchase is no longer marked as in
        // progress. No verification or cash buy request exists, and the cash is still 50.
        Assert.False(CSingleton<ServerManager>.GetInst.m_TryBuyCash);
        Assert.False(Sent(PACKET.C2G_PAY_VERIFICATION_REQ));
        Assert.False(Sent(PACKET.C2G_SHOP_CASH_BUY_REQ));
        Assert.Equal(50, CSingleton<CPlayerManager>.GetInst.PlayerCash);
    }
}
