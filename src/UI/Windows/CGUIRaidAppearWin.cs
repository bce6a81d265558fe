using UnityEngine;

public class CGUIRaidAppearWin : INGUIWin
{
}
