using UnityEngine;

/// <summary>
/// Roulette event window.
/// </summary>
public class CGUIEventUI_Roulette : INGUIWin
{
    public int MemSelectPosition;

    /// <summary>
    /// Where the roulette stops (from the server's answer).
    /// </summary>
    public void SelectPosition(int position_)
    {
        MemSelectPosition = position_;
    }
}
