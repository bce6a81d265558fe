/*
 * Tracks a timed reward cycle. PantherReward holds one reward slot, and the PantherManager
 * singleton keeps the current phase, the claim time, an after-claim deadline and up to three
 * reward slots. SetPantherInfo and SetGetItemComplete choose the phase from m_Getting and the
 * CTimeManager clock. SetPantherData applies a claim reply to player currency and to the soldier
 * and item inventories, then refreshes the phase and slots and passes the result to the
 * NGUIPanther window if it is open. Update must be called repeatedly to move the phase forward
 * when the stored times arrive.
 */
using System;
using Common;
using ServerNet.Protocol.Tcp;
using UnityEngine;

/// <summary>
/// One reward slot; the option type and value pairs are only filled for reward type 2.
/// </summary>
public class PantherReward
{
    /// <summary>
    /// Whether this slot has been claimed, set from the server's Receipt flag in SetPantherData.
    /// </summary>
    public bool AlreadyReceipt;

    public int RewardType;

    public int RewardCode;

    public int RewardValue;

    public int ItemOptionType1;

    public int ItemOptionValue1;

    public int ItemOptionType2;

    public int ItemOptionValue2;

    public int ItemOptionType3;

    public int ItemOptionValue3;
}

public class PantherManager : CSingleton<PantherManager>
{
    /// <summary>
    /// NONE means no state yet and is also set at the start of SetPantherData. eStanByGet waits for
    /// m_ReceiptTime, eCanGetIt allows a claim, and eAfterGet waits for m_NextChangeTime.
    /// </summary>
    public enum Phase
    {
        NONE = -1,
        eStanByGet,
        eCanGetIt,
        eAfterGet
    }

    public PantherManager.Phase m_NowPhase = PantherManager.Phase.NONE;

    /// <summary>
    /// Deadline of the eAfterGet phase; Update returns to eStanByGet once server time passes it.
    /// </summary>
    public DateTime m_NextChangeTime = default(DateTime);

    public DateTime m_ReceiptTime = default(DateTime);

    public PantherReward[] m_Reward = new PantherReward[3];

    public int m_RefreshType;

    public bool m_CanSendRefresh = true;

    /// <summary>
    /// 0 means no claim in progress. SetPantherInfo treats 1 as a 30-second wait and any other
    /// nonzero value as a 10-second wait.
    /// </summary>
    public int m_Getting;

    public bool m_PantherTutorial_EffectEnd;

    public void SetPantherInfo(SPanterData _packet, int getindex_)
    {
        m_ReceiptTime = _packet.ReceiptTime;
        m_Getting = getindex_;
        if (m_Getting == 0)
        {
            // A claim time strictly in the past makes the reward claimable at once. An equal time
            // stays in eStanByGet, and Update promotes it on its next check, which uses <=.
            if (m_ReceiptTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                m_NowPhase = PantherManager.Phase.eCanGetIt;
            }
            else
            {
                m_NowPhase = PantherManager.Phase.eStanByGet;
            }
        }
        else
        {
            m_NowPhase = PantherManager.Phase.eAfterGet;
            if (m_Getting == 1)
            {
                // The deadline counts from the moment of the call: a call at server time t sets it
                // to t plus 30 seconds.
                m_NextChangeTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(30.0);
            }
            else
            {
                m_NextChangeTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(10.0);
            }
        }
    }

    /// <summary>
    /// Uses server time from CTimeManager for the 10-minute after-claim period, like the other
    /// paths.
    /// </summary>
    public void SetGetItemComplete()
    {
        if (m_Getting == 0)
        {
            if (m_ReceiptTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                m_NowPhase = PantherManager.Phase.eCanGetIt;
            }
            else
            {
                m_NowPhase = PantherManager.Phase.eStanByGet;
            }
        }
        else
        {
            m_NowPhase = PantherManager.Phase.eAfterGet;
            // Unlike SetPantherInfo, any nonzero m_Getting gives the same fixed wait of 10
            // minutes.
            m_NextChangeTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddMinutes(10.0);
        }
    }

    public void SetPantherData(C2G_PANTER_RECEIPT_ACK ack_)
    {
        // The phase is cleared first; SetPantherInfo below sets the real phase before this method
        // returns.
        m_NowPhase = PantherManager.Phase.NONE;
        CSingleton<CPlayerManager>.GetInst.PlayerCash = ack_.UpdateCash;
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.UpdateGold;
        CSingleton<CPlayerManager>.GetInst.PlayerHonor = ack_.UpdateHonor;
        // GetNumber indexes PanterRewardList, so it must fall within the list's range.
        Debug.Log("받은 아이탬 타입 = " + ack_.PanterRewardList[ack_.GetNumber].RewardType);
        // A zero code means the reply carries no soldier; the same test gates the equipment and
        // material branches below.
        if (ack_.SoldierData.soldier_code != 0)
        {
            Debug.Log("용병 받음 = " + CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(ack_.SoldierData.soldier_code).MemName[(byte)CStringManager.MemStringType]);
            CSingleton<CSoldierDataManager>.GetInst.InputData(ack_.SoldierData.soldier_pk, (uint)ack_.SoldierData.soldier_code, false, (uint)ack_.SoldierData.level, (uint)ack_.SoldierData.enchant, true);
        }
        if (ack_.ItemData.item_code != 0)
        {
            Debug.Log("장비 받음 = " + CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)ack_.ItemData.item_code).ItemName[(byte)CStringManager.MemStringType]);
            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack_.ItemData, true), true);
        }
        if (ack_.MaterialItemData.item_code != 0)
        {
            Debug.Log("재료 받음 = " + CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)ack_.MaterialItemData.item_code).ItemName[(byte)CStringManager.MemStringType]);
            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(CSingleton<CItemInventoryDataMgr>.GetInst.ServerMaterialItemItemDataPasing(ack_.MaterialItemData));
        }
        // Passing 2 rather than m_Getting means a claim made while m_Getting is nonzero gets the
        // 10-second wait, not the 30-second one.
        if (m_Getting == 0)
        {
            SetPantherInfo(ack_.PanterData, 0);
        }
        else
        {
            SetPantherInfo(ack_.PanterData, 2);
        }
        // Slots are matched by list position and created on first use. m_Reward has three entries,
        // so the list is expected to hold at most three rewards.
        for (int i = 0; i < ack_.PanterRewardList.Count; i++)
        {
            if (m_Reward[i] == null)
            {
                m_Reward[i] = new PantherReward();
            }
            m_Reward[i].RewardType = ack_.PanterRewardList[i].RewardType;
            m_Reward[i].RewardCode = ack_.PanterRewardList[i].RewardCode;
            m_Reward[i].RewardValue = ack_.PanterRewardList[i].RewardValue;
            // The two branches differ only for Receipt values other than 0 and 1. For a Receipt of
            // 2, the m_Getting 0 branch marks the slot unclaimed, and the other branch marks it
            // claimed.
            if (m_Getting == 0)
            {
                if (ack_.PanterRewardList[i].Receipt == 1)
                {
                    m_Reward[i].AlreadyReceipt = true;
                }
                else
                {
                    m_Reward[i].AlreadyReceipt = false;
                }
            }
            else if (ack_.PanterRewardList[i].Receipt == 0)
            {
                m_Reward[i].AlreadyReceipt = false;
            }
            else
            {
                m_Reward[i].AlreadyReceipt = true;
            }
            // Options are copied only for type 2, so a reused slot of another type keeps the
            // option values of its previous reward.
            if (ack_.PanterRewardList[i].RewardType == 2)
            {
                m_Reward[i].ItemOptionType1 = ack_.PanterRewardList[i].RewardMainOp;
                m_Reward[i].ItemOptionValue1 = ack_.PanterRewardList[i].RewardMainOpValue;
                m_Reward[i].ItemOptionType2 = ack_.PanterRewardList[i].RewardSubOp1;
                m_Reward[i].ItemOptionValue2 = ack_.PanterRewardList[i].RewardSubOpValue1;
                m_Reward[i].ItemOptionType3 = ack_.PanterRewardList[i].RewardSubOp2;
                m_Reward[i].ItemOptionValue3 = ack_.PanterRewardList[i].RewardSubOpValue2;
            }
        }
        // The window is looked up by name and receives the claimed index and new data only while
        // it is open.
        if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("NGUIPanther"))
        {
            (INGUIWinMgr.GetInst.MemWinList["NGUIPanther"] as NGUIPanther).RandomItemPacket(ack_.GetNumber, ack_.PanterData);
        }
        CSingleton<CLobbyManager>.GetInst.InvenNewIconOn();
    }

    public void Update()
    {
        switch (CSingleton<PantherManager>.GetInst.m_NowPhase)
        {
            case PantherManager.Phase.eStanByGet:
                // Promotion happens once: after the switch to eCanGetIt this case no longer runs,
                // so the window refresh fires a single time per wait.
                if (CSingleton<PantherManager>.GetInst.m_ReceiptTime <= CSingleton<CTimeManager>.GetInst.GetNowTime())
                {
                    CSingleton<PantherManager>.GetInst.m_NowPhase = PantherManager.Phase.eCanGetIt;
                    if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("NGUIPanther"))
                    {
                        (INGUIWinMgr.GetInst.MemWinList["NGUIPanther"] as NGUIPanther).RefreshData();
                    }
                }
                break;
            case PantherManager.Phase.eCanGetIt:
                break;
            // When the deadline passes, the open window reloads its items, m_Getting returns to 0
            // and the phase goes to eStanByGet without checking the claim time. If that time has
            // already passed, the next Update moves on to eCanGetIt.
            case PantherManager.Phase.eAfterGet:
                if (CSingleton<PantherManager>.GetInst.m_NextChangeTime < CSingleton<CTimeManager>.GetInst.GetNowTime())
                {
                    if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("NGUIPanther"))
                    {
                        (INGUIWinMgr.GetInst.MemWinList["NGUIPanther"] as NGUIPanther).RefreshItem();
                    }
                    m_Getting = 0;
                    m_NowPhase = PantherManager.Phase.eStanByGet;
                    Debug.Log("상태 바뀐다!!!!!!!!!!!");
                }
                break;
        }
    }
}
