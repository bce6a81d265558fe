using UnityEngine;

/// <summary>
/// Data for one sell entry: an item serial id and a button state.
/// </summary>
public class SellPopupInfo
{
    public long SerID;
    public bool BtnState;
}
