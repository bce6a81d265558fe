using UnityEngine;

/// <summary>
/// Material combination tab of the item upgrade window.
/// </summary>
public class NGUICombinationMaterial : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;

    /// <summary>The tab shares the upgrade window's object: it shows and hides only its own part.</summary>
    public override void Open()
    {
        MemOpen = true;
        MemWin.transform.FindChild("Synthesis").gameObject.SetActive(true);
    }

    public override void Close()
    {
        MemOpen = false;
        MemWin.transform.FindChild("Synthesis").gameObject.SetActive(false);
    }

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    public void ReFresh()
    {
        MemRefresh = false;
    }

    public void CombinationCompleteAck(long itemCode_)
    {
        MemLastItem = itemCode_;
        ReFresh();
    }
}
