/*
 * Starts the success effect on the soldier upgrade window, or on the siege upgrade window when the
 * object is named Stair_Weapon(Clone).
 */
using UnityEngine;

public class CStairKey : MonoBehaviour
{
    public void StartSucEfc()
    {
        if (this.gameObject.name != "Stair_Weapon(Clone)")
            (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).StartSucEffect();
        else
            (INGUIWinMgr.GetInst.MemWinList["CGUISiegeUpgradeWin"] as CGUISiegeUpgradeWin).StartSucEffect();
    }
}
