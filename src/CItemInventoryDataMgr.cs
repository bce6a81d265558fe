/*
 * Keeps the client's in-memory item inventory as dictionaries filled from server packets:
 * unequipped items, all items including equipped ones, a five-slot equipment array per character,
 * material (stone) items, honor items and premium shop purchase counts. Server structs become
 * CItem objects through the two Pasing methods, and the Add methods route each item by its equip
 * pk: zero goes to the unequipped map, non-zero to that character's slot array, and the CItem and
 * SItemData paths also record it in the all-items map. Stat helpers sum option values per stat and
 * add enchant bonuses looked up through COtherXMLParser. ItemProduceAdd applies a crafting result
 * to gold, consumed items, the new item, material counts and open UI windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ServerNet.Protocol.Tcp;
using Common;

public class CItemInventoryDataMgr : CSingleton<CItemInventoryDataMgr>
{
    /// <summary>
    /// Unequipped items keyed by item pk; equipped items are kept out of this map by the AddNewItem
    /// overloads.
    /// </summary>
    private Dictionary<long, CItem> MemItemDataList = new Dictionary<long, CItem>();

    /// <summary>
    /// Every known item keyed by item pk, equipped or not; the equip and delete paths keep it in
    /// step with the other maps.
    /// </summary>
    private Dictionary<long, CItem> MemAllItemDataList = new Dictionary<long, CItem>();

    /// <summary>
    /// Equipment per character pk: an array of five slots where equip part N lives at index N-1,
    /// and empty slots are null.
    /// </summary>
    private Dictionary<long, CItem[]> MemEquipDataList = new Dictionary<long, CItem[]>(); 

    /// <summary>
    /// Material items keyed by item pk; when an entry already exists, updates change only its
    /// ItemCount, so the stored instance is kept.
    /// </summary>
    private Dictionary<long, CItem> MemStoneLIst = new Dictionary<long, CItem>();

    /// <summary>
    /// Honor items keyed by their Type; like the stone map, an existing entry only has its Count
    /// refreshed.
    /// </summary>
    private Dictionary<int, CHonorItemData> MemHonorItemList = new Dictionary<int, CHonorItemData>(); 

    private int MemItemInvenCount = 30;

    private int MemEquipRankCount = 7;

    private int MemSkillBookRankCount = 7;

    /// <summary>
    /// Premium shop index to purchase count; Init does not clear it, so it survives an inventory
    /// reset.
    /// </summary>
    public Dictionary<int, int> MemPremiumBuyIndexList = new Dictionary<int, int>();

    public CItemInventoryDataMgr()
	{

	}

    //모든 데이터 초기화 
    public void Init()
    {
        // Clears the five item maps but neither the premium purchase counts nor the three count
        // and rank settings.
        MemItemDataList.Clear();
        MemAllItemDataList.Clear();
        MemEquipDataList.Clear();
        MemStoneLIst.Clear();
        MemHonorItemList.Clear();
    }

    public int ItemInvenCount
    {
        get { return MemItemInvenCount; }
        set { MemItemInvenCount = value; }
    }

    public int MaxItemRank
    {
        get { return MemEquipRankCount; }
        set { MemEquipRankCount = value; }
    }

    public int MaxSkillBookRank
    {
        get { return MemSkillBookRankCount; }
        set { MemSkillBookRankCount = value; }
    }

    public Dictionary<long, CItem> GetItemDataList()
    {
        return MemItemDataList;
    }

    public Dictionary<long, CItem[]> GetEquipDataList()
    {
        return MemEquipDataList;
    }

    public Dictionary<long, CItem> GetAllItemDataList()
    {
        return MemAllItemDataList;
    }

    public Dictionary<long, CItem> GetStoneLIst()
    {
        return MemStoneLIst;
    }

    public Dictionary<int, CHonorItemData> GetHonorItemList()
    {
        return MemHonorItemList;
    }
    /// <summary>
    /// Null or empty lists do nothing. Entries with pk 0 or item code 0 are skipped. An entry with
    /// no equip pk is kept only if it is a weapon, armor, accessory or skill book, and any other
    /// type is dropped. An equipped entry goes into the slot array of the character named by its
    /// equip pk, at the part from the packet.
    /// </summary>
    public void AddItemList(List<SItemData> datalist_, bool newitem_ = false)
    {
        if (datalist_ == null)
            return;
        for (int i = 0; i < datalist_.Count; ++i)
        {
            CItem data = ServerItemDataPasing(datalist_[i], newitem_);

            if (data.ItemPk == 0)
                continue;

            if (data.BaseItem.Code == 00000000)
                continue;

            if (data.EquipPk == 0)
            {
                switch (data.BaseItem.Type)
                {
                    case eItemType.eWeapon:
                    case eItemType.eArmor:
                    case eItemType.eAccessory:
                    case eItemType.eSkillBook:
                        AddNewItem(data, newitem_);
                        break;
                }
            }
            else
            {
                AddNewEquipItem(data, data.EquipPk, data.EquipPart, newitem_);
            }
        }
    }

    /// <summary>
    /// Entries with pk 0 are skipped before conversion; the rest are merged into the stone map, so
    /// a pk seen again only updates its count.
    /// </summary>
    public void AddMaterialItemList(List<SMaterialItemData> datalist_)
    {
        if (datalist_ == null)
            return;
        for (int i = 0; i < datalist_.Count; ++i)
        {

            if (datalist_[i].item_pk == 0)
                continue;

            CItem data = ServerMaterialItemItemDataPasing(datalist_[i]);
            AddNewStoneItem(data);
        }
    }

    /// <summary>
    /// Rebuilds the item with charpk_ as its equip pk and equiparts_ as its part, then stores it. A
    /// character seen for the first time gets a new five-slot array holding only this item.
    /// </summary>
    public void AddNewEquipItem(CItem citem_, long charpk_, byte equiparts_, bool newitem_ = false)
    {
        CItem newitem = new CItem(citem_.BaseItem.Code
            , citem_.ItemPk
            , charpk_
            , citem_.Level
            , citem_.OptionOne
            , citem_.OptionTwo
            , citem_.OptionThree
            , citem_.OptionOneValue
            , citem_.OptionTwoValue
            , citem_.OptionThreeValue
            , citem_.ItemCount
            , equiparts_
            , citem_.Expvalue
            , newitem_);

        // Parts 1 to 5 map to indices 0 to 4. Part 0 is put at index 0, and only when the array is
        // built new; a part above 5 is outside this array.
        CItem[] MemTempList = new CItem[5];

        if (equiparts_ - 1 < 0)
        {
            MemTempList[equiparts_] = newitem;
        }
        else
        {
            MemTempList[equiparts_ - 1] = newitem;
        }

        // The item is recorded in the all-items map but is not removed from the unequipped map
        // here.
        if (!MemAllItemDataList.ContainsKey(newitem.ItemPk))
        {
            MemAllItemDataList.Add(newitem.ItemPk, newitem);
        }
        else
        {
            MemAllItemDataList[newitem.ItemPk] = newitem;
        }

        if (!MemEquipDataList.ContainsKey(charpk_))
        {
            MemEquipDataList.Add(charpk_, MemTempList);
        }
        else
        {
            // The loop writes only where i equals part-1, so part 3 replaces index 2. With part 0
            // no index matches, and an existing array is left as it was.
            for (int i = 0; i < MemEquipDataList[charpk_].Length; i++)
            {
                if (i == equiparts_ - 1)
                {
                    MemEquipDataList[charpk_][i] = newitem;
                }
            }
        }
    }

    /// <summary>
    /// Builds an item from raw fields and stores it only when equippk_ is 0, in the unequipped map
    /// alone. An equipped item built here is stored nowhere.
    /// </summary>
    public void AddNewItem(uint code_, long itempk_, uint equippk_, byte level_, uint opone_, uint optwo_, uint opthree_, int oponevalue_,
        int optwovalue_, int opthreevalue_, int itemcount_, byte equippart_, int expvalue_, bool newitem_)
    {
        CItem newitem = new CItem(code_, itempk_, equippk_, level_, opone_, optwo_, opthree_, oponevalue_, optwovalue_, opthreevalue_, itemcount_, equippart_, expvalue_, newitem_);

        if (equippk_ == 0)
        {
            if (!MemItemDataList.ContainsKey(itempk_))
            {
                MemItemDataList.Add(itempk_, newitem);
            }
            else
            {
                MemItemDataList[newitem.ItemPk] = newitem;
            }
        }
	}

    /// <summary>
    /// Records the item in the all-items map first. It also enters the unequipped map only when its
    /// EquipPk is 0, and a repeated pk replaces the stored instance in both maps.
    /// </summary>
    public void AddNewItem(CItem data_, bool newitem_ = false)
    {
        if (data_.ItemPk == 0)
            return;
        CItem newitem = data_;
        if (newitem == null)
        {
            Debug.Log("데이터가 없다....");
            return;
        }

        //ex. 내가 가진 아이템이 있나 없나.. 배열에 저장하기 위해서 내가 가진 개수를 체크 하기 위해...
        if (!MemAllItemDataList.ContainsKey(newitem.ItemPk))
        {
            MemAllItemDataList.Add(newitem.ItemPk, newitem);
        }
        else
        {
            MemAllItemDataList[newitem.ItemPk] = newitem;
        }

        if (newitem.EquipPk != 0)
        {
            Debug.Log("장착된 아이템이다 여기 들어 올수 없다.");
            return;
        }
        else
        {
            if (!MemItemDataList.ContainsKey(newitem.ItemPk))
            {
                MemItemDataList.Add(newitem.ItemPk, newitem);
            }
            else
            {
                MemItemDataList[newitem.ItemPk] = newitem;
            }
        }
    }

    /// <summary>
    /// Same routing as the CItem overload, but it checks the packet's pk before converting through
    /// ServerItemDataPasing.
    /// </summary>
    public void AddNewItem(SItemData data_, bool newitem_)
    {
        if (data_.item_pk == 0)
        {
            Debug.Log("데이터 없음...");
            return;
        }

        CItem newitem = ServerItemDataPasing(data_, newitem_);
        if (newitem == null)//임시
        {
            Debug.Log("데이터가 없다....");
            return;
        }

        //ex. 내가 가진 아이템이 있나 없나.. 배열에 저장하기 위해서 내가 가진 개수를 체크 하기 위해...
        if (!MemAllItemDataList.ContainsKey(newitem.ItemPk))
        {
            MemAllItemDataList.Add(newitem.ItemPk, newitem);
        }
        else
        {
            MemAllItemDataList[newitem.ItemPk] = newitem;
        }

        if (newitem.EquipPk != 0)
        {
            Debug.Log("장착된 아이템이다 여기 들어 올수 없다.");
            return;
        }
        else
        {
            if (!MemItemDataList.ContainsKey(newitem.ItemPk))
            {
                MemItemDataList.Add(newitem.ItemPk, newitem);
            }
            else
            {
                MemItemDataList[newitem.ItemPk] = newitem;
            }
        }
    }

    /// <summary>
    /// Touches only the all-items map, adding or replacing by pk. It leaves the unequipped and
    /// equipment maps unchanged.
    /// </summary>
    public void AddNewAllItem(CItem data_, bool newitem_)
    {
        if (data_.ItemPk == 0)
            return;
        CItem newitem = data_;
        if (newitem == null)
        {
            Debug.Log("데이터가 없다....");
            return;
        }

        //ex. 내가 가진 아이템이 있나 없나.. 배열에 저장하기 위해서 내가 가진 개수를 체크 하기 위해...
        if (!MemAllItemDataList.ContainsKey(newitem.ItemPk))
        {
            MemAllItemDataList.Add(newitem.ItemPk, newitem);
            Debug.Log("additem.ItemPk" + newitem.ItemPk);
            Debug.Log("additem" + newitem.EquipPk);
        }
        else
        {
            MemAllItemDataList[newitem.ItemPk] = newitem;
            Debug.Log("additem.ItemPk" + newitem.ItemPk);
            Debug.Log("additem" + newitem.EquipPk);
        }
    }

    /// <summary>
    /// For a pk already held, it copies only the count onto the stored object, and the passed
    /// instance is not kept. Pk 0 is ignored.
    /// </summary>
    public void AddNewStoneItem(CItem data_)
    {
        if (data_.ItemPk == 0)
            return;
        CItem newitem = data_;

        if (MemStoneLIst.ContainsKey(newitem.ItemPk))
        {
            MemStoneLIst[newitem.ItemPk].ItemCount = data_.ItemCount;
        }
        else
        {
            MemStoneLIst.Add(newitem.ItemPk, newitem);
        }
    }

    /// <summary>
    /// Converts the packet and merges it like the CItem overload; a packet with pk 0 is logged and
    /// ignored.
    /// </summary>
    public void AddNewStoneItem(SMaterialItemData data_)
    {
        if (data_.item_pk == 0)
        {
            Debug.Log("데이터 없음...");
            return;
        }
        CItem newitem = ServerMaterialItemItemDataPasing(data_);

        if (MemStoneLIst.ContainsKey(newitem.ItemPk))
        {
            MemStoneLIst[newitem.ItemPk].ItemCount = newitem.ItemCount;
        }
        else
        {
            MemStoneLIst.Add(newitem.ItemPk, newitem);
        }
    }

    public void DeleteStoneItem(long itempk_)
    {
        if (MemStoneLIst.ContainsKey(itempk_))
        {
            MemStoneLIst.Remove(itempk_);
        }
        else
        {
            Debug.Log("아이템이 없다....");
        }
    }

    /// <summary>
    /// Looks only among unequipped items and returns null when absent; equipped items are found
    /// through GetAllItem or GetEquipItemData.
    /// </summary>
    public CItem GetItem(long itempk_)
    {
        if (!MemItemDataList.ContainsKey(itempk_))
        {
            Debug.Log("아이템이 없다....");
            return null;
        }

        return MemItemDataList[itempk_];
    }

    public CItem GetAllItem(long itempk_)
    {
        if (!MemAllItemDataList.ContainsKey(itempk_))
        {
            Debug.Log("아이템이 없다....");
            return null;
        }
        return MemAllItemDataList[itempk_];
    }

    public bool SearchItem(long itempk_)
    {
        return MemItemDataList.ContainsKey(itempk_);
    }

    /// <summary>
    /// Tries the same pk as a key in all three maps, including the equipment map whose keys are
    /// character pks. Slot arrays holding this item are not searched.
    /// </summary>
    public void DeleteItem(long itempk_)
    {
        if (MemEquipDataList.ContainsKey(itempk_))
        {
            MemEquipDataList.Remove(itempk_);
        }

        if (MemItemDataList.ContainsKey(itempk_))
        {
            MemItemDataList.Remove(itempk_);
        }

        if (MemAllItemDataList.ContainsKey(itempk_))
        {
            MemAllItemDataList.Remove(itempk_);
        }
    }

    //캐릭터 삭제시 워리어 타입 전체 삭제 mem
    public void DeleteFriendItem()
    {
        // Only the slot array under character key -1 is visited. Its items are removed from the
        // unequipped and all-items maps, while the array itself stays in the equipment map.
        foreach (KeyValuePair<long, CItem[]> data in MemEquipDataList)
        {
            if (data.Key == -1)
            {
                for (int i = 0; i < data.Value.Length; i++)
                {
                    if (data.Value[i] != null)
                    {
                        if (MemItemDataList.ContainsKey(data.Value[i].ItemPk))
                        {
                            MemItemDataList.Remove(data.Value[i].ItemPk);
                        }

                        if (MemAllItemDataList.ContainsKey(data.Value[i].ItemPk))
                        {
                            MemAllItemDataList.Remove(data.Value[i].ItemPk);
                        }
                    }


                }
            }
        }
    }

    /// <summary>
    /// IsAllNull becomes true as soon as any occupied slot is seen, including the slot that
    /// matches. Example: slots [null, X, null, null, null] and X removed leaves the flag true, so
    /// the now-empty array is kept. The array is dropped only when no occupied slot was found.
    /// </summary>
    public void DeleteEquipItem(long equippk_, long itempk_)
    {
        //해당 캐릭터의 모든 장착 아이템이 null이면 배열 삭제
        bool IsAllNull = false;

        if (!MemEquipDataList.ContainsKey(equippk_))
            return;

        for (int i = 0; i < MemEquipDataList[equippk_].Length; i++)
        {
            if (MemEquipDataList[equippk_][i] != null)
            {
                IsAllNull = true;
                if (itempk_ == MemEquipDataList[equippk_][i].ItemPk)
                {
                    MemEquipDataList[equippk_][i] = null;
                    break;
                }
            }
        }

        // If the pk is not in the all-items map, the method returns before the array-removal check
        // runs.
        if (!MemAllItemDataList.ContainsKey(itempk_))
            return;
        MemAllItemDataList.Remove(itempk_);

        if (IsAllNull == false)
        {
            MemEquipDataList.Remove(equippk_);
        }
    }

    /// <summary>
    /// Only reads the slot for the given part, valid for 1 to 5, and removes nothing. It returns
    /// null when the character has no slot array.
    /// </summary>
    public CItem DeleteEquipItemData(long charpk_, byte addequippart_)
    {
        CItem tempdata;

        if (!MemEquipDataList.ContainsKey(charpk_))
            return null;

        tempdata = MemEquipDataList[charpk_][addequippart_ - 1];

        return tempdata;
    }

    //장착된 아이템인지 아닌지 비교하고 아이템....
    public CItem GetEquipItemData(long itempk_, long charpk_)
    {
        if (!MemEquipDataList.ContainsKey(charpk_))
            return null;

        for (int i = 0; i < MemEquipDataList[charpk_].Length; i++)
        {
            if (null != MemEquipDataList[charpk_][i])
            {
                if (MemEquipDataList[charpk_][i].ItemPk == itempk_)
                {
                    return MemEquipDataList[charpk_][i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Searches every character's slots and returns the first match in dictionary enumeration
    /// order, or null.
    /// </summary>
    public CItem GetEquipItemData(long itempk_)
    {
        foreach (KeyValuePair<long, CItem[]> data in MemEquipDataList)
        {
            for (int i = 0; i < data.Value.Length; i++)
            {
                if (null != data.Value[i])
                {
                    if (data.Value[i].ItemPk == itempk_)
                    {
                        return data.Value[i];
                    }
                }
            }
        }
        return null;
    }



    //스킬북이 있는지 없는지 판단하자..
    public bool MySkillBook()
    {
        // True as soon as any unequipped item is a skill book; equipped skill books are not
        // counted.
        foreach (KeyValuePair<long, CItem> data in MemItemDataList)
        {
            if (data.Value.BaseItem.Type == eItemType.eSkillBook)
            {
                return true;
            }
        }

        return false;
    }

    // 해당 그레이드 아이템 정보를 찾아서 그 아이템의 Pk 값들을 반환...
    public List<long> GetRankItemPK(uint Rank_, eItemType Type_)
    {
        List<long> RankPK = new List<long>();
        foreach (KeyValuePair<long, CItem> data in MemItemDataList)
        {
            if (data.Value.BaseItem.Type == Type_ && data.Value.BaseItem.Grade == Rank_)
            {
                RankPK.Add(data.Value.ItemPk);
            }
        }
        return RankPK;
    }

    public List<long> GetRankItemTypePK(int Rank_, eSkillType SkillBookType_)
    {
        List<long> RankPK = new List<long>();
        foreach (KeyValuePair<long, CItem> data in MemItemDataList)
        {
            // Filters unequipped skill books by grade, then looks up each book's passive skill
            // through StatValue3 and keeps it only if the skill type matches.
            if (data.Value.BaseItem.Type == eItemType.eSkillBook && (int)data.Value.BaseItem.Grade == Rank_)
            {
                if (CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((data.Value.BaseItem as CSkillBookItem).StatValue3).SkillType == SkillBookType_)
                {
                    RankPK.Add(data.Value.ItemPk);
                }
            }
        }
        return RankPK;
    }

    /// <summary>
    /// Linear scan by item code that returns the first matching stone, or null.
    /// </summary>
    public CItem GetStoneItem(uint code_)
    {
        foreach (KeyValuePair<long, CItem> data in MemStoneLIst)
        {
            if (code_ == data.Value.BaseItem.Code)
            {
                return data.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Scans by key, so the result matches a dictionary lookup on the pk; it returns null when
    /// absent.
    /// </summary>
    public CItem GetStoneItem(long itempk_)
    {
        foreach (KeyValuePair<long, CItem> data in MemStoneLIst)
        {
            if (itempk_ == data.Key)
            {
                return data.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the count of the first stone with this code, or 0 when no stone has it.
    /// </summary>
    public int GetStoneItemCount(uint code_)
    {
        foreach (KeyValuePair<long, CItem> data in MemStoneLIst)
        {
            if (code_ == data.Value.BaseItem.Code)
            {
                return data.Value.ItemCount;
            }
        }
        return 0;


    }

    /// <summary>
    /// Returns the pk of the first stone with this code. The 0 returned when none is found is also
    /// the pk value the Add methods reject.
    /// </summary>
    public long GetStoneItemCodeSerchPK(uint code_)
    {
        foreach (KeyValuePair<long, CItem> data in MemStoneLIst)
        {
            if (code_ == data.Value.BaseItem.Code)
            {
                return data.Key;
            }
        }
        return 0;
    }

    /// <summary>
    /// Code_ is used as an item pk key here. It overwrites the stored count, and an unknown key is
    /// only logged.
    /// </summary>
    public void StoneItemCountSelect(long Code_,int SelectCount_)
    {
        if (MemStoneLIst.ContainsKey(Code_))
        {
            MemStoneLIst[Code_].ItemCount = SelectCount_;
        }
        else
        {
            Debug.LogError("피케이 없다! = " + Code_);
        }
    }

    public void UseSoldierTime(long pk_)
    {
        DateTime CurDate = DateTime.Now;
        // Seconds since 2000-01-01, so a later use gives a larger value; an int holds them until January 2068.
        int iValue = (int)(CurDate - new DateTime(2000, 1, 1)).TotalSeconds;
        // The value is stored in Unity PlayerPrefs under the soldier pk as a string, so it
        // persists between sessions.
        PlayerPrefs.SetInt(pk_.ToString(), iValue);
    }

    /// <summary>
    /// Maps a server item to a CItem. The equipped soldier becomes the equip pk, the enchant
    /// becomes the level, and the count is fixed at 1, so each equipment item is one record.
    /// </summary>
    public CItem ServerItemDataPasing(SItemData data_, bool newitem_ = false)
    {
        CItem NewItem = new CItem((uint)data_.item_code,
            data_.item_pk,
            data_.equiped_soldier,
            (byte)data_.enchant,
            (uint)data_.mainoption,// opone_,
            (uint)data_.suboption1, //optwo_,
            (uint)data_.suboption2, //opthree_,
            data_.mainvalue,  //oponevalue_,
            data_.suboption1value,// optwovalue_, 
            data_.suboption2value, //opthreevalue_, 				
            1, //itemcount_,
            (byte)data_.equiped_type, //equippart_,
            data_.enchant_exp, //expvalue_,
            newitem_);
        return NewItem;
    }

    /// <summary>
    /// Keeps only code, pk and count; every option, level, part and exp is 0, and the item is never
    /// flagged new.
    /// </summary>
    public CItem ServerMaterialItemItemDataPasing(SMaterialItemData data_)
    {
        /// S2GMaterialItemData
        CItem NewItem = new CItem((uint)data_.item_code,
            data_.item_pk,
            0,
            0,
            0,
            0,
            0,
            0,  //oponevalue_,
            0,// optwovalue_, 
            0, //opthreevalue_, 				
            data_.itemcount, //itemcount_,
            0, //equippart_,
            0, //expvalue_,
            false);
        return NewItem;
    }

    /// <summary>
    /// Adds up the values of any of the three options whose stat id is attack; null gives 0.
    /// Example: options (attack 10, defence 5, attack 3) give 13.
    /// </summary>
    public float ItemStatValue_At(CItem data_)
    {
        float itemvalue = 0.0f;
        if (data_==null)
        {
            return itemvalue;
        }
        if (data_.OptionOne == (uint)eItemStat.eAttack
            && data_.OptionOneValue != 0)
        {
            itemvalue += data_.OptionOneValue;
        }

        if (data_.OptionTwo == (uint)eItemStat.eAttack
            && data_.OptionTwoValue != 0)
        {
            itemvalue += data_.OptionTwoValue;
        }

        if (data_.OptionThree == (uint)eItemStat.eAttack
            && data_.OptionThreeValue != 0)
        {
            itemvalue += data_.OptionThreeValue;
        }
        return itemvalue;
    }

    /// <summary>
    /// Same summing as ItemStatValue_At for the defence stat, with no null guard on the item.
    /// </summary>
    public float ItemStatValue_Df(CItem data_)
    {
        float itemvalue = 0.0f;

        if (data_.OptionOne == (uint)eItemStat.eDefance
            && data_.OptionOneValue != 0)
        {
            itemvalue += data_.OptionOneValue;
        }

        if (data_.OptionTwo == (uint)eItemStat.eDefance
            && data_.OptionTwoValue != 0)
        {
            itemvalue += data_.OptionTwoValue;
        }

        if (data_.OptionThree == (uint)eItemStat.eDefance
            && data_.OptionThreeValue != 0)
        {
            itemvalue += data_.OptionThreeValue;
        }
        return itemvalue;
    }
    /// <summary>
    /// Same summing for the health stat, also without a null guard.
    /// </summary>
    public  float ItemStatValue_Hp(CItem data_)
    {
        float itemvalue = 0.0f;
        if (data_.OptionOne == (uint)eItemStat.eHeath
            && data_.OptionOneValue != 0)
        {
            itemvalue += data_.OptionOneValue;
        }

        if (data_.OptionTwo == (uint)eItemStat.eHeath
            && data_.OptionTwoValue != 0)
        {
            itemvalue += data_.OptionTwoValue;
        }

        if (data_.OptionThree == (uint)eItemStat.eHeath
            && data_.OptionThreeValue != 0)
        {
            itemvalue += data_.OptionThreeValue;
        }
        return itemvalue;
    }

    /// <summary>
    /// The result has one entry per eItemStat value and is indexed by option stat id; it is all
    /// zeros when the soldier has no slot array.
    /// </summary>
    public float[] SoliderEquipItemStatValue(long soliderpk_)
    {
        float[] retvalue = new float[(int)eItemStat.eEnd];

        if (!MemEquipDataList.ContainsKey(soliderpk_))
        {
            return retvalue;
        }

        for (int i = 0; i < MemEquipDataList[soliderpk_].Length; i++)
        {
            CItem data = MemEquipDataList[soliderpk_][i];
            if (data == null)
                continue;
            // Option one adds the enchant-adjusted value, while options two and three add their
            // raw values. Example: option one attack 10 at level 3 with plus value 2 adds 16 to
            // the attack entry, and a skill book's option one adds 0.
            retvalue[(int)data.OptionOne] += ItemUpGradetValue(data);
            retvalue[(int)data.OptionTwo] += data.OptionTwoValue;
            retvalue[(int)data.OptionThree] += data.OptionThreeValue;
        }

        return retvalue;
    }

    /// <summary>
    /// Returns passive skill codes for the skill books in the soldier's slots, found through each
    /// book's StatValue3, in slot order.
    /// </summary>
    public List<uint> EquipSkillBookCode(long soliderpk_)
    {
        List<uint> codelist = new List<uint>();

        if (!MemEquipDataList.ContainsKey(soliderpk_))
        {
            return codelist;
        }

        for (int i = 0; i < MemEquipDataList[soliderpk_].Length; i++)
        {
            CItem data = MemEquipDataList[soliderpk_][i];
            if (data != null)
            {
                if (data.BaseItem.Type == eItemType.eSkillBook)
                {
                    CSkillBookItem skillbook = data.BaseItem as CSkillBookItem;
                    CPasSkillData passive = COtherXMLParser.GetInst.GetPasSkillData(skillbook.StatValue3);
                    codelist.Add(passive.SkillCode);
                }
            }
        }

        return codelist;
    }


    //해당 아이템 공업글 수치를 찾는다.
    public float ItemUpGradetValue(CItem data_, int option=1)
    {
       if(data_==null)
        {
            return 0;
        }
        if(data_.BaseItem.Type == eItemType.eSkillBook)
        {
            return 0;
        }

        CEquipItem BaseItem = data_.BaseItem as CEquipItem;
        CItemOpData GetStat = new CItemOpData();
        // For an option other than 1 or 2 no table lookup happens, so GetStat keeps the freshly
        // built object and the final branch uses it with OptionThreeValue.
        if (option == 1)
        {
            GetStat = COtherXMLParser.GetInst.GetItemOption(BaseItem.StatValue1, (eItemStat)data_.OptionOne);
         }
        else if(option == 2)
        {
            GetStat = COtherXMLParser.GetInst.GetItemOption(BaseItem.StatValue2, (eItemStat)data_.OptionTwo);
        }
        
        if(GetStat==null)
        {
            Debug.Log("아이템 스텟이 존재 하지 않는다,,,,");
            if (option == 1)
            {
                return data_.OptionOneValue;
            }
            else if (option == 2)
            {
                return data_.OptionTwoValue;
            }
            else
            {
                return data_.OptionThreeValue;
            }
        }
        if (option==1)
        {
            return data_.Level * GetStat.EnchatPlusValue + data_.OptionOneValue;
        }
        else if (option == 2)
        {
            return data_.Level * GetStat.EnchatPlusValue + data_.OptionTwoValue;
        }
        else
        {
            return data_.Level * GetStat.EnchatPlusValue + data_.OptionThreeValue;
        }

    }

    /// <summary>
    /// Same formula as the CItem version for the first option only, taking enchant, option id and
    /// value from the soldier item data.
    /// </summary>
    public float ItemUpGradetValue(CItemData data_, CSoldierItem ItemData_)
    {
        if (data_ == null)
        {
            return 0;
        }
        if (data_.ItemType == eItemType.eSkillBook)
        {
            return 0;
        }

        CItemOpData GetStat = COtherXMLParser.GetInst.GetItemOption(data_.StatValue1, (eItemStat)ItemData_.Option[0]);

        if (GetStat == null)
        {
            Debug.Log("아이템 스텟이 존재 하지 않는다,,,,");
                return ItemData_.OptionValue[0];
        }
        return ItemData_.Enchant * GetStat.EnchatPlusValue + ItemData_.OptionValue[0];
    }

    /// <summary>
    /// Previews option one's value at level_ in place of the item's current level. Example: base
    /// 10, plus value 2, level 4 gives 18.
    /// </summary>
    public float NextItemUpGradetValue(CItem data_, uint level_)
    {
        if (data_ == null)
        {
            return 0;
        }
        if (data_.BaseItem.Type == eItemType.eSkillBook)
        {
            return 0;
        }

        CEquipItem BaseItem = data_.BaseItem as CEquipItem;
        CItemOpData GetStat = COtherXMLParser.GetInst.GetItemOption(BaseItem.StatValue1, (eItemStat)data_.OptionOne);

        if (GetStat == null)
        {
            Debug.Log("아이템 스텟이 존재 하지 않는다,,,,");
            return data_.OptionOneValue;
        }
        return level_ * GetStat.EnchatPlusValue + data_.OptionOneValue;
    }
    /// <summary>
    /// nguibar 에 아이템 표시
    /// </summary>
    public bool NewItemTake()
    {
        // True if any soldier or any unequipped item carries a new flag. Soldiers are checked
        // first, and the scan stops at the first hit.
        foreach(CSoldierDataBase SoldierData in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            if (SoldierData.MemNew)
            {
                return true;
            }
        }

        foreach (CItem ItemData in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Values)
        {
            if (ItemData.NewItem)
            {
                return true;
            }
        }

        return false;
    }

    public void ItemProduceAdd(C2G_ITEM_PRODUCE_ACK Data_)
    {
        // The crafted item is flagged new, so NewItemTake reports it until the flag is cleared.
        CItem newitem = ServerItemDataPasing(Data_.NewItem, true);

        CSingleton<CPlayerManager>.GetInst.PlayerGold = Data_.ChangeMoney;
        Debug.Log("받은 아이템 pk = "+ newitem.ItemPk);
        // Consumed items are removed through DeleteItem before the new item is stored.
        for (int i = 0; i < Data_.DeleteItemDataList.Count; i++)
        {
            Debug.Log("지울 아이템 pk = " + Data_.DeleteItemDataList[i]);
            DeleteItem(Data_.DeleteItemDataList[i]);
        }

        // Only weapon, armor, accessory and skill book results are stored; any other type is not
        // added to the maps.
        switch (newitem.BaseItem.Type)
        {
            case eItemType.eWeapon:
            case eItemType.eArmor:
            case eItemType.eAccessory:
                // A crafted equipment item that already has an equip pk goes straight into that
                // character's slot array.
                if (newitem.EquipPk != 0)
                {
                    CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(newitem, newitem.EquipPk, newitem.EquipPart, newitem.NewItem);
                }
                else
                {
                    AddNewItem(newitem, true);
                }

                //UI용 =========================================
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildFactory") && INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"].MemOpen)
                {
                    if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildFactoryPopup"))
                    {
                        (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactoryPopup"] as CNGUITownGuildFactoryPopup).SetPk(newitem.ItemPk);

                    }
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"] as CNGUITownGuildFactory).StartEffect();
                }
                //UI용 =========================================
                break;
            case eItemType.eSkillBook:
                AddNewItem(newitem, true);
                // When the upgrade window is open, it is told about the crafted skill book and the
                // gold is set again from the packet.
                if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("NGUIItemUpgrade") && (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).MemOpen == true)
                {
                    (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"] as NGUIItemUpgrade).CompleteAck(eItemUpgradeTab.CraftSkillBook, (int)Data_.NewItem.item_pk);
                    CSingleton<CPlayerManager>.GetInst.PlayerGold = Data_.ChangeMoney;
                }

                //스킬북은 골드만 지불..

                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildFactory") && INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"].MemOpen)
                {
                    if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildFactoryPopup"))
                    {
                        (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactoryPopup"] as CNGUITownGuildFactoryPopup).SetPk(newitem.ItemPk);
                    }
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"] as CNGUITownGuildFactory).StartEffect();
                }
                break;
        }

        // A non-zero remaining count is written through the indexer, so the material pk must
        // already be in the stone map. A count of 0 removes the stone instead.
        if (Data_.MaterialItemCount != 0)
        {
            MemStoneLIst[Data_.MaterialItemPK].ItemCount = Data_.MaterialItemCount;
        }
        else
        {
            DeleteStoneItem(Data_.MaterialItemPK);
        }

        if (Data_.MaterialItemCount2 != 0)
        {
            MemStoneLIst[Data_.MaterialItemPK2].ItemCount = Data_.MaterialItemCount2;
        }
        else
        {
            DeleteStoneItem(Data_.MaterialItemPK2);
        }

        // The factory list is refreshed last so it shows the new item and the updated material
        // counts.
        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUITownGuildFactory") && INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"].MemOpen)
        {
            (INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildFactory"] as CNGUITownGuildFactory).ScrollUpdate();
        }
    }

    /// <summary>
    /// Keeps only shop indices found in the premium shop table. An index already held keeps its
    /// stored count, because this bulk load never overwrites.
    /// </summary>
    public void AddPremiumBuyIndexList(List<SShopData> datalist_)
    {
        Debug.Log("AddPremiumBuyIndexList");
        if (datalist_ == null)
            return;
        for (int i = 0; i < datalist_.Count; ++i)
        {
            if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)datalist_[i].shop_index))
            {
                if (!MemPremiumBuyIndexList.ContainsKey(datalist_[i].shop_index))
                {
                    CLog.LogD("구입한 인덱스 = " + datalist_[i].shop_index);
                    CLog.LogD("구입한 갯수 = " + datalist_[i].count);
                    MemPremiumBuyIndexList.Add(datalist_[i].shop_index, datalist_[i].count);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the list overload, it overwrites the count of an index already held with the packet's
    /// count.
    /// </summary>
    public void AddPremiumBuyIndexList(SShopData data)
    {
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)data.shop_index))
        {
            if (!MemPremiumBuyIndexList.ContainsKey(data.shop_index))
            {
                MemPremiumBuyIndexList.Add(data.shop_index, data.count);
            }
            else
            {
                MemPremiumBuyIndexList[data.shop_index] = data.count;
            }
        }
    }
    /// <summary>
    /// Counts one purchase locally: a new index starts at 1 and an existing one is incremented.
    /// Indices missing from the premium table are ignored.
    /// </summary>
    public void AddPremiumBuyIndexList(int index_)
    {
        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey((uint)index_))
        {
            if (!MemPremiumBuyIndexList.ContainsKey(index_))
            {
                MemPremiumBuyIndexList.Add(index_, 1);
            }
            else
            {
                Debug.Log(MemPremiumBuyIndexList[index_]);
                MemPremiumBuyIndexList[index_] += 1;
            }
        }
    }

    /// <summary>
    /// 길매결정서 관련
    /// </summary>
    public void AddHonorItemList(CHonorItemData data_)
    {
        // A null argument is ignored. For a Type already held, only Count is copied onto the
        // stored object.
        if (data_ == null)
            return;

        if (MemHonorItemList.ContainsKey(data_.Type))
        {
            MemHonorItemList[data_.Type].Count = data_.Count;
        }
        else
        {
            MemHonorItemList.Add(data_.Type, data_);
        }
    }
}
