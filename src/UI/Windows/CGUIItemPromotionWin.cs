using UnityEngine;

/// <summary>
/// Item promotion part of the inventory window.
/// </summary>
public class CGUIItemPromotionWin : INGUIWin
{
    public CItem MemItem;
    private GameObject MemFlare;

    public void init(GameObject win_)
    {
        MemWin = win_;
        Init();
    }

    public void EquipItemSlotSetting(CItem data_)
    {
        MemItem = data_;
    }

    public void BottomMaterialItemSoltsSetting()
    {
    }

    public void HuiFlareHide(bool hide_)
    {
        if (MemWin == null)
        {
            return;
        }
        if (MemFlare == null)
        {
            MemFlare = MemWin.transform.FindChild("Flare").gameObject;
        }
        MemFlare.SetActive(!hide_);
    }
}
