/*
 * Tests the lobby's global skill window. Tables fills the parser with a small passive tree and
 * trait list, Open sets up a level 10 player with a given skill row and point count and opens the
 * window, and the icon helpers find nodes by their hierarchy paths. Each test clicks icons and the
 * shared detail popup's button and checks what was or was not sent. It then feeds a scripted ack
 * and checks the parser, the manager and the labels. The last test reads the shipped table files
 * instead of Tables.
 */
using System.IO;
using Common;
using ServerNet.MsSql;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public class GlobalSkillTests
{
    /// <summary>
    /// The skill tables as they load: four passive pages (7 attack and 5 defence nodes each, ids page*1000 +
    /// group*100 + pos, tier 1 for the first two of a group), and 16 trait skills (4 types of 4, ids 1-16).
    /// </summary>
    static void Tables()
    {
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        for (int page = 0; page < 4; page++)
            for (int group = 0; group < 2; group++)
                for (int pos = 1; pos <= (group == 0 ? 7 : 5); pos++)
                {
                    // Example: page 0, group 0, pos 1 gives 1001; page 3, group 1, pos 5 gives
                    // 4105.
                    uint id = (uint)((page + 1) * 1000 + group * 100 + pos);
                    // Tier depends only on pos, so each group has two tier 1 nodes and the rest at
                    // tier 3.
                    CGlobalSkillTree node = new CGlobalSkillTree { ID = id, Pos = pos, Type = page, PassiveType = group, Tier = pos <= 2 ? 1 : 3, MaxLevel = 3 };
                    for (uint level = 1; level <= 3; level++)
                    {
                        // Each level has its own code, the id times ten plus the level: node 1001
                        // uses 10011 to 10013.
                        uint code = id * 10 + level;
                        node.SkillCode.Add(code);
                        CPasSkillData skill = new CPasSkillData { SkillCode = code };
                        // All ten name and info slots are filled, so every index the window reads
                        // has text.
                        for (int l = 0; l < 10; l++) { skill.SkillName[l] = "Passive " + id; skill.SkillInfo[l] = "Level " + level; }
                        tables.MemPasSkillData[code] = skill;
                    }
                    tables.MemGlobalSkillTreeData.Add(node);
                }
        for (int type = 0; type < 4; type++)
            for (int pos = 1; pos <= 4; pos++)
            {
                // Ids run 1 to 16 (type 2, pos 3 is 11), and each trait's active skill code is
                // 9000 plus its id.
                uint id = (uint)(type * 4 + pos);
                // UnlockGlod 5000 is the price the trait test tries with 4999 and then 8000 gold.
                tables.MemGlobalSkillData.Add(new CGlobalSkillData { ID = id, Pos = pos, Type = type, Code = 9000 + id, UnlockGlod = 5000 });
                CActSkillData act = new CActSkillData { Code = 9000 + id };
                for (int l = 0; l < 10; l++) act.SkillName[l] = "Trait " + id;
                tables.MemActSkillData[9000 + id] = act;
            }
    }

    /// <summary>The lobby's global skill window, opened, for a level 10 player with the row and points given.</summary>
    static CNGUIGlobalSkillWin Open(CTblGlobalSkill row, int points)
    {
        Lobby.Start();
        Tables();
        // The lock marks the tests check are judged against this level.
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 10;
        CSingleton<CGlobalSkillManager>.GetInst.SetData(row, points);
        // The generic popup is made first so that the notices the tests expect have a window.
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        CNGUIGlobalSkillWin win = INGUIWinFactory.Create<CNGUIGlobalSkillWin>("GlobalSkillUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGlobalSkillWin");
        Assert.True(win.MemOpen);
        return win;
    }

    static GameObject PassiveIcon(INGUIWin win, int page, int group, int pos)
    {
        // Page and group are the numbers in the path. Type_01/Skill_01/IconSkill_01 sends node
        // 1001, so the path counts pages and groups from 1 where ids count them from 0.
        return win.MemWin.transform.FindChild("Type_Passive/Type_0" + page + "/Skill_0" + group + "/IconSkill_0" + pos).gameObject;
    }

    static GameObject TraitIcon(INGUIWin win, int page, int type, int pos)
    {
        // Page 1 is the trait panel's first page; clicking Tap1 switches to page 2, where the
        // destiny choice is made.
        return win.MemWin.transform.FindChild("Type_Trait/Type_0" + page + "/Grid/0" + type + "_Skill/IconSkill_0" + pos).gameObject;
    }

    static INGUIWin Popup()
    {
        // This is the detail popup a skill icon opens; its Body/Button carries out the action.
        return INGUIWinMgr.GetInst.FindWindow("CNGUIGlobalSkillPopup");
    }

    static GameObject PopupButton()
    {
        return Popup().MemWin.transform.FindChild("Body/Button").gameObject;
    }

    [Fact]
    public void PassiveSkillLevelsUpWithAPointAndTheAnswerShowsTheNewLevel()
    {
        // The row's codenum field carries the node id, so this sets node 1001 to level 1.
        CTblGlobalSkill row = new CTblGlobalSkill { codenum1001 = 1 };
        CNGUIGlobalSkillWin win = Open(row, 2);
        Assert.Equal("2", Lobby.Text(win, "Type_Passive/SkillRe/SkillPoint_Text"));
        Assert.Equal("Lv.1", PassiveIcon(win, 1, 1, 1).transform.FindChild("Label").GetComponent<UILabel>().text);
        // Tier 3 needs level 25: locked for a level 10 player; tier 1 is open.
        Assert.False(PassiveIcon(win, 1, 1, 1).transform.FindChild("Lock_Img").gameObject.activeSelf);
        Assert.True(PassiveIcon(win, 1, 1, 3).transform.FindChild("Lock_Img").gameObject.activeSelf);

        UIEventListener.Click(PassiveIcon(win, 1, 1, 1));
        Assert.True(Popup().MemOpen);
        Assert.Equal("1", Lobby.Text(Popup(), "Body/Name/Type_1/Label_Value"));
        // One click both closes the popup and sends the invest request for node 1001.
        UIEventListener.Click(PopupButton());
        Assert.False(Popup().MemOpen);
        Assert.Equal(1001, Lobby.Sent<C2G_GLOBALSKILL_INVEST_REQ>(PACKET.C2G_GLOBALSKILL_INVEST_REQ).SkillCode);

        // The ack carries the new row and point count; both reach the parser's level, the point
        // label and the icon.
        World.Answer(PACKET.C2G_GLOBALSKILL_INVEST_ACK, new C2G_GLOBALSKILL_INVEST_ACK { GlobalSkill = new CTblGlobalSkill { codenum1001 = 2 }, GlobalSkillPoint = 1 });
        Assert.Equal(2, CSingleton<COtherXMLParser>.GetInst.GetGlobalPassiveData(1001).level);
        Assert.Equal("1", Lobby.Text(win, "Type_Passive/SkillRe/SkillPoint_Text"));
        Assert.Equal("Lv.2", PassiveIcon(win, 1, 1, 1).transform.FindChild("Label").GetComponent<UILabel>().text);
    }

    [Fact]
    public void LockedOrPointlessPassiveSkillsSendNothing()
    {
        // An empty row and zero points: every node is at level 0 and there is nothing to spend.
        CNGUIGlobalSkillWin win = Open(new CTblGlobalSkill(), 0);
        // A locked node's button only closes the popup.
        UIEventListener.Click(PassiveIcon(win, 1, 1, 3));
        UIEventListener.Click(PopupButton());
        Assert.False(Popup().MemOpen);
        // No notice is left open either.
        Assert.False(CSingleton<CPopupManager>.GetInst.popupopen);
        // An open node with no point left shows the notice instead of asking the server.
        UIEventListener.Click(PassiveIcon(win, 1, 1, 1));
        UIEventListener.Click(PopupButton());
        Assert.False(Lobby.WasSent(PACKET.C2G_GLOBALSKILL_INVEST_REQ));
        Assert.True(CSingleton<CPopupManager>.GetInst.popupopen);
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(868), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);
    }

    [Fact]
    public void TraitSkillIsUnlockedWithGoldEquippedAndSavedOnClose()
    {
        // Trait 1's achievement is done (state 1); no trait is unlocked yet.
        CNGUIGlobalSkillWin win = Open(new CTblGlobalSkill { codenum1 = 1 }, 0);
        UIEventListener.Click(win.MemWin.transform.FindChild("Tap_Trait").gameObject);
        Assert.True(win.MemWin.transform.FindChild("Type_Trait").gameObject.activeSelf);

        // Too little gold: the gold shop suggestion, no request.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 4999;
        UIEventListener.Click(TraitIcon(win, 1, 1, 1));
        UIEventListener.Click(PopupButton());
        // 4999 is one gold short of UnlockGlod 5000.
        Assert.False(Lobby.WasSent(PACKET.C2G_GLOBALSKILL_UNLOCKED_REQ));
        Assert.True(CSingleton<CPopupManager>.GetInst.popupopen);

        CSingleton<CPlayerManager>.GetInst.PlayerGold = 8000;
        UIEventListener.Click(TraitIcon(win, 1, 1, 1));
        UIEventListener.Click(PopupButton());
        // The unlock request carries the trait id 1, not its active skill code 9001.
        Assert.Equal(1, Lobby.Sent<C2G_GLOBALSKILL_UNLOCKED_REQ>(PACKET.C2G_GLOBALSKILL_UNLOCKED_REQ).SkillCode);
        World.Answer(PACKET.C2G_GLOBALSKILL_UNLOCKED_ACK, new C2G_GLOBALSKILL_UNLOCKED_ACK { GlobalSkill = new CTblGlobalSkill { codenum1 = 2 }, ChangeGold = 3000 });
        // The ack's ChangeGold becomes the player's gold: 8000 turns into 3000 rather than
        // dropping by 3000.
        Assert.Equal(3000, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.False(TraitIcon(win, 1, 1, 1).transform.FindChild("Lock_Img").gameObject.activeSelf);

        // Closing with an empty slot while a trait is owned is refused with a notice.
        UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_X").gameObject);
        Assert.False(Lobby.WasSent(PACKET.C2G_GLOBALSKILL_CHOISE_REQ));
        Assert.Equal(CSingleton<CStringManager>.GetInst.GetString(869), CSingleton<CPopupManager>.GetInst.GetPopupData().MemBody);

        // Equip it on both pages (normal and destiny), then close: the set is sent, the answer closes the window.
        UIEventListener.Click(TraitIcon(win, 1, 1, 1));
        UIEventListener.Click(PopupButton());
        // The Check mark shows the trait is equipped on the normal page.
        Assert.True(TraitIcon(win, 1, 1, 1).transform.FindChild("Check").gameObject.activeSelf);
        UIEventListener.Click(win.MemWin.transform.FindChild("Type_Trait/Grid/Tap1").gameObject);
        UIEventListener.Click(TraitIcon(win, 2, 1, 1));
        UIEventListener.Click(PopupButton());
        // Slots 0 and 2 hold the normal and destiny picks, the two trait 1 choices made above.
        Assert.Equal(new uint[] { 1, 0, 1, 0 }, CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill);

        UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_X").gameObject);
        C2G_GLOBALSKILL_CHOISE_REQ sent = Lobby.Sent<C2G_GLOBALSKILL_CHOISE_REQ>(PACKET.C2G_GLOBALSKILL_CHOISE_REQ);
        Assert.Equal(1, sent.NormalPressSkill1);
        Assert.Equal(1, sent.DestinyPressSkill1);
        // Only the CHOISE ack closes the window; the click on Btn_X just sent the request.
        World.Answer(PACKET.C2G_GLOBALSKILL_CHOISE_ACK, new C2G_GLOBALSKILL_CHOISE_ACK { GlobalSkill = new CTblGlobalSkill { codenum1 = 2, normal_pressskill1 = 1, destiny_pressskill1 = 1 } });
        Assert.False(win.MemOpen);
    }

    [Fact]
    public void ResetIsConfirmedFirstAndItsAnswerGivesThePointsBack()
    {
        CNGUIGlobalSkillWin win = Open(new CTblGlobalSkill { codenum1001 = 3, codenum1002 = 2 }, 0);
        // The reset button only asks for confirmation.
        UIEventListener.Click(win.MemWin.transform.FindChild("Type_Passive/SkillRe/Button").gameObject);
        Assert.False(Lobby.WasSent(PACKET.C2G_GLOBALSKILL_RESET_REQ));
        // Invoking the popup's OK delegate with null arguments acts as the OK click.
        CSingleton<CPopupManager>.GetInst.GetPopupData().MemOkdelegate(null, null);
        Assert.True(Lobby.WasSent(PACKET.C2G_GLOBALSKILL_RESET_REQ));

        // The ack's empty row sets node 1001 back to level 0, and the five returned points show on
        // the label.
        World.Answer(PACKET.C2G_GLOBALSKILL_RESET_ACK, new C2G_GLOBALSKILL_RESET_ACK { GlobalSkill = new CTblGlobalSkill(), GlobalSkillPoint = 5 });
        Assert.Equal(0, CSingleton<COtherXMLParser>.GetInst.GetGlobalPassiveData(1001).level);
        Assert.Equal("5", Lobby.Text(win, "Type_Passive/SkillRe/SkillPoint_Text"));

        // An error answer shows its popup and keeps the points.
        World.Answer(PACKET.C2G_GLOBALSKILL_RESET_ACK, new C2G_GLOBALSKILL_RESET_ACK { Result = (int)ERR_CODE.NO_DATA });
        // The points stay at the 5 that the previous ack set.
        Assert.Equal(5, CSingleton<CGlobalSkillManager>.GetInst.MemSkillPoint);
        Assert.True(CSingleton<CPopupManager>.GetInst.popupopen);
    }

    [Fact]
    public void TheShippedTablesFillEveryPassiveAndTraitSlotOfTheWindow()
    {
        Lobby.Start();
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        // Tables are read from the data folder's Resources/XLS .bytes files with the game's own
        // loaders.
        BinaryReader Table(string name) => new BinaryReader(File.OpenRead(Path.Combine(World.DataFolder(), "Resources", "XLS", name + ".bytes")));
        tables.LoadPasSkillData(Table("PasSkillData"));
        tables.LoadActSkillData(Table("ActSkillData"));
        tables.LoadGlobalSkillData(Table("GlobalSkillData"));
        tables.LoadGlobalSkillTreeData(Table("GlobalSkillTreeData"));
        CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level = 10;
        // Node 2003 at level 2, trait 5 in state 2, and one point.
        CSingleton<CGlobalSkillManager>.GetInst.SetData(new CTblGlobalSkill { codenum2003 = 2, codenum5 = 2 }, 1);
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        CNGUIGlobalSkillWin win = INGUIWinFactory.Create<CNGUIGlobalSkillWin>("GlobalSkillUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGlobalSkillWin");
        Assert.True(win.MemOpen);
        // Type_02/Skill_01/IconSkill_03 is node 2003, which matches the row above.
        Assert.Equal("Lv.2", PassiveIcon(win, 2, 1, 3).transform.FindChild("Label").GetComponent<UILabel>().text);
        // Tier 1 (the first two of a group) opens at level 5; tier 2 at 15.
        Assert.False(PassiveIcon(win, 2, 1, 2).transform.FindChild("Lock_Img").gameObject.activeSelf);
        Assert.True(PassiveIcon(win, 2, 1, 3).transform.FindChild("Lock_Img").gameObject.activeSelf);
        // Trait 5 costs 5000 gold in the shipped table.
        Assert.Equal(5000, tables.GetGlobalSkillData(5).UnlockGlod);
        // Four pages of 12 nodes each, as in Tables.
        Assert.Equal(4 * 12, tables.MemGlobalSkillTreeData.Count);
    }
}
