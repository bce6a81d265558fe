using UnityEngine;

public class CNGUITowerWin : INGUIWin
{
}
