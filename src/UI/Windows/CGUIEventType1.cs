using UnityEngine;

public class CGUIEventType1 : INGUIWin
{
}
