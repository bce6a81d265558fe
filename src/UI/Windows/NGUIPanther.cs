using System;
using ServerNet.Protocol.Tcp;
using UnityEngine;

/// <summary>
/// Panther (timed reward) window: PantherManager's three slots (Body/Slot_0..2: the reward's icon, its
/// count in Text, Get lit once taken), the time to the next receipt (Body/Time), Body/GetBtn that takes
/// the next slot (PantherBuy: 0 once due, 1 before for Define.PantherinstantlyHonor honor) and
/// Body/RefreshBtn that asks the server to lay the slots out again (PantherRefresh, once a
/// connection). A receipt's answer names the slot taken (RandomItemPacket).
/// </summary>
public class NGUIPanther : INGUIWin
{
    public int MemGetNumber = -1;
    public object MemPantherData;

    private UILabel MemTime;

    public override void Init()
    {
        base.Init();
        MemTime = MemWin.transform.FindChild("Body/Time").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/GetBtn").gameObject).onClick = GetBtn;
        UIEventListener.Get(MemWin.transform.FindChild("Body/RefreshBtn").gameObject).onClick = RefreshBtn;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Close").gameObject).onClick = CloseBtn;
    }

    public override void Open()
    {
        base.Open();
        RefreshData();
    }

    public override void Update()
    {
        TimeSpan left = CSingleton<PantherManager>.GetInst.m_ReceiptTime - CSingleton<CTimeManager>.GetInst.GetNowTime();
        MemTime.text = left > TimeSpan.Zero ? string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds) : string.Empty;
    }

    /// <summary>The slot a receipt took and the Panther's new time: the slots show it.</summary>
    public void RandomItemPacket(int getNumber_, object pantherData_)
    {
        MemGetNumber = getNumber_;
        MemPantherData = pantherData_;
        RefreshData();
    }

    /// <summary>The slots as PantherManager holds them, and whether the get button can take one now.</summary>
    public void RefreshData()
    {
        for (int i = 0; i < CSingleton<PantherManager>.GetInst.m_Reward.Length; i++)
        {
            PantherReward reward = CSingleton<PantherManager>.GetInst.m_Reward[i];
            Transform slot = MemWin.transform.FindChild("Body/Slot_" + i);
            CBaseItem item = reward == null ? null : CSingleton<COtherXMLParser>.GetInst.GetBaseItem((uint)reward.RewardCode);
            slot.GetComponent<UITexture>().sellectTextureNum = item != null ? item.IconNumber : 1;
            slot.FindChild("Text").GetComponent<UILabel>().text = reward != null ? "x" + reward.RewardValue : string.Empty;
            slot.FindChild("Get").gameObject.SetActive(reward != null && reward.AlreadyReceipt);
        }
        MemWin.transform.FindChild("Body/GetBtn/Label").GetComponent<UILabel>().text = CSingleton<PantherManager>.GetInst.m_NowPhase == PantherManager.Phase.eCanGetIt
            ? string.Empty : Common.Define.PantherinstantlyHonor.ToString();
    }

    /// <summary>After the short wait that follows a receipt the Panther waits for its time again.</summary>
    public void RefreshItem()
    {
        MemGetNumber = -1;
        RefreshData();
    }

    private void GetBtn(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // Before its time the server takes the honor, or refuses when there is too little.
        CSingleton<ServerManager>.GetInst.PantherBuy((byte)(CSingleton<PantherManager>.GetInst.m_NowPhase == PantherManager.Phase.eCanGetIt ? 0 : 1));
    }

    private void RefreshBtn(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        if (!CSingleton<PantherManager>.GetInst.m_CanSendRefresh)
        {
            return;
        }
        CSingleton<PantherManager>.GetInst.m_CanSendRefresh = false;
        CSingleton<ServerManager>.GetInst.PantherRefresh(0);
    }

    private void CloseBtn(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("NGUIPanther");
    }
}
