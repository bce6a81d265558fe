/*
 * Tests the quest, star goal and collection flows from two sides. On the client side, the managers
 * get server answers through World.Answer and their outgoing packets are read back with
 * Lobby.Sent. On the server side, GameHost state handles serialized requests directly. Client
 * tests first put rows into the COtherXMLParser dictionaries, which the managers look up by id.
 * The lobby tests click real windows by scene path and poll with LobbyMenuTests.Until. Afterwards
 * they must undo what they change in the player prefs and the static string language, because
 * later tests share both.
 */
using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class QuestTests
{
    /// <summary>
    /// Puts the same text in all ten slots, so a table row gives that text whichever slot the
    /// client reads.
    /// </summary>
    static string[] Texts(string text)
    {
        string[] texts = new string[10];
        for (int i = 0; i < texts.Length; i++) texts[i] = text;
        return texts;
    }

    [Fact]
    public void ADailyQuestMetIsClaimedOnceAndItsRewardCredited()
    {
        Lobby.Start();
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // The single gold reward of 500 is the amount the claim popup is later checked to show.
        QuestCompleteData complete = new QuestCompleteData(1, 1, 0, 3, new[] { new QuestReward((int)eQuestRewardType.Gold, 0, 500, 1) });
        CSingleton<COtherXMLParser>.GetInst.MemQuestCompleteData[1] = complete;
        // Daily quest 9001 carries the same complete data that is stored under key 1 above.
        CSingleton<COtherXMLParser>.GetInst.MemDailyQuestData[9001] = new DailyQuestData(9001, 1, Texts("Hunt"), Texts("Win 3"), Texts("Win three battles"), 1, 0, complete);
        QuestManager quests = CSingleton<QuestManager>.GetInst;
        // Gold starts at 1000 so the answer's ChangeGold of 1500 shows that the ack sets the
        // total: adding would give 2500, but the test expects 1500.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;

        // Progress 2 with state InProgress puts the quest among the accepted dailies and leaves it
        // uncleared.
        World.Answer(PACKET.C2G_QUEST_UPDATE_ACK, new C2G_QUEST_UPDATE_ACK { UpdateQuestDataList = { new SQuest { quest_id = 9001, progress_count = 2, progress_state = (int)eQuestState.InProgress } } });
        Assert.True(quests.m_AcceptDailyQuest.ContainsKey(9001));
        Assert.Equal(2, quests.m_AcceptQuestState[9001].m_CurNumberCondition);
        Assert.False(quests.m_AcceptQuestState[9001].m_ClearQuest);

        // Only the SatisfyCondition state sets m_ClearQuest, and with it IsExistClearQuest.
        World.Answer(PACKET.C2G_QUEST_UPDATE_ACK, new C2G_QUEST_UPDATE_ACK { UpdateQuestDataList = { new SQuest { quest_id = 9001, progress_count = 3, progress_state = (int)eQuestState.SatisfyCondition } } });
        Assert.True(quests.m_AcceptQuestState[9001].m_ClearQuest);
        Assert.True(quests.IsExistClearQuest());

        // One claim at a time: a second request waits for the answer.
        quests.QuestCompleteReq(9001);
        Assert.Equal(9001u, Lobby.Sent<C2G_QUEST_COMPLETE_REQ>(PACKET.C2G_QUEST_COMPLETE_REQ).QuestID);
        // Drops the first request's pending entry, so that only the quest manager's own
        // m_CanSendQuestClear gate can hold back the second request.
        CSingleton<ServerManager>.GetInst.MemDisconnectCheck.Remove(PACKET.C2G_QUEST_COMPLETE_REQ);
        quests.QuestCompleteReq(9001);
        Assert.False(Lobby.WasSent(PACKET.C2G_QUEST_COMPLETE_REQ));

        // One answer sets both gold and level, takes 9001 off the accepted dailies, opens a popup
        // naming the 500 reward and reopens the gate.
        World.Answer(PACKET.C2G_QUEST_COMPLETE_ACK, new C2G_QUEST_COMPLETE_ACK { CompleteQuestData = new SQuest { quest_id = 9001 }, ChangeGold = 1500, UserLevel = 4 });
        Assert.Equal(1500, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Equal(4, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level);
        Assert.False(quests.m_AcceptDailyQuest.ContainsKey(9001));
        Assert.Contains("500", CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.True(quests.m_CanSendQuestClear);

        // A failed claim shows the error and still lets the next claim go.
        quests.m_CanSendQuestClear = false;
        // The popup body is the error code's enum name, and the gate reopens on a refusal just as
        // on success.
        World.Answer(PACKET.C2G_QUEST_COMPLETE_ACK, new C2G_QUEST_COMPLETE_ACK { Result = (int)ERR_CODE.NO_DATA, CompleteQuestData = new SQuest() });
        Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
        Assert.True(quests.m_CanSendQuestClear);
    }
    /// <summary>
    /// GameObject.Find only finds active objects, so this throws on the null result when the
    /// labelled object's window is closed.
    /// </summary>
    static string Label(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    /// <summary>A text of the shipped quest tables in the language in use: the id, and past Korean the language's code.</summary>
    internal static string Text(string id)
    {
        // For example, with English in use Text("1") gives "1 en"; in Korean it gives "1".
        return CStringManager.MemStringType == eStringType.ko ? id : id + " " + CStringManager.MemStringType;
    }

    /// <summary>Forgets that the user saw the first quest's talks (kept in the prefs, which the tests of a run share).</summary>
    static void ForgetTalks()
    {
        // The prefs key joins userpk, Nick and the talk name, so only the current user's record of
        // the talk is removed.
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        foreach (string seen in new[] { "QuestFirstAccept1", "QuestFirstClear1" })
            PlayerPrefs.DeleteKey(player.userpk + player.Nick + seen);
    }

    static GameObject Claim()
    {
        // Claim button of the first quest slot; its activeSelf shows whether that quest can be
        // claimed.
        return INGUIWinMgr.GetInst.MemWinList["CNGUIQuest"].MemWin.transform.FindChild("QuestList/Grid/Slot_0/ClaimBtn").gameObject;
    }

    /// <summary>Types a number in a field of the cheat window (the lobby's cheat button, a test build) and submits it.</summary>
    internal static void Cheat(string field, string value)
    {
        LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Top/MainTopMenu/CheatBtn");
        UIInput input = GameObject.Find("GUICheatWin/" + field).GetComponent<UIInput>();
        input.value = value;
        // Submit fires the field's submit handlers while the window is still open; the close
        // button runs only after that.
        input.Submit();
        UIEventListener.Click(GameObject.Find("GUICheatWin/CloseBtn"));
    }

    [Fact]
    public void AQuestFromTheLobbyTalksCountsADungeonClearAndPaysOnlyWhenMet()
    {
        // Disposing the fixture at the end of the using block happens even when an assertion
        // throws.
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby();
            CPlayerManager player = CSingleton<CPlayerManager>.GetInst;
            string slot = "QuestStory/QuestList/Grid/Slot_0/";
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight/QuestBtn");
            // The window opens asynchronously, so the test polls until the manager marks it open
            // before reading labels.
            LobbyMenuTests.Until(() => INGUIWinMgr.GetInst.MemWinList["CNGUIQuest"].MemOpen);
            Assert.Equal(Text("1"), Label(slot + "Title"));
            Assert.Equal("0/1", Label(slot + "Progress"));
            // At 0/1 the quest is unmet and its claim button stays hidden.
            Assert.False(Claim().activeSelf);

            // The first quest's accept talk: its two lines, then the popup closes.
            INGUIWin talk = INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"];
            Assert.True(talk.MemOpen);
            Assert.Equal(Text("1"), Label("QuestNPCTalk/TalkBox/Label"));
            UIEventListener.Click(GameObject.Find("QuestNPCTalk/NextBtn"));
            Assert.Equal(Text("2"), Label("QuestNPCTalk/TalkBox/Label"));
            UIEventListener.Click(GameObject.Find("QuestNPCTalk/NextBtn"));
            Assert.False(talk.MemOpen);

            // A claim of the unmet quest is refused and pays nothing.
            CSingleton<QuestManager>.GetInst.QuestCompleteReq(1);
            // The gate reopens when the refusal arrives, so waiting on it means the answer has
            // been handled.
            LobbyMenuTests.Until(() => CSingleton<QuestManager>.GetInst.m_CanSendQuestClear);
            Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
            // Gold is still the 10000 the entered lobby started with.
            Assert.Equal(10000, player.PlayerGold);

            // A clear of the quest's dungeon (the cheat window's dungeon field) meets it; its clear talk follows.
            Cheat("Dungeon", "1101001");
            // 1101001 is quest 1's own dungeon, so one clear takes progress from 0/1 to 1/1.
            LobbyMenuTests.Until(() => Label(slot + "Progress") == "1/1");
            Assert.True(Claim().activeSelf);
            Assert.Equal(Text("3"), Label("QuestNPCTalk/TalkBox/Label"));
            UIEventListener.Click(GameObject.Find("QuestNPCTalk/CloseBtn"));

            UIEventListener.Click(Claim());
            // The claim pays the 500 gold reward: 10000 + 500 = 10500.
            LobbyMenuTests.Until(() => player.PlayerGold == 10500);
            Assert.Equal(50, player.PlayerHonor);
            // The reward popup's close hands on the next quests.
            CSingleton<QuestManager>.GetInst.RewardOkButtonDelegate(null, null);
            // The keys are read in dictionary order after the close: quest 2 and quest 51.
            Assert.Equal(new uint[] { 2, 51 }, new List<uint>(CSingleton<QuestManager>.GetInst.m_AcceptQuest.Keys).ToArray());
            Assert.Equal("0/2", Label(slot + "Progress"));
            Assert.Empty(EngineLoop.Errors);
            // Clears the talk records so a later test sees the first quest's talks again.
            ForgetTalks();
        }
    }
    [Fact]
    public void TheLanguagePickedInTheSettingsWindowShowsInTheOpenWindowsTexts()
    {
        // CStringManager.MemStringType is static, so the language in use is saved for the finally
        // block to restore.
        eStringType language = CStringManager.MemStringType;
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            try
            {
                // A new program starts in Korean.
                CStringManager.MemStringType = eStringType.ko;
                lobby.EnterLobby();
                string top = "UI Root/Camera_3/Anchor-Top/MainTopMenu/", menu = "UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight/";
                // The chat was seen (the language's OK clears its lines).
                LobbyMenuTests.Click(top + "TopBar/Chat");
                LobbyMenuTests.Click(menu + "AchievementBtn");
                string row = "QuestUI/QuestList/ScrollView_0/Grid/TemplatePrefab/Info_Text2";
                // In Korean, Text returns the bare id, so the achievement row shows "101".
                Assert.Equal("101", Label(row));
                LobbyMenuTests.Click(top + "SettingBtn");
                LobbyMenuTests.Click("SetUI/Body/Type_Info/Botton/Button_06");
                LobbyMenuTests.Click("Popup_LanguageSet/Grid/1_Language/Toggle");
                LobbyMenuTests.Click("Popup_LanguageSet/Button_ok");
                // OK on the language popup changes the static language and also stores it in the
                // "Language" pref.
                Assert.Equal(eStringType.en, CStringManager.MemStringType);
                Assert.Equal((int)eStringType.en, PlayerPrefs.GetInt("Language"));
                // The achievement row that was already open now shows "101 en" without being
                // reopened.
                Assert.Equal("101 en", Label(row));
                LobbyMenuTests.Click(menu + "QuestBtn");
                Assert.Equal("1 en", Label("QuestStory/QuestList/Grid/Slot_0/Title"));
                Assert.Empty(EngineLoop.Errors);
            }
            finally
            {
                CStringManager.MemStringType = language;
                // Removes the stored choice so a later start does not read English from the prefs.
                PlayerPrefs.DeleteKey("Language");
                ForgetTalks();
            }
        }
    }
    /// <summary>
    /// Serializes the body as a client would and hands it to the server's Handle, which returns
    /// every packet-and-body answer in order.
    /// </summary>
    static List<KeyValuePair<PACKET, object>> Ask<T>(GameServer.GameHost host, GameServer.Session me, PACKET packet, T body)
    {
        return host.State.Handle(me, packet, ProtoLoader.SerializeProtoObject(body));
    }

    static SQuest Update(List<KeyValuePair<PACKET, object>> answers, uint id)
    {
        KeyValuePair<PACKET, object> update = answers.Find(a => a.Key == PACKET.C2G_QUEST_UPDATE_ACK);
        // A default KeyValuePair has a null Value, so a missing update answer and a quest absent
        // from the list both give null.
        return update.Value == null ? null : ((C2G_QUEST_UPDATE_ACK)update.Value).UpdateQuestDataList.Find(q => q.quest_id == id);
    }

    [Fact]
    public void TheServerCountsOnlyTheQuestsDungeonAndClearsSinceItWasGiven()
    {
        // The finally block must stop this host and clear the assets variable that the server
        // setup uses.
        GameServer.GameHost host = DungeonMapTests.Server();
        try
        {
            GameServer.Session me = new GameServer.Session();
            Ask(host, me, PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = "quester" });
            Ask(host, me, PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = "Quester" });
            // The answer at index 4 is the ACK5 part of the user data; a new user starts with
            // quest 1 and dailies 1001 and 1002.
            C2G_USER_DATA_ACK5 data = (C2G_USER_DATA_ACK5)Ask(host, me, PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ())[4].Value;
            Assert.Equal(new uint[] { 1, 1001, 1002 }, data.QuestList.ConvertAll(q => q.quest_id).ToArray());

            // Another dungeon's clear (the dungeon cheat) counts for the daily quests (any dungeon), not for quest 1 (its own).
            List<KeyValuePair<PACKET, object>> answers = Ask(host, me, PACKET.C2G_CHEAT_DUNGEON_REQ, new C2G_CHEAT_DUNGEON_REQ { MapID = 1101002 });
            // A single clear of any dungeon meets daily 1001, while daily 1002 only counts it as
            // progress 1.
            Assert.Equal((int)eQuestState.SatisfyCondition, Update(answers, 1001).progress_state);
            Assert.Equal(1, Update(answers, 1002).progress_count);
            Assert.Null(Update(answers, 1));
            // Quest 1 is not met yet, so its claim is refused with NO_DATA.
            C2G_QUEST_COMPLETE_ACK refused = (C2G_QUEST_COMPLETE_ACK)Ask(host, me, PACKET.C2G_QUEST_COMPLETE_REQ, new C2G_QUEST_COMPLETE_REQ { QuestID = 1 })[0].Value;
            Assert.Equal((int)ERR_CODE.NO_DATA, refused.Result);

            // A won battle of quest 1's dungeon meets it.
            Ask(host, me, PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = 1101001 });
            // Only a won clear of 1101001 after entering it meets quest 1; the entry is recorded
            // in the user's Dungeons.
            answers = Ask(host, me, PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = 1101001, Win = true, Star = 3 });
            Assert.True(me.User.Dungeons.ContainsKey(1101001));
            Assert.Equal((int)eQuestState.SatisfyCondition, Update(answers, 1).progress_state);
            // 1001 is already met, so this clear sends no update for it.
            Assert.Null(Update(answers, 1001));
            // ChangeGold is the new total, so gold is read first: gold + 500.
            int gold = me.User.Data.gold;
            C2G_QUEST_COMPLETE_ACK paid = (C2G_QUEST_COMPLETE_ACK)Ask(host, me, PACKET.C2G_QUEST_COMPLETE_REQ, new C2G_QUEST_COMPLETE_REQ { QuestID = 1 })[0].Value;
            Assert.Equal(gold + 500, paid.ChangeGold);
            Assert.Equal(50, paid.ChangeHonor);
            // The next quests start from nothing: the clears before them do not count.
            Assert.Equal(new uint[] { 2, 51 }, paid.NextQuestDataList.ConvertAll(q => q.quest_id).ToArray());
            Assert.All(paid.NextQuestDataList, q => Assert.Equal(0, q.progress_count));
            // A second claim of quest 1 is refused: a quest pays only once.
            Assert.Equal((int)ERR_CODE.NO_DATA, ((C2G_QUEST_COMPLETE_ACK)Ask(host, me, PACKET.C2G_QUEST_COMPLETE_REQ, new C2G_QUEST_COMPLETE_REQ { QuestID = 1 })[0].Value).Result);
            // Daily quest 1001 (met by the cheat's clear) brings its item reward, weapon 10001, into the bag.
            C2G_QUEST_COMPLETE_ACK daily = (C2G_QUEST_COMPLETE_ACK)Ask(host, me, PACKET.C2G_QUEST_COMPLETE_REQ, new C2G_QUEST_COMPLETE_REQ { QuestID = 1001 })[0].Value;
            Assert.Equal(10001, daily.Reward_ItemDataList[0].item_code);
            // Matching item_pk shows that this exact item, and not just its code, is in the bag.
            Assert.Contains(me.User.Items, i => i.item_pk == daily.Reward_ItemDataList[0].item_pk);
        }
        finally
        {
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }
}

public class StarTests
{
    /// <summary>
    /// Builds a star goal: NextID names the goal that follows, 0 ends the chain, and MaxValue is
    /// the star count needed.
    /// </summary>
    static void Star(uint id, uint next, eStarType type, int max)
    {
        CStarData row = new CStarData { ID = id, NextID = next, Type = type, MaxValue = max, IconNumber = 4 };
        for (int i = 0; i < 10; i++) { row.Title[i] = "Stars " + id; row.Text[i] = "Reward " + id; }
        CSingleton<COtherXMLParser>.GetInst.MemStarData[id] = row;
    }

    [Fact]
    public void AStarGoalReachedIsClaimedAndTheNextGoalFollows()
    {
        Lobby.Start();
        // The dungeon chain 101 → 102 needs 10 and then 20 stars; 201, 301 and 401 give each other
        // type one goal.
        Star(101, 102, eStarType.Dungeon, 10);
        Star(102, 0, eStarType.Dungeon, 20);
        Star(201, 0, eStarType.Arena, 5);
        Star(301, 0, eStarType.Warfare, 5);
        Star(401, 0, eStarType.Collection, 5);
        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        CStarDataManager stars = CSingleton<CStarDataManager>.GetInst;
        // The user data hands the star counts and the goals' states.
        stars.ServerDataSetting(new SStar { dungeon_count = 12 }, new List<SStarCondition> { new SStarCondition { code = 101, type = 1 }, new SStarCondition { code = 102, type = 1 } }, DateTime.Now.AddDays(1));
        // 12 dungeon stars and goal 101 as current: the first goal is reached and not yet claimed.
        Assert.Equal(101u, stars.GetNowID(eStarType.Dungeon));

        // The dungeon screen's star bar.
        CGUIStarCollection bar = new CGUIStarCollection();
        GameObject obj = GameObject.Find("UI Root/Camera_2/Anchor-Center/DungeonEnter/StarReward");
        bar.Init(obj, eStarType.Dungeon);
        bar.DataUpdate();
        // The bar shows count over the current goal: 12 of 10 needed.
        Assert.Equal("12/10", obj.transform.FindChild("Gage_BG01/Text_Value").GetComponent<UILabel>().text);
        UIEventListener.Click(obj.transform.FindChild("Btn_Reward").gameObject);
        Assert.Equal(101u, Lobby.Sent<C2G_STAR_REWARD_REQ>(PACKET.C2G_STAR_REWARD_REQ).Code);

        World.Answer(PACKET.C2G_STAR_REWARD_ACK, new C2G_STAR_REWARD_ACK { Code = 101 });
        // State 2 marks 101 as claimed, and the chain moves on to 102.
        Assert.Equal(2, stars.GetStarDataState(101));
        Assert.Equal(102u, stars.GetNowID(eStarType.Dungeon));
        INGUIWin popup = INGUIWinMgr.GetInst.MemPopupList["CNGUIGetItemPopup"];
        Assert.True(popup.MemOpen);

        // The next goal (20 stars) is not reached: its button sends nothing.
        bar.DataUpdate();
        // The same 12 stars against goal 102 give 12/20, short of the goal.
        Assert.Equal("12/20", obj.transform.FindChild("Gage_BG01/Text_Value").GetComponent<UILabel>().text);
        UIEventListener.Click(obj.transform.FindChild("Btn_Reward").gameObject);
        Assert.False(Lobby.WasSent(PACKET.C2G_STAR_REWARD_REQ));
    }
}

public class CollectionTests
{
    [Fact]
    public void NewCollectionEntriesMarkTheCollectionAndCountItsStars()
    {
        Lobby.Start();
        CCollectionManager collection = CSingleton<CCollectionManager>.GetInst;

        World.Answer(PACKET.C2G_ITEM_COLLECTION_ACK, new C2G_ITEM_COLLECTION_ACK { ItemCollectionList = { new SItemCollection { collection_pk = 5, Itemcode = 3001 } } });
        // An item entry alone is stored but does not raise the collection's new mark.
        Assert.NotNull(collection.CheckItemCollection(3001));
        Assert.False(collection.MemCollectionNewState);

        World.Answer(PACKET.C2G_SOLDIER_COLLECTION_ACK, new C2G_SOLDIER_COLLECTION_ACK { SoldierCodeList = { new SSoldierCollection { collection_pk = 7, soldiercode = 1064 } }, Count = 12 });
        Assert.True(collection.CheckSoldier(1064));
        Assert.False(collection.CheckSoldier(1065));
        // A soldier entry raises the new mark, and the answer's Count of 12 becomes the collection
        // star count.
        Assert.True(collection.MemCollectionNewState);
        Assert.Equal(12, CSingleton<CStarDataManager>.GetInst.GetStarCnt(eStarType.Collection));

        // A refused answer adds nothing and shows its error.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        World.Answer(PACKET.C2G_SOLDIER_COLLECTION_ACK, new C2G_SOLDIER_COLLECTION_ACK { Result = (int)ERR_CODE.NO_DATA, SoldierCodeList = { new SSoldierCollection { soldiercode = 1065 } } });
        // An answer with a Result error adds none of its soldiers.
        Assert.False(collection.CheckSoldier(1065));
        Assert.Equal(ERR_CODE.NO_DATA.ToString(), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
    }
}
