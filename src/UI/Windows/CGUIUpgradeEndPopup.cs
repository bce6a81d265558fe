using UnityEngine;

public class CGUIUpgradeEndPopup : INGUIWin
{
}
