/*
 * Protobuf-net contracts for shop purchases, carat accrual and pack buys, panter refresh and
 * receipt, and payment verification. Purchase answers pair an int Result with the user's updated
 * cash, gold and honor and any granted soldier, item or material records.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Shop.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_CARAT_ACCRUE_CHANGE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int AccrueCarat;
	}

	[ProtoContract]
	public class C2G_CARAT_ACCRUE_INIT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Accrue;
		[ProtoMember(3)] public int Type;
	}

	[ProtoContract]
	public class C2G_CARAT_ACCRUE_REWARD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Index;
	}

	[ProtoContract]
	public class C2G_CARAT_PACK_BUY_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int Carat;
	}

	[ProtoContract]
	public class C2G_PANTER_RECEIPT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int UpdateCash;
		[ProtoMember(3)] public int UpdateGold;
		[ProtoMember(4)] public int UpdateHonor;
		/// <summary>
		/// PanterRewardList and the four single records after it are independent members. Any
		/// record left null is not written and decodes as null.
		/// </summary>
		[ProtoMember(5)] public List<SPanterReward> PanterRewardList = new List<SPanterReward>();
		[ProtoMember(6)] public int GetNumber;
		[ProtoMember(7)] public SSoldierData SoldierData;
		[ProtoMember(8)] public SItemData ItemData;
		[ProtoMember(9)] public SMaterialItemData MaterialItemData;
		[ProtoMember(10)] public SPanterData PanterData;
	}

	[ProtoContract]
	public class C2G_PAY_LOAD_PUBLISH_ACK
	{
		/// <summary>
		/// payload is the only member. If it is null it is omitted, and the decoded answer holds
		/// null.
		/// </summary>
		[ProtoMember(1)] public string payload;
	}

	[ProtoContract]
	public class C2G_PAY_LOAD_REQ
	{
	}

	/// <summary>
	/// Has no members, so it serializes to zero bytes and its type is its only content.
	/// </summary>
	[ProtoContract]
	public class C2G_PAY_VERIFICATION_ACK
	{
	}

	[ProtoContract]
	public class C2G_PAY_VERIFICATION_REQ
	{
		/// <summary>
		/// Receipt goes out as a UTF-8 string, as protobuf requires for strings. CostType is a
		/// plain int, and this contract enforces no range on it.
		/// </summary>
		[ProtoMember(1)] public string Receipt;
		[ProtoMember(2)] public int CostType;
	}

	[ProtoContract]
	public class C2G_PREMIUM_BUY_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ShopIndex;
	}

	[ProtoContract]
	public class C2G_SHOP_BUY_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SShopTimeBuy ShopTimeBuy;
		[ProtoMember(3)] public int ShopIndex;
		[ProtoMember(4)] public int UpdateCash;
		[ProtoMember(5)] public int UpdateGold;
		[ProtoMember(6)] public int UpdateHonor;
		[ProtoMember(7)] public List<SSoldierData> SoldierDataList = new List<SSoldierData>();
		[ProtoMember(8)] public List<SItemData> ItemDataList = new List<SItemData>();
	}

	[ProtoContract]
	public class C2G_SHOP_CASH_BUY_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_PANTER_REFRESH_REQ
	{
		[ProtoMember(1)] public int Option;
	}

	/// <summary>The refresh's answer: the client reads none of it, but waits for it (an unanswered request reconnects).</summary>
	[ProtoContract]
	public class C2G_PANTER_REFRESH_ACK
	{
	}

	[ProtoContract]
	public class C2G_PANTER_RECEIPT_REQ
	{
		[ProtoMember(1)] public int Option;
	}

	[ProtoContract]
	public class C2G_SHOP_BUY_REQ
	{
		[ProtoMember(1)] public int ShopIndex;
		/// <summary>
		/// State travels beside ShopIndex. Both are plain int varints, so a negative value would
		/// take ten bytes.
		/// </summary>
		[ProtoMember(2)] public int State;
	}

	[ProtoContract]
	public class C2G_SHOP_CASH_BUY_REQ
	{
		[ProtoMember(1)] public int ShopIndex;
	}

	[ProtoContract]
	public class C2G_PREMIUM_BUY_REQ
	{
		[ProtoMember(1)] public int ShopIndex;
	}

	[ProtoContract]
	public class C2G_CARAT_ACCRUE_REWARD_REQ
	{
		/// <summary>
		/// Index is a long here, but the Index in C2G_CARAT_ACCRUE_REWARD_ACK is an int, so a value
		/// above 2147483647 cannot come back unchanged in the answer.
		/// </summary>
		[ProtoMember(1)] public long Index;
	}

	[ProtoContract]
	public class C2G_CARAT_PACK_BUY_REQ
	{
		[ProtoMember(1)] public int Index;
	}
}
