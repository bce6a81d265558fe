using UnityEngine;

public class CNGUICreateNick : INGUIWin
{
}
