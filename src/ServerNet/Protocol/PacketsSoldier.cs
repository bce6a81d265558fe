/*
 * Protobuf-net contracts for soldier growth, sale, leader change, board level-up, inventory
 * upgrade and soldier visitor books. Growth requests name a main soldier and one or more sub
 * soldiers by long PK. Their answers return the updated SSoldierData, the removed soldiers as
 * SDeleteSoldierData with the item PKs listed under each, and ChangeMoney. Visitor-book messages
 * address a board by int SoldierCode and an entry by nickname.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ServerNet.MsSql;

// Requests (C2G_..._REQ), answers (_ACK) and notifications (_NTF): Soldier.
namespace ServerNet.Protocol.Tcp
{
	[ProtoContract]
	public class C2G_BOARD_LEVELUP_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int BoardType;
		[ProtoMember(3)] public int BoardLevel;
		/// <summary>
		/// ChangeMoney is a signed int written as a plain varint, so a negative change takes ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_DELETE_SOLDIER_VISITORBOOK_ACK
	{
		[ProtoMember(1)] public int Result;
	}

	[ProtoContract]
	public class C2G_LIKE_SOLDIER_VISITORBOOK_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public string Nick;
		[ProtoMember(3)] public int LikeCount;
	}

	[ProtoContract]
	public class C2G_REPORT_SOLDIER_VISITORBOOK_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public string Nick;
	}

	[ProtoContract]
	public class C2G_SOLDIER_CHANGELEADER_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public long SoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_COMBINE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
		/// <summary>
		/// Each entry names one removed soldier together with the equipped item PKs listed with it.
		/// </summary>
		[ProtoMember(3)] public List<SDeleteSoldierData> DeleteSoldierDataList = new List<SDeleteSoldierData>();
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_SOLDIER_ENCHANT_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
		[ProtoMember(3)] public List<SDeleteSoldierData> DeleteSoldierDataList = new List<SDeleteSoldierData>();
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_SOLDIER_EVOLUTION_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
		[ProtoMember(3)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_SOLDIER_RANDOMLEVELUP_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ChangeCash;
		[ProtoMember(3)] public SSoldierData SoldierData;
	}

	[ProtoContract]
	public class C2G_SOLDIER_SALE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SDeleteSoldierData> SaleSoldierList = new List<SDeleteSoldierData>();
		[ProtoMember(3)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_SOLDIER_TRANSCEND_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
		[ProtoMember(3)] public List<SDeleteSoldierData> DeleteSoldierDataList = new List<SDeleteSoldierData>();
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_SOLDIER_TRANSCEND_TYPE2_ACK
	{
		/// <summary>
		/// Has the same members as C2G_SOLDIER_TRANSCEND_ACK, but the tags differ: here
		/// DeleteSoldierDataList is 2 and SoldierData is 4. Bytes written from one of these types
		/// therefore cannot be read with the other.
		/// </summary>
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public List<SDeleteSoldierData> DeleteSoldierDataList = new List<SDeleteSoldierData>();
		[ProtoMember(3)] public int ChangeMoney;
		[ProtoMember(4)] public SSoldierData SoldierData;
	}

	[ProtoContract]
	public class C2G_SOLDIER_WAKEUP_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public SSoldierData SoldierData;
		/// <summary>
		/// Holds the same record type as DeleteSoldierDataList in the other answers. Only the
		/// member name differs, and protobuf does not send names.
		/// </summary>
		[ProtoMember(3)] public List<SDeleteSoldierData> SendDeleteSoldierDataList = new List<SDeleteSoldierData>();
		[ProtoMember(4)] public int ChangeMoney;
	}

	[ProtoContract]
	public class C2G_USER_SOLDIERINVEN_UPGRADE_ACK
	{
		[ProtoMember(1)] public int Result;
		[ProtoMember(2)] public int ChangeCash;
		[ProtoMember(3)] public int ChangeSoldierInven;
	}

	[ProtoContract]
	public class C2G_WRITE_SOLDIER_VISITORBOOK_ACK
	{
		[ProtoMember(1)] public int Result;
		/// <summary>
		/// Board is the written entry as an SSoldierBoard. If it is null it is not written and
		/// decodes as null.
		/// </summary>
		[ProtoMember(2)] public SSoldierBoard Board;
	}

	[ProtoContract]
	public class C2G_USER_SOLDIERINVEN_UPGRADE_REQ
	{
	}

	[ProtoContract]
	public class C2G_SOLDIER_CHANGELEADER_REQ
	{
		[ProtoMember(1)] public long SoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_COMBINE_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
		[ProtoMember(2)] public long SubSoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_ENCHANT_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
		/// <summary>
		/// Several sub soldiers can go in one request. The list is not packed, so each PK is
		/// written with its own tag, and an empty list writes nothing.
		/// </summary>
		[ProtoMember(2)] public List<long> SubSoldierPKList = new List<long>();
	}

	[ProtoContract]
	public class C2G_SOLDIER_EVOLUTION_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_WAKEUP_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
		[ProtoMember(2)] public long SubSoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_TRANSCEND_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
		[ProtoMember(2)] public long SubSoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_TRANSCEND_TYPE2_REQ
	{
		[ProtoMember(1)] public long MainSoldierPK;
		[ProtoMember(2)] public long SubSoldierPK;
	}

	[ProtoContract]
	public class C2G_SOLDIER_SALE_REQ
	{
		/// <summary>
		/// An empty SoldierPKList writes nothing and decodes as an empty list.
		/// </summary>
		[ProtoMember(1)] public List<long> SoldierPKList = new List<long>();
	}

	[ProtoContract]
	public class C2G_BOARD_LEVELUP_REQ
	{
		[ProtoMember(1)] public int BoardType;
	}

	[ProtoContract]
	public class C2G_SOLDIER_RANDOMLEVELUP_REQ
	{
		[ProtoMember(1)] public long SoldierPK;
	}

	[ProtoContract]
	public class C2G_WRITE_SOLDIER_VISITORBOOK_REQ
	{
		[ProtoMember(1)] public int SoldierCode;
		/// <summary>
		/// Text is a free-form string, and this contract sets no length limit on it.
		/// </summary>
		[ProtoMember(2)] public string Text;
	}

	[ProtoContract]
	public class C2G_LIKE_SOLDIER_VISITORBOOK_REQ
	{
		[ProtoMember(1)] public int SoldierCode;
		/// <summary>
		/// Like and report both pick an entry by SoldierCode plus NickName. The like answer returns
		/// Nick and LikeCount, while the report answer returns only Nick.
		/// </summary>
		[ProtoMember(2)] public string NickName;
	}

	[ProtoContract]
	public class C2G_REPORT_SOLDIER_VISITORBOOK_REQ
	{
		[ProtoMember(1)] public int SoldierCode;
		[ProtoMember(2)] public string NickName;
	}

	[ProtoContract]
	public class C2G_DELETE_SOLDIER_VISITORBOOK_REQ
	{
		/// <summary>
		/// Carries only SoldierCode, with no nickname, unlike the like and report requests.
		/// </summary>
		[ProtoMember(1)] public int SoldierCode;
	}
}
