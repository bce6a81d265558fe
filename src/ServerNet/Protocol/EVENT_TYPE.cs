namespace Common
{
	/// <summary>
	/// Kinds of running events, as the server's process-event answer and the event data table give
	/// them (C2G_PROCESS_EVENT_ACK eventtype, Other_Event.EventType).
	/// </summary>
	public enum EVENT_TYPE
	{
		HELL = 1,
		DIMENSION,
		INFINITY,
		WEEK,
		GOLD_REINFORCEMENT,
		GOLD_ENCHANT,
		SHOP_SORT,
		GOTO_INFINITETOWER,
		COMPLETE_QUEST,
		LUNA_BUY_EXCHANGE,
		LV_EXCHANGE,
		CASH_NIGHT_EVENT,
	}
}

namespace NSDefine
{
	/// <summary>
	/// Event kinds the week dungeon popup checks, cast to Common.EVENT_TYPE.
	/// </summary>
	public enum NsEventType
	{
		DungeonRateHalf = 13,
		DungeonRateDouble,
	}
}
