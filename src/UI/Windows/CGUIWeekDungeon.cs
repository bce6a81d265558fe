using UnityEngine;

/// <summary>
/// Week (daily) dungeon window.
/// </summary>
public class CGUIWeekDungeon : INGUIWin
{}
