using UnityEngine;

public class CNGUITownGuildFactory : INGUIWin
{
}
