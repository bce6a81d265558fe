using UnityEngine;

public class CGUIBattleReadyFrPopup : INGUIWin
{
}
