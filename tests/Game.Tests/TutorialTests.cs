using System.IO;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>The downloaded tutorial talk table, read as its loader reads it: (index, order, text) lines.</summary>
    static void Talks(params (int index, int order, string text)[] lines)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(1);
        writer.Write(lines.Length);
        foreach (var line in lines)
        {
            writer.Write(line.index);
            writer.Write(string.Empty);
            writer.Write(0);
            writer.Write(line.order);
            for (int language = 0; language < 10; language++) { writer.Write("Luna"); writer.Write(line.text); }
        }
        writer.Flush();
        stream.Position = 0;
        CSingleton<COtherXMLParser>.GetInst.LoadTutorialDialogue(new BinaryReader(stream));
    }

    /// <summary>The tutorial guide texts (by id), read as their loader reads them.</summary>
    static void GuideTexts(params (uint id, string text)[] texts)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(1);
        writer.Write(texts.Length);
        foreach (var t in texts)
        {
            writer.Write(t.id);
            for (int language = 0; language < 10; language++) writer.Write(t.text);
        }
        writer.Flush();
        stream.Position = 0;
        CSingleton<COtherXMLParser>.GetInst.LoadTutorialData(new BinaryReader(stream));
    }

    /// <summary>The talking NPC's tap area (the talk manager makes the NPC under UI camera 1).</summary>
    static GameObject NpcTouch()
    {
        Transform npc = INGUIWinMgr.GetInst.GetAnchor(1, UIAnchor.Side.Center).transform.FindChild("Tutorial_NPC");
        Assert.NotNull(npc);
        return npc.FindChild("TouchBg").gameObject;
    }

    static string NpcText()
    {
        return INGUIWinMgr.GetInst.GetAnchor(1, UIAnchor.Side.Center).transform.FindChild("Tutorial_NPC/TalkBox/Label").GetComponent<UILabel>().text;
    }

    [Fact]
    public void SiegeIntroTalksAndQueuesTheFirstWaveOnceTheTalkIsRead()
    {
        Lobby.Start();
        Talks((1001, 1, "The enemy is at the gate."), (1002, 2, "Hold the wall!"));
        // The warfare frame's control finds its skip button in the scene.
        CGUIWarfareControl control = CSingleton<CGUIWarfareControl>.GetInst;
        control.MemSkipBtn = new GameObject("UIIntroWarfareSkip");
        control.MemSkipBtn.SetActive(false);
        CWarfareTutorialManager siege = CSingleton<CWarfareTutorialManager>.GetInst;
        siege.TurorialState = WarfareTutorial.eNULL;
        CBattleManager.Get.MemNextWave = 0;

        siege.IntroTalk();
        Assert.Equal(WarfareTutorial.eINTRO_TALK, siege.TurorialState);
        Assert.True(control.MemSkipBtn.activeSelf);

        // While the talk runs the wave waits; the first tap shows the typing line whole, the next goes on.
        siege.Update();
        Assert.Equal(0, CBattleManager.Get.MemNextWave);
        UIEventListener.Click(NpcTouch());
        Assert.Equal("The enemy is at the gate.", NpcText());
        UIEventListener.Click(NpcTouch());
        siege.Update();
        Assert.Equal(0, CBattleManager.Get.MemNextWave);
        UIEventListener.Click(NpcTouch());
        UIEventListener.Click(NpcTouch());
        siege.Update();
        Assert.Equal(1, CBattleManager.Get.MemNextWave);
        Assert.Equal(WarfareTutorial.eINTRO_TALK, siege.TurorialState);
    }

    [Fact]
    public void BattleTutorialIntroTalkMovesToTalkStartWhenRead()
    {
        Lobby.Start();
        Talks((3001, 1, "Tap the enemy to attack."));
        CBattleTutorialManager battle = CSingleton<CBattleTutorialManager>.GetInst;
        battle.Init();
        Assert.Equal(BattleTutorial.eNONE, battle.TutorialState);
        Assert.Equal(new uint[] { 0, 1085, 0, 0, 5031, 0, 0, 0, 0 }, battle.MemFormation);
        // Its stage (the hidden Erega's) and the helper its friend summon step calls in.
        Assert.Equal(1100001u, CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
        Assert.NotEqual(0L, CSingleton<DungeonDataMgr>.GetInst.SelectFriend.FriendUserPK);

        battle.IntroTalk();
        Assert.Equal(BattleTutorial.eINTRO_CREATE, battle.TutorialState);
        for (int i = 0; i < 5; i++) battle.Update();
        Assert.Equal(BattleTutorial.eINTRO_CREATE, battle.TutorialState);
        UIEventListener.Click(NpcTouch());
        UIEventListener.Click(NpcTouch());
        Assert.Equal(BattleTutorial.eINTRO_TALK_START, battle.TutorialState);
    }

    [Fact]
    public void LobbyTutorialWindowOpensAtTheSavedStageAndAnNpcTapMovesItOn()
    {
        Lobby.Start();
        GuideTexts((1, "Welcome, commander."));
        INGUIWinFactory.Create<CGUITutorialWin>("TutorialWin", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        CGUITutorialMgr tutorials = CSingleton<CGUITutorialMgr>.GetInst;

        tutorials.Open(eTutorial.Start, 2);
        CGUITutorialWin win = tutorials.GetTutorialWin();
        Assert.True(win.MemOpen);
        Assert.Equal(eTutorial.Start, tutorials.MemTutorialState);
        Transform npc = win.MemWin.transform.FindChild("NPCWin");
        Assert.True(npc.gameObject.activeSelf);

        // A tap while the text types shows it whole; the next tap goes to stage 3, the lobby's dungeon button.
        GameObject bg = win.GetNpcWin().GetBgBtn().gameObject;
        UIEventListener.Click(bg);
        Assert.Equal("Welcome, commander.", npc.FindChild("TalkBox/Label").GetComponent<UILabel>().text);
        Assert.Equal(eTutorial.Start, tutorials.MemTutorialState);
        UIEventListener.Click(bg);
        Assert.Equal(eTutorial.DungeonStage, tutorials.MemTutorialState);
        Assert.False(npc.gameObject.activeSelf);
        Assert.True(win.MemWin.transform.FindChild("LobbyWin").gameObject.activeSelf);
    }

    [Fact]
    public void TutorialAnswerKeepsTheServersBitsAndStartsTheEnchantTutorial()
    {
        Lobby.Start();
        World.Answer(PACKET.C2G_USER_TUTORIAL_ACK, new C2G_USER_TUTORIAL_ACK { SideTutorial = 1 | 2 | 4 | 8 });
        Assert.Equal(15L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial);
        Assert.Equal(SoldierEnchantTutorial.eEND_BATTLE_EXIT, CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState);

        // An error answer leaves the bits as they were.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        World.Answer(PACKET.C2G_USER_TUTORIAL_ACK, new C2G_USER_TUTORIAL_ACK { Result = (int)ERR_CODE.NO_DATA, SideTutorial = 0 });
        Assert.Equal(15L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial);
    }

    [Fact]
    public void ItemUpTutorialPointsAtTheInventoryAfterItsTalkAndTheUpgradeWindowTakesTheGuideAway()
    {
        Lobby.Start();
        Talks((3901, 1, "Items grow stronger."), (3902, 1, "Open the inventory."));
        INGUIWinFactory.Create<CGUITutorialWin>("TutorialWin", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        CGUITutorialWin win = CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin();
        CItemUpTutorialManager itemUp = CSingleton<CItemUpTutorialManager>.GetInst;

        itemUp.Tuto1();
        itemUp.Update();
        Assert.False(win.MemOpen);
        UIEventListener.Click(NpcTouch());
        Assert.Equal("Items grow stronger.", NpcText());
        UIEventListener.Click(NpcTouch());
        itemUp.Update();
        World.Frames(1);
        // Step 2 follows the talk: its line, and the lobby guide on the inventory button.
        Assert.Equal(ItemUpTutorial.eTUTORIAL_2, itemUp.TutorialState);
        UIEventListener.Click(NpcTouch());
        Assert.Equal("Open the inventory.", NpcText());
        Assert.True(win.MemOpen);
        Assert.True(win.MemWin.transform.FindChild("LobbyWin").gameObject.activeSelf);

        // The item upgrade window brings step 3, which takes the guide away.
        itemUp.Tuto3();
        Assert.False(win.MemOpen);
    }

    /// <summary>Reads the NPC's talk to its end (a tap shows a typing line whole, the next goes on).</summary>
    static void ReadTalk()
    {
        Transform npc = INGUIWinMgr.GetInst.GetAnchor(1, UIAnchor.Side.Center).transform.FindChild("Tutorial_NPC");
        for (int i = 0; i < 10 && npc != null && npc.gameObject.activeInHierarchy; i++)
        {
            UIEventListener.Click(npc.FindChild("TouchBg").gameObject);
            World.Frames(1);
        }
    }

    static bool Open(string window)
    {
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow(window);
        return win != null && win.MemOpen;
    }

    [Fact]
    public void ANewUsersShopTutorialGuidesThroughTheShopAndItsPurchaseToTheDungeonTutorialWhoseGuidedFormationsBattleStartEndsIt()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            // Past the intro and the first battle only: the lobby starts the shop tutorial with its talk.
            lobby.EnterLobby(1 | 2);
            const string guides = "UI Root/Camera_2/Anchor-Center/";
            Assert.True(Open("CGUIShopTutorial"));
            Assert.Equal("3101", GameObject.Find(guides + "Tutorial_NPC/TalkBox/Label").GetComponent<UILabel>().text);
            ReadTalk();
            LobbyMenuTests.Click(guides + "Tutorial_Shop/07_Shop");
            Assert.True(Open("CGUIMainShopWin"));

            // The buy guide stays past its talk until the summon it points at is bought and its result closed.
            ReadTalk();
            Assert.True(Open("CGUIShopBuyTutorial"));
            Assert.Equal(ShopTutorial.eINTRO_SHOP_BUY_VIEW, CSingleton<CShopTutorialManager>.GetInst.TutorialState);
            LobbyMenuTests.Click(guides + "Tutorial_ShopBuy/ShopScroll_Bar/BG");
            LobbyMenuTests.Click("UI Root/Camera_1/Anchor-Center/CGUIPopup/PopupBg/OkBtn");
            for (int i = 0; i < 300 && !Open("CGUISummonWin"); i++) World.Frames(1);
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/SummonWin/Body/Btn_Close");
            Assert.False(Open("CGUIShopBuyTutorial"));
            Assert.True(Open("CGUIShopExitTutorial"));

            // Leaving the shop ends it; the dungeon tutorial guides to the dungeon button, whose window brings its
            // part map guide.
            ReadTalk();
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/ShopWin/TopBar/Btn_Close");
            Assert.Equal(ShopTutorial.eEND_TUTORIAL, CSingleton<CShopTutorialManager>.GetInst.TutorialState);
            Assert.False(Open("CGUIShopExitTutorial"));
            Assert.True(Open("CGUITutorialWin"));
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/TutorialWin/LobbyWin/BattleMenu/DungeonEnterBtn");
            Assert.True(Open("CGUINormalDungoen"));
            Assert.False(Open("CGUITutorialWin"));
            Assert.True(Open("CGUIPartmapEnterTutorial"));

            // 1-1's ready window: the two soldiers placed as guided, then their talk read, lead to the battle start;
            // the battle started there ends the dungeon tutorial and the server keeps its bits.
            const string center = "UI Root/Camera_3/Anchor-Center/";
            ReadTalk();
            LobbyMenuTests.Click(center + "PartMap/SelectDungeon0");
            LobbyMenuTests.Click(center + "DungeonEnterPopup/PopupBg/OkBtn");
            LobbyMenuTests.Until(() => Open("CGUIBattleReadyWin"));
            ReadTalk();
            Transform soldiers = GameObject.Find(center + "BattleReadyWin_Dun/InvenBG/Soldier_Promotion/SoldierInven/Scrollview/Grid").transform;
            int[] guidedCells = { 0, 2 };
            for (int i = 0; i < 2; i++)
            {
                UIEventListener.Click(Lobby.Rows(soldiers, typeof(CGUIBattleReadyBar))[i]);
                LobbyMenuTests.Click(center + "BattleReadyWin_Dun/CharPoint/Char" + guidedCells[i] + "/Plane");
                World.Frames(30);
            }
            ReadTalk();
            World.Frames(1);
            CDungeonTutorialManager dungeon = CSingleton<CDungeonTutorialManager>.GetInst;
            Assert.Equal(DungeonTutorial.eBATTLE_START, dungeon.TutorialState);
            ReadTalk();
            LobbyMenuTests.Click(center + "BattleReadyWin_Dun/InvenBG/Soldier_Promotion/Button_Re");
            LobbyMenuTests.Until(() => (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & (4 | 8)) == (4 | 8));
            Assert.Equal(DungeonTutorial.eEND_TUTORIAL, dungeon.TutorialState);
            Assert.Empty(EngineLoop.Errors);
        }
    }

    [Fact]
    public void AShopTutorialBegunBeforeABattleStartsAgainFromItsTalkWhenThePauseWindowsExitLeadsBackToTheLobby()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby(1 | 2);
            Assert.True(Open("CGUIShopTutorial"));
            // Instead of the guide, 1-1 from the lobby's dungeon window with the auto formation.
            LobbyStartTests.EnterTheFirstStageWithTheAutoFormation();
            CFrameManager frames = CSingleton<CFrameManager>.GetInst;
            LobbyMenuTests.Until(() => frames.GetNowSceneID() == eSceneID.Frame_Battle && !frames.MemChangeScene);
            Assert.False(Open("CGUIShopTutorial"));

            // The pause window's Exit: back in the lobby the talk and the shop guide show again.
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-TopRight/Battle_TopRight/Grid/0Pause");
            LobbyMenuTests.Click("UI Root/Camera_2/Anchor-Center/BattleStopWin/Btns/Exit_Btn");
            LobbyMenuTests.Until(() => frames.GetNowSceneID() == eSceneID.Frame_Lobby && !frames.MemChangeScene);
            World.Frames(60);
            Assert.True(Open("CGUIShopTutorial"));
            Assert.Equal("3101", GameObject.Find("UI Root/Camera_2/Anchor-Center/Tutorial_NPC/TalkBox/Label").GetComponent<UILabel>().text);
            Assert.Empty(EngineLoop.Errors);
        }
    }

    [Fact]
    public void TheSiegeUpgradeTutorialAfterASiegeGuidesToAnEnchantAndTheServerKeepsItsEnd()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby();
            const string guides = "UI Root/Camera_2/Anchor-Center/";
            // A siege's reward request begins it; the lobby sends its start bit and talks.
            CSingleton<CSiegeUpTutorialManager>.GetInst.StartTutorial();
            World.Frames(30);
            ReadTalk();
            Assert.True(Open("CGUISiegeUpTutorial"));
            LobbyMenuTests.Click(guides + "Tutorial_SiegeUp/04_SiegeUpgrade");
            Assert.True(Open("CGUISiegeUpgradeWin"));
            Assert.False(Open("CGUISiegeUpTutorial"));
            Assert.True(Open("GUISiegeEnchantTutorial"));
            ReadTalk();

            // The enchant the guide shows (free during the tutorial), then its last talks; closing the window ends it.
            World.Frames(1);
            Assert.Equal(SiegeUpTutorial.eTUTORIAL_4, CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState);
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/SiegeUpgradeUI/Enhance/Button");
            for (int i = 0; i < 5; i++) { World.Frames(30); ReadTalk(); }
            Assert.Equal(SiegeUpTutorial.eTUTORIAL_8, CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState);
            Assert.False(Open("GUISiegeEnchantTutorial"));
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/SiegeUpgradeUI/TopBar/Btn_Close");
            Assert.Equal(SiegeUpTutorial.eEND_TUTORIAL, CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState);
            World.Frames(30);
            Assert.Equal(1048576L | 2097152L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & (1048576L | 2097152L));
            Assert.Empty(EngineLoop.Errors);
        }
    }

    [Fact]
    public void TheItemTutorialsStartBringsAWeaponToEquipAndItsEndTheSkillBookTutorialWithABookToEquip()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby();
            const string inven = "UI Root/Camera_3/Anchor-Center/InventoryWin/InvenBG/";
            // Equips the bag's first item from the inventory's equipment tab and closes the inventory, reading the talks.
            void EquipFirstItem()
            {
                LobbyMenuTests.Click(inven + "Btn_Equip");
                World.Frames(10);
                LobbyMenuTests.Click(inven + "Info/EqiupInfo/Scrollview/item index:0");
                ReadTalk();
                LobbyMenuTests.Click(inven + "ItemPopups/EquipPopup_1/Btn_Equip");
                World.Frames(30);
                ReadTalk();
                LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/InventoryWin/TopBar/Btn_Close");
                World.Frames(30);
            }
            // The quick dungeon tutorial's end sends the item tutorial's start bit; the answer brings its weapon.
            CSingleton<ServerManager>.GetInst.SendTutorial(32 | 64);
            World.Frames(30);
            Assert.Equal(SetItemTutorial.eEQUIP_ITEM_POPUP, CSingleton<CItemTutorialManager>.GetInst.TutorialState);
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Center/TutorialWin/LobbyWin/MainMenu/Inven");
            EquipFirstItem();
            Assert.Equal(SetItemTutorial.eEND_TUTORIAL, CSingleton<CItemTutorialManager>.GetInst.TutorialState);
            Assert.Equal(128L | 256L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & (128L | 256L));

            // Its end begins the skill book tutorial, whose answer brings the book that it guides to equip.
            Assert.Equal(SkillBookTutorial.eEQUIP_SKILL_POPUP, CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState);
            Assert.True(Open("CGUISkillBookEquipTutorial"));
            LobbyMenuTests.Click("UI Root/Camera_3/Anchor-Bottom/MainMenu/BottomRight/InvenBtn");
            EquipFirstItem();
            Assert.Contains(CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList().Values,
                parts => System.Array.Exists(parts, i => i != null && i.BaseItem.Type == eItemType.eSkillBook));
            Assert.Equal(SkillBookTutorial.eEND_TUTORIAL, CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState);
            Assert.False(Open("CGUISkillBookEquipTutorial"));
            Assert.Equal(512L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 512L);
            Assert.Empty(EngineLoop.Errors);
        }
    }
    [Fact]
    public void TheSoldierEvolutionTutorialsStartBringsASoldierItGuidesToEvolveAndTheServerKeepsItsEnd()
    {
        using (LobbyMenuTests lobby = new LobbyMenuTests())
        {
            lobby.EnterLobby();
            const string upgrade = "UI Root/Camera_3/Anchor-Center/SoldierUpgradeUI/";
            CSoldierUpTutorialManager tutorial = CSingleton<CSoldierUpTutorialManager>.GetInst;
            // Clearing stage 1103005 begins it; in the lobby its start bit's answer brings the soldier it evolves.
            tutorial.StartTutorial();
            World.Frames(30);
            ReadTalk();
            LobbyMenuTests.Click("UI Root/Camera_2/Anchor-Center/Tutorial_SoldierUp/02_UpGrade");
            World.Frames(10);
            ReadTalk();
            LobbyMenuTests.Click(upgrade + "Tap/Tap1");
            World.Frames(10);
            ReadTalk();
            LobbyMenuTests.Click(upgrade + "InvenBG/Inven/EquipInfo/Scrollview/item index:0");
            Assert.Equal(SoldierUpTutorial.eTUTORIAL_6, tutorial.TutorialState);
            ReadTalk();

            // The evolution the guide shows (nothing sent): its result popup slides in, then the last talks; closing ends it.
            LobbyMenuTests.Click(upgrade + "Evolution/Button");
            World.Frames(300);
            Assert.Equal(SoldierUpTutorial.eTUTORIAL_8, tutorial.TutorialState);
            ReadTalk();
            LobbyMenuTests.Click("UI Root/Camera_2/Anchor-Center/SoldierUpgradeEndPopup/Body/Button");
            World.Frames(30);
            ReadTalk();
            Assert.Equal(SoldierUpTutorial.eTUTORIAL_10, tutorial.TutorialState);
            LobbyMenuTests.Click(upgrade + "TopBar/Btn_Close");
            World.Frames(30);
            Assert.Equal(SoldierUpTutorial.eEND_TUTORIAL, tutorial.TutorialState);
            Assert.Equal(16384L | 32768L, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & (16384L | 32768L));
            Assert.Empty(EngineLoop.Errors);
        }
    }
}
