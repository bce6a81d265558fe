/*
 * Builds a table of dungeon monster placements from the server dungeon lists held by
 * COtherXMLParser, indexed by map ID, then wave, then slot. SetFormation must run after that data
 * and its wave counts are available. The result is read through the shared GetInst instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

/// <summary>
/// 던전 포메이션 정보
/// </summary>
public class FormationData
{
    /// <summary>
    /// 아이디
    /// </summary>
    public uint MonsterID;
    /// <summary>
    /// 레벨
    /// </summary>
    public int Lv;
    /// <summary>
    /// 드랍머니
    /// </summary>
    public uint Money;
    /// <summary>
    /// 차례대로 맵에 있는 순서
    /// </summary>
    public int MapPos;
    /// <summary>
    /// 보스스킬(0 또는 100 보스가 아닌몬스터)
    /// </summary>
    public int Boss;
    /// <summary>
    /// 생성자
    /// </summary>
    public FormationData()
    {
        // MapPos is not set here and keeps its default of 0 until SetFormation assigns it.
        MonsterID = 0;
        Lv = 0;
        Money = 0;
        Boss = 0;
    }
}

/// <summary>
/// 던전 포메이션 정보
/// 맵Id = <웨이브 <순번 몬스터정보>>
/// </summary>
public class CFormationData
{
    /// <summary>
    /// 던전 포메이션 정보
    /// 맵Id = <웨이브 <순번 몬스터정보>>
    /// </summary>
    public Dictionary<uint, FormationData[][]> MemFormation = new Dictionary<uint, FormationData[][]>();
    /// <summary>
    /// 인스턴스
    /// </summary>
    private static CFormationData MyInstance;

    /// <summary>
    /// Created on first access; every caller shares the same MemFormation.
    /// </summary>
    public static CFormationData GetInst 
    {
        get 
        {
            if(MyInstance == null)
            {
                MyInstance = new CFormationData();
            }
            return MyInstance;
        }
    }

    /// <summary>
    /// 포메이션데이터를 세팅하는 함수
    /// </summary>
    public void SetFormation()
    {
        foreach (List<ServerDungeonData> data in CSingleton<COtherXMLParser>.GetInst.MemServerDungeonData.Values)
        {
            // Pos restarts at 0 for each list and rises by one for each entry, across every map in
            // that list; for example, entries 0, 1 and 2 get MapPos 0, 1 and 2.
            int Pos = 0;
            for (int i = 0; i < data.Count; ++i)
            {
                if (!MemFormation.ContainsKey(data[i].MemMapId))
                {
                    // The outer array has one slot per wave, sized by GetDungeonWaveCount. MemWave
                    // is 1-based, so wave 1 goes to index 0, and a wave above the count throws
                    // IndexOutOfRangeException.
                    MemFormation.Add(data[i].MemMapId, new FormationData[CSingleton<COtherXMLParser>.GetInst.GetDungeonWaveCount(data[i].MemMapId)][]);

                    if (null == MemFormation[data[i].MemMapId][data[i].MemWave - 1])
                    {
                        // Each wave holds 12 slots indexed by MemMonsterPosition, which must be 0
                        // to 11; slots with no row stay null.
                        MemFormation[data[i].MemMapId][data[i].MemWave - 1] = new FormationData[12];
                    }

                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition] = new FormationData();
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Lv = data[i].MemMonsterLevel;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Money = (uint)data[i].MemDropMoney;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].MonsterID = (uint)data[i].MemMonsterCode;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Boss = data[i].MemBoss;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].MapPos = Pos++;
                }
                else
                {
                    // Same placement as above, for a map that is already present. A repeated
                    // position replaces the earlier entry, and a second SetFormation call
                    // overwrites entries rather than clearing the table.
                    if (null == MemFormation[data[i].MemMapId][data[i].MemWave - 1])
                    {
                        MemFormation[data[i].MemMapId][data[i].MemWave - 1] = new FormationData[12];
                    }

                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition] = new FormationData();
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Lv = data[i].MemMonsterLevel;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Money = (uint)data[i].MemDropMoney;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].MonsterID = (uint)data[i].MemMonsterCode;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].Boss = data[i].MemBoss;
                    MemFormation[data[i].MemMapId][data[i].MemWave - 1][data[i].MemMonsterPosition].MapPos = Pos++;
                }
            }
        }
    }
}
