using UnityEngine;

/// <summary>
/// Accumulated purchase bonus window: the carats bought so far and one row per bonus of the carat
/// accrue table (CaratAccrue: the carats it takes, its mail reward). A bonus is taken when its
/// index's bit is in the player's CaratReward; one whose carats are reached has its get button,
/// which asks the server for it.
/// </summary>
public class CGUIAccumulateBonusWin : INGUIWin
{
    private UILabel MemCaratText;

    public override void Init()
    {
        MemCaratText = MemWin.transform.FindChild("Body/Carat_Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        ScrollUpdate();
    }

    /// <summary>
    /// The bonus list changed (server answer): the carats bought and each bonus's state.
    /// </summary>
    public void ScrollUpdate()
    {
        CPlayerData player = CSingleton<CPlayerManager>.GetInst.MemPlayerData;
        MemCaratText.text = player.CashSavePoint.ToString("n0");
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemCaratAccrueIndexList.Count; i++)
        {
            CCaratAccrue data = CSingleton<COtherXMLParser>.GetInst.MemCaratAccrueData[CSingleton<COtherXMLParser>.GetInst.MemCaratAccrueIndexList[i]][0];
            CMailRewardData reward = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)data.RewardCode);
            int state = (data.Index & player.CaratReward) != 0 ? 2 : player.CashSavePoint >= data.Cash ? 1 : 0;
            Transform row = CGUIEventType2.Row(MemWin, i, reward == null ? 0 : reward.IconNumber, data.Text[(int)CStringManager.MemStringType], state, GetDelegate);
            UIEventListener.Get(row.FindChild("Btn_Get").gameObject).parameter = data.Index;
            row.FindChild("Title_Text").GetComponent<UILabel>().text = data.Title[(int)CStringManager.MemStringType];
            row.FindChild("Cash_Text").GetComponent<UILabel>().text = data.Cash.ToString("n0");
        }
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendCaratAccrueBuy((int)data_);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIAccumulateBonusWin");
    }
}
