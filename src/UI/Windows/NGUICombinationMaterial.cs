using UnityEngine;

/// <summary>
/// Material combination tab of the item upgrade window.
/// </summary>
public class NGUICombinationMaterial : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;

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
