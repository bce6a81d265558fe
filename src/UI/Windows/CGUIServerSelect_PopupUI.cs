using UnityEngine;

/// <summary>
/// Server selection popup of the title screen.
/// </summary>
public class CGUIServerSelect_PopupUI : INGUIWin
{}
