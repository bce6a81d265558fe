using UnityEngine;

public class CGUICharDetailPopup : INGUIWin
{
}
