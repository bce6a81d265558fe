/*
 * Fills the shared MemStrings table with its display text, mostly Italian, by writing one
 * _stStringValue per slot from 0 to 1651. Each value pairs a text with a font size. There is no
 * loop, branch or lookup: every slot gets one direct assignment, so running the method again puts
 * back exactly the same values. Callers find text by slot number alone, which is why the order,
 * the empty slots and the duplicate entries all carry meaning. Many slots are fragments that a
 * caller joins around its own numbers or names. The spaces, bracketed tags and line breaks inside
 * them are therefore part of the final layout.
 */
using UnityEngine;
using System.IO.Compression;
using System.Collections.Generic;  // for lists

public partial class CStringManager : CSingleton<CStringManager>
{
    /// <summary>
    /// Fills every slot of MemStrings with its Italian text and font size. The slot number is the
    /// lookup key, so each text must stay at its index. Moving, inserting or removing an entry
    /// shifts the meaning of every caller that reads that index. The method only assigns, so
    /// MemStrings must already be allocated with at least 1652 elements before this runs. Otherwise
    /// the highest assignment throws IndexOutOfRangeException.
    /// </summary>
    public void StringSettingIt( )
    {
		// Each _stStringValue pairs the display text with a font size. The size belongs to the
		// slot, not to the word, so the same word can appear in several slots at different sizes
		// (for example "Potenzia" at 34 here, 24 and 16 elsewhere).
		MemStrings[0] = new _stStringValue( "Potenzia", 34 );
		// Empty text still gets a size. Any caller that reads this slot receives string.Empty
		// rather than a missing entry, so the text can be concatenated or shown without a null
		// check.
		MemStrings[1] = new _stStringValue(string.Empty, 34);
		// Slots 2 through 6 repeat the empty-text pattern of slot 1 at the same size 34. With them
		// in place, the first hint text still lands at slot 7.
		MemStrings[2] = new _stStringValue(string.Empty, 34);
		MemStrings[3] = new _stStringValue(string.Empty, 34);
		MemStrings[4] = new _stStringValue(string.Empty, 34);
		MemStrings[5] = new _stStringValue(string.Empty, 34);
		MemStrings[6] = new _stStringValue(string.Empty, 34);
		// Bracketed six-digit hex tags switch the text color from that point on. The text ends
		// with the base color tag again so the final period is drawn in the base color, not the
		// highlight color.
		MemStrings[7] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato da potenziare[FFF5E6].", 30 );
		// This slot and slot 8's siblings use different font sizes (34 here, 30 on its
		// neighbours). The size travels with the slot, so resizing one hint does not affect the
		// others.
		MemStrings[8] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale per il potenziamento[FFF5E6].", 34 );
		// Slots 9 to 12 follow the same three-tag shape as slot 7. [FFF5E6] opens the line,
		// [FF7D42] marks the noun phrase, and [FFF5E6] returns just before the period. All four
		// are sized 30, while slot 8 and slot 13 use 34.
		MemStrings[9] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato da evolvere[FFF5E6].", 30 );
		MemStrings[10] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale per l'evoluzione[FFF5E6].", 30 );
		MemStrings[11] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato da combinare[FFF5E6].", 30 );
		MemStrings[12] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato da trascendere[FFF5E6].", 30 );
		MemStrings[13] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato materiale[FFF5E6].", 34 );
		// Slots 14 to 17 each carry a single opening tag and no second one, so the whole
		// instruction sits under that one tag. Slot 17 is the only size 31 in this run; its
		// neighbours use 30 or 34.
		MemStrings[14] = new _stStringValue( "[FFF5E6]Tocca l'icona Attacco normale.", 30 );
		MemStrings[15] = new _stStringValue( "[FFF5E6]Tocca l'icona Abilità.", 34 );
		MemStrings[16] = new _stStringValue( "[FFF5E6]Tocca l'icona Invoca amico.", 34 );
		MemStrings[17] = new _stStringValue( "[FFF5E6]Tocca l'icona modalità Battaglia automatica.", 31 );
		// Slot 18 opens and ends with [FEDBA5] instead of [FFF5E6], and writes its highlight tag
		// in lowercase as [ff7d42]. The stored text keeps that case exactly as written.
		MemStrings[18] = new _stStringValue( "[FEDBA5]Selezioniamo l'armamento da indossare. Segui il dito e tocca l'[ff7d42]icona armamento[FEDBA5].", 34 );
		// Slots 19 to 35 are plain labels for user info and settings, all at size 34. None has a
		// tag, a leading space or a trailing space, so each can be shown on its own without being
		// joined to anything.
		MemStrings[19] = new _stStringValue( "Versione di gioco", 34 );
		MemStrings[20] = new _stStringValue( "Nickname", 34 );
		MemStrings[21] = new _stStringValue( "Livello utente", 34 );
		MemStrings[22] = new _stStringValue( "ID unico", 34 );
		MemStrings[23] = new _stStringValue( "Servizio clienti", 34 );
		MemStrings[24] = new _stStringValue( "Forum ufficiale", 34 );
		MemStrings[25] = new _stStringValue( "Esci", 34 );
		MemStrings[26] = new _stStringValue( "Accedi", 34 );
		MemStrings[27] = new _stStringValue( "Abbandona partita", 34 );
		MemStrings[28] = new _stStringValue( "Info utente", 34 );
		MemStrings[29] = new _stStringValue( "Impostazioni", 34 );
		MemStrings[30] = new _stStringValue( "Impostazioni sfondo", 34 );
		MemStrings[31] = new _stStringValue( "Musica di sottofondo", 34 );
		MemStrings[32] = new _stStringValue( "Effetti sonori", 34 );
		MemStrings[33] = new _stStringValue( "Push", 34 );
		MemStrings[34] = new _stStringValue( "Schermo", 34 );
		MemStrings[35] = new _stStringValue( "Grafica", 34 );
		// Slots 36 and 37 are the two states of a switch, and slots 38 to 40 name three levels
		// from highest to lowest. The slot number is the key, so swapping two of these entries
		// would show the wrong level name for a stored setting.
		MemStrings[36] = new _stStringValue( "On", 34 );
		MemStrings[37] = new _stStringValue( "Off", 34 );
		MemStrings[38] = new _stStringValue( "Alto", 34 );
		MemStrings[39] = new _stStringValue( "Med", 34 );
		MemStrings[40] = new _stStringValue( "Basso", 34 );
		MemStrings[41] = new _stStringValue( "Copia", 34 );
		MemStrings[42] = new _stStringValue( "Avviso", 34 );
		MemStrings[43] = new _stStringValue( "Copiato.", 34 );
		MemStrings[44] = new _stStringValue( "OK", 34 );
		// Slot 45 is sized 18, far smaller than the 34 around it. The same three words also appear
		// inside the longer instruction at slot 16, but the two slots are separate and are edited
		// separately.
		MemStrings[45] = new _stStringValue( "Invoca amico", 18 );
		// A literal "\n" forces a line break inside the label. Double spaces before it are part of
		// the text as stored.
		MemStrings[46] = new _stStringValue( "[FEDBA5]Congratulazioni!  \nIl tuo livello giocatore è aumentato. \nIn regalo ti ho assegnato [ff7d42]5 chiavi[FEDBA5]. Non smettere di migliorarti!", 34 );
 		// This line has stray leading whitespace before the tab. It is harmless to the compiler,
 		// and the assignment is the same as its neighbours.
 		MemStrings[47] = new _stStringValue( "[FEDBA5]Questo [FF7D42]pulsante[FEDBA5] mostra le formazioni di battaglia \ndegli alleati in modalità Battaglia automatica.", 30 );
		// Slots 48 and 49 each break their text with an embedded newline that follows a space, so
		// that space stays at the end of the first line. Slot 48 opens with [FEDBA5]. Slot 49
		// starts with plain words, and its first tag comes partway through.
		MemStrings[48] = new _stStringValue( "[FEDBA5]Puoi anche [FF7D42]toccare[FEDBA5] questo pulsante \nper [FF7D42]cambiare[FEDBA5] la modalità Battaglia automatica.", 30 );
		MemStrings[49] = new _stStringValue( "Con la [FF7D42]modalità Abilità[FEDBA5], le abilità vengono \nconsiderate il metodo di attacco preferito.", 30 );
		// Slot 50 returns to size 34 after three hints at 30. It is one line under a single
		// opening tag.
		MemStrings[50] = new _stStringValue( "[FEDBA5]L'alleato sopra il cerchio blu effettuerà l'azione.", 34 );
        // Slots 51 to 56 are indented with spaces rather than tabs, which has no effect at
        // runtime. Slot 55 and slot 56 hold the same words as slots 29 and 25 at the same size 34,
        // yet each keeps its own index and can change independently.
        MemStrings[51] = new _stStringValue("Vibrazione", 34);
        MemStrings[52] = new _stStringValue("Direzione videocamera", 34);
        MemStrings[53] = new _stStringValue("Direzione taglio", 34);
        MemStrings[54] = new _stStringValue("Continua", 34);
        MemStrings[55] = new _stStringValue("Impostazioni", 34);
        MemStrings[56] = new _stStringValue("Esci", 34);
        // Slot 57 is sized 40, while the mode names in slots 58 to 63 are 36. The first name of
        // this run is therefore drawn larger than the rest.
        MemStrings[57] = new _stStringValue( "Dungeon", 40 );
		MemStrings[58] = new _stStringValue( "Fortezza", 36 );
		MemStrings[59] = new _stStringValue( "Arena", 36 );
		MemStrings[60] = new _stStringValue( "Torre del destino", 36 );
		MemStrings[61] = new _stStringValue( "Cresci alleato", 36 );
		MemStrings[62] = new _stStringValue( "Squadra", 36 );
		MemStrings[63] = new _stStringValue( "Dungeon giornaliero", 36 );
		// Slot 64 holds a name at size 34. The same name returns at slot 708 at size 38, as a
		// separate entry.
		MemStrings[64] = new _stStringValue( "Dorothy", 34 );
		// Slot 65 is the start-battle label at 34. The same words reappear at slots 233, 235 and
		// 237 at size 48, each its own slot.
		MemStrings[65] = new _stStringValue( "Inizia battaglia", 34 );
		MemStrings[66] = new _stStringValue( "Armamento", 30 );
		// The trailing space is part of the text, so whatever a caller appends after it is
		// separated by one space.
		MemStrings[67] = new _stStringValue( "Potenzia", 24 );
		// Slot 68 stacks two words on two lines with an embedded newline at size 24. Slot 393
		// joins the same pair with an ampersand on one line at 34, and slot 397 repeats the
		// two-line form at 26.
		MemStrings[68] = new _stStringValue( "Evolvi\nRisveglia", 24 );
		MemStrings[69] = new _stStringValue( "Combina", 24 );
		MemStrings[70] = new _stStringValue( "Trascendi", 24 );
		// The leading space lets a caller append this directly after a number.
		MemStrings[71] = new _stStringValue(string.Empty, 34);
		// Slot 72 ends with a colon and no trailing space. A value appended straight after it
		// touches the colon unless the caller adds the space.
		MemStrings[72] = new _stStringValue( "Acquisto mensile:", 34 );
		// Slots 73 to 78 are six category and currency names sharing size 36. Slot 79 then jumps
		// to 60 and slot 80 to 44; each size is fixed to its slot.
		MemStrings[73] = new _stStringValue( "Premium", 36 );
		MemStrings[74] = new _stStringValue( "Invoca", 36 );
		MemStrings[75] = new _stStringValue( "Chiavi", 36 );
		MemStrings[76] = new _stStringValue( "Oro", 36 );
		MemStrings[77] = new _stStringValue( "Punti onore", 36 );
		MemStrings[78] = new _stStringValue( "Carati", 36 );
		MemStrings[79] = new _stStringValue( "Premium IV", 60 );
		MemStrings[80] = new _stStringValue( "Evento vendite limitato", 44 );
		// Slot 81 ends with a space, unlike the same verb at slot 913 or slot 1472. A word
		// appended after it stays one space away: slot 81 followed by NAME reads "Acquista NAME".
		MemStrings[81] = new _stStringValue( "Acquista ", 44 );
		// The same label exists at several indices (for example 62, 106, 584, 590, 609) with
		// different sizes or trailing spaces. Each screen reads its own slot, so they must not be
		// merged.
		MemStrings[82] = new _stStringValue( "Se il prodotto non viene usato dopo l'acquisto, puoi cancellare la tua iscrizione entro 7 giorni.\nDopo 7 giorni, ti verrà rimborsata solo la parte inutilizzata (meno le tasse).", 21 );
		MemStrings[83] = new _stStringValue( "VIP", 42 );
		// Slot 84 ends with a colon and no space, at size 42 like slot 83 before it. A number
		// placed after it needs its own leading space to stand apart from the colon.
		MemStrings[84] = new _stStringValue( "Punti richiesti per il livello VIP successivo:", 42 );
		// Slot 85 starts with a space so that a number shown before it stays apart from the word:
		// 3 followed by slot 85 reads "3 Grado".
		MemStrings[85] = new _stStringValue( " Grado", 32 );
		// The shop label appears here at 36, again at slot 606 at 30 and at slot 642 at 31. Each
		// of these slots carries its own size, so one label can be resized without affecting the
		// others.
		MemStrings[86] = new _stStringValue( "Negozio", 36 );
		// A one-letter unit suffix, read by its own slot at size 50. The same letter appears again
		// at 172, 183, 619 and 675 with other sizes and spacing.
		MemStrings[87] = new _stStringValue( "Tocca il totem di legno per invocare un alleato.", 40 );
		MemStrings[88] = new _stStringValue( "Selezionando l'icona, invocherai un oggetto.", 36 );
		// The run of trailing spaces is kept as stored. It pads whatever a caller writes after it,
		// so trimming it changes the layout.
		MemStrings[89] = new _stStringValue( "Invoca ancora", 22 );
		// Slot 90 breaks into three lines with two embedded newlines. The first break is preceded
		// by a space, which stays at the end of the first line.
		MemStrings[90] = new _stStringValue( "[FFF5E6]Il tuo nome è davvero fico! \nIniziamo ad occuparci di tutte queste missioni!\nSegui il dito e tocca l'icona Missione.", 34 );
		MemStrings[91] = new _stStringValue( "Riusa tempo", 32 );
		// Differs from slot 96 only by a trailing space, so the two slots are not interchangeable
		// when a caller concatenates after them.
		MemStrings[92] = new _stStringValue( "Turno/i", 32 );
		// Slots 93 to 95 are base stat names at 32. The shorter forms at 116 to 118 and 122 to 124
		// leave out the word "base" and use other sizes.
		MemStrings[93] = new _stStringValue( "ATT base", 32 );
		MemStrings[94] = new _stStringValue( "DIF base", 32 );
		MemStrings[95] = new _stStringValue( "HP base", 32 );
		MemStrings[96] = new _stStringValue( "Squadra", 34 );
		// Slot 97 opens with [FFF5E6]. Slots 98 and 99 start with plain words, with no tag in
		// front of them, and use [FFF5E6] only to close their highlighted phrase.
		MemStrings[97] = new _stStringValue( "[FFF5E6]Tocca uno [FF7D42]slot vuoto[FFF5E6] per impiegare l'arma d'assedio.", 32 );
		MemStrings[98] = new _stStringValue( "L'arma d'assedio verrà utilizzata quando premi il pulsante [FF7D42]Indossa[FFF5E6].", 32 );
		MemStrings[99] = new _stStringValue( "Puoi disporre velocemente le formazioni usando la [FF7D42]formazione automatica[FFF5E6].", 32 );
		// Slot 100 is a title at 37, a size no other slot in this table uses.
		MemStrings[100] = new _stStringValue( "Ricompense presenza", 37 );
		// Slot 101 holds one letter at size 50, the largest of the slots holding that letter.
		// Slots 172, 183 and 675 hold it at 24, 20 and 24, and slot 619 at 30 with a trailing
		// space.
		MemStrings[101] = new _stStringValue( "g", 50 );
		// Slot 102 splits one sentence over two lines at size 22, with the break placed after
		// "una".
		MemStrings[102] = new _stStringValue( "Ulteriori ricompense vengono assegnate con una\npresenza consecutiva di 7 giorni!", 22 );
		// Stat abbreviations repeat in many blocks below (116–124, 197–200, 215–218, 223–224 and
		// more), each at its own size for a different panel.
		MemStrings[103] = new _stStringValue( "Giorno           ", 24 );
		// Slot 104 is a multiplier label at 20, and slot 105 is a short label at 16 that ends in a
		// period. Both are smaller than the 24 of slot 103 before them.
		MemStrings[104] = new _stStringValue( "2x", 20 );
		MemStrings[105] = new _stStringValue( "VIP.", 16 );
		MemStrings[106] = new _stStringValue( "Squadra ", 36 );
		// Slots 107 and 108 are two equipment actions at 36. Slots 109 and 110 drop to 30 for the
		// ally and equipment labels.
		MemStrings[107] = new _stStringValue( "Potenzia armamento", 36 );
		MemStrings[108] = new _stStringValue( "Promozione armamento", 36 );
		MemStrings[109] = new _stStringValue( "Alleato", 30 );
		MemStrings[110] = new _stStringValue( "Armamento", 30 );
		// Slots 111 to 114 name four types in the order attack, defense, support, balance, and
		// slot 115 adds the no-type case as a fifth entry. Slots 338 to 341 keep this same order,
		// while slots 240 to 243 put balance before support. Any code that maps a type number to
		// one of these runs depends on that run's own order.
		MemStrings[111] = new _stStringValue( "Tipo d'attacco", 36 );
		MemStrings[112] = new _stStringValue( "Tipo di difesa", 36 );
		MemStrings[113] = new _stStringValue( "Tipo di supporto", 36 );
		MemStrings[114] = new _stStringValue( "Tipo di equilibrio", 36 );
		MemStrings[115] = new _stStringValue( "Nessun tipo", 36 );
		// Slots 116 to 119 hold four short stat labels at 26, slots 120 and 121 hold two skill
		// kinds at 24, and slots 122 to 124 repeat three of the stat labels at 30 for another
		// layout.
		MemStrings[116] = new _stStringValue( "ATT", 26 );
		MemStrings[117] = new _stStringValue( "DIF", 26 );
		MemStrings[118] = new _stStringValue( "HP", 26 );
		MemStrings[119] = new _stStringValue( "Resistenza", 26 );
		MemStrings[120] = new _stStringValue( "Attivo", 24 );
		MemStrings[121] = new _stStringValue( "Passivo", 24 );
		MemStrings[122] = new _stStringValue( "ATT", 30 );
		MemStrings[123] = new _stStringValue( "DIF", 30 );
		MemStrings[124] = new _stStringValue( "HP", 30 );
		// Slots 125 to 141 are seventeen stat and resistance names, every one at size 26. They
		// form one unbroken run, so code that walks them by offset from 125 depends on this exact
		// order and count.
		MemStrings[125] = new _stStringValue( "Tasso di precisione", 26 );
		MemStrings[126] = new _stStringValue( "Tasso critico", 26 );
		MemStrings[127] = new _stStringValue( "ATT critico", 26 );
		MemStrings[128] = new _stStringValue( "Tasso di evasione", 26 );
		MemStrings[129] = new _stStringValue( "Tasso di risposta", 26 );
		MemStrings[130] = new _stStringValue( "Tasso di riduzione recupero", 26 );
		MemStrings[131] = new _stStringValue( "Resistenza cecità", 26 );
		MemStrings[132] = new _stStringValue( "Resistenza congelamento", 26 );
		MemStrings[133] = new _stStringValue( "Resistenza ustione", 26 );
		MemStrings[134] = new _stStringValue( "Resistenza silenzio", 26 );
		MemStrings[135] = new _stStringValue( "Resistenza vincolo", 26 );
		MemStrings[136] = new _stStringValue( "Resistenza salasso", 26 );
		MemStrings[137] = new _stStringValue( "Resistenza stordimento", 26 );
		MemStrings[138] = new _stStringValue( "Resistenza avvelenamento", 26 );
		MemStrings[139] = new _stStringValue( "Resistenza terrore", 26 );
		MemStrings[140] = new _stStringValue( "Aumento prezzo di protezione fisso", 26 );
		MemStrings[141] = new _stStringValue( "Resistenza stato anomalo", 26 );
		// Ends with "+" so that a caller-appended amount reads as a gain. The color tag at the
		// start applies to the whole fragment and to anything appended after it until another tag
		// appears.
		MemStrings[142] = new _stStringValue( "Opzione oggetto errata", 26 );
		// Slots 143 and 144 put the two rarity words in parentheses at 26. The same words appear
		// at slots 753 and 754 at 34, and at slots 1021 and 1019 at 30 in the reverse index order.
		MemStrings[143] = new _stStringValue( "(Normale)", 26 );
		MemStrings[144] = new _stStringValue( "(Raro)", 26 );
		// Slots 145 to 150 are six action buttons at one size, 28. Slot 149 repeats the OK label
		// already stored at slot 44 at size 34.
		MemStrings[145] = new _stStringValue( "Potenzia", 28 );
		MemStrings[146] = new _stStringValue( "Indossa", 28 );
		MemStrings[147] = new _stStringValue( "Annulla", 28 );
		MemStrings[148] = new _stStringValue( "Vendi", 28 );
		MemStrings[149] = new _stStringValue( "OK", 28 );
		MemStrings[150] = new _stStringValue( "Promuovi", 28 );
		// Slots 151 to 154 are four sort-order choices at 30. The index order is the mapping from
		// choice number to label, so the four must stay in sequence.
		MemStrings[151] = new _stStringValue( "Sequenza grado", 30 );
		MemStrings[152] = new _stStringValue( "Sequenza livello", 30 );
		MemStrings[153] = new _stStringValue( "Sequenza uso recente", 30 );
		MemStrings[154] = new _stStringValue( "Sequenza lavoro", 30 );
		// Slot 155 ends with a period and no space. A level number joined straight after it reads
		// "Lv.12" unless the caller adds a space.
		MemStrings[155] = new _stStringValue( "Lv.", 28 );
		// Slot 156 opens with [FFCC00], a tag used only in slots 156, 158 and 159. An amount of 20
		// appended to it reads "[FFCC00]Punti onore +20".
		MemStrings[156] = new _stStringValue( "[FFCC00]Punti onore +", 40 );
		// Ends with a colon and a space so an appended time value sits after it.
		MemStrings[157] = new _stStringValue( "Ottenuto", 40 );
		// Slot 158 has the same prefix shape as slot 156, for gold: slot 158 followed by 500 reads
		// "[FFCC00]Oro +500".
		MemStrings[158] = new _stStringValue( "[FFCC00]Oro +", 40 );
		// Time-unit suffixes are split across slots (172 day, 173 hours ago, 174 hour, 175 minutes
		// ago, 176 one minute ago). The caller picks the slot that matches the elapsed time and
		// builds the phrase.
		MemStrings[159] = new _stStringValue( "[FFCC00]Ottenuto scrigno reliquia", 40 );
		// Slot 160 is at 25 and slot 161 at 22. The limit of ten removals per day is written into
		// the text itself, and slot 859 repeats the same sentence behind a leading [FFF5E6] at 30.
		MemStrings[160] = new _stStringValue( "Amici", 25 );
		MemStrings[161] = new _stStringValue( "Non puoi rimuovere più di 10 amici al giorno.", 22 );
		// Slots 162 to 164 are three tab labels at 36. Slots 165 to 167 are a parallel set at 32
		// whose first tab reads "Gioco" instead.
		MemStrings[162] = new _stStringValue( "Amici", 36 );
		MemStrings[163] = new _stStringValue( "Consigliati", 36 );
		MemStrings[164] = new _stStringValue( "In attesa", 36 );
		MemStrings[165] = new _stStringValue( "Gioco", 32 );
		MemStrings[166] = new _stStringValue( "Consigliati", 32 );
		MemStrings[167] = new _stStringValue( "In attesa", 32 );
		// Slot 168 is a prompt ending in a period at 26. Slot 169 after it is an action at the
		// same size.
		MemStrings[168] = new _stStringValue( "Cerca amici.", 26 );
		// Another set of day/hour/minute/second suffixes at size 20, separate from the size-24 set
		// above and the size-30/25 set at 619–622.
		MemStrings[169] = new _stStringValue( "Aggiorna", 26 );
		MemStrings[170] = new _stStringValue( "In coda", 25 );
		// Slot 170 sits at 25 between neighbours at 26, and slot 171 is at 24 like the time
		// suffixes that follow it. Keeping the same size helps a joined time phrase line up.
		MemStrings[171] = new _stStringValue( "Ultimo accesso: ", 24 );
		MemStrings[172] = new _stStringValue( "g", 24 );
		// The same three labels appear at 206–208 in a different order and at a different size.
		// Callers index each block directly, so the order inside a block is part of its meaning.
		MemStrings[173] = new _stStringValue( "h fa", 24 );
		MemStrings[174] = new _stStringValue( "h", 24 );
		MemStrings[175] = new _stStringValue( "m fa", 24 );
		// Slot 176 has the digit 1 inside its text, so it stands alone without a number from the
		// caller. By contrast, 5 followed by slot 175 reads "5m fa".
		MemStrings[176] = new _stStringValue( "1 m fa", 24 );
		// Slots 177 to 181 are five friend actions at 26. Each is a bare verb with no tag, so a
		// button shows exactly the stored text.
		MemStrings[177] = new _stStringValue( "Conferma", 26 );
		MemStrings[178] = new _stStringValue( "Visita", 26 );
		MemStrings[179] = new _stStringValue( "Rifiuta", 26 );
		MemStrings[180] = new _stStringValue( "Aggiungi", 26 );
		MemStrings[181] = new _stStringValue( "Rimuovi", 26 );
		// Slot 182 is an action at 20, smaller than the 26 of the friend actions before it.
		MemStrings[182] = new _stStringValue( "Invia punti onore", 20 );
		// Slots 183 to 186 are the day, hour, minute and second letters at 20, with no trailing
		// space. Joining 1, slot 183, 2 and slot 184 gives "1g2h". The set at slots 619 to 622
		// includes the space instead.
		MemStrings[183] = new _stStringValue( "g", 20 );
		MemStrings[184] = new _stStringValue( "h", 20 );
		MemStrings[185] = new _stStringValue( "m", 20 );
		MemStrings[186] = new _stStringValue( "s", 20 );
		// Slots 187 to 189 are three buff-range labels at 26.
		MemStrings[187] = new _stStringValue( "Di tutti gli alleati", 26 );
		MemStrings[188] = new _stStringValue( "Buff verticale", 26 );
		MemStrings[189] = new _stStringValue( "Buff orizzontale", 26 );
		// Slots 190 to 194 name five preparation and defense screens at 36. Slot 271 repeats the
		// first of them at 30.
		MemStrings[190] = new _stStringValue( "Prep battaglia", 36 );
		MemStrings[191] = new _stStringValue( "Prep Arena", 36 );
		MemStrings[192] = new _stStringValue( "Prep Assedio", 36 );
		MemStrings[193] = new _stStringValue( "Difesa Assedio", 36 );
		MemStrings[194] = new _stStringValue( "Difesa Arena", 36 );
		// Slots 195 to 202 are an eight-label stat list at 26. The same eight appear again at
		// slots 213 to 220 at 26 and at slots 221 to 228 at 22, and each block is read from its
		// own first index. A wording change has to be made in every copy that should show it.
		MemStrings[195] = new _stStringValue( "Risposta", 26 );
		MemStrings[196] = new _stStringValue( "Velocità ATT", 26 );
		MemStrings[197] = new _stStringValue( "ATT", 26 );
		MemStrings[198] = new _stStringValue( "DIF", 26 );
		MemStrings[199] = new _stStringValue( "Evasione", 26 );
		MemStrings[200] = new _stStringValue( "HP", 26 );
		MemStrings[201] = new _stStringValue( "Recupero abilità", 26 );
		MemStrings[202] = new _stStringValue( "Tasso critico", 26 );
		// Slots 203 to 205 name three formations at 36. The same three recur at slots 229 to 231
		// at 32 and at slots 404 to 406 at 30.
		MemStrings[203] = new _stStringValue( "Attacco", 36 );
		MemStrings[204] = new _stStringValue( "Difesa", 36 );
		MemStrings[205] = new _stStringValue( "Equilibrio", 36 );
		MemStrings[206] = new _stStringValue( "Di tutti gli alleati", 30 );
		MemStrings[207] = new _stStringValue( "Buff orizzontale", 30 );
		MemStrings[208] = new _stStringValue( "Buff verticale", 30 );
		// Slots 209 to 211 ask the same question for the three formations of slots 203 to 205, in
		// the same order. Each highlights only the verb.
		MemStrings[209] = new _stStringValue( "[FFF5E6]Vuoi [FF7D42]potenziare[FFF5E6] l'attacco?", 32 );
		MemStrings[210] = new _stStringValue( "[FFF5E6]Vuoi [FF7D42]potenziare[FFF5E6] la difesa?", 32 );
		MemStrings[211] = new _stStringValue( "[FFF5E6]Vuoi [FF7D42]potenziare[FFF5E6] l'equilibrio?", 32 );
		// Left empty inside a block whose siblings are stat labels. A caller reading it gets an
		// empty string at size 22.
		MemStrings[212] = new _stStringValue( "Potenzia", 32 );
		// Slots 213 to 220 are the second copy of the eight-label stat list, again at 26.
		MemStrings[213] = new _stStringValue( "Risposta", 26 );
		MemStrings[214] = new _stStringValue( "Velocità ATT", 26 );
		MemStrings[215] = new _stStringValue( "ATT", 26 );
		MemStrings[216] = new _stStringValue( "DIF", 26 );
		MemStrings[217] = new _stStringValue( "Evasione", 26 );
		MemStrings[218] = new _stStringValue( "HP", 26 );
		MemStrings[219] = new _stStringValue( "Recupero abilità", 26 );
		MemStrings[220] = new _stStringValue( "Tasso critico", 26 );
		// Slots 221 to 228 are the third copy of the stat list, at 22.
		MemStrings[221] = new _stStringValue( "Risposta", 22 );
		MemStrings[222] = new _stStringValue( "Velocità ATT", 22 );
		MemStrings[223] = new _stStringValue( "ATT", 22 );
		MemStrings[224] = new _stStringValue( "DIF", 22 );
		MemStrings[225] = new _stStringValue( "Evasione", 22 );
		// This group of six labels is repeated verbatim at 281–286. The two copies are read from
		// different slots, so editing one copy leaves the other unchanged.
		MemStrings[226] = new _stStringValue( string.Empty, 22 );
		MemStrings[227] = new _stStringValue( "Recupero abilità", 22 );
		MemStrings[228] = new _stStringValue( "Tasso critico", 22 );
		MemStrings[229] = new _stStringValue( "Attacco", 32 );
		MemStrings[230] = new _stStringValue( "Difesa", 32 );
		MemStrings[231] = new _stStringValue( "Equilibrio", 32 );
		// Slot 232 is the auto-formation button at 24. The same words appear as the highlighted
		// phrase inside slot 99 and slot 1343.
		MemStrings[232] = new _stStringValue( "Formazione automatica", 24 );
		// Slots 233 to 237 alternate two labels at 48: the start label at 233, 235 and 237, and
		// the formation-complete label at 234 and 236.
		MemStrings[233] = new _stStringValue( "Inizia battaglia", 48 );
		MemStrings[234] = new _stStringValue( "Formazione completa", 48 );
		MemStrings[235] = new _stStringValue( "Inizia battaglia", 48 );
		MemStrings[236] = new _stStringValue( "Formazione completa", 48 );
		MemStrings[237] = new _stStringValue( "Inizia battaglia", 48 );
		// Slots 238 and 239 both hold the cancel label at 25. Because they are separate indices,
		// each copy can be changed without touching the other.
		MemStrings[238] = new _stStringValue( "Annulla", 25 );
		// Empty slots are kept in place, so later indices keep their numbers.
		MemStrings[239] = new _stStringValue( "Annulla", 25 );
		// Slots 254–258 form a set of loading-screen lines. Slot 259 is empty and sits at the end
		// of that run.
		MemStrings[240] = new _stStringValue( "(Tipo d'attacco)", 28 );
		// Slots 240 to 245 are six type labels in parentheses at 28, with balance listed before
		// support. Slots 1374 to 1377 hold shorter parenthesized forms at 30 that leave out
		// "Tipo".
		MemStrings[241] = new _stStringValue( "(Tipo di difesa)", 28 );
		MemStrings[242] = new _stStringValue( "(Tipo di equilibrio)", 28 );
		MemStrings[243] = new _stStringValue( "(Tipo di supporto)", 28 );
		MemStrings[244] = new _stStringValue( "(Arma egida)", 28 );
		MemStrings[245] = new _stStringValue( "(Arma d'assedio)", 28 );
		// Slots 246 to 250 are five row labels at 26. Slot 342 keeps a similar list as one string
		// joined by newlines.
		MemStrings[246] = new _stStringValue( "Livello", 26 );
		MemStrings[247] = new _stStringValue( "ATT", 26 );
		MemStrings[248] = new _stStringValue( "DIF", 26 );
		MemStrings[249] = new _stStringValue( "HP", 26 );
		MemStrings[250] = new _stStringValue( "Resistenza", 26 );
		// Slot 251 stacks two words with an embedded newline at 18, the smallest size in this
		// stretch.
		MemStrings[251] = new _stStringValue( "Armamento\nin uso", 18 );
		// Each difficulty line carries its own color tag at the start and no closing tag. The
		// whole line renders in that color.
		MemStrings[252] = new _stStringValue( "Attivo", 22 );
		// Slot 253 is empty at 22, the same size as slot 252 before it. The usual pair of skill
		// kinds appears at slots 343 and 344, where both texts are filled.
		MemStrings[253] = new _stStringValue( string.Empty, 22 );
		// Slots 254 to 258 each hold one complete sentence ending in a period, all at 26.
		MemStrings[254] = new _stStringValue( "Assorbimento di energia lunare.", 26 );
		MemStrings[255] = new _stStringValue( "Ricerca del mana.", 26 );
		MemStrings[256] = new _stStringValue( "Preparazione di una nuova avventura.", 26 );
		MemStrings[257] = new _stStringValue( "Cacciando i Brawn nella Lobby.", 26 );
		MemStrings[258] = new _stStringValue( "Riunione degli alleati dispersi.", 26 );
		MemStrings[259] = new _stStringValue( string.Empty, 26 );
		// Slot 260 is at 32 and slot 261 at 25. They are separate location labels.
		MemStrings[260] = new _stStringValue( "Lobby", 32 );
		MemStrings[261] = new _stStringValue( "Territorio del boss", 25 );
		// Slots 262 to 264 are the three difficulty names at 60, the largest size in this stretch.
		// Slots 294 to 296 repeat them at 28.
		MemStrings[262] = new _stStringValue( "Facile", 60 );
		// An opening and a closing parenthesis stored as separate slots. A caller wraps a value
		// between slots 277 and 278.
		MemStrings[263] = new _stStringValue( "Normale", 60 );
		MemStrings[264] = new _stStringValue( "Difficile", 60 );
		MemStrings[265] = new _stStringValue( "Info dungeon", 30 );
		// Slots 266 to 268 put "Difficoltà - " in front of each difficulty name, in the same easy,
		// normal, hard order as slots 262 to 264.
		MemStrings[266] = new _stStringValue( "[83C55A]Difficoltà - Facile", 28 );
		MemStrings[267] = new _stStringValue( "[E58229]Difficoltà - Normale", 28 );
		MemStrings[268] = new _stStringValue( "[E74A30]Difficoltà - Difficile", 28 );
		// Slots 269 to 271 are dungeon screen labels at 30.
		MemStrings[269] = new _stStringValue( "Uccidi i mostri", 30 );
		MemStrings[270] = new _stStringValue( "Entra ora", 30 );
		MemStrings[271] = new _stStringValue( "Prep battaglia", 30 );
		// Slot 272 at 31 and slot 273 at 36 are separate headings, each at its own size.
		MemStrings[272] = new _stStringValue( "Missione", 31 );
		MemStrings[273] = new _stStringValue( "Truppe mercenarie", 36 );
		// Part one of a two-part sentence. It ends by switching to a highlight color so the number
		// a caller inserts next is highlighted. Slot 289 then switches back to the base color
		// before the word that follows.
		MemStrings[274] = new _stStringValue( string.Empty, 32 );
		// Begins with "%" so it reads correctly straight after an inserted number from slot 288.
		MemStrings[275] = new _stStringValue( "Supporto alleato", 40 );
		// Slot 276 is a friends label at 30, followed by the parenthesis pair at slots 277 and
		// 278. Slot 277, 12 and slot 278 joined in order give "(12)".
		MemStrings[276] = new _stStringValue( "Amici", 30 );
		MemStrings[277] = new _stStringValue( "(", 30 );
		MemStrings[278] = new _stStringValue( ")", 30 );
		// Slots 279 and 280 are a select and cancel pair at 32.
		MemStrings[279] = new _stStringValue( "Seleziona", 32 );
		MemStrings[280] = new _stStringValue( "Annulla", 32 );
		MemStrings[281] = new _stStringValue( "(Tipo d'attacco)", 28 );
		MemStrings[282] = new _stStringValue( "(Tipo di difesa)", 28 );
		// A single letter read as a suffix at size 33. The caller joins it with a number.
		MemStrings[283] = new _stStringValue( "(Tipo di equilibrio)", 28 );
		MemStrings[284] = new _stStringValue( "(Tipo di supporto)", 28 );
		// Names shown as labels. The same four names repeat at 311–314 for a second screen.
		MemStrings[285] = new _stStringValue( "(Arma egida)", 28 );
		MemStrings[286] = new _stStringValue( "(Arma d'assedio)", 28 );
		// Slot 287 is a location label at 32.
		MemStrings[287] = new _stStringValue( "Luogo", 32 );
		// Slot 288, a number such as 15 and slot 289 joined in order read "[FFF5E6]Di tutti gli
		// alleati [B5FF62]15% [FFF5E6]aumento". Only the number and its percent sign fall under
		// [B5FF62].
		MemStrings[288] = new _stStringValue( "[FFF5E6]Di tutti gli alleati [B5FF62]", 28 );
		MemStrings[289] = new _stStringValue( "% [FFF5E6]aumento", 28 );
		// Slot 290 is a tower title at 36. The same words are stored at slot 60 at 36, slot 310 at
		// 32 and slot 608 at 36.
		MemStrings[290] = new _stStringValue( "Torre del destino", 36 );
		// Slots 291 and 292 are info tabs at 30, and slot 293 is the entry button at 54.
		MemStrings[291] = new _stStringValue( "Info ricompensa", 30 );
		MemStrings[292] = new _stStringValue( "Info mostro", 30 );
		MemStrings[293] = new _stStringValue( "Entra nella torre", 54 );
		// Slots 294 to 296 hold the difficulty names again, at 28 rather than the 60 of slots 262
		// to 264.
		MemStrings[294] = new _stStringValue( "Facile", 28 );
		MemStrings[295] = new _stStringValue( "Normale", 28 );
		MemStrings[296] = new _stStringValue( "Difficile", 28 );
		MemStrings[297] = new _stStringValue( "F", 33 );
		// Slot 298 is a skill heading at 38.
		MemStrings[298] = new _stStringValue( "Abilità globale", 38 );
		MemStrings[299] = new _stStringValue( "Odin", 32 );
		MemStrings[300] = new _stStringValue( "Freyja", 32 );
		MemStrings[301] = new _stStringValue( "Thor", 32 );
		MemStrings[302] = new _stStringValue( "Loki", 32 );
		// Slots 303 and 304 are labels at 26, while slots 305 and 306 use 34. Slot 303 and slot
		// 306 hold the same words at those two sizes.
		MemStrings[303] = new _stStringValue( "Caratteristica abilità", 26 );
		MemStrings[304] = new _stStringValue( "Abilità alleato", 26 );
		MemStrings[305] = new _stStringValue( "Passivo", 34 );
		// Starts with "\n" so the appended text begins on a new line beneath the previous content.
		MemStrings[306] = new _stStringValue( "Caratteristica abilità", 34 );
		// Slot 307 ends with a colon and no space, so a points value appended directly touches the
		// colon. Slot 308 is the reset action at the same size.
		MemStrings[307] = new _stStringValue( "Punto/i abilità:", 26 );
		MemStrings[308] = new _stStringValue( "Azzera abilità", 26 );
		// Slots 309 and 310 are two destination names at 32.
		MemStrings[309] = new _stStringValue( "Dungeon", 32 );
		MemStrings[310] = new _stStringValue( "Torre del destino", 32 );
		MemStrings[311] = new _stStringValue( "Odin", 32 );
		MemStrings[312] = new _stStringValue( "Freyja", 32 );
		// The leading "\n" puts the message on the line below whatever precedes it.
		MemStrings[313] = new _stStringValue( "Thor", 32 );
		MemStrings[314] = new _stStringValue( "Loki", 32 );
		// Slot 315 is a title at 36, and slots 316 to 319 are four buttons at 28.
		MemStrings[315] = new _stStringValue( "Info abilità", 36 );
		MemStrings[316] = new _stStringValue( "Seleziona abilità", 28 );
		MemStrings[317] = new _stStringValue( "Annulla abilità", 28 );
		MemStrings[318] = new _stStringValue( "OK", 28 );
		MemStrings[319] = new _stStringValue( "Annulla", 28 );
		// Slot 320 also ends with a colon and a space, so a following term stays on the same line
		// as the heading: slot 320 followed by X reads a newline, then "Termini di annullamento:
		// X".
		MemStrings[320] = new _stStringValue( "\nTermini di annullamento: ", 28 );
		// Slot 321 ends with a colon and no space.
		MemStrings[321] = new _stStringValue( "Ricompensa:", 30 );
		MemStrings[322] = new _stStringValue( "Di oggi", 32 );
		MemStrings[323] = new _stStringValue( "Storia", 38 );
		MemStrings[324] = new _stStringValue( "Ricevi", 32 );
		MemStrings[325] = new _stStringValue( "Vai qui", 32 );
		// Slot 326 is a no-missions title at 36. Slot 327 holds similar words behind a leading
		// newline at 26.
		MemStrings[326] = new _stStringValue( "Nessuna missione", 36 );
		MemStrings[327] = new _stStringValue( "\nNessuna missione in corso.", 26 );
		// A multi-line label where each "\n" puts one row label on its own line. Adding or
		// removing a row changes how the text lines up with a neighbouring value column built the
		// same way.
		MemStrings[328] = new _stStringValue( "(Completa)", 32 );
		// Slots 329 to 331 are opponent info labels at 36 and 28. Slots 332 and 333 are unit words
		// at 40.
		MemStrings[329] = new _stStringValue( "Info avversario", 36 );
		MemStrings[330] = new _stStringValue( "Conteggio vittoria", 28 );
		MemStrings[331] = new _stStringValue( "Rango avversario", 28 );
		MemStrings[332] = new _stStringValue( "Volta/e", 40 );
		MemStrings[333] = new _stStringValue( "Posizione", 40 );
		MemStrings[334] = new _stStringValue( "Battaglia", 28 );
		MemStrings[335] = new _stStringValue( "OK", 28 );
		// Slot 336 writes an hourly update into its text at size 20.
		MemStrings[336] = new _stStringValue( "Le classifiche dell'Arena vengono aggiornate ogni ora.", 20 );
		MemStrings[337] = new _stStringValue( "Oro", 28 );
		// Slots 338 to 341 are four type names at 30 in the attack, defense, support, balance
		// order of slots 111 to 114.
		MemStrings[338] = new _stStringValue( "Tipo d'attacco", 30 );
		MemStrings[339] = new _stStringValue( "Tipo di difesa", 30 );
		MemStrings[340] = new _stStringValue( "Tipo di supporto", 30 );
		MemStrings[341] = new _stStringValue( "Tipo di equilibrio", 30 );
		// Slot 342 holds five rows in one string: "Livello max", ATT, DIF, HP and Resistenza,
		// separated by four newlines.
		MemStrings[342] = new _stStringValue( "Livello max\nATT\nDIF\nHP\nResistenza", 26 );
		MemStrings[343] = new _stStringValue( "Attivo", 22 );
		MemStrings[344] = new _stStringValue( "Passivo", 22 );
		// Stage titles include their chapter-stage number at the front as plain text. The slot
		// order 359–372 follows the chapter order.
		MemStrings[345] = new _stStringValue( "% aumento", 24 );
		// Slot 346 holds the word alone at 24, while slot 345 just before it begins with a percent
		// sign. Slot 1526 repeats the text of slot 345 at 28.
		MemStrings[346] = new _stStringValue( "Aumento", 24 );
		// Slots 347 and 348 are two explanations of a random assignment, at 24 and 26.
		MemStrings[347] = new _stStringValue( "Un'ulteriore statistica sarà assegnata casualmente.", 24 );
		MemStrings[348] = new _stStringValue( "1 delle opzioni corrispondenti sarà assegnata casualmente.", 26 );
		// Slots 349 to 353 name five skill-book categories at 32 in the order ATT, DIF, recovery,
		// resistance, curse. Slots 734 to 738 use the same names at 34 but swap the last two. Code
		// that read both blocks with one shared offset would pair curse with resistance.
		MemStrings[349] = new _stStringValue( "ATT", 32 );
		MemStrings[350] = new _stStringValue( "DIF", 32 );
		MemStrings[351] = new _stStringValue( "Recupero", 32 );
		MemStrings[352] = new _stStringValue( "Resistenza", 32 );
		MemStrings[353] = new _stStringValue( "Maledizione", 32 );
		// Slots 354 to 356 are the three equipment categories at 32, in the order weapon, armor,
		// accessory.
		MemStrings[354] = new _stStringValue( "Arma", 32 );
		MemStrings[355] = new _stStringValue( "Armatura", 32 );
		MemStrings[356] = new _stStringValue( "Accessorio", 32 );
		// Slots 357 and 358 are two rank titles at 32.
		MemStrings[357] = new _stStringValue( "Avventuriero", 32 );
		MemStrings[358] = new _stStringValue( "Avventuriero apprendista", 32 );
		// Each chapter has seven stages, so stage 1-1 is at slot 359 and stage 2-1 at slot 366,
		// seven slots later. Stage c-s sits at 359 + 7 × (c − 1) + (s − 1); for stage 2-7 that
		// gives 359 + 7 + 6 = 372.
		MemStrings[359] = new _stStringValue( "1-1 Sentiero dell'antica foresta", 32 );
		MemStrings[360] = new _stStringValue( "1-2 Covo dei banditi", 32 );
		MemStrings[361] = new _stStringValue( "1-3 Ingresso posteriore di Clairhenna", 32 );
		MemStrings[362] = new _stStringValue( "1-4 Chiesa di Clairhenna", 32 );
		MemStrings[363] = new _stStringValue( "1-5 Spora", 32 );
		MemStrings[364] = new _stStringValue( "1-6 Isola di Valletta", 32 );
		MemStrings[365] = new _stStringValue( "1-7 Lamasseria della morte", 32 );
		MemStrings[366] = new _stStringValue( "2-1 Mare di Hvergelmir", 32 );
		MemStrings[367] = new _stStringValue( "2-2 Jötunheimr", 32 );
		MemStrings[368] = new _stStringValue( "2-3 Gigante della montagna", 32 );
		MemStrings[369] = new _stStringValue( "2-4 Fortezza di Utgard", 32 );
		MemStrings[370] = new _stStringValue( "2-5 Gnipahellir", 32 );
		MemStrings[371] = new _stStringValue( "2-6 Baia dell'inferno", 32 );
		MemStrings[372] = new _stStringValue( "2-7 Hvergelmir", 32 );
		MemStrings[373] = new _stStringValue("Materiale per la crescita", 32);
		// Spaces inside the brackets, as in "MemStrings[ 388 ]", are formatting only. The slot
		// index is the same as without them.
		MemStrings[ 374 ] = new _stStringValue("Codice alleati", 42);
		// Slots 374 to 376 are three collection titles at 42. Slots 377 to 379 are the matching
		// category labels at 38, in the same order.
		MemStrings[ 375 ] = new _stStringValue("Codice oggetti", 42);
		MemStrings[ 376 ] = new _stStringValue("Codice libri abilità", 42);
		MemStrings[ 377 ] = new _stStringValue("Alleato", 38);
		MemStrings[ 378 ] = new _stStringValue("Armamento", 38);
		MemStrings[ 379 ] = new _stStringValue("Libro abilità", 38);
		// Slot 380 is at 28 and slot 381 at 35. No other slot uses size 35.
		MemStrings[ 380 ] = new _stStringValue("Potenzia abilità", 28);
		MemStrings[ 381 ] = new _stStringValue("Speciale", 35);
		// Slot 382 runs over three lines. After [FF7D42] no tag switches back, so the rest of the
		// text, including the third line, stays under that highlight tag.
		MemStrings[ 382 ] = new _stStringValue( "[FFF5E6]Hai completato l'ultima missione\ndel capitolo. Ti verrà assegnata una [FF7D42]missione speciale quando\nricevi la ricompensa.", 32 );
		// Slot 383 is the mail label at 32. The same word is stored at slot 508 at 22 and at slot
		// 632 at 38.
		MemStrings[ 383 ] = new _stStringValue( "Posta", 32 );
		MemStrings[ 384 ] = new _stStringValue( "Livello max alleato", 28 );
		// Slots 385 and 387 explain evolution and awakening on one line at 28. Slots 389 to 391
		// break their sentence after the opening clause with an embedded newline.
		MemStrings[385] = new _stStringValue("Con l'evoluzione, ottieni un alleato di grado superiore.", 28);
		// Slot 386 is sized 34, while its sibling title at slot 388 is 28.
		MemStrings[ 386 ] = new _stStringValue("Evoluzione alleato", 34);
		MemStrings[387] = new _stStringValue("Con il risveglio, ottieni un alleato di grado superiore.", 28);
		MemStrings[ 388 ] = new _stStringValue("Risveglio alleato", 28);
		MemStrings[389] = new _stStringValue("Con la crescita,\nottieni un alleato di grado superiore.", 28);
		MemStrings[390] = new _stStringValue("Con la combinazione,\nottieni un alleato casuale dello stesso grado.", 28);
		MemStrings[391] = new _stStringValue("Quando trascendi,\nil livello massimo dell'alleato aumenta.", 28);
		// Slots 392 to 395 are four growth tabs at 34, and slots 396 to 399 repeat them at 26.
		// Slots 67 to 70 hold a third copy at 24.
		MemStrings[392] = new _stStringValue("Potenzia", 34);
		MemStrings[393] = new _stStringValue("Evolvi & Risveglia", 34);
		MemStrings[394] = new _stStringValue("Combina", 34);
		MemStrings[395] = new _stStringValue("Trascendi", 34);
		MemStrings[396] = new _stStringValue("Potenzia", 26);
		MemStrings[397] = new _stStringValue("Evolvi\nRisveglia", 26);
		MemStrings[398] = new _stStringValue("Combina", 26);
		MemStrings[399] = new _stStringValue("Trascendi", 26);
		// Slot 400 is a title at 36.
		MemStrings[400] = new _stStringValue("Arena", 36);
		// Slot 401 is at 24 and slot 402 at 40. Slot 402 holds the same word at the same size as
		// slot 333, yet the two stay separate.
		MemStrings[401] = new _stStringValue("La mia posizione", 24);
		MemStrings[402] = new _stStringValue("Posizione", 40);
		// Slot 403 stacks two words with an embedded newline. It matches slot 452 word for word at
		// the same size, 24.
		MemStrings[403] = new _stStringValue("Alleato\ndifensivo", 24);
		MemStrings[404] = new _stStringValue("Attacco", 30);
		// The number uses Italian thousands separators (periods), as stored.
		MemStrings[405] = new _stStringValue("Difesa", 30);
		MemStrings[406] = new _stStringValue("Equilibrio", 30);
		// Slot 407 is an action at 48. Slot 408 is a remaining-count label at 26, stored again at
		// slot 454. Slot 489 writes the same word with a space and a colon after it.
		MemStrings[407] = new _stStringValue("Sfida avversario", 48);
		MemStrings[408] = new _stStringValue("Residui", 26);
		MemStrings[409] = new _stStringValue("Possibilità successiva", 28);
		// Slots 424–436 are consecutive pieces of one rules text. Most end in "\n" or "\n\n" so
		// that joining them in order yields separate lines and paragraph gaps. Slots 429 and 436
		// end without a newline, so whatever follows them continues on the same line.
		MemStrings[410] = new _stStringValue("Aggiorna", 28);
		// Each rule line opens with its own color tag. A line stays correctly colored even if a
		// caller shows it alone.
		MemStrings[411] = new _stStringValue("Classifiche", 28);
		// Slots 411 to 414 are tabs and actions at 28, except slot 413 at 24.
		MemStrings[412] = new _stStringValue("Log battaglia", 28);
		MemStrings[413] = new _stStringValue("Modifica formazione", 24);
		MemStrings[414] = new _stStringValue("Battaglia", 28);
		// This rule has no trailing "\n", so if callers join 429 and 430 directly the two rules
		// share a line.
		MemStrings[415] = new _stStringValue("Posizione", 28);
		// Slot 416 is the reset-time action at 28. Slot 478 holds the same words at the same size.
		MemStrings[416] = new _stStringValue("Azzera tempo", 28);
		// Slot 417 is at 34, larger than slot 418 after it at 28.
		MemStrings[417] = new _stStringValue("Posizione", 34);
		// The double "\n\n" leaves a blank line before the heading in slot 433.
		MemStrings[418] = new _stStringValue("Posizione:", 28);
		// Slot 419 is at 34, matching slot 417 rather than the 28 of slot 418 between them.
		MemStrings[419] = new _stStringValue("Almeno posizione 1.000.000", 34);
		// Slot 420 is the rules title at 40, and slots 421 to 423 are ranking labels at 27.
		MemStrings[420] = new _stStringValue("Regole Arena", 40);
		MemStrings[421] = new _stStringValue("Miglior classifica assoluta", 27);
		MemStrings[422] = new _stStringValue("Classifica attuale", 27);
		MemStrings[423] = new _stStringValue("Se mantieni la tua posizione, riceverai una ricompensa.", 27);
		// All thirteen rule pieces from slot 424 to slot 436 share size 20. The headings at 424
		// and 433 use [FFD2AF] and every numbered rule uses [B2744C], so headings and rules differ
		// only by their tag.
		MemStrings[424] = new _stStringValue("[FFD2AF]Regole di battaglia base\n\n", 20);
		// Each rule number is written into the text. If pieces were shown in a different order,
		// the printed numbers would no longer run 1, 2, 3 down the screen.
		MemStrings[425] = new _stStringValue("[B2744C]1. Puoi combattere gratuitamente 5 volte al giorno e i conteggi vengono azzerati tutti i giorni a mezzanotte (GMT+9).\n", 20);
		MemStrings[426] = new _stStringValue("[B2744C]2. Una volta terminata la battaglia, l'utente che ha attaccato subirà un recupero di 10 minuti.\n", 20);
		MemStrings[427] = new _stStringValue("[B2744C]3. L'Arena prevede la modalità Battaglia automatica. Le abilità non possono essere usate manualmente.\n", 20);
		MemStrings[428] = new _stStringValue("[B2744C]4. Dopo aver vinto, le classifiche verranno cambiate se il tuo avversario aveva una posizione superiore.\n", 20);
		MemStrings[429] = new _stStringValue("[B2744C]5. Se il tempo di battaglia viene superato, sarà conteggiato un attacco mancato.", 20);
		MemStrings[430] = new _stStringValue("[B2744C]6. Non ti scontrerai contro utenti in battaglia.\n", 20);
		MemStrings[431] = new _stStringValue("[B2744C]7. I calcoli della classifica vengono effettuati ogni giorno a mezzanotte e le ricompense sono inviate alla tua casella di posta.\n", 20);
		MemStrings[432] = new _stStringValue("[B2744C]8. Non puoi entrare nell'Arena da mezzanotte all'1:00.\n\n", 20);
		// Slot 433 ends with a single newline, unlike the double newline of slot 424. Its first
		// rule therefore follows on the very next line, with no blank line between.
		MemStrings[433] = new _stStringValue("[FFD2AF]Ricompense per le migliori posizioni assolute\n", 20);
		MemStrings[434] = new _stStringValue("[B2744C]1. Se segni un nuovo record migliore, ti verrà assegnata una gemma come ricompensa.\n", 20);
		MemStrings[435] = new _stStringValue("[B2744C]2. Le ricompense variano a seconda della modalità in cui superi il record e ricevi almeno 1 gemma.\n", 20);
		MemStrings[436] = new _stStringValue("[B2744C]3. Le ricompense per le migliori posizioni assolute vengono inviate alla tua casella di posta.", 20);
		// Slots 437 and 438 are titles at 40. Slot 438 repeats the label of slot 412 at a larger
		// size.
		MemStrings[437] = new _stStringValue("Classifica Arena", 40);
		MemStrings[438] = new _stStringValue("Log battaglia", 40);
		// Slots 439 to 443 are five labels at 24.
		MemStrings[439] = new _stStringValue("ESP", 24);
		MemStrings[440] = new _stStringValue("Potenzia", 24);
		MemStrings[441] = new _stStringValue("ATT", 24);
		MemStrings[442] = new _stStringValue("DIF", 24);
		MemStrings[443] = new _stStringValue("HP", 24);
		MemStrings[444] = new _stStringValue("Potenzia", 48);
		// A run of empty slots (459–472) reserves indices so later entries keep their numbers.
		MemStrings[445] = new _stStringValue("Evolvi", 48);
		MemStrings[446] = new _stStringValue("Risveglio", 48);
		MemStrings[447] = new _stStringValue("Combina", 48);
		MemStrings[448] = new _stStringValue("Trascendi", 48);
		// Slot 449 repeats the growth title of slot 61 at the same size 36, and slot 450 is the
		// siege title at 36.
		MemStrings[449] = new _stStringValue("Cresci alleato", 36);
		MemStrings[450] = new _stStringValue("Assedio", 36);
		// Slot 451 is at 34. Slot 452 after it repeats slot 403.
		MemStrings[451] = new _stStringValue("Disponi difesa", 34);
		MemStrings[452] = new _stStringValue("Alleato\ndifensivo", 24);
		// Slot 453 is an opponent title at 48. Slots 1527 and 1550 hold the same words at 36.
		MemStrings[453] = new _stStringValue("Avversario Assedio", 48);
		MemStrings[454] = new _stStringValue("Residui", 26);
		// Slot 455 writes the one-grade reduction into its text at size 20.
		MemStrings[455] = new _stStringValue("Dopo una sconfitta in battaglia, i buff assedio accumulati saranno ridotti di 1 grado.", 20);
		// Slot 456 is a search action at 30. Slot 1549 holds the same words at 34.
		MemStrings[456] = new _stStringValue("Trova avversario", 30);
		// Slot 457 is empty at 22, and slot 458 follows at 22. The same gold label appears at slot
		// 1551 at 32.
		MemStrings[457] = new _stStringValue(string.Empty, 22);
		MemStrings[458] = new _stStringValue("Oro disponibile", 22);
		// Slots 459 and 460 are empty at 32 and 40, while slots 461 to 472 are empty at 20. Each
		// empty slot still carries its own size.
		MemStrings[459] = new _stStringValue( string.Empty, 32 );
		MemStrings[460] = new _stStringValue( string.Empty, 40 );
		MemStrings[461] = new _stStringValue( string.Empty, 20 );
		MemStrings[462] = new _stStringValue( string.Empty, 20 );
		MemStrings[463] = new _stStringValue( string.Empty, 20 );
		MemStrings[464] = new _stStringValue( string.Empty, 20 );
		MemStrings[465] = new _stStringValue( string.Empty, 20 );
		// Slots 480–484 pair the same weekday lists in two styles. A leading highlight color marks
		// the active set, and a grey tag marks the inactive one. The caller chooses a slot by
		// which set applies.
		MemStrings[466] = new _stStringValue( string.Empty, 20 );
		MemStrings[467] = new _stStringValue( string.Empty, 20 );
		MemStrings[468] = new _stStringValue( string.Empty, 20 );
		MemStrings[469] = new _stStringValue( string.Empty, 20 );
		MemStrings[470] = new _stStringValue( string.Empty, 20 );
		// Text containing "★" relies on the font having that glyph.
		MemStrings[471] = new _stStringValue( string.Empty, 20 );
		MemStrings[472] = new _stStringValue( string.Empty, 20 );
		// Slots 473 and 474 hold the same log label at 40 and 28.
		MemStrings[473] = new _stStringValue("Log Assedio", 40);
		MemStrings[474] = new _stStringValue("Log Assedio", 28);
		MemStrings[475] = new _stStringValue("Modifica formazione", 28);
		// Slots 475 to 478 are four actions at 28.
		MemStrings[476] = new _stStringValue("Raid", 28);
		MemStrings[477] = new _stStringValue("Cerca", 28);
		MemStrings[478] = new _stStringValue("Azzera tempo", 28);
		MemStrings[479] = new _stStringValue("Info Assedio", 40);
		// Slots 480 and 483 list the same four days, and slots 482 and 484 list the other four.
		// Slot 481 sits between them with an unrelated count word at the same size, 36.
		MemStrings[480] = new _stStringValue("[C5814A]Puoi entrare di [FFDA78]lun, mer, ven, dom.", 36);
		MemStrings[481] = new _stStringValue("Volta/e", 36);
		MemStrings[482] = new _stStringValue("[808080]Puoi entrare di mar, gio, sab, dom.", 36);
		MemStrings[483] = new _stStringValue("[808080]Puoi entrare di lun, mer, ven, dom.", 36);
		MemStrings[484] = new _stStringValue("[C5814A]Puoi entrare di [FFDA78]mar, gio, sab, dom.", 36);
		// Slots 499–505 are short fragments and color tags. The caller strings them together
		// around numbers, so the spaces and parentheses inside them must stay.
		MemStrings[485] = new _stStringValue("Puoi ottenere Hildi ★1-4.", 28);
		// Slot 486 writes its star range as a glyph and "1-4" at 28, matching slot 485.
		MemStrings[486] = new _stStringValue("Puoi ottenere strumenti di potenziamento armamento ★1-4.", 28);
		// Contains only a color tag and no visible text. It sets the color for the value appended
		// after it.
		MemStrings[487] = new _stStringValue("Foresta di Dowgarf", 36);
		// Slots 487 and 488 are two location names at 36.
		MemStrings[488] = new _stStringValue("Oasi Molina", 36);
		MemStrings[489] = new _stStringValue("Residui :", 28);
		// Opens a parenthesis in a new color. Slot 505 closes it after the caller inserts a grade
		// number.
		MemStrings[490] = new _stStringValue("Dungeon giornaliero", 36);
		// Slot 491 writes the midnight reset into its text at 30.
		MemStrings[491] = new _stStringValue("Il dungeon giornaliero sarà azzerato ogni giorno a mezzanotte.", 30);
		MemStrings[492] = new _stStringValue("Seleziona difficoltà", 36);
		// Slot 493 ends with a dash and no space, so a difficulty name appended directly touches
		// the dash.
		MemStrings[493] = new _stStringValue("Difficoltà -", 34);
		MemStrings[494] = new _stStringValue("Bloccato", 34);
        // Slots 495 to 498 are four progress messages at 28. Slot 497 repeats the wording of slots
        // 589 and 1373, which use different sizes.
        MemStrings[495] = new _stStringValue("Connessine al server.", 28);
        MemStrings[496] = new _stStringValue("Preparazioni in corso.", 28);
        MemStrings[497] = new _stStringValue("Tocca lo schermo", 28);
        MemStrings[498] = new _stStringValue("Accesso in corso.", 28);
        // Slots 499 and 500 are empty, at 28 and 26, at the start of the fragment run.
        MemStrings[499] = new _stStringValue( string.Empty, 28 );
        MemStrings[500] = new _stStringValue( string.Empty, 26);
        // Slots 515–517 build "(current/max)" around two numbers the caller inserts: the open
        // label, "/", and ")".
        MemStrings[501] = new _stStringValue( "[FFB563]", 26);
        // Joined in order, with 10 after slot 501 and 3 after slot 504, these pieces read
        // "[FFB563]10% [B2744C]aumento[7FBF55] (3grado)". Slot 505 starts with no space, so any
        // space before "grado" has to come from the caller.
        MemStrings[502] = new _stStringValue( "% ", 26);
        MemStrings[503] = new _stStringValue( "[B2744C]aumento", 26 );
        MemStrings[504] = new _stStringValue( "[7FBF55] (", 26 );
        MemStrings[505] = new _stStringValue( "grado)", 26 );
        // Long story text with embedded "\n" breaks. The line breaks are placed for the display
        // width at size 32, so rewording may need the breaks moved.
        MemStrings[506] = new _stStringValue( "Possibilità successiva", 28);
        // Slot 507 is a channel label at 36, and slots 508 and 509 are small labels at 22 and 18.
        MemStrings[507] = new _stStringValue("Canale", 36);
        MemStrings[508] = new _stStringValue("Posta", 22);
        MemStrings[509] = new _stStringValue("Presenza", 18);
        // Slots 510 to 512 are three stat labels at 26. Slots 654 and 655, and slots 680 and 681,
        // hold related words at 32 and 30.
        MemStrings[510] = new _stStringValue("ATT", 26);
        MemStrings[511] = new _stStringValue("DIF", 26);
        MemStrings[512] = new _stStringValue("Tenuta", 26);
        MemStrings[513] = new _stStringValue("Passivo", 22);
        // Slot 514 is a title at 40, the same size as slot 518.
        MemStrings[514] = new _stStringValue("Impiega arma di difesa", 40);
        // With two numbers, slot 515, 2, slot 516, 5 and slot 517 read "Impiega conteggio (2/5)".
        // Slot 515 stops right at the opening parenthesis, so the first number touches it.
        MemStrings[515] = new _stStringValue("Impiega conteggio (", 30);
        MemStrings[516] = new _stStringValue("/", 30);
        MemStrings[517] = new _stStringValue(")", 30);
        MemStrings[518] = new _stStringValue("Impiega arma d'assedio", 40);
        MemStrings[519] = new _stStringValue("Completa", 28);
        // Slot 520 contains five newlines and so shows six lines. Slot 521 shows four lines and
        // slot 522 three. Every break is part of the stored text.
        MemStrings[520] = new _stStringValue( "Dopo il tramonto degli dei... sopravvissero solo un dio e una dea.\nI due ricrearono il mondo devastato e diedero nuova vita a Yggdrasil.\nPortarono alla luce quattro successori: il primo, Panter,\nil secondo, Nakun, il terzo, Derotuss, e il quarto, Talaras...\nMentre costruivano il tempio di Hellesylt in memoria di tutte le vittime sacrificate in guerra,\nosservavano il nuovo mondo prendere forma...", 32 );
        MemStrings[521] = new _stStringValue( "Un giorno Derotuss, accecato dal desiderio di diventare l'unico dio della creazione,\nfece un errore. Uccidendo i suoi genitori, si ritrovò a dover affrontare i suoi tre fratelli.\nDistrutto il tempio di Hellesylt, i tre fratelli confinarono Derotouss sulla luna.\nNella lotta esaurirono tutti i loro poteri, i tre entrarono in un sonno eterno...", 32 );
        MemStrings[522] = new _stStringValue( "Da allora sembra che il mistico potere della luce lunare abbia conferito\nagli umani la capacità di percepire la presenza del mana.\nE con il passare dei secoli...", 32 );
        // Slot 523 is a one-line title between the story paragraphs, at the same size 32.
        MemStrings[523] = new _stStringValue( "Primo episodio: Mela di Idun", 32 );
        // Slot 524 shows six lines and slot 525 five, each break written into the text.
        MemStrings[524] = new _stStringValue( "Città di Sella, luogo piccolo e isolato nel pacifico regno di Derin...\nIn questa città viveva un giovane ragazzo di nome Cloud che sognava di diventare\nil cavaliere del regno. Era sempre accompagnato dal suo amico Erega.\nSull'altare della città di Sella era stato appoggiato un frutto sacro,\nche si diceva proteggesse la città grazie ai suoi poteri divini.\nQuel frutto non veniva toccato già da molto tempo prima della nascita dei due ragazzi.", 32 );
        // The color tag sets the whole line's color. The same pattern holds for the error line in
        // the next slot.
        MemStrings[525] = new _stStringValue( "Un giorno Erega, sconfortato a causa della sua incapacità usare le arti magiche,\nlesse le seguenti parole immortalate in un libro di magia: ‘Colui che mangerà la mela diventerà potente.’\nIncapace di controllare la sua sete di potere, divorò il frutto. Ma un frutto tanto divino,\ncapace di donare una potente magia agli dei, si rivelò troppo per lui.\nTravolto dal turbine magico del frutto, Erega svanì dopo aver ridotto la città in cenere...", 32 );
        // Slots 526 to 528 are three patch progress messages at 26, each ending in a period.
        MemStrings[526] = new _stStringValue( "Estrazione dei file.",26 );
		// Slots 541–553 list every type and type combination as separate slots. The caller picks
		// one slot per combination rather than joining names.
		MemStrings[527] = new _stStringValue( "Ricezione dei file estratti.",26 );
		MemStrings[528] = new _stStringValue( "Patch completo.",26 );
		// Slot 529 is a title at 36, with its body and button at slots 530 and 531 at 30.
		MemStrings[529] = new _stStringValue( "Avvertenza", 36 );
		MemStrings[530] = new _stStringValue( "[FFF5E6]Puoi selezionare solo un'abilità dalla stessa categoria.", 30 );
		MemStrings[531] = new _stStringValue( "[FFF5E6]OK.", 30 );
		// Slot 532 is an uppercase label at 24. Slots 533 to 535 are loading messages for
		// particular destinations, at the same size.
		MemStrings[532] = new _stStringValue( "CARICAMENTO", 24 );
		MemStrings[533] = new _stStringValue( "Entrando nella fortezza.", 24 );
		MemStrings[534] = new _stStringValue( "Andando alla Lobby.", 24 );
		MemStrings[535] = new _stStringValue( "Entrando nel dungeon.", 24 );
		MemStrings[536] = new _stStringValue( "[FFF5E6]Ricompensa obiettivo ricevuta.", 30 );
		// Slot 537 is at 36 and slot 538 at 30.
		MemStrings[537] = new _stStringValue( "Ottenuto armamento", 36 );
		MemStrings[538] = new _stStringValue( "Ottenuto soldato", 30 );
		// Slots 539 and 540 open with two different tags, one for each outcome, at size 24.
		MemStrings[539] = new _stStringValue( "[B5FF62]Tutti gli alleati possono essere impiegati.", 24 );
		MemStrings[540] = new _stStringValue( "[FF3917]Non è possibile impiegarlo.", 24 );
		// The list holds four single types at slots 541 to 544, six two-type combinations at slots
		// 545 to 550, and three-type combinations at slots 551 to 553.
		MemStrings[541] = new _stStringValue( "[FFF5E6]Tipo di attacco", 24 );
		MemStrings[542] = new _stStringValue( "[FFF5E6]Tipo di difesa", 24 );
		MemStrings[543] = new _stStringValue( "[FFF5E6]Tipo di equilibrio", 24 );
		MemStrings[544] = new _stStringValue( "[FFF5E6]Tipo di supporto", 24 );
		MemStrings[545] = new _stStringValue( "[FFF5E6]Tipo di attacco, tipo di difesa", 24 );
		MemStrings[546] = new _stStringValue( "[FFF5E6]Tipo di attacco, tipo di equilibrio", 24 );
		MemStrings[547] = new _stStringValue( "[FFF5E6]Tipo di attacco, tipo di supporto", 24 );
		MemStrings[548] = new _stStringValue( "[FFF5E6]Tipo di difesa, tipo di equilibrio", 24 );
		MemStrings[549] = new _stStringValue( "[FFF5E6]Tipo di difesa, tipo di supporto", 24 );
		// Size 21 is smaller than its neighbours so this longer sentence fits the same space.
		MemStrings[550] = new _stStringValue( "[FFF5E6]Tipo di equilibrio, tipo di supporto", 24 );
		MemStrings[551] = new _stStringValue( "[FFF5E6]Tipo di attacco, tipo di difesa, tipo di equilibrio", 24 );
		MemStrings[552] = new _stStringValue( "[FFF5E6]Tipo di attacco, tipo di difesa, tipo di supporto", 24 );
		MemStrings[553] = new _stStringValue( "[FFF5E6]Tipo di difesa, tipo di equilibrio, tipo di supporto", 24 );
		// Slots 554 to 556 are short stat labels at 22.
		MemStrings[554] = new _stStringValue( "ATT, DIF", 22 );
		MemStrings[555] = new _stStringValue( "Tasso di precisione", 22 );
		MemStrings[556] = new _stStringValue( "Resistenza stato", 22 );
		// Slots 557 to 559 are three labels at 30, 31 and 32, one size apart.
		MemStrings[557] = new _stStringValue( "ESP", 30 );
		MemStrings[558] = new _stStringValue( "ATT", 31 );
		MemStrings[559] = new _stStringValue( "DIF", 32 );
		// Slot 560 is at 19, while slots 561 to 563 use 20. Each is a one-line message.
		MemStrings[560] = new _stStringValue( "Nessun alleato con debuff.", 19 );
		MemStrings[561] = new _stStringValue( "Nessun alleato da guarire.", 20 );
		MemStrings[562] = new _stStringValue( "Nessun alleato da risorgere.", 20 );
		MemStrings[563] = new _stStringValue( "Nessun nemico con buff.", 20 );
		// Slots 564 and 565 are at 21, and slot 565 breaks its sentence after "avanzerà".
		MemStrings[564] = new _stStringValue( "Puoi combattere a doppia velocità dopo un superamento a 3 stelle.", 21 );
		MemStrings[565] = new _stStringValue( "La battaglia avanzerà\nautomaticamente.", 21 );
		// Slot 566 is an instruction at 40.
		MemStrings[566] = new _stStringValue( "Tocca le icone per avanzare durante la battaglia.", 40 );
		// Slots 567 to 569 are result labels at 24. Slots 1388 and 1389 repeat two of them at 25.
		MemStrings[567] = new _stStringValue( "Tempo di battaglia", 24 );
		MemStrings[568] = new _stStringValue( "Totale ESP ottenuta", 24 );
		MemStrings[569] = new _stStringValue( "Totale oro ottenuto", 24 );
		// Slots 570 to 577 form four title and description pairs, every title at 32 and every
		// description at 18. Three of the descriptions use a newline to fit on two lines.
		MemStrings[570] = new _stStringValue( "Cresci alleato", 32 );
		MemStrings[571] = new _stStringValue( "Usa gli alleati per\nfar crescere un altro alleato.", 18 );
		// Slots 586–588 describe the three auto-battle modes in the order of slots 1298–1300.
		MemStrings[572] = new _stStringValue( "Fortifica armamento", 32 );
		MemStrings[573] = new _stStringValue( "Potenzia e promuovi\nil tuo armamento.", 18 );
		MemStrings[574] = new _stStringValue( "Potenzia formazione", 32 );
		MemStrings[575] = new _stStringValue( "Usa l'oro per potenziare\nle formazioni.", 18 );
		MemStrings[576] = new _stStringValue( "Recluta alleati", 32 );
		MemStrings[577] = new _stStringValue( "Recluta nuovi alleati.", 18 );
		// Repeats the slot-7 hint text at a different size for a second screen.
		MemStrings[578] = new _stStringValue( "Ancora", 28 );
		// Unlike slot 8, this text does not switch back to the base color before the period, so
		// the period keeps the highlight color.
		MemStrings[579] = new _stStringValue( "Lobby", 28 );
		// Slots 579 to 585 are destination labels at 28. Slots 581 and 582 break two-word names
		// over two lines.
		MemStrings[580] = new _stStringValue( "Arena", 28 );
		MemStrings[581] = new _stStringValue( "Torre\ndel destino", 28 );
		MemStrings[582] = new _stStringValue( "Dungeon\ngiornaliero", 28 );
		// Identical to slot 596. Both are kept so each caller's index stays valid.
		MemStrings[583] = new _stStringValue( "Avanti", 28 );
		MemStrings[584] = new _stStringValue( "Squadra", 28 );
		MemStrings[585] = new _stStringValue( "Territorio", 28 );
		MemStrings[586] = new _stStringValue( "Usa sia gli attacchi normali che le abilità.", 25 );
		MemStrings[587] = new _stStringValue( "Usa principalmente gli attacchi normali.", 25 );
		MemStrings[588] = new _stStringValue( "Usa pricipalmente le abilità.", 25 );
		// Slot 589 repeats the tap prompt of slot 497, at 32.
		MemStrings[589] = new _stStringValue( "Tocca lo schermo", 32 );
		// Slot 590 is the team label at 22, and slot 591 is the growth title at 32.
		MemStrings[590] = new _stStringValue( "Squadra", 22 );
		MemStrings[591] = new _stStringValue( "Cresci alleato", 32 );
		MemStrings[592] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]alleato da potenziare[FFF5E6].", 34 );
		MemStrings[593] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale per il potenziamento.", 34 );
		MemStrings[594] = new _stStringValue( "[FFF5E6]Slot per l'[FF7D42]armamento da promuovere[FFF5E6].", 34 );
		MemStrings[595] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale da promuovere.", 34 );
		MemStrings[596] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale da combinare[FFF5E6].", 34 );
		MemStrings[597] = new _stStringValue( "[FFF5E6]Slot per il [FF7D42]materiale da combinare[FFF5E6].", 34 );
		// Slots 598 and 599 both hold the same word at 25.
		MemStrings[598] = new _stStringValue( "Fortifica", 25 );
		MemStrings[599] = new _stStringValue( "Fortifica", 25 );
		// Slots 600 and 601 are two titles at 36.
		MemStrings[600] = new _stStringValue( "Fortezza", 36 );
		MemStrings[601] = new _stStringValue( "Dungeon giornaliero", 36 );
		// Slots 602 to 604 are labels at 30, 30 and 22.
		MemStrings[602] = new _stStringValue( "Codice", 30 );
		MemStrings[603] = new _stStringValue( "Obiettivi", 30 );
		MemStrings[604] = new _stStringValue( "Amici", 22 );
		// Suffixes with a trailing space so that consecutive units ("1g 2h") stay separated when
		// joined.
		MemStrings[605] = new _stStringValue( "Arena", 36 );
		MemStrings[606] = new _stStringValue( "Negozio", 30 );
		MemStrings[607] = new _stStringValue( "Dungeon", 40 );
		MemStrings[608] = new _stStringValue( "Torre del destino", 36 );
		MemStrings[609] = new _stStringValue( "Squadra", 30 );
		MemStrings[610] = new _stStringValue( "Cresci alleato", 30 );
		// Slot 611 is a grade label at 24. Slot 640 holds it again at 24.
		MemStrings[611] = new _stStringValue( "Grado", 24 );
		// The leading space separates an appended count from the unit. Slot 630 holds the same
		// unit without the space for callers that add their own.
		MemStrings[612] = new _stStringValue( "Obiettivi", 38 );
		// Slot 613 is a collect-all button at 28. Slot 637 is a second copy.
		MemStrings[613] = new _stStringValue( "Ricevi tutto", 28 );
		// Slots 614 to 617 are four tabs at 38, the size of slot 612.
		MemStrings[614] = new _stStringValue( "Battaglia", 38 );
		MemStrings[615] = new _stStringValue( "Alleato", 38 );
		MemStrings[616] = new _stStringValue( "Oggetti", 38 );
		MemStrings[617] = new _stStringValue( "Social", 38 );
		MemStrings[618] = new _stStringValue( "Ricevi", 28 );
		// Here the day and hour letters use 30 and the minute and second letters use 25. A span
		// such as "1g 2h 3m " is drawn at two sizes if each piece keeps its own slot size.
		MemStrings[619] = new _stStringValue( "g ", 30 );
		MemStrings[620] = new _stStringValue( "h ", 30 );
		MemStrings[621] = new _stStringValue( "m ", 25 );
		MemStrings[622] = new _stStringValue( "s ", 25 );
		// Slot 623 holds a complete phrase with the digit 1 already in it, at 30.
		MemStrings[623] = new _stStringValue( "Meno di 1 h", 30 );
		MemStrings[624] = new _stStringValue( "Deposito", 22 );
		MemStrings[625] = new _stStringValue( "ricevuto.", 28 );
		// Slots 626 to 629 each begin with a space, so 500 followed by slot 627 reads "500 Oro".
		MemStrings[626] = new _stStringValue( " pc", 28 );
		MemStrings[627] = new _stStringValue( " Oro", 28 );
		MemStrings[628] = new _stStringValue( " Punti", 28 );
		MemStrings[629] = new _stStringValue( " Carati", 28 );
		MemStrings[630] = new _stStringValue( "pc", 28 );
		MemStrings[631] = new _stStringValue( "Ricevi", 28 );
		// Slots 632 to 636 are five tabs at 38.
		MemStrings[632] = new _stStringValue( "Posta", 38 );
		MemStrings[633] = new _stStringValue( "Merci", 38 );
		MemStrings[634] = new _stStringValue( "Invoca", 38 );
		MemStrings[635] = new _stStringValue( "Chiave", 38 );
		MemStrings[636] = new _stStringValue( "Punto onore", 38 );
		MemStrings[637] = new _stStringValue( "Ricevi tutto", 28 );
		// Short button labels at size 16 for a compact panel. Slots 645 and 651 are empty and keep
		// their positions.
		MemStrings[638] = new _stStringValue( "Tempo", 32 );
		MemStrings[639] = new _stStringValue( "OK", 32 );
		MemStrings[640] = new _stStringValue( "Grado", 24 );
		// Slots 641 to 643 are three destination buttons at 30, 31 and 32.
		MemStrings[641] = new _stStringValue( "Lobby", 30 );
		MemStrings[642] = new _stStringValue( "Negozio", 31 );
		MemStrings[643] = new _stStringValue( "Assedio", 32 );
		MemStrings[644] = new _stStringValue( "Info", 16 );
		MemStrings[645] = new _stStringValue( string.Empty, 16 );
		MemStrings[646] = new _stStringValue( "Annulla", 16 );
		MemStrings[647] = new _stStringValue( "Termina ora", 16 );
		// The "\n" pushes whatever the caller appends onto the next line. Slot 663 ends in " - "
		// instead, for same-line use.
		MemStrings[648] = new _stStringValue( "Impiega egida", 16 );
		MemStrings[649] = new _stStringValue( "Forgia", 16 );
		MemStrings[650] = new _stStringValue( "Potenzia", 16 );
		MemStrings[651] = new _stStringValue( string.Empty, 16 );
		// Slot 652 is the max label at 16.
		MemStrings[652] = new _stStringValue( "MAX", 16 );
		// Slot 653 ends with a colon and a space at 26. Slot 685 repeats it at 32 and slot 721 at
		// 26.
		MemStrings[653] = new _stStringValue( "Disponibile in: ", 26 );
		// Slots 654 to 657 are four stat labels at 32.
		MemStrings[654] = new _stStringValue( "DIF", 32 );
		MemStrings[655] = new _stStringValue( "Tenuta", 32 );
		MemStrings[656] = new _stStringValue( "Limite ATT", 32 );
		MemStrings[657] = new _stStringValue( "Limite DIF", 32 );
		// Slot 658 is a label at 32, and slot 689 repeats it.
		MemStrings[658] = new _stStringValue( "Restrizioni promozione", 32 );
		MemStrings[659] = new _stStringValue( "unità", 32 );
		MemStrings[660] = new _stStringValue( "Grado", 32 );
		// Slot 661 stacks two lines with a newline at 26. Slot 691 keeps the same words on one
		// line at 32.
		MemStrings[661] = new _stStringValue( "Forgia\nlibro abilità", 26 );
		MemStrings[662] = new _stStringValue( "3 stelle\n", 32 );
		MemStrings[663] = new _stStringValue( "3 stelle - ", 32 );
		MemStrings[664] = new _stStringValue( "Stella", 32 );
		MemStrings[665] = new _stStringValue( "Forgia armamento raro", 32 );
		// Slots 680–699 largely repeat 654–674 at other sizes for another view, so they are not
		// merged.
		MemStrings[666] = new _stStringValue( "-", 32 );
		MemStrings[667] = new _stStringValue( "In grado di forgiare", 32 );
		// Slots 668 to 671 pair a per-minute rate with a cap for two currencies, all at 32. Slot
		// 722 writes the rate with a lowercase "min".
		MemStrings[668] = new _stStringValue( "Oro/Min", 32 );
		MemStrings[669] = new _stStringValue( "Oro max", 32 );
		MemStrings[670] = new _stStringValue( "Pt. onore/Min", 32 );
		MemStrings[671] = new _stStringValue( "Pt. onore max", 32 );
		MemStrings[672] = new _stStringValue( "Reliquie", 32 );
		MemStrings[673] = new _stStringValue( "Tempo", 32 );
		// Slot 674 begins with a space so that it follows a count.
		MemStrings[674] = new _stStringValue( " Cr. Tesoro", 32 );
		// Slots 675 to 678 are the day, hour, minute and second letters at 24, with no trailing
		// spaces.
		MemStrings[675] = new _stStringValue( "g", 24 );
		MemStrings[676] = new _stStringValue( "h", 24 );
		MemStrings[677] = new _stStringValue( "m", 24 );
		MemStrings[678] = new _stStringValue( "s", 24 );
		MemStrings[679] = new _stStringValue( "Completa", 24 );
		// Slots 680 to 683 repeat slots 654 to 657 at 30.
		MemStrings[680] = new _stStringValue( "DIF", 30 );
		MemStrings[681] = new _stStringValue( "Tenuta", 30 );
		MemStrings[682] = new _stStringValue( "Limite ATT", 30 );
		MemStrings[683] = new _stStringValue( "Limite DIF", 30 );
		MemStrings[684] = new _stStringValue( "unità", 32 );
		MemStrings[685] = new _stStringValue( "Disponibile in: ", 32 );
		// Reward lines start with a space so they follow an inserted amount. The base color tag
		// near the end and the trailing "\n" let several reward lines be stacked by simple
		// concatenation.
		MemStrings[686] = new _stStringValue( "Pt. onore/Min", 32 );
		MemStrings[687] = new _stStringValue( "Pt. onore max", 32 );
		// Slot 688 is a single minute letter inside a run of labels at 32.
		MemStrings[688] = new _stStringValue( "m", 32 );
		MemStrings[689] = new _stStringValue( "Restrizioni promozione", 32 );
		// The leading space and highlight tag let this line follow an amount. The base color tag
		// before the period restores the color.
		MemStrings[690] = new _stStringValue( "Grado", 32 );
		MemStrings[691] = new _stStringValue( "Forgia libro abilità", 32 );
		// Slot 692 leaves out the trailing newline of slot 662, while slot 693 matches slot 663
		// exactly.
		MemStrings[692] = new _stStringValue( "3 stelle", 32 );
		MemStrings[693] = new _stStringValue( "3 stelle - ", 32 );
		MemStrings[694] = new _stStringValue( "Stella", 32 );
		MemStrings[695] = new _stStringValue( "Forgia armamento raro", 32 );
		MemStrings[696] = new _stStringValue( "-", 32 );
		MemStrings[697] = new _stStringValue( "In grado di forgiare", 32 );
		MemStrings[698] = new _stStringValue( "Reliquie", 32 );
		MemStrings[699] = new _stStringValue( "Grado", 32 );
		// Joined after an amount, slot 700 reads, for example, "1200 Ottenuto oro[FFF5E6]."
		// followed by a newline, so the next reward starts on its own line.
		MemStrings[700] = new _stStringValue( " Ottenuto oro[FFF5E6].\n", 30 );
		MemStrings[701] = new _stStringValue( " Ottenuto punti onore[FFF5E6].\n", 30 );
		MemStrings[702] = new _stStringValue( " Ottenuto carati[FFF5E6].\n", 30 );
		MemStrings[703] = new _stStringValue( " Ottenuto ESP[FFF5E6].\n", 30 );
		// Slot 704 wraps its phrase in [FF7D42] and [FFF5E6] and stops at the period with no
		// newline, unlike slots 700 to 703.
		MemStrings[704] = new _stStringValue( " [FF7D42]Ottenuto invocazione/i per un alleato 1-4 stelle[FFF5E6].", 30 );
		// Begins with a space and ends with "\n" so it follows an item name and leaves the next
		// item on a new line.
		MemStrings[705] = new _stStringValue( " [FF7D42]Ottenuto invocazione/i per un armamento 1-4 stelle[FFF5E6].", 30 );
		// Slot 706 is at 28 and slot 707 at 30.
		MemStrings[706] = new _stStringValue( "Ricompensa", 28 );
		MemStrings[707] = new _stStringValue( "OK", 30 );
		MemStrings[708] = new _stStringValue( "Dorothy", 38 );
		// Slot 709 puts its question on a second line with a newline, at 28.
		MemStrings[709] = new _stStringValue( "Hai superato una missione, soldato!\nVuoi dare subito un'occhiata ai risultati?", 28 );
		// Slots 710 to 714 are dialog texts and buttons at 25. Slot 713 is the only one of them
		// with a tag.
		MemStrings[710] = new _stStringValue( "OK", 25 );
		MemStrings[711] = new _stStringValue( "Chiudi", 25 );
		MemStrings[712] = new _stStringValue( "Connessione al server fallita.", 25 );
		MemStrings[713] = new _stStringValue( "[FFF5E6]Si è persa la connessione al server.", 25 );
		MemStrings[714] = new _stStringValue( "OK", 25 );
		// No leading space, unlike the other reward lines, so the caller must supply spacing
		// before it.
		MemStrings[715] = new _stStringValue("Avvertenza", 24);
		// Slots 715 to 718 form a reconnect dialog: a title at 24, a tagged question at 25, and
		// two buttons at 25.
		MemStrings[716] = new _stStringValue("[FFF5E6]Riconnettersi al server?", 25);
		MemStrings[717] = new _stStringValue("Riconnetti", 25);
		MemStrings[718] = new _stStringValue("Annulla", 25);
		// Slot 719 begins with a space and ends with a newline. NAME followed by it reads "NAME
		// ottenuto." and the next entry starts on a new line.
		MemStrings[719] = new _stStringValue(" ottenuto.\n", 30);
		// Slot 720 is empty at 30.
		MemStrings[720] = new _stStringValue(string.Empty, 30);
		MemStrings[721] = new _stStringValue("Disponibile in: ", 26);
		MemStrings[722] = new _stStringValue("Oro/min", 32);
		MemStrings[723] = new _stStringValue("Oro max", 32);
		// Slots 724, 726 and 727 hold single unit letters at 32 among labels.
		MemStrings[724] = new _stStringValue("m", 32);
		// A star glyph followed by "\n". The caller puts the star count before it and the next
		// text below.
		MemStrings[725] = new _stStringValue("Finale istantaneo", 32);
		MemStrings[726] = new _stStringValue("m", 32);
		MemStrings[727] = new _stStringValue("h", 32);
		// Slot 728 is empty at 25.
		MemStrings[728] = new _stStringValue( string.Empty, 25 );
		MemStrings[729] = new _stStringValue( "Ottenuto chiave/i[FFF5E6].\n", 30 );
        // Slots 730 to 733 are four forge titles at 36 and 30. Slots 731 and 733 share their words
        // but not their size.
        MemStrings[730] = new _stStringValue("Forgia armamento", 36);
        MemStrings[731] = new _stStringValue("Forgia libro abilità", 30);
        MemStrings[732] = new _stStringValue("Forgia armamento raro", 30);
        MemStrings[733] = new _stStringValue("Forgia libro abilità", 36);
        // Slots 734 to 738 list ATT, DIF, recovery, curse, resistance at 34, an order that differs
        // from slots 349 to 353 in the last two places.
        MemStrings[734] = new _stStringValue("ATT", 34);
        MemStrings[735] = new _stStringValue("DIF", 34);
        MemStrings[736] = new _stStringValue("Recupero", 34);
        MemStrings[737] = new _stStringValue("Maledizione", 34);
        MemStrings[738] = new _stStringValue("Resistenza", 34);
        MemStrings[739] = new _stStringValue("★\n", 30);
        // Slots 740 to 744 name five books at 30 in the order ATT, DIF, healing, curse,
        // resistance. Slots 745 to 749 repeat them in the same order at 26.
        MemStrings[740] = new _stStringValue("Libro ATT", 30);
        MemStrings[741] = new _stStringValue("Libro DIF", 30);
        MemStrings[742] = new _stStringValue("Libro guarigione", 30);
        MemStrings[743] = new _stStringValue("Libro maledizione", 30);
        MemStrings[744] = new _stStringValue("Libro resistenza", 30);
        MemStrings[745] = new _stStringValue("Libro ATT", 26);
        MemStrings[746] = new _stStringValue("Libro DIF", 26);
        MemStrings[747] = new _stStringValue("Libro guarigione", 26);
        MemStrings[748] = new _stStringValue("Libro maledizione", 26);
        MemStrings[749] = new _stStringValue("Libro resistenza", 26);
        // Slot 750 begins with a space so that it follows a count or a name.
        MemStrings[750] = new _stStringValue(" Opzione casuale", 26);
        // Slots 751 and 752 are back and forge buttons at 32. Slots 763 and 764 are identical
        // copies.
        MemStrings[751] = new _stStringValue("Indietro", 32);
        MemStrings[752] = new _stStringValue("Forgia", 32);
        // Slots 753 and 754 are the rarity labels at 34.
        MemStrings[753] = new _stStringValue("(Normale)", 34);
        MemStrings[754] = new _stStringValue("(Raro)", 34);
        // Slots 755 and 756 are select and cancel at 28.
        MemStrings[755] = new _stStringValue("Seleziona", 28);
        MemStrings[756] = new _stStringValue("Annulla", 28);
        MemStrings[757] = new _stStringValue("Forgia armamento raro", 36);
        // Slot 758 opens with [4FB5E9], the same tag that slot 1018 holds on its own.
        MemStrings[758] = new _stStringValue("[4FB5E9]7 stelle", 34);
        // Slots 759 to 761 are three rare equipment names at 34, in the weapon, armor, accessory
        // order of slots 354 to 356.
        MemStrings[759] = new _stStringValue("Arma rara", 34);
        MemStrings[760] = new _stStringValue("Armatura rara", 34);
        MemStrings[761] = new _stStringValue("Accessorio raro", 34);
        // Slot 762 is a one-line explanation at 26.
        MemStrings[762] = new _stStringValue("Assegna statistiche e opzioni casuali", 26);
        MemStrings[763] = new _stStringValue("Indietro", 32);
        MemStrings[764] = new _stStringValue("Forgia", 32);
        // Slot 765 is a title at 36, and slots 766 and 767 name two weapon kinds at 30.
        MemStrings[765] = new _stStringValue("Fortifica arma d'assedio", 36);
        MemStrings[766] = new _stStringValue("Arma d'attacco", 30);
        MemStrings[767] = new _stStringValue("Arma di difesa", 30);
        // Slots 768 and 769 are identical titles at 36.
        MemStrings[768] = new _stStringValue("Potenzia arma", 36);
        MemStrings[769] = new _stStringValue("Potenzia arma", 36);
        // Slots 770 to 772 are stat labels at 28. Slots 779 to 781 are identical.
        MemStrings[770] = new _stStringValue("ATT", 28);
        // Ends with "x " so a caller-appended count reads as a multiplier. The highlight color
        // continues into that count.
        MemStrings[771] = new _stStringValue("DIF", 28);
        MemStrings[772] = new _stStringValue("HP", 28);
        // Slots 773 and 774 end with a colon and a space, so a time value follows on the same
        // line.
        MemStrings[773] = new _stStringValue("Tempo di potenziamento: ", 34);
        MemStrings[774] = new _stStringValue("Tempo di promozione: ", 34);
        // A bare color tag used to color the value appended next.
        MemStrings[775] = new _stStringValue("Potenzia", 32);
        // Slot 776 is a button at 32 between slots 775 and 777 at the same size.
        MemStrings[776] = new _stStringValue("Promuovi", 32);
        // Empty slots 791–799 hold positions so 800 onward keep their numbers.
        MemStrings[777] = new _stStringValue("Indietro", 32);
        // Slot 778 is an info title at 36.
        MemStrings[778] = new _stStringValue("Info arma", 36);
        MemStrings[779] = new _stStringValue("ATT", 28);
        MemStrings[780] = new _stStringValue("DIF", 28);
        MemStrings[781] = new _stStringValue("HP", 28);
        // Slots 782 and 783 are identical titles at 36.
        MemStrings[782] = new _stStringValue("Promuovi arma", 36);
        MemStrings[783] = new _stStringValue("Promuovi arma", 36);
        // Slot 784 is a title at 30.
        MemStrings[784] = new _stStringValue("Acquisizione reliquia", 30);
        // With a count of 3, slot 785 reads "[FF7D42]Carato x 3". Slot 787 works the same way with
        // "+ ", so 20 after it gives "[FF7D42]Punto onore + 20".
        MemStrings[785] = new _stStringValue("[FF7D42]Carato x ", 34);
        // Slots 786 and 788 are empty at 30, each following a prefix.
        MemStrings[786] = new _stStringValue(string.Empty, 30);
        MemStrings[787] = new _stStringValue("[FF7D42]Punto onore + ", 34);
        MemStrings[788] = new _stStringValue(string.Empty, 30);
        // Slot 789 holds only [FF7D42], at 34.
        MemStrings[789] = new _stStringValue("[FF7D42]", 34);
        // Slot 790 begins in lowercase at 27, so it continues a phrase placed before it.
        MemStrings[790] = new _stStringValue("fallito.", 27);
        MemStrings[791] = new _stStringValue(string.Empty, 25);
        MemStrings[792] = new _stStringValue(string.Empty, 25);
        MemStrings[793] = new _stStringValue(string.Empty, 25);
        MemStrings[794] = new _stStringValue(string.Empty, 25);
        MemStrings[795] = new _stStringValue(string.Empty, 25);
        MemStrings[796] = new _stStringValue(string.Empty, 25);
        MemStrings[797] = new _stStringValue(string.Empty, 25);
        MemStrings[798] = new _stStringValue(string.Empty, 25);
        MemStrings[799] = new _stStringValue(string.Empty, 25);
        // Slots 800 to 802 are destination labels at 32. Slots 801 and 802 are split over two
        // lines like slots 581 and 582.
        MemStrings[800] = new _stStringValue("Territorio", 32);
        MemStrings[801] = new _stStringValue("Torre\ndel destino", 32);
        // Slots 816–832 alternate speaker names and dialogue lines. The caller pairs them by
        // index, so inserting a line here would misalign speaker and speech.
        MemStrings[802] = new _stStringValue("Dungeon\ngiornaliero", 32);
        // Slot 803 is a title at 36. Slot 804 begins in lowercase and follows an item name.
        MemStrings[803] = new _stStringValue("Oggetto ottenuto", 36);
        MemStrings[804] = new _stStringValue("ottenuto.", 32);
        // Slots 805 to 812 pair result titles at 36 with currency words at 32. Slot 808 is empty
        // at 30.
        MemStrings[805] = new _stStringValue("Ottenuto materiale", 36);
        MemStrings[806] = new _stStringValue("Oro ottenuto", 36);
        MemStrings[807] = new _stStringValue("Oro", 32);
        MemStrings[808] = new _stStringValue(string.Empty, 30);
        MemStrings[809] = new _stStringValue("Ottenuto carati", 36);
        MemStrings[810] = new _stStringValue("Carati", 32);
        MemStrings[811] = new _stStringValue("Ottenuti punti onore", 36);
        MemStrings[812] = new _stStringValue("Punto onore", 32);
        // Slots 813 to 815 are three buttons at 32.
        MemStrings[813] = new _stStringValue("Lobby", 32);
        MemStrings[814] = new _stStringValue("Ancora", 32);
        MemStrings[815] = new _stStringValue("Avanti", 32);
        MemStrings[816] = new _stStringValue("Erega", 32);
        // Dialogue lines that need two rows carry an embedded newline, as this one does. Every
        // slot from 816 to 832 is sized 32.
        MemStrings[817] = new _stStringValue("Ho aspettato questo momento.\nDistruggerò chiunque mi blocchi la strada.", 32);
        MemStrings[818] = new _stStringValue("Distruggi tutto!", 32);
        // Same as slot 700 but without the trailing "\n", for a single-line message.
        MemStrings[819] = new _stStringValue("Cloud", 32);
        MemStrings[820] = new _stStringValue("Impostori! Alle postazioni di attacco!", 32);
        MemStrings[821] = new _stStringValue("Tu... Tu sei? Erega?\nPerché sei qui?", 32);
        MemStrings[822] = new _stStringValue("Cloud! È passato un bel po' di tempo ragazzino... Non intralciare la mia strada.", 32);
        MemStrings[823] = new _stStringValue("Erega, fermati!", 32);
        MemStrings[824] = new _stStringValue("Yubin", 32);
        MemStrings[825] = new _stStringValue("Erega non è in sé ora!\nPrima dobbiamo fermarlo. I cittadini sono in pericolo!", 32);
        MemStrings[826] = new _stStringValue("È tutto ciò che hai, Cloud?", 32);
        MemStrings[827] = new _stStringValue("Sei un folle!!!", 32);
        MemStrings[828] = new _stStringValue("Non possiamo sottovalutarlo.\nDobbiamo fare tutto il possibile per fermare Erega.", 32);
        MemStrings[829] = new _stStringValue("Svegliati, Yubin!\nSmettila, Erega! Dimmi... perché lo stai facendo?", 32);
        MemStrings[830] = new _stStringValue("Ahahahahahah... Pazzo, non sono il pivello di una volta.", 32);
        MemStrings[831] = new _stStringValue("Il frutto mi ha conferito nuovi poteri... Sono rinato.", 32);
        MemStrings[832] = new _stStringValue("Sei un folle... Finiamola!", 32);
        MemStrings[833] = new _stStringValue(" Ottenuto oro[FFF5E6].", 32);
        // From slot 834 on, titles use 36 and bodies use 30. Slots 834 and 838 are titles, and
        // slots 835, 837 and 839 to 841 are bodies.
        MemStrings[834] = new _stStringValue("Errore durante l'ingresso al dungeon.", 36);
        MemStrings[835] = new _stStringValue("Hai già superato questo dungeon.", 30);
        MemStrings[836] = new _stStringValue("OK", 30);
        MemStrings[837] = new _stStringValue("Devi superare il dungeon precedente.", 30);
        MemStrings[838] = new _stStringValue("Impossibile combattere.", 36);
        // Slot 839 and the bodies after it open with [FFF5E6], while slots 835 and 837 have no
        // tag.
        MemStrings[839] = new _stStringValue("[FFF5E6]L'avvrsario sta combattendo.", 30);
        MemStrings[840] = new _stStringValue("[FFF5E6]Nessun alleato in uso.\nInizia dopo aver disposto gli alleati.", 30);
        MemStrings[841] = new _stStringValue("[FFF5E6]Il tempo di attesa dell'Arena\nrimane.", 30);
        MemStrings[842] = new _stStringValue("Annulla", 30);
        MemStrings[843] = new _stStringValue("Impossibile potenziare.", 36);
        // Slot 844 has the level cap of 40 written into its text.
        MemStrings[844] = new _stStringValue("Il livello massimo per le formazioni è 40.", 30);
        MemStrings[845] = new _stStringValue("Errore nella disposizione della formazione.", 36);
        MemStrings[846] = new _stStringValue("Impossibile impiegare questo soldato.", 30);
        MemStrings[847] = new _stStringValue("Impossibile entrare", 36);
        // Slot 848 switches to [CB2F18] for one phrase and back to [FFF5E6] before the period.
        // Slot 853 is an identical copy.
        MemStrings[848] = new _stStringValue("[FFF5E6]Se non hai impiegato nessun eroe nella formazione,\n[CB2F18]non puoi entrare[FFF5E6].", 30);
        MemStrings[849] = new _stStringValue("Impossibile disporre qui.", 30);
        // First half of a cost prompt. It ends in a highlight color and a space so the cost
        // inserted next is highlighted. Slot 865 then continues in the base color with the
        // question.
        MemStrings[850] = new _stStringValue("Errore durante la creazione del nickname.", 36);
        // Slot 851 has the minimum length of 8 written into its text.
        MemStrings[851] = new _stStringValue("Inserisci un nickname con almeno 8 caratteri.", 30);
        MemStrings[852] = new _stStringValue("[FFF5E6]Entra dopo aver superato tutti gli stage\ndella difficoltà precedente.", 30);
        MemStrings[853] = new _stStringValue("[FFF5E6]Se non hai impiegato nessun eroe nella formazione,\n[CB2F18]non puoi entrare[FFF5E6].", 30);
        MemStrings[854] = new _stStringValue("Avviso", 36);
        // Slot 855 opens with [FF7D42] followed by a space, then moves to a second line under
        // [FFF5E6].
        MemStrings[855] = new _stStringValue("[FF7D42] Il Dungeon infernale è aperto.\n[FFF5E6]Andare al Dungeon infernale?", 30);
        MemStrings[856] = new _stStringValue("Vai", 30);
        MemStrings[857] = new _stStringValue("[FFF5E6]Devi completare il\ndungeon precedente per entrare.", 30);
        MemStrings[858] = new _stStringValue("[FFF5E6]Non puoi accettare perché\nla tua lista degli amici è piena.", 30);
        // A bare color tag used before an inserted price. Slot 874 follows with the currency and
        // question.
        MemStrings[859] = new _stStringValue("[FFF5E6]Non puoi rimuovere più di 10 amici al giorno.", 30);
        MemStrings[860] = new _stStringValue("[FFF5E6]Non puoi cercarti.", 30);
        MemStrings[861] = new _stStringValue("[FFF5E6]Questo utente è già registrato come amico.", 30);
        MemStrings[862] = new _stStringValue("[FFF5E6]Questo utente sta aspettando la conferma di amicizia.", 30);
        MemStrings[863] = new _stStringValue("Azzera abilità", 36);
        // Slot 864, 100 and slot 865 joined read "[FFF5E6]L'azzeramento delle abilità
        // richiede[FF7D42] 100 carati[FFF5E6]." then a newline and "Azzerare?". Only the amount
        // and unit fall under [FF7D42].
        MemStrings[864] = new _stStringValue("[FFF5E6]L'azzeramento delle abilità richiede[FF7D42] ", 30);
        // Slots 879–880 wrap an inserted gold amount: the highlight tag ends 879, and 880 starts
        // with the unit and restores the base color.
        MemStrings[865] = new _stStringValue(" carati[FFF5E6].\nAzzerare?", 30);
        MemStrings[866] = new _stStringValue("Azzera", 30);
        MemStrings[867] = new _stStringValue("Errore abilità.", 36);
        MemStrings[868] = new _stStringValue("Punti abilità insufficienti.", 30);
        MemStrings[869] = new _stStringValue("Seleziona tutte le abilità goblali.", 30);
        MemStrings[870] = new _stStringValue("Impossibile usare.", 36);
        // Two trailing spaces are part of the stored text.
        MemStrings[871] = new _stStringValue("[FFF5E6]Non puoi usare [CB2F18]allo stesso tempo[FFF5E6] un libro abilità con lo stesso\neffetto di quello passivo dell'alleato.", 30);
        MemStrings[872] = new _stStringValue("Vendi armamento", 36);
        // Slot 873 holds only [FFDCA5]. Slot 873, 250 and slot 874 joined read "[FFDCA5]250
        // Oro[F5693F] - Vendere a questo prezzo?".
        MemStrings[873] = new _stStringValue("[FFDCA5]", 30);
        MemStrings[874] = new _stStringValue(" Oro[F5693F] - Vendere a questo prezzo?", 30);
        MemStrings[875] = new _stStringValue("[FFF5E6]Questo è l'attuale capo alleato.", 30);
        MemStrings[876] = new _stStringValue("[FFF5E6]Assegnare la nomina di capo all'alleato selezionato?", 30);
        MemStrings[877] = new _stStringValue("[FFF5E6]Il capo alleato non può essere venduto.", 30);
        MemStrings[878] = new _stStringValue("[FFF5E6]Può essere venduto.", 36);
        // Each locked-content message is split in two around the required level: 893/894, 895/896,
        // 897/898 and 899/900. The first part ends just before the number in the highlight color.
        // The second part starts with a space.
        MemStrings[879] = new _stStringValue("[FFF5E6]Riceverai [FF7D42]", 30);
        MemStrings[880] = new _stStringValue("oro\n[FFF5E6]se vendi l'alleato selezionato.\nVendere?", 30);
        MemStrings[881] = new _stStringValue("[FFF5E6]Non puoi più aggiungere.", 30);
        MemStrings[882] = new _stStringValue("Questa funzione è in fase di preparazione.", 30);
        MemStrings[883] = new _stStringValue("Espandere gli slot oggetto?", 30);
        // Slot 884 ends with a space after its question mark.
        MemStrings[884] = new _stStringValue("[FFF5E6]Se lo indossi\nl'armamento esistente scomparirà.\nIndossare? ", 30);
        // Slot 885 has its cost of 5 written into the highlighted phrase.
        MemStrings[885] = new _stStringValue("[FFCE81]Per annullare l'armamento[4FB5E9] necessiti di 5 carati[FFCE81].\nAnnullare?  ", 30);
        MemStrings[886] = new _stStringValue("Annulla", 30);
        // Slot 887 begins with a space and puts its second sentence on a new line.
        MemStrings[887] = new _stStringValue(" Impossibile annullare perché non ci sono slot vuoti.\nProva ancora con uno slot vuoto.", 30);
        MemStrings[888] = new _stStringValue("Impossibile potenziare ancora.", 30);
        MemStrings[889] = new _stStringValue("Risultati promozione", 36);
        // Split around a castle level number. Slot 905 follows the inserted level.
        MemStrings[890] = new _stStringValue("[FFDCA5]", 30);
        MemStrings[891] = new _stStringValue("Oggetto/i ottenuti.", 30);
        // Slot 892 has a space at both ends.
        MemStrings[892] = new _stStringValue(" Espandere gli slot soldato? ", 30);
        // The leading space keeps a gap from whatever title or icon the caller puts before it.
        MemStrings[893] = new _stStringValue("[FFF5E6]Non puoi entrare nella Torre del destino.\n[FF7D42]Il livello giocatore ", 30);
        // Slot 893, level 15 and slot 894 joined read "...[FF7D42]Il livello giocatore 15
        // sbloccherà l'accesso." The double newline then leaves a blank line before a second
        // highlighted sentence.
        MemStrings[894] = new _stStringValue(" sbloccherà l'accesso.\n\n[FF7D42]Ottieni oggetti sempre più belli salendo nella torre!", 30);
        // Slots 895 to 900 repeat the shape of slots 893 and 894 for three other destinations.
        // Each second half begins with a space and carries its own closing sentence.
        MemStrings[895] = new _stStringValue("[FFF5E6]Non puoi entrare nella Città.\n[FF7D42]Il livello giocatore ", 30);
        MemStrings[896] = new _stStringValue(" sbloccherà l'accesso.\n\n[FF7D42]Invia i tuoi alleati per ottenere\ne rubare l'oro degli altri utenti negli assedi!", 30);
        MemStrings[897] = new _stStringValue("[FFF5E6]Non puoi entrare nell'Arena.\n[FF7D42]Il livello giocatore ", 30);
        MemStrings[898] = new _stStringValue(" sbloccherà l'accesso.\n\n[FF7D42]Ottieni carati affrontando gli altri utenti!", 30);
        MemStrings[899] = new _stStringValue("[FFF5E6]Non puoi entrare nel Dungeon giornaliero.\n[FF7D42]Il livello giocatore ", 30);
        // Slots 914–916 wrap a product name and price. The base color opens, "\n" plus highlight
        // precede the inserted value, and the question closes.
        MemStrings[900] = new _stStringValue(" sbloccherà l'accesso.\n\n[FF7D42]Ottieni ricompense per crescere più in fretta nei dungeon giornalieri!", 30);
        MemStrings[901] = new _stStringValue("[FFF5E6]Preparazioni in corso.", 30);
        MemStrings[902] = new _stStringValue("Errore di accesso.", 36);
        MemStrings[903] = new _stStringValue("Inserisci ID.", 30);
        // Slot 904 ends with a space and slot 905 begins with one, so 10 between them reads
        // "castello 10 l'accesso". Slot 905 is sized 25, not 30.
        MemStrings[904] = new _stStringValue("[FFF5E6]L'Assedio è ancora bloccato.\nRaggiungendo il [FF7D42]Livello castello ", 30);
        MemStrings[905] = new _stStringValue(" l'accesso verrà sbloccato.", 25);
        // Slots 906 and 908 hold the same title at 26 and 30. Each is followed by a body that
        // starts with a space.
        MemStrings[906] = new _stStringValue( "Non basta", 26 );
        MemStrings[907] = new _stStringValue( " [FFF5E6]Non hai abbastanza carati.\nRicaricare carati? ", 30 );
        MemStrings[908] = new _stStringValue( "Non basta", 30 );
        MemStrings[909] = new _stStringValue( " [FFF5E6]Non hai abbastanza oro.\nRicaricare oro? ", 30 );
        // Slot 910 is a title at 31. Slots 911 and 912 begin with a space before [FFF5E6].
        MemStrings[910] = new _stStringValue( "Chiavi insufficienti", 31 );
        MemStrings[911] = new _stStringValue( " [FFF5E6]Non hai abbastanza chiavi per entrare.\nAndare al negozio per\nacquistare delle chiavi?", 30 );
        MemStrings[912] = new _stStringValue( " [FFF5E6]L'inventario armamento è pieno.\nNon puoi ottenere ulteriori armamenti.\nAndare all'inventario?", 30 );
        MemStrings[913] = new _stStringValue( "Acquista", 36 );
        // Slot 914, a product NAME, slot 915, a PRICE and slot 916 joined read
        // "[FFF5E6]NAME[FFF5E6] \n [FF7D42]PRICE[FFF5E6]\nAcquistare questo oggetto?". The price
        // lands on a second line and the question on a third.
        MemStrings[914] = new _stStringValue( "[FFF5E6]", 30 );
        MemStrings[915] = new _stStringValue( "[FFF5E6] \n [FF7D42]", 30 );
        MemStrings[916] = new _stStringValue( "[FFF5E6]\nAcquistare questo oggetto?", 30 );
        // Slot 917 at 26 and slots 918 and 919 at 30 are the purchase results.
        MemStrings[917] = new _stStringValue( "Completa", 26 );
        MemStrings[918] = new _stStringValue( "[FFF5E6]Hai completato il tuo acquisto.", 30 );
        MemStrings[919] = new _stStringValue( "[FFF5E6]Hai già superato\nla quantità massima di acquisto\nper questo prodotto.", 30 );
        // Slot 920 is a title at 36 with bodies at slots 921 to 924 at 30. Slot 937 holds the same
        // title again for the body at slot 938.
        MemStrings[920] = new _stStringValue( "Errore di combinazione", 36 );
        MemStrings[921] = new _stStringValue( "[FFF5E6]Il capo alleato non può essere combinato.", 30 );
        MemStrings[922] = new _stStringValue( "[FFF5E6]Rimuovi gli alleati usati nello slot.", 30 );
        MemStrings[923] = new _stStringValue( "[FFF5E6]Grado diverso dall'alleato in uso.", 30 );
        MemStrings[924] = new _stStringValue( "[FFF5E6]Gli alleati impiegati per la difesa\nnon possono essere usati come materiale.", 30 );
        // Slot 925 is a title for bodies at slots 926 to 936. Slots 926 and 931 are identical,
        // slot 928 matches slot 922, and slot 929 matches slot 924.
        MemStrings[925] = new _stStringValue( "Errore di potenziamento", 36 );
        // Empty first half of a two-part message. Slot 941 follows an inserted value.
        MemStrings[926] = new _stStringValue( "[FFF5E6]Aggiungi l'alleato materiale.", 30 );
        MemStrings[927] = new _stStringValue( "[FFF5E6]Il capo alleato non può essere usato come materiale.", 30 );
        MemStrings[928] = new _stStringValue( "[FFF5E6]Rimuovi gli alleati usati nello slot.", 30 );
        MemStrings[929] = new _stStringValue( "[FFF5E6]Gli alleati impiegati per la difesa\nnon possono essere usati come materiale.", 30 );
        MemStrings[930] = new _stStringValue( "[FFF5E6]Questo soldato non può essere usato come materiale.", 30 );
        // Empty first half. Slot 946 follows an inserted requirement.
        MemStrings[931] = new _stStringValue( "[FFF5E6]Aggiungi l'alleato materiale.", 30 );
        MemStrings[932] = new _stStringValue( "[FFF5E6]Aggiungi l'alleato da evolvere e combinare.", 30 );
        MemStrings[933] = new _stStringValue( "[FFF5E6]Gli alleati con potenziamento massimo\nnon possono essere potenziati.", 30 );
        MemStrings[934] = new _stStringValue( "[FFF5E6]Non puoi usare questo soldato.", 30 );
        MemStrings[935] = new _stStringValue( "[FFF5E6]Aggiungi l'alleato da potenziare.", 30 );
        MemStrings[936] = new _stStringValue( "[FFF5E6]Aggiungi il soldato materiale.", 30 );
        MemStrings[937] = new _stStringValue( "Errore di combinazione", 36 );
        // Slot 938 is at 25, smaller than the 30 of the other bodies.
        MemStrings[938] = new _stStringValue( "[FFF5E6]L'alleato è diverso\ndall'alleato materiale in uso.", 25 );
        MemStrings[939] = new _stStringValue("Impossibile entrare", 36);
        // Slot 940 is empty, so a requirement VALUE placed before slot 941 starts the message: it
        // reads "VALUE oppure più", then the second line.
        MemStrings[940] = new _stStringValue( string.Empty, 30 );
        MemStrings[941] = new _stStringValue( " oppure più\n[FFF5E6]è necessario per accedere all'Assedio.", 30 );
        MemStrings[942] = new _stStringValue("Impossibile cercare", 36);
        // Slot 943 has no leading tag and only one tag in the middle.
        MemStrings[943] = new _stStringValue( "Puoi entrare nell'Assedio\ndopo avere formato una[FFF5E6]difesa.", 30 );
        MemStrings[944] = new _stStringValue( "Impossibile usare", 36 );
        // Uses "\r\n" for its line break while most entries use "\n". Both are stored as written.
        MemStrings[945] = new _stStringValue( string.Empty, 30 );
        MemStrings[946] = new _stStringValue( " [FFF5E6]sbloccherà questa funzione.", 30 );
        // Slot 947 is a title at 36, and slot 948 is its body at 30.
        MemStrings[947] = new _stStringValue("Tempo superato", 36);
        MemStrings[948] = new _stStringValue( "[FFF5E6]Tempo dell'Assedio scaduto.\nVai allo schermo combinazione Assedio.", 30 );
        // Slots 963–968 and 973–980 are prefix/suffix pairs around an inserted amount. The
        // highlight tag colors the number, and the suffix restores the base color.
        MemStrings[949] = new _stStringValue("[FFF5E6]Hai finito tutti i tuoi\ntentativi Assedio.", 30);
        // Slots 950 and 952 are two-line bodies at 30, with slot 951 a title between them.
        MemStrings[950] = new _stStringValue( "[FFF5E6]Nessun soldato in uso.\nEntra dopo aver impiegato un soldato.", 30 );
        MemStrings[951] = new _stStringValue( "Impossibile modificare", 36 );
        MemStrings[952] = new _stStringValue( "[FFF5E6]Nessun'arma d'assedio in uso.\nCompleta dopo aver impiegato un'arma d'assedio.", 30 );
        // Ends with a highlight tag so the inserted key count is colored. Slot 968 restores the
        // base color.
        MemStrings[953] = new _stStringValue( "[FFF5E6]Nessun'arma egida in uso.\nCompleta dopo aver impiegato un'arma egida.", 30 );
        // Slot 954 is a title at 36 with bodies at slots 955 and 956.
        MemStrings[954] = new _stStringValue( "Impossibile forgiare", 36 );
        MemStrings[955] = new _stStringValue( "[FFF5E6]Seleziona l'armamento da usare come materiale.", 30 );
        MemStrings[956] = new _stStringValue( "[FFF5E6]Seleziona il libro abilità da usare come materiale.", 30 );
        // Slot 957 is a title at 36 with its body at slot 958.
        MemStrings[957] = new _stStringValue( "Non disponibile", 36 );
        MemStrings[958] = new _stStringValue( "[FFF5E6]Impossibile promuovere ancora perché\nil livello del laboratorio è troppo basso.", 30 );
        MemStrings[ 959 ] = new _stStringValue( "[FFF5E6]Hai finito tutti i tuoi tentativi giornalieri.\r\nRiprova la prossima volta.", 30 );
        MemStrings[ 960 ] = new _stStringValue( "[FFF5E6]Non puoi entrare oggi.\r\nRiprova un altro giorno.", 30 );
        // Slot 961 breaks its sentence with a plain newline.
        MemStrings[ 961 ] = new _stStringValue( "[FFF5E6]Prova a entrare quando superi\nla difficoltà precedente.", 30 );
        // Slot 962 is a title at 36. Slot 963, 1000 and slot 964 joined read "[FF7D42]1000
        // Ricevuto oro[FFF5E6].".
        MemStrings[ 962 ] = new _stStringValue( "Ricompense", 36 );
        MemStrings[ 963 ] = new _stStringValue( "[FF7D42]", 30 );
        // No space after "Ricevuto", so the caller's inserted value follows directly.
        MemStrings[ 964 ] = new _stStringValue( " Ricevuto oro[FFF5E6].", 30 );
        MemStrings[ 965 ] = new _stStringValue( " Ricevuto carati[FFF5E6].", 30 );
        MemStrings[ 966 ] = new _stStringValue( " Ricevuto punti onore[FFF5E6].", 30 );
        // Slot 967, 5 and slot 968 joined read "Ricevuto [FF7D42]5 [FFF5E6]chiavi.", with only the
        // count under [FF7D42].
        MemStrings[ 967 ] = new _stStringValue( "Ricevuto [FF7D42]", 30 );
        MemStrings[ 968 ] = new _stStringValue(" [FFF5E6]chiavi.", 30);
        // Slots 969 to 971 form a quit dialog: a title at 36, then a question and a button at 30.
        MemStrings[ 969 ] = new _stStringValue( "Abbandona partita", 36 );
        MemStrings[ 970 ] = new _stStringValue( "Abbandonare la partita?", 30 );
        MemStrings[ 971 ] = new _stStringValue( "Esci", 30 );
        // Slot 972 is a mail title at 36.
        MemStrings[ 972 ] = new _stStringValue( "Ricevi posta", 36 );
        MemStrings[ 973 ] = new _stStringValue( "[FF7D42]", 30 );
        MemStrings[ 974 ] = new _stStringValue( " Ricevuto oro[FFF5E6].", 30 );
        // Slot 976 begins with no space, unlike slot 968. Slot 975, 5 and slot 976 joined read
        // "[FFF5E6]Ricevuto [FF7D42]5chiavi." unless the caller adds a space.
        MemStrings[ 975 ] = new _stStringValue( "[FFF5E6]Ricevuto [FF7D42]", 30 );
        MemStrings[ 976 ] = new _stStringValue( "chiavi.", 30 );
        // Ends in a highlight tag so the friend name the caller appends is colored.
        MemStrings[ 977 ] = new _stStringValue(" Ricevuto carati[FFF5E6].", 30);
        // Slot 978 has no space before its tag, and slot 979 ends with [FF7D42] just before its
        // period, so the period takes that tag.
        MemStrings[ 978 ] = new _stStringValue( "[FFF5E6]Ricevuto[FF7D42]", 30 );
        MemStrings[ 979 ] = new _stStringValue(" [FFF5E6]punti onore[FF7D42].", 30);
        // Slot 980 begins in lowercase and ends with a newline, so it can follow a name and leave
        // the next entry below.
        MemStrings[ 980 ] = new _stStringValue( "ricevuto.\n", 30 );
        // Slots 981 to 986 alternate bodies at 30 and titles at 36.
        MemStrings[ 981 ] = new _stStringValue("[FFF5E6]L'utente non esiste.", 30);
        MemStrings[ 982 ] = new _stStringValue("Impossibile combattere.", 36);
        MemStrings[ 983 ] = new _stStringValue("[FFF5E6]L'Arena non è accessibile a quest'ora.", 30);
        MemStrings[ 984 ] = new _stStringValue( "Errore creazione account.", 36 );
        MemStrings[ 985 ] = new _stStringValue( "[FFF5E6]Controlla lo stato di connessione del tuo dispositivo.", 30 );
        MemStrings[ 986 ] = new _stStringValue( "Avvertenza", 36 );
        // Slots 1001–1003 wrap a cost: the highlight opens in 1001, 1002 is empty, and 1003 begins
        // with the unit.
        MemStrings[ 987 ] = new _stStringValue( "[FFF5E6]Il tempo sarà azzerato\nper 5 carati.", 30 );
        // Slots 987 and 988 write their costs, 5 and 10, into the text.
        MemStrings[ 988 ] = new _stStringValue( "[FFF5E6]I tentativi saranno azzerati\nper 10 carati.", 30 );
        // Slots 989, 992, 994 and 996 open with [FFF5E6] followed by a newline, so the question
        // sits one line below any text placed before it.
        MemStrings[ 989 ] = new _stStringValue( "[FFF5E6]\nInviare a questa persona una richiesta d'amicizia?", 30 );
        // Slots 990, 993, 995 and 997 are the confirm buttons that follow each question, all at
        // 30.
        MemStrings[ 990 ] = new _stStringValue( "Invia", 30 );
        // Slot 991, a friend NAME and slot 992 joined read "[FFF5E6]Amico [FF7D42]NAME[FFF5E6]"
        // and then the question text of slot 992 on the next line.
        MemStrings[ 991 ] = new _stStringValue( "[FFF5E6]Amico [FF7D42]", 30 );
        MemStrings[ 992 ] = new _stStringValue( "[FFF5E6]\nRifiturae richiesta?", 30 );
        MemStrings[ 993 ] = new _stStringValue( "Rifiuta", 30 );
        MemStrings[ 994 ] = new _stStringValue( "[FFF5E6]\nAggiungere questa persona agli amici?", 30 );
        MemStrings[ 995 ] = new _stStringValue( "Conferma", 30 );
        MemStrings[ 996 ] = new _stStringValue( "[FFF5E6]\nVuoi davvero rimuoverlo?", 30 );
        MemStrings[ 997 ] = new _stStringValue( "Rimuovi", 30 );
        // Slot 998 is a title at 36, slot 999 is a two-line body, and slot 1000 is another title.
        MemStrings[ 998 ] = new _stStringValue( "Annulla lavoro", 36 );
        MemStrings[ 999 ] = new _stStringValue( "[FFF5E6]Verranno rimborsate solo la metà delle risorse usate.\nVuoi davvero annullare?", 30 );
        MemStrings[ 1000 ] = new _stStringValue( "Termina ora", 36 );
        // Slot 1001, 20, the empty slot 1002 and slot 1003 joined read "[FFF5E6]Usare
        // [FF7D42]20carati" and then a second line. Slot 1002 adds nothing, and slot 1003 starts
        // without a space.
        MemStrings[ 1001 ] = new _stStringValue( "[FFF5E6]Usare [FF7D42]", 30 );
        MemStrings[ 1002 ] = new _stStringValue( string.Empty, 30 );
        MemStrings[ 1003 ] = new _stStringValue( "carati\n[FFF5E6]per terminare ora il potenziamento?", 30 );
		// Slots 1018–1021 pair a color tag with a rarity label. The caller prefixes the label with
		// its color slot.
		MemStrings[ 1004 ] = new _stStringValue( "Materiale insufficiente.", 36 );
		// Slot 1005 uses a double newline to leave a blank line after its first sentence.
		MemStrings[ 1005 ] = new _stStringValue( "[FFF5E6]Kit assedio insufficienti.\n\nAndare a Prep Assedio\nper ottenere un kit assedio?", 30 );
		MemStrings[ 1006 ] = new _stStringValue( "Muovi", 30 );
		// Slot 1007 at 36 and slot 1008 at 30 hold the same sentence; the second has a leading
		// [FFF5E6].
		MemStrings[ 1007 ] = new _stStringValue( "Conteggio azione simultanea superato.", 36 );
		MemStrings[ 1008 ] = new _stStringValue( "[FFF5E6]Conteggio azione simultanea superato.", 30 );
		// Slots 1009 and 1012 are empty at 30.
		MemStrings[ 1009 ] = new _stStringValue( string.Empty, 30 );
		MemStrings[ 1010 ] = new _stStringValue( "Ricevi", 25 );
		MemStrings[ 1011 ] = new _stStringValue("[FFF5E6]Hai raggiunto il limite di potenziamento.\nNon puoi più aggiungere oggetti.", 30);
		MemStrings[ 1012 ] = new _stStringValue( string.Empty, 30 );
		// Slots 1013 to 1015 form a duplicate-login dialog: a title, a two-line body and a button.
		MemStrings[ 1013 ] = new _stStringValue( "Accesso duplicato", 36 );
		MemStrings[ 1014 ] = new _stStringValue( "[FFF5E6]Hai tentato di accedere\ncon un accont identico.", 30 );
		MemStrings[ 1015 ] = new _stStringValue( "Esci", 30 );
		MemStrings[ 1016 ] = new _stStringValue( "Squadra", 30 );
		MemStrings[ 1017 ] = new _stStringValue( "Forgiatura riuscita", 36 );
		// Slot 1018 followed by slot 1019 reads "[4FB5E9](Raro)", and slot 1020 followed by slot
		// 1021 reads "[FFCE81](Normale)".
		MemStrings[ 1018 ] = new _stStringValue( "[4FB5E9]", 30 );
		MemStrings[ 1019 ] = new _stStringValue( "(Raro)", 30 );
		MemStrings[ 1020 ] = new _stStringValue( "[FFCE81]", 30 );
		MemStrings[ 1021 ] = new _stStringValue( "(Normale)", 30 );
		// Slot 1022 is a title at 36. Slot 1023 begins with plain words before its only tag.
		MemStrings[ 1022 ] = new _stStringValue( "Oro ottenuto", 36 );
		// Large size 75 for result banners. The empty slots alternating here keep each banner
		// paired with the slot after it.
		MemStrings[ 1023 ] = new _stStringValue( "L'oro [FFF5E6]è stato ottenuto.", 32 );
		// Slots 1024 to 1029 are stat labels at 30 and 24.
		MemStrings[ 1024 ] = new _stStringValue( "HP", 30 );
		MemStrings[ 1025 ] = new _stStringValue( "Resistenza", 30 );
		MemStrings[ 1026 ] = new _stStringValue( "ATT", 24 );
		MemStrings[ 1027 ] = new _stStringValue( "DIF", 24 );
		MemStrings[ 1028 ] = new _stStringValue( "HP", 24 );
		MemStrings[ 1029 ] = new _stStringValue( "Resistenza", 24 );
		// Slots 1030 and 1031 are skill kinds at 25, and slot 1032 is a level label at 30.
		MemStrings[ 1030 ] = new _stStringValue( "Attivo", 25 );
		MemStrings[ 1031 ] = new _stStringValue( "Passivo", 25 );
		MemStrings[ 1032 ] = new _stStringValue( "Livello", 30 );
		MemStrings[ 1033 ] = new _stStringValue( "OK", 32 );
		MemStrings[ 1034 ] = new _stStringValue( "Squadra", 32 );
		// Slot 1035 is a one-line prompt at 28.
		MemStrings[ 1035 ] = new _stStringValue("Premi il pulsante Accesso.", 28);
        // Slot 1036 begins with a space, so NAME followed by it reads "NAME [FFDCA5] ti ha inviato
        // dei punti onore.".
        MemStrings[ 1036 ] = new _stStringValue( " [FFDCA5] ti ha inviato dei punti onore.", 28 );
		MemStrings[ 1037 ] = new _stStringValue( "Potenzia", 75 );
		MemStrings[ 1038 ] = new _stStringValue( string.Empty, 75 );
		MemStrings[ 1039 ] = new _stStringValue( "Combina", 75 );
		MemStrings[ 1040 ] = new _stStringValue( string.Empty, 75 );
		MemStrings[ 1041 ] = new _stStringValue( "Evolvi", 75 );
		MemStrings[ 1042 ] = new _stStringValue( string.Empty, 75 );
		MemStrings[ 1043 ] = new _stStringValue( "Trascendi", 75 );
		MemStrings[ 1044 ] = new _stStringValue( string.Empty, 75 );
		MemStrings[ 1045 ] = new _stStringValue( "Successo", 75 );
		MemStrings[ 1046 ] = new _stStringValue( string.Empty, 75 );
		// Slots 1047 and 1048 both hold text, so the pattern of a banner followed by an empty slot
		// seen in slots 1037 to 1046 does not continue here.
		MemStrings[ 1047 ] = new _stStringValue( "Risveglio", 75 );
		MemStrings[ 1048 ] = new _stStringValue( "Successo", 75 );
		// Slot 1049 is empty at 25.
		MemStrings[ 1049 ] = new _stStringValue( string.Empty, 25 );
		// Slots 1050 to 1052 are growth actions at 26, and slot 1052 is split over two lines.
		// Slots 1089 and 1090 repeat the last two.
		MemStrings[ 1050 ] = new _stStringValue( "Potenzia", 26 );
		MemStrings[ 1051 ] = new _stStringValue( "Promuovi", 26 );
		MemStrings[ 1052 ] = new _stStringValue( "Combina\nmateriale", 26 );
		// Slots 1053 to 1068 are equipment growth labels and titles, all at 25.
		MemStrings[ 1053 ] = new _stStringValue( "Fortifica", 25 );
		MemStrings[ 1054 ] = new _stStringValue( "Potenzia armamento", 25 );
		MemStrings[ 1055 ] = new _stStringValue( "Potenzia", 25 );
		MemStrings[ 1056 ] = new _stStringValue( "ESP", 25 );
		MemStrings[ 1057 ] = new _stStringValue( "Potenzia", 25 );
		MemStrings[ 1058 ] = new _stStringValue( "ATT", 25 );
		MemStrings[ 1059 ] = new _stStringValue( "ATT base", 25 );
		MemStrings[ 1060 ] = new _stStringValue( "Tasso di risposta", 25 );
		// Slots 1061 and 1094 hold the same sentence at 25 and 28. Slots 1066 and 1098 pair up the
		// same way.
		MemStrings[ 1061 ] = new _stStringValue("Quando promuovi, ottieni un armamento di grado più alto casuale.", 25);
		MemStrings[ 1062 ] = new _stStringValue( "Promozione armamento", 25 );
		MemStrings[ 1063 ] = new _stStringValue( "Risultati promozione", 25 );
		MemStrings[ 1064 ] = new _stStringValue( "Oggetto/i ottenuti.", 25 );
		MemStrings[ 1065 ] = new _stStringValue( "Combinazioni", 25 );
		MemStrings[ 1066 ] = new _stStringValue("Con la combinazione, ottieni un materiale di grado superiore.",25);
		MemStrings[ 1067 ] = new _stStringValue( "Combina", 25 );
		MemStrings[ 1068 ] = new _stStringValue( "Risultati di combinazione", 25 );
		// Slots 1069 to 1075 are instructions and shortage messages at 25, each a single sentence.
		MemStrings[ 1069 ] = new _stStringValue( "Annulla l'armamento in uso nello slot.", 25 );
		MemStrings[ 1070 ] = new _stStringValue( "Seleziona l'armamento da potenziare.", 25 );
		MemStrings[ 1071 ] = new _stStringValue( "Seleziona il materiale per il potenziamento.", 25 );
		MemStrings[ 1072 ] = new _stStringValue( "Aggiungi l'armamento da promuovere.", 25 );
		MemStrings[ 1073 ] = new _stStringValue("Materiale per la promozione insufficiente.",25);
		MemStrings[ 1074 ] = new _stStringValue( "Aggiungi il materiale da combinare.", 25 );
		MemStrings[ 1075 ] = new _stStringValue("Materiale per la combinazione insufficiente.", 25);
		// Slots 1076 to 1078 give equipment star ranges 1-2, 3-4 and 5. Slots 1080 to 1083 give
		// ally star ranges 1-2, 3-4, 5 and 6.
		MemStrings[ 1076 ] = new _stStringValue( "Usato per promuovere armamento ★1-2.", 25 );
		MemStrings[ 1077 ] = new _stStringValue( "Usato per promuovere armamento ★3-4.", 25 );
		MemStrings[ 1078 ] = new _stStringValue( "Usato per promuovere armamento ★5.", 25 );
		MemStrings[ 1079 ] = new _stStringValue( "Usato per forgiare armamenti rari.", 25 );
		MemStrings[ 1080 ] = new _stStringValue( "Usato per evolvere alleati ★1-2.", 25 );
		MemStrings[ 1081 ] = new _stStringValue( "Usato per evolvere alleati ★3-4.", 25 );
		MemStrings[ 1082 ] = new _stStringValue( "Usato per evolvere alleati ★5.", 25 );
		MemStrings[ 1083 ] = new _stStringValue( "Usato per evolvere alleati ★6.", 25 );
		// Slot 1084 breaks before "più" with a newline, while slot 1085 keeps a similar sentence
		// on one line.
		MemStrings[ 1084 ] = new _stStringValue( "[FFF5E6]Questo materiale non può essere\npiù combinato.", 25 );
		MemStrings[ 1085 ] = new _stStringValue( "[FFF5E6]Questo materiale non può essere più potenziato.", 25 );
		// Slots 1100–1240, apart from a few specific messages, hold one generic server-error text
		// ending in "Codice errore - ". The caller appends the numeric code. The index is assumed
		// to match a server result code, so identical texts still need their own slots.
		MemStrings[ 1086 ] = new _stStringValue( "[FFF5E6]I libri abilità non possono essere potenziati.", 25 );
		MemStrings[ 1087 ] = new _stStringValue( "[FFF5E6]Questo armamento non può essere usato come materiale.", 25 );
		MemStrings[ 1088 ] = new _stStringValue( "[FFF5E6]Non possono più essere aggiunti materiali\nperché l'ESP è al massimo.", 25 );
		// Slots 1089 to 1099 repeat the growth labels of slots 1050 to 1068 at sizes from 26 to
		// 48.
		MemStrings[ 1089 ] = new _stStringValue( "Promuovi", 26 );
		MemStrings[ 1090 ] = new _stStringValue( "Combina\nmateriale", 26 );
		MemStrings[ 1091 ] = new _stStringValue( "Fortifica", 36 );
		// One of the few entries in the error block with its own message. It must stay at this
		// index among the generic ones.
		MemStrings[ 1092 ] = new _stStringValue( "Potenzia armamento", 34 );
		MemStrings[ 1093 ] = new _stStringValue( "Potenzia", 48 );
		MemStrings[ 1094 ] = new _stStringValue("Quando promuovi, ottieni un armamento di grado più alto casuale.",28);
		MemStrings[ 1095 ] = new _stStringValue( "Promozione armamento", 34 );
		MemStrings[ 1096 ] = new _stStringValue( "Promuovi", 48 );
		MemStrings[ 1097 ] = new _stStringValue( "Combina", 48 );
		MemStrings[ 1098 ] = new _stStringValue("Con la combinazione, ottieni un materiale di grado superiore.",28);
		MemStrings[ 1099 ] = new _stStringValue( "Combina materiali", 34 );
        // A generic slot with the code 37 appended reads "...", a newline, then "Codice errore -
        // 37". The code lands after the dash and space on the third line.
        MemStrings[1100] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1101] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1102] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1103] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1104] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1105] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // Slot 1106 holds a specific message at its own index inside the generic block.
        MemStrings[1106] = new _stStringValue("[FFF5E6]Questo nickname è già in uso,\ntrovane un altro, grazie.", 30);
        MemStrings[1107] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1108] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1109] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1110] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1111] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1112] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1113] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1114] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1115] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1116] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1117] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1118] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1119] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1120] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1121] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1122] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1123] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1124] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1125] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1126] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1127] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1128] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1129] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1130] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1131] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1132] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1133] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1134] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1135] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1136] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1137] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1138] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1139] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1140] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1141] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1142] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1143] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1144] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1145] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1146] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1147] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1148] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // A specific message inside the generic error block.
        MemStrings[1149] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1150] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1151] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1152] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // Ends in "-" without a space, unlike its neighbours, so an appended code sits right after
        // the dash.
        MemStrings[1153] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1154] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1155] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1156] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1157] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1158] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1159] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1160] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1161] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1162] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // Slot 1163 is another specific message inside the generic block.
        MemStrings[1163] = new _stStringValue("[FFF5E6]Non c'è spazio per lo slot squadra.\nFai spazio e poi prova ancora.", 30);
        MemStrings[1164] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1165] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1166] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // Slot 1167 has no newline, so its whole text stays on one line. Slot 1464 holds the same
        // opening sentences without the tag or the code label.
        MemStrings[1167] = new _stStringValue("[FFF5E6]Non eri connesso al server. Ritorno alla Lobby. Codice errore -", 30);
        MemStrings[1168] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1169] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1170] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1171] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1172] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1173] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1174] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1175] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1176] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1177] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1178] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1179] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1180] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1181] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1182] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1183] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1184] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1185] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1186] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1187] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1188] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1189] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        // Slots 1204–1208 are friend-related messages placed inside the error block at their own
        // indices.
        MemStrings[1190] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1191] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1192] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1193] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1194] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1195] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1196] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1197] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1198] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1199] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1200] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1201] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1202] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1203] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1204] = new _stStringValue("[FFF5E6]L'utente a cui hai già chiesto l'amicizia.", 30);
        MemStrings[1205] = new _stStringValue("[FFF5E6]L'utente che è già tuo amico.", 30);
        // Slots 1206 and 1207 hold the same sentence, one with a newline after "richiesta" and one
        // on a single line.
        MemStrings[1206] = new _stStringValue("[FFF5E6]Non puoi accettare la richiesta\nperché la lista è piena.", 30);
        MemStrings[1207] = new _stStringValue("[FFF5E6]Non puoi accettare la richiesta perché la lista è piena.", 30);
        MemStrings[1208] = new _stStringValue("[FFF5E6]L'utente che non è tuo amico.", 30);
        MemStrings[1209] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1210] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1211] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1212] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1213] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1214] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1215] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1216] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1217] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1218] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1219] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1220] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1221] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1222] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1223] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1224] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1225] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1226] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1227] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1228] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1229] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1230] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1231] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1232] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1233] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1234] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1235] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        // Bare color tags used to color an appended value or state.
        MemStrings[1236] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1237] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1238] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        // Slots 1253–1254 wrap an inserted level number in "(Lv." and ")".
        MemStrings[1239] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        MemStrings[1240] = new _stStringValue( "[FFF5E6]Si è verificato un errore nei dati del server.\nTi preghiamo di contattare il servizio clienti.\nCodice errore - ", 30 );
        // Slot 1241 breaks after its first sentence.
        MemStrings[1241] = new _stStringValue("L'avversario sta combattendo.\nTi è stato riassegnato un altro avversario.", 30);
        // Slot 1242 switches from [B2744C] to [FFF5E6] for its closing note in parentheses.
        MemStrings[1242] = new _stStringValue("[B2744C]Se acquisti un prodotto premium nella fase precedente, puoi acquistare il prossimo prodotto. [FFF5E6](Puoi comprare un prodotto una volta sola.)", 30);
        // Slots 1243 to 1246 are prompts and a button, with slots 1245 and 1246 at 32.
        MemStrings[1243] = new _stStringValue("Tocca lo schermo per passare alla fase successiva.", 30);
        MemStrings[1244] = new _stStringValue("Crea nickname.", 30);
        // The first part of a bonus line ends in a highlight tag before the inserted percent. The
        // next slot starts with "%" and restores the base color. The same pattern repeats at
        // 1264/1265, 1266/1267 and 1268/1269.
        MemStrings[1245] = new _stStringValue("Inserisci nickname.", 32);
        MemStrings[1246] = new _stStringValue("OK", 32);
        // Slots 1247 to 1249 are empty at 30.
        MemStrings[1247] = new _stStringValue( string.Empty, 30 );
        MemStrings[1248] = new _stStringValue( string.Empty, 30);
        MemStrings[1249] = new _stStringValue( string.Empty, 30 );
        MemStrings[1250] = new _stStringValue( "[FCF3C7]", 25 );
        MemStrings[1251] = new _stStringValue( "[A0E33B]", 25 );
        MemStrings[1252] = new _stStringValue( "(non permesso)", 25 );
        // Slot 1253, 12 and slot 1254 joined read "(Lv.12)".
        MemStrings[1253] = new _stStringValue( "(Lv.", 25 );
        MemStrings[1254] = new _stStringValue( ")", 25 );
        // Slot 1255 is a label at 25, and slots 1256 to 1258 are empty at 25.
        MemStrings[1255] = new _stStringValue( "Alleato",25 );
        MemStrings[1256] = new _stStringValue( string.Empty, 25 );
        // A color tag followed by a space, used to prefix chat text.
        MemStrings[1257] = new _stStringValue( string.Empty, 25 );
        // Slots 1272–1273 wrap a channel number with a leading label and a trailing period.
        MemStrings[1258] = new _stStringValue( string.Empty, 25 );
        // Slot 1259, 10 and slot 1260 joined read "[B2744C]Con il bonus VIP ottieni [FFB563]10%
        // [B2744C]in più di punti onore.".
        MemStrings[1259] = new _stStringValue("[B2744C]Con il bonus VIP ottieni [FFB563]", 30);
        MemStrings[1260] = new _stStringValue("% [B2744C]in più di punti onore.", 30 );
        // Slots 1261 and 1262 are labels at 31 and 26.
        MemStrings[1261] = new _stStringValue("Ottenimento oro", 31);
        MemStrings[1262] = new _stStringValue("Deposito oro", 26);
        // Two halves of one sentence split over 1277 and 1278.
        MemStrings[1263] = new _stStringValue("[B2744C]È possibile raccogliere oro.", 30);
        // Slots 1265, 1267 and 1269 hold the same suffix text, yet each prefix at slots 1264, 1266
        // and 1268 is joined with the slot right after it.
        MemStrings[1264] = new _stStringValue( "[B2744C]Con il bonus VIP ottieni [FFB563]", 30);
        MemStrings[1265] = new _stStringValue("% [B2744C]in più di oro.", 30);
        MemStrings[1266] = new _stStringValue( "[B2744C]Con il buff Assedio ottieni il [FFB563]", 30);
        MemStrings[1267] = new _stStringValue("% [B2744C]in più di oro.", 30);
        MemStrings[1268] = new _stStringValue("[B2744C]Con il buff Assedio e i bonus VIP ottieni il [FFB563]", 30);
        MemStrings[1269] = new _stStringValue("% [B2744C]in più di oro.", 30);
        // Slot 1270 begins with a space so that it follows an item name.
        MemStrings[1270] = new _stStringValue( " è stato ottenuto.", 26);
        MemStrings[1271] = new _stStringValue( "[E1decf] ", 26);
        // Slot 1272 ends with no space, so the channel number needs its own. " 12" between slots
        // 1272 and 1273 gives "[Avviso] Sei sul canale 12.".
        MemStrings[1272] = new _stStringValue("[Avviso] Sei sul canale", 26);
        MemStrings[1273] = new _stStringValue( ".", 26);
        // The repeated sentence is stored as is.
        MemStrings[1274] = new _stStringValue("Uso invocazione oggetto", 26);
        // "[CONSIGLIO]" starts with a bracket but is not a hex color tag, so it is shown as text.
        MemStrings[1275] = new _stStringValue("Uso forgiatura oggetto", 26);
        MemStrings[1276] = new _stStringValue( "Uso promozione", 26);
        MemStrings[1277] = new _stStringValue("È possibile accedere solo", 26 );
        MemStrings[1278] = new _stStringValue("ai canali 1-500.", 26);
        // Slot 1279 begins in lowercase and follows a name, while slot 1280 is a full sentence.
        MemStrings[1279] = new _stStringValue("è ora nel canale gilda.", 26 );
        MemStrings[1280] = new _stStringValue("Stesso canale.", 26 );
        // Slots 1281 and 1282 continue the "Uso" labels of slots 1274 to 1276, at 26.
        MemStrings[1281] = new _stStringValue("Uso combinazione", 26 );
        MemStrings[1282] = new _stStringValue("Uso evoluzione", 26 );
        // The leading "\n" places this under preceding text.
        MemStrings[1283] = new _stStringValue("da invocazione normale", 26);
        // Slots 1283 to 1286 begin with "da" in lowercase, each continuing a phrase placed before
        // it.
        MemStrings[1284] = new _stStringValue("da invocazione avanzata", 26);
        MemStrings[1285] = new _stStringValue("da scrigni fortunati", 26);
        MemStrings[1286] = new _stStringValue("da risveglio", 26);
        MemStrings[1287] = new _stStringValue("[CONSIGLIO] Puoi ottenere alleati di grado maggiore combinandoli.", 26);
        MemStrings[1288] = new _stStringValue("[CONSIGLIO] Prova consiglio. Prova consiglio. Prova consiglio. Prova consiglio. Prova consiglio.", 26);
        MemStrings[1289] = new _stStringValue("[CONSIGLIO] L'invio di punti onore agli amici si azzera ogni giorno a mezzanotte.(GMT+9)", 26);
        MemStrings[1290] = new _stStringValue("[CONSIGLIO] Puoi combinare 3 libri abilità dello stesso livello per ottenere 1 libro abilità di livello più alto.", 26 );
        MemStrings[1291] = new _stStringValue("[CONSIGLIO] Puoi effettuare un'evoluzione con i materiali per l'evoluzione.", 26 );
        // Slot 1292 is a tap prompt at 30.
        MemStrings[1292] = new _stStringValue("Tocca per inserire il testo.", 30);
        // Slots 1293 and 1294 are two channel names at 26.
        MemStrings[1293] = new _stStringValue("Canale base", 26);
        MemStrings[1294] = new _stStringValue("Canale gilda", 26);
        MemStrings[1295] = new _stStringValue( string.Empty, 30 );
        // Slot 1296 is split over two lines, and slot 1297 starts with a newline.
        MemStrings[1296] = new _stStringValue("Promozione\nstage completa", 30);
        MemStrings[1297] = new _stStringValue("\nPotenziamento completo", 30);
        // Slots 1298 to 1300 list the modes as base, skill, then normal attack, all at 28.
        MemStrings[1298] = new _stStringValue("Modalità base", 28);
        MemStrings[1299] = new _stStringValue("Modalità abilità", 28);
        MemStrings[1300] = new _stStringValue("Modalità attacco normale", 28);
        // Slots 1301 to 1303 form an exit dialog at 36 and 30.
        MemStrings[1301] = new _stStringValue("Esci", 36);
        MemStrings[1302] = new _stStringValue("Vuoi davvero uscire?", 30 );
        // Gold ranges use "~" between bounds and a currency word, as stored.
        MemStrings[1303] = new _stStringValue("Esci", 30 );
        // Slots 1304 to 1311 are eight description titles, all at 40.
        MemStrings[1304] = new _stStringValue("Descrizione finestra chat", 40);
        MemStrings[1305] = new _stStringValue("Descrizione Torre del destino", 40);
        MemStrings[1306] = new _stStringValue("Descrizione abilità globale", 40);
        MemStrings[1307] = new _stStringValue("Descrizione fortificazione armamento", 40);
        MemStrings[1308] = new _stStringValue("Descrizione crescita alleato", 40);
        MemStrings[1309] = new _stStringValue("Descrizione evento Roll Call", 40);
        MemStrings[1310] = new _stStringValue("Descrizione Assedio", 40);
        // Empty slots 1325–1329 keep later indices in place.
        MemStrings[1311] = new _stStringValue("Descrizione VIP", 40);
        // Slot 1312 gives a star range and slot 1313 a currency, both at 30.
        MemStrings[1312] = new _stStringValue("Hildi ★1-4", 30);
        MemStrings[1313] = new _stStringValue("Oro", 30);
        // Slots 1314 to 1316 are hints at 20, 20 and 22, with slot 1315 on two lines.
        MemStrings[1314] = new _stStringValue("Puoi usare il maiale della Foresta di Dowgarf per potenziare i tuoi alleati.", 20);
        MemStrings[1315] = new _stStringValue("Credo che troverai montagne d'oro\nnell'Oasi Molina!", 20);
        MemStrings[1316] = new _stStringValue("Con un po' di fortuna, otterrai una gemma alleato.", 22);
        MemStrings[1317] = new _stStringValue("500~2000 Gold", 24);
        MemStrings[1318] = new _stStringValue("3000~10000 Gold", 24);
        MemStrings[1319] = new _stStringValue("15000~30000 Gold", 24);
        MemStrings[1320] = new _stStringValue("30000~50000 Gold", 24);
        // Slots 1321 to 1324 give one star count each, 1 to 4 in increasing order, at 24.
        MemStrings[1321] = new _stStringValue("Hildi ★1", 24);
        MemStrings[1322] = new _stStringValue("Hildi ★2", 24);
        MemStrings[1323] = new _stStringValue("Hildi ★3", 24);
        MemStrings[1324] = new _stStringValue("Hildi ★4", 24);
        MemStrings[1325] = new _stStringValue( string.Empty, 30 );
        MemStrings[1326] = new _stStringValue( string.Empty, 30 );
        MemStrings[1327] = new _stStringValue( string.Empty, 30 );
        MemStrings[1328] = new _stStringValue( string.Empty, 30 );
        MemStrings[1329] = new _stStringValue( string.Empty, 30 );
        // Slots 1330 and 1331 are a pair of opposites at 30.
        MemStrings[1330] = new _stStringValue("Superiore", 30);
        MemStrings[1331] = new _stStringValue("Inferiore", 30);
        // Slots 1332 to 1334 are skill-book texts at 30, with slot 1334 on two lines.
        MemStrings[1332] = new _stStringValue("Seleziona uno slot per il libro abilità.", 30);
        MemStrings[1333] = new _stStringValue("Usa libro abilità", 30);
        MemStrings[1334] = new _stStringValue("Verrano attivati ulteriori slot libro abilità\nquando viene risvegliato un alleato.", 30);
        MemStrings[1335] = new _stStringValue("Avviso", 30);
        // Slot 1336 repeats slot 870 at 30 instead of 36.
        MemStrings[1336] = new _stStringValue("Impossibile usare.", 30);
        MemStrings[1337] = new _stStringValue("[FFF5E6]Non puoi usare più di\nun libro abilità con lo stesso effetto.", 30);
        // Slot 1338 is an action at 26, and slot 1339 is a title at 30.
        MemStrings[1338] = new _stStringValue("Potenzia", 26);
        MemStrings[1339] = new _stStringValue("Impossibile entrare", 30);
        MemStrings[1340] = new _stStringValue("Demo", 30);
        // Slots 1341 and 1342 are an account prompt and its success message.
        MemStrings[1341] = new _stStringValue("Connetti account.", 30);
        MemStrings[1342] = new _stStringValue("[FFF5E6]Connessione account riuscita.", 30);
        MemStrings[1343] = new _stStringValue("La [FF7D42]formazione automatica[FFF5E6] può essere usata per disporre velocemente la formazione.", 34);
        // Slots 1358–1359, 1362–1363 and 1365–1366 wrap an inserted level number. Each first half
        // ends in the highlight color, and each second half restores the base color before the
        // period.
        MemStrings[1344] = new _stStringValue("[FFF5E6]Slot per la forgiatura di [FF7D42]libri abilità[FFF5E6].", 34);
        // Slots 1345 to 1349 are hints at 34, each closing its highlight with [FFF5E6].
        MemStrings[1345] = new _stStringValue("[FFF5E6]Slot per la forgiatura di [FF7D42]armamento raro[FFF5E6].", 34);
        MemStrings[1346] = new _stStringValue("[FFF5E6]Puoi potenziare le [FF7D42]armi d'assedio[FFF5E6] per attaccare un nemico.", 34);
        MemStrings[1347] = new _stStringValue("[FFF5E6]Puoi potenziare le [FF7D42]armi di difesa[FFF5E6] per una protezione migliore.", 34);
        MemStrings[1348] = new _stStringValue("[FFF5E6]Una potente [FF7D42]arma di difesa[FFF5E6] può essere impiegata alle mura del castello.", 34);
        MemStrings[1349] = new _stStringValue("[FFF5E6]Premi il pulsante [FF7D42]Usa[FFF5E6] per usare l'arma di difesa.", 34);
        // Slot 1350 is empty at 34 among the hints.
        MemStrings[1350] = new _stStringValue(string.Empty, 34);
        MemStrings[1351] = new _stStringValue("L'[FF7D42]assegnazione Auto[FFF5E6] può essere usata per assegnare velocemente la formazione.", 34);
        // Slots 1352 to 1355 are empty, the first at 36 and the rest at 30.
        MemStrings[1352] = new _stStringValue( string.Empty, 36 );
        MemStrings[1353] = new _stStringValue( string.Empty, 30 );
        MemStrings[1354] = new _stStringValue( string.Empty, 30 );
        MemStrings[1355] = new _stStringValue( string.Empty, 30 );
        // Slot 1356 is a title at 36, and slot 1357 is a four-line body.
        MemStrings[1356] = new _stStringValue( "Kit assedio", 36 );
        MemStrings[1357] = new _stStringValue( "[FFF5E6]Un kit assedio può essere ottenuto\nvincendo in un Assedio.\nVuoi andare allo\nschermo dell'Assedio?", 30 );
        // Slot 1358, 5 and slot 1359 joined read "...raggiunge [FF7D42]5[FFF5E6].".
        MemStrings[1358] = new _stStringValue( "[FFF5E6]La forgiatura è disponibile\nquando il livello della fabbrica raggiunge [FF7D42]", 30 );
        MemStrings[1359] = new _stStringValue( "[FFF5E6].", 30 );
        // Slots 1360 and 1361 are identical titles at 36.
        MemStrings[1360] = new _stStringValue( "Blocca arma d'assedio", 36 );
        MemStrings[1361] = new _stStringValue( "Blocca arma d'assedio", 36 );
        // Slot 1362 ends with [FF7D42] for the level number, which slot 1363 then closes.
        MemStrings[1362] = new _stStringValue( "[FFF5E6]Disponibile quando il livello del laboratorio\nraggiunge [FF7D42]", 30 );
        MemStrings[1363] = new _stStringValue( "[FFF5E6].", 30 );
        MemStrings[1364] = new _stStringValue( "Assegna serratura", 36 );
        // Slots 1379–1384 repeat the reward-line prefix and suffix set of 700–729 for another
        // screen. 1383 is empty in the place of the ESP line.
        MemStrings[1365] = new _stStringValue( "[FFF5E6]Puoi assegnare ulteriori alleati\nquando il castello raggiunge il [FF7D42]livello ", 30 );
        MemStrings[1366] = new _stStringValue( "[FFF5E6].", 30 );
        // Slot 1367 is a one-line hint at 30.
        MemStrings[1367] = new _stStringValue("[FFF5E6]Puoi [FF7D42]trascinare[FFF5E6] per controllare gli oggetti rimanenti.", 30);
        // Slots 1368 to 1371 are material descriptions at 18. Three of them have a space just
        // before their newline.
        MemStrings[1368] = new _stStringValue("[FFF5E6]Questo materiale è per il potenziamento alleato. \nPuoi controllare gli alleati.", 18);
        MemStrings[1369] = new _stStringValue("[FFF5E6]Questo materiale conferisce più esperienza nel\npotenziamento alleato. Puoi usarlo per potenziare un alleato.", 18);
        MemStrings[1370] = new _stStringValue("[FFF5E6]Questo armamento ha un'alta esperienza di potenziamento. \nPuoi potenziare l'armamento.", 18);
        MemStrings[1371] = new _stStringValue("[FFF5E6]Questo materiale è per il potenziamento armamento. \nPuoi controllare gli armamenti da promuovere.", 18);
        // Slot 1372 is an exclamation at 30, and slot 1373 is the tap prompt again.
        MemStrings[1372] = new _stStringValue( "Contrattacco!!!", 30 );
        MemStrings[1373] = new _stStringValue( "Tocca lo schermo", 30 );
        // Slots 1374 to 1377 are short type names in parentheses, in the order attack, defense,
        // support, balance.
        MemStrings[1374] = new _stStringValue( "(Attacco)", 30 );
        MemStrings[1375] = new _stStringValue( "(Difesa)", 30 );
        MemStrings[1376] = new _stStringValue( "(Supporto)", 30 );
        MemStrings[1377] = new _stStringValue( "(Equilibrio)", 30 );
        // Minute and second suffixes are repeated at 1399–1400 for a second timer.
        MemStrings[1378] = new _stStringValue("[FFF5E6]Non puoi entrare nel Dungeon infernale.\nRiprova più tardi.", 30 );
        // Slot 1379, 500 and slot 1380 joined read "[FF7D42]500 Ottenuto oro[FFF5E6]." followed by
        // a newline.
        MemStrings[1379] = new _stStringValue( "[FF7D42]", 30 );
        MemStrings[1380] = new _stStringValue( " Ottenuto oro[FFF5E6].\n", 30 );
        MemStrings[1381] = new _stStringValue( " Ottenuto carati[FFF5E6].\n", 30 );
        MemStrings[1382] = new _stStringValue( " Ottenuto punti onore[FFF5E6].\n", 30 );
        MemStrings[1383] = new _stStringValue( string.Empty, 30 );
        MemStrings[1384] = new _stStringValue( "Ottenuto chiave/i[FFF5E6].\n", 30 );
        // Slot 1385 is a label and slot 1386 a button, both at 30.
        MemStrings[1385] = new _stStringValue( "Giocatore", 30 );
        MemStrings[1386] = new _stStringValue( "OK", 30);
        // Slot 1387 is at 32, and slots 1388 to 1391 are result labels at 25.
        MemStrings[1387] = new _stStringValue( "Danno totale", 32);
        MemStrings[1388] = new _stStringValue( "Tempo di battaglia", 25 );
        MemStrings[1389] = new _stStringValue( "Oro ottenuto", 25 );
        // Slots 1404–1405 wrap a victory count in "Buff Assedio (" and " Vittoria )".
        MemStrings[1390] = new _stStringValue( "Ottenuti pt. onore", 25 );
        MemStrings[1391] = new _stStringValue( "Ottenuto materiale", 25 );
        // Slots 1392 and 1393 are minute and second letters at 23.
        MemStrings[1392] = new _stStringValue( "m", 23 );
        // The second half of a percent line. Its first half in slot 1406 is empty, so the caller's
        // value comes first.
        MemStrings[1393] = new _stStringValue( "s", 23 );
        // Slots 1394 to 1397 are result labels at 25, and slot 1398 is an exit button at 30.
        MemStrings[1394] = new _stStringValue( "Tempo di battaglia", 25 );
        MemStrings[1395] = new _stStringValue( "Classifica migliore", 25 );
        MemStrings[1396] = new _stStringValue( "Nuovo record", 25 );
        MemStrings[1397] = new _stStringValue( "Ricompensa", 25 );
        MemStrings[1398] = new _stStringValue( "Esci", 30 );
        MemStrings[1399] = new _stStringValue( "m", 23 );
        MemStrings[1400] = new _stStringValue( "s", 23 );
        MemStrings[1401] = new _stStringValue( "Esci", 30 );
        // The "▲" glyph sits on its own line above the label.
        MemStrings[1402] = new _stStringValue( "Classifica attuale", 30 );
        // Slot 1403 is a label at 25.
        MemStrings[1403] = new _stStringValue( "Inferno", 25 );
        // Slot 1404, 3 and slot 1405 joined read "Buff Assedio (3 Vittoria )".
        MemStrings[1404] = new _stStringValue( "Buff Assedio (", 28 );
        MemStrings[1405] = new _stStringValue( " Vittoria )", 28 );
        MemStrings[1406] = new _stStringValue( string.Empty, 23 );
        // A second generic error block (1421–1437 and 1453–1459) with slightly different wording
        // from 1100–1240. Slot 1434 is a specific message kept at its index.
        MemStrings[1407] = new _stStringValue( "% [B2744C]in più di oro.", 23 );
        // Slots 1408 and 1409 are labels at 28.
        MemStrings[1408] = new _stStringValue( "VIP", 28);
        MemStrings[1409] = new _stStringValue( "Grado", 28);
        // Slots 1410 and 1411 are the two result words at 50, and slots 1412 and 1413 hold the
        // same words at 40.
        MemStrings[1410] = new _stStringValue( "VITTORIA", 50 );
        MemStrings[1411] = new _stStringValue( "SCONFITTA", 50 );
        MemStrings[1412] = new _stStringValue( "VITTORIA", 40 );
        MemStrings[1413] = new _stStringValue( "SCONFITTA", 40 );
        // Slot 1414 is at 32 and slot 1415 at 26.
        MemStrings[1414] = new _stStringValue( "Lobby", 32 );
        MemStrings[1415] = new _stStringValue( "Squadra di un amico", 26 );
        MemStrings[1416] = new _stStringValue( "▲\nIn grado di forgiare", 28 );
        MemStrings[1417] = new _stStringValue( "▲\nIn grado di promuovere", 28 );
        // Slot 1418 is a button at 30, slot 1419 is empty, and slot 1420 is in lowercase.
        MemStrings[1418] = new _stStringValue( "Ricevi", 30 );
        MemStrings[1419] = new _stStringValue(string.Empty, 30);
        MemStrings[1420] = new _stStringValue("nome non valido", 30);
        MemStrings[1421] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1422] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1423] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1424] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1425] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1426] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1427] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1428] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1429] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1430] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1431] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1432] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1433] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1434] = new _stStringValue("[FFF5E6]Questo ID esiste già nel tuo account.\nEsci per tornare alla pagina di accesso.", 30);
        MemStrings[1435] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1436] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
        MemStrings[1437] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1438] = new _stStringValue("Luna Chronicles", 30);
		// Slot 1439 is a one-line notice at 30.
		MemStrings[1439] = new _stStringValue("Ci sono chiavi ricaricate! Vai a prenderle!", 30);
		// Slots 1440 to 1442 are empty at 30, and slot 1443 is empty at 22.
		MemStrings[1440] = new _stStringValue(string.Empty, 30);
		MemStrings[1441] = new _stStringValue(string.Empty, 30);
		MemStrings[1442] = new _stStringValue(string.Empty, 30);
		MemStrings[1443] = new _stStringValue(string.Empty, 22);
		// Slots 1444 to 1447 are two title and body pairs at 22, and slot 1448 is their button.
		MemStrings[1444] = new _stStringValue("Avviso", 22);
		MemStrings[1445] = new _stStringValue("È necessario un aggiornamento dell'ultima versione\nper un servizio più affidabile.", 22);
		MemStrings[1446] = new _stStringValue("Avviso", 22);
		MemStrings[1447] = new _stStringValue("Nessun accesso alla rete.\nControlla la tua connessione alla rete.", 22);
		MemStrings[1448] = new _stStringValue("OK", 22);
		// Slot 1449 is a title and slot 1450 a two-line body, both at 30.
		MemStrings[1449] = new _stStringValue("Avviso", 30);
		MemStrings[1450] = new _stStringValue("Manutenzione del server in corso.\nVisita la nostra pagina web ufficiale o Facebook per ulteriori dettagli.", 30);
		// Slots 1451 and 1452 are status lines at 30 and 24.
		MemStrings[1451] = new _stStringValue("Verifica della versione", 30);
		MemStrings[1452] = new _stStringValue("Inizializzazione in corso", 24);
		MemStrings[1453] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1454] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1455] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		// Starts with a space so it follows an inserted carat price.
		MemStrings[1456] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1457] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1458] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		MemStrings[1459] = new _stStringValue("[FFF5E6]Si è verificato un errore nei dati del server.\nContatta il servizio clienti.\nCodice errore - ", 30);
		// Slot 1460 is a title and slot 1461 its body, both at 30.
		MemStrings[1460] = new _stStringValue("Avviso", 30);
		MemStrings[1461] = new _stStringValue("Il gioco verrà chiuso per la manutenzione del server.", 30);
		// Slots 1462 and 1463 hold the same title at 30.
		MemStrings[1462] = new _stStringValue("Impostazioni lingua", 30);
		MemStrings[1463] = new _stStringValue("Impostazioni lingua", 30);
		// Slot 1464 has no tag and no code label, unlike slot 1167.
		MemStrings[1464] = new _stStringValue( "Non eri connesso al server. Ritorno alla Lobby.", 30 );
		MemStrings[1465] = new _stStringValue( "OK", 30 );
		// Slot 1466 is a title, slot 1467 a two-line description, and slot 1468 a button at 48.
		MemStrings[1466] = new _stStringValue( "Forgiatura libro abilità", 30 );
		MemStrings[1467] = new _stStringValue("Quando forgi un libro abilità,\nriceverai 1 libro abilità casuale dello stesso tipo.",30 );
		MemStrings[1468] = new _stStringValue( "Forgia", 48 );
		// Slot 1469 is a one-line description at 30.
		MemStrings[1469] = new _stStringValue("Gli alleati ricevono degli effetti durante la battaglia.", 30 );
		MemStrings[1470] = new _stStringValue( " Carati\nAcquistare oggetto?", 30 );
		// Slot 1471 breaks over two lines, and slots 1472 to 1477 are shop labels at 30.
		MemStrings[1471] = new _stStringValue( "La lista degli oggetti verrà aggiornata\ne il tempo di acquisizione residuo sarà azzerato.", 30 );
		MemStrings[1472] = new _stStringValue( "Acquista", 30 );
		MemStrings[1473] = new _stStringValue( "Estrazione casuale", 30 );
		MemStrings[1474] = new _stStringValue( "Aggiorna", 30 );
		MemStrings[1475] = new _stStringValue( "Tempo per l'acquisizione", 30 );
		MemStrings[1476] = new _stStringValue( "Tempo rimanente per l'aggiornamento degli oggetti", 30 );
		MemStrings[1477] = new _stStringValue( "Gratis", 30 );
		// Slot 1478 is a one-line description.
		MemStrings[1478] = new _stStringValue( "Riceverai uno di questi tre oggetti casuali.", 30 );
		MemStrings[1479] = new _stStringValue( "Acquisizione Sala della pantera", 30 );
		// Slots 1480 and 1485 are two-line notices, and slot 1481 is a title for the error body in
		// slot 1482.
		MemStrings[1480] = new _stStringValue( "[FFF5E6]Hai acquistato tutti i prodotti premium.\nTi preghiamo di attendere l'aggiornamento.", 30 );
		MemStrings[1481] = new _stStringValue( "Transazione fallita", 30 );
		MemStrings[1482] = new _stStringValue("[FFF5E6]Si è verificato un errore durante il pagamento.\nSe il problema persiste, contatta il servizio clienti.",30 );
		MemStrings[1483] = new _stStringValue( "Completa", 30 );
		MemStrings[1484] = new _stStringValue( "[FFF5E6]Pagamento completato.\nControlla l'oggetto acquistato nella tua casella di posta.", 30 );
		MemStrings[1485] = new _stStringValue( "[FFF5E6]Hai acquistato l'ultimo prodotto premium.\nTi preghiamo di attendere l'aggiornamento.", 30 );
		// Slot 1486 is a title at 36, and slot 1487 a label at 30.
		MemStrings[1486] = new _stStringValue( "Sala della pantera", 36 );
		MemStrings[1487] = new _stStringValue( "Premium", 30);
		// Slots 1488 to 1490 are three identical labels at 30, and slots 1491 and 1492 are two
		// identical notices at 22.
		MemStrings[1488] = new _stStringValue( "Lista delle ricompense", 30);
		MemStrings[1489] = new _stStringValue( "Lista delle ricompense", 30);
		MemStrings[1490] = new _stStringValue( "Lista delle ricompense", 30);
		MemStrings[1491] = new _stStringValue( "La missione verrà azzerata ogni domenica a mezzanotte", 22);
		MemStrings[1492] = new _stStringValue( "La missione verrà azzerata ogni domenica a mezzanotte", 22);
		// Slots 1493 to 1497 are siege weapon growth labels at 30.
		MemStrings[1493] = new _stStringValue( "Crescita arma d'assedio", 30);
		MemStrings[1494] = new _stStringValue( "Promozione arma d'assedio", 30);
		MemStrings[1495] = new _stStringValue( "Arma d'attacco", 30);
		MemStrings[1496] = new _stStringValue( "Arma di difesa", 30);
		MemStrings[1497] = new _stStringValue( "Grado dopo la promozione", 30);
		// Slots 1498 to 1501 are single-line notices with a leading [FFF5E6].
		MemStrings[1498] = new _stStringValue( "[FFF5E6]Hai raggiunto il potenziamento max.", 30);
		MemStrings[1499] = new _stStringValue( "[FFF5E6]Potrebbe essere usato al livello giocatore n.", 30);
		MemStrings[1500] = new _stStringValue("[FFF5E6]L'arma d'assedio non è potenziata al massimo.", 30);
		MemStrings[1501] = new _stStringValue("[FFF5E6]Quest'arma d'assedio è già potenziata al massimo.", 30);
		// Slot 1502 is a description title at 30, slot 1503 is at 30 and slot 1504 at 38.
		MemStrings[1502] = new _stStringValue( "Descrizione crescita arma d'assedio", 30);
		MemStrings[1503] = new _stStringValue( "Fortezza", 30);
		MemStrings[1504] = new _stStringValue("La mia fortezza", 38);
		// Slots 1505 and 1506 are gate stats at 24. Slots 1545 and 1546 repeat them at 32.
		MemStrings[1505] = new _stStringValue("HP porta del castello", 24);
		MemStrings[1506] = new _stStringValue("DIF porta del castello", 24);
		// Slot 1507 is at 32, and slot 1508 is a title at 44.
		MemStrings[1507] = new _stStringValue("Non sono stati inviati alleati.", 32);
		MemStrings[1508] = new _stStringValue("Invio di alleati", 44);
		// Slot 1509 is a title at 36 above three choices at 34.
		MemStrings[1509] = new _stStringValue("Seleziona il tempo di spedizione", 36);
		// Slots 1510 to 1512 write their durations, 2, 5 and 10 hours, into the text, so each
		// choice needs its own slot.
		MemStrings[1510] = new _stStringValue("Spedizione di 2 ore", 34);
		MemStrings[1511] = new _stStringValue("Spedizione di 5 ore", 34);
		MemStrings[1512] = new _stStringValue("Spedizione di 10 ore", 34);
		// Slots 1513 to 1520 are labels at 24 and 30.
		MemStrings[1513] = new _stStringValue("Puoi raccogliere una tassa alla Fortezza se invii degli alleati.", 24);
		MemStrings[1514] = new _stStringValue("Invia alleati", 30);
		MemStrings[1515] = new _stStringValue("Inizia spedizione", 30);
		MemStrings[1516] = new _stStringValue("Alleati inviati", 30);
		MemStrings[1517] = new _stStringValue("Tassa accumulata", 24);
		MemStrings[1518] = new _stStringValue("Raccolta/Min", 24);
		MemStrings[1519] = new _stStringValue("Prossima raccolta", 24);
		MemStrings[1520] = new _stStringValue("Annulla invio", 30);
		// Slots 1521 to 1528 are siege info labels. Slot 1527 repeats slot 453 at 36.
		MemStrings[1521] = new _stStringValue("Info Assedio", 38);
		MemStrings[1522] = new _stStringValue("Tentativi rimanenti", 28);
		MemStrings[1523] = new _stStringValue("Record", 28);
		MemStrings[1524] = new _stStringValue("Tassa raccolta", 28);
		MemStrings[1525] = new _stStringValue("n vittoria/e n sconfitta/e", 28);
		MemStrings[1526] = new _stStringValue("% aumento", 28);
		MemStrings[1527] = new _stStringValue("Avversario Assedio", 36);
		MemStrings[1528] = new _stStringValue("Cerca ancora", 28);
		// Slot 1529 runs over four lines with three newlines.
		MemStrings[1529] = new _stStringValue("[FFF5E6]Quando annulli una spedizione, la tassa\naccumulata nella fortezza scompare\ne ha inizio il tempo di recupero per\nla spedizione successiva", 30);
		// Slot 1530 is at 26, slot 1531 at 30, slot 1532 at 60 and slot 1533 at 44.
		MemStrings[1530] = new _stStringValue("Recupero spedizione", 26);
		MemStrings[1531] = new _stStringValue("La spedizione è completata! Tornerai allo schermo iniziale.", 30);
		MemStrings[1532] = new _stStringValue("Spedizione completata!", 60);
		MemStrings[1533] = new _stStringValue("Acquisito!", 44);
		// Slot 1534 has its cost of 50 written into a phrase under [FF7D42], and it runs over four
		// lines.
		MemStrings[1534] = new _stStringValue("[FFF5E6]Usare i [FF7D42]50 carati\n[FFF5E6]per aggiornare?\nTutti i prodotti cambieranno\ne il tempo residuo per l'acquisizione verrà azzerato.", 30);
		// Slots 1535 to 1542 are tips at 30 that start with "Consiglio - ", a different prefix
		// from the bracketed one in slots 1287 to 1291.
		MemStrings[1535] = new _stStringValue("Consiglio - Puoi ottenere più gemme alleato nei dungeon dei boss o nei Dungeon infernali.", 30);
		MemStrings[1536] = new _stStringValue("Consiglio - La produzione d'oro di una fortezza aumenta decisamente se difendi o attacchi con successo in un Assedio.", 30);
		MemStrings[1537] = new _stStringValue("Consiglio - Puoi usare un'abilità passiva bonus nuova e potente indossando un libro abilità.", 30);
		MemStrings[1538] = new _stStringValue("Consiglio - Potenziando un'arma d'assedio la difesa e l'attacco di una fortezza aumenterà.", 30);
		MemStrings[1539] = new _stStringValue("Consiglio - Puoi ottenere carati ogni giorno se mantieni una posizione alta nella classifica dell'Arena.", 30);
		MemStrings[1540] = new _stStringValue("Consiglio - Puoi ottenere un avventuriero speciale o un alleato avanzato se raccogli un alleato codice.", 30);
		MemStrings[1541] = new _stStringValue("Consiglio - Durante le battaglie nei dungeon, nell'Arena o nella fortezza, puoi ottenere delle stelle di gradi diversi e guadagnare così una ricompensa ricca e potente.", 30);
		MemStrings[1542] = new _stStringValue("Consiglio - Otterrai ricompense maggiori salendo nella Torre del destino.", 30);
		// Slots 1543 and 1544 are win and loss words at 28.
		MemStrings[1543] = new _stStringValue("Vittoria/e", 28);
		MemStrings[1544] = new _stStringValue("Sconfitta/e", 28);
		MemStrings[1545] = new _stStringValue("HP porta del castello", 32);
		MemStrings[1546] = new _stStringValue("DIF porta del castello", 32);
		// Slots 1547 to 1552 are siege labels at sizes from 22 to 36.
		MemStrings[1547] = new _stStringValue("Annulla invio", 22);
		MemStrings[1548] = new _stStringValue("Modifica formazione", 28);
		MemStrings[1549] = new _stStringValue("Trova avversario", 34);
		MemStrings[1550] = new _stStringValue("Avversario Assedio", 36);
		MemStrings[1551] = new _stStringValue("Oro disponibile", 32);
		MemStrings[1552] = new _stStringValue("Raid", 28);
		// Slots 1553 to 1559 form the enhance set and slots 1560 to 1565 the promote set. Each set
		// has two titles at 34, ATT, DIF and a third stat at 24, and an action at 48; the first
		// set also has an extra label at slot 1555.
		MemStrings[1553] = new _stStringValue("Potenzia arma d'attacco", 34);
		MemStrings[1554] = new _stStringValue("Potenzia arma di difesa", 34);
		MemStrings[1555] = new _stStringValue("Potenzia", 24);
		MemStrings[1556] = new _stStringValue("ATT", 24);
		MemStrings[1557] = new _stStringValue("DIF", 24);
		MemStrings[1558] = new _stStringValue("Tenuta", 24);
		MemStrings[1559] = new _stStringValue("Potenzia", 48);
		MemStrings[1560] = new _stStringValue("Promuovi arma d'attacco", 34);
		MemStrings[1561] = new _stStringValue("Promuovi arma di difesa", 34);
		MemStrings[1562] = new _stStringValue("ATT", 24);
		MemStrings[1563] = new _stStringValue("DIF", 24);
		MemStrings[1564] = new _stStringValue("Tenuta", 24);
		MemStrings[1565] = new _stStringValue("Promuovi", 48);
		// Slots 1566 to 1568 are buttons at 28 and 32.
		MemStrings[1566] = new _stStringValue("Ricevi", 28);
		MemStrings[1567] = new _stStringValue("Potenzia", 32);
		MemStrings[1568] = new _stStringValue("Promuovi", 32);
		// Slots 1569 to 1571 are titles and a label at 30, and slot 1572 is empty.
		MemStrings[1569] = new _stStringValue("Impossibile promuovere", 30);
		MemStrings[1570] = new _stStringValue("Impossibile usare", 30);
		MemStrings[1571] = new _stStringValue("Possibile con lv giocatore", 30);
		MemStrings[1572] = new _stStringValue(string.Empty, 30);
		// Slots 1573 to 1576 repeat earlier error texts at 30, without tags.
		MemStrings[1573] = new _stStringValue( "Errore di potenziamento", 30 );
		MemStrings[1574] = new _stStringValue( "Materiale insufficiente.", 30 );
		MemStrings[1575] = new _stStringValue( "Hai raggiunto il potenziamento max.", 30 );
		MemStrings[1576] = new _stStringValue("Materiale per la promozione insufficiente.", 30);
		// Slots 1577 and 1578 are labels at 30.
		MemStrings[1577] = new _stStringValue( "Assedio", 30);
		MemStrings[1578] = new _stStringValue( "Avviso", 30);
		// Slot 1579 has its reward of 20 in a phrase under [FF7D42] and runs over four lines. Its
		// two buttons follow at slots 1580 and 1581.
		MemStrings[1579] = new _stStringValue("[FFF5E6]Ti piace la tua avventura?\nTi daremo [FF7D42]20 carati[FFF5E6]\nse ci darai la tua opinione!\nVuoi scrivere una recensione?", 30);
		MemStrings[1580] = new _stStringValue("Un'altra volta", 30);
		MemStrings[1581] = new _stStringValue("OK", 30);
		// Slots 1582 and 1583 continue the "Consiglio - " tips at 30.
		MemStrings[1582] = new _stStringValue("Consiglio - Puoi creare alleati più potenti indossando o potenziando armi e armature di alto grado.", 30);
		MemStrings[1583] = new _stStringValue("Consiglio - Puoi aumentare l'ESP di una squadra usando l'oro per potenziare la formazione di attacco/difesa/equilibrio.", 30);
		// Slots 1584 to 1588 are long one-line hints at 40, and slots 1589 and 1590 are shorter
		// ones at 30.
		MemStrings[1584] = new _stStringValue("Puoi usare Hildi, una ricompensa del dungeon giornaliero, come materiale di potenziamento per ottenere molta ESP in una sola volta e risparmiare oro per il potenziamento.", 40 );
		MemStrings[1585] = new _stStringValue("Puoi raccogliere più oro in una fortezza se difendi o attacchi con successo in un Assedio.", 40);
		MemStrings[1586] = new _stStringValue("Puoi evolvere un alleato a seconda del suo grado se ottieni una gemma alleato in un dungeon.", 40);
		MemStrings[1587] = new _stStringValue("Puoi ottenere un altro alleato uguale se potenzi e combini alleati dello stesso grado.", 40);
		MemStrings[1588] = new _stStringValue("Puoi usare i kit assedio, assegnati come ricompensa nell'Assedio, per promuovere un'arma d'assedio e costruire una fortezza più resistente.", 40);
		MemStrings[1589] = new _stStringValue("Puoi usare un libro abilità di grado maggiore combinando i libri abilità.", 30);
		MemStrings[1590] = new _stStringValue("Puoi ottenere più potere utilizzando due libri abilità con il Risveglio alleato.", 30);
		// Slots 1591 and 1592 are one-line notices at 30, and slot 1593 repeats slot 1515.
		MemStrings[1591] = new _stStringValue("L'occasione per ottenere un oggetto GRATIS! Torna al gioco e visita la Sala della pantera!", 30);
		MemStrings[1592] = new _stStringValue("Spedizione completata! Giocare ora per raccogliere oro nella fortezza!?", 30);
		MemStrings[1593] = new _stStringValue("Inizia spedizione", 30);
		// Slot 1594 is a title at 36, and slots 1595 and 1596 are bodies at 30.
		MemStrings[1594] = new _stStringValue( "Ricompensa", 36);
		MemStrings[1595] = new _stStringValue( "[FFF5E6]La ricompensa sarà inviata alla posta.", 30);
		MemStrings[1596] = new _stStringValue( "[FFF5E6]Non puoi inviare fino allo scadere del tempo d'attesa.", 30);
		// Slots 1597 and 1598 start without a tag and close their highlight with [FFF5E6].
		MemStrings[1597] = new _stStringValue("Puoi vedere le informazioni di potenziamento quando selezioni le [FF7D42]armi d'assedio[FFF5E6].", 30 );
		MemStrings[1598] = new _stStringValue("Possono essere promosse solo le armi d'assedio con [FF7D42]potenziamento +5[FFF5E6].", 30 );
		// "<g>" is a placeholder the caller replaces with a number of days, so the token must stay
		// intact when retranslating.
		MemStrings[1599] = new _stStringValue("[FFF5E6]Un [FF7D42]kit assedio[FFF5E6] necessario per la promozione andrà in questo slot.", 30);
		// Slot 1600 is a one-line prompt at 30.
		MemStrings[1600] = new _stStringValue( "Seleziona un'arma d'assedio da promuovere.", 30 );
		// Slot 1601 has no [FF7D42] before its level phrase, unlike slot 893. Slot 1601, 20 and
		// slot 1602 joined read "...Il livello giocatore 20 sbloccherà l'accesso.", then a blank
		// line and a highlighted line.
		MemStrings[1601] = new _stStringValue( "[FFF5E6]Non puoi entrare nella Sala della pantera.\nIl livello giocatore ", 30 );
		MemStrings[1602] = new _stStringValue( " sbloccherà l'accesso.\n\n[FF7D42]Ottieni alleati, armamento e libri abilità gratuitamente!", 30 );
		// Slot 1603 is [7FBF55] followed by one word.
		MemStrings[1603] = new _stStringValue( "[7FBF55]Ricevuto", 30 );
		// Slots 1604 to 1607 are four push setting labels at 30.
		MemStrings[1604] = new _stStringValue( "Evento push", 30 );
		MemStrings[1605] = new _stStringValue( "Push chiave", 30 );
		MemStrings[1606] = new _stStringValue( "Push fortezza", 30 );
		MemStrings[1607] = new _stStringValue( "Push Sala della pantera", 30 );
		// Slots 1608 to 1637 are written without spaces around the equals sign; this is formatting
		// only.
		MemStrings[1608]=new _stStringValue("[FFF5E6]Non ci sono libri abilità.",30);
		MemStrings[1609]=new _stStringValue("[FFF5E6]Gli alleati inviati e quelli di difesa per l'Arena\nnon possono essere venduti.",30);
		// Slots 1610 and 1611 are tips with the "Consiglio - " prefix.
		MemStrings[1610]=new _stStringValue("Consiglio - Puoi modificare la qualità della grafica nelle impostazioni dello sfondo.",30);
		MemStrings[1611]=new _stStringValue("Consiglio - La qualità della grafica è preimpostata in base alle specifiche del tuo dispositivo.",30);
		// Slot 1612 repeats the list label of slot 1488 at 30.
		MemStrings[1612]=new _stStringValue("Lista delle ricompense",30);
		// Slots 1613 and 1614 are identical, and both carry the "<g>" token.
		MemStrings[1613]=new _stStringValue("Giorni rimanenti : <g> giorno/i",30);
		MemStrings[1614]=new _stStringValue("Giorni rimanenti : <g> giorno/i",30);
		// Uses "<d>" as its placeholder, a different token from slot 1613. Each caller replaces
		// the token its own slot uses.
		MemStrings[1615]=new _stStringValue("Hai già acquistato il prodotto di questo mese.",30);
		// Slot 1616 is a title at 30, and slot 1617 is a banner at 75, the size of slots 1037 to
		// 1048.
		MemStrings[1616]=new _stStringValue("Prodotto del mese",30);
		MemStrings[1617]=new _stStringValue("Upgrade",75);
		// Slots 1618 to 1622 are five filter labels at 24. Slots 1633 to 1637 repeat them in the
		// same order at 30.
		MemStrings[1618]=new _stStringValue("All",24);
		MemStrings[1619]=new _stStringValue("Weapon",24);
		MemStrings[1620]=new _stStringValue("Armor",24);
		MemStrings[1621]=new _stStringValue("Accessory",24);
		MemStrings[1622]=new _stStringValue("Skill Book",24);
		// Slots 1623 to 1627 follow the category order of slots 349 to 353.
		MemStrings[1623]=new _stStringValue("Attack",24);
		MemStrings[1624]=new _stStringValue("Defence",24);
		MemStrings[1625]=new _stStringValue("Recover",24);
		MemStrings[1626]=new _stStringValue("Resist",24);
		MemStrings[1627]=new _stStringValue("Curse",24);
		// Slot 1628 is empty at 21.
		MemStrings[1628]=new _stStringValue(string.Empty,21);
		// The text has a color tag, a label, and a second bracketed tag as stored.
		MemStrings[1629]=new _stStringValue("Remaining Days : <d>",30);
		// Slot 1630 has two lines: a notice and a question.
		MemStrings[1630]=new _stStringValue("This item will not be available for purchase again.\nDo you really wish to close?",30);
		// Slots 1631 and 1632 are labels at 30.
		MemStrings[1631]=new _stStringValue("Package",30);
		MemStrings[1632]=new _stStringValue("LV",30);
		MemStrings[1633]=new _stStringValue("All",30);
		MemStrings[1634]=new _stStringValue("Weapon",30);
		MemStrings[1635]=new _stStringValue("Armor",30);
		MemStrings[1636]=new _stStringValue("Accessory",30);
		// The last assigned index is 1651, so MemStrings needs at least 1652 elements.
		MemStrings[1637]=new _stStringValue("Skill Book",30);
		// Slots 1638 to 1651 are stored as written, each with its own size. Slots 1645 and 1646
		// repeat slots 1638 and 1639 exactly.
		MemStrings[1638]=new _stStringValue("접속유지 보상이에요~!",36);
		MemStrings[1639]=new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!",30);
		MemStrings[1640]=new _stStringValue("오늘도 짜릿짜릿한 하루 보내세요.",32);
		MemStrings[1641]=new _stStringValue("획득완료",30);
		// Slot 1642 matches slot 1648 and slot 1641 matches slot 1649, so the later block holds
		// the same two texts in reverse index order.
		MemStrings[1642]=new _stStringValue("보상받기",26);
		MemStrings[1643]=new _stStringValue("[FF7D42]입장키[FFF5E11]",34);
		// Slot 1644 is a one-character suffix at 34, the size of slot 1643 before it.
		MemStrings[1644]=new _stStringValue("개",34);
		MemStrings[1645]=new _stStringValue("접속유지 보상이에요~!",36);
		MemStrings[1646]=new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!",30);
		// Slot 1647 is a label at 32, and slot 1650 is at 22.
		MemStrings[1647]=new _stStringValue("누적 접속 시간", 32);
		MemStrings[1648]=new _stStringValue("보상받기",26);
		MemStrings[1649]=new _stStringValue("획득완료",30);
		MemStrings[1650]=new _stStringValue("누적 접속 보상",22);
		// This last assignment fills the highest index. The method then ends without reading any
		// slot back.
		MemStrings[1651] = new _stStringValue("보상", 22);

    }
};
