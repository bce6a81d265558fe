/*
 * Fills the MemStrings table with English display text and a font size for every slot from 0 to
 * 1721. It does this in one method that writes each index in ascending order. Many entries are not
 * whole sentences: a lone colour tag, a suffix that starts with a space or "%", or a text that
 * ends in a colon. These only read correctly when joined with a number or name and with their
 * neighbouring slots. The MemStrings array is the only state involved; it must already be
 * allocated, and nothing here reads it back. Each call overwrites every slot it touches, so the
 * most recent call decides what the table holds.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the game's on-screen text. Every entry is read by a fixed numeric index, so callers
/// elsewhere depend on each slot keeping its meaning.
/// </summary>
public partial class CStringManager : CSingleton<CStringManager>
{
    /// <summary>
    /// Fills MemStrings from index 0 to 1721 with an English text and a font size for each entry.
    /// MemStrings must already exist with at least 1722 slots; a shorter array throws
    /// IndexOutOfRangeException partway through and leaves the later entries unset. Calling it
    /// again replaces every entry, so whatever was loaded before is overwritten. Bracketed
    /// six-digit hex tags such as [FFF5E6] change the text colour from that point on, and the
    /// second argument is the font size. Sizes here range from 16 up to 160.
    /// </summary>
    public void StringSettingTh()
    {
        // Indices are positional keys, not list order. Inserting or removing a line without
        // keeping its number shifts nothing, but renumbering an entry breaks every caller that
        // reads that slot.
        MemStrings[0] = new _stStringValue("Enhance", 34);
        // An empty text still takes its slot and keeps a font size. Leave such entries in place so
        // the indices after them do not move.
        MemStrings[1] = new _stStringValue("", 34);
        // Slots 1 to 6 are all empty strings at size 34. The first real hint after the heading at
        // 0 is slot 7, and any screen that reads 1 to 6 receives an empty text with a size-34
        // setting.
        MemStrings[2] = new _stStringValue("", 34);
        MemStrings[3] = new _stStringValue("", 34);
        MemStrings[4] = new _stStringValue("", 34);
        MemStrings[5] = new _stStringValue("", 34);
        MemStrings[6] = new _stStringValue("", 34);
        // Color markup is applied from each tag onward. The first tag sets the base colour, and
        // the [FF7D42] tag highlights the words up to the next [FFF5E6], which switches back.
        MemStrings[7] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]ally to enhance[FFF5E6].", 30);
        // The font size differs from the neighbouring slot entries (34 here, 30 at 19 and 21), so
        // an entry's size is chosen per screen rather than per kind of message.
        MemStrings[8] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]enhance material[FFF5E6].", 34);
        // This evolve hint follows the same shape as 7 and 8. It opens with the base tag,
        // highlights the key words, then returns to the base tag just before the full stop, so the
        // full stop is drawn in the base colour rather than the highlight. Slots 7 to 13 go
        // through enhance, evolve, combine and transcend, giving an "ally" hint and a "material"
        // hint for each.
        MemStrings[9] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]ally to evolve[FFF5E6].", 30);
        MemStrings[10] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]evolve material[FFF5E6].", 30);
        MemStrings[11] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]ally to combine[FFF5E6].", 30);
        MemStrings[12] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]ally to transcend[FFF5E6].", 30);
        MemStrings[13] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]material ally[FFF5E6].", 34);
        // Slots 14 to 17 are single-line battle prompts. They open with one base tag and never
        // switch colour, so each whole prompt takes that one colour. Their sizes differ (30, 34,
        // 34, 31), so text moved between these slots does not keep its size.
        MemStrings[14] = new _stStringValue("[FFF5E6]Tap the Normal Attack icon.", 30);
        MemStrings[15] = new _stStringValue("[FFF5E6]Tap the Skill icon.", 34);
        MemStrings[16] = new _stStringValue("[FFF5E6]Tap the Summon Friend icon.", 34);
        MemStrings[17] = new _stStringValue("[FFF5E6]Tap the Auto-Battle Mode icon.", 31);
        // The typographic apostrophe (’) is used here and in many other entries, while a few
        // entries use the plain ASCII quote. The chosen font must contain both characters.
        MemStrings[18] = new _stStringValue("[FEDBA5]Let’s select which equipment to equip. Follow the finger and tap the [ff7d42]Equipment Icon[FEDBA5].", 34);
        // From here to 44 the entries are settings and account labels that all use size 34. A
        // label that needs another size has to get its own slot, because changing one size here
        // does not affect the others.
        MemStrings[19] = new _stStringValue("Game Version", 34);
        MemStrings[20] = new _stStringValue("Nickname", 34);
        MemStrings[21] = new _stStringValue("User Level", 34);
        MemStrings[22] = new _stStringValue("Unique ID", 34);
        MemStrings[23] = new _stStringValue("Customer Center", 34);
        MemStrings[24] = new _stStringValue("Official Forum", 34);
        MemStrings[25] = new _stStringValue("Log Out", 34);
        MemStrings[26] = new _stStringValue("Log In", 34);
        MemStrings[27] = new _stStringValue("Quit Game", 34);
        MemStrings[28] = new _stStringValue("User Info", 34);
        MemStrings[29] = new _stStringValue("Settings", 34);
        MemStrings[30] = new _stStringValue("Background Settings", 34);
        MemStrings[31] = new _stStringValue("BGM", 34);
        MemStrings[32] = new _stStringValue("SFX", 34);
        MemStrings[33] = new _stStringValue("Push", 34);
        MemStrings[34] = new _stStringValue("Display", 34);
        MemStrings[35] = new _stStringValue("Graphics", 34);
        // On and Off at 36 and 37 form a two-state pair, and High, Med and Low at 38 to 40 form a
        // three-step scale. Any caller that picks one of them by adding an offset to the first
        // index (for example 38 + 1 for Med) relies on these slots staying next to each other in
        // this order.
        MemStrings[36] = new _stStringValue("On", 34);
        MemStrings[37] = new _stStringValue("Off", 34);
        MemStrings[38] = new _stStringValue("High", 34);
        MemStrings[39] = new _stStringValue("Med", 34);
        MemStrings[40] = new _stStringValue("Low", 34);
        MemStrings[41] = new _stStringValue("Copy", 34);
        MemStrings[42] = new _stStringValue("Notice", 34);
        // "Copied." stores its own full stop, while the nearby label "Copy" has none. The
        // punctuation belongs to the stored text and is not added when it is shown.
        MemStrings[43] = new _stStringValue("Copied.", 34);
        MemStrings[44] = new _stStringValue("OK", 34);
        // The font size is larger than the standard 34 because these are headings. Reducing it
        // changes the layout of the screen that reads this slot.
        MemStrings[45] = new _stStringValue("Summon Friend", 18);
        // Embedded "\n" characters force line breaks. The text relies on them instead of automatic
        // wrapping, so rewording may need the breaks moved.
        MemStrings[46] = new _stStringValue("[FEDBA5]Congratulations!  \nYour player level has increased. \nI’ve given you [ff7d42]5 Keys[FEDBA5] as a gift. Always continue to improve yourself!", 34);
        MemStrings[47] = new _stStringValue("[FEDBA5]This [FF7D42]button[FEDBA5] shows allies’ battle \ndispositions during auto-battle.", 30);
        MemStrings[48] = new _stStringValue("[FEDBA5]You can also [FF7D42]tap[FEDBA5] this button \nto [FF7D42]change[FEDBA5] the auto-battle mode.", 30);
        MemStrings[49] = new _stStringValue("[FF7D42]Skill Mode[FEDBA5] is a disposition where \nskills are the preferred method of attack.", 30);
        // Unlike 47 to 49, this hint has no highlight tag and no line break, and it uses size 34.
        // The whole sentence takes the single [FEDBA5] colour.
        MemStrings[50] = new _stStringValue("[FEDBA5]The blue-highlighted ally will perform the action.", 34);
        MemStrings[51] = new _stStringValue("Vibration", 34);
        MemStrings[52] = new _stStringValue("Camera Effect", 34);
        MemStrings[53] = new _stStringValue("Cut-In Effect", 34);
        MemStrings[54] = new _stStringValue("Continue", 34);
        // The same word appears at several indices with different sizes (for example "Enhance" at
        // 0, 67, 145, 212, 392 and 1037). Each copy belongs to a different screen, so change the
        // copy you need rather than merging them.
        MemStrings[55] = new _stStringValue("Settings", 34);
        // "Exit" here and "Settings" at 55 repeat words that appear earlier. They are kept as
        // their own slots beside the menu names that follow at sizes 36 to 40, so changing the
        // earlier copies does not change these.
        MemStrings[56] = new _stStringValue("Exit", 34);
        // "Dungeon" is the largest menu name at size 40, while Fortress through Daily Dungeon use
        // 36. Slot 64 holds a name rather than a menu label and goes back to 34.
        MemStrings[57] = new _stStringValue("Dungeon", 40);
        MemStrings[58] = new _stStringValue("Fortress", 36);
        MemStrings[59] = new _stStringValue("Arena", 36);
        MemStrings[60] = new _stStringValue("Destiny Tower", 36);
        MemStrings[61] = new _stStringValue("Ally Grow", 36);
        MemStrings[62] = new _stStringValue("Team", 36);
        MemStrings[63] = new _stStringValue("Daily Dungeon", 36);
        MemStrings[64] = new _stStringValue("Dorothy", 34);
        MemStrings[65] = new _stStringValue("Start Battle", 34);
        MemStrings[66] = new _stStringValue("Equipment", 30);
        // Slots 67 to 70 are four growth labels at size 24. Slot 68 stacks two words with "\n", so
        // it shows Evolve above Awaken. The same four labels appear again at 392 to 395 (size 34)
        // and 396 to 399 (size 26), each copy with its own size.
        MemStrings[67] = new _stStringValue("Enhance", 24);
        MemStrings[68] = new _stStringValue("Evolve\nAwaken", 24);
        // The trailing space is part of the text. The caller appends a value directly after it.
        MemStrings[69] = new _stStringValue("Combine", 24);
        MemStrings[70] = new _stStringValue("Transcend", 24);
        // An empty slot at size 34 between the growth labels and the purchase labels. It keeps 72
        // onward at their indices.
        MemStrings[71] = new _stStringValue("", 34);
        // The label ends at the colon with no trailing space. Anything appended directly after it
        // sits right against the colon unless the joining code adds a space.
        MemStrings[72] = new _stStringValue("Monthly Purchase:", 34);
        // The leading space separates this word from a number the caller puts in front of it.
        MemStrings[73] = new _stStringValue("Premium", 36);
        // Slots 74 to 78 name the currencies and summon types at a shared size of 36. "Premium" at
        // 73 uses the same size and sits just before them.
        MemStrings[74] = new _stStringValue("Summon", 36);
        MemStrings[75] = new _stStringValue("Entry Keys", 36);
        MemStrings[76] = new _stStringValue("Gold", 36);
        MemStrings[77] = new _stStringValue("Honor Points", 36);
        MemStrings[78] = new _stStringValue("Carats", 36);
        // "Premium IV" at size 60 is one of the larger fixed labels. The roman numeral is part of
        // the stored text, not a number added later.
        MemStrings[79] = new _stStringValue("Premium IV", 60);
        MemStrings[80] = new _stStringValue("Limited Sales Event", 44);
        // "Purchase " ends with one space. A word or amount appended after it is separated by
        // exactly that space, so "Purchase " + "Gold" gives "Purchase Gold".
        MemStrings[81] = new _stStringValue("Purchase ", 44);
        // The small size of 21 suits a two-line notice. Longer wording may overflow its box at the
        // same size.
        MemStrings[82] = new _stStringValue("If the product is not used after purchase, you may cancel your subscription within 7 days.\nAfter 7 days, you will only be refunded for the unused portion (minus fees).", 21);
        MemStrings[83] = new _stStringValue("VIP", 42);
        // The label ends at the colon with no space. Appending 1500 directly gives "Required
        // points for next VIP Level:1500", so any gap has to come from the joining code.
        MemStrings[84] = new _stStringValue("Required points for next VIP Level:", 42);
        // " Grade" starts with a space so that it can follow a number: 3 + " Grade" gives "3
        // Grade".
        MemStrings[85] = new _stStringValue(" Grade", 32);
        MemStrings[86] = new _stStringValue("Shop", 36);
        MemStrings[87] = new _stStringValue("Tap the wooden totem to summon an ally.", 40);
        MemStrings[88] = new _stStringValue("Selecting the icon will summon an item.", 36);
        // Single-letter unit entries such as "d", "h", "m" and "s" are appended right after a
        // number. For example, 3 followed by this entry shows "3d".
        MemStrings[89] = new _stStringValue("Summon Again", 22);
        // Two "\n" characters split this tutorial text into three rows. The single base tag at the
        // start colours the whole text, because no highlight tag is used.
        MemStrings[90] = new _stStringValue("[FFF5E6]You’ve got such a cool name! \nLet’s start working on all these quests!\nFollow the finger and tap the Quest icon.", 34);
        // The trailing spaces are deliberate padding. The caller places the day number after them,
        // so trimming them moves that number.
        MemStrings[91] = new _stStringValue("Re-Use Time", 32);
        // This is kept small (20) because it is shown as a badge beside other text.
        MemStrings[92] = new _stStringValue("Turn(s)", 32);
        // Basic ATK, Basic DEF and Basic HP at 93 to 95 share size 32 and read as one three-row
        // group. Slot 96 ("Team", 34) is not part of that group.
        MemStrings[93] = new _stStringValue("Basic ATK", 32);
        MemStrings[94] = new _stStringValue("Basic DEF", 32);
        MemStrings[95] = new _stStringValue("Basic HP", 32);
        MemStrings[96] = new _stStringValue("Team", 34);
        MemStrings[97] = new _stStringValue("[FFF5E6]Tap an [FF7D42]empty slot[FFF5E6] to deploy the Siege Weapon.", 32);
        MemStrings[98] = new _stStringValue("The siege weapon will be deployed when you press the [FF7D42]Equip[FFF5E6] button.", 32);
        MemStrings[99] = new _stStringValue("You can quickly deploy formations using [FF7D42]Auto-Deploy[FFF5E6].", 32);
        MemStrings[100] = new _stStringValue("Attendance Rewards", 37);
        // A single "d" at the large size 50 sits among the attendance entries 100 to 103. With a
        // number placed directly in front, 7 gives "7d"; the letter has no spaces around it.
        MemStrings[101] = new _stStringValue("d", 50);
        // The "\n" after "for" splits this notice into two lines at size 22. Longer wording needs
        // the break moved to keep both lines balanced.
        MemStrings[102] = new _stStringValue("Additional rewards are given for\n7 consecutive days of attendance!", 22);
        // After "Day" the stored text has a run of trailing spaces at size 24. These spaces are
        // part of the string, so trimming it changes where anything drawn after it ends up.
        MemStrings[103] = new _stStringValue("Day           ", 24);
        // "2x" at size 20 and "VIP." at size 16 are among the smallest entries. Size 16 is the
        // lowest used anywhere in this table.
        MemStrings[104] = new _stStringValue("2x", 20);
        MemStrings[105] = new _stStringValue("VIP.", 16);
        // "Team " ends with a space, so a number appended after it reads with one gap: "Team " +
        // "2" gives "Team 2".
        MemStrings[106] = new _stStringValue("Team ", 36);
        MemStrings[107] = new _stStringValue("Enhance Equipment", 36);
        MemStrings[108] = new _stStringValue("Equipment Upgrade", 36);
        MemStrings[109] = new _stStringValue("Ally", 30);
        MemStrings[110] = new _stStringValue("Equipment", 30);
        MemStrings[111] = new _stStringValue("Attack Type", 36);
        MemStrings[112] = new _stStringValue("Defense Type", 36);
        MemStrings[113] = new _stStringValue("Support Type", 36);
        MemStrings[114] = new _stStringValue("Balance Type", 36);
        MemStrings[115] = new _stStringValue("No Type", 36);
        // Slots 116 to 119 are stat labels at size 26. Slots 122 to 124 repeat ATK, DEF and HP at
        // size 30 but have no Resist, so the two sets do not line up slot for slot past HP.
        MemStrings[116] = new _stStringValue("ATK", 26);
        MemStrings[117] = new _stStringValue("DEF", 26);
        MemStrings[118] = new _stStringValue("HP", 26);
        MemStrings[119] = new _stStringValue("Resist", 26);
        // Active and Passive at 120 and 121 are a two-entry pair at size 24. Other pairs of the
        // same words exist at 252 and 253, at 343 and 344, and at 1030 and 1031, each with its own
        // size.
        MemStrings[120] = new _stStringValue("Active", 24);
        MemStrings[121] = new _stStringValue("Passive", 24);
        MemStrings[122] = new _stStringValue("ATK", 30);
        MemStrings[123] = new _stStringValue("DEF", 30);
        MemStrings[124] = new _stStringValue("HP", 30);
        // Slots 125 to 142 are equipment option names that all use size 26. The resist group from
        // 131 to 139 has nine entries, starting with Blind Resist and ending with Terror Resist.
        MemStrings[125] = new _stStringValue("Accuracy Rate", 26);
        MemStrings[126] = new _stStringValue("Critical Rate", 26);
        MemStrings[127] = new _stStringValue("Critical ATK", 26);
        MemStrings[128] = new _stStringValue("Evasion Rate", 26);
        MemStrings[129] = new _stStringValue("Counter Rate", 26);
        MemStrings[130] = new _stStringValue("Cooldown Decrease Rate", 26);
        MemStrings[131] = new _stStringValue("Blind Resist", 26);
        MemStrings[132] = new _stStringValue("Freeze Resist", 26);
        MemStrings[133] = new _stStringValue("Burn Resist", 26);
        MemStrings[134] = new _stStringValue("Silence Resist", 26);
        MemStrings[135] = new _stStringValue("Bind Resist", 26);
        MemStrings[136] = new _stStringValue("Bleed Resist", 26);
        MemStrings[137] = new _stStringValue("Stun Resist", 26);
        MemStrings[138] = new _stStringValue("Poison Resist", 26);
        MemStrings[139] = new _stStringValue("Terror Resist", 26);
        MemStrings[140] = new _stStringValue("Fixed Protection Price Increase", 26);
        MemStrings[141] = new _stStringValue("Abnormal Status Resist", 26);
        MemStrings[142] = new _stStringValue("Wrong Item Option", 26);
        // "(Normal)" here and "(Rare)" at 144 already include their parentheses. They can be
        // appended after a name without adding more punctuation.
        MemStrings[143] = new _stStringValue("(Normal)", 26);
        // The colour tag opens the line and the text ends with "+". The caller appends the amount,
        // so 150 shows as "Honor Points +150" in the tag colour.
        MemStrings[144] = new _stStringValue("(Rare)", 26);
        // Slots 145 to 150 are action-button labels at size 28, in the order Enhance, Equip, Undo,
        // Sell, OK, Upgrade.
        MemStrings[145] = new _stStringValue("Enhance", 28);
        // This works like 156. A Gold amount of 500 shows as "Gold +500".
        MemStrings[146] = new _stStringValue("Equip", 28);
        MemStrings[147] = new _stStringValue("Undo", 28);
        MemStrings[148] = new _stStringValue("Sell", 28);
        MemStrings[149] = new _stStringValue("OK", 28);
        MemStrings[150] = new _stStringValue("Upgrade", 28);
        // Slots 151 to 154 are four sort-key labels that share size 30, each ending in "Sequence".
        MemStrings[151] = new _stStringValue("Grade Sequence", 30);
        MemStrings[152] = new _stStringValue("Level Sequence", 30);
        MemStrings[153] = new _stStringValue("Recent Use Sequence", 30);
        MemStrings[154] = new _stStringValue("Job Sequence", 30);
        // "Lv." ends with a dot and no space. A level appended directly gives "Lv.12".
        MemStrings[155] = new _stStringValue("Lv.", 40);
        // Slots 156, 158 and 159 all open with the same [FFCC00] tag, so these three acquisition
        // lines share one colour. Slot 157 between them has no tag.
        MemStrings[156] = new _stStringValue("[FFCC00]Honor Points +", 40);
        MemStrings[157] = new _stStringValue("Acquired", 40);
        MemStrings[158] = new _stStringValue("[FFCC00]Gold +", 40);
        // The trailing space before the value is part of the text. It combines with the unit
        // entries at 172 to 176, for example "Last Login: " + 2 + "d".
        MemStrings[159] = new _stStringValue("[FFCC00]Relic Box Acquired", 40);
        // "Friends" appears at 160 (size 25), 162 (size 36) and 276 (size 30). Each is a separate
        // slot, so changing one spelling leaves the other two as they are.
        MemStrings[160] = new _stStringValue("Friends", 25);
        // This unit is paired with 172. Both "h ago" and "h" exist so the caller can show hours
        // either alone or as the last unit of the time.
        MemStrings[161] = new _stStringValue("You may only remove up to 10 friends per day.", 22);
        MemStrings[162] = new _stStringValue("Friends", 36);
        MemStrings[163] = new _stStringValue("Recommended", 36);
        // This text is complete and is shown as a whole for the shortest interval, so no number is
        // placed in front of it.
        MemStrings[164] = new _stStringValue("Waiting", 36);
        // "Game" at 165 starts a second row of tabs at size 32. That row repeats "Recommended" and
        // "Waiting" from 163 and 164, which use size 36.
        MemStrings[165] = new _stStringValue("Game", 32);
        MemStrings[166] = new _stStringValue("Recommended", 32);
        MemStrings[167] = new _stStringValue("Waiting", 32);
        MemStrings[168] = new _stStringValue("Search for friends.", 26);
        MemStrings[169] = new _stStringValue("Refresh", 26);
        MemStrings[170] = new _stStringValue("Queue", 25);
        // The compact d, h, m and s units at size 20 belong to a timer. 1 day, 4 hours would read
        // "1d4h" when the caller joins them without spaces.
        MemStrings[171] = new _stStringValue("Last Login: ", 24);
        // "Last Login: " at 171 ends with a colon and a space. The units from here to 176 use the
        // same size 24. Joining 171, "2" and 173 gives "Last Login: 2h ago". Slots 172 and 174 are
        // bare letters for use where "ago" is not wanted.
        MemStrings[172] = new _stStringValue("d", 24);
        MemStrings[173] = new _stStringValue("h ago", 24);
        MemStrings[174] = new _stStringValue("h", 24);
        MemStrings[175] = new _stStringValue("m ago", 24);
        // "1 m ago" already contains its number. It is a complete phrase, and putting another
        // number in front of it would show two numbers.
        MemStrings[176] = new _stStringValue("1 m ago", 24);
        // Friend-list actions from here to 181 share size 26: Approve, Visit, Reject, Add, Remove.
        MemStrings[177] = new _stStringValue("Approve", 26);
        MemStrings[178] = new _stStringValue("Visit", 26);
        MemStrings[179] = new _stStringValue("Reject", 26);
        MemStrings[180] = new _stStringValue("Add", 26);
        MemStrings[181] = new _stStringValue("Remove", 26);
        // "Send Honor Points" uses size 20, the same size as the timer units at 183 to 186 that
        // follow it.
        MemStrings[182] = new _stStringValue("Send Honor Points", 20);
        MemStrings[183] = new _stStringValue("d", 20);
        MemStrings[184] = new _stStringValue("h", 20);
        MemStrings[185] = new _stStringValue("m", 20);
        MemStrings[186] = new _stStringValue("s", 20);
        // "All allies'" ends with a straight apostrophe and no space. Appending a buff name
        // directly gives "All allies'Vertical Buff", so the joining code has to add the space.
        MemStrings[187] = new _stStringValue("All allies'", 26);
        MemStrings[188] = new _stStringValue("Vertical Buff", 26);
        MemStrings[189] = new _stStringValue("Horizontal Buff", 26);
        // Battle-prep headings from here to 194 share size 36. The arena and siege versions each
        // name their mode in the text.
        MemStrings[190] = new _stStringValue("Battle Prep", 36);
        MemStrings[191] = new _stStringValue("Arena Battle Prep", 36);
        MemStrings[192] = new _stStringValue("Siege Battle Prep", 36);
        MemStrings[193] = new _stStringValue("Siege Defense", 36);
        // 206 to 208 repeat 187 to 189 at size 30 for a second screen. The texts are the same but
        // the sizes differ, so keep both sets.
        MemStrings[194] = new _stStringValue("Arena Defense", 36);
        // Slots 195 to 202 are eight stat names at size 26. The same eight appear in the same
        // order at 213 to 220 (size 26) and 221 to 228 (size 22): Counter, ATK Speed, ATK, DEF,
        // Evasion, HP, Skill Cooldown, Critical Rate. Reading a stat by its offset inside a block
        // works the same way in all three blocks only while that order is the same.
        MemStrings[195] = new _stStringValue("Counter", 26);
        MemStrings[196] = new _stStringValue("ATK Speed", 26);
        MemStrings[197] = new _stStringValue("ATK", 26);
        MemStrings[198] = new _stStringValue("DEF", 26);
        MemStrings[199] = new _stStringValue("Evasion", 26);
        MemStrings[200] = new _stStringValue("HP", 26);
        // This block repeats the stat labels at 195 to 202 and again at 221 to 228 in sizes 26 and
        // 22. Each block is read by a different layout.
        MemStrings[201] = new _stStringValue("Skill Cooldown", 26);
        MemStrings[202] = new _stStringValue("Critical Rate", 26);
        // Formation names from here to 205 are at size 36. The same three names appear at 229 to
        // 231 (size 32) and 404 to 406 (size 30), always in the order Attack, Defense, Balance.
        MemStrings[203] = new _stStringValue("Attack", 36);
        MemStrings[204] = new _stStringValue("Defense", 36);
        MemStrings[205] = new _stStringValue("Balance", 36);
        // Slots 206 to 208 list Horizontal Buff before Vertical Buff, which is the reverse of 188
        // and 189. Using the same offset in both blocks gives the other buff.
        MemStrings[206] = new _stStringValue("All allies'", 30);
        MemStrings[207] = new _stStringValue("Horizontal Buff", 30);
        MemStrings[208] = new _stStringValue("Vertical Buff", 30);
        // The questions at 209 to 211 differ only in the formation name. Each highlights "enhance"
        // and returns to the base tag before "the", and they follow the Attack, Defense, Balance
        // order of 203 to 205.
        MemStrings[209] = new _stStringValue("[FFF5E6]Would you like to [FF7D42]enhance[FFF5E6] the Attack?", 32);
        MemStrings[210] = new _stStringValue("[FFF5E6]Would you like to [FF7D42]enhance[FFF5E6] the Defense?", 32);
        MemStrings[211] = new _stStringValue("[FFF5E6]Would you like to [FF7D42]enhance[FFF5E6] the Balance?", 32);
        MemStrings[212] = new _stStringValue("Enhance", 32);
        MemStrings[213] = new _stStringValue("Counter", 26);
        MemStrings[214] = new _stStringValue("ATK Speed", 26);
        MemStrings[215] = new _stStringValue("ATK", 26);
        MemStrings[216] = new _stStringValue("DEF", 26);
        MemStrings[217] = new _stStringValue("Evasion", 26);
        MemStrings[218] = new _stStringValue("HP", 26);
        MemStrings[219] = new _stStringValue("Skill Cooldown", 26);
        MemStrings[220] = new _stStringValue("Critical Rate", 26);
        // The entries from 233 to 237 alternate between "Start Battle" and "Deployment Complete".
        // The caller picks the index by state, so the pairs must not be reordered.
        MemStrings[221] = new _stStringValue("Counter", 22);
        MemStrings[222] = new _stStringValue("ATK Speed", 22);
        MemStrings[223] = new _stStringValue("ATK", 22);
        MemStrings[224] = new _stStringValue("DEF", 22);
        MemStrings[225] = new _stStringValue("Evasion", 22);
        MemStrings[226] = new _stStringValue("HP", 22);
        MemStrings[227] = new _stStringValue("Skill Cooldown", 22);
        MemStrings[228] = new _stStringValue("Critical Rate", 22);
        MemStrings[229] = new _stStringValue("Attack", 32);
        MemStrings[230] = new _stStringValue("Defense", 32);
        MemStrings[231] = new _stStringValue("Balance", 32);
        // "Auto-Deploy" at size 22 is a small button label, unlike the size-48 banners that follow
        // it.
        MemStrings[232] = new _stStringValue("Auto-Deploy", 22);
        // Five size-48 banners from here to 237 alternate between two texts. Even offsets from 233
        // hold "Start Battle" and odd offsets hold "Deployment Complete", and the run ends on
        // "Start Battle" at 237.
        MemStrings[233] = new _stStringValue("Start Battle", 48);
        MemStrings[234] = new _stStringValue("Deployment Complete", 48);
        MemStrings[235] = new _stStringValue("Start Battle", 48);
        MemStrings[236] = new _stStringValue("Deployment Complete", 48);
        MemStrings[237] = new _stStringValue("Start Battle", 48);
        // "Undo" is stored twice, at 238 and 239, with the same text and size. Each slot can be
        // edited separately.
        MemStrings[238] = new _stStringValue("Undo", 25);
        MemStrings[239] = new _stStringValue("Undo", 25);
        // The type labels from here to 245 include their parentheses. The same six appear at 281
        // to 286, also at size 28. In both blocks Balance comes before Support, which is the
        // opposite of 113 and 114.
        MemStrings[240] = new _stStringValue("(Attack Type)", 28);
        MemStrings[241] = new _stStringValue("(Defense Type)", 28);
        MemStrings[242] = new _stStringValue("(Balance Type)", 28);
        MemStrings[243] = new _stStringValue("(Support Type)", 28);
        MemStrings[244] = new _stStringValue("(Aegis Weapon)", 28);
        MemStrings[245] = new _stStringValue("(Siege Weapon)", 28);
        // Level, ATK, DEF, HP and Resist at 246 to 250 form a five-row stat column at size 26. The
        // equipped-equipment label follows at size 18.
        MemStrings[246] = new _stStringValue("Level", 26);
        MemStrings[247] = new _stStringValue("ATK", 26);
        MemStrings[248] = new _stStringValue("DEF", 26);
        MemStrings[249] = new _stStringValue("HP", 26);
        MemStrings[250] = new _stStringValue("Resist", 26);
        // The two-line label at size 18 has to fit a small button.
        MemStrings[251] = new _stStringValue("Equipped\nEquipment", 18);
        // Active and Passive at size 22 follow the two-line equipment label. They are the
        // skill-kind labels for the same panel.
        MemStrings[252] = new _stStringValue("Active", 22);
        MemStrings[253] = new _stStringValue("Passive", 22);
        // Loading phrases 254 to 258 each end with a full stop at size 26. Slot 259 is an empty
        // slot at the same size, so any code that picks one of 254 to 259 by range can get an
        // empty text.
        MemStrings[254] = new _stStringValue("Drawing energy from the Moon.", 26);
        MemStrings[255] = new _stStringValue("Seeking where the Mana flows.", 26);
        MemStrings[256] = new _stStringValue("Preparing to depart on an adventure.", 26);
        MemStrings[257] = new _stStringValue("Driving out Brawns around Lobby.", 26);
        MemStrings[258] = new _stStringValue("Gathering dispersed allies.", 26);
        MemStrings[259] = new _stStringValue("", 26);
        MemStrings[260] = new _stStringValue("Lobby", 32);
        MemStrings[261] = new _stStringValue("Boss Territory", 25);
        // The difficulty names from here to 264 use size 60 and act as large headings. The same
        // names appear at 294 to 296 at size 28, and 266 to 268 put "Difficulty - " in front of
        // them.
        MemStrings[262] = new _stStringValue("Easy", 60);
        MemStrings[263] = new _stStringValue("Normal", 60);
        MemStrings[264] = new _stStringValue("Hard", 60);
        MemStrings[265] = new _stStringValue("Dungeon Info", 30);
        // Each difficulty line carries its own opening tag ([83C55A], [E58229], [E74A30]) instead
        // of using a shared base tag. The whole line takes the colour its tag sets.
        MemStrings[266] = new _stStringValue("[83C55A]Difficulty - Easy", 28);
        MemStrings[267] = new _stStringValue("[E58229]Difficulty - Normal", 28);
        MemStrings[268] = new _stStringValue("[E74A30]Difficulty - Hard", 28);
        MemStrings[269] = new _stStringValue("Reward Info", 30);
        MemStrings[270] = new _stStringValue("Enter Now", 30);
        MemStrings[271] = new _stStringValue("Battle Prep", 30);
        MemStrings[272] = new _stStringValue("Quest", 31);
        MemStrings[273] = new _stStringValue("Mercenary Troops", 36);
        // An empty slot at size 32 between "Mercenary Troops" and "Ally Support". It keeps the
        // indices around it in place.
        MemStrings[274] = new _stStringValue("", 32);
        MemStrings[275] = new _stStringValue("Ally Support", 40);
        // This is the first half of a concatenated line. It leaves the [B5FF62] colour open so
        // that the percentage appended next is shown in that colour. 288 + "10" + 289 gives "All
        // allies’ 10% Increase", with "Increase" switched back to [FFF5E6].
        MemStrings[276] = new _stStringValue("Friends", 30);
        // This begins with "%" so that it directly follows the number placed after 288.
        MemStrings[277] = new _stStringValue("(", 30);
        // "(" at 277 and ")" at 278 wrap a value placed between them, so 277 + "3" + 278 gives
        // "(3)". Both use size 30.
        MemStrings[278] = new _stStringValue(")", 30);
        MemStrings[279] = new _stStringValue("Select", 32);
        MemStrings[280] = new _stStringValue("Undo", 32);
        MemStrings[281] = new _stStringValue("(Attack Type)", 28);
        MemStrings[282] = new _stStringValue("(Defense Type)", 28);
        MemStrings[283] = new _stStringValue("(Balance Type)", 28);
        MemStrings[284] = new _stStringValue("(Support Type)", 28);
        // A floor suffix appended to a number, so 12 shows as "12F".
        MemStrings[285] = new _stStringValue("(Aegis Weapon)", 28);
        MemStrings[286] = new _stStringValue("(Siege Weapon)", 28);
        MemStrings[287] = new _stStringValue("Location", 32);
        // The space after "allies’" comes before the [B5FF62] tag, so that space keeps the
        // [FFF5E6] colour. Only the number and the "%" that opens 289 switch colour, because 289
        // puts its own [FFF5E6] tag after "% ".
        MemStrings[288] = new _stStringValue("[FFF5E6]All allies’ [B5FF62]", 28);
        MemStrings[289] = new _stStringValue("% [FFF5E6]Increase", 28);
        MemStrings[290] = new _stStringValue("Destiny Tower", 36);
        MemStrings[291] = new _stStringValue("Reward Info", 30);
        MemStrings[292] = new _stStringValue("Monster Info", 30);
        // "Enter Tower" at size 54 is a large button label, well above the size-36 heading at 290.
        MemStrings[293] = new _stStringValue("Enter Tower", 54);
        MemStrings[294] = new _stStringValue("Easy", 28);
        MemStrings[295] = new _stStringValue("Normal", 28);
        MemStrings[296] = new _stStringValue("Hard", 28);
        MemStrings[297] = new _stStringValue("F", 33);
        // "Global Skill" is a heading at size 38. The four names 299 to 302 that follow it appear
        // again at 311 to 314 with the same size 32, so either block can be read from its own
        // first index.
        MemStrings[298] = new _stStringValue("Global Skill", 38);
        MemStrings[299] = new _stStringValue("Odin", 32);
        MemStrings[300] = new _stStringValue("Freyja", 32);
        MemStrings[301] = new _stStringValue("Thor", 32);
        MemStrings[302] = new _stStringValue("Loki", 32);
        MemStrings[303] = new _stStringValue("Skill Characteristic", 26);
        MemStrings[304] = new _stStringValue("Ally Skill", 26);
        MemStrings[305] = new _stStringValue("Passive", 34);
        MemStrings[306] = new _stStringValue("Skill Characteristic", 34);
        // "Skill Point(s):" ends at the colon with no space. An appended count sits right after
        // it: 5 gives "Skill Point(s):5".
        MemStrings[307] = new _stStringValue("Skill Point(s):", 26);
        // The leading "\n" puts this text on a new line below whatever the caller has already
        // written.
        MemStrings[308] = new _stStringValue("Skill Reset", 26);
        MemStrings[309] = new _stStringValue("Dungeon", 32);
        MemStrings[310] = new _stStringValue("Destiny Tower", 32);
        MemStrings[311] = new _stStringValue("Odin", 32);
        MemStrings[312] = new _stStringValue("Freyja", 32);
        MemStrings[313] = new _stStringValue("Thor", 32);
        MemStrings[314] = new _stStringValue("Loki", 32);
        // The leading newline adds a blank line above the message.
        MemStrings[315] = new _stStringValue("Skill Info", 36);
        MemStrings[316] = new _stStringValue("Select Skill", 28);
        MemStrings[317] = new _stStringValue("Undo Skill", 28);
        MemStrings[318] = new _stStringValue("OK", 28);
        MemStrings[319] = new _stStringValue("Undo", 28);
        // A count suffix shown beside a number. "3" followed by this entry gives "3Time(s)", so
        // any spacing has to come from the caller.
        MemStrings[320] = new _stStringValue("\nUndo Terms: ", 28);
        // "Reward:" also ends at the colon with no space. A value appended directly after it sits
        // against the colon.
        MemStrings[321] = new _stStringValue("Reward:", 30);
        // "Today’s" uses the typographic apostrophe and has no trailing space. A word appended
        // after it needs its own leading space.
        MemStrings[322] = new _stStringValue("Today’s", 32);
        MemStrings[323] = new _stStringValue("Story", 38);
        MemStrings[324] = new _stStringValue("Receive", 32);
        MemStrings[325] = new _stStringValue("Go Here", 32);
        MemStrings[326] = new _stStringValue("No Quests", 36);
        // The leading "\n" pushes the message one line below whatever comes before it. Shown on
        // its own, it starts with an empty first line.
        MemStrings[327] = new _stStringValue("\nNo quests in progress.", 26);
        MemStrings[328] = new _stStringValue("(Complete)", 32);
        MemStrings[329] = new _stStringValue("Opponent Info", 36);
        // Four labels are stacked with "\n" into one text block. They must stay in this order to
        // line up with the value column drawn next to them.
        MemStrings[330] = new _stStringValue("Victory Count", 28);
        // "Victory Count" and "Opponent Rank" at size 28 are field labels for the opponent panel
        // whose heading is at 329.
        MemStrings[331] = new _stStringValue("Opponent Rank", 28);
        MemStrings[332] = new _stStringValue("Time(s)", 40);
        // This begins with "%" so that it can follow a number directly. 15 gives "15% Increase".
        MemStrings[333] = new _stStringValue("Rank", 40);
        MemStrings[334] = new _stStringValue("Battle", 28);
        MemStrings[335] = new _stStringValue("OK", 28);
        // The hourly update is stated in the text. Nothing here reads a schedule, so the wording
        // has to be edited by hand if the interval changes.
        MemStrings[336] = new _stStringValue("Arena ranks are updated every hour.", 20);
        MemStrings[337] = new _stStringValue("Gold", 28);
        MemStrings[338] = new _stStringValue("Attack Type", 30);
        MemStrings[339] = new _stStringValue("Defense Type", 30);
        MemStrings[340] = new _stStringValue("Support Type", 30);
        MemStrings[341] = new _stStringValue("Balance Type", 30);
        // 354 to 356 name the equipment slot kinds and 349 to 353 name the skill book kinds. The
        // callers pick these by offset, so keep each group contiguous.
        MemStrings[342] = new _stStringValue("Max Level\nATK\nDEF\nHP", 26);
        MemStrings[343] = new _stStringValue("Active", 22);
        MemStrings[344] = new _stStringValue("Passive", 22);
        // Slot 346 holds "Increase" without the percent sign and without a leading space, while
        // 345 starts with "%". Both use size 24.
        MemStrings[345] = new _stStringValue("% Increase", 24);
        MemStrings[346] = new _stStringValue("Increase", 24);
        // Stage names carry their chapter and stage number in the text, "1-1" to "2-7", and are
        // read in that order from 359 to 372.
        MemStrings[347] = new _stStringValue("1 additional stat will be given at random.", 24);
        // Slots 347 and 348 state "1" in their wording. The count is not filled in from a value.
        MemStrings[348] = new _stStringValue("1 of the corresponding options will be given at random.", 26);
        // Skill book kinds from here to 353: ATK, DEF, Recover, Resist, Curse. Slots 734 to 738
        // list the same kinds with Curse before Resist, and the "Book" names at 740 to 744 follow
        // that second order. An offset taken from this block does not point to the same kind in
        // the other two.
        MemStrings[349] = new _stStringValue("ATK", 32);
        MemStrings[350] = new _stStringValue("DEF", 32);
        MemStrings[351] = new _stStringValue("Recover", 32);
        MemStrings[352] = new _stStringValue("Resist", 32);
        MemStrings[353] = new _stStringValue("Curse", 32);
        // Weapon, Armor and Accessory at 354 to 356 are equipment slot kinds. The same three
        // appear after an "All" entry at 1618 to 1621 and at 1633 to 1636.
        MemStrings[354] = new _stStringValue("Weapon", 32);
        // The "?" is part of the stored text.
        MemStrings[355] = new _stStringValue("Armor", 32);
        MemStrings[356] = new _stStringValue("Accessory", 32);
        // Two titles at size 32 sit between the equipment kinds and the stage names. "Apprentice
        // Adventurer" is the longer of the two.
        MemStrings[357] = new _stStringValue("Adventurer", 32);
        MemStrings[358] = new _stStringValue("Apprentice Adventurer", 32);
        MemStrings[359] = new _stStringValue("1-1 Old Forest Path", 32);
        MemStrings[360] = new _stStringValue("1-2 Bandit Hideout", 32);
        MemStrings[361] = new _stStringValue("1-3 Clairhenna Back Gate", 32);
        MemStrings[362] = new _stStringValue("1-4 Clairhenna Church", 32);
        MemStrings[363] = new _stStringValue("1-5 Herb Spore", 32);
        MemStrings[364] = new _stStringValue("1-6 Valletta Island", 32);
        MemStrings[365] = new _stStringValue("1-7 Lamasery of Death", 32);
        MemStrings[366] = new _stStringValue("2-1 Hvergelmir Sea", 32);
        MemStrings[367] = new _stStringValue("2-2 J?tunheimr", 32);
        MemStrings[368] = new _stStringValue("2-3 Mountain Giant", 32);
        MemStrings[369] = new _stStringValue("2-4 Utgard Fortress", 32);
        MemStrings[370] = new _stStringValue("2-5 Gnipahellir", 32);
        MemStrings[371] = new _stStringValue("2-6 Hell’s Cove", 32);
        MemStrings[372] = new _stStringValue("2-7 Hvergelmir", 32);
        MemStrings[373] = new _stStringValue("Growth Material", 32);
        // Codex titles from here to 376 use size 42. The tabs "Ally", "Equipment" and "Skill Book"
        // at 377 to 379 use size 38.
        MemStrings[374] = new _stStringValue("Ally Codex", 42);
        MemStrings[375] = new _stStringValue("Item Codex", 42);
        MemStrings[376] = new _stStringValue("Skill Book Codex", 42);
        MemStrings[377] = new _stStringValue("Ally", 38);
        MemStrings[378] = new _stStringValue("Equipment", 38);
        MemStrings[379] = new _stStringValue("Skill Book", 38);
        MemStrings[380] = new _stStringValue("Skill Enhance", 28);
        MemStrings[381] = new _stStringValue("Special", 35);
        // The [FF7D42] tag opened in the middle of the second line is never switched back.
        // Everything from "special mission" to the end of the text stays in that colour.
        MemStrings[382] = new _stStringValue("[FFF5E6]You’ve completed the last quest of\nthe chapter. A [FF7D42]special mission will be\nassigned when you receive your reward.", 32);
        MemStrings[383] = new _stStringValue("Mailbox", 32);
        MemStrings[384] = new _stStringValue("Ally Max Level", 28);
        // Growth descriptions run from here to 391. Headings sit between some of them: 386 "Ally
        // Evolve" at size 34 and 388 "Ally Awaken" at size 28. Each heading follows the
        // description it goes with.
        MemStrings[385] = new _stStringValue("When Evolving, you’ll acquire a higher-grade ally.", 28);
        MemStrings[386] = new _stStringValue("Ally Evolve", 34);
        MemStrings[387] = new _stStringValue("When Awakening, you’ll acquire a higher-grade ally.", 28);
        MemStrings[388] = new _stStringValue("Ally Awaken", 28);
        MemStrings[389] = new _stStringValue("When Growing,\nyou’ll acquire a higher-grade ally.", 28);
        MemStrings[390] = new _stStringValue("When Combining,\nyou’ll acquire an ally of the same grade at random.", 28);
        MemStrings[391] = new _stStringValue("When Transcending,\nthe Ally’s Max Level will increase.", 28);
        MemStrings[392] = new _stStringValue("Enhance", 34);
        MemStrings[393] = new _stStringValue("Evolve & Awaken", 34);
        MemStrings[394] = new _stStringValue("Combine", 34);
        MemStrings[395] = new _stStringValue("Transcend", 34);
        MemStrings[396] = new _stStringValue("Enhance", 26);
        MemStrings[397] = new _stStringValue("Evolve\nAwaken", 26);
        MemStrings[398] = new _stStringValue("Combine", 26);
        MemStrings[399] = new _stStringValue("Transcend", 26);
        MemStrings[400] = new _stStringValue("Arena", 36);
        MemStrings[401] = new _stStringValue("My Rank", 24);
        MemStrings[402] = new _stStringValue("Rank", 40);
        // "Defense\nAlly" stacks two words over two lines at size 24. Slot 452 stores the same
        // text and size.
        MemStrings[403] = new _stStringValue("Defense\nAlly", 24);
        MemStrings[404] = new _stStringValue("Attack", 30);
        MemStrings[405] = new _stStringValue("Defense", 30);
        MemStrings[406] = new _stStringValue("Balance", 30);
        // A fixed ranking threshold shown as text. The number is not computed.
        MemStrings[407] = new _stStringValue("Challenge Opponent", 48);
        // "Remaining" at size 26 and "Next Chance" at size 28 are status labels for the opponent
        // screen headed at 407.
        MemStrings[408] = new _stStringValue("Remaining", 26);
        MemStrings[409] = new _stStringValue("Next Chance", 28);
        MemStrings[410] = new _stStringValue("Refresh", 28);
        MemStrings[411] = new _stStringValue("Rankings", 28);
        // The rule lines from 424 to 436 each end in "\n" (432 ends in two) and are meant to be
        // joined in order into one scrolling text. 424 and 433 are headers in the [FFD2AF] colour
        // and the rule lines use [B2744C]. Reordering or dropping one breaks the numbering shown
        // to players.
        MemStrings[412] = new _stStringValue("Battle Log", 28);
        // A clock stated in the text. Changing the server's reset time needs this wording changed
        // too.
        MemStrings[413] = new _stStringValue("Edit Formation", 24);
        MemStrings[414] = new _stStringValue("Battle", 28);
        MemStrings[415] = new _stStringValue("Rank", 28);
        MemStrings[416] = new _stStringValue("Reset Time", 28);
        MemStrings[417] = new _stStringValue("Rank", 34);
        MemStrings[418] = new _stStringValue("Rank:", 28);
        MemStrings[419] = new _stStringValue("Rank 1,000,000 or less", 34);
        // The double newline separates the basic rules from the section on best-rank rewards that
        // begins at 433.
        MemStrings[420] = new _stStringValue("Arena Rules", 40);
        // "All-Time Best Ranking" and "Current Ranking" at size 27 pair with the reward note at
        // 423, which uses the same size.
        MemStrings[421] = new _stStringValue("All-Time Best Ranking", 27);
        MemStrings[422] = new _stStringValue("Current Ranking", 27);
        MemStrings[423] = new _stStringValue("Maintaining your rank will earn you a reward.", 27);
        // This is the last line of the block, so it has no trailing newline.
        MemStrings[424] = new _stStringValue("[FFD2AF]Basic Battle Rules\n\n", 20);
        // Each numbered rule opens with its own [B2744C] tag, even though the line before it
        // already uses that colour. A rule shown by itself therefore still gets the rule colour.
        MemStrings[425] = new _stStringValue("[B2744C]1. You can battle for free 5 times a day, and counts will be reset every day at midnight (GMT+9).\n", 20);
        MemStrings[426] = new _stStringValue("[B2744C]2. After the battle ends, the user that attacked will undergo a 10 minute cooldown.\n", 20);
        MemStrings[427] = new _stStringValue("[B2744C]3. The Arena will proceed in Auto-Battle mode. Skills cannot be used manually.\n", 20);
        MemStrings[428] = new _stStringValue("[B2744C]4. Upon victory, ranks will be exchanged if your opponent had a higher rank.\n", 20);
        MemStrings[429] = new _stStringValue("[B2744C]5. If the battle time is exceeded, it will be considered a failed attack.\n", 20);
        MemStrings[430] = new _stStringValue("[B2744C]6. You will not be matched with users who are already in battle.\n", 20);
        MemStrings[431] = new _stStringValue("[B2744C]7. Ranking calculations are performed daily at midnight, and rewards will be sent to your Mailbox.\n", 20);
        MemStrings[432] = new _stStringValue("[B2744C]8. You cannot enter the Arena from midnight to 1am daily.\n\n", 20);
        // This header ends with a single "\n". The basic-rules header at 424 ends with two, so
        // only that first header is followed by a blank line.
        MemStrings[433] = new _stStringValue("[FFD2AF]Rewards for All-Time Best Ranks\n", 20);
        MemStrings[434] = new _stStringValue("[B2744C]1. A Gem will be given once as a reward for setting a new best record.\n", 20);
        MemStrings[435] = new _stStringValue("[B2744C]2. Rewards will vary based on the extent to which the record is broken, and you will receive at least 1 Gem.\n", 20);
        MemStrings[436] = new _stStringValue("[B2744C]3. Rewards for All-Time Best Ranks are delivered to your Mailbox.", 20);
        MemStrings[437] = new _stStringValue("Arena Ranking", 40);
        MemStrings[438] = new _stStringValue("Battle Log", 40);
        // EXP, Enhance, ATK, DEF and HP at 439 to 443 share size 24 and form one compact column.
        MemStrings[439] = new _stStringValue("EXP", 24);
        MemStrings[440] = new _stStringValue("Enhance", 24);
        MemStrings[441] = new _stStringValue("ATK", 24);
        MemStrings[442] = new _stStringValue("DEF", 24);
        MemStrings[443] = new _stStringValue("HP", 24);
        // Result banners from here to 448 use size 48. Evolve and Awaken are separate here, while
        // 68 stacks them into one label.
        MemStrings[444] = new _stStringValue("Enhance", 48);
        // This entry's text is not in English, unlike its neighbours. Whether it is shown depends
        // on the caller.
        MemStrings[445] = new _stStringValue("Evolve", 48);
        MemStrings[446] = new _stStringValue("Awaken", 48);
        // Slots 459 to 472 are empty placeholders that keep the indices after them fixed.
        MemStrings[447] = new _stStringValue("Combine", 48);
        MemStrings[448] = new _stStringValue("Transcend", 48);
        MemStrings[449] = new _stStringValue("Ally Grow", 36);
        MemStrings[450] = new _stStringValue("Siege Battle", 36);
        MemStrings[451] = new _stStringValue("Deploy Defense", 34);
        MemStrings[452] = new _stStringValue("Defense\nAlly", 24);
        MemStrings[453] = new _stStringValue("Siege Opponent", 48);
        MemStrings[454] = new _stStringValue("Remaining", 26);
        MemStrings[455] = new _stStringValue("When defeated in battle, accumulated siege battle buffs will be reduced by 1 grade.", 20);
        MemStrings[456] = new _stStringValue("Find Opponent", 30);
        // This entry's text is in a script other than English. It opens with the [FFF5E6] tag and
        // is stored and returned as it is.
        MemStrings[457] = new _stStringValue("[FFF5E6]기본 제비의 금기를 사용 보상", 22);
        MemStrings[458] = new _stStringValue("Available Gold", 22);
        // Slots 459 to 472 are empty. Slots 459 and 460 keep sizes 32 and 40 while the rest use
        // 20, so text later written into one of them gets that slot's size.
        MemStrings[459] = new _stStringValue("", 32);
        MemStrings[460] = new _stStringValue("", 40);
        MemStrings[461] = new _stStringValue("", 20);
        MemStrings[462] = new _stStringValue("", 20);
        MemStrings[463] = new _stStringValue("", 20);
        MemStrings[464] = new _stStringValue("", 20);
        MemStrings[465] = new _stStringValue("", 20);
        MemStrings[466] = new _stStringValue("", 20);
        MemStrings[467] = new _stStringValue("", 20);
        // 480 to 484 are four variants of the same entry-day notice, in a highlighted and a
        // greyed-out version for each day set. The caller picks one by day and by state.
        MemStrings[468] = new _stStringValue("", 20);
        MemStrings[469] = new _stStringValue("", 20);
        MemStrings[470] = new _stStringValue("", 20);
        MemStrings[471] = new _stStringValue("", 20);
        MemStrings[472] = new _stStringValue("", 20);
        // The "★" glyph has to exist in the font used at this size.
        MemStrings[473] = new _stStringValue("Siege Log", 40);
        // "Siege Log" is stored at 473 with size 40 and here with size 28. A heading and a tab can
        // show the same word at different sizes.
        MemStrings[474] = new _stStringValue("Siege Log", 28);
        MemStrings[475] = new _stStringValue("Edit Formation", 28);
        MemStrings[476] = new _stStringValue("Raid", 28);
        MemStrings[477] = new _stStringValue("Search", 28);
        MemStrings[478] = new _stStringValue("Reset Time", 28);
        // "24:00" is stated in the text as written and not derived from server time.
        MemStrings[479] = new _stStringValue("Siege Info", 40);
        // There are four entry-day notices. Slots 480 and 484 open with [C5814A] and switch to
        // [FFDA78] for the list of days, while 482 and 483 use one [808080] tag for the whole
        // line. By content, 480 and 483 both list Mon, Wed, Fri, Sun, and 482 and 484 both list
        // Tues, Thurs, Sat, Sun.
        MemStrings[480] = new _stStringValue("[C5814A]You can enter on [FFDA78]Mon, Wed, Fri, Sun.", 36);
        // "Time(s)" at size 36 sits inside the entry-day group but is not one of the notices. The
        // notices are at 480 and 482 to 484.
        MemStrings[481] = new _stStringValue("Time(s)", 36);
        MemStrings[482] = new _stStringValue("[808080]You can enter on Tues, Thurs, Sat, Sun.", 36);
        MemStrings[483] = new _stStringValue("[808080]You can enter on Mon, Wed, Fri, Sun.", 36);
        MemStrings[484] = new _stStringValue("[C5814A]You can enter on [FFDA78]Tues, Thurs, Sat, Sun.", 36);
        // The ★ glyph and the range "1-4" are part of the stored text. The grade range is fixed
        // wording, not a value filled in later.
        MemStrings[485] = new _stStringValue("You can acquire ★1-4 Hildi.", 28);
        MemStrings[486] = new _stStringValue("You can acquire ★1-4 Equipment Enhance Tools.", 28);
        // "Dowgarf Forest" and "Molina Oasis" at size 36 are dungeon names. Slots 1314 and 1315
        // describe them by these same names.
        MemStrings[487] = new _stStringValue("Dowgarf Forest", 36);
        MemStrings[488] = new _stStringValue("Molina Oasis", 36);
        // 501 to 505 are fragments joined around values. 501 + "20" + 502 + 503 + 504 + "3" + 505
        // gives a gold-coloured "20% ", then "Increase", then a green " (3Grade)".
        MemStrings[489] = new _stStringValue("Remaining :", 28);
        MemStrings[490] = new _stStringValue("Daily Dungeon", 36);
        MemStrings[491] = new _stStringValue("The Daily Dungeon will be reset at 24:00 daily.", 30);
        MemStrings[492] = new _stStringValue("Select Difficulty", 36);
        // "Difficulty -" ends with the dash and no space. A name appended directly sits against
        // it: "Easy" gives "Difficulty -Easy".
        MemStrings[493] = new _stStringValue("Difficulty -", 34);
        MemStrings[494] = new _stStringValue("Locked", 34);
        // Connection and loading messages from here to 498 share size 28 and end with a full stop,
        // except "Tap the Screen".
        MemStrings[495] = new _stStringValue("Connecting to the server.", 28);
        MemStrings[496] = new _stStringValue("Making preparations.", 28);
        MemStrings[497] = new _stStringValue("Tap the Screen", 28);
        MemStrings[498] = new _stStringValue("Logging in.", 28);
        // Slots 499 and 500 are empty, at sizes 28 and 26. They keep the fragment group that
        // starts at 501 at its index.
        MemStrings[499] = new _stStringValue("", 28);
        MemStrings[500] = new _stStringValue("", 26);
        // Only a colour tag is stored here. Slot 502 follows with "% ", so the space after the
        // sign comes before 503's own tag and is drawn in [FFB563].
        MemStrings[501] = new _stStringValue("[FFB563]", 26);
        MemStrings[502] = new _stStringValue("% ", 26);
        // Together with 516 and 517 this builds a count. 515 + "2" + 516 + "5" + 517 shows "Deploy
        // Count (2/5)".
        MemStrings[503] = new _stStringValue("[B2744C]Increase", 26);
        // In 504 the space before "(" comes after the [7FBF55] tag. Slot 505 has no leading space,
        // so the number placed between 504 and 505 sits right against the parenthesis.
        MemStrings[504] = new _stStringValue("[7FBF55] (", 26);
        MemStrings[505] = new _stStringValue("Grade)", 26);
        MemStrings[506] = new _stStringValue("Next Chance", 28);
        MemStrings[507] = new _stStringValue("Channel", 36);
        // The story prologue spans 520 to 525, with 523 as the episode title. The embedded "\n"
        // sets each line break, so the lines must still fit the text box at size 32.
        MemStrings[508] = new _stStringValue("Mailbox", 22);
        MemStrings[509] = new _stStringValue("Attendance", 18);
        // ATK, DEF and Durability at 510 to 512 use size 26, and Passive at 513 uses size 22. The
        // Durability entry sets this list apart from the ally stat lists, which use HP.
        MemStrings[510] = new _stStringValue("ATK", 26);
        MemStrings[511] = new _stStringValue("DEF", 26);
        MemStrings[512] = new _stStringValue("Durability", 26);
        MemStrings[513] = new _stStringValue("Passive", 22);
        MemStrings[514] = new _stStringValue("Deploy Defense Weapon", 40);
        MemStrings[515] = new _stStringValue("Deploy Count (", 30);
        MemStrings[516] = new _stStringValue("/", 30);
        MemStrings[517] = new _stStringValue(")", 30);
        // "Deploy Siege Weapon" at size 40 matches "Deploy Defense Weapon" at 514. "Complete" at
        // 519 is the button shared by these screens.
        MemStrings[518] = new _stStringValue("Deploy Siege Weapon", 40);
        MemStrings[519] = new _stStringValue("Complete", 28);
        // The entries from 532 to 535 are shown on the loading screen. Size 24 keeps them small
        // below the art.
        MemStrings[520] = new _stStringValue("After the twilight of the gods... only one man and one woman remained.\nThe two gods recreated the ravaged world and gave new life to Yggdrasil.\nThey gave birth to four offspring: the first, Panter,\nthe second, Nakun, the third, Derotuss, and the fourth, Talaras...\nErecting the Hellesylt Temple to commemorate all the lives sacrificed in the war,\nthey watched on as the new world took shape...", 32);
        // Each prologue page from 520 to 522 is a separate string broken into lines with "\n".
        // Page 522 ends with the single ellipsis character "…", while the others use three dots,
        // so the font needs that glyph too.
        MemStrings[521] = new _stStringValue("Then Derotuss, drunk off his desire to become the only god of creation,\nmade a mistake. Killing his parents, he found himself waging war against his three siblings.\nWith the Hellesylt Temple destroyed, the three siblings bound Derotuss on the moon.\nHaving exhausted their powers, the three entered an eternal sleep...", 32);
        MemStrings[522] = new _stStringValue("Since then, the mystical power of moonlight seems to have given\nhumans the ability to sense the presence of Mana.\nAnd as the centuries passed…", 32);
        // The episode title uses the typographic apostrophe. It stays at size 32 like the story
        // pages around it.
        MemStrings[523] = new _stStringValue("Episode one: Idun’s Apple", 32);
        MemStrings[524] = new _stStringValue("Sella Town, a small, isolated place in the peaceful Derin Kingdom...\nIn this town, there was a young boy named Cloud who dreamed of becoming\nthe kingdom’s knight. He was always accompanied by his friend Erega.\nAt the inner altar of Sella Town there was a holy fruit,\nsaid to protect the town with its divine powers.\nThis fruit had been untouched since long before the two boys were born.", 32);
        // This page puts the curly quote marks ‘ and ’ around the quoted words and also uses ’ as
        // an apostrophe. The font must contain both glyphs.
        MemStrings[525] = new _stStringValue("Then one day, Erega, displaying no aptitude for magic and feeling despondent,\ncame across these words in an ancient book: ‘The one who eats it will gain power.’\nUnable to reign in his desire for power, he devoured the fruit. But such a divine fruit,\nmeant to provide powerful magic for the gods, proved to be too much for him.\nEngulfed by the fruit’s deluge of magic, Erega vanished after reducing the town to ashes...", 32);
        // Patch status messages from here to 528 share size 26 and end with a full stop.
        MemStrings[526] = new _stStringValue("Decompressing files.", 26);
        MemStrings[527] = new _stStringValue("Receiving compressed files.", 26);
        MemStrings[528] = new _stStringValue("Patch complete.", 26);
        // "Warning" at size 36 is the heading, and the message at 530 and "OK." at 531 use size
        // 30. Both of those open with the [FFF5E6] tag.
        MemStrings[529] = new _stStringValue("Warning", 36);
        MemStrings[530] = new _stStringValue("[FFF5E6]You can only select one skill from the same category.", 30);
        MemStrings[531] = new _stStringValue("[FFF5E6]OK.", 30);
        MemStrings[532] = new _stStringValue("NOW LOADING", 24);
        // 541 to 553 list every combination of allowed ally types. The caller picks the index that
        // matches the combination, so the order must match the one it expects.
        MemStrings[533] = new _stStringValue("Entering the Fortress.", 24);
        // The loading messages from here to 535 end with a full stop and have no colour tag. They
        // use the size 24 of "NOW LOADING" at 532.
        MemStrings[534] = new _stStringValue("Moving to the lobby.", 24);
        MemStrings[535] = new _stStringValue("Entering the dungeon.", 24);
        MemStrings[536] = new _stStringValue("[FFF5E6]Received achievement reward.", 30);
        MemStrings[537] = new _stStringValue("Acquired Equipment", 36);
        MemStrings[538] = new _stStringValue("Acquired Soldier", 30);
        // Slots 539 and 540 each have a single opening tag, [B5FF62] and [FF3917]. That tag
        // colours the whole line.
        MemStrings[539] = new _stStringValue("[B5FF62]All allies are available for use.", 24);
        MemStrings[540] = new _stStringValue("[FF3917]Unavailable for use.", 24);
        // Single types at 541 to 544 come first, then pairs at 545 to 550, then triples at 551 to
        // 553. The stored triples are Attack-Defense-Balance, Attack-Defense-Support and
        // Defense-Balance-Support.
        MemStrings[541] = new _stStringValue("[FFF5E6]Attack Type", 24);
        MemStrings[542] = new _stStringValue("[FFF5E6]Defense Type", 24);
        MemStrings[543] = new _stStringValue("[FFF5E6]Balance Type", 24);
        MemStrings[544] = new _stStringValue("[FFF5E6]Support Type", 24);
        MemStrings[545] = new _stStringValue("[FFF5E6]Attack Type, Defense Type", 24);
        MemStrings[546] = new _stStringValue("[FFF5E6]Attack Type, Balance Type", 24);
        MemStrings[547] = new _stStringValue("[FFF5E6]Attack Type, Support Type", 24);
        // The sizes 19 to 21 here are below the usual range and suit short in-battle hints.
        MemStrings[548] = new _stStringValue("[FFF5E6]Defense Type, Balance Type", 24);
        MemStrings[549] = new _stStringValue("[FFF5E6]Defense Type, Support Type", 24);
        MemStrings[550] = new _stStringValue("[FFF5E6]Balance Type, Support Type", 24);
        MemStrings[551] = new _stStringValue("[FFF5E6]Attack Type, Defense Type, Balance Type", 24);
        // The wording is shown exactly as stored.
        MemStrings[552] = new _stStringValue("[FFF5E6]Attack Type, Defense Type, Support Type", 24);
        MemStrings[553] = new _stStringValue("[FFF5E6]Defense Type, Balance Type, Support Type", 24);
        // "ATK, DEF", "Accuracy Rate" and "Status Resist" at size 22 are short option labels. Each
        // is one line with no tag.
        MemStrings[554] = new _stStringValue("ATK, DEF", 22);
        MemStrings[555] = new _stStringValue("Accuracy Rate", 22);
        MemStrings[556] = new _stStringValue("Status Resist", 22);
        // EXP, ATK and DEF at 557 to 559 use sizes 30, 31 and 32, so each of the three
        // neighbouring labels has its own size.
        MemStrings[557] = new _stStringValue("EXP", 30);
        MemStrings[558] = new _stStringValue("ATK", 31);
        MemStrings[559] = new _stStringValue("DEF", 32);
        MemStrings[560] = new _stStringValue("No allies with debuffs.", 19);
        MemStrings[561] = new _stStringValue("No allies to recover.", 20);
        MemStrings[562] = new _stStringValue("No allies to resurrect.", 20);
        MemStrings[563] = new _stStringValue("No enemies with buffs.", 20);
        MemStrings[564] = new _stStringValue("You can battle in the twice speed after 3 stars clear.", 21);
        // The "\n" breaks this hint after "will", giving two lines at size 21.
        MemStrings[565] = new _stStringValue("The battle will\nprogress automatically.", 21);
        MemStrings[566] = new _stStringValue("Tap the icons to advance the battle.", 40);
        // "Battle Time", "Total EXP Acquired" and "Total Gold Acquired" at size 24 are the labels
        // for a battle-result summary.
        MemStrings[567] = new _stStringValue("Battle Time", 24);
        MemStrings[568] = new _stStringValue("Total EXP Acquired", 24);
        MemStrings[569] = new _stStringValue("Total Gold Acquired", 24);
        // Feature cards from here to 577 come in pairs: a title at size 32 and a description at
        // size 18. Most descriptions use "\n" to split into two lines, but 577 is one line.
        MemStrings[570] = new _stStringValue("Ally Grow", 32);
        MemStrings[571] = new _stStringValue("Use allies to\ngrow another ally.", 18);
        MemStrings[572] = new _stStringValue("Strengthen Equipment", 32);
        MemStrings[573] = new _stStringValue("Enhance and upgrade\nyour equipment.", 18);
        // 586 to 588 describe the three auto-battle dispositions and are paired with the mode
        // names at 1298 to 1300.
        MemStrings[574] = new _stStringValue("Enhance Formation", 32);
        MemStrings[575] = new _stStringValue("Use Gold to enhance\nformations.", 18);
        MemStrings[576] = new _stStringValue("Recruit Allies", 32);
        MemStrings[577] = new _stStringValue("Recruit new allies.", 18);
        // Redo, Lobby, Arena and Next at 578 to 583 are size-28 buttons. The two-word names at 581
        // and 582 are stacked with "\n" to fit.
        MemStrings[578] = new _stStringValue("Redo", 28);
        MemStrings[579] = new _stStringValue("Lobby", 28);
        // 592 to 597 repeat slot hints at size 34. Some leave the highlight colour open to the end
        // of the string.
        MemStrings[580] = new _stStringValue("Arena", 28);
        // "Destiny\nTower" and "Daily\nDungeon" stack over two lines. Slots 801 and 802 repeat
        // them at size 32.
        MemStrings[581] = new _stStringValue("Destiny\nTower", 28);
        MemStrings[582] = new _stStringValue("Daily\nDungeon", 28);
        MemStrings[583] = new _stStringValue("Next", 28);
        MemStrings[584] = new _stStringValue("Team", 28);
        MemStrings[585] = new _stStringValue("Territory", 28);
        // Judging by content, 586 ("both normal attacks and skills") goes with Basic Mode at 1298,
        // 587 with Normal Attack Mode at 1300, and 588 with Skill Mode at 1299. Using the same
        // offset on both blocks would therefore give the wrong name for 587 and 588.
        MemStrings[586] = new _stStringValue("Uses both normal attacks and skills.", 25);
        MemStrings[587] = new _stStringValue("Primarily uses normal attacks.", 25);
        MemStrings[588] = new _stStringValue("Primarily uses skills.", 25);
        // "Tap the Screen" here is size 32. The same text appears at 497 (size 28), 1373 (size 30)
        // and 1691 (size 32).
        MemStrings[589] = new _stStringValue("Tap the Screen", 32);
        MemStrings[590] = new _stStringValue("Team", 22);
        MemStrings[591] = new _stStringValue("Ally Grow", 32);
        // Slots 596 and 597 hold the same text at the same size. They are separate slots, and each
        // can be edited without affecting the other.
        MemStrings[592] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]ally to enhance[FFF5E6].", 34);
        MemStrings[593] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]enhance material.", 34);
        MemStrings[594] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]equipment to be upgraded.", 34);
        MemStrings[595] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]upgrade material.", 34);
        MemStrings[596] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]material to be combined.", 34);
        MemStrings[597] = new _stStringValue("[FFF5E6]A slot for the [FF7D42]material to be combined.", 34);
        // "Strengthen" is stored twice at size 25, at 598 and 599.
        MemStrings[598] = new _stStringValue("Strengthen", 25);
        MemStrings[599] = new _stStringValue("Strengthen", 25);
        // Menu names from here to 606 use sizes between 22 and 36. "Friends" at 604 is the
        // smallest, at 22.
        MemStrings[600] = new _stStringValue("Fortress", 36);
        MemStrings[601] = new _stStringValue("Daily Dungeon", 36);
        MemStrings[602] = new _stStringValue("Codex", 30);
        MemStrings[603] = new _stStringValue("Achieve", 30);
        MemStrings[604] = new _stStringValue("Friends", 22);
        MemStrings[605] = new _stStringValue("Arena", 36);
        MemStrings[606] = new _stStringValue("Shop", 30);
        // The d, h, m and s units here carry a trailing space so joined values read "1d 4h 30m
        // 10s".
        MemStrings[607] = new _stStringValue("Dungeon", 40);
        MemStrings[608] = new _stStringValue("Destiny Tower", 36);
        MemStrings[609] = new _stStringValue("Team", 30);
        MemStrings[610] = new _stStringValue("Ally Grow", 30);
        MemStrings[611] = new _stStringValue("Grade", 24);
        // "Achievements" at size 38 is the heading. The category tabs Battle, Ally, Items and
        // Social at 614 to 617 use the same size.
        MemStrings[612] = new _stStringValue("Achievements", 38);
        MemStrings[613] = new _stStringValue("Receive All", 28);
        // These suffixes begin with a space, for example 100 + " Gold" gives "100 Gold". 630 has
        // no space and is meant to follow text that already has one.
        MemStrings[614] = new _stStringValue("Battle", 38);
        MemStrings[615] = new _stStringValue("Ally", 38);
        MemStrings[616] = new _stStringValue("Items", 38);
        MemStrings[617] = new _stStringValue("Social", 38);
        MemStrings[618] = new _stStringValue("Receive", 28);
        // The spaced units here use two sizes: "d " and "h " are size 30, while "m " and "s " are
        // size 25.
        MemStrings[619] = new _stStringValue("d ", 30);
        MemStrings[620] = new _stStringValue("h ", 30);
        MemStrings[621] = new _stStringValue("m ", 25);
        MemStrings[622] = new _stStringValue("s ", 25);
        // "Less than 1 hour" is a complete phrase with no number placed in front. It stands in for
        // the smallest interval.
        MemStrings[623] = new _stStringValue("Less than 1 hour", 30);
        // "Storage Period" at size 22 is a label. The unit entries 619 to 623 just above can
        // follow it.
        MemStrings[624] = new _stStringValue("Storage Period", 22);
        MemStrings[625] = new _stStringValue("received.", 28);
        MemStrings[626] = new _stStringValue(" pc(s)", 28);
        MemStrings[627] = new _stStringValue(" Gold", 28);
        MemStrings[628] = new _stStringValue(" Points", 28);
        MemStrings[629] = new _stStringValue(" Carats", 28);
        MemStrings[630] = new _stStringValue("pc(s)", 28);
        MemStrings[631] = new _stStringValue("Receive", 28);
        MemStrings[632] = new _stStringValue("Mailbox", 38);
        // The empty entry sits among the size-16 buttons and keeps the button index layout.
        MemStrings[633] = new _stStringValue("Goods", 38);
        MemStrings[634] = new _stStringValue("Summon", 38);
        MemStrings[635] = new _stStringValue("Entry Key", 38);
        MemStrings[636] = new _stStringValue("Honor Point", 38);
        MemStrings[637] = new _stStringValue("Receive All", 28);
        // "Time" and "OK" at size 32 are placed between the mailbox tabs and the "Grade" label at
        // 640.
        MemStrings[638] = new _stStringValue("Time", 32);
        MemStrings[639] = new _stStringValue("OK", 32);
        MemStrings[640] = new _stStringValue("Grade", 24);
        MemStrings[641] = new _stStringValue("Lobby", 30);
        MemStrings[642] = new _stStringValue("Shop", 31);
        MemStrings[643] = new _stStringValue("Siege Battle", 32);
        // Building-menu buttons from here to 652 use size 16, the smallest in the table. Slots 645
        // and 651 are empty within this run.
        MemStrings[644] = new _stStringValue("Info", 16);
        MemStrings[645] = new _stStringValue("", 16);
        MemStrings[646] = new _stStringValue("Cancel", 16);
        MemStrings[647] = new _stStringValue("Finish Now", 16);
        MemStrings[648] = new _stStringValue("Deploy Aegis", 16);
        MemStrings[649] = new _stStringValue("Craft", 16);
        // Two forms of the same label exist (with "\n" and with " - "). The caller chooses by
        // layout.
        MemStrings[650] = new _stStringValue("Enhance", 16);
        MemStrings[651] = new _stStringValue("", 16);
        MemStrings[652] = new _stStringValue("MAX", 16);
        // "Available In: " ends with a colon and a space. The same text is stored at 685 (size 32)
        // and 721 (size 26), and this copy is size 26.
        MemStrings[653] = new _stStringValue("Available In: ", 26);
        // The single dash serves as a placeholder value when there is nothing to show.
        MemStrings[654] = new _stStringValue("DEF", 32);
        // Durability, ATK Limit and DEF Limit, together with DEF at 654, form a four-row stat
        // panel at size 32. Slots 680 to 683 repeat these four at size 30.
        MemStrings[655] = new _stStringValue("Durability", 32);
        MemStrings[656] = new _stStringValue("ATK Limit", 32);
        MemStrings[657] = new _stStringValue("DEF Limit", 32);
        MemStrings[658] = new _stStringValue("Upgrade Restrictions", 32);
        MemStrings[659] = new _stStringValue("unit(s)", 32);
        MemStrings[660] = new _stStringValue("Grade", 32);
        // "Craft\nSkill Book" stacks the label over two lines at size 26. Slot 691 stores it as
        // one line at size 32.
        MemStrings[661] = new _stStringValue("Craft\nSkill Book", 26);
        // The leading space lets the grade number go in front. 3 gives "3 Gr. Chest".
        MemStrings[662] = new _stStringValue("3 Stars\n", 32);
        // "3 Stars - " keeps a space after the dash, so an appended name is separated: "3 Stars -
        // Weapon". Slot 662 ends with "\n" instead, which puts the name on the next line.
        MemStrings[663] = new _stStringValue("3 Stars - ", 32);
        MemStrings[664] = new _stStringValue("Star", 32);
        MemStrings[665] = new _stStringValue("Craft Rare Equipment", 32);
        MemStrings[666] = new _stStringValue("-", 32);
        MemStrings[667] = new _stStringValue("Able to Craft", 32);
        // The production labels from here to 671 pair a rate with a cap: Gold/Min with Max Gold,
        // and Honor Pts/Min with Max Honor Pts. Slots 686 and 687 repeat the honor pair, and 722
        // and 723 repeat the gold pair with a lower-case "min".
        MemStrings[668] = new _stStringValue("Gold/Min", 32);
        MemStrings[669] = new _stStringValue("Max Gold", 32);
        MemStrings[670] = new _stStringValue("Honor Pts/Min", 32);
        MemStrings[671] = new _stStringValue("Max Honor Pts", 32);
        MemStrings[672] = new _stStringValue("Relics", 32);
        MemStrings[673] = new _stStringValue("Time", 32);
        MemStrings[674] = new _stStringValue(" Gr. Chest", 32);
        // "d", "h", "m" and "s" at size 24 have no spaces. Appending them after numbers gives
        // compact times like "2h30m", the same style as the size-20 set at 183 to 186.
        MemStrings[675] = new _stStringValue("d", 24);
        MemStrings[676] = new _stStringValue("h", 24);
        MemStrings[677] = new _stStringValue("m", 24);
        MemStrings[678] = new _stStringValue("s", 24);
        MemStrings[679] = new _stStringValue("Complete", 24);
        // DEF, Durability, ATK Limit and DEF Limit at 680 to 683 repeat 654 to 657 at size 30
        // instead of 32.
        MemStrings[680] = new _stStringValue("DEF", 30);
        MemStrings[681] = new _stStringValue("Durability", 30);
        MemStrings[682] = new _stStringValue("ATK Limit", 30);
        MemStrings[683] = new _stStringValue("DEF Limit", 30);
        MemStrings[684] = new _stStringValue("unit(s)", 32);
        MemStrings[685] = new _stStringValue("Available In: ", 32);
        MemStrings[686] = new _stStringValue("Honor Pts/Min", 32);
        MemStrings[687] = new _stStringValue("Max Honor Pts", 32);
        // These acquisition lines start with a space and end in "\n". They are appended after a
        // coloured amount, such as 1379's "[FF7D42]", and stack one per line. 1379 + "500" + 700
        // shows "500" in orange followed by " Gold acquired." in light text.
        MemStrings[688] = new _stStringValue("m", 32);
        MemStrings[689] = new _stStringValue("Upgrade Restrictions", 32);
        MemStrings[690] = new _stStringValue("Grade", 32);
        MemStrings[691] = new _stStringValue("Craft Skill Book", 32);
        // This has no trailing newline, unlike 700 to 703, so it suits the last line of a reward
        // list.
        MemStrings[692] = new _stStringValue("3 Star", 32);
        MemStrings[693] = new _stStringValue("3 Stars - ", 32);
        MemStrings[694] = new _stStringValue("Star", 32);
        MemStrings[695] = new _stStringValue("Craft Rare Equipment", 32);
        MemStrings[696] = new _stStringValue("-", 32);
        MemStrings[697] = new _stStringValue("Able to Craft", 32);
        MemStrings[698] = new _stStringValue("Relics", 32);
        MemStrings[699] = new _stStringValue("Grade", 32);
        // Server errors and reconnect prompts from 712 to 718 share size 25. 715 uses 24 because
        // it is a title.
        MemStrings[700] = new _stStringValue(" Gold[FFF5E6] acquired.\n", 30);
        // Slots 700 to 703 start with a space and a currency name, switch to [FFF5E6] before
        // "acquired.", and end with "\n". Slots 1380 to 1382 hold the Gold, Carats and Honor
        // Points versions in a different order: Carats comes before Honor Points there.
        MemStrings[701] = new _stStringValue(" Honor Points[FFF5E6] acquired.\n", 30);
        MemStrings[702] = new _stStringValue(" Carats[FFF5E6] acquired.\n", 30);
        MemStrings[703] = new _stStringValue(" EXP[FFF5E6] acquired.\n", 30);
        // Slots 704 and 705 open with a space and then the [FF7D42] tag, so the count in front of
        // them keeps whatever colour was already set. Only the summon description is highlighted,
        // and neither entry ends with "\n".
        MemStrings[704] = new _stStringValue(" [FF7D42]Summon(s) for a 1-4 Star Ally[FFF5E6] acquired.", 30);
        MemStrings[705] = new _stStringValue(" [FF7D42]Summon(s) for a 1-4 Star Equipment[FFF5E6] acquired.", 30);
        MemStrings[706] = new _stStringValue("Reward", 28);
        // A generic suffix for an item name the caller supplies. It ends in "\n" so that further
        // lines can follow.
        MemStrings[707] = new _stStringValue("OK", 30);
        MemStrings[708] = new _stStringValue("Dorothy", 38);
        // The "\n" after "soldier!" splits this quest message into two lines at size 28.
        MemStrings[709] = new _stStringValue("You completed a quest, soldier!\nWould you like to check the results now?", 28);
        MemStrings[710] = new _stStringValue("OK", 25);
        MemStrings[711] = new _stStringValue("Close", 25);
        // Connection errors from here to 718 use size 25. The exception is the "Warning" title at
        // 715, which uses size 24.
        MemStrings[712] = new _stStringValue("Server connection failed.", 25);
        MemStrings[713] = new _stStringValue("[FFF5E6]Server connection has been lost.", 25);
        MemStrings[714] = new _stStringValue("OK", 25);
        MemStrings[715] = new _stStringValue("Warning", 24);
        MemStrings[716] = new _stStringValue("[FFF5E6]Reconnect to server?", 25);
        // The caller puts the key count in front. 5 gives "5Key(s)  acquired." followed by a
        // newline.
        MemStrings[717] = new _stStringValue("Reconnect", 25);
        MemStrings[718] = new _stStringValue("Cancel", 25);
        MemStrings[719] = new _stStringValue(" acquired.\n", 30);
        // An empty slot at size 30 between the generic acquisition suffix at 719 and "Available
        // In: " at 721.
        MemStrings[720] = new _stStringValue("", 30);
        MemStrings[721] = new _stStringValue("Available In: ", 26);
        MemStrings[722] = new _stStringValue("Gold/min", 32);
        MemStrings[723] = new _stStringValue("Max Gold", 32);
        MemStrings[724] = new _stStringValue("m", 32);
        // "Instant Finish" at size 32 sits between two "m" unit entries at 724 and 726, which use
        // the same size.
        MemStrings[725] = new _stStringValue("Instant Finish", 32);
        MemStrings[726] = new _stStringValue("m", 32);
        // The star glyph is followed by a newline so that the grade number sits above the
        // following text.
        MemStrings[727] = new _stStringValue("h", 32);
        MemStrings[728] = new _stStringValue("", 25);
        // Slot 729 stores the same key suffix as 1384 at size 30. Both are placed directly after
        // an empty slot, 728 and 1383.
        MemStrings[729] = new _stStringValue("Key(s) [FFF5E6] acquired.\n", 30);
        MemStrings[730] = new _stStringValue("Craft Equipment", 36);
        MemStrings[731] = new _stStringValue("Craft Skill Book", 30);
        MemStrings[732] = new _stStringValue("Craft Rare Equipment", 30);
        MemStrings[733] = new _stStringValue("Craft Skill Book", 36);
        MemStrings[734] = new _stStringValue("ATK", 34);
        MemStrings[735] = new _stStringValue("DEF", 34);
        MemStrings[736] = new _stStringValue("Recover", 34);
        MemStrings[737] = new _stStringValue("Curse", 34);
        MemStrings[738] = new _stStringValue("Resist", 34);
        MemStrings[739] = new _stStringValue("★\n", 30);
        // The book names at 740 to 744 use size 30, and 745 to 749 repeat them at size 26 in the
        // same order.
        MemStrings[740] = new _stStringValue("ATK Book", 30);
        MemStrings[741] = new _stStringValue("DEF Book", 30);
        MemStrings[742] = new _stStringValue("Recovery Book", 30);
        MemStrings[743] = new _stStringValue("Curse Book", 30);
        MemStrings[744] = new _stStringValue("Resist Book", 30);
        MemStrings[745] = new _stStringValue("ATK Book", 26);
        // The blue [4FB5E9] colour matches the colour used at 885 and 1018.
        MemStrings[746] = new _stStringValue("DEF Book", 26);
        MemStrings[747] = new _stStringValue("Recovery Book", 26);
        MemStrings[748] = new _stStringValue("Curse Book", 26);
        MemStrings[749] = new _stStringValue("Resist Book", 26);
        // " Random Option" starts with a space, so it can follow a grade or count: "3" + " Random
        // Option" gives "3 Random Option".
        MemStrings[750] = new _stStringValue(" Random Option", 26);
        MemStrings[751] = new _stStringValue("Back", 32);
        MemStrings[752] = new _stStringValue("Craft", 32);
        // "(Normal)" and "(Rare)" are stored again at size 34 with their parentheses. Slots 143
        // and 144 hold them at size 26, and 1019 and 1021 at size 30.
        MemStrings[753] = new _stStringValue("(Normal)", 34);
        MemStrings[754] = new _stStringValue("(Rare)", 34);
        MemStrings[755] = new _stStringValue("Select", 28);
        MemStrings[756] = new _stStringValue("Undo", 28);
        MemStrings[757] = new _stStringValue("Craft Rare Equipment", 36);
        MemStrings[758] = new _stStringValue("[4FB5E9]7 Star", 34);
        // The rare equipment names at 759 to 761 follow the Weapon, Armor, Accessory order of 354
        // to 356.
        MemStrings[759] = new _stStringValue("Rare Weapon", 34);
        MemStrings[760] = new _stStringValue("Rare Armor", 34);
        MemStrings[761] = new _stStringValue("Rare Accessory", 34);
        MemStrings[762] = new _stStringValue("Give Random Stats and Options", 26);
        MemStrings[763] = new _stStringValue("Back", 32);
        MemStrings[764] = new _stStringValue("Craft", 32);
        MemStrings[765] = new _stStringValue("Enhance Siege Weapon", 36);
        MemStrings[766] = new _stStringValue("Attack Weapon", 30);
        MemStrings[767] = new _stStringValue("Defense Weapon", 30);
        // "Weapon Enhance" is stored twice at 768 and 769, and "Weapon Upgrade" twice at 782 and
        // 783, all at size 36.
        MemStrings[768] = new _stStringValue("Weapon Enhance", 36);
        MemStrings[769] = new _stStringValue("Weapon Enhance", 36);
        MemStrings[770] = new _stStringValue("ATK", 28);
        MemStrings[771] = new _stStringValue("DEF", 28);
        MemStrings[772] = new _stStringValue("HP", 28);
        // The caller appends the amount, so 30 shows "Carat x 30" in orange. 787 works the same
        // way for honor points.
        MemStrings[773] = new _stStringValue("Enhance Time: ", 34);
        // "Upgrade Time: " and "Enhance Time: " at 773 end with a colon and a space, so an
        // appended duration reads "Upgrade Time: 5m".
        MemStrings[774] = new _stStringValue("Upgrade Time: ", 34);
        MemStrings[775] = new _stStringValue("Enhance", 32);
        MemStrings[776] = new _stStringValue("Upgrade", 32);
        // Only a colour tag is stored. The caller adds the text that follows, so that text takes
        // this colour.
        MemStrings[777] = new _stStringValue("Back", 32);
        MemStrings[778] = new _stStringValue("Weapon Info", 36);
        // Slots 791 to 799 are empty so that 800 begins a new block at a fixed index.
        MemStrings[779] = new _stStringValue("ATK", 28);
        MemStrings[780] = new _stStringValue("DEF", 28);
        MemStrings[781] = new _stStringValue("HP", 28);
        MemStrings[782] = new _stStringValue("Weapon Upgrade", 36);
        MemStrings[783] = new _stStringValue("Weapon Upgrade", 36);
        MemStrings[784] = new _stStringValue("Relic Acquisition", 30);
        MemStrings[785] = new _stStringValue("[FF7D42]Carat x ", 34);
        MemStrings[786] = new _stStringValue("", 30);
        MemStrings[787] = new _stStringValue("[FF7D42]Honor Point x ", 34);
        MemStrings[788] = new _stStringValue("", 30);
        MemStrings[789] = new _stStringValue("[FF7D42]", 34);
        // "failed." starts in lower case and ends with a full stop at size 27. It is a tail word
        // for a line built in front of it.
        MemStrings[790] = new _stStringValue("failed.", 27);
        MemStrings[791] = new _stStringValue("", 25);
        MemStrings[792] = new _stStringValue("", 25);
        MemStrings[793] = new _stStringValue("", 25);
        MemStrings[794] = new _stStringValue("", 25);
        MemStrings[795] = new _stStringValue("", 25);
        MemStrings[796] = new _stStringValue("", 25);
        MemStrings[797] = new _stStringValue("", 25);
        MemStrings[798] = new _stStringValue("", 25);
        MemStrings[799] = new _stStringValue("", 25);
        // "Territory", "Destiny\nTower" and "Daily\nDungeon" at size 32 begin the block that
        // starts at index 800.
        MemStrings[800] = new _stStringValue("Territory", 32);
        MemStrings[801] = new _stStringValue("Destiny\nTower", 32);
        MemStrings[802] = new _stStringValue("Daily\nDungeon", 32);
        // Acquisition headings at size 36 pair with value labels at size 32: 806 with 807, 809
        // with 810, and 811 with 812. Slot 808 is an empty slot between the gold pair and the
        // carat pair.
        MemStrings[803] = new _stStringValue("Item Acquired", 36);
        // The dialogue runs from 816 to 832. Speaker names at 816, 819 and 824 are stored as
        // separate entries, and the caller pairs each line with a speaker by index.
        MemStrings[804] = new _stStringValue("acquired.", 32);
        MemStrings[805] = new _stStringValue("Material Acquired", 36);
        MemStrings[806] = new _stStringValue("Gold Acquired", 36);
        MemStrings[807] = new _stStringValue("Gold", 32);
        MemStrings[808] = new _stStringValue("", 30);
        MemStrings[809] = new _stStringValue("Carats Acquired", 36);
        MemStrings[810] = new _stStringValue("Carats", 32);
        MemStrings[811] = new _stStringValue("Honor Points Acquired", 36);
        MemStrings[812] = new _stStringValue("Honor Point", 32);
        // Lobby, Redo and Next at 813 to 815 repeat the size-28 buttons at 579, 578 and 583 at
        // size 32, and in a different order.
        MemStrings[813] = new _stStringValue("Lobby", 32);
        MemStrings[814] = new _stStringValue("Redo", 32);
        MemStrings[815] = new _stStringValue("Next", 32);
        // The speaker names at 816, 819 and 824 use size 32, the same size as the lines they
        // introduce. Size alone cannot tell a name from a line of dialogue.
        MemStrings[816] = new _stStringValue("Erega", 32);
        MemStrings[817] = new _stStringValue("I’ve been waiting for this moment.\nI’ll destroy anyone who gets in my way.", 32);
        MemStrings[818] = new _stStringValue("Destroy everything!", 32);
        MemStrings[819] = new _stStringValue("Cloud", 32);
        MemStrings[820] = new _stStringValue("Intruder! Everyone to attack positions!", 32);
        MemStrings[821] = new _stStringValue("You... You are? Erega?\nWhy are you here?", 32);
        MemStrings[822] = new _stStringValue("Cloud! It’s been a long time kid... Don’t get in my way.", 32);
        MemStrings[823] = new _stStringValue("Erega, stop!", 32);
        MemStrings[824] = new _stStringValue("Yubin", 32);
        MemStrings[825] = new _stStringValue("Erega isn’t himself right now!\nWe need to stop him first. The townspeople are in danger!", 32);
        MemStrings[826] = new _stStringValue("Is that all you’ve got, Cloud?", 32);
        MemStrings[827] = new _stStringValue("You fool!!", 32);
        MemStrings[828] = new _stStringValue("We can’t underestimate him.\nWe’ve got to do everything we can to stop Erega.", 32);
        MemStrings[829] = new _stStringValue("Wake up, Yubin!\nStop it, Erega! Tell me... why are you doing this?", 32);
        MemStrings[830] = new _stStringValue("Hahahahaha... You fool, I’m not the weakling you once knew.", 32);
        MemStrings[831] = new _stStringValue("The fruit has bestowed new powers upon me... I’ve been reborn.", 32);
        MemStrings[832] = new _stStringValue("You’re a fool... Let’s finish this!", 32);
        // This entry matches 700 but has no trailing "\n" and uses size 32. It ends a single-line
        // message instead of stacking with other lines.
        MemStrings[833] = new _stStringValue(" Gold[FFF5E6] acquired.", 32);
        // Dungeon entry errors from here to 837 use a heading at size 36 and messages at size 30.
        // "OK" at 836 is the shared button.
        MemStrings[834] = new _stStringValue("Error occurred while entering Dungeon.", 36);
        MemStrings[835] = new _stStringValue("You already cleared this dungeon.", 30);
        MemStrings[836] = new _stStringValue("OK", 30);
        MemStrings[837] = new _stStringValue("You must clear the previous dungeon.", 30);
        // "Cannot battle." is the heading. The messages at 839 to 841 each open with the [FFF5E6]
        // tag, and 840 and 841 use "\n" for two lines.
        MemStrings[838] = new _stStringValue("Cannot battle.", 36);
        MemStrings[839] = new _stStringValue("[FFF5E6]Opponent is in battle.", 30);
        MemStrings[840] = new _stStringValue("[FFF5E6]No allies equipped.\nBegin after deploying allies.", 30);
        MemStrings[841] = new _stStringValue("[FFF5E6]Arena stand-by time\nstill remaining.", 30);
        MemStrings[842] = new _stStringValue("Cancel", 30);
        MemStrings[843] = new _stStringValue("Cannot enhance.", 36);
        // The formation cap of 40 is part of the text. It does not read any limit value.
        MemStrings[844] = new _stStringValue("Max level for formations is 40.", 30);
        MemStrings[845] = new _stStringValue("Error deploying formation.", 36);
        MemStrings[846] = new _stStringValue("You cannot deploy this soldier.", 30);
        MemStrings[847] = new _stStringValue("Cannot Enter", 36);
        // The [CB2F18] tag highlights "cannot enter" and [FFF5E6] takes over again before the full
        // stop. Slot 853 stores the same text and size.
        MemStrings[848] = new _stStringValue("[FFF5E6]If there is no hero deployed in the formation,\nyou [CB2F18]cannot enter[FFF5E6].", 30);
        MemStrings[849] = new _stStringValue("Cannot be deployed here.", 30);
        MemStrings[850] = new _stStringValue("Error occurred while creating nickname.", 36);
        // The 8-character limit is stated only in the wording. Nothing here enforces it.
        MemStrings[851] = new _stStringValue("Enter a nickname with 8 characters or less.", 30);
        // A concatenated prompt. 864 + "50" + 865 shows "Resetting skills requires  50 Carats.
        // Reset?", with the amount orange. The space inside the string adds to any space the
        // caller supplies. 1704 repeats 865's text for the second half.
        MemStrings[852] = new _stStringValue("[FFF5E6]Enter after clearing all stages\nat the previous difficulty.", 30);
        MemStrings[853] = new _stStringValue("[FFF5E6]If there is no hero deployed in the formation,\nyou [CB2F18]cannot enter[FFF5E6].", 30);
        MemStrings[854] = new _stStringValue("Notice", 36);
        // The message opens with the highlight tag and then a space, so the first visible
        // character is a space. The "\n" then puts the question on its own line in [FFF5E6].
        MemStrings[855] = new _stStringValue("[FF7D42] The Hell Dungeon has opened.\n[FFF5E6]Go to the Hell Dungeon?", 30);
        MemStrings[856] = new _stStringValue("Go", 30);
        MemStrings[857] = new _stStringValue("[FFF5E6]You must complete\nthe previous dungeon to enter.", 30);
        MemStrings[858] = new _stStringValue("[FFF5E6]You cannot accept because\nyour friends list is full.", 30);
        // The daily limit of 10 is the same number stated in slot 161, which uses size 22 and no
        // colour tag.
        MemStrings[859] = new _stStringValue("[FFF5E6]You can only remove up to 10 friends per day.", 30);
        MemStrings[860] = new _stStringValue("[FFF5E6]You cannot search for yourself.", 30);
        // Only a colour tag is stored. 873 + "1200" + 874 shows "1200" in [FFDCA5] and then " Gold
        // - Sell for this price?" in [F5693F].
        MemStrings[861] = new _stStringValue("[FFF5E6]This user is already registered as a friend.", 30);
        MemStrings[862] = new _stStringValue("[FFF5E6]This user is awaiting friend approval.", 30);
        MemStrings[863] = new _stStringValue("Skill Reset", 36);
        MemStrings[864] = new _stStringValue("[FFF5E6]Resetting skills requires [FF7D42] ", 30);
        MemStrings[865] = new _stStringValue(" Carats[FFF5E6].\nReset?", 30);
        MemStrings[866] = new _stStringValue("Reset", 30);
        // 879 + amount + 880 produces the ally-sale prompt. 880 starts with "Gold", so there is no
        // space unless the caller adds one.
        MemStrings[867] = new _stStringValue("Skill error.", 36);
        MemStrings[868] = new _stStringValue("Insufficient Skill Points.", 30);
        MemStrings[869] = new _stStringValue("Select all Global Skills.", 30);
        MemStrings[870] = new _stStringValue("Cannot equip.", 36);
        // Here [CB2F18] highlights only the word "simultaneously", and the full stop goes back to
        // the base tag.
        MemStrings[871] = new _stStringValue("[FFF5E6]You cannot equip a Skill Book with the same\neffect as the ally’s Passive [CB2F18]simultaneously[FFF5E6].", 30);
        MemStrings[872] = new _stStringValue("Sell Equipment", 36);
        // The number 5 is written into the text. If the undo cost changes elsewhere, this wording
        // does not follow.
        MemStrings[873] = new _stStringValue("[FFDCA5]", 30);
        MemStrings[874] = new _stStringValue(" Gold[F5693F] - Sell for this price?", 30);
        // The leader messages from here to 877 each open with the [FFF5E6] tag and use size 30.
        // Slot 878 switches to size 36.
        MemStrings[875] = new _stStringValue("[FFF5E6]This is the current Ally Leader.", 30);
        MemStrings[876] = new _stStringValue("[FFF5E6]Appoint the selected ally as the Leader?", 30);
        MemStrings[877] = new _stStringValue("[FFF5E6]Ally Leader cannot be sold.", 30);
        MemStrings[878] = new _stStringValue("[FFF5E6]May be sold.", 36);
        MemStrings[879] = new _stStringValue("[FFF5E6]You will receive [FF7D42]", 30);
        // The "\n" after "Gold" ends the highlighted amount line. The [FFF5E6] tag then starts the
        // explanation on a line of its own, and "Sell?" gets a third line.
        MemStrings[880] = new _stStringValue("Gold\n[FFF5E6]for selling the selected ally.\nSell?", 30);
        // 893 to 900 form unlock prompts. An odd index ends with "Player level " and the next even
        // index starts with " will unlock entry." The caller puts the level between them, so 10
        // gives "Player level 10 will unlock entry."
        MemStrings[881] = new _stStringValue("[FFF5E6]You cannot add any more.", 30);
        MemStrings[882] = new _stStringValue("This feature is being prepared.", 30);
        MemStrings[883] = new _stStringValue("Expand item slot?", 30);
        // The question ends with a space after "Equip?". That space is part of the text.
        MemStrings[884] = new _stStringValue("[FFF5E6]Equipping will cause\nthe existing equipment to disappear.\nEquip? ", 30);
        MemStrings[885] = new _stStringValue("[FFCE81]Undoing equipment[4FB5E9] will require 5 Carats[FFCE81].\nUndo?  ", 30);
        MemStrings[886] = new _stStringValue("Undo", 30);
        // The message starts with a space and uses "\n" to give the retry advice its own line. It
        // has no colour tag.
        MemStrings[887] = new _stStringValue(" Cannot undo because there are no empty slots.\nTry again with an empty slot.", 30);
        MemStrings[888] = new _stStringValue("Cannot enhance further.", 30);
        MemStrings[889] = new _stStringValue("Upgrade Results", 36);
        // Only the [FFDCA5] tag is stored, the same tag as slot 873. Text appended after it takes
        // that colour.
        MemStrings[890] = new _stStringValue("[FFDCA5]", 30);
        MemStrings[891] = new _stStringValue("Gained item(s).", 30);
        // 904 + level + 905 builds the castle-level unlock line in the same way.
        MemStrings[892] = new _stStringValue(" Expand soldier slot? ", 30);
        MemStrings[893] = new _stStringValue("[FFF5E6]You cannot enter the Destiny Tower.\n[FF7D42]Player level ", 30);
        // After the unlock sentence, "\n\n" leaves a blank line and [FF7D42] colours the closing
        // description. Each even entry from 894 to 900 therefore finishes the sentence and also
        // adds a short teaser for the area.
        MemStrings[894] = new _stStringValue(" will unlock entry.\n\n[FF7D42]Acquire the finest items as you\nclimb higher up this tower!", 30);
        MemStrings[895] = new _stStringValue("[FFF5E6]You cannot enter the Town.\n[FF7D42]Player level ", 30);
        MemStrings[896] = new _stStringValue(" will unlock entry.\n\n[FF7D42]Send forth your allies to earn Gold and\nsteal Gold from other users in Siege Battles!", 30);
        MemStrings[897] = new _stStringValue("[FFF5E6]You cannot enter the Arena.\n[FF7D42]Player level ", 30);
        // The text is stored exactly as shown.
        MemStrings[898] = new _stStringValue(" will unlock entry.\n\n[FF7D42]Earn Carats by battling other users!", 30);
        MemStrings[899] = new _stStringValue("[FFF5E6]You cannot enter the Daily Dungeon.\n[FF7D42]Player level ", 30);
        MemStrings[900] = new _stStringValue(" will unlock entry.\n\n[FF7D42]Acquire rewards for faster growth\nin the Daily Dungeons!", 30);
        MemStrings[901] = new _stStringValue("[FFF5E6]Making preparations.", 30);
        // 914 to 916 surround an item name and quantity supplied by the caller. 915 switches the
        // colour after a line break.
        MemStrings[902] = new _stStringValue("Login error.", 36);
        MemStrings[903] = new _stStringValue("Enter ID.", 30);
        // Slot 905 uses size 25, while 904 uses 30. The two halves of this line have different
        // sizes, so the size shown depends on which slot's size is applied.
        MemStrings[904] = new _stStringValue("[FFF5E6]Siege Battle is still locked.\nAchieving [FF7D42]Castle Level ", 30);
        MemStrings[905] = new _stStringValue(" will unlock entry.", 25);
        // "Not Enough" is stored at size 26 here and at size 30 at 908. Each title comes just
        // before its message, 907 for carats and 909 for gold.
        MemStrings[906] = new _stStringValue("Not Enough", 26);
        // The message starts with a space before the [FFF5E6] tag and ends with "? ", including a
        // trailing space.
        MemStrings[907] = new _stStringValue(" [FFF5E6]You don’t have enough Carats.\nRecharge Carats? ", 30);
        MemStrings[908] = new _stStringValue("Not Enough", 30);
        MemStrings[909] = new _stStringValue(" [FFF5E6]You don’t have enough Gold.\nRecharge Gold? ", 30);
        MemStrings[910] = new _stStringValue("Insufficient Keyss", 31);
        MemStrings[911] = new _stStringValue(" [FFF5E6]You don’t have enough Entry Keys.\nGo to the Shop to\npurchase more keys?", 30);
        MemStrings[912] = new _stStringValue(" [FFF5E6]Your equipment inventory is full.\nYou cannot get any more equipment.\nGo to Inventory?", 30);
        MemStrings[913] = new _stStringValue("Purchase", 36);
        MemStrings[914] = new _stStringValue("[FFF5E6]", 30);
        // Slot 915 holds a space, a "\n", another space and then the highlight tag. The quantity
        // appended after it starts on a new line, after one leading space.
        MemStrings[915] = new _stStringValue("[FFF5E6] \n [FF7D42]", 30);
        MemStrings[916] = new _stStringValue("[FFF5E6]\nPurchase this item?", 30);
        MemStrings[917] = new _stStringValue("Complete", 26);
        MemStrings[918] = new _stStringValue("[FFF5E6]You completed your purchase.", 30);
        MemStrings[919] = new _stStringValue("[FFF5E6]You already exceeded\nthe maximum purchase quantity\nfor this product.", 30);
        // Combine errors from here to 924 share a heading at size 36. Slots 928 and 929 repeat 922
        // and 924 word for word under the enhancement heading at 925.
        MemStrings[920] = new _stStringValue("Combine Error", 36);
        MemStrings[921] = new _stStringValue("[FFF5E6]Ally Leader cannot be combined.", 30);
        MemStrings[922] = new _stStringValue("[FFF5E6]Remove the ally equipped in the slot.", 30);
        MemStrings[923] = new _stStringValue("[FFF5E6]Grade is different from equipped ally.", 30);
        MemStrings[924] = new _stStringValue("[FFF5E6]Allies deployed in the Defense\ncannot be used as material.", 30);
        MemStrings[925] = new _stStringValue("Enhancement Error", 36);
        MemStrings[926] = new _stStringValue("[FFF5E6]Add the material ally.", 30);
        MemStrings[927] = new _stStringValue("[FFF5E6]Ally Leader cannot be used as material.", 30);
        // 940 + requirement + 941 shows the requirement in orange, then " or higher is required…".
        MemStrings[928] = new _stStringValue("[FFF5E6]Remove the ally equipped in the slot.", 30);
        MemStrings[929] = new _stStringValue("[FFF5E6]Allies deployed in the Defense\ncannot be used as material.", 30);
        MemStrings[930] = new _stStringValue("[FFF5E6]This soldier cannot be used as material.", 30);
        MemStrings[931] = new _stStringValue("[FFF5E6]Add the material ally.", 30);
        MemStrings[932] = new _stStringValue("[FFF5E6]Add the ally to evolve and combine.", 30);
        // 945 + condition + 946 works the same way for locked features.
        MemStrings[933] = new _stStringValue("[FFF5E6]Allies at Max Enhance\ncannot be enhanced.", 30);
        MemStrings[934] = new _stStringValue("[FFF5E6]You cannot use this soldier.", 30);
        MemStrings[935] = new _stStringValue("[FFF5E6]Add the ally to be enhanced.", 30);
        MemStrings[936] = new _stStringValue("[FFF5E6]Add the material soldier.", 30);
        MemStrings[937] = new _stStringValue("Combine Error", 36);
        // This combine message uses size 25, while the other messages in the error group use size
        // 30.
        MemStrings[938] = new _stStringValue("[FFF5E6]Ally is different\nfrom the equipped material ally.", 25);
        MemStrings[939] = new _stStringValue("Cannot Enter", 36);
        MemStrings[940] = new _stStringValue("[FF7D42] ", 30);
        MemStrings[941] = new _stStringValue(" or higher\n[FFF5E6]is required to enter the Siege Battle.", 30);
        MemStrings[942] = new _stStringValue("Cannot Search", 36);
        // The text has no opening tag and switches to [FFF5E6] only before "Defense.". The words
        // before that are not given a colour by this string.
        MemStrings[943] = new _stStringValue("You can enter the Siege Battle\nafter setting up a [FFF5E6]Defense.", 30);
        MemStrings[944] = new _stStringValue("Cannot Use", 36);
        MemStrings[945] = new _stStringValue("[FF7D42]", 30);
        MemStrings[946] = new _stStringValue(" [FFF5E6]will unlock this feature.", 30);
        // These two entries use "\r\n" where the others use "\n". Both forms give one line break.
        MemStrings[947] = new _stStringValue("Time Exceeded", 36);
        MemStrings[948] = new _stStringValue("[FFF5E6]Siege Battle Time Exceeded.\nMoving to the Siege Battle matching screen.", 30);
        MemStrings[949] = new _stStringValue("[FFF5E6]You used up all your\nSiege Battle chances.", 30);
        MemStrings[950] = new _stStringValue("[FFF5E6]No soldiers equipped.\nEnter after deploying a soldier.", 30);
        // 963 to 968 and 973 to 980 are reward fragments. Each amount goes between a colour entry
        // and a suffix. 967 + "3" + 968 gives "Received 3 Entry Keys."
        MemStrings[951] = new _stStringValue("Cannot Edit", 36);
        // Slots 952 and 953 are the same message written for siege weapons and for aegis weapons.
        MemStrings[952] = new _stStringValue("[FFF5E6]No siege weapon equipped.\nComplete after deploying a siege weapon.", 30);
        MemStrings[953] = new _stStringValue("[FFF5E6]No aegis weapon equipped.\nComplete after deploying a aegis weapon.", 30);
        MemStrings[954] = new _stStringValue("Cannot Craft", 36);
        MemStrings[955] = new _stStringValue("[FFF5E6]Select the equipment to use as material.", 30);
        MemStrings[956] = new _stStringValue("[FFF5E6]Select the Skill Book to use as material.", 30);
        MemStrings[957] = new _stStringValue("Not Available", 36);
        MemStrings[958] = new _stStringValue("[FFF5E6]Cannot upgrade any further because\nthe Laboratory level is too low.", 30);
        MemStrings[959] = new _stStringValue("[FFF5E6]You used up all your daily chances.\r\nTry again next time.", 30);
        MemStrings[960] = new _stStringValue("[FFF5E6]You cannot enter today.\r\nTry again another day.", 30);
        MemStrings[961] = new _stStringValue("[FFF5E6]Please enter when you clear\nthe previous difficulty.", 30);
        MemStrings[962] = new _stStringValue("Rewards", 36);
        // The amount goes between the [FF7D42] tag here and one of the suffixes at 964 to 966. For
        // example, 963 + "500" + 964 gives "500 Gold received." with the number highlighted.
        MemStrings[963] = new _stStringValue("[FF7D42]", 30);
        MemStrings[964] = new _stStringValue(" Gold[FFF5E6] received.", 30);
        MemStrings[965] = new _stStringValue(" Carats[FFF5E6] received.", 30);
        MemStrings[966] = new _stStringValue(" Honor Points[FFF5E6] received.", 30);
        MemStrings[967] = new _stStringValue("Received [FF7D42]", 30);
        MemStrings[968] = new _stStringValue(" [FFF5E6]Entry Keys.", 30);
        // The quit dialog uses a heading at size 36 and a question and button at size 30.
        MemStrings[969] = new _stStringValue("Quit Game", 36);
        MemStrings[970] = new _stStringValue("Quit game?", 30);
        MemStrings[971] = new _stStringValue("Quit", 30);
        MemStrings[972] = new _stStringValue("Receive Mail", 36);
        MemStrings[973] = new _stStringValue("[FF7D42]", 30);
        MemStrings[974] = new _stStringValue(" Gold[FFF5E6] received.", 30);
        // The Carat costs are written into the text, 5 here and 10 in the next entry.
        MemStrings[975] = new _stStringValue("[FFF5E6]Received [FF7D42]", 30);
        MemStrings[976] = new _stStringValue("Entry Keys.", 30);
        // The leading "[FFF5E6]\n" puts the question on a second line, below a name the caller
        // places in front.
        MemStrings[977] = new _stStringValue(" Carats[FFF5E6] received.", 30);
        MemStrings[978] = new _stStringValue("[FFF5E6]Received[FF7D42]", 30);
        // Only a prefix is stored. The friend's name follows in orange.
        MemStrings[979] = new _stStringValue(" [FFF5E6]Honor Points[FF7D42].", 30);
        MemStrings[980] = new _stStringValue("received.\n", 30);
        MemStrings[981] = new _stStringValue("[FFF5E6]User doesn’t exist.", 30);
        MemStrings[982] = new _stStringValue("Cannot battle.", 36);
        MemStrings[983] = new _stStringValue("[FFF5E6]The Arena is unavailable at this time.", 30);
        MemStrings[984] = new _stStringValue("Error creating account.", 36);
        MemStrings[985] = new _stStringValue("[FFF5E6]Check the connection status of your device.", 30);
        MemStrings[986] = new _stStringValue("Warning", 36);
        MemStrings[987] = new _stStringValue("[FFF5E6]Time will be reset\nfor 5 Carats.", 30);
        MemStrings[988] = new _stStringValue("[FFF5E6]Chances will be reset\nfor 10 Carats.", 30);
        // 1001 + amount + 1003 builds the instant-finish prompt. 1002 is empty and sits between
        // them.
        MemStrings[989] = new _stStringValue("[FFF5E6]\nSend this person a friend request?", 30);
        // In the friend dialogs, each question at 989, 992, 994 and 996 starts with [FFF5E6] and
        // "\n". Each is followed by its button word at 990, 993, 995 and 997.
        MemStrings[990] = new _stStringValue("Request", 30);
        MemStrings[991] = new _stStringValue("[FFF5E6]Friend [FF7D42]", 30);
        MemStrings[992] = new _stStringValue("[FFF5E6]\nReject request?", 30);
        MemStrings[993] = new _stStringValue("Reject", 30);
        MemStrings[994] = new _stStringValue("[FFF5E6]\nApprove this person as a friend?", 30);
        MemStrings[995] = new _stStringValue("Approve", 30);
        MemStrings[996] = new _stStringValue("[FFF5E6]\nAre you sure you want to remove?", 30);
        MemStrings[997] = new _stStringValue("Remove", 30);
        MemStrings[998] = new _stStringValue("Cancel Work", 36);
        // The refund share of one half is stated in the wording. The "\n" puts the question on the
        // second line.
        MemStrings[999] = new _stStringValue("[FFF5E6]Only half of used resources will be refunded.\nAre you sure you want to cancel?", 30);
        MemStrings[1000] = new _stStringValue("Finish Now", 36);
        MemStrings[1001] = new _stStringValue("[FFF5E6]Use [FF7D42]", 30);
        MemStrings[1002] = new _stStringValue("", 30);
        MemStrings[1003] = new _stStringValue("Carats\n[FFF5E6]to instantly finish enhancing?", 30);
        MemStrings[1004] = new _stStringValue("Not enough material.", 36);
        // The "\n\n" leaves a blank line between the notice about the shortage and the question
        // that follows.
        MemStrings[1005] = new _stStringValue("[FFF5E6]There aren’t enough Siege Kits.\n\nGo to Siege Battle Prep\nto acquire a Siege Kit?", 30);
        // 1018 to 1021 pair a colour entry with a grade label. 1018 + 1019 shows "(Rare)" in blue
        // and 1020 + 1021 shows "(Normal)" in [FFCE81].
        MemStrings[1006] = new _stStringValue("Move", 30);
        // The same sentence is stored at 1007 as a size-36 title and at 1008 at size 30 with the
        // [FFF5E6] tag.
        MemStrings[1007] = new _stStringValue("Simultaneous action count exceeded.", 36);
        MemStrings[1008] = new _stStringValue("[FFF5E6]Simultaneous action count exceeded.", 30);
        MemStrings[1009] = new _stStringValue("", 30);
        MemStrings[1010] = new _stStringValue("Receive", 25);
        MemStrings[1011] = new _stStringValue("[FFF5E6]You’ve reached the Enhance limit.\nYou cannot add any more items.", 30);
        MemStrings[1012] = new _stStringValue("", 30);
        MemStrings[1013] = new _stStringValue("Duplicate Access", 36);
        MemStrings[1014] = new _stStringValue("[FFF5E6]You attempted to login\nwith an identical account.", 30);
        MemStrings[1015] = new _stStringValue("Quit", 30);
        MemStrings[1016] = new _stStringValue("Team", 30);
        MemStrings[1017] = new _stStringValue("Crafting Successful", 36);
        MemStrings[1018] = new _stStringValue("[4FB5E9]", 30);
        MemStrings[1019] = new _stStringValue("(Rare)", 30);
        MemStrings[1020] = new _stStringValue("[FFCE81]", 30);
        MemStrings[1021] = new _stStringValue("(Normal)", 30);
        // "Gold Obtained" is a heading at size 36. Slot 1023 starts with "Gold " and then switches
        // to [FFF5E6] for the rest of the sentence.
        MemStrings[1022] = new _stStringValue("Gold Obtained", 36);
        MemStrings[1023] = new _stStringValue("Gold [FFF5E6]has been obtained.", 32);
        // The sender's name goes in front. The text starts with a space and a colour tag.
        MemStrings[1024] = new _stStringValue("HP", 30);
        // 1037 to 1048 are large (75) result banners. The empty entries between them keep the
        // pairs aligned, so a caller can read the title at one index and its second line at the
        // next.
        MemStrings[1025] = new _stStringValue("Resist", 30);
        // ATK, DEF, HP and Resist at size 24 are followed by Active and Passive at size 25, which
        // form a compact ally panel.
        MemStrings[1026] = new _stStringValue("ATK", 24);
        MemStrings[1027] = new _stStringValue("DEF", 24);
        MemStrings[1028] = new _stStringValue("HP", 24);
        MemStrings[1029] = new _stStringValue("Resist", 24);
        MemStrings[1030] = new _stStringValue("Active", 25);
        MemStrings[1031] = new _stStringValue("Passive", 25);
        MemStrings[1032] = new _stStringValue("Level", 30);
        MemStrings[1033] = new _stStringValue("OK", 32);
        MemStrings[1034] = new _stStringValue("Team", 32);
        MemStrings[1035] = new _stStringValue("Press the Login button.", 28);
        MemStrings[1036] = new _stStringValue(" [FFDCA5] sent you Honor Points.", 28);
        // The banners read Enhance, Combine, Evolve, Transcend and then Success, each followed by
        // an empty slot. At the end, 1047 and 1048 pair Awaken directly with Success without an
        // empty slot between them.
        MemStrings[1037] = new _stStringValue("Enhance", 75);
        MemStrings[1038] = new _stStringValue("", 75);
        MemStrings[1039] = new _stStringValue("Combine", 75);
        MemStrings[1040] = new _stStringValue("", 75);
        MemStrings[1041] = new _stStringValue("Evolve", 75);
        MemStrings[1042] = new _stStringValue("", 75);
        MemStrings[1043] = new _stStringValue("Transcend", 75);
        MemStrings[1044] = new _stStringValue("", 75);
        MemStrings[1045] = new _stStringValue("Success", 75);
        MemStrings[1046] = new _stStringValue("", 75);
        MemStrings[1047] = new _stStringValue("Awaken", 75);
        MemStrings[1048] = new _stStringValue("Success", 75);
        // An empty slot at size 25 separates the banners from the equipment-screen labels that
        // start at 1050.
        MemStrings[1049] = new _stStringValue("", 25);
        MemStrings[1050] = new _stStringValue("Enhance", 26);
        MemStrings[1051] = new _stStringValue("Upgrade", 26);
        MemStrings[1052] = new _stStringValue("Combine\nMaterial", 26);
        MemStrings[1053] = new _stStringValue("Strengthen", 25);
        MemStrings[1054] = new _stStringValue("Enhance Equipment", 25);
        MemStrings[1055] = new _stStringValue("Enhance", 25);
        MemStrings[1056] = new _stStringValue("EXP", 25);
        MemStrings[1057] = new _stStringValue("Enhance", 25);
        MemStrings[1058] = new _stStringValue("ATK", 25);
        MemStrings[1059] = new _stStringValue("Basic ATK", 25);
        MemStrings[1060] = new _stStringValue("Counter Rate", 25);
        // This random-upgrade explanation is stored again at 1094 at size 28. This copy uses size
        // 25.
        MemStrings[1061] = new _stStringValue("When upgrading, you’ll acquire a higher-grade equipment item at random.", 25);
        MemStrings[1062] = new _stStringValue("Equipment Upgrade", 25);
        MemStrings[1063] = new _stStringValue("Upgrade Results", 25);
        MemStrings[1064] = new _stStringValue("Gained item(s).", 25);
        MemStrings[1065] = new _stStringValue("Combinations", 25);
        MemStrings[1066] = new _stStringValue("When combining, you’ll acquire a higher-grade material.", 25);
        MemStrings[1067] = new _stStringValue("Combine", 25);
        MemStrings[1068] = new _stStringValue("Combine Results", 25);
        // The hints from here to 1075 are short single-line guidance messages at size 25 with no
        // colour tags.
        MemStrings[1069] = new _stStringValue("Undo the equipment equipped in the slot.", 25);
        MemStrings[1070] = new _stStringValue("Select the equipment to enhance.", 25);
        MemStrings[1071] = new _stStringValue("Select the enhance material.", 25);
        MemStrings[1072] = new _stStringValue("Add the equipment to upgrade.", 25);
        MemStrings[1073] = new _stStringValue("Not enough upgrade material.", 25);
        MemStrings[1074] = new _stStringValue("Add the material to combine.", 25);
        MemStrings[1075] = new _stStringValue("Not enough combine material.", 25);
        // The material descriptions from here to 1083 put the ★ glyph and the grade ranges (★1-2,
        // ★3-4, ★5, ★6) in the text as fixed wording.
        MemStrings[1076] = new _stStringValue("Used to upgrade ★1-2 equipment.", 25);
        MemStrings[1077] = new _stStringValue("Used to upgrade ★3-4 equipment.", 25);
        MemStrings[1078] = new _stStringValue("Used to upgrade ★5 equipment.", 25);
        MemStrings[1079] = new _stStringValue("Used to craft rare equipment.", 25);
        MemStrings[1080] = new _stStringValue("Used to evolve ★1-2 allies.", 25);
        MemStrings[1081] = new _stStringValue("Used to evolve ★3-4 allies.", 25);
        MemStrings[1082] = new _stStringValue("Used to evolve ★5 allies.", 25);
        MemStrings[1083] = new _stStringValue("Used to evolve ★6 allies.", 25);
        MemStrings[1084] = new _stStringValue("[FFF5E6]This material cannot be\ncombined any further.", 25);
        MemStrings[1085] = new _stStringValue("[FFF5E6]This material cannot be enhanced any further.", 25);
        MemStrings[1086] = new _stStringValue("[FFF5E6]Skill books cannot be enhanced.", 25);
        MemStrings[1087] = new _stStringValue("[FFF5E6]This equipment cannot be used as material.", 25);
        // 1100 to 1240 are per-error-code messages. Almost all share the same generic text ending
        // in "Error Code - ", and the caller appends the code. Specific messages replace the
        // generic one only at 1106, 1163, 1167 and 1204 to 1208. To give a code its own text, edit
        // that slot in place.
        MemStrings[1088] = new _stStringValue("[FFF5E6]No more materials can be added\nbecause EXP is full.", 25);
        MemStrings[1089] = new _stStringValue("Upgrade", 26);
        MemStrings[1090] = new _stStringValue("Combine\nMaterial", 26);
        // "Strengthen" at size 36 heads a second set of equipment-screen labels, running to 1099.
        // They use larger sizes than the matching labels at 1050 to 1068.
        MemStrings[1091] = new _stStringValue("Strengthen", 36);
        MemStrings[1092] = new _stStringValue("Enhance Equipment", 34);
        MemStrings[1093] = new _stStringValue("Enhance", 48);
        MemStrings[1094] = new _stStringValue("When upgrading, you’ll acquire a higher-grade equipment item at random.", 28);
        MemStrings[1095] = new _stStringValue("Equipment Upgrade", 34);
        MemStrings[1096] = new _stStringValue("Upgrade", 48);
        MemStrings[1097] = new _stStringValue("Combine", 48);
        MemStrings[1098] = new _stStringValue("When combining, you’ll acquire a higher-grade material.", 28);
        MemStrings[1099] = new _stStringValue("Combine Materials", 34);
        // The generic text ends with "Error Code - " including a trailing space. Appending 305
        // gives "...Error Code - 305" on the third line.
        MemStrings[1100] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1101] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1102] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1103] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1104] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1105] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1106] = new _stStringValue("[FFF5E6]The nickname already exist,\nput another one. please.", 30);
        MemStrings[1107] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1108] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1109] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1110] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1111] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1112] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1113] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1114] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1115] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1116] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1117] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1118] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1119] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1120] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1121] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1122] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1123] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1124] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1125] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1126] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1127] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1128] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1129] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1130] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1131] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1132] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1133] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1134] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1135] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1136] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1137] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1138] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1139] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1140] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1141] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1142] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1143] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1144] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1145] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1146] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1147] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1148] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1149] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1150] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1151] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1152] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1153] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1154] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        // This message ends with "-" and no space, unlike the others, so the code that is appended
        // starts right after the dash.
        MemStrings[1155] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1156] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1157] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1158] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1159] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1160] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1161] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1162] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        // This slot has its own message, written with a straight apostrophe, and it has no "Error
        // Code - " ending.
        MemStrings[1163] = new _stStringValue("[FFF5E6]There's no place to the Team slot.\nMake empty place to try again.", 30);
        MemStrings[1164] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1165] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1166] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1167] = new _stStringValue("[FFF5E6]You were disconnected from the server. Returning to the lobby. Error Code -", 30);
        MemStrings[1168] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1169] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1170] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1171] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1172] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1173] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1174] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1175] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1176] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1177] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1178] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1179] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1180] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1181] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1182] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1183] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1184] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1185] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1186] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1187] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1188] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1189] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1190] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1191] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1192] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1193] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1194] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1195] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1196] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1197] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1198] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1199] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1200] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1201] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1202] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1203] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        // The friend-request errors from here to 1208 have their own texts. Slots 1206 and 1207
        // differ only by the "\n" that splits 1206 into two lines.
        MemStrings[1204] = new _stStringValue("[FFF5E6]The user you already asked to be friend.", 30);
        MemStrings[1205] = new _stStringValue("[FFF5E6]The user who already is friend.", 30);
        MemStrings[1206] = new _stStringValue("[FFF5E6]You can't accept the request\ndue to the full list.", 30);
        MemStrings[1207] = new _stStringValue("[FFF5E6]You can't accept the request due to the full list.", 30);
        MemStrings[1208] = new _stStringValue("[FFF5E6]The user who is not a friend.", 30);
        // The generic server-data text resumes here and continues to 1240.
        MemStrings[1209] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1210] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1211] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1212] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1213] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1214] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1215] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1216] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1217] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1218] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1219] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1220] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1221] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1222] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1223] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1224] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1225] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1226] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1227] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1228] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1229] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1230] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1231] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1232] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1233] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1234] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1235] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1236] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1237] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        // 1250 and 1251 store only colour tags. The caller puts each before a name or value to
        // colour it.
        MemStrings[1238] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1239] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        MemStrings[1240] = new _stStringValue("[FFF5E6]An error has occurred in server data.\nPlease contact the customer service.\nError Code - ", 30);
        // 1253 + level + 1254 gives "(Lv.30)" for level 30.
        MemStrings[1241] = new _stStringValue("Opponent is in battle.\nYou’ve been re-matched with a different opponent.", 30);
        // Two tags are used: [B2744C] for the rule and [FFF5E6] for the note in parentheses at the
        // end.
        MemStrings[1242] = new _stStringValue("[B2744C]When you purchase a premium product in the previous step, you can purchase the next product. [FFF5E6](You can only buy each product once.)", 30);
        MemStrings[1243] = new _stStringValue("Tap the screen for the next step.", 30);
        // The nickname dialog uses "Create Nickname" at size 30, then a prompt and a button at
        // size 32.
        MemStrings[1244] = new _stStringValue("Create Nickname", 30);
        MemStrings[1245] = new _stStringValue("Enter a nickname.", 32);
        MemStrings[1246] = new _stStringValue("OK", 32);
        // 1259 + "20" + 1260 gives "The VIP bonus will give you 20% more Honor Points." 1264 to
        // 1269 follow the same pattern for Gold.
        MemStrings[1247] = new _stStringValue("", 30);
        // Slots 1247 to 1249 are empty at size 30. They keep the colour tags at 1250 and 1251 at
        // their indices.
        MemStrings[1248] = new _stStringValue("", 30);
        MemStrings[1249] = new _stStringValue("", 30);
        MemStrings[1250] = new _stStringValue("[FCF3C7]", 25);
        MemStrings[1251] = new _stStringValue("[A0E33B]", 25);
        MemStrings[1252] = new _stStringValue("(Not Allowed)", 25);
        MemStrings[1253] = new _stStringValue("(Lv.", 25);
        MemStrings[1254] = new _stStringValue(")", 25);
        // "Ally" at size 25 is followed by three empty slots, 1256 to 1258, at the same size.
        MemStrings[1255] = new _stStringValue("Ally", 25);
        MemStrings[1256] = new _stStringValue("", 25);
        MemStrings[1257] = new _stStringValue("", 25);
        MemStrings[1258] = new _stStringValue("", 25);
        // The lower-case hex in this colour tag is kept as written.
        MemStrings[1259] = new _stStringValue("[B2744C]The VIP bonus will give you [FFB563]", 30);
        // 1272 + channel number + 1273 gives "[Notice] You have joined Channel 12." The caller
        // adds the space before the number.
        MemStrings[1260] = new _stStringValue("% [B2744C]more Honor Points.", 30);
        // "Gold Acquisition" at size 31 and "Gold Storage" at size 26 label the gold panel.
        MemStrings[1261] = new _stStringValue("Gold Acquisition", 31);
        MemStrings[1262] = new _stStringValue("Gold Storage", 26);
        MemStrings[1263] = new _stStringValue("[B2744C]Gold collection is available.", 30);
        // The first halves for Gold at 1264, 1266 and 1268 differ by where the bonus comes from:
        // VIP, Siege Battle Buff, or both. Each ends with the [FFB563] tag and is paired with the
        // identical second half at 1265, 1267 and 1269.
        MemStrings[1264] = new _stStringValue("[B2744C]The VIP bonus will give you [FFB563]", 30);
        // 1277 and 1278 are two halves of one notice, so a caller can place a line break or value
        // between them. The range "1-500" is written into the text.
        MemStrings[1265] = new _stStringValue("% [B2744C]more Gold.", 30);
        MemStrings[1266] = new _stStringValue("[B2744C]The Siege Battle Buff will give you [FFB563]", 30);
        MemStrings[1267] = new _stStringValue("% [B2744C]more Gold.", 30);
        MemStrings[1268] = new _stStringValue("[B2744C]Siege Battle Buff and VIP bonuses will give you [FFB563]", 30);
        MemStrings[1269] = new _stStringValue("% [B2744C]more Gold.", 30);
        // " has been obtained." starts with a space, so it can follow a name directly. [E1decf] at
        // 1271 is a colour tag followed by a space.
        MemStrings[1270] = new _stStringValue(" has been obtained.", 26);
        // 1283 to 1286 are source suffixes appended after an item or ally name when a channel
        // broadcast is built.
        MemStrings[1271] = new _stStringValue("[E1decf] ", 26);
        MemStrings[1272] = new _stStringValue("[Notice] You have joined Channel", 26);
        MemStrings[1273] = new _stStringValue(".", 26);
        // The phrases from here to 1276, and at 1281 and 1282, start with "Using". The source
        // phrases at 1283 to 1286 start with "from". Neither group has a leading space.
        MemStrings[1274] = new _stStringValue("Using Item Summon", 26);
        MemStrings[1275] = new _stStringValue("Using Item Crafting", 26);
        MemStrings[1276] = new _stStringValue("Using Upgrade", 26);
        // The reset time zone is written into the tip text.
        MemStrings[1277] = new _stStringValue("Only Channels 1-500", 26);
        MemStrings[1278] = new _stStringValue("can be entered.", 26);
        // "has entered the Guild Channel." has no leading space. A name placed in front of it
        // needs its own space.
        MemStrings[1279] = new _stStringValue("has entered the Guild Channel.", 26);
        MemStrings[1280] = new _stStringValue("Same channel.", 26);
        MemStrings[1281] = new _stStringValue("Using Combining", 26);
        MemStrings[1282] = new _stStringValue("Using Evolve", 26);
        MemStrings[1283] = new _stStringValue("from Normal Summon", 26);
        // The leading "Stage" or "\n" lets the caller put a grade number or name in front.
        MemStrings[1284] = new _stStringValue("from Advanced Summon", 26);
        MemStrings[1285] = new _stStringValue("from Lucky Boxes", 26);
        MemStrings[1286] = new _stStringValue("from Awakening", 26);
        // The tips from here to 1291 start with "[TIP] ". That bracket is not one of the six-digit
        // hex tags, and "[Notice]" at 1272 has the same form.
        MemStrings[1287] = new _stStringValue("[TIP] You can obtain higher grade Allies by combining them.", 26);
        MemStrings[1288] = new _stStringValue("[TIP] Tip test. Tip test. Tip test. Tip test. Tip test.", 26);
        MemStrings[1289] = new _stStringValue("[TIP] Sending Honor Points to friends will reset everyday at midnight.(Standards GMT+9)", 26);
        MemStrings[1290] = new _stStringValue("[TIP] You can combine 3 Skill Books at the same level to obtain 1 higher level Skill Book.", 26);
        MemStrings[1291] = new _stStringValue("[TIP] You can perform Evolve using Evolve Materials.", 26);
        MemStrings[1292] = new _stStringValue("Please tap to enter text.", 30);
        // "Basic Channel" and "Guild Channel" at size 26 name the two kinds of chat channel.
        MemStrings[1293] = new _stStringValue("Basic Channel", 26);
        MemStrings[1294] = new _stStringValue("Guild Channel", 26);
        MemStrings[1295] = new _stStringValue("", 30);
        MemStrings[1296] = new _stStringValue("Stage\nUpgrade Complete", 30);
        MemStrings[1297] = new _stStringValue("\nEnhance Complete", 30);
        // The auto-battle mode names from here to 1300 use size 28. By content, their pairing with
        // 586 to 588 is not slot for slot.
        MemStrings[1298] = new _stStringValue("Basic Mode", 28);
        MemStrings[1299] = new _stStringValue("Skill Mode", 28);
        MemStrings[1300] = new _stStringValue("Normal Attack Mode", 28);
        // The logout dialog uses a heading at size 36, then a question and a button at size 30.
        MemStrings[1301] = new _stStringValue("Log Out", 36);
        MemStrings[1302] = new _stStringValue("Are you sure you want to log out?", 30);
        MemStrings[1303] = new _stStringValue("Log Out", 30);
        // The description headings from here to 1311 use size 40. Each is a feature name followed
        // by "Description".
        MemStrings[1304] = new _stStringValue("Chat Window Description", 40);
        // The Gold ranges 1317 to 1320 and the Hildi grades 1321 to 1324 are matched to difficulty
        // by index order.
        MemStrings[1305] = new _stStringValue("Destiny Tower Description", 40);
        MemStrings[1306] = new _stStringValue("Global Skill Description", 40);
        MemStrings[1307] = new _stStringValue("Strengthen Equipment Description", 40);
        MemStrings[1308] = new _stStringValue("Ally Growth Description", 40);
        MemStrings[1309] = new _stStringValue("Roll Call Event Description", 40);
        MemStrings[1310] = new _stStringValue("Siege Battle Description", 40);
        MemStrings[1311] = new _stStringValue("VIP Description", 40);
        MemStrings[1312] = new _stStringValue("★1-4 Hildi", 30);
        MemStrings[1313] = new _stStringValue("Gold", 30);
        MemStrings[1314] = new _stStringValue("You can use the pig of Dowgarf Forest to enhance your allies.", 20);
        MemStrings[1315] = new _stStringValue("I hear you'll find mounds of Gold\nin the Molina Oasis!", 20);
        MemStrings[1316] = new _stStringValue("If you're lucky, you'll get an Ally Gem.", 22);
        // The ranges use "~" between their bounds and have no thousands separators. The lower
        // bound of 1320 is the same as the upper bound of 1319.
        MemStrings[1317] = new _stStringValue("500~2000 Gold", 24);
        MemStrings[1318] = new _stStringValue("3000~10000 Gold", 24);
        MemStrings[1319] = new _stStringValue("15000~30000 Gold", 24);
        MemStrings[1320] = new _stStringValue("30000~50000 Gold", 24);
        MemStrings[1321] = new _stStringValue("★1 Hildi", 24);
        MemStrings[1322] = new _stStringValue("★2 Hildi", 24);
        MemStrings[1323] = new _stStringValue("★3 Hildi", 24);
        MemStrings[1324] = new _stStringValue("★4 Hildi", 24);
        // Slots 1325 to 1329 are empty slots at size 30, just before "Upper" and "Below".
        MemStrings[1325] = new _stStringValue("", 30);
        MemStrings[1326] = new _stStringValue("", 30);
        MemStrings[1327] = new _stStringValue("", 30);
        MemStrings[1328] = new _stStringValue("", 30);
        MemStrings[1329] = new _stStringValue("", 30);
        MemStrings[1330] = new _stStringValue("Upper", 30);
        MemStrings[1331] = new _stStringValue("Below", 30);
        // The skill-book slot dialogs from here to 1337 use size 30. Slot 1337 is the only one
        // with a colour tag.
        MemStrings[1332] = new _stStringValue("Please select a slot for the Skill Book.", 30);
        MemStrings[1333] = new _stStringValue("Equip Skillbook", 30);
        MemStrings[1334] = new _stStringValue("Additional Skill Book Slots will activate\nwhen an ally is awakened.", 30);
        MemStrings[1335] = new _stStringValue("Notice", 30);
        MemStrings[1336] = new _stStringValue("Cannot equip.", 30);
        MemStrings[1337] = new _stStringValue("[FFF5E6]You cannot equip more than\none Skill Book with the same effect.", 30);
        MemStrings[1338] = new _stStringValue("Enhance", 26);
        MemStrings[1339] = new _stStringValue("Cannot Enter", 30);
        MemStrings[1340] = new _stStringValue("Demo", 30);
        MemStrings[1341] = new _stStringValue("Account Connect.", 30);
        MemStrings[1342] = new _stStringValue("[FFF5E6]Success to connect the account.", 30);
        // Slots 1343 and 1351 hold the same hint with a different highlighted feature name:
        // Auto-Deploy in one and Auto-Assign in the other.
        MemStrings[1343] = new _stStringValue("[FF7D42]Auto-Deploy[FFF5E6] can be used to quickly assign your formation.", 34);
        MemStrings[1344] = new _stStringValue("[FFF5E6]A slot for crafting [FF7D42]Skill Books[FFF5E6].", 34);
        MemStrings[1345] = new _stStringValue("[FFF5E6]A slot for crafting [FF7D42]rare equipment[FFF5E6].", 34);
        // 1358 + level + 1359 gives "Crafting is available when the Factory level reaches 3."
        // 1362/1363 and 1365/1366 follow the same pattern.
        MemStrings[1346] = new _stStringValue("[FFF5E6]You can enhance the [FF7D42]Siege Weapons[FFF5E6] to attack an enemy.", 34);
        MemStrings[1347] = new _stStringValue("[FFF5E6]You can enhance the [FF7D42]Defense Weapons[FFF5E6] for better protection.", 34);
        MemStrings[1348] = new _stStringValue("[FFF5E6]A poweful [FF7D42]defense weapon[FFF5E6] can be deployed on the Castle wall.", 34);
        // The space after "Equip" comes before the [FFF5E6] tag, so that space is drawn in the
        // highlight colour.
        MemStrings[1349] = new _stStringValue("[FFF5E6]Press the [FF7D42]Equip [FFF5E6]button to mount the defense weapon.", 34);
        // An empty slot at size 34. Slots 1352 to 1355 are empty too, at sizes 36 and 30.
        MemStrings[1350] = new _stStringValue("", 34);
        MemStrings[1351] = new _stStringValue("[FF7D42]Auto-Assign[FFF5E6] can be used to quickly assign your formation.", 34);
        MemStrings[1352] = new _stStringValue("", 36);
        MemStrings[1353] = new _stStringValue("", 30);
        MemStrings[1354] = new _stStringValue("", 30);
        MemStrings[1355] = new _stStringValue("", 30);
        // Size 18 is small so that these longer two-line hints fit.
        MemStrings[1356] = new _stStringValue("Siege Kit", 36);
        // Three "\n" characters split this text into four lines at size 30.
        MemStrings[1357] = new _stStringValue("[FFF5E6]A Siege Kit can be obtained\nwhen you are victorious in a Siege Battle.\nDo you wish to go to\nthe Siege Battle ready screen?", 30);
        MemStrings[1358] = new _stStringValue("[FFF5E6]Crafting is available\nwhen the Factory level reaches [FF7D42]", 30);
        MemStrings[1359] = new _stStringValue("[FFF5E6].", 30);
        // "Lock Siege Weapon" is stored twice, at 1360 and 1361, with the same size.
        MemStrings[1360] = new _stStringValue("Lock Siege Weapon", 36);
        MemStrings[1361] = new _stStringValue("Lock Siege Weapon", 36);
        MemStrings[1362] = new _stStringValue("[FFF5E6]Available when the Laboratory level\nreaches [FF7D42]", 30);
        MemStrings[1363] = new _stStringValue("[FFF5E6].", 30);
        MemStrings[1364] = new _stStringValue("Assign Lock", 36);
        // The word "level " and its trailing space sit inside the highlight. So 1365 + "5" + 1366
        // gives "level 5." with "level 5" highlighted and the full stop in [FFF5E6].
        MemStrings[1365] = new _stStringValue("[FFF5E6]You can assign additional allies\nwhen the Castle reaches [FF7D42]level ", 30);
        MemStrings[1366] = new _stStringValue("[FFF5E6].", 30);
        MemStrings[1367] = new _stStringValue("[FFF5E6]You may [FF7D42]drag[FFF5E6] to check the rest items.", 30);
        MemStrings[1368] = new _stStringValue("[FFF5E6]This Material is for Ally Enhance. \nYou may check the allies for it.", 18);
        MemStrings[1369] = new _stStringValue("[FFF5E6]This Material gives more experience during\nAlly Enhance. You may enhance an ally with it.", 18);
        MemStrings[1370] = new _stStringValue("[FFF5E6]This equipment has high enhance experience. \nYou can enhance equipment.", 18);
        MemStrings[1371] = new _stStringValue("[FFF5E6]This Material is for Equipment Enhance. \nYou can check some equipment to be upgraded.", 18);
        MemStrings[1372] = new _stStringValue("Counter!!", 30);
        MemStrings[1373] = new _stStringValue("Tap the Screen", 30);
        // The labels from here to 1377 are the short forms of the four types without "Type". They
        // follow the Attack, Defense, Balance, Support order of 240 to 243.
        MemStrings[1374] = new _stStringValue("(Attack)", 30);
        MemStrings[1375] = new _stStringValue("(Defense)", 30);
        MemStrings[1376] = new _stStringValue("(Balance)", 30);
        MemStrings[1377] = new _stStringValue("(Support)", 30);
        MemStrings[1378] = new _stStringValue("[FFF5E6]You cannot enter the Hell Dungeon.\nPlease try again later.", 30);
        // Only the highlight tag is stored. Slots 1380 to 1382 rebuild the acquisition lines of
        // 700 to 702, but with Carats at 1381 and Honor Points at 1382.
        MemStrings[1379] = new _stStringValue("[FF7D42]", 30);
        MemStrings[1380] = new _stStringValue(" Gold[FFF5E6] acquired.\n", 30);
        MemStrings[1381] = new _stStringValue(" Carats[FFF5E6] acquired.\n", 30);
        MemStrings[1382] = new _stStringValue(" Honor Points[FFF5E6] acquired.\n", 30);
        // This empty slot sits before the key suffix at 1384, just as 728 sits before 729.
        MemStrings[1383] = new _stStringValue("", 30);
        MemStrings[1384] = new _stStringValue("Key(s) [FFF5E6] acquired.\n", 30);
        MemStrings[1385] = new _stStringValue("Player", 30);
        MemStrings[1386] = new _stStringValue("OK", 30);
        MemStrings[1387] = new _stStringValue("Total damage", 32);
        MemStrings[1388] = new _stStringValue("Battle Time", 25);
        MemStrings[1389] = new _stStringValue("Gold Acquired", 25);
        MemStrings[1390] = new _stStringValue("Honor Pts Acquired", 25);
        MemStrings[1391] = new _stStringValue("Material Acquired", 25);
        // 1404 + "3" + 1405 gives "Siege Battle Buff (3 Win )".
        MemStrings[1392] = new _stStringValue("m", 23);
        // The "m" and "s" at size 23 are timer units for the result rows above. Slots 1399 and
        // 1400 repeat them for a second result layout.
        MemStrings[1393] = new _stStringValue("s", 23);
        MemStrings[1394] = new _stStringValue("Battle Time", 25);
        MemStrings[1395] = new _stStringValue("Best Ranking", 25);
        MemStrings[1396] = new _stStringValue("New Record", 25);
        MemStrings[1397] = new _stStringValue("Reward", 25);
        // WIN and LOSS appear twice at sizes 50 and 40 for two different result layouts.
        MemStrings[1398] = new _stStringValue("Exit", 30);
        MemStrings[1399] = new _stStringValue("m", 23);
        MemStrings[1400] = new _stStringValue("s", 23);
        MemStrings[1401] = new _stStringValue("Exit", 30);
        MemStrings[1402] = new _stStringValue("Current Ranking", 30);
        MemStrings[1403] = new _stStringValue("Hell", 36);
        // The "▲" glyph sits on its own line above the label.
        MemStrings[1404] = new _stStringValue("Siege Battle Buff (", 28);
        MemStrings[1405] = new _stStringValue(" Win )", 28);
        // An empty slot at size 23 comes before the second half at 1407.
        MemStrings[1406] = new _stStringValue("", 23);
        // This second half has the same text as 1265 but uses size 23. The first half at 1406 is
        // empty, so the opening words and colour come from whatever is placed before the number.
        MemStrings[1407] = new _stStringValue("% [B2744C]more Gold.", 23);
        MemStrings[1408] = new _stStringValue("VIP", 28);
        // 1421 to 1459 use a second wording of the server-error text, again ending in "Error Code
        // - ". 1434 is the only specific message in that block.
        MemStrings[1409] = new _stStringValue("Grade", 28);
        MemStrings[1410] = new _stStringValue("WIN", 50);
        MemStrings[1411] = new _stStringValue("LOSS", 50);
        MemStrings[1412] = new _stStringValue("WIN", 40);
        MemStrings[1413] = new _stStringValue("LOSS", 40);
        MemStrings[1414] = new _stStringValue("Lobby", 32);
        MemStrings[1415] = new _stStringValue("Friend's Team", 26);
        MemStrings[1416] = new _stStringValue("▲\nAble to Craft", 28);
        MemStrings[1417] = new _stStringValue("▲\nAble to Upgrade", 28);
        MemStrings[1418] = new _stStringValue("Receive", 30);
        MemStrings[1419] = new _stStringValue("", 30);
        MemStrings[1420] = new _stStringValue("invalid name", 30);
        // This wording ("A server data error has occurred") differs from the one at 1100 ("An
        // error has occurred in server data"). A text search for one form does not find the other.
        MemStrings[1421] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1422] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1423] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1424] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1425] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1426] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1427] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1428] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1429] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1430] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1431] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1432] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1433] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1434] = new _stStringValue("[FFF5E6]That ID already exists in your account.\nLog out to return to the login page.", 30);
        MemStrings[1435] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1436] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1437] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1438] = new _stStringValue("Luna Chronicles", 30);
        MemStrings[1439] = new _stStringValue("There are Keys in full charge! Go get them!", 30);
        // Slots 1440 to 1443 are empty. The first three use size 30 and 1443 uses size 22,
        // matching the notices that follow.
        MemStrings[1440] = new _stStringValue("", 30);
        MemStrings[1441] = new _stStringValue("", 30);
        MemStrings[1442] = new _stStringValue("", 30);
        MemStrings[1443] = new _stStringValue("", 22);
        // The notice and message pairs from here to 1448 use size 22. The later pair at 1449 and
        // 1450 uses size 30.
        MemStrings[1444] = new _stStringValue("Notice", 22);
        MemStrings[1445] = new _stStringValue("Updating to the latest version is required\nfor more reliable service.", 22);
        MemStrings[1446] = new _stStringValue("Notice", 22);
        MemStrings[1447] = new _stStringValue("No network access.\nPlease check your network connection.", 22);
        MemStrings[1448] = new _stStringValue("OK", 22);
        MemStrings[1449] = new _stStringValue("Notice", 30);
        // The two-line maintenance notice uses "\n" to separate the status from where to find more
        // details.
        MemStrings[1450] = new _stStringValue("Server maintenance is in progress.\nPlease visit the official Web site or Facebook page for details.", 30);
        MemStrings[1451] = new _stStringValue("Checking Version", 30);
        MemStrings[1452] = new _stStringValue("Initializing", 24);
        // The second wording of the server-error text resumes here and continues to 1459.
        MemStrings[1453] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1454] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1455] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1456] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1457] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1458] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1459] = new _stStringValue("[FFF5E6]A server data error has occurred.\nPlease contact customer service.\nError Code - ", 30);
        MemStrings[1460] = new _stStringValue("Notice", 30);
        MemStrings[1461] = new _stStringValue("Game will be closed due to server maintenance.", 30);
        // "Language Settings" is stored twice, at 1462 and 1463, both at size 30.
        MemStrings[1462] = new _stStringValue("Language Settings", 30);
        MemStrings[1463] = new _stStringValue("Language Settings", 30);
        // This is the same sentence as 1167 but without a colour tag and without the "Error Code
        // -" ending.
        MemStrings[1464] = new _stStringValue("You were disconnected from the server. Returning to the lobby.", 30);
        MemStrings[1465] = new _stStringValue("OK", 30);
        MemStrings[1466] = new _stStringValue("Skill Book Crafting", 30);
        MemStrings[1467] = new _stStringValue("When you craft a Skill Book,\nyou will receive random 1 Skill Book of the same type.", 30);
        MemStrings[1468] = new _stStringValue("Craft", 48);
        MemStrings[1469] = new _stStringValue("Effects are applied to an ally during the battle.", 30);
        // The text starts with a space and then "Carats", so 120 placed in front gives "120
        // Carats". The "\n" puts "Purchase item?" below.
        MemStrings[1470] = new _stStringValue(" Carats\nPurchase item?", 30);
        MemStrings[1471] = new _stStringValue("The item list will be refreshed\nand the remaing time to acquisition will be reset.", 30);
        MemStrings[1472] = new _stStringValue("Purchase", 30);
        // The shop labels from here to 1479 use size 30. "Free" at 1477 is a complete label.
        MemStrings[1473] = new _stStringValue("Random Acquisition", 30);
        MemStrings[1474] = new _stStringValue("Draw Again", 30);
        MemStrings[1475] = new _stStringValue("Time to acquisition", 30);
        MemStrings[1476] = new _stStringValue("Time remaining to item refresh", 30);
        MemStrings[1477] = new _stStringValue("Free", 30);
        MemStrings[1478] = new _stStringValue("You will receive one of three items at random.", 30);
        MemStrings[1479] = new _stStringValue("Panter's Hall Acquisition", 30);
        MemStrings[1480] = new _stStringValue("[FFF5E6]You’ve purchased all the premium products.\nPlease wait for an update.", 30);
        // The payment dialogs from here to 1485 pair each title with a message at size 30. The
        // messages open with [FFF5E6] and use "\n".
        MemStrings[1481] = new _stStringValue("Payment Failure", 30);
        MemStrings[1482] = new _stStringValue("[FFF5E6]An error occurred during payment.\nIf this problem persists, please contact Customer Service.", 30);
        MemStrings[1483] = new _stStringValue("Complete", 30);
        MemStrings[1484] = new _stStringValue("[FFF5E6]Payment completed.\nPlease confirm the purchased item in your mailbox.", 30);
        MemStrings[1485] = new _stStringValue("[FFF5E6]You’ve purchased the last premium product.\nPlease wait for an update.", 30);
        MemStrings[1486] = new _stStringValue("Panter's Hall", 36);
        // The "n" is a placeholder. The caller must replace it with the level, or it is shown as a
        // literal "n".
        MemStrings[1487] = new _stStringValue("Premium", 30);
        // "Reward List" is stored three times, at 1488 to 1490, and again at 1612.
        MemStrings[1488] = new _stStringValue("Reward List", 30);
        MemStrings[1489] = new _stStringValue("Reward List", 30);
        MemStrings[1490] = new _stStringValue("Reward List", 30);
        // The weekly reset is stated only in the wording. Slots 1491 and 1492 are identical.
        MemStrings[1491] = new _stStringValue("The mission will be reset every Sunday at midnight", 22);
        MemStrings[1492] = new _stStringValue("The mission will be reset every Sunday at midnight", 22);
        MemStrings[1493] = new _stStringValue("Siege Weapon Growth", 30);
        MemStrings[1494] = new _stStringValue("Siege Weapon Upgrade", 30);
        MemStrings[1495] = new _stStringValue("Attack Weapon", 30);
        MemStrings[1496] = new _stStringValue("Defense Weapon", 30);
        MemStrings[1497] = new _stStringValue("Grade after Upgrade", 30);
        MemStrings[1498] = new _stStringValue("[FFF5E6]You reached Max Enhance.", 30);
        MemStrings[1499] = new _stStringValue("[FFF5E6]May be used at Player Level n.", 30);
        MemStrings[1500] = new _stStringValue("[FFF5E6]This Siege Weapon is not at Max Enhance.", 30);
        MemStrings[1501] = new _stStringValue("[FFF5E6]This Siege Weapon is already at Max Grade.", 30);
        MemStrings[1502] = new _stStringValue("Siege Weapon Growth Description", 30);
        MemStrings[1503] = new _stStringValue("Fortress", 30);
        MemStrings[1504] = new _stStringValue("My Fortress Info", 38);
        // "Castle Gate HP" is size 24 here and size 32 at 1545.
        MemStrings[1505] = new _stStringValue("Castle Gate HP", 24);
        MemStrings[1506] = new _stStringValue("Caste Gate DEF", 24);
        MemStrings[1507] = new _stStringValue("No allies are dispatched.", 32);
        MemStrings[1508] = new _stStringValue("Ally Dispatch", 44);
        MemStrings[1509] = new _stStringValue("Select Dispatch Time", 36);
        // The dispatch lengths of 2, 5 and 10 hours are part of the label text and are not filled
        // in.
        MemStrings[1510] = new _stStringValue("2-hour Dispatch", 34);
        MemStrings[1511] = new _stStringValue("5-hour Dispatch", 34);
        MemStrings[1512] = new _stStringValue("10-hour Dispatch", 34);
        // Both "n" characters are placeholders for the win and defeat counts. They are replaced in
        // order.
        MemStrings[1513] = new _stStringValue("You can collect tax from the Fortress if you dispatch allies.", 24);
        MemStrings[1514] = new _stStringValue("Dispatch Allies", 30);
        MemStrings[1515] = new _stStringValue("Start Dispatch", 30);
        MemStrings[1516] = new _stStringValue("Dispatched Allies", 30);
        MemStrings[1517] = new _stStringValue("Accumulated Tax", 24);
        MemStrings[1518] = new _stStringValue("Collection/Min", 24);
        MemStrings[1519] = new _stStringValue("Next Collection", 24);
        MemStrings[1520] = new _stStringValue("Cancel Dispatch", 30);
        MemStrings[1521] = new _stStringValue("Siege Battle Info", 38);
        // The 50-Carat cost is written into the text.
        MemStrings[1522] = new _stStringValue("Remaining Chances", 28);
        MemStrings[1523] = new _stStringValue("Record", 28);
        MemStrings[1524] = new _stStringValue("Collected Tax", 28);
        MemStrings[1525] = new _stStringValue("n Win(s) n Defeat(s)", 28);
        // "% Increase" at size 28 matches 345, which uses size 24.
        MemStrings[1526] = new _stStringValue("% Increase", 28);
        MemStrings[1527] = new _stStringValue("Siege Battle Opponent", 36);
        MemStrings[1528] = new _stStringValue("Search Again", 28);
        MemStrings[1529] = new _stStringValue("[FFF5E6]When you cancel a dispatch, the tax\naccumulated in the fortress will disappear\nand a cooldown to the next dispatch\nwill take effect", 30);
        MemStrings[1530] = new _stStringValue("Dispatch Cooldown", 26);
        MemStrings[1531] = new _stStringValue("The Dispatch is complete! You will return to the first screen.", 30);
        MemStrings[1532] = new _stStringValue("Dispatch Complete!", 60);
        MemStrings[1533] = new _stStringValue("Acquired!", 44);
        MemStrings[1534] = new _stStringValue("[FFF5E6]Use [FF7D42]50 Carats\n[FFF5E6]to refresh?\nAll products will change\nand time remaining to acquisition will be reset.", 30);
        // The loading tips from here to 1542 start with "Tip - ". The tips at 1287 to 1291 start
        // with "[TIP] " instead.
        MemStrings[1535] = new _stStringValue("Tip - You can acquire Ally Gems at a higher rate in Boss Dungeons or Hell Dungeons.", 30);
        MemStrings[1536] = new _stStringValue("Tip - Gold production from a fortress increases dramatically when you successfully defend or attack in a Siege Battle.", 30);
        MemStrings[1537] = new _stStringValue("Tip - You can use a new, powerful bonus passive skill when you equip a Skill Book.", 30);
        MemStrings[1538] = new _stStringValue("Tip - Enhancing a Siege Weapon provides great support in defending or attacking a fortress.", 30);
        MemStrings[1539] = new _stStringValue("Tip - You can acquire Carats daily if you maintain a high rank in the Arena.", 30);
        MemStrings[1540] = new _stStringValue("Tip - You can gain a Special Adventurer, an Advanced Ally, if you collect a Codex Ally.", 30);
        MemStrings[1541] = new _stStringValue("Tip - During a Dungeon, Arena, or Fortress Battle, you can gain stars with different grades to earn a valuable and powerful reward.", 30);
        MemStrings[1542] = new _stStringValue("Tip - You’ll gain bigger rewards as you climb higher on the Destiny Tower.?", 30);
        MemStrings[1543] = new _stStringValue("Win(s)", 28);
        MemStrings[1544] = new _stStringValue("Defeat(s)", 28);
        MemStrings[1545] = new _stStringValue("Castle Gate HP", 32);
        MemStrings[1546] = new _stStringValue("Caste Gate DEF", 32);
        MemStrings[1547] = new _stStringValue("Cancel Dispatch", 22);
        MemStrings[1548] = new _stStringValue("Edit Formation", 28);
        MemStrings[1549] = new _stStringValue("Find Opponent", 34);
        MemStrings[1550] = new _stStringValue("Siege Opponent", 36);
        MemStrings[1551] = new _stStringValue("Available Gold", 32);
        MemStrings[1552] = new _stStringValue("Raid", 28);
        // The weapon enhance and upgrade screens use the entries from here to 1568. Headings are
        // at size 34, stat labels at 24, and the action buttons at 48.
        MemStrings[1553] = new _stStringValue("Attack Weapon Enhance", 34);
        MemStrings[1554] = new _stStringValue("Defense Weapon Enhance", 34);
        MemStrings[1555] = new _stStringValue("Enhance", 24);
        MemStrings[1556] = new _stStringValue("ATK", 24);
        MemStrings[1557] = new _stStringValue("DEF", 24);
        MemStrings[1558] = new _stStringValue("Durability", 24);
        MemStrings[1559] = new _stStringValue("Enhance", 48);
        MemStrings[1560] = new _stStringValue("Attack Weapon Upgrade", 34);
        MemStrings[1561] = new _stStringValue("Defense Weapon Upgrade", 34);
        MemStrings[1562] = new _stStringValue("ATK", 24);
        MemStrings[1563] = new _stStringValue("DEF", 24);
        MemStrings[1564] = new _stStringValue("Durability", 24);
        MemStrings[1565] = new _stStringValue("Upgrade", 48);
        MemStrings[1566] = new _stStringValue("Receive", 28);
        MemStrings[1567] = new _stStringValue("Enhance", 32);
        MemStrings[1568] = new _stStringValue("Upgrade", 32);
        MemStrings[1569] = new _stStringValue("Cannot Upgrade", 30);
        MemStrings[1570] = new _stStringValue("Cannot Use", 30);
        // "May be used at Player Lv" has no trailing space, so 20 appended directly gives
        // "...Player Lv20".
        MemStrings[1571] = new _stStringValue("May be used at Player Lv", 30);
        MemStrings[1572] = new _stStringValue("", 30);
        MemStrings[1573] = new _stStringValue("Enhancement Error", 30);
        // The leading spaces are deliberate and indent each line for the screen's layout. The
        // second line's padding comes after "\n".
        MemStrings[1574] = new _stStringValue("Not enough material.", 30);
        // The level 30 written here matches the level in 1692.
        MemStrings[1575] = new _stStringValue("You reached Max Enhance.", 30);
        MemStrings[1576] = new _stStringValue("Not enough upgrade material.", 30);
        MemStrings[1577] = new _stStringValue("Siege", 30);
        MemStrings[1578] = new _stStringValue("Notice", 30);
        // The 20-Carat amount is written between highlight tags in the text. The three "\n"
        // characters give four lines.
        MemStrings[1579] = new _stStringValue("[FFF5E6]Are you enjoying your adventure?\nWe'll give you [FF7D42]20 Carats[FFF5E6]\nif you offer us your valuable opinion!\nWould you like to write a review?", 30);
        MemStrings[1580] = new _stStringValue("Next Time", 30);
        MemStrings[1581] = new _stStringValue("OK", 30);
        MemStrings[1582] = new _stStringValue("Tip - You can create more powerful allies by equipping or enhancing high grade weapons and armor.", 30);
        MemStrings[1583] = new _stStringValue("Tip - You can raise a party’s EXP by using Gold to enhance Attack/Defense/Balance Formation.", 30);
        // The loading tips from here to 1588 use size 40. The ones from 1584 to 1587 open with
        // [F0DABA], and 1588 has no tag.
        MemStrings[1584] = new _stStringValue("[F0DABA]You can use Hildi, a Daily Dungeon reward, as an Enhancement Material\nto gain lots of EXP at once and save Enhance Gold.", 40);
        MemStrings[1585] = new _stStringValue("[F0DABA]You can collect more Gold from a fortress\nif you successfully defend or attack in a Siege Battle.", 40);
        MemStrings[1586] = new _stStringValue("                          [F0DABA]You can evolve an ally according to grade\n                                         if you acquire an Ally Gem from a dungeon.", 40);
        MemStrings[1587] = new _stStringValue("[F0DABA]You can acquire another ally of the same grade\nif you combine allies of the same grade at 30 level.", 40);
        MemStrings[1588] = new _stStringValue("You can use Siege Kits, which are Siege Battle rewards, to upgrade a Siege Weapon and build a stronger fortress.", 40);
        MemStrings[1589] = new _stStringValue("You can use a Skill Book with a higher grade by combining Skill Books.", 30);
        MemStrings[1590] = new _stStringValue("You can gain more power by equipping two Skill Books through Ally Awakening.", 30);
        MemStrings[1591] = new _stStringValue("A chance to obtain a FREE item! Get back in the game and visit Panter's Hall!", 30);
        MemStrings[1592] = new _stStringValue("Dispatch Complete! Play now to collect Gold from the Fortress!?", 30);
        MemStrings[1593] = new _stStringValue("Start Dispatch", 30);
        MemStrings[1594] = new _stStringValue("Reward", 36);
        MemStrings[1595] = new _stStringValue("[FFF5E6]Rewards will be sent to your Mailbox", 30);
        MemStrings[1596] = new _stStringValue("[FFF5E6]You cannot dispatch until the stand-by time passes.", 30);
        // This hint has no opening tag. Only the highlighted words and the [FFF5E6] after them are
        // tagged.
        MemStrings[1597] = new _stStringValue("You can view enhance information when you select [FF7D42]Siege Weapons[FFF5E6].", 30);
        MemStrings[1598] = new _stStringValue("Only Siege Weapons at [FF7D42]+5 Enhance[FFF5E6] can be upgraded.", 30);
        MemStrings[1599] = new _stStringValue("[FFF5E6]A [FF7D42]Siege Kit[FFF5E6] needed for upgrading will go in this slot.", 30);
        MemStrings[1600] = new _stStringValue("Please select a Siege Weapon to upgrade.", 30);
        // "<d>" is a token the caller replaces with the number of days. 1629 uses the same token
        // for time.
        MemStrings[1601] = new _stStringValue("[FFF5E6]You cannot enter the Panter's Hall.\nPlayer level ", 30);
        // This second half of the unlock prompt at 1601 uses size 28, while 1601 uses 30.
        MemStrings[1602] = new _stStringValue(" will unlock entry.\n\n[FF7D42]Earn Allies, Equipment\nand Skill Books for free!", 28);
        MemStrings[1603] = new _stStringValue("[7FBF55]Received", 30);
        // The push toggles from here to 1607 each name one kind of notification and share size 30.
        MemStrings[1604] = new _stStringValue("Event Push", 30);
        MemStrings[1605] = new _stStringValue("Key Push", 30);
        MemStrings[1606] = new _stStringValue("Fortress Push", 30);
        MemStrings[1607] = new _stStringValue("Panter's Hall Push", 30);
        MemStrings[1608] = new _stStringValue("[FFF5E6]There is no skill book.", 30);
        MemStrings[1609] = new _stStringValue("[FFF5E6]Dispatched allies and defence allies for Arena\ncannot be sold.", 30);
        MemStrings[1610] = new _stStringValue("Tip - You can change the graphics quality in the Background Settings.", 30);
        MemStrings[1611] = new _stStringValue("Tip - The default graphics quality is set according to your device specifications.", 30);
        MemStrings[1612] = new _stStringValue("Reward List", 30);
        // Slots 1613 and 1614 are identical.
        MemStrings[1613] = new _stStringValue("Remaining Days : <d> day(s)", 30);
        MemStrings[1614] = new _stStringValue("Remaining Days : <d> day(s)", 30);
        MemStrings[1615] = new _stStringValue("You already purchased the monthly product.", 30);
        MemStrings[1616] = new _stStringValue("Monthly Product", 30);
        MemStrings[1617] = new _stStringValue("Upgrade", 75);
        // The filter tabs run "All", Weapon, Armor, Accessory, Skill Book, then the five book
        // kinds at 1623 to 1627. Slots 1633 to 1637 repeat the first five at size 30 without the
        // book kinds.
        MemStrings[1618] = new _stStringValue("All", 24);
        MemStrings[1619] = new _stStringValue("Weapon", 24);
        MemStrings[1620] = new _stStringValue("Armor", 24);
        MemStrings[1621] = new _stStringValue("Accessory", 24);
        MemStrings[1622] = new _stStringValue("Skill Book", 24);
        MemStrings[1623] = new _stStringValue("Attack", 24);
        MemStrings[1624] = new _stStringValue("Defence", 24);
        MemStrings[1625] = new _stStringValue("Recover", 24);
        MemStrings[1626] = new _stStringValue("Resist", 24);
        MemStrings[1627] = new _stStringValue("Curse", 24);
        // An empty slot at size 21 between the book kinds and the remaining-time text.
        MemStrings[1628] = new _stStringValue("", 21);
        MemStrings[1629] = new _stStringValue("Remaining Time : <d>", 30);
        MemStrings[1630] = new _stStringValue("This item will not be available\nfor purchase again.\nDo you really wish to close?", 30);
        // "Package Product " ends with a space, so a name or number appended after it is
        // separated.
        MemStrings[1631] = new _stStringValue("Package Product ", 30);
        MemStrings[1632] = new _stStringValue("LV", 30);
        MemStrings[1633] = new _stStringValue("All", 30);
        MemStrings[1634] = new _stStringValue("Weapon", 30);
        MemStrings[1635] = new _stStringValue("Armor", 30);
        MemStrings[1636] = new _stStringValue("Accessory", 30);
        MemStrings[1637] = new _stStringValue("Skill Book", 30);
        // The key-reward panel uses the entries from here to 1643: a heading at size 36, text at
        // 30 and 32, and buttons at 26 and 30.
        MemStrings[1638] = new _stStringValue("Be sure to grab a key!", 36);
        MemStrings[1639] = new _stStringValue("I’ll give you a key necessary for your adventures.\nPlease note that it resets every midnight.", 30);
        MemStrings[1640] = new _stStringValue("Grab a key and take off on an adventure!", 32);
        MemStrings[1641] = new _stStringValue("Received", 30);
        MemStrings[1642] = new _stStringValue("Receive Reward", 26);
        // "Entry Key" is highlighted and the tag switches back to [FFF5E6] at the end. Anything
        // appended after it takes the base colour.
        MemStrings[1643] = new _stStringValue("[FF7D42]Entry Key[FFF5E6]", 34);
        MemStrings[1644] = new _stStringValue("", 34);
        // The login-reward panel from here to 1649 follows the same layout as the key panel, with
        // its own heading, text and buttons.
        MemStrings[1645] = new _stStringValue("We’re giving out Login Rewards.", 36);
        MemStrings[1646] = new _stStringValue("You can acquire an item if you’re logged in on Luna Chronicles.\nPlease note that it resets every midnight.", 30);
        MemStrings[1647] = new _stStringValue("Cumulative Login Time", 32);
        MemStrings[1648] = new _stStringValue("Receive Reward", 26);
        MemStrings[1649] = new _stStringValue("Received", 30);
        // "Login\nReward" and "Key\nReward" at 1650 and 1651 stack two words at size 22.
        MemStrings[1650] = new _stStringValue("Login\nReward", 22);
        // 1663 to 1667 grow from 50 to 160 in size for one escalating shout. The caller steps
        // through them in order.
        MemStrings[1651] = new _stStringValue("Key\nReward", 22);
        MemStrings[1652] = new _stStringValue("Tip - You can use the 'Auto Redo' option in dungeons for easier adventuring.", 24);
        MemStrings[1653] = new _stStringValue("", 24);
        // "Battle Effect : ON" and "Battle Effect : OFF" hold the state in the text. One of the
        // two slots is shown instead of adding a value to a shared label.
        MemStrings[1654] = new _stStringValue("Battle Effect : ON", 34);
        MemStrings[1655] = new _stStringValue("Battle Effect : OFF", 34);
        MemStrings[1656] = new _stStringValue("OK", 28);
        MemStrings[1657] = new _stStringValue("Only 1 purchase may be made per account.", 30);
        MemStrings[1658] = new _stStringValue("Only one item may be purchased at each price. Once purchased, you cannot re-purchase another item until 1 month has passed.", 30);
        // The stage number is written into the text.
        MemStrings[1659] = new _stStringValue("% Discount", 30);
        MemStrings[1660] = new _stStringValue("Acquisition now", 30);
        MemStrings[1661] = new _stStringValue("[B5FF62]Free Draw", 38);
        // This episode summary uses three "\n" characters for four lines at size 30.
        MemStrings[1662] = new _stStringValue("Erega isn't satisfied even after getting the forbidden holy fruit.\nAfter wandering to find the Chalice,\nhe arrives in his home town Sella and finally gets the Chalice after destroying the town.\nIs there any way to stop Erega?!", 30);
        MemStrings[1663] = new _stStringValue("Ah", 50);
        MemStrings[1664] = new _stStringValue("Ah", 80);
        MemStrings[1665] = new _stStringValue("Ah", 110);
        MemStrings[1666] = new _stStringValue("Argh", 130);
        MemStrings[1667] = new _stStringValue("!", 160);
        MemStrings[1668] = new _stStringValue("Auto Repeat\nBattle", 20);
        MemStrings[1669] = new _stStringValue("Daily Reset", 30);
        // This entry's text is not in English, unlike its neighbours. It keeps its size and line
        // breaks as stored.
        MemStrings[1670] = new _stStringValue("Start Battle", 30);
        MemStrings[1671] = new _stStringValue("Auto Repeat Battle is available\nafter clearing the stage 1-5.", 30);
        // "Sella Town" at size 65 is one of the largest titles. Only the banners at 75 and the
        // shout entries are larger.
        MemStrings[1672] = new _stStringValue("Sella Town", 65);
        // The stage number is written into the text.
        MemStrings[1673] = new _stStringValue("ATK", 31);
        MemStrings[1674] = new _stStringValue("DEF", 31);
        MemStrings[1675] = new _stStringValue("Durability", 31);
        MemStrings[1676] = new _stStringValue("Grade", 24);
        MemStrings[1677] = new _stStringValue("[FFF5E6]You have used up all your daily chances.", 30);
        // Each of 1678 to 1680 ends with "\n" and the highlight tag. A value appended after the
        // difficulty name starts on the second line in [FF7D42].
        MemStrings[1678] = new _stStringValue("[FFF5E6]Easy Difficulty\n[FF7D42]", 30);
        MemStrings[1679] = new _stStringValue("[FFF5E6]Normal Difficulty\n[FF7D42]", 30);
        MemStrings[1680] = new _stStringValue("[FFF5E6]Hard Difficulty\n[FF7D42]", 30);
        MemStrings[1681] = new _stStringValue("[FFF5E6]Please clear the previous stage first.", 30);
        // This entry holds text in another script. It opens with the highlight tag and switches to
        // [FFF5E6] on the second line, and its line breaks are stored as they are.
        MemStrings[1682] = new _stStringValue("[FF7D42]โปรดทราบ!\n[FFF5E6]Luna Chronicles\nต้องใช้พื้นที่ข้อมูลอย่างน้อย 1GB\nในการดาวโหลด\nขอแนะนำให้คุณเชื่อมต่ออุปกรณ\nของคุณไปยังแหล่งที่มาของWiFi\nเพื่อหลีกเลี่ยงการใช้data ปริมาณสูงกินไป", 30);
        MemStrings[1683] = new _stStringValue("Frame", 30);
        MemStrings[1684] = new _stStringValue("[FFF5E6]Coming soon", 30);
        MemStrings[1685] = new _stStringValue("[FFF5E6]Please enter after you clear the stage 2-10.", 30);
        // The 10-Carat cost is written into the text. The leading spaces after each "\n" indent
        // the following lines.
        MemStrings[1686] = new _stStringValue("Guild", 36);
        MemStrings[1687] = new _stStringValue("Go Here", 28);
        // "Level-up", "Enhance" and "Evolve\nAwaken" at size 26 are a three-label row. Slot 1695
        // ("Transcend") sits with them at the same size.
        MemStrings[1688] = new _stStringValue("Level-up", 26);
        MemStrings[1689] = new _stStringValue("Enhance", 26);
        MemStrings[1690] = new _stStringValue("Evolve\nAwaken", 26);
        // "Tap the Screen" here is size 32. The same text is stored at 497, 589 and 1373 at sizes
        // 28, 32 and 30.
        MemStrings[1691] = new _stStringValue("Tap the Screen", 32);
        MemStrings[1692] = new _stStringValue("Please try to evolve after reaching Lv30.", 30);
        // 1705 to 1720 repeat the stat and resistance labels at size 22 for a compact list. Their
        // order differs from 116 to 139, so match them by index rather than by position.
        MemStrings[1693] = new _stStringValue("Please try to transcend\nwith the same character ally.", 30);
        MemStrings[1694] = new _stStringValue("The ally can't be grown anymore.", 30);
        MemStrings[1695] = new _stStringValue("Transcend", 26);
        MemStrings[1696] = new _stStringValue("It has reached the limit level .", 30);
        MemStrings[1697] = new _stStringValue("Level-up", 36);
        MemStrings[1698] = new _stStringValue("You can level up your ally randomly\n using [FF7D42]10 carats[FFF5E6].\n Do you want to level up the ally?", 30);
        MemStrings[1699] = new _stStringValue("Level-up", 32);
        MemStrings[1700] = new _stStringValue("Cancel", 30);
        MemStrings[1701] = new _stStringValue("Complete", 28);
        MemStrings[1702] = new _stStringValue("(Leader)", 32);
        MemStrings[1703] = new _stStringValue("Reset", 28);
        // This repeats the second half at 865 with the same size 30. "Reset" at 1703 comes before
        // it at size 28.
        MemStrings[1704] = new _stStringValue(" Carats[FFF5E6].\nReset?", 30);
        MemStrings[1705] = new _stStringValue("ATK", 22);
        MemStrings[1706] = new _stStringValue("DEF", 22);
        MemStrings[1707] = new _stStringValue("HP", 22);
        MemStrings[1708] = new _stStringValue("Resist", 22);
        // This is the highest index written, so MemStrings needs at least 1722 slots.
        MemStrings[1709] = new _stStringValue("Evasion Rate", 22);
        // "Accuracy" here has no "Rate", while 125 and 555 store "Accuracy Rate".
        MemStrings[1710] = new _stStringValue("Accuracy", 22);
        MemStrings[1711] = new _stStringValue("Counter Rate", 22);
        // The resist names from here to 1720 put Bleed first and then Blind, Freeze and Burn. In
        // 131 to 139, Blind comes first and Bleed is sixth.
        MemStrings[1712] = new _stStringValue("Bleed Resist", 22);
        MemStrings[1713] = new _stStringValue("Blind Resist", 22);
        MemStrings[1714] = new _stStringValue("Freeze Resist", 22);
        MemStrings[1715] = new _stStringValue("Burn Resist", 22);
        MemStrings[1716] = new _stStringValue("Silence Resist", 22);
        MemStrings[1717] = new _stStringValue("Bind Resist", 22);
        MemStrings[1718] = new _stStringValue("Stun Resist", 22);
        MemStrings[1719] = new _stStringValue("Poison Resist", 22);
        MemStrings[1720] = new _stStringValue("Terror Resist", 22);
        // "Information" at size 32 is the last entry written. Any index above 1721 is not set by
        // this method.
        MemStrings[1721] = new _stStringValue("Information", 32);
    }
}
