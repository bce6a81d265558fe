using UnityEngine;

/// <summary>
/// One sellable entry in either tab of CInvenSoldierSell_Popup; SerID is a soldier server id on the
/// mercenary tab and an item key on the equipment tab, and BtnState is whether it is marked for sale.
/// </summary>
public class SellPopupInfo
{
    public long SerID;
    public bool BtnState;
}
