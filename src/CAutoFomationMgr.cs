/*
 * Builds automatic formations: from a soldier list it fills a nine-slot grid with soldier server
 * ids, using fixed pattern tables and rotating among three patterns on each call. Picks favour
 * higher rank first and then a per-slot order of soldier types, and skip any soldier whose name is
 * already placed. It also fills the siege attack and defence unit slots held by CTownUnitManager,
 * and prepares a sample friend chosen by weekday. Each formation call builds MemStarList with
 * ListSetting, fills MemFomation in the order MemFomationStep gives (CheckPk reads what is already
 * placed), then advances MemSelectIndex and calls ReleaseList.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Common;

/// <summary>
/// Held as a CSingleton, so the pattern rotation and the tables persist across every caller. The
/// formation methods share MemStarList, MemSoldierList and MemFomation, so one call must finish
/// before another starts.
/// </summary>
public class CAutoFomationMgr : CSingleton<CAutoFomationMgr>
{
    public bool MemSampleFriendUse; //샘플 친구 Use인지 Check
    public CBattleFriendData MemSampleFriend = new CBattleFriendData(); //샘플 친구정보

    /// <summary>
    /// Chooses which of the three patterns the next formation call uses. Each call reads it, then
    /// advances it and wraps after 2, so calls cycle 0, 1, 2, 0. It indexes three-row tables, so it
    /// must stay within 0 to 2.
    /// </summary>
    public int MemSelectIndex=0;
    /// <summary>
    /// Laid out as [pattern][row][slot]. Row r holds r+1 positive entries, so it places r+1
    /// soldiers. A positive entry k makes GetPk try soldier types in the order of MemTypeStep[k-1].
    /// Entries of 0 or below are written into the result unchanged, so a -1 slot comes out as -1
    /// and a 0 slot comes out empty.
    /// </summary>
    private int[][][] MemDungeonFomationSelect = new int[3][][];
    /// <summary>
    /// For each pattern, a permutation of slots 0 to 8 that sets the fill order. Slots earlier in
    /// the order get first pick of the highest-ranked soldiers, because CheckPk refuses any name
    /// that is already in MemFomation.
    /// </summary>
    private int[][] MemFomationStep = new int[3][];
    /// <summary>
    /// Same layout as MemDungeonFomationSelect and the same positive entries, but 0 stands where
    /// the dungeon table has -1.
    /// </summary>
    private int[][][] MemFomationSelect = new int[3][][];
    /// <summary>
    /// Indexed by AttackWeaponLimit minus one, with four entries per row, one per attack slot. An
    /// entry of 0 leaves the slot empty, 1 prefers units whose first target is Defense, and any
    /// other positive value prefers units whose first target is not Defense.
    /// </summary>
    private int[][] MemAtkUnitStep = new int[4][];
    /// <summary>
    /// Same scheme as MemAtkUnitStep, indexed by DefenceWeaponLimit minus one, and used for the
    /// defence unit slots.
    /// </summary>
    private int[][] MemDefUnitStep = new int[4][];

    /// <summary>
    /// The formation being built. Each call replaces it with a new array, so an array returned by
    /// an earlier call is never overwritten by a later one. CheckPk and CheckPk2 read it to reject
    /// duplicate names.
    /// </summary>
    private long[] MemFomation = new long[9];
    /// <summary>
    /// Second formation, built only by DefanceWarfaceFomation. CheckPk2 also checks it, so the two
    /// formations never share a name.
    /// </summary>
    private long[] MemFomation2 = new long[9];
    private long[] MemAtkUnit = new long[8];

    /// <summary>
    /// Row k-1 is the order in which MemType values are tried for a slot whose table value is k.
    /// Each row is a permutation of 0 to 3 that starts with a different type.
    /// </summary>
    private int[][] MemTypeStep = new int[4][];
    /// <summary>
    /// Index i holds the rank i+1 soldiers of MemSoldierList, sorted by MemSort. The lists are
    /// valid only between ListSetting and ReleaseList, and GetPk searches them from index 6
    /// downward.
    /// </summary>
    private List<CSoldierDataBase>[] MemStarList = new List<CSoldierDataBase>[7];
    private CSoldierFomationSort MemSort = new CSoldierFomationSort();
    /// <summary>
    /// Set at the start of each formation call and nulled again by ReleaseList.
    /// </summary>
    public List<CSoldierDataBase> MemSoldierList;         //자동편성에 넣을 용병 리스트

    /// <summary>
    /// Seven leader codes, one per weekday. SetSampleFriend maps Monday to index 0 through Sunday
    /// to index 6.
    /// </summary>
    private uint[] MemSempleFriendCode = { 1063, 1093, 1103, 1123, 1173, 1183, 1193 };

    /// <summary>
    /// Runs Init so that every table and the sample friend exist before the first GetInst user
    /// calls a formation method.
    /// </summary>
    public CAutoFomationMgr() : base()
    {
        Init();
    }
    /// <summary>
    /// Allocates and fills every lookup table. Calling it again rebuilds the tables and the sample
    /// friend but leaves MemSelectIndex and MemSoldierList as they were.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < MemDungeonFomationSelect.Length; i++)
        {
            MemDungeonFomationSelect[i] = new int[5][];
            MemFomationSelect[i] = new int[5][];
            for (int j = 0; j < MemDungeonFomationSelect[i].Length; j++)
            {
                MemDungeonFomationSelect[i][j] = new int[9];
                MemFomationSelect[i][j] = new int[9];
            }
        }

        for (int i = 0; i < MemAtkUnitStep.Length; i++)
        {
            MemAtkUnitStep[i] = new int[8];
        }

        for (int i = 0; i < MemDefUnitStep.Length; i++)
        {
            MemDefUnitStep[i] = new int[4];
        }

        for (int i = 0; i < MemTypeStep.Length; i++)
        {
            MemTypeStep[i] = new int[4];
        }

        // From one row to the next, one more positive slot is added. For example, pattern 0 row 2
        // holds values 2, 3 and 1 in slots 1, 4 and 7, so three soldiers are placed and slot 0
        // stays -1.
        MemDungeonFomationSelect[0][0] = new int[]{-1, 2,0,0,0,0,0,0,0};
        MemDungeonFomationSelect[1][0] = new int[] { -1, 2, 0, 0, 0, 0, 0, 0, 0 };
        MemDungeonFomationSelect[2][0] = new int[] { -1, 2, 0, 0, 0, 0, 0, 0, 0 };

        MemDungeonFomationSelect[0][1] = new int[] { -1, 2, 0, 0, 3, 0, 0, 0, 0 };
        MemDungeonFomationSelect[1][1] = new int[] { -1, 2, 0, 0, 0, 0, 0, 3, 0 };
        MemDungeonFomationSelect[2][1] = new int[] { -1, 2, 0, 0, 4, 0, 0, 0, 0};

        MemDungeonFomationSelect[0][2] = new int[] { -1, 2, 0, 0, 3, 0, 0, 1, 0 };
        MemDungeonFomationSelect[1][2] = new int[] { -1, 2, 0, 0, 3, 0, 0, 1, 0 };
        MemDungeonFomationSelect[2][2] = new int[] { -1, 2, 0, 0, 4, 0, 0, 1, 0 };

        MemDungeonFomationSelect[0][3] = new int[] { -1, 2, 0, 0, 3, 0, 1, 1, 0 };
        MemDungeonFomationSelect[1][3] = new int[] { 2, 2, -1, 0, 3, 0,0,1, 0};
        MemDungeonFomationSelect[2][3] = new int[] { -1, 2, 0, 3, 4, 0, 0, 1, 0 };

        MemDungeonFomationSelect[0][4] = new int[] { -1, 2, 0, 0, 3, 0, 1, 1, 1 };
        MemDungeonFomationSelect[1][4] = new int[] { 2, 2, 2, -1, 3, 0, 0, 1, 0 };
        MemDungeonFomationSelect[2][4] = new int[] { -1, 2, 0, 3, 4, 4, 0, 1, 0 };
        //----------------------------------------------------------------------------
        MemFomationSelect[0][0] = new int[]{0,2,0,0,0,0,0,0,0};
        MemFomationSelect[1][0] = new int[] { 0, 2, 0, 0, 0, 0, 0, 0, 0 };
        MemFomationSelect[2][0] = new int[] { 0, 2, 0, 0, 0, 0, 0, 0, 0 };

        MemFomationSelect[0][1] = new int[] { 0, 2, 0, 0, 3, 0, 0, 0, 0 };
        MemFomationSelect[1][1] = new int[] { 0, 2, 0, 0, 0, 0, 0, 3, 0 };
        MemFomationSelect[2][1] = new int[] { 0, 2, 0, 0, 4, 0, 0, 0, 0 };

        MemFomationSelect[0][2] = new int[] { 0, 2, 0, 0, 3, 0, 0, 1, 0 };
        MemFomationSelect[1][2] = new int[] { 0, 2, 0, 0, 3, 0, 0, 1, 0 };
        MemFomationSelect[2][2] = new int[] { 0, 2, 0, 0, 4, 0, 0, 1, 0 };

        MemFomationSelect[0][3] = new int[] { 0, 2, 0, 0, 3, 0, 1, 1, 0 };
        MemFomationSelect[1][3] = new int[] { 2, 2, 0,0,3, 0,0,1, 0 };
        MemFomationSelect[2][3] = new int[] { 0, 2, 0, 3, 4, 0, 0, 1, 0 };

        MemFomationSelect[0][4] = new int[] { 0, 2, 0, 0, 3, 0, 1, 1, 1 };
        MemFomationSelect[1][4] = new int[] { 2, 2, 2, 0, 3, 0, 0, 1, 0 };
        MemFomationSelect[2][4] = new int[] { 0, 2, 0, 3, 4, 4, 0, 1, 0 };

        //자동편성
        MemFomationStep[0] = new int[] { 1,4,7,6,8,0,2,3,5 };
        // Each step row visits all nine slots exactly once, so every slot of MemFomation is
        // written on each call, either with a table value or with a picked id.
        MemFomationStep[1] = new int[] { 1, 7, 4, 0, 2,3, 5,6,8 };
        MemFomationStep[2] = new int[] { 1, 4, 7, 3, 5, 0, 2, 6,8 };

        //공격유닛 편성
        MemAtkUnitStep[0] = new int[] { 1,0,0,0};
        // The row for limit L has L nonzero entries. For example, limit 2 uses {1,2,0,0}: slot 0
        // prefers a Defense-target unit, slot 1 prefers a non-Defense unit, and slots 2 and 3 stay
        // 0.
        MemAtkUnitStep[1] = new int[] { 1, 2, 0, 0};
        MemAtkUnitStep[2] = new int[] { 1, 2, 1, 0};
        MemAtkUnitStep[3] = new int[] { 1, 2, 1,2 };

        //방어유닛 편성
        MemDefUnitStep[0] = new int[] { 1, 0, 0,0 };
        // Same shape as the attack rows. A DefenceWeaponLimit of 1 to 4 selects one of these rows.
        MemDefUnitStep[1] = new int[] { 1, 2, 0, 0 };
        MemDefUnitStep[2] = new int[] { 1, 2, 1, 0 };
        MemDefUnitStep[3] = new int[] { 1, 2, 1, 2 };

        //0 근 1 원 2마 3치유

        MemTypeStep[0] = new int[] { 0, 3, 2, 1 };
        // For example, a slot value of 3 uses row 2, which tries type 2 first, then 3, 1 and 0.
        MemTypeStep[1] = new int[] { 1, 3, 2, 0 };
        MemTypeStep[2] = new int[] { 2, 3, 1, 0 };
        MemTypeStep[3] = new int[] { 3, 0, 2, 1 };

        // The weekday is read here, at Init time, so the sample leader reflects the day the
        // singleton was built until Init runs again.
        SetSampleFriend();//샘플 친구 셋팅
    }

    /// <summary>
    /// Splits MemSoldierList into seven rank lists. When MemSoldierList is null nothing is rebuilt,
    /// so callers must set a non-null list before GetPk runs.
    /// </summary>
    private void ListSetting()
    {
        if (MemSoldierList != null)
        {
            for (int i = 0; i < MemStarList.Length; i++)
            {
                // List index i holds rank i+1. Sorting with MemSort fixes which same-rank soldier
                // GetPk meets first, and that matters because GetPk takes the first match.
                MemStarList[i] = CSoldierDataManager.GetInst.GetRankSoldierList(i + 1, MemSoldierList);
                MemStarList[i].Sort(MemSort);
            }
        }
    }

    /// <summary>
    /// Runs at the end of every formation method. It needs all seven lists to be non-null, which
    /// holds only if ListSetting ran with a non-null list.
    /// </summary>
    private void ReleaseList()
    {
        for (int i = 0; i < MemStarList.Length; i++)
        {
            MemStarList[i].Clear();
            MemStarList[i]=null;
        }
        MemSoldierList = null;
    }

    public long[] DungeonFomationSetting(List<CSoldierDataBase> list_)
    {
        // The caller's list is used only for this call; ReleaseList drops the reference before
        // returning.
        MemSoldierList = list_;
        ListSetting();
        // A fresh array is needed because CheckPk compares against MemFomation. Ids left over from
        // the previous call would otherwise block those soldiers from being picked again.
        MemFomation = new long[9];

        // The row comes from the manager's full soldier count, not from list_. A count of 3 gives
        // row 2 and three soldiers, and a count of 9 is capped to row 4 and five soldiers. The
        // count must be at least one for the row lookup to succeed.
        int index = CSoldierDataManager.GetInst.MemSoldierData.Count-1;

        if (index > 4)
        {
            index = 4;
        }

        // The pattern row is taken before MemSelectIndex advances, so this call and its GetPk
        // lookups use the same pattern.
        int[] temp = MemDungeonFomationSelect[MemSelectIndex][index];

        // Walks the slots in step order. With pattern 0 and row 2, slot 1 (value 2) is filled
        // first, then slot 4 (value 3), then slot 7 (value 1), and the zero and -1 slots are
        // copied as they are.
        for (int i = 0; i < MemFomation.Length; i++)
        {
            if (temp[MemFomationStep[MemSelectIndex][i]] <= 0)
            {
                MemFomation[MemFomationStep[MemSelectIndex][i]] = temp[MemFomationStep[MemSelectIndex][i]];
            }
            else
            {
                // GetPk returns 0 when no soldier passes CheckPk, which leaves the slot empty.
                MemFomation[MemFomationStep[MemSelectIndex][i]] = GetPk(temp[MemFomationStep[MemSelectIndex][i]]);
            }
        }

        // The advance comes after the loop because GetPk switches on MemSelectIndex while the
        // formation is being filled.
        MemSelectIndex++;

        if (MemSelectIndex > MemFomationStep.Length - 1)
        {
            MemSelectIndex = 0;
        }

        // The star lists are released before returning. The returned array is not reused by later
        // calls.
        ReleaseList();

        return MemFomation;
    }
    /// <summary>
    /// Follows the same flow as DungeonFomationSetting but reads MemFomationSelect, so the unfilled
    /// slots come out 0 instead of -1.
    /// </summary>
    public long[] FomationSetting(List<CSoldierDataBase> list_)
    {
        MemSoldierList = list_;
        ListSetting();
        MemFomation = new long[9];

        // Same row rule as the dungeon version: the soldier count minus one, capped at 4.
        int index = CSoldierDataManager.GetInst.MemSoldierData.Count - 1;

        if (index > 4)
        {
            index = 4;
        }

        int[] temp = MemFomationSelect[MemSelectIndex][index];

        for (int i = 0; i < MemFomation.Length; i++)
        {
            if (temp[MemFomationStep[MemSelectIndex][i]] <= 0)
            {
                MemFomation[MemFomationStep[MemSelectIndex][i]] = temp[MemFomationStep[MemSelectIndex][i]];
            }
            else
            {
                MemFomation[MemFomationStep[MemSelectIndex][i]] = GetPk(temp[MemFomationStep[MemSelectIndex][i]]);
            }
        }

        MemSelectIndex++;

        if (MemSelectIndex > MemFomationStep.Length - 1)
        {
            MemSelectIndex = 0;
        }

		ReleaseList();

        return MemFomation;
    }
    /// <summary>
    /// Builds two formations from one soldier list with a shared pattern and stores them in the
    /// manager's MemFormation_Normal at 4 and 5, returning nothing. The second formation holds no
    /// name used in the first.
    /// </summary>
    public void DefanceWarfaceFomation(List<CSoldierDataBase> list_) //공방적 방어딱 전용 편성
    {
        MemSoldierList = list_;
        ListSetting();
        MemFomation = new long[9];
        // Both arrays are reset because CheckPk2 checks both of them.
        MemFomation2 = new long[9];

        int index = CSoldierDataManager.GetInst.MemSoldierData.Count - 1;

        if (index > 4)
        {
            index = 4;
        }

        // Gives the second formation whatever the first could not hold. A count of 8 gives rows 4
        // and 3 (five and four soldiers), and a count of 3 gives rows 2 and 0 (three and one). The
        // second row is also capped at 4.
        int index2 = CSoldierDataManager.GetInst.MemSoldierData.Count - 1 - index;

        if (index2 > 4)
        {
            index2 = 4;
        }

        // Both rows come from the same pattern, so both formations use the same fill order.
        int[] temp = MemFomationSelect[MemSelectIndex][index];
        int[] temp2 = MemFomationSelect[MemSelectIndex][index2];

        for (int i = 0; i < MemFomation.Length; i++)
        {
            if (temp[MemFomationStep[MemSelectIndex][i]] <= 0)
            {
                MemFomation[MemFomationStep[MemSelectIndex][i]] = temp[MemFomationStep[MemSelectIndex][i]];
            }
            else
            {
                MemFomation[MemFomationStep[MemSelectIndex][i]] = GetPk(temp[MemFomationStep[MemSelectIndex][i]]);
            }
        }

        // The second fill runs only after the first is complete, so CheckPk2 sees every name in
        // MemFomation. Both arrays have nine slots, so the bound is shared.
        for (int i = 0; i < MemFomation.Length; i++)
        {
            if (temp2[MemFomationStep[MemSelectIndex][i]] <= 0)
            {
                MemFomation2[MemFomationStep[MemSelectIndex][i]] = temp2[MemFomationStep[MemSelectIndex][i]];
            }
            else
            {
                // GetPk2 can return 0 when every remaining name is already used in either
                // formation.
                MemFomation2[MemFomationStep[MemSelectIndex][i]] = GetPk2(temp2[MemFomationStep[MemSelectIndex][i]]);
            }
        }

        // Advances the pattern once for the pair, not once for each formation.
        MemSelectIndex++;

        if (MemSelectIndex > MemFomationStep.Length - 1)
        {
            MemSelectIndex = 0;
        }

        // The array references are stored directly. Later calls allocate new arrays, so these
        // stored formations are not changed by a later run.
        CSoldierDataManager.GetInst.MemFormation_Normal[4] = MemFomation;
        CSoldierDataManager.GetInst.MemFormation_Normal[5] = MemFomation2;

		ReleaseList();
    }

    /// <summary>
    /// Returns the server id for a slot whose table value is type_, which must be 1 to 4. It
    /// searches ranks from highest to lowest; within a rank it tries each type in the
    /// MemTypeStep[type_-1] order and takes the first soldier that passes CheckPk. If that finds
    /// nothing, it takes the highest-ranked soldier that passes, whatever the type, and it returns
    /// 0 when none passes.
    /// </summary>
    private long GetPk(int type_) //한사람의 용병만 추가했을 때의 처리
    {
        long temp = 0;

        // All three cases run the same search. A MemSelectIndex outside 0 to 2 skips straight to
        // the fallback below.
        switch (MemSelectIndex)
        {
            case 0:
                // Rank outranks type preference. With type_ 2 the order is {1,3,2,0}; if rank 7
                // holds only a type-3 soldier, that soldier is chosen over a type-1 soldier of
                // rank 6.
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                // Soldiers are scanned in MemSort order, so the first one that is
                                // unused and of the wanted type wins.
                                if (CheckPk(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            // A server id of 0 doubles as "not found", and these checks carry the
                            // inner break out through each loop.
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
            case 1:
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                if (CheckPk(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
            case 2:
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                if (CheckPk(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
        }

        // Runs when no soldier matched any type in the order. It drops the type test and keeps
        // only rank order and the duplicate-name test.
        if (temp == 0)
        {
            for (int i = MemStarList.Length - 1; i > -1; i--)
            {
                if (MemStarList[i].Count > 0)
                {
                    foreach (CSoldierDataBase solider in MemStarList[i])
                    {
                        if (CheckPk(solider.MemServerId))
                        {
                            temp = solider.MemServerId;
                            break;
                        }
                    }
                    if (temp != 0)
                    {
                        break;
                    }
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Works like GetPk but tests candidates with CheckPk2, so soldiers named in either formation
    /// are excluded. It is used only while filling MemFomation2.
    /// </summary>
    private long GetPk2(int type_) //한사람의 용병만 추가했을 때의 처리
    {
        long temp = 0;

        switch (MemSelectIndex)
        {
            case 0:
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                if (CheckPk2(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
            case 1:
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                if (CheckPk2(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
            case 2:
                for (int i = MemStarList.Length - 1; i > -1; i--)
                {
                    if (MemStarList[i].Count > 0)
                    {
                        for (int j = 0; j < MemTypeStep[type_ - 1].Length; j++)
                        {
                            foreach (CSoldierDataBase solider in MemStarList[i])
                            {
                                if (CheckPk2(solider.MemServerId) && (int)solider.MemMercenaryBase.MemType == MemTypeStep[type_ - 1][j])
                                {
                                    temp = solider.MemServerId;
                                    break;
                                }
                            }
                            if (temp != 0)
                            {
                                break;
                            }
                        }
                        if (temp != 0)
                        {
                            break;
                        }
                    }
                }
                break;
        }

        if (temp == 0)
        {
            for (int i = MemStarList.Length - 1; i > -1; i--)
            {
                if (MemStarList[i].Count > 0)
                {
                    foreach (CSoldierDataBase solider in MemStarList[i])
                    {
                        if (CheckPk2(solider.MemServerId))
                        {
                            temp = solider.MemServerId;
                            break;
                        }
                    }
                    if (temp != 0)
                    {
                        break;
                    }
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Returns true only when pk_ resolves to a soldier whose name, in the current string language,
    /// matches no soldier already in MemFomation. An unknown pk returns false. The soldier itself,
    /// once placed, also fails this check.
    /// </summary>
    private bool CheckPk(long pk_) //중복검사
    {
        CSoldierDataBase temp = CSoldierDataManager.GetInst.FindSoldierPKData(pk_);

        if (temp != null)
        {
            for (int i = 0; i < MemFomation.Length; i++)
            {
                // Entries that do not resolve to a soldier, such as empty slots, are skipped by
                // the null test below.
                CSoldierDataBase others = CSoldierDataManager.GetInst.FindSoldierPKData(MemFomation[i]);

                // The test compares names rather than ids, so two copies of the same mercenary
                // with different server ids cannot both be placed.
                if (others != null && temp.MemMercenaryBase.MemName[(int) CStringManager.MemStringType] ==
                    others.MemMercenaryBase.MemName[(int) CStringManager.MemStringType])
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs the same name test as CheckPk against MemFomation and then against MemFomation2. A
    /// soldier passes only if its name appears in neither.
    /// </summary>
    private bool CheckPk2(long pk_) //중복검사
    {
        CSoldierDataBase temp = CSoldierDataManager.GetInst.FindSoldierPKData(pk_);

        if (temp != null)
        {
            for (int i = 0; i < MemFomation.Length; i++)
            {
                CSoldierDataBase others = CSoldierDataManager.GetInst.FindSoldierPKData(MemFomation[i]);

                if (others != null && temp.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] == others.MemMercenaryBase.MemName[(int)CStringManager.MemStringType])
                {
                    return false;
                }
            }

            // This second scan is what keeps the second defence formation free of names used in
            // either formation.
            for (int i = 0; i < MemFomation2.Length; i++)
            {
                CSoldierDataBase others = CSoldierDataManager.GetInst.FindSoldierPKData(MemFomation2[i]);

                if (others != null && temp.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] == others.MemMercenaryBase.MemName[(int)CStringManager.MemStringType])
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Fills the attack unit slots of CTownUnitManager. For each slot the step row allows, it scans
    /// MemAttUnitList: the first usable unit becomes the pick, and a later unit replaces it only
    /// when it has the preferred first target and a strictly higher rank. A slot stores the chosen
    /// list index plus one, and 0 means empty.
    /// </summary>
    public void AttackUnitFormationSetting()
    {
        int limit = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().AttackWeaponLimit;

        // AttackWeaponLimit must be 1 to 4, because the row is limit minus one.
        int[] temp = MemAtkUnitStep[limit - 1];

        // The slots are reset before filling, so CheckAtkUnit sees only slots filled earlier in
        // this run and any skipped slot stays 0.
        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot = new int[4];
        for (int i = 0; i < temp.Length; i++)
        {
          
            if (temp[i] <= 0)
            {
                continue;
            }
            else if (temp[i] == 1)
            {
                // The list index of the current pick, or -1 while nothing has been chosen.
                int tempInt = -1;
                
                for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count; j++)
                {
                    // tempData is the current pick's mercenary data, or unit j's data while there
                    // is no pick. tempTarget is always unit j's data, so the two are compared rank
                    // against rank.
                    MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                    MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[j]).UnitID);
                   
                    // The first unit with data becomes the pick, even if its first target is not
                    // Defense.
                    if (tempInt == -1 && tempData != null)
                    {
                        // A unit whose first target is Weapon is accepted only when CheckAtkUnit
                        // returns false, that is, when no filled slot already holds a unit with
                        // more than one target.
                        if (tempData.MemTarget[0] == eWeaponType.Weapon)
                        {
                            if (!CheckAtkUnit())
                            {
                                tempInt = j;
                            }
                        }
                        else
                        {
                            tempInt = j;
                        }

                    }
                    else if(tempTarget!=null && tempData != null)
                    {
                        // Replacement needs a Defense first target and a strictly higher rank, so
                        // ties keep the earlier unit. For example, with A (rank 2, non-Defense), B
                        // (rank 4, Defense) and C (rank 3, Defense), A is picked, then B replaces
                        // it, and C does not; the slot stores 2.
                        if (tempTarget.MemTarget[0] == eWeaponType.Defense && tempTarget.MemRank > tempData.MemRank)
                        {
                            if (tempTarget.MemTarget[0] == eWeaponType.Weapon)
                            {
                                if (!CheckAtkUnit())
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                tempInt = j;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }

                if (tempInt != -1)
                {
                    // One is added so that list index 0 can be stored without being read as an
                    // empty slot.
                    CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = tempInt + 1;
                }
                else
                {
                    // This scan repeats the search without the target-type condition, so a
                    // replacement needs only a higher rank.
                    for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count; j++)
                    {
                        MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                        MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[j]).UnitID);

                        if (tempInt == -1 && tempData != null)
                        {
                            if (tempData.MemTarget[0] == eWeaponType.Weapon)
                            {
                                if (!CheckAtkUnit())
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                tempInt = j;
                            }

                        }
                        else if (tempTarget != null && tempData != null )
                        {
                            if (tempTarget.MemRank > tempData.MemRank)
                            {
                                if (tempTarget.MemTarget[0] == eWeaponType.Weapon)
                                {
                                    if (!CheckAtkUnit())
                                    {
                                        tempInt = j;
                                    }
                                }
                                else
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    // If still nothing was picked, -1 plus one stores 0 and leaves the slot empty.
                    CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = tempInt + 1;
                   
                }

            }
            else
            {
                // Handles step values other than 0 and 1: the same search as above, but it prefers
                // units whose first target is not Defense.
                int tempInt = -1;
                
                for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count; j++)
                {
                    MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                    MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[j]).UnitID);

                    if (tempInt == -1 && tempData != null )
                    {
                        if (tempData.MemTarget[0] == eWeaponType.Weapon)
                        {
                            if (!CheckAtkUnit())
                            {
                                tempInt = j;
                            }
                        }
                        else
                        {
                            tempInt = j;
                        }

                    }
                    else if (tempTarget != null && tempData != null)
                    {
                        // A candidate replaces the current pick only when its first target is not
                        // Defense and its rank is strictly higher than the pick's rank.
                        if (tempTarget.MemTarget[0] != eWeaponType.Defense && tempTarget.MemRank > tempData.MemRank)
                        {
                            if (tempTarget.MemTarget[0] == eWeaponType.Weapon)
                            {
                                if (!CheckAtkUnit())
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                tempInt = j;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                if (tempInt != -1)
                {
                    CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = tempInt + 1;
                }
                else
                {
                    // This scan repeats the search keeping only the strictly-higher-rank rule. The
                    // slot is written even when the result is -1, which stores 0.
                    for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count; j++)
                    {
                        MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                        MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[j]).UnitID);
                     

                        if (tempInt == -1 && tempData != null)
                        {
                            if (tempData.MemTarget[0] == eWeaponType.Weapon)
                            {
                                if (!CheckAtkUnit())
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                tempInt = j;
                            }
                        }
                        else if (tempTarget != null && tempData != null)
                        {
                            if (tempTarget.MemRank > tempData.MemRank)
                            {
                                if (tempTarget.MemTarget[0] == eWeaponType.Weapon)
                                {
                                    if (!CheckAtkUnit())
                                    {
                                        tempInt = j;
                                    }
                                }
                                else
                                {
                                    tempInt = j;
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] = tempInt + 1;
                }
            }
        }
    }

    /// <summary>
    /// Fills the defence unit slots the same way as the attack slots, but over MemDefUnitList and
    /// GetDefUnitSlot, and with no Weapon or CheckAtkUnit condition. For each slot the step row
    /// allows, the first unit with data is picked, then upgraded to higher-ranked units with the
    /// preferred first target.
    /// </summary>
    public void DefenceUnitFormationSetting()
    {
        int limit = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().DefenceWeaponLimit;

        // DefenceWeaponLimit must be 1 to 4, because the row is limit minus one.
        int[] temp = MemDefUnitStep[limit - 1];

        // The defence slots are reset so that rows with fewer entries leave the remaining slots at
        // 0.
        CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot = new int[4];
        for (int i = 0; i < temp.Length; i++)
        {
            if (temp[i] <= 0)
            {
                continue;
            }
            else if (temp[i] == 1)
            {
                int tempInt = -1;
                for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count; j++)
                {
                    MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                    MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[j]).UnitID);

                    // The first unit that has mercenary data is taken without regard to its
                    // target.
                    if (tempInt == -1 && tempData != null)
                    {
                        tempInt = j;
                        
                    }
                    else if (tempTarget != null && tempData != null)
                    {
                        // Replacement needs a Defense first target and a rank strictly above the
                        // current pick.
                        if (tempTarget.MemTarget[0] == eWeaponType.Defense && tempTarget.MemRank > tempData.MemRank)
                        {
                            tempInt = j;
                            
                        }
                        else
                        {
                            continue;
                        }
                    }
                }

                if (tempInt != -1)
                {
                    CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] = tempInt + 1;
                    
                }
                else
                {
                    for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count; j++)
                    {
                        MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                        MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[j]).UnitID);

                        if (tempInt == -1 && tempData != null )
                        {
                            tempInt = j;

                        }
                        else if (tempTarget != null && tempData != null)
                        {
                            
                            // This scan ignores target type, so the highest-ranked unit wins, and
                            // the earliest one wins ties.
                            if (tempTarget.MemRank > tempData.MemRank)
                            {
                                tempInt = j;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] = tempInt + 1;

                }

            }
            else
            {
                // Handles step values other than 0 and 1: the same search, preferring units whose
                // first target is not Defense.
                int tempInt = -1;
                for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count; j++)
                {
                    MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                    MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[j]).UnitID);
                   
                    if (tempInt == -1 && tempData != null  )
                    {
                        tempInt = j;
                    }
                    else if (tempTarget != null && tempData != null)
                    {
                        // Only a non-Defense unit of strictly higher rank can replace the current
                        // pick.
                        if (tempTarget.MemTarget[0] != eWeaponType.Defense && tempTarget.MemRank > tempData.MemRank)
                        {
                            tempInt = j;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                if (tempInt != -1)
                {
                    CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] = tempInt + 1;
                }
                else
                {
                    for (int j = 0; j < CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count; j++)
                    {
                        MercenaryBase tempData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[tempInt == -1 ? j : tempInt]).UnitID);
                        MercenaryBase tempTarget = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[j]).UnitID);
                        
                        if (tempInt == -1 && tempData != null)
                        {
                            tempInt = j;
                        }
                        else if (tempTarget != null && tempData != null)
                        {
                            // This scan repeats the search keeping only the rank rule. The result,
                            // plus one, is stored even when it is -1, which gives an empty slot.
                            if (tempTarget.MemRank > tempData.MemRank)
                            {
                                tempInt = j;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[i] = tempInt + 1;
                }
            }
        }
    }

    /// <summary>
    /// Returns true when any filled attack slot holds a unit whose mercenary data lists more than
    /// one target. AttackUnitFormationSetting uses this to refuse a Weapon-first unit in that case.
    /// Only slots filled earlier in the current run are seen, because the slot array was reset.
    /// </summary>
    private bool CheckAtkUnit()
    {
        for (int i = 0; i < CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot.Length; i++)
        {
            if (CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i] != 0)
            {
                // The stored slot value, which is the list index plus one, is passed as it stands.
                uint unitPk = CSingleton<CTownUnitManager>.GetInst.GetAttUnitData(CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[i]).UnitID;
                if (CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(unitPk).MemTarget.Count > 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Fills MemSampleFriend with a leader chosen by the current weekday and fixed level and user
    /// values, and marks it unused.
    /// </summary>
    private void SetSampleFriend()
    {
        // Monday selects code 0 and so on in order through Sunday, which selects code 6. Every
        // weekday has a case, so a leader code is always set.
        switch (System.DateTime.Today.DayOfWeek)
        {
            case System.DayOfWeek.Monday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[0];
                break;
            case System.DayOfWeek.Tuesday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[1];
                break;
            case System.DayOfWeek.Wednesday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[2];
                break;
            case System.DayOfWeek.Thursday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[3];
                break;
            case System.DayOfWeek.Friday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[4];
                break;
            case System.DayOfWeek.Saturday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[5];
                break;
            case System.DayOfWeek.Sunday:
                MemSampleFriend.Memdata.LeaderCode = MemSempleFriendCode[6];
                break;
        }

        MemSampleFriend.Memdata.LeaderEnchant = 0; //강화 0
        MemSampleFriend.Memdata.LeaderLevel = 30;  //레벨 30

        // Runs after the switch because the nickname needs the leader's name. It joins string
        // 1340, a space, and the leader's name in the current string language.
        MemSampleFriend.Memdata.NicName = CStringManager.GetInst.GetString(1340)+" "+CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSampleFriend.Memdata.LeaderCode).MemName[(int)CStringManager.MemStringType]; //닉네임

        // A user pk of -1 stands apart from any real friend account.
        MemSampleFriend.Memdata.FriendUserPK = -1; //친구 유저 pk
        MemSampleFriend.Memdata.UserLevel = 40;    //유저 레벨

        // Starts unused each time Init runs; MemSampleFriendUse is a separate field and is not
        // touched here.
        MemSampleFriend.MemUse = false;
    }
}
