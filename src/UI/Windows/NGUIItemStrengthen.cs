using UnityEngine;

/// <summary>
/// Strengthen tab of the item upgrade window.
/// </summary>
public class NGUIItemStrengthen : INGUIWin
{
    public bool MemRefresh;
    public long MemSelectedPK;

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    public void ReFresh()
    {
        MemRefresh = false;
    }

    public void SetSelected(long itemPK_)
    {
        MemSelectedPK = itemPK_;
    }

    public void StrengthenCompleteAck()
    {
        ReFresh();
    }
}
