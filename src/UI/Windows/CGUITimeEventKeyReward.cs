using UnityEngine;

/// <summary>
/// Timed event key reward popup.
/// </summary>
public class CGUITimeEventKeyReward : INGUIWin
{}
