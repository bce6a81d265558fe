/*
 * Keeps client copies of soldier and item collections taken from server packets, plus a flag that
 * says whether any entry is marked new. SetData replaces everything, and the two Insert methods
 * append. Soldiers are kept in a list and in a dictionary keyed by code, while items live only in
 * a list that is searched linearly. Every change recomputes MemCollectionNewState through
 * NewStateSetting. The counting methods walk COtherXMLParser master tables and test ownership
 * against these stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServerNet.Protocol.Tcp;

/// <summary>
/// New becomes true only for soldiers added through InsertSoldierCollection. State is filled only
/// from the soldier data in SetData.
/// </summary>
public class CServerCollection
{
    public long CollectionPk;
    public uint Code;
    public int State;
    public bool New;
}

// >. 컬렉션 매니져.
public class CCollectionManager : CSingleton<CCollectionManager>
{
    public bool MemCollectionNewState = false;

    List<CServerCollection> MemSoldierCollectionList = new List<CServerCollection>();
    List<CServerCollection> MemItemCollectionList = new List<CServerCollection>();
    /// <summary>
    /// A repeated code overwrites the dictionary entry while the list keeps both copies, so the
    /// list can hold more entries than the dictionary.
    /// </summary>
    Dictionary<uint, CServerCollection> MemSoldierCollectionDic = new Dictionary<uint, CServerCollection>();

    // >. 데이터 세팅
    public void SetData(List<SSoldierCollection> soldierlist, List<SItemCollection> itemlist)
    {
        // Clearing all three stores makes SetData a full replacement. A null input list leaves
        // that side empty.
        MemSoldierCollectionList.Clear();
        MemItemCollectionList.Clear();
        MemSoldierCollectionDic.Clear();
        
        if (soldierlist != null)
        {
            foreach (var it in soldierlist)
            {
                CServerCollection collection = new CServerCollection();
                collection.CollectionPk = it.collection_pk;
                collection.Code = (uint)it.soldiercode;
                collection.State = it.statelevel;
                // Entries from a full load never count as new.
                collection.New = false;

                MemSoldierCollectionList.Add(collection);
                MemSoldierCollectionDic[collection.Code] = collection;
            }
        }

        if (itemlist != null)
        {
            foreach (var it in itemlist)
            {
                CServerCollection collection = new CServerCollection();
                collection.CollectionPk = it.collection_pk;
                collection.Code = (uint)it.Itemcode;
                collection.New = false;

                MemItemCollectionList.Add(collection);
            }
        }

        MemCollectionNewState = NewStateSetting();
    }

    public CServerCollection GetSoldierCollection(uint code_)
    {
        // Returns null for a code that is not owned.
        if (MemSoldierCollectionDic.ContainsKey(code_))
        {
            return MemSoldierCollectionDic[code_];
        }

        return null;
    }

    // >. 병사 컬렉션에 있는지 체크
    public bool CheckSoldier(uint code_)
    {
        return MemSoldierCollectionDic.ContainsKey(code_);
    }

    // >. 아이템 컬렉션에 있는지 체크
    public CServerCollection CheckItemCollection(uint code_)
    {
        // Linear scan that returns the first entry with a matching code, or null.
        foreach (var it in MemItemCollectionList)
        {
            if (it.Code == code_)
            {
                return it;
            }
        }

        return null;
    }

    // >. 뉴마크 리셋
    public void NewReset()
    {
        // After every flag is cleared, the recompute below always yields false.
        foreach (var it in MemItemCollectionList)
        {
            it.New = false;
        }

        foreach (var it in MemSoldierCollectionList)
        {
            it.New = false;
        }

        MemCollectionNewState = NewStateSetting();
    }

    // >. 병사 컬렉션 전부 받아오기
    public void InsertSoldierCollection(C2G_SOLDIER_COLLECTION_ACK ack)
    {
        if (ack.SoldierCodeList != null)
        {
            foreach (var it in ack.SoldierCodeList)
            {
                CServerCollection collection = new CServerCollection();
                collection.Code = (uint)it.soldiercode;
                collection.CollectionPk = it.collection_pk;
                // Marking the entry new makes the recompute below return true whenever the packet
                // had any soldier.
                collection.New = true;

                MemSoldierCollectionList.Add(collection);
                MemSoldierCollectionDic[collection.Code] = collection;
            }
        }

        MemCollectionNewState = NewStateSetting();

        // >. 스타 설정
        CSingleton<CStarDataManager>.GetInst.SetSatrCnt(Common.eStarType.Collection, ack.Count);
    }

	// >. 컬렉션 보상을 받음.
	public void CollectionRewardSetting( C2G_REWARD_COLLECTION_ACK ack ) {}

    // >. 아이템 컬렉션 받아오기
    public void InsertItemCollection(C2G_ITEM_COLLECTION_ACK ack)
    {
        // Items added here are not marked new, so they cannot turn the mark on.
        if (ack.ItemCollectionList.Count > 0)
        {
            for (int i = 0; i < ack.ItemCollectionList.Count; ++i)
            {

                CServerCollection collection = new CServerCollection();
                collection.Code = (uint)ack.ItemCollectionList[i].Itemcode;
                collection.CollectionPk = ack.ItemCollectionList[i].collection_pk;
                collection.New = false;

                MemItemCollectionList.Add(collection);
            }
        }

        MemCollectionNewState = NewStateSetting();
    }

    // >. 뉴마크 세팅
    public bool NewStateSetting()
    {
        // >. 병사 뉴마크
        foreach (var it in MemSoldierCollectionList)
        {
            // >. 뉴가 있으면 온
            if (it.New)
            {
                // Soldiers are checked before items. The first new entry found ends the search.
                return true;
            }
        }

        // >. 아템 뉴마크
        foreach (var it in MemItemCollectionList)
        {
            // >. 뉴가 있으면 온
            if (it.New)
            {
                return true;
            }
        }


        return false;
    }

    // >. 지금 connect된 병사 마스터 숫자
    public int GetSoldierMaxCnt(int type)
    {
        // The maximum is the number of master soldiers stored under this type.
        return CSingleton<COtherXMLParser>.GetInst.MemCollectionSoilderData2[(uint)type].Count;
    }

    // >.  지금 컬렉션 중에 갖고 있는 숫자
    public int GetSoldierNowCnt(int type)
    {
        int cnt = 0;

        foreach (var it in CSingleton<COtherXMLParser>.GetInst.MemCollectionSoilderData2[(uint)type])
        {
            // Entries whose own Type differs from the requested type are skipped, so the count can
            // never exceed GetSoldierMaxCnt. For example, if 10 master entries exist for type 2
            // and 4 of those soldiers are owned, the result is 4.
            if (type == it.Type)
            {
                if (CheckSoldier(it.SoilderCode))
                {
                    ++cnt;
                }
            }
        }

        return cnt;
    }

    // >. % 오픈을 위한 숫자
    public int GetItemNowCnt(int type_, int rank_)
    {
        int cnt = 0;

        // >. 컬렉션 마스터 테이블을 루프
        foreach (var it in CSingleton<COtherXMLParser>.GetInst.MemCollectionItemData[type_][rank_])
        {
            // >. 타입과 타입 리스트가 맞는것만 체크
            if (CheckItemCollection(it.ItemCode) != null)
            {
                // Each master item costs one linear scan of the owned items, so the work grows
                // with master count times owned count.
                ++cnt;
            }    
        }

        return cnt;
    }
}
