using UnityEngine;

public class CGUITranscendenceEndPpopup : INGUIWin
{
}
