using UnityEngine;

/// <summary>
/// Cheat window (test builds): a number typed in its gold, cash or honor field is asked of the server
/// with the cheat request for that money; a dungeon id typed in its dungeon field is cleared with the
/// dungeon clear cheat (as the F12 key does for the dungeons after the last one cleared).
/// </summary>
public class CGUICheatManager : INGUIWin
{
    private UIInput MemGoldInput;
    private UIInput MemCashInput;
    private UIInput MemHonorInput;
    private UIInput MemDungeonInput;

    public override void Init()
    {
        base.Init();

        MemGoldInput = MemWin.transform.FindChild("Gold").GetComponent<UIInput>();
        MemCashInput = MemWin.transform.FindChild("Cash").GetComponent<UIInput>();
        MemHonorInput = MemWin.transform.FindChild("Honor").GetComponent<UIInput>();
        MemDungeonInput = MemWin.transform.FindChild("Dungeon").GetComponent<UIInput>();

        EventDelegate.Add(MemGoldInput.onSubmit, delegate { int n; if (int.TryParse(MemGoldInput.value, out n)) CSingleton<ServerManager>.GetInst.SendShowMeTheGold(n); });
        EventDelegate.Add(MemCashInput.onSubmit, delegate { int n; if (int.TryParse(MemCashInput.value, out n)) CSingleton<ServerManager>.GetInst.SendShowMeTheCash(n); });
        EventDelegate.Add(MemHonorInput.onSubmit, delegate { int n; if (int.TryParse(MemHonorInput.value, out n)) CSingleton<ServerManager>.GetInst.SendShowMeTheHonor(n); });
        EventDelegate.Add(MemDungeonInput.onSubmit, delegate { int n; if (int.TryParse(MemDungeonInput.value, out n)) CSingleton<CCheatManager>.GetInst.MemServer.GetClient.SendDungeonClearReq_Cheat(n); });
        UIEventListener.Get(MemWin.transform.FindChild("CloseBtn").gameObject).onClick = delegate { INGUIWinMgr.GetInst.ClouseWindow("CGUICheatManager"); };
    }
}
