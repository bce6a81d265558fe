using UnityEngine;

/// <summary>
/// Siege weapon enchant result popup.
/// </summary>
public class CNGUISiegeUpgradePopup : INGUIWin
{
    private uint MemUnitID;
    private int MemBeforeEnchant;
    private GameObject MemEffectObj;

    public void SetBeforeData(uint unitID_, int enchant_)
    {
        MemUnitID = unitID_;
        MemBeforeEnchant = enchant_;
    }

    /// <summary>
    /// How much the enchant went up since SetBeforeData.
    /// </summary>
    public int GetEnchantValue()
    {
        return CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(MemUnitID).Enchant - MemBeforeEnchant;
    }

    public void SetEffectObj(GameObject effect_)
    {
        MemEffectObj = effect_;
    }

    public void StartTween()
    {
        if (MemEffectObj != null)
        {
            MemEffectObj.SetActive(true);
        }
    }
}
