using UnityEngine;

// The inventory window's item popups: the window holds one CGUIItemPopups that builds the top
// (equipped item), bottom (inventory item) and centre (info only) popups under its ItemPopups
// object, and the popups share the stat comparison and the equip / unequip requests.
public partial class CGUIItemPopups
{
    private CGUITopItemPopup MemTopPopup;
    private CGUIBottomItemPopup MemBottomPopup;
    private CGUICenterItemPopup MemCenterPopup;

    /// <summary>The equipped item the top popup shows; its equip button takes it off.</summary>
    protected CItem UnEquipData;

    /// <summary>Equip slots per soldier: weapon, armor, accessory and the two skill book slots.</summary>
    private const int EQUIP_SLOT_COUNT = 5;
    /// <summary>The second skill book slot opens at this soldier rank.</summary>
    private const int SECOND_SKILLBOOK_RANK = 7;

    /// <summary>
    /// Builds the three popups from the children EquipPopup_0 (top), EquipPopup_1 (bottom) and
    /// EquipPopup_2 (centre), all hidden until opened.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemTopPopup = new CGUITopItemPopup();
        MemBottomPopup = new CGUIBottomItemPopup();
        MemCenterPopup = new CGUICenterItemPopup();

        GameObject top = obj_.transform.FindChild("EquipPopup_0").gameObject;
        GameObject bottom = obj_.transform.FindChild("EquipPopup_1").gameObject;
        GameObject center = obj_.transform.FindChild("EquipPopup_2").gameObject;
        MemTopPopup.TopInit(top);
        MemBottomPopup.BottomInit(bottom);
        MemCenterPopup.CenterInit(center);
        top.SetActive(false);
        bottom.SetActive(false);
        center.SetActive(false);
    }

    public void ChangeLanguage()
    {
        MemTopPopup.LanguageSetting();
        MemBottomPopup.LanguageSetting();
        MemCenterPopup.LanguageSetting();
    }

    public void TopPopupOpen(CItem data_)
    {
        MemTopPopup.Open(data_);
    }

    public void TopPopupClose()
    {
        MemTopPopup.TopClose();
    }

    public void TopClose()
    {
        MemTopPopup.TopClose();
    }

    public void TopPopupItemStatComparison()
    {
        MemTopPopup.TopItemStatComparison();
    }

    public void BottomPopupOpen(CItem data_)
    {
        MemBottomPopup.Open(data_);
    }

    public void BottomPopupClose()
    {
        MemBottomPopup.BottomClose();
    }

    public void BottomPopupItemStatComparison()
    {
        MemBottomPopup.BottomItemStatComparison();
    }

    public void CenterPopupOpen(CItem data_)
    {
        MemCenterPopup.Open(data_);
    }

    public void CenterPopupClose()
    {
        MemCenterPopup.CenterClose();
    }

    /// <summary>
    /// How much more base stat the popup's item gives than the one it is compared with: the top
    /// popup's equipped item against the selected inventory item, the bottom popup's inventory
    /// item against the equipped one (the top popup's, else the item the soldier wears in that
    /// part). 0 when it gives no more, or when there is nothing to compare.
    /// </summary>
    public int ItemStatComparison(bool top_ = false)
    {
        CGUIMainInventoryWin win = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin();
        CItem mine = top_ ? win.TopItemData : win.BottonItemData;
        CItem other = top_ ? win.BottonItemData : win.TopItemData;
        if (mine == null)
        {
            return 0;
        }
        if (other == null && !top_ && win.ModelData != null)
        {
            other = GetEquipped(win.ModelData.MemServerId, ItemEquipPartnumBer(mine.BaseItem.Type));
        }
        if (other == null || other.BaseItem.Type != mine.BaseItem.Type)
        {
            return 0;
        }
        float diff = CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(mine, 1)
                   - CSingleton<CItemInventoryDataMgr>.GetInst.ItemUpGradetValue(other, 1);
        return diff > 0f ? Mathf.RoundToInt(diff) : 0;
    }

    /// <summary>The equip part (1-based slot) an item type goes to; 0 for items that are not worn.</summary>
    public byte ItemEquipPartnumBer(Common.eItemType type_)
    {
        if (type_ < Common.eItemType.eWeapon || type_ > Common.eItemType.eSkillBook)
        {
            return 0;
        }
        return (byte)((int)type_ + 1);
    }

    /// <summary>
    /// Equips the item on the soldier. An item already worn in that part is lost, so the player
    /// confirms first.
    /// </summary>
    public void ItemEquip(CItem item_, long soldierPk_, byte part_)
    {
        if (GetEquipped(soldierPk_, part_) != null)
        {
            ConfirmReplace(item_, soldierPk_, part_);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendItemEquip(soldierPk_, item_.ItemPk, part_);
        }
    }

    /// <summary>
    /// Equips a skill book in the first free skill book slot (the second opens at rank 7); with
    /// both taken, the book replaces the first after the player confirms.
    /// </summary>
    public void SkillBookEquip(CItem item_, long soldierPk_, byte part_)
    {
        byte part = part_;
        if (GetEquipped(soldierPk_, part) != null)
        {
            CSoldierDataBase soldier = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(soldierPk_);
            byte second = (byte)(part_ + 1);
            if (soldier != null && soldier.MemMercenaryBase.MemRank >= SECOND_SKILLBOOK_RANK && second <= EQUIP_SLOT_COUNT
                && GetEquipped(soldierPk_, second) == null)
            {
                part = second;
            }
            else
            {
                ConfirmReplace(item_, soldierPk_, part_);
                return;
            }
        }
        CSingleton<ServerManager>.GetInst.SendItemEquip(soldierPk_, item_.ItemPk, part);
    }

    /// <summary>Taking the item off needs a free inventory slot: this tells the player there is none.</summary>
    public void ItemUnEquipDisapprovePopUp()
    {
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
            CSingleton<CStringManager>.GetInst.GetString(886),
            CSingleton<CStringManager>.GetInst.GetString(887),
            CSingleton<CStringManager>.GetInst.GetString(836));
    }

    /// <summary>Asks whether to take the item off for its carat price; OK sends the request.</summary>
    public void ItemUnEquipOpenPopUp()
    {
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
            CSingleton<CStringManager>.GetInst.GetString(886),
            CSingleton<CStringManager>.GetInst.GetString(885),
            CSingleton<CStringManager>.GetInst.GetString(886),
            CSingleton<CStringManager>.GetInst.GetString(842),
            string.Empty, string.Empty, ItemUnEquipOk, null);
    }

    private void ItemUnEquipOk(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        if (UnEquipData == null)
        {
            return;
        }
        // Part 0 is "not worn": the server takes the item off the soldier wearing it.
        CSingleton<ServerManager>.GetInst.SendItemEquip(UnEquipData.EquipPk, UnEquipData.ItemPk, 0);
    }

    private void ConfirmReplace(CItem item_, long soldierPk_, byte part_)
    {
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
            CSingleton<CStringManager>.GetInst.GetString(146),
            CSingleton<CStringManager>.GetInst.GetString(884),
            CSingleton<CStringManager>.GetInst.GetString(146),
            CSingleton<CStringManager>.GetInst.GetString(842),
            string.Empty, string.Empty,
            delegate(GameObject obj_, object data_)
            {
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                CSingleton<ServerManager>.GetInst.SendItemEquip(soldierPk_, item_.ItemPk, part_);
            }, null);
    }

    /// <summary>The item the soldier wears in that part (1-based), or null.</summary>
    private static CItem GetEquipped(long soldierPk_, byte part_)
    {
        CItem[] parts;
        if (part_ < 1 || part_ > EQUIP_SLOT_COUNT
            || !CSingleton<CItemInventoryDataMgr>.GetInst.GetEquipDataList().TryGetValue(soldierPk_, out parts) || parts == null)
        {
            return null;
        }
        return parts[part_ - 1];
    }
}
