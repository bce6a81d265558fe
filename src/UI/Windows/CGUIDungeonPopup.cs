using UnityEngine;

/// <summary>
/// Dungeon entry popup for the selected stage.
/// </summary>
public class CGUIDungeonPopup : INGUIWin
{
    /// <summary>
    /// True once the player pressed enter; the battle-ready screen clears it when it closes.
    /// </summary>
    public bool MemIsGoEnter;
}
