using UnityEngine;

public class CGUIHelp : INGUIWin
{
}
