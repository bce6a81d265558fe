// Types the data tables and windows name in namespace Common; the numbers are the tables' values.
namespace Common
{
	public enum ShopItemType
	{
		SoldierGacha = 1,
		Soldier11Gacha,
		ItemGacha,
		Item11Gacha,
		Gold,
		Key,
		Monthly,
	}

	public enum ShopCostType
	{
		Pay,
		Cash,
		Gold,
		Key,
		Premium,
	}

	/// <summary>Access time reward kinds, in the order of the mail item kinds.</summary>
	public enum TimeRewardType
	{
		Key = 1,
		Gold,
		Honor,
		Cash,
		LowSoldierGem,
		MidSoldierGem,
		HightSoldierGem,
		VHightSoldierGem,
		LowItemGem,
		MidItemGem,
		HightItemGem,
		VHightItemGem,
	}

	/// <summary>Why a soldier can't be used as material: in a lineup list, selected, or locked.</summary>
	public enum DefencePK
	{
		List,
		Selected,
		Fixed,
	}

	/// <summary>Item rank, 0 to 9.</summary>
	public enum itemrank
	{
		Normal,
		Magic,
		Rare,
		Epic,
	}
}

/// <summary>How the network client's console shows a line: received, failed, or an answer's value.</summary>
public enum ConsolWriteType
{
	RECEIVE,
	FAIL,
	ANSWER,
}
