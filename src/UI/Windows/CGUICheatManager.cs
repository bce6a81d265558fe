using UnityEngine;

/// <summary>
/// Cheat window (test builds).
/// </summary>
public class CGUICheatManager : INGUIWin
{}
