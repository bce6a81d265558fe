using UnityEngine;

/// <summary>
/// Event window: grow package. One row per level of the grow package (GrowPackageData rows 2 to 6,
/// held in CEventManager's slots 1 to 5) with its mail reward; while the package (premium 10000051)
/// is held, a level reached whose reward was not taken has its get button, which asks the server
/// for that level's reward; until then the buy button asks for the package as the premium
/// packages do (the server's check, then the store).
/// </summary>
public class CGUIEventType3 : INGUIWin
{
    private const int Package = 10000051;

    private GameObject MemBuyBtn;

    public override void Init()
    {
        MemBuyBtn = MemWin.transform.FindChild("Body/Btn_Buy").gameObject;
        UIEventListener.Get(MemBuyBtn).onClick = BuyDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        EventDataUpdate();
    }

    /// <summary>
    /// The event's data changed (server answer): each level's reward state.
    /// </summary>
    public void EventDataUpdate()
    {
        bool bought = CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(Package);
        MemBuyBtn.SetActive(!bought);
        int[] states = CSingleton<CEventManager>.GetInst.MemEventType3.State;
        for (int slot = 1; slot < states.Length; slot++)
        {
            CGrowPackageData data;
            if (!CSingleton<COtherXMLParser>.GetInst.MemGrowPackageData.TryGetValue(slot + 1, out data))
            {
                continue;
            }
            CMailRewardData reward = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
            bool reached = CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= data.Level;
            int state = states[slot] != 0 ? 2 : bought && reached ? 1 : 0;
            Transform row = CGUIEventType2.Row(MemWin, slot - 1, reward == null ? 0 : reward.IconNumber, reward == null ? string.Empty : reward.Text[(int)CStringManager.MemStringType], state, GetDelegate);
            UIEventListener.Get(row.FindChild("Btn_Get").gameObject).parameter = data.Level;
            row.FindChild("Level_Text").GetComponent<UILabel>().text = data.Level.ToString();
        }
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGrowPackageReward((int)data_);
    }

    private void BuyDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendCheckPremium(Package);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventType3");
    }
}
