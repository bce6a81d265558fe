using UnityEngine;

/// <summary>
/// System notice popup.
/// </summary>
public class CPopup_System : INGUIWin
{}
