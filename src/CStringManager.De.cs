/*
 * Loads German wording into the shared table MemStrings. The single method StringSettingDe stores
 * slots 0 through 1651 in ascending order, each exactly once, as a new _stStringValue built from a
 * text and an integer. Nothing is read, branched on or returned, so the only effect is to replace
 * whatever those slots held; slots above 1651 are left as they were. MemStrings must already exist
 * with room for index 1651, because no code here allocates or grows it. Each entry is identified
 * by its index, not by its wording, so moving a text to another index changes what that index
 * yields.
 */
using System;

public partial class CStringManager : CSingleton<CStringManager>
{
    /// <summary>
    /// A flat run of assignments with a fixed cost of 1652 constructor calls. Calling it twice
    /// leaves the same contents as calling it once. If MemStrings is null, the first assignment
    /// throws a NullReferenceException. If it is an array or list with fewer than 1652 slots, the
    /// first out-of-range index throws, and every slot below that index has already been
    /// overwritten. A failure therefore leaves German text in the lower slots and earlier text
    /// above, not the state from before the call.
    /// </summary>
    public void StringSettingDe()
    {
        // Slot 0 opens the table, and slots 1 to 6 receive string.Empty with the same integer 34.
        // An empty text still gets its own new _stStringValue, so after this method no slot in the
        // range keeps a value from an earlier setter, even where the German text is empty. Reading
        // slot 3, for example, yields the value built from string.Empty, not whatever was stored
        // there before.
        MemStrings[0] = new _stStringValue("Verbessern", 34);
        MemStrings[1] = new _stStringValue(string.Empty, 34);
        MemStrings[2] = new _stStringValue(string.Empty, 34);
        MemStrings[3] = new _stStringValue(string.Empty, 34);
        MemStrings[4] = new _stStringValue(string.Empty, 34);
        MemStrings[5] = new _stStringValue(string.Empty, 34);
        MemStrings[6] = new _stStringValue(string.Empty, 34);
        // Slots 7 to 13 are seven variants of one sentence frame that differ only in the verb or
        // the object. Their integer argument is not uniform: 30 for slots 7 and 9 to 12, but 34
        // for slots 8 and 13. The number belongs to each entry, so copying a neighbour's text into
        // a new slot does not tell which integer it needs. The bracketed hex tokens are part of
        // the stored text and stay inside the literal exactly as written.
        MemStrings[7] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um[FFF5E6]zu verbessern.", 30);
        MemStrings[8] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um das Material[FFF5E6]zu verbessern.", 34);
        MemStrings[9] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um[FFF5E6]zu entwickeln.", 30);
        MemStrings[10] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um das Material[FFF5E6]zu entwickeln.", 30);
        MemStrings[11] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um[FFF5E6]zu kombinieren.", 30);
        MemStrings[12] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um[FFF5E6]zu transzendieren.", 30);
        MemStrings[13] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Materialverbündeten[FFF5E6].", 34);
        // Slots 14 to 17 are one-line tap prompts with the integers 30, 34, 34 and 31, so even
        // entries of the same kind do not share a single value.
        MemStrings[14] = new _stStringValue("[FFF5E6]Tippe auf das Icon Normaler Angriff.", 30);
        MemStrings[15] = new _stStringValue("[FFF5E6]Tippe auf das Fähigkeit-Icon.", 34);
        MemStrings[16] = new _stStringValue("[FFF5E6]Tippe auf das Icon Freund beschwören.", 34);
        MemStrings[17] = new _stStringValue("[FFF5E6]Tippe auf das Icon Autokampfmodus.", 31);
        // Token case is kept exactly as typed. This entry mixes upper-case [FEDBA5] with
        // lower-case [ff7d42], whose digits appear in upper case in most other entries. Any
        // comparison or stripping of tokens that uses a case-sensitive match treats the two
        // spellings as different strings.
        MemStrings[18] = new _stStringValue("[FEDBA5]Lass uns Ausrüstungsgegenstände auswählen. Folge dem Finger und tippe auf das [ff7d42]Ausrüstung-Icon[FEDBA5].", 34);
        // Slots 19 to 44 are plain labels, all with the integer 34 and none with a bracketed
        // token. Some words repeat across the table: "Einstellungen" sits here at slot 29 and
        // again at slot 55. Each repeat is a separate slot, so editing one leaves the other as it
        // was.
        MemStrings[19] = new _stStringValue("Spielversion", 34);
        MemStrings[20] = new _stStringValue("Nickname", 34);
        MemStrings[21] = new _stStringValue("Nutzerlevel", 34);
        MemStrings[22] = new _stStringValue("Einzigartige ID", 34);
        MemStrings[23] = new _stStringValue("Kundencenter", 34);
        MemStrings[24] = new _stStringValue("Offizielles Forum", 34);
        MemStrings[25] = new _stStringValue("Logout", 34);
        MemStrings[26] = new _stStringValue("Login", 34);
        MemStrings[27] = new _stStringValue("Spiel beenden", 34);
        MemStrings[28] = new _stStringValue("Nutzerinfo", 34);
        MemStrings[29] = new _stStringValue("Einstellungen", 34);
        MemStrings[30] = new _stStringValue("Hintergrundeinstellungen", 34);
        MemStrings[31] = new _stStringValue("HGM", 34);
        MemStrings[32] = new _stStringValue("SFX", 34);
        MemStrings[33] = new _stStringValue("Drücken", 34);
        MemStrings[34] = new _stStringValue("Display", 34);
        MemStrings[35] = new _stStringValue("Grafik", 34);
        MemStrings[36] = new _stStringValue("An", 34);
        MemStrings[37] = new _stStringValue("Aus", 34);
        MemStrings[38] = new _stStringValue("Hoch", 34);
        MemStrings[39] = new _stStringValue("Mittel", 34);
        MemStrings[40] = new _stStringValue("Niedrig", 34);
        MemStrings[41] = new _stStringValue("Kopieren", 34);
        MemStrings[42] = new _stStringValue("Mitteilung", 34);
        MemStrings[43] = new _stStringValue("Kopiert.", 34);
        MemStrings[44] = new _stStringValue("OK", 34);
        // Slot 45 breaks the run of 34 with the integer 18, one of the low values in a table whose
        // integers run from 16 to 75. Its text is the icon name from the prompt at slot 16 without
        // the surrounding sentence, so the same term sits in several slots with differing
        // integers.
        MemStrings[45] = new _stStringValue("Freund beschwören", 18);
        // Multi-line texts carry their breaks as \n escapes inside one literal, so one slot can
        // hold a whole paragraph; here two spaces also come before the first break. The figure 5
        // in this text is literal wording, not a value computed here, so changing the amount it
        // names means editing the string itself.
        MemStrings[46] = new _stStringValue("[FEDBA5]Glückwunsch!  \nDein Spielerlevel hat sich erhöht. \nIch schenke dir [ff7d42]5 Schlüssel[FEDBA5]. Arbeite stets daran, dich zu verbessern!", 34);
        // Slots 47 to 50 explain battle controls. Slot 49 starts with plain words and switches
        // token part-way, whereas most tokenized entries begin with a token. The stored text keeps
        // whatever order is written, so a reader cannot assume that every string starts with a
        // token.
        MemStrings[47] = new _stStringValue("[FEDBA5]Dieser [FF7D42]Button[FEDBA5] zeigt die Schlacht-\npositionen der Verbündeten beim Autokampf an.", 30);
        MemStrings[48] = new _stStringValue("[FEDBA5]Du kannst auch auf diesen Button [FF7D42]tippen[FEDBA5], \num den Autokampfmodus zu [FF7D42]ändern[FEDBA5].", 30);
        MemStrings[49] = new _stStringValue("Der [FF7D42]Fähigkeitsmodus[FEDBA5] ist eine Einstellung, bei der \nFähigkeiten die bevorzugte Angriffsmethode sind.", 30);
        MemStrings[50] = new _stStringValue("[FEDBA5]Der blaumarkierte Verbündete wird die Aktion ausführen.", 34);
        // Slots 51 to 56 are short pause-menu labels at 34. Slot 55 repeats slot 29 word for word
        // with the same integer, yet the two remain distinct keys.
        MemStrings[51] = new _stStringValue("Vibration", 34);
        MemStrings[52] = new _stStringValue("Kameraperspektive", 34);
        MemStrings[53] = new _stStringValue("Einblendperspektive", 34);
        MemStrings[54] = new _stStringValue("Fortsetzen", 34);
        MemStrings[55] = new _stStringValue("Einstellungen", 34);
        MemStrings[56] = new _stStringValue("Beenden", 34);
        // Slots 57 to 63 are feature names with the integers 40 and 36. The same names recur
        // later: "Dungeon" sits at slot 607 with 40 and at slot 309 with 32, and "Schicksalsturm"
        // sits at slots 60, 290, 310 and 608. A search by wording therefore finds several slots,
        // and only the index tells them apart.
        MemStrings[57] = new _stStringValue("Dungeon", 40);
        MemStrings[58] = new _stStringValue("Festung", 36);
        MemStrings[59] = new _stStringValue("Arena", 36);
        MemStrings[60] = new _stStringValue("Schicksalsturm", 36);
        MemStrings[61] = new _stStringValue("Verbündete erschaffen", 36);
        MemStrings[62] = new _stStringValue("Team", 36);
        MemStrings[63] = new _stStringValue("Täglicher Dungeon", 36);
        MemStrings[64] = new _stStringValue("Dorothy", 34);
        MemStrings[65] = new _stStringValue("Kampfbeginn", 34);
        MemStrings[66] = new _stStringValue("Ausrüstung", 30);
        // Slots 67 to 70 are four action names with the integer 24; slot 68 joins two words with
        // \n, so it spans two lines. The same names return at slots 392 to 395 with 34 and at
        // slots 396 to 399 with 26. At slots 444 to 448, with 48, the combined name is split into
        // two separate entries, giving five.
        MemStrings[67] = new _stStringValue("Verbessern", 24);
        MemStrings[68] = new _stStringValue("Entwickeln\nerwecken", 24);
        MemStrings[69] = new _stStringValue("Kombinieren", 24);
        MemStrings[70] = new _stStringValue("Transzendieren", 24);
        // Slot 71 is empty, and slots 72 to 78 are shop labels. Slot 77 ends with a tab character
        // that is part of the value, so its length is 12, one more than the visible word. Any
        // width measurement or equality check counts that tab.
        MemStrings[71] = new _stStringValue(string.Empty, 34);
        MemStrings[72] = new _stStringValue("Monatlicher Kauf:", 34);
        MemStrings[73] = new _stStringValue("Premium", 36);
        MemStrings[74] = new _stStringValue("Beschwören", 36);
        MemStrings[75] = new _stStringValue("Eintrittsschlüssel", 36);
        MemStrings[76] = new _stStringValue("Gold", 36);
        MemStrings[77] = new _stStringValue("Ehrenpunkte\t", 36);
        MemStrings[78] = new _stStringValue("Karate", 36);
        // Slot 79 uses the integer 60 and slots 80 and 81 use 44, the highest values in this
        // region. Slot 81 ends with a space, so text appended after it is already separated:
        // "Kaufen " followed by "100" reads "Kaufen 100".
        MemStrings[79] = new _stStringValue("Premium IV", 60);
        MemStrings[80] = new _stStringValue("Begrenztes Ausverkauf-Event", 44);
        MemStrings[81] = new _stStringValue("Kaufen ", 44);
        // A two-paragraph refund notice held in one literal with the integer 21. The 7-day period
        // it mentions twice is literal text and is not derived from anything in this method.
        MemStrings[82] = new _stStringValue("Wenn das Produkt nach dem Kauf nicht verwendet wurde, kannst du dein Abonnement innerhalb von 7 Tagen stornieren.\nNach Ablauf der 7 Tage wird dir nur der unbenutzte Teil zurückerstattet (abzüglich Gebühren).", 21);
        // Slot 83 keeps a trailing space and slot 85 a leading space, so each reads correctly when
        // joined with a number. "VIP " followed by "3" reads "VIP 3", and "4" followed by " Stufe"
        // reads "4 Stufe". Trimming either string would make those joins run together.
        MemStrings[83] = new _stStringValue("VIP ", 42);
        MemStrings[84] = new _stStringValue("Benötigte Punkte bis zum nächsten VIP-Level:", 42);
        MemStrings[85] = new _stStringValue(" Stufe", 32);
        MemStrings[86] = new _stStringValue("Shop", 36);
        // Slots 87 to 89 are summon prompts; slot 89 uses the integer 22, well below its
        // neighbours at 40 and 36.
        MemStrings[87] = new _stStringValue("Tippe auf das Holztotem, um einen Verbündeten zu beschwören.", 40);
        MemStrings[88] = new _stStringValue("Durch Auswählen des Icons wird ein Gegenstand beschworen.", 36);
        MemStrings[89] = new _stStringValue("Erneut beschwören", 22);
        // Slot 90 is a three-line message whose breaks come from \n escapes. It opens with the
        // same token as the slot descriptions at 7 to 13.
        MemStrings[90] = new _stStringValue("[FFF5E6]Du hast so einen coolen Namen! \nLass uns mit all diesen Quests beginnen!\nFolge dem Finger und tippe auf den Quest-Icon.", 34);
        // Slots 91 to 95 share the integer 32. Slot 92 writes singular and plural in one word with
        // the plural suffix in parentheses, so one entry covers any count without a separate
        // plural slot. Slots 332, 481 and 659 use the same form.
        MemStrings[91] = new _stStringValue("Zeit wiederbenutzen", 32);
        MemStrings[92] = new _stStringValue("Runde(n)", 32);
        MemStrings[93] = new _stStringValue("Einfache ATK", 32);
        MemStrings[94] = new _stStringValue("Einfache DEF", 32);
        MemStrings[95] = new _stStringValue("Einfache GP", 32);
        // "Team" is stored in many separate slots (62, 96, 584, 590, 609, 1016 and 1034), each
        // with its own integer. Slot 106 adds a trailing space, so an exact string comparison
        // between slots 96 and 106 is false even though they look the same.
        MemStrings[96] = new _stStringValue("Team", 34);
        // Slots 97 to 99 are placement hints that mix two tokens. Slots 98 and 99 begin directly
        // with words and only later switch to [FF7D42] and back to [FFF5E6], so their opening
        // words carry no token of their own.
        MemStrings[97] = new _stStringValue("[FFF5E6]Tippe auf einen [FF7D42]leeren Steckplatz[FFF5E6], um die Belagerungswaffe zu positionieren.", 32);
        MemStrings[98] = new _stStringValue("Die Belagerungswaffe wird positioniert, sobald du den [FF7D42]Ausrüsten[FFF5E6] Button gedrückt hast.", 32);
        MemStrings[99] = new _stStringValue("Mit dem Button [FF7D42]Auto-Positionieren[FFF5E6] kannst du Formationen schnell verteilen.", 32);
        // Slots 100 to 105 belong to an attendance display. Slot 101 holds "T." with the integer
        // 50, and the same text recurs at slot 172 with 24. Slot 103 is "Tag" followed by a run of
        // trailing spaces that belong to the value, so its length is far above three characters,
        // and trimming it would shorten the stored string.
        MemStrings[100] = new _stStringValue("Teilnahmebelohnungen", 37);
        MemStrings[101] = new _stStringValue("T.", 50);
        MemStrings[102] = new _stStringValue("Bei\n7 aufeinanderfolgenden Teilnahmetagen gibt es Zusatzbelohnungen!", 22);
        MemStrings[103] = new _stStringValue("Tag           ", 24);
        MemStrings[104] = new _stStringValue("2x", 20);
        MemStrings[105] = new _stStringValue("VIP.", 16);
        MemStrings[106] = new _stStringValue("Team ", 36);
        // Slots 107 to 115 label equipment actions, a unit and item pair, and five unit types.
        // Slot 115 abbreviates its type word with a full stop.
        MemStrings[107] = new _stStringValue("Ausrüstung verbessern", 36);
        MemStrings[108] = new _stStringValue("Ausrüstung aufwerten", 36);
        MemStrings[109] = new _stStringValue("Verbündeter", 30);
        MemStrings[110] = new _stStringValue("Ausrüstung", 30);
        // The four type names at slots 111 to 114 return with parentheses at slots 240 to 243 and
        // 281 to 284, and with a leading token at slots 541 to 544, but not in one fixed order.
        // Here the third is "Verstärkungstyp", while at slots 240 to 243 the third is
        // "(Ausgleichstyp)". Matching them up by position would pair different types.
        MemStrings[111] = new _stStringValue("Angriffstyp", 36);
        MemStrings[112] = new _stStringValue("Verteidigungstyp", 36);
        MemStrings[113] = new _stStringValue("Verstärkungstyp", 36);
        MemStrings[114] = new _stStringValue("Ausgleichstyp", 36);
        MemStrings[115] = new _stStringValue("Undef. Typ", 36);
        // Slots 116 to 119 and 122 to 124 are the same short stat labels with the integers 26 and
        // 30, and slots 120 and 121 pair "Aktiv" with "Passiv". "ATK" alone is stored in more than
        // a dozen slots across the table, each a separate key with its own integer.
        MemStrings[116] = new _stStringValue("ATK", 26);
        MemStrings[117] = new _stStringValue("DEF", 26);
        MemStrings[118] = new _stStringValue("GP", 26);
        MemStrings[119] = new _stStringValue("Widerstand", 26);
        MemStrings[120] = new _stStringValue("Aktiv", 24);
        MemStrings[121] = new _stStringValue("Passiv", 24);
        MemStrings[122] = new _stStringValue("ATK", 30);
        MemStrings[123] = new _stStringValue("DEF", 30);
        MemStrings[124] = new _stStringValue("GP", 30);
        // Slots 125 to 130 are rate labels, all with the integer 26. Slot 130 is one compound word
        // of 28 characters with no spaces, the longest single word in this run.
        MemStrings[125] = new _stStringValue("Genauigkeitsrate", 26);
        MemStrings[126] = new _stStringValue("Kritische Rate", 26);
        MemStrings[127] = new _stStringValue("Kritische ATK", 26);
        MemStrings[128] = new _stStringValue("Ausweichrate", 26);
        MemStrings[129] = new _stStringValue("Gegenangriffrate", 26);
        MemStrings[130] = new _stStringValue("Abklingzeitverringerungsrate", 26);
        // Slots 131 to 139 follow one pattern, "Widerstand gegen" plus a condition, and slot 141
        // names the whole set. Slots 140 and 142 use other wording but keep the integer 26 of the
        // entries around them.
        MemStrings[131] = new _stStringValue("Widerstand gegen Erblinden", 26);
        MemStrings[132] = new _stStringValue("Widerstand gegen Einfrieren", 26);
        MemStrings[133] = new _stStringValue("Widerstand gegen Verbrennen", 26);
        MemStrings[134] = new _stStringValue("Widerstand gegen Stille", 26);
        MemStrings[135] = new _stStringValue("Widerstand gegen Fesseln", 26);
        MemStrings[136] = new _stStringValue("Widerstand gegen Verbluten", 26);
        MemStrings[137] = new _stStringValue("Widerstand gegen Betäuben", 26);
        MemStrings[138] = new _stStringValue("Widerstand gegen Gift", 26);
        MemStrings[139] = new _stStringValue("Widerstand gegen Terror", 26);
        MemStrings[140] = new _stStringValue("Preiserhöhung für festen Schutz", 26);
        MemStrings[141] = new _stStringValue("Widerstand gegen abnormale Zustände", 26);
        MemStrings[142] = new _stStringValue("Option Falscher Gegenstand", 26);
        // Slots 143 and 144 hold the labels "(Normal)" and "(Selten)" with the integer 26. The
        // pair returns at slots 753 and 754 with 34, and at slots 1021 and 1019 with 30, where the
        // order is reversed. A reader therefore cannot assume "(Selten)" always sits at the higher
        // index of a pair.
        MemStrings[143] = new _stStringValue("(Normal)", 26);
        MemStrings[144] = new _stStringValue("(Selten)", 26);
        // Slots 145 to 150 are six button captions sharing the integer 28. "OK" here is one of
        // many "OK" slots, including 44, 318, 335 and 639, each with its own integer.
        MemStrings[145] = new _stStringValue("Verbessern", 28);
        MemStrings[146] = new _stStringValue("Ausrüsten", 28);
        MemStrings[147] = new _stStringValue("Rückgängig", 28);
        MemStrings[148] = new _stStringValue("Verkaufen", 28);
        MemStrings[149] = new _stStringValue("OK", 28);
        MemStrings[150] = new _stStringValue("Aufwerten", 28);
        // Slots 151 to 154 name four sort orders at the integer 30. All four end in the same
        // suffix, which is written with a capital letter after the hyphen in slot 153.
        MemStrings[151] = new _stStringValue("Stufensequenz", 30);
        MemStrings[152] = new _stStringValue("Levelsequenz", 30);
        MemStrings[153] = new _stStringValue("Zuletzt verwendet-Sequenz", 30);
        MemStrings[154] = new _stStringValue("Jobsequenz", 30);
        MemStrings[155] = new _stStringValue("Lv.", 28);
        // Slots 156 and 158 end with " +", so an amount joins straight on: "[FFCC00]Gold +"
        // followed by "250" reads "[FFCC00]Gold +250". All four entries from 156 to 159 use the
        // integer 40. All of them except slot 157 begin with the token [FFCC00].
        MemStrings[156] = new _stStringValue("[FFCC00]Ehrenpunkte +", 40);
        MemStrings[157] = new _stStringValue("Erlangt", 40);
        MemStrings[158] = new _stStringValue("[FFCC00]Gold +", 40);
        MemStrings[159] = new _stStringValue("[FFCC00]Reliktkiste erlangt", 40);
        // Slots 160 to 167 cover the friend list. Slot 161 states a daily limit of 10 as fixed
        // wording; slot 859 repeats the sentence with a leading token and the integer 30 instead
        // of 22, so editing one leaves the other unchanged.
        MemStrings[160] = new _stStringValue("Freunde", 25);
        MemStrings[161] = new _stStringValue("Du darfst höchstens 10 Freunde am Tag entfernen.", 22);
        MemStrings[162] = new _stStringValue("Freunde", 36);
        MemStrings[163] = new _stStringValue("Empfohlen", 36);
        MemStrings[164] = new _stStringValue("Warten", 36);
        MemStrings[165] = new _stStringValue("Spiel", 32);
        MemStrings[166] = new _stStringValue("Empfohlen", 32);
        MemStrings[167] = new _stStringValue("Warten", 32);
        MemStrings[168] = new _stStringValue("Nach Freunden suchen", 26);
        MemStrings[169] = new _stStringValue("Aktualisieren", 26);
        // Slots 170 to 176 are pieces of a last-login line. "Letzte Anmeldung " ends in a space
        // for joining, and slots 173 and 175 carry "her" after the unit. Slot 176 already contains
        // the figure 1, so "Letzte Anmeldung " plus slot 176 reads "Letzte Anmeldung 1 Min. her"
        // with no number inserted.
        MemStrings[170] = new _stStringValue("Warteschlange", 25);
        MemStrings[171] = new _stStringValue("Letzte Anmeldung ", 24);
        MemStrings[172] = new _stStringValue("T.", 24);
        MemStrings[173] = new _stStringValue("St. her", 24);
        MemStrings[174] = new _stStringValue("St.", 24);
        MemStrings[175] = new _stStringValue("Min. her", 24);
        MemStrings[176] = new _stStringValue("1 Min. her", 24);
        // Slots 177 to 182 are friend-action buttons at the integer 26, except slot 182 at 20.
        MemStrings[177] = new _stStringValue("Bestätigen", 26);
        MemStrings[178] = new _stStringValue("Besuchen", 26);
        MemStrings[179] = new _stStringValue("Ablehnen", 26);
        MemStrings[180] = new _stStringValue("Hinzufügen", 26);
        MemStrings[181] = new _stStringValue("Entfernen", 26);
        MemStrings[182] = new _stStringValue("Ehrenpunkte senden", 20);
        // Slots 183 to 186 hold four time-unit abbreviations at the integer 20 with no padding.
        // The same units recur at slots 619 to 622 with a trailing space (integers 30 and 25) and
        // at slots 675 to 678 with 24. Padded and unpadded forms are therefore separate slots
        // rather than one string trimmed on demand.
        MemStrings[183] = new _stStringValue("T.", 20);
        MemStrings[184] = new _stStringValue("St.", 20);
        MemStrings[185] = new _stStringValue("Min.", 20);
        MemStrings[186] = new _stStringValue("Sek.", 20);
        // Slots 187 to 189 and 206 to 208 hold the same three buff labels in a different order:
        // here the second is "Vertikaler Buff", but at slot 207 it is "Horizontaler Buff". Mapping
        // one group onto the other with the offset 19 would pair slot 188 with slot 207 and give
        // the other label.
        MemStrings[187] = new _stStringValue("Alle Verbündeten", 26);
        MemStrings[188] = new _stStringValue("Vertikaler Buff", 26);
        MemStrings[189] = new _stStringValue("Horizontaler Buff", 26);
        // Slots 190 to 194 name preparation and defence screens, all at the integer 36. Two of
        // them are compounds joined with a hyphen.
        MemStrings[190] = new _stStringValue("Kampfvorbereitung", 36);
        MemStrings[191] = new _stStringValue("Arena-Kampfvorbereitung", 36);
        MemStrings[192] = new _stStringValue("Belagerung-Kampfvorbereitung", 36);
        MemStrings[193] = new _stStringValue("Belagerungsverteidigung", 36);
        MemStrings[194] = new _stStringValue("Arenaverteidigung", 36);
        // Slots 195 to 202 list eight battle stats, and the same eight return in the same order at
        // slots 213 to 220 (integer 26) and 221 to 228 (integer 22). Because the order matches,
        // slot 195 plus 18 gives slot 213 and plus 26 gives slot 221, each "Gegenangriff".
        MemStrings[195] = new _stStringValue("Gegenangriff", 26);
        MemStrings[196] = new _stStringValue("ATK-Geschwindigkeit", 26);
        MemStrings[197] = new _stStringValue("ATK", 26);
        MemStrings[198] = new _stStringValue("DEF", 26);
        MemStrings[199] = new _stStringValue("Ausweichen", 26);
        MemStrings[200] = new _stStringValue("GP", 26);
        MemStrings[201] = new _stStringValue("Fähigkeitsabklingzeit", 26);
        MemStrings[202] = new _stStringValue("Kritische Rate", 26);
        MemStrings[203] = new _stStringValue("Angriff", 36);
        MemStrings[204] = new _stStringValue("Verteidigung", 36);
        MemStrings[205] = new _stStringValue("Ausgleich", 36);
        MemStrings[206] = new _stStringValue("Alle Verbündeten", 30);
        MemStrings[207] = new _stStringValue("Horizontaler Buff", 30);
        MemStrings[208] = new _stStringValue("Vertikaler Buff", 30);
        // Slots 209 to 211 are one question frame with three different nouns. Each switches to
        // [FF7D42] for the verb and back to [FFF5E6] before the question mark. Slot 212 is the
        // matching button with the same integer 32.
        MemStrings[209] = new _stStringValue("[FFF5E6]Möchtest du den Angriff [FF7D42]verbessern[FFF5E6]?", 32);
        MemStrings[210] = new _stStringValue("[FFF5E6]Möchtest du die Verteidigung [FF7D42]verbessern[FFF5E6]?", 32);
        MemStrings[211] = new _stStringValue("[FFF5E6]Möchtest du den Ausgleich [FF7D42]verbessern[FFF5E6]?", 32);
        MemStrings[212] = new _stStringValue("Verbessern", 32);
        MemStrings[213] = new _stStringValue("Gegenangriff", 26);
        MemStrings[214] = new _stStringValue("ATK-Geschwindigkeit", 26);
        MemStrings[215] = new _stStringValue("ATK", 26);
        MemStrings[216] = new _stStringValue("DEF", 26);
        MemStrings[217] = new _stStringValue("Ausweichen", 26);
        MemStrings[218] = new _stStringValue("GP", 26);
        MemStrings[219] = new _stStringValue("Fähigkeitsabklingzeit", 26);
        MemStrings[220] = new _stStringValue("Kritische Rate", 26);
        MemStrings[221] = new _stStringValue("Gegenangriff", 22);
        MemStrings[222] = new _stStringValue("ATK-Geschwindigkeit", 22);
        MemStrings[223] = new _stStringValue("ATK", 22);
        MemStrings[224] = new _stStringValue("DEF", 22);
        MemStrings[225] = new _stStringValue("Ausweichen", 22);
        MemStrings[226] = new _stStringValue("GP", 22);
        MemStrings[227] = new _stStringValue("Fähigkeitsabklingzeit", 22);
        MemStrings[228] = new _stStringValue("Kritische Rate", 22);
        // Slots 229 to 231 repeat the three formation names from slots 203 to 205, which use 36,
        // with the integer 32; slots 404 to 406 hold them again with 30.
        MemStrings[229] = new _stStringValue("Angriff", 32);
        MemStrings[230] = new _stStringValue("Verteidigung", 32);
        MemStrings[231] = new _stStringValue("Ausgleich", 32);
        // Slot 232 is a button label. Slots 233 to 237 alternate two captions at the integer 48,
        // starting and ending with "Kampfbeginn", so three "Kampfbeginn" and two "Positionierung
        // abgeschlossen" slots sit in a row. Slots 238 and 239 are identical entries at 25.
        MemStrings[232] = new _stStringValue("Auto-Positionieren", 24);
        MemStrings[233] = new _stStringValue("Kampfbeginn", 48);
        MemStrings[234] = new _stStringValue("Positionierung abgeschlossen", 48);
        MemStrings[235] = new _stStringValue("Kampfbeginn", 48);
        MemStrings[236] = new _stStringValue("Positionierung abgeschlossen", 48);
        MemStrings[237] = new _stStringValue("Kampfbeginn", 48);
        MemStrings[238] = new _stStringValue("Rückgängig", 25);
        MemStrings[239] = new _stStringValue("Rückgängig", 25);
        // Slots 240 to 245 put six category names in parentheses at the integer 28, and slots 281
        // to 286 repeat them in the same order. So 240 plus 41 gives 281, both "(Angriffstyp)".
        // The Ä in "Ägis" is a non-ASCII letter, so the source file's encoding must preserve it.
        MemStrings[240] = new _stStringValue("(Angriffstyp)", 28);
        MemStrings[241] = new _stStringValue("(Verteidigungstyp)", 28);
        MemStrings[242] = new _stStringValue("(Ausgleichstyp)", 28);
        MemStrings[243] = new _stStringValue("(Verstärkungstyp)", 28);
        MemStrings[244] = new _stStringValue("(Ägis-Waffe)", 28);
        MemStrings[245] = new _stStringValue("(Belagerungswaffe)", 28);
        // Slots 246 to 253 label a detail panel: a level label and four stats at 26, a two-line
        // label at 18 split by \n, and the active and passive pair at 22.
        MemStrings[246] = new _stStringValue("Level", 26);
        MemStrings[247] = new _stStringValue("ATK", 26);
        MemStrings[248] = new _stStringValue("DEF", 26);
        MemStrings[249] = new _stStringValue("GP", 26);
        MemStrings[250] = new _stStringValue("Widerstand", 26);
        MemStrings[251] = new _stStringValue("Verwendete\nAusrüstung", 18);
        MemStrings[252] = new _stStringValue("Aktiv", 22);
        MemStrings[253] = new _stStringValue("Passiv", 22);
        // Slots 254 to 258 are single sentences at the integer 26, each ending in a full stop.
        // Slot 259 closes the group with an empty text at the same integer.
        MemStrings[254] = new _stStringValue("Energie vom Mond ziehen.", 26);
        MemStrings[255] = new _stStringValue("Nach Manaströmen suchen.", 26);
        MemStrings[256] = new _stStringValue("Sich auf eine Abenteuerreise vorbereiten.", 26);
        MemStrings[257] = new _stStringValue("Muskeln am Empfang ausfahren.", 26);
        MemStrings[258] = new _stStringValue("Zerstreute Verbündete einsammeln.", 26);
        MemStrings[259] = new _stStringValue(string.Empty, 26);
        // Slots 260 to 272 cover the dungeon entrance. The difficulty names at slots 262 to 264
        // use the integer 60 and recur at slots 294 to 296 with 28.
        MemStrings[260] = new _stStringValue("Empfang", 32);
        MemStrings[261] = new _stStringValue("Boss-Gebiet", 25);
        MemStrings[262] = new _stStringValue("Einfach", 60);
        MemStrings[263] = new _stStringValue("Mittel", 60);
        MemStrings[264] = new _stStringValue("Schwer", 60);
        MemStrings[265] = new _stStringValue("Dungeon-Info", 30);
        // Slots 266 to 268 each begin with a different token before the same prefix
        // "Schwierigkeitsgrad - ", so the three differ in their first token as well as in their
        // last word.
        MemStrings[266] = new _stStringValue("[83C55A]Schwierigkeitsgrad - Einfach", 28);
        MemStrings[267] = new _stStringValue("[E58229]Schwierigkeitsgrad - Normal", 28);
        MemStrings[268] = new _stStringValue("[E74A30]Schwierigkeitsgrad - Schwer", 28);
        MemStrings[269] = new _stStringValue("Monster", 30);
        MemStrings[270] = new _stStringValue("Jetzt eintreten", 30);
        MemStrings[271] = new _stStringValue("Kampfvorbereitung", 30);
        MemStrings[272] = new _stStringValue("Quest", 31);
        MemStrings[273] = new _stStringValue("Söldnertruppen", 36);
        // Slot 274 is empty. Slots 277 and 278 each hold a single parenthesis, fragments for
        // enclosing another value: "(" then "12" then ")" reads "(12)".
        MemStrings[274] = new _stStringValue(string.Empty, 32);
        MemStrings[275] = new _stStringValue("Verbündetenverstärkung", 40);
        MemStrings[276] = new _stStringValue("Freunde", 30);
        MemStrings[277] = new _stStringValue("(", 30);
        MemStrings[278] = new _stStringValue(")", 30);
        MemStrings[279] = new _stStringValue("Auswählen", 32);
        MemStrings[280] = new _stStringValue("Rückgängig", 32);
        MemStrings[281] = new _stStringValue("(Angriffstyp)", 28);
        MemStrings[282] = new _stStringValue("(Verteidigungstyp)", 28);
        MemStrings[283] = new _stStringValue("(Ausgleichstyp)", 28);
        MemStrings[284] = new _stStringValue("(Verstärkungstyp)", 28);
        MemStrings[285] = new _stStringValue("(Ägis-Waffe)", 28);
        MemStrings[286] = new _stStringValue("(Belagerungswaffe)", 28);
        MemStrings[287] = new _stStringValue("Position", 32);
        // Slots 288 and 289 are the two halves of one sentence built around a number. The first
        // ends on [B5FF62], and the second starts with "% ". So "…Alle Verbündeten [B5FF62]" plus
        // "10" plus "% [FFF5E6]Erhöhung" reads "…Alle Verbündeten [B5FF62]10% [FFF5E6]Erhöhung",
        // which puts the figure between the two tokens.
        MemStrings[288] = new _stStringValue("[FFF5E6]Alle Verbündeten [B5FF62]", 28);
        MemStrings[289] = new _stStringValue("% [FFF5E6]Erhöhung", 28);
        MemStrings[290] = new _stStringValue("Schicksalsturm", 36);
        MemStrings[291] = new _stStringValue("Belohnungsinfo", 30);
        MemStrings[292] = new _stStringValue("Monsterinfo", 30);
        MemStrings[293] = new _stStringValue("Turm betreten", 54);
        MemStrings[294] = new _stStringValue("Einfach", 28);
        MemStrings[295] = new _stStringValue("Mittel", 28);
        MemStrings[296] = new _stStringValue("Schwer", 28);
        // Slot 297 is the single letter "F" with the integer 33, one of the shortest texts in the
        // table.
        MemStrings[297] = new _stStringValue("F", 33);
        MemStrings[298] = new _stStringValue("Globale Fähigkeit", 38);
        // Slots 299 to 302 hold four names at the integer 32. Slots 311 to 314 repeat them in the
        // same order with the same integer, so slot 299 plus 12 gives slot 311.
        MemStrings[299] = new _stStringValue("Odin", 32);
        MemStrings[300] = new _stStringValue("Freya", 32);
        MemStrings[301] = new _stStringValue("Thor", 32);
        MemStrings[302] = new _stStringValue("Loki", 32);
        // Slots 303 to 308 are skill-screen labels. "Fähigkeitscharakteristik" appears at slot 303
        // with 26 and at slot 306 with 34. Slot 307 ends with a colon, so a point count can follow
        // it.
        MemStrings[303] = new _stStringValue("Fähigkeitscharakteristik", 26);
        MemStrings[304] = new _stStringValue("Verbündetenfähigkeit", 26);
        MemStrings[305] = new _stStringValue("Passiv", 34);
        MemStrings[306] = new _stStringValue("Fähigkeitscharakteristik", 34);
        MemStrings[307] = new _stStringValue("Fähigkeitspunkt(e):", 26);
        MemStrings[308] = new _stStringValue("Fähigkeit zurücksetzen", 26);
        MemStrings[309] = new _stStringValue("Dungeon", 32);
        MemStrings[310] = new _stStringValue("Schicksalsturm", 32);
        MemStrings[311] = new _stStringValue("Odin", 32);
        MemStrings[312] = new _stStringValue("Freya", 32);
        MemStrings[313] = new _stStringValue("Thor", 32);
        MemStrings[314] = new _stStringValue("Loki", 32);
        // Slots 315 to 320 belong to a skill dialog. Slot 320 starts with a line break and ends
        // with a colon and a space, so when appended after other text it opens a new line and
        // leaves room for a value after it.
        MemStrings[315] = new _stStringValue("Fähigkeitsinfo", 36);
        MemStrings[316] = new _stStringValue("Fähigkeit auswählen", 28);
        MemStrings[317] = new _stStringValue("Fähigkeit rückgängig machen", 28);
        MemStrings[318] = new _stStringValue("OK", 28);
        MemStrings[319] = new _stStringValue("Rückgängig", 28);
        MemStrings[320] = new _stStringValue("\nBedingungen für rückgängig machen: ", 28);
        // Slots 321 to 336 cover quests and the arena. Slot 327 starts with \n like slot 320. Slot
        // 336 states an hourly refresh as fixed wording at the integer 20.
        MemStrings[321] = new _stStringValue("Belohnung:", 30);
        MemStrings[322] = new _stStringValue("Heutige", 32);
        MemStrings[323] = new _stStringValue("Story", 38);
        MemStrings[324] = new _stStringValue("Erhalten", 32);
        MemStrings[325] = new _stStringValue("Gehe hierher", 32);
        MemStrings[326] = new _stStringValue("Keine Quests", 36);
        MemStrings[327] = new _stStringValue("\nKeine Quests in Bearbeitung.", 26);
        MemStrings[328] = new _stStringValue("(Abgeschlossen)", 32);
        MemStrings[329] = new _stStringValue("Gegenerinfo", 36);
        MemStrings[330] = new _stStringValue("Anzahl der Siege", 28);
        MemStrings[331] = new _stStringValue("Gegnerrang", 28);
        // Slots 332 and 333 use the integer 40, larger than the 28 of their neighbours, and slot
        // 332 writes singular and plural together as "Mal(e)".
        MemStrings[332] = new _stStringValue("Mal(e)", 40);
        MemStrings[333] = new _stStringValue("Rang", 40);
        MemStrings[334] = new _stStringValue("Kampf", 28);
        MemStrings[335] = new _stStringValue("OK", 28);
        MemStrings[336] = new _stStringValue("Arenarangliste wird jede Stunde aktualisiert.", 20);
        MemStrings[337] = new _stStringValue("Gold", 28);
        MemStrings[338] = new _stStringValue("Angriffstyp", 30);
        MemStrings[339] = new _stStringValue("Verteidigungstyp", 30);
        MemStrings[340] = new _stStringValue("Verstärkungstyp", 30);
        MemStrings[341] = new _stStringValue("Ausgleichstyp", 30);
        // Slot 342 packs five row labels into one string with four \n escapes, so one slot
        // supplies a whole column of labels. Splitting it on \n yields "Max. Level", "ATK", "DEF",
        // "GP" and "Widerstand".
        MemStrings[342] = new _stStringValue("Max. Level\nATK\nDEF\nGP\nWiderstand", 26);
        MemStrings[343] = new _stStringValue("Aktiv", 22);
        MemStrings[344] = new _stStringValue("Passiv", 22);
        // Slots 345 and 346 give the same word with and without "% ", so a percentage and a plain
        // amount each have their own slot. Slots 347 and 348 describe random rolls at 24 and 26.
        MemStrings[345] = new _stStringValue("% Erhöhung", 24);
        MemStrings[346] = new _stStringValue("Erhöhung", 24);
        MemStrings[347] = new _stStringValue("Es wird eine zusätzliche Charakteristik zufällig vergeben.", 24);
        MemStrings[348] = new _stStringValue("Es wird eine entsprechende Option zufällig vergeben.", 26);
        // Slots 349 to 358 are labels at the integer 32: five book or stat kinds, three equipment
        // kinds and two rank names.
        MemStrings[349] = new _stStringValue("ATK", 32);
        MemStrings[350] = new _stStringValue("DEF", 32);
        MemStrings[351] = new _stStringValue("Erholen", 32);
        MemStrings[352] = new _stStringValue("Widerstand", 32);
        MemStrings[353] = new _stStringValue("Fluch", 32);
        MemStrings[354] = new _stStringValue("Waffe", 32);
        MemStrings[355] = new _stStringValue("Rüstung", 32);
        MemStrings[356] = new _stStringValue("Zubehör", 32);
        MemStrings[357] = new _stStringValue("Abenteurer", 32);
        MemStrings[358] = new _stStringValue("Abenteurerlehrling", 32);
        // Slots 359 to 372 hold fourteen stage names, each prefixed by two numbers joined with a
        // hyphen, running from 1-1 to 1-7 and then from 2-1 to 2-7. The prefix is part of the
        // literal, so a slot's index and its prefix are unrelated; slot 366, for example, begins
        // with "2-1".
        MemStrings[359] = new _stStringValue("1-1 Alter Waldweg", 32);
        MemStrings[360] = new _stStringValue("1-2 Räuberversteck", 32);
        MemStrings[361] = new _stStringValue("1-3 Clairhenna Hintertor", 32);
        MemStrings[362] = new _stStringValue("1-4 Clairhenna Kirche", 32);
        MemStrings[363] = new _stStringValue("1-5 Krautspore", 32);
        MemStrings[364] = new _stStringValue("1-6 Valletta Insel", 32);
        MemStrings[365] = new _stStringValue("1-7 Lamakloster des Todes", 32);
        MemStrings[366] = new _stStringValue("2-1 Hvergelmir Meer", 32);
        MemStrings[367] = new _stStringValue("2-2 Jötunheimr", 32);
        MemStrings[368] = new _stStringValue("2-3 Bergriese", 32);
        MemStrings[369] = new _stStringValue("2-4 Utgard Festung", 32);
        MemStrings[370] = new _stStringValue("2-5 Gnipahellir", 32);
        MemStrings[371] = new _stStringValue("2-6 Höllenbucht", 32);
        MemStrings[372] = new _stStringValue("2-7 Hvergelmir", 32);
        // Slots 373 to 381 hold a material label, three catalogue titles at 42, their three
        // category names at 38 and two more labels.
        MemStrings[373] = new _stStringValue("Wachstumsmaterial", 32);
        MemStrings[374] = new _stStringValue("Verbündetenkodex", 42);
        MemStrings[375] = new _stStringValue("Gegenstandskodex", 42);
        MemStrings[376] = new _stStringValue("Fähigkeitenbuchkodex", 42);
        MemStrings[377] = new _stStringValue("Verbündeter", 38);
        MemStrings[378] = new _stStringValue("Ausrüstung", 38);
        MemStrings[379] = new _stStringValue("Fähigkeitenbuch", 38);
        MemStrings[380] = new _stStringValue("Fähigkeitsverbesserung", 28);
        MemStrings[381] = new _stStringValue("Spezial", 35);
        // Slot 382 spans three lines and switches from [FFF5E6] to [FF7D42] once, before its
        // second line.
        MemStrings[382] = new _stStringValue("[FFF5E6]Du hast die letzte Quest des\nKapitels abgeschlossen. Eine [FF7D42]Spezialmission wird \nzugeteilt, nachdem du die Belohnung erhalten hast.", 32);
        // Slots 383 to 391 describe unit growth operations. In slots 389 to 391 a \n follows the
        // opening phrase, so that phrase and its result fall on separate lines.
        MemStrings[383] = new _stStringValue("Postfach", 32);
        MemStrings[384] = new _stStringValue("Höchstlevel der Verbündeten", 28);
        MemStrings[385] = new _stStringValue("Durch Entwickeln erhältst du einen höherstufigen Verbündeten.", 28);
        MemStrings[386] = new _stStringValue("Verbündeten entwickeln", 34);
        MemStrings[387] = new _stStringValue("Durch Erwecken erhältst du einen höherstufigen Verbündeten.", 28);
        MemStrings[388] = new _stStringValue("Verbündeten erwecken", 28);
        MemStrings[389] = new _stStringValue("Durch Wachsen\nerhältst du einen höherstufigen Verbündeten.", 28);
        MemStrings[390] = new _stStringValue("Durch Kombinieren\nerhältst du einen zufälligen Verbündeten gleicher Stufe.", 28);
        MemStrings[391] = new _stStringValue("Durch Transzendieren\nsteigt das Höchstlevel der Verbündeten", 28);
        MemStrings[392] = new _stStringValue("Verbessern", 34);
        MemStrings[393] = new _stStringValue("Entwickeln & erwecken", 34);
        MemStrings[394] = new _stStringValue("Kombinieren", 34);
        MemStrings[395] = new _stStringValue("Transzendieren", 34);
        MemStrings[396] = new _stStringValue("Verbessern", 26);
        MemStrings[397] = new _stStringValue("Entwickeln\nerwecken", 26);
        MemStrings[398] = new _stStringValue("Kombinieren", 26);
        MemStrings[399] = new _stStringValue("Transzendieren", 26);
        // Slots 400 to 423 make up the arena screen. "Rang" alone appears at slots 333, 402, 415
        // and 417 with the integers 40, 40, 28 and 34, and slot 418 adds a colon. Slot 419
        // contains 1.000.000 written with German thousands separators as literal text.
        MemStrings[400] = new _stStringValue("Arena", 36);
        MemStrings[401] = new _stStringValue("Mein Rang", 24);
        MemStrings[402] = new _stStringValue("Rang", 40);
        MemStrings[403] = new _stStringValue("Verteidigungsverbündeter", 24);
        MemStrings[404] = new _stStringValue("Angriff", 30);
        MemStrings[405] = new _stStringValue("Verteidigung", 30);
        MemStrings[406] = new _stStringValue("Ausgleich", 30);
        MemStrings[407] = new _stStringValue("Gegner herausfordern", 48);
        MemStrings[408] = new _stStringValue("Verbleibend", 26);
        MemStrings[409] = new _stStringValue("Nächste Chance", 28);
        MemStrings[410] = new _stStringValue("Aktualisieren", 28);
        MemStrings[411] = new _stStringValue("Ranglisten", 28);
        MemStrings[412] = new _stStringValue("Kampfprotokoll", 28);
        MemStrings[413] = new _stStringValue("Formation bearbeiten", 24);
        MemStrings[414] = new _stStringValue("Kampf", 28);
        MemStrings[415] = new _stStringValue("Rang", 28);
        MemStrings[416] = new _stStringValue("Zeit zurücksetzen", 28);
        MemStrings[417] = new _stStringValue("Rang", 34);
        MemStrings[418] = new _stStringValue("Rang:", 28);
        MemStrings[419] = new _stStringValue("Rang 1.000.000 oder weniger", 34);
        MemStrings[420] = new _stStringValue("Arenaregeln", 40);
        MemStrings[421] = new _stStringValue("Ewige Rangliste", 27);
        MemStrings[422] = new _stStringValue("Aktuelle Rangliste", 27);
        MemStrings[423] = new _stStringValue("Durch das Verteidigen deines Rangs verdienst du eine Belohnung", 27);
        // Slots 424 to 436 are one rules text split into thirteen pieces, each starting with a
        // token. Read in index order they join into one block. The header at slot 424 ends with
        // two breaks, so a blank line separates it from rule 1, and rule 8 at slot 432 also ends
        // with two breaks before the second header. Figures such as 5 fights, 10 minutes and the
        // UTC+9 reset are literal wording.
        MemStrings[424] = new _stStringValue("[FFD2AF]Kampfgrundregeln\n\n", 20);
        MemStrings[425] = new _stStringValue("[B2744C]1. Du kannst 5 Mal täglich kostenlos kämpfen, und der Zähler wird jeden Tag um Mitternacht (UTC+9) zurückgesetzt.\n", 20);
        MemStrings[426] = new _stStringValue("[B2744C]2. Nachdem der Kampf beendet wurde, muss der Angreifer 10 Minuten aussetzen.\n", 20);
        MemStrings[427] = new _stStringValue("[B2744C]3. Die Arena wird im Autokampfmodus ausgeführt. Fähigkeiten können nicht manuell benutzt werden.\n", 20);
        MemStrings[428] = new _stStringValue("[B2744C]4. Beim Sieg werden die Ränge getauscht, falls dein Gegner einen höheren Rang hatte.\n", 20);
        MemStrings[429] = new _stStringValue("[B2744C]5. Wenn die Kampfzeit abgelaufen ist, wird es als ein gescheiterter Angriff gewertet.\n", 20);
        MemStrings[430] = new _stStringValue("[B2744C]6. Dir werden keine Gegner zugeteilt, die sich bereits im Kampf befinden.\n", 20);
        MemStrings[431] = new _stStringValue("[B2744C]7. Ranglistenberechnungen werden täglich um Mitternacht ausgeführt, und Belohnungen werden an dein Postfach gesendet.\n", 20);
        MemStrings[432] = new _stStringValue("[B2744C]8. Du kannst die Arena zwischen 0:00 und 1:00 Uhr nicht betreten.\n\n", 20);
        // The second header at slot 433 is followed by three numbered rules. Only the final piece
        // at slot 436 lacks a trailing \n, so anything appended after the block continues on the
        // same line as its last rule.
        MemStrings[433] = new _stStringValue("[FFD2AF]Belohnungen für den bisherigen Bestwert\n", 20);
        MemStrings[434] = new _stStringValue("[B2744C]1. Ein Edelstein wird einmalig als Belohnung vergeben, sobald ein neuer Bestwert erzielt wurde.\n", 20);
        MemStrings[435] = new _stStringValue("[B2744C]2. Belohnungen variieren nach der Höhe des gebrochenen Rekords, wobei du mindestens 1 Edelstein erhältst.\n", 20);
        MemStrings[436] = new _stStringValue("[B2744C]3. Belohnungen für den bisherigen Bestwert werden an dein Postfach gesendet.", 20);
        // Slots 437 to 449 hold two titles at 40, labels at 24, the five growth operation names at
        // 48 and a group title at 36.
        MemStrings[437] = new _stStringValue("Arenarangliste", 40);
        MemStrings[438] = new _stStringValue("Kampfprotokoll", 40);
        MemStrings[439] = new _stStringValue("ERF", 24);
        MemStrings[440] = new _stStringValue("Verbessern", 24);
        MemStrings[441] = new _stStringValue("ATK", 24);
        MemStrings[442] = new _stStringValue("DEF", 24);
        MemStrings[443] = new _stStringValue("GP", 24);
        MemStrings[444] = new _stStringValue("Verbessern", 48);
        MemStrings[445] = new _stStringValue("Entwickeln", 48);
        MemStrings[446] = new _stStringValue("Erwecken", 48);
        MemStrings[447] = new _stStringValue("Kombinieren", 48);
        MemStrings[448] = new _stStringValue("Transzendieren", 48);
        MemStrings[449] = new _stStringValue("Verbündetenwachstum", 36);
        // Slots 450 to 458 belong to the siege screen. Slot 455 states a one-step buff reduction
        // as fixed wording, and slot 457 is empty.
        MemStrings[450] = new _stStringValue("Belagerungskampf", 36);
        MemStrings[451] = new _stStringValue("Verteidigung positionieren", 34);
        MemStrings[452] = new _stStringValue("Verteidigungsverbündeter", 24);
        MemStrings[453] = new _stStringValue("Belagerungsgegner", 48);
        MemStrings[454] = new _stStringValue("Verbleibend", 26);
        MemStrings[455] = new _stStringValue("Wenn man im Kampf besiegt wurde, werden die gesammelten Belagerungskampf-Buffs um 1 Stufe reduziert.", 20);
        MemStrings[456] = new _stStringValue("Gegner finden", 30);
        MemStrings[457] = new _stStringValue(string.Empty, 22);
        MemStrings[458] = new _stStringValue("Verfügbares Gold", 22);
        // Slots 459 to 472 are fourteen empty entries: 459 at 32, 460 at 40 and twelve at 20.
        // Every assignment names its index explicitly, so deleting one of these lines would not
        // shift later texts. The slot would simply keep whatever it held before this method ran.
        MemStrings[459] = new _stStringValue(string.Empty, 32);
        MemStrings[460] = new _stStringValue(string.Empty, 40);
        MemStrings[461] = new _stStringValue(string.Empty, 20);
        MemStrings[462] = new _stStringValue(string.Empty, 20);
        MemStrings[463] = new _stStringValue(string.Empty, 20);
        MemStrings[464] = new _stStringValue(string.Empty, 20);
        MemStrings[465] = new _stStringValue(string.Empty, 20);
        MemStrings[466] = new _stStringValue(string.Empty, 20);
        MemStrings[467] = new _stStringValue(string.Empty, 20);
        MemStrings[468] = new _stStringValue(string.Empty, 20);
        MemStrings[469] = new _stStringValue(string.Empty, 20);
        MemStrings[470] = new _stStringValue(string.Empty, 20);
        MemStrings[471] = new _stStringValue(string.Empty, 20);
        MemStrings[472] = new _stStringValue(string.Empty, 20);
        // Slots 473 to 479 are siege log, formation, search and info labels.
        MemStrings[473] = new _stStringValue("Belagerungsprotokoll", 40);
        MemStrings[474] = new _stStringValue("Belagerungsprotokoll", 28);
        MemStrings[475] = new _stStringValue("Formation bearbeiten", 28);
        MemStrings[476] = new _stStringValue("Schlachtzug", 28);
        MemStrings[477] = new _stStringValue("Suche", 28);
        MemStrings[478] = new _stStringValue("Zeit zurücksetzen", 28);
        MemStrings[479] = new _stStringValue("Belagerungsinfo", 40);
        // Slots 480 to 484 give two day schedules in two forms each. Slots 480 and 483 name the
        // same days, and slots 484 and 482 name the other days. Slots 480 and 484 use [C5814A] and
        // then [FFDA78], while slots 482 and 483 use [808080] throughout. "So" appears in all
        // four.
        MemStrings[480] = new _stStringValue("[C5814A]Du kannst am [FFDA78]Mo, Mi, Fr und So eintreten.", 36);
        MemStrings[481] = new _stStringValue("Mal(e)", 36);
        MemStrings[482] = new _stStringValue("[808080]Du kannst am Di, Do, Sa und So eintreten.", 36);
        MemStrings[483] = new _stStringValue("[808080]Du kannst am Mo, Mi, Fr und So eintreten.", 36);
        MemStrings[484] = new _stStringValue("[C5814A]Du kannst am [FFDA78]Di, Do, Sa und So eintreten.", 36);
        // Slots 485 and 486 contain the star glyph ★, a non-ASCII character like the umlauts. The
        // source must be read in an encoding that keeps it, or the literal would hold a different
        // character.
        MemStrings[485] = new _stStringValue("Du kannst eine ★1-4 Hildi erlangen.", 28);
        MemStrings[486] = new _stStringValue("Du kannst ★1-4 Ausrüstungsverbesserungstools erhalten.", 28);
        // Slots 487 to 498 cover the daily dungeon and login. Slot 491 fixes the reset time as
        // "24:00" in the text, and slots 495 to 498 are status lines at 28.
        MemStrings[487] = new _stStringValue("Dowgarf Wald", 36);
        MemStrings[488] = new _stStringValue("Molina Oase", 36);
        MemStrings[489] = new _stStringValue("Verbleibend:", 28);
        MemStrings[490] = new _stStringValue("Täglicher Dungeon", 36);
        MemStrings[491] = new _stStringValue("Der Tägliche Dungeon wird täglich um 24:00 zurückgesetzt.", 30);
        MemStrings[492] = new _stStringValue("Schwierigkeitsgrad auswählen", 36);
        MemStrings[493] = new _stStringValue("Schwierigkeitsgrad -", 34);
        MemStrings[494] = new _stStringValue("Gesperrt", 34);
        MemStrings[495] = new _stStringValue("Serververbindung wird hergestellt.", 28);
        MemStrings[496] = new _stStringValue("Wird vorbereitet.", 28);
        MemStrings[497] = new _stStringValue("Tippe auf den Bildschirm", 28);
        MemStrings[498] = new _stStringValue("Anmeldevorgang", 28);
        // Slots 499 to 505 are small fragments at the integer 26: two empties, a bare hex value
        // without brackets at slot 501, then "% ", "[B2744C]Erhöhung", "[7FBF55] (" and "Stufe)".
        // The number 15 followed by slots 502 and 503 reads "15% [B2744C]Erhöhung". Unlike the
        // bracketed tokens, slot 501 has no brackets of its own.
        MemStrings[499] = new _stStringValue(string.Empty, 28);
        MemStrings[500] = new _stStringValue(string.Empty, 26);
        MemStrings[501] = new _stStringValue("FFB563", 26);
        MemStrings[502] = new _stStringValue("% ", 26);
        MemStrings[503] = new _stStringValue("[B2744C]Erhöhung", 26);
        MemStrings[504] = new _stStringValue("[7FBF55] (", 26);
        MemStrings[505] = new _stStringValue("Stufe)", 26);
        // Slots 506 to 519 hold "Nächste Chance" (repeating slot 409 with the same integer 28),
        // mailbox and attendance labels at 22 and 18, stat labels, and weapon placement titles at
        // 40.
        MemStrings[506] = new _stStringValue("Nächste Chance", 28);
        MemStrings[507] = new _stStringValue("Kanal", 36);
        MemStrings[508] = new _stStringValue("Postfach", 22);
        MemStrings[509] = new _stStringValue("Anwesenheit", 18);
        MemStrings[510] = new _stStringValue("ATK", 26);
        MemStrings[511] = new _stStringValue("DEF", 26);
        MemStrings[512] = new _stStringValue("Haltbarkeit", 26);
        MemStrings[513] = new _stStringValue("Passiv", 22);
        MemStrings[514] = new _stStringValue("Verteidigungswaffe positionieren", 40);
        // Slots 515 to 517 are the parts of a counter: "Positionierungszähler (" plus "2" plus "/"
        // plus "5" plus ")" reads "Positionierungszähler (2/5)". All three share the integer 30,
        // and only the first contains words.
        MemStrings[515] = new _stStringValue("Positionierungszähler (", 30);
        MemStrings[516] = new _stStringValue("/", 30);
        MemStrings[517] = new _stStringValue(")", 30);
        MemStrings[518] = new _stStringValue("Belagerungswaffe positionieren", 40);
        MemStrings[519] = new _stStringValue("Abgeschlossen", 28);
        // Slots 520 to 525 hold story narration, each paragraph one literal with \n between
        // sentences. Slot 522 ends with the single-character ellipsis … rather than three dots, so
        // its length counts that mark as one character. Slot 525 uses the typographic quotes ‘ and
        // ’, which are also single non-ASCII characters.
        MemStrings[520] = new _stStringValue("Nach der Götterdämmerung... Nur ein Mann und eine Frau sind übrig geblieben.\nDie zwei Götter erschufen die verwüstete Welt neu und schenkten Yggdrasil neues Leben.\nSie brachten vier Nachkommen zur Welt: zuerst Panter,\ndann Nakun, dann Derotuss und schließlich Talaras...\nBeim Errichten des Hellesylt Tempels zum Gedenken an all die Kriegsopfer\nsahen sie zu, wie die neue Welt langsam Form annahm...", 32);
        MemStrings[521] = new _stStringValue("Dann beging Derotuss, der davon besessen war, der einzige Gott der Schöpfung zu werden,\neinen Fehler. Nachdem er seine Eltern getötet hatte, fand er sich in einem Krieg gegen seine 3 Geschwister wieder.\nAls der Hellesylt Tempel zerstört wurde, banden die drei Geschwister Derotuss an den Mond.\nDa sich ihre Kräfte dabei erschöpft hatten, fielen die Drei in einen ewigen Schlaf...", 32);
        MemStrings[522] = new _stStringValue("Seitdem scheint die mystische Kraft des Mondscheins\nden Menschen die Fähigkeit gegeben zu haben, die Präsenz von Mana zu spüren.\nUnd im Laufe der Jahrhunderte…", 32);
        MemStrings[523] = new _stStringValue("Episode eins: Iduns Apfel", 32);
        MemStrings[524] = new _stStringValue("Die Stadt Sella, ein kleiner, abgelegener Ort im friedlichen Derin Königreich...\nIn dieser Stadt lebte ein Junge namens Cloud, der davon träumte,\nder Ritter des Königreichs zu werden. Er wurde stets von seinem Freund Erega begleitet.\nAm inneren Altar von Sella gab es eine heilige Frucht,\nder göttliche Kräfte zum Schutz der Stadt nachgesagt wurden.\nDiese Frucht war unberührt, lange bevor die zwei Jungen geboren waren.", 32);
        MemStrings[525] = new _stStringValue("Dann eines Tages stieß Erega, der keine Begabung für Magie aufwies und bedrückt war,\nauf diese Worte in einem alten Buch: ‘Wer sie isst, wird Macht erringen.’\nEr konnte sein Verlangen nach Macht nicht bändigen und verschlang die Frucht. Doch solch eine göttliche Frucht,\ndie den Göttern machtvolle Magie verleihen sollte, war zu viel für ihn.\nÜberwältigt von der magischen Flut der Frucht legte Erega die Stadt in Asche und verschwand mit ihr...", 32);
        // Slots 526 to 536 are patch and loading status messages. Slot 532 is written in upper
        // case, and slots 530, 531 and 536 start with [FFF5E6].
        MemStrings[526] = new _stStringValue("Dateien werden entpackt.", 26);
        MemStrings[527] = new _stStringValue("Entpackte Dateien werden empfangen.", 26);
        MemStrings[528] = new _stStringValue("Patch wurde angewendet.", 26);
        MemStrings[529] = new _stStringValue("Warnung", 36);
        MemStrings[530] = new _stStringValue("[FFF5E6]Du kannst nur eine Fähigkeit derselben Kategorie auswählen.", 30);
        MemStrings[531] = new _stStringValue("[FFF5E6]OK.", 30);
        MemStrings[532] = new _stStringValue("LADEVORGANG", 24);
        MemStrings[533] = new _stStringValue("Festung wird betreten.", 24);
        MemStrings[534] = new _stStringValue("Zum Empfang gehen.", 24);
        MemStrings[535] = new _stStringValue("Dungeon wird betreten.", 24);
        MemStrings[536] = new _stStringValue("[FFF5E6]Errungenschaftsbelohnung erhalten.", 30);
        // Slots 537 and 538 are result titles. Slots 539 and 540 begin with different tokens, one
        // for every unit being available and one for none.
        MemStrings[537] = new _stStringValue("Ausrüstung erhalten", 36);
        MemStrings[538] = new _stStringValue("Soldat erhalten", 30);
        MemStrings[539] = new _stStringValue("[B5FF62]Alle Verbündeten sind verfügbar.", 24);
        MemStrings[540] = new _stStringValue("[FF3917]Nicht verfügbar.", 24);
        // Slots 541 to 553 list type combinations, all starting with [FFF5E6] and using the
        // integer 24: four single types, six pairs covering every pairing of the four, and three
        // triples. Each combination is its own literal, so the comma-joined wording is fixed here
        // rather than built from slots 541 to 544.
        MemStrings[541] = new _stStringValue("[FFF5E6]Angriffstyp", 24);
        MemStrings[542] = new _stStringValue("[FFF5E6]Verteidigungstyp", 24);
        MemStrings[543] = new _stStringValue("[FFF5E6]Ausgleichstyp", 24);
        MemStrings[544] = new _stStringValue("[FFF5E6]Verstärkungstyp", 24);
        MemStrings[545] = new _stStringValue("[FFF5E6]Angriffstyp, Verteidigungstyp", 24);
        MemStrings[546] = new _stStringValue("[FFF5E6]Angriffstyp, Ausgleichstyp", 24);
        MemStrings[547] = new _stStringValue("[FFF5E6]Angriffstyp, Verstärkungstyp", 24);
        MemStrings[548] = new _stStringValue("[FFF5E6]Verteidigungstyp, Ausgleichstyp", 24);
        MemStrings[549] = new _stStringValue("[FFF5E6]Verteidigungstyp, Verstärkungstyp", 24);
        MemStrings[550] = new _stStringValue("[FFF5E6]Ausgleichstyp, Verstärkungstyp", 24);
        MemStrings[551] = new _stStringValue("[FFF5E6]Angriffstyp, Verteidigungstyp, Ausgleichstyp", 24);
        MemStrings[552] = new _stStringValue("[FFF5E6]Angriffstyp, Verteidigungstyp, Verstärkungstyp", 24);
        MemStrings[553] = new _stStringValue("[FFF5E6]Verteidigungstyp, Ausgleichstyp, Verstärkungstyp", 24);
        // Slots 554 to 559 label attribute rows with the integers 22, 22, 22, 30, 31 and 32.
        MemStrings[554] = new _stStringValue("ATK, DEF", 22);
        MemStrings[555] = new _stStringValue("Genauigkeitsrate", 22);
        MemStrings[556] = new _stStringValue("Statusresistenz", 22);
        MemStrings[557] = new _stStringValue("ERF", 30);
        MemStrings[558] = new _stStringValue("ATK", 31);
        MemStrings[559] = new _stStringValue("DEF", 32);
        // Slots 560 to 565 are battle notices with small integers from 19 to 21. Slot 564 names a
        // 3-star condition as literal text, and slot 565 carries its own line break.
        MemStrings[560] = new _stStringValue("Keine Verbündeten mit Debuffs.", 19);
        MemStrings[561] = new _stStringValue("Keine Verbündeten zum Erholen.", 20);
        MemStrings[562] = new _stStringValue("Keine Verbündeten zum Wiederbeleben.", 20);
        MemStrings[563] = new _stStringValue("Keine Feinde mit Buffs.", 20);
        MemStrings[564] = new _stStringValue("Du kannst mit doppelter Geschwindigkeit kämpfen, nachdem du 3 Sterne abgeräumt hast.", 21);
        MemStrings[565] = new _stStringValue("Der Kampf wird\nautomatisch fortgeführt.", 21);
        // Slots 566 to 577 cover the result screen: a tap hint at 40, three totals at 24, then
        // four pairs of a title at 32 and a two-line description at 18.
        MemStrings[566] = new _stStringValue("Tippe auf die Icons, um im Kampf voranzukommen.", 40);
        MemStrings[567] = new _stStringValue("Kampfdauer", 24);
        MemStrings[568] = new _stStringValue("Erlangte ERF insgesamt", 24);
        MemStrings[569] = new _stStringValue("Erlangtes Gold insgesamt", 24);
        MemStrings[570] = new _stStringValue("Verbündetenwachstum", 32);
        MemStrings[571] = new _stStringValue("Benutze Verbündete,\num einen weiteren Verbündeten zu erschaffen.", 18);
        MemStrings[572] = new _stStringValue("Ausrüstung verstärken", 32);
        MemStrings[573] = new _stStringValue("Verbessere und werte\ndeine Ausrüstung auf.", 18);
        MemStrings[574] = new _stStringValue("Formation verbessern", 32);
        MemStrings[575] = new _stStringValue("Benutze Gold, um\nFormationen zu verbessern.", 18);
        MemStrings[576] = new _stStringValue("Verbündete rekrutieren", 32);
        MemStrings[577] = new _stStringValue("Rekrutiere neue Verbündete.", 18);
        // Slots 578 to 585 are navigation buttons at 28. Slots 581 and 582 split a word or phrase
        // across two lines, slot 581 with a hyphen before the \n. Slots 801 and 802 repeat both
        // with 32.
        MemStrings[578] = new _stStringValue("Wiederholen", 28);
        MemStrings[579] = new _stStringValue("Empfang", 28);
        MemStrings[580] = new _stStringValue("Arena", 28);
        MemStrings[581] = new _stStringValue("Schicksals-\nturm", 28);
        MemStrings[582] = new _stStringValue("Täglicher\nDungeon", 28);
        MemStrings[583] = new _stStringValue("Weiter", 28);
        MemStrings[584] = new _stStringValue("Team", 28);
        MemStrings[585] = new _stStringValue("Gebiet", 28);
        // Slots 586 to 588 describe three attack preferences at the integer 25, each a complete
        // sentence.
        MemStrings[586] = new _stStringValue("Nutzt sowohl normale Angriffe als auch Fähigkeiten.", 25);
        MemStrings[587] = new _stStringValue("Nutzt hauptsächlich normale Angriffe.", 25);
        MemStrings[588] = new _stStringValue("Nutzt hauptsächlich Fähigkeiten.", 25);
        // Slot 589 repeats the prompt at slot 497 with another integer. Slot 592 repeats slot 7
        // word for word but with 34 instead of 30, and slots 596 and 597 are identical, as are
        // slots 598 and 599.
        MemStrings[589] = new _stStringValue("Tippe auf den Bildschirm", 32);
        MemStrings[590] = new _stStringValue("Team", 22);
        MemStrings[591] = new _stStringValue("Verbündetenwachstum", 32);
        MemStrings[592] = new _stStringValue("[FFF5E6]Ein Steckplatz für den [FF7D42]Verbündeten, um[FFF5E6]zu verbessern.", 34);
        MemStrings[593] = new _stStringValue("[FFF5E6]Ein Steckplatz für das [FF7D42]Verbesserungsmaterial.", 34);
        MemStrings[594] = new _stStringValue("[FFF5E6]Ein Steckplatz für die [FF7D42]aufzuwertende Ausrüstung.", 34);
        MemStrings[595] = new _stStringValue("[FFF5E6]Ein Steckplatz für das [FF7D42]Aufwertungsmaterial.", 34);
        MemStrings[596] = new _stStringValue("[FFF5E6]Ein Steckplatz für das[FF7D42]zu kombinierende Material.", 34);
        MemStrings[597] = new _stStringValue("[FFF5E6]Ein Steckplatz für das[FF7D42]zu kombinierende Material.", 34);
        MemStrings[598] = new _stStringValue("Verstärken", 25);
        MemStrings[599] = new _stStringValue("Verstärken", 25);
        // Slots 600 to 618 are menu and achievement labels. Slot 612, at 38, is followed by a
        // button and then four category tabs at slots 614 to 617, also at 38.
        MemStrings[600] = new _stStringValue("Festung", 36);
        MemStrings[601] = new _stStringValue("Täglicher Dungeon", 36);
        MemStrings[602] = new _stStringValue("Kodex", 30);
        MemStrings[603] = new _stStringValue("Erfolge", 30);
        MemStrings[604] = new _stStringValue("Freunde", 22);
        MemStrings[605] = new _stStringValue("Arena", 36);
        MemStrings[606] = new _stStringValue("Shop", 30);
        MemStrings[607] = new _stStringValue("Dungeon", 40);
        MemStrings[608] = new _stStringValue("Schicksalsturm", 36);
        MemStrings[609] = new _stStringValue("Team", 30);
        MemStrings[610] = new _stStringValue("Verbündetenwachstum", 30);
        MemStrings[611] = new _stStringValue("Stufe", 24);
        MemStrings[612] = new _stStringValue("Errungenschaften", 38);
        MemStrings[613] = new _stStringValue("Alle empfangen", 28);
        MemStrings[614] = new _stStringValue("Kampf", 38);
        MemStrings[615] = new _stStringValue("Verbündeter", 38);
        MemStrings[616] = new _stStringValue("Gegenstände", 38);
        MemStrings[617] = new _stStringValue("Sozial", 38);
        MemStrings[618] = new _stStringValue("Erhalten", 28);
        // Slots 619 to 622 add a trailing space after each unit, so whatever follows does not run
        // into the unit: "3" plus "T. " plus "4" plus "St. " reads "3T. 4St. ". Slot 623 is a
        // complete phrase for durations under an hour.
        MemStrings[619] = new _stStringValue("T. ", 30);
        MemStrings[620] = new _stStringValue("St. ", 30);
        MemStrings[621] = new _stStringValue("Min. ", 25);
        MemStrings[622] = new _stStringValue("Sek. ", 25);
        MemStrings[623] = new _stStringValue("Unter 1 Stunde", 30);
        // Slots 624 to 639 belong to the mailbox. Slots 626 to 629 start with a space and carry a
        // unit, so "300" followed by " Gold" reads "300 Gold". Slot 630 holds the same word as
        // slot 626 without the space.
        MemStrings[624] = new _stStringValue("Aufbewahrungszeit", 22);
        MemStrings[625] = new _stStringValue("erhalten.", 28);
        MemStrings[626] = new _stStringValue(" Stück", 28);
        MemStrings[627] = new _stStringValue(" Gold", 28);
        MemStrings[628] = new _stStringValue(" Punkte", 28);
        MemStrings[629] = new _stStringValue(" Karate", 28);
        MemStrings[630] = new _stStringValue("Stück", 28);
        MemStrings[631] = new _stStringValue("Erhalten", 28);
        MemStrings[632] = new _stStringValue("Postfach", 38);
        MemStrings[633] = new _stStringValue("Güter", 38);
        MemStrings[634] = new _stStringValue("Beschwören", 38);
        MemStrings[635] = new _stStringValue("Eintrittsschlüssel", 38);
        MemStrings[636] = new _stStringValue("Ehrenpunkt", 38);
        MemStrings[637] = new _stStringValue("Alle empfangen", 28);
        MemStrings[638] = new _stStringValue("Zeit", 32);
        MemStrings[639] = new _stStringValue("OK", 32);
        // Slots 640 to 653 label a workshop panel. The run from 644 to 652 drops to 16, the
        // smallest integer used in this method, and includes two empty entries at 645 and 651.
        // Slot 653 ends with a space after its colon.
        MemStrings[640] = new _stStringValue("Stufe", 24);
        MemStrings[641] = new _stStringValue("Empfang", 30);
        MemStrings[642] = new _stStringValue("Shop", 31);
        MemStrings[643] = new _stStringValue("Belagerungskampf", 32);
        MemStrings[644] = new _stStringValue("Info", 16);
        MemStrings[645] = new _stStringValue(string.Empty, 16);
        MemStrings[646] = new _stStringValue("Abbrechen", 16);
        MemStrings[647] = new _stStringValue("Jetzt beenden", 16);
        MemStrings[648] = new _stStringValue("Ägis positionieren", 16);
        MemStrings[649] = new _stStringValue("Anfertigen", 16);
        MemStrings[650] = new _stStringValue("Verbessern", 16);
        MemStrings[651] = new _stStringValue(string.Empty, 16);
        MemStrings[652] = new _stStringValue("MAX", 16);
        MemStrings[653] = new _stStringValue("Verfügbar in: ", 26);
        // Slots 654 to 679 and 680 to 707 hold two similar label sets for production panels, but
        // they do not line up one to one. Slot 658 is "Aufwertungsbeschränkungen", while slot 684,
        // 26 further on, holds "Einheit(en)", so neither set can be reached from the other by a
        // fixed offset.
        MemStrings[654] = new _stStringValue("DEF", 32);
        MemStrings[655] = new _stStringValue("Haltbarkeit", 32);
        MemStrings[656] = new _stStringValue("ATK Limit", 32);
        MemStrings[657] = new _stStringValue("DEF Limit", 32);
        MemStrings[658] = new _stStringValue("Aufwertungsbeschränkungen", 32);
        MemStrings[659] = new _stStringValue("Einheit(en)", 32);
        MemStrings[660] = new _stStringValue("Stufe", 32);
        MemStrings[661] = new _stStringValue("Anfertigung\nFähigkeitenbuch", 26);
        // Slot 662 ends with \n, while slot 692 holds "3 Stern" without a break. Slots 663 and 693
        // end with " - ", so a further value can follow the dash.
        MemStrings[662] = new _stStringValue("3 Sterne\n", 32);
        MemStrings[663] = new _stStringValue("3 Sterne - ", 32);
        MemStrings[664] = new _stStringValue("Stern", 32);
        MemStrings[665] = new _stStringValue("Seltene Ausrüstung anfertigen", 32);
        MemStrings[666] = new _stStringValue("-", 32);
        MemStrings[667] = new _stStringValue("Anfertigen möglich", 32);
        // Slots 668 to 671 are rate and cap labels whose "/mind." suffix is literal text. Slots
        // 686, 687, 722 and 723 repeat these labels.
        MemStrings[668] = new _stStringValue("Gold/mind.", 32);
        MemStrings[669] = new _stStringValue("Max. Gold", 32);
        MemStrings[670] = new _stStringValue("Ehrenpunkte/mind.", 32);
        MemStrings[671] = new _stStringValue("Max. Ehrenpunkte", 32);
        MemStrings[672] = new _stStringValue("Relikte", 32);
        MemStrings[673] = new _stStringValue("Zeit", 32);
        // Slot 674 starts with a space, so a number placed before it stays separate: "3" plus "
        // Stufe Truhe" reads "3 Stufe Truhe".
        MemStrings[674] = new _stStringValue(" Stufe Truhe", 32);
        MemStrings[675] = new _stStringValue("T.", 24);
        MemStrings[676] = new _stStringValue("St.", 24);
        MemStrings[677] = new _stStringValue("Min.", 24);
        MemStrings[678] = new _stStringValue("Sek.", 24);
        MemStrings[679] = new _stStringValue("Abgeschlossen", 24);
        MemStrings[680] = new _stStringValue("DEF", 30);
        MemStrings[681] = new _stStringValue("Haltbarkeit", 30);
        MemStrings[682] = new _stStringValue("ATK Limit", 30);
        MemStrings[683] = new _stStringValue("DEF Limit", 30);
        MemStrings[684] = new _stStringValue("Einheit(en)", 32);
        MemStrings[685] = new _stStringValue("Verfügbar in: ", 32);
        MemStrings[686] = new _stStringValue("Ehrenpunkte/mind.", 32);
        MemStrings[687] = new _stStringValue("Max. Ehrenpunkte", 32);
        MemStrings[688] = new _stStringValue("Min.", 32);
        MemStrings[689] = new _stStringValue("Aufwertungsbeschränkungen", 32);
        MemStrings[690] = new _stStringValue("Stufe", 32);
        MemStrings[691] = new _stStringValue("Fähigkeitenbuch anfertigen", 32);
        MemStrings[692] = new _stStringValue("3 Stern", 32);
        MemStrings[693] = new _stStringValue("3 Sterne - ", 32);
        MemStrings[694] = new _stStringValue("Stern", 32);
        MemStrings[695] = new _stStringValue("Seltene Ausrüstung anfertigen", 32);
        MemStrings[696] = new _stStringValue("-", 32);
        MemStrings[697] = new _stStringValue("Anfertigen möglich", 32);
        MemStrings[698] = new _stStringValue("Relikte", 32);
        MemStrings[699] = new _stStringValue("Stufe", 32);
        // Slots 700 to 703 begin with a space and end with \n, so joining them, each after a
        // number, gives one reward per line. For example, "1000" plus slot 700 plus "50" plus slot
        // 703 yields "1000 Gold[FFF5E6] erlangt." and "50 ERF[FFF5E6] erlangt." on two lines.
        // Slots 704 and 705 start with a space and [FF7D42] and end without a break.
        MemStrings[700] = new _stStringValue(" Gold[FFF5E6] erlangt.\n", 30);
        MemStrings[701] = new _stStringValue(" Ehrenpunkte[FFF5E6] erlangt.\n", 30);
        MemStrings[702] = new _stStringValue(" Karate[FFF5E6] erlangt.\n", 30);
        MemStrings[703] = new _stStringValue(" ERF[FFF5E6] erlangt.\n", 30);
        MemStrings[704] = new _stStringValue(" [FF7D42]Beschwörung(en) für einen 1-4 Stern Verbündeten[FFF5E6] erlangt.", 30);
        MemStrings[705] = new _stStringValue(" [FF7D42]Beschwörung(en) für einen 1-4 Stern Ausrüstungsgegenstand[FFF5E6] erlangt.", 30);
        // Slots 706 to 718 are dialog texts: a reward title, a speaker name at 38, a two-line
        // question, and connection dialogs at 24 and 25 with their buttons.
        MemStrings[706] = new _stStringValue("Belohnung", 28);
        MemStrings[707] = new _stStringValue("OK", 30);
        MemStrings[708] = new _stStringValue("Dorothy", 38);
        MemStrings[709] = new _stStringValue("Du hast eine Quest abgeschlossen, Soldat!\nWillst du die Ergebnisse jetzt überprüfen?", 28);
        MemStrings[710] = new _stStringValue("OK", 25);
        MemStrings[711] = new _stStringValue("Schließen", 25);
        MemStrings[712] = new _stStringValue("Serververbindung fehlgeschlagen.", 25);
        MemStrings[713] = new _stStringValue("[FFF5E6]Serververbindung unterbrochen.", 25);
        MemStrings[714] = new _stStringValue("OK", 25);
        MemStrings[715] = new _stStringValue("Warnung", 24);
        MemStrings[716] = new _stStringValue("[FFF5E6]Mit dem Server neuverbinden?", 25);
        MemStrings[717] = new _stStringValue("Neuverbinden", 25);
        MemStrings[718] = new _stStringValue("Abbrechen", 25);
        // Slot 719 is the reward suffix without a unit word, and slot 720 is empty. Slots 721 to
        // 727 repeat time and rate labels, and slot 728 is empty at 25.
        MemStrings[719] = new _stStringValue(" erlangt.\n", 30);
        MemStrings[720] = new _stStringValue(string.Empty, 30);
        MemStrings[721] = new _stStringValue("Verfügbar in: ", 26);
        MemStrings[722] = new _stStringValue("Gold/mind.", 32);
        MemStrings[723] = new _stStringValue("Max. Gold", 32);
        MemStrings[724] = new _stStringValue("Min.", 32);
        MemStrings[725] = new _stStringValue("Sofort beenden", 32);
        MemStrings[726] = new _stStringValue("Min.", 32);
        MemStrings[727] = new _stStringValue("St.", 32);
        MemStrings[728] = new _stStringValue(string.Empty, 25);
        // Slot 729 begins directly with a word, unlike slots 700 to 703, which begin with a space.
        // Slot 1384 repeats it exactly.
        MemStrings[729] = new _stStringValue("Schlüssel [FFF5E6] erlangt.\n", 30);
        // Slots 730 to 752 label crafting menus. Slots 734 to 738 list "Fluch" before
        // "Widerstand", the reverse of slots 352 and 353. Slot 739 is the star glyph followed by
        // \n.
        MemStrings[730] = new _stStringValue("Ausrüstung anfertigen", 36);
        MemStrings[731] = new _stStringValue("Fähigkeitenbuch anfertigen", 30);
        MemStrings[732] = new _stStringValue("Seltene Ausrüstung anfertigen", 30);
        MemStrings[733] = new _stStringValue("Fähigkeitenbuch anfertigen", 36);
        MemStrings[734] = new _stStringValue("ATK", 34);
        MemStrings[735] = new _stStringValue("DEF", 34);
        MemStrings[736] = new _stStringValue("Erholen", 34);
        MemStrings[737] = new _stStringValue("Fluch", 34);
        MemStrings[738] = new _stStringValue("Widerstand", 34);
        MemStrings[739] = new _stStringValue("★\n", 30);
        // Slots 740 to 744 and 745 to 749 are the same five book names in the same order at 30 and
        // 26, so slot n and slot n plus 5 match for n from 740 to 744. Slot 750 starts with a
        // space for joining after a count.
        MemStrings[740] = new _stStringValue("ATK Buch", 30);
        MemStrings[741] = new _stStringValue("DEF Buch", 30);
        MemStrings[742] = new _stStringValue("Erholungsbuch", 30);
        MemStrings[743] = new _stStringValue("Fluchbuch", 30);
        MemStrings[744] = new _stStringValue("Widerstandbuch", 30);
        MemStrings[745] = new _stStringValue("ATK Buch", 26);
        MemStrings[746] = new _stStringValue("DEF Buch", 26);
        MemStrings[747] = new _stStringValue("Erholungsbuch", 26);
        MemStrings[748] = new _stStringValue("Fluchbuch", 26);
        MemStrings[749] = new _stStringValue("Widerstandbuch", 26);
        MemStrings[750] = new _stStringValue(" Zufällige Option", 26);
        MemStrings[751] = new _stStringValue("Zurück", 32);
        MemStrings[752] = new _stStringValue("Anfertigen", 32);
        // Slots 753 to 764 hold quality labels at 34, select and cancel buttons, a title at 36, a
        // star label opening with [4FB5E9] and three rare item kinds.
        MemStrings[753] = new _stStringValue("(Normal)", 34);
        MemStrings[754] = new _stStringValue("(Selten)", 34);
        MemStrings[755] = new _stStringValue("Auswählen", 28);
        MemStrings[756] = new _stStringValue("Rückgängig", 28);
        MemStrings[757] = new _stStringValue("Seltene Ausrüstung anfertigen", 36);
        MemStrings[758] = new _stStringValue("[4FB5E9]7 Stern", 34);
        MemStrings[759] = new _stStringValue("Seltene Waffe", 34);
        MemStrings[760] = new _stStringValue("Seltene Rüstung", 34);
        MemStrings[761] = new _stStringValue("Seltenes Zubehör", 34);
        MemStrings[762] = new _stStringValue("Zufällige Werte und Optionen vergeben", 26);
        MemStrings[763] = new _stStringValue("Zurück", 32);
        MemStrings[764] = new _stStringValue("Anfertigen", 32);
        // Slots 765 to 784 cover siege weapon upgrades. The headers at 768 and 769, and again at
        // 782 and 783, come in identical pairs. Slots 773 and 774 end with ": ", so a duration can
        // follow.
        MemStrings[765] = new _stStringValue("Belagerungswaffe verbessern", 36);
        MemStrings[766] = new _stStringValue("Angriffswaffe", 30);
        MemStrings[767] = new _stStringValue("Verteidigungswaffe", 30);
        MemStrings[768] = new _stStringValue("Waffenverbesserung", 36);
        MemStrings[769] = new _stStringValue("Waffenverbesserung", 36);
        MemStrings[770] = new _stStringValue("ATK", 28);
        MemStrings[771] = new _stStringValue("DEF", 28);
        MemStrings[772] = new _stStringValue("GP", 28);
        MemStrings[773] = new _stStringValue("Verbesserungszeit: ", 34);
        MemStrings[774] = new _stStringValue("Aufwertungszeit: ", 34);
        MemStrings[775] = new _stStringValue("Verbessern", 32);
        MemStrings[776] = new _stStringValue("Aufwerten", 32);
        MemStrings[777] = new _stStringValue("Zurück", 32);
        MemStrings[778] = new _stStringValue("Waffeninfo", 36);
        MemStrings[779] = new _stStringValue("ATK", 28);
        MemStrings[780] = new _stStringValue("DEF", 28);
        MemStrings[781] = new _stStringValue("GP", 28);
        MemStrings[782] = new _stStringValue("Waffenaufwertung", 36);
        MemStrings[783] = new _stStringValue("Waffenaufwertung", 36);
        MemStrings[784] = new _stStringValue("Relikterwerb", 30);
        // Slots 785 and 787 end with " x ", so a count joins straight on: "[FF7D42]Ehrenpunkt x "
        // plus "20" reads "[FF7D42]Ehrenpunkt x 20". Slot 789 is a bare hex value, like slots 501
        // and 873.
        MemStrings[785] = new _stStringValue("[FF7D42]Karat x ", 34);
        MemStrings[786] = new _stStringValue(string.Empty, 30);
        MemStrings[787] = new _stStringValue("[FF7D42]Ehrenpunkt x ", 34);
        MemStrings[788] = new _stStringValue(string.Empty, 30);
        MemStrings[789] = new _stStringValue("FF7D42", 34);
        // Slot 790 is a lower-case fragment ending in a full stop, and slots 791 to 799 are nine
        // empty entries at the integer 25.
        MemStrings[790] = new _stStringValue("fehlgeschlagen.", 27);
        MemStrings[791] = new _stStringValue(string.Empty, 25);
        MemStrings[792] = new _stStringValue(string.Empty, 25);
        MemStrings[793] = new _stStringValue(string.Empty, 25);
        MemStrings[794] = new _stStringValue(string.Empty, 25);
        MemStrings[795] = new _stStringValue(string.Empty, 25);
        MemStrings[796] = new _stStringValue(string.Empty, 25);
        MemStrings[797] = new _stStringValue(string.Empty, 25);
        MemStrings[798] = new _stStringValue(string.Empty, 25);
        MemStrings[799] = new _stStringValue(string.Empty, 25);
        // Slots 800 to 815 are result-screen labels. Gain labels at 36 alternate with shorter
        // words at 32, and slot 808 is an empty slot at 30.
        MemStrings[800] = new _stStringValue("Gebiet", 32);
        MemStrings[801] = new _stStringValue("Schicksals-\nturm", 32);
        MemStrings[802] = new _stStringValue("Täglicher\nDungeon", 32);
        MemStrings[803] = new _stStringValue("Gegenstand erlangt", 36);
        MemStrings[804] = new _stStringValue("erlangt.", 32);
        MemStrings[805] = new _stStringValue("Material erlangt", 36);
        MemStrings[806] = new _stStringValue("Gold Erlangt", 36);
        MemStrings[807] = new _stStringValue("Gold", 32);
        MemStrings[808] = new _stStringValue(string.Empty, 30);
        MemStrings[809] = new _stStringValue("Karate erlangt", 36);
        MemStrings[810] = new _stStringValue("Karate", 32);
        MemStrings[811] = new _stStringValue("Ehrenpunkte erlangt", 36);
        MemStrings[812] = new _stStringValue("Ehrenpunkt", 32);
        MemStrings[813] = new _stStringValue("Empfang", 32);
        MemStrings[814] = new _stStringValue("Wiederholen", 32);
        MemStrings[815] = new _stStringValue("Weiter", 32);
        // Slots 816 to 832 form a scripted dialogue at the integer 32. Short name entries come
        // before the lines they introduce, and some lines use \n to split a speech into two rows.
        // Because the slots follow the conversation in order, a line cannot be added in the middle
        // by renumbering without changing what the existing indices hold.
        MemStrings[816] = new _stStringValue("Erega", 32);
        MemStrings[817] = new _stStringValue("Ich habe auf diesen Moment gewartet.\nIch werde jeden vernichten, der in meine Nähe kommt.", 32);
        MemStrings[818] = new _stStringValue("Zerstöre alles!", 32);
        MemStrings[819] = new _stStringValue("Cloud", 32);
        MemStrings[820] = new _stStringValue("Eindringling! Alle auf Angriffsposition!", 32);
        MemStrings[821] = new _stStringValue("Du... Bist du? Erega?\nWarum bist du hier?", 32);
        MemStrings[822] = new _stStringValue("Cloud! Es ist sehr lange her, Junge... Komme mir nicht in die Quere.", 32);
        MemStrings[823] = new _stStringValue("Erega, stopp!", 32);
        MemStrings[824] = new _stStringValue("Yubin", 32);
        MemStrings[825] = new _stStringValue("Erega ist gerade nicht er selbst!\nWir müssen ihn erstmal aufhalten. Die Stadtbewohner sind in Gefahr!", 32);
        MemStrings[826] = new _stStringValue("Ist das alles, was du drauf hast, Cloud?", 32);
        MemStrings[827] = new _stStringValue("Du Narr!!", 32);
        MemStrings[828] = new _stStringValue("Wir sollten ihn nicht unterschätzen.\nWir müssen alles tun, um Erega zu stoppen.", 32);
        MemStrings[829] = new _stStringValue("Wach auf, Yubin!\nHör auf, Erega! Sag mir... warum tust du das?", 32);
        MemStrings[830] = new _stStringValue("Hahahahaha... Du Narr, ich bin nicht der Schwächling, den du einst kanntest.", 32);
        MemStrings[831] = new _stStringValue("Die Frucht hat mir neue Kräfte verliehen... Ich wurde wiedergeboren.", 32);
        MemStrings[832] = new _stStringValue("Du bist ein Narr... Lass uns das beenden!", 32);
        // Slot 833 is the gold reward suffix without the trailing \n of slot 700. Slots 834 to 862
        // are error dialogs, mostly a title at 36 followed by bodies at 30. Slots 848 and 853 are
        // identical, token switches included.
        MemStrings[833] = new _stStringValue(" Gold[FFF5E6] erlangt.", 32);
        MemStrings[834] = new _stStringValue("Beim Betreten des Dungeons ist ein Fehler aufgetreten.", 36);
        MemStrings[835] = new _stStringValue("Du hast diesen Dungeon bereits abgeschlossen.", 30);
        MemStrings[836] = new _stStringValue("OK", 30);
        MemStrings[837] = new _stStringValue("Du musst erst den vorherigen Dungeon abschließen.", 30);
        MemStrings[838] = new _stStringValue("Kampf nicht möglich.", 36);
        MemStrings[839] = new _stStringValue("[FFF5E6]Gegner befindet sich im Kampf.", 30);
        MemStrings[840] = new _stStringValue("[FFF5E6]Keine Verbündeten eingerichtet.\nPositioniere die Verbündeten und starte erneut.", 30);
        MemStrings[841] = new _stStringValue("[FFF5E6]Verbliebene\nArena-Wartezeit.", 30);
        MemStrings[842] = new _stStringValue("Abbrechen", 30);
        MemStrings[843] = new _stStringValue("Verbessern nicht möglich.", 36);
        // Slot 844 states a formation level cap of 40, and slot 851 a nickname length of 8. Both
        // figures are fixed in the text and are not read from any variable here.
        MemStrings[844] = new _stStringValue("Max. Level für Formationen ist 40.", 30);
        MemStrings[845] = new _stStringValue("Formation positionieren fehlgeschlagen.", 36);
        MemStrings[846] = new _stStringValue("Du kannst diesen Soldaten nicht positionieren.", 30);
        MemStrings[847] = new _stStringValue("Eintreten nicht möglich", 36);
        MemStrings[848] = new _stStringValue("[FFF5E6]Wenn in deiner Formation kein Held positioniert ist,\nkannst [CB2F18]du nicht eintreten[FFF5E6].", 30);
        MemStrings[849] = new _stStringValue("Kann hier nicht positioniert werden.", 30);
        MemStrings[850] = new _stStringValue("Beim Erstellen des Nicknames ist ein Fehler aufgetreten.", 36);
        MemStrings[851] = new _stStringValue("Erstelle einen Nickname mit max. 8 Zeichen.", 30);
        MemStrings[852] = new _stStringValue("[FFF5E6]Eintreten nach Abschließen aller Stufen\nauf vorherigem Schwierigkeitsgrad möglich.", 30);
        MemStrings[853] = new _stStringValue("[FFF5E6]Wenn in deiner Formation kein Held positioniert ist,\nkannst [CB2F18]du nicht eintreten[FFF5E6].", 30);
        MemStrings[854] = new _stStringValue("Mitteilung", 36);
        // Slot 855 starts with a token followed by a space and uses two tokens across its \n
        // break. Slot 856 is its confirm button.
        MemStrings[855] = new _stStringValue("[FF7D42] Der Höllendungeon ist geöffnet.\n[FFF5E6]Zum Höllendungeon gehen?", 30);
        MemStrings[856] = new _stStringValue("Gehen", 30);
        MemStrings[857] = new _stStringValue("[FFF5E6]Du musst den vorigen\nDungeon abschließen, um einzutreten.", 30);
        MemStrings[858] = new _stStringValue("[FFF5E6]Bestätigen nicht möglich, da\ndeine Freundesliste voll ist.", 30);
        MemStrings[859] = new _stStringValue("[FFF5E6]Du darfst höchstens 10 Freunde am Tag entfernen.", 30);
        MemStrings[860] = new _stStringValue("[FFF5E6]Du kannst nicht nach dir selbst suchen", 30);
        MemStrings[861] = new _stStringValue("[FFF5E6]Dieser Nutzer ist bereits als Freund registriert.", 30);
        MemStrings[862] = new _stStringValue("[FFF5E6]Dieser Nutzer wartet auf Freundschaftsbestätigung.", 30);
        MemStrings[863] = new _stStringValue("Fähigkeit zurücksetzen", 36);
        // Slots 864 and 865 surround a cost: the first ends with "[FF7D42] " and the second begins
        // with " Karate". So "…erfordert [FF7D42] " plus "5" plus slot 865 reads "…erfordert
        // [FF7D42] 5 Karate[FFF5E6]." with "Zurücksetzen?" on the next line.
        MemStrings[864] = new _stStringValue("[FFF5E6]Fähigkeit zurücksetzen erfordert [FF7D42] ", 30);
        MemStrings[865] = new _stStringValue(" Karate[FFF5E6].\nZurücksetzen?", 30);
        MemStrings[866] = new _stStringValue("Zurücksetzen", 30);
        // Slots 867 to 871 are skill and equipping errors. Slot 871 contains three tokens within
        // two lines.
        MemStrings[867] = new _stStringValue("Fähigkeitsfehler.", 36);
        MemStrings[868] = new _stStringValue("Nicht genügend Fähigkeitspunkte.", 30);
        MemStrings[869] = new _stStringValue("Alle globalen Fähigkeiten auswählen.", 30);
        MemStrings[870] = new _stStringValue("Ausrüsten nicht möglich.", 36);
        MemStrings[871] = new _stStringValue("[FFF5E6]Du kannst kein Fähigkeitenbuch mit demselben\nEffekt wie dem Passiven des Verbündeten [CB2F18]gleichzeitig[FFF5E6] ausrüsten.", 30);
        MemStrings[872] = new _stStringValue("Ausrüstung verkaufen", 36);
        // Slot 873 is the bare digits FFDCA5, and slot 874 is the rest of a sale question
        // beginning with a space, so a price can go between them. Slots 875 to 878 confirm or
        // refuse actions on the leading unit.
        MemStrings[873] = new _stStringValue("FFDCA5", 30);
        MemStrings[874] = new _stStringValue(" Gold[F5693F] - zu diesem Preis verkaufen?", 30);
        MemStrings[875] = new _stStringValue("[FFF5E6]Das ist der aktuelle Verbündetenanführer.", 30);
        MemStrings[876] = new _stStringValue("[FFF5E6]Den ausgewählten Verbündeten als Anführer markieren?", 30);
        MemStrings[877] = new _stStringValue("[FFF5E6]Verbündetenanführer kann nicht verkauft werden.", 30);
        MemStrings[878] = new _stStringValue("[FFF5E6]Kann verkauft werden.", 36);
        // Slots 879 and 880 surround a gold amount: the first ends on [FF7D42] and the second
        // starts with "Gold\n", so the amount sits directly after the token.
        MemStrings[879] = new _stStringValue("[FFF5E6]Du erhältst [FF7D42]", 30);
        MemStrings[880] = new _stStringValue("Gold\n[FFF5E6]für den Verkauf des ausgewählten Verbündeten.\nVerkaufen?", 30);
        // Slots 881 to 892 are inventory prompts. Slot 885 names a cost of 5 Karate as literal
        // text and ends with two spaces, and slots 887 and 892 begin with a space.
        MemStrings[881] = new _stStringValue("[FFF5E6]Du kannst nicht mehr hinzufügen.", 30);
        MemStrings[882] = new _stStringValue("Diese Eigenschaft ist in Vorbereitung.", 30);
        MemStrings[883] = new _stStringValue("Gegenstandssteckplatz erweitern?", 30);
        MemStrings[884] = new _stStringValue("[FFF5E6]Durch Ausrüsten wird\ndie bestehende Ausrüstung verschwinden.\nAusrüsten? ", 30);
        MemStrings[885] = new _stStringValue("[FFCE81]Ausrüstung rückgängig machen[4FB5E9] erfordert 5 Karate[FFCE81].\nRückgängig machen?  ", 30);
        MemStrings[886] = new _stStringValue("Rückgängig", 30);
        MemStrings[887] = new _stStringValue(" Rückgängig machen nicht möglich, da es keine leeren Steckplätze gibt.\nVersuche es erneut mit einem leeren Steckplatz.", 30);
        MemStrings[888] = new _stStringValue("Weitere Verbesserung nicht möglich.", 30);
        MemStrings[889] = new _stStringValue("Ergebnisse aufwerten", 36);
        MemStrings[890] = new _stStringValue("[FFDCA5]", 30);
        MemStrings[891] = new _stStringValue("Erhaltene Gegenstände.", 30);
        MemStrings[892] = new _stStringValue(" Soldatensteckplatz erweitern? ", 30);
        // Slots 893 to 900 are four locked-feature messages, each split into a head ending in
        // "Spielerlevel " and a tail starting with " schaltet". Placing a level between them
        // completes the sentence: the head plus "10" plus the tail reads "…Spielerlevel 10
        // schaltet den Zugang frei…". In every head the number follows the token [FF7D42].
        MemStrings[893] = new _stStringValue("[FFF5E6]Du kannst den Schicksalsturm nicht betreten\n[FF7D42]Spielerlevel ", 30);
        MemStrings[894] = new _stStringValue(" schaltet den Zugang frei.\n\n[FF7D42]Steige weiter im Turm auf und erhalte die besten Gegenstände!", 30);
        MemStrings[895] = new _stStringValue("[FFF5E6]Du kannst die Stadt nicht betreten\n[FF7D42]Spielerlevel ", 30);
        MemStrings[896] = new _stStringValue(" schaltet den Zugang frei.\n\n[FF7D42]Schicke deine Verbündeten vorwärts, um Gold zu verdienen\nund stehle Gold von anderen Nutzern im Belagerungskampf!", 30);
        MemStrings[897] = new _stStringValue("[FFF5E6]Du kannst die Arena nicht betreten\n[FF7D42]Spielerlevel ", 30);
        MemStrings[898] = new _stStringValue(" schaltet den Zugang frei.\n\n[FF7D42]Verdiene Karate durch Kämpfen gegen andere Nutzer!", 30);
        MemStrings[899] = new _stStringValue("[FFF5E6]Du kannst den Täglichen Dungeon nicht betreten\n[FF7D42]Spielerlevel ", 30);
        MemStrings[900] = new _stStringValue(" schaltet den Zugang frei.\n\n[FF7D42]Erlange Belohnungen für schnelleres Wachsen in den Täglichen Dungeons!", 30);
        // Slots 901 to 903 are a preparing notice, a login error title and an ID prompt.
        MemStrings[901] = new _stStringValue("[FFF5E6]Wird vorbereitet.", 30);
        MemStrings[902] = new _stStringValue("Anmeldungsfehler.", 36);
        MemStrings[903] = new _stStringValue("ID eingeben.", 30);
        // Slots 904 and 905 surround a castle level the same way as the locked-feature pairs. The
        // tail starts with a space and a token and ends with a space.
        MemStrings[904] = new _stStringValue("[FFF5E6]Belagerungskampf ist immer noch gesperrt.\nDurh Erreichen des[FF7D42]Schloss-Levels ", 30);
        MemStrings[905] = new _stStringValue(" [FFF5E6]wird der\nder Belagerungskampf freigeschaltet. ", 25);
        // Slots 906 to 912 pair short titles with bodies about running short of currency or keys
        // and about a full inventory. Each body begins with a space before its token.
        MemStrings[906] = new _stStringValue("Nicht genug", 26);
        MemStrings[907] = new _stStringValue(" [FFF5E6]Du hast nicht genug Karate.\nKarate aufladen? ", 30);
        MemStrings[908] = new _stStringValue("Nicht genug", 30);
        MemStrings[909] = new _stStringValue(" [FFF5E6]Du hast nicht genug Gold.\nGold aufladen? ", 30);
        MemStrings[910] = new _stStringValue("Nicht genug Schlüssel", 31);
        MemStrings[911] = new _stStringValue(" [FFF5E6]Du hast nicht genug Eintrittsschlüssel\nGehe zum Shop, um\nmehr Schlüssel zu kaufen?", 30);
        MemStrings[912] = new _stStringValue(" [FFF5E6]Dein Ausrüstungsinventar ist voll.\nDu kannst keine weitere Ausrüstung aufnehmen.\nZum Inventar gehen?", 30);
        // Slots 913 to 919 build a purchase prompt from pieces. Slot 914 is only the token
        // [FFF5E6]. Slot 915 holds a token, a space, a line break, a space and another token, so
        // values placed on either side of it land on separate lines. Slot 916 starts a new line
        // with the question.
        MemStrings[913] = new _stStringValue("Kaufen", 36);
        MemStrings[914] = new _stStringValue("[FFF5E6]", 30);
        MemStrings[915] = new _stStringValue("[FFF5E6] \n [FF7D42]", 30);
        MemStrings[916] = new _stStringValue("[FFF5E6]\nDiesen Gegenstand kaufen?", 30);
        MemStrings[917] = new _stStringValue("Abgeschlossen", 26);
        MemStrings[918] = new _stStringValue("[FFF5E6]Du hast den Kauf abgeschlossen.", 30);
        MemStrings[919] = new _stStringValue("[FFF5E6]Du hast die höchste\nKaufmenge für dieses Produkt\nbereits überschritten.", 30);
        // Slots 920 to 938 are combine and upgrade errors. Several bodies repeat under different
        // titles: slots 922 and 928, 924 and 929, and 926 and 931 are identical in both text and
        // integer.
        MemStrings[920] = new _stStringValue("Kombinierfehler", 36);
        MemStrings[921] = new _stStringValue("[FFF5E6]Verbündetenanführer kann nicht kombiniert werden.", 30);
        MemStrings[922] = new _stStringValue("[FFF5E6]Entferne den Verbündeten aus dem Steckplatz.", 30);
        MemStrings[923] = new _stStringValue("[FFF5E6]Die Stufe unterscheidet sich von der des aktuellen Verbündeten.", 30);
        MemStrings[924] = new _stStringValue("[FFF5E6]Verteidigungsverbündete\nkönnen nicht als Material benutzt werden.", 30);
        MemStrings[925] = new _stStringValue("Verbesserungsfehler", 36);
        MemStrings[926] = new _stStringValue("[FFF5E6]Füge den Materialverbündeten hinzu.", 30);
        MemStrings[927] = new _stStringValue("[FFF5E6]Verbündetenanführer kann nicht als Material benutzt werden.", 30);
        MemStrings[928] = new _stStringValue("[FFF5E6]Entferne den Verbündeten aus dem Steckplatz.", 30);
        MemStrings[929] = new _stStringValue("[FFF5E6]Verteidigungsverbündete\nkönnen nicht als Material benutzt werden.", 30);
        MemStrings[930] = new _stStringValue("[FFF5E6]Dieser Soldat kann nicht als Material benutzt werden.", 30);
        MemStrings[931] = new _stStringValue("[FFF5E6]Füge den Materialverbündeten hinzu.", 30);
        MemStrings[932] = new _stStringValue("[FFF5E6]Füge den Verbündeten hinzu zum Entwickeln und Kombinieren.", 30);
        MemStrings[933] = new _stStringValue("[FFF5E6]Maximal verbesserte Verbündete\nkönnen nicht verbessert werden.", 30);
        MemStrings[934] = new _stStringValue("[FFF5E6]Du kannst diesen Soldaten nicht benutzen.", 30);
        MemStrings[935] = new _stStringValue("[FFF5E6]Füge den zu verbessernden Verbündeten hinzu.", 30);
        MemStrings[936] = new _stStringValue("[FFF5E6]Füge den Materialsoldaten hinzu.", 30);
        MemStrings[937] = new _stStringValue("Kombinierfehler", 36);
        MemStrings[938] = new _stStringValue("[FFF5E6]Der Verbündete unterscheidet sich\nvom aktuellen Materialverbündeten.", 25);
        MemStrings[939] = new _stStringValue("Eintreten nicht möglich", 36);
        // Slots 940 and 945 are empty first halves followed by tails that start with a space, the
        // same shape as the locked-feature pairs.
        MemStrings[940] = new _stStringValue(string.Empty, 30);
        MemStrings[941] = new _stStringValue(" oder höher\n[FFF5E6]ist erforderlich, um am Belagerungskampf teilzunehmen.", 30);
        MemStrings[942] = new _stStringValue("Suche nicht möglich", 36);
        MemStrings[943] = new _stStringValue("Du kannst erst am Belagerungskampf teilnehmen,\nnachdem du eine [FFF5E6]Verteidigung aufgestellt hast.", 30);
        MemStrings[944] = new _stStringValue("Benutzen nicht möglich", 36);
        MemStrings[945] = new _stStringValue(string.Empty, 30);
        MemStrings[946] = new _stStringValue(" [FFF5E6]wird diese Eigenschaft freischalten.", 30);
        // Slots 947 to 958 are timeout, siege and crafting errors, with titles at 36 followed by
        // one or more bodies at 30.
        MemStrings[947] = new _stStringValue("Zeitüberschreitung", 36);
        MemStrings[948] = new _stStringValue("[FFF5E6]Belagerungskampfzeit überschritten.\nZurück zum Matching-Bildschirm.", 30);
        MemStrings[949] = new _stStringValue("[FFF5E6]Du hast alle deine\nBelagerungskampfchancen verbraucht.", 30);
        MemStrings[950] = new _stStringValue("[FFF5E6]Keine Soldaten eingerichtet.\nPositioniere einen Soldaten, bevor du eintrittst.", 30);
        MemStrings[951] = new _stStringValue("Bearbeiten nicht möglich", 36);
        MemStrings[952] = new _stStringValue("[FFF5E6]Keine Belagerungswaffe ausgerüstet.\nPositioniere eine Belagerungswaffe zum Fortfahren.", 30);
        MemStrings[953] = new _stStringValue("[FFF5E6]Keine Ägis-Waffe ausgerüstet.\nPositioniere eine Ägis-Waffe zum Fortfahren.", 30);
        MemStrings[954] = new _stStringValue("Anfertigen nicht möglich", 36);
        MemStrings[955] = new _stStringValue("[FFF5E6]Wähle den Ausrüstungsgegenstand, der als Material benutzt werden soll.", 30);
        MemStrings[956] = new _stStringValue("[FFF5E6]Wähle das Fähigkeitenbuch, das als Material benutzt werden soll.", 30);
        MemStrings[957] = new _stStringValue("Nicht verfügbar", 36);
        MemStrings[958] = new _stStringValue("[FFF5E6]Weitere Aufwertung nicht möglich, da\ndas Laborlevel zu niedrig ist.", 30);
        // Slots 959 and 960 separate their lines with \r\n, unlike the \n used in the other
        // multi-line entries. Splitting either text on "\n" leaves "\r" at the end of the first
        // piece, and each is one character longer than the same wording with a plain \n.
        MemStrings[959] = new _stStringValue("[FFF5E6]Du hast alle deine täglichen Chancen verbraucht.\r\nVersuche es nächstes Mal wieder.", 30);
        MemStrings[960] = new _stStringValue("[FFF5E6]Du kannst heute nicht eintreten.\r\nVersuche es an einem anderen Tag.", 30);
        MemStrings[961] = new _stStringValue("[FFF5E6]Du kannst erst eintreten,\nnachdem du den vorherigen Schwierigkeitsgrad abgeschlossen hast.", 30);
        MemStrings[962] = new _stStringValue("Belohnungen", 36);
        // Slot 963 is the token [FF7D42] alone, and slots 964 to 966 start with a space and a
        // unit. So "[FF7D42]" plus "300" plus slot 964 reads "[FF7D42]300 Gold[FFF5E6] erhalten.".
        // Slots 967 and 968 surround a key count the other way round, with the word first.
        MemStrings[963] = new _stStringValue("[FF7D42]", 30);
        MemStrings[964] = new _stStringValue(" Gold[FFF5E6] erhalten.", 30);
        MemStrings[965] = new _stStringValue(" Karate[FFF5E6] erhalten.", 30);
        MemStrings[966] = new _stStringValue(" Ehrenpunkte[FFF5E6] erhalten.", 30);
        MemStrings[967] = new _stStringValue("Eintrittsschlüssel [FF7D42]", 30);
        MemStrings[968] = new _stStringValue(" [FFF5E6]erhalten.", 30);
        // Slots 969 to 980 hold the quit dialog and a set of mail-receipt pieces. Slots 975 and
        // 978 put the unit word before the token, so an amount placed after them follows the word.
        MemStrings[969] = new _stStringValue("Spiel beenden", 36);
        MemStrings[970] = new _stStringValue("Spiel beenden?", 30);
        MemStrings[971] = new _stStringValue("Beenden", 30);
        MemStrings[972] = new _stStringValue("Post empfangen", 36);
        MemStrings[973] = new _stStringValue("[FF7D42]", 30);
        MemStrings[974] = new _stStringValue(" Gold[FFF5E6] erhalten.", 30);
        MemStrings[975] = new _stStringValue("[FFF5E6]Eintrittsschlüssel[FF7D42]", 30);
        MemStrings[976] = new _stStringValue("erhalten.", 30);
        MemStrings[977] = new _stStringValue(" Karate[FFF5E6] erhalten.", 30);
        MemStrings[978] = new _stStringValue("[FFF5E6]Ehrenpunkte[FF7D42]", 30);
        MemStrings[979] = new _stStringValue(" [FFF5E6]erhalten[FF7D42].", 30);
        MemStrings[980] = new _stStringValue("erhalten.\n", 30);
        // Slots 981 to 997 are user and friend prompts. Slots 989, 992, 994 and 996 begin with a
        // token and then \n, so their question starts on a new line below whatever is placed in
        // front.
        MemStrings[981] = new _stStringValue("[FFF5E6]Nutzer existiert nicht.", 30);
        MemStrings[982] = new _stStringValue("Kampf nicht möglich.", 36);
        MemStrings[983] = new _stStringValue("[FFF5E6]Die Arena ist zurzeit nicht verfügbar.", 30);
        MemStrings[984] = new _stStringValue("Fehler beim Erstellen des Accounts.", 36);
        MemStrings[985] = new _stStringValue("[FFF5E6]Überprüfe den Verbindungsstatus deines Geräts.", 30);
        MemStrings[986] = new _stStringValue("Warnung", 36);
        // Slots 987 and 988 state a reset cost of 5 Karate as literal wording.
        MemStrings[987] = new _stStringValue("[FFF5E6]Zeit wird für\n5 Karate zurückgesetzt.", 30);
        MemStrings[988] = new _stStringValue("[FFF5E6]Chancen werden für\n5 Karate zurückgesetzt.", 30);
        MemStrings[989] = new _stStringValue("[FFF5E6]\nDieser Person eine Freundschaftsanfrage senden?", 30);
        MemStrings[990] = new _stStringValue("Anfrage", 30);
        MemStrings[991] = new _stStringValue("[FFF5E6]Freund[FF7D42]", 30);
        MemStrings[992] = new _stStringValue("[FFF5E6]\nAnfrage ablehnen?", 30);
        MemStrings[993] = new _stStringValue("Ablehnen", 30);
        MemStrings[994] = new _stStringValue("[FFF5E6]\nDiese Person als Freund bestätigen?", 30);
        MemStrings[995] = new _stStringValue("Bestätigen", 30);
        MemStrings[996] = new _stStringValue("[FFF5E6]\nBist du sicher, dass du entfernen möchtest?", 30);
        MemStrings[997] = new _stStringValue("Entfernen", 30);
        // Slots 998 to 1003 confirm cancelling or finishing work early, and slot 999 states the
        // half refund in text. Slot 1002 is empty and sits between slot 1001, which ends on
        // [FF7D42], and slot 1003, which starts with a word.
        MemStrings[998] = new _stStringValue("Arbeit abbrechen", 36);
        MemStrings[999] = new _stStringValue("[FFF5E6]Nur die Hälfte der verbrauchten Resourcen wird zurückerstattet.\nBist du sicher, dass du abbrechen möchtest?", 30);
        MemStrings[1000] = new _stStringValue("Jetzt beenden", 36);
        MemStrings[1001] = new _stStringValue("[FFF5E6]Karate[FF7D42]", 30);
        MemStrings[1002] = new _stStringValue(string.Empty, 30);
        MemStrings[1003] = new _stStringValue("benutzen,\n[FFF5E6]das Verbessern sofort zu beenden?", 30);
        // Slots 1004 to 1016 are resource and access errors. Slots 1007 and 1008 have the same
        // wording, one without a token at 36 and one with a token at 30.
        MemStrings[1004] = new _stStringValue("Nicht genug Material.", 36);
        MemStrings[1005] = new _stStringValue("[FFF5E6]Es gibt nicht genug Belagerungskits.\n\nZur Belagerungskampfvorbereitung wechseln,\num ein Belagerungskit zu erlangen?", 30);
        MemStrings[1006] = new _stStringValue("Wechseln", 30);
        MemStrings[1007] = new _stStringValue("Zähler für gleichzeitige Aktionen abgelaufen.", 36);
        MemStrings[1008] = new _stStringValue("[FFF5E6]Zähler für gleichzeitige Aktionen abgelaufen.", 30);
        MemStrings[1009] = new _stStringValue(string.Empty, 30);
        MemStrings[1010] = new _stStringValue("Erhalten", 25);
        MemStrings[1011] = new _stStringValue("[FFF5E6]Du hast das Verbesserungslimit erreicht.\nDu kannst keine weiteren Gegenstände hinzufügen.", 30);
        MemStrings[1012] = new _stStringValue(string.Empty, 30);
        MemStrings[1013] = new _stStringValue("Doppelter Zugriff", 36);
        MemStrings[1014] = new _stStringValue("[FFF5E6]Du hast versucht,\ndich mit einem identischen Account anzumelden.", 30);
        MemStrings[1015] = new _stStringValue("Beenden", 30);
        MemStrings[1016] = new _stStringValue("Team", 30);
        MemStrings[1017] = new _stStringValue("Anfertigen erfolgreich", 36);
        // Slots 1018 to 1021 come in token-then-label pairs, "[4FB5E9]" with "(Selten)" and
        // "[FFCE81]" with "(Normal)". Slot 1018 plus slot 1019 reads "[4FB5E9](Selten)". The same
        // [4FB5E9] also opens slot 758.
        MemStrings[1018] = new _stStringValue("[4FB5E9]", 30);
        MemStrings[1019] = new _stStringValue("(Selten)", 30);
        MemStrings[1020] = new _stStringValue("[FFCE81]", 30);
        MemStrings[1021] = new _stStringValue("(Normal)", 30);
        // Slots 1022 to 1036 hold a gold notice, stat and skill labels, buttons and a login
        // prompt. Slot 1036 starts with a space and a token, so a name placed before it leads into
        // the sentence.
        MemStrings[1022] = new _stStringValue("Gold erlangen", 36);
        MemStrings[1023] = new _stStringValue("Gold [FFF5E6]wurde erlangt.", 32);
        MemStrings[1024] = new _stStringValue("GP", 30);
        MemStrings[1025] = new _stStringValue("Widerstand", 30);
        MemStrings[1026] = new _stStringValue("ATK", 24);
        MemStrings[1027] = new _stStringValue("DEF", 24);
        MemStrings[1028] = new _stStringValue("GP", 24);
        MemStrings[1029] = new _stStringValue("Widerstand", 24);
        MemStrings[1030] = new _stStringValue("Aktiv", 25);
        MemStrings[1031] = new _stStringValue("Passiv", 25);
        MemStrings[1032] = new _stStringValue("Level", 30);
        MemStrings[1033] = new _stStringValue("OK", 32);
        MemStrings[1034] = new _stStringValue("Team", 32);
        MemStrings[1035] = new _stStringValue("Drücke den Login-Button", 28);
        MemStrings[1036] = new _stStringValue(" [FFDCA5] hat dir Ehrenpunkte gesendet.", 28);
        // Slots 1037 to 1048 use the integer 75, the largest in this method and shared only with
        // slot 1617, and alternate operation names with empty entries. The pattern changes at
        // slots 1047 and 1048, where "Erwecken" is followed by "Erfolg" instead of an empty slot.
        // Slot 1049 drops to 25.
        MemStrings[1037] = new _stStringValue("Verbessern", 75);
        MemStrings[1038] = new _stStringValue(string.Empty, 75);
        MemStrings[1039] = new _stStringValue("Kombinieren", 75);
        MemStrings[1040] = new _stStringValue(string.Empty, 75);
        MemStrings[1041] = new _stStringValue("Entwickeln", 75);
        MemStrings[1042] = new _stStringValue(string.Empty, 75);
        MemStrings[1043] = new _stStringValue("Transzendieren", 75);
        MemStrings[1044] = new _stStringValue(string.Empty, 75);
        MemStrings[1045] = new _stStringValue("Erfolg", 75);
        MemStrings[1046] = new _stStringValue(string.Empty, 75);
        MemStrings[1047] = new _stStringValue("Erwecken", 75);
        MemStrings[1048] = new _stStringValue("Erfolg", 75);
        MemStrings[1049] = new _stStringValue(string.Empty, 25);
        // Slots 1050 to 1075 label equipment upgrade and combine panels at 25 and 26. Slot 1052
        // splits a label over two lines, and slots 1069 to 1075 are step prompts.
        MemStrings[1050] = new _stStringValue("Verbessern", 26);
        MemStrings[1051] = new _stStringValue("Aufwerten", 26);
        MemStrings[1052] = new _stStringValue("Material\nkombinieren", 26);
        MemStrings[1053] = new _stStringValue("Verstärken", 25);
        MemStrings[1054] = new _stStringValue("Ausrüstung verbessern", 25);
        MemStrings[1055] = new _stStringValue("Verbessern", 25);
        MemStrings[1056] = new _stStringValue("ERF", 25);
        MemStrings[1057] = new _stStringValue("Verbessern", 25);
        MemStrings[1058] = new _stStringValue("ATK", 25);
        MemStrings[1059] = new _stStringValue("Einfache ATK", 25);
        MemStrings[1060] = new _stStringValue("Gegenangriffrate", 25);
        MemStrings[1061] = new _stStringValue("Durch Aufwerten erhältst du einen zufälligen höherwertigen Ausrüstungsgegenstand.", 25);
        MemStrings[1062] = new _stStringValue("Ausrüstung aufwerten", 25);
        MemStrings[1063] = new _stStringValue("Ergebnisse aufwerten", 25);
        MemStrings[1064] = new _stStringValue("Erhaltene Gegenstände.", 25);
        MemStrings[1065] = new _stStringValue("Kombinationen", 25);
        MemStrings[1066] = new _stStringValue("Durch Kombinieren erhältst du ein höherstufiges Material.", 25);
        MemStrings[1067] = new _stStringValue("Kombinieren", 25);
        MemStrings[1068] = new _stStringValue("Kombinierergebnisse", 25);
        MemStrings[1069] = new _stStringValue("Ausrüstung im Steckplatz rückgängig machen.", 25);
        MemStrings[1070] = new _stStringValue("Wähle die Ausrüstung zum Verbessern.", 25);
        MemStrings[1071] = new _stStringValue("Wähle das Verbesserungsmaterial.", 25);
        MemStrings[1072] = new _stStringValue("Füge die aufzuwertende Ausrüstung hinzu.", 25);
        MemStrings[1073] = new _stStringValue("Nicht genug Aufwertungsmaterial.", 25);
        MemStrings[1074] = new _stStringValue("Füge das Kombiniermaterial hinzu.", 25);
        MemStrings[1075] = new _stStringValue("Nicht genug Kombiniermaterial.", 25);
        // Slots 1076 to 1083 describe materials by star range using the glyph ★. The ranges 1-2,
        // 3-4, 5 and 6 are literal text.
        MemStrings[1076] = new _stStringValue("Wird zum Aufwerten von ★1-2 Ausrüstung benutzt.", 25);
        MemStrings[1077] = new _stStringValue("Wird zum Aufwerten von ★3-4 Ausrüstung benutzt.", 25);
        MemStrings[1078] = new _stStringValue("Wird zum Aufwerten von ★5 Ausrüstung benutzt.", 25);
        MemStrings[1079] = new _stStringValue("Wird zum Anfertigen seltener Ausrüstung benutzt.", 25);
        MemStrings[1080] = new _stStringValue("Wird zum Entwickeln von ★1-2 Verbündeten benutzt.", 25);
        MemStrings[1081] = new _stStringValue("Wird zum Entwickeln von ★3-4 Verbündeten benutzt.", 25);
        MemStrings[1082] = new _stStringValue("Wird zum Entwickeln von ★5 Verbündeten benutzt.", 25);
        MemStrings[1083] = new _stStringValue("Wird zum Entwickeln von ★6 Verbündeten benutzt.", 25);
        // Slots 1084 to 1088 are material errors at 25, each starting with [FFF5E6]. Slots 1089 to
        // 1099 repeat upgrade labels with larger integers, and their descriptions match slots 1061
        // and 1066 word for word.
        MemStrings[1084] = new _stStringValue("[FFF5E6]Dieses Material kann nicht\nweiter kombiniert werden.", 25);
        MemStrings[1085] = new _stStringValue("[FFF5E6]Dieses Material kann nicht weiter verbessert werden.", 25);
        MemStrings[1086] = new _stStringValue("[FFF5E6]Fähigkeitenbücher können nicht verbessert werden.", 25);
        MemStrings[1087] = new _stStringValue("[FFF5E6]Diese Ausrüstung kann nicht als Material benutzt werden.", 25);
        MemStrings[1088] = new _stStringValue("[FFF5E6]Es können keine Materialien hinzugefügt werden,\nda ERF voll ist.", 25);
        MemStrings[1089] = new _stStringValue("Aufwerten", 26);
        MemStrings[1090] = new _stStringValue("Material\nkombinieren", 26);
        MemStrings[1091] = new _stStringValue("Verstärken", 36);
        MemStrings[1092] = new _stStringValue("Ausrüstung verbessern", 34);
        MemStrings[1093] = new _stStringValue("Verbessern", 48);
        MemStrings[1094] = new _stStringValue("Durch Aufwerten erhältst du einen zufälligen höherwertigen Ausrüstungsgegenstand.", 28);
        MemStrings[1095] = new _stStringValue("Ausrüstung aufwerten", 34);
        MemStrings[1096] = new _stStringValue("Aufwerten", 48);
        MemStrings[1097] = new _stStringValue("Kombinieren", 48);
        MemStrings[1098] = new _stStringValue("Durch Kombinieren erhältst du ein höherstufiges Material.", 28);
        MemStrings[1099] = new _stStringValue("Materialien kombinieren", 34);
        // Slots 1100 to 1240 mostly share one server-error text ending in "Fehlercode - " with a
        // trailing space, so an appended code stays separate from the dash: the text plus "1203"
        // ends "Fehlercode - 1203". Each index is its own slot, so editing one copy changes only
        // that index.
        MemStrings[1100] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1101] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1102] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1103] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1104] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1105] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        // Slot 1106 has its own wording, about a taken nickname, while its neighbours keep the
        // shared error text.
        MemStrings[1106] = new _stStringValue("[FFF5E6]Dieser Nickname existiert bereits,\nwähle bitte einen Anderen.", 30);
        MemStrings[1107] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1108] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1109] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1110] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1111] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1112] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1113] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1114] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1115] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1116] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1117] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1118] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1119] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1120] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1121] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1122] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1123] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1124] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1125] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1126] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1127] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1128] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1129] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1130] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1131] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1132] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1133] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1134] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1135] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1136] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1137] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1138] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1139] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1140] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1141] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1142] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1143] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1144] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1145] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1146] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1147] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1148] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1149] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1150] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1151] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1152] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1153] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1154] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1155] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1156] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1157] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1158] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1159] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1160] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1161] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1162] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        // Slots 1163 and 1167 also break the run. Slot 1163 is about a full team slot, and slot
        // 1167 is a disconnect message that ends with "Fehlercode - " on its one line rather than
        // after a break.
        MemStrings[1163] = new _stStringValue("[FFF5E6]Es gibt keinen Platz im Teamsteckplatz.\nMache etwas Platz frei und versuche es erneut.", 30);
        MemStrings[1164] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1165] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1166] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1167] = new _stStringValue("[FFF5E6]Du wurdest vom Server getrennt. Zurück zum Empfang. Fehlercode - ", 30);
        MemStrings[1168] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1169] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1170] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1171] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1172] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1173] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1174] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1175] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1176] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1177] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1178] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1179] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1180] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1181] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1182] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1183] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1184] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1185] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1186] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1187] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1188] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1189] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1190] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1191] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1192] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1193] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1194] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1195] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1196] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1197] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1198] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1199] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1200] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1201] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1202] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1203] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        // Slots 1204 to 1208 are friend-request errors. Slots 1206 and 1207 are the same sentence,
        // one with a \n after the comma and one without.
        MemStrings[1204] = new _stStringValue("[FFF5E6]Du hast diesen Nutzer bereits als Freund angefragt.", 30);
        MemStrings[1205] = new _stStringValue("[FFF5E6]Dieser Nutzer ist bereits dein Freund.", 30);
        MemStrings[1206] = new _stStringValue("[FFF5E6]Du kannst die Anfrage nicht bestätigen,\nda die Liste voll ist.", 30);
        MemStrings[1207] = new _stStringValue("[FFF5E6]Du kannst die Anfrage nicht bestätigen, da die Liste voll ist.", 30);
        MemStrings[1208] = new _stStringValue("[FFF5E6]Dieser Nutzer ist kein Freund.", 30);
        // The shared server-error text resumes here and runs unchanged to slot 1240, with the
        // integer 30 throughout.
        MemStrings[1209] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1210] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1211] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1212] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1213] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1214] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1215] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1216] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1217] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1218] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1219] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1220] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1221] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1222] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1223] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1224] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1225] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1226] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1227] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1228] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1229] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1230] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1231] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1232] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1233] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1234] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1235] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1236] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1237] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1238] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1239] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1240] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        // Slots 1241 to 1249 hold an opponent notice, a premium rule whose last sentence follows a
        // second token in parentheses, tap and nickname prompts with their OK button, and three
        // empty slots at 30.
        MemStrings[1241] = new _stStringValue("Der Gegner befindet sich im Kampf.\nDu wurdest einem anderen Gegner zugeteilt.", 30);
        MemStrings[1242] = new _stStringValue("[B2744C]Wenn du im vorherigen Schritt ein Premiumprodukt erworben hast, kannst du das nächste Produkt kaufen. [FFF5E6](Du kannst jedes Produkt nur einmal kaufen.)", 30);
        MemStrings[1243] = new _stStringValue("Tippe auf den Bildschirm, um zum nächsten Schritt zu gelangen.", 30);
        MemStrings[1244] = new _stStringValue("Nickname erstellen", 30);
        MemStrings[1245] = new _stStringValue("Gib einen Nickname ein.", 32);
        MemStrings[1246] = new _stStringValue("OK", 32);
        MemStrings[1247] = new _stStringValue(string.Empty, 30);
        MemStrings[1248] = new _stStringValue(string.Empty, 30);
        MemStrings[1249] = new _stStringValue(string.Empty, 30);
        // Slots 1250 and 1251 are bare bracketed tokens with no words. Slots 1253 and 1254
        // surround a level: "(Lv." plus "12" plus ")" reads "(Lv.12)". Slots 1256 to 1258 are
        // empty.
        MemStrings[1250] = new _stStringValue("[FCF3C7]", 25);
        MemStrings[1251] = new _stStringValue("[A0E33B]", 25);
        MemStrings[1252] = new _stStringValue("(nicht erlaubt)", 25);
        MemStrings[1253] = new _stStringValue("(Lv.", 25);
        MemStrings[1254] = new _stStringValue(")", 25);
        MemStrings[1255] = new _stStringValue("Verbündeter", 25);
        MemStrings[1256] = new _stStringValue(string.Empty, 25);
        MemStrings[1257] = new _stStringValue(string.Empty, 25);
        MemStrings[1258] = new _stStringValue(string.Empty, 25);
        // Slots 1259 to 1269 surround percentages. Each head ends on [FFB563] and each tail starts
        // with "% [B2744C]", so a head plus "20" plus "% [B2744C]mehr Gold." reads "…[FFB563]20%
        // [B2744C]mehr Gold.". That tail is stored at slots 1265, 1267 and 1269, and again at slot
        // 1407.
        MemStrings[1259] = new _stStringValue("[B2744C]Der VIP Bonus gibt dir [FFB563]", 30);
        MemStrings[1260] = new _stStringValue("% [B2744C]mehr Ehrenpunkte.", 30);
        MemStrings[1261] = new _stStringValue("Golderwerb", 31);
        MemStrings[1262] = new _stStringValue("Goldaufbewahrung", 26);
        MemStrings[1263] = new _stStringValue("[B2744C]Gold sammeln ist verfügbar.", 30);
        MemStrings[1264] = new _stStringValue("[B2744C]Der VIP Bonus gibt dir [FFB563]", 30);
        MemStrings[1265] = new _stStringValue("% [B2744C]mehr Gold.", 30);
        MemStrings[1266] = new _stStringValue("[B2744C]Der Belagerungskampf-Buff gibt dir [FFB563]", 30);
        MemStrings[1267] = new _stStringValue("% [B2744C]mehr Gold.", 30);
        MemStrings[1268] = new _stStringValue("[B2744C]Der Belagerungskampf-Buff und VIP Boni geben dir [FFB563]", 30);
        MemStrings[1269] = new _stStringValue("% [B2744C]mehr Gold.", 30);
        // Slot 1270 starts with a space before the verb. Slot 1271 is a token followed by a space,
        // and its hex digits mix upper and lower case; a case-sensitive comparison would tell it
        // apart from an all-upper-case spelling.
        MemStrings[1270] = new _stStringValue(" wurde erlangt.", 26);
        MemStrings[1271] = new _stStringValue("[E1decf] ", 26);
        // Slots 1272 to 1286 are chat and channel notices. Slot 1272 opens with a bracketed word
        // rather than hex digits. Slots 1277 and 1278 are two halves of one sentence whose channel
        // range 1-500 is literal. Slots 1283 to 1286 start with lower-case words.
        MemStrings[1272] = new _stStringValue("[Mitteilung] Du bist dem Kanal beigetreten", 26);
        MemStrings[1273] = new _stStringValue(".", 26);
        MemStrings[1274] = new _stStringValue("Gegenstandsbeschwörung benutzen", 26);
        MemStrings[1275] = new _stStringValue("Gegenstandsanfertigung benutzen", 26);
        MemStrings[1276] = new _stStringValue("Aufwertung benutzen", 26);
        MemStrings[1277] = new _stStringValue("Nur Kanäle 1-500", 26);
        MemStrings[1278] = new _stStringValue("können betreten werden.", 26);
        MemStrings[1279] = new _stStringValue("betrat den Gildenkanal.", 26);
        MemStrings[1280] = new _stStringValue("Selber Kanal.", 26);
        MemStrings[1281] = new _stStringValue("Kombinieren benutzen", 26);
        MemStrings[1282] = new _stStringValue("Entwickeln benutzen", 26);
        MemStrings[1283] = new _stStringValue("aus normaler Beschwörung", 26);
        MemStrings[1284] = new _stStringValue("aus fortgeschrittener Beschwörung", 26);
        MemStrings[1285] = new _stStringValue("aus Glückskisten", 26);
        MemStrings[1286] = new _stStringValue("aus Erwecken", 26);
        // Slots 1287 to 1291 are tip lines starting with the bracketed word [TIPP], which has the
        // same bracket shape as the hex tokens. Any handling that removes every bracketed group
        // would remove it too. Slot 1289 states a daily reset at UTC+9 as text.
        MemStrings[1287] = new _stStringValue("[TIPP] Durch Kombinieren kannst du höherwertige Verbündete erhalten.", 26);
        MemStrings[1288] = new _stStringValue("[TIPP] Tipp Test. Tipp Test. Tipp Test. Tipp Test. Tipp Test.", 26);
        MemStrings[1289] = new _stStringValue("[TIPP] Ehrenpunkte senden an Freunde wird täglich um Mitternacht zurückgesetzt. (Standard UTC+9)", 26);
        MemStrings[1290] = new _stStringValue("[TIPP] Du kannst 3 Fähigkeitenbücher desselben Levels kombinieren, um ein um 1 Level höheres Fähigkeitenbuch zu erhalten.", 26);
        MemStrings[1291] = new _stStringValue("[TIPP] Du kannst Entwickeln durchführen, indem du Entwicklungsmaterialien benutzt.", 26);
        // Slots 1292 to 1311 hold an input hint, two channel names, and completion notices at
        // slots 1296 and 1297, one opening with a word and the other with \n. Then come three mode
        // names at 28, logout texts, and eight help titles at 40.
        MemStrings[1292] = new _stStringValue("Tippe, um Text einzugeben.", 30);
        MemStrings[1293] = new _stStringValue("Basiskanal", 26);
        MemStrings[1294] = new _stStringValue("Gildenkanal", 26);
        MemStrings[1295] = new _stStringValue(string.Empty, 30);
        MemStrings[1296] = new _stStringValue("Stufen\nAufwertung abgeschlossen", 30);
        MemStrings[1297] = new _stStringValue("\nVerbesserung abgeschlossen", 30);
        MemStrings[1298] = new _stStringValue("Grundmodus", 28);
        MemStrings[1299] = new _stStringValue("Fähigkeitsmodus", 28);
        MemStrings[1300] = new _stStringValue("Normaler Angriffsmodus", 28);
        MemStrings[1301] = new _stStringValue("Logout", 36);
        MemStrings[1302] = new _stStringValue("Willst du dich wirklich ausloggen?", 30);
        MemStrings[1303] = new _stStringValue("Logout", 30);
        MemStrings[1304] = new _stStringValue("Chat-Fenster-Beschreibung", 40);
        MemStrings[1305] = new _stStringValue("Schicksalsturm-Beschreibung", 40);
        MemStrings[1306] = new _stStringValue("Globale Fähigkeiten-Beschreibung", 40);
        MemStrings[1307] = new _stStringValue("Ausrüstung verstärken-Beschreibung", 40);
        MemStrings[1308] = new _stStringValue("Verbündete erschaffen-Beschreibung", 40);
        MemStrings[1309] = new _stStringValue("Aufruf-Event-Beschreibung", 40);
        MemStrings[1310] = new _stStringValue("Belagerungskampf-Beschreibung", 40);
        MemStrings[1311] = new _stStringValue("VIP Beschreibung", 40);
        // Slots 1312 to 1324 describe daily dungeon rewards. The gold ranges at slots 1317 to
        // 1320, such as 500-2000, are literal, and the star levels at slots 1321 to 1324 count up
        // from 1 to 4.
        MemStrings[1312] = new _stStringValue("★1-4 Hildi", 30);
        MemStrings[1313] = new _stStringValue("Gold", 30);
        MemStrings[1314] = new _stStringValue("Du kannst das Schwein aus dem Dowgarf Wald benutzen, um deine Verbündeten zu verbessern.", 20);
        MemStrings[1315] = new _stStringValue("Es heißt, man findet Unmengen an Gold\nin der Molina Oase!", 20);
        MemStrings[1316] = new _stStringValue("Mit etwas Glück bekommst du einen Verbündetenedelstein.", 22);
        MemStrings[1317] = new _stStringValue("500-2000 Gold", 24);
        MemStrings[1318] = new _stStringValue("3000-10000 Gold", 24);
        MemStrings[1319] = new _stStringValue("15000-30000 Gold", 24);
        MemStrings[1320] = new _stStringValue("30000-50000 Gold", 24);
        MemStrings[1321] = new _stStringValue("★1 Hildi", 24);
        MemStrings[1322] = new _stStringValue("★2 Hildi", 24);
        MemStrings[1323] = new _stStringValue("★3 Hildi", 24);
        MemStrings[1324] = new _stStringValue("★4 Hildi", 24);
        // Slots 1325 to 1329 are five empty entries at the integer 30.
        MemStrings[1325] = new _stStringValue(string.Empty, 30);
        MemStrings[1326] = new _stStringValue(string.Empty, 30);
        MemStrings[1327] = new _stStringValue(string.Empty, 30);
        MemStrings[1328] = new _stStringValue(string.Empty, 30);
        MemStrings[1329] = new _stStringValue(string.Empty, 30);
        // Slots 1330 to 1349 cover skill-book equipping and siege tutorials, and the tutorial
        // lines at slots 1343 to 1349 use the integer 34.
        MemStrings[1330] = new _stStringValue("Obere", 30);
        MemStrings[1331] = new _stStringValue("Untere", 30);
        MemStrings[1332] = new _stStringValue("Bitte wähle einen Steckplatz für das Fähigkeitenbuch.", 30);
        MemStrings[1333] = new _stStringValue("Fähigkeitenbuch ausrüsten", 30);
        MemStrings[1334] = new _stStringValue("Zusätzliche Fähigkeitenbuch-Steckplätze werden aktiviert,\nwenn ein Verbündeter erweckt wird.", 30);
        MemStrings[1335] = new _stStringValue("Mitteilung", 30);
        MemStrings[1336] = new _stStringValue("Ausrüsten nicht möglich.", 30);
        MemStrings[1337] = new _stStringValue("[FFF5E6]Du kannst nicht mehr als\nein Fähigkeitenbuch mit demselben Effekt ausrüsten.", 30);
        MemStrings[1338] = new _stStringValue("Verbessern", 26);
        MemStrings[1339] = new _stStringValue("Betreten nicht möglich", 30);
        MemStrings[1340] = new _stStringValue("Demo", 30);
        MemStrings[1341] = new _stStringValue("Verbinden mit Account.", 30);
        MemStrings[1342] = new _stStringValue("[FFF5E6]Verbinden mit Account erfolgreich.", 30);
        MemStrings[1343] = new _stStringValue("[FF7D42]Auto-Positionieren[FFF5E6] kann zur schnellen Formationsaufstellung benutzt werden.", 34);
        MemStrings[1344] = new _stStringValue("[FFF5E6]Ein Steckplatz zum Anfertigen von [FF7D42]Fähigkeitenbüchern[FFF5E6].", 34);
        MemStrings[1345] = new _stStringValue("[FFF5E6]Ein Steckplatz zum Anfertigen [FF7D42]seltener Ausrüstung[FFF5E6].", 34);
        MemStrings[1346] = new _stStringValue("[FFF5E6]Du kannst die [FF7D42]Belagerungswaffen[FFF5E6] verbessern, um einen Feind anzugreifen.", 34);
        MemStrings[1347] = new _stStringValue("[FFF5E6]Du kannst die [FF7D42]Verteidigungswaffen[FFF5E6] verbessern, um den Schutz zu erhöhen.", 34);
        MemStrings[1348] = new _stStringValue("[FFF5E6]Eine starke [FF7D42]Verteidigungswaffe[FFF5E6] kann auf der Schlossmauer positioniert werden.", 34);
        MemStrings[1349] = new _stStringValue("[FFF5E6]Drücke den [FF7D42]Ausrüsten[FFF5E6]-Button um die Verteidigungswaffe zu befestigen.", 34);
        // Slot 1350 is empty, slot 1351 is a tutorial line, and slots 1352 to 1355 are four more
        // empty entries with the integers 36 and 30.
        MemStrings[1350] = new _stStringValue(string.Empty, 34);
        MemStrings[1351] = new _stStringValue("[FF7D42]Auto-Aufstellen[FFF5E6] kann zur schnellen Formationsaufstellung benutzt werden.", 34);
        MemStrings[1352] = new _stStringValue(string.Empty, 36);
        MemStrings[1353] = new _stStringValue(string.Empty, 30);
        MemStrings[1354] = new _stStringValue(string.Empty, 30);
        MemStrings[1355] = new _stStringValue(string.Empty, 30);
        // Slots 1356 to 1367 are lock notices. Slots 1358, 1362 and 1365 each place [FF7D42]
        // shortly before their end, and slots 1359, 1363 and 1366 hold only "[FFF5E6]." to close
        // the sentence.
        MemStrings[1356] = new _stStringValue("Belagerungskit", 36);
        MemStrings[1357] = new _stStringValue("[FFF5E6]Ein Belagerungskit erhältst du,\nwenn du in einem Belagerungskampf siegst.\nMöchtest du zum \nBelagerungskampf-Startbildschirm wechseln?", 30);
        MemStrings[1358] = new _stStringValue("[FFF5E6]Anfertigen ist verfügbar,\nwenn das Fabrik-Level [FF7D42] erreicht wird", 30);
        MemStrings[1359] = new _stStringValue("[FFF5E6].", 30);
        MemStrings[1360] = new _stStringValue("Belagerungswaffe sperren", 36);
        MemStrings[1361] = new _stStringValue("Belagerungswaffe sperren", 36);
        MemStrings[1362] = new _stStringValue("[FFF5E6]Verfügbar, wenn das Laborlevel\n[FF7D42] erreicht wird", 30);
        MemStrings[1363] = new _stStringValue("[FFF5E6].", 30);
        MemStrings[1364] = new _stStringValue("Sperre aufstellen", 36);
        MemStrings[1365] = new _stStringValue("[FFF5E6]Du kannst zusätzliche Verbündete aufstellen,\nwenn das Schlosslevel [FF7D42]erreicht wird ", 30);
        MemStrings[1366] = new _stStringValue("[FFF5E6].", 30);
        MemStrings[1367] = new _stStringValue("[FFF5E6]Du kannst [FF7D42]ziehen,[FFF5E6] um die restlichen Gegenstände anzusehen.", 30);
        // Slots 1368 to 1371 are two-line material hints at 18, each starting with [FFF5E6].
        MemStrings[1368] = new _stStringValue("[FFF5E6]Dieses Material ist für die Verbündetenverbesserung. \nDu kannst die Verbündeten danach überprüfen.", 18);
        MemStrings[1369] = new _stStringValue("[FFF5E6]Dieses Material bringt mehr Erfahrung bei der\nVerbündetenverbesserung. Damit kannst du einen Verbündeten verbessern.", 18);
        MemStrings[1370] = new _stStringValue("[FFF5E6]Diese Ausrüstung hat eine hohe Verbesserungserfahrung. \nDu kannst Ausrüstung verbessern.", 18);
        MemStrings[1371] = new _stStringValue("[FFF5E6]Dieses Material ist für die Ausrüstungsverbesserung. \nDu kannst Ausrüstung überprüfen, die aufgewertet werden kann.", 18);
        // Slots 1372 to 1378 hold a counter caption, a tap prompt, and four role labels in
        // parentheses with "(Verteidigung)" twice in a row, followed by a dungeon lock message.
        MemStrings[1372] = new _stStringValue("Zähler!!", 30);
        MemStrings[1373] = new _stStringValue("Tippe auf den Bildschirm", 30);
        MemStrings[1374] = new _stStringValue("(Angriff)", 30);
        MemStrings[1375] = new _stStringValue("(Verteidigung)", 30);
        MemStrings[1376] = new _stStringValue("(Verteidigung)", 30);
        MemStrings[1377] = new _stStringValue("(Ausgleich)", 30);
        MemStrings[1378] = new _stStringValue("[FFF5E6]Du kannst den Höllendungeon nicht betreten.\nVersuche es später wieder.", 30);
        // Slots 1379 to 1384 repeat reward pieces after a lone "[FF7D42]" at slot 1379, in a
        // different order from slots 700 to 702: slot 1381 is the Karate line found at slot 702,
        // and slot 1382 is the Ehrenpunkte line found at slot 701. Slot 1383 is empty, and slot
        // 1384 matches slot 729.
        MemStrings[1379] = new _stStringValue("[FF7D42]", 30);
        MemStrings[1380] = new _stStringValue(" Gold[FFF5E6] erlangt.\n", 30);
        MemStrings[1381] = new _stStringValue(" Karate[FFF5E6] erlangt.\n", 30);
        MemStrings[1382] = new _stStringValue(" Ehrenpunkte[FFF5E6] erlangt.\n", 30);
        MemStrings[1383] = new _stStringValue(string.Empty, 30);
        MemStrings[1384] = new _stStringValue("Schlüssel [FFF5E6] erlangt.\n", 30);
        // Slots 1385 to 1403 cover result and ranking screens. The minute and second abbreviations
        // at 23 appear twice, at slots 1392 and 1393 and at slots 1399 and 1400.
        MemStrings[1385] = new _stStringValue("Spieler", 30);
        MemStrings[1386] = new _stStringValue("OK", 30);
        MemStrings[1387] = new _stStringValue("Gesamtschaden", 32);
        MemStrings[1388] = new _stStringValue("Kampfdauer", 25);
        MemStrings[1389] = new _stStringValue("Gold Erlangt", 25);
        MemStrings[1390] = new _stStringValue("Ehrenpunkte erlangt", 25);
        MemStrings[1391] = new _stStringValue("Material erlangt", 25);
        MemStrings[1392] = new _stStringValue("Min.", 23);
        MemStrings[1393] = new _stStringValue("Sek.", 23);
        MemStrings[1394] = new _stStringValue("Kampfdauer", 25);
        MemStrings[1395] = new _stStringValue("Bestwert", 25);
        MemStrings[1396] = new _stStringValue("Neuer Rekord", 25);
        MemStrings[1397] = new _stStringValue("Belohnung", 25);
        MemStrings[1398] = new _stStringValue("Beenden", 30);
        MemStrings[1399] = new _stStringValue("Min.", 23);
        MemStrings[1400] = new _stStringValue("Sek.", 23);
        MemStrings[1401] = new _stStringValue("Beenden", 30);
        MemStrings[1402] = new _stStringValue("Aktuelle Rangliste", 30);
        MemStrings[1403] = new _stStringValue("Hölle", 25);
        // Slots 1404 and 1405 surround a count: "Belagerungskampf-Buff (" plus "3" plus " Sieg)"
        // reads "Belagerungskampf-Buff (3 Sieg)". Slot 1406 is empty, and slot 1407 is the
        // percentage tail also used at slot 1265.
        MemStrings[1404] = new _stStringValue("Belagerungskampf-Buff (", 28);
        MemStrings[1405] = new _stStringValue(" Sieg)", 28);
        MemStrings[1406] = new _stStringValue(string.Empty, 23);
        MemStrings[1407] = new _stStringValue("% [B2744C]mehr Gold.", 23);
        MemStrings[1408] = new _stStringValue("VIP", 28);
        MemStrings[1409] = new _stStringValue("Stufe", 28);
        // Slots 1410 to 1413 are two upper-case outcome words, stored once at 50 and again at 40.
        // Slots 1416 and 1417 begin with the triangle glyph ▲ and a line break.
        MemStrings[1410] = new _stStringValue("SIEG", 50);
        MemStrings[1411] = new _stStringValue("NIEDERLAGE", 50);
        MemStrings[1412] = new _stStringValue("SIEG", 40);
        MemStrings[1413] = new _stStringValue("NIEDERLAGE", 40);
        MemStrings[1414] = new _stStringValue("Empfang", 32);
        MemStrings[1415] = new _stStringValue("Team von Freund", 26);
        MemStrings[1416] = new _stStringValue("▲\nAnfertigen möglich", 28);
        MemStrings[1417] = new _stStringValue("▲\nAufwerten möglich", 28);
        MemStrings[1418] = new _stStringValue("Erhalten", 30);
        MemStrings[1419] = new _stStringValue(string.Empty, 30);
        MemStrings[1420] = new _stStringValue("Ungültiger Name", 30);
        // Slots 1421 to 1437 repeat the server-error text but end with "Fehlercode -" and no
        // trailing space, so an appended code touches the dash: the text plus "1203" ends
        // "Fehlercode -1203". Only slot 1434 in this block has other wording.
        MemStrings[1421] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1422] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1423] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1424] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1425] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1426] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1427] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1428] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1429] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1430] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1431] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1432] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1433] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1434] = new _stStringValue("[FFF5E6]Diese ID besteht bereits in deinem Account.\nMelde dich ab, um zur Anmeldeseite zu gelangen.", 30);
        MemStrings[1435] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1436] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        MemStrings[1437] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode -", 30);
        // Slots 1438 to 1452 hold a title, a key notice, four empties, update and network notices
        // at 22, a maintenance notice at 30, and startup status lines.
        MemStrings[1438] = new _stStringValue("Die Luna Chroniken", 30);
        MemStrings[1439] = new _stStringValue("Es gibt vollständig geladene Schlüssel! Hole sie dir!", 30);
        MemStrings[1440] = new _stStringValue(string.Empty, 30);
        MemStrings[1441] = new _stStringValue(string.Empty, 30);
        MemStrings[1442] = new _stStringValue(string.Empty, 30);
        MemStrings[1443] = new _stStringValue(string.Empty, 22);
        MemStrings[1444] = new _stStringValue("Mitteilung", 22);
        MemStrings[1445] = new _stStringValue("Eine Aktualisierung auf die neueste Version ist erforderlich,\num zuverlässigeren Service zu erhalten.", 22);
        MemStrings[1446] = new _stStringValue("Mitteilung", 22);
        MemStrings[1447] = new _stStringValue("Kein Zugriff auf das Netzwerk.\nBitte überprüfe deine Netzwerkverbindung.", 22);
        MemStrings[1448] = new _stStringValue("OK", 22);
        MemStrings[1449] = new _stStringValue("Mitteilung", 30);
        MemStrings[1450] = new _stStringValue("Serverwartung wird durchgeführt.\nWende dich an die offizielle Webpräsenz oder Facebook-Seite, um detaillierte Informationen zu erhalten.", 30);
        MemStrings[1451] = new _stStringValue("Versionsprüfung.", 30);
        MemStrings[1452] = new _stStringValue("Initialisierung", 24);
        // Slots 1453 to 1459 return to the shared error text with the trailing space after the
        // dash, as in the block starting at slot 1100.
        MemStrings[1453] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1454] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1455] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1456] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1457] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1458] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        MemStrings[1459] = new _stStringValue("[FFF5E6]Bei den Serverdaten ist ein Fehler aufgetreten.\nWende dich bitte an den Kundenservice.\nFehlercode - ", 30);
        // Slots 1460 to 1476 hold a maintenance shutdown notice and two identical language labels.
        // Next comes a disconnect message matching slot 1167 without its token and code suffix,
        // followed by shop texts; slot 1471 ends with a space after its full stop.
        MemStrings[1460] = new _stStringValue("Mitteilung", 30);
        MemStrings[1461] = new _stStringValue("Das Spiel wird aufgrund von Serverwartung beendet.", 30);
        MemStrings[1462] = new _stStringValue("Spracheinstellungen", 30);
        MemStrings[1463] = new _stStringValue("Spracheinstellungen", 30);
        MemStrings[1464] = new _stStringValue("Du wurdest vom Server getrennt. Zurück zum Empfang.", 30);
        MemStrings[1465] = new _stStringValue("OK", 30);
        MemStrings[1466] = new _stStringValue("Fähigkeitenbuch anfertigen", 30);
        MemStrings[1467] = new _stStringValue("Wenn du ein Fähigkeitenbuch anfertigst,\nerhältst du 1 zufälliges Fähigkeitenbuch desselben Typs.", 30);
        MemStrings[1468] = new _stStringValue("Anfertigen", 48);
        MemStrings[1469] = new _stStringValue("Die Effekte werden beim Kampf auf einen Verbündeten angewendet.", 30);
        MemStrings[1470] = new _stStringValue("Karate benutzen, um den Gegenstand zu kaufen?", 30);
        MemStrings[1471] = new _stStringValue("Die Gegenstandsliste wird aktualisiert\nund die verbliebene Zeit bis zum Erwerb zurückgesetzt. ", 30);
        MemStrings[1472] = new _stStringValue("Kaufen", 30);
        MemStrings[1473] = new _stStringValue("Zufälliger Erwerb", 30);
        MemStrings[1474] = new _stStringValue("Aktualisieren", 30);
        MemStrings[1475] = new _stStringValue("Zeit bis zum Erwerb", 30);
        MemStrings[1476] = new _stStringValue("Verbliebene Zeit bis zur Aktualisierung der Gegenstände", 30);
        // Slots 1477 to 1501 cover a free-item hall and siege weapon growth. Slot 1499 contains
        // the lone letter n after "Spielerlevel".
        MemStrings[1477] = new _stStringValue("Kostenlos", 30);
        MemStrings[1478] = new _stStringValue("Du erhältst einen von drei Gegenständen per Zufall.", 30);
        MemStrings[1479] = new _stStringValue("Panters Halle Erwerb", 30);
        MemStrings[1480] = new _stStringValue("[FFF5E6]Du hast alle Premium-Produkte bereits erworben.\nBitte auf Aktualisierung warten.", 30);
        MemStrings[1481] = new _stStringValue("Zahlung fehlgeschlagen", 30);
        MemStrings[1482] = new _stStringValue("[FFF5E6]Bei der Zahlung ist ein Fehler aufgetreten.\nSollte das Problem bestehen bleiben, wende dich bitte an den Kundenservice.", 30);
        MemStrings[1483] = new _stStringValue("Abgeschlossen", 30);
        MemStrings[1484] = new _stStringValue("[FFF5E6]Zahlung abgeschlossen.\nBitte bestätige den erworbenen Gegenstand in deinem Postfach.", 30);
        MemStrings[1485] = new _stStringValue("[FFF5E6]Du hast das letzte Premium-Produkt erworben.\nBitte auf Aktualisierung warten.", 30);
        MemStrings[1486] = new _stStringValue("Panters Halle", 36);
        MemStrings[1487] = new _stStringValue("Premium", 30);
        MemStrings[1488] = new _stStringValue("Belohnungsliste", 30);
        MemStrings[1489] = new _stStringValue("Belohnungsliste", 30);
        MemStrings[1490] = new _stStringValue("Belohnungsliste", 30);
        MemStrings[1491] = new _stStringValue("Die Mission wird jeden Sonntag um Mitternacht zurückgesetzt.", 22);
        MemStrings[1492] = new _stStringValue("Die Mission wird jeden Sonntag um Mitternacht zurückgesetzt.", 22);
        MemStrings[1493] = new _stStringValue("Belagerungswaffenwachstum", 30);
        MemStrings[1494] = new _stStringValue("Belagerungswaffenaufwertung", 30);
        MemStrings[1495] = new _stStringValue("Angriffswaffe", 30);
        MemStrings[1496] = new _stStringValue("Verteidigungswaffe", 30);
        MemStrings[1497] = new _stStringValue("Stufe nach Aufwertung", 30);
        MemStrings[1498] = new _stStringValue("[FFF5E6]Du hast die max. Verbesserungsstufe erreicht.", 30);
        MemStrings[1499] = new _stStringValue("[FFF5E6]Kann ab Spielerlevel n benutzt werden.", 30);
        MemStrings[1500] = new _stStringValue("[FFF5E6]Diese Belagerungswaffe ist nicht auf der max. Verbesserungsstufe.", 30);
        MemStrings[1501] = new _stStringValue("[FFF5E6]Diese Belagerungswaffe ist bereits auf der höchsten Stufe.", 30);
        // Slots 1502 to 1524 hold fortress info, dispatch durations whose hour counts 2, 5 and 10
        // are literal, and tax labels. Slot 1518 reuses the "/mind." suffix seen at slot 668.
        MemStrings[1502] = new _stStringValue("Belagerungswaffenwachstum-Beschreibung", 30);
        MemStrings[1503] = new _stStringValue("Festung", 30);
        MemStrings[1504] = new _stStringValue("Meine Festungsinfo", 38);
        MemStrings[1505] = new _stStringValue("Schlosstor GP", 24);
        MemStrings[1506] = new _stStringValue("Schlosstor DEF", 24);
        MemStrings[1507] = new _stStringValue("Es wurden keine Verbündeten entsandt.", 32);
        MemStrings[1508] = new _stStringValue("Verbündete entsenden", 44);
        MemStrings[1509] = new _stStringValue("Entsendungsdauer wählen", 36);
        MemStrings[1510] = new _stStringValue("2-stündige Entsendung", 34);
        MemStrings[1511] = new _stStringValue("5-stündige Entsendung", 34);
        MemStrings[1512] = new _stStringValue("10-stündige Entsendung", 34);
        MemStrings[1513] = new _stStringValue("Durch Entsenden von Verbündeten kannst du Steuern von der Festung eintreiben.", 24);
        MemStrings[1514] = new _stStringValue("Verbündete entsenden", 30);
        MemStrings[1515] = new _stStringValue("Jetzt entsenden", 30);
        MemStrings[1516] = new _stStringValue("Entsendete Verbündete", 30);
        MemStrings[1517] = new _stStringValue("Angesammelte Steuern", 24);
        MemStrings[1518] = new _stStringValue("Sammlung/mind.", 24);
        MemStrings[1519] = new _stStringValue("Nächste Sammlung", 24);
        MemStrings[1520] = new _stStringValue("Entsenden abbrechen", 30);
        MemStrings[1521] = new _stStringValue("Belagerungskampf-Info", 38);
        MemStrings[1522] = new _stStringValue("Verbliebene Chancen", 28);
        MemStrings[1523] = new _stStringValue("Rekord", 28);
        MemStrings[1524] = new _stStringValue("Eingezogene Steuern", 28);
        // Slot 1525 holds the lone letter n twice, as separate words. string.Replace matches every
        // occurrence, so "n Sieg(e) n Niederlage(n)".Replace("n", "3") gives "3 Sieg(e) 3
        // Niederlage(3)". Substituting only the standalone letters needs a match on whole words or
        // on position.
        MemStrings[1525] = new _stStringValue("n Sieg(e) n Niederlage(n)", 28);
        // Slots 1526 to 1533 hold a percentage label, opponent search titles, a four-line warning
        // about cancelled dispatches, and completion notices at 60 and 44.
        MemStrings[1526] = new _stStringValue("% Erhöhung", 28);
        MemStrings[1527] = new _stStringValue("Belagerungskampfgegner", 36);
        MemStrings[1528] = new _stStringValue("Erneut suchen", 28);
        MemStrings[1529] = new _stStringValue("[FFF5E6]Wenn du eine Entsendung abbrichst, verschwinden\ndie in der Festung angesammelten Steuern,\nund es beginnt eine Abklingzeit\nbis zur nächsten Entsendung.", 30);
        MemStrings[1530] = new _stStringValue("Entsendungsabklingzeit", 26);
        MemStrings[1531] = new _stStringValue("Die Entsendung ist abgeschlossen! Du kehrst zum Startbildschirm zurück.", 30);
        MemStrings[1532] = new _stStringValue("Entsendung abgeschlossen!", 60);
        MemStrings[1533] = new _stStringValue("Erlangt!", 44);
        // Slot 1534 states a refresh cost of 50 Karate as text, and slots 1535 to 1542 are tips
        // that each begin with "Tipp - ".
        MemStrings[1534] = new _stStringValue("[FFF5E6]50 Karate [FF7D42]benutzen\n[FFF5E6]zum Aktualisieren?\nAlle Produkte werden geändert,\nund die verbliebene Zeit bis zum Erwerb wird zurückgesetzt.", 30);
        MemStrings[1535] = new _stStringValue("Tipp - In Boss-Dungeons und Höllendungeons kannst du mehr Verbündetenedelsteine erlangen.", 30);
        MemStrings[1536] = new _stStringValue("Tipp - Goldproduktion aus Festungen erhöht sich dramatisch, wenn du in einem Belagerungskampf erfolgreich verteidigst oder angreifst.", 30);
        MemStrings[1537] = new _stStringValue("Tipp - Wenn du ein Fähigkeitenbuch ausrüstest, kannst du eine neue und machtvolle passive Bonusfähigkeit benutzen.", 30);
        MemStrings[1538] = new _stStringValue("Tipp - Durch Verbessern der Belagerungswaffe wird das Verteidigen oder Angreifen einer Festung wesentlich erleichtert.", 30);
        MemStrings[1539] = new _stStringValue("Tipp - Wenn du einen hohen Rang in der Arena wahrst, erhältst du täglich neue Karate.", 30);
        MemStrings[1540] = new _stStringValue("Tipp - Wenn du einen Kodex-Verbündeten sammelst, kannst du einen Spezial-Abenteurer und einen fortgeschrittenen Verbündeten erlangen.", 30);
        MemStrings[1541] = new _stStringValue("Tipp - Bei Dungeon-, Arena- oder Festungskämpfen erhältst du Sterne verschiedener Stufen, um eine wertvolle und starke Belohnung zu verdienen.", 30);
        MemStrings[1542] = new _stStringValue("Tipp - Durch das Aufsteigen im Schicksalsturm erhältst du größere Belohnungen.", 30);
        // Slots 1543 to 1578 split win and loss into two words, repeat fortress and weapon labels,
        // and list upgrade errors. Slot 1571 contains the same lone n as slot 1499 but has no
        // leading token and no full stop.
        MemStrings[1543] = new _stStringValue("Sieg(e)", 28);
        MemStrings[1544] = new _stStringValue("Niederlage(n)", 28);
        MemStrings[1545] = new _stStringValue("Schlosstor GP", 32);
        MemStrings[1546] = new _stStringValue("Schlosstor DEF", 32);
        MemStrings[1547] = new _stStringValue("Entsenden abbrechen", 22);
        MemStrings[1548] = new _stStringValue("Formation bearbeiten", 28);
        MemStrings[1549] = new _stStringValue("Gegner finden", 34);
        MemStrings[1550] = new _stStringValue("Belagerungsgegner", 36);
        MemStrings[1551] = new _stStringValue("Verfügbares Gold", 32);
        MemStrings[1552] = new _stStringValue("Schlachtzug", 28);
        MemStrings[1553] = new _stStringValue("Angriffswaffenverbesserung", 34);
        MemStrings[1554] = new _stStringValue("Verteidigungswaffenverbesserung", 34);
        MemStrings[1555] = new _stStringValue("Verbessern", 24);
        MemStrings[1556] = new _stStringValue("ATK", 24);
        MemStrings[1557] = new _stStringValue("DEF", 24);
        MemStrings[1558] = new _stStringValue("Haltbarkeit", 24);
        MemStrings[1559] = new _stStringValue("Verbessern", 48);
        MemStrings[1560] = new _stStringValue("Angriffswaffenaufwertung", 34);
        MemStrings[1561] = new _stStringValue("Verteidigungswaffenaufwertung", 34);
        MemStrings[1562] = new _stStringValue("ATK", 24);
        MemStrings[1563] = new _stStringValue("DEF", 24);
        MemStrings[1564] = new _stStringValue("Haltbarkeit", 24);
        MemStrings[1565] = new _stStringValue("Aufwerten", 48);
        MemStrings[1566] = new _stStringValue("Erhalten", 28);
        MemStrings[1567] = new _stStringValue("Verbessern", 32);
        MemStrings[1568] = new _stStringValue("Aufwerten", 32);
        MemStrings[1569] = new _stStringValue("Aufwerten nicht möglich", 30);
        MemStrings[1570] = new _stStringValue("Benutzen nicht möglich", 30);
        MemStrings[1571] = new _stStringValue("Kann ab Spielerlevel n benutzt werden", 30);
        MemStrings[1572] = new _stStringValue(string.Empty, 30);
        MemStrings[1573] = new _stStringValue("Verbesserungsfehler", 30);
        MemStrings[1574] = new _stStringValue("Nicht genug Material.", 30);
        MemStrings[1575] = new _stStringValue("Du hast die max. Verbesserungsstufe erreicht.", 30);
        MemStrings[1576] = new _stStringValue("Nicht genug Aufwertungsmaterial.", 30);
        MemStrings[1577] = new _stStringValue("Belagerung", 30);
        MemStrings[1578] = new _stStringValue("Mitteilung", 30);
        // Slots 1579 to 1600 hold a review prompt naming 20 Karate as text, its two buttons, tips
        // at 30 and 40, and dispatch and siege weapon hints. Slot 1598 names the +5 level in text.
        MemStrings[1579] = new _stStringValue("[FFF5E6]Genießt du dein Abenteuer?\nWir geben dir [FF7D42]20 Karate,[FFF5E6]\nwenn du uns eine fundierte Meinung gibst!\nMöchtest du eine Bewertung schreiben?", 30);
        MemStrings[1580] = new _stStringValue("Nächstes Mal", 30);
        MemStrings[1581] = new _stStringValue("OK", 30);
        MemStrings[1582] = new _stStringValue("Tipp - Durch Ausrüsten oder Verbessern von hochwertigen Waffen und Rüstungsgegenständen, erschaffst du stärkere Verbündete.", 30);
        MemStrings[1583] = new _stStringValue("Tipp - Durch Benutzen von Gold zum Verbessern von Angriffs-, Verteidigungs- und Ausgleichsformationen, erhöhst du die ERF eines Teams.", 30);
        MemStrings[1584] = new _stStringValue("Du kannst Hildi, eine Dungeon-Belohnung, als Verbesserungsmaterial benutzen, um viel ERF auf einen Schlag zu erhalten und Verbesserungsgold zu sparen.", 40);
        MemStrings[1585] = new _stStringValue("Wenn du in einem Belagerungskampf erfolgreich verteidigst oder angreifst, erhältst du mehr Gold in Festungen.", 40);
        MemStrings[1586] = new _stStringValue("Wenn du einen Verbündetenedelstein in einem Dungeon erlangst, kannst du einen Verbündetenedelstein je nach Stufe entwickeln.", 40);
        MemStrings[1587] = new _stStringValue("Wenn du Verbündete gleicher Stufe verbesserst und kombinierst, erhältst du einen weiteren Verbündeten gleicher Stufe.", 40);
        MemStrings[1588] = new _stStringValue("Benutze Belagerungskits, Belohnungen aus Belagerungskämpfen, um eine Belagerungswaffe aufzuwerten und eine stärkere Festung zu bauen.", 40);
        MemStrings[1589] = new _stStringValue("Durch Kombinieren von Fähigkeitenbüchern kannst du ein höherwertiges Fähigkeitenbuch nutzen.", 30);
        MemStrings[1590] = new _stStringValue("Beim Ausrüsten von zwei Fähigkeitenbüchern durch Verbündetenerweckung erlangst du mehr Stärke.", 30);
        MemStrings[1591] = new _stStringValue("Eine Chance, einen KOSTENLOSEN Gegenstand zu erlangen! Gehe zurück im Spiel und besuche Panters Halle!", 30);
        MemStrings[1592] = new _stStringValue("Entsendung abgeschlossen! Jetzt spielen, um Gold in der Festung zu sammeln?", 30);
        MemStrings[1593] = new _stStringValue("Jetzt entsenden", 30);
        MemStrings[1594] = new _stStringValue("Belohnung", 36);
        MemStrings[1595] = new _stStringValue("[FFF5E6]Belohnungen werden an dein Postfach gesendet.", 30);
        MemStrings[1596] = new _stStringValue("[FFF5E6]Du kannst nicht entsenden, bis die Wartezeit abgelaufen ist.", 30);
        MemStrings[1597] = new _stStringValue("Du kannst Verbesserungsinformationen sehen, wenn du [FF7D42]Belagerungswaffen[FFF5E6] auswählst.", 30);
        MemStrings[1598] = new _stStringValue("Nur Belagerungswaffen der Stufe [FF7D42]+5 Verbesserung[FFF5E6] können aufgewertet werden.", 30);
        MemStrings[1599] = new _stStringValue("[FFF5E6]Ein für die Aufwertung benötigtes [FF7D42]Belagerungskit[FFF5E6] wird in diesem Steckplatz erscheinen.", 30);
        MemStrings[1600] = new _stStringValue("Wähle eine Belagerungswaffe zum Aufwerten.", 30);
        // Slots 1601 and 1602 use the same head-and-tail split as slots 893 and 894, but the tail
        // starts with " ist verfügbar.". So the head plus "15" plus the tail reads "…Spielerlevel
        // 15 ist verfügbar.".
        MemStrings[1601] = new _stStringValue("[FFF5E6]Du kannst Panters Halle nicht betreten.\nSpielerlevel ", 30);
        MemStrings[1602] = new _stStringValue(" ist verfügbar.\n\n[FF7D42]Erhalte kostenlos Verbündete, Ausrüstung und Fähigkeitenbücher!", 30);
        // Slots 1603 to 1612 hold a received label with [7FBF55], four prompts ending in
        // "drücken", info notices, two tips and a reward list title.
        MemStrings[1603] = new _stStringValue("[7FBF55]Erhalten", 30);
        MemStrings[1604] = new _stStringValue("Event drücken", 30);
        MemStrings[1605] = new _stStringValue("Schlüssel drücken", 30);
        MemStrings[1606] = new _stStringValue("Festung drücken", 30);
        MemStrings[1607] = new _stStringValue("Panters Halle drücken", 30);
        MemStrings[1608] = new _stStringValue("[FFF5E6]Es gibt kein Fähigkeitenbuch.", 30);
        MemStrings[1609] = new _stStringValue("[FFF5E6]Entsandte Verbündete und Verteidigungsverbündete für die Arena\nkönnen nicht verkauft werden.", 30);
        MemStrings[1610] = new _stStringValue("Tipp - Du kannst die Grafikqualität in den Hintergrundeinstellungen ändern.", 30);
        MemStrings[1611] = new _stStringValue("Tipp - Die Standardgrafikqualität ist deinem Gerät entsprechen voreingestellt.", 30);
        MemStrings[1612] = new _stStringValue("Belohnungsliste", 30);
        // Slots 1613 and 1614 contain the marker <T>: "Verbliebene Tage: <T>
        // Tag(e)".Replace("<T>", "3") gives "Verbliebene Tage: 3 Tag(e)". Slot 1629 uses a
        // different marker, lower-case <d>, which that call leaves untouched because
        // string.Replace with strings is ordinal and case-sensitive.
        MemStrings[1613] = new _stStringValue("Verbliebene Tage: <T> Tag(e)", 30);
        MemStrings[1614] = new _stStringValue("Verbliebene Tage: <T> Tag(e)", 30);
        // Slots 1615 and 1616 are the monthly product notice and its title.
        MemStrings[1615] = new _stStringValue("Du hast das monatliche Produkt bereits erworben.", 30);
        MemStrings[1616] = new _stStringValue("Monatliches Produkt", 30);
        // Slots 1617 to 1637 hold English wording, stored exactly as written like every other
        // entry. Slot 1617 uses the integer 75. The filter labels appear twice, at 24 for slots
        // 1618 to 1627 and at 30 for slots 1633 to 1637.
        MemStrings[1617] = new _stStringValue("Upgrade", 75);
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
        // Slot 1628 is empty at 21. Slot 1629 carries the <d> marker, and slot 1630 is a two-line
        // question.
        MemStrings[1628] = new _stStringValue(string.Empty, 21);
        MemStrings[1629] = new _stStringValue("Remaining Days : <d>", 30);
        MemStrings[1630] = new _stStringValue("This item will not be available for purchase again.\nDo you really wish to close?", 30);
        MemStrings[1631] = new _stStringValue("Package", 30);
        MemStrings[1632] = new _stStringValue("LV", 30);
        MemStrings[1633] = new _stStringValue("All", 30);
        MemStrings[1634] = new _stStringValue("Weapon", 30);
        MemStrings[1635] = new _stStringValue("Armor", 30);
        MemStrings[1636] = new _stStringValue("Accessory", 30);
        MemStrings[1637] = new _stStringValue("Skill Book", 30);
        // Slots 1638 to 1651 are written in Hangul. Like the umlauts and glyphs elsewhere, they
        // compile correctly only if the source is read in an encoding that covers them, such as
        // UTF-8. Several texts repeat within the run: slots 1638 and 1645, 1639 and 1646, 1641 and
        // 1649, and 1642 and 1648.
        MemStrings[1638] = new _stStringValue("접속유지 보상이에요~!", 36);
        MemStrings[1639] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!", 30);
        MemStrings[1640] = new _stStringValue("오늘도 짜릿짜릿한 하루 보내세요.", 32);
        MemStrings[1641] = new _stStringValue("획득완료", 30);
        MemStrings[1642] = new _stStringValue("보상받기", 26);
        // Slot 1643 uses the token [FFF5E8], whose last digit differs from the common [FFF5E6].
        // Slot 1644 is a single character, and slot 1651 is the last index this method writes.
        MemStrings[1643] = new _stStringValue("[FF7D42]입장키[FFF5E8]", 34);
        MemStrings[1644] = new _stStringValue("개", 34);
        MemStrings[1645] = new _stStringValue("접속유지 보상이에요~!", 36);
        MemStrings[1646] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!", 30);
        MemStrings[1647] = new _stStringValue("누적 접속 시간", 32);
        MemStrings[1648] = new _stStringValue("보상받기", 26);
        MemStrings[1649] = new _stStringValue("획득완료", 30);
        MemStrings[1650] = new _stStringValue("누적 접속 보상", 22);
        MemStrings[1651] = new _stStringValue("보상", 22);
    }
}
