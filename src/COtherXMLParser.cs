/*
 * Loads game data tables from binary streams into in-memory dictionaries and lists, and answers
 * lookups against them. Every Load method takes a BinaryReader and starts by reading a version int
 * and a record count, then reads that many records field by field in a fixed order, usually after
 * clearing its target collection; localized text is stored as ten per-language strings, often
 * interleaved with other per-language fields in the stream. Several loaders also fill other
 * singletons (DungeonDataMgr, CStringManager, CTownUnitManager, AchievementMgr, the sound
 * manager), and many close the reader when they finish while others leave it open for the caller.
 * Getters read the filled collections, some selecting text by CStringManager.MemStringType, and
 * mostly return null, 0, -1 or an empty value on a miss, though a few index directly and throw on
 * a missing key. Because the class is a CSingleton, all callers share these tables, and a getter
 * sees whatever the latest run of its loader left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using UnityEngine;
using Common;

/// <summary>
/// 데이터 파서
/// </summary>
public class COtherXMLParser : CSingleton<COtherXMLParser>
{
	#region ▤ 링크용 Ac파서 데이터라구~
	private static Dictionary<string, int>		acs;
	#endregion

	#region ▤ 스킬정보를 저장할 맴버

	#region ★ 던전
	/// <summary>
	/// Filled only by LoadDungeonBaseData, which clears it and keys records by DungeonID with Add,
	/// so two records with the same ID in one file throw instead of overwriting.
	/// </summary>
	public		Dictionary<uint, DungeonBase>			MemDungeonBaseData			= new Dictionary<uint, DungeonBase>();			// 던전 기본 정보
	public		Dictionary<uint, DungeonInfo>			MemDungeonInfoData			= new Dictionary<uint, DungeonInfo>();			// 던전 클리어 정보
	public		Dictionary<uint, WorldData>				MemWorldData				= new Dictionary<uint, WorldData>();			// 월드 정보
	public		Dictionary<uint, PartMapData>			MemPartMapData				= new Dictionary<uint, PartMapData>();			// 파트별 맵 정보
	/// <summary>
	/// Each map id holds its rows in file order; GetDungeonWaveCount reads the wave of the last
	/// row, and LoadServerDungeonData never creates a list for a map id below 10.
	/// </summary>
	public		Dictionary<uint, List<ServerDungeonData>>	MemServerDungeonData	= new Dictionary<uint, List<ServerDungeonData>>();	// 서버와 약속된 던전 데이터

	/// <summary>
	/// Filled by LoadHellPartMapData through the indexer, so a repeated PartMapID keeps the last
	/// record read.
	/// </summary>
	public		Dictionary<uint, PartMapData>			MemHellPartMapData			= new Dictionary<uint, PartMapData>();			// 헬 파트별 맵 정보

	/// <summary>
	/// Keyed by the reward Index; LoadDungeonItemRewardInfo assigns through the indexer, so later
	/// duplicates replace earlier ones.
	/// </summary>
	public		Dictionary<int, CDungeonItemRewardInfo>	MemDungeonItemRewardInfo	= new Dictionary<int, CDungeonItemRewardInfo>();// 던전 보상 아아템 정보

	// Key는 순서로 0 은 Join 의 연출
	// 1 은 보스가 뜰때의 연출이다
	public		Dictionary<uint, List<CDungeonDialogue> >[]		MemDungeonDialogueData	= new Dictionary<uint, List<CDungeonDialogue> >[2];

	#endregion

	#region ★ 일반 데이터 분석
	/// <summary>
	/// Keyed by server error code; LoadServerErrorData uses Add, so a code that appears twice in
	/// the file throws.
	/// </summary>
	public		Dictionary<int, CErrorCodeStringData>	MemServerErrorData = new Dictionary<int, CErrorCodeStringData>();

	public		Dictionary<int, COther_GuildLevel>			MemGuildLevelData			= new Dictionary<int, COther_GuildLevel>();			// 기본 정보
	public		List<COther_GuildAddAttedanceReward>		MemGuildAttendData			= new List<COther_GuildAddAttedanceReward>();		// 출석 추가 경험치
	public		Dictionary<int, COther_GuildAddGallon>		MemGuildBonusGallonData		= new Dictionary<int, COther_GuildAddGallon>();		// 갤런에서 추가되는 부스탄 경험치 수치 
	public		Dictionary<int, COther_GuildImage>			MemGuildBullingData			= new Dictionary<int, COther_GuildImage>();			// 길드 건물 내용
	/// <summary>
	/// Kept as a list in file order; GetGuildMarketData and GetGuildMarketNextInfo scan it
	/// linearly, so the first row with a given ShopIndex is the one found.
	/// </summary>
	public		List<COther_GuildMarket>					MemGuildMarketData			= new List<COther_GuildMarket>();					// 부스탄 상점 내용
	public		List<COther_GuildSkillLevel>				MemGuildSkillData			= new List<COther_GuildSkillLevel>();				// 길드 스킬 내용
	public		Dictionary<int, COther_GuildAgitUpgrade>	MemGuildUpgradeData			= new Dictionary<int, COther_GuildAgitUpgrade>();	// 강화 내용 
	public		Dictionary<int, COther_PuzzleReward>		MemGuildPuzzleData			= new Dictionary<int, COther_PuzzleReward>();		// 퍼즐 보상 내용
	public		Dictionary<int, COther_GuildMaxMember>		MemGuildMaxMemberData		= new Dictionary<int, COther_GuildMaxMember>();		//최대 인원 수
	#endregion

	#region ★ 아이템 정보
	/// <summary>
	/// Raw item rows keyed by ItemID; LoadItemData never clears it, so a second load overwrites
	/// matching IDs and keeps every other row.
	/// </summary>
	private	  Dictionary<uint, CItemData>					MemItemDictionary			= new Dictionary<uint, CItemData>();
	/// <summary>
	/// Typed item objects rebuilt from MemItemDictionary at the end of every LoadItemData call;
	/// GetBaseItem and GetTypeItemList read from here, not from the raw rows.
	/// </summary>
	private	  Dictionary<uint, CBaseItem>					MemBaseItemDictionary		= new Dictionary<uint, CBaseItem>();
	/// <summary>
	/// Two-level map from option id to stat to option row; LoadItemOpData keeps the first row seen
	/// for each pair and does not clear between loads.
	/// </summary>
	private   Dictionary<uint, Dictionary<Common.eItemStat, CItemOpData>>	MemItemOptionDictionary	= new Dictionary<uint, Dictionary<Common.eItemStat, CItemOpData>>();
	/// <summary>
	/// One make recipe per rare item type; LoadItemMakeData clears it and uses Add, so a repeated
	/// make type in the file throws.
	/// </summary>
	private   Dictionary<Common.eRareItemType, CItemMakeData>			MemItemMakeDictionary		= new Dictionary<Common.eRareItemType, CItemMakeData>();
	#endregion

	#region ★ PasSkill_Data 저장 맴버
	public	Dictionary<uint, CPasSkillData>		MemPasSkillData		= new Dictionary<uint, CPasSkillData>();
	/// <summary>
	/// A list rather than a dictionary, so repeated buff codes are all kept and GetBuffBaseData
	/// returns the first one in file order.
	/// </summary>
	public	List<CBuffBase>						MemBuffBaseData		= new List<CBuffBase>(); 
	#endregion

	#region ★ ActSkill_Data 저장 맴버
	/// <summary>
	/// Keyed by Code with indexer assignment in LoadActSkillData, so the last record for a code
	/// wins.
	/// </summary>
	public	Dictionary<uint, CActSkillData>		MemActSkillData		= new Dictionary<uint, CActSkillData>();
	#endregion

	#region ★ AcRank 저장 맴버
	/// <summary>
	/// Unkeyed list; GetAcRankData finds a row by the pair of SkillIndex and MercenaryRank with a
	/// linear scan.
	/// </summary>
	public	List<CAcRank>						MemAcRankData		= new List<CAcRank>();
	#endregion

	#region ★ 용병 데이터를 저장할 맴버...!
    /// <summary>
    /// Looked up by code or board number with FirstOrDefault, so when codes repeat the first row in
    /// file order is returned.
    /// </summary>
    public List<MercenaryBase>							MemMerCenaryBaseData				= new List<MercenaryBase>();						// 용병 기본 정보
    public List<MercenaryBonusStatus>					MemMerCenaryBonusStatusData			= new List<MercenaryBonusStatus>();					// 용병 보너스 정보
    public List<MercenaryEnchantCost>					MemMerCenaryEnchantCostData			= new List<MercenaryEnchantCost>();					// 용병 강화 가격 정보
    public List<MercenaryEvolutionCost>					MemMerCenaryEvolutionCostData		= new List<MercenaryEvolutionCost>();				// 용병 랭크업 가격 정보
	/// <summary>
	/// Rows of level, per-level exp and cumulative exp; the exp getters scan it, and
	/// GetNowLvMercenaryData_TotalExp derives a level from the cumulative column.
	/// </summary>
	public List<MercenaryExp>							MemMerCenaryExpData					= new List<MercenaryExp>();							// 용병 경험치 획득량 정보
	/// <summary>
	/// GetFormationBonus returns the first row here whose LineType matches the requested line.
	/// </summary>
	public List<CFormationBonus>						MemMerCenaryFormationVData			= new List<CFormationBonus>();						// Formation 가변 보너스 정보
	public List<CFormationHiddenBonus>					MemMerCenaryFormationHData			= new List<CFormationHiddenBonus>();				// Formation 히든 보너스 정보
	public List<CFriendEvolvData>						MemFriendEvolvData					= new List<CFriendEvolvData>();						// 우정포인트 강화 비용 
	/// <summary>
	/// Built beside MemMerCenaryFormationHData by MercenaryFormationHData; its Add throws when two
	/// rows share a line type, while the list keeps both.
	/// </summary>
	public Dictionary<eHiddenBonusLineType, CFormationHiddenBonus>	MemFormationHiddenBonusData = new Dictionary<eHiddenBonusLineType, CFormationHiddenBonus>();	// Formation 히든 보너스 정보 
	public Dictionary<eFormationLineType, CFormationBonus>	MemFormationBonusData = new Dictionary<eFormationLineType, CFormationBonus>();	// Formation 히든 보너스 정보 
	// 모델들의 회전정보
	public Dictionary<string, CCharRotation>			MemCharRotateData = new Dictionary<string, CCharRotation>();
	
	// 글로벌 스킬 정보
	public List<CGlobalSkillData>						MemGlobalSkillData = new List<CGlobalSkillData>();

	// 글로벌 패시브 쪽 정보
	public List<CGlobalSkillTree>						MemGlobalSkillTreeData = new List<CGlobalSkillTree>();

	// 공병가격 정보
	public List<CSoldierSellData>						MemSoldierSellData	= new List<CSoldierSellData>();
	// 오른쪽 정보(용병 강화 데이터)
	public List<MercenaryBonusStatus2>					MemMerCenaryBonusStatusData2		= new List<MercenaryBonusStatus2>();

	/// <summary>
	/// Keyed by BossCode; LoadBossCamera uses Add, so a repeated boss code throws.
	/// </summary>
	public Dictionary<int, CBossCameraData>				MemBossCameraData			= new Dictionary<int, CBossCameraData>();
	/// <summary>
	/// Keyed by BossCode with the rage skill chances and buff settings; filled by LoadBossRage with
	/// Add.
	/// </summary>
	public Dictionary<int, CBossRageData>				MemBossRageData				= new Dictionary<int, CBossRageData>();

	#region ▶ 레이드 정보
	/// <summary>
	/// Keyed by BossCode; each entry carries three reward icons plus per-language reward titles,
	/// reward texts and boss text.
	/// </summary>
	public Dictionary<int, CRaidBaseData>				MemRaidBaseData				= new Dictionary<int, CRaidBaseData>();
	/// <summary>
	/// Keyed by BossCode; each entry holds three damage reward codes plus join and first-kill
	/// reward codes.
	/// </summary>
	public Dictionary<int, CRaidRewardData>				MemRaidRewardData			= new Dictionary<int, CRaidRewardData>();

	/// <summary>
	/// Keyed by Index; each entry holds a key value, a challenge count and sound and map names.
	/// </summary>
	public Dictionary<int, CRaidChanceLimitData>		MemRaidChanceLimitData		= new Dictionary<int, CRaidChanceLimitData>();
	#endregion

	/// <summary>
	/// Searched by GetSoldierTransData, which returns the first row whose MatGrade matches.
	/// </summary>
	public List<SoldierTransData>						MemSoldierTransData			= new List<SoldierTransData>();

	/// <summary>
	/// Text placements grouped by page number, each page's list in file order.
	/// </summary>
	public Dictionary<int, List<CWebToonTextData> >		MemWebToonData				= new Dictionary<int, List<CWebToonTextData> >();
	#endregion

	#region ★ Sound 데이터 저장맴버...!
	/// <summary>
	/// Keyed by SoundCode with Add; SoundDataLoad asks the sound manager to rebuild its effect set
	/// right after filling it.
	/// </summary>
	public Dictionary<uint,  CSoundData>				MemSoundData				= new Dictionary<uint, CSoundData>();
	/// <summary>
	/// Flat list; GetCharacterSound collects every row whose Ename matches.
	/// </summary>
	public List<CCharacterSoundData>					MemCharacterSoundData		= new List<CCharacterSoundData>();
	/// <summary>
	/// Character name to skill code to hit sound; only the first row for a name and skill pair is
	/// kept.
	/// </summary>
	public Dictionary<string, Dictionary<uint, CHitSoundData> >	MemHitSoundData		= new Dictionary<string, Dictionary<uint, CHitSoundData> >();
	#endregion

	#region ★ 도감 데이터를 저장할 맴버...!
	/// <summary>
	/// One skill book entry per Type, each holding a variable-length string list per language.
	/// </summary>
	public Dictionary<int,  CollectionSkillBookData>	MemCollectionSkillBookData	= new Dictionary<int, CollectionSkillBookData>();
	/// <summary>
	/// Tab type to star count to the items under that star, in file order.
	/// </summary>
	public Dictionary<int, Dictionary<int, List<CItemCollectionData> > >
														MemCollectionItemData		= new Dictionary<int, Dictionary<int, List<CItemCollectionData>>>();
	/// <summary>
	/// Soldier entries grouped by collection Type, each list in file order.
	/// </summary>
	public Dictionary<uint, List< CollectionSoilderData>>
														MemCollectionSoilderData2	= new Dictionary<uint, List<CollectionSoilderData>>();
	#endregion

	#region ★ Shop 관련...
	/// <summary>
	/// Maps a store product id string to its StoreIndex; both LoadMainShopData and
	/// LoadShopPremiumData write here and neither clears it, so ids persist across reloads and the
	/// later writer wins for a shared id.
	/// </summary>
	public Dictionary<string, uint>						MemStoreID					= new Dictionary<string, uint>();
	/// <summary>
	/// Shop rows grouped by TabIndex; GetShopData filters one tab's rows by the active event code.
	/// </summary>
	public Dictionary<int, List<CMainShopData> >		MemMainShopData				= new Dictionary<int, List<CMainShopData>>();
	/// <summary>
	/// Premium rows grouped by StoreIndex; the premium getters inspect only the first row of each
	/// group.
	/// </summary>
	public Dictionary<uint, List<CPremiumData> >		MemShopPremiumData			= new Dictionary<uint, List<CPremiumData>>();
	#endregion

	#region ★ Attendance 관련...
	/// <summary>
	/// Rows grouped by day; GetAttendanceData picks within a day by VIP level.
	/// </summary>
	public Dictionary<int, List<CAttendanceData>>			MemAttendanceData		= new Dictionary<int, List<CAttendanceData>>();
	public List<C7AttendanceData>							Mem7AttendanceData		= new List<C7AttendanceData>();
	public List<CAttendanceVipInfo>							MemAttendanceVipinfo	= new List<CAttendanceVipInfo>();
	#endregion

	#region ★ Quest 관련...
	// 전체적인 퀘스트 정보

	// 메인 던전에 있는 퀘스트들..
	public Dictionary<uint, QuestData>	MemDungeonQuestData = new Dictionary<uint, QuestData>();
	// 마을 안 퀘스트들...
	public Dictionary<uint, QuestData>	MemTownQuestData = new Dictionary<uint, QuestData>();
	// 일일 퀘스트
	public Dictionary<uint, DailyQuestData>	MemDailyQuestData = new Dictionary<uint, DailyQuestData>();

	// 스페셜 퀘스트
	public Dictionary<uint, SpecialQuestData>	MemSpecialQuestData = new Dictionary<uint, SpecialQuestData>();
	/// <summary>
	/// Keyed by QuestID; each group carries four special quest ids.
	/// </summary>
	public Dictionary<uint, CSpecialQuestGroup>	MemSpecialQuestGroup = new Dictionary<uint, CSpecialQuestGroup>();
	// 퀘스트 완료 데이터
	public Dictionary<uint, QuestCompleteData>	MemQuestCompleteData = new Dictionary<uint, QuestCompleteData>();
	// 퀘스트 대화 데이터
	public Dictionary<uint, QuestTalkDirect>	MemQuestTalkDirect = new Dictionary<uint, QuestTalkDirect>();
	#endregion

	#region ★ Tutorial 정보
	/// <summary>
	/// Keyed by ID with Add in LoadTutorialData, so a duplicate id in the file throws.
	/// </summary>
	public Dictionary<uint, CTutorialData>			MemTutorialData = new Dictionary<uint, CTutorialData>();
	#endregion

	#region ★ VIP 정보
	/// <summary>
	/// LoadVipData fills slot Type - 1 with an 11-entry array allocated on first use, so VIP levels
	/// 0 to 10 fit; slots that no record touches stay null, and the table is not cleared between
	/// loads.
	/// </summary>
	public CVipData[][] MemVipData = new CVipData[8][];		// 0은 NULL, 1명성, 2 출석, 3 퀘스트, 4 혼돈, 5 지식, 6 군단지휘, 7 월드보스
	#endregion

	#region ★ MailBox 정보
	/// <summary>
	/// Keyed by mail reward Code with Add, so a duplicate code throws.
	/// </summary>
	public Dictionary<uint, CMailRewardData>	MemMailRewared		= new Dictionary<uint, CMailRewardData>();
	/// <summary>
	/// Keyed by mail Code; GetMailTitleData logs a message when a code is missing.
	/// </summary>
	public Dictionary<uint, CMailTitleData>		MemMailTitle		= new Dictionary<uint, CMailTitleData>();
	#endregion

	#region ★ 경험치 테이블!!!
	/// <summary>
	/// Keyed by level; GetPlayerExpData and GetTotalLowPlayerExpData return 0 for a level that is
	/// missing here.
	/// </summary>
	public Dictionary<int, CPlayerExp>			MemPlayerExpData	= new Dictionary<int, CPlayerExp>();
	/// <summary>
	/// Keyed by VIP level; GetVipExpMaxData indexes it directly, so a missing level throws.
	/// </summary>
	public Dictionary<int, CVipExp>				MemVipExpData		= new Dictionary<int, CVipExp>();
	#endregion

	#region ★ 네비게이션 정보
	/// <summary>
	/// One navigation window record per window type, each with four position and button entries.
	/// </summary>
	public Dictionary<eNaviWinType, CNaviWinData>	MemNaviWinData	= new Dictionary<eNaviWinType, CNaviWinData>();
	/// <summary>
	/// Navigation positions with their level; rows whose position is eNone are not stored.
	/// </summary>
	public Dictionary<eNaviPosType, CNaviData>		MemNaviData		= new Dictionary<eNaviPosType, CNaviData>();
	#endregion

	#region ★ HelpText 정보
	/// <summary>
	/// Searched linearly by type; the first record whose Type matches is used by the help text
	/// getters.
	/// </summary>
	public List<CHelpTextData>	MemHelpTextData = new List<CHelpTextData>();
	#endregion

	#region ★ 기타 사운드 정보
	/// <summary>
	/// Keyed by a sound code read ahead of each record's fields.
	/// </summary>
	public Dictionary<uint, CMissileHitSound>		MemMissileHitSound = new Dictionary<uint, CMissileHitSound>();
	#endregion

	#region ★ Filter...
	/// <summary>
	/// Key string to the text read with it; LoadBannedWord assigns through the indexer, so a
	/// repeated key keeps the last text.
	/// </summary>
	public Dictionary<string, string>			MemBannedWord	= new Dictionary<string, string>();
	#endregion

	#region ★ Collection
	/// <summary>
	/// Index and name pairs in file order.
	/// </summary>
	public List<CNaviIndex>						MemNaviIndex	= new List<CNaviIndex>();
	/// <summary>
	/// Keyed by star ID; GetStarDataList filters it by eStarType.
	/// </summary>
	public Dictionary<uint, CStarData>			MemStarData		= new Dictionary<uint, CStarData>();
	#endregion

	#region ★ 공성전
	/// <summary>
	/// Keyed by user level; GetSiegeInfo looks up either a given level or the player's current
	/// level.
	/// </summary>
	public Dictionary<int, CSiegeInfoData>	MemSiegeInfoData	= new Dictionary<int, CSiegeInfoData>();
	/// <summary>
	/// Time and siege count pairs in file order.
	/// </summary>
	public List<CSiegeTimeData>				MemSiegeTimeData	= new List<CSiegeTimeData>();
	#endregion

	#region ★ 컨텐츠 잠금 정보
	/// <summary>
	/// Keyed by content id; a repeated id keeps the last unlock level read.
	/// </summary>
	public Dictionary<int, CContantsLevel>	MemContantsLevelData = new Dictionary<int, CContantsLevel>();
	#endregion

	#region ★ 이벤트 정보
	/// <summary>
	/// Flat list; GetOtherEventData returns the first row whose event type or ID matches.
	/// </summary>
	public List<COtherEventData>	MemEventDataList = new List<COtherEventData>();
	#endregion
	#region ★ 1일 누적 접석 시간 이벤트
	/// <summary>
	/// Keyed by reward Index; each entry holds parallel item type, value and icon arrays.
	/// </summary>
	public Dictionary<int, CAccessTimeReward> MemAccessTimeRewardData	= new Dictionary<int, CAccessTimeReward>();
	#endregion
	#region ★ ? 이벤트
	/// <summary>
	/// Keyed by Index; each entry holds a key, a time and an icon number.
	/// </summary>
	public Dictionary<int, CKeyReward>	MemKeyRewardData	= new Dictionary<int, CKeyReward>();
	#endregion
	#region ★ 튜토리얼 대화 연출 데이터
	/// <summary>
	/// Keyed by dialogue Index with indexer assignment, so the last record for an index wins.
	/// </summary>
	public Dictionary<int, CTutorialDialogue>	MemTutorialDialogue = new Dictionary<int, CTutorialDialogue>();
	#endregion

	#region ★ 타입1, 타입2 이벤트용
	/// <summary>
	/// Type 1 event rewards in file order, each with per-language text and text size.
	/// </summary>
	public List<CEventType1Data> MemEventType1 = new List<CEventType1Data>();
	/// <summary>
	/// Type 2 event rewards with a level, reward code and icon, in file order.
	/// </summary>
	public List<CEventType2Data> MemEventType2 = new List<CEventType2Data>();
	#endregion
	#region ★ 타입3 이벤트용

	/// <summary>
	/// Roulette rewards with their percent; GetRouletteRewardData hands out this list itself.
	/// </summary>
	public List<CRouletteRewardData> MemRouletteRewardData = new List<CRouletteRewardData>();
	public List<CRank_List> MemRankList = new List<CRank_List>();
	/// <summary>
	/// A single roulette settings object; RouletteInfoLoad writes every record into it, so the last
	/// record in the file is the one kept.
	/// </summary>
	private CRouletteInfo MemRouletteInfo = new CRouletteInfo();

	#endregion

	#region ★ 공성랭크전
	/// <summary>
	/// Rating rewards keyed by tier Index; GetSiegeTierReward indexes it with the Index of the tier
	/// whose score range matched.
	/// </summary>
	public Dictionary<int, CSiegeRank_Rwards> MemSiegeRating_RwardsDataList = new Dictionary<int, CSiegeRank_Rwards>();
	/// <summary>
	/// Rank rewards keyed by Rank with Add, so a repeated rank throws.
	/// </summary>
	public Dictionary<int, CSiegeRank_Rwards> MemSiegeRank_RwardsList = new Dictionary<int, CSiegeRank_Rwards>();
	/// <summary>
	/// Score tiers in file order; the tier getters take the first tier whose MinValue to MaxValue
	/// range holds the score.
	/// </summary>
	public List<CSiegeRank_Degred> MemSiegeRank_DegredList = new List<CSiegeRank_Degred>();
	/// <summary>
	/// Score bands with plus and minus scores, in file order.
	/// </summary>
	public List<CSiegeRating_Point> MemSiegeRating_PointList = new List<CSiegeRating_Point>();
	#endregion

	#region ★ 캐럿 상품, 누적보상
	/// <summary>
	/// Carat packs grouped by Index, with at most one entry per RewardCode in each group.
	/// </summary>
	public Dictionary<int, List<CCaratPack> > MemCaratPackData = new Dictionary<int, List<CCaratPack> >();
	/// <summary>
	/// Accrued rewards grouped by Index, with at most one entry per RewardCode in each group.
	/// </summary>
	public Dictionary<int, List<CCaratAccrue> > MemCaratAccrueData = new Dictionary<int, List<CCaratAccrue> >();
	/// <summary>
	/// Pack indexes in the order each was first seen in the file, so callers can walk the groups in
	/// file order.
	/// </summary>
	public List<int> MemCaratPackIndexList = new List<int>();
	/// <summary>
	/// Accrue indexes in the order each was first seen in the file.
	/// </summary>
	public List<int> MemCaratAccrueIndexList = new List<int>();
	#endregion

	/// <summary>
	/// Keyed by Index with indexer assignment, so the last record for an index wins.
	/// </summary>
	public Dictionary<int, CGrowPackageData> MemGrowPackageData = new Dictionary<int, CGrowPackageData>();

	/// <summary>
	/// Attendance event rows grouped by Type, each list in file order.
	/// </summary>
	public Dictionary<int, List<CPlayEventAttendanceBase> > MemPlayEventAttendanceData = new Dictionary<int, List<CPlayEventAttendanceBase> >();

	#region ▤ 성 제작 리스트라구
	/// <summary>
	/// Keyed by family code, the recipe Type with its last digit zeroed; each entry holds four
	/// per-rank recipes.
	/// </summary>
	public Dictionary<uint, CTowerRacipeData>	MemTowerRacipe		= new Dictionary<uint, CTowerRacipeData>();
	/// <summary>
	/// Keyed by Grade with Add, so a repeated grade throws.
	/// </summary>
	public Dictionary<int, CWeaponData>			MemWeaponData		= new Dictionary<int, CWeaponData>();
	/// <summary>
	/// Arena rank brackets in file order; the rank getters treat them as ascending Rank thresholds.
	/// </summary>
	public List<CArenaData>						MemArenaData		= new List<CArenaData>();
	#endregion
	
	public COtherXMLParser() {}

	/// <summary>
	/// 맴버 데이터들을 초기화
	/// </summary>
	public void AllDataClear()
	{
		// Clears only the skill, AcRank, mercenary base, bonus and cost, sound, dungeon and
		// collection soldier and skill book tables; every other table keeps its rows until its own
		// loader runs again.
		MemPasSkillData.Clear();					// PasSkill 데이터 초기화...
		MemBuffBaseData.Clear();					// BuffBase 데이터 초기화...
		MemActSkillData.Clear();					// ActSkill	데이터 초기화...
		MemAcRankData.Clear();						// AcRank		데이터 초기화...
		MemMerCenaryBaseData.Clear();				// Mercenary_Base 데이터 초기화...
		MemMerCenaryBonusStatusData.Clear();		// Mercenary_BonusStatus 데이터 초기화...
		MemMerCenaryEnchantCostData.Clear();		// Mercenary_EnchantCost 데이터 초기화...
		MemMerCenaryEvolutionCostData.Clear();		// Mercenary_EvolutionCost 데이터 초기화...
		MemSoundData.Clear();						// Effect 사운드의 데이터 초기화...
		MemCharacterSoundData.Clear();				// 캐릭터 동작 사운드의 데이터 초기화
		MemDungeonBaseData.Clear();					// 던전 기본 테이터 초기화
		MemDungeonInfoData.Clear();					// 던전 클리어 데이터 초기화 
		MemWorldData.Clear();						// 월드 데이터 초기화
		MemPartMapData.Clear();						// 파트별 맵 데이터 초기화
		MemServerDungeonData.Clear();				// 서버 던전 데이터 초기화
		MemCollectionSoilderData2.Clear();			// 도감 데이터 초기화
		MemCollectionSkillBookData.Clear();			// 도감 스킬 정보 초기화
	}

	public override void DestroyInst()
	{
		// Tables are emptied before the base singleton teardown runs.
		AllDataClear();
		base.DestroyInst();
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private void StringCut( string Text_ , List<uint> AddText_ )
	{
		// Splits on commas and appends each piece as a uint to the caller's list without clearing
		// it; stops at the first piece that is a single space or empty, so "101,102," yields 101
		// and 102, while any other non-numeric piece makes uint.Parse throw.
		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		foreach( string str in t )
		{
			if ( str == " ")
			{
				break;
			}
			if (str == string.Empty)
			{
				break;
			}

			AddText_.Add(uint.Parse(str));
		}
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private int[] StringCutInt( string Text_ )
	{
		// Fills a two-element result from the first two comma pieces; later pieces are counted but
		// not stored, and missing ones stay 0, so "100,300" gives {100,300} and "5" gives {5,0}.
		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		int i = 0;

		int[] temp = new int[2];
		foreach( string str in t )
		{
			// A single-space piece ends parsing early, leaving the remaining slots at 0.
			if ( str == " ")
			{
				break;
			}

			switch (i)
			{
			case 0:
				temp[0] = int.Parse( str );
				break;
			case 1:
				temp[1] = int.Parse( str );
				break;
			}

			++i;
		}
		return temp;
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private void StringCutString( string Text_ , List<string> AddText_ )
	{
		// Appends every comma piece unchanged, including empty or blank ones, to the caller's
		// list.
		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		foreach( string str in t )
		{
			AddText_.Add( str );
		}
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...(3개)
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private void StringCut2( string Text_ , uint[] AddText_ )
	{
		// Writes at most the first three comma pieces into the caller's array and leaves later
		// slots untouched, so "7,8" sets slots 0 and 1 only; the array must have room for as many
		// pieces as are parsed.
		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		int i = 0;
		foreach( string str in t )
		{
			if ( str == " ")
			{
				break;
			}
			if( i >= 3 )
			{
				break;
			}

			AddText_[i] = uint.Parse(str     );
			++i;
		}
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...(3 포인트)
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private int[] StringCutInt2( string Text_ )
	{
		// Same as the two-value cutter but with three slots; "10,20,30" gives {10,20,30}, and
		// missing values stay 0.
		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		int i = 0;

		int[] temp = new int[3];
		foreach( string str in t )
		{
			if ( str == " ")
			{
				break;
			}

			switch (i)
			{
			case 0:
				temp[0] = int.Parse( str );
				break;
			case 1:
				temp[1] = int.Parse( str );
				break;
			case 2:
				temp[2] = int.Parse( str );
				break;
			}

			++i;
		}
		return temp;
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private void StringCutInt( string Text_ , List<int> AddText_ )
	{
		// Trims the whole string, then skips pieces that are blank, empty or exactly "0", and also
		// skips any piece int.Parse rejects; int.Parse accepts surrounding spaces, so "0,
		// 12,abc,7" appends 12 and 7, while " 0" would still append 0.
		Text_ = Text_.Trim();

		char[] s = new char[1] {','};
		string[] t = Text_.Split(s);

		foreach( string str in t )
		{
			if ( str == " ")
			{
				continue;
			}
			if (str == string.Empty)
			{
				continue;
			}
			if(str == "0")
			{
				continue;
			}

			string origin_string = str;

			List<int> dels = new List<int>();

			for(int i=0; i<origin_string.Length; i++)
			{
				if(origin_string[i] == ' ')
				{
					dels.Add(i);
				}
			}

			for(int i=0; i<dels.Count; i++)
			{
				origin_string.Remove(i);
			}

			// The trial parse lets bad pieces be dropped without stopping the rest of the list.
			try
			{
				int.Parse(origin_string);
			}
			catch(Exception)
			{
				continue;
			}
			AddText_.Add( int.Parse(origin_string) );
		}
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	private void StringCutWeaponType( string Text_ , List<eWeaponType> AddText_ )
	{
		// Trims, splits on commas and converts each piece with StringWeaponType; parsing stops at
		// the first blank, empty or "0" piece, so "Wall,0,Castle" adds only Wall.
		char[] s = new char[1] {','};
		Text_ = Text_.Trim();
		string[] t = Text_.Split(s);

		foreach( string str in t )
		{
			if ( str == " ")
			{
				break;
			}
			if ( str == string.Empty )
			{
				break;
			}
			if( str == "0" )
			{
				break;
			}

			AddText_.Add( StringWeaponType( str ) );
		}
	}

	/// <summary>
	/// 컴마 단위로 끊는 함수...
	/// </summary>
	/// <param name="Text_"> 컴마 단위로 끊을 대상 스트링 </param>
	public string[] StringCutString( string target_ )
	{
		// Returns an array sized to the number of comma pieces; a single-space piece stops
		// copying, leaving the rest null, so "a, ,b" gives {"a", null, null}.
		char[] s = new char[1] {','};
		string[] t = target_.Split(s);

		int i = 0;

		string[] temp = new string[t.Length];
		foreach( string str in t )
		{
			if ( str == " ")
			{
				break;
			}
			temp[i] =  str ;
			++i;
		}
		return temp;
	}
	
	/// <summary>
	/// eWeaponType로 변환 함수
	/// </summary>
	/// <param name="Txt_"></param>
	/// <returns></returns>
	eWeaponType StringWeaponType(string Txt_)
	{
		// Any text not listed falls back to Mercenary, and the three spellings of null map to
		// NoTarget.
		eWeaponType type = eWeaponType.Mercenary;
		switch (Txt_)
		{
		case "Mercenary":
			type = eWeaponType.Mercenary;
			break;
		case "Wall":
			type = eWeaponType.Wall;
			break;
		case "Castle":
			type = eWeaponType.Castle;
			break;
		case "Weapon":
			type = eWeaponType.Weapon;
			break;
		case "null":
		case "Null":
		case "NULL":
			type = eWeaponType.NoTarget;
			break;
		}
		return type;
	}
	#endregion

	/// <summary>
	/// 던전 기본 정보를 로드한다.
	/// </summary>
	public bool		LoadDungeonBaseData( BinaryReader br )
	{
		// A null reader returns false before any state changes.
		if( br == null )
		{
			return false;
		}

		MemDungeonBaseData.Clear();
		// The dungeon manager is reset before the loop because DungeonMaxCountSelect is called for
		// each dungeon as it is read.
		CSingleton<DungeonDataMgr>.GetInst.DungeonDataManagerInit();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			DungeonBase temp = new DungeonBase();
			temp.DungeonID	= br.ReadUInt32();							// 던전 메모
			temp.Type		= (eMapType)br.ReadUInt32();					// 던전 타입 ( 과연 이놈을 쓸날이 있을는지 ㅇㅇ )
			// Star ids are a comma list parsed into uints; parsing stops at the first blank piece.
			StringCut( br.ReadString() , temp.StarID );
			temp.ResourceName[0] = br.ReadString();
			temp.ResourceName[1] = br.ReadString();
			temp.ResourceName[2] = br.ReadString();
			int[] tempvector = new int[3];
			// The three character angles come from one comma string; any missing angle stays 0.
			tempvector = StringCutInt2( br.ReadString() );
			temp.CharAngle[0] = tempvector[0];
			temp.CharAngle[1] = tempvector[1];
			temp.CharAngle[2] = tempvector[2];
			// C# evaluates the constructor arguments left to right, so the three floats are read
			// as x, y and z in stream order.
			temp.StagePos = new Vector3( br.ReadSingle() , br.ReadSingle() , br.ReadSingle() );

			// Character rewards and item rewards are two comma strings; the item cutter drops "0"
			// and unparsable pieces.
			StringCut( br.ReadString() , temp.MemCharReward );
			StringCutInt( br.ReadString() , temp.MemItemReward );

			// Each language contributes a name, story and reward string in that order, so the
			// stream interleaves them per language.
			for( int j = 0; j < 10; ++j )
			{
				temp.DungeonName[j] = br.ReadString();
				temp.Story[j] = br.ReadString();
				temp.Reward[j] = br.ReadString();
			}

			MemDungeonBaseData.Add( temp.DungeonID , temp );
			// Lets the dungeon manager track counts per map type as each dungeon arrives.
			CSingleton<DungeonDataMgr>.GetInst.DungeonMaxCountSelect( temp.DungeonID , temp.Type );

		}
		return true;
	}


	/// <summary>
	/// 던전 클리어시 정보를 로드한다.
	/// </summary>
	public bool		LoadDungeonInfoData( BinaryReader br )
	{
		// A null reader returns false; otherwise the table is rebuilt from scratch.
		if( br == null )
		{
			return false;
		}

		MemDungeonInfoData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			DungeonInfo temp = new DungeonInfo();

			temp.DungeonID = br.ReadUInt32();
			// Monster ids come from one comma string into uints.
			StringCut( br.ReadString() , temp.MonsterID );
			temp.EXP = br.ReadUInt32();
			int[] tempint = new int[2];
			// The money range is a "min,max" string, so "100,300" sets MoneyMin 100 and MoneyMax
			// 300.
			tempint = StringCutInt( br.ReadString() );
			temp.MoneyMax = tempint[1];
			temp.MoneyMin = tempint[0];
			// Next dungeon ids are kept as raw strings, including empty pieces.
			StringCutString( br.ReadString() , temp.NextID );
			temp.GachaCode = br.ReadUInt32();

			MemDungeonInfoData.Add( temp.DungeonID , temp );
		}
		return true;
	}

	/// <summary>
	/// 월드 정보를 로드한다.
	/// </summary>
	public bool		LoadWorldData( BinaryReader br )
	{
		// Reads world id, name and the count of part maps in it; a repeated world id throws on
		// Add.
		if( br == null )
		{
			return false;
		}

		MemWorldData.Clear();
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			WorldData temp = new WorldData();

			temp.WorldID			= br.ReadUInt32();
			temp.WorldName			= br.ReadString();
			temp.WorldInPartMapCount= br.ReadInt32();

			MemWorldData.Add( temp.WorldID , temp );
		}
		return true;
	}

	/// <summary>
	/// 파트별 맵 정보를 로드한다.
	/// </summary>
	public bool		LoadPartMapData( BinaryReader br )
	{
		// Part map records hold an id, the dungeon ids inside it, a resource name and ten
		// localized names.
		if( br == null )
		{
			return false;
		}

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
        MemPartMapData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			PartMapData temp = new PartMapData();

			temp.PartMapID			= br.ReadUInt32();
			StringCut( br.ReadString() , temp.PartMapInDungeonID );

			temp.ResourceName		= br.ReadString();

			for( int j = 0; j < 10; ++j )
			{
				temp.PartMapName[j]		= br.ReadString();
			}

			MemPartMapData.Add( temp.PartMapID , temp );
		}
		return true;
	}

	/// <summary>
	/// 서버 기준 던전 데이터를 로드한다.
	/// </summary>
	public bool		LoadServerDungeonData( BinaryReader br )
	{
		// A null reader returns false; the table is cleared so only this file's rows remain.
		if( br == null )
		{
			return false;
		}

		MemServerDungeonData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			ServerDungeonData temp = new ServerDungeonData();

			temp.MemMapId				= br.ReadUInt32();		
			temp.MemWave				= br.ReadInt32();		
			temp.MemMonsterPosition		= br.ReadInt32();		
			temp.MemMonsterCode			= br.ReadInt32();		
			temp.MemMonsterLevel		= br.ReadInt32();		
			temp.MemDropMoney			= br.ReadInt32();		
			temp.MemEXP					= br.ReadUInt32();		
			temp.MemMinGold				= br.ReadInt32();
			temp.MemMaxGold				= br.ReadInt32();
			temp.MemNextID				= br.ReadUInt32();		
			temp.MemGachaCode			= br.ReadInt32();
			temp.MemHell				= br.ReadInt32();		
			temp.MemBoss				= br.ReadInt32();
			temp.BossSize				= br.ReadSingle();
			temp.BossHeight				= br.ReadSingle();
			temp.KeyValue				= br.ReadInt32();

			// Rows for a map already seen are appended, keeping waves in file order for
			// GetDungeonWaveCount.
			if( MemServerDungeonData.ContainsKey( temp.MemMapId) )
			{
				MemServerDungeonData[temp.MemMapId].Add( temp );
			}
			else
			{
				// A new map id below 10 is skipped, and since no list is ever created for such
				// ids, all their rows are dropped.
				if( temp.MemMapId < 10 )
				{
					continue;
				}

				List<ServerDungeonData> list = new List<ServerDungeonData>();

				list.Add( temp );

				MemServerDungeonData.Add( temp.MemMapId ,list );
			}
		}
		return true;
	}

	/// <summary>
	/// 던전 시작 연출 데이터를 로드한다.
	/// </summary>
	public bool		LoadDungeonJoinDialouge( BinaryReader br )
	{
		// Dialogue slot 0 holds the join scenes; an existing dictionary is cleared and reused
		// rather than replaced.
		if( br == null )
		{
			return false;
		}
		if(MemDungeonDialogueData[0] != null)
		{
			MemDungeonDialogueData[0].Clear();
		}
		int Version			= br.ReadInt32();						// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();						// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			// The dictionary is created on the first record, so an empty file leaves a null slot
			// null.
			if(MemDungeonDialogueData[0] == null)
			{
				MemDungeonDialogueData[0] = new Dictionary< uint, List<CDungeonDialogue> >();
			}

			CDungeonDialogue temp = new CDungeonDialogue();
			temp.DungeonID = br.ReadUInt32();

			// Records are grouped per dungeon in file order; the Order field is stored but not
			// used to sort here.
			if( !MemDungeonDialogueData[0].ContainsKey( temp.DungeonID ) )
			{
				MemDungeonDialogueData[0][ temp.DungeonID ] = new List<CDungeonDialogue>();
			}

			for( int j = 0; j < 10; ++j )
			{
				temp.NpcName[j] = string.Empty;
				temp.TalkText[j] = string.Empty;
			}

			temp.TexName			= br.ReadString();
			temp.PositionType		= br.ReadInt32();
			temp.Order				= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.NpcName[j] = br.ReadString();
				temp.TalkText[j] = br.ReadString();
			}

			MemDungeonDialogueData[0][ temp.DungeonID ].Add( temp );
		}
		return true;
	}

	/// <summary>
	/// 던전 보스전시 연출 데이터를 로드한다.
	/// </summary>
	public bool		LoadDungeonBossWaveDialouge( BinaryReader br )
	{
		// Same layout and grouping as the join dialogue, but stored in slot 1 for the boss scene.
		if( br == null )
		{
			return false;
		}
		if(MemDungeonDialogueData[1] != null)
		{
			MemDungeonDialogueData[1].Clear();
		}
		int Version			= br.ReadInt32();						// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();						// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CDungeonDialogue temp = new CDungeonDialogue();
			temp.DungeonID = br.ReadUInt32();

			if( MemDungeonDialogueData[1] == null )
			{
				MemDungeonDialogueData[1] = new Dictionary< uint, List<CDungeonDialogue> >();
			}

			if( !MemDungeonDialogueData[1].ContainsKey( temp.DungeonID ) )
			{
				MemDungeonDialogueData[1][ temp.DungeonID ] = new List<CDungeonDialogue>();
			}

			for( int j = 0; j < 10; ++j )
			{
				temp.NpcName[j] = string.Empty;
				temp.TalkText[j] = string.Empty;
			}

			temp.TexName			= br.ReadString();
			temp.PositionType		= br.ReadInt32();
			temp.Order				= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.NpcName[j] = br.ReadString();
				temp.TalkText[j] = br.ReadString();
			}

			MemDungeonDialogueData[1][ temp.DungeonID ].Add( temp );
		}
		return true;
	}

	/// <summary>
	/// 던전 완료시 아이템 보상 정보
	/// </summary>
	public bool LoadDungeonItemRewardInfo( BinaryReader br )
	{
		// A null reader returns false; the reward table is rebuilt, and a repeated Index keeps the
		// last record.
		if( br == null )
		{
			return false;
		}
		
		MemDungeonItemRewardInfo.Clear();
		
		int Version		= br.ReadInt32();
		int Count		= br.ReadInt32();
		for( int i = 0; i < Count; ++i )
		{
			CDungeonItemRewardInfo temp = new CDungeonItemRewardInfo();
			
			temp.Index					= br.ReadInt32();
			temp.Icon					= br.ReadInt32();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j]			= br.ReadString();
			}
			
			MemDungeonItemRewardInfo[temp.Index] = temp;
		}
		
		return true;
	}

	/// <summary>
	/// Same record layout as LoadPartMapData, stored separately for hell maps.
	/// </summary>
	public bool		LoadHellPartMapData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemHellPartMapData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			PartMapData temp = new PartMapData();

			temp.PartMapID			= br.ReadUInt32();
			StringCut( br.ReadString() , temp.PartMapInDungeonID );

			temp.ResourceName		= br.ReadString();

			for( int j = 0; j < 10; ++j )
			{
				temp.PartMapName[j]		= br.ReadString();
			}

			MemHellPartMapData[ temp.PartMapID ] = temp;
		}
		return true;
	}

	/// <summary>
	/// 인자로 넘겨준 맵 아이디에 맞는 몬스터 아이디 목록
	/// </summary>
	public List<int> GetDungeonMonster( uint mapid )
	{
		// Collects distinct monster codes for a map in order of first appearance, so rows with
		// codes 3, 3, 5 give {3, 5}; an unknown map returns null rather than an empty list.
		List<int> temp = new List<int>();

		if(MemServerDungeonData.ContainsKey(mapid))
		{
			foreach ( ServerDungeonData Data in MemServerDungeonData[mapid] )
			{
				if(!temp.Contains(Data.MemMonsterCode))
				{
					temp.Add(Data.MemMonsterCode);
				}
			}
		}
		else
		{
			return null;
		}
		
		return temp;
	}

	/// <summary>
	/// 인자로 넘겨준 맵 아이디에 맞는 몬스터 아이디 목록
	/// </summary>
	public List<ServerDungeonData> GetDungeonMonsterDB( uint mapid )
	{
		// Returns a new list holding the map's rows, so callers can change the list without
		// touching the stored one; null for an unknown map.
		List<ServerDungeonData> temp = new List<ServerDungeonData>();
		
		if(MemServerDungeonData.ContainsKey(mapid))
		{
			foreach ( ServerDungeonData Data in MemServerDungeonData[mapid] )
			{
				temp.Add(Data);
			}
		}
		else
		{
			return null;
		}
		
		return temp;
	}

	/// <summary>
	/// 인자로 넘겨준 맵 아이디에 맞는 몬스터 아이디 목록
	/// </summary>
	public int GetDungeonWaveCount( uint mapid )
	{
		// The wave count is taken from the last row for the map, which relies on rows being stored
		// in file order; -1 means the map is unknown.
		int lastwave;
		if(MemServerDungeonData.ContainsKey(mapid))
		{
			lastwave = MemServerDungeonData[mapid][MemServerDungeonData[mapid].Count-1].MemWave;
			return lastwave;
		}
		

		return -1;
	}

	#region ▤ String_Manager 로드

	/// <summary>
	/// Fills the string manager's per-language tables directly; each key carries ten string and int
	/// pairs, one per language.
	/// </summary>
	public bool LoadStringManagerData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			int key = br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				// Per-language dictionaries are created on demand and are not cleared, so
				// reloading overwrites matching keys and keeps the rest.
				if( CSingleton<CStringManager>.GetInst.MemStringSave[j] == null )
				{
					CSingleton<CStringManager>.GetInst.MemStringSave[j] = new Dictionary<int, _stStringValue>();
				}

				// Arguments are evaluated left to right, so the string is read before its int.
				_stStringValue data = new _stStringValue(  br.ReadString() , br.ReadInt32() );
				CSingleton<CStringManager>.GetInst.MemStringSave[j][key] = data;

			}
		}

        // The reader is closed here, so the caller must not read from it afterwards.
        br.Close();

		return true;
	}

	#endregion

	#region ▤ String_Manager 로드

	/// <summary>
	/// Error codes map to ten localized messages; the reader is closed after loading.
	/// </summary>
	public bool LoadServerErrorData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		MemServerErrorData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CErrorCodeStringData temp = new CErrorCodeStringData();

			temp.Code = br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j] = br.ReadString();
			}

			MemServerErrorData.Add( temp.Code , temp );
		}

		br.Close();

		return true;
	}

	#endregion

	#region ▤ Guild_GuildLevel Data Load

	/// <summary>
	/// Guild levels with current and max exp, keyed by level with Add; closes the reader.
	/// </summary>
	public bool LoadGuildLevelData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemGuildLevelData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildLevel temp = new COther_GuildLevel();

			temp.Level		= br.ReadInt32();
			temp.Exp		= br.ReadInt32();
			temp.Maxexp		= br.ReadInt32();

			MemGuildLevelData.Add( temp.Level , temp );
		}

		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_AddAttedanceReward Data Load

	/// <summary>
	/// Attendance count and reward code pairs in file order; closes the reader.
	/// </summary>
	public bool LoadGuildAttendData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildAttendData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildAddAttedanceReward temp = new COther_GuildAddAttedanceReward();
			
			temp.Cnt			= br.ReadInt32();
			temp.RewardCode		= br.ReadInt32();

			MemGuildAttendData.Add( temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_AddGallon Data Load

	/// <summary>
	/// Keyed by guild level with the max exp and the added percent; closes the reader.
	/// </summary>
	public bool LoadGuildBonusGallonData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildBonusGallonData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildAddGallon temp = new COther_GuildAddGallon();
			
			temp.Level		= br.ReadInt32();
			temp.MaxExp		= br.ReadInt32();
			temp.Addper		= br.ReadInt32();
			
			MemGuildBonusGallonData.Add( temp.Level , temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_Image Data Load

	/// <summary>
	/// Guild building records keyed by Index; closes the reader.
	/// </summary>
	public bool LoadGuildBullingData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildBullingData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildImage temp = new COther_GuildImage();
			
			temp.Index			= br.ReadInt32();
			temp.Type			= br.ReadInt32();
			// Image names are a comma list kept as a string array.
			temp.ImgName		= StringCutString( br.ReadString() );
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j]		= br.ReadString();
			}
			
			MemGuildBullingData.Add( temp.Index , temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_Market Data Load

	/// <summary>
	/// Market rows with cost, item, unlock level, icon and per-language name and text pairs; closes
	/// the reader.
	/// </summary>
	public bool LoadGuildMarketData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildMarketData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildMarket temp = new COther_GuildMarket();
			
			temp.ShopIndex			= br.ReadInt32();
			temp.CostType			= br.ReadInt32();
			temp.CostValue			= br.ReadInt32();
			temp.Type				= br.ReadInt32();
			temp.Value				= br.ReadInt32();
			temp.ItemValue			= br.ReadInt32();
			temp.UnlockLevel		= br.ReadInt32();
			temp.IconNum			= br.ReadInt32();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Name[j]			= br.ReadString();
				temp.Text[j]			= br.ReadString();
			}
			
			MemGuildMarketData.Add( temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_Skill Data Load

	/// <summary>
	/// Guild skill rows in file order; closes the reader.
	/// </summary>
	public bool LoadGuildSkillData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildSkillData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildSkillLevel temp = new COther_GuildSkillLevel();
			
			temp.Index			= br.ReadInt32();
			temp.Code			= br.ReadInt32();
			temp.UnlockLevel	= br.ReadInt32();
			temp.Type			= br.ReadInt32();
			temp.Per			= br.ReadInt32();
			string tmp			= br.ReadString();
			// The position is a two-number comma string, so "3,4" sets Pos to {3,4}.
			temp.Pos			= StringCutInt( tmp );
			for( int j = 0; j < 10; ++j )
			{
				temp.Name[j]	= br.ReadString();
			}
			
			MemGuildSkillData.Add( temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_Upgrade Data Load

	/// <summary>
	/// Upgrade cost per building level, keyed with Add; closes the reader.
	/// </summary>
	public bool LoadGuildUpgradeData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildUpgradeData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildAgitUpgrade temp = new COther_GuildAgitUpgrade();
			
			temp.Buildinglevel		= br.ReadInt32();
			temp.Upcost				= br.ReadInt32();
			
			MemGuildUpgradeData.Add( temp.Buildinglevel , temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_Puzzle Data Load

	/// <summary>
	/// Puzzle rewards keyed by Index with a texture and ten names; closes the reader.
	/// </summary>
	public bool LoadGuildPuzzleData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildPuzzleData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_PuzzleReward temp = new COther_PuzzleReward();
			
			temp.Index					= br.ReadInt32();
			temp.RewardCode				= br.ReadInt32();
			temp.Texture				= br.ReadString();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Name[j]		= br.ReadString();
			}
			
			MemGuildPuzzleData.Add( temp.Index , temp );
		}
		
		br.Close();
		return true;
	}

	#endregion

	#region ▤ Guild_MaxMember Data Load

	/// <summary>
	/// Max member count per guild level, keyed with Add; closes the reader.
	/// </summary>
	public bool LoadGuildMaxMemberData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGuildMaxMemberData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		for( int i = 0; i < StatusCount; ++i )
		{
			COther_GuildMaxMember temp = new COther_GuildMaxMember();
			
			temp.level			= br.ReadInt32();
			temp.MaxMember		= br.ReadInt32();
			
			MemGuildMaxMemberData.Add( temp.level , temp );
		}
		
		br.Close();
		return true;
	}

	#endregion
	/// <summary>
	/// 인덱스 번호에 따른 길드 상점 데이터 
	/// </summary>
	public COther_GuildMarket GetGuildMarketData(int index_)
	{
		// Linear scan returning the first market row with the given ShopIndex, or null.
		for(int i = 0 ; i < MemGuildMarketData.Count ; ++i )
		{
			if(MemGuildMarketData[i].ShopIndex == index_)
			{
				return MemGuildMarketData[i];
			}
		}

		return null;
	}

	/// <summary>
	/// 스킬 인덱스 번호에 따른 길드 스킬 데이터 
	/// </summary>
	public COther_GuildSkillLevel GetGuildSkillData(int index_)
	{
		// Linear scan returning the first skill row with the given Index, or null.
		for(int i = 0 ; i < MemGuildSkillData.Count ; ++i )
		{
			if(MemGuildSkillData[i].Index == index_)
			{
				return MemGuildSkillData[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// 길드 레벨에 따른 추가 가능한 부스탄 아이템 이름 리스트
	/// </summary>
	public string GetGuildMarketNextInfo(int level_)
	{
		// Gathers names, in the current language, of market items that unlock exactly at level_.
		List<string> temp = new List<string>();
		
		for(int i = 0 ; i < MemGuildMarketData.Count ; ++i )
		{
			if(MemGuildMarketData[i].UnlockLevel == level_)
			{
				temp.Add(MemGuildMarketData[i].Name[(int)CStringManager.MemStringType]);				
			}
		}

		string newStr = string.Empty;

		// Each name gets the suffix from string 2817, and lines are joined with newlines without a
		// trailing one, so items A and B give "A<suffix>\nB<suffix>"; no items gives an empty
		// string.
		for(int a = 0 ; a < temp.Count ; ++a)
		{
			newStr += temp[a] + CSingleton<CStringManager>.GetInst.GetString(2817);//부스탄 카테고리에 추가되었습니다.

			if(a != temp.Count-1)
			{
				newStr += "\n";
			}
		}

		return newStr;
	}
	#region ▤ Item_Info Data Load
	/// <summary>
	/// Reads raw item rows into MemItemDictionary, then rebuilds a typed base item for every row
	/// held there, including rows kept from earlier loads.
	/// </summary>
	public bool LoadItemData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			CItemData temp = new CItemData();

			temp.ItemID					= br.ReadUInt32();
			temp.TextureName			= br.ReadString();
			temp.IconNumber				= br.ReadInt32();
			temp.ItemType				= (eItemType)br.ReadInt32();
			temp.ItemGrade				= br.ReadUInt32();
			// Stat and enchant limit values are read as signed ints and cast to uint.
			temp.StatValue1				= (uint)br.ReadInt32();
			temp.StatValue2				= (uint)br.ReadInt32();
			temp.StatValue3				= (uint)br.ReadInt32();
			temp.LimitEnchant			= (uint)br.ReadInt32();
			temp.MaterialExp			= br.ReadInt64();
			temp.EnchantExp				= br.ReadInt64();
			temp.EnchantGold			= br.ReadInt32();
			temp.UpGradeID				= br.ReadUInt32();
			temp.UpGradeValue			= br.ReadInt32();
			temp.UpGradeGold			= br.ReadInt32();
			temp.SellGold				= br.ReadInt32();
			temp.TooltipType			= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.ItemName[j]		= br.ReadString();
			}

			MemItemDictionary[ temp.ItemID ] = temp;
		}

		// 데이터에서 필요한 데이터만 추출해서 따로 저장한다.
		foreach ( KeyValuePair<uint, CItemData> itemdata in MemItemDictionary )
		{
			// 베이스 아이템
			CBaseItem tempbase = new CBaseItem();

			// Weapons, armor and accessories become equip items, skill books become skill book
			// items, and every other type stays a plain CBaseItem.
			switch (MemItemDictionary[itemdata.Key].ItemType)
			{
			case eItemType.eWeapon:
			case eItemType.eArmor:
			case eItemType.eAccessory:
			{
				tempbase = new CEquipItem();			// 장착 아이템

				CEquipItem temptest = tempbase as CEquipItem;

				temptest.LimitEnchant				= itemdata.Value.LimitEnchant;
				temptest.EnchantExp					= itemdata.Value.EnchantExp;
				temptest.EnchantGold				= itemdata.Value.EnchantGold;
				temptest.UpGradeID					= itemdata.Value.UpGradeID;
				temptest.UpGradeValue				= itemdata.Value.UpGradeValue;
				temptest.UpGradeGold				= itemdata.Value.UpGradeGold;

				// A nonzero third stat turns the equip item into a rare item; the equip object
				// filled above is replaced, so the rare item copies the same enchant fields
				// itself.
				if( itemdata.Value.StatValue3 != 0 )
				{
					tempbase = new RareItem();			// 레어 아이템

					RareItem temp = tempbase as RareItem;
					temp.LimitEnchant				= itemdata.Value.LimitEnchant;
					temp.EnchantExp					= itemdata.Value.EnchantExp;
					temp.EnchantGold				= itemdata.Value.EnchantGold;
					temp.UpGradeID					= itemdata.Value.UpGradeID;
					temp.UpGradeValue				= itemdata.Value.UpGradeValue;
					temp.UpGradeGold				= itemdata.Value.UpGradeGold;
					temp.StatValue3					= itemdata.Value.StatValue3;
				}
			}
				break;

			case eItemType.eSkillBook:
			{
				tempbase = new CSkillBookItem();			// 스킬북 아이템
				CSkillBookItem skill = tempbase as CSkillBookItem;
				skill.StatValue3					= itemdata.Value.StatValue3;
			}
				break;

			}

			// These shared fields are set on whatever item type was chosen above.
			tempbase.Code							= itemdata.Value.ItemID;
			tempbase.Name							= itemdata.Value.ItemName;
			tempbase.TextureName					= itemdata.Value.TextureName;
			tempbase.IconNumber						= itemdata.Value.IconNumber;
			tempbase.Type							= itemdata.Value.ItemType;
			tempbase.Grade							= itemdata.Value.ItemGrade;
			tempbase.StatValue1						= itemdata.Value.StatValue1;
			tempbase.StatValue2						= itemdata.Value.StatValue2;
			tempbase.SellGold						= itemdata.Value.SellGold;
			tempbase.MaterialExp					= itemdata.Value.MaterialExp;
			MemBaseItemDictionary[ itemdata.Key ]	= tempbase;
		}
		return true;
	}
	#endregion

	#region ▤ Item_Option Data Load
	/// <summary>
	/// Option rows are not cleared between loads; for each option id and stat pair the first row
	/// read is kept.
	/// </summary>
	public bool LoadItemOpData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			CItemOpData temp = new CItemOpData();

			temp.OptionID			= (uint)br.ReadInt32();
			eItemStat iStat					= (eItemStat)br.ReadInt32();
			temp.Option				= iStat;
			temp.NinValue			= br.ReadInt32();
			temp.MaxValue			= br.ReadInt32();
			temp.EnchatPlusValue	= br.ReadInt32();

			// An existing option id only gains stats it does not yet have, so a later duplicate
			// pair is ignored.
			if (MemItemOptionDictionary.ContainsKey(temp.OptionID))
			{
				if(!MemItemOptionDictionary[temp.OptionID].ContainsKey(temp.Option))
				{
					MemItemOptionDictionary[temp.OptionID][temp.Option] = temp;
				}
			}
			else
			{
				Dictionary<eItemStat, CItemOpData> tempadd = new Dictionary<eItemStat, CItemOpData>();
				tempadd.Add(temp.Option, temp);
				MemItemOptionDictionary[temp.OptionID] = tempadd;
			}
		}
		return true;
	}
	#endregion

	#region ▤ Item_Make Data Load
	/// <summary>
	/// Rebuilds the make table; each record holds three materials plus gold, and newer files add a
	/// fourth material.
	/// </summary>
	public bool LoadItemMakeData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemItemMakeDictionary.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			CItemMakeData temp = new CItemMakeData();

			temp.MakeType			= (Common.eRareItemType)br.ReadInt32();
			temp.MaterialType1		= (Common.eItemType)br.ReadInt32();
			temp.MaterialGrade1		= (uint)br.ReadInt32();
			temp.MaterialValue1		= br.ReadInt32();
			temp.MaterialType2		= (Common.eItemType)br.ReadInt32();
			temp.MaterialGrade2		= (uint)br.ReadInt32();
			temp.MaterialValue2		= br.ReadInt32();
			temp.MaterialType3		= (Common.eItemType)br.ReadInt32();
			temp.MaterialGrade3		= (uint)br.ReadInt32();
			temp.MaterialValue3		= br.ReadInt32();
			temp.MakeGold			= br.ReadInt32();

			// Files with version 4098 or higher carry three more ints, read as grade, value and
			// then type, unlike the type, grade, value order of the first three materials.
			if (Version >= 4098)
			{
				temp.MaterialGrade4		= (uint)br.ReadInt32();
				temp.MaterialValue4		= br.ReadInt32();
				temp.MaterialType4		= (Common.eItemType)br.ReadInt32();
			}

			MemItemMakeDictionary.Add( temp.MakeType, temp );
		}
		return true;
	}
	#endregion

	#region ▤ 클라이언트에서 사용하는 함수
	/// <summary>
	/// 아아템 코드의 베이스 아이템(데이터)를 얻어낸다.
	/// </summary>
	public CBaseItem GetBaseItem( uint code_ )
	{
		// Returns null when the code has no typed item.
		if( MemBaseItemDictionary.ContainsKey( code_ ) )
		{
			return MemBaseItemDictionary[ code_ ];
		}
		return null;
	}

    /// <summary>
    /// Returns the live dictionary, so changes by the caller affect every later lookup.
    /// </summary>
    public Dictionary<uint, CBaseItem> TestGetBaseItemDictionary()
    {
        return MemBaseItemDictionary;
    }

	/// <summary>
	/// Returns null when no recipe exists for the type.
	/// </summary>
	public CItemMakeData GetItemMake( Common.eRareItemType type_ )
	{
		if( MemItemMakeDictionary.ContainsKey( type_ ) )
		{
			return MemItemMakeDictionary[type_];
		}
		return null;
	}

	/// <summary>
	/// Looks up the option id first and then the stat, logging which level was missing before
	/// returning null.
	/// </summary>
	public CItemOpData GetItemOption(uint statvalue_, eItemStat stat_)
	{
		if( MemItemOptionDictionary.ContainsKey(statvalue_) )
		{
			if(MemItemOptionDictionary[statvalue_].ContainsKey(stat_))
			{
				return MemItemOptionDictionary[statvalue_][stat_];
			}
			else
			{
				Debug.Log("스텟 벨류 = " + statvalue_);
				Debug.Log("stat_ 값이 없다..." + stat_);
				return null;
			}
		}
		else
		{
			Debug.Log("statvalue_ 값이 없다..." + statvalue_);
		}
		return null;
	}

	/// <summary>
	/// Collects item codes whose typed item matches the given type, in dictionary enumeration
	/// order.
	/// </summary>
	public List<uint> GetTypeItemList(eItemType Type_)
	{
		List<uint> tmp = new List<uint>();
		foreach(KeyValuePair<uint, CBaseItem> data in MemBaseItemDictionary)
		{
			if(Type_ == data.Value.Type)
			{
				tmp.Add(data.Key);
			}
		}
		return tmp;
	}

	/// <summary>
	/// Indexes directly, so an unknown code throws KeyNotFoundException instead of returning null.
	/// </summary>
	public Dictionary<Common.eItemStat, CItemOpData> GetItemOptionDictionary(uint code_)
	{
		return MemItemOptionDictionary[code_];
	}

	/// <summary>
	/// Returns null when the raw item row is missing.
	/// </summary>
	public CItemData GetItemData(uint code_)
	{
		if ( !MemItemDictionary.ContainsKey( code_ ) )
		{
			return null;
		}
		return MemItemDictionary[code_];
	}
	#endregion

	#region ▤ PasSkill_Dat Load
	/// <summary>
	/// Passive skills keyed by SkillCode with Add, so a duplicate code throws.
	/// </summary>
	public bool LoadPasSkillData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemPasSkillData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CPasSkillData temp = new CPasSkillData();
			temp.SkillCode						= br.ReadUInt32();
			temp.OverlapType					= br.ReadInt32();
			temp.Target							= (eTarget)br.ReadInt32(); 
			temp.ActivationCondition			= (eActivationCondition)br.ReadInt32(); 
			temp.ActivationNumber				= br.ReadInt32();
			temp.InvokePercent					= br.ReadInt32(); 
			temp.BuffCode						= br.ReadInt32();
			temp.BuffTime						= br.ReadUInt32();
			temp.BuffValue						= br.ReadInt32();
			temp.SkillIcon						= br.ReadInt32(); 
			temp.SkillType						= (eSkillType)br.ReadInt32(); 
			temp.ApplyCnt						= br.ReadInt32();
			temp.IconEffectName					= br.ReadString();
			temp.HitEffectName					= br.ReadString(); 
			for( int j = 0; j < 10; ++j )
			{
				temp.SkillName[j]				= br.ReadString();
				temp.SkillInfo[j]				= br.ReadString();
			}

			MemPasSkillData.Add( temp.SkillCode , temp );
		}
		return true;
	}
	#endregion

	#region ▤ BuffBase_Data Load
	/// <summary>
	/// Buff rows stored as a list, so duplicates are all kept.
	/// </summary>
	public bool LoadBuffBaseData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemBuffBaseData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모

		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CBuffBase temp = new CBuffBase();
			temp.BuffCode						= br.ReadUInt32();
			temp.BuffType						= (eBuffType)br.ReadInt32(); 
			temp.BuffApplication				= (eBuffApplication)br.ReadInt32(); 
			temp.TurnTime						= br.ReadInt32();
			temp.ReiterationCheck				= br.ReadInt32();
			temp.HitColor						= br.ReadString();
			temp.ContiueColor					= br.ReadString();
			temp.EffectName						= br.ReadString();
			temp.EffectType						= (eBuffEffectType)br.ReadInt32(); 
			temp.CreatePostion					= br.ReadString();
			for( int j = 0; j < 10; ++j )
			{
				temp.BuffRealName[j]			= br.ReadString();
			}

			MemBuffBaseData.Add( temp );
		}
		return true;
	}
	#endregion

	#region ▤ ActSkill_Data Load
	/// <summary>
	/// Active skills keyed by Code; a repeated code keeps the last record.
	/// </summary>
	public bool LoadActSkillData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemActSkillData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CActSkillData temp = new CActSkillData();
			temp.Code								= br.ReadUInt32();
			temp.SkillIndex							= br.ReadUInt32(); 
			temp.Distance							= (eDistance)br.ReadInt32();
			temp.SkillEmployCondition				= (eSkillEnployCondition)br.ReadInt32();
			temp.TargetCondition					= (eTargetCondition)br.ReadInt32(); 
			temp.RangeType							= (eRangeType)br.ReadInt32(); 
			temp.SkillCooldownTime					= br.ReadInt32(); 
			temp.AutoCondition						= br.ReadInt32(); 
			temp.AutoCoefficient					= br.ReadInt32(); 
			temp.SkillIcon							= br.ReadInt32(); 
			temp.DashSkillFps						= br.ReadInt32(); 
			temp.HitColor							= br.ReadString();

			for( int j = 0; j < 10; ++j )
			{
				temp.SkillName[j]					= br.ReadString();
				temp.SkillInfo[j]					= br.ReadString();
			}
			MemActSkillData[temp.Code]				= temp;
		}
		return true;
	}
	#endregion

	#region ▤ ActSkill_Data Load
	/// <summary>
	/// Rank-scaled skill rows stored in file order without a key.
	/// </summary>
	public bool LoadAcRankData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemAcRankData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CAcRank temp = new CAcRank();
			temp.SkillName										= br.ReadString();
			temp.SkillIndex										= br.ReadUInt32();
			temp.MercenaryRank									= br.ReadInt32();
			temp.BaseEffect										= br.ReadInt32();
			temp.EffectState1									= (eEffectState)br.ReadInt32();
			temp.Coefficient1									= br.ReadInt32();
			temp.EffectState2									= (eEffectState)br.ReadInt32();
			temp.Coefficient2									= br.ReadInt32();
			temp.TotalBuffTime									= br.ReadUInt32();
			temp.BuffValue1										= br.ReadInt32();
			temp.BuffPercent1									= br.ReadInt32();
			temp.BuffBase1										= br.ReadUInt32();
			temp.BuffValue2										= br.ReadInt32();
			temp.BuffPercent2									= br.ReadInt32();
			temp.BuffBase2										= br.ReadUInt32();
			temp.BuffValue3										= br.ReadInt32();
			temp.BuffPercent3									= br.ReadInt32();
			temp.BuffBase3										= br.ReadUInt32();

			MemAcRankData.Add( temp );	// 키 값 없는상태...!
		}
		return true;
	}
	#endregion

	#region ▤ Mercenary_BaseData Load
	/// <summary>
	/// Rebuilds the mercenary list and also registers siege and garrison unit families with the
	/// town unit manager.
	/// </summary>
	public bool MercenaryData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemMerCenaryBaseData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryBase temp = new MercenaryBase();
			temp.MemCode = br.ReadUInt32();
			temp.MemRank = br.ReadUInt32();
			temp.MemMaxRank = br.ReadUInt32();
			temp.MemNextCode = br.ReadUInt32();
			temp.MemVariation = br.ReadInt32();
			temp.MemType = (eMercenaryType)br.ReadInt32();
			temp.MemTextureName = br.ReadString();
			temp.MemTexture = br.ReadInt32();
			temp.MemEName = br.ReadString();
			// The English name is stored lower-cased, so string comparisons against it must use
			// lower-case text.
			temp.MemEName = temp.MemEName.ToLower();
			temp.MemInvenScale = br.ReadSingle();
			temp.MemBattleReadyScale = br.ReadSingle();
			temp.MemCollectionScale = br.ReadSingle();
			// Target weapon types come from one comma string; parsing stops at the first blank,
			// empty or "0" piece.
			StringCutWeaponType( br.ReadString() , temp.MemTarget );
			
			temp.MemHp = br.ReadUInt32();
			temp.MemAttack = br.ReadUInt32();
			temp.MemDefence = br.ReadUInt32();
			temp.MemQuick = br.ReadUInt32();
			temp.MemEvasion = br.ReadUInt32();
			temp.MemHit = br.ReadUInt32();
			temp.MemCountAttack = br.ReadUInt32();
			temp.MemCriticalPercent = br.ReadUInt32();
			temp.MemCritical = br.ReadUInt32();
			temp.MemAttackSpeed = br.ReadUInt32();
			temp.MemProtect = br.ReadSingle();
			temp.MemAttackType = (eDistance)br.ReadInt32();
			temp.MemResistance = br.ReadInt32();
			temp.MemRecommend = br.ReadString();
			temp.MemActiveSkill[0] = br.ReadUInt32();
			temp.MemActiveSkill[1] = br.ReadUInt32();
			temp.MemActiveSkill[2] = br.ReadUInt32();
			temp.MemActiveSkill[3] = br.ReadUInt32();
			temp.MemPassiveSkill = br.ReadUInt32();

			temp.MemIsMatetial = br.ReadInt32();

			temp.MemCameraNormal = br.ReadInt32();
			temp.MemCameraCritical = br.ReadInt32();
			temp.MemCameraSkill0 = br.ReadInt32();
			temp.MemCameraSkill1 = br.ReadInt32();
			temp.MemCameraCombo = br.ReadInt32();
			temp.MemCameraName1 = br.ReadString();
			temp.MemCameraName2 = br.ReadString();
			temp.MemCameraName3 = br.ReadString();
			temp.MemCameraName4 = br.ReadString();
			temp.MemFaceImgName = br.ReadString();
			temp.MemSoldierType = br.ReadInt32();
			temp.MemEnchantMax = br.ReadInt32();
			temp.MemMaterialValue = br.ReadInt32();
			temp.MemCameraShake = br.ReadInt32();
			temp.MemCameraRotate = br.ReadInt32();
			temp.MemRotY = br.ReadSingle();
			temp.MemToolTipType = br.ReadInt32();
			temp.MemBackFrame = br.ReadInt32();

			temp.MemHitCounter[0] = br.ReadInt32();
			temp.MemHitCounter[1] = br.ReadInt32();
			temp.MemHitCounter[2] = br.ReadInt32();
			temp.MemHitCounter[3] = br.ReadInt32();
			temp.MemHitCounter[4] = br.ReadInt32();
			temp.MemHitCounter[5] = br.ReadInt32();
			for( int j = 0; j < 10; ++j )
			{
				temp.MemTitle[j]					= br.ReadString();
				temp.MemName[j]						= br.ReadString();
				temp.MemStory[j]					= br.ReadString();
			}
			temp.MemBoardNum = br.ReadInt32();

			// Files with version 4099 or higher add the awake material code.
			if (Version >= 4099)
			{
				temp.MemAwakeMatCode = br.ReadUInt32();
			}

			// A unit family is its code with the last digit zeroed, so 30123 becomes 30120; siege
			// families go to the attack list once each, garrison ones to the defence list.
			if( temp.MemType == eMercenaryType.Siege)
			{
				bool bFind = false;
				// The linear scan keeps the family list free of duplicates even though it is not
				// cleared here.
				for(int i1=0; i1<CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count; ++i1)
				{
					if(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[i1]==(temp.MemCode / 10 * 10))
					{
						bFind = true;
						break;
					}
				}
				if(bFind == false)
				{
					CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Add(temp.MemCode / 10 * 10);
				}
			}
			else if( temp.MemType == eMercenaryType.Garrison)
			{
				bool bFind = false;
				for(int i1=0; i1<CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count; ++i1)
				{
					if(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[i1]==(temp.MemCode / 10 * 10))
					{
						bFind = true;
						break;
					}
				}
				if(bFind == false)
				{
					CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Add(temp.MemCode / 10 * 10);
				}
			}
			MemMerCenaryBaseData.Add( temp );
		}
		return true;
	}
	#endregion
	
	#region ▤ MercenaryBonusStatusData Load
	/// <summary>
	/// Bonus stats per rank and mercenary type, as level and enchant multipliers.
	/// </summary>
	public bool MercenaryBonusStatusData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemMerCenaryBonusStatusData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryBonusStatus temp = new MercenaryBonusStatus();
			// Rank is stored as uint in the stream and cast to int here.
			temp.MemRank = (int)br.ReadUInt32();
			temp.MemType = (eMercenaryType)br.ReadInt32();
			temp.MemLevelHp = br.ReadSingle();
			temp.MemLevelAttack = br.ReadSingle();
			temp.MemLevelDefence = br.ReadSingle();
			temp.MemEnchantHp = br.ReadSingle();
			temp.MemEnchantAtatck = br.ReadSingle();
			temp.MemEnchantDefence = br.ReadSingle();

			MemMerCenaryBonusStatusData.Add( temp );
		}
		return true;
	}
	#endregion

	#region ▤ MercenaryEnchantCostData Load
	/// <summary>
	/// Enchant exp costs per rank and enchant level; GetEndEnchant walks these rows in order.
	/// Closes the reader.
	/// </summary>
	public bool MercenaryEnchantCostData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemMerCenaryEnchantCostData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryEnchantCost temp = new MercenaryEnchantCost();
			temp.Rank = br.ReadUInt32();
			temp.Enchant = br.ReadInt32();
			temp.Exp = br.ReadInt32();
			temp.ExpMax = br.ReadInt32();

			MemMerCenaryEnchantCostData.Add( temp );
		}
		br.Close();
		return true;
	}
	#endregion

	#region ▤ MercenaryEvolutionCostData Load
	/// <summary>
	/// Evolution cost per star kind and rank, kept in file order.
	/// </summary>
	public bool MercenaryEvolutionCostData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemMerCenaryEvolutionCostData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryEvolutionCost temp = new MercenaryEvolutionCost();
			temp.MemKind = (eMercenaryPlusStarKind)br.ReadInt32();
			temp.MemRank = br.ReadUInt32();
			temp.MemExpense = br.ReadUInt32();

			MemMerCenaryEvolutionCostData.Add( temp );
		}
		return true;
	}
	#endregion

	#region ▤ Mercenary_Exp Load

	/// <summary>
	/// 용병들의 경험치 정보를 불러온다.
	/// </summary>
	/// <returns><c>true</c>, if data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool MercenaryExpData( BinaryReader br )
	{
		// Rows of level, exp and cumulative exp in file order.
		if( br == null )
		{
			return false;
		}

		MemMerCenaryExpData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryExp temp = new MercenaryExp();
			temp.MemLevel = br.ReadUInt32();
			temp.MemExp = br.ReadUInt32();
			temp.MemTotalExp = br.ReadUInt32();

			MemMerCenaryExpData.Add( temp );
		}
		return true;
	}
	
	#endregion

	#region ▤ MercenaryFormationVData Load
	/// <summary>
	/// Formation 가변 보너스 정보를 불러온다.
	/// </summary>
	/// <returns><c>true</c>, if formation data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool MercenaryFormationVData( BinaryReader br )
	{
		// Variable formation bonus rows by line type, kept in file order.
		if( br == null )
		{
			return false;
		}
		
		MemMerCenaryFormationVData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CFormationBonus temp = new CFormationBonus();
			temp.LineType				= (eFormationLineType)br.ReadInt32();
			temp.Basicbonus				= br.ReadSingle();
			temp.Plusbonus				= br.ReadSingle();
			temp.Bonustype				= br.ReadString();
			
			MemMerCenaryFormationVData.Add( temp );
		}

		return true;
	}
	#endregion

	#region ▤ MercenaryFormationHData Load
	/// <summary>
	/// Formation 히든 보너스 정보를 불러온다.
	/// </summary>
	/// <returns><c>true</c>, if formation data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool MercenaryFormationHData( BinaryReader br )
	{
		// Clears both the hidden bonus list and its keyed copy so they stay in step.
		if( br == null )
		{
			return false;
		}
		
		MemMerCenaryFormationHData.Clear();
		MemFormationHiddenBonusData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CFormationHiddenBonus temp = new CFormationHiddenBonus();
			temp.LineType				= (eHiddenBonusLineType)br.ReadInt32();
			temp.Plusbonus				= br.ReadSingle();
			temp.Changebonuslevel		= br.ReadInt32();
			temp.Changebonusvalue		= br.ReadSingle();
			temp.Bonustype				= br.ReadString();
			
			MemMerCenaryFormationHData.Add( temp );
			MemFormationHiddenBonusData.Add( temp.LineType, temp );
		}

		return true;
	}
	#endregion
		
	#region ▤ FriendEvol Load
	/// <summary>
	/// 우정포인트 Evol정보를 가져온다.
	/// </summary>
	/// <returns><c>true</c>, if formation data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool LoadFriendEvolData( BinaryReader br )
	{
		// Friend point material cost per grade, in file order.
		if( br == null )
		{
			return false;
		}
		
		MemFriendEvolvData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CFriendEvolvData temp = new CFriendEvolvData();
			temp.Grade					= br.ReadUInt32();
			temp.MaterialCode			= br.ReadUInt32();
			temp.MaterialValue			= br.ReadInt32();
			
			MemFriendEvolvData.Add( temp );
		}
		
		return true;
	}
	#endregion

	#region ▤ LoadCharRotateData 3D 캐릭터 회전 정보를 가져옵니다...
	/// <summary>
	/// 캐릭터 회전 정보를 가져온다.
	/// </summary>
	/// <returns><c>true</c>, if formation data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool LoadCharRotateData( BinaryReader br )
	{
		// Each name has twelve rotation floats; a repeated name throws on Add. Closes the reader.
		if( br == null )
		{
			return false;
		}
		
		MemCharRotateData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CCharRotation temp		= new CCharRotation();

			temp.Name				= br.ReadString();
			temp.RotateValue[0]		= br.ReadSingle();
			temp.RotateValue[1]		= br.ReadSingle();
			temp.RotateValue[2]		= br.ReadSingle();
			temp.RotateValue[3]		= br.ReadSingle();
			temp.RotateValue[4]		= br.ReadSingle();
			temp.RotateValue[5]		= br.ReadSingle();
			temp.RotateValue[6]		= br.ReadSingle();
			temp.RotateValue[7]		= br.ReadSingle();
			temp.RotateValue[8]		= br.ReadSingle();
			temp.RotateValue[9]		= br.ReadSingle();
			temp.RotateValue[10]	= br.ReadSingle();
			temp.RotateValue[11]	= br.ReadSingle();

			MemCharRotateData.Add( temp.Name ,temp  );
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ Global Skill Load
	/// <summary>
	/// Global skill rows in file order; closes the reader.
	/// </summary>
	public bool LoadGlobalSkillData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGlobalSkillData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CGlobalSkillData temp		= new CGlobalSkillData();
			
			temp.ID					= br.ReadUInt32();
			temp.Name				= br.ReadString();
			temp.Pos				= br.ReadInt32();
			temp.Type				= br.ReadInt32();
			temp.Code				= br.ReadUInt32();
			temp.Achievemanet		= br.ReadUInt32();
			temp.UnlockGlod			= br.ReadInt32();
			
			MemGlobalSkillData.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ Global Skill Passive Load
	/// <summary>
	/// Skill tree rows whose skill codes come from a comma list; closes the reader.
	/// </summary>
	public bool LoadGlobalSkillTreeData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemGlobalSkillTreeData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			CGlobalSkillTree temp		= new CGlobalSkillTree();
			temp.ID					= br.ReadUInt32();
			temp.Pos				= br.ReadInt32();
			temp.Type				= br.ReadInt32();
			temp.PassiveType		= br.ReadInt32();
			temp.Tier				= br.ReadInt32();

			StringCut( br.ReadString() , temp.SkillCode );

			temp.MaxLevel			= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Name[j]		= br.ReadString();
				temp.Text[j]		= br.ReadString();
			}

			MemGlobalSkillTreeData.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ Soldier Sell Load
	/// <summary>
	/// Sell gold per grade and level; closes the reader.
	/// </summary>
	public bool LoadSoldierSellData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemSoldierSellData.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			CSoldierSellData temp		= new CSoldierSellData();
			
			temp.Grade					= br.ReadUInt32();
			temp.Level					= br.ReadInt32();
			temp.SellGold				= br.ReadInt32();
			
			MemSoldierSellData.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ MercenaryBonusStatusData2 Load
	/// <summary>
	/// Second bonus table with level multipliers per rank and type.
	/// </summary>
	public bool MercenaryBonusStatusData2( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemMerCenaryBonusStatusData2.Clear();
		
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		for( int i = 0; i < StatusCount; ++i )
		{
			MercenaryBonusStatus2 temp					= new MercenaryBonusStatus2();
			temp.MemRank								= br.ReadUInt32();
			temp.MemType								= (eMercenaryType)br.ReadInt32();
			temp.MemLevelHp								= br.ReadSingle();
			temp.MemLevelAttack							= br.ReadSingle();
			temp.MemLevelDefence						= br.ReadSingle();
			
			MemMerCenaryBonusStatusData2.Add( temp );
		}
		return true;
	}
	#endregion

	#region ▤ LoadBossCamera 정보 ............보스정보xD

	// 보스정보 불러오기
	public bool LoadBossCamera( BinaryReader br )
	{
		// Boss lines and texture per boss code; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		MemBossCameraData.Clear();
		
		int Version			= br.ReadInt32();	// 버전별 정보 따위가 있제이이
		int StatusCount		= br.ReadInt32();	// 데이터개수쯤되겠네요

		//개수만큼 읽어옴
		for( int i = 0; i < StatusCount; ++i )
		{
			CBossCameraData temp = new CBossCameraData();

			temp.BossCode			= br.ReadInt32();	// 보스 코드
			temp.Appearance			= br.ReadString();	// 보스 등장대사
			temp.MyLose				= br.ReadString();	// 플□이어□졌□을시
			temp.MyWin				= br.ReadString();	// 플□이어이□겼□을시
			temp.TextureName		= br.ReadString();	// 캐릭터 이□

			MemBossCameraData.Add( temp.BossCode , temp );
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ LoadBossRage 정보 ...........보스분노정보 ㅜ.ㅡ삐빅
	/// <summary>
	/// Rage settings per boss code; closes the reader.
	/// </summary>
	public bool LoadBossRage(BinaryReader br)
	{
		if( br == null )
		{
			return false;
		}
		
		MemBossRageData.Clear();
		
		int Version			= br.ReadInt32();	// 버전별 정보 따위가 있제이이
		int StatusCount		= br.ReadInt32();	// 데이터개수쯤되겠네요

		//개수만큼 읽어옴
		for( int i = 0; i < StatusCount; ++i )
		{
			CBossRageData temp = new CBossRageData();
			
			temp.BossCode		= br.ReadInt32();	// 보스 코드
			temp.Skill1			= br.ReadInt32();	// 스킬1 확률
			temp.Skill2			= br.ReadInt32();	// 스킬2 확률
			temp.Skill3			= br.ReadInt32();	// 스킬3 확률
			temp.Skill4			= br.ReadInt32();	// 스킬4 확률
			temp.DefenceDown	= br.ReadInt32();	// 디펜스 다운
			temp.BuffCode		= br.ReadInt32();	// Buff코드
			temp.Turn			= br.ReadInt32();	// Buff턴
			temp.Value			= br.ReadInt32();	// Buff퍼센트
			
			MemBossRageData.Add( temp.BossCode , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ LoadRaidBase 로드 레이드 기본 데이터
	/// <summary>
	/// For each language the stream carries three reward titles, three reward texts and the boss
	/// text in that order; closes the reader.
	/// </summary>
	public bool LoadRaidBase(BinaryReader br)
	{
		if( br == null )
		{
			return false;
		}
		
		MemRaidBaseData.Clear();
		
		int Version			= br.ReadInt32();	// 버전별 정보 따위가 있제이이
		int StatusCount		= br.ReadInt32();	// 데이터개수쯤되겠네요
		
		//개수만큼 읽어옴
		for( int i = 0; i < StatusCount; ++i )
		{
			CRaidBaseData temp = new CRaidBaseData();
			
			temp.BossCode		= br.ReadInt32();	//보스 코드	
			temp.BossLv			= br.ReadInt32();	//보스 레벨	
			temp.RewardIcon1	= br.ReadInt32();
			temp.RewardIcon2	= br.ReadInt32();
			temp.RewardIcon3	= br.ReadInt32();
			for( int j = 0; j < 10; ++j )
			{												
				temp.RewardTitle1[j]= br.ReadString();		//보상 제목 1			
				temp.RewardTitle2[j]= br.ReadString();		//보상 제목 2			
				temp.RewardTitle3[j]= br.ReadString();		//보상 제목 3			
				temp.RewardInfo1[j] = br.ReadString();		//보상 설명 1			
				temp.RewardInfo2[j] = br.ReadString();		//보상 설명 2			
				temp.RewardInfo3[j] = br.ReadString();		//보상 설명 3
				temp.BossInfo[j]	= br.ReadString();		//보스 설명	
			}
			
			MemRaidBaseData.Add( temp.BossCode , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ LoadRaidReward 로드 레이드 보상
	/// <summary>
	/// Reward codes per boss; closes the reader.
	/// </summary>
	public bool LoadRaidReward(BinaryReader br)
	{
		if( br == null )
		{
			return false;
		}

		MemRaidRewardData.Clear();

		int Version			= br.ReadInt32();	// 버전별 정보 따위가 있제이이
		int StatusCount		= br.ReadInt32();	// 데이터개수쯤되겠네요
		
		//개수만큼 읽어옴
		for( int i = 0; i < StatusCount; ++i )
		{
			CRaidRewardData temp = new CRaidRewardData();
			
			temp.BossCode			= br.ReadInt32();//보스 코드	
			temp.Reward_Damage1		= br.ReadInt32();//데미지보상 코드1	
			temp.Reward_Damage2		= br.ReadInt32();//데미지보상 코드2	
			temp.Reward_Damage3		= br.ReadInt32();//데미지보상 코드3	
			temp.Reward_Join		= br.ReadInt32();//참여 보상 코드		
			temp.Reward_Find		= br.ReadInt32();//첫처치 보상 코드	
			
			MemRaidRewardData.Add( temp.BossCode , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ LoadRaidChanceLimit 도전제한시간!
	/// <summary>
	/// Challenge limit rows keyed by Index; closes the reader.
	/// </summary>
	public bool LoadRaidChanceLimit(BinaryReader br)
	{
		if( br == null )
		{
			return false;
		}

		MemRaidChanceLimitData.Clear();

		int Version			 = br.ReadInt32();	// 버전별 정보 따위가 있제이이
		int StatusCount		 = br.ReadInt32();	// 데이터개수쯤되겠네요

		//개수만큼 읽어옴
		for( int i = 0; i < StatusCount; ++i )
		{
			CRaidChanceLimitData temp = new CRaidChanceLimitData();

			temp.Index			 = br.ReadInt32();	//인덱스	
			temp.KeyValue		 = br.ReadInt32();	//키값	
			temp.ChallengeCount	 = br.ReadInt32();	//도전 횟수
			temp.SoundEffectName = br.ReadString();	//사운드 코드
			temp.MapName		 = br.ReadString();	//맵 코드
			
			MemRaidChanceLimitData.Add( temp.Index , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ SoldierTrans Load
	/// <summary>
	/// Transfer costs by material grade, in file order; closes the reader.
	/// </summary>
	public bool LoadSoldierTransData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemSoldierTransData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			SoldierTransData temp	= new SoldierTransData();

			temp.MatGrade			= br.ReadInt32();
			temp.Per				= br.ReadInt32();
			temp.MatCode  			= br.ReadUInt32();
			temp.MatValue 			= br.ReadInt32();
			temp.Gold 				= br.ReadInt32();

			MemSoldierTransData.Add( temp );
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ WebToonText Load
	/// <summary>
	/// Text placements grouped by page; closes the reader.
	/// </summary>
	public bool LoadWebToonTextData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemWebToonData.Clear();

		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터

		for( int i = 0; i < StatusCount; ++i )
		{
			CWebToonTextData temp	= new CWebToonTextData();

			temp.Page			= br.ReadInt32();

			// 그림에 넣을 숫자  예 ) 5 , 7 
			temp.TextNum		= br.ReadInt32();

			// 숫자 예) 100 , 300
			int[] tempint = StringCutInt( br.ReadString() );
			temp.Pos.x						= tempint[0];
			temp.Pos.y						= tempint[1];

			// 줄바꿈이라 생각하면 됨 예)0 , 3
			temp.LineUp			= br.ReadInt32();
				
			if( !MemWebToonData.ContainsKey( temp.Page ) )
			{
				List<CWebToonTextData> listdata = new List<CWebToonTextData>();
				listdata.Add( temp );

				MemWebToonData[ temp.Page ] = listdata;
			}
			else
			{
				MemWebToonData[ temp.Page ].Add( temp );
			}
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ 쓸 데이터들 GETTER
	/// <summary>
	/// 캐릭터 회전값을 받아온다...
	/// </summary>
	public CCharRotation GetCharRotate( string EName )
	{
		// Logs the missing name and returns null when no rotation exists.
		if( MemCharRotateData.ContainsKey( EName ))
		{
			return MemCharRotateData[EName];
		}
		else
		{
			Debug.Log( EName + " 에 해당하는 데이터가 없습니다");
		}
		return null;
	}

	/// <summary>
	/// 패시브 데이터 정보 받아오기 
	/// </summary>
	public CGlobalSkillTree GetGlobalPassiveData( int tab , int type , int pos)
	{
		// Matches Type against tab, PassiveType against type and Pos against pos, returning the
		// first such node or null.
		foreach ( CGlobalSkillTree t in MemGlobalSkillTreeData)
		{
			if(t.Type == tab && t.PassiveType == type && t.Pos == pos)
			{
				return t;
			}
		}

		return null;
	}
	/// <summary>
	/// 글로벌 스킬 정보 가져오기 
	/// </summary>
	/// <returns>The global skill data.</returns>
	/// <param name="type">Type.</param>
	/// <param name="pos">Position.</param>
	public CGlobalSkillData GetGlobalSkillData( int type , int pos)
	{
		// Returns the first global skill with matching Type and Pos, or null.
		foreach ( CGlobalSkillData t in MemGlobalSkillData)
		{
			if(t.Type == type && t.Pos == pos)
			{
				return t;
			}
		}
		
		return null;
	}

	/// <summary>
	/// 패시브 데이터 정보 받아오기 
	/// </summary>
	public CGlobalSkillTree GetGlobalPassiveData( uint id_ )
	{
		// Returns the first tree node with the given ID, or null.
		foreach ( CGlobalSkillTree t in MemGlobalSkillTreeData)
		{
			if( t.ID == id_ )
			{
				return t;
			}
		}
		
		return null;
	}
	/// <summary>
	/// 글로벌 스킬 정보 가져오기 
	/// </summary>
	/// <returns>The global skill data.</returns>
	public CGlobalSkillData GetGlobalSkillData( uint id_ )
	{
		// Returns the first global skill with the given ID, or null.
		foreach ( CGlobalSkillData t in MemGlobalSkillData)
		{
			if( t.ID == id_ )
			{
				return t;
			}
		}
		
		return null;
	}

	/// <summary>
	/// 용병들의 레벨에 따른 경험치 정보를 받아온다.
	/// </summary>
	/// <returns>The mer center exp data.</returns>
	/// <param name="lv_">Lv_.</param>
	public uint GetMerCenaryExpData( uint lv_  )
	{
		// Returns the per-level exp, or 0 when the level is missing, which is indistinguishable
		// from a stored 0.
		foreach(MercenaryExp st in MemMerCenaryExpData )
		{
			if( st.MemLevel == lv_ )
			{
				return st.MemExp;
			}
		}

		return 0;
	}

	/// <summary>
	/// 용병들의 레벨에 따른 누적 경험치 정보를 받아온다.
	/// </summary>
	/// <returns>The mer center exp data.</returns>
	/// <param name="lv_">Lv_.</param>
	public uint GetTotalLowMerCenaryExpData( uint lv_  )
	{
		// Returns the cumulative exp for a level, or 0 when missing.
		foreach(MercenaryExp st in MemMerCenaryExpData )
		{
			if( st.MemLevel == lv_ )
			{
				return st.MemTotalExp;
			}
		}
		
		return 0;
	}

	/// <summary>
	/// 현재 보유하고 있는 경험치로 해당 용병의 레벨을 알려준다
	/// </summary>
	/// <returns>The now lv mercenary data_ total exp.</returns>
	/// <param name="totalExp_">Total exp_.</param>
	public uint GetNowLvMercenaryData_TotalExp(uint totalExp_)
	{
		// Finds the highest level whose cumulative exp is at most totalExp_ and adds one; with
		// rows (1,0), (2,100), (3,250), an exp of 120 gives 3, and an empty table gives 1.
		uint getLv = 0;
		foreach(MercenaryExp st in MemMerCenaryExpData )
		{
			if( st.MemTotalExp <= totalExp_ && getLv < st.MemLevel )
			{
				getLv = st.MemLevel ;
			}
		}

		return getLv+1;
	}

	/// <summary>
	/// 유저의 레벨에 따른 경험치 정보를 받아온다.
	/// </summary>
	/// <returns>The mer center exp data.</returns>
	/// <param name="lv_">Lv_.</param>
	public int GetPlayerExpData( int lv_  )
	{
		// Returns the player exp for a level, or 0 when the level is missing.
		if( MemPlayerExpData.ContainsKey( lv_ ) )
		{
			return MemPlayerExpData[ lv_ ].Exp;
		}

		return 0;
	}

	/// <summary>
	/// 유저의 레벨에 따른 누적 경험치 정보를 받아온다.
	/// </summary>
	/// <returns>The mer center exp data.</returns>
	/// <param name="lv_">Lv_.</param>
	public int GetTotalLowPlayerExpData( int lv_  )
	{
		// Returns cumulative player exp for a level, or 0 when missing.
		if( MemPlayerExpData.ContainsKey( lv_ ) )
		{
			return MemPlayerExpData[ lv_ ].TotalExp;
		}

		return 0;
	}

	/// <summary>
	/// 공병팔기시 획득 골드
	/// </summary>
	/// <returns>The mer center exp data.</returns>
	/// <param name="lv_">Lv_.</param>
	public int GetSoldierSellGold( uint rank_ , int level_  )
	{
		// Returns sell gold for the first row matching grade and level, or 0.
		foreach(CSoldierSellData st in MemSoldierSellData )
		{
			if( rank_==st.Grade && level_==st.Level )
			{
				return st.SellGold;
			}
		}
		
		return 0;
	}

	/// <summary>
	/// 포메이션 선의 보너스를 알려준다
	/// </summary>
	/// <returns>The mer center formation data_ total exp.</returns>
	/// <param name="type_">eFormationType.Attack, Deffence, Balance</param>
	public CFormationBonus GetFormationBonus(int type_)
	{
		// 0, 1 and 2 pick offensive, defensive and balance lines; any other value falls back to
		// offensive.
		eFormationLineType type = eFormationLineType.OffensiveV1;

		switch(type_)
		{
		case 0:
			type = eFormationLineType.OffensiveV1;
			break;
		case 1:
			type = eFormationLineType.DeffensiveV1;
			break;
		case 2:
			type = eFormationLineType.BalanceV1;
			break;
		}

		for( int i = 0 ; i < MemMerCenaryFormationVData.Count ; ++i)
		{
			if( MemMerCenaryFormationVData[i].LineType == type )
			{
				return MemMerCenaryFormationVData[i];
			}
		}

		return null;
	}
	#region 용병의 레벨에 따른 경험치 정보를 받아온다
	/// <summary>
	/// Gets the mer exp data.
	/// </summary>
	/// <returns>The mer exp data.</returns>
	/// <param name="level_">Level_.</param>
	public MercenaryExp GetMerExpData(int level_)
	{
		// The int level is compared with a uint field by widening both to long, so a negative
		// level never matches.
		for( int i = 0 ; i < MemMerCenaryExpData.Count ; ++i )
		{
			if( level_ == MemMerCenaryExpData[i].MemLevel )
			{
				return MemMerCenaryExpData[i];
			}
		}
		return null;
	}
	#endregion
	
	#region ▤ 코드 값으로 ActSkillData Struct 받아오기
	/// <summary>
	/// Returns null when no active skill has the code.
	/// </summary>
	public CActSkillData GetActSkillData( uint id_ )
	{
		if ( MemActSkillData.ContainsKey( id_ ) )
		{
			return MemActSkillData[ id_ ];
		}
		
		return null;
	}
	#endregion
	
	#region ▤ 코드 값으로 PasSkillData Struct 받아오기
	/// <summary>
	/// Int rank and uint argument are compared as long, so a negative stored rank never matches.
	/// </summary>
	public CAcRank GetAcRankData( uint SkillCode_, uint CharRank_ )
	{
		for( int i =0; i < MemAcRankData.Count; ++i )
		{
			if( MemAcRankData[i].SkillIndex==SkillCode_ && MemAcRankData[i].MercenaryRank==CharRank_)
			{
				return MemAcRankData[i];
			}
		}
		return null;
	}
	#endregion
	
	#region ▤ 코드 값으로 PasSkillData Struct 받아오기
	/// <summary>
	/// Returns null when no passive skill has the code.
	/// </summary>
	public CPasSkillData GetPasSkillData( uint id_ )
	{
		if ( MemPasSkillData.ContainsKey( id_ ) )
		{
			return MemPasSkillData[ id_ ];
		}
		return null;
	}
	#endregion

	#region ▤ 코드 값으로 CollectionSoilderData Struct 받아오기
	/// <summary>
	/// Probes type keys 1 through the number of type groups in that order and returns the first
	/// soldier entry with the given code, or null.
	/// </summary>
	public CollectionSoilderData GetCollectionSoilderData( uint id_ )
	{
		for( int i = 0; i < MemCollectionSoilderData2.Count; ++i )
		{
			if( MemCollectionSoilderData2.ContainsKey( (uint)(i+1) ))
			{
				for(int j = 0; j < MemCollectionSoilderData2[(uint)(i+1)].Count; ++j )
				{
					if( MemCollectionSoilderData2[(uint)(i+1)][j].SoilderCode == id_ )
					{
						return MemCollectionSoilderData2[(uint)(i+1)][j];
					}
				}
				
			}
		}
		return null;
	}
	#endregion

	#region ▤ 코드 값으로 MercenaryBase 구조체 받아오기...(리스트 변경)
	/// <summary>
	/// Returns the first mercenary with the code, or null.
	/// </summary>
	public MercenaryBase GetMercenaryData( long code_ )
	{
		return MemMerCenaryBaseData.FirstOrDefault( p => p.MemCode == code_ );
	}
	#endregion

	#region ▤ 코드 값으로 MercenaryBase 구조체 받아오기...(리스트 변경)
	/// <summary>
	/// Returns the first mercenary with the board number, or null.
	/// </summary>
	public MercenaryBase GetMercenaryDataByBoardNum( int boardnum_ )
	{
		return MemMerCenaryBaseData.FirstOrDefault( p => p.MemBoardNum == boardnum_ );
	}
	#endregion

	#region ▤ 코드 값으로 CBuffBase 구조체 받아오기...(리스트 변경)
	/// <summary>
	/// Returns the first buff with the code, or null.
	/// </summary>
	public CBuffBase GetBuffBaseData( uint id_ )
	{
		return MemBuffBaseData.FirstOrDefault( p => p.BuffCode == id_ );
	}
	#endregion

	#region ▤ Merceanry의 진화 여부를 확인 0:진화대상아님, 1:최종진화체, 2:진화대상
	/// <summary>
	/// Returns 0 when the mercenary has no next code, 1 when its next form has no next code, and 2
	/// when the chain continues beyond that.
	/// </summary>
	public int FindMercenaryNextCode( uint code_ )
	{
		int returnValue = 0;

		MercenaryBase t = MemMerCenaryBaseData.FirstOrDefault( p => p.MemCode == code_ );

		if(t.MemNextCode == 0)
		{
			returnValue = 0;
		}
		else
		{
			uint nextvalue = t.MemNextCode;

			MercenaryBase next = MemMerCenaryBaseData.FirstOrDefault( p => p.MemCode == nextvalue );

			if(next.MemNextCode == 0)
			{
				returnValue = 1;
			}
			else
			{
				returnValue = 2;
			}
		}
		return returnValue;
	}
	#endregion

	#region ▤ Merceanry의 이전 진화 코드를 가져 옵니다. 없으면 0
	/// <summary>
	/// Finds a mercenary whose next code is code_ and whose name in the current language matches,
	/// returning its code or 0.
	/// </summary>
	public uint FindMercenaryBeforeCode( uint code_ )
	{
		uint returnValue = 0;
		
		MercenaryBase t = MemMerCenaryBaseData.FirstOrDefault( p => p.MemCode == code_ );

		foreach( MercenaryBase m in MemMerCenaryBaseData )
		{
			if ( m.MemName[(int)CStringManager.MemStringType] == t.MemName[(int)CStringManager.MemStringType])
			{
				if( m.MemNextCode == t.MemCode )
				{
					returnValue = m.MemCode;
					break;
				}
			}
		}
		
		return returnValue;
	}
	#endregion

	#region ▤ 해당 랭크에 매치되는 공통 스텟 정보를 가져오기...
	/// <summary>
	/// Filters by rank, then by type; when several rows match, the last one in file order is
	/// returned.
	/// </summary>
	public MercenaryBonusStatus GetMercenaryBonusStatus( uint rank_ , eMercenaryType jobcode_ )
	{
		List<MercenaryBonusStatus> tempList = new List<MercenaryBonusStatus>();

		foreach( MercenaryBonusStatus t in MemMerCenaryBonusStatusData )
		{
			if( t.MemRank == rank_ )
			{
				tempList.Add( t );
			}
		}

		MercenaryBonusStatus rz = null;

		foreach( MercenaryBonusStatus t in tempList )
		{
			if( t.MemType == jobcode_ )
			{
				rz = t;
			}
		}

		return rz;
	}
	#endregion

	#region ▤ 해당 랭크에 매치되는 공통 스텟 정보를 가져오기...
	/// <summary>
	/// Same rank-then-type filter on the second bonus table, last match returned.
	/// </summary>
	public MercenaryBonusStatus2 GetMercenaryBonusStatus2( uint rank_ , eMercenaryType jobcode_ )
	{
		List<MercenaryBonusStatus2> tempList = new List<MercenaryBonusStatus2>();
		
		foreach( MercenaryBonusStatus2 t in MemMerCenaryBonusStatusData2 )
		{
			if( t.MemRank == rank_ )
			{
				tempList.Add( t );
			}
		}
		
		MercenaryBonusStatus2 rz = null;
		
		foreach( MercenaryBonusStatus2 t in tempList )
		{
			if( t.MemType == jobcode_ )
			{
				rz = t;
			}
		}
		
		return rz;
	}
	#endregion

	#region ▤ 해당 랭크에 따른 강화에 따른 코스트 3번의 변수 중 하나를 골라와 쓰도록...!
	/// <summary>
	/// An enchant of 0 is treated as 1, and the last row matching rank and enchant is returned, or
	/// null.
	/// </summary>
	public MercenaryEnchantCost GetMercenaryEnchantCost( uint rank_ , int enchant_)
	{
		MercenaryEnchantCost rz = null;

		// 강화가 없슴...
		if (enchant_ == 0)
		{
			enchant_ = 1;
		}

		foreach( MercenaryEnchantCost t in MemMerCenaryEnchantCostData )
		{
			if( t.Rank == rank_ && t.Enchant == enchant_ )
			{
				rz = t;
			}
		}

		return rz;
	}

	/// <summary>
	/// 넘겨준 경험치에 따른 가능한 최고 강화수치를 알아온다
	/// </summary>
	public int GetEndEnchant(uint rank_ , int exp_)
	{
		// Walks the enchant rows in order, relying on the row after each entry being its next
		// enchant step; zero exp returns 0.
		if( exp_ == 0 )
		{
			return 0;
		}
		for( int i = 0 ; i < MemMerCenaryEnchantCostData.Count ; ++i )
		{
			// 강화도 9까지...
			if( MemMerCenaryEnchantCostData[i].Enchant < 10 )
			{
				// Below enchant 10 the step is reached when ExpMax plus the next row's Exp exceeds
				// exp_; with ExpMax 100, next Exp 80 and exp 120, 180 exceeds 120, so this row's
				// enchant is returned.
				if( MemMerCenaryEnchantCostData[i].Rank==rank_ && 
				   MemMerCenaryEnchantCostData[i].ExpMax+
				   MemMerCenaryEnchantCostData[i+1].Exp > exp_ )
				{
					// 변태 방지 코드
					if(MemMerCenaryEnchantCostData[i].Enchant == 1 && MemMerCenaryEnchantCostData[i].Exp > exp_)
					{
						// At enchant 1 an exp below the row's own Exp returns 0, so with Exp 50 an
						// exp of 30 gives 0.
						return 0;
					}
					return MemMerCenaryEnchantCostData[i].Enchant;
				}
			}
			else
			{
				// From enchant 10 on, the row is chosen once its ExpMax reaches exp_.
				if( MemMerCenaryEnchantCostData[i].Rank==rank_ && 
				   MemMerCenaryEnchantCostData[i].ExpMax >= exp_ )
				{
					return MemMerCenaryEnchantCostData[i].Enchant;
				}
			}
		}

		// 처리되지 않았다면 10강, 최고강화이므로
		return 10;
	}

	#endregion
	
	#region ▤ 해당 랭크에 따른 강화에 따른 진화시 추가 코스트 값...
	public MercenaryEvolutionCost GetMercenaryEvolutionCost( eMercenaryPlusStarKind kind_ , uint rank_)
	{
		MercenaryEvolutionCost rz = null;
		
		foreach( MercenaryEvolutionCost t in MemMerCenaryEvolutionCostData )
		{
			if( t.MemKind == kind_ && t.MemRank == rank_ )
			{
				rz = t;
			}
		}
		
		return rz;
	}
	#endregion

	#region ▤ 랭크에 맞는 우정포인트 강화 정보 받아오기...
	public CFriendEvolvData GetFriendEvolvData(uint rank_)
	{
		foreach( CFriendEvolvData t in MemFriendEvolvData )
		{
			if( rank_ == t.Grade )
			{
				return t;
			}
		}
		return null;
	}
	#endregion

	#region ▤ 틀 랭크에 맞는 전직 정보...
	public SoldierTransData GetSoldierTransData( uint matrank_ )
	{
		for( int i = 0 ; i < MemSoldierTransData.Count ; ++i )
		{
			if( matrank_ == MemSoldierTransData[i].MatGrade )
			{
				return MemSoldierTransData[i];
			}
		}
		return null;
	}
	#endregion

	#region ▤ comparepercent 확률 비교 함수
	/// <summary>
	/// 확률 계산 할 수 있게 해주는 확인함수... 
	/// </summary>
	/// <returns><c>true</c> 성공 , <c>false</c> 실패 .</returns>
	/// <param name="percent_">출력하고싶은 확률값.</param>
	/// <param name="comparepercent_">비교하고싶은 확률값.</param>
	private bool comparepercent( int percent_ , int comparepercent_ )
	{
		// True when percent_ is at most comparepercent_, so 30 against 50 is true and 60 against
		// 50 is false.
		if( percent_ <= comparepercent_ )
		{
			return true;
		}
		return false;
	}
	#endregion
	
	/// <summary>
	/// Returns a new list of every sound row for the name, empty when none match.
	/// </summary>
	public List<CCharacterSoundData> GetCharacterSound( string Ename)
	{
		List<CCharacterSoundData> temp = new List<CCharacterSoundData>();

		foreach(CCharacterSoundData st in MemCharacterSoundData  )
		{
			if(Ename == st.Ename)
			{
				temp.Add(st);
			}
		}

		return temp;

	}

	/// <summary>
	/// 던전 id 값과 같은 리스트(웨이브마다 있음) 를 리턴해준다.
	/// </summary>
	public List<ServerDungeonData> GetDungeonData( uint id_ )
	{
		// Returns the stored list itself, so changes by the caller affect the table.
		if ( MemServerDungeonData.ContainsKey( id_ ) )
		{
			return MemServerDungeonData[id_];
		}

		// Id 0 gets a one-row list built on the spot with map id 0 and a fixed next id.
		if(id_ == 0)
		{
			List<ServerDungeonData> temp = new List<ServerDungeonData>();
			ServerDungeonData tmp1 = new ServerDungeonData();
			tmp1.MemNextID = 1101001;
			tmp1.MemMapId = 0;
			temp.Add(tmp1);
			return temp;
		}

		return null;
	}

	/// <summary>
	/// 던전 id 값과 같은 DungeonBase 구조체 하나를 리턴해 준다.
	/// </summary>
	/// <returns>The dungeon data.</returns>
	/// <param name="id_">Id_.</param>
	public DungeonBase GetDungeonBaseData( uint id_ )
	{
		// Returns null when the dungeon is unknown.
		if( MemDungeonBaseData.ContainsKey( id_ ) )
		{
			return MemDungeonBaseData[ id_ ];
		}
		return null;
	}

	/// <summary>
	/// 타운 유닛 정보...
	/// </summary>
	/// <param name="UnitCode_">유닛 코드.</param>
	/// <param name="Enchant_">강화수치.</param>
	/// <order> 체력.. 공격.. 방어.. 순서이긴 한디.. 그건 차차지 명하도록 합죠.. </order>
	public sTownUnitStatus GetTownUnitState( long UnitCode_ , int Enchant_ )
    {
		// Scales base stats by the enchant percent times the enchant level and rounds up; attack
		// 101 with a 5 percent bonus at enchant 3 gives 101 + 101*5*0.01*3 = 116.15, so 117.
		sTownUnitStatus tempinfo = new Common.sTownUnitStatus();
		MercenaryBase temp = GetMercenaryData( UnitCode_ );

		if( temp != null )
		{
			MercenaryBonusStatus tempstatus = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus( temp.MemRank , temp.MemType );

			float att = temp.MemAttack + temp.MemAttack*tempstatus.MemEnchantAtatck*0.01f*Enchant_;
			float def = temp.MemDefence + temp.MemDefence*tempstatus.MemEnchantDefence*0.01f*Enchant_;
			float hp = temp.MemHp + temp.MemHp*tempstatus.MemEnchantHp*0.01f*Enchant_;
			
			tempinfo.UnitAtt = (int)Mathf.Ceil( att );
			tempinfo.UnitDef = (int)Mathf.Ceil( def );
			tempinfo.UnitHP = (int)Mathf.Ceil( hp );
			
			return tempinfo;
		}
		else
		{
			// An unknown unit code logs a warning and yields zero stats.
			Debug.LogWarning("유닛 키가 없습니다...! = " + UnitCode_);
			tempinfo.UnitAtt = 0;
			tempinfo.UnitDef = 0;
			tempinfo.UnitHP = 0;
			return tempinfo;
		}
    }

	/// <summary>
	/// For NONE, VIP level 0 is reported with a value derived from the player level using the
	/// formula strings 2818 and 2819.
	/// </summary>
	public CVipData GetVipOtherData(eVipContents DateType_)
	{
		if( DateType_ == eVipContents.NONE)
		{
			CVipData temp = new CVipData();
			temp.VipLevel = 0;
			double[] variable = new double[1]{ CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level };
			// String 2818 is evaluated with the player level, and its result is parsed and
			// truncated to int.
			string teststr = CLunaFunction.FunctionA( CSingleton<CStringManager>.GetInst.GetString(2818) , variable);
			int setvalue = (int)double.Parse( teststr );
			double[] variable2 = new double[2]{ CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level , setvalue};
			// String 2819 is evaluated with the player level and the first result to give the
			// final value.
			string teststr2 = CLunaFunction.FunctionA( CSingleton<CStringManager>.GetInst.GetString(2819) , variable2);
			temp.Value = (int)double.Parse( teststr2 );
			return temp;
		}
		else
		{
			// Other types index by the enum value and the player's VIP level directly, so a
			// missing row or level throws or yields null.
			return MemVipData[(int)DateType_][CSingleton<CPlayerManager>.GetInst.MemPlayerData.VipLevel];
		}
	}

	/// <summary>
	/// Indexes directly by enum value and given VIP level.
	/// </summary>
	public CVipData GetVipOtherData(eVipContents DateType_, int VipLevel_)
	{
		return MemVipData[(int)DateType_][VipLevel_];
	}

	/// <summary>
	/// Indexes by the player's VIP level, so a missing level throws.
	/// </summary>
	public CVipExp GetVipExpMaxData()
	{
		return MemVipExpData[CSingleton<CPlayerManager>.GetInst.MemPlayerData.VipLevel];
	}

	/// <summary>
	/// Indexes by the given level, so a missing level throws.
	/// </summary>
	public CVipExp GetVipExpMaxData(int Level_)
	{
		return MemVipExpData[Level_];
	}

	/// <summary>
	/// Returns null when no siege row exists for the level.
	/// </summary>
	public CSiegeInfoData GetSiegeInfo(int UserLevel_)
	{
		if( MemSiegeInfoData.ContainsKey( UserLevel_ ) )
		{
			return MemSiegeInfoData[ UserLevel_ ];
		}

		return null;
	}

	/// <summary>
	/// Uses the player's current level and returns null when no row exists.
	/// </summary>
	public CSiegeInfoData GetSiegeInfo()
	{
		int iPlayerLv = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level;
		if( MemSiegeInfoData.ContainsKey( iPlayerLv ) )
		{
			return MemSiegeInfoData[ iPlayerLv ];
		}
		
		return null;
	}

	/// <summary>
	/// Returns the user level of the first row whose attack weapon count matches, in enumeration
	/// order, or -1.
	/// </summary>
	public int GetSiegeInfo_AttackWeapon(int AttackWeaponCnt)
	{
		foreach( CSiegeInfoData tmp in MemSiegeInfoData.Values )
		{
			if(tmp.AttackWeaponCnt == AttackWeaponCnt)
			{
				return tmp.UserLevel;
			}
		}

		return -1;
	}

	/// <summary>
	/// Returns the user level of the first row whose defence weapon count matches, or -1.
	/// </summary>
	public int GetSiegeInfo_DeffenceWeapon(int DefenceWeaponCnt)
	{
		foreach( CSiegeInfoData tmp in MemSiegeInfoData.Values )
		{
			if(tmp.DefenceWeaponCnt == DefenceWeaponCnt)
			{
				return tmp.UserLevel;
			}
		}
		
		return -1;
	}

	/// <summary>
	/// If the rank has a reward, first looks for a tier in that reward's Index group whose range
	/// holds the score; otherwise, or if none fits, returns the first tier whose range holds the
	/// score, or null.
	/// </summary>
	public CSiegeRank_Degred GetSiegeTierData(int Score_ , int Rank_ = 0)
	{
		if(MemSiegeRank_RwardsList.ContainsKey(Rank_))
		{
			for(int i = 0 ; i < MemSiegeRank_DegredList.Count ; ++i)
			{
				if(MemSiegeRank_DegredList[i].Index == MemSiegeRank_RwardsList[Rank_].Index
				   && MemSiegeRank_DegredList[i].MinValue <= Score_
				   && MemSiegeRank_DegredList[i].MaxValue >= Score_)
				{
					return MemSiegeRank_DegredList[i];
				}
			}

		}

		for(int i = 0 ; i < MemSiegeRank_DegredList.Count ; ++i)
		{
			if(MemSiegeRank_DegredList[i].MinValue <= Score_
			   && MemSiegeRank_DegredList[i].MaxValue >= Score_)
			{
				return MemSiegeRank_DegredList[i];
			}
		}

		return null;
	}

	/// <summary>
	/// The first tier whose range holds the score decides: the rank reward if the tier is in the
	/// rank's group, otherwise the rating reward for that tier's Index.
	/// </summary>
	public CSiegeRank_Rwards GetSiegeTierReward(int Score_ , int Rank_ = 0)
	{
		if(MemSiegeRank_RwardsList.ContainsKey(Rank_)) //랭크별 보상이 있으면
		{
			for(int i = 0 ; i < MemSiegeRank_DegredList.Count ; ++i) //랭크 디그리 인덱스 가져오고
			{
				if(MemSiegeRank_DegredList[i].Index == MemSiegeRank_RwardsList[Rank_].Index) //랭크 디그리 그룹 인덱스와 랭크별 인덱스가 같다면
				{
					if(MemSiegeRank_DegredList[i].MinValue <= Score_
					   && MemSiegeRank_DegredList[i].MaxValue >= Score_) //최대 최소 점수가 맞으면 랭크점수에 해당하는 랭크별 리워드로
					{
						return MemSiegeRank_RwardsList[Rank_];
					}
				}
				else
				{
					if(MemSiegeRank_DegredList[i].MinValue <= Score_
					   && MemSiegeRank_DegredList[i].MaxValue >= Score_) //최대 최소 점수가 맞으면, 점수에 맞는 등급 리워드로 교체
					{
						// The rating reward is indexed directly, so a tier Index missing from the
						// rating table throws.
						return MemSiegeRating_RwardsDataList[MemSiegeRank_DegredList[i].Index];
					}
				}
			}
		}
		else //랭킹 보상이 없으면!
		{
			for(int i = 0 ; i < MemSiegeRank_DegredList.Count ; ++i) //랭크 디그리 인덱스에
			{
				if(MemSiegeRank_DegredList[i].MinValue <= Score_
				   && MemSiegeRank_DegredList[i].MaxValue >= Score_) //최대 최소 점수 체크 하고 맞으면!!!
				{
					return MemSiegeRating_RwardsDataList[MemSiegeRank_DegredList[i].Index]; //해당레이팅 보상으로 교체
				}
			}
		}
		
		return null;
	}

	#endregion

	#region ▤ 데이터 로드 함수...

	#region ★ 인연 타입1 이벤트용
	/// <summary>
	/// EventType1_Data.bin 을 로드 함수...!
	/// </summary>
	public bool		EventType1Load( BinaryReader br )
	{
		// Type 1 event rows with per-language text and text size pairs, kept in file order.
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemEventType1.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CEventType1Data temp = new CEventType1Data();

			temp.Index				= br.ReadInt32();
			temp.RewardCode			= br.ReadInt32();
			temp.Price				= br.ReadInt32();
			temp.PriceIcon			= br.ReadString();
			temp.RewardIcon			= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.RewardText[j] = br.ReadString();
				temp.RewardTextSize[j] = br.ReadInt32();
			}
			
			MemEventType1.Add( temp );
		}

		return true;
	}
	#endregion

	#region ★ 인연 타입2 이벤트용
	/// <summary>
	/// EventType2_Data.bin 을 로드...
	/// </summary>
	public bool		EventType2Load( BinaryReader br )
	{
		// Type 2 event rows with level and reward, kept in file order.
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemEventType2.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CEventType2Data temp = new CEventType2Data();
			
			temp.Index				= br.ReadInt32();
			temp.Level				= br.ReadInt32();
			temp.RewardCode			= br.ReadInt32();
			temp.Icon				= br.ReadInt32();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.RewardText[j] = br.ReadString();
				temp.RewardTextSize[j] = br.ReadInt32();
			}
			
			MemEventType2.Add( temp );
		}

		return true;
	}
	#endregion

	#region ★ 인연 타입3 이벤트용
	/// <summary>
	/// Event_Type3_Reward 을 로드...
	/// </summary>
	public bool		EventType3Load( BinaryReader br )
	{
		// Roulette reward rows with their percent, kept in file order.
		if( br == null )
		{
			return false;
		}
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		MemRouletteRewardData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CRouletteRewardData temp = new CRouletteRewardData();
			
			temp.Index				= br.ReadInt32();
			temp.RewardCode			= br.ReadInt32();
			temp.Percent			= br.ReadInt32();
			
			MemRouletteRewardData.Add( temp );
		}

		return true;
	}

	/// <summary>
	/// Writes every record into the one roulette settings object, so the last record is kept and an
	/// empty file leaves the previous values.
	/// </summary>
	public bool		RouletteInfoLoad( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		for( int i = 0; i < StatusCount; ++i )
		{
			MemRouletteInfo.IconNum			= br.ReadInt32();
			MemRouletteInfo.MaxValue		= br.ReadInt32();
			MemRouletteInfo.MinusCount		= br.ReadInt32();
		}

		return true;
	}
	#endregion
	#endregion
	#region ▤ Sound 데이터 로드 함수...
	#region ★ Sound Data
	/// <summary>
	/// Sound_Data을 로드 함수...!
	/// </summary>
	public bool SoundDataLoad( BinaryReader br )
	{
		// The number of names per sound follows the SoundName array length, so the stream must
		// match it.
		if( br == null )
		{
			return false;
		}
		
		int Version			= br.ReadInt32();
		int StatusCount		= br.ReadInt32();

		MemSoundData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CSoundData temp = new CSoundData();

			temp.SoundCode		= br.ReadUInt32();

			for( int j = 0; j < temp.SoundName.Length; ++j)
			{
				temp.SoundName[j]	= br.ReadString();
			}

			temp.SoundVolume	= br.ReadSingle();

			temp.SoundType		= br.ReadUInt32();

			MemSoundData.Add( temp.SoundCode , temp );
		}

		// Runs after the table is filled so the sound manager builds its effect set from the new
		// data.
		FModManager.GetInstance.LoadEffectSoundSet();

		return true;
	}
	#endregion

	#region ★ 용병 Skill Code 별 DungeonSoundData Load!
	/// <summary>
	/// Mercenary_DungeonSound_Data을 로드 함수...!
	/// </summary>
	public bool CharacterSoundDataLoad( BinaryReader br )
	{
		// Character animation sound rows in file order.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		MemCharacterSoundData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CCharacterSoundData temp	= new CCharacterSoundData();

			temp.Ename					= br.ReadString();
			temp.AniName				= br.ReadString();
			temp.SoundCode				= br.ReadUInt32();
			temp.FrameNum				= br.ReadUInt32();
			
			MemCharacterSoundData.Add( temp );
		}

		return true;
	}
	#endregion

	#region ★ HitSoundData를 로드...
	/// <summary>
	/// Mercenary_HitSound_Data을 로드...
	/// </summary>
	public bool LoadHitSoundData( BinaryReader br )
	{
		// Keeps the first row for each name and skill pair; the reader is closed afterwards.
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemHitSoundData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CHitSoundData temp		= new CHitSoundData();
			
			temp.ChrName			= br.ReadString();
			temp.SkillCode			= br.ReadUInt32();
			temp.SoundCode			= br.ReadInt32();

			if (MemHitSoundData.ContainsKey(temp.ChrName))
			{
				// A repeated name and skill pair is ignored.
				if (MemHitSoundData[temp.ChrName].ContainsKey(temp.SkillCode))
				{

				}
				else
				{
					MemHitSoundData[temp.ChrName].Add(temp.SkillCode, temp);
				}
			}
			else
			{
				Dictionary<uint, CHitSoundData> tempadd = new Dictionary<uint, CHitSoundData>();
				tempadd.Add(temp.SkillCode, temp);
				MemHitSoundData.Add(temp.ChrName, tempadd);
			}
		}

		br.Close();

		return true;
	}
	#endregion
	#endregion

	#region ▤ 도감 데이터 로드 함수...

	/// <summary>
	/// CollectionSoilder_xml을 로드
	/// </summary>
	public bool CollectionSoilderDataLoad( BinaryReader br )
	{
		// Groups soldier entries by Type, each list in file order.
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemCollectionSoilderData2.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CollectionSoilderData temp	= new CollectionSoilderData();
			
			temp.Type					= br.ReadUInt32();
			temp.Position				= br.ReadUInt32();
			temp.SoilderCode			= br.ReadUInt32();

			if( MemCollectionSoilderData2.ContainsKey(temp.Type) )
			{
				MemCollectionSoilderData2[temp.Type].Add( temp );
			}
			else
			{
				List< CollectionSoilderData> list = new List<CollectionSoilderData>();
				list.Add( temp );
				MemCollectionSoilderData2.Add( temp.Type, list );
			}
		}
		
		return true;
	}

	/// <summary>
	/// For each language the stream gives a count followed by that many strings, so a count of 2
	/// reads two strings for that language.
	/// </summary>
	public bool CollectionSkillBookDataLoad( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		MemCollectionSkillBookData.Clear();

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		for( int i = 0; i < StatusCount; ++i )
		{
			CollectionSkillBookData temp	= new CollectionSkillBookData();

			temp.Type				= br.ReadInt32();
			
			for(int j = 0; j < 10; ++j)
			{
				int SkillbookInfoCnt = br.ReadInt32();
				temp.SkillbookInfo[j] = new List<string>();

				for(int k = 0; k < SkillbookInfoCnt; ++k)
				{
					temp.SkillbookInfo[j].Add(br.ReadString());
				}
			}
			MemCollectionSkillBookData.Add(temp.Type, temp);
		}
		return true;
	}
	#endregion

	#region ▤ Achievement 데이터 불러오기...

	/// <summary>
	/// Fills the achievement manager's table; a repeated code keeps the last record.
	/// </summary>
	public bool AchievementDataLoad( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		CSingleton<AchievementMgr>.GetInst.MemAchievementData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			AchievementData temp	= new AchievementData();
			
			temp.MemCode			= br.ReadUInt32();						// 업적 코드
			temp.MemTabType			= (eAchievementType)br.ReadUInt32();			// 업적 타입
			temp.MemCriterionType	= br.ReadUInt32();						// 업적 해석 타입
			temp.MemMaxValue		= br.ReadUInt32();						// 업적 기준 값
			temp.MemResultType		= (eAchievementResultType)br.ReadUInt32();	// 업적 보상 타입
			temp.MemResultValue		= br.ReadUInt32();						// 업적 보상 값
			temp.MemNextCode		= br.ReadUInt32();						// 업적 다음 단계 코드

			temp.MemIconCode		= br.ReadInt32();						// 업적 아이콘 코드

			temp.MemDungeonID		= br.ReadUInt32();						// 맵コ드

			temp.MemStartTime		= br.ReadUInt32();						// 업적 시작 시간

			temp.MemEndTime			= br.ReadUInt32();						// 업적 종료 시간

			for( int j = 0; j < 10; ++j )
			{
				temp.MemTitle[j]	= br.ReadString();
				temp.MemText[j]		= br.ReadString();
			}
			
			CSingleton<AchievementMgr>.GetInst.MemAchievementData[temp.MemCode] = temp;
		}
		
		return true;
	}

	/// <summary>
	/// Fills the star achievement table without text fields and logs a code that is already present
	/// before adding it.
	/// </summary>
	public bool StarAchievementDataLoad( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		CSingleton<AchievementMgr>.GetInst.MemStarAchievementData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			AchievementData temp	= new AchievementData();
			
			temp.MemCode			= br.ReadUInt32();						// 업적 코드
			temp.MemTabType			= (eAchievementType)br.ReadUInt32();			// 업적 타입
			temp.MemCriterionType	= br.ReadUInt32();						// 업적 해석 타입
			temp.MemMaxValue		= br.ReadUInt32();						// 업적 기준 값
			temp.MemResultType		= (eAchievementResultType)br.ReadUInt32();	// 업적 보상 타입
			temp.MemResultValue		= br.ReadUInt32();						// 업적 보상 값
			temp.MemNextCode		= br.ReadUInt32();						// 업적 다음 단계 코드

			temp.MemIconCode		= br.ReadInt32();						// 업적 아이콘 코드

			temp.MemDungeonID		= br.ReadUInt32();						// 맵コ드

			temp.MemStartTime		= br.ReadUInt32();						// 업적 시작 시간

			temp.MemEndTime			= br.ReadUInt32();						// 업적 종료 시간

			if( CSingleton<AchievementMgr>.GetInst.MemStarAchievementData.ContainsKey(temp.MemCode))
			{
				Debug.Log("data.MemCode = " + temp.MemCode);
			}
			CSingleton<AchievementMgr>.GetInst.MemStarAchievementData.Add( temp.MemCode , temp);
		}
		
		return true;
	}
	
	/// <summary>
	/// Builds the tab, star and item nesting, creating inner dictionaries and lists on first use;
	/// closes the reader.
	/// </summary>
	public bool LoadCollectionItemData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		int Version			= br.ReadInt32();							// 버전별 처리의 일완성을 가져오기 위한 메모
		int StatusCount		= br.ReadInt32();							// 데이터 카운터
		
		MemCollectionItemData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			
			CItemCollectionData temp = new CItemCollectionData();
			
			temp.TabType				= br.ReadInt32();
			temp.Star					= br.ReadInt32();
			temp.index					= br.ReadInt32();
			temp.ItemCode				= br.ReadUInt32();

			if( MemCollectionItemData.ContainsKey( temp.TabType ) )
			{
				if(MemCollectionItemData[temp.TabType].ContainsKey(temp.Star))
				{
					MemCollectionItemData[temp.TabType][temp.Star].Add(temp);
				}
				else
				{
					List<CItemCollectionData> tempdata = new List<CItemCollectionData>();
					tempdata.Add(temp);
					MemCollectionItemData[temp.TabType].Add(temp.Star, tempdata);
				}
			}
			else
			{
				Dictionary<int, List<CItemCollectionData> > tempdata = new Dictionary<int, List<CItemCollectionData> >();
				List<CItemCollectionData> tempitemdata = new List<CItemCollectionData>();
				tempitemdata.Add(temp);
				tempdata.Add(temp.Star, tempitemdata);
				MemCollectionItemData.Add(temp.TabType, tempdata);
			}

		}

		br.Close();
		return true;
	}
	#endregion

	#region ▤ Store_Manager 데이터 로드...
	/// <summary>
	/// Shop rows grouped by TabIndex; closes the reader.
	/// </summary>
	public bool LoadMainShopData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemMainShopData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CMainShopData temp	= new CMainShopData();
			
			temp.StoreIndex			= br.ReadUInt32();
			temp.CostType			= (ShopCostType)br.ReadInt32();
			temp.ItemType			= (ShopItemType)br.ReadInt32();
			temp.ItemValue			= br.ReadInt32();
			temp.VipExp				= br.ReadInt32();
			temp.Bonus				= br.ReadInt32();
			temp.TabIndex			= br.ReadInt32();
			temp.IconNumber			= br.ReadInt32();
			temp.Order				= br.ReadInt32();
			temp.BuyLimit			= br.ReadInt32();
			temp.EventCode			= br.ReadUInt32();
			temp.GoogleStoreID		= br.ReadString();
			temp.AppleStoreID		= br.ReadString();
			temp.OneStoreID			= br.ReadString();
			temp.OneStoreCostValue	= br.ReadString();
			// The cost text starts as the store cost value string read just above.
			temp.CostText			= temp.OneStoreCostValue;

			// Only a non-empty id that is not "null" in any letter case is registered in the store
			// id map.
			if( temp.GoogleStoreID != null && 0 < temp.GoogleStoreID.Length && "null" != temp.GoogleStoreID.ToLower() )
			{
				MemStoreID[ temp.GoogleStoreID ] = temp.StoreIndex;
			}
			
			for( int j = 0; j < 10; ++j )
			{
				temp.CostValue[j]		= br.ReadSingle();
				temp.ItemName[j]		= br.ReadString();
				temp.Iteminfo[j]		= br.ReadString();
			}

			if( MemMainShopData.ContainsKey( temp.TabIndex ) )
			{
				MemMainShopData[ temp.TabIndex ].Add( temp );
			}
			else
			{
				List< CMainShopData > data = new List<CMainShopData>();
				data.Add( temp );
				MemMainShopData.Add( temp.TabIndex , data );
			}
		}

		br.Close();

		return true;
	}

	#endregion

	#region ▤ Attendance_Data
	/// <summary>
	/// Attendance rewards grouped by day; closes the reader.
	/// </summary>
	public bool LoadAttendanceData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemAttendanceData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CAttendanceData temp	= new CAttendanceData();
			
			temp.Day			= br.ReadInt32();
			temp.VipLevel		= br.ReadInt32();
			temp.MailRewardCode	= br.ReadUInt32();
			
			if( MemAttendanceData.ContainsKey( temp.Day ) )
			{
				MemAttendanceData[ temp.Day ].Add( temp );
			}
			else
			{
				List< CAttendanceData > data = new List<CAttendanceData>();
				data.Add( temp );
				MemAttendanceData.Add( temp.Day , data );
			}
		}

		br.Close();

		return true;
	}

	/// <summary>
	/// The stream order is reward code then day; closes the reader.
	/// </summary>
	public bool Load7AttendanceData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		Mem7AttendanceData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			C7AttendanceData temp	= new C7AttendanceData();
			
			temp.MailRewardCode	= br.ReadUInt32();
			temp.Day			= br.ReadInt32();
			Mem7AttendanceData.Add( temp );
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ 일일 접속 - 출석체크 5회 달성시 VIP 아이템 보상
	/// <summary>
	/// Day and VIP level pairs in file order; closes the reader.
	/// </summary>
	public bool LoadAttendanceVipinfoData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemAttendanceVipinfo.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CAttendanceVipInfo temp	= new CAttendanceVipInfo();
			
			temp.Day			= br.ReadInt32();
			temp.VipLevel		= br.ReadInt32();		
			
			MemAttendanceVipinfo.Add( temp );
		}
		
		br.Close();
		
		return true;
	}

	#endregion

	#region ▤ Quest 관련 데이터 로드
	/// <summary>
	/// Dungeon Quest 로드 함수...!
	/// </summary>
	public bool LoadDungeonQuestData( BinaryReader br )
	{
		// Dungeon quests with four next quest ids and ten localized title, purpose and content
		// triples; closes the reader.
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemDungeonQuestData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			QuestData temp;
			temp = new QuestData();
			
			temp.m_ID				= br.ReadUInt32();				// 퀘스트 코드
			temp.m_CompleteID		= br.ReadUInt32();
			temp.m_NextQuestID		= new uint[4];
			temp.m_NextQuestID[0]	= br.ReadUInt32();
			temp.m_NextQuestID[1]	= br.ReadUInt32();
			temp.m_NextQuestID[2]	= br.ReadUInt32();
			temp.m_NextQuestID[3]	= br.ReadUInt32();

			temp.m_SortType			= br.ReadInt32();				// 퀘스트 정렬 번호
			temp.m_QuestIconNumber	= br.ReadInt32();				// 퀘스트 아이콘 번호
			temp.m_AcceptTextID		= br.ReadUInt32();				// 퀘스트 수락시 텍스트
			temp.m_CompleteTextID	= br.ReadUInt32();				// 퀘스트 완료시 텍스트
			temp.m_Navi				= br.ReadInt32();				// 퀘스트 네비
			temp.m_DungoenID		= br.ReadUInt32();				// 던전 아이디
			temp.m_QuestTitle		= new string[10];
			temp.m_QuestPurpose		= new string[10];
			temp.m_QuestContentText = new string[10];

			for( int j = 0; j < 10; ++j )
			{
				temp.m_QuestTitle[j] = br.ReadString();
				temp.m_QuestPurpose[j] = br.ReadString();
				temp.m_QuestContentText[j] = br.ReadString();
			}
			
			MemDungeonQuestData.Add( temp.m_ID , temp );
		}

		br.Close();

		return true;
	}

	/// <summary>
	/// Town Quest 로드 함수...!
	/// </summary>
	public bool LoadTownQuestData( BinaryReader br )
	{
		// Same record layout as dungeon quests, stored in the town table; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemTownQuestData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			QuestData temp;
			temp = new QuestData();
			
			temp.m_ID				= br.ReadUInt32();				// 퀘스트 코드
			temp.m_CompleteID		= br.ReadUInt32();
			temp.m_NextQuestID		= new uint[4];
			temp.m_NextQuestID[0]	= br.ReadUInt32();
			temp.m_NextQuestID[1]	= br.ReadUInt32();
			temp.m_NextQuestID[2]	= br.ReadUInt32();
			temp.m_NextQuestID[3]	= br.ReadUInt32();
			
			temp.m_SortType			= br.ReadInt32();				// 퀘스트 정렬 번호
			temp.m_QuestIconNumber	= br.ReadInt32();				// 퀘스트 아이콘 번호
			temp.m_AcceptTextID		= br.ReadUInt32();				// 퀘스트 수락시 텍스트
			temp.m_CompleteTextID	= br.ReadUInt32();				// 퀘스트 완료시 텍스트
			temp.m_Navi				= br.ReadInt32();				// 퀘스트 네비
			temp.m_DungoenID		= br.ReadUInt32();				// 던전 아이디
			temp.m_QuestTitle		= new string[10];
			temp.m_QuestPurpose		= new string[10];
			temp.m_QuestContentText = new string[10];

			for( int j = 0; j < 10; ++j )
			{
				temp.m_QuestTitle[j] = br.ReadString();
				temp.m_QuestPurpose[j] = br.ReadString();
				temp.m_QuestContentText[j] = br.ReadString();
			}

			MemTownQuestData.Add( temp.m_ID , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Dungeon Quest 로드 함수...!
	/// </summary>
	public bool LoadDailyQuestData( BinaryReader br )
	{
		// Daily quests carry no next ids, sort type or dungeon id; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemDailyQuestData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			DailyQuestData temp;
			temp = new DailyQuestData();

			temp.m_ID				= br.ReadUInt32();
			temp.m_CompleteID		= br.ReadUInt32();
			temp.m_QuestIconNumber	= br.ReadInt32();
			temp.m_Navi				= br.ReadInt32();
			temp.m_QuestTitle		= new string[10];
			temp.m_QuestPurpose		= new string[10];
			temp.m_QuestContentText = new string[10];

			for( int j = 0; j < 10; ++j )
			{
				temp.m_QuestTitle[j] = br.ReadString();
				temp.m_QuestPurpose[j] = br.ReadString();
				temp.m_QuestContentText[j] = br.ReadString();
			}

			MemDailyQuestData.Add( temp.m_ID , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Special quests carry a single next quest id; closes the reader.
	/// </summary>
	public bool LoadSpecialQuest( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemSpecialQuestData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			SpecialQuestData temp;
			temp = new SpecialQuestData();

			temp.m_QuestTitle		= new string[10];
			temp.m_QuestPurpose		= new string[10];
			temp.m_QuestContentText = new string[10];

			temp.m_ID				= br.ReadUInt32();							// 퀘스트 코드
			temp.m_CompleteID		= br.ReadUInt32();
			temp.m_NextQuestID		= new uint[1];
			temp.m_NextQuestID[0]	= br.ReadUInt32();
			temp.m_SortType			= br.ReadInt32();							// 퀘스트 정렬 번호
			temp.m_QuestIconNumber	= br.ReadInt32();							// 퀘스트 아이콘 번호
			temp.m_Navi				= br.ReadInt32();							// 퀘스트 네비
			temp.m_DungoenID		= br.ReadUInt32();							// 던전 아이디
			
			for( int j = 0; j < 10; ++j )
			{
				temp.m_QuestTitle[j] = br.ReadString();
				temp.m_QuestPurpose[j] = br.ReadString();
				temp.m_QuestContentText[j] = br.ReadString();
			}

			MemSpecialQuestData.Add( temp.m_ID , temp );
		}

		br.Close();

		return true;
	}

	/// <summary>
	/// Each group links a quest to four special quest ids; closes the reader.
	/// </summary>
	public bool LoadSpecialQuestGroup( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSpecialQuestGroup.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSpecialQuestGroup temp	= new CSpecialQuestGroup();
			
			temp.QuestID			= br.ReadUInt32();
			temp.S_QuestID[0]		= br.ReadUInt32();
			temp.S_QuestID[1]		= br.ReadUInt32();
			temp.S_QuestID[2]		= br.ReadUInt32();
			temp.S_QuestID[3]		= br.ReadUInt32();
			
			MemSpecialQuestGroup.Add( temp.QuestID , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Quest completion conditions plus two rewards; closes the reader.
	/// </summary>
	public bool LoadQuestCompleteData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemQuestCompleteData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			QuestCompleteData temp;
			temp = new QuestCompleteData();

			temp.m_ID				= br.ReadUInt32();
			temp.m_ConditionType	= br.ReadInt32();
			temp.m_ConditionID		= br.ReadUInt32();
			temp.m_NumberCondition	= br.ReadInt32();

			// The stream stores each reward field for both rewards before the next field: both
			// types, both ids, both amounts, then both icons.
			QuestReward[] l_RewardData = new QuestReward[2];
			l_RewardData[0].m_Type		= br.ReadInt32();
			l_RewardData[1].m_Type		= br.ReadInt32();
			l_RewardData[0].m_RewardID	= br.ReadUInt32();
			l_RewardData[1].m_RewardID	= br.ReadUInt32();
			l_RewardData[0].m_Valume	= br.ReadInt32();
			l_RewardData[1].m_Valume	= br.ReadInt32();
			l_RewardData[0].m_IconNumber = br.ReadInt32();
			l_RewardData[1].m_IconNumber = br.ReadInt32();

			temp.SetRewardData( l_RewardData );

			MemQuestCompleteData.Add( temp.m_ID , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Quest talk lines keyed by id; closes the reader.
	/// </summary>
	public bool LoadQuestTalkDirect( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemQuestTalkDirect.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			QuestTalkDirect temp;
			temp = new QuestTalkDirect();
			
			temp.m_PortraitName		= new string[10];
			temp.m_ContentText		= new string[10];

			temp.m_ID				= br.ReadUInt32();
			temp.m_PortraitResourceName	= br.ReadString();
			temp.m_PortraitPos		= (eQuestPortraitPos)br.ReadInt32();
			temp.m_NextID			= (uint)br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.m_PortraitName[j] = br.ReadString();
				temp.m_ContentText[j] = br.ReadString();
			}

			// A duplicate id is skipped only after its whole record has been read, which keeps the
			// stream aligned for the next record.
			if( MemQuestTalkDirect.ContainsKey( temp.m_ID ) )
			{
				continue;
			}

			MemQuestTalkDirect.Add( temp.m_ID , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ LoadTutorialData 튜토리얼 로드
	/// <summary>
	/// Tutorial texts keyed by ID; closes the reader.
	/// </summary>
	public bool LoadTutorialData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemTutorialData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CTutorialData temp		= new CTutorialData();
			
			temp.ID					= br.ReadUInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j]		= br.ReadString();
			}

			MemTutorialData.Add( temp.ID , temp );
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ Vip_Data
	/// <summary>
	/// Places each value at slot Type - 1 and VIP level, so types 1 to 8 and levels 0 to 10 fit;
	/// the table is not cleared first.
	/// </summary>
	public bool LoadVipData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CVipData temp	= new CVipData();
			
			temp.Type			= br.ReadInt32();
			temp.VipLevel		= br.ReadInt32();
			temp.Value			= br.ReadInt32();

			if(MemVipData[temp.Type - 1] == null)
			{
				MemVipData[temp.Type - 1] = new CVipData[11];
				MemVipData[ temp.Type - 1 ][ temp.VipLevel] = temp;
			}
			else
			{
				MemVipData[ temp.Type - 1 ][ temp.VipLevel] = temp;
			}
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ LoadMailbox
	/// <summary>
	/// Mail rewards keyed by Code; closes the reader.
	/// </summary>
	public bool LoadMailRewardData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemMailRewared.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CMailRewardData temp	= new CMailRewardData();

			temp.Code					= br.ReadUInt32();
			temp.Type					= br.ReadInt32();
			temp.TypeValue				= br.ReadInt32();
			temp.ItemCount				= br.ReadInt32();
			temp.PurposeCode			= br.ReadInt32();
			temp.IconNumber				= br.ReadInt32();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j]			= br.ReadString();
			}
			
			MemMailRewared.Add( temp.Code , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Mail titles keyed by Code; closes the reader.
	/// </summary>
	public bool LoadMailTitleData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemMailTitle.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CMailTitleData temp		= new CMailTitleData();
			
			temp.Code				= br.ReadUInt32();
			
			for( int j = 0; j < 10; ++j )
			{
				temp.Text[j]		= br.ReadString();
			}
			
			MemMailTitle.Add( temp.Code , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤기타 데이터 로드...

	#region ★ 경험치 테이블이다!!!
	/// <summary>
	/// 유저 경험치 데이터 로드
	/// </summary>
	/// <returns><c>true</c>, if player exp data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool LoadPlayerExpData( BinaryReader br )
	{
		// Player exp keyed by level with Add; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemPlayerExpData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CPlayerExp temp		= new CPlayerExp();
			
			temp.Level			= br.ReadInt32();
			temp.Exp			= br.ReadInt32();
			temp.TotalExp		= br.ReadInt32();
			
			MemPlayerExpData.Add( temp.Level , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// VIP 경험치 데이터 로드
	/// </summary>
	/// <returns><c>true</c>, if player exp data was loaded, <c>false</c> otherwise.</returns>
	/// <param name="br">Br.</param>
	public bool LoadVipExpData( BinaryReader br )
	{
		// VIP point thresholds keyed by level; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemVipExpData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CVipExp temp		= new CVipExp();
			
			temp.Level			= br.ReadInt32();
			temp.Point			= br.ReadInt32();
			
			MemVipExpData.Add( temp.Level , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 네비게이션 정보
	/// <summary>
	/// Rows whose position is eNone are read but not stored; closes the reader.
	/// </summary>
	public bool LoadNaviData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemNaviData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CNaviData temp		= new CNaviData();
			
			temp.Pos			= (eNaviPosType)br.ReadInt32();
			temp.Level			= br.ReadInt32();
			
			if( eNaviPosType.eNone != temp.Pos )
			{
				MemNaviData.Add( temp.Pos , temp );
			}
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// For each language the stream has a title, then four button title and text pairs.
	/// </summary>
	public bool LoadNaviWinData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
			
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemNaviWinData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CNaviWinData temp		= new CNaviWinData();
			
			temp.WindowType			= (eNaviWinType)br.ReadInt32();

			temp.PosType[0]			= (eNaviPosType)br.ReadInt32();
			temp.BottonIcon[0]		= br.ReadInt32();

			temp.PosType[1]			= (eNaviPosType)br.ReadInt32();
			temp.BottonIcon[1]		= br.ReadInt32();

			temp.PosType[2]			= (eNaviPosType)br.ReadInt32();
			temp.BottonIcon[2]		= br.ReadInt32();

			temp.PosType[3]			= (eNaviPosType)br.ReadInt32();
			temp.BottonIcon[3]		= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Title[j]		= br.ReadString();
				temp.BottonTitle[j,0]	= br.ReadString();
				temp.BottonText[j,0]	= br.ReadString();

				temp.BottonTitle[j,1]	= br.ReadString();
				temp.BottonText[j,1]	= br.ReadString();

				temp.BottonTitle[j,2]	= br.ReadString();
				temp.BottonText[j,2]	= br.ReadString();

				temp.BottonTitle[j,3]	= br.ReadString();
				temp.BottonText[j,3]	= br.ReadString();
				// A button title of "None" blanks both the title and its text for that language.
				for (int k = 0; k < temp.BottonTitle.GetLength(1); ++k)
				{
					if (temp.BottonTitle[j, k] == "None")
					{
						temp.BottonTitle[j, k] = string.Empty;
						temp.BottonText[j, k] = string.Empty;
					}
				}
			}

			MemNaviWinData.Add( temp.WindowType , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ HelpText
	/// <summary>
	/// Help text rows with per-language title, title size, text and text size; closes the reader.
	/// </summary>
	public bool LoadHelpTextData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		MemHelpTextData.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			CHelpTextData temp		= new CHelpTextData();

			temp.Type			= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Title[j]		= br.ReadString();
				temp.TitleSize[j]	= br.ReadInt32();
				temp.Text[j]		= br.ReadString();
				temp.TextSize[j]	= br.ReadInt32();
			}

			MemHelpTextData.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 기타 사운드 정보
	/// <summary>
	/// Missile 명중 사운드 정
	/// </summary>
	public bool LoadMissileHitSound( BinaryReader br )
	{
		// The key is read before the sound id and volume; closes the reader.
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemMissileHitSound.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CMissileHitSound temp = new CMissileHitSound();

			uint key					= br.ReadUInt32();
			
			temp.SoundID			= br.ReadUInt32();
			temp.Vol				= br.ReadSingle();

			MemMissileHitSound.Add( key , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 금칙어
	/// <summary>
	/// Key and text pairs; a repeated key keeps the last text. Closes the reader.
	/// </summary>
	public bool LoadBannedWord( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemBannedWord.Clear();
		for( int i = 0; i < StatusCount; ++i )
		{
			string key				= br.ReadString();
			string text				= br.ReadString();

			MemBannedWord[key] = text;
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ Collection
	/// <summary>
	/// Index and name pairs in file order; closes the reader.
	/// </summary>
	public bool LoadNaviIndex( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemNaviIndex.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CNaviIndex temp		= new CNaviIndex();

			temp.Index			= br.ReadInt32();
			temp.Name			= br.ReadString();

			MemNaviIndex.Add( temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Star records keyed by ID with ten localized titles and texts; closes the reader.
	/// </summary>
	public bool LoadStarData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemStarData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CStarData temp		= new CStarData();
			
			temp.ID				= br.ReadUInt32();
			temp.NextID			= br.ReadUInt32();
			temp.Type			= (eStarType)br.ReadInt32();
			temp.MaxValue		= br.ReadInt32();
			temp.MailRewardCode	= br.ReadUInt32();
			temp.IconNumber		= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.Title[j]	= br.ReadString();
				temp.Text[j]	= br.ReadString();
			}
			
			MemStarData.Add( temp.ID , temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 공성전 데이터
	/// <summary>
	/// Siege settings keyed by user level; closes the reader.
	/// </summary>
	public bool LoadSiegeInfo( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemSiegeInfoData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeInfoData temp		= new CSiegeInfoData();
			
			temp.UserLevel				= br.ReadInt32(); 
			temp.GateHp					= br.ReadInt32(); 
			temp.GateDef				= br.ReadInt32(); 
			temp.AttackWeaponCnt		= br.ReadInt32(); 
			temp.DefenceWeaponCnt		= br.ReadInt32();
			temp.AttackWeaponLimit		= br.ReadInt32(); 
			temp.DefenceWeaponLimit		= br.ReadInt32();
			temp.ReSerchGold			= br.ReadInt32(); 

			MemSiegeInfoData.Add( temp.UserLevel , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Rank list rows with icon and three localized strings per language; closes the reader.
	/// </summary>
	public bool LoadRankList( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemRankList.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CRank_List temp		= new CRank_List();

			temp.IconNum = br.ReadInt32();

			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Text1[j] = br.ReadString();
				temp.Text2[j] = br.ReadString();
				temp.Name[j] = br.ReadString();
			}

			MemRankList.Add( temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Time and siege count rows; closes the reader.
	/// </summary>
	public bool LoadSiegeTime( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSiegeTimeData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeTimeData temp = new CSiegeTimeData();
			
			temp.Time			= br.ReadInt32(); 
			temp.SiegeCnt		= br.ReadInt32(); 
			
			MemSiegeTimeData.Add( temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Rating rewards keyed by Index; closes the reader.
	/// </summary>
	public bool LoadRatingRwards( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSiegeRating_RwardsDataList.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeRank_Rwards temp		= new CSiegeRank_Rwards();
			
			temp.Index				= br.ReadInt32(); 
			temp.Cash				= br.ReadInt32(); 
			temp.SoldierSummon		= br.ReadInt32(); 

			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Text[j] = br.ReadString();
			}

			MemSiegeRating_RwardsDataList.Add( temp.Index , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Rank rewards keyed by Rank; the Group value is stored but not used as a key. Closes the
	/// reader.
	/// </summary>
	public bool LoadRankRwards( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSiegeRank_RwardsList.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeRank_Rwards temp		= new CSiegeRank_Rwards();
			
			temp.Index				= br.ReadInt32(); 
			temp.Rank				= br.ReadInt32(); 
			temp.Cash				= br.ReadInt32(); 
			temp.SoldierSummon		= br.ReadInt32(); 
			temp.Group				= br.ReadInt32();

			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Text[j] = br.ReadString();
			}

			MemSiegeRank_RwardsList.Add( temp.Rank , temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Score tiers in file order, whose ranges the tier getters test in that order; closes the
	/// reader.
	/// </summary>
	public bool LoadRankDegred( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSiegeRank_DegredList.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeRank_Degred temp		= new CSiegeRank_Degred();
			
			temp.Index				= br.ReadInt32(); 
			temp.MinValue			= br.ReadInt32(); 
			temp.MaxValue			= br.ReadInt32();
			temp.InitValue			= br.ReadInt32(); 
			temp.LoseCount			= br.ReadInt32();
			temp.EnterCount			= br.ReadInt32();
			temp.RankDownValue		= br.ReadInt32();
			temp.IconNum			= br.ReadInt32();
			
			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Name[j] = br.ReadString();
			}
			
			MemSiegeRank_DegredList.Add( temp );
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Score bands in file order; closes the reader.
	/// </summary>
	public bool LoadRatingPoint( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemSiegeRating_PointList.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CSiegeRating_Point temp		= new CSiegeRating_Point();
			
			temp.MinValue				= br.ReadInt32(); 
			temp.MaxValue				= br.ReadInt32(); 
			temp.PlusScore				= br.ReadInt32(); 
			temp.MinusScore				= br.ReadInt32(); 
			
			MemSiegeRating_PointList.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 컨텐츠 잠금 기능
	/// <summary>
	/// Unlock level per content id; closes the reader.
	/// </summary>
	public bool LoadContantsLevel( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemContantsLevelData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CContantsLevel temp	= new CContantsLevel();
			
			temp.Contants		= br.ReadInt32();
			temp.UnlockLevel	= br.ReadInt32();			

			MemContantsLevelData[temp.Contants] = temp;
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 누적보상
	/// <summary>
	/// Groups rewards by Index, keeps one row per RewardCode within a group, and records each new
	/// Index in first-seen order.
	/// </summary>
	public bool LoadCaratAccrue( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemCaratAccrueData.Clear();
		MemCaratAccrueIndexList.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CCaratAccrue temp	= new CCaratAccrue();
			
			temp.Index			= br.ReadInt32();
			temp.Cash			= br.ReadInt32();
			temp.RewardType		= br.ReadInt32();
			temp.RewardCode		= br.ReadInt32();			

			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Title[j]	= br.ReadString();
				temp.Text[j]	= br.ReadString();
			}

			// A second row with the same Index and RewardCode is dropped, so rows (1, 500) and (1,
			// 500) keep just one.
			if( MemCaratAccrueData.ContainsKey(temp.Index))
			{
				bool isFind = false;

				for(int j = 0 ; j < MemCaratAccrueData[temp.Index].Count ; ++j )
				{
					if( MemCaratAccrueData[temp.Index][j].RewardCode == temp.RewardCode )
					{
						isFind = true;
					}
				}

				if( isFind == false )
				{
					MemCaratAccrueData[temp.Index].Add(temp);
				}
			}
			else
			{
				MemCaratAccrueIndexList.Add(temp.Index);
				List<CCaratAccrue> listdata = new List<CCaratAccrue>();
				listdata.Add(temp);
				MemCaratAccrueData.Add(temp.Index , listdata);
			}
		}
		
		br.Close();
		
		return true;
	}

	/// <summary>
	/// Same grouping and per-RewardCode dedup as the accrue table, with its own index list.
	/// </summary>
	public bool LoadCaratPack( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemCaratPackData.Clear();
		MemCaratPackIndexList.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CCaratPack temp	= new CCaratPack();
			
			temp.Index			= br.ReadInt32();
			temp.BuyType		= br.ReadInt32();
			temp.Cost			= br.ReadInt32();
			temp.RewardType		= br.ReadInt32();
			temp.RewardCode		= br.ReadInt32();
			temp.Level			= br.ReadInt32();
			
			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.Title[j]	= br.ReadString();
				temp.Text[j]	= br.ReadString();
			}
			
			if( MemCaratPackData.ContainsKey(temp.Index))
			{
				bool isFind = false;
				
				for(int j = 0 ; j < MemCaratPackData[temp.Index].Count ; ++j )
				{
					if( MemCaratPackData[temp.Index][j].RewardCode == temp.RewardCode )
					{
						isFind = true;
					}
				}
				
				if( isFind == false )
				{
					MemCaratPackData[temp.Index].Add(temp);
				}
			}
			else
			{
				MemCaratPackIndexList.Add(temp.Index);
				List<CCaratPack> listdata = new List<CCaratPack>();
				listdata.Add(temp);
				MemCaratPackData.Add(temp.Index , listdata);
			}
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 프리미엄 스토어 데이터
	/// <summary>
	/// Premium rows grouped by StoreIndex; closes the reader.
	/// </summary>
	public bool LoadShopPremiumData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemShopPremiumData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CPremiumData temp	= new CPremiumData();
			
			temp.StoreIndex				= br.ReadUInt32();
			temp.CostType				= (ShopCostType)br.ReadInt32();
			temp.ItemType				= (ShopItemType)br.ReadInt32();
			temp.ItemValue				= br.ReadInt32();
			temp.VipExp					= br.ReadInt32();
			temp.Bonus					= br.ReadInt32();
			temp.TabIndex				= br.ReadInt32();
			temp.ImageName				= br.ReadString();
			temp.Order					= br.ReadInt32();
			temp.BuyLimit				= br.ReadInt32();
			temp.NextIndex				= br.ReadUInt32();
			// Up to three dungeon ids come from a comma string into the row's array.
			StringCut2( br.ReadString() , temp.DungeonID );
			temp.UserLevel				= br.ReadInt32();
			temp.GoogleStoreID			= br.ReadString();
			temp.AppleStoreID			= br.ReadString();
			temp.OneStoreID				= br.ReadString();
			temp.OneStoreCostValue		= br.ReadString();
			temp.CostText				= temp.OneStoreCostValue;

			// Only a non-empty id that is not "null" in any letter case is registered in the
			// shared store id map.
			if( temp.GoogleStoreID != null && 0 < temp.GoogleStoreID.Length && "null" != temp.GoogleStoreID.ToLower() )
			{
				MemStoreID[ temp.GoogleStoreID ] = temp.StoreIndex;
			}
			
			for( int j = 0; j < 10; ++j )
			{
				temp.CostValue[j]		= br.ReadSingle();
				temp.ItemName[j]		= br.ReadString();
				temp.Iteminfo[j]		= br.ReadString();
				temp.Text[j]			= br.ReadString();
			}
			
			if( MemShopPremiumData.ContainsKey( temp.StoreIndex ) )
			{
				MemShopPremiumData[ temp.StoreIndex ].Add( temp );
			}
			else
			{
				List< CPremiumData > data = new List<CPremiumData>();
				data.Add( temp );
				MemShopPremiumData.Add( temp.StoreIndex , data );
			}
		}

		br.Close();

		return true;
	}
	#endregion

	#region ★ 이벤트 데이터
	/// <summary>
	/// Event rows in file order; closes the reader.
	/// </summary>
	public bool LoadEventData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemEventDataList.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			COtherEventData temp	= new COtherEventData();
			
			temp.ID					= br.ReadUInt32();
			temp.EventType			= (EVENT_TYPE)br.ReadInt32();
			temp.IconNum			= br.ReadInt32(); 

			for(int j = 0 ; j < 10 ; ++j)
			{
				temp.EventName[j]	= br.ReadString();
				temp.EventInfo[j]	= br.ReadString();
			}
			
			MemEventDataList.Add( temp );
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 접속 시간 보상 데이터
	/// <summary>
	/// The number of item triples per record follows the ItemType array length; closes the reader.
	/// </summary>
	public bool LoadAccessTimeData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemAccessTimeRewardData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CAccessTimeReward temp	= new CAccessTimeReward();
			
			temp.Index				= br.ReadInt32();
			temp.Time				= br.ReadInt32();

			for(int j = 0 ; j < temp.ItemType.Length ; ++j)
			{
				temp.ItemType[j]	= (Common.TimeRewardType)br.ReadInt32();
				temp.ItemValue[j]	= br.ReadInt32(); 
				temp.IconNum[j]		= br.ReadInt32(); 
			}
			MemAccessTimeRewardData[temp.Index] = temp;
		}
		
		br.Close();
		
		return true;
	}
	
	/// <summary>
	/// Key reward rows keyed by Index; closes the reader.
	/// </summary>
	public bool LoadKeyRewardData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		MemKeyRewardData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CKeyReward temp	= new CKeyReward();
			
			temp.Index				= br.ReadInt32();
			temp.Key				= br.ReadInt32();
			temp.Time				= br.ReadInt32();
			temp.IconNum			= br.ReadInt32(); 

			MemKeyRewardData[temp.Index] = temp;
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ★ 튜토리얼 연출 대화 데이터
	/// <summary>
	/// Tutorial dialogue keyed by Index with ten localized NPC name and talk pairs; closes the
	/// reader.
	/// </summary>
	public bool LoadTutorialDialogue( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}

		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemTutorialDialogue.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CTutorialDialogue temp	= new CTutorialDialogue();

			temp.Index				= br.ReadInt32();
			temp.TexName			= br.ReadString();
			temp.Pos				= br.ReadInt32();
			temp.Order				= br.ReadInt32();

			for( int j = 0; j < 10; ++j )
			{
				temp.NpcName[j]		= br.ReadString();
				temp.Talk[j]		= br.ReadString();
			}

			MemTutorialDialogue[ temp.Index ] = temp;
		}

		br.Close();

		return true;
	}
	#endregion

	#region ▤ LoadGrowPackageData 성장 패키지 데이터 로드
	/// <summary>
	/// Growth package rows keyed by Index; closes the reader.
	/// </summary>
	public bool LoadGrowPackageData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemGrowPackageData.Clear();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CGrowPackageData temp	= new CGrowPackageData();
			
			temp.Index				= br.ReadInt32();
			temp.Level				= br.ReadInt32();
			temp.RewardCode			= br.ReadInt32();

			MemGrowPackageData[ temp.Index ] = temp;
		}
		
		br.Close();
		
		return true;
	}
	#endregion

	#region ▤ 출석이벤트 7일 데이터 로드
	/// <summary>
	/// Attendance event rows grouped by Type; closes the reader.
	/// </summary>
	public bool LoadPlayEventAttendanceData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();

		MemPlayEventAttendanceData.Clear();

		for( int i = 0; i < StatusCount; ++i )
		{
			CPlayEventAttendanceBase temp	= new CPlayEventAttendanceBase();
			
			temp.Index				= br.ReadInt32();
			temp.Type				= br.ReadInt32();
			temp.Day				= br.ReadInt32();
			temp.RewardCode			= br.ReadInt32();
			temp.IconNumber			= br.ReadInt32();

			for(int j = 0 ; j < 10 ; ++j )
			{
				temp.RewardText[j]  = br.ReadString();
				temp.RewardTextSize[j] = br.ReadInt32();
			}

			if( MemPlayEventAttendanceData.ContainsKey( temp.Type ) )
			{
				MemPlayEventAttendanceData[ temp.Type ].Add( temp );
			}
			else
			{
				List<CPlayEventAttendanceBase > listdata = new List<CPlayEventAttendanceBase>();
				listdata.Add( temp );

				MemPlayEventAttendanceData[ temp.Type ] = listdata;

			}


		}
		
		br.Close();
		
		return true;
	}
	#endregion
	#endregion

	#region ▤ 기타 구속함수 겟다!

	#region 맞는 히트 사운드 코드 받아오기
	/// <summary>
	/// 맞는 사람의 이름과 사용한 스킬의 코드로 히트 사운드 코드 찾기
	/// </summary>
	/// <param name="EName">맞는 대상의 이름.</param>
	/// <param name="skillcode_">사용한 스킬의 코드.</param>
	public uint GetHitSoundCode(string EName, uint skillcode_)
	{
		// Returns 0 when the name or the skill code has no hit sound.
		uint returnvalue = 0;

		if( MemHitSoundData.ContainsKey(EName) )
		{
			if(MemHitSoundData[EName].ContainsKey(skillcode_))
			{
				returnvalue = (uint)MemHitSoundData[EName][skillcode_].SoundCode;
			}
			else
			{
				
			}
		}
		else
		{
			
		}

		return returnvalue;
	}
	#endregion
	#region ▤ 출석보상 관련 데이터
	/// <summary>
	/// A day with a single row returns it whatever the VIP level; otherwise the row with the exact
	/// VIP level is returned, or null.
	/// </summary>
	public CAttendanceData GetAttendanceData(int day_ , int viplevel)
	{
		if ( MemAttendanceData.ContainsKey( day_ ) )
		{
			if( MemAttendanceData[ day_ ].Count == 1)
			{
				return MemAttendanceData[ day_ ][0];
			}

			foreach(CAttendanceData data in MemAttendanceData[day_])
			{
				if(viplevel == data.VipLevel)
				{
					return data;
				}
			}

			// 조건에 모두 해당되는게 없다 즉 vip를 못해 상자 획득을 못한경우
		}
		return null;
	}

	#endregion

	#region ★ Quest Data Function ★

	/// <summary>
	/// A town quest wins over a dungeon quest with the same id; with neither present a freshly
	/// built QuestData is returned and a message is logged when its id is 0.
	/// </summary>
	public QuestData GetQuestData( uint _id )
	{
		QuestData temp;
		temp = new QuestData();

		if( MemDungeonQuestData.ContainsKey(_id) )
		{
			temp = MemDungeonQuestData[ _id ];
		}
		if( MemTownQuestData.ContainsKey(_id) )
		{
			temp = MemTownQuestData[ _id ];
		}
		if( temp.m_ID == 0 )
		{
			NGUIDebug.Log( "Not Exist Quest Data. Check Out ! " );
		}
		return temp;
	}

	/// <summary>
	/// Returns a freshly built DailyQuestData when the id is unknown.
	/// </summary>
	public DailyQuestData GetDailyQuestData( uint _id )
	{
		DailyQuestData temp;
		temp = new DailyQuestData();
		
		if( MemDailyQuestData.ContainsKey(_id) )
		{
			temp = MemDailyQuestData[ _id ];
		}
	
		return temp;
	}

	/// <summary>
	/// Returns a freshly built SpecialQuestData when the id is unknown.
	/// </summary>
	public SpecialQuestData GetSpecialQuestData( uint _id )
	{
		SpecialQuestData temp;
		temp = new SpecialQuestData();
		
		if( MemSpecialQuestData.ContainsKey(_id) )
		{
			temp = MemSpecialQuestData[ _id ];
		}
		
		return temp;
	}

	/// <summary>
	/// Checks only the dungeon and town tables, not daily or special quests.
	/// </summary>
	public bool QuestDataExist( uint _id )
	{
		if( !MemDungeonQuestData.ContainsKey(_id) && !MemTownQuestData.ContainsKey(_id) )
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Checks dungeon, town, daily and special tables in that order; daily quests share one enum
	/// weight, and an unknown id returns int.MaxValue.
	/// </summary>
	public int GetQuestWeight( uint _id )
	{
		if( MemDungeonQuestData.ContainsKey(_id) )
		{
			return MemDungeonQuestData[ _id ].m_SortType;
		}
		
		if( MemTownQuestData.ContainsKey(_id) )
		{
			return MemTownQuestData[ _id ].m_SortType;
		}

		if( MemDailyQuestData.ContainsKey(_id) )
		{
			return (int)eDailyQuestTextNumber.DateQuest;
		}

		if( MemSpecialQuestData.ContainsKey(_id) )
		{
			return MemSpecialQuestData[ _id ].m_SortType;
		}

		return int.MaxValue;
	}

	/// <summary>
	/// The null check only logs, and lookup continues in the order dungeon, town, daily, special;
	/// an unknown id returns Max.
	/// </summary>
	public eQuestType GetQuestDataType(  uint _id )
	{
		if( MemDungeonQuestData == null || MemTownQuestData == null || MemDailyQuestData == null)
		{
			CLog.LogErrC("Quest가 null" + MemDungeonQuestData + ", " + MemTownQuestData + ", " + MemDailyQuestData);
		}

		if( MemDungeonQuestData.ContainsKey(_id) )
		{
			return eQuestType.StoryQuest;
		}
		
		if( MemTownQuestData.ContainsKey(_id) )
		{
			return eQuestType.StoryQuest;
		}
		
		if( MemDailyQuestData.ContainsKey(_id) )
		{
			return eQuestType.DailyQuest;
		}

		if( MemSpecialQuestData.ContainsKey(_id) )
		{
			return eQuestType.SpecialQuest;
		}

		return eQuestType.Max;
	}
	#endregion

	#region ★ 우편물 데이터 쓸 변수와 기능...
	/// <summary>
	/// Returns null when no reward exists for the code.
	/// </summary>
	public CMailRewardData GetMailRewardData( uint code_ )
	{
		if( MemMailRewared.ContainsKey( code_ ) )
		{
			return MemMailRewared[ code_ ];
		}

		return null;
	}

	/// <summary>
	/// Logs and returns null when no title exists for the code.
	/// </summary>
	public CMailTitleData GetMailTitleData( uint code_ )
	{
		if( MemMailTitle.ContainsKey( code_ ) )
		{
			return MemMailTitle[ code_ ];
		}
		
		CLog.LogC("우편 목적코드에 맡는 데이터 없음 = " +code_ );
		return null;
	}

	#endregion

	#region ★ 해당 항목의 Help Text 얻기
	/// <summary>
	/// Returns the first matching help text in the current language, or an empty string.
	/// </summary>
	public string GetHelpText( Common.eHelpTextType type )
	{
		foreach( CHelpTextData data in MemHelpTextData )
		{
			if( data.Type == (int)type )
			{
				return data.Text[(int)CStringManager.MemStringType];
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the first help record of the type, or null.
	/// </summary>
	public CHelpTextData GetHelpData( Common.eHelpTextType type )
	{
		foreach( CHelpTextData data in MemHelpTextData )
		{
			if( data.Type == (int)type )
			{
				return data;
			}
		}
		return null;
	}
	#endregion

	#region ★ Missile 명중 사운드 알아오기
	/// <summary>
	/// 사운드 코드로 사운드 찾기!
	/// </summary>
	/// <returns>CMissileHitSound! 이게 아무것도 없으면 다된겨</returns>
	public CMissileHitSound GetMissileHitSound( uint code_ )
	{
		// Returns null when the code has no missile hit sound.
		if( MemMissileHitSound.ContainsKey( code_ ) )
		{
			return MemMissileHitSound[ code_ ];
		}

		return null;
	}
	#endregion

	#region ★ 도감
	/// <summary>
	/// Returns the cnt-th type group in enumeration order, or a default pair with key 0 and a null
	/// list when cnt is out of range.
	/// </summary>
	public KeyValuePair<uint, List<CollectionSoilderData>> GetCollectionList(int cnt)
	{
		int iCount = 0;
		foreach (KeyValuePair<uint, List<CollectionSoilderData>> tmpPair in MemCollectionSoilderData2)
		{
			if(iCount == cnt)
			{
				return tmpPair;
			}
			iCount++;
		}
		return default(KeyValuePair<uint, List<CollectionSoilderData>>);
	}

	/// <summary>
	/// Returns null when the star ID is unknown.
	/// </summary>
	public CStarData GetStarData(uint id_)
	{
		if(MemStarData.ContainsKey(id_))
		{
			return MemStarData[id_];
		}

		return null;
	}

	/// <summary>
	/// Collects every star record of the type, empty when none match.
	/// </summary>
	public List<CStarData> GetStarDataList(eStarType type_)
	{
		List<CStarData> tempdataList = new List<CStarData>();

		foreach( CStarData tmp in MemStarData.Values )
		{
			if(tmp.Type == type_)
			{
				tempdataList.Add(tmp);
			}
		}

		return tempdataList;
	}

	#endregion

	#region ★ Shop Data Function
	/// <summary>
	/// The event code starts at 1 and is replaced by the SHOP_SORT event value when that event
	/// exists; only rows with that code are returned.
	/// </summary>
	public List<CMainShopData> GetShopData( byte type_ )
	{
		List<CMainShopData> list = new List<CMainShopData>();
		uint eventcode = 1u;

		CEventData eventdata = CSingleton<CEventManager>.GetInst.GetEventData(EVENT_TYPE.SHOP_SORT);
		if(eventdata != null)
		{
			eventcode = (uint)eventdata.EventValue;
		}

		// The tab is indexed directly, so an unknown tab throws.
		for(int i=0; i<MemMainShopData[type_].Count; ++i) 
		{
			if(MemMainShopData[type_][i].EventCode == eventcode)
			{
				list.Add(MemMainShopData[type_][i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Searches every tab and returns the first row with the store index, or null.
	/// </summary>
	public CMainShopData GetShopData_byCode( uint code_ )
	{
		foreach(List<CMainShopData> list in MemMainShopData.Values)
		{
			for(int i=0; i<list.Count; ++i)
			{
				if(list[i].StoreIndex == code_)
				{
					return list[i];
				}
			}
		}
		return null;
	}

	#region ★ 이벤트
	/// <summary>
	/// Returns the first event of the type, or null.
	/// </summary>
	public COtherEventData GetOtherEventData( EVENT_TYPE type_ )
	{
		for( int i = 0 ; i < MemEventDataList.Count ; ++i )
		{
			if( MemEventDataList[i].EventType == type_ )
			{
				return MemEventDataList[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns the first event with the ID, or null.
	/// </summary>
	public COtherEventData GetOtherEventData( uint id_ )
	{
		for( int i = 0 ; i < MemEventDataList.Count ; ++i )
		{
			if( MemEventDataList[i].ID == id_ )
			{
				return MemEventDataList[i];
			}
		}
		return null;
	}
	#endregion
	#endregion

	#region ★ 프리미엄 데이터
	/// <summary>
	/// Checks only the first row of each group and returns the first group listing the dungeon id,
	/// or null.
	/// </summary>
	public List<CPremiumData> GetPremiumData(uint dungeonid_)
	{
		foreach( List<CPremiumData> list in MemShopPremiumData.Values )
		{
			for( int i = 0 ; i < list[0].DungeonID.Length ; ++i)
			{
				if(list[0].DungeonID[i] == dungeonid_)
				{
					return list;
				}
			}
		}
		return null;
	}

	// public form 으로 진입 시킬 변수에 선택에 맞는
	// 레벨이 즉 vip레벨이 만약 나온다면 그 데이터를 준다
	
	public List<CPremiumData> GetPremiumData(int level_)
	{
		// Picks the group with the highest UserLevel not above level_; with groups at 10, 20 and
		// 30, a level of 25 picks 20, and a level below all of them gives null.
		List<CPremiumData> selectdata = null;
		
		foreach( List<CPremiumData> list in MemShopPremiumData.Values )
		{
			if(list[0].UserLevel <= level_ )
			{
				if( selectdata == null )
				{
					selectdata = list;
				}
				else 
					if(list[0].UserLevel > selectdata[0].UserLevel)
					{
						selectdata = list;
					}
			}

		}

		return selectdata;
	}

	/// <summary>
	/// Returns the first group whose first row has the store index, or null.
	/// </summary>
	public List<CPremiumData> GetPremiumIdxData(uint StoreIndex_)
	{
		foreach( List<CPremiumData> list in MemShopPremiumData.Values )
		{
			for( int i = 0 ; i < list[0].DungeonID.Length ; ++i)
			{
				if(list[0].StoreIndex == StoreIndex_)
				{
					return list;
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// True when any group's first row lists the dungeon id.
	/// </summary>
	public bool CheckPremiumData(uint dungeonid_)
	{
		foreach( List<CPremiumData> list in MemShopPremiumData.Values )
		{
			for( int i = 0 ; i < list[0].DungeonID.Length ; ++i)
			{
				if(list[0].DungeonID[i] == dungeonid_)
				{
					return true;
				}
			}
		}
		return false;
	}

	// public form 으로 진입 시킬 변수에 선택에 맞는
	// 레벨이 즉 vip레벨이 만약 나온다면 ture
	
	public bool CheckPremiumData(int level_)
	{
		// True only when a group's first row has exactly this user level.
		foreach( List<CPremiumData> list in MemShopPremiumData.Values )
		{
			if(list[0].UserLevel == level_ )
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	#region ★ 튜토리얼 연출 대화 데이터
	/// <summary>
	/// Returns null when the index has no dialogue.
	/// </summary>
	public CTutorialDialogue GetTutorialTalk(int idx_)
	{
		if(MemTutorialDialogue.ContainsKey(idx_))
		{
			return MemTutorialDialogue[idx_];
		}

		return null;
	}
	#endregion

	#region ★ 인연 타입3 이벤트
	/// <summary>
	/// Returns the live list, so changes by the caller affect the table.
	/// </summary>
	public List<CRouletteRewardData> GetRouletteRewardData()
	{
		return MemRouletteRewardData;
	}

	/// <summary>
	/// Returns the shared settings object, which RouletteInfoLoad overwrites in place.
	/// </summary>
	public CRouletteInfo GetRouletteInfo()
	{
		return MemRouletteInfo;
	}
	#endregion

	#region ★ 아레나 정보...
	/// <summary>
	/// Arena brackets in file order, which the rank getters treat as ascending thresholds.
	/// </summary>
	public bool LoadArenaData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemArenaData.Clear();
		
		int Version = br.ReadInt32();
		int StatusCount = br.ReadInt32();
		for( int i = 0; i < StatusCount; ++i )
		{
			CArenaData temp			= new CArenaData();
			temp.Rank				= br.ReadInt32();
			temp.Cash				= br.ReadInt32();
			temp.Gold				= br.ReadInt32();
			temp.Honor				= br.ReadInt32();
			MemArenaData.Add( temp );
		}

		return true;
	}
	#endregion

	#region ★ 무기제작 정보
	/// <summary>
	/// Gold per weapon grade, keyed with Add.
	/// </summary>
	public bool LoadWeaponData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemWeaponData.Clear();
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CWeaponData temp	= new CWeaponData();
			
			temp.Grade			= br.ReadInt32();
			temp.Gold			= br.ReadInt32();
			
			MemWeaponData.Add( temp.Grade , temp );
		}
		
		return true;
	}
	#endregion

	#region ★ 창이 제작... 조합식
	/// <summary>
	/// Each record holds four per-rank recipes numbered 1 to 4 and is keyed by its Type with the
	/// last digit zeroed, so Type 20013 is stored under 20010.
	/// </summary>
	public bool LoadTowerRacipeData( BinaryReader br )
	{
		if( br == null )
		{
			return false;
		}
		
		MemTowerRacipe.Clear();
		
		int Version				= br.ReadInt32();
		int StatusCount			= br.ReadInt32();
		
		for( int i = 0; i < StatusCount; ++i )
		{
			CTowerRacipeData temp	= new CTowerRacipeData();
			temp.Type				= br.ReadInt32();
			for( int j = 0; j < 4; ++j )
			{
				CSiegeUnitRacipe tmp	= new CSiegeUnitRacipe();
				tmp.RankNumber			= j + 1;
				tmp.MaterialCode[0]		= br.ReadUInt32();
				tmp.MaterialValue[0]	= br.ReadInt32();
				tmp.MaterialCode[1]		= br.ReadUInt32();
				tmp.MaterialValue[1]	= br.ReadInt32();
				tmp.GoldValue			= br.ReadInt32();
				temp.Racipe.Add(tmp);
			}

			MemTowerRacipe.Add( (uint)(temp.Type / 10 * 10) , temp );
		}
		return true;
	}
	#endregion

	#region ★ 창이 플러스...
	/// <summary>
	/// Returns null when the grade has no entry.
	/// </summary>
	public CWeaponData GetWeaponPlusData( int RanK_ )
	{
		if( MemWeaponData.ContainsKey( RanK_ ) )
		{
			return MemWeaponData[ RanK_ ];
		}
		return null;
	}
	#endregion

	#region ★ 데미지 정보... 구한다..
	/// <summary>
	/// Splits a code into its family and its last-digit rank, so 20013 gives family 20010 and rank
	/// 3, and returns that rank's recipe, or null for an unknown family.
	/// </summary>
	public CSiegeUnitRacipe GetTownUnitRacipeData( uint Code_ )
	{
		uint ID = Code_/10*10;
		int Rank = (int)(Code_%10);

		if( MemTowerRacipe.ContainsKey( ID ) )
		{
			return MemTowerRacipe[ ID ].Racipe[Rank - 1];
		}
		return null;
	}

	/// <summary>
	/// Returns the Type stored for the code's family, or -1.
	/// </summary>
	public int GetTownUnitRacipeID( uint Code_ )
	{
		uint ID = Code_/10*10;
		int Rank = (int)(Code_%10);
		
		if( MemTowerRacipe.ContainsKey( ID ) )
		{
			return MemTowerRacipe[ ID ].Type;
		}
		return -1;
	}
	#endregion

	#region ★ 아레나 랭킹 정보...
	/// <summary>
	/// Ranks up to 5 print alone with string 417; higher ranks up to the last bracket print the
	/// range from the previous bracket plus one to the matching bracket, and anything beyond gives
	/// string 419.
	/// </summary>
	public string GetRankStringData( int Rank_ )
	{
		if( Rank_ <= 5 )
		{
			return Rank_.ToString() + CSingleton<CStringManager>.GetInst.GetString(417);
		}
		else if( Rank_ > 5 && Rank_ <= MemArenaData[MemArenaData.Count-1].Rank )
		{
			for( int i = 0; i < MemArenaData.Count; ++i )
			{
				if(Rank_ <= MemArenaData[i].Rank )
				{
					// With brackets 5, 10 and 50, rank 7 matches the second bracket and prints "6"
					// through "10".
					return (MemArenaData[i-1].Rank + 1).ToString() + CSingleton<CStringManager>.GetInst.GetString(417) + " ~ " + MemArenaData[i].Rank.ToString() + CSingleton<CStringManager>.GetInst.GetString(417);
				}
			}
		}

		return CSingleton<CStringManager>.GetInst.GetString(419);
	}

	/// <summary>
	/// Returns the first bracket whose threshold reaches the rank, or the last bracket when the
	/// rank is beyond all of them.
	/// </summary>
	public CArenaData GetRankReward( int Rank_ )
	{
		for( int i = 0; i < MemArenaData.Count; ++i )
		{
			if(Rank_ <= MemArenaData[i].Rank )
			{
				return MemArenaData[i];
			}
		}

		return MemArenaData[MemArenaData.Count-1];
	}
	#endregion

	#endregion
}
