// Tests of the achievements: the user data's list in the achievement window's tabs, a row's claim and its
// answer (reward credited, the next achievement in its place), progress updates, and claiming a tab's
// rewards all at once.
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class AchievementTests
{
    /// <summary>
    /// Builds an achievement row and stores it in the AchievementMgr singleton's table under its
    /// code, replacing any row already there. The row carries its tab, its goal (max), its reward
    /// type and amount, and the code of the row that follows it (0 for none). The loop fills
    /// entries 0 to 9 of the title and text arrays, so those arrays must hold at least ten.
    /// </summary>
    static void Row(uint code, eAchievementType tab, uint max, eAchievementResultType result, uint value, uint next = 0)
    {
        AchievementData row = new AchievementData { MemCode = code, MemTabType = tab, MemMaxValue = max, MemResultType = result, MemResultValue = value, MemNextCode = next };
        for (int i = 0; i < 10; i++) { row.MemTitle[i] = "A" + code; row.MemText[i] = "Do " + code; }
        CSingleton<AchievementMgr>.GetInst.MemAchievementData[code] = row;
    }

    /// <summary>
    /// A record as the server sends it. pk is the id that claims, reward answers and progress
    /// updates refer to, code joins it to a row made by Row, and now is the progress so far.
    /// </summary>
    static SAchievement Server(long pk, int code, uint now, int state = 0)
    {
        return new SAchievement { achievement_pk = pk, achievement_code = code, now_count = now, achievement_state = state };
    }

    /// <summary>The achievement window ("QuestUI") with its four tabs' lists, as the lobby makes it.</summary>
    static CNGUIAchievement Window()
    {
        // The popup window is made before the achievement window, and the tests later read the
        // message or reward summary that the answers leave in CPopupManager.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // The daily list (tab 0) uses its own bar class, while the other three tabs use
        // CNGUIAchievementBar.
        Lobby.Scroll2("QuestUI", "QuestList/ScrollView_0", typeof(CNGUIAchievementBar_Daily));
        for (int i = 1; i < 4; i++) Lobby.Scroll2("QuestUI", "QuestList/ScrollView_" + i, typeof(CNGUIAchievementBar));
        return INGUIWinFactory.Create<CNGUIAchievement>("QuestUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
    }

    /// <summary>
    /// Returns the bar rows under one tab's grid, QuestList/ScrollView_&lt;tab&gt;/Grid. The tests
    /// use tab 0 for daily and tab 1 for battle.
    /// </summary>
    static List<GameObject> Rows(CNGUIAchievement win, int tab)
    {
        return Lobby.Rows(win.MemWin.transform.FindChild("QuestList/ScrollView_" + tab + "/Grid"), typeof(CNGUIAchievementBar));
    }

    /// <summary>
    /// Reads activeSelf only, so a child that is switched on under a hidden parent still counts as
    /// active.
    /// </summary>
    static bool Active(GameObject row, string path)
    {
        return row.transform.FindChild(path).gameObject.activeSelf;
    }

    [Fact]
    public void AClaimedAchievementCreditsItsRewardAndTheNextTakesItsPlace()
    {
        Lobby.Start();
        // Row 101 names 102 as its next row, which is what the reward answer later puts in its
        // place. Row 103 stands alone with a goal of 5.
        Row(201, eAchievementType.Daily, 3, eAchievementResultType.Cash, 20);
        Row(101, eAchievementType.Battle, 10, eAchievementResultType.Gold, 500, 102);
        Row(102, eAchievementType.Battle, 20, eAchievementResultType.Gold, 900);
        Row(103, eAchievementType.Battle, 5, eAchievementResultType.Gold, 100);
        CNGUIAchievement win = Window();
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        AchievementMgr achievements = CSingleton<AchievementMgr>.GetInst;

        // The user data's list: the daily one and the first battle one are met.
        achievements.Setting(new List<SAchievement> { Server(1, 201, 3), Server(2, 101, 10), Server(3, 103, 2) });
        // Two records have met their goals (201 at 3/3 and 101 at 10/10), so the manager flags
        // that there is something new.
        Assert.True(achievements.MemNewState);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIAchievement");
        // Each tab's badge counts its met records that are not yet claimed. Daily has 201 and
        // battle has 101, while 103 at 2/5 is not met, and the soldier tab has none, so its badge
        // is hidden.
        Assert.Equal("1", Lobby.Text(win, "Tap_Daily/New/Label"));
        Assert.Equal("1", Lobby.Text(win, "Tap_Battle/New/Label"));
        Assert.False(win.MemWin.transform.FindChild("Tap_Soldier/New").gameObject.activeSelf);

        // The battle tab lists the met one first, with its receive button; the other shows its progress.
        UIEventListener.Click(win.MemWin.transform.FindChild("Tap_Battle").gameObject);
        List<GameObject> rows = Rows(win, 1);
        Assert.Equal(2, rows.Count);
        Assert.Equal("10/10", rows[0].transform.FindChild("Receive/Progress Bar/Label").GetComponent<UILabel>().text);
        Assert.True(Active(rows[0], "Receive/Button"));
        Assert.Equal("2/5", rows[1].transform.FindChild("Receive/Progress Bar/Label").GetComponent<UILabel>().text);
        Assert.True(Active(rows[1], "Receive/GrayBtn"));
        Assert.False(Active(rows[1], "Receive/Button"));

        UIEventListener.Click(rows[0].transform.FindChild("Receive/Button").gameObject);
        // The request names the record's pk (2), not the achievement code 101.
        Assert.Equal(2, Lobby.Sent<C2G_ACHIEVEMENT_REWARD_REQ>(PACKET.C2G_ACHIEVEMENT_REWARD_REQ).Achievement_PK);

        // The answer carries the new gold total and the next achievement of the line.
        World.Answer(PACKET.C2G_ACHIEVEMENT_REWARD_ACK, new C2G_ACHIEVEMENT_REWARD_ACK
        {
            Type = (int)eAchievementResultType.Gold, Code = 1500, Achievement_PK = 2, NextAchievement = Server(4, 102, 0),
        });
        // For a gold reward, the answer's Code field holds the new total: 1000 already held plus
        // row 101's 500 gives 1500. The popup body quotes the row's reward of 500.
        Assert.Equal(1500, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Contains("500", CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        // The claimed record (pk 2) is dropped and the next record (pk 4, code 102) takes its
        // place, listed ahead of 103. Since 102 is at 0/20, nothing in the battle tab is met and
        // its badge goes off.
        Assert.Equal(new uint[] { 102, 103 }, achievements.MemBattleAchievementList.ConvertAll(a => a.MemCode).ToArray());
        Assert.False(achievements.MemServerAchievement.ContainsKey(2));
        Assert.Equal(102u, achievements.MemServerAchievement[4].code);
        Assert.False(win.MemWin.transform.FindChild("Tap_Battle/New").gameObject.activeSelf);

        // Progress from the server: the third one is met now.
        World.Answer(PACKET.C2G_UPDATE_ACHIEVEMEN_ACK, new C2G_UPDATE_ACHIEVEMEN_ACK { Achievement_PK = 3, Now_Count = 5 });
        // The update finds record pk 3 (code 103) and sets its progress to 5, which equals the
        // goal of 5, so the battle badge comes back.
        Assert.Equal(5, achievements.MemAchievementData[103].MemNowValue);
        Assert.True(win.MemWin.transform.FindChild("Tap_Battle/New").gameObject.activeSelf);

        // A refused claim shows the error and changes nothing.
        World.Answer(PACKET.C2G_ACHIEVEMENT_REWARD_ACK, new C2G_ACHIEVEMENT_REWARD_ACK { Result = (int)ERR_CODE.NO_DATA, Type = (int)eAchievementResultType.Gold, Code = 9999, Achievement_PK = 3 });
        // A nonzero Result shows the error code's name as the popup body, and the Code of 9999 is
        // not applied to the gold.
        Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.Equal(1500, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        // EngineLoop.Errors gathers the errors logged during the run. An empty list means no
        // handler logged any.
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ClaimAllTakesTheTabsMetRewardsOneAfterAnotherAndShowsOneSummary()
    {
        Lobby.Start();
        // Three daily records are met (201 at 3/3, 202 at 1/1, 203 at 1/1), but 204 stands at 1/5,
        // so the badge reads 3.
        Row(201, eAchievementType.Daily, 3, eAchievementResultType.Gold, 300);
        Row(202, eAchievementType.Daily, 1, eAchievementResultType.Cash, 20);
        Row(203, eAchievementType.Daily, 1, eAchievementResultType.SkillBook, 1);
        Row(204, eAchievementType.Daily, 5, eAchievementResultType.Gold, 100);
        CNGUIAchievement win = Window();
        CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
        player.PlayerGold = 1000;
        player.PlayerCash = 10;
        AchievementMgr achievements = CSingleton<AchievementMgr>.GetInst;
        achievements.Setting(new List<SAchievement> { Server(1, 201, 3), Server(2, 202, 1), Server(3, 203, 1), Server(4, 204, 1) });
        INGUIWinMgr.GetInst.OpenWindow("CNGUIAchievement");
        Assert.Equal("3", Lobby.Text(win, "Tap_Daily/New/Label"));

        // A skill book reward is left for its own button; the others are asked for one at a time.
        UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_AllReceive").gameObject);
        // Only the first met record is requested at first. The request for pk 2 goes out only
        // after the answer for pk 1, and 203's skill book is never asked for.
        Assert.Equal(1, Lobby.Sent<C2G_ACHIEVEMENT_REWARD_REQ>(PACKET.C2G_ACHIEVEMENT_REWARD_REQ).Achievement_PK);
        World.Answer(PACKET.C2G_ACHIEVEMENT_REWARD_ACK, new C2G_ACHIEVEMENT_REWARD_ACK { Type = (int)eAchievementResultType.Gold, Code = 1300, Achievement_PK = 1, NextAchievement = new SAchievement() });
        Assert.Equal(2, Lobby.Sent<C2G_ACHIEVEMENT_REWARD_REQ>(PACKET.C2G_ACHIEVEMENT_REWARD_REQ).Achievement_PK);
        // Code is the cash total after the reward: the 10 already held plus 202's 20 gives 30.
        World.Answer(PACKET.C2G_ACHIEVEMENT_REWARD_ACK, new C2G_ACHIEVEMENT_REWARD_ACK { Type = (int)eAchievementResultType.Cash, Code = 30, Achievement_PK = 2, NextAchievement = new SAchievement() });

        CPopupData summary = CSingleton<CPopupManager>.GetInst.GetPopupData();
        // The summary adds up the rows' reward amounts (300 gold, 20 cash), not the totals the
        // answers carried.
        Assert.Equal(300, summary.MemResultData.MemGoldvalue);
        Assert.Equal(20, summary.MemResultData.MemCashvalue);
        Assert.Equal(1300, player.PlayerGold);
        Assert.Equal(30, player.PlayerCash);
        // The claim-all flag is cleared once the chain of claims ends.
        Assert.False(achievements.MemIsAllResult);

        // Taken daily rewards stay listed, grayed until the day's reset; the skill book's is still to take.
        Assert.Equal("1", Lobby.Text(win, "Tap_Daily/New/Label"));
        List<GameObject> rows = Rows(win, 0);
        Assert.Equal(4, rows.Count);
        // Three rows are grayed: the two taken ones (201, 202) and 204, which is not met. The
        // filter on the "1/5" label leaves out 204, so two remain.
        Assert.Equal(2, rows.FindAll(r => Active(r, "Receive/GrayBtn") && r.transform.FindChild("Receive/Progress Bar/Label").GetComponent<UILabel>().text != "1/5").Count);
        // The one row still offering its button is 203, the skill book's.
        Assert.Single(rows.FindAll(r => Active(r, "Receive/Button")));
        Assert.Empty(EngineLoop.Errors);
    }
    [Fact]
    public void DungeonClearsMeetTheLobbysAchievementsOneIsClaimedAndClaimAllTakesTheRest()
    {
        // LobbyMenuTests is used as a disposable fixture around the whole test, and its Dispose
        // runs when the block ends.
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby();
            CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
            foreach (string map in new[] { "1101001", "1101002", "1101003" })
                QuestTests.Cheat("Dungeon", map);
            // Dungeon clears reach the achievements only after a round trip, so the test waits
            // until code 102's progress shows all three clears.
            LobbyMenuTests.Until(() => CSingleton<AchievementMgr>.GetInst.MemAchievementData[102].MemNowValue == 3);
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight/AchievementBtn");
            CNGUIAchievement win = (CNGUIAchievement)INGUIWinMgr.GetInst.MemWinList["CNGUIAchievement"];
            // Two daily records are met after the clears.
            Assert.Equal("2", Lobby.Text(win, "Tap_Daily/New/Label"));
            List<GameObject> rows = Rows(win, 0);
            Assert.Equal("1/1", rows[0].transform.FindChild("Receive/Progress Bar/Label").GetComponent<UILabel>().text);

            UIEventListener.Click(rows[0].transform.FindChild("Receive/Button").gameObject);
            // Waits for the single claim's reward to arrive, with gold expected at 10500.
            LobbyMenuTests.Until(() => player.PlayerGold == 10500);
            UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_AllReceive").gameObject);
            // Claim-all then takes the remaining met daily reward. Its summary shows 10 cash, and
            // the daily badge goes off.
            LobbyMenuTests.Until(() => player.PlayerCash == 10);
            Assert.Equal(10, CSingleton<CPopupManager>.GetInst.GetPopupData().MemResultData.MemCashvalue);
            Assert.False(win.MemWin.transform.FindChild("Tap_Daily/New").gameObject.activeSelf);

            // A taken one is not paid twice.
            CSingleton<AchievementMgr>.GetInst.RequestResult(101);
            LobbyMenuTests.Until(() => CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody == ERR_CODE.NO_DATA.ToString());
            Assert.Equal(10500, player.PlayerGold);
            Assert.Empty(EngineLoop.Errors);
        }
    }
}
