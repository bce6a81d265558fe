using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Item upgrade part of the inventory window: the item being upgraded and the material slots
/// (Material/Slot_0, Slot_1, ...) that show the items the player picked from the equipment scroll.
/// When an enchant answer comes, the slots' effects (Eft) light one after another, then the
/// window shows the result.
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

    private List<UITexture> MemSlots = new List<UITexture>();
    /// <summary>The slot whose effect lights next; -1 while no effect runs.</summary>
    private int MemEftSlot = -1;
    private float MemEftTime;

    public override void Open(object value_)
    {
        base.Open(value_);
        WindowRrenew(value_ as CItem);
        MaterialItemSoltRenew();
    }

    public void WindowRrenew(CItem data_)
    {
        MemItem = data_;
        MemMaterial.Clear();
    }

    public void ExpBarRenew(CItem data_)
    {
        MemItem = data_;
    }

    /// <summary>Shows the picked materials in the slots; the slots past them are empty.</summary>
    public void MaterialItemSoltRenew()
    {
        List<CItem> materials = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetUpGradeData();
        for (int i = 0; i < Mathf.Max(materials.Count, MemSlots.Count); i++)
        {
            UITexture slot = Slot(i);
            slot.sellectTextureNum = i < materials.Count ? materials[i].BaseItem.IconNumber : 1;
            slot.transform.FindChild("Eft").gameObject.SetActive(false);
        }
    }

    public void ItemUpGradeDataAdd(CItem data_)
    {
        MemMaterial.Add(data_);
    }

    /// <summary>Starts the material slots' effect; Update lights one slot per effect time.</summary>
    public void MaterialSlotEftOn_Start()
    {
        MemEftSlot = 0;
        MemEftTime = 0f;
    }

    public override void Update()
    {
        if (MemEftSlot < 0)
        {
            return;
        }
        MemEftTime += RealTime.deltaTime;
        if (MemEftTime < Common.Define.itemUpGrade_MaterialSlotEft_Time)
        {
            return;
        }
        MemEftTime = 0f;
        if (MemEftSlot < MemSlots.Count && Slot(MemEftSlot).sellectTextureNum != 1)
        {
            Slot(MemEftSlot).transform.FindChild("Eft").gameObject.SetActive(true);
            FModManager.GetInstance.PlaySoundUI(Common.Define.MaterialItemDestroySound);
            MemEftSlot++;
            return;
        }
        // Every used material has shown its effect: the window takes the answer's item.
        MemEftSlot = -1;
        CGUIMainInventoryWin win = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin();
        if (win.MemItemUpGradeDirect)
        {
            win.MemItemUpGradeDirect = false;
            win.ItemUpGradeStart(win.ItemData != null && win.ItemData.EquipPk != 0);
        }
    }

    private UITexture Slot(int index_)
    {
        while (MemSlots.Count <= index_)
        {
            MemSlots.Add(MemWin.transform.FindChild("Material/Slot_" + MemSlots.Count).GetComponent<UITexture>());
        }
        return MemSlots[index_];
    }
}
