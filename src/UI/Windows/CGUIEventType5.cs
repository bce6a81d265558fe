using UnityEngine;

public class CGUIEventType5 : INGUIWin
{
}
