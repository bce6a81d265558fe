using UnityEngine;

/// <summary>
/// Event dungeon popup.
/// </summary>
public class CGUIEventDungeonPopup : INGUIWin
{
    public int MemClearUpdateCount;

    public void ClearInfoUpdate()
    {
        MemClearUpdateCount++;
    }
}
