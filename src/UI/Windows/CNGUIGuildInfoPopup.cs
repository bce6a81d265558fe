using UnityEngine;

public class CNGUIGuildInfoPopup : INGUIWin
{
}
