using UnityEngine;

public class CGUIEventType3 : INGUIWin
{
}
