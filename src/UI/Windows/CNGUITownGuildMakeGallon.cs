using UnityEngine;

public class CNGUITownGuildMakeGallon : INGUIWin
{
}
