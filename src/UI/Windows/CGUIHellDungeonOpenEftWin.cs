using UnityEngine;

/// <summary>
/// Effect window telling the hell dungeon opened, one of the lobby's queued events: its effect
/// plays while it is up, and closing it (its button or back) ends the event and the tutorial
/// navigation, as the back button does for it.
/// </summary>
public class CGUIHellDungeonOpenEftWin : INGUIWin
{
    private GameObject MemEft;

    public override void Init()
    {
        MemEft = MemWin.transform.FindChild("Effect").gameObject;
        UIEventListener.Get(MemWin.transform.FindChild("Btn_Ok").gameObject).onClick = OkClick;
        base.Init();
    }

    public override void Open()
    {
        MemEft.SetActive(true);
        base.Open();
    }

    public override void Close()
    {
        MemEft.SetActive(false);
        base.Close();
    }

    private void OkClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.HellDungeon);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIHellDungeonOpenEftWin");
    }
}
