// Shop purchases with gold, carats or honor: the shop row's click and confirmation send the buy, the
// stand-in server takes the cost from the user's money and picks the goods from its row, and the answer
// hands the new money and goods to the managers and opens the summon window over the shop.
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class SummonTests
{
    static CPlayerManager Player { get { return CSingleton<CPlayerManager>.GetInst; } }

    GameState m_Server;
    Session m_Me = new Session();

    /// <summary>The stand-in server with the shipped tables (its shop rows and summon codes).</summary>
    public SummonTests()
    {
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        m_Server = new GameState();
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
    }

    /// <summary>The client's last request of that kind handed to the stand-in server, and its answers back to the client.</summary>
    void Relay(PACKET request)
    {
        byte[] frame = CSingleton<ServerManager>.GetInst.MemDisconnectCheck[request];
        byte[] body = new byte[frame.Length - 8];
        Array.Copy(frame, 8, body, 0, body.Length);
        foreach (KeyValuePair<PACKET, object> answer in m_Server.Handle(m_Me, request, body))
        {
            MemoryStream stream = new MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(stream, answer.Value);
            byte[] data = stream.ToArray();
            byte[] reply = new byte[8 + data.Length];
            BitConverter.GetBytes((int)answer.Key).CopyTo(reply, 0);
            BitConverter.GetBytes(data.Length).CopyTo(reply, 4);
            data.CopyTo(reply, 8);
            CSingleton<ServerManager>.GetInst.RecivePacket(reply);
        }
    }

    static byte[] Body<T>(T req) => ProtoLoader.SerializeProtoObject(req);

    /// <summary>
    /// The lobby's windows and a new user of the stand-in server, with the parts of its user data the shop
    /// reads (money, inventory room, free summon times) set as the log-in sets them.
    /// </summary>
    void LoggedIn(int carats = 0)
    {
        InvenWorld.Open();
        // Every content open, as the log-in's flags would have it when the lobby loads the shop.
        CSingleton<CContentOpenManager>.GetInst.MemContentOpenList = 0x7FFFFFFF;
        INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].BeforeLoading();
        m_Server.Handle(m_Me, PACKET.C2G_ACCOUNT_LOGIN_REQ, Body(new C2G_ACCOUNT_LOGIN_REQ { Account = "buyer" }));
        m_Server.Handle(m_Me, PACKET.C2G_USER_CREATE_REQ, Body(new C2G_USER_CREATE_REQ { NickName = "buyer" }));
        m_Server.Handle(m_Me, PACKET.C2G_CHEAT_MONEY_REQ, Body(new C2G_CHEAT_MONEY_REQ { MoneyType = 3, Money = carats }));
        List<KeyValuePair<PACKET, object>> data = m_Server.Handle(m_Me, PACKET.C2G_USER_DATA_REQ, new byte[0]);
        SUserData user = ((C2G_USER_DATA_ACK1)data[0].Value).UserData;
        CSingleton<CTimeManager>.GetInst.SetServerTime(((C2G_USER_DATA_ACK1)data[0].Value).ServerTime.Ticks);
        Player.PlayerGold = user.gold;
        Player.PlayerCash = user.cash;
        Player.PlayerKey = ((C2G_USER_DATA_ACK1)data[0].Value).KeyDataList[0].key_count;
        CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount = user.mercenary_inven;
        CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount = user.item_inven;
        Player.ShopFreeDataSet(((C2G_USER_DATA_ACK2)data[1].Value).ShopTimeBuy);
    }

    /// <summary>A row of the client's shop table (list = tab + 1) and the same row in the server's shop.</summary>
    void ShopRow(uint index, int list, ShopCostType cost, int price, ShopItemType kind, ShopRow server)
    {
        CMainShopData row = new CMainShopData { StoreIndex = index, CostType = cost, ItemType = kind, TabIndex = list, EventCode = 1, IconNumber = 7 };
        for (int i = 0; i < 10; i++) { row.CostValue[i] = price; row.ItemName[i] = "Row" + index; row.Iteminfo[i] = string.Empty; }
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        if (!tables.MemMainShopData.ContainsKey(list)) tables.MemMainShopData[list] = new List<CMainShopData>();
        tables.MemMainShopData[list].Add(row);
        server.CostType = (int)cost;
        server.Cost = price;
        server.ItemType = (int)kind;
        m_Server.ShopRows[(int)index] = server;
    }

    static CGUISummonWin Summon { get { return (CGUISummonWin)INGUIWinMgr.GetInst.MemWinList["CGUISummonWin"]; } }

    static GameObject SummonPart(string path) { return Summon.MemWin.transform.Find(path).gameObject; }

    static string SlotName(int i) { return SummonPart("Body/Grid/" + i + "_Slot/Name").GetComponent<UILabel>().text; }

    /// <summary>Clicks the shop's row of that store index and confirms the popup it opens.</summary>
    static void BuyRow(uint index)
    {
        Transform grid = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemWin.transform.Find("ShopBG/BodyScroll/Scrollview/Grid");
        foreach (CGUIShopScroll_Bar bar in grid.GetComponentsInChildren<CGUIShopScroll_Bar>(true))
        {
            if (bar.MemData != null && bar.MemData.StoreIndex == index)
            {
                UIEventListener.Click(bar.transform.Find("BG").gameObject);
                CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);
                return;
            }
        }
        Assert.Fail("no shop row " + index);
    }

    [Fact]
    public void ASoldierSummonIsFreeWhenDueThenPaidInGoldAndRefusedWhenTheGoldRunsOut()
    {
        LoggedIn();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.SoldierRow(1002, 2);
        ShopRow(2000, 2, ShopCostType.Gold, 4000, ShopItemType.SoldierGacha, new ShopRow { Codes = new[] { 1001, 1002 }, FreeHours = 24 });
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 1);
        World.Frames(1);

        // The login's free time is due: the confirmed claim is free and the next one is a day away.
        BuyRow(2000);
        Assert.Equal(1, InvenWorld.Sent<C2G_SHOP_BUY_REQ>(PACKET.C2G_SHOP_BUY_REQ).State);
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.True(Summon.MemOpen);
        Assert.False(INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemWin.activeSelf);
        Assert.Contains(SlotName(0), new[] { "[FF7D42]Soldier1001", "[FF7D42]Soldier1002" });
        Assert.False(SummonPart("Body/Grid/1_Slot").activeSelf);
        Assert.Equal(GameState.StartGold, Player.PlayerGold);
        Assert.Single(CSingleton<CSoldierDataManager>.GetInst.MemSoldierData);
        Assert.True(Player.MemPlayerData.MemShopFreeTime[2000] > DateTime.Now.AddHours(23));

        // Closing shows the shop again (and moves the shop tutorial's buy step to its exit guide); the row now costs gold.
        CSingleton<CShopTutorialManager>.GetInst.SetTutorialState(ShopTutorial.eINTRO_SHOP_BUY_VIEW);
        UIEventListener.Click(SummonPart("Body/Btn_Close"));
        Assert.False(Summon.MemOpen);
        Assert.Equal(ShopTutorial.eINTRO_SHOP_BUY_VIEW_CLOSE, CSingleton<CShopTutorialManager>.GetInst.TutorialState);
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemWin.activeSelf);
        BuyRow(2000);
        Assert.Equal(0, InvenWorld.Sent<C2G_SHOP_BUY_REQ>(PACKET.C2G_SHOP_BUY_REQ).State);
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.Equal(GameState.StartGold - 4000, Player.PlayerGold);
        Assert.Contains(SlotName(0), new[] { "[FF7D42]Soldier1001", "[FF7D42]Soldier1002" });
        Assert.Equal(2, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count);

        // Summon again: the same row once more, then the server refuses what the gold no longer pays for.
        UIEventListener.Click(SummonPart("Body/Btn_Again"));
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.Equal(GameState.StartGold - 8000, Player.PlayerGold);
        Assert.Equal(3, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count);
        UIEventListener.Click(SummonPart("Body/Btn_Again"));
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(919), InvenWorld.PopupBody);
        Assert.Equal(GameState.StartGold - 8000, Player.PlayerGold);
        Assert.Equal(3, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count);
    }

    [Fact]
    public void OnlyTheShopTutorialsGuidedSummonIsFreeEachTimeWhileTheTutorialRuns()
    {
        LoggedIn();
        InvenWorld.SoldierRow(1001, 1);
        ShopRow(2000, 2, ShopCostType.Gold, 3000, ShopItemType.SoldierGacha, new ShopRow { Codes = new[] { 1001 }, FreeHours = GameState.GoldFreeHours });
        ShopRow(4000, 2, ShopCostType.Cash, 300, ShopItemType.SoldierGacha, new ShopRow { Codes = new[] { 1001 }, FreeHours = GameState.CashFreeHours });
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 1);
        World.Frames(1);

        // Past the battle tutorial (bit 2), before the dungeon tutorial's end (bit 4): a replay's summon is free again.
        m_Me.User.Data.sidetutorial = 2;
        for (int i = 0; i < 2; i++)
        {
            BuyRow(4000);
            Assert.Equal(1, InvenWorld.Sent<C2G_SHOP_BUY_REQ>(PACKET.C2G_SHOP_BUY_REQ).State);
            Relay(PACKET.C2G_SHOP_BUY_REQ);
            UIEventListener.Click(SummonPart("Body/Btn_Close"));
        }
        Assert.Equal(2, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count);
        Assert.Equal(0, Player.PlayerCash);

        // Another row keeps its own timer: its due summon is free, the next one costs its gold.
        for (int state = 1; state >= 0; state--)
        {
            BuyRow(2000);
            Assert.Equal(state, InvenWorld.Sent<C2G_SHOP_BUY_REQ>(PACKET.C2G_SHOP_BUY_REQ).State);
            Relay(PACKET.C2G_SHOP_BUY_REQ);
            UIEventListener.Click(SummonPart("Body/Btn_Close"));
        }
        Assert.Equal(GameState.StartGold - 3000, Player.PlayerGold);
    }

    [Fact]
    public void CaratsBuyElevenItemsIntoTheBagOrKeysWithoutASummonAgain()
    {
        LoggedIn(700);
        InvenWorld.ItemRows((501, eItemType.eWeapon, 0, 10), (502, eItemType.eArmor, 0, 10));
        ShopRow(8100, 2, ShopCostType.Cash, 500, ShopItemType.Item11Gacha, new ShopRow { Codes = new[] { 501, 502 } });
        ShopRow(10000, 3, ShopCostType.Cash, 100, ShopItemType.Key, new ShopRow { ItemValue = 10 });
        Assert.Equal(700, Player.PlayerCash);

        CSingleton<ServerManager>.GetInst.SendShopBuy(8100, 0);
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.Equal(200, Player.PlayerCash);
        Assert.Equal(11, CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count);
        Assert.Contains(SlotName(0), new[] { "[FF7D42]Item501", "[FF7D42]Item502" });
        Assert.Contains(SlotName(10), new[] { "[FF7D42]Item501", "[FF7D42]Item502" });
        Assert.True(SummonPart("Body/Btn_Again").activeSelf);
        Assert.Equal(1, CSingleton<CGUISummonMgr>.GetInst.TabType);

        int keys = Player.PlayerKey;
        CSingleton<ServerManager>.GetInst.SendShopBuy(10000, 0);
        Relay(PACKET.C2G_SHOP_BUY_REQ);
        Assert.Equal(100, Player.PlayerCash);
        Assert.Equal(keys + 10, Player.PlayerKey);
        Assert.Equal("[FF7D42]Row10000", SlotName(0));
        Assert.False(SummonPart("Body/Grid/1_Slot").activeSelf);
        Assert.False(SummonPart("Body/Btn_Again").activeSelf);
        Assert.Equal(2, CSingleton<CGUISummonMgr>.GetInst.TabType);
    }
}
