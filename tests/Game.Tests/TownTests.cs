// The guild town's buildings: castle (gold donation, upgrade), puzzle, altar (guild skills), market and the
// gallon making popup. The town scene's own script opens the buildings (no file names it), so the tests open
// each building window by its class name as that script would.
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using GameServer;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class TownTests
{
    /// <summary>
    /// Builds a level 10 member row with the given position, donated gold and first altar skill.
    /// Town gives the player position 1 and the other member 0, and gives the player skill 1, which
    /// the altar test expects in slot 1.
    /// </summary>
    static SGuildMember Member(long pk, string nick, int position, int gold, int skill1 = 0) =>
        new SGuildMember { user_pk = pk, nickname = nick, level = 10, position = position, donategold = gold, skill_1 = skill1, leadersoldier_code = 1101 };

    /// <summary>A player (pk 7, master) of a level 6 guild whose buildings stand at the levels given, in the town.</summary>
    static void Town(int castle = 2, int market = 1, int temple = 5, int factory = 1, int gallon = 0, int drawCount = 0)
    {
        // Everything below is set before GuildTests.Enter, so the town scene is entered with the
        // tables, the player's gold and gallons, and the guild info answer already in place.
        GuildTests.Start();
        // The downloaded table's numbers: the puzzle's later draw price and the attendance reward thresholds.
        Lobby.Strings((2863, "100"), (2315, "1"), (2316, "5"), (2317, "10"));
        InvenWorld.SoldierRow(1101, 1);
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Five buildings, each with fifteen empty image names. The level rows run from 1 to 15.
        for (int building = 1; building <= 5; building++)
            tables.MemGuildBullingData[building] = new COther_GuildImage { Index = building, ImgName = new string[15] };
        for (int level = 1; level <= 15; level++)
        {
            // Worked numbers used later: at level 3, MaxMember is 20 + 3 * 2 = 26 and Upcost is
            // 10000 * 3 = 30000. These are the 26 members and the "30,000" cost in the upgrade
            // test.
            tables.MemGuildMaxMemberData[level] = new COther_GuildMaxMember { level = level, MaxMember = 20 + level * 2 };
            tables.MemGuildUpgradeData[level] = new COther_GuildAgitUpgrade { Buildinglevel = level, Upcost = 10000 * level };
            tables.MemGuildBonusGallonData[level] = new COther_GuildAddGallon { Level = level, MaxExp = 100 * level, Addper = level };
        }
        tables.MemGuildPuzzleData[1] = new COther_PuzzleReward { Index = 1, Texture = "puzzle", Name = { [(int)eStringType.en] = "Big box" } };
        // 5000 gold is the donation ceiling the castle test probes: 5001 is refused and 5000 is
        // sent.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 5000;
        CSingleton<CPlayerManager>.GetInst.PlayerGallon = gallon;
        SGuildMember me = Member(7, "me", 1, 500, 1);
        me.puzzle_draw_count = drawCount;
        // Guild gold 8000 is what the castle shows as "8,000", and max_member_count 24 is the
        // "/24" of the attendance window. The other member donated 900 against the player's 500,
        // so pk 3 heads the ranking at first.
        World.Answer(PACKET.C2G_GUILD_INFO_ACK, new C2G_GUILD_INFO_ACK
        {
            GuildInfo = new SGuildInfo { guild_pk = 5, name = "Wolves", level = 6, castle_level = castle, market_level = market, temple_level = temple, factory_level = factory, puzzle_reward = 1, donategold = 8000, max_member_count = 24 },
            MemberList = { me, Member(3, "other", 0, 900) },
        });
        GuildTests.Enter(eSceneID.Frame_Town_0);
    }

    /// <summary>
    /// Opens a window by its class name and fails the test at once if it didn't open. The window is
    /// returned so the caller can look up its child objects.
    /// </summary>
    static INGUIWin Open(string window, object data = null)
    {
        INGUIWinMgr.GetInst.OpenWindow(window, data);
        INGUIWin win = INGUIWinMgr.GetInst.FindWindow(window);
        Assert.True(win.MemOpen);
        return win;
    }

    /// <summary>
    /// Clicks a child object found by its path under the window's root. A wrong path makes
    /// transform.Find return null, and taking .gameObject from it throws.
    /// </summary>
    static void Click(INGUIWin win, string path) => UIEventListener.Click(win.MemWin.transform.Find(path).gameObject);

    /// <summary>
    /// Runs the showing popup's OK delegate with null arguments, as its OK button would. A popup
    /// with an OK delegate must be showing.
    /// </summary>
    static void Ok() => CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);

    /// <summary>
    /// Reads the current string table, so assertions compare with whatever text a key holds rather
    /// than a fixed string.
    /// </summary>
    static string Str(int key) => CSingleton<CStringManager>.GetInst.GetString(key);

    [Fact]
    public void DonationIsCheckedAndSentAndItsAnswerRanksTheCastle()
    {
        Town();
        Lobby.Scroll3("GuildTown_CastleUI", "Body/Scroll", typeof(CNGUITownGuildCastleBar));
        INGUIWin castle = Open("CNGUITownGuildCastle");
        Assert.StartsWith("Lv.2 ", Lobby.Text(castle, "Body/Name/Label"));
        Assert.Equal("8,000", Lobby.Text(castle, "Body/Info_3/Label_Gold"));
        // The ranking lists the biggest donor first.
        Assert.Equal(3, CSingleton<CGuildManager>.GetInst.MemGuildMemberList[0].MemUser_pk);

        Click(castle, "Body/Btn_Donation");
        INGUIWin give = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildCastleGivePopup");
        Assert.True(give.MemOpen);
        UIInput input = give.MemWin.transform.Find("Body/Money/BG").GetComponent<UIInput>();

        // Less than 1000, or more than the player holds, is refused before anything is sent.
        input.value = "999";
        Click(give, "Body/Btn_OK");
        Assert.Equal(Str(2035), GuildTests.PopupBody());
        input.value = "5001";
        Click(give, "Body/Btn_OK");
        Assert.Equal(Str(2036), GuildTests.PopupBody());
        Assert.False(Lobby.WasSent(PACKET.C2G_GUILD_GOLD_DONATE_REQ));

        input.value = "5000";
        Click(give, "Body/Btn_OK");
        Assert.Equal(5000, Lobby.Sent<C2G_GUILD_GOLD_DONATE_REQ>(PACKET.C2G_GUILD_GOLD_DONATE_REQ).Gold);
        // Once a donation is sent, the input field is emptied.
        Assert.Equal(string.Empty, input.value);

        // The answer sets the player's gold to Gold (0), the guild's gold to 13000 and the
        // player's donation to 5500. Since 5500 beats the other member's 900, pk 7 moves to the
        // top of the ranking.
        World.Answer(PACKET.C2G_GUILD_GOLD_DONATE_ACK, new C2G_GUILD_GOLD_DONATE_ACK { Gold = 0, GuildGold = 13000, MyDonateGold = 5500 });
        Assert.Equal(0, (int)CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Equal("13,000", Lobby.Text(castle, "Body/Info_3/Label_Gold"));
        Assert.Equal(7, CSingleton<CGuildManager>.GetInst.MemGuildMemberList[0].MemUser_pk);
    }

    [Fact]
    public void UpgradeIsSentForTheBuildingAndItsAnswerRaisesThatBuilding()
    {
        Town(castle: 2);
        Lobby.Scroll3("GuildTown_CastleUI", "Body/Scroll", typeof(CNGUITownGuildCastleBar));
        INGUIWin castle = Open("CNGUITownGuildCastle");
        CGuildManager guild = CSingleton<CGuildManager>.GetInst;

        // The guild holds 8000 gold: the level 3 castle (30000) is out of reach and its cover says so.
        Click(castle, "Body/Btn_Upgrade");
        INGUIWin up = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildCastleUpPopup");
        Assert.True(up.MemOpen);
        // The cost is the level 3 row's Upcost, 30000. With only 8000 guild gold the cover is
        // active, and clicking it shows the refusal text instead of sending.
        Assert.Equal("30,000", Lobby.Text(up, "Body/Cost/Label_Cost"));
        Assert.True(up.MemWin.transform.Find("Body/Btn_In/Cover").gameObject.activeSelf);
        Click(up, "Body/Btn_In/Cover");
        Assert.Equal(Str(2007), GuildTests.PopupBody());

        // With the gold, the confirmed upgrade names the castle (1).
        World.Answer(PACKET.C2G_GUILD_GOLD_DONATE_ACK, new C2G_GUILD_GOLD_DONATE_ACK { Gold = 0, GuildGold = 40000, MyDonateGold = 1000 });
        // The popup is closed and opened again through the castle button so it reads the new 40000
        // guild gold. After reopening, its cover is no longer active.
        INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildCastleUpPopup");
        Click(castle, "Body/Btn_Upgrade");
        Assert.False(up.MemWin.transform.Find("Body/Btn_In/Cover").gameObject.activeSelf);
        Click(up, "Body/Btn_In");
        // The upgrade request goes out only after the confirmation popup's OK.
        Ok();
        Assert.Equal(1, Lobby.Sent<C2G_GUILD_AGIT_UPGRADE_REQ>(PACKET.C2G_GUILD_AGIT_UPGRADE_REQ).Type);

        // The answer's Level, GuildGold and MaxMember overwrite the castle level, the guild gold
        // the castle window shows and the member cap.
        World.Answer(PACKET.C2G_GUILD_AGIT_UPGRADE_ACK, new C2G_GUILD_AGIT_UPGRADE_ACK { Type = 1, Level = 3, GuildGold = 10000, MaxMember = 26 });
        Assert.Equal(3, guild.MemGuildCastle.MemLevel);
        Assert.Equal(26, guild.MemGuildInfo.MemMax_member_count);
        Assert.Equal("10,000", Lobby.Text(castle, "Body/Info_3/Label_Gold"));

        // The other buildings answer under the numbers their popups send: market 2, altar 3, gallon factory 4.
        World.Answer(PACKET.C2G_GUILD_AGIT_UPGRADE_ACK, new C2G_GUILD_AGIT_UPGRADE_ACK { Type = 2, Level = 4, GuildGold = 9000 });
        World.Answer(PACKET.C2G_GUILD_AGIT_UPGRADE_ACK, new C2G_GUILD_AGIT_UPGRADE_ACK { Type = 3, Level = 6, GuildGold = 8000 });
        World.Answer(PACKET.C2G_GUILD_AGIT_UPGRADE_ACK, new C2G_GUILD_AGIT_UPGRADE_ACK { Type = 4, Level = 2, GuildGold = 7000 });
        // Each answer changes only the building its Type names. The castle stays at 3 while the
        // market, altar and gallon factory take 4, 6 and 2.
        Assert.Equal(new[] { 3, 4, 6, 2 }, new[] { guild.MemGuildCastle.MemLevel, guild.MemGuildMarket.MemLevel, guild.MemGuildTemple.MemLevel, guild.MemGuildGallonFactory.MemLevel });
    }

    /// <summary>Runs frames as the program's main loop does: the frame, the open windows, the engine.</summary>
    static void Tick(int frames)
    {
        // Unpaced frames run without waiting for real time. The finally block restores pacing even
        // if a frame throws, so later tests aren't left running unpaced.
        EngineLoop.Paced = false;
        try
        {
            for (int i = 0; i < frames; i++)
            {
                // Same order each frame: the frame manager, then the open windows, then one engine
                // frame.
                CSingleton<CFrameManager>.GetInst.UpdateFrame();
                INGUIWinMgr.GetInst.Update();
                World.Frames(1);
            }
        }
        finally
        {
            EngineLoop.Paced = true;
        }
    }

    [Fact]
    public void PuzzleDrawRevealsThePieceAfterItsEffectAndLaterDrawsCostGallons()
    {
        Town(gallon: 50);
        INGUIWin puzzle = Open("CNGUITownGuildPuzzle");
        Transform grid = puzzle.MemWin.transform.Find("Body/Reward/Grid");
        // With a draw count of 0, the price label shows the text of key 2034. After a draw it
        // shows the downloaded 2863 value, "100".
        Assert.Equal(Str(2034), Lobby.Text(puzzle, "Body/Btn_Donation/Gallon/Label"));

        Click(puzzle, "Body/Btn_Donation");
        Assert.True(Lobby.WasSent(PACKET.C2G_GUILD_PUZZLE_DRAW_REQ));

        // Piece 3 (counted from 1) is drawn: it stays on the board while the effect plays, then goes.
        World.Answer(PACKET.C2G_GUILD_PUZZLE_DRAW_ACK, new C2G_GUILD_PUZZLE_DRAW_ACK { Index = 3, RewardCode = 1 });
        // Index 3 counts from 1, so the reward code 1 lands in MemDraw[2].
        Assert.Equal(1, CSingleton<CGuildManager>.GetInst.MemGuildPuzzle.MemDraw[2]);
        // Two frames into the effect, the drawn piece still shows and the exit manager's close
        // flag is set. After 150 more frames the piece is hidden, the flag is cleared, and the
        // remains sprite is named after piece 3 while piece 4 still shows.
        Tick(2);
        Assert.True(grid.Find("3_Remains").gameObject.activeSelf);
        Assert.True(CSingleton<CExitManager>.GetInst.GetCloseFlag());
        Tick(150);
        Assert.False(grid.Find("3_Remains").gameObject.activeSelf);
        Assert.True(grid.Find("4_Remains").gameObject.activeSelf);
        Assert.Equal("GuildTown_Remains_Puzzle_3", puzzle.MemWin.transform.Find("Body/Info_2/Remains").GetComponent<UISprite>().spriteName);
        Assert.False(CSingleton<CExitManager>.GetInst.GetCloseFlag());

        // The next draw costs 100 gallons; with 50 the button is covered.
        Assert.Equal("100", Lobby.Text(puzzle, "Body/Btn_Donation/Gallon/Label"));
        // 50 gallons are short of the 100 price, so the cover is active.
        Assert.True(puzzle.MemWin.transform.Find("Body/Btn_Donation/Cover").gameObject.activeSelf);

        // A draw the server refuses for gallons says so.
        World.Answer(PACKET.C2G_GUILD_PUZZLE_DRAW_ACK, new C2G_GUILD_PUZZLE_DRAW_ACK { Result = (int)ERR_CODE.GUILD_GALLON_FAIL });
        Assert.Equal(Str(2130), GuildTests.PopupBody());
    }

    [Fact]
    public void AltarSkillsArePickedIntoOpenSlotsAndTheAnswerKeepsThem()
    {
        Town(temple: 5);
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Three skills with codes 701 to 703, in row 0 at columns 0 to 2, all unlocked from level
        // 1. Their icons are 41 to 43 and their English texts are "skill 1" to "skill 3". The
        // player's skill 1 therefore shows icon 41 in slot 1.
        for (int i = 1; i <= 3; i++)
        {
            tables.MemGuildSkillData.Add(new COther_GuildSkillLevel { Index = i, Code = 700 + i, Pos = new[] { 0, i - 1 }, UnlockLevel = 1 });
            tables.MemPasSkillData[(uint)(700 + i)] = new CPasSkillData { SkillCode = (uint)(700 + i), SkillIcon = 40 + i, SkillInfo = { [(int)eStringType.en] = "skill " + i } };
        }
        INGUIWin altar = Open("CNGUITownGuildAltar");
        // Temple level 5 opens two of the four slots; slot 1 holds the player's skill 1.
        Assert.False(altar.MemWin.transform.Find("Body/SkillList/Grid_Slot/02_SkillSlot/Img_Slot/Lock").gameObject.activeSelf);
        Assert.True(altar.MemWin.transform.Find("Body/SkillList/Grid_Slot/03_SkillSlot/Img_Slot/Lock").gameObject.activeSelf);
        Assert.Equal(41, altar.MemWin.transform.Find("Body/SkillList/Grid_Slot/01_SkillSlot").GetComponent<UITexture>().sellectTextureNum);

        // Skill 2 goes into the free slot.
        Click(altar, "Body/SkillList/Grid_Skill/02_SkillSlot");
        INGUIWin info = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildAltarSkillInfoPopup");
        Assert.True(info.MemOpen);
        // OK puts skill 2 into the first free slot, slot 2, which shows icon 42. The info label
        // then lists each slotted skill's text followed by a newline.
        Click(info, "Body/Btn_OK");
        Assert.Equal(42, altar.MemWin.transform.Find("Body/SkillList/Grid_Slot/02_SkillSlot").GetComponent<UITexture>().sellectTextureNum);
        Assert.Equal("skill 1\nskill 2\n", Lobby.Text(altar, "Body/Info_2/Label_NextPeople"));

        // Both open slots are full: skill 3 can't be picked.
        Click(altar, "Body/SkillList/Grid_Skill/03_SkillSlot");
        // With both open slots filled, the third skill's OK button is covered.
        Assert.True(info.MemWin.transform.Find("Body/Btn_OK/Cover").gameObject.activeSelf);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAltarSkillInfoPopup");

        // The request is sent only after the confirmation. It carries one skill index per slot,
        // with 0 for the two locked slots. The answer's list becomes the player's skills, so skill
        // 2 reads 2.
        Click(altar, "Body/Btn_Donation");
        Ok();
        Assert.Equal(new List<int> { 1, 2, 0, 0 }, Lobby.Sent<C2G_GUILD_SKILL_EQUIP_REQ>(PACKET.C2G_GUILD_SKILL_EQUIP_REQ).Skill);
        World.Answer(PACKET.C2G_GUILD_SKILL_EQUIP_ACK, new C2G_GUILD_SKILL_EQUIP_ACK { Skill = { 1, 2, 0, 0 } });
        Assert.Equal(2, CSingleton<CGuildManager>.GetInst.MemMyInfo.MemSkill_2);
    }

    [Fact]
    public void TheStatusBarsAttendanceIsSentAndItsAnswerOpensTheAttendanceWithTheCount()
    {
        Town();
        // The attendance button sits on the status bar under Camera_3, not in a town window, so it
        // is reached through GameObject.Find.
        UIEventListener.Click(GameObject.Find("UI Root/Camera_3").transform.Find("Anchor-TopLeft/Btn_Attendancecheck").gameObject);
        Assert.True(Lobby.WasSent(PACKET.C2G_GUILD_AGIT_ATTENDANCE_REQ));

        // The answer sets the player's attendance flag and the guild level to 7, and it opens the
        // attendance window itself.
        World.Answer(PACKET.C2G_GUILD_AGIT_ATTENDANCE_ACK, new C2G_GUILD_AGIT_ATTENDANCE_ACK { GuildExp = 340, GuildLevel = 7 });
        CGuildManager guild = CSingleton<CGuildManager>.GetInst;
        Assert.True(guild.MemMyInfo.MemAttendance);
        Assert.Equal(7, guild.MemGuildInfo.MemLevel);
        INGUIWin attendance = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildAttendance");
        Assert.True(attendance.MemOpen);
        // One of the guild's 24 places came today: the first extra reward (from 1) is reached, the next (5) not.
        Assert.Equal("1/24", Lobby.Text(attendance, "Body/Info_People/Label_People"));
        Assert.True(attendance.MemWin.transform.Find("Body/Info_PlusReward/Reward_01/ClearLine").gameObject.activeSelf);
        Assert.False(attendance.MemWin.transform.Find("Body/Info_PlusReward/Reward_02/ClearLine").gameObject.activeSelf);

        // Already there today: the server says so and nothing changes.
        INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAttendance");
        // A failed answer leaves the closed window closed and shows a popup instead.
        World.Answer(PACKET.C2G_GUILD_AGIT_ATTENDANCE_ACK, new C2G_GUILD_AGIT_ATTENDANCE_ACK { Result = (int)ERR_CODE.GUILD_INFO_FAIL });
        Assert.False(attendance.MemOpen);
        Assert.NotNull(GuildTests.PopupBody());
    }

    /// <summary>
    /// A market row with the given index, gallon cost and unlocking market level, named "good n" in
    /// English with an empty text.
    /// </summary>
    static COther_GuildMarket Good(int index, int cost, int unlock) =>
        new COther_GuildMarket { ShopIndex = index, CostValue = cost, UnlockLevel = unlock, Name = { [(int)eStringType.en] = "good " + index }, Text = { [(int)eStringType.en] = "" } };

    [Fact]
    public void MarketBuysWhatTheLevelAndGallonsAllow()
    {
        // With market level 2 and 300 gallons: good 11 (200) is affordable, good 12 (500) is too
        // dear, and good 13 unlocks at level 3 so it shows a cover. All three rows are still
        // listed.
        Town(market: 2, gallon: 300);
        CSingleton<COtherXMLParser>.GetInst.MemGuildMarketData.AddRange(new[] { Good(11, 200, 1), Good(12, 500, 1), Good(13, 100, 3) });
        Lobby.Scroll3("GuildTown_MarketUI", "Body/Scroll", typeof(CNGUITownGuildMarketBar));
        INGUIWin market = Open("CNGUITownGuildMarket");
        List<CNGUITownGuildMarketBar> rows = GuildTests.Rows<CNGUITownGuildMarketBar>(market, "Body/Scroll");
        Assert.Equal(3, rows.Count);
        // Finds a row by its name label. If no row matches, Find returns null and .gameObject
        // throws.
        GameObject Row(string name) => rows.Find(r => r.transform.Find("Name/Label").GetComponent<UILabel>().text == name).gameObject;
        Assert.True(Row("good 13").transform.Find("Cover").gameObject.activeSelf);

        // Locked at market level 3, and too dear: refused in place.
        UIEventListener.Click(Row("good 13").transform.Find("BG").gameObject);
        Assert.Contains("Lv.3", GuildTests.PopupBody());
        UIEventListener.Click(Row("good 12").transform.Find("BG").gameObject);
        Assert.Equal(Str(2018), GuildTests.PopupBody());
        Assert.False(Lobby.WasSent(PACKET.C2G_GUILD_MARKET_BUY_REQ));

        UIEventListener.Click(Row("good 11").transform.Find("BG").gameObject);
        Ok();
        Assert.Equal(11, Lobby.Sent<C2G_GUILD_MARKET_BUY_REQ>(PACKET.C2G_GUILD_MARKET_BUY_REQ).Index);
        // The answer's Coin becomes the player's gallon count.
        World.Answer(PACKET.C2G_GUILD_MARKET_BUY_ACK, new C2G_GUILD_MARKET_BUY_ACK { Coin = 100 });
        Assert.Equal(100, CSingleton<CPlayerManager>.GetInst.PlayerGallon);
    }

    [Fact]
    public void GallonMakingSendsThePickedSoldiersAndTheirAnswerTakesThemAway()
    {
        Town(gallon: 10);
        CSoldierDataManager soldiers = CSingleton<CSoldierDataManager>.GetInst;
        foreach (long pk in new long[] { 41, 42 })
            soldiers.MemSoldierData[pk] = new CSoldierDataBase { MemServerId = pk, MemMercenaryBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(1101), MemLevel = 3 };
        Lobby.Scroll3("GuildTown_MakeListUI_Popup", "Body/Scroll_Soldier", typeof(CNGUITownGuildMakeGallonSoldierBar));
        Lobby.Scroll3("GuildTown_MakeListUI_Popup", "Body/Scroll_Item", typeof(CNGUITownGuildMakeGallonItemBar));
        INGUIWin make = Open("CNGUITownGuildMakeGallon");

        // Nothing picked: nothing to send.
        Click(make, "Body/Btn_Make");
        Assert.False(Lobby.WasSent(PACKET.C2G_GUILD_COIN_MAKE_REQ));

        // The soldier list: a tap (press and release) picks a soldier, OK hands the picks back.
        Click(make, "Body/Btn_Soldier");
        INGUIWin list = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildMakeListPopup");
        Assert.True(list.MemOpen);
        List<CNGUITownGuildMakeGallonSoldierBar> rows = GuildTests.Rows<CNGUITownGuildMakeGallonSoldierBar>(list, "Body/Scroll_Soldier");
        Assert.Equal(2, rows.Count);
        GameObject first = rows.Find(r => r.Mempk_ == 42).gameObject;
        // The count label changes only after a frame has run, hence the Tick before reading it.
        UIEventListener.Click(first);
        Tick(1);
        Assert.Equal("1/5", Lobby.Text(list, "Body/Label/Label_number"));
        Click(list, "Body/Btn_Ok");
        // OK closes the list and hands the pick to the make window, whose label shows the same
        // count.
        Assert.False(list.MemOpen);
        Assert.Equal("1/5", Lobby.Text(make, "Body/Btn_Soldier/Label_number"));

        Click(make, "Body/Btn_Make");
        C2G_GUILD_COIN_MAKE_REQ req = Lobby.Sent<C2G_GUILD_COIN_MAKE_REQ>(PACKET.C2G_GUILD_COIN_MAKE_REQ);
        Assert.Equal(new List<long> { 42 }, req.SoldierPK);
        Assert.Empty(req.ItemPK);

        // The answer sets the gallons to Coin and the guild level to Level, and it removes each
        // soldier in SoldierPK from the soldier data. The make window's count then falls back to
        // "0/5".
        World.Answer(PACKET.C2G_GUILD_COIN_MAKE_ACK, new C2G_GUILD_COIN_MAKE_ACK { Coin = 70, Exp = 30, Level = 7, SoldierPK = { 42 } });
        Assert.Equal(70, CSingleton<CPlayerManager>.GetInst.PlayerGallon);
        Assert.Equal(7, CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel);
        Assert.False(soldiers.MemSoldierData.ContainsKey(42));
        Assert.Equal("0/5", Lobby.Text(make, "Body/Btn_Soldier/Label_number"));
    }

    [Fact]
    public void TheFactoryMakesTheRareItemOfThePickedKindAndShowsWhatItMade()
    {
        Town();
        // The item table is read from the data folder's ItemData.bytes so the bag's item code
        // 11001 has a row to be listed and made from.
        CSingleton<COtherXMLParser>.GetInst.LoadItemData(new System.IO.BinaryReader(System.IO.File.OpenRead(System.IO.Path.Combine(World.DataFolder(), "Resources", "XLS", "ItemData.bytes"))));
        CItemInventoryDataMgr bag = CSingleton<CItemInventoryDataMgr>.GetInst;
        bag.AddItemList(new List<SItemData> { new SItemData { item_pk = 900, item_code = 11001 } });
        Lobby.Scroll3("GuildTown_FactoryUI", "Body/Scroll_Item", typeof(CNGUITownGuildFactoryItemBar));
        Lobby.Scroll3("GuildTown_FactoryUI", "Body/Scroll_SkillBook", typeof(CNGUITownGuildFactorySkillBookBar));
        INGUIWin factory = Open("CNGUITownGuildFactory");

        // Nothing picked: nothing to send; the picked armour makes the rare armour (make type 1).
        Click(factory, "Body/Btn_Make");
        Assert.False(Lobby.WasSent(PACKET.C2G_ITEM_PRODUCE_REQ));
        // Assert.Single demands exactly one row in the item list, the one bag item, 900.
        UIEventListener.Click(Assert.Single(GuildTests.Rows<CNGUITownGuildFactoryItemBar>(factory, "Body/Scroll_Item")).gameObject);
        Click(factory, "Body/Btn_Make");
        C2G_ITEM_PRODUCE_REQ req = Lobby.Sent<C2G_ITEM_PRODUCE_REQ>(PACKET.C2G_ITEM_PRODUCE_REQ);
        // The request carries the rare armour make type and the picked item's pk as the first
        // material.
        Assert.Equal(new long[] { (int)eRareItemType.eRareArmor, 900 }, new long[] { req.ProduceType, req.MaterialItemPK1 });

        // The answer: the armour used up, the made one shown in the popup, the gold the server left.
        World.Answer(PACKET.C2G_ITEM_PRODUCE_ACK, new C2G_ITEM_PRODUCE_ACK { NewItem = new SItemData { item_pk = 901, item_code = 11002 }, ChangeMoney = 4000, DeleteItemDataList = { 900 } });
        INGUIWin popup = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildFactoryPopup");
        Assert.True(popup.MemOpen);
        // The popup's text begins with a color tag followed by the made item's code, 11002.
        Assert.StartsWith("[FFCE81]11002", Lobby.Text(popup, "Body/Skill_Info/Label_Info"));
        Assert.Equal(4000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        // DeleteItemDataList removes 900 from the bag, and ChangeMoney replaces the player's gold.
        Assert.False(bag.SearchItem(900));
    }

    [Fact]
    public void TheStandInServersMarketSellsItsGoodsForTheGallonsMadeIntoTheMailbox()
    {
        // Requests go straight into an in-process game state through ServerWorld.Ack, with no
        // client or network.
        GameState state = ServerWorld.State();
        Session me = ServerWorld.User(state, "me");
        GuildTests.Found(state, me, "Wolves");
        C2G_GUILD_MARKET_BUY_REQ first = new C2G_GUILD_MARKET_BUY_REQ { Index = 1 };

        // No gallons yet; eleven level-1 soldiers melted make 110, and their 110 guild exp level the guild to 12.
        Assert.Equal((int)ERR_CODE.GUILD_GALLON_FAIL, ServerWorld.Ack<C2G_GUILD_MARKET_BUY_ACK>(state, me, PACKET.C2G_GUILD_MARKET_BUY_REQ, first).Result);
        C2G_GUILD_COIN_MAKE_REQ melt = new C2G_GUILD_COIN_MAKE_REQ();
        melt.SoldierPK.AddRange(ServerWorld.Summon(state, me, 1001));
        C2G_GUILD_COIN_MAKE_ACK made = ServerWorld.Ack<C2G_GUILD_COIN_MAKE_ACK>(state, me, PACKET.C2G_GUILD_COIN_MAKE_REQ, melt);
        Assert.Equal(new[] { 11 * GameState.SoldierGallon, 12 }, new[] { made.Coin, made.Level });

        // Good 1 (100 gallons) is paid and its mail reward waits in the mailbox; good 3 needs the market at level 2.
        int mails = ServerWorld.Ack<C2G_MAILBOX_LOAD_ACK>(state, me, PACKET.C2G_MAILBOX_LOAD_REQ, new C2G_MAILBOX_LOAD_REQ()).Mail.Count;
        // 110 gallons less good 1's 100 leaves 10.
        Assert.Equal(10, ServerWorld.Ack<C2G_GUILD_MARKET_BUY_ACK>(state, me, PACKET.C2G_GUILD_MARKET_BUY_REQ, first).Coin);
        List<SMailBox> box = ServerWorld.Ack<C2G_MAILBOX_LOAD_ACK>(state, me, PACKET.C2G_MAILBOX_LOAD_REQ, new C2G_MAILBOX_LOAD_REQ()).Mail;
        Assert.Equal(mails + 1, box.Count);
        Assert.Equal(1, box[box.Count - 1].reward_code);
        Assert.Equal((int)ERR_CODE.GUILD_LEVEL_FAIL, ServerWorld.Ack<C2G_GUILD_MARKET_BUY_ACK>(state, me, PACKET.C2G_GUILD_MARKET_BUY_REQ, new C2G_GUILD_MARKET_BUY_REQ { Index = 3 }).Result);
        // The next log in's user data carries the gallons left.
        Assert.Equal(10, ServerWorld.Ack<C2G_USER_DATA_ACK1>(state, me, PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ()).UserData.gallon);
    }


    [Fact]
    public void TheStandInServerKeepsTheGuildsGoldAttendanceAndBuildings()
    {
        // The host runs on a real port. The finally block stops it and clears the assets variable
        // even when an assertion fails.
        GameHost host = GuildTests.Server();
        try
        {
            // The player's account and the guild it masters, made by the requests that make them.
            Session me = new Session();
            // The account and user are made by handing serialized requests straight to the host's
            // state before the client connects.
            host.State.Handle(me, PACKET.C2G_ACCOUNT_LOGIN_REQ, ProtoLoader.SerializeProtoObject(new C2G_ACCOUNT_LOGIN_REQ { Account = "me" }));
            host.State.Handle(me, PACKET.C2G_USER_CREATE_REQ, ProtoLoader.SerializeProtoObject(new C2G_USER_CREATE_REQ { NickName = "me" }));
            GuildTests.Found(host.State, me, "Wolves");

            // The client starts against the host's port. The chat window and its three scroll
            // lists are made before the log in, which waits until the player's nick reads "me".
            GuildTests.Start(0, host.Port);
            foreach (string list in new[] { "Chatting/Scroll View", "Chatting/Scroll View_Normal", "Chatting/Scroll View_Guild" })
                GuildTests.Scroll("ChatWin", list);
            INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
            GuildTests.LogIn(() => CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick == "me");
            CGuildManager guild = CSingleton<CGuildManager>.GetInst;
            CSingleton<ServerManager>.GetInst.SendGetGuildInfo();
            GuildTests.Until(() => guild.HaveGuild());
            // Gold is read once the guild info has arrived, so the donation's change is measured
            // from it.
            int gold = (int)CSingleton<CPlayerManager>.GetInst.PlayerGold;

            // Gold given: the player's goes down, the guild's up.
            CSingleton<ServerManager>.GetInst.SendGuildGiveGold(3000);
            GuildTests.Until(() => guild.MemGuildInfo.MemDonategold == 3000);
            Assert.Equal(gold - 3000, (int)CSingleton<CPlayerManager>.GetInst.PlayerGold);
            Assert.Equal(3000, guild.GetGuildMemegerData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk).MemDonategold);

            // Attendance counts once a day.
            CSingleton<ServerManager>.GetInst.SendGuildAttendance();
            GuildTests.Until(() => guild.MemMyInfo.MemAttendance);
            Assert.Equal(GameState.AttendanceExp, guild.MemGuildInfo.MemExp);
            // The second attendance on the same day brings a popup, and the guild exp stays at one
            // attendance's worth.
            CSingleton<ServerManager>.GetInst.SendGuildAttendance();
            GuildTests.Until(() => GuildTests.PopupBody() != null);
            Assert.Equal(GameState.AttendanceExp, guild.MemGuildInfo.MemExp);

            // The attendance's exp reaches level 2 of the guild level table, which lets the castle rise
            // to 2: refused while the guild's gold is short of its upgrade row's cost, then done, the
            // castle holding the members of its row.
            Assert.Equal(2, guild.MemGuildInfo.MemLevel);
            // The earlier popup is closed first. Otherwise PopupBody would already be non-null,
            // and the wait below would end before the refusal arrives.
            CSingleton<CPopupManager>.GetInst.ClosePopup();
            CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(1);
            GuildTests.Until(() => GuildTests.PopupBody() != null);
            Assert.Equal(1, guild.MemGuildCastle.MemLevel);
            Assert.Equal(3000, guild.MemGuildInfo.MemDonategold);
            CSingleton<CPopupManager>.GetInst.ClosePopup();
            // 20000 more gold goes to the player before the 20000 donation, which takes the guild
            // from 3000 to 23000.
            CSingleton<ServerManager>.GetInst.SendShowMeTheGold(20000);
            CSingleton<ServerManager>.GetInst.SendGuildGiveGold(20000);
            GuildTests.Until(() => guild.MemGuildInfo.MemDonategold == 23000);
            CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(1);
            GuildTests.Until(() => guild.MemGuildCastle.MemLevel == 2);
            // The level 2 upgrade takes 20000 of the 23000, leaving 3000. The member cap becomes
            // 32.
            Assert.Equal(3000, guild.MemGuildInfo.MemDonategold);
            Assert.Equal(32, guild.MemGuildInfo.MemMax_member_count);

            // A level past the guild's own is refused.
            CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(1);
            GuildTests.Until(() => GuildTests.PopupBody() != null);
            Assert.Equal(2, guild.MemGuildCastle.MemLevel);
        }
        finally
        {
            host.Stop();
            Environment.SetEnvironmentVariable(Resources.AssetsVariable, null);
        }
    }
}
