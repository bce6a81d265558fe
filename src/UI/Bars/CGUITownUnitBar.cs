/*
 * Binds a town unit slot's tap and its optional CancelBtn child to the given handlers. Both
 * handlers receive the slot number as their parameter, and the bar records whether the slot
 * belongs to the attack picker or the defence picker.
 */
using UnityEngine;

/// <summary>
/// A unit slot in the town's attack/defence unit pickers.
/// </summary>
public class CGUITownUnitBar : MonoBehaviour
{
    public int MemSlotNumber;
    public bool MemAttack;

    public void SetAttUnitData(UIEventListener.VoidDelegate select_, UIEventListener.VoidDelegate cancel_, int slot_)
    {
        MemAttack = true;
        Bind(select_, cancel_, slot_);
    }

    public void SetDefUnitData(UIEventListener.VoidDelegate select_, UIEventListener.VoidDelegate cancel_, int slot_)
    {
        MemAttack = false;
        Bind(select_, cancel_, slot_);
    }

    private void Bind(UIEventListener.VoidDelegate select_, UIEventListener.VoidDelegate cancel_, int slot_)
    {
        MemSlotNumber = slot_;
        UIEventListener.Get(gameObject).onClick = select_;
        UIEventListener.Get(gameObject).parameter = slot_;
        // A bar without a CancelBtn child gets only the select handler.
        Transform cancel = transform.FindChild("CancelBtn");
        if (cancel != null)
        {
            UIEventListener.Get(cancel.gameObject).onClick = cancel_;
            UIEventListener.Get(cancel.gameObject).parameter = slot_;
        }
    }
}
