/*
 * Reads the game's data tables from one asset bundle and hands each table, as a binary reader, to
 * the parser that fills its data store. The constructor builds a fixed list that pairs each
 * table's asset name with the call that reads it. Load walks that list a few entries at a time and
 * keeps its place in MemLoadCount between calls, so a caller can call Load once a frame and show
 * the share it returns until that reaches 1. A failed bundle load answers -1 and leaves the place
 * unchanged.
 */
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loads the game's data tables (the "xls" bundle: one binary TextAsset a table) into
/// COtherXMLParser and the effect table into CEffectDataManager, a few tables a call.
/// Load answers the share done, 1 when every table is read; a table the bundle holds no data
/// for is left empty.
/// </summary>
public class CLoadAssetbundle_XLS
{
	/// <summary>
	/// One entry of the load list: the name of a TextAsset in the bundle and the call that reads
	/// its bytes into a data store.
	/// </summary>
	private class CTable
	{
		public string Name;
		public Action<BinaryReader> Reader;
		public CTable(string name_, Action<BinaryReader> reader_)
		{
			Name = name_;
			Reader = reader_;
		}
	}

	/// <summary>
	/// Both the bundle load and each asset load are given this bundle name; BUNDLE_PATH is passed
	/// only to the bundle load.
	/// </summary>
	private const string BUNDLE_NAME = "xls";
	private const string BUNDLE_PATH = "XLS";
	/// <summary>
	/// Tables read at most per Load call; with the 104 tables listed, the 13th call reaches the end
	/// (8 × 13 = 104).
	/// </summary>
	private const int TABLES_PER_CALL = 8;

	/// <summary>
	/// The tables in the order they are read; MemLoadCount is the index of the next one and only
	/// grows, so each instance walks the list once.
	/// </summary>
	private CTable[] MemTables;
	private int MemLoadCount = 0;

	/// <summary>
	/// Fetches the parser and effect singletons once and lets every reader lambda capture them, so
	/// tables are read into the instances that existed when this object was built.
	/// </summary>
	public CLoadAssetbundle_XLS()
	{
		COtherXMLParser p = CSingleton<COtherXMLParser>.GetInst;
		CEffectDataManager e = CEffectDataManager.GetInstance;
		// The array order is the load order: the three effect tables come last, after every table
		// read by COtherXMLParser.
		MemTables = new CTable[]
		{
			new CTable("DungeonBaseData", br => p.LoadDungeonBaseData(br)),
			new CTable("DungeonInfoData", br => p.LoadDungeonInfoData(br)),
			new CTable("WorldData", br => p.LoadWorldData(br)),
			new CTable("PartMapData", br => p.LoadPartMapData(br)),
			new CTable("HellPartMapData", br => p.LoadHellPartMapData(br)),
			new CTable("ServerDungeonData", br => p.LoadServerDungeonData(br)),
			new CTable("DungeonJoinDialouge", br => p.LoadDungeonJoinDialouge(br)),
			new CTable("DungeonBossWaveDialouge", br => p.LoadDungeonBossWaveDialouge(br)),
			new CTable("DungeonItemRewardInfo", br => p.LoadDungeonItemRewardInfo(br)),
			new CTable("GuildLevelData", br => p.LoadGuildLevelData(br)),
			new CTable("GuildAttendData", br => p.LoadGuildAttendData(br)),
			new CTable("GuildBonusGallonData", br => p.LoadGuildBonusGallonData(br)),
			new CTable("GuildBullingData", br => p.LoadGuildBullingData(br)),
			new CTable("GuildMarketData", br => p.LoadGuildMarketData(br)),
			new CTable("GuildSkillData", br => p.LoadGuildSkillData(br)),
			new CTable("GuildUpgradeData", br => p.LoadGuildUpgradeData(br)),
			new CTable("GuildPuzzleData", br => p.LoadGuildPuzzleData(br)),
			new CTable("GuildMaxMemberData", br => p.LoadGuildMaxMemberData(br)),
			new CTable("ItemData", br => p.LoadItemData(br)),
			new CTable("ItemOpData", br => p.LoadItemOpData(br)),
			new CTable("ItemMakeData", br => p.LoadItemMakeData(br)),
			new CTable("PasSkillData", br => p.LoadPasSkillData(br)),
			new CTable("BuffBaseData", br => p.LoadBuffBaseData(br)),
			new CTable("ActSkillData", br => p.LoadActSkillData(br)),
			new CTable("AcRankData", br => p.LoadAcRankData(br)),
			new CTable("MercenaryData", br => p.MercenaryData(br)),
			new CTable("MercenaryBonusStatusData", br => p.MercenaryBonusStatusData(br)),
			new CTable("MercenaryEnchantCostData", br => p.MercenaryEnchantCostData(br)),
			new CTable("MercenaryEvolutionCostData", br => p.MercenaryEvolutionCostData(br)),
			new CTable("MercenaryExpData", br => p.MercenaryExpData(br)),
			new CTable("MercenaryFormationVData", br => p.MercenaryFormationVData(br)),
			new CTable("MercenaryFormationHData", br => p.MercenaryFormationHData(br)),
			new CTable("FriendEvolData", br => p.LoadFriendEvolData(br)),
			new CTable("CharRotateData", br => p.LoadCharRotateData(br)),
			new CTable("GlobalSkillData", br => p.LoadGlobalSkillData(br)),
			new CTable("GlobalSkillTreeData", br => p.LoadGlobalSkillTreeData(br)),
			new CTable("SoldierSellData", br => p.LoadSoldierSellData(br)),
			new CTable("MercenaryBonusStatusData2", br => p.MercenaryBonusStatusData2(br)),
			new CTable("BossCamera", br => p.LoadBossCamera(br)),
			new CTable("BossRage", br => p.LoadBossRage(br)),
			new CTable("RaidBase", br => p.LoadRaidBase(br)),
			new CTable("RaidReward", br => p.LoadRaidReward(br)),
			new CTable("RaidChanceLimit", br => p.LoadRaidChanceLimit(br)),
			new CTable("SoldierTransData", br => p.LoadSoldierTransData(br)),
			new CTable("WebToonTextData", br => p.LoadWebToonTextData(br)),
			new CTable("SoundData", br => p.SoundDataLoad(br)),
			new CTable("CharacterSoundData", br => p.CharacterSoundDataLoad(br)),
			new CTable("HitSoundData", br => p.LoadHitSoundData(br)),
			new CTable("CollectionSoilderData", br => p.CollectionSoilderDataLoad(br)),
			new CTable("CollectionSkillBookData", br => p.CollectionSkillBookDataLoad(br)),
			new CTable("AchievementData", br => p.AchievementDataLoad(br)),
			new CTable("StarAchievementData", br => p.StarAchievementDataLoad(br)),
			new CTable("CollectionItemData", br => p.LoadCollectionItemData(br)),
			new CTable("MainShopData", br => p.LoadMainShopData(br)),
			new CTable("AttendanceData", br => p.LoadAttendanceData(br)),
			new CTable("7AttendanceData", br => p.Load7AttendanceData(br)),
			new CTable("AttendanceVipinfoData", br => p.LoadAttendanceVipinfoData(br)),
			new CTable("DungeonQuestData", br => p.LoadDungeonQuestData(br)),
			new CTable("TownQuestData", br => p.LoadTownQuestData(br)),
			new CTable("DailyQuestData", br => p.LoadDailyQuestData(br)),
			new CTable("SpecialQuest", br => p.LoadSpecialQuest(br)),
			new CTable("SpecialQuestGroup", br => p.LoadSpecialQuestGroup(br)),
			new CTable("QuestCompleteData", br => p.LoadQuestCompleteData(br)),
			new CTable("QuestTalkDirect", br => p.LoadQuestTalkDirect(br)),
			new CTable("TutorialData", br => p.LoadTutorialData(br)),
			new CTable("VipData", br => p.LoadVipData(br)),
			new CTable("MailRewardData", br => p.LoadMailRewardData(br)),
			new CTable("MailTitleData", br => p.LoadMailTitleData(br)),
			new CTable("PlayerExpData", br => p.LoadPlayerExpData(br)),
			new CTable("VipExpData", br => p.LoadVipExpData(br)),
			new CTable("NaviData", br => p.LoadNaviData(br)),
			new CTable("NaviWinData", br => p.LoadNaviWinData(br)),
			new CTable("HelpTextData", br => p.LoadHelpTextData(br)),
			new CTable("MissileHitSound", br => p.LoadMissileHitSound(br)),
			new CTable("BannedWord", br => p.LoadBannedWord(br)),
			new CTable("NaviIndex", br => p.LoadNaviIndex(br)),
			new CTable("StarData", br => p.LoadStarData(br)),
			new CTable("SiegeInfo", br => p.LoadSiegeInfo(br)),
			new CTable("RankList", br => p.LoadRankList(br)),
			new CTable("SiegeTime", br => p.LoadSiegeTime(br)),
			new CTable("RatingRwards", br => p.LoadRatingRwards(br)),
			new CTable("RankRwards", br => p.LoadRankRwards(br)),
			new CTable("RankDegred", br => p.LoadRankDegred(br)),
			new CTable("RatingPoint", br => p.LoadRatingPoint(br)),
			new CTable("ContantsLevel", br => p.LoadContantsLevel(br)),
			new CTable("CaratAccrue", br => p.LoadCaratAccrue(br)),
			new CTable("CaratPack", br => p.LoadCaratPack(br)),
			new CTable("ShopPremiumData", br => p.LoadShopPremiumData(br)),
			new CTable("EventData", br => p.LoadEventData(br)),
			new CTable("EventType1", br => p.EventType1Load(br)),
			new CTable("EventType2", br => p.EventType2Load(br)),
			new CTable("EventType3", br => p.EventType3Load(br)),
			new CTable("RouletteInfo", br => p.RouletteInfoLoad(br)),
			new CTable("AccessTimeData", br => p.LoadAccessTimeData(br)),
			new CTable("KeyRewardData", br => p.LoadKeyRewardData(br)),
			new CTable("TutorialDialogue", br => p.LoadTutorialDialogue(br)),
			new CTable("GrowPackageData", br => p.LoadGrowPackageData(br)),
			new CTable("PlayEventAttendanceData", br => p.LoadPlayEventAttendanceData(br)),
			new CTable("ArenaData", br => p.LoadArenaData(br)),
			new CTable("WeaponData", br => p.LoadWeaponData(br)),
			new CTable("TowerRacipeData", br => p.LoadTowerRacipeData(br)),
			new CTable("EffectData", br => e.Load(br)),
			new CTable("CharEffectData", br => e.LoadCharEfcData(br)),
			new CTable("EffectPosData", br => e.LoadEffectPosData(br)),
		};
	}

	/// <summary>
	/// Advances by up to TABLES_PER_CALL tables and answers the share read so far: 1 when finished,
	/// -1 when the bundle fails to load, otherwise a value between 0 and 1, e.g. 8 / 104 ≈ 0.077
	/// after the first call.
	/// </summary>
	public float Load()
	{
		// Once every table has been walked, later calls return at once and touch neither the
		// bundle nor the parsers.
		if (MemLoadCount >= MemTables.Length)
		{
			return 1f;
		}

		// The bundle is requested on every call that still has tables to read; an error returns
		// before the loop, so MemLoadCount keeps its value and a later call starts again at the
		// same table.
		if (CLoadAssetBundle.GetInstance.Load(BUNDLE_NAME, BUNDLE_PATH) == CLoadAssetBundle.LOAD_RETURN_TYPE.ERROR)
		{
			return -1f;
		}

		// The loop stops after TABLES_PER_CALL entries or at the end of the list; because continue
		// still runs both increments, a skipped table counts as done and is not tried again.
		for (int i = 0; i < TABLES_PER_CALL && MemLoadCount < MemTables.Length; ++i, ++MemLoadCount)
		{
			CTable table = MemTables[MemLoadCount];
			Object obj = null;
			// An answer below 1 from LoadAsset passes over this table without reading it.
			if (CLoadAssetBundle.GetInstance.LoadAsset(BUNDLE_NAME, table.Name, typeof(TextAsset), ref obj) < 1f)
			{
				continue;
			}
			TextAsset text = obj as TextAsset;
			// A missing asset, or one with no bytes, leaves that table's store as it was.
			if (text == null || text.bytes == null || text.bytes.Length == 0)
			{
				continue;
			}
			// Disposing the reader also closes the MemoryStream it wraps.
			using (BinaryReader reader = new BinaryReader(new MemoryStream(text.bytes)))
			{
				// The reader starts at byte 0 of the asset, and each load call decides how many
				// bytes it consumes.
				table.Reader(reader);
			}
		}

		// The float cast avoids integer division, which would give 0 until the very end; e.g. 16
		// of 104 tables gives about 0.154.
		return (float)MemLoadCount / MemTables.Length;
	}
}
