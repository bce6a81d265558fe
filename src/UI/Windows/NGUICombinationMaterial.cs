using UnityEngine;

public class NGUICombinationMaterial : INGUIWin
{
}
