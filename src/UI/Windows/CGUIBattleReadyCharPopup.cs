using UnityEngine;

public class CGUIBattleReadyCharPopup : INGUIWin
{
}
