using UnityEngine;

/// <summary>
/// An item slot in the item promotion list; the selected item's number is kept by the list.
/// </summary>
public class NGUIItemUpgradeSlot : MonoBehaviour
{
    public ItemUpgradeSlotInfo m_SlotInfo;

    public void SetEmptyData()
    {
        m_SlotInfo = null;
        UIEventListener.Get(gameObject).onClick = null;
    }

    public void SetPromotionData(ItemUpgradeSlotInfo info_, ref long selectedPK_, UIEventListener.VoidDelegate delegate_)
    {
        m_SlotInfo = info_;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = this;
        Transform select = transform.FindChild("Select");
        if (select != null)
        {
            select.gameObject.SetActive(info_ != null && info_.ItemPK == selectedPK_);
        }
    }
}
