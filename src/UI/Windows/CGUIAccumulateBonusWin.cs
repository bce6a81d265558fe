using UnityEngine;

/// <summary>
/// Accumulated purchase bonus window.
/// </summary>
public class CGUIAccumulateBonusWin : INGUIWin
{
    public int MemScrollUpdateCount;

    /// <summary>
    /// The bonus list changed (server answer): shown again.
    /// </summary>
    public void ScrollUpdate()
    {
        MemScrollUpdateCount++;
        if (MemOpen)
        {
            Open();
        }
    }
}
