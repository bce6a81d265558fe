using UnityEngine;

public class CGUIWeekDungeon : INGUIWin
{
}
