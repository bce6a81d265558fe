using UnityEngine;

/// <summary>
/// Item promotion part of the inventory window: the item to promote and, at the bottom, the
/// promotion stones the player holds (Material/Slot_0, Slot_1, ... with their count in Text). The
/// item's slot (Item/Icon) shows its icon and its enchant level (Item/Icon/Enchant_Text).
/// </summary>
public class CGUIItemPromotionWin : INGUIWin
{
    public CItem MemItem;
    private GameObject MemFlare;
    private System.Collections.Generic.List<UITexture> MemSlots = new System.Collections.Generic.List<UITexture>();

    public void init(GameObject win_)
    {
        MemWin = win_;
        Init();
    }

    public override void Open(object value_)
    {
        base.Open(value_);
        EquipItemSlotSetting(value_ as CItem);
        BottomMaterialItemSoltsSetting();
    }

    public void EquipItemSlotSetting(CItem data_)
    {
        MemItem = data_;
        UITexture icon = MemWin.transform.FindChild("Item/Icon").GetComponent<UITexture>();
        icon.sellectTextureNum = data_ != null ? data_.BaseItem.IconNumber : 1;
        icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>().text = data_ != null ? "+" + data_.Level : string.Empty;
    }

    public void BottomMaterialItemSoltsSetting()
    {
        System.Collections.Generic.List<CItem> stones = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().GetPromotionData();
        for (int i = 0; i < Mathf.Max(stones.Count, MemSlots.Count); i++)
        {
            while (MemSlots.Count <= i)
            {
                MemSlots.Add(MemWin.transform.FindChild("Material/Slot_" + MemSlots.Count).GetComponent<UITexture>());
            }
            MemSlots[i].sellectTextureNum = i < stones.Count ? stones[i].BaseItem.IconNumber : 1;
            MemSlots[i].transform.FindChild("Text").GetComponent<UILabel>().text = i < stones.Count ? "x" + stones[i].ItemCount : string.Empty;
        }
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
