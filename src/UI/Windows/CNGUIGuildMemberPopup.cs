using UnityEngine;

/// <summary>
/// Guild member popup.
/// </summary>
public class CNGUIGuildMemberPopup : INGUIWin
{}
