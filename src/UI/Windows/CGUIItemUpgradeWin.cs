using UnityEngine;

public class CGUIItemUpgradeWin : INGUIWin
{
}
