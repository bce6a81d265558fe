/*
 * Fills the Korean text table. StringSettingKo stores a newly built _stStringValue, made from a
 * Korean string and an integer, into each MemStrings slot from 0 to 1721 in ascending order. It
 * reads no other state and returns nothing, so its whole effect is overwriting those slots, and
 * running it again rebuilds the same values. MemStrings is not declared in this part of the
 * partial class, and it must have at least 1722 slots or the final store throws. The method gives
 * each entry no key but its index, so each number is the only thing that ties a text to the place
 * that reads it.
 */
using UnityEngine ;

public partial class CStringManager : CSingleton<CStringManager> {


	/// <summary>
	/// Every statement is an independent array store, so statement order matters only if an index
	/// repeats, and here the indices rise by one per statement from 0 to 1721. Text is changed in
	/// place at its existing index, because inserting a new line in the middle would shift every
	/// later number. New text goes at 1722 and beyond, and the array must grow to match. An index
	/// past the array's length raises IndexOutOfRangeException partway through, leaving the earlier
	/// slots already overwritten and the later ones untouched.
	/// </summary>
	public void StringSettingKo()
	{
		// Each constructor call takes the text first and an integer second, and this method never
		// reads or compares the integer after passing it. Slot 0 holds "강화수치" (enhancement value)
		// with 34, and slot 440 holds the same text with 24. Two slots with equal text are still
		// separate entries with different second values, so they are not interchangeable.
		MemStrings[0] = new _stStringValue("강화수치", 34);
		// Slots 1 to 6 are written with no text rather than skipped, which keeps the run of
		// indices unbroken up to slot 7. Removing these statements would not renumber anything,
		// but those slots would keep whatever value they held before this method ran instead of
		// being reset.
		MemStrings[1] = new _stStringValue("", 34);
		MemStrings[2] = new _stStringValue("", 34);
		MemStrings[3] = new _stStringValue("", 34);
		MemStrings[4] = new _stStringValue("", 34);
		MemStrings[5] = new _stStringValue("", 34);
		MemStrings[6] = new _stStringValue("", 34);
		// Slots 7 to 13 are hint messages for the slots on the companion enhance, evolve,
		// synthesize and transcend screens. Each opens with a bracketed six-hex-digit tag,
		// switches to a second tag mid-sentence and ends with "가 들어가는 슬롯이에요" (is the slot where
		// ... goes). The tags are ordinary characters of the stored string, and this method
		// neither checks nor strips them, so an edit must keep each bracket pair whole.
		MemStrings[7] = new _stStringValue("[FF7D42]강화할 동료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[8] = new _stStringValue("[FF7D42]강화 재료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[9] = new _stStringValue("[FF7D42]진화할 동료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[10] = new _stStringValue("[FF7D42]진화 재료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[11] = new _stStringValue("[FF7D42]합성할 동료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[12] = new _stStringValue("[FF7D42]초월할 동료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[13] = new _stStringValue("[FF7D42]재료 동료[FFF5E6]가 들어가는 슬롯이에요", 34);
		// Slots 14 to 17 ask the player to touch one control each: the normal attack button, a
		// skill icon, the friend-summon icon and the auto-battle mode button. Each starts with the
		// same single tag and carries no second tag, unlike the two-tag slot hints just above.
		MemStrings[14] = new _stStringValue("[FFF5E6]일반 공격 버튼을 터치해주세요", 34);
		MemStrings[15] = new _stStringValue("[FFF5E6]스킬 아이콘을 터치해주세요", 34);
		MemStrings[16] = new _stStringValue("[FFF5E6]친구소환 아이콘을 터치해주세요", 34);
		MemStrings[17] = new _stStringValue("[FFF5E6]자동 전투 모드 버튼을 터치해주세요", 34);
		// Slot 18 is a one-sentence tutorial step about choosing gear to equip. Its tags are
		// stored in whatever letter case is typed, and here lowercase letters appear inside
		// otherwise uppercase text. Slot 46 does the same.
		MemStrings[18] = new _stStringValue("[FEDBA5]장착할 장비를 선택해볼까요? 손가락이 가리키는 곳을 따라 [ff7d42]장비 아이콘[FEDBA5]을 터치해주세요.", 34);
		// Slots 19 to 44 label the account and settings screens. They cover game version,
		// nickname, user level, unique ID, customer support, official community, logout, account
		// link, withdrawal, and the user-info, game-settings and environment-settings tabs. Then
		// come music, sound effects, push, marquee and graphics, followed by on, off, the three
		// quality levels, copy, a notice title, the copied message and confirm, all with 34.
		MemStrings[19] = new _stStringValue("게임 버전", 34);
		MemStrings[20] = new _stStringValue("닉네임", 34);
		MemStrings[21] = new _stStringValue("유저 레벨", 34);
		MemStrings[22] = new _stStringValue("유니크 ID", 34);
		MemStrings[23] = new _stStringValue("고객센터", 34);
		MemStrings[24] = new _stStringValue("공식카페", 34);
		MemStrings[25] = new _stStringValue("로그아웃", 34);
		MemStrings[26] = new _stStringValue("계정 연동", 34);
		MemStrings[27] = new _stStringValue("게임탈퇴", 34);
		MemStrings[28] = new _stStringValue("유저 정보", 34);
		MemStrings[29] = new _stStringValue("게임 설정", 34);
		MemStrings[30] = new _stStringValue("환경 설정", 34);
		MemStrings[31] = new _stStringValue("배경음", 34);
		MemStrings[32] = new _stStringValue("효과음", 34);
		MemStrings[33] = new _stStringValue("푸시", 34);
		MemStrings[34] = new _stStringValue("전광판", 34);
		MemStrings[35] = new _stStringValue("그래픽", 34);
		MemStrings[36] = new _stStringValue("켜짐", 34);
		MemStrings[37] = new _stStringValue("꺼짐", 34);
		// Slots 38 to 40 are single Hangul syllables (상, 중, 하: high, middle, low) used as the
		// three options. Each is a whole entry of one character, so code that wants one of them
		// reads one slot and gets exactly one syllable.
		MemStrings[38] = new _stStringValue("상", 34);
		MemStrings[39] = new _stStringValue("중", 34);
		MemStrings[40] = new _stStringValue("하", 34);
		MemStrings[41] = new _stStringValue("복사하기", 34);
		MemStrings[42] = new _stStringValue("알 림", 34);
		MemStrings[43] = new _stStringValue("[FFF5E6]복사 되었습니다.", 34);
		MemStrings[44] = new _stStringValue("확인", 34);
		// Slot 45 repeats the friend-summon wording of slot 16 with no tag and with 18 as its
		// second value, the first departure from 34 in this run. The two slots are therefore
		// distinct and not drop-in replacements for each other.
		MemStrings[45] = new _stStringValue("친구소환", 18);
		// Slot 46 contains two "\n" escapes, each compiled into a newline character, so the text
		// shows on three lines. The gift count of five keys is literal text, so it stays as
		// written whatever reward is actually granted elsewhere.
		MemStrings[46] = new _stStringValue("[FEDBA5]축하드려요~  \n플레이어 레벨이 오르셨네요 \n선물로 [ff7d42]열쇠 5개[FEDBA5]를 드렸어요. 앞으로 더욱 정진해주세요!", 34);
		// Slots 47 to 50 form a tutorial sequence about the auto-battle tendency button and skill
		// mode. Slots 47 to 49 share 30 and embed "\n" to break lines mid-sentence. Slot 50, about
		// the blue marker under the acting companion, returns to 34.
		MemStrings[47] = new _stStringValue("[FFF5E6]이 [FF7D42]버튼[FFF5E6]이 자동 전투 중 동료들의 전투 성향을 \n나타내는 버튼이에요", 30);
		MemStrings[48] = new _stStringValue("[FFF5E6]또한 이 버튼을 [FF7D42]터치[FFF5E6]하여 자동 전투 모드를 \n[FF7D42]변경[FFF5E6]할 수 있죠", 30);
		MemStrings[49] = new _stStringValue("[FF7D42]스킬 모드는[FFF5E6]스킬을 우선적으로 \n선택하여 공격하는 성향이에요", 30);
		MemStrings[50] = new _stStringValue("[FFF5E6]발 밑에 파란색 표시로 선택된 동료가 행동하게 되요", 34);
		// Slots 51 to 56 extend the settings list with vibration, camera effect and cut-in effect,
		// then give the pause-menu choices continue, settings and exit.
		MemStrings[51] = new _stStringValue("진동", 34);
		MemStrings[52] = new _stStringValue("카메라 연출", 34);
		MemStrings[53] = new _stStringValue("컷인 연출", 34);
		MemStrings[54] = new _stStringValue("계속하기", 34);
		MemStrings[55] = new _stStringValue("설정", 34);
		MemStrings[56] = new _stStringValue("나가기", 34);
		// Slots 57 to 63 name the main destinations: dungeon, fortress, arena, tower of fate,
		// companion growth, adventure party and weekday dungeon. The dungeon label carries 40
		// while its neighbours carry 36. The same names reappear later with other second values,
		// for example "던전" at slot 309 with 32 and slot 607 with 40.
		MemStrings[57] = new _stStringValue("던전", 40);
		MemStrings[58] = new _stStringValue("요새", 36);
		MemStrings[59] = new _stStringValue("아레나", 36);
		MemStrings[60] = new _stStringValue("운명의 탑", 36);
		MemStrings[61] = new _stStringValue("동료성장", 36);
		MemStrings[62] = new _stStringValue("모험단", 36);
		MemStrings[63] = new _stStringValue("요일던전", 36);
		MemStrings[64] = new _stStringValue("도로시", 34);
		MemStrings[65] = new _stStringValue("전투시작", 34);
		// Slots 66 to 70 put a space between the syllables of two-syllable labels ("장 비", "강 화",
		// "합 성", "초 월"), and slot 68 stacks two words with "\n". The spaces and the newline are
		// stored characters, so removing them changes only how wide or tall the text is, never
		// which index it occupies.
		MemStrings[66] = new _stStringValue("장 비", 34);
		MemStrings[67] = new _stStringValue("강 화", 34);
		MemStrings[68] = new _stStringValue("진화\n각성", 34);
		MemStrings[69] = new _stStringValue("합 성", 34);
		MemStrings[70] = new _stStringValue("초 월", 34);
		MemStrings[71] = new _stStringValue("", 34);
		// Slot 72 begins with "월" (month) and reads as a monthly purchase-count label. It opens a
		// shop-related run through slot 86: premium, summon, entry key, gold, honor, carat, a
		// roman-numbered premium item with 60, the limited-sale title, buy, the refund notice, VIP
		// and grade.
		MemStrings[72] = new _stStringValue("월 구매 가능횟수", 34);
		MemStrings[73] = new _stStringValue("프리미엄", 36);
		MemStrings[74] = new _stStringValue("소환", 36);
		MemStrings[75] = new _stStringValue("입장키", 36);
		MemStrings[76] = new _stStringValue("골드", 36);
		MemStrings[77] = new _stStringValue("명예", 36);
		MemStrings[78] = new _stStringValue("캐럿", 36);
		MemStrings[79] = new _stStringValue("프리미엄IV", 60);
		MemStrings[80] = new _stStringValue("한정 판매 이벤트", 44);
		MemStrings[81] = new _stStringValue("구매하기", 44);
		// Slot 82 is the purchase-withdrawal notice. It allows withdrawal within 7 days when
		// unused, and after that a refund of the unused part with a fee deducted. These figures
		// are fixed text. Slot 1628 carries a related notice with the same seven-day figure, so
		// each slot must be edited on its own.
		MemStrings[82] = new _stStringValue("구매 후 상품을 사용하지 않은 경우 7일 내 청약철회가 가능하며, 7일이 경과한 후에는 미사용분만 환불(수수료 공제) 가능합니다.", 21);
		// Slots 83 to 85 hold the VIP label, the remaining-points-to-next-grade label and "등급"
		// (grade). Slot 84 ends at its colon with no space after it, and that ending is part of
		// the stored value.
		MemStrings[83] = new _stStringValue("VIP", 42);
		MemStrings[84] = new _stStringValue("다음 VIP등급까지 남은 포인트:", 42);
		MemStrings[85] = new _stStringValue("등급", 32);
		MemStrings[86] = new _stStringValue("상점", 36);
		// Slots 87 to 89 are summon-screen prompts: choose a wooden figure to summon a companion,
		// choose an icon to summon an item, and summon once more. They carry three different
		// second values (40, 36, 26) even though they belong to the same screen.
		MemStrings[87] = new _stStringValue("목각인형을 선택하면 동료가 소환될거에요.", 40);
		MemStrings[88] = new _stStringValue("아이콘을 선택하면 아이템이 소환될거에요.", 36);
		MemStrings[89] = new _stStringValue("한번 더 소환", 26);
		// Slot 90 is the tutorial message shown after naming. Its two "\n" escapes split it into
		// three lines, and a single leading tag precedes the whole string with no further tags
		// inside.
		MemStrings[90] = new _stStringValue("[FFF5E6]참 멋진 이름을 가지셨네요! \n이제부터 수 많은 퀘스트와 함께 모험을 시작해볼까요~? \n손가락이 가리키는 곳을 따라 퀘스트 아이콘을 터치해주세요", 34);
		// Slots 91 to 96 are skill and stat labels: cooldown, "턴" (turn) as a bare unit, then base
		// attack, base defense and base life, all with 32. Slot 96 repeats the adventure-party
		// name of slot 62 with 32 instead of 36.
		MemStrings[91] = new _stStringValue("재사용 시간", 32);
		MemStrings[92] = new _stStringValue("턴", 32);
		MemStrings[93] = new _stStringValue("기본 공격력", 32);
		MemStrings[94] = new _stStringValue("기본 방어력", 32);
		MemStrings[95] = new _stStringValue("기본 생명력", 32);
		MemStrings[96] = new _stStringValue("모험단", 32);
		// Slots 97 to 99 are the siege-weapon placement tutorial: touch an empty slot, press
		// equip, and use auto-placement. Slot 99's text reappears unchanged at slots 1343 and 1351
		// with 34, so the three slots differ only in their second value and position.
		MemStrings[97] = new _stStringValue("[FFF5E6]공성 무기를 배치할 [FF7D42]빈 슬롯[FFF5E6]을 터치해주세요", 32);
		MemStrings[98] = new _stStringValue("[FF7D42]장착 [FFF5E6]버튼을 누르면 공성무기가 배치됩니다.", 32);
		MemStrings[99] = new _stStringValue("[FF7D42]자동배치[FFF5E6]를 통해 신속하게 진형을 배치할 수 있습니다.", 32);
		// Slots 100 to 104 belong to the attendance event: the title, the day unit "일" with 50,
		// and the seven-day streak bonus notice split by "\n". Slot 103 keeps a run of five spaces
		// inside "연속 출석     일차 입니다." exactly as typed, and slot 104 is "2배" (double).
		MemStrings[100] = new _stStringValue("출석 이벤트", 42);
		MemStrings[101] = new _stStringValue("일", 50);
		MemStrings[102] = new _stStringValue("7일 연속 출석 당성 시!\n추가 보상 지급!", 22);
		MemStrings[103] = new _stStringValue("연속 출석     일차 입니다.", 24);
		MemStrings[104] = new _stStringValue("2배", 20);
		// Slot 105 ends in a period right after "VIP", and slot 106 ends in a trailing space after
		// "모험단". Both trailing characters are part of the stored values, unlike slot 62, which has
		// the same word with nothing after it.
		MemStrings[105] = new _stStringValue("VIP.", 16);
		MemStrings[106] = new _stStringValue("모험단 ", 36);
		MemStrings[107] = new _stStringValue("장비 강화", 36);
		MemStrings[108] = new _stStringValue("장비 승급", 36);
		// Slots 109 to 115 give the companion and equipment tab names, then the four companion
		// types in the order attack, defense, support, balance. Slot 115 reads "없는 타입" (no such
		// type), so offsets 0 to 3 from slot 111 are real types and offset 4 is the fallback
		// wording.
		MemStrings[109] = new _stStringValue("동 료", 36);
		MemStrings[110] = new _stStringValue("장 비", 36);
		MemStrings[111] = new _stStringValue("공격형", 36);
		MemStrings[112] = new _stStringValue("방어형", 36);
		MemStrings[113] = new _stStringValue("지원형", 36);
		MemStrings[114] = new _stStringValue("균형형", 36);
		MemStrings[115] = new _stStringValue("없는 타입", 36);
		// Slots 116 to 118 and 122 to 124 both hold attack, defense and life. The first set
		// carries 26 and the second 30. Code that wants one of these labels must pick the slot
		// with the second value it expects, not just any slot with matching text.
		MemStrings[116] = new _stStringValue("공격력", 26);
		MemStrings[117] = new _stStringValue("방어력", 26);
		MemStrings[118] = new _stStringValue("생명력", 26);
		MemStrings[119] = new _stStringValue("상태 저항", 26);
		MemStrings[120] = new _stStringValue("사용스킬", 24);
		MemStrings[121] = new _stStringValue("지속스킬", 24);
		MemStrings[122] = new _stStringValue("공격력", 30);
		MemStrings[123] = new _stStringValue("방어력", 30);
		MemStrings[124] = new _stStringValue("생명력", 30);
		// Slots 125 to 141 list item option names: hit rate, critical chance, critical damage,
		// evasion, counter rate and cooldown reduction. Then come nine separate status resistances
		// in the order blind, frost, burn, silence, bind, bleed, stun, poison, fear, followed by a
		// fixed protection increase and general status resistance, all with 26.
		MemStrings[125] = new _stStringValue("명중률", 26);
		MemStrings[126] = new _stStringValue("치명타 확률", 26);
		MemStrings[127] = new _stStringValue("치명타 공격력", 26);
		MemStrings[128] = new _stStringValue("회피율", 26);
		MemStrings[129] = new _stStringValue("반격율", 26);
		MemStrings[130] = new _stStringValue("쿨타입 감소율", 26);
		MemStrings[131] = new _stStringValue("실명 저항", 26);
		MemStrings[132] = new _stStringValue("동상 저항", 26);
		MemStrings[133] = new _stStringValue("화상 저항", 26);
		MemStrings[134] = new _stStringValue("침묵 저항", 26);
		MemStrings[135] = new _stStringValue("속박 저항", 26);
		MemStrings[136] = new _stStringValue("출혈 저항", 26);
		MemStrings[137] = new _stStringValue("기절 저항", 26);
		MemStrings[138] = new _stStringValue("중독 저항", 26);
		MemStrings[139] = new _stStringValue("공포 저항", 26);
		MemStrings[140] = new _stStringValue("보호 고정 값 증가", 26);
		MemStrings[141] = new _stStringValue("상태이상 저항", 26);
		// Slot 142 reads "잘못된 아이템 옵션" (invalid item option) and sits right after the option names.
		// Slots 143 and 144 are the grade suffixes "(일반)" and "(희귀)" (common, rare), which appear
		// again at 753–754 with 34 and at 1021 and 1019 with 30.
		MemStrings[142] = new _stStringValue("잘못된 아이템 옵션", 26);
		MemStrings[143] = new _stStringValue("(일반)", 26);
		MemStrings[144] = new _stStringValue("(희귀)", 26);
		// Slots 145 to 150 are equipment action buttons: enhance, equip, unequip, sell, confirm,
		// promote. Slots 151 to 154 are the four sort orders: by grade, by level, by recent use
		// and by class, with 30.
		MemStrings[145] = new _stStringValue("강화", 28);
		MemStrings[146] = new _stStringValue("장착", 28);
		MemStrings[147] = new _stStringValue("해제", 28);
		MemStrings[148] = new _stStringValue("판매", 28);
		MemStrings[149] = new _stStringValue("확인", 28);
		MemStrings[150] = new _stStringValue("승급", 28);
		MemStrings[151] = new _stStringValue("등급순", 30);
		MemStrings[152] = new _stStringValue("레벨순", 30);
		MemStrings[153] = new _stStringValue("최근사용순", 30);
		MemStrings[154] = new _stStringValue("직업순", 30);
		// Slots 155 to 159 are reward-line pieces: "Lv.", then "명예 +" and "골드 +", each opening
		// with the tag [FFCC00] and ending at the plus sign with no space, then "획득" (obtained) on
		// its own, and a tagged relic-box line, all with 40.
		MemStrings[155] = new _stStringValue("Lv.", 40);
		MemStrings[156] = new _stStringValue("[FFCC00]명예 +", 40);
		MemStrings[157] = new _stStringValue("획득", 40);
		MemStrings[158] = new _stStringValue("[FFCC00]골드 +", 40);
		MemStrings[159] = new _stStringValue("[FFCC00]유물상자 획득", 40);
		// Slots 160 to 170 serve the friends screen: friend count, the notice that at most 10
		// friends may be deleted per day, three tab names given twice (162–164 with 36 and 165–167
		// with 32), the search hint, refresh and the waiting count. The limit of 10 is literal
		// text here.
		MemStrings[160] = new _stStringValue("친구 수", 25);
		MemStrings[161] = new _stStringValue("1일 친구 삭제 제한은 최대 10명까지입니다.", 22);
		MemStrings[162] = new _stStringValue("게임 친구", 36);
		MemStrings[163] = new _stStringValue("추천 친구", 36);
		MemStrings[164] = new _stStringValue("수락 대기", 36);
		MemStrings[165] = new _stStringValue("게임 친구", 32);
		MemStrings[166] = new _stStringValue("추천 친구", 32);
		MemStrings[167] = new _stStringValue("수락 대기", 32);
		MemStrings[168] = new _stStringValue("친구를 검색하세요.", 26);
		MemStrings[169] = new _stStringValue("새로고침", 26);
		MemStrings[170] = new _stStringValue("대기 수", 25);
		// Slot 171 ends with a colon and a space. Slots 172 to 176 are relative-time words: day,
		// "시간 전" (hours ago), hour, "분 전" (minutes ago) and "1분 전". Slot 176 contains its own
		// digit and is complete alone, whereas 173 and 175 start with a unit and hold no number.
		MemStrings[171] = new _stStringValue("최종접속 : ", 24);
		MemStrings[172] = new _stStringValue("일", 24);
		MemStrings[173] = new _stStringValue("시간 전", 24);
		MemStrings[174] = new _stStringValue("시간", 24);
		MemStrings[175] = new _stStringValue("분 전", 24);
		MemStrings[176] = new _stStringValue("1분 전", 24);
		// Slots 177 to 182 are the friend-row buttons: accept, visit, reject, add, delete, and
		// send honor with 20.
		MemStrings[177] = new _stStringValue("수락", 26);
		MemStrings[178] = new _stStringValue("방문", 26);
		MemStrings[179] = new _stStringValue("거절", 26);
		MemStrings[180] = new _stStringValue("추가", 26);
		MemStrings[181] = new _stStringValue("삭제", 26);
		MemStrings[182] = new _stStringValue("명예보내기", 20);
		// Slots 183 to 186 are the units day, hour, minute and second with 20. The same four units
		// recur at 619–622 with 30 and at 675–678 with 24, so each set is bound to its own second
		// value and cannot stand in for another.
		MemStrings[183] = new _stStringValue("일", 20);
		MemStrings[184] = new _stStringValue("시간", 20);
		MemStrings[185] = new _stStringValue("분", 20);
		MemStrings[186] = new _stStringValue("초", 20);
		// Slots 187 to 189 name buff ranges in the order all allies, vertical, horizontal with 26.
		// Slots 206 to 208 repeat them with 30, but horizontal comes before vertical there, so
		// slot 188 and slot 208 both hold "세로 버프" even though their neighbours differ.
		MemStrings[187] = new _stStringValue("아군 전체", 26);
		MemStrings[188] = new _stStringValue("세로 버프", 26);
		MemStrings[189] = new _stStringValue("가로 버프", 26);
		// Slots 190 to 194 title the battle-preparation screens for normal battle, arena and
		// siege, then the siege and arena defense-formation screens, all with 36.
		MemStrings[190] = new _stStringValue("전투 준비", 36);
		MemStrings[191] = new _stStringValue("아레나 전투 준비", 36);
		MemStrings[192] = new _stStringValue("공성전 전투 준비", 36);
		MemStrings[193] = new _stStringValue("공성전 방어 진형", 36);
		MemStrings[194] = new _stStringValue("아레나 방어 진형", 36);
		// Slots 195 to 202 are eight formation stat names: counter, attack speed, attack, defense,
		// evasion, life, skill cooldown, critical chance. The same eight names, in the same order,
		// repeat at 213–220 with 26 and at 221–228 with 22. Offset k in one block holds the same
		// name as offset k in the others; for example, 197, 215 and 223 all hold "공격력".
		MemStrings[195] = new _stStringValue("반격", 26);
		MemStrings[196] = new _stStringValue("공격속도", 26);
		MemStrings[197] = new _stStringValue("공격력", 26);
		MemStrings[198] = new _stStringValue("방어력", 26);
		MemStrings[199] = new _stStringValue("회피", 26);
		MemStrings[200] = new _stStringValue("생명력", 26);
		MemStrings[201] = new _stStringValue("스킬쿨타임", 26);
		MemStrings[202] = new _stStringValue("치명타 확률", 26);
		// Slots 203 to 205 name the attack, defense and balance formations. Slots 209 to 211 ask
		// whether to enhance each of them, in the same order, so the question for formation 203+k
		// sits at 209+k: 204 (defense) pairs with 210. Slot 212 is the formation-enhance title.
		MemStrings[203] = new _stStringValue("공격 진형", 36);
		MemStrings[204] = new _stStringValue("방어 진형", 36);
		MemStrings[205] = new _stStringValue("균형 진형", 36);
		MemStrings[206] = new _stStringValue("아군 전체", 30);
		MemStrings[207] = new _stStringValue("가로 버프", 30);
		MemStrings[208] = new _stStringValue("세로 버프", 30);
		MemStrings[209] = new _stStringValue("[FFF5E6]공격진형을 [FF7D42]강화 [FFF5E6]하시겠습니까?", 32);
		MemStrings[210] = new _stStringValue("[FFF5E6]방어진형을 [FF7D42]강화 [FFF5E6]하시겠습니까?", 32);
		MemStrings[211] = new _stStringValue("[FFF5E6]균형진형을 [FF7D42]강화 [FFF5E6]하시겠습니까?", 32);
		MemStrings[212] = new _stStringValue("진형강화", 32);
		MemStrings[213] = new _stStringValue("반격", 26);
		MemStrings[214] = new _stStringValue("공격속도", 26);
		MemStrings[215] = new _stStringValue("공격력", 26);
		MemStrings[216] = new _stStringValue("방어력", 26);
		MemStrings[217] = new _stStringValue("회피", 26);
		MemStrings[218] = new _stStringValue("생명력", 26);
		MemStrings[219] = new _stStringValue("스킬쿨타임", 26);
		MemStrings[220] = new _stStringValue("치명타 확률", 26);
		MemStrings[221] = new _stStringValue("반격", 22);
		MemStrings[222] = new _stStringValue("공격속도", 22);
		MemStrings[223] = new _stStringValue("공격력", 22);
		MemStrings[224] = new _stStringValue("방어력", 22);
		MemStrings[225] = new _stStringValue("회피", 22);
		MemStrings[226] = new _stStringValue("생명력", 22);
		MemStrings[227] = new _stStringValue("스킬쿨타임", 22);
		MemStrings[228] = new _stStringValue("치명타 확률", 22);
		// Slots 229 to 231 spell the three formation kinds with a space between syllables and 32.
		// Slot 232 is auto-placement, with 21.
		MemStrings[229] = new _stStringValue("공 격", 32);
		MemStrings[230] = new _stStringValue("방 어", 32);
		MemStrings[231] = new _stStringValue("균 형", 32);
		MemStrings[232] = new _stStringValue("자동배치", 21);
		// Slots 233 to 237 alternate "전투시작" (start battle) and "배치완료" (placement done), giving
		// three start-battle entries at 233, 235 and 237 and two placement entries at 234 and 236,
		// all with 48.
		MemStrings[233] = new _stStringValue("전투시작", 48);
		MemStrings[234] = new _stStringValue("배치완료", 48);
		MemStrings[235] = new _stStringValue("전투시작", 48);
		MemStrings[236] = new _stStringValue("배치완료", 48);
		MemStrings[237] = new _stStringValue("전투시작", 48);
		// Slots 238 and 239 are release and cancel. Slots 240 to 245 are parenthesised type
		// suffixes in the order attack, defense, balance, support, then the defense-weapon and
		// siege-weapon suffixes. Slots 281 to 286 duplicate them exactly, with the same 28.
		MemStrings[238] = new _stStringValue("해제", 25);
		MemStrings[239] = new _stStringValue("취소", 25);
		MemStrings[240] = new _stStringValue("(공격형)", 28);
		MemStrings[241] = new _stStringValue("(방어형)", 28);
		MemStrings[242] = new _stStringValue("(균형형)", 28);
		MemStrings[243] = new _stStringValue("(지원형)", 28);
		MemStrings[244] = new _stStringValue("(수성무기)", 28);
		MemStrings[245] = new _stStringValue("(공성무기)", 28);
		// Slots 246 to 253 are the companion detail labels: level, attack, defense, life, status
		// resistance, equipped gear, active skill and passive skill. Their second values step down
		// from 26 to 24 to 22 across the group.
		MemStrings[246] = new _stStringValue("레벨", 26);
		MemStrings[247] = new _stStringValue("공격력", 26);
		MemStrings[248] = new _stStringValue("방어력", 26);
		MemStrings[249] = new _stStringValue("생명력", 26);
		MemStrings[250] = new _stStringValue("상태저항", 26);
		MemStrings[251] = new _stStringValue("착용장비", 24);
		MemStrings[252] = new _stStringValue("사용스킬", 22);
		MemStrings[253] = new _stStringValue("지속스킬", 22);
		// Slots 254 to 258 are loading messages for game data, user info, dungeon, lobby and
		// character. Slot 259 has no text but still carries the same 26.
		MemStrings[254] = new _stStringValue("게임에 필요한 정보를 로드하는중입니다", 26);
		MemStrings[255] = new _stStringValue("유저 정보를 읽는중입니다", 26);
		MemStrings[256] = new _stStringValue("던전 로드중 입니다", 26);
		MemStrings[257] = new _stStringValue("로비 로드중 입니다", 26);
		MemStrings[258] = new _stStringValue("캐릭터 로드중 입니다", 26);
		MemStrings[259] = new _stStringValue("", 26);
		// Slots 260 to 273 serve dungeon selection: go to lobby, boss area, and three difficulty
		// names with inner spaces and 60. Then come dungeon info, the same three difficulties
		// again, each opened by its own distinct tag at 266–268, and reward info, instant entry,
		// battle preparation, quest and mercenaries.
		MemStrings[260] = new _stStringValue("로비가기", 32);
		MemStrings[261] = new _stStringValue("보스지역", 25);
		MemStrings[262] = new _stStringValue("쉬 움", 60);
		MemStrings[263] = new _stStringValue("보 통", 60);
		MemStrings[264] = new _stStringValue("어려움", 60);
		MemStrings[265] = new _stStringValue("던전 정보", 30);
		MemStrings[266] = new _stStringValue("[83C55A]난이도 - 쉬 움", 28);
		MemStrings[267] = new _stStringValue("[E58229]난이도 - 보 통", 28);
		MemStrings[268] = new _stStringValue("[E74A30]난이도 - 어려움", 28);
		MemStrings[269] = new _stStringValue("보상 정보", 30);
		MemStrings[270] = new _stStringValue("즉시입장", 30);
		MemStrings[271] = new _stStringValue("전투준비", 30);
		MemStrings[272] = new _stStringValue("퀘스트", 31);
		MemStrings[273] = new _stStringValue("용병단", 36);
		// Slots 274 to 280 cover friend support: an empty slot, the support title, friend count,
		// then "(" and ")" stored alone at 277 and 278 with 30, and select and release. Each
		// bracket is a whole one-character entry.
		MemStrings[274] = new _stStringValue("", 32);
		MemStrings[275] = new _stStringValue("동료 지원", 40);
		MemStrings[276] = new _stStringValue("친구수", 30);
		MemStrings[277] = new _stStringValue("(", 30);
		MemStrings[278] = new _stStringValue(")", 30);
		MemStrings[279] = new _stStringValue("선택", 32);
		MemStrings[280] = new _stStringValue("해제", 32);
		MemStrings[281] = new _stStringValue("(공격형)", 28);
		MemStrings[282] = new _stStringValue("(방어형)", 28);
		MemStrings[283] = new _stStringValue("(균형형)", 28);
		MemStrings[284] = new _stStringValue("(지원형)", 28);
		MemStrings[285] = new _stStringValue("(수성무기)", 28);
		MemStrings[286] = new _stStringValue("(공성무기)", 28);
		// Slot 287 is the change-summon-position label. Slot 288 ends with the tag [B5FF62] and
		// has no text after it, while slot 289 starts with "% ". Joining 288, "15" and 289 would
		// read "[FFF5E6]아군 전체의 [B5FF62]15% [FFF5E6]상승".
		MemStrings[287] = new _stStringValue("소환위치 변경", 32);
		MemStrings[288] = new _stStringValue("[FFF5E6]아군 전체의 [B5FF62]", 28);
		MemStrings[289] = new _stStringValue("% [FFF5E6]상승", 28);
		// Slots 290 to 297 are tower-of-fate labels: title, reward info, monster info, enter with
		// 54, the three difficulties written without inner spaces and 28, and "층" (floor) as a
		// bare unit.
		MemStrings[290] = new _stStringValue("운명의 탑", 36);
		MemStrings[291] = new _stStringValue("보상 정보", 30);
		MemStrings[292] = new _stStringValue("몬스터 정보", 30);
		MemStrings[293] = new _stStringValue("운명의 탑 입장", 54);
		MemStrings[294] = new _stStringValue("쉬움", 28);
		MemStrings[295] = new _stStringValue("보통", 28);
		MemStrings[296] = new _stStringValue("어려움", 28);
		MemStrings[297] = new _stStringValue("층", 33);
		// Slot 298 titles the global skill set and slots 299 to 302 hold four named options. Slots
		// 311 to 314 repeat the same four names in the same order with the same 32, and slots 309
		// and 310 sit between the two copies as dungeon and tower labels.
		MemStrings[298] = new _stStringValue("글로벌 스킬", 38);
		MemStrings[299] = new _stStringValue("오딘", 32);
		MemStrings[300] = new _stStringValue("프레이야", 32);
		MemStrings[301] = new _stStringValue("토르", 32);
		MemStrings[302] = new _stStringValue("로키", 32);
		// Slots 303 to 308 are headings for skill trait, companion ability and passive skill, a
		// skill-points label ending in a colon, and skill reset. Slots 303 and 306 hold the same
		// "스킬특성" with 26 and 34.
		MemStrings[303] = new _stStringValue("스킬특성", 26);
		MemStrings[304] = new _stStringValue("동료능력", 26);
		MemStrings[305] = new _stStringValue("패시브스킬", 34);
		MemStrings[306] = new _stStringValue("스킬특성", 34);
		MemStrings[307] = new _stStringValue("스킬포인트:", 26);
		MemStrings[308] = new _stStringValue("스킬초기화", 26);
		MemStrings[309] = new _stStringValue("던전", 32);
		MemStrings[310] = new _stStringValue("운명의 탑", 32);
		MemStrings[311] = new _stStringValue("오딘", 32);
		MemStrings[312] = new _stStringValue("프레이야", 32);
		MemStrings[313] = new _stStringValue("토르", 32);
		MemStrings[314] = new _stStringValue("로키", 32);
		// Slots 315 to 320 are the skill-information popup: title, select, release, and spaced
		// confirm and release buttons. Slot 320 begins with "\n", so its text starts on a new
		// line, and it ends "해제 조건 : " (release condition) with a trailing space.
		MemStrings[315] = new _stStringValue("스킬 정보", 36);
		MemStrings[316] = new _stStringValue("스킬 선택", 28);
		MemStrings[317] = new _stStringValue("스킬 해제", 28);
		MemStrings[318] = new _stStringValue("확 인", 28);
		MemStrings[319] = new _stStringValue("해 제", 28);
		MemStrings[320] = new _stStringValue("\n해제 조건 : ", 28);
		// Slots 321 to 328 are quest-screen labels: reward with a colon, today's mission, story,
		// claim reward, go now, and no quest. The empty-list message opens with a newline, and
		// slot 328 is "(완료)" (completed).
		MemStrings[321] = new _stStringValue("보상:", 30);
		MemStrings[322] = new _stStringValue("오늘의 미션", 32);
		MemStrings[323] = new _stStringValue("스토리", 38);
		MemStrings[324] = new _stStringValue("보상받기", 32);
		MemStrings[325] = new _stStringValue("바로가기", 32);
		MemStrings[326] = new _stStringValue("퀘스트 없음", 36);
		MemStrings[327] = new _stStringValue("\n진행중인 퀘스트가 없습니다.", 26);
		MemStrings[328] = new _stStringValue("(완료)", 32);
		// Slots 329 to 337 fill the arena opponent panel: opponent info, win count and opponent
		// rank labels, and the count suffix "회" and rank suffix "위" as bare entries with 40. Then
		// come challenge, confirm, the note that rankings refresh every hour, and gold.
		MemStrings[329] = new _stStringValue("상대 정보", 40);
		MemStrings[330] = new _stStringValue("승리 횟수", 28);
		MemStrings[331] = new _stStringValue("상대 랭킹", 28);
		MemStrings[332] = new _stStringValue("회", 40);
		MemStrings[333] = new _stStringValue("위", 40);
		MemStrings[334] = new _stStringValue("도전하기", 28);
		MemStrings[335] = new _stStringValue("확인", 28);
		MemStrings[336] = new _stStringValue("아레나 랭킹은 1시간마다 갱신됩니다.", 20);
		MemStrings[337] = new _stStringValue("골드", 28);
		// Slots 338 to 341 list the companion types as attack, defense, support, balance, matching
		// 111 to 114. Slots 240 to 243 and 541 to 544 put balance before support. Offset 2 from
		// 338 is support but offset 2 from 240 is balance, so the same offset does not name the
		// same type in every block.
		MemStrings[338] = new _stStringValue("공격형", 30);
		MemStrings[339] = new _stStringValue("방어형", 30);
		MemStrings[340] = new _stStringValue("지원형", 30);
		MemStrings[341] = new _stStringValue("균형형", 30);
		// Slot 342 packs four labels (max level, attack, defense, life) into one value separated
		// by three "\n" escapes, making a single entry that spans four lines. Slots 343 to 346 are
		// the active and passive skill headings and the "% 증가" and "증가" (increase) suffixes.
		MemStrings[342] = new _stStringValue("최대레벨\n공격력\n방어력\n생명력", 26);
		MemStrings[343] = new _stStringValue("사용스킬", 22);
		MemStrings[344] = new _stStringValue("지속스킬", 22);
		MemStrings[345] = new _stStringValue("% 증가", 24);
		MemStrings[346] = new _stStringValue("증가", 24);
		// Slots 347 and 348 say that one bonus stat, or one of the listed options, is granted at
		// random. The count 1 is part of the text, not a value read from anywhere.
		MemStrings[347] = new _stStringValue("부가 능력치는 랜덤으로 1개가 부여됩니다.", 24);
		MemStrings[348] = new _stStringValue("해당 옵션중 랜덤으로 1개의 옵션이 부여됩니다.", 26);
		// Slots 349 to 353 are skill-book categories in the order attack, defense, recovery,
		// resistance, curse. Slots 354 to 356 are the equipment kinds weapon, armor and accessory,
		// and 357 and 358 are two adventurer rank names.
		MemStrings[349] = new _stStringValue("공격", 32);
		MemStrings[350] = new _stStringValue("방어", 32);
		MemStrings[351] = new _stStringValue("회복", 32);
		MemStrings[352] = new _stStringValue("저항", 32);
		MemStrings[353] = new _stStringValue("저주", 32);
		MemStrings[354] = new _stStringValue("무기", 32);
		MemStrings[355] = new _stStringValue("방어구", 32);
		MemStrings[356] = new _stStringValue("액세서리", 32);
		MemStrings[357] = new _stStringValue("모험가", 32);
		MemStrings[358] = new _stStringValue("견습 모험가", 32);
		// Slots 359 to 372 name fourteen stages, with the chapter-stage code written into each
		// text. Index 359+k holds stage 1-(k+1) for k from 0 to 6, and index 366+k holds stage
		// 2-(k+1). So 363 is "1-5 ..." and 370 is "2-5 ...".
		MemStrings[359] = new _stStringValue("1-1 오래된 숲길", 32);
		MemStrings[360] = new _stStringValue("1-2 산적단 소굴", 32);
		MemStrings[361] = new _stStringValue("1-3 클레르헤나 후문", 32);
		MemStrings[362] = new _stStringValue("1-4 클레르헤나 성당", 32);
		MemStrings[363] = new _stStringValue("1-5 얼브스 포르", 32);
		MemStrings[364] = new _stStringValue("1-6 발레타 섬", 32);
		MemStrings[365] = new _stStringValue("1-7 죽음의 사원", 32);
		MemStrings[366] = new _stStringValue("2-1 베르겔미르의 바다", 32);
		MemStrings[367] = new _stStringValue("2-2 요툰헤임", 32);
		MemStrings[368] = new _stStringValue("2-3 마운틴 자이언트", 32);
		MemStrings[369] = new _stStringValue("2-4 우트가르트 성채", 32);
		MemStrings[370] = new _stStringValue("2-5 그니파헬리르", 32);
		MemStrings[371] = new _stStringValue("2-6 지옥의코브", 32);
		MemStrings[372] = new _stStringValue("2-7 흐베르겔미르", 32);
		// Slots 373 to 379 are collection labels: growth material, the companion, item and
		// skill-book codices with 42, and their short tab names with 38. Slots 380 to 382 are
		// skill enhance, special quest, and the chapter-end notice that the special mission is
		// replaced after its reward is claimed.
		MemStrings[373] = new _stStringValue("성장 재료", 32);
		MemStrings[374] = new _stStringValue("동료 도감", 42);
		MemStrings[375] = new _stStringValue("아이탬 도감", 42);
		MemStrings[376] = new _stStringValue("스킬북 도감", 42);
		MemStrings[377] = new _stStringValue("동료", 38);
		MemStrings[378] = new _stStringValue("장비", 38);
		MemStrings[379] = new _stStringValue("스킬북", 38);
		MemStrings[380] = new _stStringValue("스킬강화", 28);
		MemStrings[381] = new _stStringValue("특수 퀘스트", 35);
		MemStrings[382] = new _stStringValue("[FFF5E6]챕터의 마지막 퀘스트를 완료하셨습니다. \n 보상을 받으면 [FF7D42]특수 미션이 교체됩니다.", 32);
		// Slots 383 to 399 describe the companion growth menu: mailbox, max level, and result
		// lines for evolve, awaken, grow, synthesize and transcend. Titles sit at 386, 388 and 392
		// to 395, and short spaced buttons at 396 to 399, where 397 alone drops to 27 and has no
		// inner spaces.
		MemStrings[383] = new _stStringValue("우편함", 32);
		MemStrings[384] = new _stStringValue("동료 최대 레벨", 28);
		MemStrings[385] = new _stStringValue("진화 시 상위 등급의 동료 획득", 28);
		MemStrings[386] = new _stStringValue("동료 진화", 34);
		MemStrings[387] = new _stStringValue("각성 시 상위 등급의 동료 획득", 28);
		MemStrings[388] = new _stStringValue("동료 각성", 28);
		MemStrings[389] = new _stStringValue("성장 시 상위 등급의 동료 획득", 28);
		MemStrings[390] = new _stStringValue("합성 시 같은등급의 동료 랜덤 획득", 28);
		MemStrings[391] = new _stStringValue("초월시 동료 최대레벨 증가", 28);
		MemStrings[392] = new _stStringValue("동료 강화", 34);
		MemStrings[393] = new _stStringValue("동료 진화 & 각성", 34);
		MemStrings[394] = new _stStringValue("동료 합성", 34);
		MemStrings[395] = new _stStringValue("동료 초월", 34);
		MemStrings[396] = new _stStringValue("강 화", 30);
		MemStrings[397] = new _stStringValue("진화&각성", 27);
		MemStrings[398] = new _stStringValue("합 성", 30);
		MemStrings[399] = new _stStringValue("초 월", 30);
		// Slots 400 to 423 are the arena lobby: title, my ranking, the rank suffix "위" (at 402,
		// 415 and 417 with 40, 28 and 34), defenders, and the three formations. Then come
		// opponents, remaining tries, retry time, refresh, ranking, match history, formation,
		// challenge, time reset, "위:", the literal "1000000 위 이하", the rules title, and the best,
		// current and kept-rank reward labels.
		MemStrings[400] = new _stStringValue("아레나", 36);
		MemStrings[401] = new _stStringValue("나의랭킹", 24);
		MemStrings[402] = new _stStringValue("위", 40);
		MemStrings[403] = new _stStringValue("수비동료", 24);
		MemStrings[404] = new _stStringValue("공격진형", 30);
		MemStrings[405] = new _stStringValue("방어진형", 30);
		MemStrings[406] = new _stStringValue("균형진형", 30);
		MemStrings[407] = new _stStringValue("도전 상대", 48);
		MemStrings[408] = new _stStringValue("금일 남은 도전 횟수", 26);
		MemStrings[409] = new _stStringValue("재도전 가능 시간", 28);
		MemStrings[410] = new _stStringValue("새로고침", 28);
		MemStrings[411] = new _stStringValue("랭킹", 28);
		MemStrings[412] = new _stStringValue("대전기록", 28);
		MemStrings[413] = new _stStringValue("진형편성", 28);
		MemStrings[414] = new _stStringValue("도전", 28);
		MemStrings[415] = new _stStringValue("위", 28);
		MemStrings[416] = new _stStringValue("시간초기화", 28);
		MemStrings[417] = new _stStringValue("위", 34);
		MemStrings[418] = new _stStringValue("위:", 28);
		MemStrings[419] = new _stStringValue("1000000 위 이하", 34);
		MemStrings[420] = new _stStringValue("아레나 규칙 설명", 40);
		MemStrings[421] = new _stStringValue("역대 최고 랭킹", 27);
		MemStrings[422] = new _stStringValue("현재 랭킹", 27);
		MemStrings[423] = new _stStringValue("랭킹 유지 시 수령보상", 27);
		// Slots 424 to 436 hold the arena rules, one heading or rule per slot. Each ends in "\n",
		// and the last rule of each section ends in "\n\n". Joined in index order they give the
		// full rules with a blank line between sections. Rule numbers are part of the text: rule n
		// of the first list sits at 424+n, and rule n of the second at 433+n.
		MemStrings[424] = new _stStringValue("[FFD2AF]기본 전투 규칙\n\n", 25);
		MemStrings[425] = new _stStringValue("[B2744C]1. 일일 5회 무료 전투 가능, 매일 자정에 횟수가 초기화됩니다.\n", 25);
		MemStrings[426] = new _stStringValue("[B2744C]2. 전투 종료 후, 공격한 유저는 10분의 쿨타임을 가집니다.\n", 25);
		MemStrings[427] = new _stStringValue("[B2744C]3. 자동전투만 가능하며, 수동으로 스킬을 사용할 수 없습니다.\n", 25);
		MemStrings[428] = new _stStringValue("[B2744C]4. 승리 시, 상대의 랭킹이 더 높다면 랭킹이 교체됩니다.\n", 25);
		MemStrings[429] = new _stStringValue("[B2744C]5. 전투 시간을 초과할 경우 공격이 실패한 것으로 간주됩니다.\n", 25);
		MemStrings[430] = new _stStringValue("[B2744C]6. 전투 중인 유저는 매칭되지 않습니다.\n", 25);
		MemStrings[431] = new _stStringValue("[B2744C]7. 랭킹 정산은 매일 자정이며 우편함으로 보상이 지급됩니다.\n", 25);
		MemStrings[432] = new _stStringValue("[B2744C]8. 매일 자정부터 01시 까지는 아레나 입장이 불가능합니다.\n\n", 25);
		MemStrings[433] = new _stStringValue("[FFD2AF]역대 최고 랭킹의 보상 규칙\n", 25);
		MemStrings[434] = new _stStringValue("[B2744C]1. 최고 기록 갱신 시 1회성 보석을 보상으로 지급합니다.\n", 25);
		MemStrings[435] = new _stStringValue("[B2744C]2. 갱신 폭에 따라 보상이 다르며 최소 보석 1개를 지급합니다.\n", 25);
		MemStrings[436] = new _stStringValue("[B2744C]3. 역대 최고 랭킹 보상은 우편함으로 지급됩니다.\n\n", 25);
		// Slots 437 to 448 are the arena ranking and match-history titles, the companion-enhance
		// panel labels (experience, enhancement value, attack, defense, life) with 24, and the
		// five action buttons enhance, evolve, awaken, synthesize and transcend, all with 48.
		MemStrings[437] = new _stStringValue("아레나 랭킹", 40);
		MemStrings[438] = new _stStringValue("대전 기록", 40);
		MemStrings[439] = new _stStringValue("경험치", 24);
		MemStrings[440] = new _stStringValue("강화수치", 24);
		MemStrings[441] = new _stStringValue("공격력", 24);
		MemStrings[442] = new _stStringValue("방어력", 24);
		MemStrings[443] = new _stStringValue("생명력", 24);
		MemStrings[444] = new _stStringValue("강화하기", 48);
		MemStrings[445] = new _stStringValue("진화하기", 48);
		MemStrings[446] = new _stStringValue("각성하기", 48);
		MemStrings[447] = new _stStringValue("합성하기", 48);
		MemStrings[448] = new _stStringValue("초월하기", 48);
		// Slots 449 to 458 start the siege screens: companion growth, siege battle, defense
		// placement, defenders, siege opponent and remaining siege tries. Then come the note that
		// losing lowers the accumulated siege buff by one step, find opponent, and lootable gold.
		MemStrings[449] = new _stStringValue("동료 성장", 36);
		MemStrings[450] = new _stStringValue("공성 전투", 36);
		MemStrings[451] = new _stStringValue("수비 배치", 34);
		MemStrings[452] = new _stStringValue("수비동료", 24);
		MemStrings[453] = new _stStringValue("공성 상대", 48);
		MemStrings[454] = new _stStringValue("금일 남은 공성 횟수", 26);
		MemStrings[455] = new _stStringValue("전투 패배 시 누적된 공성전 버프가 1단계 감소됩니다.", 20);
		MemStrings[456] = new _stStringValue("상대찾기", 34);
		// Slots 457 and 459 to 472 hold no text and are written with string.Empty rather than a
		// literal. Like every other empty entry here, each still carries a second value: 22, 32,
		// 40, then 25 from 461 onward.
		MemStrings[457] = new _stStringValue(string.Empty, 22);
		MemStrings[458] = new _stStringValue("약탈 가능 골드", 32);
		MemStrings[459] = new _stStringValue(string.Empty, 32);
		MemStrings[460] = new _stStringValue(string.Empty, 40);
		MemStrings[461] = new _stStringValue(string.Empty, 25);
		MemStrings[462] = new _stStringValue(string.Empty, 25);
		MemStrings[463] = new _stStringValue(string.Empty, 25);
		MemStrings[464] = new _stStringValue(string.Empty, 25);
		MemStrings[465] = new _stStringValue(string.Empty, 25);
		MemStrings[466] = new _stStringValue(string.Empty, 25);
		MemStrings[467] = new _stStringValue(string.Empty, 25);
		MemStrings[468] = new _stStringValue(string.Empty, 25);
		MemStrings[469] = new _stStringValue(string.Empty, 25);
		MemStrings[470] = new _stStringValue(string.Empty, 25);
		MemStrings[471] = new _stStringValue(string.Empty, 25);
		MemStrings[472] = new _stStringValue(string.Empty, 25);
		// Slots 473 to 479 are siege history, formation, invade, re-search, time reset and siege
		// info. The buttons at 474 to 478 share 28 with the arena buttons at 412 to 416.
		MemStrings[473] = new _stStringValue("공성 기록", 40);
		MemStrings[474] = new _stStringValue("공성기록", 28);
		MemStrings[475] = new _stStringValue("진형편성", 28);
		MemStrings[476] = new _stStringValue("침략하기", 28);
		MemStrings[477] = new _stStringValue("재탐색", 28);
		MemStrings[478] = new _stStringValue("시간초기화", 28);
		MemStrings[479] = new _stStringValue("공성 정보", 40);
		// Slots 480 to 484 give weekday availability in two styles. Slots 480 and 484 use two
		// tags, while 482 and 483 use the single tag [808080]. The Mon/Wed/Fri/Sun list is at 480
		// and 483, and the Tue/Thu/Sat/Sun list at 484 and 482, so each day set has one slot of
		// each style. Slot 481 is the count suffix "회".
		MemStrings[480] = new _stStringValue("[FFDA78]월,수,금,일요일 [C5814A]입장 가능", 36);
		MemStrings[481] = new _stStringValue("회", 36);
		MemStrings[482] = new _stStringValue("[808080]화,목,토,일요일 입장 가능", 36);
		MemStrings[483] = new _stStringValue("[808080]월,수,금,일요일 입장 가능", 36);
		MemStrings[484] = new _stStringValue("[FFDA78]화,목,토,일요일 [C5814A]입장 가능", 36);
		// Slots 485 to 494 are weekday-dungeon details: the "★1~4" reward ranges, two dungeon
		// names, remaining count with a colon, the title, and the note that it resets at 24:00.
		// Then come difficulty select, "난이도-" ending in a hyphen, and "잠금" (locked).
		MemStrings[485] = new _stStringValue("★1~4 힐디 획득 가능", 28);
		MemStrings[486] = new _stStringValue("★1~4 장비 강화 도구 획득 가능", 28);
		MemStrings[487] = new _stStringValue("다우가프의 숲", 36);
		MemStrings[488] = new _stStringValue("몰리노 오아시스", 36);
		MemStrings[489] = new _stStringValue("남은 횟수:", 28);
		MemStrings[490] = new _stStringValue("요일 던전", 36);
		MemStrings[491] = new _stStringValue("요일 던전은 매일 24:00에 초기화 됩니다.", 30);
		MemStrings[492] = new _stStringValue("난이도 선택", 36);
		MemStrings[493] = new _stStringValue("난이도-", 34);
		MemStrings[494] = new _stStringValue("잠금", 34);
		// Slots 495 to 498 are connection and login status lines. Slots 499 and 500 are empty.
		// Slots 501 to 505 are fragments: a bare tag, "% ", a tagged "증가", a tag followed by " (",
		// and "단계)". Joining 501, "10", 502 and 503 would read "[FFB563]10% [B2744C]증가".
		MemStrings[495] = new _stStringValue("서버에 접속중 입니다.", 28);
		MemStrings[496] = new _stStringValue("준비중 입니다", 28);
		MemStrings[497] = new _stStringValue("화면을 터치해 주세요", 28);
		MemStrings[498] = new _stStringValue("로그인 중 입니다", 28);
		MemStrings[499] = new _stStringValue("", 28);
		MemStrings[500] = new _stStringValue("", 26);
		MemStrings[501] = new _stStringValue("[FFB563]", 26);
		MemStrings[502] = new _stStringValue("% ", 26);
		MemStrings[503] = new _stStringValue("[B2744C]증가", 26);
		MemStrings[504] = new _stStringValue("[7FBF55] (", 26);
		MemStrings[505] = new _stStringValue("단계)", 26);
		// Slots 506 to 519 cover waiting time, channel, mailbox, attendance check, siege-weapon
		// stats (attack, defense, durability), passive skill and the defense-weapon placement
		// title. A placement counter is split into "배치수(", "/" and ")" at 515 to 517, followed by
		// the attack-weapon placement title and done.
		MemStrings[506] = new _stStringValue("대기 시간", 28);
		MemStrings[507] = new _stStringValue("채널", 36);
		MemStrings[508] = new _stStringValue("우편함", 22);
		MemStrings[509] = new _stStringValue("출석체크", 22);
		MemStrings[510] = new _stStringValue("공격력", 26);
		MemStrings[511] = new _stStringValue("방어력", 26);
		MemStrings[512] = new _stStringValue("내구도", 26);
		MemStrings[513] = new _stStringValue("지속스킬", 22);
		MemStrings[514] = new _stStringValue("수비무기 배치", 40);
		MemStrings[515] = new _stStringValue("배치수(", 30);
		MemStrings[516] = new _stStringValue("/", 30);
		MemStrings[517] = new _stStringValue(")", 30);
		MemStrings[518] = new _stStringValue("공격무기 배치", 40);
		MemStrings[519] = new _stStringValue("완료", 28);
		// Slots 520 to 525 hold prologue and first-episode story text. Each is one long string
		// broken into lines only by its embedded "\n" escapes. Slot 523 is a tagged episode title,
		// and 524 opens with the [FFFFFF] tag.
		MemStrings[520] = new _stStringValue("신들의 황혼 이 후 . . .\n남자와 여자 각각 단 한 명의 신들만이 살아남았다.\n두 신은 말라버린 이그드라실에 새 생명을 주고, 파괴된 세상을 재 창조하였다.\n두 신은 4명의 자식을 낳았는데 첫째 판터, 둘째 나쿤, 셋째 데로투스, 넷째 탈라라스 . . .\n그리고 전쟁으로 죽은 모든 생명들을 기리기 위해 헬레쉴트신전을 세우고\n새로운 생명을 창조하였다.", 32);
		MemStrings[521] = new _stStringValue("자신이 유일한 창조신이 되길 열망하던 셋째 데로투스는 두 부모를 죽이고\n3명의 남매와 싸움을 벌이게 된다.\n싸우는 과정에서 헬레쉴트 신전은 파괴가 되고, 3남매는 데로투스를 달에 봉인하게 된다.\n봉인에 많은 힘을 쓴 3남매는 영면에 들게 된다.", 32);
		MemStrings[522] = new _stStringValue("이 후 창조된 인간들은 신들과 관계없이\n달빛의 알 수 없는 힘에 의해 마나의 존재를 느낄 수 있게 된다.\n그로부터 수 세기가 지나고 . . .", 32);
		MemStrings[523] = new _stStringValue("[FEB674]EP1. 이둔의 사과", 32);
		MemStrings[524] = new _stStringValue("[FFFFFF]평화로운 데린왕국의 외진 곳 작은 셀라 마을 . . .\n마을에는 매일 검술을 연마하며,\n왕국의 기사단장을 꿈꾸는 청년 클라우드와 그의 옆에는 항상 절친한 친구인 에레가가 있다.\n셀라 마을 안 쪽 제단에는 신성한 열매가 있는데,\n이 열매는 두 청년이 태어나기 오래 전부터 썩지 않고 존재했으며,\n신성한 힘으로 마을을 지켜준다고 한다.", 32);
		MemStrings[525] = new _stStringValue("근래 들어 마법 실력 향상에 차도가 없던 에레가는 고대 역사서에서\n'먹는 자는 강력한 힘을 가질 수 있다' 라는 말에 욕망을 참지 못 하고, 사과를 먹게 된다.\n신들이 먹던 강력한 마력을 지닌 사과를 한 낱 인간이 감당할 수 있는 수준이 아니었다.\n사과의 엄청난 마력에 의해 에레가는 폭주하며,\n마법으로 마을 일부를 쑥대밭으로 만들어버린 후 사라져버렸다.", 32);
		// Slots 526 to 535 are patch and loading messages: extracting, downloading and patch
		// complete. Then come a warning title whose two syllables are separated by four spaces,
		// the one-skill-per-family warning and its button, the English "NOW LOADING", and three
		// moving-to messages.
		MemStrings[526] = new _stStringValue("압축을 푸는 중 입니다", 26);
		MemStrings[527] = new _stStringValue("압축파일을 받는 중 입니다", 26);
		MemStrings[528] = new _stStringValue("패치가 완료되었습니다.", 26);
		MemStrings[529] = new _stStringValue("경    고", 36);
		MemStrings[530] = new _stStringValue("[FFF5E6]같은 계열의 스킬은 하나만 선택할 수 있습니다", 30);
		MemStrings[531] = new _stStringValue("[FFF5E6]확인", 30);
		MemStrings[532] = new _stStringValue("NOW LOADING", 24);
		MemStrings[533] = new _stStringValue("요새 입장중 입니다", 24);
		MemStrings[534] = new _stStringValue("로비로 이동중 입니다", 24);
		MemStrings[535] = new _stStringValue("던전에 입장중입니다", 24);
		// Slots 536 to 553 start with achievement and acquisition notices. Slots 539 and 540 mark
		// a book as usable by all companions or not usable. Slots 541 to 553 list companion types:
		// four singles, six pairs and three triples, each combination written in the fixed order
		// attack, defense, balance, support.
		MemStrings[536] = new _stStringValue("[FFF5E6]업적 보상을 받았습니다.", 30);
		MemStrings[537] = new _stStringValue("장비획득", 36);
		MemStrings[538] = new _stStringValue("용병획득", 36);
		MemStrings[539] = new _stStringValue("[B5FF62]모든 동료 사용 가능", 24);
		MemStrings[540] = new _stStringValue("[FF3917]사용 불가", 24);
		MemStrings[541] = new _stStringValue("[FFF5E6]공격형", 24);
		MemStrings[542] = new _stStringValue("[FFF5E6]방어형", 24);
		MemStrings[543] = new _stStringValue("[FFF5E6]균형형", 24);
		MemStrings[544] = new _stStringValue("[FFF5E6]지원형", 24);
		MemStrings[545] = new _stStringValue("[FFF5E6]공격형,방어형", 24);
		MemStrings[546] = new _stStringValue("[FFF5E6]공격형,균형형", 24);
		MemStrings[547] = new _stStringValue("[FFF5E6]공격형,지원형", 24);
		MemStrings[548] = new _stStringValue("[FFF5E6]방어형,균형형", 24);
		MemStrings[549] = new _stStringValue("[FFF5E6]방어형,지원형", 24);
		MemStrings[550] = new _stStringValue("[FFF5E6]균형형,지원형", 24);
		MemStrings[551] = new _stStringValue("[FFF5E6]공격형,방어형,균형형", 24);
		MemStrings[552] = new _stStringValue("[FFF5E6]공격형,방어형,지원형", 24);
		MemStrings[553] = new _stStringValue("[FFF5E6]방어형,균형형,지원형", 24);
		// Slots 554 to 559 are stat labels: attack and defense together, hit rate, status
		// resistance, experience, attack and defense. Slots 557 to 559 rise one step each in
		// second value (30, 31, 32).
		MemStrings[554] = new _stStringValue("공격력, 방어력", 22);
		MemStrings[555] = new _stStringValue("명중률", 22);
		MemStrings[556] = new _stStringValue("상태저항", 22);
		MemStrings[557] = new _stStringValue("경험치", 30);
		MemStrings[558] = new _stStringValue("공격력", 31);
		MemStrings[559] = new _stStringValue("방어력", 32);
		// Slots 560 to 566 are battle notices: no debuffed ally, no ally to heal, no ally to
		// revive, and no buffed enemy. Then come the rule that clearing with three stars unlocks
		// double-speed battle, the auto-battle notice and the touch-an-icon prompt.
		MemStrings[560] = new _stStringValue("디버프 상태인 아군이 존재하지 않습니다.", 19);
		MemStrings[561] = new _stStringValue("회복 할 아군이 존재하지 않습니다.", 20);
		MemStrings[562] = new _stStringValue("부활 할 아군이 존재하지 않습니다.", 20);
		MemStrings[563] = new _stStringValue("버프 상태인 적군이 존재하지 않습니다.", 20);
		MemStrings[564] = new _stStringValue("던전을 별 3개로 클리어하면 2배속으로 전투할 수 있습니다.", 21);
		MemStrings[565] = new _stStringValue("자동으로 진행되는 전투입니다.", 21);
		MemStrings[566] = new _stStringValue("아이콘을 터치하여 전투를 진행해주세요", 40);
		// Slots 567 to 585 form the battle-result and growth menu: battle time, total experience
		// and total gold. Four menu entries follow, each with a two-line description at 18, then
		// retry, lobby, and the destination buttons arena, tower, weekday dungeon, next dungeon,
		// adventure party and adventure area.
		MemStrings[567] = new _stStringValue("전투 시간", 24);
		MemStrings[568] = new _stStringValue("획득한 총 경험치", 24);
		MemStrings[569] = new _stStringValue("획득한 총 골드", 24);
		MemStrings[570] = new _stStringValue("동료 성장", 32);
		MemStrings[571] = new _stStringValue("동료를 이용하여 동료를\n성장시킬 수 있습니다.", 18);
		MemStrings[572] = new _stStringValue("장비 성장", 32);
		MemStrings[573] = new _stStringValue("장비를 이용하여 강화 및\n승급을 할 수 있습니다.", 18);
		MemStrings[574] = new _stStringValue("진형 강화", 32);
		MemStrings[575] = new _stStringValue("골드를 이용하여 진형을\n강화할 수 있습니다.", 18);
		MemStrings[576] = new _stStringValue("동료 고용", 32);
		MemStrings[577] = new _stStringValue("새로운 동료를 고용할 수\n있습니다.", 18);
		MemStrings[578] = new _stStringValue("다시하기", 28);
		MemStrings[579] = new _stStringValue("로비가기", 28);
		MemStrings[580] = new _stStringValue("아레나", 28);
		MemStrings[581] = new _stStringValue("운명의 탑", 28);
		MemStrings[582] = new _stStringValue("요일 던전", 28);
		MemStrings[583] = new _stStringValue("다음던전", 28);
		MemStrings[584] = new _stStringValue("모험단", 28);
		MemStrings[585] = new _stStringValue("모험지역", 28);
		// Slots 586 to 588 describe the three auto-battle modes in the order both, normal attack
		// first, skill first. The short names at 1298 to 1300 run basic, skill, normal attack.
		// Offset 1 is normal-attack mode in the first set but skill mode in the second.
		MemStrings[586] = new _stStringValue("일반 공격과 스킬을 모두 사용하는 모드입니다", 25);
		MemStrings[587] = new _stStringValue("일반 공격을 우선적으로 사용하는 모드입니다", 25);
		MemStrings[588] = new _stStringValue("스킬을 우선적으로 사용하는 모드입니다", 25);
		MemStrings[589] = new _stStringValue("화면을 터치하세요", 32);
		MemStrings[590] = new _stStringValue("모험단", 32);
		MemStrings[591] = new _stStringValue("동료성장", 32);
		// Slots 592 to 597 are equipment-growth slot hints with the same two-tag layout as 7 to
		// 13. Slot 593 repeats slot 8's text exactly, including its 34, so the equipment and
		// companion screens each have their own slot holding the same sentence.
		MemStrings[592] = new _stStringValue("[FF7D42]강화할 장비[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[593] = new _stStringValue("[FF7D42]강화 재료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[594] = new _stStringValue("[FF7D42]승급할 장비[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[595] = new _stStringValue("[FF7D42]승급 재료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[596] = new _stStringValue("[FF7D42]조합할 재료[FFF5E6]가 들어가는 슬롯이에요", 34);
		MemStrings[597] = new _stStringValue("[FF7D42]조합될 재료[FFF5E6]가 보여지는 슬롯이에요", 34);
		// Slots 598 to 618 are lobby menu names and achievement tabs. Many repeat earlier
		// destination names with other second values; for example, "운명의 탑" at 608 with 36 matches
		// slot 60, and "아레나" at 605 matches slot 59.
		MemStrings[598] = new _stStringValue("장비성장", 32);
		MemStrings[599] = new _stStringValue("장비성장", 32);
		MemStrings[600] = new _stStringValue("요새", 36);
		MemStrings[601] = new _stStringValue("요일던전", 36);
		MemStrings[602] = new _stStringValue("도감", 30);
		MemStrings[603] = new _stStringValue("업적", 30);
		MemStrings[604] = new _stStringValue("친구", 22);
		MemStrings[605] = new _stStringValue("아레나", 36);
		MemStrings[606] = new _stStringValue("상점", 30);
		MemStrings[607] = new _stStringValue("던전", 40);
		MemStrings[608] = new _stStringValue("운명의 탑", 36);
		MemStrings[609] = new _stStringValue("모험단", 30);
		MemStrings[610] = new _stStringValue("동료성장", 30);
		MemStrings[611] = new _stStringValue("등급", 24);
		MemStrings[612] = new _stStringValue("업 적", 38);
		MemStrings[613] = new _stStringValue("모두받기", 28);
		MemStrings[614] = new _stStringValue("전 투", 38);
		MemStrings[615] = new _stStringValue("동 료", 38);
		MemStrings[616] = new _stStringValue("아이템", 38);
		MemStrings[617] = new _stStringValue("일일미션", 38);
		MemStrings[618] = new _stStringValue("보상받기", 28);
		// Slots 619 to 623 are time units with 30 plus "1시간 미만" (under an hour). Slots 624 to 637
		// cover the mailbox: storage period, "을(를) 받았습니다", which keeps both particle spellings in
		// one string, unit suffixes that begin with a space (" 개", " 골드", " 포인트", " 캐럿"), "개"
		// without a space, claim, and the mailbox tabs.
		MemStrings[619] = new _stStringValue("일", 30);
		MemStrings[620] = new _stStringValue("시간", 30);
		MemStrings[621] = new _stStringValue("분", 30);
		MemStrings[622] = new _stStringValue("초", 30);
		MemStrings[623] = new _stStringValue("1시간 미만", 30);
		MemStrings[624] = new _stStringValue("보관기간", 22);
		MemStrings[625] = new _stStringValue("을(를) 받았습니다", 28);
		MemStrings[626] = new _stStringValue(" 개", 28);
		MemStrings[627] = new _stStringValue(" 골드", 28);
		MemStrings[628] = new _stStringValue(" 포인트", 28);
		MemStrings[629] = new _stStringValue(" 캐럿", 28);
		MemStrings[630] = new _stStringValue("개", 28);
		MemStrings[631] = new _stStringValue("받기", 28);
		MemStrings[632] = new _stStringValue("우편함", 38);
		MemStrings[633] = new _stStringValue("재화", 38);
		MemStrings[634] = new _stStringValue("소환권", 38);
		MemStrings[635] = new _stStringValue("입장키", 38);
		MemStrings[636] = new _stStringValue("명예", 38);
		MemStrings[637] = new _stStringValue("모두받기", 28);
		// Slots 638 to 652 are fortress building-panel labels: exploration time, confirm, grade,
		// lobby, shop and siege. Then come buttons with 16: info, cancel, instant complete,
		// defense placement, craft, enhance and "MAX", with 645 and 651 left empty.
		MemStrings[638] = new _stStringValue("탐사 시간", 32);
		MemStrings[639] = new _stStringValue("확인", 32);
		MemStrings[640] = new _stStringValue("등급", 24);
		MemStrings[641] = new _stStringValue("로비가기", 30);
		MemStrings[642] = new _stStringValue("상점", 31);
		MemStrings[643] = new _stStringValue("공성전", 32);
		MemStrings[644] = new _stStringValue("정 보", 16);
		MemStrings[645] = new _stStringValue("", 16);
		MemStrings[646] = new _stStringValue("취 소", 16);
		MemStrings[647] = new _stStringValue("즉시 완료", 16);
		MemStrings[648] = new _stStringValue("수성 배치", 16);
		MemStrings[649] = new _stStringValue("제 작", 16);
		MemStrings[650] = new _stStringValue("강 화", 16);
		MemStrings[651] = new _stStringValue("", 16);
		MemStrings[652] = new _stStringValue("MAX", 16);
		// Slots 653 to 679 and 680 to 699 are two building stat panels, and many labels appear in
		// both. For example, "3성 ~ " with its trailing space is at 663 and 693, and "희귀장비 제작" at
		// 665 and 695. The honor-per-minute label reads "획득량" at 670 but "수확량" at 686.
		MemStrings[653] = new _stStringValue("수확 가능 시간", 26);
		MemStrings[654] = new _stStringValue("방어력", 32);
		MemStrings[655] = new _stStringValue("내구도", 32);
		MemStrings[656] = new _stStringValue("공격 배치 한도", 32);
		MemStrings[657] = new _stStringValue("수비 배치 한도", 32);
		MemStrings[658] = new _stStringValue("승급 제한", 32);
		MemStrings[659] = new _stStringValue("대", 32);
		MemStrings[660] = new _stStringValue("단계", 32);
		MemStrings[661] = new _stStringValue("스킬북 제작", 24);
		MemStrings[662] = new _stStringValue("3성", 32);
		MemStrings[663] = new _stStringValue("3성 ~ ", 32);
		MemStrings[664] = new _stStringValue("성", 32);
		MemStrings[665] = new _stStringValue("희귀장비 제작", 32);
		MemStrings[666] = new _stStringValue("-", 32);
		MemStrings[667] = new _stStringValue("제작 가능", 32);
		MemStrings[668] = new _stStringValue("분당 골드 수확량", 32);
		MemStrings[669] = new _stStringValue("최대 골드 보관량", 32);
		MemStrings[670] = new _stStringValue("분당 명예 획득량", 32);
		MemStrings[671] = new _stStringValue("최대 명예 보관량", 32);
		MemStrings[672] = new _stStringValue("획득 유물", 32);
		MemStrings[673] = new _stStringValue("탐사 시간", 32);
		MemStrings[674] = new _stStringValue("등급 보물상자", 32);
		MemStrings[675] = new _stStringValue("일", 24);
		MemStrings[676] = new _stStringValue("시간", 24);
		MemStrings[677] = new _stStringValue("분", 24);
		MemStrings[678] = new _stStringValue("초", 24);
		MemStrings[679] = new _stStringValue("완료", 24);
		MemStrings[680] = new _stStringValue("방어력", 32);
		MemStrings[681] = new _stStringValue("내구도", 32);
		MemStrings[682] = new _stStringValue("공격 배치 한도", 32);
		MemStrings[683] = new _stStringValue("수비 배치 한도", 32);
		MemStrings[684] = new _stStringValue("대", 32);
		MemStrings[685] = new _stStringValue("수확 가능 시간", 32);
		MemStrings[686] = new _stStringValue("분당 명예 수확량", 32);
		MemStrings[687] = new _stStringValue("최대 명예 보관량", 32);
		MemStrings[688] = new _stStringValue("분", 32);
		MemStrings[689] = new _stStringValue("승급 제한", 32);
		MemStrings[690] = new _stStringValue("단계", 32);
		MemStrings[691] = new _stStringValue("스킬북 제작", 32);
		MemStrings[692] = new _stStringValue("3성", 32);
		MemStrings[693] = new _stStringValue("3성 ~ ", 32);
		MemStrings[694] = new _stStringValue("성", 32);
		MemStrings[695] = new _stStringValue("희귀장비 제작", 32);
		MemStrings[696] = new _stStringValue("-", 32);
		MemStrings[697] = new _stStringValue("제작 가능", 32);
		MemStrings[698] = new _stStringValue("획득 유물", 32);
		MemStrings[699] = new _stStringValue("등급", 32);

		// Slots 700 to 705 are reward lines ending in " \n" (a space, then a newline). Slots 700
		// to 703 begin directly with the currency word and carry their only tag after it. Slots
		// 704 and 705 open with a tag and name one-to-four-star summon tickets.
		MemStrings[700] = new _stStringValue("골드[FFF5E6]를 획득 하였습니다. \n", 30);
		MemStrings[701] = new _stStringValue("명예[FFF5E6]를 획득 하였습니다. \n", 30);
		MemStrings[702] = new _stStringValue("캐럿[FFF5E6]을 획득 하였습니다. \n", 30);
		MemStrings[703] = new _stStringValue("경험치[FFF5E6]를 획득 하였습니다. \n", 30);
		MemStrings[704] = new _stStringValue("[FF7D42]1~4성 동료 소환권[FFF5E6]을 획득 하였습니다. \n", 30);
		MemStrings[705] = new _stStringValue("[FF7D42]1~4성 장비 소환권[FFF5E6]을 획득 하였습니다. \n", 30);
		// Slots 706 to 718 are dialogs: reward title and confirm, a guide name, and the
		// completed-quest prompt with go-check and close. Then come server connection failure and
		// reconnect prompts, with confirm, reconnect and cancel buttons.
		MemStrings[706] = new _stStringValue("보상 획득", 36);
		MemStrings[707] = new _stStringValue("확인", 30);
		MemStrings[708] = new _stStringValue("도로시", 38);
		MemStrings[709] = new _stStringValue("용사님! 완료된 퀘스트가 있습니다. \n지금 바로 확인하러 가시겠습니까?", 28);
		MemStrings[710] = new _stStringValue("확인하기", 25);
		MemStrings[711] = new _stStringValue("닫기", 25);
		MemStrings[712] = new _stStringValue("서버 연결 실패", 25);
		MemStrings[713] = new _stStringValue("[FFF5E6]서버 연결이 끊어졌습니다.", 25);
		MemStrings[714] = new _stStringValue("확인", 25);
		MemStrings[715] = new _stStringValue("서버 재접속", 24);
		MemStrings[716] = new _stStringValue("[FFF5E6]서버를 재연결 하시겠습니까?", 25);
		MemStrings[717] = new _stStringValue("재접속", 25);
		MemStrings[718] = new _stStringValue("취소", 25);

		// Slot 719 is only a sentence ending, "을 획득 하였습니다. \n", and 720 is empty. The blank lines
		// around this pair are only layout, since every index is written out explicitly and
		// numbering never depends on position in the method.
		MemStrings[719] = new _stStringValue("을 획득 하였습니다. \n",30);
		MemStrings[720] = new _stStringValue("",30);

		// Slots 721 to 729 are the gold-harvest panel: harvest time, gold per minute and max
		// storage. Then come the minute unit twice (724 and 726), instant complete, and hour. The
		// key reward is split into "열쇠 " with a trailing space and "개[FFF5E6]를 획득 하였습니다. \n",
		// which begins with the counter word.
		MemStrings[721] = new _stStringValue("수확 가능 시간",32);
		MemStrings[722] = new _stStringValue("분당 골드 수확량",32);
		MemStrings[723] = new _stStringValue("최대 골드 보관량",32);
		MemStrings[724] = new _stStringValue("분",32);
		MemStrings[725] = new _stStringValue("즉시완료",32);
		MemStrings[726] = new _stStringValue("분",32);
		MemStrings[727] = new _stStringValue("시간",32);
		MemStrings[728] = new _stStringValue("열쇠 ",25);
		MemStrings[729] = new _stStringValue("개[FFF5E6]를 획득 하였습니다. \n",30);

		// Slots 730 to 739 are crafting titles for equipment, skill book and rare equipment. Slots
		// 733 to 739 are a skill-book title, five categories and "성" (star).
		MemStrings[730] = new _stStringValue("장비 제작", 36);
		MemStrings[731] = new _stStringValue("스킬북 제작", 30);
		MemStrings[732] = new _stStringValue("희귀장비 제작", 30);

		MemStrings[733] = new _stStringValue("스킬북 제작", 36);
		// The category order at 734 to 738 is attack, defense, recovery, curse, resistance, and
		// the book names at 740 to 744 (34) and 745 to 749 (26) follow it. Slots 349 to 353 and
		// 1623 to 1627 end with resistance then curse instead. Offset 3 is curse here but
		// resistance there.
		MemStrings[734] = new _stStringValue("공격", 34);
		MemStrings[735] = new _stStringValue("방어", 34);
		MemStrings[736] = new _stStringValue("회복", 34);
		MemStrings[737] = new _stStringValue("저주", 34);
		MemStrings[738] = new _stStringValue("저항", 34);
		MemStrings[739] = new _stStringValue("성", 34);



		MemStrings[740] = new _stStringValue("공격의 서", 34);
		MemStrings[741] = new _stStringValue("방어의 서", 34);
		MemStrings[742] = new _stStringValue("회복의 서", 34);
		MemStrings[743] = new _stStringValue("저주의 서", 34);
		MemStrings[744] = new _stStringValue("저항의 서", 34);

		MemStrings[745] = new _stStringValue("공격의 서", 26);
		MemStrings[746] = new _stStringValue("방어의 서", 26);
		MemStrings[747] = new _stStringValue("회복의 서", 26);
		MemStrings[748] = new _stStringValue("저주의 서", 26);
		MemStrings[749] = new _stStringValue("저항의 서", 26);
		// Slot 750 is a suffix that opens with a space. Slots 751 to 764 are back and craft
		// buttons, the common and rare suffixes with 34, select and release, the rare-craft title,
		// a tagged "7성", rare weapon, armor and accessory, the random stats note, and a second
		// back/craft pair.
		MemStrings[750] = new _stStringValue(" 옵션 중 랜덤 부여", 26);

		MemStrings[751] = new _stStringValue("뒤로가기", 32);
		MemStrings[752] = new _stStringValue("제작하기", 32);
		MemStrings[753] = new _stStringValue("(일반)", 34);
		MemStrings[754] = new _stStringValue("(희귀)", 34);
		MemStrings[755] = new _stStringValue("선택", 28);
		MemStrings[756] = new _stStringValue("해제", 28);
		MemStrings[757] = new _stStringValue("희귀장비 제작", 36);
		MemStrings[758] = new _stStringValue("[4FB5E9]7성", 34);
		MemStrings[759] = new _stStringValue("희귀 무기", 34);
		MemStrings[760] = new _stStringValue("희귀 방어구", 34);
		MemStrings[761] = new _stStringValue("희귀 악세서리", 34);
		MemStrings[762] = new _stStringValue("능력치 및 옵션 랜덤 부여", 26);
		MemStrings[763] = new _stStringValue("뒤로가기", 32);
		MemStrings[764] = new _stStringValue("제작하기", 32);

		// Slots 765 to 789 cover siege-weapon enhance and promote: titles, attack and defense
		// weapon names, and attack/defense/life labels twice (770–772 and 779–781, both 28). The
		// timer prefixes "강화시간 : " and "승급시간 : " end with a colon and a space. Slots 785 and 787
		// end in "x " and are each followed by an empty slot, and 789 is a bare tag.
		MemStrings[765] = new _stStringValue("공성무기 강화",36);
		MemStrings[766] = new _stStringValue("공격무기",30);
		MemStrings[767] = new _stStringValue("수비무기",30);
		MemStrings[768] = new _stStringValue("공격무기 강화",36);
		MemStrings[769] = new _stStringValue("수비무기 강화",36);

		MemStrings[770] = new _stStringValue("공격력",28);
		MemStrings[771] = new _stStringValue("방어력",28);
		MemStrings[772] = new _stStringValue("생명력",28);
		MemStrings[773] = new _stStringValue("강화시간 : ",34);
		MemStrings[774] = new _stStringValue("승급시간 : ",34);

		MemStrings[775] = new _stStringValue("강화하기",32);
		MemStrings[776] = new _stStringValue("승급하기",32);
		MemStrings[777] = new _stStringValue("뒤로가기",32);

		MemStrings[778] = new _stStringValue("무기 정보",36);
		MemStrings[779] = new _stStringValue("공격력",28);
		MemStrings[780] = new _stStringValue("방어력",28);
		MemStrings[781] = new _stStringValue("생명력",28);

		MemStrings[782] = new _stStringValue("공격무기 승급",36);
		MemStrings[783] = new _stStringValue("수비무기 승급",36);
		MemStrings[784] = new _stStringValue("유물 획득", 36);
		MemStrings[785] = new _stStringValue("[FF7D42]캐럿 x ", 34);
		MemStrings[786] = new _stStringValue("", 30);
		MemStrings[787] = new _stStringValue("[FF7D42]명예 x ", 34);
		MemStrings[788] = new _stStringValue("", 30);
		MemStrings[789] = new _stStringValue("[FF7D42]", 34);

		// Slot 790 reads "바로가기 실패" (go-to failed) with 20. It is followed by nine empty slots with
		// 25, which carry the numbering up to 800 where the next block starts.
		MemStrings[790] = new _stStringValue("바로가기 실패", 20);
		MemStrings[791] = new _stStringValue("",25);
		MemStrings[792] = new _stStringValue("",25);
		MemStrings[793] = new _stStringValue("",25);
		MemStrings[794] = new _stStringValue("",25);
		MemStrings[795] = new _stStringValue("",25);
		MemStrings[796] = new _stStringValue("",25);
		MemStrings[797] = new _stStringValue("",25);
		MemStrings[798] = new _stStringValue("",25);
		MemStrings[799] = new _stStringValue("",25);

		// Slots 800 to 815 are stage result popups: three area names, item and material
		// acquisition titles, and "을(를) 획득하였습니다.". Then come extra gold, gem and honor titles,
		// each followed by its unit word, and lobby, retry and next-dungeon buttons.
		MemStrings[800] = new _stStringValue("모험지역", 32);
		MemStrings[801] = new _stStringValue("운명의 탑", 32);
		MemStrings[802] = new _stStringValue("요일 던전", 32);
		MemStrings[803] = new _stStringValue("아이템 획득", 36);
		MemStrings[804] = new _stStringValue("을(를) 획득하였습니다.", 32);
		MemStrings[805] = new _stStringValue("재료 획득", 36);
		MemStrings[806] = new _stStringValue("추가 획득 골드", 36);
		MemStrings[807] = new _stStringValue("골드", 32);
		MemStrings[808] = new _stStringValue("", 30);
		MemStrings[809] = new _stStringValue("보석 획득", 36);
		MemStrings[810] = new _stStringValue("보석", 32);
		MemStrings[811] = new _stStringValue("명예 획득", 36);
		MemStrings[812] = new _stStringValue("명예", 32);
		MemStrings[813] = new _stStringValue("로비", 32);
		MemStrings[814] = new _stStringValue("다시하기", 32);
		MemStrings[815] = new _stStringValue("다음던전", 32);
		
		// Slots 816 to 832 are scripted dialogue. Three short entries (816, 819, 824) hold names,
		// and the rest hold lines, several split into two lines by "\n". All use 32, so only the
		// text tells a name entry from a line.
		MemStrings[816] = new _stStringValue("에레가", 32);
		MemStrings[817] = new _stStringValue("이 순간을 기다려왔다.\n나를 방해하려는 자는 모두 없애버린다.", 32);
		MemStrings[818] = new _stStringValue("모두 파괴해 버려라!", 32);

		MemStrings[819] = new _stStringValue("클라우드", 32);
		MemStrings[820] = new _stStringValue("침입자다! 모두 공격태세를 갖춰라!", 32);
		
		MemStrings[821] = new _stStringValue("너…너는? 에레가?\n니가 어떻게 이곳에 있는거야?", 32);
		MemStrings[822] = new _stStringValue("오랜만이군 클라우드 애송이 녀석... 나를 방해하지 마라", 32);

		MemStrings[823] = new _stStringValue("그만둬 에레가!", 32);
		MemStrings[824] = new _stStringValue("유빈", 32);
		MemStrings[825] = new _stStringValue("에레가는 지금 제정신이 아니야!\n마을 사람들이 위험해 지금은 그를 막는게 우선이라고!", 32);
		MemStrings[826] = new _stStringValue("겨우 이정도였나 클라우드...", 32);
		MemStrings[827] = new _stStringValue("이자식!!", 32);
		MemStrings[828] = new _stStringValue("만만하게 볼 상대가 아니야\n전력을 다해서 에레가를 막아야겠어", 32);
		MemStrings[829] = new _stStringValue("정신차려 유빈!\n그만둬 에레가! 도대체 왜그러는거야?", 32);
		MemStrings[830] = new _stStringValue("으하하하... 난 니놈이 알던 약해빠진 내가 아니다.", 32);
		MemStrings[831] = new _stStringValue("열매로 인해 새로운 힘을 알게됐고, 나는 다시 태어났다.", 32);
		MemStrings[832] = new _stStringValue("어리석은 친구여... 이걸로 끝이다!", 32);
		// Slot 833 follows the shape of slot 700: it begins with "골드", then a tag, then the
		// sentence, here "를 추가 획득하였습니다." (additionally obtained), with no trailing newline.
		MemStrings[833] = new _stStringValue("골드[FFF5E6]를 추가 획득하였습니다.", 32);

		// Slots 834 to 862 are error and notice dialogs laid out as a title with 36 followed by
		// messages and buttons with 30. They cover dungeon entry errors, battle not possible, the
		// enhance limit with the literal max level 40, placement errors, entry with no hero
		// placed, a nickname limit of eight characters, the hell-dungeon open notice and friend
		// errors. Slots 848 and 853 hold the same message.
		MemStrings[834] = new _stStringValue("던전 입장 오류", 36);
		MemStrings[835] = new _stStringValue("이미 클리어한 던전입니다.", 30);
		MemStrings[836] = new _stStringValue("확 인", 30);
		MemStrings[837] = new _stStringValue("이전 던전을 클리어해야 합니다.", 30);

		MemStrings[838] = new _stStringValue("전투 불가", 36);
		MemStrings[839] = new _stStringValue("[FFF5E6]상대가 전투중입니다.", 30);
		MemStrings[840] = new _stStringValue("[FFF5E6]장착된 용병이 없습니다.\n용병을 배치후 시작해주세요.", 30);
		MemStrings[841] = new _stStringValue("[FFF5E6]아레나 대기 시간이\n아직 남아있습니다.", 30);
		MemStrings[842] = new _stStringValue("취 소", 30);

		MemStrings[843] = new _stStringValue("강화 불가", 36);
		MemStrings[844] = new _stStringValue("진형의 최대 래벨은 40 입니다", 30);

		MemStrings[845] = new _stStringValue("진형 배치 오류", 36);
		MemStrings[846] = new _stStringValue("배치할 수 없는 용병 입니다", 30);

		MemStrings[847] = new _stStringValue("입장 불가", 36);
		MemStrings[848] = new _stStringValue("[FFF5E6]진형에 배치된 영웅이 없을 경우\n[CB2F18]입장이 불가능 [FFF5E6]합니다.", 30);

		MemStrings[849] = new _stStringValue("배치할 수 없는 자리 입니다.", 30);
		MemStrings[850] = new _stStringValue("닉네임 생성 오류", 36);
		MemStrings[851] = new _stStringValue("8글자 이하의 닉네임을 입력해 주세요", 30);

		MemStrings[852] = new _stStringValue("[FFF5E6]이전 난이도를 모두 클리어하고 도전하세요.", 30);
		MemStrings[853] = new _stStringValue("[FFF5E6]진형에 배치된 영웅이 없을 경우\n[CB2F18]입장이 불가능 [FFF5E6]합니다.", 30);

		MemStrings[854] = new _stStringValue("알 림", 36);
		MemStrings[855] = new _stStringValue("[FF7D42] 헬던전이 열렸습니다. \n [FFF5E6]헬던전으로 이동하시겠습니까?", 30);
		MemStrings[856] = new _stStringValue("진 행", 30);

		MemStrings[857] = new _stStringValue("[FFF5E6]이전 던전을 완료해야 입장할 수 있습니다.", 30);

		MemStrings[858] = new _stStringValue("[FFF5E6]친구 목록이 가득 차\n수락을 할 수 없는 상태입니다.", 30);
		MemStrings[859] = new _stStringValue("[FFF5E6]친구 삭제는 하루에 최대 10명까지 가능합니다.", 30);
		MemStrings[860] = new _stStringValue("[FFF5E6]자신은 검색할수 없습니다.", 30);
		MemStrings[861] = new _stStringValue("[FFF5E6]이미 친구로 등록한 유저입니다.", 30);
		MemStrings[862] = new _stStringValue("[FFF5E6]친구수락 대기중인 유저입니다.", 30);

		MemStrings[863] = new _stStringValue("스킬 초기화", 36);
		// Slots 864 and 865 split the skill-reset cost prompt. Slot 864 ends with "캐럿 " and 865
		// begins with "개", so joining 864, "50" and 865 would read "...[FF7D42]캐럿 50개[FFF5E6] 가
		// 필요합니다...". The amount itself is held by no slot in this table.
		MemStrings[864] = new _stStringValue("[FFF5E6]스킬 초기화에는 [FF7D42]캐럿 ",30);
		MemStrings[865] = new _stStringValue("개[FFF5E6] 가 필요합니다.\n 초기화 하시겠습니까?",30);
		MemStrings[866] = new _stStringValue("초기화", 30);

		MemStrings[867] = new _stStringValue("스킬 오류", 36);
		MemStrings[868] = new _stStringValue("스킬포인트가 부족합니다.", 30);
		MemStrings[869] = new _stStringValue("글로벌 스킬을 모두 선택해 주세요.", 30);

		MemStrings[870] = new _stStringValue("장착 불가", 36);
		MemStrings[871] = new _stStringValue("[FFF5E6]해당 동료의 지속 스킬과 동일한 효과의 스킬 북은\n[CB2F18]동시에 착용 할 수 [FFF5E6]없습니다.", 30);

		// Slots 872 to 874 are the equipment sale prompt: a title, a bare tag at 873, and 874
		// beginning with a space before "골드에" (for gold) and a second tag. The leading space is
		// part of 874's value.
		MemStrings[872] = new _stStringValue("장비 판매", 36);
		MemStrings[873] = new _stStringValue("[FFDCA5]", 30);
		MemStrings[874] = new _stStringValue(" 골드에[F5693F] 판매하시겠습니까?", 30);

		// Slots 875 to 892 are companion and item notices: leader checks, and a sale confirmation
		// split at 879 and 880 around an amount. Then come cannot-add, feature-in-preparation,
		// slot expansion, the equip replacement warning, the unequip cost of 5 carats written into
		// the text, no empty slot, the enhance limit, a promote result with a bare tag at 890, and
		// mercenary slot expansion.
		MemStrings[875] = new _stStringValue("[FFF5E6]현재 리더 동료입니다.", 30);
		MemStrings[876] = new _stStringValue("[FFF5E6]선택된 동료를 리더로 설정하시겠습니까?", 30);
		MemStrings[877] = new _stStringValue("[FFF5E6]리더로 설정된 동료는 판매할 수 없습니다.", 30);

		MemStrings[878] = new _stStringValue("판매 가능", 36);
		MemStrings[879] = new _stStringValue("선택된 동료를 판매하여 ", 30);
		MemStrings[880] = new _stStringValue("골드를 획득합니다. \n 판매하시겠습니까?", 30);

		MemStrings[881] = new _stStringValue("더이상 추가 할 수 없습니다.", 30);
		MemStrings[882] = new _stStringValue("준비중인 기능입니다.", 30);

		MemStrings[883] = new _stStringValue("아이템슬롯을 확장하시겠습니까?", 30);
		MemStrings[884] = new _stStringValue(" 장착하시면 기존 장비가 사라집니다. \n 장착 하시겠습니까? ", 30);
		MemStrings[885] = new _stStringValue(" 장비 해제 시[4FB5E9] 5캐럿[FFCE81]이 소모됩니다. \n 해제하시겠습니까?  ", 30);
		MemStrings[886] = new _stStringValue("해 제", 30);
		MemStrings[887] = new _stStringValue(" 빈슬롯이 없어 해제할 수 없습니다. \n빈슬롯을 확보한 후 다시 시도해 주세요.", 30);

		MemStrings[888] = new _stStringValue("더이상 강화할수 없습니다.", 30);

		MemStrings[889] = new _stStringValue("승급 결과", 36);
		MemStrings[890] = new _stStringValue("[FFDCA5]", 30);
		MemStrings[891] = new _stStringValue("아이템을 얻었습니다.", 30);

		MemStrings[892] = new _stStringValue(" 용병슬롯을 확장하시겠습니까? ", 30);

		// Slots 893 to 900 hold four locked-content notices in pairs. The first of each pair ends
		// with "플레이어 레벨" (player level) and the second begins "에 입장이 가능합니다". Pair k occupies
		// 893+2k and 894+2k for tower, fortress, arena and weekday dungeon. Slots 897 and 899
		// begin with a space before their tag; 893 and 895 do not.
		MemStrings[893] = new _stStringValue("[FFF5E6]운명의 탑 입장이 불가능합니다. \n [FF7D42]플레이어 레벨", 30);
		MemStrings[894] = new _stStringValue("[FFF5E6]에 입장이 가능합니다.\n\n[FF7D42]높이 오를 수록 최강 아이템들을 획득할 수 있는 탑", 30);

		MemStrings[895] = new _stStringValue("[FFF5E6]요새 입장이 불가능합니다. \n [FF7D42]플레이어 레벨", 30);
		MemStrings[896] = new _stStringValue("[FFF5E6]에 입장이 가능합니다.\n\n[FF7D42]동료를 파견하여 골드를 벌고\n다른 유저의 골드를 약탈 할 수 있는 공성전", 30);

		MemStrings[897] = new _stStringValue(" [FFF5E6]아레나 입장이 불가능합니다. \n [FF7D42]플레이어 레벨", 30);
		MemStrings[898] = new _stStringValue("[FFF5E6]에 입장이 가능합니다.\n\n[FF7D42]유저와의 전투로 캐럿을 획득할 수 있는 곳", 30);

		MemStrings[899] = new _stStringValue(" [FFF5E6]요일던전 입장이 불가능합니다. \n [FF7D42]플레이어 레벨", 30);
		MemStrings[900] = new _stStringValue("[FFF5E6]에 입장이 가능합니다.\n\n[FF7D42]빠른 성장을 위한 보상을 획득할 수 있는 요일던전", 30);

		// Slots 901 to 913 are more entry and resource dialogs: in preparation, login error and
		// the ID prompt, and the siege lock split at 904 and 905. Then come carat, gold and
		// entry-key shortages, each a title and a message, the full-inventory message and a spaced
		// buy button.
		MemStrings[901] = new _stStringValue("[FFF5E6]준비중 입니다.", 30);

		MemStrings[902] = new _stStringValue("로그인 오류", 36);
		MemStrings[903] = new _stStringValue("ID를 입력해 주세요.", 30);

		MemStrings[904] = new _stStringValue(" [FFF5E6]공성전 잠금이 해제되지 않았습니다. \n공성전은 본성레벨", 30);
		MemStrings[905] = new _stStringValue("에 입장이 가능합니다. ", 25);

		MemStrings[906] = new _stStringValue("캐럿 부족", 36);
		MemStrings[907] = new _stStringValue(" [FFF5E6]캐럿이 부족합니다. \n캐럿 충전을 위해 이동하시겠습니까? ", 30);

		MemStrings[908] = new _stStringValue("골드 부족", 36);
		MemStrings[909] = new _stStringValue(" [FFF5E6]골드가 부족합니다. \n골드 충전을 위해 이동하시겠습니까? ", 30);

		MemStrings[910] = new _stStringValue("입장키 부족", 36);
		MemStrings[911] = new _stStringValue(" [FFF5E6]입장키가 부족합니다. \n열쇠를 구입하기 위해서 \n 상점으로 이동하시겠습니까.", 30);
		MemStrings[912] = new _stStringValue(" [FFF5E6]장비 인벤토리가 가득찼습니다. \n더 이상 장비를 얻을 수 없습니다. \n인벤토리로 이동하시겠습니까?", 30);
		MemStrings[913] = new _stStringValue("구 매", 36);

		// Slots 914 to 916 split a purchase confirmation into three tagged pieces. Slot 914 is a
		// bare tag, 915 is "(으)로 \n" followed by a tag, and 916 is "를(을) 구매 하시겠습니까?". Joined in
		// that order around a price and an item name, the item name would fall on the second line.
		MemStrings[914] = new _stStringValue("[FFF5E6]", 30);
		MemStrings[915] = new _stStringValue("[FFF5E6](으)로 \n [FF7D42]", 30);
		MemStrings[916] = new _stStringValue("[FFF5E6]를(을) 구매 하시겠습니까?", 30);

		// Slots 917 to 938 are purchase-complete, purchase-limit, and synthesis and enhance
		// errors. Slots 922 and 928 hold the same message, and 924 and 929 differ only by 924's
		// final period. They stay separate entries despite near-identical text.
		MemStrings[917] = new _stStringValue("구매 완료", 36);
		MemStrings[918] = new _stStringValue("[FFF5E6]구매를 완료 하셨습니다.", 30);

		MemStrings[919] = new _stStringValue("[FFF5E6]이미 구매 가능량이 초과된 상품입니다.", 30);

		MemStrings[920] = new _stStringValue("합성 오류", 36);
		MemStrings[921] = new _stStringValue("[FFF5E6]리더 동료는 합성 할 수 없습니다.", 30);
		MemStrings[922] = new _stStringValue("[FFF5E6]슬롯에 장착된 동료를 해제해주세요.", 30);
		MemStrings[923] = new _stStringValue("[FFF5E6]장착된 동료와 등급이 다릅니다.", 30);
		MemStrings[924] = new _stStringValue("[FFF5E6]수비에 배치된 동료는 재료로 사용할 수 없습니다.", 30);

		MemStrings[925] = new _stStringValue("강화 오류", 36);
		MemStrings[926] = new _stStringValue("[FFF5E6]재료 동료를 넣어 주세요.", 30);
		MemStrings[927] = new _stStringValue("[FFF5E6]리더 동료는 재료로 사용할 수 없습니다.", 30);
		MemStrings[928] = new _stStringValue("[FFF5E6]슬롯에 장착된 동료를 해제해주세요.", 30);
		MemStrings[929] = new _stStringValue("[FFF5E6]수비에 배치된 동료는 재료로 사용할 수 없습니다",30);
		MemStrings[930] = new _stStringValue("[FFF5E6]재료로 사용할 수 없는 용병입니다", 30);
		MemStrings[931] = new _stStringValue("[FFF5E6]재료 동료를 넣어 주세요", 30);
		MemStrings[932] = new _stStringValue("[FFF5E6]진화, 합성할 동료를 넣어주세요", 30);
		MemStrings[933] = new _stStringValue("[FFF5E6]최대 강화 수치인 동료는 강화할 수 없습니다", 30);
		MemStrings[934] = new _stStringValue("[FFF5E6]사용할 수 없는 용병 입니다", 30);
		MemStrings[935] = new _stStringValue("[FFF5E6]강화할 동료를 넣어 주세요", 30);
		MemStrings[936] = new _stStringValue("[FFF5E6]재료 용병을 넣어 주세요", 30);

		MemStrings[937] = new _stStringValue("합성 오류", 36);
		MemStrings[938] = new _stStringValue("[FFF5E6]장착된 재료 동료와 다른 동료입니다", 25);

		// Slots 939 to 961 continue the error dialogs. Slot 940 is empty before " 이상이 되어야...", and
		// 945 is empty before " 달성시 사용 가능합니다.". Then come the defense-formation requirement, wait
		// timeout, siege tries used up, no mercenary, no siege or defense weapon, choose a
		// crafting material, research lab level, daily tries used, wrong weekday and previous
		// difficulty.
		MemStrings[939] = new _stStringValue("입장 불가", 36);
		MemStrings[940] = new _stStringValue("", 30);
		MemStrings[941] = new _stStringValue(" 이상이 되어야\n공성전 입장을 할 수 있습니다.", 30);

		MemStrings[942] = new _stStringValue("검색 불가", 36);
		MemStrings[943] = new _stStringValue("[FFF5E6]방어진형 설정 후 \n공성전 참여를 할수 있습니다.", 30);

		MemStrings[944] = new _stStringValue("이용 불가", 36);
		MemStrings[945] = new _stStringValue("", 30);
		MemStrings[946] = new _stStringValue(" 달성시 사용 가능합니다.", 30);

		MemStrings[947] = new _stStringValue("대기시간 초과", 36);
		MemStrings[948] = new _stStringValue("[FFF5E6]공성 대기 시간이 초과되어\n공성 매칭화면으로 이동되었습니다.", 30);

		MemStrings[949] = new _stStringValue("[FFF5E6]공성전 남은 도전 횟수를 모두 사용하였습니다.", 30);
		MemStrings[950] = new _stStringValue("[FFF5E6]장착된 용병이 없습니다.\n용병을 배치후 입장해주세요.", 30);

		MemStrings[951] = new _stStringValue("편성 불가", 36);
		MemStrings[952] = new _stStringValue("[FFF5E6]장착된 공성무기가 없습니다.\n공성무기를 배치후 완료해주세요.", 30);
		MemStrings[953] = new _stStringValue("[FFF5E6]장착된 수성무기가 없습니다.\n수성무기를 배치후 완료해주세요.", 30);

		MemStrings[954] = new _stStringValue("제작 불가", 36);
		MemStrings[955] = new _stStringValue("[FFF5E6]재료가 될 장비를 선택해주세요.", 30);
		MemStrings[956] = new _stStringValue("[FFF5E6]재료가 될 스킬북을 선택해주세요.", 30);

		MemStrings[957] = new _stStringValue("승급 불가", 36);
		MemStrings[958] = new _stStringValue("[FFF5E6]연구소 레벨이 부족하여 더 이상\n승급할 수 없습니다.", 30);

		// Slots 959 and 960 break lines with "\r\n", a carriage return then a newline, where the
		// rest of the table uses "\n". Both are stored as written, so text split only on the
		// newline character keeps a carriage return at the end of the first line.
		MemStrings[959] = new _stStringValue("[FFF5E6]오늘 도전 기회를 모두 사용하였습니다.\r\n다음에 다시 도전해 주세요.", 30);
		MemStrings[960] = new _stStringValue("[FFF5E6]입장 가능한 요일이 아닙니다.\r\n다음에 다시 도전해 주세요.", 30);

		MemStrings[961] = new _stStringValue("[FFF5E6]이전 난이도를 클리어하면 입장할 수 있습니다.", 30);

		// Slots 962 to 980 are reward receipt lines for achievements and mail. Bare tags at 963
		// and 973 are followed by suffix lines that begin with a space, such as " 골드[FFF5E6]를
		// 받았습니다". The entry-key line is split at 967/968 and again at 975/976, and 980 ends in
		// "\n".
		MemStrings[962] = new _stStringValue("업적 보상", 36);
		MemStrings[963] = new _stStringValue("[FF7D42]", 30);
		MemStrings[964] = new _stStringValue(" 골드[FFF5E6]를 받았습니다", 30);
		MemStrings[965] = new _stStringValue(" 캐럿[FFF5E6]를 받았습니다", 30);
		MemStrings[966] = new _stStringValue(" 명예[FFF5E6]포인트를 받았습니다", 30);
		MemStrings[967] = new _stStringValue("[FFF5E6]입장키 [FF7D42]", 30);
		MemStrings[968] = new _stStringValue(" 개[FFF5E6]를 받았습니다", 30);

		// Slots 969 to 1000 are quit-game, mail, no-such-user, arena-time, account-creation and
		// warning dialogs. Reset costs of 5 and 10 carats are fixed in the text. Friend request,
		// reject, accept and delete prompts follow, with spaced buttons, and the cancel-work
		// notice that only half the resources are returned.
		MemStrings[969] = new _stStringValue("게임 종료", 36);
		MemStrings[970] = new _stStringValue("게임을 종료 하시겠습니까?", 30);
		MemStrings[971] = new _stStringValue("종 료", 30);

		MemStrings[972] = new _stStringValue("우편 받기", 36);
		MemStrings[973] = new _stStringValue("[FF7D42]", 30);
		MemStrings[974] = new _stStringValue(" 골드[FFF5E6]를 받았습니다", 30);
		MemStrings[975] = new _stStringValue("[FFF5E6]입장키 [FF7D42]", 30);
		MemStrings[976] = new _stStringValue(" 개[FFF5E6]를 받았습니다", 30);
		MemStrings[977] = new _stStringValue(" 캐럿[FFF5E6]을 받았습니다", 30);
		MemStrings[978] = new _stStringValue("[FFF5E6]명예[FF7D42]", 30);
		MemStrings[979] = new _stStringValue(" 포인트[FFF5E6]를 받았습니다", 30);
		MemStrings[980] = new _stStringValue("개를 받았습니다\n", 30);

		MemStrings[981] = new _stStringValue("[FFF5E6]존재하지 않는 유저입니다.",30);


		MemStrings[982] = new _stStringValue("전투 불가", 36);
		MemStrings[983] = new _stStringValue("[FFF5E6]아레나를 할 수 없는 시간입니다.", 30);

		MemStrings[984] = new _stStringValue("계정생성 오류",36);
		MemStrings[985] = new _stStringValue("기기의 연결상태를 확인해 주세요",30);

		MemStrings[986] = new _stStringValue("경 고", 36);
		MemStrings[987] = new _stStringValue("[FFF5E6]캐럿 5를 소모하여\n시간을 초기화 합니다.", 30);
		MemStrings[988] = new _stStringValue("[FFF5E6]캐럿 10를 소모하여\n도전 횟수을 초기화합니다.", 30);

		MemStrings[989] = new _stStringValue("[FFF5E6] 님에게\n친구 요청을 보내시겠습니까?", 30);

		MemStrings[990] = new _stStringValue("요 청", 30);

		MemStrings[991] = new _stStringValue("[FFF5E6]친구 [FF7D42]", 30);
		MemStrings[992] = new _stStringValue("[FFF5E6]\n요청을 거절 하시겠습니까?", 30);
		MemStrings[993] = new _stStringValue("거 절", 30);

		MemStrings[994] = new _stStringValue("[FFF5E6]님과\n친구를 맺으시겠습니까?", 30);

		MemStrings[995] = new _stStringValue("수 락", 30);

		MemStrings[996] = new _stStringValue("[FFF5E6]\n정말 삭제 하시겠습니까?.", 30);
		MemStrings[997] = new _stStringValue("삭 제", 30);

		MemStrings[998] = new _stStringValue("작업 취소", 36);
		MemStrings[999] = new _stStringValue("[FFF5E6]사용된 자원의 절반만 돌려받습니다.\n\n정말로 취소하시겠습니까?", 30);

		MemStrings[1000] = new _stStringValue("즉시 완료", 36);
		// Slot 1001 ends with "캐럿 " and slot 1003 begins with "개", while slot 1002 between them is
		// an unrelated siege-kit message. The two pieces of the instant-complete prompt are not
		// adjacent, so their indices must be used as they are, not as a consecutive pair.
		MemStrings[1001] = new _stStringValue("[FF7D42]캐럿 ", 30);
		MemStrings[1002] = new _stStringValue("[FFF5E6]공성키트 습득을 위해서\n공성전 준비로 이동하시겠습니까?", 30);

		MemStrings[1003] = new _stStringValue("개[FFF5E6]를 사용하여\n진행 중인 강화를 즉시완료 하시겠습니까?", 30);

		MemStrings[1004] = new _stStringValue("재료 부족", 36);
		MemStrings[1005] = new _stStringValue("[FFF5E6]공성 키트가 부족합니다.\n\n공성키트 습득을 위해서\n공성전 준비로 이동하시겠습니까?", 30);
		MemStrings[1006] = new _stStringValue("이 동", 30);

		MemStrings[1007] = new _stStringValue("동시 수행횟수 초과", 36);
		MemStrings[1008] = new _stStringValue("[FFF5E6]동시 수행 횟수를 초과하였습니다.", 30);
		MemStrings[1009] = new _stStringValue("", 30);
		MemStrings[1010] = new _stStringValue("보상 받기", 30);

		MemStrings[1011] = new _stStringValue("강화 한계치에 도달하였습니다.\n 더 이상 아이템을 추가할 수 없습니다", 30);
		MemStrings[1012] = new _stStringValue("", 30);

		MemStrings[1013] = new _stStringValue("중복 접속", 36);
		MemStrings[1014] = new _stStringValue("동일한 계정으로 로그인을 시도 하였습니다.", 30);
		MemStrings[1015] = new _stStringValue("종 료", 30);
		MemStrings[1016] = new _stStringValue("모험단", 30);

		// Slots 1017 to 1036 are craft success with tag/suffix pairs for rare (1018, 1019) and
		// common (1020, 1021), and gold obtained. Then come companion stat labels with 30, 24 and
		// 25, level, confirm, the login prompt, and the honor-gift notice that begins with a space
		// before its tag.
		MemStrings[1017] = new _stStringValue("제작 성공", 36);
		MemStrings[1018] = new _stStringValue("[4FB5E9]", 30);
		MemStrings[1019] = new _stStringValue("(희귀)", 30);
		MemStrings[1020] = new _stStringValue("[FFCE81]", 30);
		MemStrings[1021] = new _stStringValue("(일반)", 30);

		MemStrings[1022] = new _stStringValue("골드 획득", 36);
		MemStrings[1023] = new _stStringValue("골드[FFF5E6]를 획득하였습니다.", 32);

		MemStrings[1024] = new _stStringValue("생명력", 30);
		MemStrings[1025] = new _stStringValue("상태저항", 30);

		MemStrings[1026] = new _stStringValue("공격력", 24);
		MemStrings[1027] = new _stStringValue("방어력", 24);
		MemStrings[1028] = new _stStringValue("생명력", 24);
		MemStrings[1029] = new _stStringValue("상태저항", 24);
		MemStrings[1030] = new _stStringValue("사용스킬", 25);
		MemStrings[1031] = new _stStringValue("지속스킬", 25);

		MemStrings[1032] = new _stStringValue("레벨",30);
		MemStrings[1033] = new _stStringValue("확인",32);

		MemStrings[1034] = new _stStringValue("모험단", 32);

		MemStrings[1035] = new _stStringValue("로그인 버튼을 눌러주세요", 28);

		MemStrings[1036] = new _stStringValue(" [FFDCA5]님이 명예를 선물하셨습니다", 28);
        // Slots 1037 to 1048 are result banners with 75. Spaced success titles for enhance,
        // synthesize, evolve and transcend each sit at an even offset followed by an empty slot.
        // Then come "성공" with an empty slot, the spaced awaken banner and "성공". Several titles end
        // in a trailing space that is part of the value.
        MemStrings[1037] = new _stStringValue("강 화 성 공 ", 75);
        MemStrings[1038] = new _stStringValue("", 75);
        MemStrings[1039] = new _stStringValue("합 성 성 공 ", 75);
        MemStrings[1040] = new _stStringValue("", 75);
        MemStrings[1041] = new _stStringValue("진화 성공 ", 75);
        MemStrings[1042] = new _stStringValue("", 75);
        MemStrings[1043] = new _stStringValue("초월 성공 ", 75);
        MemStrings[1044] = new _stStringValue("", 75);
        MemStrings[1045] = new _stStringValue("성공", 75);
        MemStrings[1046] = new _stStringValue("", 75);
        MemStrings[1047] = new _stStringValue("각 성 성 공 ", 75);
        MemStrings[1048] = new _stStringValue("성공", 75);
	    // Slots 1049 to 1075 are the equipment-growth screens: tabs, and enhance, promote and
	    // material-combination panels with 25. The promote and combine descriptions state that a
	    // higher grade is obtained. Then come the result titles and the prompts asking to remove,
	    // select or insert items.
	    MemStrings[1049] = new _stStringValue("", 25);
		MemStrings[1050] = new _stStringValue("강화", 25);
		MemStrings[1051] = new _stStringValue("승급", 25);
		MemStrings[1052] = new _stStringValue("재료합성", 22);
		MemStrings[1053] = new _stStringValue("장비 성장", 25);
		MemStrings[1054] = new _stStringValue("장비 강화", 25);
		MemStrings[1055] = new _stStringValue("강화하기", 25);
		MemStrings[1056] = new _stStringValue("경험치", 25);
		MemStrings[1057] = new _stStringValue("강화수치", 25);
        MemStrings[1058] = new _stStringValue("공격력", 25);
        MemStrings[1059] = new _stStringValue("기본 공격력", 25);
		MemStrings[1060] = new _stStringValue("반격율", 25);
		MemStrings[1061] = new _stStringValue("승급 시 상위 등급의 장비 랜덤 획득", 25);
		MemStrings[1062] = new _stStringValue("장비 승급", 25);
		MemStrings[1063] = new _stStringValue("승급 결과", 25);
		MemStrings[1064] = new _stStringValue("아이템을 얻었습니다.", 25);
		MemStrings[1065] = new _stStringValue("재료 조합", 25);
		MemStrings[1066] = new _stStringValue("합성 시 상위 등급의 재료 획득", 25);
		MemStrings[1067] = new _stStringValue("조합하기", 25);
		MemStrings[1068] = new _stStringValue("조합 결과", 25);
		MemStrings[1069] = new _stStringValue("슬롯에 장착된 장비를 해제해주세요", 25);
		MemStrings[1070] = new _stStringValue("강화할 장비를 선택해주세요", 25);
		MemStrings[1071] = new _stStringValue("강화 재료를 선택해주세요", 25);
		MemStrings[1072] = new _stStringValue("승급할 장비를 넣어주세요", 25);
		MemStrings[1073] = new _stStringValue("승급 재료가 부족합니다", 25);
		MemStrings[1074] = new _stStringValue("합성할 재료를 넣어주세요", 25);
		MemStrings[1075] = new _stStringValue("합성 재료가 부족합니다", 25);
		// Slots 1076 to 1083 pair a star range with a use: ★1~2, ★3~4 and ★5 for equipment
		// promotion, then rare crafting, then the same three ranges for companion evolution, and
		// ★6 for awakening. The ranges are part of the text.
		MemStrings[1076] = new _stStringValue("★1~2 장비 승급 시 사용됩니다", 25);
		MemStrings[1077] = new _stStringValue("★3~4 장비 승급 시 사용됩니다", 25);
		MemStrings[1078] = new _stStringValue("★5 장비 승급 시 사용됩니다", 25);
		MemStrings[1079] = new _stStringValue("레어 장비 제작 시 사용됩니다", 25);
		MemStrings[1080] = new _stStringValue("★1~2 동료 진화 시 사용됩니다", 25);
		MemStrings[1081] = new _stStringValue("★3~4 동료 진화 시 사용됩니다", 25);
		MemStrings[1082] = new _stStringValue("★5 동료 진화 시 사용됩니다", 25);
		MemStrings[1083] = new _stStringValue("★6 동료 각성 시 사용됩니다", 25);
		// Slots 1084 to 1099 are combination and enhance refusals, then a second set of
		// equipment-growth titles and buttons. The titles at 1091 to 1099 carry 28 to 48, where
		// the earlier set at 1053 to 1068 uses 25.
		MemStrings[1084] = new _stStringValue("[FFF5E6]더이상 조합 불가능한 재료 입니다", 25);
		MemStrings[1085] = new _stStringValue("[FFF5E6]더이상 강화가 불가능한 아이템 입니다", 25);
		MemStrings[1086] = new _stStringValue("스킬북은 강화가 불가능 합니다", 25);
		MemStrings[1087] = new _stStringValue("장착된 장비는 재료로 사용 할 수 없습니다", 25);
		MemStrings[1088] = new _stStringValue("경험치가 가득차 더이상 재료를 넣을 수 없습니다", 25);
		MemStrings[1089] = new _stStringValue("승 급", 25);
		MemStrings[1090] = new _stStringValue("재료 조합", 25);
		MemStrings[1091] = new _stStringValue("장비 성장", 36);
		MemStrings[1092] = new _stStringValue("장비 강화", 34);
		MemStrings[1093] = new _stStringValue("강화하기", 48);
		MemStrings[1094] = new _stStringValue("승급 시 상위 등급의 장비 랜덤 획득", 28);
		MemStrings[1095] = new _stStringValue("장비 승급", 34);
		MemStrings[1096] = new _stStringValue("승급하기", 48);
		MemStrings[1097] = new _stStringValue("조합하기", 48);
		MemStrings[1098] = new _stStringValue("합성 시 상위 등급의 재료 획득", 28);
		MemStrings[1099] = new _stStringValue("재료 조합", 34);

		// Slots 1100 to 1240 mostly repeat one server-error message ending in "오류 코드 - " with a
		// trailing space. The exceptions are 1106 (duplicate nickname), 1163 (adventure party
		// full), 1167 (disconnect back to lobby, also ending "오류 코드 - ") and 1204 to 1213. Each
		// copy is its own slot, so changing the shared message means editing every copy.
		MemStrings[1100] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1101] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1102] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1103] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1104] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1105] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);

		MemStrings[1106] = new _stStringValue("중복되는 닉네임이 있습니다.\n다른 닉네임을 입력해 주세요." , 30);

		MemStrings[1107] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1108] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - " , 30);
		MemStrings[1109] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1110] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1111] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1112] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);

		MemStrings[1113] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1114] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1115] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1116] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1117] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1118] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1119] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1120] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1121] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1122] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1123] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1124] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1125] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1126] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1127] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1128] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1129] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1130] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1131] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1132] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1133] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1134] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1135] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1136] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1137] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1138] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1139] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1140] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1141] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1142] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1143] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1144] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1145] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1146] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1147] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1148] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1149] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1150] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1151] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1152] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1153] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1154] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1155] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1156] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1157] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1158] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1159] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1160] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1161] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1162] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		// Slot 1163 interrupts the repeated error messages with a specific notice about the
		// adventure party having no room. Slot 1167 keeps the error-code ending but drops the
		// support-center sentence. Not every slot in this range carries the generic message.
		MemStrings[1163] = new _stStringValue("[FFF5E6]모험단에 자리가 없습니다.\n자리를 확보하고 다시 시도해 주세요.", 30);
		MemStrings[1164] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1165] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1166] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1167] = new _stStringValue("[FFF5E6]서버와 연결이 끊어져 로비로 이동합니다. 오류 코드 - ", 30);
		MemStrings[1168] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1169] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1170] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1171] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1172] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1173] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1174] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1175] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1176] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1177] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1178] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1179] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1180] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1181] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1182] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1183] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1184] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1185] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1186] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1187] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1188] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1189] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1190] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1191] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1192] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1193] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1194] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1195] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1196] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1197] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1198] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1199] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1200] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1201] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1202] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1203] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		// Slots 1204 to 1213 are friend-request and friend-list results: already requested,
		// already a friend, own list full, other list full, not a friend, honor already sent,
		// daily delete limit, no self-request, no request record and search failed. Slot 1210
		// repeats slot 859 word for word with the same 30.
		MemStrings[1204] = new _stStringValue("[FFF5E6]이미 친구 신청을 한 유저입니다.", 30);
		MemStrings[1205] = new _stStringValue("[FFF5E6]이미 친구인 유저입니다.", 30);
		MemStrings[1206] = new _stStringValue("[FFF5E6]등록 가능한 친구수가 가득 찼습니다.", 30);
		MemStrings[1207] = new _stStringValue("[FFF5E6]신청한 유저의 친구수가 가득 찼습니다.", 30);
		MemStrings[1208] = new _stStringValue("[FFF5E6]친구가 아닌 유저입니다.", 30);
		MemStrings[1209] = new _stStringValue("[FFF5E6]이미 명예를 보낸 친구입니다.", 30);
		MemStrings[1210] = new _stStringValue("[FFF5E6]친구 삭제는 하루에 최대 10명까지 가능합니다.", 30);
		MemStrings[1211] = new _stStringValue("[FFF5E6]자기 자신에게는 친구요청을 할 수 없습니다.", 30);
		MemStrings[1212] = new _stStringValue("[FFF5E6]요청한 기록이 없는 유저입니다.", 30);
		MemStrings[1213] = new _stStringValue("[FFF5E6]친구 검색에 실패하였습니다.", 30);
		MemStrings[1214] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1215] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1216] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1217] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1218] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1219] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1220] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1221] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1222] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1223] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1224] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1225] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1226] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1227] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1228] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1229] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1230] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1231] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1232] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1233] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1234] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1235] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1236] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1237] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1238] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1239] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1240] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		// Slot 1241 closes the error block with a message that the opponent is in battle and
		// another was matched. Its "\n" splits the two sentences.
		MemStrings[1241] = new _stStringValue("상대가 전투중입니다.\n다른상대로 재매칭 되었습니다.", 30);

		// Slots 1242 to 1258 hold the premium purchase-order rule, the touch-to-continue hint, and
		// the nickname title, prompt and confirm. Then come a received-count line, two empties,
		// bare tags at 1250 and 1251, "(무허가)", the level bracket split into "(Lv." and ")" at 1253
		// and 1254, a companion tab, and three empties.
		MemStrings[1242] = new _stStringValue("[B2744C]앞 단계의 프리미엄 상품을 구매하시면 다음 상품을 구매할 수 있습니다.[FFF5E6](상품별 1회 구매가능)", 30);
		MemStrings[1243] = new _stStringValue("화면 터치 시 다음 설명으로 진행됩니다.", 30);
		MemStrings[1244] = new _stStringValue("닉네임 생성", 30);
		MemStrings[1245] = new _stStringValue("닉네임을 입력해 주세요.", 32);
		MemStrings[1246] = new _stStringValue("확인", 32);

		MemStrings[1247] = new _stStringValue(" 개[FFF5E6]를 받았습니다.\n", 30);
		MemStrings[1248] = new _stStringValue("",30);
		MemStrings[1249] = new _stStringValue("",30);
		MemStrings[1250] = new _stStringValue("[FCF3C7]", 25);
		MemStrings[1251] = new _stStringValue("[A0E33B]", 25);
		MemStrings[1252] = new _stStringValue("(무허가)",25);

		MemStrings[1253] = new _stStringValue("(Lv.",25);
		MemStrings[1254] = new _stStringValue(")",25);

		MemStrings[1255] = new _stStringValue("동 료",25);
		MemStrings[1256] = new _stStringValue("",25);
		MemStrings[1257] = new _stStringValue("",25);
		MemStrings[1258] = new _stStringValue("",25);
		
		// Slots 1259 to 1269 are harvest bonus notes in prefix/suffix pairs. Each prefix ends with
		// the tag [FFB563] and each suffix starts with "% ". For example, 1264, "20" and 1265
		// would read "[B2744C]VIP 보너스로 [FFB563]20% [B2744C]더 많은 골드를 획득합니다.". Slots 1259 and 1264
		// are identical prefixes, followed by honor at 1260 and gold at 1265.
		MemStrings[1259] = new _stStringValue("[B2744C]VIP 보너스로 [FFB563]", 30);
		MemStrings[1260] = new _stStringValue("% [B2744C]더 많은 명예를 획득합니다.", 30);
		MemStrings[1261] = new _stStringValue("골드 수확", 36);
		MemStrings[1262] = new _stStringValue("골드 보관량",26);
        MemStrings[1263] = new _stStringValue("[B2744C]골드 수확이 가능합니다.", 30);
        MemStrings[1264] = new _stStringValue("[B2744C]VIP 보너스로 [FFB563]", 30);
		MemStrings[1265] = new _stStringValue("% [B2744C]더 많은 골드를 획득합니다.", 30);
		MemStrings[1266] = new _stStringValue("[B2744C]공성전 버프로 [FFB563]", 30);
		MemStrings[1267] = new _stStringValue("% [B2744C]더 많은 골드를 획득합니다.", 30);
		MemStrings[1268] = new _stStringValue("[B2744C]공성전버프, VIP보너스로 [FFB563]", 30);
		MemStrings[1269] = new _stStringValue("% [B2744C]많은 골드를 획득합니다.", 30);
		// Slots 1270 to 1297 are chat and acquisition fragments: "를(을) 획득했습니다.", a lowercase-hex
		// tag followed by "님이 ", and channel notices. Source phrases ending in "으로" or "에서"
		// follow, then "1~500" and "채널만 입장 가능합니다.", tips prefixed "[팁]", an input hint, channel
		// names, and completion lines that begin with "단계" or "\n".
		MemStrings[1270] = new _stStringValue("를(을) 획득했습니다.", 26);
		MemStrings[1271] = new _stStringValue("[e1decf]님이 ", 26);
		MemStrings[1272] = new _stStringValue("[알림] 채널", 26);
		MemStrings[1273] = new _stStringValue("에 입장하셨습니다.", 26);
		MemStrings[1274] = new _stStringValue("아이템 소환 으로", 26);
		MemStrings[1275] = new _stStringValue("아이템 제작 으로", 26);
		MemStrings[1276] = new _stStringValue("승급 으로", 26);
		MemStrings[1277] = new _stStringValue("1~500", 26);
		MemStrings[1278] = new _stStringValue("채널만 입장 가능합니다.", 26);
		MemStrings[1279] = new _stStringValue("길드채널에 입장하셨습니다.", 26);
		MemStrings[1280] = new _stStringValue("동일한 채널입니다.", 26);
		MemStrings[1281] = new _stStringValue("합성 으로", 26);
		MemStrings[1282] = new _stStringValue("진화로", 26);
		MemStrings[1283] = new _stStringValue("일반 소환 에서", 26);
		MemStrings[1284] = new _stStringValue("고급 소환 에서", 26);
		MemStrings[1285] = new _stStringValue("행운의 상자 에서", 26);
		MemStrings[1286] = new _stStringValue("각성 으로", 26);
		MemStrings[1287] = new _stStringValue("[팁] 합성으로 높은 등급의 동료를 획득할 수 있습니다.", 26);
		MemStrings[1288] = new _stStringValue("[팁] 팁 테스트중입니다. 팁 테스트중입니다. 팁 테스트중입니다. 팁 테스트중입니다. 팁 테스트중입니다.", 26);
		MemStrings[1289] = new _stStringValue("[팁] 친구에게 명예 보내기는 매일 자정에 초기화 됩니다.", 26);
		MemStrings[1290] = new _stStringValue("[팁] 동일한 레벨의 스킬 북 3개를 합성하면 상위 레벨의 스킬 북 1개를 획득할 수 있습니다.", 26);
		MemStrings[1291] = new _stStringValue("[팁] 진화 재료를 이용하여 진화를 할 수 있습니다.", 26);
		MemStrings[1292] = new _stStringValue("터치하여 문자를 입력하세요.", 30);
		MemStrings[1293] = new _stStringValue("일반채널", 26);
		MemStrings[1294] = new _stStringValue("길드채널", 26);
		MemStrings[1295] = new _stStringValue("", 30);
		MemStrings[1296] = new _stStringValue("단계\n승급 완료", 30);
		MemStrings[1297] = new _stStringValue("\n강화 완료", 30);
		MemStrings[1298] = new _stStringValue("기본 모드", 28);
		MemStrings[1299] = new _stStringValue("스킬 모드", 28);
		MemStrings[1300] = new _stStringValue("일반 공격 모드", 28);

		// Slots 1301 to 1311 are the logout title, question and button, followed by eight
		// help-popup titles, all with 40. The word "로그아웃" appears at 25 with 34, at 1301 with 36
		// and at 1303 with 30, three distinct entries.
		MemStrings[1301] = new _stStringValue("로그아웃", 36);
		MemStrings[1302] = new _stStringValue("로그아웃 하시겠습니까?", 30);
		MemStrings[1303] = new _stStringValue("로그아웃", 30);

		MemStrings[1304] = new _stStringValue("채팅창 설명", 40);
		MemStrings[1305] = new _stStringValue("운명의 탑 설명", 40);
		MemStrings[1306] = new _stStringValue("글로벌 스킬 설명", 40);
		MemStrings[1307] = new _stStringValue("장비 성장 설명", 40);
		MemStrings[1308] = new _stStringValue("동료 성장 설명", 40);
		MemStrings[1309] = new _stStringValue("출석 이벤트 설명", 40);
		MemStrings[1310] = new _stStringValue("공성전 설명", 40);
		MemStrings[1311] = new _stStringValue("VIP 설명", 40);

		// Slots 1312 to 1329 describe weekday-dungeon rewards: reward names, two descriptions and
		// a gem luck note. Four gold ranges are written as "min~max 골드", from "500~2000" up to
		// "30000~50000". Four single-star reward names come next, then five empty slots.
		MemStrings[1312] = new _stStringValue("★1~4 힐디", 30);
		MemStrings[1313] = new _stStringValue("골드", 30);
		MemStrings[1314] = new _stStringValue("다우가프의 숲에 서식하는 돼지로\n동료 강화에 사용하면 좋은 효과를 볼 수 있다.", 30);
		MemStrings[1315] = new _stStringValue("몰리노 오아시스에서는 엄청난 량의 골드가\n나온다고 한다", 30);
		MemStrings[1316] = new _stStringValue("운이 좋으면 동료보석도 얻을 수 있어요.", 30);
		MemStrings[1317] = new _stStringValue("500~2000 골드", 30);
		MemStrings[1318] = new _stStringValue("3000~10000 골드", 30);
		MemStrings[1319] = new _stStringValue("15000~30000 골드", 30);
		MemStrings[1320] = new _stStringValue("30000~50000 골드", 30);
		MemStrings[1321] = new _stStringValue("★1 힐디", 30);
		MemStrings[1322] = new _stStringValue("★2 힐디", 30);
		MemStrings[1323] = new _stStringValue("★3 힐디", 30);
		MemStrings[1324] = new _stStringValue("★4 힐디", 30);
		MemStrings[1325] = new _stStringValue("", 30);
		MemStrings[1326] = new _stStringValue("", 30);
		MemStrings[1327] = new _stStringValue("", 30);
		MemStrings[1328] = new _stStringValue("", 30);
		MemStrings[1329] = new _stStringValue("", 30);

		// Slots 1330 to 1337 are the upper and lower skill-book slots, the choose-a-slot prompt,
		// the equip title, and the note that the extra slot opens on awakening. Then come notice
		// and cannot-equip titles, and the same-effect rule whose text carries its own tags.
		MemStrings[1330] = new _stStringValue("상단", 30);
		MemStrings[1331] = new _stStringValue("하단", 30);
		MemStrings[1332] = new _stStringValue("스킬 북을 장착할 슬롯을 선택해주세요", 30);
		MemStrings[1333] = new _stStringValue("스킬 북 장착", 30);
		MemStrings[1334] = new _stStringValue("추가 스킬 북 슬롯은 \n 동료 각성 시 해제됩니다", 30);

		MemStrings[1335] = new _stStringValue("알림",30);
		MemStrings[1336] = new _stStringValue("장착 불가",30);
		MemStrings[1337] = new _stStringValue("동일한 효과의 스킬 북은 \n [FF0000]동시에 착용 할 수 [FFFFFF]없습니다",30);


		// Slots 1338 to 1351 are enhance, entry not possible, a trial label, the account link
		// title and success message, and tutorial slot hints. Slots 1343 and 1351 repeat slot 99
		// with 34, and 1350 is empty.
		MemStrings[1338] = new _stStringValue("강 화", 30);
		MemStrings[1339] = new _stStringValue("입장 불가", 30);

		MemStrings[1340] = new _stStringValue("체험판", 30);
		MemStrings[1341] = new _stStringValue("계정 연동", 30);
		MemStrings[1342] = new _stStringValue("계정 연동에 성공했습니다", 30);
		MemStrings[1343] = new _stStringValue("[FF7D42]자동배치[FFF5E6]를 통해 신속하게 진형을 배치할 수 있습니다.", 34);
		MemStrings[1344] = new _stStringValue("[FF7D42]스킬북[FFF5E6]을 장착하는 슬롯입니다.", 34);
		MemStrings[1345] = new _stStringValue("[FF7D42]장비 재료[FFF5E6]를 장착하는 슬롯입니다.", 34);
		MemStrings[1346] = new _stStringValue("[FFF5E6]적을 공격할 때 필요한 [FF7D42]공격무기[FFF5E6]를 강화할 수 있습니다.", 34);
		MemStrings[1347] = new _stStringValue("[FFF5E6]적의 침략을 방어하기 위한 [FF7D42]수비무기[FFF5E6]를 강화할 수 있습니다.", 34);
		MemStrings[1348] = new _stStringValue("[FFF5E6]성벽 위에 올라갈 강력한 [FF7D42]수비 무기를 배치[FFF5E6]할 수 있습니다.", 34);
		MemStrings[1349] = new _stStringValue("[FF7D42]장착[FFF5E6] 버튼을 누르면 수비무기가 배치됩니다.", 34);
		MemStrings[1350] = new _stStringValue("",34);
		MemStrings[1351] = new _stStringValue("[FF7D42]자동배치[FFF5E6]를 통해 신속하게 진형을 배치할 수 있습니다.", 34);

		// Slots 1352 to 1355 are empty. Slots 1356 to 1366 are the siege-kit title and message,
		// followed by three lock notices, each split into a level prefix ending with a space
		// (1358, 1362, 1365) and a suffix starting with a particle (1359, 1363, 1366). The
		// weapon-lock titles are at 1360 and 1361 and the placement-lock title at 1364.
		MemStrings[1352] = new _stStringValue("",36);
		MemStrings[1353] = new _stStringValue("",30);
		MemStrings[1354] = new _stStringValue("",30);
		MemStrings[1355] = new _stStringValue("",30);
		MemStrings[1356] = new _stStringValue("공성 키트",36);
		MemStrings[1357] = new _stStringValue("[FFF5E6]공성키트는 공성전 승리 시 획득이 가능합니다.\n공성키트 습득을 위해서\n공성전 준비화면으로 이동하시겠습니까?",30);
		MemStrings[1358] = new _stStringValue("[FFF5E6]제작소 레벨 ",30);
		MemStrings[1359] = new _stStringValue("에 제작이 가능합니다.",30);
		MemStrings[1360] = new _stStringValue("수성무기 잠금",36);
		MemStrings[1361] = new _stStringValue("공성무기 잠금",36);
		MemStrings[1362] = new _stStringValue("[FFF5E6]연구소 레벨 ",30);
		MemStrings[1363] = new _stStringValue("에 사용이 가능합니다.",30);
		MemStrings[1364] = new _stStringValue("배치 잠금",36);
		MemStrings[1365] = new _stStringValue("[FFF5E6]본성 레벨 ",30);
		MemStrings[1366] = new _stStringValue("을 달성하면\n동료를 추가 배치할 수 있습니다.",30);

		// Slot 1367 is a drag-to-see-more hint. Slots 1368 to 1371 are four material descriptions
		// with 18, each split into two lines by "\n".
		MemStrings[1367] = new _stStringValue("[FF7D42]드래그 [FFF5E6]하시면 나머지 물품을 확인하실 수 있습니다.",30);

		MemStrings[1368] = new _stStringValue("[FFF5E6]동료 진화에 사용되는 재료입니다.\n진화할 동료가 있는지 확인해보세요.",18);
		MemStrings[1369] = new _stStringValue("[FFF5E6]동료 강화 시 많은 경험치를 주는 강화 재료입니다.\n동료를 강화시켜보세요.",18);
		MemStrings[1370] = new _stStringValue("[FFF5E6]강화 경험치가 높은 장비입니다.\n장비를 강화해보세요.",18);
		MemStrings[1371] = new _stStringValue("[FFF5E6]장비 진화에 사용되는 재료입니다.\n승급할 장비가 있는지 확인해보세요.",18);

		MemStrings[1372] = new _stStringValue("반격!!",30);
		MemStrings[1373] = new _stStringValue("화면을 터치하세요",30);

		MemStrings[1374] = new _stStringValue("(공격형)",30);
		MemStrings[1375] = new _stStringValue("(방어형)",30);
		MemStrings[1376] = new _stStringValue("(균형형)",30);
		MemStrings[1377] = new _stStringValue("(지원형)",30);

		MemStrings[1378] = new _stStringValue("헬던전이 열리지 않은 상태입니다.\n나중에 시도해 주세요.",30);
		
		MemStrings[1379] = new _stStringValue("[FF7D42]",30);
		MemStrings[1380] = new _stStringValue(" 골드[FFF5E6]를 받았습니다.\n",30);
		MemStrings[1381] = new _stStringValue(" 캐럿[FFF5E6]을 받았습니다.\n",30);
		MemStrings[1382] = new _stStringValue(" 명예포인트[FFF5E6]를 받았습니다.\n",30);
		MemStrings[1383] = new _stStringValue("열쇠 ",30);
		MemStrings[1384] = new _stStringValue(" 개[FFF5E6]를 받았습니다.\n",30);

		MemStrings[1385] = new _stStringValue("플레이어",30);
		MemStrings[1386] = new _stStringValue("확 인",30);
		MemStrings[1387] = new _stStringValue("총피해량",30);
		MemStrings[1388] = new _stStringValue("전투시간",30);
		MemStrings[1389] = new _stStringValue("획득한 총 골드",30);
		MemStrings[1390] = new _stStringValue("획득한 총 명예",30);
		MemStrings[1391] = new _stStringValue("획득한 재료",30);
		MemStrings[1392] = new _stStringValue("m",30);
		MemStrings[1393] = new _stStringValue("s",30);

		MemStrings[1394] = new _stStringValue("전투시간",30);
		MemStrings[1395] = new _stStringValue("이전 최고랭킹",30);
		MemStrings[1396] = new _stStringValue("최고랭킹 달성",30);
		MemStrings[1397] = new _stStringValue("획득보상",30);
		MemStrings[1398] = new _stStringValue("나가기",30);
		MemStrings[1399] = new _stStringValue("m",30);
		MemStrings[1400] = new _stStringValue("s",30);
		MemStrings[1401] = new _stStringValue("나가기",30);
		MemStrings[1402] = new _stStringValue("현재 랭킹",30);

		// Slots 1403 to 1420 are the hell-dungeon title and a siege-buff streak bracket split into
		// "공성전 버프 (" and "연승)", followed by an empty slot and a "% " suffix. Then come VIP and
		// grade, win and loss twice, lobby, friend's party, markers that start with "▲\n", reward
		// done, "개 " with a trailing space, and the inappropriate-nickname notice.
		MemStrings[1403] = new _stStringValue("헬던전",36);
		MemStrings[1404] = new _stStringValue("공성전 버프 (",30);
		MemStrings[1405] = new _stStringValue("연승)",30);
		MemStrings[1406] = new _stStringValue("",30);
		MemStrings[1407] = new _stStringValue("% [FFD2AF]증가합니다.",30);
		MemStrings[1408] = new _stStringValue("VIP",30);
		MemStrings[1409] = new _stStringValue("등급",30);

		MemStrings[1410] = new _stStringValue("승리",30);
		MemStrings[1411] = new _stStringValue("패배",30);
		MemStrings[1412] = new _stStringValue("승리",30);
		MemStrings[1413] = new _stStringValue("패배",30);

		MemStrings[1414] = new _stStringValue("로비가기",30);
		MemStrings[1415] = new _stStringValue("친구 모험단",30);

		MemStrings[1416] = new _stStringValue("▲\n제작가능",30);
		MemStrings[1417] = new _stStringValue("▲\n승급가능",30);

		MemStrings[1418] = new _stStringValue("보상 완료",30);
		MemStrings[1419] = new _stStringValue("개 ",30);

		MemStrings[1420] = new _stStringValue("욕설, 금칙어 등 부적절한 단어가 포함된\n닉네임은 사용하실 수 없습니다.",30);
		
		
		// Slots 1421 to 1437 return to the generic server-error message, interrupted by 1434
		// (account exists, logging out to the login page) and 1435 (no special characters in
		// nicknames).
		MemStrings[1421] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1422] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1423] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1424] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1425] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1426] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1427] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1428] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1429] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1430] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1431] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1432] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1433] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);

		MemStrings[1434] = new _stStringValue("계정에 아이디가 존재합니다.\n로그아웃하여 로그인 페이지로 이동합니다.", 30);
		MemStrings[1435] = new _stStringValue("닉네임에는 특수문자를 사용할 수 없습니다.", 30);
		MemStrings[1436] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);
		MemStrings[1437] = new _stStringValue("[FFF5E6]서버 데이터에 오류가 발생하였습니다. \n고객센터에 문의바랍니다.\n오류 코드 - ", 30);

		// Slot 1438 is a title entry, and 1439 is a push text saying the keys are full. Slots 1440
		// to 1443 are empty with 30, which keeps the notice dialogs starting at 1444.
		MemStrings[1438] = new _stStringValue("루나전기", 30);
		MemStrings[1439] = new _stStringValue("열쇠가 가득 찼어요! 지금 접속하셔서 모험을 떠나보세요~", 30);
		MemStrings[1440] = new _stStringValue("", 30);
		MemStrings[1441] = new _stStringValue("", 30);
		MemStrings[1442] = new _stStringValue("", 30);
		MemStrings[1443] = new _stStringValue("", 30);

		// Slots 1444 to 1452 are startup dialogs. Two notice titles, the update-required message,
		// the network-off message and confirm carry 22. The maintenance title and message and the
		// version-check line carry 30, and 1452 is count reset.
		MemStrings[1444] = new _stStringValue("알림", 22);
		MemStrings[1445] = new _stStringValue("보다 안정적인 서비스 이용을 위해\n최신버전으로 업데이트가 필요합니다.", 22);
		MemStrings[1446] = new _stStringValue("알림", 22);
		MemStrings[1447] = new _stStringValue("네트워크 연결이 활성화 되어있지 않습니다.\n네트워크 연결을 확인해주세요.", 22);
		MemStrings[1448] = new _stStringValue("확인", 22);
		MemStrings[1449] = new _stStringValue("알림", 30);
		MemStrings[1450] = new _stStringValue("서버점검 진행 중입니다. 자세한 내용은 공식카페를 참고해주세요.", 30);
		MemStrings[1451] = new _stStringValue("버전을 확인 중입니다.", 30);
		MemStrings[1452] = new _stStringValue("횟수초기화", 28);

		// Slots 1453 to 1459 are untagged skill-book and item errors: not enough books, mismatched
		// book levels, book already equipped, same family, item already deleted, item not found,
		// and item not found in the database.
		MemStrings[1453] = new _stStringValue("합성에 필요한 스킬북이 모자릅니다",30);
		MemStrings[1454] = new _stStringValue("합성에 쓰이는 스킬북의 래벨이 다릅니다",30);
		MemStrings[1455] = new _stStringValue("장착중인 스킬북 입니다",30);
		MemStrings[1456] = new _stStringValue("같은계통의 스킬은 장착할 수 없습니다",30);
		MemStrings[1457] = new _stStringValue("이미 삭제된 아이탬 입니다",30);
		MemStrings[1458] = new _stStringValue("아이탬을 찾을 수 없습니다",30);
		MemStrings[1459] = new _stStringValue("해당 아이탬을 DB에서 찾을 수 없습니다",30);

		// Slots 1460 to 1465 are maintenance shutdown, language setting given twice with the same
		// 30, and the disconnect-to-lobby message with confirm.
		MemStrings[1460] = new _stStringValue("점검",30);
		MemStrings[1461] = new _stStringValue("서버점검으로 게임이 종료됩니다.",30);

		MemStrings[1462] = new _stStringValue("언어 설정", 30);
		MemStrings[1463] = new _stStringValue("언어 설정",30);

		MemStrings[1464] = new _stStringValue("서버 연결이 끊겼습니다. 로비 화면으로 돌아 갑니다.",30);
		MemStrings[1465] = new _stStringValue("확인", 30);

		// Slots 1466 to 1485 cover skill-book crafting, the effect note, and a purchase confirm
		// starting "캐럿(으)로". Then come the shop refresh explanation, random pick, draw again, two
		// timers, free, the one-of-three note, a help title, and premium and payment results.
		MemStrings[1466] = new _stStringValue("스킬북 제작",30);
		MemStrings[1467] = new _stStringValue("스킬북 제작 시 상위 등급의 \n 동일한 타입 스킬북 1개를 랜덤으로 획득합니다.",30);
		MemStrings[1468] = new _stStringValue("제작하기",48);

		MemStrings[1469] = new _stStringValue("효과가 전투 중 동료에게 적용 됩니다",30);

		MemStrings[1470] = new _stStringValue("캐럿(으)로\n물품을 구매하시겠습니까?",30);

		MemStrings[1471] = new _stStringValue("물품의 품목이 모두 변경되며\n획득까지 남은 시간이 초기화 됩니다.",30);
		MemStrings[1472] = new _stStringValue("구매하기", 30);
		MemStrings[1473] = new _stStringValue("랜덤 획득",30);
		MemStrings[1474] = new _stStringValue("한번 더 뽑기", 30);

		MemStrings[1475] = new _stStringValue("획득까지 남은 시간",30);
		MemStrings[1476] = new _stStringValue("목록 갱신까지 남은 시간",30);
		MemStrings[1477] = new _stStringValue("무료", 30);

		MemStrings[1478] = new _stStringValue("3개의 품목 중 1개를 랜덤으로 획득할 수 있습니다.",30);
		MemStrings[1479] = new _stStringValue("판터의 전당 설명",30);

		MemStrings[1480] = new _stStringValue("[FFF5E6]준비된 프리미엄 상품을 모두 구매하셨습니다.\n업데이트를 기대해주세요.", 30);

		MemStrings[1481] = new _stStringValue("결제실패", 30);
		MemStrings[1482] = new _stStringValue("[FFF5E6]결제 시도 중 오류가 발생하였습니다.\n지속적인 오류 발생 시 고객센터로 문의해주세요.", 30);
		MemStrings[1483] = new _stStringValue("구매완료", 30);
		MemStrings[1484] = new _stStringValue("[FFF5E6]결제가 정상적으로 완료되었습니다.\n구매한 상품은 우편함에서 확인해주세요.", 30);
		MemStrings[1485] = new _stStringValue("[FFF5E6]마지막 프리미엄 상품을 구매하였습니다. 업데이트를 기대해주세요.", 30);


		// Slots 1486 to 1492 are a hall title, the English "Premium", and star-collection reward
		// list titles for dungeon, arena and siege. Notes follow that the arena and siege missions
		// reset every Sunday at midnight.
		MemStrings[1486] = new _stStringValue("판터의 전당",36);
		MemStrings[1487] = new _stStringValue("Premium",30);

		MemStrings[1488] = new _stStringValue("던전 별 수집 보상 목록", 32);
		MemStrings[1489] = new _stStringValue("아레나 별 수집 보상 목록", 32);
		MemStrings[1490] = new _stStringValue("공성전 별 수집 보상 목록", 32);
		MemStrings[1491] = new _stStringValue("아레나 별 수집 미션은 매주 일요일 자정에 초기화됩니다.", 22);
		MemStrings[1492] = new _stStringValue("공성전 별 수집 미션은 매주 일요일 자정에 초기화됩니다.", 22);
		
		// Slots 1493 to 1502 cover siege-weapon growth: titles, weapon kinds, grade after
		// promotion and max reached. Slot 1499 contains a literal "n" standing where a level
		// number goes. Not-maxed and already-top notices and a help title complete the group.
		MemStrings[1493] = new _stStringValue("공성무기 성장", 34);
		MemStrings[1494] = new _stStringValue("공성무기 승급", 30);
		MemStrings[1495] = new _stStringValue("공격 무기", 28);
		MemStrings[1496] = new _stStringValue("수비 무기", 28);
		MemStrings[1497] = new _stStringValue("승급 후 등급", 24);
		MemStrings[1498] = new _stStringValue("강화 최대치에 도달했습니다.", 30);
		MemStrings[1499] = new _stStringValue("플레이어 레벨 n에 이용이 가능합니다.", 30);
		MemStrings[1500] = new _stStringValue("최대 강화 상태가 아닌 공성무기입니다.", 30);
		MemStrings[1501] = new _stStringValue("이미 최고 등급의 공성무기입니다.", 30);
		MemStrings[1502] = new _stStringValue("공성무기 성장 설명", 30);

		// Slots 1503 to 1533 are fortress dispatch: my fortress info, gate HP and defense, and no
		// companion dispatched. Then come dispatch choices of 2, 5 and 10 hours as fixed text, and
		// tax labels. Siege info includes "n승 n패" with literal "n" characters, followed by the
		// cancel warning and the completion notices.
		MemStrings[1503] = new _stStringValue("요새", 30);
		MemStrings[1504] = new _stStringValue("나의 요새 정보", 38);
		MemStrings[1505] = new _stStringValue("성문 체력", 24);
		MemStrings[1506] = new _stStringValue("성문 방어력", 24);
		MemStrings[1507] = new _stStringValue("파견된 동료가 없습니다.", 32);
		MemStrings[1508] = new _stStringValue("동료 파견", 44);
		MemStrings[1509] = new _stStringValue("파견 시간 선택", 36);
		MemStrings[1510] = new _stStringValue("2시간 파견", 34);
		MemStrings[1511] = new _stStringValue("5시간 파견", 34);
		MemStrings[1512] = new _stStringValue("10시간 파견", 34);
		MemStrings[1513] = new _stStringValue("동료를 파견하면 요새에서 세금을 걷을 수 있습니다.", 24);
		MemStrings[1514] = new _stStringValue("파견 동료", 30);
		MemStrings[1515] = new _stStringValue("파견 시작", 30);
		MemStrings[1516] = new _stStringValue("파견된 동료", 30);
		MemStrings[1517] = new _stStringValue("누적 세금", 24);
		MemStrings[1518] = new _stStringValue("분당 징수 금액", 24);
		MemStrings[1519] = new _stStringValue("징수까지 남은 시간", 24);
		MemStrings[1520] = new _stStringValue("파견 취소", 36);

		MemStrings[1521] = new _stStringValue("공성전 정보", 38);
		MemStrings[1522] = new _stStringValue("공성전 남은 도전 횟수", 28);
		MemStrings[1523] = new _stStringValue("전적", 28);
		MemStrings[1524] = new _stStringValue("징수 세금", 28);
		MemStrings[1525] = new _stStringValue("n승 n패", 28);
		MemStrings[1526] = new _stStringValue("% 증가", 28);
		MemStrings[1527] = new _stStringValue("공성전 상대", 36);
		MemStrings[1528] = new _stStringValue("다시 찾기", 28);

		MemStrings[1529] = new _stStringValue("[FFF5E6]파견 취소 시 요새에 쌓인 세금은 사라지게 되며,\n재 파견까지의 대기시간이 적용됩니다.", 30);
		MemStrings[1530] = new _stStringValue("파견 대기시간", 26);
		MemStrings[1531] = new _stStringValue("파견이 완료되어 초기화면으로 이동됩니다.", 30);
		MemStrings[1532] = new _stStringValue("파견 완료!", 60);
		MemStrings[1533] = new _stStringValue("획득!", 44);
		
		// Slot 1534 prompts a refresh costing 50 carats, a figure written into the text. Slots
		// 1535 to 1542 are eight loading tips, each beginning "Tip - ".
		MemStrings[1534] = new _stStringValue("[FF7D42]50 캐럿[FFF5E6](으)로\n새로고침 하시겠습니까?\n품목이 모두 변경되며\n획득까지 남은 시간이 초기화 됩니다.", 30);
		MemStrings[1535] = new _stStringValue("Tip - 동료보석은 보스던전과 헬던전에서 더 높은 확률로 획득할 수 있습니다.", 30);
		MemStrings[1536] = new _stStringValue("Tip - 공성전에서 방어 또는 공격에 성공하면 요새의 골드 생산량이 대폭 상승합니다.", 30);
		MemStrings[1537] = new _stStringValue("Tip - 동료에게 스킬북을 장착하면 패시브 스킬이 추가되어 동료의 전투 능력이 향상됩니다.", 30);
		MemStrings[1538] = new _stStringValue("Tip - 공성무기를 강화하면 요새 방어 뿐만 아니라 공격 시에도 큰 전력이 됩니다.", 30);
		MemStrings[1539] = new _stStringValue("Tip - 아레나에서 높은 순위를 유지하면 매일 캐럿을 획득할 수 있습니다.", 30);
		MemStrings[1540] = new _stStringValue("Tip - 도감 동료를 모으면 상급 동료인 스페셜 모험가를 보상으로 얻을 수 있습니다.", 30);
		MemStrings[1541] = new _stStringValue("Tip - 던전, 아레나, 요새 전투 시 단계별로 별을 모아 유용하고 강력한 보상을 얻을 수 있습니다.", 30);
		MemStrings[1542] = new _stStringValue("Tip - 운명의 탑의 더 높은 곳을 올라갈 때마다 큰 보상을 획득할 수 있습니다.", 30);

		// Slots 1543 to 1578 begin with win and loss units, where "승 " has a trailing space.
		// Fortress and siege labels repeat with new values, and the weapon enhance and promote
		// panels use 24 for stats and 48 for buttons. In the lock notices, 1571 and 1572 again
		// split "player level" and "available at".
		MemStrings[1543] = new _stStringValue("승 ", 28);
		MemStrings[1544] = new _stStringValue("패", 28);
		MemStrings[1545] = new _stStringValue("성문 체력", 32);
		MemStrings[1546] = new _stStringValue("성문 방어력", 32);
		MemStrings[1547] = new _stStringValue("파견 취소", 28);
		MemStrings[1548] = new _stStringValue("진형변경", 28);
		MemStrings[1549] = new _stStringValue("상대 찾기", 34);
		MemStrings[1550] = new _stStringValue("공성전 상대", 36);
		MemStrings[1551] = new _stStringValue("약탈 가능 골드", 32);
		MemStrings[1552] = new _stStringValue("침략하기", 28);
		MemStrings[1553] = new _stStringValue("공격 무기 강화", 34);
		MemStrings[1554] = new _stStringValue("수비 무기 강화", 34);
		MemStrings[1555] = new _stStringValue("강화 수치", 24);
		MemStrings[1556] = new _stStringValue("공격력", 24);
		MemStrings[1557] = new _stStringValue("방어력", 24);
		MemStrings[1558] = new _stStringValue("내구도", 24);
		MemStrings[1559] = new _stStringValue("강화하기", 48);
		MemStrings[1560] = new _stStringValue("공격 무기 승급", 34);
		MemStrings[1561] = new _stStringValue("수비 무기 승급", 34);
		MemStrings[1562] = new _stStringValue("공격력", 24);
		MemStrings[1563] = new _stStringValue("방어력", 24);
		MemStrings[1564] = new _stStringValue("내구도", 24);
		MemStrings[1565] = new _stStringValue("승급하기", 48);
		MemStrings[1566] = new _stStringValue("보상받기", 28);

		MemStrings[1567] = new _stStringValue("강 화", 36);
		MemStrings[1568] = new _stStringValue("승 급", 36);
		MemStrings[1569] = new _stStringValue("승급 불가", 30);
		MemStrings[1570] = new _stStringValue("이용 불가", 30);
		MemStrings[1571] = new _stStringValue("플레이어 레벨", 30);
		MemStrings[1572] = new _stStringValue("에 이용이 가능합니다", 30);
		MemStrings[1573] = new _stStringValue("강화 오류", 30);
		MemStrings[1574] = new _stStringValue("재료 부족", 30);
		MemStrings[1575] = new _stStringValue("최대 강화 수치입니다", 30);
		MemStrings[1576] = new _stStringValue("재료가 부족합니다", 30);
		MemStrings[1577] = new _stStringValue("공성 무기", 30);
		MemStrings[1578] = new _stStringValue("알림", 30);

		// Slots 1579 to 1581 ask the player to leave a store rating, promising 20 carats as fixed
		// text, with later and yes buttons.
		MemStrings[1579] = new _stStringValue("[FFF5E6]신나는 모험을 즐기고 계신가요?\n소중한 의견 남겨주시면\n[FF7D42]20 캐럿[FFF5E6]을 선물로 드려요\n평점을 남기러 가시겠습니까?", 30);
		MemStrings[1580] = new _stStringValue("다음에", 30);
		MemStrings[1581] = new _stStringValue("예", 30);
		 
		// Slots 1582 to 1592 are more tips and two push messages. Slots 1584, 1586 and 1587 start
		// with runs of spaces and have spaces after "\n", so their layout comes from those
		// characters. Slots 1584 to 1587 carry 38, 1588 carries 40, and 1589 and 1590 carry 30.
		MemStrings[1582] = new _stStringValue("Tip - 높은 등급의 무기와 방어구를 착용하거나 강화하여 더 강한 동료를 만들 수 있습니다.", 30);
		MemStrings[1583] = new _stStringValue("Tip - 골드로 공격/방어/균형의 진형을 강화하여 목적에 따라 파티의 능력치 향상시킬 수 있습니다.", 30);
		MemStrings[1584] = new _stStringValue("    [F0DABA]요일던전 보상인 [FB8856]힐디[F0DABA]를 강화 재료로 쓰면\n            한 번에 [FB8856]많은 경험치[F0DABA]를 얻어 강화 골드를 아낄 수 있습니다.", 38);
		MemStrings[1585] = new _stStringValue("[FB8856]공성전[F0DABA]에서 방어 또는 공격에 [FB8856]성공[F0DABA]하면\n[FB8856]요새[F0DABA]에서 더 많은 [FB8856]골드[F0DABA]를 징수할 수 있습니다.", 38);
        MemStrings[1586] = new _stStringValue("                      [F0DABA]던전에서 [FB8856]동료보석[F0DABA]을 획득하면\n                                 등급에 맞춰 [FB8856]동료를 진화[F0DABA]시킬 수 있습니다.", 38);
        MemStrings[1587] = new _stStringValue("     [F0DABA]같은 등급의 30레벨 이상 동료를 [FB8856]합성[F0DABA]하면\n              동급의 다른 [FB8856]동료를 획득[F0DABA]할 수 있습니다.", 38);
		MemStrings[1588] = new _stStringValue("[F0DABA]공성전 보상인 [FB8856]공성키트[FB8856]로\n공성무기를 [FB8856]승급[FB8856]시켜 더 튼튼한 요새를 만들 수 있습니다.", 40);
		MemStrings[1589] = new _stStringValue("[FB8856]스킬북 합성[F0DABA]으로 더 높은 등급의 스킬북을 사용할 수 있습니다.", 30);
		MemStrings[1590] = new _stStringValue("[FB8856]동료 각성[F0DABA]을 통해 두 개의 스킬북을 장착하면 훨씬 강력한 힘을 얻을 수 있습니다.", 30);
		MemStrings[1591] = new _stStringValue("무료로 아이템을 획득할 수 있는 기회! 지금 접속하셔서 판터의 전당을 방문해주세요!",30);
		MemStrings[1592] = new _stStringValue("파견이 완료되었습니다! 지금 바로 접속하셔서 요새에 쌓인 골드를 수확해주세요~", 30);

		// Slots 1593 to 1611 hold dispatch start, reward, the mail notice, the wait notice, and
		// weapon hints including the "+5" promote requirement in text. They also hold a hall entry
		// lock pair at 1601/1602 shaped like 893 to 900, a collected marker, four push toggle
		// labels, no skill book, the cannot-sell notice and two graphics tips.
		MemStrings[1593] = new _stStringValue("파견 시작", 48);
		MemStrings[1594] = new _stStringValue("보상", 36);
		MemStrings[1595] = new _stStringValue("[FFF5E6]획득한 보상은 우편함으로 이동됩니다", 30);
		MemStrings[1596] = new _stStringValue("[FFF5E6]대기시간이 완료될 때까지\n파견을 할 수 없습니다.", 30);

		MemStrings[1597] = new _stStringValue("[FF7D42]공성무기[FFF5E6]를 선택하면 강화 정보를 확인할 수 있습니다.", 30);
		MemStrings[1598] = new _stStringValue("[FF7D42]+5강화 상태[FFF5E6]의 공성무기만 승급이 가능합니다.", 30);
		MemStrings[1599] = new _stStringValue("[FFF5E6] 승급에 필요한 [FF7D42]공성 키트[FFF5E6]가 들어가는 슬롯입니다.", 30);
		MemStrings[1600] = new _stStringValue("승급할 공성 무기를 선택해주세요", 30);

		MemStrings[1601] = new _stStringValue("[FFF5E6]판터의 전당입장이 불가능합니다. \n [FF7D42]플레이어 레벨", 30);
		MemStrings[1602] = new _stStringValue("[FFF5E6]에 입장이 가능합니다. \n\n[FF7D42]동료, 장비, 스킬북을 무료로 획득할 수 있는 장소", 30);
	
		MemStrings[1603] = new _stStringValue("[7FBF55]수령완료", 30);
		MemStrings[1604] = new _stStringValue("이벤트 푸시", 30);
		MemStrings[1605] = new _stStringValue("열쇠 푸시", 30);
		MemStrings[1606] = new _stStringValue("요새 푸시", 30);
		MemStrings[1607] = new _stStringValue("판터의 전당 푸시", 30);
		MemStrings[1608] = new _stStringValue("[FFF5E6]보유중인 스킬북이 없습니다.", 30);
		MemStrings[1609] = new _stStringValue("[FFF5E6]파견된 동료와 아레나 수비배치된 동료는\n판매할 수 없습니다.", 30);

		MemStrings[1610] = new _stStringValue("Tip - 환경설정에서 그래픽 퀄리티를 조절하여 플레이 해보세요.", 30);
		MemStrings[1611] = new _stStringValue("Tip - 게임 기본 그래픽 퀄리티는 기기 사양에 맞춰 자동 조절됩니다.", 30);


	    MemStrings[1612] = new _stStringValue("동료 수집 보상 목록", 30);

		// Slots 1613, 1614 and 1629 contain the literal token "<d>", and 1659 contains "XX%". This
		// method stores them unchanged, so any value meant to appear there has to be substituted
		// by whatever reads the entry. Slots 1613 and 1614 are identical.
		MemStrings[1613] = new _stStringValue("남은 일수  :  <d>일", 30);
		MemStrings[1614] = new _stStringValue("남은 일수  :  <d>일", 30);

		MemStrings[1615] = new _stStringValue("이미 월정액 상품을 구매하셨습니다.", 30);
		MemStrings[1616] = new _stStringValue("월정액 상품", 30);

		// Slot 1617 is a spaced promote-success banner with 75, matching the result banners at
		// 1037 to 1048 though stored far from them. Slots 1618 to 1627 (24) and 1633 to 1637 (30)
		// are inventory filter tabs: all, weapon, armor, accessory, skill book, then the five book
		// categories.
		MemStrings[1617] = new _stStringValue("승 급 성 공",75);
		
		MemStrings[1618] = new _stStringValue("전체",24);
		MemStrings[1619] = new _stStringValue("무기",24);
		MemStrings[1620] = new _stStringValue("방어구",24);
		MemStrings[1621] = new _stStringValue("장신구",24);
		MemStrings[1622] = new _stStringValue("스킬북",24);
		MemStrings[1623] = new _stStringValue("공격",24);
		MemStrings[1624] = new _stStringValue("방어",24);
		MemStrings[1625] = new _stStringValue("회복",24);
		MemStrings[1626] = new _stStringValue("저항",24);
		MemStrings[1627] = new _stStringValue("저주",24);

		MemStrings[1628] = new _stStringValue("구매 후 7일이 경과하였거나 사용했을 경우 청약철회가 불가능한 상품입니다.", 21);

		MemStrings[1629] = new _stStringValue("남은 시간  :  <d>", 30);

		MemStrings[1630] = new _stStringValue("해당 상품은 이후 구매가 불가능한 상품입니다.\n정말 닫으시겠습니까?",30);
		MemStrings[1631] = new _stStringValue("패키지 상품 ",30);
		MemStrings[1632] = new _stStringValue("LV",30);

		MemStrings[1633] = new _stStringValue("전체",30);
		MemStrings[1634] = new _stStringValue("무기",30);
		MemStrings[1635] = new _stStringValue("방어구",30);
		MemStrings[1636] = new _stStringValue("장신구",30);
		MemStrings[1637] = new _stStringValue("스킬북",30);

		// Slots 1638 to 1661 are key and connection reward popups with their daily midnight reset
		// notes, claim and done buttons, and reward tab labels. Then come an auto-repeat tip,
		// effect ON/OFF, confirm, purchase limits including a one-month limit in the text, instant
		// gain and a tagged free draw.
		MemStrings[1638] = new _stStringValue("열쇠 가져 가세요~!", 36);
		MemStrings[1639] = new _stStringValue("모험을 위해 필요한 열쇠를 드려요.\n매일 자정에 초기화가 되니 참고하세요.",30);
		MemStrings[1640] = new _stStringValue("열쇠 받고 모험을 떠나보세요.", 32);

		MemStrings[1641] = new _stStringValue("획득완료",30);
		MemStrings[1642] = new _stStringValue("보상받기", 26);
		MemStrings[1643] = new _stStringValue("[FF7D42]입장키[FFF5E6]",34);
		MemStrings[1644] = new _stStringValue("개",34);

		MemStrings[1645] = new _stStringValue("접속 보상 드리고 있어요.", 36);
		MemStrings[1646] = new _stStringValue("루나전기에 접속을 하고 계시면 아이템을 획득할 수 있어요.\n매일 자정에 초기화가 되니 참고하세요.",30);
		MemStrings[1647] = new _stStringValue("누적 접속 시간", 32);
		MemStrings[1648] = new _stStringValue("보상받기", 26);
		MemStrings[1649] = new _stStringValue("획득완료",30);
		MemStrings[1650] = new _stStringValue("접속 보상",22);
		MemStrings[1651] = new _stStringValue("열쇠 보상",22);

		MemStrings[1652] = new _stStringValue("Tip - 던전에서 자동 반복전투 기능을 사용하여 편하게 사냥하세요.",24);
		MemStrings[1653] = new _stStringValue("",24);

		MemStrings[1654] = new _stStringValue("연출 : ON",34);
		MemStrings[1655] = new _stStringValue("연출 : OFF",34);

		MemStrings[1656] = new _stStringValue("확인",28);

		MemStrings[1657] = new _stStringValue("계정당 1회만 구매 가능합니다.", 30);
		MemStrings[1658] = new _stStringValue("가격별 한 가지 상품만 구매 가능하며, 한 번 구입하면 1달이 지나기 전까지 다른 상품으로 재구매가 불가능합니다.", 30);
		MemStrings[1659] = new _stStringValue("XX%할인", 30);
		MemStrings[1660] = new _stStringValue("즉시 획득", 30);
		MemStrings[1661] = new _stStringValue("[B5FF62]무료 뽑기", 38);

		// Slot 1662 is a three-line story summary. Slots 1663 to 1667 are single characters whose
		// second values climb by 30 per slot: 70, 100, 130, 160, 190. So 1663+k carries 70+30k,
		// and the text changes only at "악" and "!".
		MemStrings[1662] = new _stStringValue("금단의 과실을 손에 넣고도 만족하지 못한 에레가…\n성배를 찾아 헤맨 끝에 자신의 고향인 셀라 마을에 다다르게 된다.\n마을을 침략하여 성배를 얻은 에레가를 막을 방법은 없을 것인가.",36);
		
		MemStrings[1663] = new _stStringValue("아",70);
		MemStrings[1664] = new _stStringValue("아",100);
		MemStrings[1665] = new _stStringValue("아",130);
		MemStrings[1666] = new _stStringValue("악",160);
		MemStrings[1667] = new _stStringValue("!",190);
		// Slots 1668 to 1690 cover auto-repeat battle, daily reset and start battle, and the rule
		// that auto-repeat needs easy 1-5 cleared. Then come a place name with 65, siege-weapon
		// stats, and tries used. Per-difficulty prefixes at 1678 to 1680 end with a tag after
		// "\n", paired with the suffix at 1681. The group closes with the download warning, frame
		// label, update notice, 2-10 requirement, guild and growth shortcuts.
		MemStrings[1668] = new _stStringValue("자동반복전투",20);
		MemStrings[1669] = new _stStringValue("일일 초기화", 30);
		MemStrings[1670] = new _stStringValue("전투시작", 38);

		MemStrings[1671] = new _stStringValue("[FFF5E6]자동반복전투 기능은 쉬움 1-5 던전을\n클리어하면 사용 가능합니다.", 30);

		MemStrings[1672] = new _stStringValue("셀라 마을", 65);

		MemStrings[1673] = new _stStringValue("공격력", 31);
		MemStrings[1674] = new _stStringValue("방어력", 31);
		MemStrings[1675] = new _stStringValue("내구도", 31);
		MemStrings[1676] = new _stStringValue("등급", 24);

		MemStrings[1677] = new _stStringValue("[FFF5E6]금일 도전횟수를 모두 사용하였습니다.", 30);
		MemStrings[1678] = new _stStringValue("[FFF5E6]쉬움 난이도의\n[FF7D42]",30);
		MemStrings[1679] = new _stStringValue("[FFF5E6]보통 난이도의\n[FF7D42]", 30);
		MemStrings[1680] = new _stStringValue("[FFF5E6]어려움 난이도의\n[FF7D42]", 30);
		MemStrings[1681] = new _stStringValue("[FFF5E6]클리어 시 입장 가능합니다.", 30);

		MemStrings[1682] = new _stStringValue("[FFF5E6]게임에 필요한 데이터가 다운로드 됩니다.\n데이터 사용 요금이 발생할 수 있으니,\nWIFI 연결 상태를 확인해주세요.", 30);
		MemStrings[1683] = new _stStringValue("프레임", 30);

		MemStrings[1684] = new _stStringValue("[FFF5E6]업데이트 준비중 입니다.", 30);
		MemStrings[1685] = new _stStringValue("[FFF5E6]던전 2-10스테이지를\n클리어 하면 입장할 수 있습니다.", 30);
		MemStrings[1686] = new _stStringValue("길드", 36);
		MemStrings[1687] = new _stStringValue("바로가기", 28);
		MemStrings[1688] = new _stStringValue("랜덤 레벨업", 26);
		MemStrings[1689] = new _stStringValue("강화", 26);
		MemStrings[1690] = new _stStringValue("진화&각성", 26);

		// Slots 1691 to 1704 are a touch prompt, growth guidance with the level-30 requirement in
		// text, the transcend label and the level cap. Then come the random level-up popup costing
		// 10 carats as fixed text, cancel, reward done, the "(리더)" marker, and the hell-dungeon
		// reset prompt.
		MemStrings[1691] = new _stStringValue("화면을 터치해 주세요.", 32);

		MemStrings[1692] = new _stStringValue("30레벨을 달성하여 진화를 시도해 주세요.", 30);
		MemStrings[1693] = new _stStringValue("같은 동료를 모아 초월을 시도해 주세요.", 30);
		MemStrings[1694] = new _stStringValue("더 이상 성장할 수 없는 동료입니다.", 30);
		MemStrings[1695] = new _stStringValue("초월", 26);

		MemStrings[1696] = new _stStringValue("제한레벨에 도달하였습니다.", 30);

		MemStrings[1697] = new _stStringValue("랜덤 레벨업",36);
		MemStrings[1698] = new _stStringValue("[FF7D42]캐럿 10개[FFF5E6]를 소모하여\n동료의 레벨을 램덤으로 올릴 수 있습니다.\n랜덤 레벨업을 하시겠습니까?",30);
		MemStrings[1699] = new _stStringValue("랜덤 레벨업",32);
		MemStrings[1700] = new _stStringValue("취소",30);
		MemStrings[1701] = new _stStringValue("보상완료",28);
		MemStrings[1702] = new _stStringValue("(리더)",32);

		MemStrings[1703] = new _stStringValue("헬던전 초기화", 28);
		MemStrings[1704] = new _stStringValue("캐럿(으)로\n헬던전을 초기화 하시겠습니까?", 30);
		// Slots 1705 to 1720 are sixteen short stat labels with 22. Their resistances run bleed,
		// blind, frost, burn, silence, bind, stun, poison, fear, so bleed comes first, whereas at
		// 131 to 139 blind leads and bleed is sixth. Slot 1721, a detail title with 32, is the
		// highest index this method writes.
		MemStrings[1705] = new _stStringValue("공격력",22);
		MemStrings[1706] = new _stStringValue("방어력",22);
		MemStrings[1707] = new _stStringValue("체력",22);
		MemStrings[1708] = new _stStringValue("치명확률",22);
		MemStrings[1709] = new _stStringValue("회피",22);
		MemStrings[1710] = new _stStringValue("명중",22);
		MemStrings[1711] = new _stStringValue("반격",22);
		MemStrings[1712] = new _stStringValue("출혈저항",22);
		MemStrings[1713] = new _stStringValue("실명저항",22);
		MemStrings[1714] = new _stStringValue("동상저항",22);
		MemStrings[1715] = new _stStringValue("화상저항",22);
		MemStrings[1716] = new _stStringValue("침묵저항",22);
		MemStrings[1717] = new _stStringValue("속박저항",22);
		MemStrings[1718] = new _stStringValue("기절저항",22);
		MemStrings[1719] = new _stStringValue("중독저항",22);
		MemStrings[1720] = new _stStringValue("공포저항",22);
		MemStrings[1721] = new _stStringValue("상세정보",32);
	}
}
