/*
 * Orders soldiers, friend soldiers and items for the list screens through IComparer classes that a
 * sort calls in pairs. The soldier orders share CSoldierSortKey, whose keys fall through one to
 * the next: rank, then level, enchant and code. The lineup orders put soldiers already in a given
 * formation ahead of that chain. A comparer returns a negative number when x should come first, so
 * comparing y to x, as these keys do, puts higher values first.
 */
using System.Collections.Generic;

/// <summary>
/// Shared keys of the soldier orders: rank, level, enchant (higher first), then code (lower first).
/// </summary>
public static class CSoldierSortKey
{
	/// <summary>
	/// Comparing y's rank to x's puts the higher rank first; e.g. ranks 5 and 3 give a negative
	/// answer for x = 5, so x sorts ahead. Equal ranks fall through to ByLevel.
	/// </summary>
	public static int ByRank(CSoldierDataBase x, CSoldierDataBase y)
	{
		int c = ((uint)y.MemMercenaryBase.MemRank).CompareTo((uint)x.MemMercenaryBase.MemRank);
		if (c != 0) return c;
		return ByLevel(x, y);
	}

	public static int ByLevel(CSoldierDataBase x, CSoldierDataBase y)
	{
		int c = y.MemLevel.CompareTo(x.MemLevel);
		if (c != 0) return c;
		c = y.MemEnchant.CompareTo(x.MemEnchant);
		if (c != 0) return c;
		// The last key is the only ascending one, so among otherwise equal soldiers the lower code
		// comes first; soldiers equal on all four keys compare as 0.
		return x.MemMercenaryBase.MemCode.CompareTo(y.MemMercenaryBase.MemCode);
	}

	/// <summary>Soldiers already in the formation tab's lineup come first, then by rank.</summary>
	public static int ByFormation(CSoldierDataBase x, CSoldierDataBase y, Common.eFormationSlot slot_)
	{
		// GetFormationNum answers -1 for a soldier not in that slot's lineup.
		bool xIn = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(x.MemServerId, slot_) != -1;
		bool yIn = CSingleton<CSoldierDataManager>.GetInst.GetFormationNum(y.MemServerId, slot_) != -1;
		// This decides only when exactly one soldier is in the lineup: x in and y out gives -1, so
		// x goes first.
		if (xIn != yIn) return xIn ? -1 : 1;
		return ByRank(x, y);
	}
}

namespace Common
{
	/// <summary>Inventory: rank, highest first.</summary>
	public class SoldierRankDownSort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByRank(x, y); }
	}

	/// <summary>Gallon factory list: rank, highest first.</summary>
	public class SoldierRankDownSort2 : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByRank(x, y); }
	}

	/// <summary>Inventory: level, highest first.</summary>
	public class SoldierLevelDownSort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByLevel(x, y); }
	}

	/// <summary>Inventory: role, highest first, then rank.</summary>
	public class SoldierJobDownSort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y)
		{
			// Higher soldier type first; equal types fall back to the rank chain.
			int c = y.MemMercenaryBase.MemSoldierType.CompareTo(x.MemMercenaryBase.MemSoldierType);
			return c != 0 ? c : CSoldierSortKey.ByRank(x, y);
		}
	}

	/// <summary>Inventory: last used, most recent first.</summary>
	public class SoldierUseTimeDownSort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y)
		{
			// A larger use time sorts first.
			int c = y.MemUseTime.CompareTo(x.MemUseTime);
			return c != 0 ? c : CSoldierSortKey.ByRank(x, y);
		}
	}

	/// <summary>Arena (and raid) attack lineup list: soldiers in the lineup first, then rank.</summary>
	public class ArenaAttSoldier_Sort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, eFormationSlot.ArenaAtt); }
	}

	public class ArenaDefSoldier_Sort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, eFormationSlot.ArenaDef); }
	}

	public class TownDefSoldier_Sort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, eFormationSlot.TownDef1Wave); }
	}

	public class GuildBattleAttSoldier_Sort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, eFormationSlot.GuildBattleAtt); }
	}

	public class GuildBattleDefSoldier_Sort : IComparer<CSoldierDataBase>
	{
		public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, eFormationSlot.GuildBattleDef); }
	}

	/// <summary>Items: grade, highest first, then level.</summary>
	public class CItemSort2 : IComparer<CItem>
	{
		public int Compare(CItem x, CItem y)
		{
			// Higher grade first, then higher level; items equal on both compare as 0.
			int c = ((uint)y.BaseItem.Grade).CompareTo((uint)x.BaseItem.Grade);
			return c != 0 ? c : ((byte)y.Level).CompareTo((byte)x.Level);
		}
	}
}

public class TownAttSoldier_Sort : IComparer<CSoldierDataBase>
{
	public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByFormation(x, y, Common.eFormationSlot.TownAtt); }
}

/// <summary>Auto formation: rank, highest first.</summary>
public class CSoldierFomationSort : IComparer<CSoldierDataBase>
{
	public int Compare(CSoldierDataBase x, CSoldierDataBase y) { return CSoldierSortKey.ByRank(x, y); }
}

/// <summary>
/// Battle ready list of soldier pks: soldiers in the chosen lineup first, then rank.
/// </summary>
public class BattleReadySoldier_Sort : IComparer<long>
{
	/// <summary>
	/// Starts at the enum's default value; SetSlot must be called before a sort to choose the
	/// lineup.
	/// </summary>
	private Common.eFormationSlot MemSlot;

	public void SetSlot(Common.eFormationSlot slot_)
	{
		MemSlot = slot_;
	}

	public int Compare(long x, long y)
	{
		// Every pk being sorted must be a key in MemSoldierData, since the dictionary indexer
		// throws for a missing key.
		Dictionary<long, CSoldierDataBase> soldiers = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData;
		return CSoldierSortKey.ByFormation(soldiers[x], soldiers[y], MemSlot);
	}
}

/// <summary>Friend soldier pks by the friend soldier's rank, highest first, then level.</summary>
public class FriendSoldierRankDownSort : IComparer<long>
{
	public int Compare(long x, long y)
	{
		CFriendSoldierData a = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[x];
		CFriendSoldierData b = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[y];
		// Rank comes from the mercenary table by the friend soldier's code; each pk must be a key
		// of GetMyFriendSoldierList.
		int c = ((uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(b.SoldierCode).MemRank).CompareTo((uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(a.SoldierCode).MemRank);
		return c != 0 ? c : b.SoldierLevel.CompareTo(a.SoldierLevel);
	}
}

public class FriendSoldierLevelDownSort : IComparer<long>
{
	public int Compare(long x, long y)
	{
		CFriendSoldierData a = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[x];
		CFriendSoldierData b = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[y];
		int c = b.SoldierLevel.CompareTo(a.SoldierLevel);
		// Level, then enchant, both higher first; with no code key, equal soldiers compare as 0,
		// and an unstable sort such as List.Sort leaves their order unfixed.
		return c != 0 ? c : b.SoldierEnchant.CompareTo(a.SoldierEnchant);
	}
}

public class FriendSoldierJobDownSort : IComparer<long>
{
	public int Compare(long x, long y)
	{
		CFriendSoldierData a = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[x];
		CFriendSoldierData b = CSingleton<CFriendManager>.GetInst.GetMyFriendSoldierList[y];
		// Higher soldier type first, then higher level.
		int c = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(b.SoldierCode).MemSoldierType.CompareTo(CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(a.SoldierCode).MemSoldierType);
		return c != 0 ? c : b.SoldierLevel.CompareTo(a.SoldierLevel);
	}
}
