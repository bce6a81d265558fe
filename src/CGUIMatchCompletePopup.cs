/*
 * Shows a match-complete popup with a result sound and an effect; clicking the back panel plays a
 * sound and closes it by its registered name.
 */
using UnityEngine;

public class CGUIMatchCompletePopup : INGUIWin
{
    private GameObject MemBackPanel;
    private GameObject MemEffectSet;

    public CGUIMatchCompletePopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemBackPanel = MemWin.transform.FindChild("Back").gameObject;
        UIEventListener.Get(MemBackPanel).onClick = CloseButton;

        MemEffectSet = MemWin.transform.FindChild("IconSet/sfx-ui@complete").gameObject;

        base.Init();
    }

    void CloseButton(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchCompletePopup");
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Open()
    {
        // Switching the effect object off before opening and on after means it is enabled afresh
        // on every open.
        MemEffectSet.SetActive(false);
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_MATCH_RESULT);
        base.Open();
        MemEffectSet.SetActive(true);
    }

    public override void Open(object value_)
    {
        // The argument is ignored.
        Open();
    }

    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }
}
