using UnityEngine;

public class CGUIAccumulateBonusWin : INGUIWin
{
}
