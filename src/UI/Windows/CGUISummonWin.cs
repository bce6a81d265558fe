using UnityEngine;

public class CGUISummonWin : INGUIWin
{
}
