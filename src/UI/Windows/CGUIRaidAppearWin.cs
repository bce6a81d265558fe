using UnityEngine;

/// <summary>
/// Raid boss appearance window.
/// </summary>
public class CGUIRaidAppearWin : INGUIWin
{}
