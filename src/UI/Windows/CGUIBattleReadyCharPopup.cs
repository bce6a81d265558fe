using UnityEngine;

/// <summary>
/// Soldier popup of the battle-ready screen.
/// </summary>
public class CGUIBattleReadyCharPopup : INGUIWin
{
    public bool MemIsOpen;
    public CSoldierDataBase MemSoldierData;
    /// <summary>
    /// The soldier's three equipment slots.
    /// </summary>
    public CItem[] MemItemslot = new CItem[3];

    public void SetData(CSoldierDataBase data_)
    {
        MemSoldierData = data_;
        MemIsOpen = true;
    }

    public void Destory()
    {
        MemIsOpen = false;
        MemSoldierData = null;
        Destroy();
    }
}
