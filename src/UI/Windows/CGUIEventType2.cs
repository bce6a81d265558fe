using UnityEngine;

public class CGUIEventType2 : INGUIWin
{
}
