/*
 * Builds an offline player profile for the tutorial and resets the shared game singletons to match
 * it. The constructor runs TutorialUserDataSetting, which empties the soldier, item and friend
 * lists, fills a C2G_USER_DATA_ACK with fixed starting values, and seeds two soldiers and one
 * item. It then applies a block of adjustments for each tutorial stage whose
 * CGUITutorialMgr.TutorialProcessCheck returns false. The blocks run in a fixed order and later
 * ones overwrite what earlier ones set. GetTutorialPlayerData hands out the ack that the latest
 * run filled in.
 */
using UnityEngine;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;
using Common;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Each construction rewrites the state held by CSoldierDataManager, CItemInventoryDataMgr,
/// CFriendManager, CPlayerManager and PlayerPrefs, so creating a second instance resets that shared
/// data again.
/// </summary>
public class CTutorialPlayerData
{
    private CPlayerData MemPlayerData = new CPlayerData();
    /// <summary>
    /// The one ack that TutorialUserDataSetting fills and GetTutorialPlayerData returns; each run
    /// replaces its key and dungeon lists but writes into the existing UserData.
    /// </summary>
    private C2G_USER_DATA_ACK MemTutorial_UserData = new C2G_USER_DATA_ACK();

    /// <summary>
    /// 튜토리얼 유저 데이타 생성
    /// </summary>
    public CTutorialPlayerData()
    {
        // 서버 연동 없는 튜토리얼 데이타 입력
        TutorialUserDataSetting();
    }

    /// <summary>
    /// 튜토리얼 유저 데이타 설정
    /// </summary>
    public void TutorialUserDataSetting()
    {
        // Lists are emptied first so nothing left from an earlier account or run mixes with the
        // tutorial soldiers, items and friends added below.
        CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Clear();
        CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Clear();
        CSingleton<CItemInventoryDataMgr>.GetInst.GetAllItemDataList().Clear();
        CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneLIst().Clear();
        CSingleton<CFriendManager>.GetInst.GetMyFriendItemList.Clear();
        CSingleton<CFriendManager>.GetInst.GetRequestFriendList.Clear();
        CSingleton<CFriendManager>.GetInst.GetSerchFriendList.Clear();
        CSingleton<CFriendManager>.GetInst.GetReCommendFriendList.Clear();

        // 기본 유저 서버 데이타
        MemTutorial_UserData.UserData.user_pk = 1;
        MemTutorial_UserData.UserData.account_pk = 1;
        MemTutorial_UserData.UserData.nickname = CSingleton<CStringManager>.GetInst.GetString(1385);
        MemTutorial_UserData.UserData.level = 1;
        MemTutorial_UserData.UserData.exp = 0;
        MemTutorial_UserData.UserData.gold = 0;
        MemTutorial_UserData.UserData.honor = 0;
        MemTutorial_UserData.UserData.tutorial = 0;
        MemTutorial_UserData.UserData.vip_level = 0;
        MemTutorial_UserData.UserData.vip_exp = 0;
        MemTutorial_UserData.UserData.premiumcode = 0;
        // Capacities are copied from the managers' current limits and narrowed to short; the
        // unchecked cast wraps any value above 32767 to a negative number.
        MemTutorial_UserData.UserData.item_inven = (short)CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount;
        MemTutorial_UserData.UserData.mercenary_inven = (short)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount;
        MemTutorial_UserData.UserData.leadersoldier_pk = 1;
        // new DateTime() yields DateTime.MinValue, which serves here as an empty time for both
        // access and logout.
        MemTutorial_UserData.UserData.last_access_time = new System.DateTime();
        MemTutorial_UserData.UserData.last_logout_time = new System.DateTime();
        MemTutorial_UserData.UserData.boardlevel_atk = 0;
        MemTutorial_UserData.UserData.boardlevel_def = 0;
        MemTutorial_UserData.UserData.boardlevel_ave = 0;

        // 튜토리얼 SoldierSetting
        if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(1))
        {
            // Keys 1 and 2 are also the pk_ passed to SoldierSetting, so each dictionary key
            // equals that soldier's MemServerId. Add throws on an existing key, which is why the
            // else branch assigns through the indexer instead.
            CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Add(1, SoldierSetting(1165, 1));
        }
        else
        {
            CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1] = SoldierSetting(1165, 1);
        }

        if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(2))
        {
            CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Add(2, SoldierSetting(1155, 2));
        }
        else
        {
            CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2] = SoldierSetting(1155, 2);
        }

        // One formation level for each of three slots, all starting at 1.
        CSingleton<CSoldierDataManager>.GetInst.MemSoldierFormationLevel = new ObscuredInt[] { 1, 1, 1 };

        // 튜토리얼 아이템 분신의 반지
        CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(10001, 1, 0, 0, 0, 4, 0, 12, 9, 0, 1, 0, 0, false);

        // 튜토리얼 유저 매치기록, 아레나 기록 초기화
        CSingleton<CMatchData>.GetInst.ChackRecord = false;
        CSingleton<CArenaDataManager>.GetInst.ChackRecord = false;

        #region Key -------------------
        // Baseline key entry with count 10. Each stage block below swaps the whole list for a new
        // single entry, so the ack ends with the count from the last block that ran. For a
        // brand-new player the count goes from 10 to 9 (Start), then 8 (SoldierFormation_Two),
        // then 12 (Battle_SoldierUpGrade), leaving 12.
        SKeyData TutorialKeyData = new SKeyData();
        TutorialKeyData.key_pk = 1;
        TutorialKeyData.key_count = 10;
        TutorialKeyData.key_Max_time = new System.DateTime();

        MemTutorial_UserData.KeyDataList = new List<SKeyData>();
        MemTutorial_UserData.KeyDataList.Clear();
        MemTutorial_UserData.KeyDataList.Add(TutorialKeyData);
        #endregion

        #region Dungeon-------------------
        MemTutorial_UserData.DungeonDataList = new List<SClearDungoenData>();
        #endregion

        // 튜토리얼 진행표시
        if (!PlayerPrefs.HasKey(CSingleton<ServerManager>.GetInst.GetAccountID()))
        {
            // 신규 플레이어
            PlayerPrefs.SetString(CSingleton<ServerManager>.GetInst.GetAccountID(), "plyer");

            // 튜토리얼 진행 데이타 삭제
            CSingleton<CGUITutorialMgr>.GetInst.BattleTutorialSavePointDelete();
            // Both deletions run only when PlayerPrefs has no entry under this account ID, and
            // that entry is written just before them. So they happen once per account on a device,
            // and always before the TutorialProcessCheck calls below.
            CSingleton<CGUITutorialMgr>.GetInst.TutorialSavePointDelete();
        }

        // 전투 속도 초기화
        PlayerPrefs.SetInt("Speed", 0);

        // 자동 스킬 설정 초기화
        PlayerPrefs.SetInt("AutoSkill", 0);

        #region  ---- 튜토리얼 단계별 설정 ----
        // 튜토리얼 진행 이력 없음
        if (!CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(eTutorial.Start.ToString()))
        {
            // FindSoldierData guards each indexer access, so a soldier missing from MemSoldierData
            // is skipped rather than looked up.
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(1))
            {
                // Raises both starting soldiers from the level 1 that SoldierSetting gave them to
                // 2; the next stage may raise them again, to 4.
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1].MemLevel = 2;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(2))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2].MemLevel = 2;
            }

            MemTutorial_UserData.UserData.level = 1;

            #region Key -------------------
            TutorialKeyData = new SKeyData();
            TutorialKeyData.key_pk = 1;
            // One key fewer than the baseline. SetKeyData below pushes the same entry to
            // CPlayerManager, so the manager and the ack hold the same count.
            TutorialKeyData.key_count = 9;
            TutorialKeyData.key_Max_time = new System.DateTime();

            MemTutorial_UserData.KeyDataList = new List<SKeyData>();
            MemTutorial_UserData.KeyDataList.Clear();
            MemTutorial_UserData.KeyDataList.Add(TutorialKeyData);

            // 키 감소
            CSingleton<CPlayerManager>.GetInst.SetKeyData(TutorialKeyData);
            #endregion

            #region Dungeon-------------------
            // Clearing leaves exactly one entry here for dungeon 1, while the next stage appends
            // without clearing. A new player therefore ends with entries for dungeons 1 and 2. A
            // player whose Start stage is recorded gets only the dungeon 2 entry, added to the
            // empty list made earlier.
            MemTutorial_UserData.DungeonDataList.Clear();
            MemTutorial_UserData.DungeonDataList.Add(CSingleton<DungeonDataMgr>.GetInst.ClearDungoenDataSetting(1, 1100001));
            #endregion

            CSingleton<CSoldierDataManager>.GetInst.InputData(3, 1085, false, 1, 0, false);
            CSingleton<CSoldierDataManager>.GetInst.Tutorial_SoldierFormation_Two();
        }

        // SoldierFormationTwo 진행 이력 없음
        if (!CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(eTutorial.SoldierFormation_Two.ToString()))
        {
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(1))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[1].MemLevel = 4;
            }
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(2))
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[2].MemLevel = 4;
            }
            // A key that is present can still map to null; that case is logged through CLog
            // instead of setting MemLevel on it.
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(3))
            {
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[3] == null)
                {
                    CLog.LogError("Tutorial Player Data MemSoldier 3 is not exsist!!");
                }
                else
                {
                    CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[3].MemLevel = 3;
                }
            }

            MemTutorial_UserData.UserData.level = 1;

            #region Key -------------------
            TutorialKeyData = new SKeyData();
            TutorialKeyData.key_pk = 1;
            TutorialKeyData.key_count = 8;
            TutorialKeyData.key_Max_time = new System.DateTime();

            MemTutorial_UserData.KeyDataList = new List<SKeyData>();
            MemTutorial_UserData.KeyDataList.Clear();
            MemTutorial_UserData.KeyDataList.Add(TutorialKeyData);

            // 키 감소
            CSingleton<CPlayerManager>.GetInst.SetKeyData(TutorialKeyData);
            #endregion

            #region Dungeon-------------------
            MemTutorial_UserData.DungeonDataList.Add(CSingleton<DungeonDataMgr>.GetInst.ClearDungoenDataSetting(2, 1100002));
            #endregion

            //전투기본진행
            if (CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(eTutorial.Battle_SoldierUpGrade.ToString()))
            {
                // Runs only when Battle_SoldierUpGrade is recorded but SoldierFormation_Two is
                // not. It adds another soldier, calls Tutorial_SoldierFormation_Three and sets the
                // user level to 2. Otherwise the next block makes the
                // Tutorial_SoldierFormation_Three call, so that method runs at most once per call
                // of TutorialUserDataSetting.
                CSingleton<CSoldierDataManager>.GetInst.InputData(4, 5031, false, 1, 0, false);
                CSingleton<CSoldierDataManager>.GetInst.Tutorial_SoldierFormation_Three();

                MemTutorial_UserData.UserData.level = 2;
            }
        }

        // Battle_SoldierUpGrade 진행 이력 없음
        if (!CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(eTutorial.Battle_SoldierUpGrade.ToString()))
        {
            // Key count 12 is above the baseline of 10; because this is the last key block, its
            // entry stays whenever it runs.
            CSingleton<CSoldierDataManager>.GetInst.Tutorial_SoldierFormation_Three();

            //전투기본진행
            TutorialKeyData = new SKeyData();
            TutorialKeyData.key_pk = 1;
            TutorialKeyData.key_count = 12;
            TutorialKeyData.key_Max_time = new System.DateTime();

            MemTutorial_UserData.KeyDataList = new List<SKeyData>();
            MemTutorial_UserData.KeyDataList.Clear();
            MemTutorial_UserData.KeyDataList.Add(TutorialKeyData);

            // 키 감소
            CSingleton<CPlayerManager>.GetInst.SetKeyData(TutorialKeyData);
        }

        // Set on every run, whichever stage blocks applied.
        CSingleton<CGUITutorialMgr>.GetInst.MemBattleTutorialEnd = true;
        #endregion
    }

    /// <summary>
    /// Returns the ack filled by the latest TutorialUserDataSetting call, so running that method
    /// again changes what this returns.
    /// </summary>
    public C2G_USER_DATA_ACK GetTutorialPlayerData()
    {
        return MemTutorial_UserData;
    }

    /// <summary>
    /// Builds a fresh soldier from the mercenary table entry for code_. It takes pk_ as its server
    /// id, level 1 and zero enchant, exp and transcend. Stage blocks in TutorialUserDataSetting
    /// then raise MemLevel where they apply.
    /// </summary>
    private CSoldierDataBase SoldierSetting(uint code_, long pk_)
    {
        CSoldierDataBase TuotrialSoldierData = new CSoldierDataBase();
        MercenaryBase base_ = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(code_);
        TuotrialSoldierData.MemMercenaryBase = base_;
        TuotrialSoldierData.MemServerId = pk_;
        TuotrialSoldierData.MemEnchant = 0;
        TuotrialSoldierData.MemEnchantExp = 0;
        TuotrialSoldierData.MemLevel = 1;
        TuotrialSoldierData.MemExp = 0;
        TuotrialSoldierData.MemTranscend = 0;
        TuotrialSoldierData.MemNew = false;
        return TuotrialSoldierData;
    }
}
