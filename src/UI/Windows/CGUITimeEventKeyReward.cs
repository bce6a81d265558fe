using UnityEngine;

/// <summary>
/// Timed event key reward popup: the keys of the current step and, once its time has come, a get
/// button that asks the server for them (the answer shows the keys and moves to the next step).
/// </summary>
public class CGUITimeEventKeyReward : INGUIWin
{
    private UILabel MemKeyText;
    private GameObject MemGetBtn;

    public override void Init()
    {
        MemKeyText = MemWin.transform.FindChild("Body/Key_Text").GetComponent<UILabel>();
        MemGetBtn = MemWin.transform.FindChild("Body/Btn_Get").gameObject;
        UIEventListener.Get(MemGetBtn).onClick = GetDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        CKeyReward step;
        bool known = CSingleton<COtherXMLParser>.GetInst.MemKeyRewardData.TryGetValue(CSingleton<CEventManager>.GetInst.ProgressCount, out step);
        MemKeyText.text = known ? step.Key.ToString() : string.Empty;
        MemGetBtn.SetActive(CSingleton<CEventManager>.GetInst.SetKeyGetTimeState());
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendTRKeyReward(CSingleton<CEventManager>.GetInst.ProgressCount);
        INGUIWinMgr.GetInst.ClouseWindow("CGUITimeEventKeyReward");
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUITimeEventKeyReward");
    }
}
