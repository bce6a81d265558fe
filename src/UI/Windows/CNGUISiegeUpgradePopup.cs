using UnityEngine;

public class CNGUISiegeUpgradePopup : INGUIWin
{
}
