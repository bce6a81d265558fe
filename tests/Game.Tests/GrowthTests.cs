using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

/// <summary>The soldier growth window through its tabs and list rows, as the player clicks it.</summary>
public class GrowthTests
{
    const string List = "InvenBG/Inven/EquipInfo/Scrollview";

    static CStringManager Strings { get { return CSingleton<CStringManager>.GetInst; } }

    static CGUISoldierUpgrade OpenGrowth()
    {
        Clicks.Scroll3(Clicks.Win("CGUISoldierUpgrade"), List);
        INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade");
        return INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade;
    }

    static void PickSoldier(long pk)
    {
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
        for (int enchant = 1; enchant <= 10; enchant++)
            CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEnchantCostData.Add(new MercenaryEnchantCost { Rank = 1, Enchant = enchant, Exp = 100, ExpMax = 100 * enchant });
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEvolutionCostData.Add(new MercenaryEvolutionCost { MemKind = eMercenaryPlusStarKind.Reinfocement, MemRank = 1, MemExpense = 300 });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        OpenGrowth();

        // A soldier already at its enchant maximum is refused as the one to reinforce.
        PickSoldier(12);
        Assert.Equal(Strings.GetString(933), InvenWorld.PopupBody);

        PickSoldier(10);
        PickSoldier(11);
        Assert.Equal(Strings.GetString(2308), InvenWorld.PopupBody);
        PopupOk();
        Assert.Equal("300", Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button/Gold_Text").GetComponent<UILabel>().text);
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Reinforcement/Button"));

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
        CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[(int)eFormationSlot.TownDef1Wave][0] = 12;
        CSingleton<COtherXMLParser>.GetInst.MemMerCenaryEvolutionCostData.Add(new MercenaryEvolutionCost { MemKind = eMercenaryPlusStarKind.Combine, MemRank = 1, MemExpense = 500 });
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        CGUISoldierUpgrade growth = OpenGrowth();
        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Tap/Tap2"));

        PickSoldier(12);
        Assert.Equal(Strings.GetString(1894), InvenWorld.PopupBody);

        PickSoldier(10);
        PopupOk();
        PickSoldier(13);
        Assert.Equal(Strings.GetString(923), InvenWorld.PopupBody);
        PickSoldier(11);
        PopupOk();
        Assert.Equal("500", Clicks.Find("CGUISoldierUpgrade", "Combine/Button/Gold_Text").GetComponent<UILabel>().text);

        Clicks.Click(Clicks.Find("CGUISoldierUpgrade", "Combine/Button"));
        C2G_SOLDIER_COMBINE_REQ sent = InvenWorld.Sent<C2G_SOLDIER_COMBINE_REQ>(PACKET.C2G_SOLDIER_COMBINE_REQ);
        Assert.Equal(10, sent.MainSoldierPK);
        Assert.Equal(11, sent.SubSoldierPK);
        Assert.True(Clicks.Find("CGUISoldierUpgrade", "Bluck_Panel").activeSelf);
    }
}
