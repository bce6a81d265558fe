using UnityEngine;

public class CGUIEventUI_Roulette : INGUIWin
{
}
