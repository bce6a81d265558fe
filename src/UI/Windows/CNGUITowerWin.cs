using UnityEngine;

/// <summary>
/// Destiny tower window.
/// </summary>
public class CNGUITowerWin : INGUIWin
{
    /// <summary>
    /// True while the tower window is opened by the player (not only loaded behind a tutorial).
    /// </summary>
    public bool MemRealOpen;
    public bool MemIsGoEnter;

    public override void Open()
    {
        MemRealOpen = true;
        base.Open();
    }

    public override void Close()
    {
        MemRealOpen = false;
        base.Close();
    }

    public void ResetGoEnter()
    {
        MemIsGoEnter = false;
    }
}
