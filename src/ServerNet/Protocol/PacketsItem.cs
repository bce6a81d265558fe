/*
 * Defines the protobuf-net messages for items: equipping, advancing, enchanting, producing,
 * selling and gacha, plus combining material items, upgrading the item inventory and loading keys.
 * Requests identify items by long keys. Answers return Result, the changed item and the money or
 * cash spent, so the client can update its copy without a reload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Item.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_ITEM_ADVANCE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SItemData ChangeItem;
		/// <summary>
		/// The key and count are sent as a pair, so the client can set the stack size of that
		/// material item.
		/// </summary>
		[ProtoMember(3)] public long MaterialItemPK;
		[ProtoMember(4)] public int MaterialItemCount;
		[ProtoMember(5)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_ITEM_ENCHANT_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Keys of the items consumed by the enchant; it starts empty and decoded keys are
		/// appended.
		/// </summary>
		[ProtoMember(2)] public List<long> DeleteItemPKList = new List<long>();
		[ProtoMember(3)] public SItemData ItemData;
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_ITEM_EQUIP_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ResultType;
		[ProtoMember(3)] public long ChangeItemPK;
		[ProtoMember(4)] public long SoldierPK;
		[ProtoMember(5)] public int EquipType;
		/// <summary>
		/// DeleteItemPK and ChangeCash are separate tags, and each is left out of the encoding when
		/// it is 0.
		/// </summary>
		[ProtoMember(6)] public long DeleteItemPK;
		[ProtoMember(7)] public int ChangeCash;
	}

	[ProtoContract]
	public class C2G_ITEM_PRODUCE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SItemData NewItem;
		[ProtoMember(3)] public int ChangeMoney;
		/// <summary>
		/// Despite the name, this list holds long keys, not item data.
		/// </summary>
		[ProtoMember(4)] public List<long> DeleteItemDataList = new List<long>();
		[ProtoMember(5)] public int MaterialItemCount;
		[ProtoMember(6)] public long MaterialItemPK;
		/// <summary>
		/// A second material key and count pair, at tags 7 and 8, written after the first pair at
		/// tags 5 and 6.
		/// </summary>
		[ProtoMember(7)] public int MaterialItemCount2;
		[ProtoMember(8)] public long MaterialItemPK2;
	}

	[ProtoContract]
	public class C2G_ITEM_SALE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long SaleItemPK;
		[ProtoMember(3)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_KEY_LOAD_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SKeyData KeyData;
		/// <summary>
		/// The server time comes with the key data so the client can compare time values against
		/// it.
		/// </summary>
		[ProtoMember(3)] public DateTime ServerTime;
	}

	[ProtoContract]
	public class C2G_MATERIALITEM_COMBINE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SMaterialItemData> MaterialItemDataList = new List<SMaterialItemData>();
		[ProtoMember(3)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_USER_ITEMINVEN_UPGRADE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ChangeCash;
		[ProtoMember(3)] public int ChangeItemInven;
	}

	/// <summary>
	/// Has no fields; the upgrade needs no input.
	/// </summary>
	[ProtoContract]
	public class C2G_USER_ITEMINVEN_UPGRADE_REQ
	{
	}

	[ProtoContract]
	public class C2G_ITEM_EQUIP_REQ
	{
		[ProtoMember(1)] public long SoldierPK;
		[ProtoMember(2)] public long ItemPK;
		[ProtoMember(3)] public int EquipType;
	}

	[ProtoContract]
	public class C2G_ITEM_ADVANCE_REQ
	{
		[ProtoMember(1)] public long ItemPK;
		[ProtoMember(2)] public long MaterialItemPK;
	}

	[ProtoContract]
	public class C2G_ITEM_ENCHANT_REQ
	{
		[ProtoMember(1)] public long ItemPK;
		/// <summary>
		/// The item to enchant at tag 1, then the material keys as a repeated tag 2.
		/// </summary>
		[ProtoMember(2)] public List<long> MaterialItemPKList = new List<long>();
	}

	[ProtoContract]
	public class C2G_MATERIALITEM_COMBINE_REQ
	{
		[ProtoMember(1)] public int ItemCode;
	}

	[ProtoContract]
	public class C2G_ITEM_SALE_REQ
	{
		[ProtoMember(1)] public long ItemPK;
	}

	[ProtoContract]
	public class C2G_ITEM_GACHA_REQ
	{
		/// <summary>
		/// An unsigned varint code.
		/// </summary>
		[ProtoMember(1)] public uint Code;
	}

	[ProtoContract]
	public class C2G_ITEM_PRODUCE_REQ
	{
		/// <summary>
		/// Four fixed key fields take the place of a list. An unused slot stays 0 and is left out
		/// of the encoding.
		/// </summary>
		[ProtoMember(1)] public int ProduceType;
		[ProtoMember(2)] public long MaterialItemPK1;
		[ProtoMember(3)] public long MaterialItemPK2;
		[ProtoMember(4)] public long MaterialItemPK3;
		[ProtoMember(5)] public long MaterialItemPK4;
	}
}
