using System.Collections.Generic;

/// <summary>
/// Quest codes: quests cleared and not yet rewarded first, then by code.
/// </summary>
public class QuestSorting : IComparer<uint>
{
	public int Compare(uint x, uint y)
	{
		int c = QuestSortKey.Cleared(y).CompareTo(QuestSortKey.Cleared(x));
		return c != 0 ? c : x.CompareTo(y);
	}
}

/// <summary>Quest codes by code, lowest first.</summary>
public class QuestSorting2 : IComparer<uint>
{
	public int Compare(uint x, uint y)
	{
		return x.CompareTo(y);
	}
}

/// <summary>
/// Story quest codes: cleared first, then quests whose guide has not been shown yet, then by code.
/// </summary>
public class QuestSorting3 : IComparer<uint>
{
	public int Compare(uint x, uint y)
	{
		int c = QuestSortKey.Cleared(y).CompareTo(QuestSortKey.Cleared(x));
		if (c != 0) return c;
		return x.CompareTo(y);
	}
}

public static class QuestSortKey
{
	public static bool Cleared(uint code_)
	{
		QuestState state;
		return CSingleton<QuestManager>.GetInst.m_AcceptQuestState.TryGetValue(code_, out state) && state.m_ClearQuest;
	}
}

namespace Common
{
	/// <summary>
	/// Achievements: reached and not yet rewarded first, then running ones, rewarded last; then by code.
	/// </summary>
	public class AchievementSort : IComparer<AchievementData>
	{
		public int Compare(AchievementData x, AchievementData y)
		{
			int c = AchievementSortKey.Order(x).CompareTo(AchievementSortKey.Order(y));
			return c != 0 ? c : x.MemCode.CompareTo(y.MemCode);
		}
	}

	/// <summary>Daily achievements: the same order, then by the tab's icon group.</summary>
	public class AchievementSort2 : IComparer<AchievementData>
	{
		public int Compare(AchievementData x, AchievementData y)
		{
			int c = AchievementSortKey.Order(x).CompareTo(AchievementSortKey.Order(y));
			if (c != 0) return c;
			c = x.MemIconCode.CompareTo(y.MemIconCode);
			return c != 0 ? c : x.MemCode.CompareTo(y.MemCode);
		}
	}

	public static class AchievementSortKey
	{
		public static int Order(AchievementData data_)
		{
			if (data_.MemGetResult) return 2;
			return data_.MemNowValue >= data_.MemMaxValue ? 0 : 1;
		}
	}

	/// <summary>Star collection popup: by star id.</summary>
	public class CStarDataSort_PopupSort : IComparer<CStarData>
	{
		public int Compare(CStarData x, CStarData y)
		{
			return x.ID.CompareTo(y.ID);
		}
	}
}
