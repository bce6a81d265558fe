/*
 * Event display, access-time reward, key reward, tutorial dialogue and dungeon item reward
 * records; their text fields are ten-slot string arrays.
 */
using System;
using Common;
public class COtherEventData
{
	public uint ID;
	public EVENT_TYPE EventType;
	public string[] EventName = new string[10]; // 이벤트 제목
	public string[] EventInfo = new string[10]; // 이벤트 내용
	public int IconNum;
}

public class CAccessTimeReward
{
	public int Index;
	public int Time;
	/// <summary>
	/// Two reward slots; ItemType, ItemValue and IconNum all have length 2, so one index addresses
	/// a reward's type, amount and icon together.
	/// </summary>
	public TimeRewardType[] ItemType	= new TimeRewardType[2];
	public int[] ItemValue	= new int[2];
	public int[] IconNum	= new int[2];
};
public class CKeyReward
{
	public int Index;
	public int Key;
	public int Time;
	public int IconNum;
};
public class CTutorialDialogue
{
	public int Index;
	public string TexName;
	public int Pos;
	public int Order;
	public string[] NpcName = new string[10];
	public string[] Talk	= new string[10];
}
public class CDungeonItemRewardInfo
{
	public int Index;
	public string[] Text	= new string[10];
	public int Icon;
}
