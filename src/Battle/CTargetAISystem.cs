using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Target picking of a battle unit. A formation is one side's grid of server ids
/// (CCharMngr.MemFormationID[side], [row, column] with row = pos / 3 and column = pos % 3, 0 for an
/// empty cell). Every pick returns a server id, or 0 when nothing fits. The shape helpers mark the
/// cells they cover in select_ with area_ and return the ids they hit, followed by a 0.
/// </summary>
public class CTargetAISystem
{
    private const int GRID = 3;

    private static bool IsAlive(long id_)
    {
        if (0L == id_ || !CCharMngr.Get.MemCharData.ContainsKey(id_))
            return false;
        CBattleChr chr = CCharMngr.Get.MemCharData[id_];
        // The guided battle's hidden unit (TypeTutorial) is no target until it steps in.
        return !chr.MemBattleInfo.ReserveDead && !chr.MemBattleInfo.TypeTutorial && 0f < chr.MemChrStatus.MemHp;
    }

    private static List<long> Alive(long[,] formation_)
    {
        List<long> list = new List<long>();
        for (int row = 0; row < GRID; ++row)
            for (int col = 0; col < GRID; ++col)
                if (IsAlive(formation_[row, col]))
                    list.Add(formation_[row, col]);
        return list;
    }

    private static long Pick(List<long> list_)
    {
        if (0 == list_.Count)
            return 0L;
        return list_[Random.Range(0, list_.Count)];
    }

    private static float HpRate(long id_)
    {
        BattleChrStatus st = CCharMngr.Get.MemCharData[id_].MemChrStatus;
        if (0f >= st.MemMaxHp)
            return 0f;
        return st.MemHp / st.MemMaxHp;
    }

    private static bool HasAnyBuff(long id_, List<uint> buffs_)
    {
        foreach (BuffBase buff in CCharMngr.Get.MemCharData[id_].MemBuffList)
        {
            if (buffs_.Contains(buff.MemID))
                return true;
        }
        return false;
    }

    /// <summary>
    /// A living unit, preferring the given lane (column) and, when noBuff_ is given, units that
    /// have none of those buffs yet.
    /// </summary>
    public long RandomTarget(long[,] formation_, int lane_, List<uint> noBuff_ = null)
    {
        List<long> alive = Alive(formation_);
        if (null != noBuff_ && 0 < noBuff_.Count)
        {
            List<long> without = alive.FindAll(id => !HasAnyBuff(id, noBuff_));
            if (0 < without.Count)
                alive = without;
        }
        List<long> inLane = new List<long>();
        for (int row = 0; row < GRID; ++row)
        {
            if (0 <= lane_ && lane_ < GRID && alive.Contains(formation_[row, lane_]))
                inLane.Add(formation_[row, lane_]);
        }
        if (0 < inLane.Count)
            return inLane[0];
        return Pick(alive);
    }

    /// <summary>The living unit with the lowest HP ratio, if that ratio is at or below rate_.</summary>
    public long RandLowHPTarget(long[,] formation_, float rate_)
    {
        long best = 0L;
        float bestRate = float.MaxValue;
        foreach (long id in Alive(formation_))
        {
            float rate = HpRate(id);
            if (rate <= rate_ && rate < bestRate)
            {
                best = id;
                bestRate = rate;
            }
        }
        return best;
    }

    /// <summary>A random living unit whose HP ratio is below rate_ (a heal target).</summary>
    public long RandHealTarget(long[,] formation_, float rate_)
    {
        return Pick(Alive(formation_).FindAll(id => HpRate(id) < rate_));
    }

    /// <summary>A random fallen unit of the side, for a resurrection.</summary>
    public long RandDieTarget(Common.eTeamType side_)
    {
        List<long> dead = new List<long>();
        foreach (KeyValuePair<long, CBattleChr> pair in CCharMngr.Get.MemCharData)
        {
            CBattleChr chr = pair.Value;
            if (chr.MemBattleInfo.AllyType == side_ && chr.MemBattleInfo.TypeBattleObj == Common.eTypeBattleObj.Mercenary &&
                !chr.MemBattleInfo.TypeTutorial && (chr.MemBattleInfo.ReserveDead || 0f >= chr.MemChrStatus.MemHp))
            {
                dead.Add(pair.Key);
            }
        }
        return Pick(dead);
    }

    private delegate float StatOf(BattleChrStatus st_);

    private static long Extreme(long[,] formation_, StatOf stat_, bool lowest_)
    {
        long best = 0L;
        float bestValue = 0f;
        foreach (long id in Alive(formation_))
        {
            float value = stat_(CCharMngr.Get.MemCharData[id].MemChrStatus);
            if (0L == best || (lowest_ ? value < bestValue : value > bestValue))
            {
                best = id;
                bestValue = value;
            }
        }
        return best;
    }

    public long RandLowMaxHPTarget(long[,] formation_)
    {
        return Extreme(formation_, st => st.MemMaxHp, true);
    }

    public long RandLowDefTarget(long[,] formation_)
    {
        return Extreme(formation_, st => st.MemDef, true);
    }

    public long RandHighHPTarget(long[,] formation_)
    {
        return Extreme(formation_, st => st.MemHp, false);
    }

    private static long[] Cover(long center_, long[,] formation_, int area_, ref int[,] select_, int[][] offsets_)
    {
        List<long> hit = new List<long>();
        int pos = CCharMngr.Get.MemCharData[center_].MemBattleInfo.FormationPos;
        int row0 = pos / GRID;
        int col0 = pos % GRID;
        foreach (int[] offset in offsets_)
        {
            int row = row0 + offset[0];
            int col = col0 + offset[1];
            if (row < 0 || row >= GRID || col < 0 || col >= GRID)
                continue;
            select_[row, col] = area_;
            long id = formation_[row, col];
            if (IsAlive(id) && !hit.Contains(id))
                hit.Add(id);
        }
        hit.Add(0L);
        return hit.ToArray();
    }

    private static int[][] Line(bool row_, int from_)
    {
        int[][] offsets = new int[GRID][];
        for (int i = 0; i < GRID; ++i)
            offsets[i] = row_ ? new int[] { 0, i - from_ } : new int[] { i - from_, 0 };
        return offsets;
    }

    /// <summary>The center's whole row.</summary>
    public long[] HorizonTarget(long center_, long[,] formation_, int area_, ref int[,] select_)
    {
        int col = CCharMngr.Get.MemCharData[center_].MemBattleInfo.FormationPos % GRID;
        return Cover(center_, formation_, area_, ref select_, Line(true, col));
    }

    /// <summary>The center's whole lane (column).</summary>
    public long[] VerticalTarget(long center_, long[,] formation_, int area_, ref int[,] select_)
    {
        int row = CCharMngr.Get.MemCharData[center_].MemBattleInfo.FormationPos / GRID;
        return Cover(center_, formation_, area_, ref select_, Line(false, row));
    }

    /// <summary>The center and its four neighbours.</summary>
    public long[] CrossTarget(long center_, long[,] formation_, int area_, ref int[,] select_)
    {
        return Cover(center_, formation_, area_, ref select_, new int[][] {
            new int[] { 0, 0 }, new int[] { -1, 0 }, new int[] { 1, 0 }, new int[] { 0, -1 }, new int[] { 0, 1 } });
    }

    /// <summary>The center and the cell behind it in the same lane.</summary>
    public long[] PierceTarget(long center_, long[,] formation_, int area_, ref int[,] select_)
    {
        return Cover(center_, formation_, area_, ref select_, new int[][] { new int[] { 0, 0 }, new int[] { 1, 0 } });
    }

    /// <summary>The two-by-two block starting at the center.</summary>
    public long[] RectangleTarget(long center_, long[,] formation_, int area_, ref int[,] select_)
    {
        return Cover(center_, formation_, area_, ref select_, new int[][] {
            new int[] { 0, 0 }, new int[] { 0, 1 }, new int[] { 1, 0 }, new int[] { 1, 1 } });
    }

    /// <summary>The siege gate (Define.PK_DOOR) while it stands.</summary>
    public long WallTarget()
    {
        return IsAlive(Common.Define.PK_DOOR) ? Common.Define.PK_DOOR : 0L;
    }

    /// <summary>A standing siege weapon of the side, preferring the given lane.</summary>
    public long WeaponTarget(int side_, int lane_)
    {
        long[,] weapons = CCharMngr.Get.MemFormationWeapon;
        int count = weapons.GetLength(1);
        if (0 <= lane_ && lane_ < count && IsAlive(weapons[side_, lane_]))
            return weapons[side_, lane_];
        List<long> alive = new List<long>();
        for (int i = 0; i < count; ++i)
            if (IsAlive(weapons[side_, i]))
                alive.Add(weapons[side_, i]);
        return Pick(alive);
    }
}

/// <summary>
/// Watches a unit's animator for the end of the clip that SetAnimationState started: Update
/// returns that state's name once, when the clip has played through, and null otherwise.
/// </summary>
public class CAnimatorMngr
{
    private bool MemStarted;
    private bool MemReported;

    public void Init()
    {
        MemStarted = false;
        MemReported = false;
    }

    public void StartAni()
    {
        MemStarted = true;
        MemReported = false;
    }

    /// <summary>
    /// The name of the state that has played to its end (once a start), or null. The hit events set the
    /// "State" parameter back to Idle while their state still plays, so the state itself is named.
    /// </summary>
    public string Update(Animator animator_)
    {
        if (!MemStarted || MemReported || null == animator_)
            return null;
        AnimatorStateInfo info = animator_.GetCurrentAnimatorStateInfo(0);
        if (1f > info.normalizedTime)
            return null;
        MemReported = true;
        foreach (AniState state in System.Enum.GetValues(typeof(AniState)))
        {
            if (info.IsName(state.ToString()))
                return state.ToString();
        }
        return ((AniState)animator_.GetInteger("State")).ToString();
    }
}
