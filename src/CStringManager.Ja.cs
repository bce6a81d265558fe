/*
 * Builds the Japanese set of entries in the shared MemStrings array. Each statement constructs a
 * _stStringValue from a literal text and an integer second argument and stores it at a fixed index
 * from 0 to 1651. Nothing is read, computed or returned, so the table after the call depends only
 * on these literals, and each write replaces whatever that slot held before. MemStrings is the
 * only state the method touches and it is addressed by index alone, so the array must exist and be
 * long enough before the call. Many slots hold pieces rather than whole messages: prefixes,
 * suffixes, units, bare tokens, and empty or space-only texts that read as a sentence only when
 * another text or a number is placed beside them.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// Singleton that owns the string table. Screens read entries by their fixed index, so an entry's
/// position is its identity.
/// </summary>
public partial class CStringManager : CSingleton<CStringManager>
{
	/// <summary>
	/// Fills MemStrings with the Japanese text for indices 0 to 1651. Each slot is overwritten in
	/// place, so calling this again simply replaces every entry. MemStrings must already hold at
	/// least 1652 slots, or the last assignments throw IndexOutOfRangeException. The second
	/// argument of each _stStringValue is a per-entry font size, not a length or an id.
	/// </summary>
	public void StringSettingJa()
	{
		// Empty entries such as 1 to 6 still take a slot. Screens key on the index, so a text can
		// never be removed by deleting its line; its slot would stay at whatever was assigned
		// before. Entries that read as empty are still set here, overwriting anything left in the
		// slot.
		MemStrings [ 0] = new _stStringValue("強化値",34);   MemStrings [ 1] = new _stStringValue("",34);   MemStrings [ 2] = new _stStringValue("",34);
		// Slots 1 to 6 all receive the same empty text with second argument 34. Each is still a
		// freshly built value, so a reader of any of these indices gets an empty text rather than
		// an unset slot.
		MemStrings [ 3] = new _stStringValue("",34);   MemStrings [ 4] = new _stStringValue("",34);   MemStrings [ 5] = new _stStringValue("",34);
		// Bracketed six-digit hex tokens such as [FF7D42] are part of the stored text. They are
		// kept verbatim, so editing a translation must keep each token whole and in place, or the
		// markup around the highlighted words changes.
		MemStrings [ 6] = new _stStringValue("",34);   MemStrings [ 7] = new _stStringValue("[FF7D42]強化する仲間[FFF5E6]が入るスロットです。",34);   MemStrings [ 8] = new _stStringValue("[FF7D42]強化材料[FFF5E6]が入るスロットです。",34);
		// Entries 7 to 13 follow one template: a token, a noun, a second token, then the fixed
		// ending "が入るスロットです。". Only the noun changes. A change to the shared ending has to be
		// repeated in every copy, including 592 to 596 and 1599, which use the same ending with
		// other nouns.
		MemStrings [ 9] = new _stStringValue("[FF7D42]進化する仲間[FFF5E6]が入るスロットです。",34);   MemStrings [10] = new _stStringValue("[FF7D42]進化材料[FFF5E6]が入るスロットです。",34);   MemStrings [11] = new _stStringValue("[FF7D42]合成する仲間[FFF5E6]が入るスロットです。",34);
		// Entry 14 opens with only the [FFF5E6] token and has no second marker, so its whole
		// sentence sits under one token. This differs from 7 to 13, which switch tokens around a
		// highlighted noun.
		MemStrings [12] = new _stStringValue("[FF7D42]超越する仲間[FFF5E6]が入るスロットです。",34);   MemStrings [13] = new _stStringValue("[FF7D42]材料仲間[FFF5E6]が入るスロットです。",34);   MemStrings [14] = new _stStringValue("[FFF5E6]一般攻撃ボタンをタップしてください。",34);
		// Entries 15 to 17 differ from 14 only in the control named before the shared ending
		// "をタップしてください。". All four keep second argument 34, the same as the slot prompts above
		// them.
		MemStrings [15] = new _stStringValue("[FFF5E6]スキルアイコンをタップしてください。",34);   MemStrings [16] = new _stStringValue("[FFF5E6]フレンド召喚アイコンをタップしてください。",34);   MemStrings [17] = new _stStringValue("[FFF5E6]自動戦闘モードボタンをタップしてください。",34);
		// Several tutorial lines mix two marker spellings, upper and lower case hex. Both are
		// stored exactly as written here.
		MemStrings [18] = new _stStringValue("[FEDBA5]装着する装備を選択してみましょうか？指さしているところに従って[ff7d42]装備アイコン[FEDBA5]をタップしてください。",34);   MemStrings [19] = new _stStringValue("ゲームバージョン",34);   MemStrings [20] = new _stStringValue("ニックネーム",34);
		// Entries 19 to 44 all use second argument 34 and contain no tokens or newlines. Each
		// slot's text is therefore exactly the literal written here. Editing the value of one slot
		// breaks that uniformity only for the slot edited.
		MemStrings [21] = new _stStringValue("ユーザーレベル",34);   MemStrings [22] = new _stStringValue("ユニークID",34);   MemStrings [23] = new _stStringValue("カスタマーセンター",34);
		// 25 holds the same word as 1301 and 1303, with second arguments 34, 36 and 30. 26 holds
		// the same word as 1341, at 34 and 30. Every copy is written separately, so rewording one
		// slot leaves its copies unchanged.
		MemStrings [24] = new _stStringValue("公式コミュニティー",34);   MemStrings [25] = new _stStringValue("ログアウト",34);   MemStrings [26] = new _stStringValue("アカウント連動",34);
		// 27 to 30 are standalone labels with no joining pieces around them. 29 and 30 hold
		// different words, so they are two separate texts, not a duplicate pair.
		MemStrings [27] = new _stStringValue("ゲーム脱退",34);   MemStrings [28] = new _stStringValue("ユーザー情報",34);   MemStrings [29] = new _stStringValue("ゲーム設定",34);
		// 31 is the ASCII text "BGM" while 32 is Japanese. Scripts are mixed freely in this table;
		// only the literal and the second argument differ from slot to slot.
		MemStrings [30] = new _stStringValue("環境設定",34);   MemStrings [31] = new _stStringValue("BGM",34);   MemStrings [32] = new _stStringValue("効果音",34);
		// 33 to 35 continue the run of option labels at 34. None of them carries a newline, so
		// each is a single displayed line as stored.
		MemStrings [33] = new _stStringValue("プッシュ",34);   MemStrings [34] = new _stStringValue("電光掲示板",34);   MemStrings [35] = new _stStringValue("グラフィック",34);
		// 36 and 37 are the ASCII pair ON and OFF. 38 to 40 are three one-character levels stored
		// in consecutive slots. Any code that picks a level by offset from 38 relies on this
		// order: offset 0 gives 38, offset 1 gives 39, offset 2 gives 40.
		MemStrings [36] = new _stStringValue("ON",34);   MemStrings [37] = new _stStringValue("OFF",34);   MemStrings [38] = new _stStringValue("上",34);
		// 41 is a verb label placed right after the level run that ends at 40. It is not part of
		// that run, so an offset of 3 from 38 reaches it.
		MemStrings [39] = new _stStringValue("中",34);   MemStrings [40] = new _stStringValue("下",34);   MemStrings [41] = new _stStringValue("コピーする",34);
		// 43 is a whole sentence with a leading token, while 42 and 44 are bare words. 44 is one
		// of many copies of the same word at different second arguments, for example 149 and 318
		// at 28, 639 at 32 and 714 at 25.
		MemStrings [42] = new _stStringValue("お知らせ",34);   MemStrings [43] = new _stStringValue("[FFF5E6]コピーが完了されました。",34);   MemStrings [44] = new _stStringValue("確認",34);
		// The same text can appear under several indices with different sizes, e.g. 45 at 18 and
		// 74 at 36. Each index serves its own screen, so duplicates must not be merged.
		MemStrings [45] = new _stStringValue("フレンド召喚",18);   MemStrings [46] = new _stStringValue("[FEDBA5]おめでとう～！\nプレイヤーレベルがアップしましたね。[ff7d42]キーを5個[FEDBA5]贈りました。これからもっと頑張ってください！",34);
		// 47 and 48 use second argument 30, lower than the 34 of the nearby tutorial lines, and
		// each holds one newline that splits it into two displayed lines. 48 switches tokens four
		// times, alternating [FFF5E6] and [FF7D42] around the two highlighted words.
		MemStrings [47] = new _stStringValue("[FFF5E6]この[FF7D42]ボタン[FFF5E6]は、自動戦闘中に仲間の戦闘スタイルを\n示すボタンです。",30);   MemStrings [48] = new _stStringValue("[FFF5E6]また、このボタンを[FF7D42]タップ[FFF5E6]すると、自動戦闘モードを\n[FF7D42]変更[FFF5E6]することもできますよ。",30);
		// 49 starts directly with [FF7D42] and switches once to [FFF5E6] before its newline. 50
		// returns to the single-token shape at 34.
		MemStrings [49] = new _stStringValue("[FF7D42]スキルモードは[FFF5E6]スキルを優先的に\n選択して攻撃するモードです。",30);   MemStrings [50] = new _stStringValue("[FFF5E6]足元が青色で表示された仲間が行動します。",34);
		// 51 to 53 are plain option labels at 34, continuing the settings group that began at 29.
		MemStrings [51] = new _stStringValue("振動",34);   MemStrings [52] = new _stStringValue("カメラ演出",34);   MemStrings [53] = new _stStringValue("カットイン演出",34);
		// 54 to 56 are short button words at 34. 56 holds the same text as 1398 and 1401, which
		// use 30.
		MemStrings [54] = new _stStringValue("続ける",34);   MemStrings [55] = new _stStringValue("設定",34);   MemStrings [56] = new _stStringValue("出る",34);
		// The same words recur elsewhere with other second arguments. 57 reappears at 607 with 40
		// and at 309 with 32. 58 reappears at 600 with 36 and at 1503 with 30. 59 reappears at 400
		// and 605 with 36 and at 580 with 28.
		MemStrings [57] = new _stStringValue("ダンジョン",40);   MemStrings [58] = new _stStringValue("要塞",36);   MemStrings [59] = new _stStringValue("アリーナ",36);
		// 60 to 62 keep 36, the value shared by the mode titles from 58 on. 60 is repeated at 290,
		// 608 and 801.
		MemStrings [60] = new _stStringValue("運命の塔",36);   MemStrings [61] = new _stStringValue("仲間の成長",36);   MemStrings [62] = new _stStringValue("冒険団",36);
		// 63 reappears at 490, 582, 601 and 802. 65 is 34 here but holds the same text at 48 in
		// 233, 235 and 237. Each copy is its own slot.
		MemStrings [63] = new _stStringValue("曜日ダンジョン",36);   MemStrings [64] = new _stStringValue("ドロシー",34);   MemStrings [65] = new _stStringValue("戦闘開始",34);
		// "\n" inside a label such as 66 forces line breaks. Here it stacks the two characters
		// vertically, which a one-character-wide button would need. Removing it changes the
		// layout, not just the wording.
		MemStrings [66] = new _stStringValue("装\n備",34);   MemStrings [67] = new _stStringValue("強化",34);   MemStrings [68] = new _stStringValue("進化\n&\n覚醒",34);
		// 71 is empty at 34, placed right after the growth labels 67 to 70. It is still written,
		// so after this call it always holds an empty text.
		MemStrings [69] = new _stStringValue("合成",34);   MemStrings [70] = new _stStringValue("超越",34);   MemStrings [71] = new _stStringValue("",34);
		// 72 is a full phrase at 34. 73 and 74 switch to 36, the value shared by the shop labels
		// 75 to 78 that follow.
		MemStrings [72] = new _stStringValue("1か月に購入可能な回数",34);   MemStrings [73] = new _stStringValue("プレミアム",36);   MemStrings [74] = new _stStringValue("召喚",36);
		// 75 to 77 are currency and item labels at 36 with no tokens. 76 and 77 reappear at 807
		// and 812 with 32.
		MemStrings [75] = new _stStringValue("入場キー",36);   MemStrings [76] = new _stStringValue("ゴールド",36);   MemStrings [77] = new _stStringValue("名誉",36);
		// 79 uses 60, the largest value in this stretch, and carries an ASCII Roman numeral after
		// the word. 80 and 81 both use 44.
		MemStrings [78] = new _stStringValue("カラット",36);   MemStrings [79] = new _stStringValue("プレミアムIV",60);   MemStrings [80] = new _stStringValue("限定販売イベント",44);
		// 82 is a long sentence at size 21. Smaller sizes go with longer texts throughout the
		// table, so a longer translation may need a smaller size to fit the same space.
		MemStrings [81] = new _stStringValue("購入する",44);   MemStrings [82] = new _stStringValue("購入後に商品を使わない場合、7日以内であれば払戻しができます。7日以後は未使用分のみ払戻し(手数料あり)可能です。",21);
		// 84 ends with a full-width colon, so a value placed after it sits directly against the
		// colon. For example, 84 followed by "120" reads as the label and then 120 with no space.
		MemStrings [83] = new _stStringValue("VIP",42);   MemStrings [84] = new _stStringValue("次のVIPグレードまでの残りポイント：",42);   MemStrings [85] = new _stStringValue("グレード",32);
		// 87 and 88 share the pattern "を選択すると、…が召喚されます。". Their second arguments differ, 40
		// against 36, even though 88 is the longer text.
		MemStrings [86] = new _stStringValue("ショップ",36);   MemStrings [87] = new _stStringValue("木彫人形を選択すると、仲間が召喚されます。",40);   MemStrings [88] = new _stStringValue("アイコンを選択すると、アイテムが召喚されます。",36);
		// 90 holds two newlines and so spans three displayed lines at 34. 91 starts a run of stat
		// labels at 32 that continues to 96.
		MemStrings [89] = new _stStringValue("もう一度召喚",26);   MemStrings [90] = new _stStringValue("[FFF5E6]とても素敵な名前ですね！\nでは、たくさんのクエストと一緒に冒険を始めましょうか？\n指さしているところに従ってクエストアイコンをタップしてください。",34);   MemStrings [91] = new _stStringValue("再使用時間",32);
		// 92 is a unit word stored apart from any number, so a count has to be placed before it.
		// For 3 turns, "3" followed by 92 gives "3ターン".
		MemStrings [92] = new _stStringValue("ターン",32);   MemStrings [93] = new _stStringValue("基本攻撃力",32);   MemStrings [94] = new _stStringValue("基本防御力",32);
		// 96 is one of several copies of the same word: 62 at 36, 584 at 28, 590 at 32, 609 at 30
		// and 1016 at 30. 106 holds it with a trailing space, so it is a different text from the
		// others.
		MemStrings [95] = new _stStringValue("基本生命力",32);   MemStrings [96] = new _stStringValue("冒険団",32);   MemStrings [97] = new _stStringValue("[FFF5E6]攻城兵器を配置する[FF7D42]空きスロット[FFF5E6]をタップしてください。",32);
		// 98 and 99 each switch tokens once after the highlighted word. 99, 1343 and 1351 express
		// one idea with different word order and one different particle, so each holds its own
		// text.
		MemStrings [98] = new _stStringValue("[FF7D42]装着[FFF5E6]ボタンを押すと、攻城兵器が配置されます。",32);   MemStrings [99] = new _stStringValue("[FF7D42]自動配置[FFF5E6]で陣形が速やかに配置できます。",32);   MemStrings [100] = new _stStringValue("出席イベント",42);
		// 103 holds four U+3000 full-width spaces between its two parts, leaving a gap inside a
		// single string. Nothing is inserted into that gap by this method, so a reader of 103
		// receives the two words with the gap as stored.
		MemStrings [101] = new _stStringValue("日",50);   MemStrings [102] = new _stStringValue("7日連続出席すると…！\n追加報酬が支給！",22);   MemStrings [103] = new _stStringValue("連続出席\u3000\u3000\u3000\u3000日目です。",24);
		// Entries such as 105 "VIP." and 155 "Lv." are prefixes meant to be followed by a number
		// at runtime. Their trailing punctuation and spacing are part of the joined output.
		MemStrings [104] = new _stStringValue("2倍",20);   MemStrings [105] = new _stStringValue("VIP.",16);   MemStrings [106] = new _stStringValue("冒険団 ",36);
		// 107 and 108 are equipment titles at 36 and reappear at 1054 and 1062 with 25. 109 is
		// repeated at 377, 615 and 1255.
		MemStrings [107] = new _stStringValue("装備強化",36);   MemStrings [108] = new _stStringValue("装備アップグレード",36);   MemStrings [109] = new _stStringValue("仲間",36);
		// 111 to 114 name four types in the order 攻撃, 防御, 支援, 均衡, and 115 follows as a fifth slot
		// in the same run. Elsewhere the types appear in other orders, such as 240 to 243 as 攻撃,
		// 防御, 均衡, 支援, so an offset used in one run does not carry over to another.
		MemStrings [110] = new _stStringValue("装備",36);   MemStrings [111] = new _stStringValue("攻撃型",36);   MemStrings [112] = new _stStringValue("防御型",36);
		// 113 and 114 close the type run at 36. 115 holds a distinct phrase, not a type name, at
		// the same value.
		MemStrings [113] = new _stStringValue("支援型",36);   MemStrings [114] = new _stStringValue("均衡型",36);   MemStrings [115] = new _stStringValue("存在しないタイプ",36);
		// 116 to 119 are stat names at 26. 122 to 124 repeat the first three at 30, and 247 to 250
		// repeat all four at 26 after the "レベル" label at 246.
		MemStrings [116] = new _stStringValue("攻撃力",26);   MemStrings [117] = new _stStringValue("防御力",26);   MemStrings [118] = new _stStringValue("生命力",26);
		// 120 and 121 form a pair at 24. The same pair recurs at 252 and 253 and at 343 and 344
		// with 22, at 513 (second word only) with 22, and at 1030 and 1031 with 25.
		MemStrings [119] = new _stStringValue("状態抵抗",26);   MemStrings [120] = new _stStringValue("使用スキル",24);
		// 122 to 124 repeat 116 to 118 one step larger, at 30 instead of 26. Since the pairs are
		// separate slots, editing one leaves the other unchanged.
		MemStrings [121] = new _stStringValue("持続スキル",24);   MemStrings [122] = new _stStringValue("攻撃力",30);   MemStrings [123] = new _stStringValue("防御力",30);
		// 125 to 130 are percentage-style stat names at 26. None of them carries a % sign, so any
		// % shown with them must come from another piece such as 345 or 502.
		MemStrings [124] = new _stStringValue("生命力",30);   MemStrings [125] = new _stStringValue("命中率",26);   MemStrings [126] = new _stStringValue("クリティカルヒット率",26);
		// 127 is the longest name in this run at the same 26 as its neighbours. All of 125 to 141
		// share one value regardless of text length.
		MemStrings [127] = new _stStringValue("クリティカルヒット攻撃力",26);   MemStrings [128] = new _stStringValue("回避率",26);   MemStrings [129] = new _stStringValue("反撃率",26);
		// 131 to 139 list nine resistances in one run at 26, each ending in "抵抗". 141 is the group
		// label that follows them after 140.
		MemStrings [130] = new _stStringValue("クールタイム減少率",26);   MemStrings [131] = new _stStringValue("ブラインド抵抗",26);   MemStrings [132] = new _stStringValue("フリーズ抵抗",26);
		// 133 to 135 continue the resistance run. Their position matters only for code that reads
		// them by offset from 131; for example, offset 2 gives 133.
		MemStrings [133] = new _stStringValue("バーン抵抗",26);   MemStrings [134] = new _stStringValue("サイレンス抵抗",26);   MemStrings [135] = new _stStringValue("束縛抵抗",26);
		// 136 to 138 keep the same ending and value as the rest of the run, so an added resistance
		// would need a new index, not an insertion between these.
		MemStrings [136] = new _stStringValue("出血抵抗",26);   MemStrings [137] = new _stStringValue("気絶抵抗",26);   MemStrings [138] = new _stStringValue("中毒抵抗",26);
		// 139 ends the resistance run. 140 is a different kind of label at the same 26, and 141
		// names the whole group.
		MemStrings [139] = new _stStringValue("恐怖抵抗",26);   MemStrings [140] = new _stStringValue("保護固定値のアップ",26);   MemStrings [141] = new _stStringValue("状態異常の抵抗",26);
		// 143 and 144 are parenthesised grade tags at 26. The same pair appears at 753 and 754
		// with 34. At 1019 and 1021 the two tags come in the opposite order, each preceded by its
		// own token slot.
		MemStrings [142] = new _stStringValue("誤ったアイテムオプション",26);   MemStrings [143] = new _stStringValue("(一般)",26);   MemStrings [144] = new _stStringValue("(レア)",26);
		// 145 to 147 are action words at 28. 145 is one of several slots holding "強化", alongside
		// 67 at 34, 396 at 30, 650 at 16 and 1338 at 30.
		MemStrings [145] = new _stStringValue("強化",28);   MemStrings [146] = new _stStringValue("装着",28);   MemStrings [147] = new _stStringValue("解除",28);
		// 148 to 150 continue the action buttons at 28. 149 is another copy of the confirm word
		// held at 44.
		MemStrings [148] = new _stStringValue("販売",28);   MemStrings [149] = new _stStringValue("確認",28);   MemStrings [150] = new _stStringValue("アップグレード",28);
		MemStrings [151] = new _stStringValue("グレード順",30);   MemStrings [152] = new _stStringValue("レベル順",30);   MemStrings [153] = new _stStringValue("最近使用した順",30);
		// 156 and 158 end in " +". The amount is appended after them, e.g. 156 followed by 300
		// shows the honour label then "+300".
		MemStrings [154] = new _stStringValue("職業順",30);   MemStrings [155] = new _stStringValue("Lv.",28);   MemStrings [156] = new _stStringValue("[FFCC00]名誉 +",40);
		// 159 has a token but no trailing "+", unlike 156 and 158, so it is a complete phrase
		// rather than a prefix. 157, between them, is a plain word at 40.
		MemStrings [157] = new _stStringValue("獲得",40);   MemStrings [158] = new _stStringValue("[FFCC00]ゴールド +",40);   MemStrings [159] = new _stStringValue("[FFCC00]遺物ボックスを獲得",40);
		// 161 states a limit of 10 in its text. 859 states the same limit in different words at
		// 30, so changing the number in one slot does not change the other.
		MemStrings [160] = new _stStringValue("フレンド数",25);   MemStrings [161] = new _stStringValue("1日に削除可能なフレンドは最大10名までです。",22);
		// 162 to 164 are three tab labels at 36. 165 to 167 repeat them word for word at 32, so
		// each label exists at two sizes in neighbouring slots.
		MemStrings [162] = new _stStringValue("ゲームフレンド",36);   MemStrings [163] = new _stStringValue("おすすめフレンド",36);   MemStrings [164] = new _stStringValue("受諾待機",36);
		// 165 to 167 mirror 162 to 164 in the same order. An offset of 3 maps each label in the
		// first run to its copy in the second.
		MemStrings [165] = new _stStringValue("ゲームフレンド",32);   MemStrings [166] = new _stStringValue("おすすめフレンド",32);   MemStrings [167] = new _stStringValue("受諾待機",32);
		// 168 ends with "ください。" and is a whole sentence. 169 and 170 are short labels at 26 and
		// 25.
		MemStrings [168] = new _stStringValue("フレンドを検索してください。",26);   MemStrings [169] = new _stStringValue("リロード",26);   MemStrings [170] = new _stStringValue("待機人数",25);
		// 171 to 176 are pieces of a "last connected" time phrase. 172 and 174 are bare units; 173
		// and 175 already carry the "ago" suffix. The caller decides which piece to join with a
		// number.
		MemStrings [171] = new _stStringValue("最終接続： ",24);   MemStrings [172] = new _stStringValue("日",24);   MemStrings [173] = new _stStringValue("時間前",24);
		// 176 is a fixed phrase with the number already inside it, so it stands alone rather than
		// following a value. Concatenating "5" and 175 gives "5分前", the same shape that 176
		// already holds for one minute.
		MemStrings [174] = new _stStringValue("時間",24);   MemStrings [175] = new _stStringValue("分前",24);   MemStrings [176] = new _stStringValue("1分前",24);
		// 177 to 179 are friend-list buttons at 26. 177 and 179 reappear at 995 and 993 with 30.
		MemStrings [177] = new _stStringValue("受諾",26);   MemStrings [178] = new _stStringValue("訪問",26);   MemStrings [179] = new _stStringValue("拒否",26);
		// 182 uses 20 although its text is short. The same words appear quoted inside the sentence
		// of 1289.
		MemStrings [180] = new _stStringValue("追加",26);   MemStrings [181] = new _stStringValue("削除",26);   MemStrings [182] = new _stStringValue("名誉を送る",20);
		// 183 to 186 are day, hour, minute and second units at size 20. 619 to 622 and 675 to 678
		// hold the same units at other sizes for other screens.
		MemStrings [183] = new _stStringValue("日",20);   MemStrings [184] = new _stStringValue("時間",20);   MemStrings [185] = new _stStringValue("分",20);
		// 187 to 189 at 26 and 206 to 208 at 30 hold the same three words. 188 and 189 come in the
		// opposite order from 207 and 208, so the two runs cannot share one offset.
		MemStrings [186] = new _stStringValue("秒",20);   MemStrings [187] = new _stStringValue("わが軍全体",26);   MemStrings [188] = new _stStringValue("縦バフ",26);
		// 190 to 194 are panel titles at 36. 190 reappears at 271 with 30.
		MemStrings [189] = new _stStringValue("横バフ",26);   MemStrings [190] = new _stStringValue("戦闘準備",36);   MemStrings [191] = new _stStringValue("アリーナ戦闘準備",36);
		// 192 to 194 name preparation and defence formation screens. Each keeps its own slot even
		// where the wording overlaps.
		MemStrings [192] = new _stStringValue("攻城戦の戦闘準備",36);   MemStrings [193] = new _stStringValue("攻城戦の防御陣形",36);   MemStrings [194] = new _stStringValue("アリーナの防御陣形",36);
		// 195 to 202, 213 to 220 and 221 to 228 repeat the same eight formation-stat names at
		// sizes 26, 26 and 22. Each block is a separate list read by index offset, so their order
		// must stay identical across blocks.
		MemStrings [195] = new _stStringValue("反撃",26);   MemStrings [196] = new _stStringValue("攻撃スピード",26);   MemStrings [197] = new _stStringValue("攻撃力",26);
		// 198 to 200 continue the first copy of the eight formation-stat names. The second copy
		// starts at 213, so the offset between copies is 213 − 195 = 18.
		MemStrings [198] = new _stStringValue("防御力",26);   MemStrings [199] = new _stStringValue("回避",26);   MemStrings [200] = new _stStringValue("生命力",26);
		// 201 and 202 close the first copy. 203 to 205 are the three formation names at 36. 404 to
		// 406 repeat them at 30, and 229 to 231 hold one-word forms at 32.
		MemStrings [201] = new _stStringValue("スキルクールタイム",26);   MemStrings [202] = new _stStringValue("クリティカルヒット率",26);   MemStrings [203] = new _stStringValue("攻撃陣形",36);
		// 204 and 205 complete the formation names. 206 then begins the three buff scopes at 30,
		// in the order 全体, 横, 縦.
		MemStrings [204] = new _stStringValue("防御陣形",36);   MemStrings [205] = new _stStringValue("均衡陣形",36);   MemStrings [206] = new _stStringValue("わが軍全体",30);
		// 209 to 211 differ only in the formation name before the first token. Each is a yes/no
		// question ending in "しますか？" with the same token sequence.
		MemStrings [207] = new _stStringValue("横バフ",30);   MemStrings [208] = new _stStringValue("縦バフ",30);   MemStrings [209] = new _stStringValue("[FFF5E6]攻撃陣形を[FF7D42]強化[FFF5E6]しますか？",32);
		// 210 and 211 follow 209's template exactly. 212 is the dialog title at 32 and matches 574
		// in text.
		MemStrings [210] = new _stStringValue("[FFF5E6]防御陣形を[FF7D42]強化[FFF5E6]しますか？",32);   MemStrings [211] = new _stStringValue("[FFF5E6]均衡陣形を[FF7D42]強化[FFF5E6]しますか？",32);   MemStrings [212] = new _stStringValue("陣形の強化",32);
		// 213 opens the second copy of the eight names, again starting with 反撃, so every name sits
		// 18 slots after its first copy. For example, 攻撃力 is at 197 and at 197 + 18 = 215. 221
		// begins a third copy.
		MemStrings [213] = new _stStringValue("反撃",26);   MemStrings [214] = new _stStringValue("攻撃スピード",26);   MemStrings [215] = new _stStringValue("攻撃力",26);
		// 216 to 218 keep the order of 198 to 200. Changing one name's position in one copy would
		// break the fixed offset of 18 for that name.
		MemStrings [216] = new _stStringValue("防御力",26);   MemStrings [217] = new _stStringValue("回避",26);   MemStrings [218] = new _stStringValue("生命力",26);
		// 221 starts the third copy at 22. Its offset from the first copy is 221 − 195 = 26, so
		// 攻撃力 sits at 197 + 26 = 223.
		MemStrings [219] = new _stStringValue("スキルクールタイム",26);   MemStrings [220] = new _stStringValue("クリティカルヒット率",26);   MemStrings [221] = new _stStringValue("反撃",22);
		// 222 to 224 match 196 to 198 and 214 to 216 in text. Only the second argument, 22,
		// differs from the first two copies.
		MemStrings [222] = new _stStringValue("攻撃スピード",22);   MemStrings [223] = new _stStringValue("攻撃力",22);   MemStrings [224] = new _stStringValue("防御力",22);
		// 225 to 227 continue the third copy at the same offset of 26 from their first-copy
		// counterparts.
		MemStrings [225] = new _stStringValue("回避",22);   MemStrings [226] = new _stStringValue("生命力",22);   MemStrings [227] = new _stStringValue("スキルクールタイム",22);
		// 228 ends the third copy. 229 and 230 start the one-word formation forms at 32, followed
		// by 231.
		MemStrings [228] = new _stStringValue("クリティカルヒット率",22);   MemStrings [229] = new _stStringValue("攻撃",32);   MemStrings [230] = new _stStringValue("防御",32);
		// 232 uses 24, while the battle buttons 233 to 237 all use 48.
		MemStrings [231] = new _stStringValue("均衡",32);   MemStrings [232] = new _stStringValue("自動配置",24);   MemStrings [233] = new _stStringValue("戦闘開始",48);
		// 233 to 237 alternate between two texts at 48. 233, 235 and 237 hold one text, and 234
		// and 236 hold the other.
		MemStrings [234] = new _stStringValue("配置完了",48);   MemStrings [235] = new _stStringValue("戦闘開始",48);   MemStrings [236] = new _stStringValue("配置完了",48);
		// 238 and 239 are a pair at 25. 239 holds the same text as 646, 718 and 842, at 16, 25 and
		// 30.
		MemStrings [237] = new _stStringValue("戦闘開始",48);   MemStrings [238] = new _stStringValue("解除",25);   MemStrings [239] = new _stStringValue("キャンセル",25);
		// 240 to 245 are six parenthesised type tags at 28. 281 to 286 repeat all six in the same
		// order and value. 1374 to 1377 repeat only the first four, at 30.
		MemStrings [240] = new _stStringValue("(攻撃型)",28);   MemStrings [241] = new _stStringValue("(防御型)",28);   MemStrings [242] = new _stStringValue("(均衡型)",28);
		// 243 to 245 complete the six tags. The last two name weapon kinds rather than companion
		// types, but they sit in the same run and offset scheme.
		MemStrings [243] = new _stStringValue("(支援型)",28);   MemStrings [244] = new _stStringValue("(守城兵器)",28);   MemStrings [245] = new _stStringValue("(攻城兵器)",28);
		// 246 precedes the four stats 247 to 250 at 26, and 251 follows at 24. The stat words
		// repeat those of 116 to 119 at the same value.
		MemStrings [246] = new _stStringValue("レベル",26);   MemStrings [247] = new _stStringValue("攻撃力",26);   MemStrings [248] = new _stStringValue("防御力",26);
		// 249 and 250 close the stat run. 251 starts the equipment and skill block, followed by
		// the skill pair at 22.
		MemStrings [249] = new _stStringValue("生命力",26);   MemStrings [250] = new _stStringValue("状態抵抗",26);   MemStrings [251] = new _stStringValue("着用装備",24);
		// 254 to 258 share the ending "を読み込み中です。" at 26 and differ only in what is being loaded.
		MemStrings [252] = new _stStringValue("使用スキル",22);   MemStrings [253] = new _stStringValue("持続スキル",22);   MemStrings [254] = new _stStringValue("ゲームに必要な情報を読み込み中です。",26);
		// 255 to 257 continue the loading messages. 533 to 535 use the related ending "中です。" at
		// 24.
		MemStrings [255] = new _stStringValue("ユーザー情報を読み込み中です。",26);   MemStrings [256] = new _stStringValue("ダンジョンを読み込み中です。",26);   MemStrings [257] = new _stStringValue("ロビーを読み込み中です。",26);
		// A single space such as 259 is a deliberate placeholder. It differs from an empty entry
		// because it still takes up one character when joined or measured.
		MemStrings [258] = new _stStringValue("キャラクターを読み込み中です。",26);   MemStrings [259] = new _stStringValue(" ",26);   MemStrings [260] = new _stStringValue("ロビーへ行く",32);
		// 262 to 264 are three difficulty words at 60. 294 to 296 repeat them at 28, and 266 to
		// 268 embed them after a token and "難易度 - ".
		MemStrings [261] = new _stStringValue("ボスエリア",25);   MemStrings [262] = new _stStringValue("簡単",60);   MemStrings [263] = new _stStringValue("普通",60);
		// 266 to 268 each start with their own token, one per difficulty. When one difficulty is
		// renamed, its token stays with it but the word has to be edited in every copy (262 to
		// 264, 294 to 296 and 266 to 268).
		MemStrings [264] = new _stStringValue("難しい",60);   MemStrings [265] = new _stStringValue("ダンジョン情報",30);   MemStrings [266] = new _stStringValue("[83C55A]難易度 - 簡単",28);
		// 269 to 271 are headings and buttons at 30. 270 and 271 sit between the difficulty texts
		// and the quest label.
		MemStrings [267] = new _stStringValue("[E58229]難易度 - 普通",28);   MemStrings [268] = new _stStringValue("[E74A30]難易度 - 難しい",28);   MemStrings [269] = new _stStringValue("出現モンスター",30);
		// 272 uses 31, one of the odd values in the table alongside 558 and 642. The second
		// arguments are not limited to even numbers.
		MemStrings [270] = new _stStringValue("即入場",30);   MemStrings [271] = new _stStringValue("戦闘準備",30);   MemStrings [272] = new _stStringValue("クエスト",31);
		// 274 is empty at 32, placed between two filled labels. It is still written, so it always
		// holds an empty text after the call.
		MemStrings [273] = new _stStringValue("傭兵団",36);   MemStrings [274] = new _stStringValue("",32);   MemStrings [275] = new _stStringValue("仲間支援",40);
		// 277 and 278 are bare parentheses at 30, separate from the label at 276. Concatenating
		// 276, 277, "12" and 278 gives "フレンド数(12)".
		MemStrings [276] = new _stStringValue("フレンド数",30);   MemStrings [277] = new _stStringValue("(",30);   MemStrings [278] = new _stStringValue(")",30);
		// 279 and 280 are a select and release pair at 32. 281 then starts the second copy of the
		// six type tags.
		MemStrings [279] = new _stStringValue("選択",32);   MemStrings [280] = new _stStringValue("解除",32);   MemStrings [281] = new _stStringValue("(攻撃型)",28);
		// 282 to 284 match 241 to 243 in text and value. The two runs sit 41 slots apart.
		MemStrings [282] = new _stStringValue("(防御型)",28);   MemStrings [283] = new _stStringValue("(均衡型)",28);   MemStrings [284] = new _stStringValue("(支援型)",28);
		// 285 and 286 end the second tag copy. 287 is an unrelated label at 32.
		MemStrings [285] = new _stStringValue("(守城兵器)",28);   MemStrings [286] = new _stStringValue("(攻城兵器)",28);   MemStrings [287] = new _stStringValue("召喚位置の変更",32);
		// 288 and 289 form one sentence around a number. 288 opens with a colour token and ends by
		// switching colour for the value, and 289 starts with "% ". For a value of 15 the joined
		// text reads 288 + "15" + 289.
		MemStrings [288] = new _stStringValue("[FFF5E6]わが軍全体の[B5FF62]",28);   MemStrings [289] = new _stStringValue("% [FFF5E6]上昇",28);   MemStrings [290] = new _stStringValue("運命の塔",36);
		// 293 uses 54. 297 uses 33, another odd value like 272.
		MemStrings [291] = new _stStringValue("報酬の情報",30);   MemStrings [292] = new _stStringValue("モンスターの情報",30);   MemStrings [293] = new _stStringValue("運命の塔へ入場",54);
		// 294 to 296 repeat the difficulty words of 262 to 264, but at 28 instead of 60.
		MemStrings [294] = new _stStringValue("簡単",28);   MemStrings [295] = new _stStringValue("普通",28);   MemStrings [296] = new _stStringValue("難しい",28);
		// 299 to 302 hold four names at 32. 311 to 314 repeat the same four in the same order and
		// value, with 309 and 310 placed just before them, much as 298 precedes the first run.
		MemStrings [297] = new _stStringValue("階",33);   MemStrings [298] = new _stStringValue("グローバルスキル",38);   MemStrings [299] = new _stStringValue("オーディン",32);
		// 300 to 302 continue the first name run. Each name's copy sits 12 slots later, for
		// example 299 and 311.
		MemStrings [300] = new _stStringValue("フレイヤ",32);   MemStrings [301] = new _stStringValue("トール",32);   MemStrings [302] = new _stStringValue("ロキ",32);
		// 303 and 304 are tab labels at 26. 305 is a heading at 34, the same as 306.
		MemStrings [303] = new _stStringValue("スキルの特性",26);   MemStrings [304] = new _stStringValue("仲間の能力",26);   MemStrings [305] = new _stStringValue("パッシブスキル",34);
		// 307 ends with a full-width colon, so a value placed after it gives, for example,
		// "スキルポイント：3". 308 is a separate button at 26.
		MemStrings [306] = new _stStringValue("スキル特性",34);   MemStrings [307] = new _stStringValue("スキルポイント：",26);   MemStrings [308] = new _stStringValue("スキル初期化",26);
		// 309 and 310 are location labels placed right before the second name run 311 to 314.
		MemStrings [309] = new _stStringValue("ダンジョン",32);   MemStrings [310] = new _stStringValue("運命の塔",32);   MemStrings [311] = new _stStringValue("オーディン",32);
		// 312 to 314 end the second name run at 32. Each matches its first-run copy at 300 to 302.
		MemStrings [312] = new _stStringValue("フレイヤ",32);   MemStrings [313] = new _stStringValue("トール",32);   MemStrings [314] = new _stStringValue("ロキ",32);
		// 315 is a title at 36. 316 and 317 are a button pair at 28.
		MemStrings [315] = new _stStringValue("スキル情報",36);   MemStrings [316] = new _stStringValue("スキル選択",28);   MemStrings [317] = new _stStringValue("スキル解除",28);
		// 320 begins with "\n", so it always starts a new line when appended after another text.
		MemStrings [318] = new _stStringValue("確認",28);   MemStrings [319] = new _stStringValue("解除",28);   MemStrings [320] = new _stStringValue("\n解除の条件： ",28);
		// 321 ends with a full-width colon like 307. 320 instead ends with a colon and an ASCII
		// space.
		MemStrings [321] = new _stStringValue("報酬：",30);   MemStrings [322] = new _stStringValue("今日のミッション",32);   MemStrings [323] = new _stStringValue("ストーリー",38);
		// 324 to 326 are quest labels at 32 and 36. 324 holds the same text as 618, 1010 and 1566
		// at other values.
		MemStrings [324] = new _stStringValue("報酬を受け取る",32);   MemStrings [325] = new _stStringValue("ジャンプ",32);   MemStrings [326] = new _stStringValue("クエストなし",36);
		// 327 opens with a newline like 320. Shown alone it begins with an empty line; placed
		// after 326 it moves to a line of its own.
		MemStrings [327] = new _stStringValue("\n進行中のクエストがありません。",26);   MemStrings [328] = new _stStringValue("(完了)",32);   MemStrings [329] = new _stStringValue("相手の情報",40);
		// 330 and 331 are labels at 28. 332 is a unit at 40 meant to sit after a count, for
		// example "5" followed by 332.
		MemStrings [330] = new _stStringValue("勝利回数",28);   MemStrings [331] = new _stStringValue("相手のランキング",28);   MemStrings [332] = new _stStringValue("回",40);
		// 333, 402, 415 and 417 all hold the same single ranking unit, at 40, 40, 28 and 34. 418
		// adds a full-width colon to it. Each is its own slot.
		MemStrings [333] = new _stStringValue("位",40);   MemStrings [334] = new _stStringValue("チャレンジする",28);   MemStrings [335] = new _stStringValue("確認",28);
		// 336 mentions an hourly refresh only as text; nothing in this method depends on it. 337
		// holds the currency word at 28.
		MemStrings [336] = new _stStringValue("アリーナランキングは1時間ごとに更新されます。",20);   MemStrings [337] = new _stStringValue("ゴールド",28);   MemStrings [338] = new _stStringValue("攻撃型",30);
		// 338 to 341 repeat the type order of 111 to 114 at 30.
		MemStrings [339] = new _stStringValue("防御型",30);   MemStrings [340] = new _stStringValue("支援型",30);   MemStrings [341] = new _stStringValue("均衡型",30);
		// 342 packs five stat labels into one entry separated by "\n". They are likely drawn as
		// one column beside values laid out line by line, so the label order and line count must
		// match that layout.
		MemStrings [342] = new _stStringValue("最大レベル\n攻撃力\n防御力\n生命力\n状態抵抗",26);   MemStrings [343] = new _stStringValue("使用スキル",22);
		// 345 starts with %, so a number placed before it gives, for example, "12%増加". 346 is the
		// same word without the %. 1526 repeats 345 at 28.
		MemStrings [344] = new _stStringValue("持続スキル",22);   MemStrings [345] = new _stStringValue("%増加",24);   MemStrings [346] = new _stStringValue("増加",24);
		// 347 and 348 are descriptions at 24 and 26. 349 starts a run of six category words at 32.
		MemStrings [347] = new _stStringValue("付加能力値はランダムに1個付与されます。",24);   MemStrings [348] = new _stStringValue("該当オプションの中でランダムに1個のオプションが付与されます。",26);   MemStrings [349] = new _stStringValue("攻撃",32);
		// 349 to 354 are six category words at 32. 734 to 738 reuse five of them at 34, but with
		// the fourth and fifth swapped: 抵抗 then 呪い here, against 呪い then 抵抗 there.
		MemStrings [350] = new _stStringValue("防御",32);   MemStrings [351] = new _stStringValue("回復",32);   MemStrings [352] = new _stStringValue("抵抗",32);
		// 353 and 354 end the category run. 355 starts the equipment kinds at 32.
		MemStrings [353] = new _stStringValue("呪い",32);   MemStrings [354] = new _stStringValue("兵器",32);   MemStrings [355] = new _stStringValue("防御具",32);
		// 356 to 358 continue the labels at 32. 357 and 358 are rank names rather than item kinds.
		MemStrings [356] = new _stStringValue("アクセサリー",32);   MemStrings [357] = new _stStringValue("冒険家",32);   MemStrings [358] = new _stStringValue("見習い冒険家",32);
		// Stage titles 359 to 372 use three separators after the stage number: ASCII space,
		// full-width space, or none in 366. They are stored exactly as written.
		MemStrings [359] = new _stStringValue("1-1 古い森の道",32);   MemStrings [360] = new _stStringValue("1-2 山賊の巣窟",32);   MemStrings [361] = new _stStringValue("1-3 クレールヘナの裏門",32);
		// 362 to 364 continue the chapter-1 titles, each with an ASCII space after the stage
		// number.
		MemStrings [362] = new _stStringValue("1-4 クレールヘナの聖堂",32);   MemStrings [363] = new _stStringValue("1-5 アープスポアー",32);   MemStrings [364] = new _stStringValue("1-6 バレッタ島",32);
		// Index derivation for the stage titles: stage 1-1 is at 359 and chapter 1 has seven
		// stages, so 2-1 falls at 359 + 7 = 366 and 2-7 at 372.
		MemStrings [365] = new _stStringValue("1-7 死の寺院",32);   MemStrings [366] = new _stStringValue("2-1ヴェルゲルミルの海",32);   MemStrings [367] = new _stStringValue("2-2\u3000ヨトゥンヘイム",32);
		// 368 has an ASCII space after its stage number and 369 also does, while 370 uses a
		// full-width space.
		MemStrings [368] = new _stStringValue("2-3 マウンテン・ジャイアント",32);   MemStrings [369] = new _stStringValue("2-4 ウトガルド城塞",32);   MemStrings [370] = new _stStringValue("2-5\u3000グニパヘリル",32);
		// 371 and 372 end chapter 2. 373 is a separate label at 32.
		MemStrings [371] = new _stStringValue("2-6\u3000地獄のコーブ",32);   MemStrings [372] = new _stStringValue("2-7\u3000フヴェルゲルミル",32);   MemStrings [373] = new _stStringValue("成長の材料",32);
		// 374 to 376 are three collection titles at 42 sharing the suffix "図鑑".
		MemStrings [374] = new _stStringValue("仲間図鑑",42);   MemStrings [375] = new _stStringValue("アイテム図鑑",42);   MemStrings [376] = new _stStringValue("スキルブック図鑑",42);
		// 377 to 379 are tab labels at 38. They name the same three kinds as 374 to 376, without
		// the suffix.
		MemStrings [377] = new _stStringValue("仲間",38);   MemStrings [378] = new _stStringValue("装備",38);   MemStrings [379] = new _stStringValue("スキルブック",38);
		// 382 contains the ASCII word "Chapter" inside Japanese text and one newline. 381 uses 35,
		// another odd value.
		MemStrings [380] = new _stStringValue("スキル強化",28);   MemStrings [381] = new _stStringValue("特殊クエスト",35);   MemStrings [382] = new _stStringValue("[FFF5E6]Chapterの最後のクエストを完了しました。\n報酬を受け取ると、[FF7D42]特殊ミッションが交替されます。",32);
		// 383 to 385 are labels at 32 and 28. 383 reappears at 508 and 632 with 22 and 38.
		MemStrings [383] = new _stStringValue("ポスト",32);   MemStrings [384] = new _stStringValue("仲間の最大レベル",28);   MemStrings [385] = new _stStringValue("進化時に上位グレードの仲間を獲得",28);
		// 386 uses 34 while 388 uses 28, although both are titles of the same length.
		MemStrings [386] = new _stStringValue("仲間進化",34);   MemStrings [387] = new _stStringValue("覚醒時に上位グレードの仲間を獲得",28);   MemStrings [388] = new _stStringValue("仲間覚醒",28);
		// 389 to 391 are growth descriptions at 28, each naming the outcome of one operation.
		MemStrings [389] = new _stStringValue("成長時に上位グレードの仲間を獲得",28);   MemStrings [390] = new _stStringValue("合成時に同グレードの仲間をランダムに獲得",28);   MemStrings [391] = new _stStringValue("超越時に仲間が最大レベルに増加",28);
		// 392 to 395 are four growth titles at 34, each prefixed with 仲間. 393 uses the full-width
		// ＆ where 68 and 397 use ASCII &.
		MemStrings [392] = new _stStringValue("仲間強化",34);   MemStrings [393] = new _stStringValue("仲間進化＆覚醒",34);   MemStrings [394] = new _stStringValue("仲間合成",34);
		// 397 repeats the three-line text of 68 at 27 instead of 34.
		MemStrings [395] = new _stStringValue("仲間超越",34);   MemStrings [396] = new _stStringValue("強化",30);   MemStrings [397] = new _stStringValue("進化\n&\n覚醒",27);
		// 398 and 399 are button words at 30. 400 starts the arena labels at 36.
		MemStrings [398] = new _stStringValue("合成",30);   MemStrings [399] = new _stStringValue("超越",30);   MemStrings [400] = new _stStringValue("アリーナ",36);
		// 401 to 403 are arena labels. 403 reappears at 452, both at 24.
		MemStrings [401] = new _stStringValue("マイランキング",24);   MemStrings [402] = new _stStringValue("位",40);   MemStrings [403] = new _stStringValue("守備仲間",24);
		// 404 to 406 repeat the formation names of 203 to 205 at 30.
		MemStrings [404] = new _stStringValue("攻撃陣形",30);   MemStrings [405] = new _stStringValue("防御陣形",30);   MemStrings [406] = new _stStringValue("均衡陣形",30);
		// 407 to 409 are arena panel labels. 408 is counted per day only in its wording.
		MemStrings [407] = new _stStringValue("挑戦相手",48);   MemStrings [408] = new _stStringValue("今日の残り挑戦回数",26);   MemStrings [409] = new _stStringValue("再挑戦の可能時間",28);
		// 410 to 412 are arena buttons at 28. 410 holds the same text as 169 and 1474.
		MemStrings [410] = new _stStringValue("リロード",28);   MemStrings [411] = new _stStringValue("ランキング",28);   MemStrings [412] = new _stStringValue("対戦記録",28);
		// 413 to 415 continue the buttons. 413 holds the same text as 475.
		MemStrings [413] = new _stStringValue("陣形編成",28);   MemStrings [414] = new _stStringValue("挑戦",28);   MemStrings [415] = new _stStringValue("位",28);
		// 419 carries 1000000 as digits inside its text. Nothing here parses it, so changing it
		// only changes what is shown.
		MemStrings [416] = new _stStringValue("時間の初期化",28);   MemStrings [417] = new _stStringValue("位",34);   MemStrings [418] = new _stStringValue("位：",28);
		MemStrings [419] = new _stStringValue("1000000位以下",34);   MemStrings [420] = new _stStringValue("アリーナルールの説明",40);   MemStrings [421] = new _stStringValue("歴代最高ランキング",27);
		// 424 to 436 are arena rule lines that each end in "\n" or "\n\n". That points to
		// concatenation into one block, where the blank lines separate the section headings 424
		// and 433.
		MemStrings [422] = new _stStringValue("現在ランキング",27);   MemStrings [423] = new _stStringValue("ランキング維持時の受取報酬",27);   MemStrings [424] = new _stStringValue("[FFD2AF]基本戦闘ルール\n\n",25);
		// 425 to 432 number their rules 1. to 8. inside the text. Rule n sits at 424 + n; for
		// example, rule 3 is at 427.
		MemStrings [425] = new _stStringValue("[B2744C]1.\u30001日に5回まで無料戦闘が可能、毎日0時に回数が初期化されます。\n",25);   MemStrings [426] = new _stStringValue("[B2744C]2.\u3000戦闘終了後、攻撃したユーザーには10分間のクールタイムがあります。\n",25);   MemStrings [427] = new _stStringValue("[B2744C]3.\u3000自動戦闘のみ可能で、手動ではスキルが使えません。\n",25);
		// 428 to 430 follow the same shape: a token, the rule number, U+3000, the rule and a
		// closing newline.
		MemStrings [428] = new _stStringValue("[B2744C]4.\u3000勝利の時に相手のランキングが自分より高い場合、ランキングが交替されます。\n",25);   MemStrings [429] = new _stStringValue("[B2744C]5.\u3000戦闘時間を超過した場合、攻撃は失敗したことになります。\n",25);   MemStrings [430] = new _stStringValue("[B2744C]6.\u3000戦闘中のユーザーはマッチングされません。\n",25);
		// 432 has no U+3000 after its number, uses a full-width ０ in its time and ends with "\n\n"
		// to close the first section before the heading at 433.
		MemStrings [431] = new _stStringValue("[B2744C]7.\u3000ランキングの精算は毎日午前0時に行われます。ポストに報酬が支給されます。\n",25);   MemStrings [432] = new _stStringValue("[B2744C]8.毎日午前０時から午前1時までは、アリーナへ入場できません。\n\n",25);   MemStrings [433] = new _stStringValue("[FFD2AF]歴代最高ランキングの報酬ルール\n",25);
		// 434 to 436 number their rules from 1 again under heading 433. 436, like 432, has no
		// U+3000 after its number and ends with a blank line.
		MemStrings [434] = new _stStringValue("[B2744C]1.\u3000最高記録を更新した場合、一回用のジュエリーが報酬として支給されます。\n",25);   MemStrings [435] = new _stStringValue("[B2744C]2.\u3000更新の幅によって報酬が異なり、最低1個のジュエリーが支給されます。\n",25);   MemStrings [436] = new _stStringValue("[B2744C]3.歴代最高ランキングの報酬はポストに支給されます。\n\n",25);
		// 437 and 438 are titles at 40. 438 holds the same text as 412 at 28.
		MemStrings [437] = new _stStringValue("アリーナランキング",40);   MemStrings [438] = new _stStringValue("対戦記録",40);   MemStrings [439] = new _stStringValue("経験値",24);
		// 440 to 443 are stat labels at 24. The same four words recur at 1555 to 1558 in a weapon
		// context, where 耐久度 replaces 生命力.
		MemStrings [440] = new _stStringValue("強化値",24);   MemStrings [441] = new _stStringValue("攻撃力",24);   MemStrings [442] = new _stStringValue("防御力",24);
		// 444 to 448 are five action verbs at 48. 1093, 1096, 1559 and 1565 reuse two of them at
		// the same 48.
		MemStrings [443] = new _stStringValue("生命力",24);   MemStrings [444] = new _stStringValue("強化する",48);   MemStrings [445] = new _stStringValue("進化する",48);
		// 446 to 448 complete the verbs. Each is a separate slot even where the text matches a
		// later one.
		MemStrings [446] = new _stStringValue("覚醒する",48);   MemStrings [447] = new _stStringValue("合成する",48);   MemStrings [448] = new _stStringValue("超越する",48);
		// 449 to 451 are titles at 34 and 36. 449 holds the same text as 61, 570, 591 and 610.
		MemStrings [449] = new _stStringValue("仲間の成長",36);   MemStrings [450] = new _stStringValue("攻城戦闘",36);   MemStrings [451] = new _stStringValue("守備配置",34);
		// 452 to 454 are siege labels. 454 follows the same wording pattern as 408 with a
		// different noun.
		MemStrings [452] = new _stStringValue("守備仲間",24);   MemStrings [453] = new _stStringValue("攻城の相手",48);   MemStrings [454] = new _stStringValue("今日の残り攻城回数",26);
		// 455 is a long sentence at 20. 457 is a single space at 22, like 259 at 26.
		MemStrings [455] = new _stStringValue("戦闘に負けると、累積されている攻城戦バフが1段階ダウンされます。",20);   MemStrings [456] = new _stStringValue("相手探し",34);   MemStrings [457] = new _stStringValue(" ",22);
		// 460 to 472 hold Korean text inside this Japanese table. They are assigned like every
		// other entry, so whatever screen reads these indices shows this text as written.
		MemStrings [458] = new _stStringValue("略奪可能なゴールド",32);   MemStrings [459] = new _stStringValue("  LV",32);   MemStrings [460] = new _stStringValue(" 각 누적목표에 따른 수령 보상 ",40);
		// Entries 462 onward open with a square-bracketed pair of numbers separated by "/". These
		// brackets hold spaces and Korean words, so they are not six-digit hex tokens even though
		// they use the same brackets.
		MemStrings [461] = new _stStringValue("사냥에서 별3개로 클리어 시 스팀 모드(스팀기능) 가능",25);   MemStrings [462] = new _stStringValue("[필요 전투력 : 1,300 / 권장 전투력 : 2,150]   알몸(알몸 보유자)을 격파하라!",25);   MemStrings [463] = new _stStringValue("[필요 전투력 : 5,200 / 권장 전투력 : 8,800]   마법을 사용하는 단단한 몸의 마왕(도우미)을 소탕하라!",25);
		// 464 and 465 carry the same two numbers, as do 466 and 467, 468 and 469, and 471 and 472.
		// Only the text after the closing bracket differs, so the numbers are repeated in each
		// entry, not shared.
		MemStrings [464] = new _stStringValue("[필요 전투력 : 19,000 / 권장 전투력 : 30,000]   지나가지 못할 벽 클로에나 안쪽에 숨겨진 몬스터들!",25);   MemStrings [465] = new _stStringValue("[필요 전투력 : 19,000 / 권장 전투력 : 30,000]   변신 능력의 트로이안(도우미)을 소탕하라!",25);   MemStrings [466] = new _stStringValue("[필요 전투력 : 61,000 / 권장 전투력 : 103,000]   피가 끓는 술을 좋아하는 스완프(도우미)를 상대하라!",25);
		// 469 and 472 have two spaces after the closing bracket where the others have three. The
		// spacing is stored as written.
		MemStrings [467] = new _stStringValue("[필요 전투력 : 61,000 / 권장 전투력 : 103,000]   미니어쳐족 로드 너스프(도우미)를 상대하라!",25);   MemStrings [468] = new _stStringValue("[필요 전투력 : 178,000 / 권장 전투력 : 305,000]   동남아의 복병 웜드라(도우미)를 상대하라!",25);   MemStrings [469] = new _stStringValue("[필요 전투력 : 178,000 / 권장 전투력 : 305,000]  화살의 신 데니아호(도우미)를 상대하라!",25);
		// The bracketed numbers grow with the index, from 1,300 at 462 to 2,000,000 at 471 and
		// 472. They contain commas and are stored as text, not values.
		MemStrings [470] = new _stStringValue("[필요 전투력 : 600,000 / 권장 전투력 : 1,030,000]   마왕의 힘으로 차원이동이 가능한 도우미 마가우스",25);   MemStrings [471] = new _stStringValue("[필요 전투력 : 2,000,000 / 권장 전투력 : 3,450,000]   무한한 능력의 마왕을 처치하라!",25);   MemStrings [472] = new _stStringValue("[필요 전투력 : 2,000,000 / 권장 전투력 : 3,450,000]  아라쉬 감독을 처치하라!",25);
		// 473 and 474 hold the same text at 40 and 28. 475 repeats 413.
		MemStrings [473] = new _stStringValue("攻城記録",40);   MemStrings [474] = new _stStringValue("攻城記録",28);   MemStrings [475] = new _stStringValue("陣形編成",28);
		// 476 to 478 are siege buttons at 28. 478 repeats 416.
		MemStrings [476] = new _stStringValue("侵略する",28);   MemStrings [477] = new _stStringValue("再探索",28);   MemStrings [478] = new _stStringValue("時間の初期化",28);
		// 480 and 484 start with one token and switch to another before "に入場可能", while 482 and 483
		// use a single token for the whole text. 480 pairs with 483 and 484 with 482 on the same
		// day lists.
		MemStrings [479] = new _stStringValue("攻城情報",40);   MemStrings [480] = new _stStringValue("[FFDA78]月・水・金・日曜日[C5814A]に入場可能",36);   MemStrings [481] = new _stStringValue("回",36);
		// 482 to 484 hold the two day lists in both token forms, so a day change must be made in
		// both forms of the same list.
		MemStrings [482] = new _stStringValue("[808080]火・木・土・日曜日に入場可能",36);   MemStrings [483] = new _stStringValue("[808080]月・水・金・日曜日に入場可能",36);   MemStrings [484] = new _stStringValue("[FFDA78]火・木・土・日曜日[C5814A]に入場可能",36);
		// 485 and 486 write the range with ★ and a full-width ～. 1312 begins with the same range.
		MemStrings [485] = new _stStringValue("★1～4のヒルディを獲得可能",28);   MemStrings [486] = new _stStringValue("★1～4の装備強化ツールを獲得可能",28);   MemStrings [487] = new _stStringValue("ダウガーフの森",36);
		// 488 to 490 are labels at 28 and 36. 489 ends with a full-width colon so a count follows
		// it directly.
		MemStrings [488] = new _stStringValue("モリノオアシス",36);   MemStrings [489] = new _stStringValue("残り回数：",28);   MemStrings [490] = new _stStringValue("曜日ダンジョン",36);
		// 493 ends with "-", so an appended difficulty word gives, for example, "難易度-普通". 266 to
		// 268 use " - " with spaces instead.
		MemStrings [491] = new _stStringValue("曜日ダンジョンは毎日午前0時に初期化されます。",30);   MemStrings [492] = new _stStringValue("難易度の選択",36);   MemStrings [493] = new _stStringValue("難易度-",34);
		// 494 to 496 are status texts at 34 and 28. 496 matches 901 except that 901 starts with a
		// token.
		MemStrings [494] = new _stStringValue("ロック",34);   MemStrings [495] = new _stStringValue("サーバーに接続中です。",28);   MemStrings [496] = new _stStringValue("準備中です。",28);
		// 497, 589 and 1373 hold the same prompt at 28, 32 and 30. 499 is empty at 28.
		MemStrings [497] = new _stStringValue("画面をタップしてください。",28);   MemStrings [498] = new _stStringValue("ログイン中です。",28);   MemStrings [499] = new _stStringValue("",28);
		// 500 to 505 are joinable pieces: space, colour start, "% ", coloured "increase", "(" with
		// colour, and "stage)". Together they build a line like a percent increase followed by a
		// stage count. Each piece must stay a separate index.
		MemStrings [500] = new _stStringValue(" ",26);   MemStrings [501] = new _stStringValue("[FFB563]",26);   MemStrings [502] = new _stStringValue("% ",26);
		// Concatenating 501, "15", 502, 503, 504, "3" and 505 gives "[FFB563]15%
		// [B2744C]増加[7FBF55] (3段階)".
		MemStrings [503] = new _stStringValue("[B2744C]増加",26);   MemStrings [504] = new _stStringValue("[7FBF55] (",26);   MemStrings [505] = new _stStringValue("段階)",26);
		// 506 to 508 are labels at 28, 36 and 22. 507 is the word used again in the channel texts
		// near 1272.
		MemStrings [506] = new _stStringValue("待機時間",28);   MemStrings [507] = new _stStringValue("チャンネル",36);   MemStrings [508] = new _stStringValue("ポスト",22);
		// 509 to 511 continue at 22 and 26. 510 and 511 repeat stat names held many times
		// elsewhere.
		MemStrings [509] = new _stStringValue("出席チェック",22);   MemStrings [510] = new _stStringValue("攻撃力",26);   MemStrings [511] = new _stStringValue("防御力",26);
		// 512 to 514 are weapon labels. 514 matches 518 in shape with a different weapon kind.
		MemStrings [512] = new _stStringValue("耐久度",26);   MemStrings [513] = new _stStringValue("持続スキル",22);   MemStrings [514] = new _stStringValue("守備兵器を配置",40);
		// 515 to 517 wrap a count as "(" n "/" max ")". For 3 of 5 placed, the result is 515 + "3"
		// + 516 + "5" + 517.
		MemStrings [515] = new _stStringValue("配置数(",30);   MemStrings [516] = new _stStringValue("/",30);   MemStrings [517] = new _stStringValue(")",30);
		// 520 to 525 are multi-line story passages at size 32. The "\n" breaks set where each
		// displayed line ends.
		MemStrings [518] = new _stStringValue("攻撃兵器を配置",40);   MemStrings [519] = new _stStringValue("完了",28);   MemStrings [520] = new _stStringValue("神様たちの黄昏以後。。。\n男神と女神、それぞれ一人ずつだけが生き残った。\n二人は枯れてしまったユグドラシルに新しい命を与え、破壊された世界を再ひ創造した。\n二人はパンター、ナクン、デロトゥッス、タララスの4人の子供を授かった。。。\nそして、戦争で死んだすべての命を称えるために、ヘレシルト神殿を建て、\n新しい命を誕生させました。",32);
		// None of 520 to 525 ends with a newline. Concatenating two of them without a separator
		// would run the last line of one into the first line of the next.
		MemStrings [521] = new _stStringValue("自分が唯一の創造神になりたいと熱望していたデロトゥッスは、両親を殺し、\n三兄妹と戦いを始める。\n戦いの中でヘレシルト神殿は破壊され、三兄妹はデロトゥッスを月に封印した。\n封印に力を使いすぎた三兄妹は永眠に入る。",32);   MemStrings [522] = new _stStringValue("その後に創造された人間は神たちと関係なく\n月光の正体不明の力によってマナの存在を感じられるようになった。\nそれから数世紀が過ぎて…。。。",32);
		// 523 is a title with a token and the ASCII text "EP1.", and 524 opens with its own token,
		// while 520 to 522 carry no token.
		MemStrings [523] = new _stStringValue("[FEB674]EP1.イドゥンのリンゴ",32);   MemStrings [524] = new _stStringValue("[FFFFFF]平和なデリン王国の人里離れた小さなセラ村。。。\n要塞には毎日剣術を磨き、\n王国の騎士団長を夢見る青年クラウドがいた。彼の隣にはいつも親友のエレガがいた。\nセラ要塞の中にある祭壇には神聖な果実がある。\nその果実は2人の青年が生まれてくる前から腐らずに存在し、\n神聖な力で要塞を守っていると言われている。",32);
		// 525 is the last passage at 32. 526 starts the patch progress messages at 26.
		MemStrings [525] = new _stStringValue("最近、魔法の実力がなかなか上達しなかったエレガは、古代の歴史書の\n「食べる者は強力な力を持つ」という言葉に我慢できず、リンゴを食べてしまう。\n神様が食べていた強力な魔力のリンゴは、一介の人間が食べられるレベルではなかった。\nリンゴのとてつもない魔力によってエレガは暴走し、\n魔法で村の一部を廃墟にさせた後、姿を消した。",32);   MemStrings [526] = new _stStringValue("圧縮を解凍しています。",26);
		// 527 and 528 continue the progress messages. 529 is a dialog title at 36 and matches 986.
		MemStrings [527] = new _stStringValue("圧縮ファイルをダウンロードしています。",26);   MemStrings [528] = new _stStringValue("パッチ完了です。",26);   MemStrings [529] = new _stStringValue("警告",36);
		// 530 and 531 each start with a token at 30. 532 is the ASCII text NOW LOADING at 24.
		MemStrings [530] = new _stStringValue("[FFF5E6]同系列のスキルは一つだけ選択できます。",30);   MemStrings [531] = new _stStringValue("[FFF5E6]確認",30);   MemStrings [532] = new _stStringValue("NOW LOADING",24);
		// 533 to 535 share the ending "中です。" at 24, one step smaller than the loading messages 254
		// to 258.
		MemStrings [533] = new _stStringValue("要塞に入場中です。",24);   MemStrings [534] = new _stStringValue("ロビーへ移動中です。",24);   MemStrings [535] = new _stStringValue("ダンジョンに入場中です。",24);
		// 536 is a message with a token at 30. 537 and 538 are titles at 36.
		MemStrings [536] = new _stStringValue("[FFF5E6]業績報酬を受け取りました。",30);   MemStrings [537] = new _stStringValue("装備獲得",36);   MemStrings [538] = new _stStringValue("傭兵獲得",36);
		// 541 to 553 list the four types, then pairs, then triples, each after the same [FFF5E6]
		// token: four singles at 541 to 544, six pairs at 545 to 550 and three triples at 551 to
		// 553.
		MemStrings [539] = new _stStringValue("[B5FF62]すべての仲間に使用可能",24);   MemStrings [540] = new _stStringValue("[FF3917]使用不可",24);   MemStrings [541] = new _stStringValue("[FFF5E6]攻撃型",24);
		// 542 to 544 use the order 攻撃, 防御, 均衡, 支援, not the order of 111 to 114.
		MemStrings [542] = new _stStringValue("[FFF5E6]防御型",24);   MemStrings [543] = new _stStringValue("[FFF5E6]均衡型",24);   MemStrings [544] = new _stStringValue("[FFF5E6]支援型",24);
		// The pairs follow that order. 545 to 547 pair 攻撃 with each later type, 548 and 549 pair
		// 防御 with the two after it, and 550 pairs the last two.
		MemStrings [545] = new _stStringValue("[FFF5E6]攻撃型、防御型",24);   MemStrings [546] = new _stStringValue("[FFF5E6]攻撃型、均衡型",24);   MemStrings [547] = new _stStringValue("[FFF5E6]攻撃型、支援型",24);
		// 548 to 550 keep the full-width comma "、" between types. A reader splitting on the ASCII
		// comma would find none.
		MemStrings [548] = new _stStringValue("[FFF5E6]防御型、均衡型",24);   MemStrings [549] = new _stStringValue("[FFF5E6]防御型、支援型",24);   MemStrings [550] = new _stStringValue("[FFF5E6]均衡型、支援型",24);
		// 551 to 553 are three triples built the same way. Each is a literal, not assembled from
		// the singles.
		MemStrings [551] = new _stStringValue("[FFF5E6]攻撃型、防御型、均衡型",24);   MemStrings [552] = new _stStringValue("[FFF5E6]攻撃型、防御型、支援型",24);   MemStrings [553] = new _stStringValue("[FFF5E6]防御型、均衡型、支援型",24);
		// 554 to 556 are stat labels at 22. 554 joins two names with "、" in one slot.
		MemStrings [554] = new _stStringValue("攻撃力、防御力",22);   MemStrings [555] = new _stStringValue("命中率",22);   MemStrings [556] = new _stStringValue("状態抵抗",22);
		// 557 to 559 step through 30, 31 and 32 on consecutive slots.
		MemStrings [557] = new _stStringValue("経験値",30);   MemStrings [558] = new _stStringValue("攻撃力",31);   MemStrings [559] = new _stStringValue("防御力",32);
		// 560 to 563 share the ending "はいません。". 560 uses 19, and 561 and 562 use 20.
		MemStrings [560] = new _stStringValue("わが軍の中でデバフ状態はいません。",19);   MemStrings [561] = new _stStringValue("回復するわが軍はいません。",20);   MemStrings [562] = new _stStringValue("復活するわが軍はいません。",20);
		// 564 uses a full-width ２ for the speed factor, while 104 writes the factor with an ASCII
		// 2.
		MemStrings [563] = new _stStringValue("バフ状態の敵軍はいません。",20);   MemStrings [564] = new _stStringValue("ダンジョンを星3つでクリアすると、２倍速で戦闘できます。",21);   MemStrings [565] = new _stStringValue("自動戦闘です。",21);
		// 566 is an instruction at 40. 567 and 568 are result labels at 24, and 1388 and 1389 hold
		// similar labels at 30.
		MemStrings [566] = new _stStringValue("アイコンをタップして戦闘を行ってください。",40);   MemStrings [567] = new _stStringValue("戦闘時間",24);   MemStrings [568] = new _stStringValue("獲得した総経験値",24);
		// 571, 573, 575 and 577 are descriptions at 18, each split once by a newline. Each follows
		// its title at 32 (570, 572, 574, 576), so every title and its description sit on
		// neighbouring indices.
		MemStrings [569] = new _stStringValue("獲得した総ゴールド",24);   MemStrings [570] = new _stStringValue("仲間の成長",32);   MemStrings [571] = new _stStringValue("仲間を利用して仲間を\n成長させることができます。",18);
		// 572 and 573 form the second title and description pair. 574 starts the third.
		MemStrings [572] = new _stStringValue("装備の成長",32);   MemStrings [573] = new _stStringValue("装備を利用して強化および\nアップグレードできます。",18);   MemStrings [574] = new _stStringValue("陣形の強化",32);
		// 575 to 577 complete the pairs. 577 splits its short sentence before the final verb.
		MemStrings [575] = new _stStringValue("ゴールドを利用して陣形を\n強化できます。",18);   MemStrings [576] = new _stStringValue("仲間の雇用",32);   MemStrings [577] = new _stStringValue("新しい仲間が雇用\nできます。",18);
		// 578 to 580 are result buttons at 28. 579 repeats the text of 260 and 641.
		MemStrings [578] = new _stStringValue("やり直し",28);   MemStrings [579] = new _stStringValue("ロビーへ行く",28);   MemStrings [580] = new _stStringValue("アリーナ",28);
		// 581 to 583 continue the buttons. 583 matches 815 at 32.
		MemStrings [581] = new _stStringValue("運命の塔",28);   MemStrings [582] = new _stStringValue("曜日ダンジョン",28);   MemStrings [583] = new _stStringValue("次のダンジョン",28);
		// 586 to 588 describe three modes: one using both attack kinds, one preferring normal
		// attacks and one preferring skills. 1298 to 1300 name the modes with the last two in the
		// opposite order.
		MemStrings [584] = new _stStringValue("冒険団",28);   MemStrings [585] = new _stStringValue("冒険エリア",28);   MemStrings [586] = new _stStringValue("一般攻撃とスキルをすべて使用するモードです。",25);
		// 587 and 588 use 25, the same as 586. 589 repeats the tap prompt held at 497.
		MemStrings [587] = new _stStringValue("一般攻撃を優先的に使用するモードです。",25);   MemStrings [588] = new _stStringValue("スキルを優先的に使用するモードです。",25);   MemStrings [589] = new _stStringValue("画面をタップしてください。",32);
		// 592 to 596 continue the slot-prompt template of 7 to 13, now for equipment. 597 uses the
		// same form with a different ending.
		MemStrings [590] = new _stStringValue("冒険団",32);   MemStrings [591] = new _stStringValue("仲間の成長",32);   MemStrings [592] = new _stStringValue("[FF7D42]強化する装備[FFF5E6]が入るスロットです。",34);
		// 593 is identical to 8 in text and value but is kept as its own slot.
		MemStrings [593] = new _stStringValue("[FF7D42]強化材料[FFF5E6]が入るスロットです。",34);   MemStrings [594] = new _stStringValue("[FF7D42]アップグレードする装備[FFF5E6]が入るスロットです。",34);   MemStrings [595] = new _stStringValue("[FF7D42]アップグレード材料[FFF5E6]が入るスロットです。",34);
		// 597 ends with "見えるスロットです。" instead of "入るスロットです。", unlike the rest of the run.
		MemStrings [596] = new _stStringValue("[FF7D42]組み合わせる材料[FFF5E6]が入るスロットです。",34);   MemStrings [597] = new _stStringValue("[FF7D42]組み合わせ予定の材料[FFF5E6]が見えるスロットです。",34);   MemStrings [598] = new _stStringValue("装備成長",32);
		// 598 and 599 hold the same text at the same 32 in two slots.
		MemStrings [599] = new _stStringValue("装備成長",32);   MemStrings [600] = new _stStringValue("要塞",36);   MemStrings [601] = new _stStringValue("曜日ダンジョン",36);
		// 602 to 604 are lobby labels. 604 uses 22 while its neighbours use 30.
		MemStrings [602] = new _stStringValue("図鑑",30);   MemStrings [603] = new _stStringValue("業績",30);   MemStrings [604] = new _stStringValue("フレンド",22);
		// 605 to 607 repeat titles stored earlier. 607 keeps 40 like 57.
		MemStrings [605] = new _stStringValue("アリーナ",36);   MemStrings [606] = new _stStringValue("ショップ",30);   MemStrings [607] = new _stStringValue("ダンジョン",40);
		// 608 to 610 continue the repeated titles. Their values differ from the first copies at 60
		// to 62.
		MemStrings [608] = new _stStringValue("運命の塔",36);   MemStrings [609] = new _stStringValue("冒険団",30);   MemStrings [610] = new _stStringValue("仲間の成長",30);
		// 613 and 637 hold the same button text at 28.
		MemStrings [611] = new _stStringValue("グレード",24);   MemStrings [612] = new _stStringValue("業績",38);   MemStrings [613] = new _stStringValue("すべてをダウンロード",28);
		// 614 to 617 are four category tabs at 38.
		MemStrings [614] = new _stStringValue("戦闘",38);   MemStrings [615] = new _stStringValue("仲間",38);   MemStrings [616] = new _stStringValue("アイテム",38);
		// 619 to 622 are the day, hour, minute and second units at 30, in the same order as 183 to
		// 186.
		MemStrings [617] = new _stStringValue("ソーシャル",38);   MemStrings [618] = new _stStringValue("報酬を受け取る",28);   MemStrings [619] = new _stStringValue("日",30);
		// 620 to 622 continue the units. An offset from 619 selects the unit: 0 for days up to 3
		// for seconds.
		MemStrings [620] = new _stStringValue("時間",30);   MemStrings [621] = new _stStringValue("分",30);   MemStrings [622] = new _stStringValue("秒",30);
		// 625 starts with the particle を, so it reads as a sentence only after a noun placed
		// before it.
		MemStrings [623] = new _stStringValue("1時間未満",30);   MemStrings [624] = new _stStringValue("保管期間",22);   MemStrings [625] = new _stStringValue("を受け取りました。",28);
		// 626 to 629 start with an ASCII space, so an amount placed before them stays separated:
		// "50" followed by 626 gives "50 個". 630 is the same counter without the space.
		MemStrings [626] = new _stStringValue(" 個",28);   MemStrings [627] = new _stStringValue(" ゴールド",28);   MemStrings [628] = new _stStringValue(" ポイント",28);
		// 629 and 630 differ from their neighbours only in the unit word and in the leading space.
		// 631 is a button at 28.
		MemStrings [629] = new _stStringValue(" カラット",28);   MemStrings [630] = new _stStringValue("個",28);   MemStrings [631] = new _stStringValue("受け取る",28);
		// 632 to 634 are mailbox tabs at 38. 632 repeats 383 and 508 at a third value.
		MemStrings [632] = new _stStringValue("ポスト",38);   MemStrings [633] = new _stStringValue("財貨",38);   MemStrings [634] = new _stStringValue("召喚券",38);
		// 635 to 637 continue the tabs, and 637 is a button at 28.
		MemStrings [635] = new _stStringValue("入場キー",38);   MemStrings [636] = new _stStringValue("名誉",38);   MemStrings [637] = new _stStringValue("すべてをダウンロード",28);
		// 638 and 639 are labels at 32. 640 matches 611 at 24.
		MemStrings [638] = new _stStringValue("探査時間",32);   MemStrings [639] = new _stStringValue("確認",32);   MemStrings [640] = new _stStringValue("グレード",24);
		// 641 to 643 are buttons. 642 uses 31.
		MemStrings [641] = new _stStringValue("ロビーへ行く",30);   MemStrings [642] = new _stStringValue("ショップ",31);   MemStrings [643] = new _stStringValue("攻城戦",32);
		// 644 to 652 use 16. 645 is a single space among them.
		MemStrings [644] = new _stStringValue("情報",16);   MemStrings [645] = new _stStringValue(" ",16);   MemStrings [646] = new _stStringValue("キャンセル",16);
		// 647 to 649 are building actions at 16. 647 holds the same text as 725 and 1000.
		MemStrings [647] = new _stStringValue("即完了",16);   MemStrings [648] = new _stStringValue("守城配置",16);   MemStrings [649] = new _stStringValue("制作",16);
		// 651 holds Korean inside the Japanese table. It is assigned like its neighbours, so it is
		// what the reader of that index receives.
		MemStrings [650] = new _stStringValue("強化",16);   MemStrings [651] = new _stStringValue("업그레이드",16);   MemStrings [652] = new _stStringValue("最大",16);
		// 653 to 674 and 680 to 699 share many words but in different orders: 654 and 680 are 26
		// apart, while 658 and 689 are 31 apart. An index in one run does not map to the other by
		// a single offset.
		MemStrings [653] = new _stStringValue("収穫可能時間",26);   MemStrings [654] = new _stStringValue("防御力",32);   MemStrings [655] = new _stStringValue("耐久度",32);
		// 656 to 658 are limit labels at 32. 682, 683 and 689 repeat them.
		MemStrings [656] = new _stStringValue("攻撃配置の限度",32);   MemStrings [657] = new _stStringValue("守備配置の限度",32);   MemStrings [658] = new _stStringValue("アップグレードの制限",32);
		// 659 to 661 continue the building labels. 661 is 24, while its copy at 691 is 32.
		MemStrings [659] = new _stStringValue("ユニット",32);   MemStrings [660] = new _stStringValue("段階",32);   MemStrings [661] = new _stStringValue("スキルブックの制作",24);
		// 662 and 663 use full-width ３, and 663 ends with a space after ～. 692 to 694 repeat 662
		// to 664 exactly.
		MemStrings [662] = new _stStringValue("３星",32);   MemStrings [663] = new _stStringValue("３星～ ",32);   MemStrings [664] = new _stStringValue("星",32);
		// 666 is a lone hyphen at the same 32 as its neighbours. 696 repeats it.
		MemStrings [665] = new _stStringValue("レア装備の制作",32);   MemStrings [666] = new _stStringValue("-",32);   MemStrings [667] = new _stStringValue("制作可能",32);
		// 670 reads 獲得量 where 686 reads 収穫量 for the same quantity. The two slots hold different
		// words.
		MemStrings [668] = new _stStringValue("1分当たりのゴールド収穫量",32);   MemStrings [669] = new _stStringValue("最大ゴールド保管量",32);   MemStrings [670] = new _stStringValue("1分当たりの名誉獲得量",32);
		// 671 to 673 continue at 32. 673 repeats 638.
		MemStrings [671] = new _stStringValue("最大名誉保管量",32);   MemStrings [672] = new _stStringValue("獲得遺物",32);   MemStrings [673] = new _stStringValue("探査時間",32);
		// 674 is a label at 32. 675 to 678 are the time units again, at 24.
		MemStrings [674] = new _stStringValue("グレード宝箱",32);   MemStrings [675] = new _stStringValue("日",24);   MemStrings [676] = new _stStringValue("時間",24);
		// 677 to 679 end the unit run. 679 repeats 519.
		MemStrings [677] = new _stStringValue("分",24);   MemStrings [678] = new _stStringValue("秒",24);   MemStrings [679] = new _stStringValue("完了",24);
		// 680 to 682 open the second building run with the same words as 654 to 656.
		MemStrings [680] = new _stStringValue("防御力",32);   MemStrings [681] = new _stStringValue("耐久度",32);   MemStrings [682] = new _stStringValue("攻撃配置の限度",32);
		// 683 to 685 continue the second run. 685 holds the same text as 653 at 32 instead of 26.
		MemStrings [683] = new _stStringValue("守備配置の限度",32);   MemStrings [684] = new _stStringValue("ユニット",32);   MemStrings [685] = new _stStringValue("収穫可能時間",32);
		// 686 to 688 continue. 688 is a lone unit, also stored at 724 and 726.
		MemStrings [686] = new _stStringValue("1分当たりの名誉収穫量",32);   MemStrings [687] = new _stStringValue("最大名誉保管量",32);   MemStrings [688] = new _stStringValue("分",32);
		// 689 to 691 match 658, 660 and 661.
		MemStrings [689] = new _stStringValue("アップグレードの制限",32);   MemStrings [690] = new _stStringValue("段階",32);   MemStrings [691] = new _stStringValue("スキルブックの制作",32);
		// 692 to 694 match 662 to 664, including the trailing space of 693.
		MemStrings [692] = new _stStringValue("３星",32);   MemStrings [693] = new _stStringValue("３星～ ",32);   MemStrings [694] = new _stStringValue("星",32);
		// 695 to 697 match 665 to 667 in text and value.
		MemStrings [695] = new _stStringValue("レア装備の制作",32);   MemStrings [696] = new _stStringValue("-",32);   MemStrings [697] = new _stStringValue("制作可能",32);
		// 700 to 705 begin right after an amount and end in "\n". This suggests several reward
		// lines are stacked by concatenation, so the trailing newline separates them.
		MemStrings [698] = new _stStringValue("獲得遺物",32);   MemStrings [699] = new _stStringValue("グレード",32);   MemStrings [700] = new _stStringValue("ゴールド[FFF5E6]を獲得しました。\n",30);
		// 701 to 703 start with the currency name, not a token, so whatever precedes them also
		// precedes that name. Each ends with a newline like 700.
		MemStrings [701] = new _stStringValue("名誉[FFF5E6]を獲得しました。\n",30);   MemStrings [702] = new _stStringValue("カラット[FFF5E6]を獲得しました。\n",30);   MemStrings [703] = new _stStringValue("経験値[FFF5E6]を獲得しました。\n",30);
		// 704 and 705 carry their own leading token, so they are complete lines without an amount
		// before them. 706 is a title at 36.
		MemStrings [704] = new _stStringValue("[FF7D42]1～4星の仲間召喚券[FFF5E6]を獲得しました。\n",30);   MemStrings [705] = new _stStringValue("[FF7D42]1～4星の装備召喚券[FFF5E6]を獲得しました。\n",30);   MemStrings [706] = new _stStringValue("報酬獲得",36);
		// 707 and 708 are labels at 30 and 38. 709 spans two lines at 28.
		MemStrings [707] = new _stStringValue("確認",30);   MemStrings [708] = new _stStringValue("ドロシー",38);   MemStrings [709] = new _stStringValue("勇士様！完了クエストがあります。\n今すぐ確認しますか？",28);
		// 710 to 712 are dialog buttons and a title at 25.
		MemStrings [710] = new _stStringValue("確認する",25);   MemStrings [711] = new _stStringValue("閉じる",25);   MemStrings [712] = new _stStringValue("サーバーへの接続に失敗",25);
		// 713 to 715 continue the connection dialogs. 715 uses 24 while its neighbours use 25.
		MemStrings [713] = new _stStringValue("[FFF5E6]サーバーへの接続が切れました。",25);   MemStrings [714] = new _stStringValue("確認",25);   MemStrings [715] = new _stStringValue("サーバーへの再接続",24);
		// 716 to 718 complete the reconnect dialog at 25.
		MemStrings [716] = new _stStringValue("[FFF5E6]サーバーに再接続しますか？",25);   MemStrings [717] = new _stStringValue("再接続",25);   MemStrings [718] = new _stStringValue("キャンセル",25);
		// 719 and 729 are suffixes completing "received" lines after an item name or count. 729
		// expects the count directly before it.
		MemStrings [719] = new _stStringValue("を獲得しました。\n",30);   MemStrings [720] = new _stStringValue(" ",30);   MemStrings [721] = new _stStringValue("収穫可能時間",32);
		// 722 to 724 repeat 668, 669 and 688 at 32.
		MemStrings [722] = new _stStringValue("1分当たりのゴールド収穫量",32);   MemStrings [723] = new _stStringValue("最大ゴールド保管量",32);   MemStrings [724] = new _stStringValue("分",32);
		// 724 and 726 hold the same unit at 32, with 727 right after.
		MemStrings [725] = new _stStringValue("即完了",32);   MemStrings [726] = new _stStringValue("分",32);   MemStrings [727] = new _stStringValue("時間",32);
		// Concatenating 728, "3" and 729 gives "キー 3個[FFF5E6]を獲得しました。\n". 728 supplies the space.
		MemStrings [728] = new _stStringValue("キー ",25);   MemStrings [729] = new _stStringValue("個[FFF5E6]を獲得しました。\n",30);   MemStrings [730] = new _stStringValue("装備制作",36);
		// 731 to 733 hold the same text at 30, 30 and 36, alongside 661 at 24, 691 at 32 and 1466
		// at 30. 734 starts the five skill categories at 34.
		MemStrings [731] = new _stStringValue("スキルブックの制作",30);   MemStrings [732] = new _stStringValue("レア装備の制作",30);   MemStrings [733] = new _stStringValue("スキルブックの制作",36);   MemStrings [734] = new _stStringValue("攻撃",34);
		// 735 to 738 continue the categories at 34 in the order 防御, 回復, 呪い, 抵抗.
		MemStrings [735] = new _stStringValue("防御",34);   MemStrings [736] = new _stStringValue("回復",34);   MemStrings [737] = new _stStringValue("呪い",34);   MemStrings [738] = new _stStringValue("抵抗",34);
		// 740 to 744 add "の書" to the five words of 734 to 738 in the same order. 745 to 749 repeat
		// 740 to 744 at 26.
		MemStrings [739] = new _stStringValue("星",34);   MemStrings [740] = new _stStringValue("攻撃の書",34);   MemStrings [741] = new _stStringValue("防御の書",34);
		// 742 to 746 cross from the first book run into the second. The offset between the two
		// runs is 5.
		MemStrings [742] = new _stStringValue("回復の書",34);   MemStrings [743] = new _stStringValue("呪いの書",34);   MemStrings [744] = new _stStringValue("抵抗の書",34);   MemStrings [745] = new _stStringValue("攻撃の書",26);   MemStrings [746] = new _stStringValue("防御の書",26);
		// 750 begins with a space, so it follows a name directly: for example, a book name
		// followed by 750 keeps one space between them.
		MemStrings [747] = new _stStringValue("回復の書",26);   MemStrings [748] = new _stStringValue("呪いの書",26);   MemStrings [749] = new _stStringValue("抵抗の書",26);   MemStrings [750] = new _stStringValue(" オプションをランダムに付与",26);   MemStrings [751] = new _stStringValue("前へ",32);
		// 752 to 755 are buttons and tags. 753 and 754 repeat 143 and 144 at 34.
		MemStrings [752] = new _stStringValue("制作する",32);   MemStrings [753] = new _stStringValue("(一般)",34);   MemStrings [754] = new _stStringValue("(レア)",34);   MemStrings [755] = new _stStringValue("選択",28);
		// 756 to 759 continue. 758 starts with a token before "7星".
		MemStrings [756] = new _stStringValue("解除",28);   MemStrings [757] = new _stStringValue("レア装備の制作",36);   MemStrings [758] = new _stStringValue("[4FB5E9]7星",34);   MemStrings [759] = new _stStringValue("レア兵器",34);
		// 751, 763 and 777 hold the same word at 32, and 752 and 764 hold the same verb.
		MemStrings [760] = new _stStringValue("レア防御具",34);   MemStrings [761] = new _stStringValue("レアアクセサリー",34);   MemStrings [762] = new _stStringValue("能力値およびオプションをランダムに付与",26);   MemStrings [763] = new _stStringValue("前へ",32);
		// 765 to 769 are weapon titles at 36 and labels at 30. 768 and 769 match 1553 and 1554,
		// which use 34.
		MemStrings [764] = new _stStringValue("制作する",32);   MemStrings [765] = new _stStringValue("攻城兵器の強化",36);   MemStrings [766] = new _stStringValue("攻撃兵器",30);   MemStrings [767] = new _stStringValue("守備兵器",30);   MemStrings [768] = new _stStringValue("攻撃兵器の強化",36);   MemStrings [769] = new _stStringValue("守備兵器の強化",36);
		// 773 and 774 end with a full-width colon and a space, so a time value follows one space
		// later.
		MemStrings [770] = new _stStringValue("攻撃力",28);   MemStrings [771] = new _stStringValue("防御力",28);   MemStrings [772] = new _stStringValue("生命力",28);   MemStrings [773] = new _stStringValue("強化時間： ",34);
		// 775 to 777 are buttons at 32. 776 holds the same text as 1096 and 1565 at 48.
		MemStrings [774] = new _stStringValue("アップグレード時間： ",34);   MemStrings [775] = new _stStringValue("強化する",32);   MemStrings [776] = new _stStringValue("アップグレードする",32);   MemStrings [777] = new _stStringValue("前へ",32);
		// 778 to 780 open the weapon info panel. 779 and 780 repeat 770 and 771.
		MemStrings [778] = new _stStringValue("兵器の情報",36);   MemStrings [779] = new _stStringValue("攻撃力",28);   MemStrings [780] = new _stStringValue("防御力",28);
		// 781 to 784 continue. 782 and 783 match 1560 and 1561, which use 34.
		MemStrings [781] = new _stStringValue("生命力",28);   MemStrings [782] = new _stStringValue("攻撃兵器のアップグレード",36);   MemStrings [783] = new _stStringValue("守備兵器のアップグレード",36);   MemStrings [784] = new _stStringValue("遺物の獲得",36);
		// Runs of empty and single-space entries in 786 to 799 still reserve their indices. Index
		// arithmetic in callers depends on every slot existing.
		MemStrings [785] = new _stStringValue("[FF7D42]カラット x ",34);   MemStrings [786] = new _stStringValue("",30);   MemStrings [787] = new _stStringValue("[FF7D42]名誉 x ",34);
		// 786 and 788 are empty at 30, each following a prefix that ends in "x ". 789 is a bare
		// token.
		MemStrings [788] = new _stStringValue("",30);   MemStrings [789] = new _stStringValue("[FF7D42]",34);   MemStrings [790] = new _stStringValue("ジャンプに失敗",20);   MemStrings [791] = new _stStringValue(" ",25);
		// 791 to 799 are nine single spaces at 25.
		MemStrings [792] = new _stStringValue(" ",25);   MemStrings [793] = new _stStringValue(" ",25);   MemStrings [794] = new _stStringValue(" ",25);   MemStrings [795] = new _stStringValue(" ",25);
		// These slots all hold the same text and value, so reading any one of them yields one
		// space.
		MemStrings [796] = new _stStringValue(" ",25);   MemStrings [797] = new _stStringValue(" ",25);   MemStrings [798] = new _stStringValue(" ",25);   MemStrings [799] = new _stStringValue(" ",25);
		// 800 to 802 are location labels at 32. 803 is a title at 36.
		MemStrings [800] = new _stStringValue("冒険エリア",32);   MemStrings [801] = new _stStringValue("運命の塔",32);   MemStrings [802] = new _stStringValue("曜日ダンジョン",32);   MemStrings [803] = new _stStringValue("アイテム獲得",36);
		// 804 ends without a newline, unlike 719, which otherwise has the same text. 808 is empty.
		MemStrings [804] = new _stStringValue("を獲得しました。",32);   MemStrings [805] = new _stStringValue("材料獲得",36);   MemStrings [806] = new _stStringValue("追加獲得ゴールド",36);   MemStrings [807] = new _stStringValue("ゴールド",32);   MemStrings [808] = new _stStringValue("",30);
		// 809 to 813 pair titles at 36 with words at 32.
		MemStrings [809] = new _stStringValue("ジュエリー獲得",36);   MemStrings [810] = new _stStringValue("ジュエリー",32);   MemStrings [811] = new _stStringValue("名誉獲得",36);   MemStrings [812] = new _stStringValue("名誉",32);   MemStrings [813] = new _stStringValue("ロビー",32);
		// 816 and 819 are speaker names at 32 placed before their lines. From 817 on, each speech
		// takes one index, and some span two displayed lines by a newline.
		MemStrings [814] = new _stStringValue("やり直し",32);   MemStrings [815] = new _stStringValue("次のダンジョン",32);   MemStrings [816] = new _stStringValue("エレガ",32);   MemStrings [817] = new _stStringValue("この瞬間を待っていた。\n私を妨害するやつはすべてぶっ殺す。",32);   MemStrings [818] = new _stStringValue("すべてを破壊しろ！",32);   MemStrings [819] = new _stStringValue("クラウド",32);
		// 820 to 826 continue the dialogue at 32, alternating speakers through 824, which is
		// another name.
		MemStrings [820] = new _stStringValue("侵入者だ！みんな攻撃態勢を整えろ！",32);   MemStrings [821] = new _stStringValue("お、お前は？エレガ？\nお前がなぜここにいるんだ！",32);   MemStrings [822] = new _stStringValue("久しぶりだな、クラウド…。俺を妨害するな。",32);   MemStrings [823] = new _stStringValue("やめろ、エレガ！",32);   MemStrings [824] = new _stStringValue("ユビン",32);   MemStrings [825] = new _stStringValue("エレガは今正気じゃない！\n村人が危ない！今は彼を防ぐのが先だ！",32);   MemStrings [826] = new _stStringValue("クラウド、お前この程度か…。",32);
		// 827 to 832 end the dialogue. No entry here has a token.
		MemStrings [827] = new _stStringValue("この野郎！！",32);   MemStrings [828] = new _stStringValue("甘く見る相手じゃない。\n全力を尽くしてエレガを防がなきゃ！",32);   MemStrings [829] = new _stStringValue("ユビン、しっかりしろ！\nエレガ、やめろっ！どうしたんだよ！",32);   MemStrings [830] = new _stStringValue("ウハハハ…。俺はお前が知ってるあの時の弱虫じゃない。",32);   MemStrings [831] = new _stStringValue("果実で新しい力を得た。そして私は生まれ変わった。",32);   MemStrings [832] = new _stStringValue("愚かな友よ…、これですべて終わりだ！",32);
		// In the dialogs that follow, titles such as 834 and 838 use 36 and bodies such as 835 to
		// 837 and 839 use 30.
		MemStrings [833] = new _stStringValue("ゴールド[FFF5E6]を追加獲得しました。",32);   MemStrings [834] = new _stStringValue("ダンジョン入場にエラー",36);   MemStrings [835] = new _stStringValue("すでにクリアしたダンジョンです。",30);   MemStrings [836] = new _stStringValue("確認",30);   MemStrings [837] = new _stStringValue("以前のダンジョンをクリアしなければなりません。",30);   MemStrings [838] = new _stStringValue("戦闘不可",36);   MemStrings [839] = new _stStringValue("[FFF5E6]相手が戦闘中です。",30);
		// 844 states a cap of 40 only as text.
		MemStrings [840] = new _stStringValue("[FFF5E6]装着された傭兵がいません。\n傭兵を配置してから、スタートしてください。",30);   MemStrings [841] = new _stStringValue("[FFF5E6]アリーナの待機時間が\nまだ残っています。",30);   MemStrings [842] = new _stStringValue("キャンセル",30);   MemStrings [843] = new _stStringValue("強化不可",36);   MemStrings [844] = new _stStringValue("陣形の最大レベルは40です。",30);
		// 848 and 853 are identical texts at 30, each with four tokens and one newline.
		MemStrings [845] = new _stStringValue("陣形配置にエラー",36);   MemStrings [846] = new _stStringValue("配置できない傭兵です。",30);   MemStrings [847] = new _stStringValue("入場不可",36);   MemStrings [848] = new _stStringValue("[FFF5E6]陣形に配置された英雄がいない場合、\n[CB2F18]入場が不可能 [FFF5E6]になります。",30);   MemStrings [849] = new _stStringValue("配置できない位置です。",30);   MemStrings [850] = new _stStringValue("ニックネーム生成にエラー",36);
		// 851 uses a full-width ８ for its limit. 855 has a space after its first token and another
		// after its newline.
		MemStrings [851] = new _stStringValue("ニックネームは８文字以下です。",30);   MemStrings [852] = new _stStringValue("[FFF5E6]以前の難易度をすべてクリアして挑戦してください。",30);   MemStrings [853] = new _stStringValue("[FFF5E6]陣形に配置された英雄がいない場合、\n[CB2F18]入場が不可能 [FFF5E6]になります。",30);   MemStrings [854] = new _stStringValue("お知らせ",36);   MemStrings [855] = new _stStringValue("[FF7D42] ヘルダンジョンがオープンされました。\n [FFF5E6]ヘルダンジョンへ移動しますか？",30);
		// 856 to 860 are dialog bodies and a button at 30. 859 repeats the limit of 161 in
		// different words.
		MemStrings [856] = new _stStringValue("進行",30);   MemStrings [857] = new _stStringValue("[FFF5E6]以前のダンジョンを完了しないと、入場できません。",30);   MemStrings [858] = new _stStringValue("[FFF5E6]フレンドリストがいっぱいのため、\n受諾できません。",30);   MemStrings [859] = new _stStringValue("[FFF5E6]フレンド削除は、1日に最大10名までです。",30);   MemStrings [860] = new _stStringValue("[FFF5E6]自分自身は検索できません。",30);
		// 864 and 865 bracket a carat amount. 864 ends with the currency name and 865 starts with
		// the counter word, so the number goes between them with no extra space.
		MemStrings [861] = new _stStringValue("[FFF5E6]すでにフレンド登録済みのユーザーです。",30);   MemStrings [862] = new _stStringValue("[FFF5E6]フレンド受諾を待機しているユーザーです。",30);   MemStrings [863] = new _stStringValue("スキルの初期化",36);   MemStrings [864] = new _stStringValue("[FFF5E6]スキルの初期化には[FF7D42]カラット ",30);   MemStrings [865] = new _stStringValue("個[FFF5E6]が必要です。\n初期化しますか？",30);
		// 866 to 872 follow the title-and-body pattern. 871 switches tokens three times across its
		// two lines.
		MemStrings [866] = new _stStringValue("初期化",30);   MemStrings [867] = new _stStringValue("スキルにエラー",36);   MemStrings [868] = new _stStringValue("スキルポイントが足りません。",30);   MemStrings [869] = new _stStringValue("グローバルスキルをすべて選択してください。",30);   MemStrings [870] = new _stStringValue("装着不可",36);   MemStrings [871] = new _stStringValue("[FFF5E6]該当仲間の持続スキルと同じ効果のスキルブックは、\n[CB2F18]同時着用[FFF5E6]できません。",30);   MemStrings [872] = new _stStringValue("装備の販売",36);
		// Concatenating 873, "1200" and 874 gives "[FFDCA5]1200 ゴールドで[F5693F]販売しますか？". The space
		// comes from 874.
		MemStrings [873] = new _stStringValue("[FFDCA5]",30);   MemStrings [874] = new _stStringValue(" ゴールドで[F5693F]販売しますか？",30);   MemStrings [875] = new _stStringValue("[FFF5E6]現在リーダー仲間です。",30);   MemStrings [876] = new _stStringValue("[FFF5E6]選択した仲間をリーダーとして設定しますか？",30);   MemStrings [877] = new _stStringValue("[FFF5E6]リーダーとして設定された仲間は販売できません。",30);   MemStrings [878] = new _stStringValue("販売可能",36);
		// Concatenating 879, "300" and 880 gives "選択された仲間を販売して 300ゴールドを獲得します。\n販売しますか？". 884 has a
		// leading and a trailing space.
		MemStrings [879] = new _stStringValue("選択された仲間を販売して ",30);   MemStrings [880] = new _stStringValue("ゴールドを獲得します。\n販売しますか？",30);   MemStrings [881] = new _stStringValue("これ以上追加できません。",30);   MemStrings [882] = new _stStringValue("準備中の機能です。",30);   MemStrings [883] = new _stStringValue("アイテムスロットを拡張しますか？",30);   MemStrings [884] = new _stStringValue(" 装着すると、既存の装備がなくなります。\n装着しますか？ ",30);
		// 885 carries the amount 5 inside its text after a token. Its leading space and its two
		// trailing spaces are stored as written.
		MemStrings [885] = new _stStringValue(" 装備を解除すると、[4FB5E9] 5カラット[FFCE81]が消費されます。\n解除しますか？  ",30);   MemStrings [886] = new _stStringValue("解除",30);   MemStrings [887] = new _stStringValue(" 空きスロットがないため、解除できません。\n空きスロットを確保してから、再度チャレンジしてください。",30);   MemStrings [888] = new _stStringValue("これ以上強化できません。",30);
		// 893 to 900 pair a "cannot enter, player level" prefix with a "can enter at" suffix. The
		// required level is placed between each pair, e.g. 893 + "20" + 894.
		MemStrings [889] = new _stStringValue("アップグレードの結果",36);   MemStrings [890] = new _stStringValue("[FFDCA5]",30);   MemStrings [891] = new _stStringValue("アイテムを獲得しました。",30);   MemStrings [892] = new _stStringValue(" 傭兵スロットを拡張しますか？ ",30);   MemStrings [893] = new _stStringValue("[FFF5E6]運命の塔には入場不可です。\nプレイヤーレベル",30);
		// The prefixes 893, 895, 897 and 899 each end with "プレイヤーレベル". The suffixes 894, 896, 898
		// and 900 each begin with "に入場できます。", then a blank line and a highlighted description. 897
		// and 899 start with a space before the token.
		MemStrings [894] = new _stStringValue("に入場できます。\n\n[FF7D42]高く登るほど最強アイテムが獲得できる塔",30);   MemStrings [895] = new _stStringValue("[FFF5E6]要塞には入場不可です。\nプレイヤーレベル",30);   MemStrings [896] = new _stStringValue("に入場できます。\n\n[FF7D42]仲間を派遣してゴールドを獲得して\n他のユーザーのゴールドを略奪できる攻城戦",30);   MemStrings [897] = new _stStringValue(" [FFF5E6]アリーナには入場不可です。\nプレイヤーレベル",30);
		// 898 and 900 end their pairs. A level of 15 between 899 and 900 gives
		// "…プレイヤーレベル15に入場できます。…".
		MemStrings [898] = new _stStringValue("に入場できます。\n\n[FF7D42]ユーザーとの戦闘でカラットを獲得できるところ",30);   MemStrings [899] = new _stStringValue(" [FFF5E6]曜日ダンジョンには入場不可です。\nプレイヤーレベル",30);   MemStrings [900] = new _stStringValue("に入場できます。\n\n[FF7D42]素早い成長のための報酬を獲得できる曜日ダンジョン",30);
		// 904 and 905 form another prefix and suffix pair, but 905 uses 25 while 904 uses 30.
		MemStrings [901] = new _stStringValue("[FFF5E6]準備中です。",30);   MemStrings [902] = new _stStringValue("ログインにエラー",36);   MemStrings [903] = new _stStringValue("IDを入力してください。",30);   MemStrings [904] = new _stStringValue(" [FFF5E6]攻城戦のロックが解除されていません。\n攻城戦は本城レベル",30);   MemStrings [905] = new _stStringValue("に入場できます。 ",25);   MemStrings [906] = new _stStringValue("カラット不足",36);
		// 907, 909 and 911 start with a space and a token. Each is paired with a title at 36 just
		// before it.
		MemStrings [907] = new _stStringValue(" [FFF5E6]カラットが足りません。\nカラットチャージのために移動しますか？ ",30);   MemStrings [908] = new _stStringValue("ゴールド不足",36);   MemStrings [909] = new _stStringValue(" [FFF5E6]ゴールドが足りません。\nゴールドチャージのために移動しますか？ ",30);   MemStrings [910] = new _stStringValue("入場キー不足",36);   MemStrings [911] = new _stStringValue(" [FFF5E6]入場キーが足りません。\nキーを購入するために\nショップに移動しますか？",30);
		// 915 sits between two inserted values: it ends with a token and carries a newline
		// followed by a space.
		MemStrings [912] = new _stStringValue(" [FFF5E6]装備インベントリーがいっぱいです。\nこれ以上装備を獲得できません。\nインベントリーに移動しますか？",30);   MemStrings [913] = new _stStringValue("購入",36);   MemStrings [914] = new _stStringValue("[FFF5E6]",30);   MemStrings [915] = new _stStringValue("[FFF5E6]で\n [FF7D42]",30);   MemStrings [916] = new _stStringValue("[FFF5E6]を購入しますか？",30);
		// 917 to 920 are purchase and merge messages. 918 and 919 start with a token at 30.
		MemStrings [917] = new _stStringValue("購入完了",36);   MemStrings [918] = new _stStringValue("[FFF5E6]購入完了です。",30);   MemStrings [919] = new _stStringValue("[FFF5E6]すでに購入可能量を超えた商品です。",30);   MemStrings [920] = new _stStringValue("合成にエラー",36);
		// 921 to 923 are merge errors at 30. 922 and 928 hold the same text.
		MemStrings [921] = new _stStringValue("[FFF5E6]リーダー仲間は合成できません。",30);   MemStrings [922] = new _stStringValue("[FFF5E6]スロットに装着された仲間を解除してください。",30);   MemStrings [923] = new _stStringValue("[FFF5E6]装着された仲間とグレードが違います。",30);
		// 924 and 929, 926 and 931, and 922 and 928 are identical pairs in separate slots.
		MemStrings [924] = new _stStringValue("[FFF5E6]守備に配置された仲間は材料として使用できません。",30);   MemStrings [925] = new _stStringValue("強化にエラー",36);   MemStrings [926] = new _stStringValue("[FFF5E6]材料仲間を入れてください。",30);   MemStrings [927] = new _stStringValue("[FFF5E6]リーダー仲間は材料として使用できません。",30);
		// 928 to 930 are enhancement errors. 930 uses 傭兵 where 929 uses 仲間.
		MemStrings [928] = new _stStringValue("[FFF5E6]スロットに装着された仲間を解除してください。",30);   MemStrings [929] = new _stStringValue("[FFF5E6]守備に配置された仲間は材料として使用できません。",30);   MemStrings [930] = new _stStringValue("[FFF5E6]材料として使用できない傭兵です。",30);
		// 931 to 933 continue. 933 states a cap only in words.
		MemStrings [931] = new _stStringValue("[FFF5E6]材料仲間を入れてください。",30);   MemStrings [932] = new _stStringValue("[FFF5E6]進化、合成する仲間を入れてください。",30);   MemStrings [933] = new _stStringValue("[FFF5E6]最大強化値の仲間は強化できません。",30);
		// 934 to 936 are the last errors before the merge title at 937.
		MemStrings [934] = new _stStringValue("[FFF5E6]使用できない傭兵です。",30);   MemStrings [935] = new _stStringValue("[FFF5E6]強化する仲間を入れてください。",30);   MemStrings [936] = new _stStringValue("[FFF5E6]材料傭兵を入れてください。",30);
		// 940 and 941, like 945 and 946, put a single space before an inserted requirement, then
		// the rest of the sentence.
		MemStrings [937] = new _stStringValue("合成にエラー",36);   MemStrings [938] = new _stStringValue("[FFF5E6]装着された材料仲間とは違う仲間です。",25);   MemStrings [939] = new _stStringValue("入場不可",36);   MemStrings [940] = new _stStringValue(" ",30);
		// Concatenating 940, "10" and 941 gives " 10 以上ではないと、\n攻城戦に入場できません。".
		MemStrings [941] = new _stStringValue(" 以上ではないと、\n攻城戦に入場できません。",30);   MemStrings [942] = new _stStringValue("検索不可",36);   MemStrings [943] = new _stStringValue("[FFF5E6]防御陣形に設定してから、\n攻城戦に参加できます。",30);   MemStrings [944] = new _stStringValue("利用不可",36);
		// 945 and 946 form the same kind of pair: 945, "5" and 946 give " 5  達成すると、使用できます。", with
		// both spaces kept.
		MemStrings [945] = new _stStringValue(" ",30);   MemStrings [946] = new _stStringValue(" 達成すると、使用できます。",30);   MemStrings [947] = new _stStringValue("待機時間の超過",36);   MemStrings [948] = new _stStringValue("[FFF5E6]攻城待機時間を超えたため、\n攻城マッチング画面に移動されました。",30);   MemStrings [949] = new _stStringValue("[FFF5E6]攻城戦の残りの挑戦回数をすべて使い切りました。",30);
		// 950 to 953 are formation errors, each spanning two lines. 952 and 953 differ only in the
		// weapon kind.
		MemStrings [950] = new _stStringValue("[FFF5E6]装着された傭兵がいません。\n傭兵を配置してから、入場してください。",30);   MemStrings [951] = new _stStringValue("編成不可",36);   MemStrings [952] = new _stStringValue("[FFF5E6]装着された攻城兵器がありません。\n攻城兵器を配置してから、完了してください。",30);   MemStrings [953] = new _stStringValue("[FFF5E6]装着された守城兵器がありません。\n守城兵器を配置してから、完了してください。",30);
		// 954 to 956 pair a title at 36 with two bodies at 30.
		MemStrings [954] = new _stStringValue("制作不可",36);   MemStrings [955] = new _stStringValue("[FFF5E6]材料になる装備を選択してください。",30);   MemStrings [956] = new _stStringValue("[FFF5E6]材料になるスキルブックを選択してください。",30);
		// 959 and 960 use "\r\n" where most entries use "\n". The extra carriage return is stored
		// as written.
		MemStrings [957] = new _stStringValue("アップグレード不可",36);   MemStrings [958] = new _stStringValue("[FFF5E6]研究所のレベルが足りないため、これ以上\nグレードアップできません。",30);   MemStrings [959] = new _stStringValue("[FFF5E6]今日のチャレンジチャンスをすべて使い切りました。\r\n明日、再チャレンジしてください。",30);   MemStrings [960] = new _stStringValue("[FFF5E6]入場可能な曜日ではありません。\r\n次回、再チャレンジしてください。",30);
		// Concatenating 963, "500" and 964 gives "[FF7D42]500 ゴールド[FFF5E6]を受け取りました。".
		MemStrings [961] = new _stStringValue("[FFF5E6]以前の難易度をクリアすると、入場できます。",30);   MemStrings [962] = new _stStringValue("業績報酬",36);   MemStrings [963] = new _stStringValue("[FF7D42]",30);   MemStrings [964] = new _stStringValue(" ゴールド[FFF5E6]を受け取りました。",30);
		// Concatenating 967, "5" and 968 gives "[FFF5E6]入場キー[FF7D42]5 個[FFF5E6]を受け取りました。".
		MemStrings [965] = new _stStringValue(" カラット[FFF5E6]を受け取りました。",30);   MemStrings [966] = new _stStringValue(" 名誉[FFF5E6]ポイントを受け取りました。",30);   MemStrings [967] = new _stStringValue("[FFF5E6]入場キー[FF7D42]",30);   MemStrings [968] = new _stStringValue(" 個[FFF5E6]を受け取りました。",30);   MemStrings [969] = new _stStringValue("ゲーム終了",36);
		// 973 and 974 repeat 963 and 964 exactly.
		MemStrings [970] = new _stStringValue("ゲームを終了しますか？",30);   MemStrings [971] = new _stStringValue("終了",30);   MemStrings [972] = new _stStringValue("郵便を受け取る",36);   MemStrings [973] = new _stStringValue("[FF7D42]",30);   MemStrings [974] = new _stStringValue(" ゴールド[FFF5E6]を受け取りました。",30);
		// 975 to 977 repeat 967, 968 and 965. 978 and 979 wrap an amount the same way, whereas 966
		// places the same word after the amount.
		MemStrings [975] = new _stStringValue("[FFF5E6]入場キー[FF7D42]",30);   MemStrings [976] = new _stStringValue(" 個[FFF5E6]を受け取りました。",30);   MemStrings [977] = new _stStringValue(" カラット[FFF5E6]を受け取りました。",30);   MemStrings [978] = new _stStringValue("[FFF5E6]名誉[FF7D42]",30);   MemStrings [979] = new _stStringValue(" ポイント[FFF5E6]を受け取りました。",30);
		// 980 ends with a newline and has no token or leading space, unlike 968.
		MemStrings [980] = new _stStringValue("個を受け取りました。\n",30);   MemStrings [981] = new _stStringValue("[FFF5E6]存在しないユーザーです。",30);   MemStrings [982] = new _stStringValue("戦闘不可",36);   MemStrings [983] = new _stStringValue("[FFF5E6]アリーナができない時間です。",30);   MemStrings [984] = new _stStringValue("アカウント生成にエラー",36);
		// 987 and 988 carry their costs in the text, with a full-width ５ in 987 and an ASCII 10 in
		// 988.
		MemStrings [985] = new _stStringValue("デバイスの接続状態を確認してください。",30);   MemStrings [986] = new _stStringValue("警告",36);   MemStrings [987] = new _stStringValue("[FFF5E6]５カラットを消費して\n時間を初期化します。",30);   MemStrings [988] = new _stStringValue("[FFF5E6]10カラットを消費して\nチャレンジ回数を初期化します。",30);
		// 989 and 994 start with a token and need a name before them. 991 and 992 wrap a name:
		// 991, the name, then 992.
		MemStrings [989] = new _stStringValue("[FFF5E6]様に\nフレンド要請を送りますか？",30);   MemStrings [990] = new _stStringValue("要請",30);   MemStrings [991] = new _stStringValue("[FFF5E6]フレンド[FF7D42]",30);   MemStrings [992] = new _stStringValue("[FFF5E6]\n要請を断りますか？",30);   MemStrings [993] = new _stStringValue("拒否",30);
		// 994 to 998 continue the friend dialogs. 996 opens its second line with a newline right
		// after the token.
		MemStrings [994] = new _stStringValue("[FFF5E6]様と\nフレンドになりますか？",30);   MemStrings [995] = new _stStringValue("受諾",30);   MemStrings [996] = new _stStringValue("[FFF5E6]\n本当に削除しますか？",30);   MemStrings [997] = new _stStringValue("削除",30);   MemStrings [998] = new _stStringValue("作業キャンセル",36);
		// 999 holds a blank line from "\n\n". 1001 ends with a space so an amount follows one
		// space after the word.
		MemStrings [999] = new _stStringValue("[FFF5E6]使われた資源の半分だけ返却されます。\n\n本当にキャンセルしますか？",30);   MemStrings [1000] = new _stStringValue("即完了",36);   MemStrings [1001] = new _stStringValue("[FF7D42]カラット ",30);
		// Concatenating 1001, "30" and 1003 gives "[FF7D42]カラット 30個[FFF5E6]を使って\n進行中の強化を即完了しますか？".
		// 1002 is empty and adds nothing when joined.
		MemStrings [1002] = new _stStringValue("",30);   MemStrings [1003] = new _stStringValue("個[FFF5E6]を使って\n進行中の強化を即完了しますか？",30);   MemStrings [1004] = new _stStringValue("材料不足",36);   MemStrings [1005] = new _stStringValue("[FFF5E6]攻城キットが足りません。\n\n攻城キットの獲得のために\n攻城戦の準備に移動しますか？",30);
		// 1006 to 1010 are dialogs and buttons. 1009 is empty at 30.
		MemStrings [1006] = new _stStringValue("移動",30);   MemStrings [1007] = new _stStringValue("同時遂行回数の超過",36);   MemStrings [1008] = new _stStringValue("[FFF5E6]同時遂行回数を超えました。",30);   MemStrings [1009] = new _stStringValue("",30);   MemStrings [1010] = new _stStringValue("報酬を受け取る",30);
		// 1011 spans two lines. 1012 is empty, and 1013 to 1015 form a title, body and button set.
		MemStrings [1011] = new _stStringValue("強化限界値に達しました。\nこれ以上アイテムを追加できません。",30);   MemStrings [1012] = new _stStringValue("",30);   MemStrings [1013] = new _stStringValue("重複接続",36);   MemStrings [1014] = new _stStringValue("同じアカウントによるログインがありました。",30);   MemStrings [1015] = new _stStringValue("終了",30);
		// 1018 and 1019, and 1020 and 1021, each put a token before a grade tag. 1018 uses the
		// same token as 758.
		MemStrings [1016] = new _stStringValue("冒険団",30);   MemStrings [1017] = new _stStringValue("制作に成功",36);   MemStrings [1018] = new _stStringValue("[4FB5E9]",30);   MemStrings [1019] = new _stStringValue("(レア)",30);   MemStrings [1020] = new _stStringValue("[FFCE81]",30);   MemStrings [1021] = new _stStringValue("(一般)",30);   MemStrings [1022] = new _stStringValue("ゴールドの獲得",36);
		// 1023 matches 700 without the trailing newline. 1024 to 1028 are stat labels at 30 and
		// 24.
		MemStrings [1023] = new _stStringValue("ゴールド[FFF5E6]を獲得しました。",32);   MemStrings [1024] = new _stStringValue("生命力",30);   MemStrings [1025] = new _stStringValue("状態抵抗",30);   MemStrings [1026] = new _stStringValue("攻撃力",24);   MemStrings [1027] = new _stStringValue("防御力",24);   MemStrings [1028] = new _stStringValue("生命力",24);
		// 1029 to 1034 are labels. 1030 and 1031 repeat the skill pair at 25.
		MemStrings [1029] = new _stStringValue("状態抵抗",24);   MemStrings [1030] = new _stStringValue("使用スキル",25);   MemStrings [1031] = new _stStringValue("持続スキル",25);   MemStrings [1032] = new _stStringValue("レベル",30);   MemStrings [1033] = new _stStringValue("確認",32);   MemStrings [1034] = new _stStringValue("冒険団",32);
		// 1037 to 1048 use size 75 for large result banners. Each filled banner is followed by an
		// empty slot that shares the same size.
		MemStrings [1035] = new _stStringValue("ログインボタンを押してください。",28);   MemStrings [1036] = new _stStringValue(" [FFDCA5]様が名誉をプレゼントしました。",28);   MemStrings [1037] = new _stStringValue("強化成功 ",75);
		// The filled banners 1037, 1039, 1041 and 1043 end with a space after 成功.
		MemStrings [1038] = new _stStringValue("",75);   MemStrings [1039] = new _stStringValue("合成成功 ",75);   MemStrings [1040] = new _stStringValue("",75);   MemStrings [1041] = new _stStringValue("進化成功 ",75);   MemStrings [1042] = new _stStringValue("",75);
		// 1045 holds 成功 with no prefix and no trailing space, followed by the empty 1046.
		MemStrings [1043] = new _stStringValue("超越成功 ",75);   MemStrings [1044] = new _stStringValue("",75);   MemStrings [1045] = new _stStringValue("成功",75);   MemStrings [1046] = new _stStringValue("",75);
		// 1048 holds 成功 right after 1047 instead of an empty text. 1049 returns to 25 and is
		// empty.
		MemStrings [1047] = new _stStringValue("覚醒成功 ",75);   MemStrings [1048] = new _stStringValue("成功",75);   MemStrings [1049] = new _stStringValue("",25);   MemStrings [1050] = new _stStringValue("強化",25);
		// 1051 to 1055 are equipment labels at 25 and 22. 1051 repeats 1089.
		MemStrings [1051] = new _stStringValue("アップグレード",25);   MemStrings [1052] = new _stStringValue("材料の合成",22);   MemStrings [1053] = new _stStringValue("装備の成長",25);   MemStrings [1054] = new _stStringValue("装備強化",25);   MemStrings [1055] = new _stStringValue("強化する",25);
		// 1056 to 1060 are stat labels at 25 that repeat words found at 439, 440 and 93.
		MemStrings [1056] = new _stStringValue("経験値",25);   MemStrings [1057] = new _stStringValue("強化値",25);   MemStrings [1058] = new _stStringValue("攻撃力",25);   MemStrings [1059] = new _stStringValue("基本攻撃力",25);   MemStrings [1060] = new _stStringValue("反撃率",25);
		// 1061 and 1094 hold the same text at 25 and 28.
		MemStrings [1061] = new _stStringValue("アップグレード時に上位グレードの装備をランダムに獲得",25);   MemStrings [1062] = new _stStringValue("装備アップグレード",25);   MemStrings [1063] = new _stStringValue("アップグレードの結果",25);   MemStrings [1064] = new _stStringValue("アイテムを獲得しました。",25);   MemStrings [1065] = new _stStringValue("材料の組合せ",25);
		// 1066 and 1098 likewise hold one text at 25 and 28.
		MemStrings [1066] = new _stStringValue("合成時に上位グレードの材料を獲得",25);   MemStrings [1067] = new _stStringValue("組合せする",25);   MemStrings [1068] = new _stStringValue("組合せの結果",25);   MemStrings [1069] = new _stStringValue("スロットに装着された装備を解除してください。",25);   MemStrings [1070] = new _stStringValue("強化する装備を選択してください。",25);
		// 1071 to 1075 are input errors at 25, each ending in "ください。" or "足りません。".
		MemStrings [1071] = new _stStringValue("強化材料を選択してください。",25);   MemStrings [1072] = new _stStringValue("アップグレードする装備を入れてください。",25);   MemStrings [1073] = new _stStringValue("アップグレードの材料が足りません。",25);   MemStrings [1074] = new _stStringValue("合成する材料を入れてください。",25);   MemStrings [1075] = new _stStringValue("合成の材料が足りません。",25);
		// The star ranges mix full-width and ASCII digits: 1076 and 1078 use full-width, while
		// 1077 and 1079 use ASCII.
		MemStrings [1076] = new _stStringValue("★１～２の仲間進化に使われます。",25);   MemStrings [1077] = new _stStringValue("★3～4の仲間進化に使われます。",25);   MemStrings [1078] = new _stStringValue("★５の仲間進化に使われます。",25);   MemStrings [1079] = new _stStringValue("★6の仲間覚醒に使われます。",25);
		// 1080 uses full-width digits and 1081 and 1082 use ASCII. 1083 has no star at all.
		MemStrings [1080] = new _stStringValue("★１～２の装備アップグレードに使われます。",25);   MemStrings [1081] = new _stStringValue("★3～4の装備アップグレードに使われます。",25);   MemStrings [1082] = new _stStringValue("★5の装備アップグレードに使われます。",25);   MemStrings [1083] = new _stStringValue("レア装備の制作に使われます。",25);
		// 1084 and 1085 start with a token. 1086 and 1087 do not, at the same 25.
		MemStrings [1084] = new _stStringValue("[FFF5E6]これ以上組み合わせできない材料です。",25);   MemStrings [1085] = new _stStringValue("[FFF5E6]これ以上強化できないアイテムです。",25);   MemStrings [1086] = new _stStringValue("スキルブックは強化できません。",25);   MemStrings [1087] = new _stStringValue("装着された装備は材料として使用できません。",25);
		// 1088 to 1092 are errors and titles. 1090 repeats 1065 at 25.
		MemStrings [1088] = new _stStringValue("経験値がいっぱいのため、これ以上材料を入れられません。",25);   MemStrings [1089] = new _stStringValue("アップグレード",25);   MemStrings [1090] = new _stStringValue("材料の組合せ",25);   MemStrings [1091] = new _stStringValue("装備の成長",36);   MemStrings [1092] = new _stStringValue("装備強化",34);
		// 1093 to 1096 pair verbs at 48 with a description at 28 and a title at 34.
		MemStrings [1093] = new _stStringValue("強化する",48);   MemStrings [1094] = new _stStringValue("アップグレード時に上位グレードの装備をランダムに獲得",28);   MemStrings [1095] = new _stStringValue("装備アップグレード",34);   MemStrings [1096] = new _stStringValue("アップグレードする",48);
		// 1100 to 1240 mostly repeat the same server-error message ending in "エラーコード： " with a
		// trailing space. An error code is appended after it. Each index stays separate so that
		// specific codes can map to specific slots; 1106, 1163 and 1204 to 1208 carry distinct
		// texts within this range.
		MemStrings [1097] = new _stStringValue("組合せる",48);   MemStrings [1098] = new _stStringValue("合成時に上位グレードの材料を獲得",28);   MemStrings [1099] = new _stStringValue("材料の組合せ",34);   MemStrings [1100] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1101] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// Every generic error text in this range is identical, token and trailing space included.
		// A wording change means editing each slot; otherwise different slots show different
		// texts.
		MemStrings [1102] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1103] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1104] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1105] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1106 replaces the generic text with a nickname message that has no token and no trailing
		// space. A code appended to it would run straight after its final 。.
		MemStrings [1106] = new _stStringValue("重複したニックネームがあります。他のニックネームを入力してください。",30);   MemStrings [1107] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1108] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1109] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1110] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1111] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1112] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1113] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1114 to 1117 hold the generic text unchanged. Its trailing space means a code such as 37
		// appended to it reads "…エラーコード： 37".
		MemStrings [1114] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1115] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1116] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1117] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1118] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1119] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1120] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1121] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1122] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1123] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1124] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1125] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1126] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1127] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1128] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1129] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1130] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1131] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1132] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1133] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1134] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1135] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1136] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1137] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1138] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1139] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1140] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1141] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1142 to 1145 continue the generic run, all at 30 like the rest of the range.
		MemStrings [1142] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1143] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1144] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1145] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1146] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1147] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1148] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1149] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1150] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1151] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1152] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1153] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1154] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1155] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1156] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1157] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1158] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1159] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1160] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1161] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1163 is a distinct message with a token but no code ending, placed inside the generic
		// run.
		MemStrings [1162] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1163] = new _stStringValue("[FFF5E6]冒険団に席がありません。席を確保してから、再度チャレンジしてください。",30);   MemStrings [1164] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1165] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1166] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1167] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1168] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1169] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// Between 1100 and 1203, every slot except 1106 and 1163 holds the generic text: 104 slots
		// minus 2 gives 102 identical entries.
		MemStrings [1170] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1171] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1172] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30); MemStrings [1173] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1174] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1175] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1176] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1177] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1178] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1179] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1180] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1181] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1182] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1183] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1184] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1185] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1186] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1187] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1188] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1189] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1190] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30); MemStrings [1191] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1192] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1193] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1194] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1195] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1196] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1197] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1198] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1199] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1200] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1204 starts a run of five friend messages that lasts to 1208. 1205 repeats 861 word for
		// word.
		MemStrings [1201] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1202] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1203] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1204] = new _stStringValue("[FFF5E6]すでにフレンド申請済みのユーザーです。",30);
		// 1206 and 1207 describe two different full-list cases. 1208 closes the friend run.
		MemStrings [1205] = new _stStringValue("[FFF5E6]すでにフレンド登録済みのユーザーです。",30);   MemStrings [1206] = new _stStringValue("[FFF5E6]登録可能なフレンド数がいっぱいになりました。",30);   MemStrings [1207] = new _stStringValue("[FFF5E6]申請可能なユーザーのフレンド数がいっぱいになりました。",30);   MemStrings [1208] = new _stStringValue("[FFF5E6]フレンドではないユーザーです。",30);
		// The generic text resumes at 1209 and runs to 1240: 32 more identical slots.
		MemStrings [1209] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1210] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1211] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1212] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1213] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1214] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1215] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1216] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1217] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1218] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1219] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1220] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1221 to 1223 hold the same generic text as their neighbours.
		MemStrings [1221] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30); MemStrings [1222] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30); MemStrings [1223] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1224] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30); MemStrings [1225] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1226] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1227] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1228] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1229] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1230] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1231] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1232] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1233] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1234] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		MemStrings [1235] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1236] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1237] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1238] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);
		// 1241 is the first entry after the error range and has no code ending. It splits into two
		// lines.
		MemStrings [1239] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1240] = new _stStringValue("[FFF5E6]サーバーデータにエラーが発生しました。カスタマーセンターにお問い合わせください。エラーコード： ",30);   MemStrings [1241] = new _stStringValue("相手が戦闘中です。\n他の相手に再マッチングされました。",30);
		// 1242 switches token midway, so the parenthesised note sits under the second token. 1243
		// and 1244 are plain.
		MemStrings [1242] = new _stStringValue("[B2744C]前段階のプレミアム商品を購入すると、次の商品が購入できます。[FFF5E6](商品別に1回購入可能)",30);   MemStrings [1243] = new _stStringValue("画面をタップすると、次の説明に進みます。",30);   MemStrings [1244] = new _stStringValue("ニックネーム生成",30);
		// 1245 and 1246 are at 32. 1247 to 1249 are empty at 30.
		MemStrings [1245] = new _stStringValue("ニックネームを入力してください。",32);   MemStrings [1246] = new _stStringValue("確認",32);   MemStrings [1247] = new _stStringValue("",30);   MemStrings [1248] = new _stStringValue("",30);   MemStrings [1249] = new _stStringValue("",30);
		// 1250 and 1251 are bare colour tokens with no text. They are prepended to other pieces to
		// colour what follows.
		MemStrings [1250] = new _stStringValue("[FCF3C7]",25);   MemStrings [1251] = new _stStringValue("[A0E33B]",25);   MemStrings [1252] = new _stStringValue("(無許可)",25);   MemStrings [1253] = new _stStringValue("(Lv.",25);
		// 1253 and 1254 wrap a level: 1253, "12" and 1254 give "(Lv.12)". 1256 and 1257 are empty
		// at 25.
		MemStrings [1254] = new _stStringValue(")",25);   MemStrings [1255] = new _stStringValue("仲間",25);   MemStrings [1256] = new _stStringValue("",25);   MemStrings [1257] = new _stStringValue("",25);
		// Concatenating 1259, "10" and 1260 gives "[B2744C]VIPボーナスで[FFB563]10%
		// [B2744C]さらに多い名誉を獲得します。".
		MemStrings [1258] = new _stStringValue("",25);   MemStrings [1259] = new _stStringValue("[B2744C]VIPボーナスで[FFB563]",30);   MemStrings [1260] = new _stStringValue("% [B2744C]さらに多い名誉を獲得します。",30);
		// 1261 to 1263 are gold labels. 1263 starts with the same token as the bonus texts around
		// it.
		MemStrings [1261] = new _stStringValue("ゴールド獲得",36);   MemStrings [1262] = new _stStringValue("ゴールド保管量",26);   MemStrings [1263] = new _stStringValue("[B2744C]ゴールドの獲得が可能です。",30);
		// 1264 and 1265 match 1259 and 1260, except that 1265 names gold where 1260 names honour.
		MemStrings [1264] = new _stStringValue("[B2744C]VIPボーナスで[FFB563]",30);   MemStrings [1265] = new _stStringValue("% [B2744C]さらに多いゴールドを獲得します。",30);   MemStrings [1266] = new _stStringValue("[B2744C]攻城戦のバフで[FFB563]",30);
		// 1267 repeats 1265 exactly for the siege pair 1266 and 1267, while 1269 drops さらに for the
		// combined pair 1268 and 1269.
		MemStrings [1267] = new _stStringValue("% [B2744C]さらに多いゴールドを獲得します。",30);   MemStrings [1268] = new _stStringValue("[B2744C]攻城戦のバフとVIPボーナスで[FFB563]",30);   MemStrings [1269] = new _stStringValue("% [B2744C]多いゴールドを獲得します。",30);   MemStrings [1270] = new _stStringValue("を獲得しました。",26);
		// 1271 to 1273 form a channel notice around a user name and a channel name. 1271 starts
		// with a colour token and ends with a space so the name can follow it.
		MemStrings [1271] = new _stStringValue("[e1decf]様が ",26);   MemStrings [1272] = new _stStringValue("[お知らせ]チャンネル",26);   MemStrings [1273] = new _stStringValue("に入場しました。",26);   MemStrings [1274] = new _stStringValue("アイテム召喚で",26);
		// 1277 is a literal range label shown as text, not parsed into numbers here.
		MemStrings [1275] = new _stStringValue("アイテム制作で",26);   MemStrings [1276] = new _stStringValue("アップグレードで",26);   MemStrings [1277] = new _stStringValue("1 ~ 500",26);   MemStrings [1278] = new _stStringValue("チャンネルだけ入場可能です。",26);
		// 1274 to 1276 and 1281 to 1286 all end in で after a source name, so each reads as the
		// start of a longer phrase.
		MemStrings [1279] = new _stStringValue("ギルドチャンネルに入場しました。",26);   MemStrings [1280] = new _stStringValue("同じチャンネルです。",26);   MemStrings [1281] = new _stStringValue("合成で",26);   MemStrings [1282] = new _stStringValue("進化で",26);
		// 1283 to 1286 continue those source phrases at 26.
		MemStrings [1283] = new _stStringValue("一般召喚で",26);   MemStrings [1284] = new _stStringValue("上級召喚で",26);   MemStrings [1285] = new _stStringValue("幸運のボックスで",26);   MemStrings [1286] = new _stStringValue("覚醒で",26);
		// 1287 to 1291 start with the tag "[Tip]", which is bracketed like the tokens but holds
		// letters that are not hex digits. 1535 onward use "Tip - " without brackets.
		MemStrings [1287] = new _stStringValue("[Tip]合成でハイグレードの仲間を獲得できます。",26);   MemStrings [1288] = new _stStringValue("[Tip]Tipテスト中です。Tipテスト中です。Tipテスト中です。Tipテスト中です。Tipテスト中です。",26);   MemStrings [1289] = new _stStringValue("[Tip]フレンドに「名誉を送る」は、毎日午前０時に初期化されます。",26);
		// 1291 has a space after the tag, while 1287 to 1290 do not. 1292 and 1293 are input and
		// channel labels.
		MemStrings [1290] = new _stStringValue("[Tip]同じレベルのスキルブックを３個合成すると、上位レベルのスキルブックを1個獲得できます。",26);   MemStrings [1291] = new _stStringValue("[Tip] 進化材料を使って進化できます。",26);   MemStrings [1292] = new _stStringValue("タップして文字を入力してください。",30);   MemStrings [1293] = new _stStringValue("一般チャンネル",26);
		// 1296 starts with 段階 and a newline, so "3" before it gives "3段階\nアップグレード完了". 1297 starts
		// with the newline itself.
		MemStrings [1294] = new _stStringValue("ギルドチャンネル",26);   MemStrings [1295] = new _stStringValue(" ",30);   MemStrings [1296] = new _stStringValue("段階\nアップグレード完了",30);   MemStrings [1297] = new _stStringValue("\n強化完了",30);   MemStrings [1298] = new _stStringValue("基本モード",28);
		// 1299 and 1300 name the skill and normal-attack modes after the basic mode at 1298.
		MemStrings [1299] = new _stStringValue("スキルモード",28);   MemStrings [1300] = new _stStringValue("一般攻撃モード",28);   MemStrings [1301] = new _stStringValue("ログアウト",36);
		// 1302 and 1303 complete the logout dialog. 1304 starts eight headings at 40.
		MemStrings [1302] = new _stStringValue("ログアウトしますか？",30);   MemStrings [1303] = new _stStringValue("ログアウト",30);   MemStrings [1304] = new _stStringValue("チャットウィンドウの説明",40);
		// 1304 to 1311 are eight headings at 40 sharing the suffix "の説明". 1479 and 1502 use the
		// same suffix at 30.
		MemStrings [1305] = new _stStringValue("運命の塔の説明",40);   MemStrings [1306] = new _stStringValue("グローバルスキルの説明",40);   MemStrings [1307] = new _stStringValue("装備の成長の説明",40);
		// 1308 to 1310 continue the headings without tokens.
		MemStrings [1308] = new _stStringValue("仲間の成長の説明",40);   MemStrings [1309] = new _stStringValue("出席イベントの説明",40);   MemStrings [1310] = new _stStringValue("攻城戦の説明",40);
		// 1311 ends the heading run. 1312 begins with the range text of 485.
		MemStrings [1311] = new _stStringValue("VIPの説明",40);   MemStrings [1312] = new _stStringValue("★1～4のヒルディ",30);   MemStrings [1313] = new _stStringValue("ゴールド",30);
		// 1314 and 1315 each span two lines at 30. 1316 is one line.
		MemStrings [1314] = new _stStringValue("ダウガーフの森に生息している豚で\n仲間強化に使うと、効果が高いです。",30);   MemStrings [1315] = new _stStringValue("モリノオアシスではすさまじい量のゴールドが\n出ると言われている。",30);   MemStrings [1316] = new _stStringValue("運がよければ、仲間ジュエリーも獲得できるよ。",30);
		// 1317 to 1320 are gold ranges written with a full-width ～. 1319 and 1320 share the bound
		// 30000, but only as text.
		MemStrings [1317] = new _stStringValue("500～2000ゴールド",30);   MemStrings [1318] = new _stStringValue("3000～10000ゴールド",30);   MemStrings [1319] = new _stStringValue("15000～30000ゴールド",30);
		// 1321 to 1324 name one to four stars in order, so the star count equals the index minus
		// 1320.
		MemStrings [1320] = new _stStringValue("30000～50000ゴールド",30);   MemStrings [1321] = new _stStringValue("★1のヒルディ",30);   MemStrings [1322] = new _stStringValue("★2のヒルディ",30);
		// 1323 and 1324 end the star run. 1325 starts a run of blank slots.
		MemStrings [1323] = new _stStringValue("★3のヒルディ",30);   MemStrings [1324] = new _stStringValue("★4のヒルディ",30);   MemStrings [1325] = new _stStringValue("",30);
		// 1328 is a single space among the empty slots 1325 to 1329. 1330 and 1331 are a pair at
		// 30.
		MemStrings [1326] = new _stStringValue("",30);   MemStrings [1327] = new _stStringValue("",30);   MemStrings [1328] = new _stStringValue(" ",30);   MemStrings [1329] = new _stStringValue("",30);   MemStrings [1330] = new _stStringValue("上段",30);   MemStrings [1331] = new _stStringValue("下段",30);
		// 1332 to 1336 are equip prompts and titles. 1334 spans two lines.
		MemStrings [1332] = new _stStringValue("スキルブックを装着するスロットを選択してください。",30);   MemStrings [1333] = new _stStringValue("スキルブックの装着",30);   MemStrings [1334] = new _stStringValue("追加スキルブックのスロットは\n仲間覚醒時に解除されます。",30);   MemStrings [1335] = new _stStringValue("お知らせ",30);   MemStrings [1336] = new _stStringValue("装着不可",30);
		// 1337 uses tokens ([FF0000], [FFFFFF]) that differ from those of the similar message at
		// 871, and starts its second line with a space.
		MemStrings [1337] = new _stStringValue("同じ効果のスキルブックは、\n [FF0000]同時に着用[FFFFFF]できません。",30);   MemStrings [1338] = new _stStringValue("強化",30);   MemStrings [1339] = new _stStringValue("入場不可",30);   MemStrings [1340] = new _stStringValue("体験版",30);   MemStrings [1341] = new _stStringValue("アカウント連動",30);
		// 1342 is a success message. 1343 and the following prompts are back at 34.
		MemStrings [1342] = new _stStringValue("アカウント連動に成功しました。",30);   MemStrings [1343] = new _stStringValue("[FF7D42]自動配置[FFF5E6]で速やかに陣形が配置できます。",34);   MemStrings [1344] = new _stStringValue("[FF7D42]スキルブック[FFF5E6]が製作できるスロットです。",34);   MemStrings [1345] = new _stStringValue("[FF7D42]レア装備[FFF5E6]が製作できるスロットです。",34);
		// 1346 to 1348 each switch tokens around a highlighted noun at 34.
		MemStrings [1346] = new _stStringValue("[FFF5E6]敵を攻撃する時に必要な[FF7D42]攻撃兵器[FFF5E6]を強化できます。",34);   MemStrings [1347] = new _stStringValue("[FFF5E6]敵の侵略を防御するための[FF7D42]守備兵器[FFF5E6]を強化できます。",34);   MemStrings [1348] = new _stStringValue("[FFF5E6]城壁の上に登れる強力な[FF7D42]守備兵器を配置[FFF5E6]できます。",34);
		// 1350 is empty at 34, placed between two tutorial lines.
		MemStrings [1349] = new _stStringValue("[FF7D42]装着[FFF5E6]ボタンを押すと、守備兵器が配置されます。",34);   MemStrings [1350] = new _stStringValue("",34);   MemStrings [1351] = new _stStringValue("[FF7D42]自動配置[FFF5E6]で速やかに陣形を配置できます。",34);
		// 1352 holds Korean, while 1356 holds the Japanese term at the same 36.
		MemStrings [1352] = new _stStringValue("공성 키트",36);   MemStrings [1353] = new _stStringValue(" ",30);   MemStrings [1354] = new _stStringValue(" ",30);
		// 1353 to 1355 are single spaces at 30. 1357 spans three lines.
		MemStrings [1355] = new _stStringValue(" ",30);   MemStrings [1356] = new _stStringValue("攻城キット",36);   MemStrings [1357] = new _stStringValue("[FFF5E6]攻城キットは攻城戦で勝利すると獲得できます。\n攻城キットの獲得のために\n攻城戦の準備画面に移動しますか？",30);
		// Concatenating 1358, "5" and 1359 gives "[FFF5E6]製作所レベル 5で制作できます。".
		MemStrings [1358] = new _stStringValue("[FFF5E6]製作所レベル ",30);   MemStrings [1359] = new _stStringValue("で制作できます。",30);   MemStrings [1360] = new _stStringValue("守城兵器のロック",36);
		// 1362 and 1363 follow the same pattern: "3" between them gives "[FFF5E6]研究所レベル
		// 3に使用できます。".
		MemStrings [1361] = new _stStringValue("攻城兵器のロック",36);   MemStrings [1362] = new _stStringValue("[FFF5E6]研究所レベル ",30);   MemStrings [1363] = new _stStringValue("に使用できます。",30);   MemStrings [1364] = new _stStringValue("配置ロック",36);
		// Concatenating 1365, "8" and 1366 gives "[FFF5E6]本城レベル 8を達成すると、\n仲間を追加配置できます。".
		MemStrings [1365] = new _stStringValue("[FFF5E6]本城レベル ",30);   MemStrings [1366] = new _stStringValue("を達成すると、\n仲間を追加配置できます。",30);   MemStrings [1367] = new _stStringValue("[FF7D42]ドラッグ[FFF5E6]すると、残りの品物が確認できます。",30);
		// 1368 to 1371 use 18 for long two-line texts, each with a leading token.
		MemStrings [1368] = new _stStringValue("[FFF5E6]仲間進化に使われる材料です。\n進化する仲間がいるのか確認してください。",18);   MemStrings [1369] = new _stStringValue("[FFF5E6]仲間強化の時にたくさんの経験値を付与する強化材料です。\n仲間を強化してみてください。",18);   MemStrings [1370] = new _stStringValue("[FFF5E6]強化経験値の高い装備です。\n装備を強化してみてください。",18);
		// 1371 ends the hint run. 1372 to 1374 return to 30.
		MemStrings [1371] = new _stStringValue("[FFF5E6]装備進化に使われる材料です。\nアップグレードする装備があるのか確認してください。",18);   MemStrings [1372] = new _stStringValue("反撃！！",30);   MemStrings [1373] = new _stStringValue("画面をタップしてください。",30);   MemStrings [1374] = new _stStringValue("(攻撃型)",30);
		// 1375 to 1377 complete the four tags begun at 1374. 1379 is a bare token.
		MemStrings [1375] = new _stStringValue("(防御型)",30);   MemStrings [1376] = new _stStringValue("(均衡型)",30);   MemStrings [1377] = new _stStringValue("(支援型)",30);   MemStrings [1378] = new _stStringValue("ヘルダンジョンがオープンされていない状態です。\n後で再チャレンジしてみてください。",30);   MemStrings [1379] = new _stStringValue("[FF7D42]",30);
		// 1379 to 1384 resemble 963 to 968 but add a trailing newline to 1380, 1381, 1382 and
		// 1384, and 1383 has no tokens.
		MemStrings [1380] = new _stStringValue(" ゴールド[FFF5E6]を受け取りました。\n",30);   MemStrings [1381] = new _stStringValue(" カラット[FFF5E6]を受け取りました。\n",30);   MemStrings [1382] = new _stStringValue(" 名誉ポイント[FFF5E6]を受け取りました。\n",30);   MemStrings [1383] = new _stStringValue("キー ",30);
		// 1384 ends the received lines. 1385 to 1387 are result labels at 30.
		MemStrings [1384] = new _stStringValue(" 個[FFF5E6]を受け取りました。\n",30);   MemStrings [1385] = new _stStringValue("プレイヤー",30);   MemStrings [1386] = new _stStringValue("確認",30);   MemStrings [1387] = new _stStringValue("総被害量",30);
		// 1392 and 1393, like 1399 and 1400, are the ASCII letters m and s. Concatenating "3",
		// 1392, "20" and 1393 gives "3m20s".
		MemStrings [1388] = new _stStringValue("戦闘時間",30);   MemStrings [1389] = new _stStringValue("獲得した総ゴールド",30);   MemStrings [1390] = new _stStringValue("獲得した総名誉",30);   MemStrings [1391] = new _stStringValue("獲得した材料",30);   MemStrings [1392] = new _stStringValue("m",30);
		// 1393 to 1396 are result labels. 1394 repeats 1388.
		MemStrings [1393] = new _stStringValue("s",30);   MemStrings [1394] = new _stStringValue("戦闘時間",30);   MemStrings [1395] = new _stStringValue("過去の最高ランキング",30);   MemStrings [1396] = new _stStringValue("最高ランキングの達成",30);
		// 1398 and 1401 hold the same text, also found at 56 with 34.
		MemStrings [1397] = new _stStringValue("獲得報酬",30);   MemStrings [1398] = new _stStringValue("出る",30);   MemStrings [1399] = new _stStringValue("m",30);   MemStrings [1400] = new _stStringValue("s",30);   MemStrings [1401] = new _stStringValue("出る",30);
		MemStrings [1402] = new _stStringValue("現在ランキング",30);   MemStrings [1403] = new _stStringValue("ヘルダンジョン",30);   MemStrings [1404] = new _stStringValue("攻城戦のバフ(",30);
		// 1406 is nine spaces used as padding, so its length matters if it is measured or joined.
		MemStrings [1405] = new _stStringValue("連勝)",30);   MemStrings [1406] = new _stStringValue("         ",30);   MemStrings [1407] = new _stStringValue("% [FFD2AF]増加します。",30);
		// 1408 and 1409 repeat 83 and 85 at 30. 1410 starts the win and loss labels.
		MemStrings [1408] = new _stStringValue("VIP",30);   MemStrings [1409] = new _stStringValue("グレード",30);   MemStrings [1410] = new _stStringValue("勝利",30);
		// 1410 and 1411, and 1412 and 1413, are the same win and loss pair twice at 30.
		MemStrings [1411] = new _stStringValue("敗北",30);   MemStrings [1412] = new _stStringValue("勝利",30);   MemStrings [1413] = new _stStringValue("敗北",30);   MemStrings [1414] = new _stStringValue("ロビーへ行く",30);
		// 1416 and 1417 begin with ▲ and a newline, stacking the mark above the text.
		MemStrings [1415] = new _stStringValue("フレンド冒険団",30);   MemStrings [1416] = new _stStringValue("▲\n制作可能",30);   MemStrings [1417] = new _stStringValue("▲\nアップグレード可能",30);   MemStrings [1418] = new _stStringValue("報酬完了",30);
		// 1421 to 1430 describe server-side validation outcomes in plain sentences. Like the rest
		// of the table, they are only text looked up by index.
		MemStrings [1419] = new _stStringValue("個 ",30);   MemStrings [1420] = new _stStringValue("不適切な単語が含まれている\nニックネームは使用できません。",30);   MemStrings [1421] = new _stStringValue("該当クエストコードがない。",30);   MemStrings [1422] = new _stStringValue("該当クエストコードが完了できる状態ではない。",30);
		// 1423 to 1425 are validation texts ending in plain form rather than です.
		MemStrings [1423] = new _stStringValue("アイテムチートタイプが異なる。",30);   MemStrings [1424] = new _stStringValue("チート使用のため、アイテム数が多すぎる。",30);   MemStrings [1425] = new _stStringValue("アイテムチートのオプション種類や数値が異なる。",30);
		// 1426 to 1428 continue the validation sentences at 30.
		MemStrings [1426] = new _stStringValue("すでにすべてのダンジョンをクリアした。",30);   MemStrings [1427] = new _stStringValue("チート使用で保有財貨がなくなっている。",30);   MemStrings [1428] = new _stStringValue("攻城/守城兵器に入力された強化もしくはアップグレード数値が間違っている。",30);
		// 1429 states a level of 15 inside its text only; nothing in this method uses that number.
		MemStrings [1429] = new _stStringValue("要塞建物レベルとして、15レベルより高い数値を入力した。",30);   MemStrings [1430] = new _stStringValue("要塞建物レベルとして、現在と同じか低い数値を入力した。",30);   MemStrings [1431] = new _stStringValue("アイテム数が足りません。",30);
		// 1432 to 1434 are item and account messages. 1434 is one long line.
		MemStrings [1432] = new _stStringValue("組合せ可能な材料アイテムではありません。",30);   MemStrings [1433] = new _stStringValue("組合せ結果物アイテムの保有制限を超過",30);   MemStrings [1434] = new _stStringValue("アカウントにIDが存在します。ログアウトしてログインページへ移動します。",30);
		// 1435 to 1437 are account errors at 30.
		MemStrings [1435] = new _stStringValue("誤った接続方法です。",30);   MemStrings [1436] = new _stStringValue("ゲストアカウントだけ連動可能です。",30);   MemStrings [1437] = new _stStringValue("国コードやモデル名がありません。",30);   MemStrings [1438] = new _stStringValue("ルナ伝記",30);
		// 1439 is a notice text. 1440 and 1441 are single spaces.
		MemStrings [1439] = new _stStringValue("キーがいっぱいです！今接続して冒険に出かけてください～",30);   MemStrings [1440] = new _stStringValue(" ",30);   MemStrings [1441] = new _stStringValue(" ",30);
		// 1442 and 1443 complete four single spaces. 1444 to 1448 use 22.
		MemStrings [1442] = new _stStringValue(" ",30);   MemStrings [1443] = new _stStringValue(" ",30);   MemStrings [1444] = new _stStringValue("お知らせ",22);   MemStrings [1445] = new _stStringValue("より安定的なサービス利用のためには、最新バージョンのアップデートが必要です。",22);   MemStrings [1446] = new _stStringValue("お知らせ",22);
		// 1447 spans two lines at 22. 1449 and 1450 return to 30.
		MemStrings [1447] = new _stStringValue("ネットワークへの接続が活性化されていません。\n接続を確認してください。",22);   MemStrings [1448] = new _stStringValue("確認",22);   MemStrings [1449] = new _stStringValue("お知らせ",30);   MemStrings [1450] = new _stStringValue("サーバー点検中です。詳しい内容は公式コミュニティーを参考にしてください。",30);
		// 1451 to 1454 are status and skill-book messages at 30 and 28.
		MemStrings [1451] = new _stStringValue("バージョンを確認しています。",30);   MemStrings [1452] = new _stStringValue("回数の初期化",28);   MemStrings [1453] = new _stStringValue("合成に必要なスキルブックが足りません。",30);   MemStrings [1454] = new _stStringValue("合成に使われるスキルブックのレベルが異なります。",30);
		// 1455 to 1457 are item errors.
		MemStrings [1455] = new _stStringValue("装着中のスキルブックです。",30);   MemStrings [1456] = new _stStringValue("同系統のスキルは装着できません。",30);   MemStrings [1457] = new _stStringValue("すでに削除されたアイテムです。",30);
		// 1458 and 1459 differ only in that 1459 contains the ASCII DB.
		MemStrings [1458] = new _stStringValue("アイテムが見つかりません。",30);   MemStrings [1459] = new _stStringValue("該当アイテムがDBで見つかりません。",30);   MemStrings [1460] = new _stStringValue("点検",30);
		// 1462 and 1463 hold the same text at the same 30.
		MemStrings [1461] = new _stStringValue("サーバー点検のためゲームが終了されます。",30);   MemStrings [1462] = new _stStringValue("言語設定",30);   MemStrings [1463] = new _stStringValue("言語設定",30);
		// 1464 to 1467 end with a two-line description at 30.
		MemStrings [1464] = new _stStringValue("サーバーへの接続が切れました。ロビー画面に戻ります。",30);   MemStrings [1465] = new _stStringValue("確認",30);   MemStrings [1466] = new _stStringValue("スキルブックの制作",30);   MemStrings [1467] = new _stStringValue("スキルブックを制作すると、上位グレードの\n同じタイプのスキルブック1個をランダムに獲得できます。",30);
		// 1468 uses 48 like the other action verbs. 1470 and 1471 span two lines.
		MemStrings [1468] = new _stStringValue("制作する",48);   MemStrings [1469] = new _stStringValue("効果が戦闘中の仲間に適用されます。",30);   MemStrings [1470] = new _stStringValue("カラットで\n品物を購入しますか？",30);   MemStrings [1471] = new _stStringValue("品物の品目がすべて変更され、\n獲得までの残り時間が初期化されます。",30);
		// 1472 to 1477 are shop labels at 30.
		MemStrings [1472] = new _stStringValue("購入する",30);   MemStrings [1473] = new _stStringValue("ランダムに獲得",30);   MemStrings [1474] = new _stStringValue("リロード",30);   MemStrings [1475] = new _stStringValue("獲得までの残り時間",30);   MemStrings [1476] = new _stStringValue("リスト更新までの残り時間",30);   MemStrings [1477] = new _stStringValue("無料",30);
		// 1478 to 1481 are shop and payment labels. 1480 starts with a token.
		MemStrings [1478] = new _stStringValue("3個の品目の中で1個をランダムに獲得できます。",30);   MemStrings [1479] = new _stStringValue("パンターの殿堂の説明",30);   MemStrings [1480] = new _stStringValue("[FFF5E6]用意されたプレミアム商品をすべて購入しました。アップデートを楽しみにしてください。",30);   MemStrings [1481] = new _stStringValue("決済に失敗",30);
		// 1482 and 1484 are long messages with a token, and 1485 is close to 1480.
		MemStrings [1482] = new _stStringValue("[FFF5E6]決済中にエラーが発生しました。持続的なエラーが発生している場合、カスタマーセンターにお問い合わせください。",30);   MemStrings [1483] = new _stStringValue("購入完了",30);   MemStrings [1484] = new _stStringValue("[FFF5E6]決済が正常に完了されました。購入した商品はポストで確認してください。",30);   MemStrings [1485] = new _stStringValue("[FFF5E6]最後のプレミアム商品を購入しました。アップデートを楽しみにしてください。",30);
		// 1486 and 1487 are titles. 1488 and 1489 share the suffix "の収集報酬リスト".
		MemStrings [1486] = new _stStringValue("パンターの殿堂",36);   MemStrings [1487] = new _stStringValue("プレミアム",30);   MemStrings [1488] = new _stStringValue("ダンジョン別の収集報酬リスト",32);   MemStrings [1489] = new _stStringValue("アリーナ別の収集報酬リスト",32);
		// 1491 and 1492 use 22, smaller than the titles at 32 just above them.
		MemStrings [1490] = new _stStringValue("攻城戦別の収集報酬リスト",32);   MemStrings [1491] = new _stStringValue("アリーナ別の収集ミッションは毎週日曜日の午前0時に初期化されます。",22);   MemStrings [1492] = new _stStringValue("攻城戦別の収集ミッションは毎週日曜日の午前0時に初期化されます。",22);   MemStrings [1493] = new _stStringValue("攻城兵器の成長",34);
		// 1494 to 1497 are weapon labels. 1497 uses 24.
		MemStrings [1494] = new _stStringValue("攻城兵器のアップグレード",30);   MemStrings [1495] = new _stStringValue("攻撃兵器",28);   MemStrings [1496] = new _stStringValue("守備兵器",28);   MemStrings [1497] = new _stStringValue("アップグレード後のグレード",24);
		// 1499 and 1525 contain a literal "n" where a number goes. Any substitution is done by the
		// caller, not here.
		MemStrings [1498] = new _stStringValue("強化最大値に達しました。",30);   MemStrings [1499] = new _stStringValue("プレイヤーレベルnに利用できます。",30);   MemStrings [1500] = new _stStringValue("最大強化状態ではない攻城兵器です。",30);   MemStrings [1501] = new _stStringValue("すでに最高グレードの攻城兵器です。",30);
		// 1502 to 1505 are titles and labels. 1505 repeats at 1545 with 32.
		MemStrings [1502] = new _stStringValue("攻城兵器の成長の説明",30);   MemStrings [1503] = new _stStringValue("要塞",30);   MemStrings [1504] = new _stStringValue("マイ要塞情報",38);   MemStrings [1505] = new _stStringValue("城門の体力",24);
		// 1506 repeats at 1546 with 32. 1508 uses 44.
		MemStrings [1506] = new _stStringValue("城門の防御力",24);   MemStrings [1507] = new _stStringValue("派遣された仲間がいません。",32);   MemStrings [1508] = new _stStringValue("仲間の派遣",44);   MemStrings [1509] = new _stStringValue("派遣時間を選択",36);
		// 1510 to 1512 embed the hours 2, 5 and 10 as text.
		MemStrings [1510] = new _stStringValue("2時間派遣",34);   MemStrings [1511] = new _stStringValue("5時間派遣",34);   MemStrings [1512] = new _stStringValue("10時間派遣",34);   MemStrings [1513] = new _stStringValue("仲間を派遣すると、要塞から税金を徴収できます。",24);
		// 1514 to 1518 are dispatch labels at 30 and 24.
		MemStrings [1514] = new _stStringValue("派遣仲間",30);   MemStrings [1515] = new _stStringValue("派遣スタート",30);   MemStrings [1516] = new _stStringValue("派遣された仲間",30);   MemStrings [1517] = new _stStringValue("累積税金",24);   MemStrings [1518] = new _stStringValue("1分当たりの徴収金額",24);
		// 1519 to 1522 are timing and siege labels.
		MemStrings [1519] = new _stStringValue("徴収までの残り時間",24);   MemStrings [1520] = new _stStringValue("派遣キャンセル",36);   MemStrings [1521] = new _stStringValue("攻城戦の情報",38);   MemStrings [1522] = new _stStringValue("攻城戦の残り挑戦回数",28);
		// 1525 holds n twice. 1543 and 1544 split the same record into pieces: concatenating "7",
		// 1543, "2" and 1544 gives "7勝 2敗".
		MemStrings [1523] = new _stStringValue("戦績",28);   MemStrings [1524] = new _stStringValue("徴収税金",28);   MemStrings [1525] = new _stStringValue("n勝n敗",28);   MemStrings [1526] = new _stStringValue("%増加",28);
		// 1527 and 1528 are siege labels. 1527 repeats at 1550.
		MemStrings [1527] = new _stStringValue("攻城戦の相手",36);   MemStrings [1528] = new _stStringValue("再検索",28);
		// 1529 spans two lines. 1532 uses 60.
		MemStrings [1529] = new _stStringValue("[FFF5E6]派遣がキャンセルされると、要塞に累積された税金はなくなり、\n再派遣までの待機時間が適用されます。",30);   MemStrings [1530] = new _stStringValue("派遣の待機時間",26);   MemStrings [1531] = new _stStringValue("派遣が完了され、初期画面に移動されます。",30);   MemStrings [1532] = new _stStringValue("派遣完了！",60);
		// 1533 uses 44. 1534 states its cost of 50 in text.
		MemStrings [1533] = new _stStringValue("獲得！",44);   MemStrings [1534] = new _stStringValue("[FF7D42]50カラット[FFF5E6]で\nリロードしますか？\n品目がすべて変更され、\n獲得までの残り時間が初期化されます。",30);   MemStrings [1535] = new _stStringValue("Tip - 仲間ジュエリーはボスダンジョンとヘルダンジョンでさらに高い確率で獲得できます。",30);   MemStrings [1536] = new _stStringValue("Tip - 攻城戦で防御または攻撃に成功すると、要塞のゴールド生産量が大幅に増加されます。",30);
		// 1537 and 1538 are long hints at 30 with the "Tip - " prefix.
		MemStrings [1537] = new _stStringValue("Tip - 仲間にスキルブックを装着すると、パッシブスキルが追加され、仲間の先頭能力が向上されます。",30);   MemStrings [1538] = new _stStringValue("Tip - 攻城兵器を強化すると、要塞防御だけではなく、攻撃時にも大きな戦力になります。",30);
		// 1539 and 1540 continue the hints.
		MemStrings [1539] = new _stStringValue("Tip - アリーナで高い順位を維持すると、毎日カラットを獲得できます。",30);   MemStrings [1540] = new _stStringValue("Tip - 図鑑仲間を集めると、上級仲間であるスペシャル冒険家を報酬として獲得できます。",30);
		// 1541 and 1542 end the hint run. 1543 has a trailing space.
		MemStrings [1541] = new _stStringValue("Tip - ダンジョン、アリーナ、要塞の戦闘時に段階別で星を集めて、強力な報酬を獲得できます。",30);   MemStrings [1542] = new _stStringValue("Tip - 運命の塔のより高いところに登る度に大きな報酬が獲得できます。",30);   MemStrings [1543] = new _stStringValue("勝 ",28);
		// 1545 and 1546 repeat 1505 and 1506. 1547 repeats 1520 at 28.
		MemStrings [1544] = new _stStringValue("敗",28);   MemStrings [1545] = new _stStringValue("城門の体力",32);   MemStrings [1546] = new _stStringValue("城門の防御力",32);   MemStrings [1547] = new _stStringValue("派遣キャンセル",28);
		// 1548 to 1552 are siege labels. 1551 repeats 458.
		MemStrings [1548] = new _stStringValue("陣形変更",28);   MemStrings [1549] = new _stStringValue("相手検索",34);   MemStrings [1550] = new _stStringValue("攻城戦の相手",36);   MemStrings [1551] = new _stStringValue("略奪可能なゴールド",32);   MemStrings [1552] = new _stStringValue("侵略する",28);
		// 1553 to 1556 repeat weapon labels at 34 and 24.
		MemStrings [1553] = new _stStringValue("攻撃兵器の強化",34);   MemStrings [1554] = new _stStringValue("守備兵器の強化",34);   MemStrings [1555] = new _stStringValue("強化値",24);   MemStrings [1556] = new _stStringValue("攻撃力",24);
		// 1557 to 1560 continue, with 1559 at 48.
		MemStrings [1557] = new _stStringValue("防御力",24);   MemStrings [1558] = new _stStringValue("耐久度",24);   MemStrings [1559] = new _stStringValue("強化する",48);   MemStrings [1560] = new _stStringValue("攻撃兵器のアップグレード",34);
		// 1561 to 1564 mirror 1557 to 1560 for the upgrade panel.
		MemStrings [1561] = new _stStringValue("守備兵器のアップグレード",34);   MemStrings [1562] = new _stStringValue("攻撃力",24);   MemStrings [1563] = new _stStringValue("防御力",24);   MemStrings [1564] = new _stStringValue("耐久度",24);
		// 1565 to 1568 are buttons and tabs.
		MemStrings [1565] = new _stStringValue("アップグレードする",48);   MemStrings [1566] = new _stStringValue("報酬を受け取る",28);   MemStrings [1567] = new _stStringValue("強化",36);   MemStrings [1568] = new _stStringValue("アップグレード",36);
		// 1571 and 1572 wrap a level like 893 and 894, but without a token.
		MemStrings [1569] = new _stStringValue("アップグレード不可",30);   MemStrings [1570] = new _stStringValue("利用不可",30);   MemStrings [1571] = new _stStringValue("プレイヤーレベル",30);   MemStrings [1572] = new _stStringValue("に使用できます。",30);
		// 1573 to 1576 are errors at 30.
		MemStrings [1573] = new _stStringValue("強化にエラー",30);   MemStrings [1574] = new _stStringValue("材料不足",30);   MemStrings [1575] = new _stStringValue("最大強化値です。",30);   MemStrings [1576] = new _stStringValue("材料が足りません。",30);
		// 1579 spans four lines with tokens.
		MemStrings [1577] = new _stStringValue("攻城兵器",30);   MemStrings [1578] = new _stStringValue("お知らせ",30);   MemStrings [1579] = new _stStringValue("[FFF5E6]エキサイティングな冒険を楽しんでいますか？\n貴重な意見を残していただくと、\n[FF7D42]20カラット[FFF5E6]をプレゼントいたします。\n評価点を残しに行きますか？",30);   MemStrings [1580] = new _stStringValue("次へ",30);
		// 1582 and 1583 are hints at 30.
		MemStrings [1581] = new _stStringValue("はい",30);   MemStrings [1582] = new _stStringValue("Tip - 高いグレードの兵器と防御具を着用したり、強化したりしてより強い仲間を作ることができます。",30);   MemStrings [1583] = new _stStringValue("Tip - ゴールドで攻撃・防御・均衡の陣形を強化して、目的によってパーティーの能力値を向上できます。",30);
		// 1584 to 1588 use 40, larger than the hint lines at 30, even though their texts are
		// longer.
		MemStrings [1584] = new _stStringValue("曜日ダンジョンの報酬であるヒルディを強化材料として使用すると、一度にたくさんの経験値を獲得できますので、強化ゴールドを節約できます。",40);   MemStrings [1585] = new _stStringValue("攻城戦で防御または攻撃に成功すると、要塞でさらにたくさんのゴールドを徴収できます。",40);   MemStrings [1586] = new _stStringValue("ダンジョンで仲間ジュエリーを獲得すると、グレードに合わせて仲間を進化させることができます。",40);
		// 1587 and 1588 continue at 40, and 1589 returns to 30.
		MemStrings [1587] = new _stStringValue("同じグレードの仲間を強化させて合成すると、同グレードの他の仲間を獲得できます。",40);   MemStrings [1588] = new _stStringValue("攻城戦の報酬である攻城キットで攻城兵器をアップグレードさせてより頑丈な要塞を建てることができます。",40);   MemStrings [1589] = new _stStringValue("スキルブックの合成で、さらに高いグレードのスキルブックを使用できます。",30);
		// 1590 to 1593 are hints and notices. 1593 uses 48.
		MemStrings [1590] = new _stStringValue("仲間覚醒で２個のスキルブックを装着すると、はるかに強力な力を獲得できます。",30);   MemStrings [1591] = new _stStringValue("無料でアイテムを獲得できるチャンス！今接続してパンターの殿堂を訪問してください！",30);   MemStrings [1592] = new _stStringValue("派遣が完了されました！今すぐ接続して要塞に蓄積されているゴールドを獲得してください～。",30);   MemStrings [1593] = new _stStringValue("派遣スタート",48);
		// 1594 to 1597 are reward and weapon messages with tokens.
		MemStrings [1594] = new _stStringValue("報酬",36);   MemStrings [1595] = new _stStringValue("[FFF5E6]獲得した報酬はポストに移動されます。",30);   MemStrings [1596] = new _stStringValue("[FFF5E6]待機期間が完了されるまで、派遣できません。",30);   MemStrings [1597] = new _stStringValue("[FF7D42]攻城兵器[FFF5E6]を選択すると、強化情報が確認できます。",30);
		// 1598 embeds +5 inside its highlighted part. 1601 is a prefix ending in プレイヤーレベル.
		MemStrings [1598] = new _stStringValue("[FF7D42]+5強化状態[FFF5E6]の攻城兵器だけアップグレードできます。",30);   MemStrings [1599] = new _stStringValue("[FFF5E6]アップグレードに必要な[FF7D42]攻城キット[FFF5E6]が入るスロットです。",30);   MemStrings [1600] = new _stStringValue("アップグレードする攻城兵器を選択してください。",30);   MemStrings [1601] = new _stStringValue("[FFF5E6]パンターの殿堂への入場ができません。\nプレイヤーレベル",30);
		// 1601 and 1602 form another prefix and suffix pair around a level.
		MemStrings [1602] = new _stStringValue("に入場できます。\n\n[FF7D42]仲間、装備、スキルブックを無料で獲得できる場所。",30);   MemStrings [1603] = new _stStringValue("[7FBF55]受取完了",30);   MemStrings [1604] = new _stStringValue("イベントプッシュ",30);   MemStrings [1605] = new _stStringValue("キープッシュ",30);
		// 1606 to 1609 are push labels and messages. 1609 spans two lines.
		MemStrings [1606] = new _stStringValue("要塞プッシュ",30);   MemStrings [1607] = new _stStringValue("パンターの殿堂プッシュ",30);   MemStrings [1608] = new _stStringValue("[FFF5E6]保有中のスキルブックがありません。",30);   MemStrings [1609] = new _stStringValue("[FFF5E6]派遣された仲間とアリーナ守備配置された仲間は\n販売できません。",30);
		// 1612 to 1637 hold Italian and English texts, including "<g>" and "<d>" tokens meant for
		// substitution by the caller. Those tokens must be kept exactly.
		MemStrings [1610] = new _stStringValue("Tip -\u3000環境設定でグラフィッククオリティーを調節してプレイしてください。",30);   MemStrings [1611] = new _stStringValue("Tip -\u3000ゲームの基本グラフィッククオリティーはデバイス仕様に合わせて自動調節されます。",30);   MemStrings [1612] = new _stStringValue("Lista delle ricompense",30);
		// 1613 and 1614 are identical and each contains "<g>".
		MemStrings [1613] = new _stStringValue("Giorni rimanenti : <g> giorno/i",30);   MemStrings [1614] = new _stStringValue("Giorni rimanenti : <g> giorno/i",30);   MemStrings [1615] = new _stStringValue("Hai già acquistato il prodotto di questo mese.",30);   MemStrings [1616] = new _stStringValue("Prodotto del mese",30);
		// 1617 uses 75, like the banners 1037 to 1048.
		MemStrings [1617] = new _stStringValue("Upgrade",75);   MemStrings [1618] = new _stStringValue("All",24);   MemStrings [1619] = new _stStringValue("Weapon",24);   MemStrings [1620] = new _stStringValue("Armor",24);   MemStrings [1621] = new _stStringValue("Accessory",24);
		// 1622 to 1626 are ASCII category labels at 24.
		MemStrings [1622] = new _stStringValue("Skill Book",24);   MemStrings [1623] = new _stStringValue("Attack",24);   MemStrings [1624] = new _stStringValue("Defence",24);   MemStrings [1625] = new _stStringValue("Recover",24);   MemStrings [1626] = new _stStringValue("Resist",24);
		// 1628 is empty at 21. 1629 contains "<d>".
		MemStrings [1627] = new _stStringValue("Curse",24);   MemStrings [1628] = new _stStringValue("",21);   MemStrings [1629] = new _stStringValue("Remaining Days : <d>",30);   MemStrings [1630] = new _stStringValue("This item will not be available for purchase again.\nDo you really wish to close?",30);   MemStrings [1631] = new _stStringValue("Package",30);
		// 1633 to 1637 repeat 1618 to 1622 at 30 instead of 24.
		MemStrings [1632] = new _stStringValue("LV",30);   MemStrings [1633] = new _stStringValue("All",30);   MemStrings [1634] = new _stStringValue("Weapon",30);   MemStrings [1635] = new _stStringValue("Armor",30);   MemStrings [1636] = new _stStringValue("Accessory",30);
		// 1638 to 1651 are Korean texts and are the last assignments. 1651 is the highest index
		// written, so the table needs length 1652 or more.
		MemStrings [1637] = new _stStringValue("Skill Book",30);   MemStrings [1638] = new _stStringValue("접속유지 보상이에요~!",36);   MemStrings [1639] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!",30);
		// 1640 to 1642 are Korean texts at 32, 30 and 26.
		MemStrings [1640] = new _stStringValue("오늘도 짜릿짜릿한 하루 보내세요.",32);   MemStrings [1641] = new _stStringValue("획득완료",30);   MemStrings [1642] = new _stStringValue("보상받기",26);
		// 1643 carries a bracket token with eight characters after the hash-like hex. It is stored
		// as written alongside the other entries.
		MemStrings [1643] = new _stStringValue("[FF7D42]입장키[FFF5E12]",34);   MemStrings [1644] = new _stStringValue("개",34);   MemStrings [1645] = new _stStringValue("접속유지 보상이에요~!",36);
		// 1645, 1646, 1648 and 1649 repeat 1638, 1639, 1642 and 1641 with the same values. 1647 is
		// new.
		MemStrings [1646] = new _stStringValue("접속을 유지하여 많은 아이템을 획득하세요~!\n매일 자정에 초기화가 되니 참고하세용~!",30);   MemStrings [1647] = new _stStringValue("누적 접속 시간",32);   MemStrings [1648] = new _stStringValue("보상받기",26);
		// 1651 is the last write. The method then returns without reading anything back.
		MemStrings [1649] = new _stStringValue("획득완료",30);   MemStrings [1650] = new _stStringValue("누적 접속 보상",22);   MemStrings [1651] = new _stStringValue("보상",22);
	}
}
