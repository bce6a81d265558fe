/*
 * Builds and tracks the battle, lobby and town instances of mercenaries and siege objects, and
 * caches their loaded prefabs. The singleton reached through Get holds the shared state: loaded
 * assets by name, live battle characters by server ID, per-team grids of the server IDs placed in
 * formation slots, and a count of lobby instances per asset name. Init must run before the battle
 * builders, because only Init allocates the formation grids. Mercenary and weapon builders clone a
 * cached prefab through the private Create, attach CBattleChr, parent it under a formation anchor
 * chosen by the current battle type, fill its status and register an HP widget. Deletion either
 * removes one named asset or drops cached assets that no normal-formation slot uses, then asks a
 * loader to destroy them.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
public class CCharMngr
{
    private static CCharMngr MyInstance = null;
    /// <summary>
    /// Two grids of server IDs indexed by the int value of eTeamType; the outer array exists here,
    /// but each 5x5 grid is only allocated in Init, so writing to a slot before Init throws.
    /// </summary>
    public long[][,] MemFormationID = new long[2][,];
    /// <summary>
    /// Server IDs of stationary objects as [team, slot]: enemy slot 0 is the door, enemy slots from
    /// 1 hold garrisons at formation_ + 1, and ally slots hold siege weapons at formation_.
    /// </summary>
    public long[,] MemFormationWeapon = new long[2, 8];
    /// <summary>
    /// Prefab cache read by Create; keys are the mercenary's English name, or the data ID as a
    /// decimal string for weapons loaded through LoadWeaponOBJ.
    /// </summary>
    public Dictionary<string, UnityEngine.Object> MemChrAsset = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Battle objects by server ID; each builder assigns by indexer, so a repeated ID replaces the
    /// earlier entry.
    /// </summary>
    public Dictionary<long, CBattleChr> MemCharData = new Dictionary<long, CBattleChr>();
    /// <summary>
    /// Number of lobby instances per English name, raised by LobbyCharCreate and lowered by
    /// DeleteUnUsingCharAsset to decide when the asset can be released.
    /// </summary>
    public Dictionary<string, int> MemCharObjCnt = new Dictionary<string, int>();
    CLoadAssetbundle_Chr MemChrAssetTool = new CLoadAssetbundle_Chr();

    /// <summary>
    /// Lazily creates the single manager on first access and returns the same instance afterwards.
    /// </summary>
    public static CCharMngr Get
    {
        get
        {
            if (MyInstance == null)
                MyInstance = new CCharMngr();
            return MyInstance;
        }
    }

    /// <summary>
    /// Allocates both team grids as 5x5 and forgets registered battle characters; the GameObjects
    /// themselves are not destroyed here.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < 2; i++)
            MemFormationID[i] = new long[5, 5];

        MemCharData.Clear();
    }

    public void Release()
    {
    }

    /// <summary>
    /// Picks the anchor whose world position serves as the centre of a team. For allies in Warfare,
    /// wave 3 reads the second anchor set and every other wave the first; Raid has one centre per
    /// side and ignores row_; other battle types index by row_. For enemies in Warfare, wave 1 uses
    /// MemEnemyCen and any other wave MemEnemyCen2.
    /// </summary>
    public Vector3 GetFormationCenter(int allyType_, int row_)
    {
        Vector3 position = Vector3.zero;

        if (allyType_ == 0)
        {
            switch (CBattleManager.Get.MemBattleType)
            {
                case Common.eBattleType.Warfare:
                    if (CBattleManager.Get.MemNowWave == 3)
                    {
                        position = CWarfareFormation.Get.MemAllyCen[1, row_].transform.position;
                    }
                    else
                    {
                        position = CWarfareFormation.Get.MemAllyCen[0, row_].transform.position;
                    }
                    break;

                case Common.eBattleType.Raid:
                    position = CRaidFormation.Get.MemAllyCen.transform.position;
                    break;

                default:
                    position = CBattleFormation.Get.MemAllyCen[row_].transform.position;
                    break;
            }
        }
        else
        {
            switch (CBattleManager.Get.MemBattleType)
            {
                case Common.eBattleType.Warfare:
                    if (CBattleManager.Get.MemNowWave == 1)
                    {
                        position = CWarfareFormation.Get.MemEnemyCen.transform.position;
                    }
                    else
                    {
                        position = CWarfareFormation.Get.MemEnemyCen2.transform.position;
                    }
                    break;

                case Common.eBattleType.Raid:
                    position = CRaidFormation.Get.MemEnemyCen.transform.position;
                    break;

                default:
                    position = CBattleFormation.Get.MemEnemyCen[row_].transform.position;
                    break;
            }
        }

        return position;
    }

    /// <summary>
    /// Returns the root formation object of whichever formation singleton matches the current
    /// battle type.
    /// </summary>
    public GameObject GetFormationObj()
    {
        GameObject gameObject = null;

        switch (CBattleManager.Get.MemBattleType)
        {
            case Common.eBattleType.Warfare:
                gameObject = CWarfareFormation.Get.MemFormation;
                break;

            case Common.eBattleType.Raid:
                gameObject = CRaidFormation.Get.MemFormation;
                break;

            default:
                gameObject = CBattleFormation.Get.MemFormation;
                break;
        }

        return gameObject;
    }

    /// <summary>
    /// Returns the area dummy for a side. In Warfare the wave picks the set: waves below 3 use set
    /// 0 and wave 3 or later set 1, so wave 2 with allyType_ 1 reads MemAreaDummy[0, 1].
    /// </summary>
    public GameObject GetFormationArea(int allyType_)
    {
        GameObject gameObject = null;

        switch (CBattleManager.Get.MemBattleType)
        {
            case Common.eBattleType.Warfare:
                if (3 > CBattleManager.Get.MemNowWave)
                {
                    gameObject = CWarfareFormation.Get.MemAreaDummy[0, allyType_];
                }
                else
                {
                    gameObject = CWarfareFormation.Get.MemAreaDummy[1, allyType_];
                }
                break;

            case Common.eBattleType.Raid:
                gameObject = CRaidFormation.Get.MemAreaDummy[allyType_];
                break;

            default:
                gameObject = CBattleFormation.Get.MemAreaDummy[allyType_];
                break;
        }

        return gameObject;
    }

    private GameObject Create(string resName_, int variation_ = 0) //resName 찾아서 복사해서 만들고 머터리얼도 복사해서 바꿔주는것
    {
        // A missing name logs and returns null; callers such as the battle Create and
        // LobbyCharCreate check for that null and abort.
        if (false == MemChrAsset.ContainsKey(resName_))
        {
            CLog.LogError("Not Asset Name = " + resName_);

            return null;
        }

        // The as-cast yields null when the cached asset is not a GameObject, which the next check
        // catches.
        GameObject mercenaryObj = UnityEngine.Object.Instantiate(MemChrAsset[resName_]) as GameObject;

        if (null == mercenaryObj)
        {
            CLog.LogError("Chr Not Instantiate, MemChrAsset = " + MemChrAsset[resName_]);

            return null;

        }

        SkinnedMeshRenderer srender = mercenaryObj.transform.GetComponentInChildren<SkinnedMeshRenderer>();

        if (null == srender)
        {
            CLog.LogError("Chr Not SkinnedMeshRenderer, obj = " + mercenaryObj);

            return null;
        }

        // A model with a single material needs no variation handling and is returned with its
        // shared material untouched.
        if (1 == srender.sharedMaterials.Length)
        {
            return mercenaryObj;
        }

        // An out-of-range variation is clamped to the last material: with 3 materials and
        // variation_ 5, index 2 is used and a message is logged.
        if (variation_ >= srender.sharedMaterials.Length)
        {
            Debug.Log("Length = " + srender.sharedMaterials.Length + ", Not Variation Number = " + resName_ + ", variation = " + variation_);
            variation_ = srender.sharedMaterials.Length - 1;
        }
        Material oldMaterial = srender.sharedMaterials[variation_];

        // The chosen material is copied into a new Material and becomes the only entry in the
        // array, so this instance shows one variation and later changes to its material do not
        // reach other instances.
        Material[] materials = new Material[1];

        materials[0] = new Material(oldMaterial);

        srender.sharedMaterial = materials[0];
        srender.sharedMaterials = materials;
        srender.sharedMaterial = materials[0];

        return mercenaryObj;
    }

    /// <summary>
    /// Builds a battle mercenary from its data ID. A root GameObject is named after the English
    /// name; the cloned model becomes its child and carries CBattleChr. The root goes under a
    /// formation anchor and serID_ is recorded in the team grid and MemCharData. Stats come from
    /// CSoldierDataManager, scaled by hell-dungeon multipliers and raised by flat bonuses. hp_ of 0
    /// means start at full health. Returns null only when the data ID or the prefab is missing.
    /// </summary>
    public CBattleChr Create(uint dataID_, long serID_, int formation_, bool ally_, int lv_, int enchant_ = 0, uint money_ = 0, uint honor_ = 0, float exp_ = 0, int nowWave = 0, bool eventPiece_ = false, float hp_ = 0)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(dataID_);

        if (null == mBase)
        {
            CLog.LogError("Not Found MercenaryBase ID = " + dataID_);

            return null;
        }

        // The empty root is what gets parented and scaled in the formation, while the model stays
        // at identity inside it.
        GameObject MemChr = new GameObject(mBase.MemEName); //소환된 게임오브젝트 만들기
        GameObject mercenaryObj = Create(mBase.MemEName, mBase.MemVariation); //게임오브젝트 만듦.
        if (null == mercenaryObj)
        {
            // The root was already created, so it is destroyed here to avoid leaving an empty
            // object in the scene when cloning fails.
            UnityEngine.Object.Destroy(MemChr);
            return null;
        }
        mercenaryObj.transform.parent = MemChr.transform; //mercenaryObj를 MemChr의 child로 만들기 
        mercenaryObj.transform.localPosition = Vector3.zero; //좌표찍기
        mercenaryObj.transform.localRotation = Quaternion.identity;// 방향
        mercenaryObj.transform.localScale = Vector3.one; //사이즈

        // Captured before parenting, while the root has no parent, and reapplied after each
        // reparent so the root takes on the anchor's scale rather than keeping its world scale.
        Vector3 orgScale = MemChr.transform.localScale;
        CBattleChr MemChrClass = mercenaryObj.AddComponent<CBattleChr>();

        // The failure is only logged; execution continues and later member access would use the
        // null reference.
        if (null == MemChrClass)
        {
            CLog.LogError("CBattleChr null, createObj = " + mercenaryObj);
        }

        // Shadows are made only on devices with more memory than MIN_MEMORY, and then only in Raid
        // or Warfare or when the graphic setting is not 1.
        if (Common.Define.MIN_MEMORY < SystemInfo.systemMemorySize)
        {
            if (eBattleType.Raid == CBattleManager.Get.MemBattleType || eBattleType.Warfare == CBattleManager.Get.MemBattleType || CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(eGameSettingType.eGraohic) != 1) //그래픽 옵션에따라 플랫폼에 따라 그림자를 만들지 말지
            {
                GameObject MemChrShadowObj = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject; //그림자
                MemChrShadowObj.transform.rotation = Quaternion.identity;
                MemChrShadowObj.transform.parent = MemChrClass.MemDummylst["Dummy_R"].transform;
                MemChrShadowObj.transform.localPosition = Vector3.zero;
                // CShadowPos is handed the Dummy_SHADOW point, while the blob itself hangs under
                // Dummy_R.
                MemChrShadowObj.GetComponent<CShadowPos>().MemDummy = MemChrClass.MemDummylst["Dummy_SHADOW"];

                if (eBattleType.Warfare == CBattleManager.Get.MemBattleType || eBattleType.Raid == CBattleManager.Get.MemBattleType)
                {
                    // In Warfare and Raid, data IDs above 1000000 get a much larger shadow (1.2)
                    // than ordinary units (0.14); other battle types use a flatter 0.1, 0.1, 0.14
                    // blob.
                    if (1000000 < dataID_)
                    {
                        MemChrShadowObj.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    }
                    else
                    {
                        MemChrShadowObj.transform.localScale = new Vector3(0.14f, 0.14f, 0.14f);
                    }
                }
                else
                {
                    MemChrShadowObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.14f);
                }
            }
            
        }

        MemChrClass.MemCreateWave = nowWave; //웨이브
        MemChrClass.MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Mercenary;  //배틀인포 용병타입

        // All four cooldown slots, indexes 0 to 3, get fresh CoolDown objects with current and
        // maximum times of zero, so every skill starts ready.
        MemChrClass.MemCoolDownTime[0] = new CoolDown(); //용병의 기술 쿨타임
        MemChrClass.MemCoolDownTime[0].MemSkill = 0.0f;
        MemChrClass.MemCoolDownTime[0].MemMaxSkill = 0.0f;
        MemChrClass.MemCoolDownTime[1] = new CoolDown();
        MemChrClass.MemCoolDownTime[1].MemSkill = 0.0f;
        MemChrClass.MemCoolDownTime[1].MemMaxSkill = 0.0f;
        MemChrClass.MemCoolDownTime[2] = new CoolDown();
        MemChrClass.MemCoolDownTime[2].MemSkill = 0.0f;
        MemChrClass.MemCoolDownTime[2].MemMaxSkill = 0.0f;
        MemChrClass.MemCoolDownTime[3] = new CoolDown();
        MemChrClass.MemCoolDownTime[3].MemSkill = 0.0f;
        MemChrClass.MemCoolDownTime[3].MemMaxSkill = 0.0f;

        // Splits the linear slot into a row and a column of the grid: with MemFormationMax 5 and
        // formation_ 7, the row is 1 and the column 2. The pair indexes both the anchor arrays and
        // MemFormationID.
        int formationSize_ = formation_ / CBattleManager.Get.MemFormationMax; //formation_를 MemFormationMax로 나눠 몇번째 줄인지 구함
        int formationPos_ = formation_ % CBattleManager.Get.MemFormationMax; //MemFormationMax로 나눈 나머지

        if (true == ally_)  //객체 생성시  아군이면 boolean true, 전투종류에따라 아군위치 구분
        {
            switch (CBattleManager.Get.MemBattleType)
            {
                case Common.eBattleType.Normal:
                case Common.eBattleType.Arena:
                case Common.eBattleType.Week:
                case Common.eBattleType.DestinyTower:
                case Common.eBattleType.GuildBattle:
                    // Setting parent keeps world placement, so localScale is reset to orgScale and
                    // the world position is then copied from the matching MemAllyPos2 anchor.
                    MemChr.transform.parent = CBattleFormation.Get.MemAllyPos[formationSize_, formationPos_].transform; //Chr's Parent is formation's Dummy.Dummy_Ally
                    MemChr.transform.localScale = orgScale;
                    MemChr.transform.position = CBattleFormation.Get.MemAllyPos2[formationSize_, formationPos_].transform.position;
                    break;

                case Common.eBattleType.Warfare:
                    // Warfare allies use formation_ directly as the anchor index in the first
                    // anchor set instead of the row and column pair.
                    MemChr.transform.parent = CWarfareFormation.Get.MemAllyPos[0, formation_].transform;
                    MemChr.transform.localScale = orgScale;
                    MemChr.transform.position = CWarfareFormation.Get.MemAllyPos2[formation_].transform.position;
                    break;

                case Common.eBattleType.Raid:
                    MemChr.transform.parent = CRaidFormation.Get.MemAllyPos[formation_].transform;
                    MemChr.transform.localScale = orgScale;
                    // Vector2.zero converts implicitly to a zero Vector3, so the root sits exactly
                    // on the Raid anchor.
                    MemChr.transform.localPosition = Vector2.zero;
                    break;
            }

            // Ally IDs go into the Ally grid at the row and column computed above, whatever the
            // battle type.
            MemFormationID[(int)Common.eTeamType.Ally][formationSize_, formationPos_] = serID_; //전투인스턴스ID에 아군serverID를 저장

            MemChrClass.MemBattleInfo.AllyType = Common.eTeamType.Ally;

            MemChr.layer = LayerMask.NameToLayer("Player");

            // Layer assignment reaches the root, its children and their children only; objects
            // three or more levels below the root keep their prefab layer.
            for (int i = 0; i < MemChr.transform.childCount; ++i)
            {
                Transform child = MemChr.transform.GetChild(i);
                for (int j = 0; j < child.childCount; ++j)
                {
                    Transform child1 = child.GetChild(j);
                    child1.gameObject.layer = LayerMask.NameToLayer("Player");
                }
                child.gameObject.layer = LayerMask.NameToLayer("Player");
            }
        }
        else          //적군이라면
        {
            // Stays 1 unless the dungeon scan below finds a matching boss entry, so non-boss
            // enemies keep the original scale.
            float scale_Weight = 1.0f;

            switch (CBattleManager.Get.MemBattleType)
            {
                case Common.eBattleType.Arena:
                case Common.eBattleType.Week:
                    MemChr.transform.parent = CBattleFormation.Get.MemEnemyPos[formationSize_, formationPos_].transform;
                    MemChr.transform.position = CBattleFormation.Get.MemEnemyPos2[formationSize_, formationPos_].transform.position;
                    break;

                case Common.eBattleType.Normal:
                case Common.eBattleType.DestinyTower:
                case Common.eBattleType.GuildBattle:
                    MemChr.transform.parent = CBattleFormation.Get.MemEnemyPos[formationSize_, formationPos_].transform;
                    List<ServerDungeonData> dungeonData = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);

                    // The scan stops at the first entry flagged as boss or hell; BossSize applies
                    // only if that first flagged entry's monster code equals dataID_, and later
                    // flagged entries are never checked.
                    foreach (ServerDungeonData dungeon in dungeonData)
                    {
                        if (1 == dungeon.MemBoss || 1 == dungeon.MemHell)
                        {
                            if (dataID_ == dungeon.MemMonsterCode)
                            {
                                scale_Weight = dungeon.BossSize;
                            }
                            break;
                        }
                    }

                    MemChr.transform.position = CBattleFormation.Get.MemEnemyPos2[formationSize_, formationPos_].transform.position;
                    break;

                case Common.eBattleType.Warfare:
                    // When the next wave is 2 the enemy is placed on the first MemEnemyWay anchor
                    // for its slot; otherwise it uses the regular MemEnemyPos anchor.
                    if (CBattleManager.Get.MemNextWave == 2)
                    {
                        MemChr.transform.parent = CWarfareFormation.Get.MemEnemyWay[0, formation_].transform;
                    }
                    else
                    {
                        MemChr.transform.parent = CWarfareFormation.Get.MemEnemyPos[formation_].transform;
                    }
                    MemChr.transform.localPosition = Vector3.zero;
                    break;

                case Common.eBattleType.Raid:
                    MemChr.transform.parent = CRaidFormation.Get.MemEnemyPos.transform;
                    MemChr.transform.localPosition = Vector3.zero;
                    break;

                default:
                    break;
            }

            // Applied for every enemy branch, so Arena, Week, Warfare and Raid enemies get
            // orgScale times 1 and only Normal, DestinyTower and GuildBattle bosses are resized.
            MemChr.transform.localScale = orgScale * scale_Weight;

            MemFormationID[(int)Common.eTeamType.Enemy][formationSize_, formationPos_] = serID_;

            MemChrClass.MemBattleInfo.AllyType = Common.eTeamType.Enemy;

            MemChr.layer = LayerMask.NameToLayer("Enemy");

            for (int i = 0; i < MemChr.transform.childCount; ++i)
            {
                Transform child = MemChr.transform.GetChild(i);
                for (int j = 0; j < child.childCount; ++j)
                {
                    Transform child1 = child.GetChild(j);
                    child1.gameObject.layer = LayerMask.NameToLayer("Enemy");
                }
                child.gameObject.layer = LayerMask.NameToLayer("Enemy");
            }
        }

        MemChrClass.MemPkID = serID_;
        MemChr.transform.localRotation = Quaternion.identity;
        MemChrClass.MemChrStatus.MemMaxDamage = 0.0f;        
        MemChrClass.MemChrStatus.MemMaxDamCnt = 0;

        // The entry is stored before the stats are filled; CharStat below refers to the same
        // status object reached through this entry.
        MemCharData[serID_] = MemChrClass;

        BattleChrStatus CharStat = MemCharData[serID_].MemChrStatus;
        CharStat.MemLV = lv_;
        CharStat.MemExp = exp_;
        CharStat.MemDataID = dataID_;

        Get.MemCharData[serID_].MemBattleInfo.FormationPos = formation_; //BattleInstanceID에 대입

        MercenaryBonusStatus MemMercenaryBonus = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus((uint)mBase.MemRank, mBase.MemType);
        if (MemMercenaryBonus == null)
        {
            CLog.LogError("MemRank = " + mBase.MemRank + ", MemType = " + mBase.MemType);
        }

        // Obscured types keep these bonuses hidden in memory. Allies get flat bonuses added after
        // the hell multipliers only in the intro battle or under the invincibility cheat. The
        // intro battle gives +100000 HP to both sides, and the ally attack and defence bonuses
        // remain.
        ObscuredInt AddHp = 0;
        ObscuredFloat AddAttack = 0;
        ObscuredFloat AddDefence = 0;

        // Both conditions apply only to allies; the separate intro-battle check below then sets
        // AddHp for either side.
        if (true == ally_ && (CBattleManager.Get.MemIntroBattle || CSingleton<CCheatManager>.GetInst.MemInvincible))
        {
            AddHp = 100000;
            AddAttack = 10000;
            AddDefence = 1000;
        }

        if (CBattleManager.Get.MemIntroBattle)
        {
            AddHp = 100000;
        }

        // isEnemy is passed to the stat getters; it is true only for non-allies outside Arena and
        // Warfare, where both sides are computed as non-enemies.
        bool isEnemy = true;

        if (true == ally_)
        {
            isEnemy = false;
        }

        switch(CBattleManager.Get.MemBattleType)
        {
            case eBattleType.Arena:
            case eBattleType.Warfare:
                isEnemy = false;
                break;

            default:
                break;
        }

		ObscuredFloat hellDungeonAtk = 1.0f;
        ObscuredFloat hellDungeonHp = 1.0f;
        ObscuredFloat hellDungeonDef = 1.0f;

        // Hell scaling applies only to enemies in Normal battles whose selected dungeon's first
        // data entry has MemHell 1.
        if (true == isEnemy &&
            eBattleType.Normal == CBattleManager.Get.MemBattleType &&
            1 == CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon][0].MemHell)
        {
            // The percentage comes from a string table entry and falls back to 50 when that text
            // is not an integer.
            int nValue = 50;

            if (false == int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2588), out nValue))
            {
                nValue = 50;
            }

			// Each multiplier is 1 plus percent/100 times HellDungeonInitCount: with 50 and a
			// count of 2 the attack factor is 1 + 0.5 * 2 = 2.0. Attack always scales; HP and
			// defence scale only when their content flags are open.
			hellDungeonAtk = 1.0f + (nValue / 100.0f * CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount);

            if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_HELL_HP))
            {
                int nValue2 = 50;

                if (false == int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2589), out nValue2))
                {
                    nValue2 = 50;
                }

                hellDungeonHp = 1.0f + (nValue2 / 100.0f * CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount);
            }

            if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.IOS_HELL_DEF))
            {
                int nValue3 = 50;

                if (false == int.TryParse(CSingleton<CStringManager>.GetInst.GetString(2590), out nValue3))
                {
                    nValue3 = 50;
                }

                hellDungeonDef = 1.0f + (nValue3 / 100.0f * CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitCount);
            }
		}

        CharStat.MemDropType = 0;
        // Multipliers are applied first and the flat bonus after, so the intro HP bonus of 100000
        // is never multiplied.
        CharStat.MemMaxHp = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(mBase, lv_, enchant_, isEnemy) * hellDungeonHp) + AddHp;

        // Arena raises max HP by 10 percent for both sides, after the flat bonus.
        if (Common.eBattleType.Arena == CBattleManager.Get.MemBattleType)
        {
            if (ally_)
            {
                CharStat.MemMaxHp = CharStat.MemMaxHp * 1.1f;
            }
            else
            {
                CharStat.MemMaxHp = CharStat.MemMaxHp * 1.1f;
            }
        }

        if (Common.eBattleType.Warfare == CBattleManager.Get.MemBattleType)
        {
            if (ally_)
            {
                CharStat.MemMaxHp = CharStat.MemMaxHp;
            }
            else
            {
                CharStat.MemMaxHp = CharStat.MemMaxHp;
            }
        }

        // A nonzero hp_ sets current and old HP to that value without clamping it to the new
        // maximum.
        if (hp_ == 0)
        {
            CharStat.MemHp = CharStat.MemMaxHp;
            CharStat.MemOldHp = CharStat.MemMaxHp;
        }
        else
        {
            CharStat.MemHp = hp_;
            CharStat.MemOldHp = hp_;
        }

        CharStat.MemAtk = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(mBase, lv_, enchant_, isEnemy) * hellDungeonAtk) + AddAttack;
        CharStat.MemDef = (CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(mBase, lv_, enchant_, isEnemy) * hellDungeonDef) + AddDefence;
        CharStat.MemMoney = money_;
        CharStat.MemHonor = honor_;


        CharStat.MemEventPiece = eventPiece_;

        // The HP widget is anchored on the character's Dummy_ID point and coloured by its team.
        CBattleUIManager.GetInstance.CreateHP(serID_, MemChrClass.MemDummylst["Dummy_ID"].transform, MemChrClass.MemBattleInfo.AllyType);

        return MemChrClass;
    }

    /// <summary>
    /// Builds the Warfare gate as an enemy without a prefab: a Door root holds Dummy_Door, rotated
    /// -90 degrees on X, which carries the Dummy_ID, Dummy_DAMAGE and Dummy_R points that the UI
    /// and shadow code look up by name. It always uses the fixed ID PK_DOOR, takes enemy weapon
    /// slot 0 and enemy grid cell [3, 3], and sits on enemy anchor 9.
    /// </summary>
    public void CreateDoor(int lv_)
    {
        long serID_ = Common.Define.PK_DOOR;      //최대값에서 하나작은값
        GameObject mesh_ID;
        GameObject mesh_DAMAGE;
        GameObject createParent = new GameObject("Dummy_R");
        GameObject MemChr = new GameObject("Door");
        GameObject charRoot = new GameObject("Dummy_Door");
        charRoot.transform.parent = MemChr.transform;
        charRoot.transform.localPosition = Vector3.zero;
        charRoot.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
        charRoot.transform.localScale = new Vector3(1, 1, 1);

        mesh_ID = new GameObject("Dummy_ID");
        mesh_ID.transform.parent = charRoot.transform;
        mesh_ID.transform.localPosition = new Vector3(0, 0, 7);
        mesh_ID.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        mesh_ID.transform.localScale = new Vector3(1, 1, 1);

        mesh_DAMAGE = new GameObject("Dummy_DAMAGE");
        mesh_DAMAGE.transform.parent = charRoot.transform;
        mesh_DAMAGE.transform.localPosition = new Vector3(0, -1, 2);
        mesh_DAMAGE.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        mesh_DAMAGE.transform.localScale = new Vector3(1, 1, 1);

        createParent.transform.parent = charRoot.transform;
        createParent.transform.localPosition = Vector3.zero;
        createParent.transform.localRotation = Quaternion.Euler(0, 0, 0);
        createParent.transform.localScale = new Vector3(1, 1, 1);

        // CBattleChr goes on the root after the child dummies exist, unlike mercenaries, where it
        // goes on the cloned model.
        CBattleChr MemChrClass = MemChr.AddComponent<CBattleChr>();
        
        MemFormationWeapon[1, 0] = serID_;

        MemChrClass.MemBattleInfo.AllyType = Common.eTeamType.Enemy;

        MemChr.transform.parent = CWarfareFormation.Get.MemEnemyPos[9].transform;
        MemChr.transform.localScale = Vector3.one;
        MemChr.layer = LayerMask.NameToLayer("Enemy");

        // Only direct children get the Enemy layer here, which covers Dummy_Door but not the
        // dummies beneath it.
        for (int i = 0; i < MemChr.transform.childCount; ++i)
        {
            Transform child = MemChr.transform.GetChild(i);
            child.gameObject.layer = LayerMask.NameToLayer("Enemy");
        }

        MemFormationID[(int)Common.eTeamType.Enemy][3, 3] = serID_;

        MemChrClass.MemPkID = serID_;
        MemChr.transform.localPosition = Vector3.zero;
        MemChr.transform.localRotation = Quaternion.identity;

        MemCharData[serID_] = MemChrClass;
        //여기 까지 뼈대 완성

        BattleChrStatus CharStat = MemCharData[serID_].MemChrStatus;

        MemCharData[serID_].MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Wall;

        CharStat.MemLV = lv_;
        CharStat.MemDataID = 0;

        Get.MemCharData[serID_].MemBattleInfo.FormationPos = 0;//배틀인스턴스에 대입


        // Gate HP and defence come from the siege table for lv_; attack is zero, so the gate does
        // not deal damage through MemAtk.
        CSiegeInfoData siegeInfo = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo(lv_);

        int AddHp = 0;
        if (CBattleManager.Get.MemIntroBattle)
        {
            AddHp = 100000;
        }

        // The enemy weapon HP total is increased by the table HP alone, so the intro bonus added
        // to MemMaxHp is not counted in it.
        CSingleton<CGUIWarfareControl>.GetInst.MemEnmWPSumMaxHP += siegeInfo.GateHp;

        CharStat.MemMaxHp = siegeInfo.GateHp + AddHp;
        CharStat.MemHp = CharStat.MemMaxHp;
        CharStat.MemOldHp = CharStat.MemMaxHp;
        CharStat.MemAtk = 0.0f;
        CharStat.MemDef = siegeInfo.GateDef;
        CharStat.MemMoney = 0;

        CBattleUIManager.GetInstance.CreateCastleHp(serID_, MemChrClass.MemDummylst["Dummy_ID"].transform, new Vector3(0.0f, -0.25f, 0.0f));
    }

    /// <summary>
    /// Loads a weapon asset keyed by its numeric data ID as a string rather than by its English
    /// name, using the base's variation; the float result of the load is returned as is.
    /// </summary>
    public float LoadWeaponOBJ(uint dataID_)
    {
        MercenaryBase weapon_ = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(dataID_);

        return MemChrAssetTool.Load(dataID_.ToString(), "Charactor", weapon_.MemVariation, true);
    }

    /// <summary>
    /// A missing key is logged here and again inside Create, which then returns null; variation 0
    /// is used, so a multi-material weapon shows its first material.
    /// </summary>
    public GameObject CreateWeaponOBJ(uint dataID_)
    {
        if (false == MemChrAsset.ContainsKey(dataID_.ToString()))
        {
            Debug.LogError("Not Asset Name = " + dataID_.ToString());
        }

        return Create(dataID_.ToString());
    }

    /// <summary>
    /// Creates an enemy garrison weapon in Warfare. It sits on enemy anchor formation_ + 10, takes
    /// weapon slot formation_ + 1 because slot 0 holds the door, and uses the mercenary base's own
    /// HP, attack and defence without level scaling. The result is registered as a Weapon in
    /// MemCharData but not in MemFormationID.
    /// </summary>
    public void CreateGarrison(uint dataID_, long serID_, int formation_, int lv_)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(dataID_);

        if (null == mBase)
        {
            Debug.LogError("Not Found MercenaryBase ID = " + dataID_);
            return;
        }

        GameObject createRoot = new GameObject(mBase.MemEName);
        // Unlike the mercenary path, a null result is not checked, so a missing asset fails on the
        // next line.
        GameObject mercenaryObj = CreateWeaponOBJ(dataID_);//추가 거치형 무기 리소스 로드
        mercenaryObj.transform.parent = createRoot.transform;
        mercenaryObj.transform.localPosition = Vector3.zero;
        mercenaryObj.transform.localRotation = Quaternion.identity;
        mercenaryObj.transform.localScale = Vector3.one;

        Vector3 orgScale = createRoot.transform.localScale;

        CBattleChr MemChrClass = mercenaryObj.AddComponent<CBattleChr>();

        GameObject MemChrShadowObj = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
        MemChrShadowObj.transform.rotation = Quaternion.identity;
        MemChrShadowObj.transform.parent = MemChrClass.MemDummylst["Dummy_R"].transform;
        MemChrShadowObj.transform.localPosition = Vector3.zero;
        MemChrShadowObj.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);

        MemChrClass.MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Mercenary;

        createRoot.transform.parent = CWarfareFormation.Get.MemEnemyPos[formation_ + 10].transform;

        createRoot.transform.localScale = Vector3.one * 0.7f;

        switch (dataID_)
        {
            case 4031:
                createRoot.transform.localScale = Vector3.one * 0.9f;
                break;

            case 4011:
                createRoot.transform.localScale = Vector3.one * 0.8f;
                break;
        }

        MemFormationWeapon[1, formation_ + 1] = serID_;

        MemChrClass.MemBattleInfo.AllyType = Common.eTeamType.Enemy;

        // Only the root and its direct children are put on the Enemy layer.
        createRoot.layer = LayerMask.NameToLayer("Enemy");
        for (int i = 0; i < createRoot.transform.childCount; ++i)
        {
            Transform child = createRoot.transform.GetChild(i);
            child.gameObject.layer = LayerMask.NameToLayer("Enemy");
        }

        MemChrClass.MemPkID = serID_;
        createRoot.transform.localPosition = Vector3.zero;
        createRoot.transform.localRotation = Quaternion.identity;
        createRoot.transform.localScale = Vector3.one;

        MemCharData[serID_] = MemChrClass;

        MemCharData[serID_].MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Weapon;

        BattleChrStatus CharStat = MemCharData[serID_].MemChrStatus;
        CharStat.MemLV = lv_;
        CharStat.MemDataID = dataID_;

        // FormationPos matches the weapon slot, so it is offset by one the same way.
        Get.MemCharData[serID_].MemBattleInfo.FormationPos = formation_ + 1;//배틀인스턴스에 대입

        int AddHp = 0;
        if (CBattleManager.Get.MemIntroBattle)
        {
            AddHp = 100000;
        }

        // Like the gate, only the base HP enters the enemy weapon total; the intro bonus does not.
        CSingleton<CGUIWarfareControl>.GetInst.MemEnmWPSumMaxHP += mBase.MemHp;

        CharStat.MemMaxHp = mBase.MemHp + AddHp;
        CharStat.MemHp = CharStat.MemMaxHp;
        CharStat.MemOldHp = CharStat.MemMaxHp;
        CharStat.MemAtk = mBase.MemAttack;
        CharStat.MemDef = mBase.MemDefence;
        CharStat.MemMoney = 0;

        CBattleUIManager.GetInstance.CreateWeaponHp(serID_, MemChrClass.MemDummylst["Dummy_ID"].transform, new Vector3(0.0f, -0.25f, 0.0f));
    }

    /// <summary>
    /// Creates an ally siege weapon in Warfare using the base's flat stats, stored in ally weapon
    /// slot formation_ and registered in MemCharData as a Weapon.
    /// </summary>
    public void CreateSiege(uint dataID_, long serID_, int formation_, int lv_)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(dataID_);

        if (null == mBase)
        {
            Debug.LogError("Not Found GetGarrisonUnitState ID = " + dataID_);
            return;
        }

        GameObject createRoot = new GameObject(mBase.MemEName);
        GameObject mercenaryObj = CreateWeaponOBJ(dataID_);//추가 거치형 무기 리소스 로드
        mercenaryObj.transform.parent = createRoot.transform;
        mercenaryObj.transform.localPosition = Vector3.zero;
        mercenaryObj.transform.localRotation = Quaternion.identity;
        mercenaryObj.transform.localScale = Vector3.one;

        CBattleChr MemChrClass = mercenaryObj.AddComponent<CBattleChr>();

        // The root is first zeroed under the MemAllyPos2 anchor and then moved under MemAllyPos;
        // since reparenting keeps world position, it ends up at the MemAllyPos2 point while
        // following the MemAllyPos anchor.
        createRoot.transform.parent = CWarfareFormation.Get.MemAllyPos2[formation_ + 9].transform;

        MemFormationWeapon[0, formation_] = serID_;

        MemChrClass.MemBattleInfo.AllyType = Common.eTeamType.Ally;

        createRoot.layer = LayerMask.NameToLayer("Player");
        for (int i = 0; i < createRoot.transform.childCount; ++i)
        {
            Transform child = createRoot.transform.GetChild(i);
            child.gameObject.layer = LayerMask.NameToLayer("Player");
        }

        MemChrClass.MemPkID = serID_;
        createRoot.transform.localPosition = Vector3.zero;
        createRoot.transform.parent = CWarfareFormation.Get.MemAllyPos[0, formation_ + 9].transform;
        createRoot.transform.localRotation = Quaternion.identity;

        GameObject MemChrShadowObj = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
        MemChrShadowObj.transform.rotation = Quaternion.identity;
        MemChrShadowObj.transform.parent = MemChrClass.MemDummylst["Dummy_R"].transform;
        MemChrShadowObj.transform.localPosition = Vector3.zero;
        MemChrShadowObj.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);

        MemChrClass.MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Mercenary;

        createRoot.transform.localScale = Vector3.one;

        MemCharData[serID_] = MemChrClass;

        MemCharData[serID_].MemBattleInfo.TypeBattleObj = Common.eTypeBattleObj.Weapon;

        BattleChrStatus CharStat = MemCharData[serID_].MemChrStatus;
        CharStat.MemLV = lv_;
        CharStat.MemDataID = dataID_;

        Get.MemCharData[serID_].MemBattleInfo.FormationPos = formation_;//배틀인스턴스에 대입

        // Either the intro battle or the invincibility cheat gives the weapon 100000 extra HP;
        // both set the same value, so they do not stack.
        ObscuredInt AddHp = 0;
        if (CBattleManager.Get.MemIntroBattle)
        {
            AddHp = 100000;
        }

        if (CSingleton<CCheatManager>.GetInst.MemInvincible)
        {
            AddHp = 100000;
        }

        CharStat.MemMaxHp = mBase.MemHp + (int)AddHp;
        CharStat.MemHp = CharStat.MemMaxHp;
        CharStat.MemOldHp = CharStat.MemMaxHp;
        CharStat.MemAtk = mBase.MemAttack;
        CharStat.MemDef = mBase.MemDefence;
        CharStat.MemMoney = 0;

        // Unlike the enemy totals, the ally weapon total adds the full current HP, bonus included.
        CSingleton<CGUIWarfareControl>.GetInst.MemAllyWPSumMaxHP += CharStat.MemHp;

        CBattleUIManager.GetInstance.CreateWeaponHp(serID_, MemChrClass.MemDummylst["Dummy_ID"].transform);
    }

    /// <summary>
    /// Creates a display model for the lobby or town menus: the clone gets a LobbyChr initialised
    /// with its Animator and given a fresh shadow. Any nonzero option puts direct children on
    /// PlayerTown, 0 on PlayerLobby. Each successful call raises the instance count for the English
    /// name.
    /// </summary>
    public GameObject LobbyCharCreate(uint dataID_, int option = 0)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(dataID_);

        if (null == mBase)
        {
            Debug.LogError("Not Found MercenaryBase ID = " + dataID_);
            return null;
        }

        GameObject mercenaryObj = Create(mBase.MemEName, mBase.MemVariation);  //복제하고 머터리얼처리하고
        if (null == mercenaryObj)
        {
            return null;
        }

        LobbyChr lobbyChr = mercenaryObj.AddComponent<LobbyChr>();
        mercenaryObj.GetComponent<LobbyChr>().Init(mercenaryObj.GetComponent<Animator>(), mercenaryObj);

        mercenaryObj.transform.localPosition = Vector3.zero;
        mercenaryObj.transform.localRotation = Quaternion.identity;

        GameObject shadow = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
        lobbyChr.SetShadowObj(shadow);

        if (option != 0)
        {
            for (int i = 0; i < mercenaryObj.transform.GetChildCount(); ++i)
            {
                mercenaryObj.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerTown");
            }
        }
        else
        {
            for (int i = 0; i < mercenaryObj.transform.GetChildCount(); ++i)
            {
                mercenaryObj.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
            }

        }

        // The count is what DeleteUnUsingCharAsset decrements before releasing the cached asset,
        // so every lobby instance created here should be matched by one release call.
        if (MemCharObjCnt.ContainsKey(mBase.MemEName))
        {
            MemCharObjCnt[mBase.MemEName]++;
        }
        else
        {
            MemCharObjCnt.Add(mBase.MemEName, 1);
        }
        
        return mercenaryObj;
    }

    /// <summary>
    /// Creates a town model with the default material variation, scaled to 1.8. The shadow is
    /// attached through the path Dummy_&lt;English name&gt;/Dummy_R inside the prefab. The first
    /// skinned mesh gets a CUIEffectWidget with render queue 3100 so it draws in that queue
    /// position.
    /// </summary>
    public GameObject TownCharCreate(uint DataID_, uint SerID_)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(DataID_);

        if (null == mBase)
        {
            Debug.LogError("Not Found MercenaryBase ID = " + DataID_);
            return null;
        }

        // A missing asset is only logged here; Create repeats the check and returns null, which
        // the code below handles.
        if (false == MemChrAsset.ContainsKey(mBase.MemEName))
        {
            Debug.LogError("Not Asset Name = " + mBase.MemEName);
        }

        GameObject mercenaryObj = Create(mBase.MemEName);
        if (null == mercenaryObj)
        {
            return null;
        }

        mercenaryObj.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);

        GameObject MemChrShadowObj = UnityEngine.Object.Instantiate(Resources.Load("Shadow/Blob1")) as GameObject;
        MemChrShadowObj.transform.rotation = Quaternion.identity;
        MemChrShadowObj.transform.parent = (mercenaryObj.transform.FindChild("Dummy_" + mBase.MemEName + "/Dummy_R")).transform;
        MemChrShadowObj.transform.localPosition = Vector3.zero;
        MemChrShadowObj.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f);

        SkinnedMeshRenderer renderer = mercenaryObj.transform.GetComponentInChildren<SkinnedMeshRenderer>();

        CUIEffectWidget MemUIEffectWidget = renderer.gameObject.AddComponent<CUIEffectWidget>();
        MemUIEffectWidget.MemRenderQueue = 3100;

        return mercenaryObj;
    }

    /// <summary>
    /// Instantiates the cached prefab directly, skipping material handling, shadow and layers. A
    /// known unit whose name is not cached makes the Dictionary indexer throw KeyNotFoundException;
    /// an unknown code returns null.
    /// </summary>
    public GameObject TownUnitCreate(uint UnitCode_, int Index_)
    {
        MercenaryBase mBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(UnitCode_);

        if (null != mBase)
        {
            GameObject unitObj = UnityEngine.Object.Instantiate(MemChrAsset[mBase.MemEName]) as GameObject;
            unitObj.transform.localScale = Vector3.one;
            return unitObj;
        }

        return null;
    }

    public void Update()
    {
    }

    /// <summary>
    /// Drops the asset from the cache and asks the current scene's loader to destroy it: the lobby
    /// loader in the lobby, CLoadAssetBundle in the battle, warfare and arena scenes, and nothing
    /// in the town or any other scene.
    /// </summary>
    public void DeleteCharAsset(string name_)
    {
        MemChrAsset.Remove(name_);

        switch (CSingleton<CFrameManager>.GetInst.GetNowSceneID())
        {
            case Common.eSceneID.Frame_Lobby:
                {
                    CSingleton<CLobbyManager>.GetInst.MemLoadAsset.DestroyAsset(name_);
                }
                break;
            case Common.eSceneID.Frame_Town_0:
                break;
            case Common.eSceneID.Frame_Battle:
            case Common.eSceneID.Frame_Warfare:
            case Common.eSceneID.Frame_Arena:
                {
                    CLoadAssetBundle.GetInstance.DestroyAsset(name_);
                }
                break;
        }
        
    }

    /// <summary>
    /// Releases a mercenary's asset when no soldier in any normal formation shares its name.
    /// Soldiers are compared by their localized name in the current string type, not by English
    /// name. A match sets mer to null so both loops stop and nothing is released. Otherwise the
    /// lobby count drops by one, and at zero the asset leaves the cache and is destroyed through
    /// the scene's loader.
    /// </summary>
    public void DeleteUnUsingCharAsset(MercenaryBase mer)//안쓰는 유닛 지우는것
    {
        for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal.Length; ++i)
        {
            for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i].Length; ++j)
            {
                // Only positive entries are soldier IDs; zero or negative values mark empty slots.
                if (0 < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i][j])
                {
                    CSoldierDataBase solderData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i][j]);

                    if (null == solderData)
                    {
                        continue;
                    }

                    if(mer.MemName[(int)CStringManager.MemStringType] == solderData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType])
                    {
                        mer = null;
                        break;
                    }
                }
            }

            if (mer == null)
                break;
        }

        if (null != mer)
        {
            // A name never counted by LobbyCharCreate is left alone, even if its asset is cached.
            if(MemCharObjCnt.ContainsKey(mer.MemEName))
            {
                MemCharObjCnt[mer.MemEName]--;

                if (0 >= MemCharObjCnt[mer.MemEName])
                {
                    MemChrAsset.Remove(mer.MemEName);
                    
                    switch (CSingleton<CFrameManager>.GetInst.GetNowSceneID())
                    {
                        case Common.eSceneID.Frame_Lobby:
                            {
                                CSingleton<CLobbyManager>.GetInst.MemLoadAsset.DestroyAsset(mer.MemEName);
                            }
                            break;
                        case Common.eSceneID.Frame_Town_0:
                            break;
                        case Common.eSceneID.Frame_Battle:
                        case Common.eSceneID.Frame_Warfare:
                        case Common.eSceneID.Frame_Arena:
                            {
                                CLoadAssetBundle.GetInstance.DestroyAsset(mer.MemEName);
                            }
                            break;
                    }
                }

                // Keeps the count from going below zero, so extra release calls leave it at 0.
                if (0 > MemCharObjCnt[mer.MemEName])
                {
                    MemCharObjCnt[mer.MemEName] = 0;
                }
            }
        }
    }

    /// <summary>
    /// Removes every cached asset whose key is not the English name of a soldier in a normal
    /// formation, destroys it through the lobby loader whatever the current scene is, and then
    /// resets all lobby instance counts.
    /// </summary>
    public void DeleteUnusingCharAsset()
    {
        // Removals are collected and applied after the scan, because removing from a Dictionary
        // while enumerating its Keys throws InvalidOperationException.
        List<string> deleteKeyList = new List<string>();
        string useName = string.Empty;

        foreach (string key in MemChrAsset.Keys)
        {
            for (int i = 0; i < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal.Length; ++i)
            {
                // Reset for each formation row; a match breaks out of the row loop and then the
                // formation loop, so useName stays empty only when no slot matches the key.
                useName = string.Empty;
                for (int j = 0; j < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i].Length; ++j)
                {
                    if (0 < CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i][j])
                    {
                        CSoldierDataBase solderData = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemFormation_Normal[i][j]);

                        if (null == solderData)
                        {
                            continue;
                        }
                        if (key == solderData.MemMercenaryBase.MemEName)
                        {
                            useName = key;
                            break;
                        }
                    }
                }

                if (string.Empty != useName)
                {
                    break;
                }
            }

            if (string.Empty == useName)
            {
                deleteKeyList.Add(key);
            }
        }

        foreach (string delKey in deleteKeyList)
        {
            MemChrAsset.Remove(delKey);
            CSingleton<CLobbyManager>.GetInst.MemLoadAsset.DestroyAsset(delKey);
        }

        // Counts are cleared wholesale, so assets kept here start again from zero instances.
        MemCharObjCnt.Clear();
    }
}
