using UnityEngine;

public class NGUIPanther : INGUIWin
{
}
