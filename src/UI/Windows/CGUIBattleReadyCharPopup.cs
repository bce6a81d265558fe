using UnityEngine;

/// <summary>
/// Soldier popup of the battle-ready screen.
/// </summary>
public class CGUIBattleReadyCharPopup : INGUIWin
{
    public bool MemIsOpen;
    public new CSoldierDataBase MemData;
    /// <summary>
    /// The soldier's item slots: three equipment slots, then two skill books.
    /// </summary>
    public CItem[] MemItemslot = new CItem[5];

    /// <summary>
    /// Takes the popup's object inside the battle-ready window.
    /// </summary>
    public void Init(GameObject obj_, UIEventListener.VoidDelegate btn_)
    {
        MemWin = obj_;
        Init();
    }

    public void SetData(CSoldierDataBase data_)
    {
        MemData = data_;
        MemIsOpen = true;
    }

    public void Destory()
    {
        MemIsOpen = false;
        MemData = null;
        Destroy();
    }
}
