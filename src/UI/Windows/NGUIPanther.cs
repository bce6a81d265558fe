using UnityEngine;

/// <summary>
/// Panther (random item shop) window.
/// </summary>
public class NGUIPanther : INGUIWin
{
    public int MemGetNumber;
    public object MemPantherData;
    public int MemRefreshCount;

    public void RandomItemPacket(int getNumber_, object pantherData_)
    {
        MemGetNumber = getNumber_;
        MemPantherData = pantherData_;
    }

    public void RefreshData()
    {
        MemRefreshCount++;
    }

    public void RefreshItem()
    {
        MemRefreshCount++;
    }
}
