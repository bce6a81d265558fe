/*
 * Holds the signed-in player's record and moves server responses into it and into the other game
 * managers. SetPlayerData takes the full user-data acknowledgment and fans it out, clearing and
 * refilling inventories, dungeons, quests, friends, shop timers and more. The currency properties
 * write into MemPlayerData and then refresh the top bar for the lobby or town scene, while
 * SetPlayerData, SetKeyData and SetDestinyTowerAck write the same fields directly and skip that
 * refresh. The destiny tower list loaded here is shared by the floor lookups, which derive a floor
 * from each map id through GetFloor. The return and new user reward checks depend on
 * ReturnNewState and ReturnNewEndTime, which SetPlayerData loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Fenvirio.FenvirioSDK;
using ServerNet.Protocol.Tcp;
using ServerNet;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

/// <summary>
/// Several methods reach this object through CSingleton&lt;CPlayerManager&gt;.GetInst rather than
/// through this.
/// </summary>
public class CPlayerManager : CSingleton<CPlayerManager>
{
	/// <summary>
	/// This class never replaces this record. It only overwrites its fields, so references other
	/// code holds stay current.
	/// </summary>
	public CPlayerData MemPlayerData = new CPlayerData();

	long MemNextKeyTime = 0;

	int MemAttendanceCnt = 0;
	int MemAttendance = 0;
	public bool MemAttendceEffect = false;
	public bool MemOpenAttendce = true;
	/// <summary>
	/// A value of -1 means no reward is pending. CheckReturnUserNew and CheckNewUserNew test for
	/// &gt; -1, and CheckNewReturnUserTime and ReturnNewStateReset put -1 and DateTime.MinValue
	/// back.
	/// </summary>
	int MemRetrunUserRewardNum = -1;
	int MemNewUserRewardNum = -1;
	DateTime MemReturnUserRewardTime = DateTime.MinValue;
	DateTime MemNewUserRewardTime = DateTime.MinValue;

	int MemBackUpLevel = 0;
	public int MemLastClearDTFloor = -1;

	bool m_ItemUpgradeStart = false;

	bool MemButtonHideStat = false;

	/// <summary>
	/// SetPlayerData resets this to false on every user-data load.
	/// </summary>
	public bool UIHideState
	{
		get { return MemButtonHideStat; }
		set { MemButtonHideStat = value; }
	}

	bool m_SkillBookEquipEffect = false;
	/// <summary>
	/// The setter stores the flag and forwards it to the inventory window only when that window is
	/// in the open list. If the window is closed, the flag is kept for later.
	/// </summary>
	public bool SkillBookEquipEffectStart
	{
		get { return m_SkillBookEquipEffect; }
		set
		{
			m_SkillBookEquipEffect = value;
			if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIMainInventoryWin") == true)
				(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin).StartSkillBookEquipEffect(value);
		}
	}

	/// <summary>
	/// true고 있을 때
	/// 한번더 패킷이 가지 못하게 막는다.
	/// 강화 성공, 강화 실패여도 강화 서버에게 받았을 때 풀린다.
	/// </summary>
	public bool ItemUpgradeStart
	{
		get { return m_ItemUpgradeStart; }
		set
		{
			m_ItemUpgradeStart = value;
			// The exit manager receives the value just stored, read back through the getter, so
			// its close flag follows the upgrade state.
			CSingleton<CExitManager>.GetInst.SetCloseFlag(ItemUpgradeStart);
		}
	}

	public byte m_SkillBookEquipParts; //분해 당한 무기가 착용했던 부위에 장착되도록 등록

	public CPasSkillData m_SkillBookType;

	public int BackUpLevel
	{
		get { return MemBackUpLevel; }
		set { MemBackUpLevel = value; }
	}

	/// <summary>
	/// These static caps are shared with other code. The property setters here store whatever they
	/// are given without applying them.
	/// </summary>
	public static int MaxKey = 99;
	public static int MaxGold = 99999999;
	public static int MaxCash = 9999;
	public static int MaxHonor = 300;

	/// <summary>
	/// This is the pattern for Key, Gold, Cash, Honor and Gallon. In the lobby, the setter
	/// refreshes both the top bar and the main lobby top menu; in Frame_Town_0 it refreshes only
	/// the top bar; in any other scene it stores the value with no refresh. The lobby branch casts
	/// the current scene to CFrameLobby.
	/// </summary>
	public int PlayerKey
	{
		get { return MemPlayerData.KeyValue;}
		set
		{
			MemPlayerData.KeyValue = value;
			if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			{
				CSingleton<CTopBarManager>.GetInst.KeyUpdate();
				((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
			}
			else if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
				CSingleton<CTopBarManager>.GetInst.KeyUpdate();
		}
	}

	public int PlayerGold
	{
		get { return MemPlayerData.Gold; }
		set
		{
			MemPlayerData.Gold = value;

			if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			{
				CSingleton<CTopBarManager>.GetInst.GoldUpdate();
				((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
			}
			else if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
				CSingleton<CTopBarManager>.GetInst.GoldUpdate();
		}
	}

	public int PlayerCash
	{
		get { return MemPlayerData.Cash; }
		set
		{
			MemPlayerData.Cash = value;
			if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			{
				CSingleton<CTopBarManager>.GetInst.CashUpdate();
				((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
			}
			else if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
				CSingleton<CTopBarManager>.GetInst.CashUpdate();
		}
	}

	public int PlayerHonor
	{
		get { return MemPlayerData.Honor; }
		set
		{
			MemPlayerData.Honor = value;
			if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			{
				CSingleton<CTopBarManager>.GetInst.HonorUpdate();
				((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
			}
			else if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
				CSingleton<CTopBarManager>.GetInst.HonorUpdate();
		}		
	}

	public int PlayerGallon
	{
		get { return MemPlayerData.Gallon; }
		set
		{
			MemPlayerData.Gallon = value;
			if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
			{
				CSingleton<CTopBarManager>.GetInst.GallonUpdate();
				((CFrameLobby)CSingleton<CFrameManager>.GetInst.GetNowScene()).MemMainLobbyWin.GetMainTopMenu().StatusUpdate();
			}
			else if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Town_0)
				CSingleton<CTopBarManager>.GetInst.GallonUpdate();
		}	
	}

	/// <summary>
	/// Unlike the currency properties, this setter triggers no UI refresh.
	/// </summary>
	public int VipLvel
	{
		get { return MemPlayerData.VipLevel; }
		set { MemPlayerData.VipLevel = value; }
	}

	public int AttendanceCnt
	{
		get { return MemAttendanceCnt; }
		set { MemAttendanceCnt = value; }
	}

	public int Attendance
	{
		get { return MemAttendance; }
		set { MemAttendance = value; }
	}

	public int ReturnUserRewardNum
	{
		get { return MemRetrunUserRewardNum; }
		set { MemRetrunUserRewardNum = value; }
	}

	public int NewUserRewardNum
	{
		get { return MemNewUserRewardNum; }
		set { MemNewUserRewardNum = value; }
	}

	public DateTime ReturnUserRewardTime
	{
		get { return MemReturnUserRewardTime; }
		set { MemReturnUserRewardTime = value; }
	}

	public DateTime NewUserRewardTime
	{
		get { return MemNewUserRewardTime; }
		set { MemNewUserRewardTime = value; }
	}

	public bool MemSetEndUserData = false;
	public bool MemSetAttendanceData = false;

	public void SetKeyTime(long time_)
	{
		MemNextKeyTime = time_;
	}

	/// <summary>
	/// SetGold, ChangeCash, ChangeHononr and ChangeKey go through the properties so that the
	/// scene-dependent UI refresh runs.
	/// </summary>
	public void SetGold(int gold_)
	{
		PlayerGold = gold_;
	}

	public void ChangeCash(int cash_)
	{
		PlayerCash = cash_;
	}

	public void ChangeHononr(int honor_)
	{
		PlayerHonor = honor_;
	}

	public void ChangeKey(int key_)
	{
		PlayerKey = key_;
	}

	public void SetPlayerData(C2G_USER_DATA_ACK data_)
	{
		// These fields do not come from the acknowledgment, so every load resets them to defaults.
		MemPlayerData.FaceBookEmail = false;
		MemPlayerData.InviteCount = 0;
		MemPlayerData.InviteRewardSt = 0;

		m_DoLogout = false;

		MemPlayerData.userpk = data_.UserData.user_pk;
		MemPlayerData.accountpk = data_.UserData.account_pk;
		MemPlayerData.Nick = data_.UserData.nickname;

		// Reads FenvirioID from the stored data before any field below is reloaded.
		Fenvirio.FenvirioSDK.Core.setUserInfo(CSingleton<CPlayerManager>.GetInst.MemPlayerData.FenvirioID, MemPlayerData.Nick, 1, 1, CSingleton<CPlayerManager>.GetInst.MemPlayerData.FenvirioID);

		MemPlayerData.Level = data_.UserData.level;

		// This mirrors the level at load time. SetDestinyTowerAck later changes
		// MemPlayerData.Level but not this value.
		MemBackUpLevel = data_.UserData.level;

		MemPlayerData.Exp = data_.UserData.exp;
		MemPlayerData.NowPremiumCode = data_.UserData.premiumcode;

		// 캐시, 골드는 자주 변하니까 함수 사용하도록.
		MemPlayerData.Cash = data_.UserData.cash;
		// CashSavePoint is loaded from CaratAccrue.
		MemPlayerData.CashSavePoint = data_.CaratAccrue;

		// These currency fields are written directly, bypassing the properties, so no top bar
		// refresh happens here.
		MemPlayerData.Gold = data_.UserData.gold;
		MemPlayerData.Honor = data_.UserData.honor;
		MemPlayerData.Gallon = data_.UserData.gallon;
		
		
		MemPlayerData.Tutorial = data_.UserData.sidetutorial;

		// NowPremiumCode and Premiumcode are both loaded from the same premiumcode field.
		MemPlayerData.VipLevel = data_.UserData.vip_level;
		MemPlayerData.VipExp = data_.UserData.vip_exp;
		MemPlayerData.Premiumcode = data_.UserData.premiumcode;

		CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount = data_.UserData.item_inven;

		CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount =  data_.UserData.mercenary_inven;
		CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID = data_.UserData.leadersoldier_pk;

		MemPlayerData.LastAccessTime = data_.UserData.last_access_time; //마지막접속시간
		MemPlayerData.LastLogoutTime = data_.UserData.last_logout_time; //마지막로그아웃시간
		// CheckNewReturnUserTime reads these two values. A ReturnNewState of 0 makes every return
		// or new user check fail and reset.
		MemPlayerData.ReturnNewState = data_.UserData.town_pk; //접속보상
		MemPlayerData.ReturnNewEndTime = data_.UserData.last_townout_time; //접속보상 끝나는시간

		// The stored end date is one hour past the server value; for example, a day ending at
		// midnight is stored as 01:00.
		MemPlayerData.MonthPaymentDay = data_.MonthPaymentDay.AddHours(1); //다이아몬드 월정량 종료 날짜

		MemPlayerData.CaratReward = data_.Carat_Reward; //금일 게더링한 양

		// A null soldier list keeps the previous soldiers. A non-null list clears them first, so
		// the inventory holds only the server's entries.
		if(data_.SoldierDataList != null)
		{
			// 일단 인벤 비우고.
			CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Clear();

			// 아이템을 넣어준다.
			CSingleton<CSoldierDataManager>.GetInst.SelectServerSoldier(data_.SoldierDataList);
		}

		// Items and materials follow the same rule: a null list leaves the old contents, and a
		// non-null list clears and refills.
		if(data_.ItemDataList != null)
		{
			// 아이템 정보 세팅
			CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Clear();
			CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Clear();

			CSingleton<CItemInventoryDataMgr>.GetInst.AddItemList(data_.ItemDataList);
		}

		if(data_.MaterialItemDataList != null)
		{
			CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneLIst().Clear();

			CSingleton<CItemInventoryDataMgr>.GetInst.AddMaterialItemList(data_.MaterialItemDataList);
		}

		// The list object from the acknowledgment is kept by reference, and AddDestinyTower
		// appends to that same object. A null list becomes an empty one, so the floor lookups
		// never loop over null.
		if(data_.DestinyTowerList == null)
			MemPlayerData.MemDestinyTowerList = new List<SDestinyTower>();
		else
			MemPlayerData.MemDestinyTowerList = data_.DestinyTowerList;

		// The clear runs before the null check. With a null list, a fresh empty dictionary
		// replaces the cleared one. With duplicate map ids, for example 101 twice, the first entry
		// is kept and the second only logs.
		MemPlayerData.MemClearDungoenData.Clear();
		if(data_.DungeonDataList != null)
		{
			for(int a = 0; a < data_.DungeonDataList.Count; ++a)
			{
				if(!MemPlayerData.MemClearDungoenData.ContainsKey(data_.DungeonDataList[a].mapid))
				{
					MemPlayerData.MemClearDungoenData.Add(data_.DungeonDataList[a].mapid, CSingleton<DungeonDataMgr>.GetInst.DungeonClearListParsing(data_.DungeonDataList[a]));
				}
				else
				{
					Debug.Log("키 중복이다! = " + data_.DungeonDataList[a].mapid);
				}
			}
		}
		else
			MemPlayerData.MemClearDungoenData = new Dictionary<int, Common.SClearDungoen>();

		// The slots are indexed 0 for attack, 1 for defence and 2 for the third board level.
		CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[0] = data_.UserData.boardlevel_atk;
		CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[1] = data_.UserData.boardlevel_def;
		CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel[2] = data_.UserData.boardlevel_ave;

		// 아레나 세팅
		CSingleton<CArenaDataManager>.GetInst.MyDefFormationServerLoad(data_.ArenaDefenceData);

		//	우편함 세팅
		CSingleton<CMailManager>.GetInst.SetMailData(data_.MailBoxDataList);
		// The user data carries the mailbox: the mail window opens on it without asking again.
		CSingleton<CMailManager>.GetInst.MemSetMaillData = true;

		//	공성전 세팅
		CSingleton<CMatchData>.GetInst.UserDataLoad(data_);

		CSingleton<CPlayerManager>.GetInst.UIHideState = false;
		CSingleton<DungeonDataMgr>.GetInst.ClearDungeonSetting();

		CSingleton<CTimeManager>.GetInst.SetServerTime(data_.ServerTime.Ticks);
		
		CSingleton<AchievementMgr>.GetInst.Setting(data_.AchievementList);

		CSingleton<CGlobalSkillManager>.GetInst.SetData(data_.GlobalSkill, data_.UserData.globalskillpoint);
		// Slot 0 holds the A dungeon count and slot 1 the B dungeon count.
		CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[0] = data_.DailyDungeonList.A_dungeon_clearcount;
		CSingleton<CWeekDungeonMngr>.GetInst.MemClearCnt[1] = data_.DailyDungeonList.B_dungeon_clearcount;
		// Each call overwrites the same key fields, so with several entries the last one wins. For
		// example, counts 3 then 7 leave KeyValue at 7.
		for (int a = 0; a < data_.KeyDataList.Count; a++)
		{
			SetKeyData(data_.KeyDataList[a]);
		}

		CSingleton<CCollectionManager>.GetInst.SetData(data_.SoldierCollectionList, data_.ItemCollectionList);
		// The quest book is emptied before the refill, so a null QuestList leaves no quests at
		// all.
		CSingleton<QuestManager>.GetInst.ClearAllQuest();
		CLog.LogD("Quest All Clear ! ");
		CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney = data_.HellInitSpend;
		CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount = data_.HellInitCount;

		if(data_.QuestList != null) //퀘스트가 있을때
		{
			for(int a = 0; a < data_.QuestList.Count; ++a)
			{
				CLog.LogD("Add Quest ID :: " + data_.QuestList[a].quest_id);
				CSingleton<QuestManager>.GetInst.AddQuest(data_.QuestList[a].quest_id, data_.QuestList[a].progress_count, (eQuestState)data_.QuestList[a].progress_state);
			}
		}
		else //퀘스트가 없을때
		{
		}

		// An open quest window is refreshed so that it shows the rebuilt list.
		if (INGUIWinMgr.GetInst.MemOpenList.Contains("CNGUIQuest"))
			(INGUIWinMgr.GetInst.MemWinList["CNGUIQuest"] as CNGUIQuest).QuestGUIRefresh();

		// 이 때 닫아버려. 안그러면 다른 변수들이 차서 BaseTypePopup창 버그남.
		if (INGUIWinMgr.GetInst.MemOpenList.Contains("CGUIFriendWindow"))
		{
			INGUIWinMgr.GetInst.ClouseWindow("CGUIFriendWindow");
			INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
		}

		// This flag is raised after quests and window handling but before the friend, shop and
		// guild data below are set.
		MemSetEndUserData = true;
		
		// 친구 리스트 세팅
		CSingleton<CFriendManager>.GetInst.MyFriendListServerDataSetting(data_.AcceptFriendList);
		CSingleton<CFriendManager>.GetInst.ReCommendFriendListServerDataSetting(data_.RecommendFriendList);
		CSingleton<CFriendManager>.GetInst.RequestFriendListServerDataSetting(data_.RequestFriendList);
		CSingleton<CFriendManager>.GetInst.MyFriendNavi = data_.Friend_Count;
		CSingleton<CFriendManager>.GetInst.ReQuestFriendNavi = data_.Friend_Request_Count;
		CSingleton<CFriendManager>.GetInst.FriendDeleteCount = data_.DeleteCount;
		// Each record flag is true when its match count is nonzero.
		if(data_.Siege_MatchCount != 0)
			CSingleton<CMatchData>.GetInst.ChackRecord = true;
		else
			CSingleton<CMatchData>.GetInst.ChackRecord = false;

		if(data_.Arena_MatchCount != 0)
			CSingleton<CArenaDataManager>.GetInst.ChackRecord = true;
		else
			CSingleton<CArenaDataManager>.GetInst.ChackRecord = false;

		// The honor item list is cleared and not refilled here. The premium buy list is refilled
		// only when ShopList is non-null.
		CSingleton<CItemInventoryDataMgr>.GetInst.GetHonorItemList().Clear();
		CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.Clear();
		if(data_.ShopList != null)
		{
			CSingleton<CItemInventoryDataMgr>.GetInst.AddPremiumBuyIndexList(data_.ShopList);
		}
		CSingleton<CArenaDataManager>.GetInst.GetChallengeCount = data_.Arena_AtkCount;

		// This resets to false first, so any dailybot value other than 1 leaves it false.
		CSingleton<CAutoFomationMgr>.GetInst.MemSampleFriendUse = false;

		// 도배기를 사용했는지 체크한다.
		if (data_.UserData.dailybot == 1)
		{
			CSingleton<CAutoFomationMgr>.GetInst.MemSampleFriendUse = true;
		}

		// 리뷰를 했는지 체크한다.
		if (data_.UserData.review == 1)
		{
			// The preference key is the account id plus "_Review". This code only sets it and
			// never clears it.
			PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + "_Review", 1000000);
		}

		// 구글 업적 완료~
		if(CSingleton<CFriendManager>.GetInst.GetMyFriendList.Count >= 5)
		{
			CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2807), 1, 1);
		}

		// 공성병기 리스트를 세팅한다.
		CSingleton<CTownUnitManager>.GetInst.SetAttUnitList(data_.SiegeAtkWeaponList);
		CSingleton<CTownUnitManager>.GetInst.SetDefUnitList(data_.SiegeDefWeaponList);

		// 팬더정보 가져옴.
		CSingleton<PantherManager>.GetInst.SetPantherInfo(data_.PanterData, 0);

		// 별 정보 가져옴.
		CSingleton<CStarDataManager>.GetInst.ServerDataSetting(data_.StarData, data_.StarConditionList, data_.StarInitTime);

		CSingleton<CEventManager>.GetInst.SetServerDataSelect(data_.Tr_KeyReward);

		CSingleton<CAsscessTimeManager>.GetInst.SetAcessTime(data_.UserData.accesssec);
		CSingleton<CAsscessTimeManager>.GetInst.SetGetReward(data_.TR_AccessTime.process_count);

		MemPlayerData.MemOneDayInitTime = data_.NextDefaultTime;
		// The free-time table is emptied so that it holds only the one ShopTimeBuy record applied
		// next.
		MemPlayerData.MemShopFreeTime.Clear();

		ShopFreeDataSet(data_.ShopTimeBuy);

		CSingleton<CGuildManager>.GetInst.GuildDataSetting(data_.GuildInfo, data_.GuildMemberList, data_.RequestGuildList);
		MemPlayerData.ExpPackageMaxCnt = data_.EXPPackageCount;
	}

	/// <summary>
	/// Four index and time pairs are applied in the order cash item, cash soldier, gold item, gold
	/// soldier. An index of 0 is skipped, and an existing key is overwritten. If two pairs share an
	/// index, for example 12 for both cash item and gold item, the gold item time stays.
	/// </summary>
	public void ShopFreeDataSet(SShopTimeBuy Data_)
	{
		if (Data_.cashitem_index != 0)
		{
			if (!MemPlayerData.MemShopFreeTime.ContainsKey((uint)Data_.cashitem_index))
			{
				MemPlayerData.MemShopFreeTime.Add((uint)Data_.cashitem_index, Data_.cashitemtime);
			}
			else
				MemPlayerData.MemShopFreeTime[(uint)Data_.cashitem_index] = Data_.cashitemtime;
		}

		if (Data_.cashsoldier_index != 0)
		{
			if (!MemPlayerData.MemShopFreeTime.ContainsKey((uint)Data_.cashsoldier_index))
			{
				MemPlayerData.MemShopFreeTime.Add((uint)Data_.cashsoldier_index, Data_.cashsoldiertime);
			}
			else
				MemPlayerData.MemShopFreeTime[(uint)Data_.cashsoldier_index] = Data_.cashsoldiertime;
		}

		if (Data_.golditem_index != 0)
		{
			if (!MemPlayerData.MemShopFreeTime.ContainsKey((uint)Data_.golditem_index))
			{
				MemPlayerData.MemShopFreeTime.Add((uint)Data_.golditem_index, Data_.golditemtime);
			}
			else
				MemPlayerData.MemShopFreeTime[(uint)Data_.golditem_index] = Data_.golditemtime;
		}

		if (Data_.goldsoldier_index != 0)
		{
			if (!MemPlayerData.MemShopFreeTime.ContainsKey((uint)Data_.goldsoldier_index))
			{
				MemPlayerData.MemShopFreeTime.Add((uint)Data_.goldsoldier_index, Data_.goldsoldiertime);
			}
			else
				MemPlayerData.MemShopFreeTime[(uint)Data_.goldsoldier_index] = Data_.goldsoldiertime;
		}
	}

    /// <summary>
    /// This writes KeyValue directly rather than through PlayerKey, so no top bar refresh happens.
    /// Afterwards, both timer texts are rebuilt from the new max times.
    /// </summary>
    public void SetKeyData(SKeyData KeyDataList)
    {
        MemPlayerData.KeyValue = KeyDataList.key_count;
        MemPlayerData.KeyMaxTime = KeyDataList.key_Max_time;
        MemPlayerData.KeyPKNum = KeyDataList.key_pk;

        MemPlayerData.SiegeKeyValue = KeyDataList.siege_key_count;
        MemPlayerData.SiegeKeyMaxTime = KeyDataList.siege_key_Max_time;

        CSingleton<COtherConverter>.GetInst.GetKeyTimeText();
        CSingleton<COtherConverter>.GetInst.GetSiegeKeyTimeText();
    }

	// 해당 층 정보 리턴
	public CDestinyTowerData GetDestinyTowerInfo(int floor)
	{
		CDestinyTowerData tower = null;

		foreach(SDestinyTower dTower_ in MemPlayerData.MemDestinyTowerList)
		{
			if(GetFloor(dTower_.mapid) == floor)
			{
				tower = new CDestinyTowerData();
				tower.floor = GetFloor(dTower_.mapid);
				tower.pk = dTower_.tower_pk;
			}
		}

		return tower;
	}

	// 마지막 보상 받은 층수 리턴
	public int GetLastDestinyTowerFloor()
	{
		// The method returns the highest floor in the list, or 0 when the list is empty.
		int lastFloor = 0;
		
		// 현재 가장 높은 층수를 알아낸다.
		foreach(SDestinyTower dTower_ in MemPlayerData.MemDestinyTowerList)
		{
			if(lastFloor < GetFloor(dTower_.mapid))
				lastFloor = GetFloor(dTower_.mapid);
		}
		
		return lastFloor;
	}

	// 운명의 탑 진행도를 가리는 센터 층 찾기
	public int GetCenterFloor(int lastfloor_)
	{
		// The method first finds the highest cleared floor, then compares it with the requested
		// floor. With a highest floor of 7, a request of 10 returns 8, a request of 7 returns 7,
		// and a request of 5 returns 0. With an empty list, any positive request returns 1.
		int nReqFloor = lastfloor_;
		int nTotalFloor = 0;

		foreach(SDestinyTower dTower_ in MemPlayerData.MemDestinyTowerList)
		{
			if(nTotalFloor <= GetFloor(dTower_.mapid))
				nTotalFloor = GetFloor(dTower_.mapid);
		}

		if (nTotalFloor < nReqFloor)
			return nTotalFloor + 1;
		else if (nTotalFloor == nReqFloor)
			return nTotalFloor;
		else
		{
			nTotalFloor = 0;
			return nTotalFloor;
		}
	}

	/// <summary>
	/// The method appends without checking for duplicates.
	/// </summary>
	public void AddDestinyTower(SDestinyTower tower_)
	{
		MemPlayerData.MemDestinyTowerList.Add(tower_);		
	}

	/// <summary>
	/// This also appends and does not replace an entry, so several entries can share a map id.
	/// GetDestinyTowerInfo then reports the last one.
	/// </summary>
	public void UpdateDestinyTower(SDestinyTower tower_)
	{
		MemPlayerData.MemDestinyTowerList.Add(tower_);
	}

	public void SetAttendanceData(C2G_ATTENDANCE_CHECK_ACK ack)
	{
		// A chacknum of 0 or below leaves the previous attendance values in place, but the
		// data-set flag below is still raised.
		if (ack.AttendanceData.chacknum > 0)
		{
			MemAttendance = ack.AttendanceData.chacknum;
			MemAttendanceCnt = ack.AttendanceData.straight;
			// The day's check: the attendance window plays its stamp on that day.
			MemAttendceEffect = true;
		}
		else
		{}

		MemSetAttendanceData = true;
	}

	public bool CheckTowerDungeonID(uint id_)
	{
		// This is a linear scan comparing each map id with the given id. An empty list returns
		// false.
		for(int a = 0; a < MemPlayerData.MemDestinyTowerList.Count; ++a)
		{
			if(MemPlayerData.MemDestinyTowerList[a].mapid == id_)
				return true;
		}

		return false;
	}

	public void SetDestinyTowerAck(C2G_DESTINYTOWER_CLEAR_ACK ack)
	{
		// A map id of 0 or below adds nothing to the tower list.
		if(ack.DastinyTowerData.mapid > 0)
		{
			AddDestinyTower(ack.DastinyTowerData);
		}
		else
		{
		}		

		// Types 1 to 6 record a reward through SetRewardSoldierCode. Any other type records none
		// but still runs the loading, battle and soldier steps below.
		switch(ack.Type)
		{
			case 1 : // 얻은게 용병
				if(ack.SoldierData.soldier_pk > 0)
				{
					CSingleton<CSoldierDataManager>.GetInst.InputData(ack.SoldierData.soldier_pk, (uint)ack.SoldierData.soldier_code, false, (uint)ack.SoldierData.level, (uint)ack.SoldierData.enchant, true);
					// 보상 준 용병 코드를 넣는다.
					CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode((uint)ack.SoldierData.soldier_code, ack.Type, 0, ack.UserLevel, ack.UserExp);
				}
				else{}
				break;
			case 2 : // 얻은게 아이템
				if(ack.ItemData.item_pk > 0)
				{
					// 아이템을 넣어야 한다.
					CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData);
					CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(item);
					// 보상 준 아이템 코드를 넣는다.
					CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode((uint)ack.ItemData.item_code, ack.Type, 0, ack.UserLevel, ack.UserExp);
				}
				else{}
				break;
			case 3 : // 얻은게 재료
				if(ack.MaterialItem.item_pk > 0)
				{
					// The reward amount is the new count minus the count held before. For example,
					// holding 4 with an itemcount of 10 gives 6. With none held, the base is 0.
					int nCurrentStone = 0;
					// 재료를 넣어야 한다.
					CItem item = CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack.MaterialItem);
					if(CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(item.BaseItem.Code) != null)
						nCurrentStone = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(item.BaseItem.Code).ItemCount;

					CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(item);
					// 보상 준 재료 코드를 넣는다.
					CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode((uint)ack.MaterialItem.item_code, ack.Type, ack.MaterialItem.itemcount - nCurrentStone, ack.UserLevel, ack.UserExp);
				}
				break;
			case 4 : // 골드
				// 구글 업적을 완성시킨다~
				CSingleton<CGooglePlayManager>.GetInst.UpdateReaderBorad(CSingleton<CStringManager>.GetInst.GetString(2781), ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerGold);
				CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode(0, ack.Type, ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerGold, ack.UserLevel, ack.UserExp);
				CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold = ack.Value;
				break;
			case 5 : // 명예
				CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode(0, ack.Type,(int)ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerHonor, ack.UserLevel, ack.UserExp);
				CSingleton<CPlayerManager>.GetInst.MemPlayerData.Honor = ack.Value;
				break;
			case 6 : // 캐시
				CSingleton<DungeonDataMgr>.GetInst.SetRewardSoldierCode(0, ack.Type, (int)ack.Value - CSingleton<CPlayerManager>.GetInst.PlayerCash, ack.UserLevel, ack.UserExp);
				CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash = ack.Value;
				break;
		}

		CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();

		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Battle)
		{
			((CFrameBattle)CSingleton<CFrameManager>.GetInst.GetNowScene()).StartBattleReward();
		}
		else
		{
		}

		// Only soldiers found locally get a slot, and nCount counts them, so slot indexes stay
		// packed when some soldiers are missing.
		if(ack.EnterSoldierList != null)
		{
			int nCount = 0;

			foreach(SSoldierData sData_ in ack.EnterSoldierList)
			{
				CSoldierDataBase s = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(sData_.soldier_pk);

				if(s == null)
					continue;

				// The battle screen gets the old level cap and old experience before the fields
				// below are overwritten. The cap is CharacterLevelMax plus twice the current
				// transcend.
				CBattleManager.Get.SetClearExpSoldier(Common.Define.CharacterLevelMax + s.MemTranscend * 2, nCount++, s.MemMercenaryBase.MemName[(int)CStringManager.MemStringType], s.MemMercenaryBase.MemTexture, s.MemExp, (uint)sData_.exp);

				s.MemLevel = sData_.level;
				s.MemExp = (uint)sData_.exp;
				s.MemEnchant = (byte)sData_.enchant;
				s.MemEnchantExp = sData_.enchantexp;
				s.MemTranscend = sData_.transcend;

				// 무조건 플레이어 용병이 바뀌었을 때 사용하지.
				CSingleton<CSoldierDataManager>.GetInst.ChangeSoldier(sData_.soldier_pk, s);
			}
		}

		// The player level and experience are set last, after every reward delta above has been
		// recorded.
		MemPlayerData.Level = ack.UserLevel;
		MemPlayerData.Exp = ack.UserExp;
	}

	public int GetFloor(long id_)
	{
		// The id is cast to int before the modulo, and the last two digits give the floor. For
		// example, 3012 gives 12.
		int ret = (int)id_ % 100;

		return ret;
	}

	/// <summary>
	/// SetPlayerData resets this to false on every user-data load.
	/// </summary>
	public bool m_DoLogout = false;

	public bool MemAskUserData = false;

	/// <summary>
	/// The stored month and day are keyed by nickname and use the device's local clock. The method
	/// returns true on first use or when the month or day differs, and stores today's date in both
	/// cases. For example, stored 3/14 with today 3/15 returns true; same month and day returns
	/// false.
	/// </summary>
	public bool CheckAttendance()
	{
		if (PlayerPrefs.HasKey("Attend_M" + MemPlayerData.Nick) == false ||
			PlayerPrefs.HasKey("Attend_D" + MemPlayerData.Nick) == false)
		{
			PlayerPrefs.SetInt("Attend_M" + MemPlayerData.Nick, DateTime.Now.Month);
			PlayerPrefs.SetInt("Attend_D" + MemPlayerData.Nick, DateTime.Now.Day);

			return true;
		}

		int lastMonth = PlayerPrefs.GetInt("Attend_M" + MemPlayerData.Nick);
		int lastDay = PlayerPrefs.GetInt("Attend_D" + MemPlayerData.Nick);

		if (lastMonth != DateTime.Now.Month ||
			lastDay != DateTime.Now.Day)
		{
			PlayerPrefs.SetInt("Attend_M" + MemPlayerData.Nick, DateTime.Now.Month);
			PlayerPrefs.SetInt("Attend_D" + MemPlayerData.Nick, DateTime.Now.Day);

			return true;
		}

		return false;
	}

	public bool CheckReturnUserNew()
	{
		// Because of short-circuiting, a reward number of -1 skips the time check and its reset
		// side effect.
		if (MemRetrunUserRewardNum > -1 && CheckNewReturnUserTime(MemReturnUserRewardTime))
		{
			return true;
		}
		return false;
	}

	public bool CheckNewUserNew()
	{
		if (MemNewUserRewardNum > -1 && CheckNewReturnUserTime(MemNewUserRewardTime))
		{
			return true;
		}
		return false;
	}

	public override void DestroyInst() 
	{
		base.DestroyInst();
	}

	public bool CheckNewReturnUserTime(DateTime time_)
	{
		// The two failing branches reset both reward numbers and times as a side effect, so a
		// single failed check clears the return and new user state together.
		if (MemPlayerData.ReturnNewState == 0) // 쿼리 내용 null
		{
			ReturnUserRewardNum = -1;
			ReturnUserRewardTime = DateTime.MinValue;
			NewUserRewardNum = -1;
			NewUserRewardTime = DateTime.MinValue;
			return false;
		}
		else if (MemPlayerData.ReturnNewEndTime < CSingleton<CTimeManager>.GetInst.GetNowTime()) // 이벤트 종료 날짜가 현재 시간보다 넉넉하지 않으면 초기화
		{
			ReturnUserRewardNum = -1;
			ReturnUserRewardTime = DateTime.MinValue;
			NewUserRewardNum = -1;
			NewUserRewardTime = DateTime.MinValue;
			return false;
		}

		// Only the day of the month is compared. For example, a reward time on the 9th with the
		// current time on the 10th returns true, and the same day returns false.
		if (time_.Day != CSingleton<CTimeManager>.GetInst.GetNowTime().Day)
			return true;
		else
			return false;
	}

	public void ReturnNewStateReset()
	{
		// This applies the same four resets that CheckNewReturnUserTime performs on failure.
		CSingleton<CPlayerManager>.GetInst.ReturnUserRewardNum = -1;
		CSingleton<CPlayerManager>.GetInst.ReturnUserRewardTime = DateTime.MinValue;
		CSingleton<CPlayerManager>.GetInst.NewUserRewardNum = -1;
		CSingleton<CPlayerManager>.GetInst.NewUserRewardTime = DateTime.MinValue;
	}
}
