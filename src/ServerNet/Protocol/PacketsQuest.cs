/*
 * Defines the protobuf-net messages for quests, achievements, soldier and item collections, star
 * rewards and the soldier visitor book. Completion and reward answers return the updated user
 * level and experience, any granted items or soldiers, and the next quest or achievement. Lists
 * start empty so decoding never leaves them null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Quest.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ACHIEVEMENT_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Type;
		[ProtoMember(3)] public SSoldierData Soldier;
		[ProtoMember(4)] public SItemData ItemData;
		[ProtoMember(5)] public int Code;
		[ProtoMember(6)] public long Achievement_PK;
		/// <summary>
		/// Left out when null, so the receiver sees null when no next achievement is sent.
		/// </summary>
		[ProtoMember(7)] public SAchievement NextAchievement;
	}

	[ProtoContract]
	public class C2G_ITEM_COLLECTION_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SItemCollection> ItemCollectionList = new List<SItemCollection>();
	}

	[ProtoContract]
	public class C2G_QUEST_COMPLETE_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Quest data that follows the completed one; empty when none is sent.
		/// </summary>
		[ProtoMember(2)] public List<SQuest> NextQuestDataList = new List<SQuest>();
		[ProtoMember(3)] public SQuest CompleteQuestData;
		[ProtoMember(4)] public int ChangeGold;
		[ProtoMember(5)] public int ChangeCash;
		[ProtoMember(6)] public int ChangeHonor;
		[ProtoMember(7)] public int UserLevel;
		[ProtoMember(8)] public int UserExp;
		[ProtoMember(9)] public int GlobalSkillPoint;
		[ProtoMember(10)] public List<SItemData> Reward_ItemDataList = new List<SItemData>();
		/// <summary>
		/// Reward lists for items and material items at tags 10 and 11, both empty when no reward
		/// of that kind is sent.
		/// </summary>
		[ProtoMember(11)] public List<SMaterialItemData> Reward_MaterialItemDataList = new List<SMaterialItemData>();
	}

	[ProtoContract]
	public class C2G_QUEST_UPDATE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SQuest> UpdateQuestDataList = new List<SQuest>();
	}

	[ProtoContract]
	public class C2G_REQUEST_SOLDIER_VISITORBOOK_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Type;
		[ProtoMember(3)] public List<SSoldierBoard> BoardList = new List<SSoldierBoard>();
		/// <summary>
		/// A false IsMore is left out of the encoding and decodes as false.
		/// </summary>
		[ProtoMember(4)] public bool IsMore;
	}

	[ProtoContract]
	public class C2G_REWARD_COLLECTION_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_SOLDIER_COLLECTION_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SSoldierCollection> SoldierCodeList = new List<SSoldierCollection>();
		[ProtoMember(3)] public int Count;
	}

	[ProtoContract]
	public class C2G_STAR_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Code;
	}

	[ProtoContract]
	public class C2G_UPDATE_ACHIEVEMEN_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// A long key, matching the key sent in C2G_ACHIEVEMENT_REWARD_REQ.
		/// </summary>
		[ProtoMember(2)] public long Achievement_PK;
		[ProtoMember(3)] public int Now_Count;
		/// <summary>
		/// UnLockedSkill and UnLockedType each decode as 0 when they were not written.
		/// </summary>
		[ProtoMember(4)] public int UnLockedSkill;
		[ProtoMember(5)] public int UnLockedType;
	}

	[ProtoContract]
	public class C2G_REQUEST_SOLDIER_VISITORBOOK_REQ
	{
		[ProtoMember(1)] public int SoldierCode;
		/// <summary>
		/// The visitor book answer echoes Type at tag 2.
		/// </summary>
		[ProtoMember(2)] public int Type;
	}

	[ProtoContract]
	public class C2G_ACHIEVEMENT_REWARD_REQ
	{
		[ProtoMember(1)] public long Achievement_PK;
	}

	[ProtoContract]
	public class C2G_STAR_REWARD_REQ
	{
		/// <summary>
		/// An unsigned varint, so it cannot carry a negative code.
		/// </summary>
		[ProtoMember(1)] public uint Code;
	}

	[ProtoContract]
	public class C2G_QUEST_COMPLETE_REQ
	{
		/// <summary>
		/// QuestID is unsigned, while the answer's quest data uses its own types.
		/// </summary>
		[ProtoMember(1)] public uint QuestID;
	}
}
