/*
 * Tracks how many seconds the player has been connected and which of five access-time rewards have
 * been claimed. The time is set by SetAcessTime and then grows by one for each second accumulated
 * in Update. Claimed flags arrive from the server as a bitmask through SetGetReward.
 * GetAccessRewardState compares the time with the reward table to tell whether any reward is
 * ready. SetRewardAck applies a server reward reply to the player's totals and inventory,
 * refreshes the connection reward window if it is open, and shows a popup of the gains.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Common;
using ServerNet.Protocol.Tcp;
using ServerNet;
using FenvirioCommon;

public class CAsscessTimeManager : CSingleton<CAsscessTimeManager>
{
    private int MemAsscessTime;

    /// <summary>
    /// One flag per reward tier; flag i matches tier i+1 in MemAccessTimeRewardData.
    /// </summary>
    bool[] MemGetReward = new bool[5];
    public CAsscessTimeManager()
    {

    }

    public void SetAcessTime(int sec_)
    {
        // Reset also clears the claimed flags and refreshes the reward window, so a later
        // SetGetReward call is needed to restore them.
        Reset();

        MemAsscessTime = sec_;
    }


    public void SetGetReward(int cnt_)
    {
        // Bit k of cnt_ becomes flag k: the binary string is read left to right while j counts
        // down from the lowest bit. For example, 5 gives "101", which sets flags 2 and 0 and
        // clears flag 1.
        string result = System.Convert.ToString(cnt_, 2);

        if(cnt_ ==0)
        {
            for (int i = 0; i < MemGetReward.Length; i++)
            {
                MemGetReward[i] = false;
            }
        }

        // Flags above the highest set bit keep their earlier values. cnt_ must stay below 32 to
        // fit five flags, and a negative value changes nothing.
        if(cnt_ >0)
        {
            int j = result.Length - 1;
            for (int i = 0; i < result.Length; i++)
            {
                if (result[i] == '1')
                {
                    MemGetReward[j] = true;
                }
                else
                {
                    MemGetReward[j] = false;
                }
                j--;
            }
        }
    }

    public bool GetGetReward(int index_)
    {
        // index_ ranges 0 to 4.
        return MemGetReward[index_];
    }

    public int GetAsscessTime()
    {
        return MemAsscessTime;
    }

	/// <summary>
	/// Both reward slots are handled alike. The server sends the new total, so the gain shown is
	/// that total minus the current value, and then the total replaces the current value. For
	/// example, gold 1000 with Item1_Value 1250 shows 250 and sets 1250.
	/// </summary>
	public void SetRewardAck(C2G_TR_ACCESSTIME_REWARD_ACK ack_)
	{
	    CAllResultData resultData = new CAllResultData();
        switch((TimeRewardType)ack_.Item1_Type)
	    {
            case TimeRewardType.LowSoldierGem:
            case TimeRewardType.MidSoldierGem:
            case TimeRewardType.HightSoldierGem:
            case TimeRewardType.VHightSoldierGem:
            case TimeRewardType.LowItemGem:
            case TimeRewardType.MidItemGem:
            case TimeRewardType.HightItemGem:
            case TimeRewardType.VHightItemGem:
                Debug.Log("아이탬 코드 !! = " + ack_.MaterialItem1.item_code);
                // An item code of 0 means this slot holds no item. Otherwise the gain is the
                // server value minus the count of the stone with this item_pk, and the parsed item
                // is then added to the inventory.
                if (ack_.MaterialItem1.item_code != 0)
                {
                    Debug.Log("아이탬 갯수 = " + ack_.MaterialItem1.itemcount);
                    resultData.MemItemCnt.Add(CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)ack_.MaterialItem1.item_code).ItemName[(int)CStringManager.MemStringType],
                        ack_.Item1_Value - CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(ack_.MaterialItem1.item_pk).ItemCount);
                    CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack_.MaterialItem1));
                }

			    break;

            case TimeRewardType.Gold:
                // += makes both slots add into one total when they share a type. For example, gold
                // 1000, slot one 1250 and slot two 1400 add 250 and 150, giving 400.
                resultData.MemGoldvalue += ack_.Item1_Value - CSingleton<CPlayerManager>.GetInst.PlayerGold;
                Debug.Log("서버에서 받은 골드 = " + ack_.Item1_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.Item1_Value;
                break;

            case TimeRewardType.Cash:
                resultData.MemCashvalue += ack_.Item1_Value - CSingleton<CPlayerManager>.GetInst.PlayerCash;
                Debug.Log("서버에서 받은 캐시 = " + ack_.Item1_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerCash = ack_.Item1_Value;
                break;

            case TimeRewardType.Honor:
                resultData.MemHonorvalue += ack_.Item1_Value - CSingleton<CPlayerManager>.GetInst.PlayerHonor;
                Debug.Log("서버에서 받은 명예 = " + ack_.Item1_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack_.Item1_Value;
                break;
            case TimeRewardType.Key:
                // Only the difference is recorded for display; PlayerKey is not assigned here.
                resultData.MemKeyvalue += ack_.Item1_Value - CSingleton<CPlayerManager>.GetInst.PlayerKey;
                break;
            default:
                break;
	    }
        //=========================================== 보상 아이템 1

        switch ((TimeRewardType)ack_.Item2_Type)
        {
            case TimeRewardType.LowSoldierGem:
            case TimeRewardType.MidSoldierGem:
            case TimeRewardType.HightSoldierGem:
            case TimeRewardType.VHightSoldierGem:
            case TimeRewardType.LowItemGem:
            case TimeRewardType.MidItemGem:
            case TimeRewardType.HightItemGem:
            case TimeRewardType.VHightItemGem:
                Debug.Log("아이탬 코드 !! = " + ack_.MaterialItem2.item_code);
                if (ack_.MaterialItem2.item_code != 0)
                {
                    Debug.Log("아이탬 겟수 = " + ack_.MaterialItem2.itemcount);
                    resultData.MemItemCnt.Add(CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)ack_.MaterialItem2.item_code).ItemName[(int)CStringManager.MemStringType], 
                        ack_.Item2_Value - CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(ack_.MaterialItem2.item_pk).ItemCount);
                    CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack_.MaterialItem2));
                }

                break;

            case TimeRewardType.Gold:
                resultData.MemGoldvalue += ack_.Item2_Value - CSingleton<CPlayerManager>.GetInst.PlayerGold;
                Debug.Log("서버에서 받은 골드 = " + ack_.Item2_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.Item2_Value;
                break;

            case TimeRewardType.Cash:
                resultData.MemCashvalue += ack_.Item2_Value - CSingleton<CPlayerManager>.GetInst.PlayerCash;
                Debug.Log("서버에서 받은 캐시 = " + ack_.Item2_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerCash = ack_.Item2_Value;
                break;

            case TimeRewardType.Honor:
                resultData.MemHonorvalue += ack_.Item2_Value - CSingleton<CPlayerManager>.GetInst.PlayerHonor;
                Debug.Log("서버에서 받은 명예 = " + ack_.Item2_Value);
                CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack_.Item2_Value;
                break;
            case TimeRewardType.Key:
                resultData.MemKeyvalue += ack_.Item2_Value - CSingleton<CPlayerManager>.GetInst.PlayerKey;
                break;
            default:
                break;
        }
        //=========================================== 보상 아이템 2
        SetGetReward(ack_.TR_AccessTime.process_count);

        // Refreshes the reward window only if it is registered and currently open.
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIConnectionReward") && (INGUIWinMgr.GetInst.MemWinList["CGUIConnectionReward"] as CGUIConnectionReward).MemOpen)
        {
            (INGUIWinMgr.GetInst.MemWinList["CGUIConnectionReward"] as CGUIConnectionReward).SetGetReward();
        }

        // Shows the gains collected in resultData, with title and text from the string table.
        CSingleton<CPopupManager>.GetInst.OpenPopup(CSingleton<CStringManager>.GetInst.GetString(972), CSingleton<CStringManager>.GetInst.GetString(836), resultData);
	}
    /// <summary>
    /// 설정된 시간들 초기화
    /// </summary>
    public void Reset()
    {
        for(int i = 0; i < MemGetReward.Length; i++)
        {
            MemGetReward[i] = false;
        }

        MemAsscessTime = 0;

        // An open window is refreshed so it shows the cleared flags.
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIConnectionReward") && (INGUIWinMgr.GetInst.MemWinList["CGUIConnectionReward"] as CGUIConnectionReward).MemOpen)
        {
            (INGUIWinMgr.GetInst.MemWinList["CGUIConnectionReward"] as CGUIConnectionReward).SetGetReward();
        }
    }

    public void ResetCheck()
    {
        // Each call moves the reset time forward by exactly one day, so after missed days it takes
        // several calls to get ahead of now; for example, a time 49 hours back needs three calls.
        // Every advancing call also restores five challenges and resets access data.
        if (CSingleton<CArenaDataManager>.GetInst.ReSetTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
        {
            CSingleton<CArenaDataManager>.GetInst.ReSetTime = CSingleton<CArenaDataManager>.GetInst.ReSetTime.AddDays(1);
            CSingleton<CArenaDataManager>.GetInst.GetChallengeCount = 5;
            Reset();
        }
    }

    float deltavalue = 0;
    public void Update()
    {
        // Adds at most one second per call and carries the remainder; for example, deltas of 0.4,
        // 0.4 and 0.4 add one second and leave 0.2. A delta above 1 leaves its surplus for the
        // following calls.
        deltavalue += RealTime.deltaTime;
        if (deltavalue >= 1)
        {
            MemAsscessTime++;
            deltavalue -= 1;
        }
    }

    public bool GetAccessRewardState()
    {
        for (int i = 0; i < 5; i++)
        {
            // Table keys run 1 to 5 and flags 0 to 4. Returns true as soon as one tier's time is
            // reached while its flag is still unclaimed.
            if (CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData[i+1].Time <= MemAsscessTime && MemGetReward[i] == false)
            {
                return true;
            }
        }

        return false;
    }
}
