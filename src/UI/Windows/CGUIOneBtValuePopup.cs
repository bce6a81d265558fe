using UnityEngine;

/// <summary>
/// One-button popup showing a value.
/// </summary>
public class CGUIOneBtValuePopup : INGUIWin
{}
