using UnityEngine;

public class CNGUIGuildMemberPopup : INGUIWin
{
}
