/*
 * Tests the shop on the client and on the server. Client tests answer shop, carat-pack and premium
 * packets, then check the popup body and MemDisconnectCheck, which holds a request's packet while
 * its answer is awaited. The store purchase goes in order: payload request, payload answer,
 * billing result a few frames later, and receipt verification only if paid. m_TryBuyCash is set
 * for the whole attempt. Server tests show that a receipt credits carats only with the session's
 * own payload and only once. Packages and carat bonuses wait for the purchases they depend on.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class ShopTests
{
    static CStringManager Strings { get { return CSingleton<CStringManager>.GetInst; } }

    /// <summary>A real-money product of the cash tab (shop list 5), as the shop table holds it.</summary>
    static void CashProduct(uint storeIndex, string productId)
    {
        // Both store ids carry the same product id, and the whole list of shop list 5 is replaced
        // by this one row.
        CMainShopData row = new CMainShopData { StoreIndex = storeIndex, CostType = ShopCostType.Pay, ItemType = ShopItemType.Gold, EventCode = 1, AppleStoreID = productId, GoogleStoreID = productId };
        CSingleton<COtherXMLParser>.GetInst.MemMainShopData[5] = new List<CMainShopData> { row };
    }

    [Fact]
    public void ShopBuyAnswersShowTheMissingCurrencyOrRecordTheFreeSummonTime()
    {
        InvenWorld.Open();
        World.Answer(PACKET.C2G_SHOP_BUY_ACK, new C2G_SHOP_BUY_ACK { Result = (int)ERR_CODE.ZEN_NOT_ENOUGH });
        // A missing-currency error shows a table string, while other errors show the code's enum
        // name.
        Assert.Equal(Strings.GetString(919), InvenWorld.PopupBody);
        World.Answer(PACKET.C2G_SHOP_BUY_ACK, new C2G_SHOP_BUY_ACK { Result = (int)ERR_CODE.NO_DATA });
        Assert.Equal("NO_DATA", InvenWorld.PopupBody);

        DateTime next = new DateTime(2030, 1, 2, 3, 4, 5);
        // A successful answer with ShopTimeBuy records the next free summon time under its index
        // and opens the summon window.
        World.Answer(PACKET.C2G_SHOP_BUY_ACK, new C2G_SHOP_BUY_ACK { ShopTimeBuy = new SShopTimeBuy { cashsoldier_index = 1003, cashsoldiertime = next } });
        Assert.Equal(next, CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime[1003]);
        Assert.True(INGUIWinMgr.GetInst.MemWinList["CGUISummonWin"].MemOpen);
    }

    [Fact]
    public void CaratPackAnswerSetsTheCarats()
    {
        InvenWorld.Open();
        CSingleton<CPlayerManager>.GetInst.PlayerCash = 1000;
        // The answer sets carats to its value rather than adding to them: 1000 becomes 700.
        World.Answer(PACKET.C2G_CARAT_PACK_BUY_ACK, new C2G_CARAT_PACK_BUY_ACK { Carat = 700 });
        Assert.Equal(700, CSingleton<CPlayerManager>.GetInst.PlayerCash);

        World.Answer(PACKET.C2G_CARAT_PACK_BUY_ACK, new C2G_CARAT_PACK_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, Carat = 0 });
        // A refused answer leaves carats unchanged even though its Carat is 0.
        Assert.Equal(700, CSingleton<CPlayerManager>.GetInst.PlayerCash);
        Assert.Equal("NO_DATA", InvenWorld.PopupBody);
    }

    [Fact]
    public void PremiumCheckAnswerAsksForAPayloadOrShowsItsOwnRefusal()
    {
        InvenWorld.Open();
        // A member's device: no guest signed in (an earlier test's guest stays signed in on the device).
        Fenvirio.FenvirioSDK.Auth.logout();
        // The premium refusal has its own string and asks for no payload.
        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { Result = (int)ERR_CODE.NO_DATA, ShopIndex = 24001 });
        Assert.Equal(Strings.GetString(1482), InvenWorld.PopupBody);
        Assert.False(CSingleton<ServerManager>.GetInst.MemDisconnectCheck.ContainsKey(PACKET.C2G_PAY_LOAD_REQ));

        World.Answer(PACKET.C2G_PREMIUM_BUY_ACK, new C2G_PREMIUM_BUY_ACK { ShopIndex = 24001 });
        // A success asks for a payload and remembers ShopIndex 24001 as the summon manager's
        // StoreIndex.
        Assert.True(CSingleton<ServerManager>.GetInst.MemDisconnectCheck.ContainsKey(PACKET.C2G_PAY_LOAD_REQ));
        Assert.Equal(24001, CSingleton<CGUISummonMgr>.GetInst.StoreIndex);
    }

    [Fact]
    public void AStorePurchaseIsVerifiedOnlyWhenTheBillingServiceAnswersPaid()
    {
        InvenWorld.Open();
        CashProduct(5001, "carat_100");
        ServerManager server = CSingleton<ServerManager>.GetInst;
        CSingleton<CPlayerManager>.GetInst.PlayerCash = 50;

        server.SendGetPayload(5001);
        Assert.True(server.MemDisconnectCheck.ContainsKey(PACKET.C2G_PAY_LOAD_REQ));
        World.Answer(PACKET.C2G_PAY_LOAD_PUBLISH_ACK, new C2G_PAY_LOAD_PUBLISH_ACK { payload = "load-1" });
        // The payload starts the store purchase, and m_TryBuyCash stays set while it runs.
        Assert.True(server.m_TryBuyCash);
        // Two frames let the billing result come in; an unpaid result ends the attempt, sends no
        // verification and leaves cash at 50.
        World.Frames(2);
        Assert.False(server.m_TryBuyCash);
        Assert.False(server.MemDisconnectCheck.ContainsKey(PACKET.C2G_PAY_VERIFICATION_REQ));
        Assert.Equal(50, CSingleton<CPlayerManager>.GetInst.PlayerCash);

        // Paid results hold only inside the try; finally restores unpaid for later tests.
        PublisherStandIn.SetTestPaymentResult(true);
        try
        {
            server.SendGetPayload(5001);
            World.Answer(PACKET.C2G_PAY_LOAD_PUBLISH_ACK, new C2G_PAY_LOAD_PUBLISH_ACK { payload = "load-2" });
            World.Frames(2);
        }
        finally
        {
            PublisherStandIn.SetTestPaymentResult(false);
        }
        C2G_PAY_VERIFICATION_REQ verify = InvenWorld.Sent<C2G_PAY_VERIFICATION_REQ>(PACKET.C2G_PAY_VERIFICATION_REQ);
        // The receipt JSON carries both the payload just issued and the product id of store index
        // 5001.
        Assert.Contains("\"developerPayload\":\"load-2\"", verify.Receipt);
        Assert.Contains("\"productId\":\"carat_100\"", verify.Receipt);
        Assert.True(server.m_TryBuyCash);

        // Only the verification ack ends the attempt and clears the pending verification request.
        World.Answer(PACKET.C2G_PAY_VERIFICATION_ACK, new C2G_PAY_VERIFICATION_ACK());
        Assert.False(server.m_TryBuyCash);
        Assert.False(server.MemDisconnectCheck.ContainsKey(PACKET.C2G_PAY_VERIFICATION_REQ));
    }
}

public class ShopServerTests
{
    [Fact]
    public void AStoreReceiptCreditsCaratsOnlyWithTheSessionsPayload()
    {
        ServerUser user = new ServerUser();
        string payload = user.Answer<C2G_PAY_LOAD_PUBLISH_ACK>(PACKET.C2G_PAY_LOAD_REQ, new C2G_PAY_LOAD_REQ()).payload;
        // A receipt with a payload the server did not issue to this session credits nothing.
        user.Ask(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = "{\"developerPayload\":\"other\",\"productId\":\"carat_100\"}" });
        Assert.Equal(0, user.UserData().UserData.cash);
        user.Ask(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = "{\"developerPayload\":\"" + payload + "\",\"productId\":\"carat_100\"}" });
        // The matching payload credits carat_100's 100 carats.
        Assert.Equal(100, user.UserData().UserData.cash);
        user.Ask(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = "{\"developerPayload\":\"" + payload + "\",\"productId\":\"carat_100\"}" });
        // The same receipt a second time credits nothing, so a payload is spent once.
        Assert.Equal(100, user.UserData().UserData.cash);
    }

    [Fact]
    public void ACaratBonusWaitsForTheCaratsBoughtAndAPackageForItsReceipt()
    {
        ServerUser user = new ServerUser();
        // Claims the carat bonus at the given index and returns the server's answer.
        Func<long, C2G_CARAT_ACCRUE_REWARD_ACK> bonus = index => user.Answer<C2G_CARAT_ACCRUE_REWARD_ACK>(PACKET.C2G_CARAT_ACCRUE_REWARD_REQ, new C2G_CARAT_ACCRUE_REWARD_REQ { Index = index });
        Assert.Equal((int)ERR_CODE.NO_DATA, bonus(1).Result);
        // Before any purchase, the bonus is refused, and so is package 24001 without its receipt.
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_SHOP_CASH_BUY_ACK>(PACKET.C2G_SHOP_CASH_BUY_REQ, new C2G_SHOP_CASH_BUY_REQ { ShopIndex = 24001 }).Result);

        string payload = user.Answer<C2G_PAY_LOAD_PUBLISH_ACK>(PACKET.C2G_PAY_LOAD_REQ, new C2G_PAY_LOAD_REQ()).payload;
        user.Ask(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = "{\"developerPayload\":\"" + payload + "\",\"productId\":\"premium_1\"}" });
        // The premium_1 receipt unlocks package 24001 only; 24002 is still refused.
        Assert.Equal((int)ERR_CODE.SUCCESS, user.Answer<C2G_SHOP_CASH_BUY_ACK>(PACKET.C2G_SHOP_CASH_BUY_REQ, new C2G_SHOP_CASH_BUY_REQ { ShopIndex = 24001 }).Result);
        Assert.Equal((int)ERR_CODE.NO_DATA, user.Answer<C2G_SHOP_CASH_BUY_ACK>(PACKET.C2G_SHOP_CASH_BUY_REQ, new C2G_SHOP_CASH_BUY_REQ { ShopIndex = 24002 }).Result);
        payload = user.Answer<C2G_PAY_LOAD_PUBLISH_ACK>(PACKET.C2G_PAY_LOAD_REQ, new C2G_PAY_LOAD_REQ()).payload;
        user.Ask(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = "{\"developerPayload\":\"" + payload + "\",\"productId\":\"carat_100\"}" });

        // The carats bought reach the first bonus (bit 1), not the one of bit 4.
        Assert.Equal((int)ERR_CODE.NO_DATA, bonus(4).Result);
        // The 100 carats bought reach bonus 1 but not bonus 4, and the bonus arrives as a mail
        // from "Shop".
        Assert.Equal(1, bonus(1).Index);
        Assert.Contains(user.UserData().MailBoxDataList, m => m.send_name == "Shop");
        Assert.Equal((int)ERR_CODE.NO_DATA, bonus(1).Result);
        // CaratReward 1 records bonus bit 1 as claimed, which is why the second claim above is
        // refused.
        Assert.Equal(1, user.Answer<C2G_USER_DATA_ACK2>(PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ()).CaratReward);
    }
}
