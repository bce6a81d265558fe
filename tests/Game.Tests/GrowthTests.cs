/*
 * Drives the soldier growth window as a player would, clicking its tabs, list rows, popups and
 * buttons, and then checks the labels it shows and the packets it sends. The first three tests
 * fill the client's tables by hand and only read the request that would be sent. The others start
 * a GameHost, set up the user on the server side, and log the client in over the shipped tables
 * through Connect. Those tests then wait with Until for the server's answer to change the client's
 * data. OpenGrowth, PickSoldier and PopupOk are shared by every test, and a test that picks rows
 * must call OpenGrowth first.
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

/// <summary>The soldier growth window through its tabs and list rows, as the player clicks it.</summary>
public class GrowthTests
{
    /// <summary>
    /// The path to the soldier list inside the growth window, used both when the window is set up
    /// and when rows are searched for a click.
    /// </summary>
    const string List = "InvenBG/Inven/EquipInfo/Scrollview";

    static CStringManager Strings { get { return CSingleton<CStringManager>.GetInst; } }

    static CGUISoldierUpgrade OpenGrowth()
    {
        Clicks.Scroll3(Clicks.Win("CGUISoldierUpgrade"), List);
        INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade");
        // The window is looked up by name in the manager's list, and the `as` cast gives null if
        // the entry there is of another type.
        return INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade;
    }

    static void PickSoldier(long pk)
    {
        // Only CNGUISoldierUpgrade_Bar rows are considered, and the one clicked is the row whose
        // data carries the given SerPK.
        Clicks.Click(Clicks.Row(Clicks.Find("CGUISoldierUpgrade", List), p => p is CNGUISoldierUpgrade_Bar && ((CNGUISoldierUpgrade_Bar)p).MemData.SerPK == pk));
    }

    static void PopupOk()
    {
        Clicks.Click(Clicks.Find("CPopup", "PopupBg/OkBtn"));
    }

    [Fact]
    public void ReinforcementTakesTheSoldierAndAMaterialAndSendsTheEnchant()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.Soldier(10, 1001, 5, 0);
        InvenWorld.Soldier(11, 1001);
        InvenWorld.Soldier(12, 1001, 5, 10);
        // These are rank-1 enchant rows for enchants 1 through 10, where ExpMax grows as 100 ×
        // enchant (for example, 1000 at enchant 10), so soldier 12, built with 10, sits at the top
        // of the table.
        for (int enchant = 1; enchant <= 10; enchant++)
            CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEnchantCostData.Add(new MercenaryEnchantCost { Rank = 1, Enchant = enchant, Exp = 100, ExpMax = 100 * enchant });
        // With the one material picked below, the button's label has to show this row's 300.
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEvolutionCostData.Add(new MercenaryEvolutionCost { MemKind = eMercenaryPlusStarKind.Reinfocement, MemRank = 1, MemExpense = 300 });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        OpenGrowth();

        // A soldier already at its enchant maximum is refused as the one to reinforce.
        PickSoldier(12);
        Assert.Equal(Strings.GetString(933), InvenWorld.PopupBody);

        PickSoldier(10);
        PickSoldier(11);
        // The second pick raises the popup with string 2308, and it must be closed before the cost
        // label and the button are used.
        Assert.Equal(Strings.GetString(2308), InvenWorld.PopupBody);
        PopupOk();
        Assert.Equal("300", Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button/Gold_Text").GetComponent<UILabel>().text);
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button"));

        // The request names soldier 10, the first one picked, as the main soldier and soldier 11
        // as its only material.
        C2G_SOLDIER_ENCHANT_REQ sent = InvenWorld.Sent<C2G_SOLDIER_ENCHANT_REQ>(PACKET.C2G_SOLDIER_ENCHANT_REQ);
        Assert.Equal(10, sent.MainSoldierPK);
        Assert.Equal(new List<long> { 11 }, sent.SubSoldierPKList);
    }

    [Fact]
    public void CombineRefusesSoldiersInADefenceFormationOrOfAnotherRankAndSendsThePair()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.SoldierRow(1002, 2);
        InvenWorld.Soldier(10, 1001, Define.CharacterLevelMax, 10);
        InvenWorld.Soldier(11, 1001, Define.CharacterLevelMax, 10);
        InvenWorld.Soldier(12, 1001, Define.CharacterLevelMax, 10);
        InvenWorld.Soldier(13, 1002, Define.CharacterLevelMax, 10);
        // Putting soldier 12 in the first town defence formation is what gets it refused on the
        // combine tab.
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 12;
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEvolutionCostData.Add(new MercenaryEvolutionCost { MemKind = eMercenaryPlusStarKind.Combine, MemRank = 1, MemExpense = 500 });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        CGUISoldierUpgrade growth = OpenGrowth();
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap2"));

        PickSoldier(12);
        Assert.Equal(Strings.GetString(1894), InvenWorld.PopupBody);

        PickSoldier(10);
        PopupOk();
        // Soldier 13 has code 1002, whose row is rank 2, so it does not match the rank-1 soldier
        // 10 already in the first slot.
        PickSoldier(13);
        Assert.Equal(Strings.GetString(923), InvenWorld.PopupBody);
        PickSoldier(11);
        PopupOk();
        Assert.Equal("500", Clicks.Find("CGUISoldierUpgrade", "Combine/Button/Gold_Text").GetComponent<UILabel>().text);

        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Combine/Button"));
        C2G_SOLDIER_COMBINE_REQ sent = InvenWorld.Sent<C2G_SOLDIER_COMBINE_REQ>(PACKET.C2G_SOLDIER_COMBINE_REQ);
        Assert.Equal(10, sent.MainSoldierPK);
        Assert.Equal(11, sent.SubSoldierPK);
        // Bluck_Panel is active once the request has gone out.
        Assert.True(Clicks.Find("CGUISoldierUpgrade", "Bluck_Panel").activeSelf);
    }

    [Fact]
    public void CombineEmptiesBothSlotsWhenTheFirstSlotIsTappedSoNoPairOfTwoRanksIsSent()
    {
        InvenWorld.Open();
        InvenWorld.SoldierRow(1001, 1);
        InvenWorld.SoldierRow(1002, 2);
        foreach (long pk in new long[] { 10, 11 })
            InvenWorld.Soldier(pk, 1001, Define.CharacterLevelMax, 10);
        InvenWorld.Soldier(13, 1002, Define.CharacterLevelMax, 10);
        // There are cost rows for both ranks, so the combine cost can be priced whichever soldier
        // ends up first.
        for (uint rank = 1; rank <= 2; rank++)
            CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEvolutionCostData.Add(new MercenaryEvolutionCost { MemKind = eMercenaryPlusStarKind.Combine, MemRank = rank, MemExpense = 500 });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        OpenGrowth();
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap2"));

        PickSoldier(10);
        PopupOk();
        PickSoldier(11);
        PopupOk();
        // Tapping the first slot clears both picks, so soldier 13 is taken as a new first soldier
        // and no pair is left.
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Combine/Slot/Icon0"));
        PickSoldier(13);
        PopupOk();

        // The rank 2 soldier is alone again: the combine button asks for a second soldier.
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Combine/Button"));
        Assert.Equal(Strings.GetString(926), InvenWorld.PopupBody);
    }

    [Fact]
    public void TheEvolutionTabAwakensARank6SoldierWithItsCopy()
    {
        GameHost host = Host();
        try
        {
            // Server side: two of the soldiers are brought to 1006 at level 30 and +10, as the evolution list lists them.
            Session setup = ServerWorld.User(host.State, "me");
            // Every soldier of code 1006 on the server gets the maximum level and enchant 10,
            // which is what the evolution list asks for.
            List<long> pks = ServerWorld.Summon(host.State, setup, 1006);
            foreach (SSoldierData s in setup.User.Soldiers.FindAll(s => s.soldier_code == 1006))
            {
                s.level = GameState.SoldierLevelMax;
                s.enchant = 10;
            }
            Connect(host);
            // The window is built after Connect so that it reads the shipped tables loaded there.
            INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);

            OpenGrowth();
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap1"));
            PickSoldier(pks[0]);
            PickSoldier(pks[1]);
            // The label uses a thousands separator, so a cost of 6000 reads "6,000".
            Assert.Equal("6,000", Clicks.Find("CGUISoldierUpgrade", "Evolution/Button/Gold_Text").GetComponent<UILabel>().text);
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Evolution/Button"));
            // The wait ends when the server's answer changes the first soldier's code to 1007.
            // Until returns without failing on timeout, so the assertions below are what catch a
            // missing answer.
            Until(() => CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pks[0]).MemMercenaryBase.MemCode == 1007);

            // The copy used as material no longer exists on the client, and exactly 6000 gold has
            // been taken.
            Assert.False(CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(pks[1]));
            Assert.Equal(GameState.StartGold - 6000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
            Assert.Empty(EngineLoop.Errors);
        }
        finally
        {
            host.Stop();
        }
    }

    /// <summary>The shipped soldier tables, read into the client's tables by the game's readers.</summary>
    static void ShippedTables()
    {
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        string xls = Path.Combine(World.DataFolder(), "Resources", "XLS");
        // A local function that opens one table's .bytes file from Resources/XLS under the data
        // folder.
        BinaryReader Table(string name) => new BinaryReader(File.OpenRead(Path.Combine(xls, name + ".bytes")));
        tables.MercenaryData(Table("MercenaryData"));
        tables.LoadItemData(Table("ItemData"));
        tables.MercenaryEnchantCostData(Table("MercenaryEnchantCostData"));
        tables.MercenaryEvolutionCostData(Table("MercenaryEvolutionCostData"));
        tables.LoadServerDungeonData(Table("ServerDungeonData"));
        tables.LoadStarData(Table("StarData"));
        tables.LoadSoldierSellData(Table("SoldierSellData"));
        tables.LoadActSkillData(Table("ActSkillData"));
        tables.LoadPasSkillData(Table("PasSkillData"));
        tables.AchievementDataLoad(Table("AchievementData"));
        tables.LoadFriendEvolData(Table("FriendEvolData"));
        tables.LoadSoldierTransData(Table("SoldierTransData"));
    }

    public static void Until(Func<bool> done)
    {
        // It polls up to 300 times, sleeping 10 ms and advancing one frame each round, so the
        // server thread gets time to answer. It returns quietly when the limit runs out.
        for (int i = 0; i < 300 && !done(); i++) { System.Threading.Thread.Sleep(10); World.Frames(1); }
    }

    public static GameHost Host()
    {
        // The assets variable is set only while GameHost is built, so the server reads the data
        // folder and the client side afterwards runs with the variable cleared.
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, World.DataFolder());
        GameHost host = new GameHost(0);
        Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        Assert.True(host.Start());
        return host;
    }

    /// <summary>
    /// "me" gets eleven soldiers of each code from the shop (the first the leader), then the client logs in to
    /// the server over the shipped tables until the user data is in; the soldiers' pks.
    /// </summary>
    public static List<long> LogIn(GameHost host, out Session setup, params int[] codes)
    {
        setup = ServerWorld.User(host.State, "me");
        List<long> pks = new List<long>();
        foreach (int code in codes)
            pks.AddRange(ServerWorld.Summon(host.State, setup, code));
        // The leader change goes straight to the server state before the client connects, so the
        // client receives it in its login data.
        ServerWorld.Ask(host.State, setup, PACKET.C2G_SOLDIER_CHANGELEADER_REQ, new C2G_SOLDIER_CHANGELEADER_REQ { SoldierPK = pks[0] });
        Connect(host);
        Assert.Equal(1 + pks.Count, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count); // and the starting soldier
        return pks;
    }

    /// <summary>The client logs in to the server as "me" over the shipped tables until the user data is in.</summary>
    public static void Connect(GameHost host)
    {
        InvenWorld.Open();
        ChatTests.ChatWindow();
        ShippedTables();
        // The port has to be set before SocketConnect so that the client connects to this host.
        GameObject.Find("BuildSetting").GetComponent<CBuildSetting>().Port = host.Port;
        CServerConverter server = GameObject.Find("ServerManager").GetComponent<CServerConverter>();
        server.SocketConnect();
        Until(() => server.GetClient.IsConnect);
        // The login request is sent only after the socket reports it is connected. The empty
        // second argument is passed as given.
        CSingleton<ServerManager>.GetInst.SendAccountLoginReq("me", "");
        Until(() => CSingleton<CPlayerManager>.GetInst.MemSetEndUserData);
        // If the login never finishes, the failure message lists the engine's recorded errors.
        Assert.True(CSingleton<CPlayerManager>.GetInst.MemSetEndUserData, string.Join(" | ", EngineLoop.Errors.ConvertAll(e => e.ToString())));
    }

    [Fact]
    public void ReinforcementThroughTheServerRaisesTheEnchantAndTakesTheGoldAndAShortPurseIsRefused()
    {
        GameHost host = Host();
        try
        {
            Session setup;
            // pks[0] is the leader, so these tests use pks[1] onward as main soldiers and
            // materials.
            List<long> pks = LogIn(host, out setup, 1001);

            OpenGrowth();
            PickSoldier(pks[1]);
            PickSoldier(pks[2]);
            PopupOk();
            // The cost shown is taken from the shipped tables, not from rows added by the test.
            Assert.Equal("100", Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button/Gold_Text").GetComponent<UILabel>().text);
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button"));
            // The material disappearing from the client's list is the sign that the server's
            // answer has arrived.
            Until(() => !CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(pks[2]));

            Assert.Equal(1, (int)CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pks[1]).MemEnchant);
            Assert.Equal(GameState.StartGold - 100, CSingleton<CPlayerManager>.GetInst.PlayerGold);
            // The same 100 gold is taken on the server's copy of the user as on the client.
            Assert.Equal(GameState.StartGold - 100, setup.User.Data.gold);

            // The gold is spent elsewhere (a shop buy of the same account): the server refuses the next
            // enchant with its message, and the soldiers stay.
            host.State.ShopRows[98] = new ShopRow { CostType = 2, Cost = GameState.StartGold - 150, ItemType = 5 };
            // The buy goes to the server state directly under the same session, so it is the
            // server's answer that brings ZEN_NOT_ENOUGH. The server gold becomes StartGold − 100
            // − (StartGold − 150) = 50, which is below the next enchant's 100.
            ServerWorld.Ask(host.State, setup, PACKET.C2G_SHOP_BUY_REQ, new C2G_SHOP_BUY_REQ { ShopIndex = 98 });
            PickSoldier(pks[1]);
            PickSoldier(pks[3]);
            PopupOk();
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button"));
            Until(() => CSingleton<CPopupManager>.GetInst.popupopen);
            Assert.Equal("ZEN_NOT_ENOUGH", InvenWorld.PopupBody);
            // After the refusal, the material is still held and the main soldier's enchant is
            // still 1.
            Assert.True(CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(pks[3]));
            Assert.Equal(1, (int)CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pks[1]).MemEnchant);
            Assert.Equal(50, setup.User.Data.gold);
        }
        finally
        {
            host.Stop();
        }
    }
    [Fact]
    public void TheEvolutionTabShowsTheShippedStonesAndEvolvesASoldierAtLevel30AndItsEnchantMaximum()
    {
        GameHost host = Host();
        try
        {
            // Server side: the first soldier takes five materials (+10) and random level-ups to level 30.
            Session setup = ServerWorld.User(host.State, "me");
            // Summon returns the new soldiers' pks. pks[0] is the one grown, and pks[1] through
            // pks[5] are its five materials.
            List<long> pks = ServerWorld.Summon(host.State, setup, 1002);
            ServerWorld.Ask(host.State, setup, PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 3, Money = 1000 });
            ServerWorld.Ask(host.State, setup, PACKET.C2G_SOLDIER_ENCHANT_REQ, new C2G_SOLDIER_ENCHANT_REQ { MainSoldierPK = pks[0], SubSoldierPKList = pks.GetRange(1, 5) });
            // Random level-ups are asked for until the server's copy reaches the maximum level.
            while (setup.User.Soldiers.Find(s => s.soldier_pk == pks[0]).level < GameState.SoldierLevelMax)
                ServerWorld.Ask(host.State, setup, PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, new C2G_SOLDIER_RANDOMLEVELUP_REQ { SoldierPK = pks[0] });
            Connect(host);
            // The growth window made after the shipped tables are read, as the lobby makes it.
            INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);

            OpenGrowth();
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap1"));
            // The four stones of the shipped table, none held.
            for (int i = 0; i < 4; i++)
                Assert.Equal("x0", Clicks.Find("CGUISoldierUpgrade", "Evolution/Material/Icon" + i + "/Text").GetComponent<UILabel>().text);
            PickSoldier(pks[0]);
            // The evolution cost for this soldier is 1000, shown with a thousands separator.
            Assert.Equal("1,000", Clicks.Find("CGUISoldierUpgrade", "Evolution/Button/Gold_Text").GetComponent<UILabel>().text);
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Evolution/Button"));
            // Evolution turns code 1002 into 1003.
            Until(() => CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pks[0]).MemMercenaryBase.MemCode == 1003);

            // The evolved soldier starts again at level 1.
            Assert.Equal(1, (int)CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(pks[0]).MemLevel);
            // The expected gold subtracts 5 × 200 for the enchant with five materials and the 1000
            // evolution cost from the starting gold.
            Assert.Equal(GameState.StartGold - 5 * 200 - 1000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
            Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap3"));
            // On the third tab, the transcendence material's fourth icon also shows none held.
            Assert.Equal("x0", Clicks.Find("CGUISoldierUpgrade", "Transcendence2/Material/Icon3/Text").GetComponent<UILabel>().text);
        }
        finally
        {
            host.Stop();
        }
    }
}
