using UnityEngine;

public class CPopup_System : INGUIWin
{
}
