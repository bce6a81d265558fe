using UnityEngine;

/// <summary>
/// Item upgrade part of the inventory window.
/// </summary>
public class CGUIItemUpgradeWin : INGUIWin
{
    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }

    public CItem MemItem;
    public System.Collections.Generic.List<CItem> MemMaterial = new System.Collections.Generic.List<CItem>();

    public void WindowRrenew(CItem data_)
    {
        MemItem = data_;
        MemMaterial.Clear();
    }

    public void ExpBarRenew(CItem data_)
    {
        MemItem = data_;
    }

    public void MaterialItemSoltRenew()
    {
    }

    public void ItemUpGradeDataAdd(CItem data_)
    {
        MemMaterial.Add(data_);
    }

    public void MaterialSlotEftOn_Start()
    {
    }
}
