using UnityEngine;

/// <summary>
/// Roulette event window: the spins left and a spin button that asks the server for a spin; the
/// answer stops the roulette on the place it drew, whose reward the window names.
/// </summary>
public class CGUIEventUI_Roulette : INGUIWin
{
    public int MemSelectPosition;

    private UILabel MemCountText;
    private UILabel MemResultText;

    public override void Init()
    {
        MemCountText = MemWin.transform.FindChild("Body/Count_Text").GetComponent<UILabel>();
        MemResultText = MemWin.transform.FindChild("Body/Result_Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Spin").gameObject).onClick = SpinDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        MemCountText.text = CSingleton<CEventManager>.GetInst.MemEventRoultte.count.ToString();
        MemResultText.text = string.Empty;
    }

    /// <summary>
    /// Where the roulette stops (from the server's answer, counted from 0): its place's reward.
    /// </summary>
    public void SelectPosition(int position_)
    {
        MemSelectPosition = position_;
        MemCountText.text = CSingleton<CEventManager>.GetInst.MemEventRoultte.count.ToString();
        CRouletteRewardData place = CSingleton<COtherXMLParser>.GetInst.MemRouletteRewardData[position_];
        MemResultText.text = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)place.RewardCode).Text[(int)CStringManager.MemStringType];
    }

    private void SpinDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendRollete();
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventUI_Roulette");
    }
}
