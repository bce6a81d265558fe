using UnityEngine;

public class CGUIEventType4 : INGUIWin
{
}
