using System.Collections.Generic;

/// <summary>
/// Guild members by position (master first), then by level, highest first.
/// </summary>
public class CGuildMemberSort : IComparer<CGuildMember>
{
	public int Compare(CGuildMember x, CGuildMember y)
	{
		int pos = ((int)x.MemPosition).CompareTo((int)y.MemPosition);
		if (pos != 0)
		{
			return pos;
		}
		return y.MemLevel.CompareTo(x.MemLevel);
	}
}

namespace Common
{
	/// <summary>
	/// Guild members by gold donated, most first.
	/// </summary>
	public class CGuildMemberGoldSort : IComparer<CGuildMember>
	{
		public int Compare(CGuildMember x, CGuildMember y)
		{
			return y.MemDonategold.CompareTo(x.MemDonategold);
		}
	}

	/// <summary>
	/// Guild market goods by the market level that unlocks them, then by shop index.
	/// </summary>
	public class CGuildMarketDataSort : IComparer<COther_GuildMarket>
	{
		public int Compare(COther_GuildMarket x, COther_GuildMarket y)
		{
			int level = x.UnlockLevel.CompareTo(y.UnlockLevel);
			if (level != 0)
			{
				return level;
			}
			return x.ShopIndex.CompareTo(y.ShopIndex);
		}
	}
}
