using UnityEngine;

/// <summary>
/// Effect window telling the hell dungeon opened.
/// </summary>
public class CGUIHellDungeonOpenEftWin : INGUIWin
{}
